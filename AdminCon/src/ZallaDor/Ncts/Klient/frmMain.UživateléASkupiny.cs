using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;

namespace ZallaDor.Ncts.Klient
{
  /// <summary>
  /// Summary description for frmMain.
  /// </summary>
  public partial class frmMain : DevExpress.XtraEditors.XtraForm
  {
    public void btnOK_Click(System.Object sender, System.EventArgs ea)
    {
      // Without a server proxy no login is possible. The login dialog is closed so that the caller
      // does not wait for it.
      if (this.asp == null)
      {
        DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se připojit k aplikačnímu serveru.", "Administrační konzole");
        this.fl.Close();
        return;
      }
      
      
      // A null password box gives an empty password rather than an exception. The login is always
      // trimmed, so leading or trailing spaces are never sent to the server.
      this.AppServer = this.asp.Login(this.fl.txtLogin.Text.Trim(), this.fl.txtHeslo?.Text.Trim() ?? "");
      // A null result covers both wrong credentials and a blocked account. The dialog stays open
      // with the focus on the login so the user can try again.
      if (this.AppServer == null)
      {
        DevExpress.XtraEditors.XtraMessageBox.Show("Kombinace přihlašovacího jména a hesla nebyla v systému ověřena. nebo je Váš účet dočasně zablokován.", "Administrační konzole");
        this.fl.txtLogin.Focus();
      }
      else
      {
        // The connection time is recorded only after a successful login, and only then is the
        // dialog closed.
        this.AppServer.SetLastConnectTime(-2);
        this.fl.Close();
      }
    }
    
    /// <summary>
    /// Vypnout aplikaci.
    /// </summary>
    private void miUkončit_Click(System.Object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Rozbalení/sbalení panelu se seznamem oprávnění.
    /// </summary>
    private void btnOprávnění_Click(System.Object sender, System.EventArgs e)
    {
      // The panel has two states. When it is as tall as its info strip it counts as collapsed, and
      // any other height counts as expanded. Changing the height of pnlSU_OprávněníInfo, or the
      // expanded 356, changes which state a click leads to.
      if (this.pnlSU_Oprávnění.Size.Height == this.pnlSU_OprávněníInfo.Size.Height)
      {
        this.pnlSU_Oprávnění.Height = 356;
      }
      else
      {
        this.pnlSU_Oprávnění.Height = this.pnlSU_OprávněníInfo.Size.Height;
      }
    }

    /// <summary>
    /// Při výběru jiného uživatele se musí upravit i zobrazení seznamu oprávnění na pravé straně aplikace.
    /// </summary>
    private void lvUživatelé_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
      // Povolí i zakázat možnost editovat a odstranit uživatele v závislosti na tom, jestli je nějaký uživatel vybrán
      if (this.lvUživatelé.SelectedItems.Count > 0)
      {
        this.iUpravit.Enabled = true;
        this.miSU_Upravit.Enabled = true;
        this.iPřidat.Enabled = true;
        this.miSU_Přidat.Enabled = true;
        this.iOdstranit.Enabled = true;
        // The menu item copies the sidebar item, so the two always match after a selection.
        this.miSU_Odstranit.Enabled = this.iOdstranit.Enabled;

        // Zvýraznění prvku seznamu a automatický posuv aby byl vidět.
        this.lvUživatelé.SelectedItems[0].Focused = true;
        this.lvUživatelé.FocusedItem.EnsureVisible();

        // Zobrazení oprávnění vybraného uživatele.
        int uživatel = (int) (this.lvUživatelé.FocusedItem.Tag);
        // The user's row is found again in dtUživatelé by the Id kept in the list item's Tag, and
        // the Opravneni column is read as a 64-bit value and cast to the flag set. This needs
        // exactly one table row per list item. An item whose Id is missing from the table makes
        // Select return an empty array, and indexing [0] then throws.
        Oprávnění oprávnění = (Oprávnění) Convert.ToInt64(this.dtUživatelé.Select("Id = " + this.lvUživatelé.FocusedItem.Tag.ToString())[0]["Opravneni"]);
        
        System.Drawing.Color Chybí = System.Drawing.Color.Crimson;
        System.Drawing.Color Už = System.Drawing.Color.Navy;
        
        // Elektronické přijaté komercní faktury.
        if ((long) (oprávnění & Oprávnění.ECFaktPřijaté) > 0)
        { this.lblVPřijaté.ForeColor = Už; }
        else
        { this.lblVPřijaté.ForeColor = Chybí; }
        
        // Vlastní odeslané komerční faktury.
        if ((long) (oprávnění & Oprávnění.ECFaktVydané) > 0)
        { this.lblVVydané.ForeColor = Už; }
        else
        { this.lblVVydané.ForeColor = Chybí; }
        
        // Obdrzené potvrzení o doručení.
        if ((long) (oprávnění & Oprávnění.OPotvrzeníPřijaté) > 0)
        { this.lblOPřijaté.ForeColor = Už; }
        else
        { this.lblOPřijaté.ForeColor = Chybí; }
        
        // Odeslané potvrzení o doručení.
        if ((long) (oprávnění & Oprávnění.OPotvrzeníVydané) > 0)
        { this.lblOVydané.ForeColor = Už; }
        else
        { this.lblOVydané.ForeColor = Chybí; }
        
        // Odeslání komerčních faktur zpracovaných jinou firmou.
        if ((long) (oprávnění & Oprávnění.OECFaktCizí) > 0)
        { this.lblOCizí.ForeColor = Už; }
        else
        { this.lblOCizí.ForeColor = Chybí; }
        
        // Přístup k pracovním adresářům pro příjem a odesílání komerčních faktur.
        if ((long) (oprávnění & Oprávnění.PHlídaPracoviště) > 0)
        { this.lblPPracoviště.ForeColor = Už; }
        else
        { this.lblPPracoviště.ForeColor = Chybí; }
        
        // Vypíná/povoluje možnost na odesílání/přijímání komerčních faktur na jiné firmy.
        if ((long) (oprávnění & Oprávnění.PObchod) > 0)
        { this.lblPFirma.ForeColor = Už; }
        else
        { this.lblPFirma.ForeColor = Chybí; }
        
        // Vypíná/povoluje možnost na odesílání komerčních faktur na jiné firmy ( neplatí pro komerční faktury zpracované jinou firmou).
        if ((long) (oprávnění & Oprávnění.OECFaktPracoviště) > 0)
        { this.lblOPracoviště.ForeColor = Už; }
        else
        { this.lblOPracoviště.ForeColor = Chybí; }
        
        // Odeslání komerčních faktur na jiné firmy
        if ((long) (oprávnění & Oprávnění.OECFaktFirma) > 0)
        { this.lblOFirma.ForeColor = Už; }
        else
        { this.lblOFirma.ForeColor = Chybí; }
        
        // Administrace uživatelů (pokud je toto oprávnění 0 tak může každý, kdo se dovede přihlásit vidět všechny informace, které se týkají jakéhokoli uživatele).
        if ((long) (oprávnění & Oprávnění.OAdministrátor) > 0)
        { this.lblOAdministrátor.ForeColor = Už; }
        else
        { this.lblOAdministrátor.ForeColor = Chybí; }
        
        // Možnost přihlášení se k aplikačnímu serveru.
        if ((long) (oprávnění & Oprávnění.OPřihlášení) > 0)
        { this.lblOPřihlášení.ForeColor = Už; }
        else
        { this.lblOPřihlášení.ForeColor = Chybí; }
        
        // Vytvoření výstupního souboru pro vývozky
        if ((long) (oprávnění & Oprávnění.ZTvorbaVyvoz) > 0)
        { this.lblTvorbaVyvoz.ForeColor = Už; }
        else
        { this.lblTvorbaVyvoz.ForeColor = Chybí; }
        
        // Vytvoření výstupního souboru a následné odeslání pro vývozky
        if ((long) (oprávnění & Oprávnění.ZTvorbaVyvozVystup) > 0)
        { this.lblTvorbaVyvozVystup.ForeColor = Už; }
        else
        { this.lblTvorbaVyvozVystup.ForeColor = Chybí; }
        
        // Odeslání vývozky do Zroje
        if ((long) (oprávnění & Oprávnění.ZOdeslaniVyvoz) > 0)
        { this.lblOdeslaniVyvoz.ForeColor = Už; }
        else
        { this.lblOdeslaniVyvoz.ForeColor = Chybí; }

        if ((long) (oprávnění & Oprávnění.ZOdeslaniVyvozVystup) > 0)
        { this.label37.ForeColor = Už; }
        else
        { this.label37.ForeColor = Chybí; }
        
        if ((long) (oprávnění & Oprávnění.ZOdeslaniVyvozCizi) > 0)
        { this.lblVyvozCizi.ForeColor = Už; }
        else
        { this.lblVyvozCizi.ForeColor = Chybí; }
        
        if ((long) (oprávnění & Oprávnění.ZProhlizeniVyvozCizi) > 0)
        { this.label35.ForeColor = Už; }
        else
        { this.label35.ForeColor = Chybí; }

        if ((long) (oprávnění & Oprávnění.ZPrevzetiVyvozPotvrzeni) > 0)
        { this.lblPrevzetiP.ForeColor = Už; }
        else
        { this.lblPrevzetiP.ForeColor = Chybí; }
        
        if ((long) (oprávnění & Oprávnění.ZPrevzetiVyvozPotvrzeniCizi) > 0)
        { this.label32.ForeColor = Už; }
        else
        { this.label32.ForeColor = Chybí; }
        
        if ((long) (oprávnění & Oprávnění.ZProhlizeniVyvoz) > 0)
        { this.lblProhlizeniP.ForeColor = Už; }
        else
        { this.lblProhlizeniP.ForeColor = Chybí; }
        
        // Vytvorení výstupního souboru pro dovozky
        if ((long) (oprávnění & Oprávnění.ODTvorbaDovoz) > 0)
        { this.lblOTvorbaDovoz.ForeColor = Už; }
        else
        { this.lblOTvorbaDovoz.ForeColor = Chybí; }
        
        // Vytvorení výstupního souboru a následné odeslání pro dovozky
        if ((long) (oprávnění & Oprávnění.ODOdeslaniDovoz) > 0)
        { this.lblOOdeslaniDovoz.ForeColor = Už; }
        else
        { this.lblOOdeslaniDovoz.ForeColor = Chybí; }
        
        // Odeslání dovozky do Zroje, kterou zprostředkoval jiný dopravce
        if ((long) (oprávnění & Oprávnění.ODOdeslaniDovozCizi) > 0)
        { this.lblOOdeslaniDovozCizí.ForeColor = Už; }
        else
        { this.lblOOdeslaniDovozCizí.ForeColor = Chybí; }
        
        // Prohližení dovozek vytvořených v systému
        if ((long) (oprávnění & Oprávnění.ODProhlizeniDP) > 0)
        { this.lblOProhlizeniDP.ForeColor = Už; }
        else
        { this.lblOProhlizeniDP.ForeColor = Chybí; }
        
        // Prohlížení dovozek vytvořených jinými dopravci
        if ((long) (oprávnění & Oprávnění.ODProhlizeniDF) > 0)
        { this.lblOProhlizeniDF.ForeColor = Už; }
        else
        { this.lblOProhlizeniDF.ForeColor = Chybí; }
        
        // Potvrzování odeslaných dovozek vytvořených v systému
        if ((long) (oprávnění & Oprávnění.ODPrevzetiDP) > 0)
        { this.lblOPrevzetiDP.ForeColor = Už; }
        else
        { this.lblOPrevzetiDP.ForeColor = Chybí; }
        
        // Potvrzování odeslaných dovozek vytvořených jinými dopravci
        if ((long) (oprávnění & Oprávnění.ODPrevzetiDF) > 0)
        { this.lblOPrevzetiDF.ForeColor = Už; }
        else
        { this.lblOPrevzetiDF.ForeColor = Chybí; }

        // Vytvorení výstupního souboru pro intrastaty
        if ((long) (oprávnění & Oprávnění.ITTvorbaIntrastat) > 0)
        { this.lblITvorbaIntrastat.ForeColor = Už; }
        else
        { this.lblITvorbaIntrastat.ForeColor = Chybí; }

        // Odeslání vlastní intrastatu (vytvořeného touto firmou) 
        if ((long) (oprávnění & Oprávnění.ITOdeslaniIntrastat) > 0)
        { this.lblIOdeslaniIntrastat.ForeColor = Už; }
        else
        { this.lblIOdeslaniIntrastat.ForeColor = Chybí; }

        // Odeslání cizího intrastatu (vytvořeného jiným dopravcem)
        if ((long) (oprávnění & Oprávnění.ITOdeslaniIntrastatCizí) > 0)
        { this.lblIOdeslaniIntrastatCizí.ForeColor = Už; }
        else
        { this.lblIOdeslaniIntrastatCizí.ForeColor = Chybí; }

        // Prohlížení vlastních (vytvořených touto firmou) intrastatů
        if ((long) (oprávnění & Oprávnění.ITProhlizeniIP) > 0)
        { this.lblIProhlizeniIP.ForeColor = Už; }
        else
        { this.lblIProhlizeniIP.ForeColor = Chybí; }

        // Prohlížení cizích intrastatů  (vytvořených jiným dopravcem)
        if ((long) (oprávnění & Oprávnění.ITProhlizeniIF) > 0)
        { this.lblIProhlizeniIF.ForeColor = Už; }
        else
        { this.lblIProhlizeniIF.ForeColor = Chybí; }

        // Potvrzování odeslaných vlastních (vytvořených touto firmou) intrastatu
        if ((long) (oprávnění & Oprávnění.ITPrevzetiIP) > 0)
        { this.lblIPrevzetiIP.ForeColor = Už; }
        else
        { this.lblIPrevzetiIP.ForeColor = Chybí; }

        // Potvrzování odeslaných cizích intrastatů  (vytvořených jiným dopravcem)
        if ((long) (oprávnění & Oprávnění.ITPrevzetiIF) > 0)
        { this.lblIPrevzetiIF.ForeColor = Už; }
        else
        { this.lblIPrevzetiIF.ForeColor = Chybí; }

        if ((long) (oprávnění & Oprávnění.ZVSDotaz) > 0)
        { this.lblVZDotaz.ForeColor = Už; }
        else
        { this.lblVZDotaz.ForeColor = Chybí; }
        
        if ((long) (oprávnění & Oprávnění.ZVSRegistrace) > 0)
        { this.lblVZRegistrace.ForeColor = Už; }
        else
        { this.lblVZRegistrace.ForeColor = Chybí; }
        
        if ((long) (oprávnění & Oprávnění.XOdeslaniVyvozZadost) > 0)
        { this.lblOZDotaz.ForeColor = Už; }
        else
        { this.lblOZDotaz.ForeColor = Chybí; }
        
        if ((long) (oprávnění & Oprávnění.XOdeslaniVyvozZadostF) > 0)
        { this.lblOZRegistrace.ForeColor = Už; }
        else
        { this.lblOZRegistrace.ForeColor = Chybí; }

        if ((long) (oprávnění & Oprávnění.XProhlizeniVyvozZadost) > 0)
        { this.lblProhlizeniZP.ForeColor = Už; }
        else
        { this.lblProhlizeniZP.ForeColor = Chybí; }

        if ((long) (oprávnění & Oprávnění.ZProhlizeniVyvozF) > 0)
        { this.lblProhlizeniZF.ForeColor = Už; }
        else
        { this.lblProhlizeniZF.ForeColor = Chybí; }

        if ((long) (oprávnění & Oprávnění.XPrevzetiVyvozZadost) > 0)
        { this.lblPrevzetiZP.ForeColor = Už; }
        else
        { this.lblPrevzetiZP.ForeColor = Chybí; }

        if ((long) (oprávnění & Oprávnění.ZPrevzetiVyvozPotvrzeniF) > 0)
        { this.lblPrevzetiZF.ForeColor = Už; }
        else
        { this.lblPrevzetiZF.ForeColor = Chybí; }
      }
      else
      {
        this.iUpravit.Enabled = false;
        this.miSU_Upravit.Enabled = false;
        this.iOdstranit.Enabled = false;
        this.miSU_Odstranit.Enabled = false;
        this.iPřidat.Enabled = true;
        this.miSU_Přidat.Enabled = true;
        this.lblVPřijaté.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblVVydané.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOPřijaté.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOVydané.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOCizí.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblPPracoviště.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblPFirma.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOPracoviště.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOFirma.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOAdministrátor.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOPřihlášení.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblTvorbaVyvoz.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblTvorbaVyvozVystup.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOdeslaniVyvoz.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblOdeslaniVyvozVystup.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblPrevzetiF.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblPrevzetiP.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblProhlizeniF.ForeColor = this.pnlSU_Oprávnění.BackColor;
        this.lblProhlizeniP.ForeColor = this.pnlSU_Oprávnění.BackColor;
      }
    }

    private void btnEditaceOK_Click(System.Object sender, System.EventArgs e)
    {
      // The dialog is taken from the clicked button's parent. On an early return it stays open
      // so that the marked field can be corrected; it is closed and disposed when validation passes.
      frmEditUser formEditUser = (frmEditUser) ((Control)(sender)).Parent;
      {
        // This holds the first invalid field, so the focus goes to the topmost error even when
        // several fields fail.
        TextEdit editChybný = null;

        // Načtou se všechny údaje z formuláře.
        formEditUser.AktualizujUživatele();

        // Hlídá se, aby jméno nebylo prázdné.
        formEditUser.errorProvider.SetError(formEditUser.ediJmeno, "");
        if (formEditUser.ediJmeno.Text.Trim().Length == 0)
        {
          formEditUser.errorProvider.SetError(formEditUser.ediJmeno, "Jméno uživatele nesmí být prázdné.");
          editChybný = formEditUser.ediJmeno;
        }

        // Hlídá se, aby login nebyl prázdný.
        formEditUser.errorProvider.SetError(formEditUser.ediLogin, "");
        if (formEditUser.ediLogin.Text.Trim().Length == 0)
        {
          formEditUser.errorProvider.SetError(formEditUser.ediLogin, "Login nesmí být prázdný.");
          if (editChybný == null)
          { editChybný = formEditUser.ediLogin; }
        }
        // Hlídá se, aby uživatel s tímto loginem neexistoval.
        else if (this.AppServer.OvěřLogin(formEditUser.ediLogin.Text.Trim()) && this.AppServer.NačtiUživatele(formEditUser.ediLogin.Text.Trim()).Id != formEditUser.UživatelInfo.Id)
        {
          formEditUser.errorProvider.SetError(formEditUser.ediLogin, "Uživatel s daným loginem již existuje.");
          if (editChybný == null)
          { editChybný = formEditUser.ediLogin; }
        }

        if (editChybný != null)
        {
          DevExpress.XtraEditors.XtraMessageBox.Show("Některé údaje na formuláři nejsou vyplněny správně." + "\n\r" + "Opravte nebo doplňte hodnoty označené \"!\".", "Přidat nového uživatele", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          editChybný.Focus();
          editChybný.SelectAll();
          return;
        }
        
        // Pokud jde o nového uživatele, tak se přidá do databáze.
        if (formEditUser.UživatelInfo.Id < 0)
        { this.AppServer.VložUživatele(formEditUser.UživatelInfo); }
        // Jde o editaci uživatele.
        else
        { this.AppServer.UpravUživatele(formEditUser.UživatelInfo); }
  
        // Načtou se informace o uživateli.
        Uživatel uživNový = this.AppServer.NačtiUživatele(formEditUser.UživatelInfo.Login);
        
        // Aktualizuje se seznam uživatelů.
        if (uživNový != null)
        {
          this.NaplňSeznamUživatelů(uživNový.Id);
        }

        formEditUser.Close();
        formEditUser.Dispose();
      }
    }

    /// <summary>
    /// Událost pro click do menu pro administrátora.
    /// </summary>
    private void sbcMain_LinkClicked(System.Object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
    {
      // On the directories panel, the link caption picks which directory editor the action works
      // on. A caption not in this list does nothing.
      if (this.aktivníPanel == this.pnlAdresářeAS)
      {
        EditoryAdresářeAS co;
        
        switch (e.Link.Item.Caption)
        {
          case "Odesílání zpráv":
          { co = EditoryAdresářeAS.AToVan; break; }
          case "Příjem zpráv":
          { co = EditoryAdresářeAS.AFromVan; break; }
          case "Archiv odeslaných":
          { co = EditoryAdresářeAS.AArchivOdeslané; break; }
          case "Archiv přijatých":
          { co = EditoryAdresářeAS.AArchivPřijaté; break; }
          case "Archiv chybných":
          { co = EditoryAdresářeAS.AArchivChybné; break; }
          case "Zprávy o DPH":
          { co = EditoryAdresářeAS.ADPH; break; }
          default:
          { return; }
        }
        
        // The action itself comes from the link's Tag. The Tag must therefore hold an Akce value,
        // or the cast throws.
        ProveďAkci((Akce) e.Link.Item.Tag, co);
      }
      else if ((Akce) e.Link.Item.Tag == Akce.PřihlásitSe)
      {
        // Pokud je již uživatel přihlášen tak se jen změní popis tlačítka.
        if (this.uživatelJePřihlášen == true)
        {
          ProveďAkci(Akce.OdhlásitSe);
        }
        else
        {
          ProveďAkci(Akce.PřihlásitSe);
        }        
      }
      else
      {
        ProveďAkci((Akce) e.Link.Item.Tag);
      }
    }

    /// <summary>
    /// Setřídí seznam uživatelů.
    /// </summary>
    private void lvUživatelé_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      this.lvUživatelé.Sort();
    }

    /// <summary>
    /// Klávesové zkratky
    /// </summary>
    private void lvUživatelé_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter
      if ((e.KeyChar == '\r') && this.miSU_Upravit.Enabled)
      {
        ProveďAkci(Akce.Upravit);
      }
    }
    private void lvUživatelé_KeyUp(object sender, KeyEventArgs e)
    {
      switch (e.KeyValue)
      {
        // Each key acts only while the matching menu item is enabled, so the keys obey the same
        // rules as the menu.
        case (int) Keys.Insert:
          // Insert
          if (this.miSU_Přidat.Enabled)
          {
            ProveďAkci(Akce.Přidat);
          }
          break;
        case (int) Keys.Delete:
          // Delete
          if (this.miSU_Odstranit.Enabled)
          {
            ProveďAkci(Akce.Odstranit);
          }
          break;
      }
    }

    /// <summary>
    /// Provede se po načtení hlavního formuláře.
    /// </summary>
    private void frmMain_Load(System.Object sender, System.EventArgs e)
    {
      // Zjistí se, jestli se aplikace spouští pod Win98 (budou se zkracovat řetězce) nebo pod systémem Win NT (řetězce se nezkrací).
      g_win98 = !((Environment.OSVersion.Platform == PlatformID.Win32NT));
      // Zjistí se, jestli se aplikace spouští na Aplikačním serveru.
      this.g_server = System.IO.File.Exists(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar.ToString() + "AppServer.exe.config");

      // Vybere se komponenta pro Správu aplikačního serveru.
      this.pnlAplikačníServer.Dock = DockStyle.Fill;
      this.pnlAplikačníServer.Visible = true;
      // The application server panel must be the active one before the initial action runs,
      // because the other handlers read aktivníPanel.
      this.aktivníPanel = this.pnlAplikačníServer;

      // Nejsou uchované settingy v komponentě pro Šifrovací certifikát.
      this.buttonEdit_SC_Certifikát.Tag = "";

      // Nastaví se konzole na počáteční podmínky.
      ProveďAkci(Akce.Původní);

      // Pokud existuje na stejné místě i klient.exe tak se zobrazí i jeho nastavení.
      if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar.ToString() + "POSTLINE.exe.config"))
      {
        ZobrazSkupinuVSideBarControlu(Skupina.Klient);
        ProveďAkci(Akce.KNačteníKonfiguračníhoSouboruKlienta);
        // The heslo label's Tag is cleared after the client configuration has loaded.
        this.labelK_Heslo.Tag = null;
      }

      // Zjistí se, jestli je na tomhle počítači nainstalován aplikační server.
      try
      {
        // Refresh reads the service state again. When the service is not installed, reading Status
        // throws, and the catch then marks the server as missing.
        this.serviceController.Refresh();
        if (this.serviceController.Status.Equals(ServiceControllerStatus.Running))
        { this.g_AplikačníServerJeNainstalován = true; }
        else
        { this.g_AplikačníServerJeNainstalován = true; }
      }
      catch (Exception)
      { this.g_AplikačníServerJeNainstalován = false; } 
      
      // The account button is shown only when the service was found.
      this.btnUcet.Visible = g_AplikačníServerJeNainstalován;
    }
    
    /// <summary>
    /// Při dvojím kliknutí otevře editační okno pro editaci uživatele.
    /// </summary>
    private void lvUživatelé_DoubleClick(object sender, EventArgs e)
    {
      if (this.miSU_Upravit.Enabled)
      {
        ProveďAkci(Akce.Upravit);
      }
    }
    
    /// <summary>
    /// Klik na nabídkku úpravy uživatele.
    /// </summary>
    private void miSU_Upravit_Click(object sender, EventArgs e)
    {
      ProveďAkci(Akce.Upravit);
    }

    /// <summary>
    /// Klik na nabídkku přidání uživatele.
    /// </summary>
    private void miSU_Přidat_Click(object sender, System.EventArgs e)
    {
      ProveďAkci(Akce.Přidat);
    }

    /// <summary>
    /// Klik na nabídkku odstranění uživatele.
    /// </summary>
    private void miSU_Odstranit_Click(object sender, System.EventArgs e)
    {
      ProveďAkci(Akce.Odstranit);
    }

    /// <summary>
    /// Při přepnutí skupiny se zobrazí příslušný panel.
    /// Pokud je něco rozpracované tak se zeptá jestli se má uložit.
    /// </summary>
    private void sbcMain_ActiveGroupChanged(System.Object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
    {
      // During shutdown, switching groups must not ask about saving or rebuild panels.
      if (g_AplikaceSeVypíná)
      { return;}
      
      try
      {
        // The finally block restores the cursor even when a save prompt or a save action throws.
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        // Nastala situace kdy se mění obsah panelu pro Adresáře na jiný.
        if (this.aktivníPanel == this.pnlAdresářeAS)
        {
          // Nastavení se mělo uložit.
          if (this.button_A_Uložit.Enabled && DevExpress.XtraEditors.XtraMessageBox.Show("Provedené změny nebyly uloženy." + "\n\r" + "Chcete je uložit nyní?", "Uložení změn", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
          {
            ProveďAkci(Akce.Uložit);
          }
        }


        // Nastala situace kdy se mění obsah panelu pro Klienta na jiný.
        if (this.aktivníPanel == this.pnlKlient)
        {
          // Nastavení se mělo uložit.
          if (this.button_K_Uložit.Enabled && DevExpress.XtraEditors.XtraMessageBox.Show("Provedené změny nebyly uloženy." + "\n\r" + "Chcete je uložit nyní?", "Uložení změn", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
          {
            ProveďAkci(Akce.Uložit);
          }
        }


        // Nastala situace kdy se mění obsah panelu pro Správu certifikátů na jiný.
        if (this.aktivníPanel == this.pnlSprávaCertifikátů)
        {
          // Nastavení se mělo uložit.
          if (this.button_SC_Uložit.Enabled && DevExpress.XtraEditors.XtraMessageBox.Show("Provedené změny nebyly uloženy." + "\n\r" + "Chcete je uložit nyní?", "Uložení změn", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
          {
            ProveďAkci(Akce.Uložit);
          }
        }


        // Nastala situace kdy se mění obsah panelu pro Správu Aplikačního serveru na jiný.
        if (this.aktivníPanel == this.pnlAplikačníServer)
        {
          // Nastavení se mělo uložit.
          if (this.button_AS_Uložit.Enabled && DevExpress.XtraEditors.XtraMessageBox.Show("Provedené změny nebyly uloženy." + "\n\r" + "Chcete je uložit nyní?", "Uložení změn", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
          {
            ProveďAkci(Akce.Uložit);
          }
        }

        // This guard comes after the save prompts. With no active panel, nothing is hidden and no
        // menus are updated.
        if (this.aktivníPanel == null)
        { return; }

        // Skrýt panel pro editaci.
        this.aktivníPanel.Visible = false;
        
        // Nastaví přístupnost nabídky aplikace.
        this.miAS_Zobrazit.Enabled = e.Group.Caption != "Aplikační server";
        this.miAS_Spustit.Enabled = false;
        this.miAS_Zastavit.Enabled = false;
        this.miAS_Restartovat.Enabled = false;
        // The password can be changed only on the server panel and only without integrated
        // logging.
        this.miAS_ZměnitHeslo.Enabled = !this.miAS_Zobrazit.Enabled && !this.checkBox_AS_IntegrovanéLogování.Checked;

        this.miA_Zobrazit.Enabled = e.Group.Caption != "Adresáře";
        this.miA_ToVan.Enabled = !this.miA_Zobrazit.Enabled;
        this.miA_FromVan.Enabled = !this.miA_Zobrazit.Enabled;
        this.miA_ArchivOdeslané.Enabled = !this.miA_Zobrazit.Enabled;
        this.miA_ArchivPřijaté.Enabled = !this.miA_Zobrazit.Enabled;
        this.miA_ArchivChybné.Enabled = !this.miA_Zobrazit.Enabled;
        
        this.miSU_Zobrazit.Enabled = e.Group.Caption != "Správa uživatelů";
        // Edit and delete also need a selected user.
        this.miSU_Odstranit.Enabled = !this.miSU_Zobrazit.Enabled & (this.lvUživatelé.SelectedItems.Count > 0);
        this.miSU_Přidat.Enabled = !this.miSU_Zobrazit.Enabled;
        this.miSU_Upravit.Enabled = !this.miSU_Zobrazit.Enabled & (this.lvUživatelé.SelectedItems.Count > 0);

        this.miTS_Zobrazit.Enabled = e.Group.Caption != "Časová razítka";
        this.miTS_ZobrazitFiltr.Enabled = !this.miTS_Zobrazit.Enabled;
        this.miTS_InputDir.Enabled = !this.miTS_Zobrazit.Enabled;
        this.miTS_OutputDir.Enabled = !this.miTS_Zobrazit.Enabled;
        this.miTS_StampAll.Enabled = !this.miTS_Zobrazit.Enabled;

        this.miSC_Zobrazit.Enabled = e.Group.Caption != "Správa certifikátů";
        this.miSC_VybratŠifrovací.Enabled = !this.miSC_Zobrazit.Enabled;
        this.miSC_VybratDešifrovací.Enabled = !this.miSC_Zobrazit.Enabled;
        this.miSC_ImportŠifrovací.Enabled = !this.miSC_Zobrazit.Enabled;
        this.miSC_ImportDešifrovací.Enabled = !this.miSC_Zobrazit.Enabled;
        this.miSC_ImportKořenový.Enabled = !this.miSC_Zobrazit.Enabled;

        this.miK_Zobrazit.Enabled = e.Group.Caption != "Klient - PostLine";
        this.miK_ZměnitHeslo.Enabled = !this.miK_Zobrazit.Enabled && !this.checkBox_IntegrovanéLogování.Checked;

        // A caption not listed here leaves the old panel hidden with nothing shown in its place.
        switch (e.Group.Caption)
        {
          case "Aplikační server":
          {
            // Zobrazí se panel se Správou aplikačního Serveru.
            this.pnlAplikačníServer.Visible = true;
            this.pnlAplikačníServer.Dock = DockStyle.Fill;
            this.aktivníPanel = this.pnlAplikačníServer;

            // The server status timer is started only when the server panel is opened. It is not
            // stopped here when another panel is chosen.
            this.timer_StavServeru.Enabled = true;
            break;
          }
          case "Adresáře":
          {
            // Zobrazí se panel s nastavením Adresářů Aplikačního serveru.
            this.pnlAdresářeAS.Visible = true;
            this.pnlAdresářeAS.Dock = DockStyle.Fill;
            this.aktivníPanel = this.pnlAdresářeAS;
            
            this.buttonEdit_A_ToVan.Focus();
            this.buttonEdit_A_ToVan.SelectAll();
            break;
          }
          case "Správa uživatelů":
          {
            // Zobrazí se panel se Správou uživatelů.
            this.pnlSprávaUživatelů.Visible = true;
            this.pnlSprávaUživatelů.Dock = DockStyle.Fill;
            this.aktivníPanel = this.pnlSprávaUživatelů;
            break;
          }
          case "Časová razítka":
          {
            // Zobrazí se panel pro sejmutí časového razítka.
            this.pnlTimeStamper.Visible = true;
            this.pnlTimeStamper.Dock = DockStyle.Fill;
            this.aktivníPanel = this.pnlTimeStamper;
            break;
          }
          case "Správa certifikátů":
          {
            // Zobrazí se panel pro obsluhu certifikátů.
            this.pnlSprávaCertifikátů.Visible = true;
            this.pnlSprávaCertifikátů.Dock = DockStyle.Fill;
            this.aktivníPanel = this.pnlSprávaCertifikátů;
            this.lvUživatelé.Focus();
            break;
          }
          case "Klient - PostLine":
          {
            // Zobrazí se panel pro nastavení Klienta.
            this.pnlKlient.Visible = true;
            this.pnlKlient.Dock = DockStyle.Fill;
            this.aktivníPanel = this.pnlKlient;
            this.buttonEdit_K_CestaKDatovémuStroji.Focus();
            this.buttonEdit_K_CestaKDatovémuStroji.SelectAll();
            break;
          }
        }
      }
      finally
      {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }
    }

    private void miSU_Zobrazit_Click(object sender, System.EventArgs e)
    {
      this.sbcMain.ActiveGroup = this.gSprávaUživatelů;
    }

    private void miSC_Zobrazit_Click(object sender, System.EventArgs e)
    {
      this.sbcMain.ActiveGroup = this.gSprávaCertifikátů;
    }

    private void miSC_Vybrat_Click(object sender, System.EventArgs e)
    {
      ProveďAkci(Akce.VybratŠifrovacíCertifikát);
    }
    private void buttonEdit_SC_Certifikát_ButtonClick(object sender, System.EventArgs e)
    {
      ProveďAkci(Akce.VybratŠifrovacíCertifikát);
    }

    private void button_SC_UložitClick(object sender, System.EventArgs e)
    {
      ProveďAkci(Akce.Uložit);
    }
    
    private void miSC_Uložit_Click(object sender, System.EventArgs e)
    {
      ProveďAkci(Akce.Uložit);
    }
    private void buttonEdit_SC_Certifikát_Leave(object sender, System.EventArgs e)
    {
      // Leaving the certificate box checks its contents. The editor is passed by ref, so the check
      // may replace it.
      Editory Editor = Editory.CertifikátŠifrovací;

      KontrolaSprávnostiVyplnění(ref Editor);
    }
  }
}
