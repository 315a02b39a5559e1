/*
 * Checks the settings form field by field and starts the application. KontrolaSprávnostiVyplnění
 * takes an Editory value naming one editor, one group of editors or all of them. It runs, in a
 * fixed order, every check whose condition includes that value, marks each failing control through
 * the shared errorProvider_CS and clears the mark on passing ones. The first failing check in that
 * order decides the Editory value written back through the ref parameter, and the method returns
 * true only when no check failed. Main opens frmMain only when SingleProgramInstance reports a
 * single instance, and shows any startup exception in a message box.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SpecialServices;
using DevExpress.XtraEditors.Controls;
using System.Xml.Serialization;
using System.Data;

namespace ZallaDor.Ncts.Klient
{
  public partial class frmMain : XtraForm
  {
    /// <summary>
    /// Error target for the certificate check: the icon is set on this group box, not on the
    /// ButtonEdit that holds the text.
    /// </summary>
    private GroupControl groupBox_SC_Certifikát;
    /// <summary>
    /// Every check in this file reports through this one ErrorProvider. SetError with String.Empty
    /// removes the icon and text from a control, so each check either sets a message or clears it.
    /// </summary>
    private ErrorProvider errorProvider_CS;
    /// <summary>
    /// Directory editors checked in the GAdresářeAS group; their text is tested for a placeholder
    /// and then with Directory.Exists.
    /// </summary>
    private TextEdit buttonEdit_A_ToVan;
    private TextEdit buttonEdit_A_ArchivOdeslané;
    private TextEdit buttonEdit_A_FromVan;
    private TextEdit buttonEdit_A_ArchivPřijaté;
    private TextEdit buttonEdit_A_ArchivChybné;

    /// <summary>
    /// Several checks write to the same group box: both the data engine path check and the URL
    /// check set their errors here.
    /// </summary>
    private GroupControl groupBox_K_CestaKDatovémuStroji;
    private TextEdit buttonEdit_K_CestaKDatovémuStroji;
    private TextEdit buttonEdit_K_Jméno;
    private GroupControl groupBox_Přihlášení;
    /// <summary>
    /// Backing field of UživatelJePřihlášen; nothing in this file reads or writes it directly.
    /// </summary>
    private bool uživatelJePřihlášen;
    /// <summary>
    /// When checked, an empty client login name is accepted. The KJméno check reads this box.
    /// </summary>
    private CheckEdit checkBox_IntegrovanéLogování;

    /// <summary>
    /// Same role for the application server login name check (ASJméno).
    /// </summary>
    private CheckEdit checkBox_AS_IntegrovanéLogování;
    private TextEdit buttonEdit_AS_Jméno;
    /// <summary>
    /// The three stamp print checkboxes pair with the three format combo boxes below. A format is
    /// checked only while its print box is ticked.
    /// </summary>
    private CheckEdit checkBox_TisknoutRazítko;
    /// <summary>
    /// Shared error target of all three stamp format checks.
    /// </summary>
    private GroupControl groupBox_Ostatní;
    private ComboBoxEdit comboBox_FormátRazítka;
    private TextEdit buttonEdit_A_DPH;

    private ComboBoxEdit comboBox_FormátRazítkaVyvoz;
    private CheckEdit checkBox_TisknoutRazítkoVyvoz;
    private ComboBoxEdit comboBox_FormátRazítkaDovoz;
    private CheckEdit checkBox_TisknoutRazítkoDovoz;
    private TextEdit buttonEdit_K_URLAdresaAplikačníhoServeru;
    /// <summary>
    /// Unlike the other editors this is a ButtonEdit. It is also the only editor the validation
    /// moves focus to.
    /// </summary>
    private DevExpress.XtraEditors.ButtonEdit buttonEdit_SC_Certifikát;
    private TextEdit buttonEdit_A_DovozPrilohy;
    private TextEdit textEdit_A_DanoveOdpovediDovozu;
    private TextEdit buttonEdit_TS_A_Output;
    private TextEdit buttonEdit_TS_A_Input;
    private TextEdit buttonEdit_A_VyvozPrilohy;
    private TextEdit buttonEdit_A_TranzitPrijatyPrilohy;
    private TextEdit buttonEdit_A_TranzitVydanyPrilohy;
    private System.Data.DataSet UživatelskéČíselníky { get; set; }
        
    /// <summary>
    /// Provede kontrolu správnosti vyplnění a nastavil chybu na editory které nebyly řádně vyplněny
    /// </summary>
    /// <param name="editor">vrací zaměřený editor, kde nebyla správně vyplněna hodnota</param>
    /// <returns>true - při správné vyplnění všech hodnot, false při invalidním vyplnění v alespoň jednom editoru</returns>
    private bool KontrolaSprávnostiVyplnění(ref Editory editor)
    {
      // Starts as Žádný, and each check assigns it only while it is still Žádný, so the first
      // failure in source order wins. Example: under Všechny, with an empty AS name and a missing
      // ToVan directory, the result is ASJméno, not AToVan.
      Editory zaměřenýEditor = frmMain.Editory.Žádný;

      // *** vymaž předchozí červené podbarvení
      if (editor == Editory.GSprávaCertifikátů)
      {
        errorProvider_CS.SetError(groupBox_SC_Certifikát, String.Empty);
      }
      else if (editor == Editory.GAplikačníServer)
      {
        errorProvider_CS.SetError(buttonEdit_AS_Jméno, String.Empty);
      }
      else if (editor == Editory.GAdresářeAS)
      {
        errorProvider_CS.SetError(buttonEdit_A_ToVan, String.Empty);
        errorProvider_CS.SetError(buttonEdit_A_FromVan, String.Empty);
        errorProvider_CS.SetError(buttonEdit_A_ArchivOdeslané, String.Empty);
        errorProvider_CS.SetError(buttonEdit_A_ArchivPřijaté, String.Empty);
        errorProvider_CS.SetError(buttonEdit_A_ArchivChybné, String.Empty);
        errorProvider_CS.SetError(buttonEdit_A_DPH, String.Empty);
      }
      else if (editor == Editory.GKlient)
      {
        errorProvider_CS.SetError(groupBox_K_CestaKDatovémuStroji, String.Empty);
        errorProvider_CS.SetError(groupBox_Přihlášení, String.Empty);
        errorProvider_CS.SetError(groupBox_Ostatní, String.Empty);
      }
      
      // *** aplikační server
      if (editor == Editory.ASJméno || editor == Editory.GAplikačníServer || editor == Editory.Všechny)
      {
        // The name is trimmed, so a name of only spaces counts as empty. A ticked integrated logon
        // box makes the name optional: blank with the box ticked clears the mark, blank with it
        // unticked sets it.
        if ((buttonEdit_AS_Jméno.Text.Trim().Length == 0 || buttonEdit_AS_Jméno.Text == "<neuvedeno>") && !checkBox_AS_IntegrovanéLogování.Checked)
        {
          errorProvider_CS.SetError(buttonEdit_AS_Jméno, "Není uvedeno přihlašovací jméno k datovému stroji.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ASJméno;
        }
        else
          errorProvider_CS.SetError(buttonEdit_AS_Jméno, String.Empty);
      }

      // *** certifikát šifrovací
      if (editor == Editory.CertifikátŠifrovací || editor == Editory.GSprávaCertifikátů || editor == Editory.Všechny)
      {
        // This text is compared without trimming, and only against empty and the placeholder text.
        // The certificate is not checked any further here.
        if (buttonEdit_SC_Certifikát.Text.Length == 0 || buttonEdit_SC_Certifikát.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(groupBox_SC_Certifikát, "Není vybraný žádný certifikát.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.CertifikátŠifrovací;
        }
        else
          errorProvider_CS.SetError(groupBox_SC_Certifikát, String.Empty);
      }
     
      // *** adresář pro odesílání zpráv (AToVan)
      if (editor == Editory.AToVan || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Directory checks run in two stages. An empty value or the placeholder gets the "nothing
        // selected" message first. Only a real value reaches Directory.Exists, which returns false
        // instead of throwing for a missing, invalid or inaccessible path, so all of those get the
        // "not found" message.
        if (buttonEdit_A_ToVan.Text.Length == 0 || buttonEdit_A_ToVan.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_ToVan, "Není vybraný žádný adresář pro odesílání zpráv.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AToVan;
        }
        else if (!Directory.Exists(buttonEdit_A_ToVan.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_ToVan, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AToVan;
        }
        else
          errorProvider_CS.SetError(buttonEdit_A_ToVan, String.Empty);
      }

      // *** adresář pro přijímání zpráv (AFromVan)
      if (editor == Editory.AFromVan || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Same two-stage pattern for the receive directory; also part of GAdresářeAS.
        if (buttonEdit_A_FromVan.Text.Length == 0 || buttonEdit_A_FromVan.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_FromVan, "Není vybraný žádný adresář pro ukládání přijatých zpráv.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AFromVan;
        }
        else if (!Directory.Exists(buttonEdit_A_FromVan.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_FromVan, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AFromVan;
        }
       else
          errorProvider_CS.SetError(buttonEdit_A_FromVan, String.Empty);
      }

      // *** adresář pro archivování odeslaných zpráv
      if (editor == Editory.AArchivOdeslané || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Archive of sent messages; same pattern and group.
        if (buttonEdit_A_ArchivOdeslané.Text.Length == 0 || buttonEdit_A_ArchivOdeslané.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_ArchivOdeslané, "Není vybraný žádný adresář pro ukládání odesílaných zpráv.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AArchivOdeslané;
        }
        else if (!Directory.Exists(buttonEdit_A_ArchivOdeslané.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_ArchivOdeslané, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AArchivOdeslané;
        }

       else
          errorProvider_CS.SetError(buttonEdit_A_ArchivOdeslané, String.Empty);
      }

      // *** adresář pro archivování přijatých zpráv
      if (editor == Editory.AArchivPřijaté || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Archive of received messages; same pattern and group.
        if (buttonEdit_A_ArchivPřijaté.Text.Length == 0 || buttonEdit_A_ArchivPřijaté.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_ArchivPřijaté, "Není vybraný žádný adresář pro archiv přijatých zpráv.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AArchivPřijaté;
        }
        else if (!Directory.Exists(buttonEdit_A_ArchivPřijaté.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_ArchivPřijaté, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AArchivPřijaté;
        }
        else
          errorProvider_CS.SetError(buttonEdit_A_ArchivPřijaté, String.Empty);
      }

      // *** adresář pro archivování chybných přijatých zpráv
      if (editor == Editory.AArchivChybné || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Archive of faulty messages; same pattern and group.
        if (buttonEdit_A_ArchivChybné.Text.Length == 0 || buttonEdit_A_ArchivChybné.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_ArchivChybné, "Není vybraný žádný adresář pro archiv chybných zpráv.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AArchivChybné;
        }
        else if (!Directory.Exists(buttonEdit_A_ArchivChybné.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_ArchivChybné, "Adresář s uvedeným názvem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AArchivChybné;
        }
        else
          errorProvider_CS.SetError(buttonEdit_A_ArchivChybné, String.Empty);
      }

      // *** adresář pro ukládání zpráv DPH
      if (editor == Editory.ADPH || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Same pattern for the editor named by ADPH, in group GAdresářeAS.
        if (buttonEdit_A_DPH.Text.Length == 0 || buttonEdit_A_DPH.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_DPH, "Není vybraný žádný adresář pro ukládání zpráv o vrácení DPH.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ADPH;
        }
        else if (!Directory.Exists(buttonEdit_A_DPH.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_DPH, "Adresář s uvedeným názvem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ADPH;
        }
        else
          errorProvider_CS.SetError(buttonEdit_A_DPH, String.Empty);
      }

      // *** adresář pro ukládání příloh dovozu
      if (editor == Editory.ADovozPrilohy || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Import attachment directory. It is in GAdresářeAS, but the group clearing step above
        // does not list it; its own else branch clears it instead.
        if (buttonEdit_A_DovozPrilohy.Text.Length == 0 || buttonEdit_A_DovozPrilohy.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_DovozPrilohy, "Není vybraný žádný adresář pro ukládání příloh dovozu.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ADovozPrilohy;
        }
        else if (!Directory.Exists(buttonEdit_A_DovozPrilohy.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_DovozPrilohy, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ADovozPrilohy;
        }
        else
          errorProvider_CS.SetError(buttonEdit_A_DovozPrilohy, String.Empty);
      }

      // *** adresář pro ukládání příloh vývozu
      if (editor == Editory.AVyvozPrilohy || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Export attachment directory; same pattern, cleared by its own branch.
        if (buttonEdit_A_VyvozPrilohy.Text.Length == 0 || buttonEdit_A_VyvozPrilohy.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_VyvozPrilohy, "Není vybraný žádný adresář pro ukládání příloh vývozu.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AVyvozPrilohy;
        }
        else if (!Directory.Exists(buttonEdit_A_VyvozPrilohy.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_VyvozPrilohy, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.AVyvozPrilohy;
        }
        else
          errorProvider_CS.SetError(buttonEdit_A_VyvozPrilohy, String.Empty);
      }

      // *** adresář pro ukládání příloh tranzitu přijatého
      if (editor == Editory.ATranzitPrijatyPrilohy || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Attachment directory for received transit; same pattern.
        if (buttonEdit_A_TranzitPrijatyPrilohy.Text.Length == 0 || buttonEdit_A_TranzitPrijatyPrilohy.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_TranzitPrijatyPrilohy, "Není vybraný žádný adresář pro ukládání příloh tranzitu přijatého.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ATranzitPrijatyPrilohy;
        }
        else if (!Directory.Exists(buttonEdit_A_TranzitPrijatyPrilohy.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_TranzitPrijatyPrilohy, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ATranzitPrijatyPrilohy;
        }
        else
          errorProvider_CS.SetError(buttonEdit_A_TranzitPrijatyPrilohy, String.Empty);
      }

      // *** adresář pro ukládání příloh tranzitu vydaného
      if (editor == Editory.ATranzitVydanyPrilohy || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Attachment directory for issued transit; same pattern.
        if (buttonEdit_A_TranzitVydanyPrilohy.Text.Length == 0 || buttonEdit_A_TranzitVydanyPrilohy.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_A_TranzitVydanyPrilohy, "Není vybraný žádný adresář pro ukládání příloh tranzitu vydaného.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ATranzitVydanyPrilohy;
        }
        else if (!Directory.Exists(buttonEdit_A_TranzitVydanyPrilohy.Text))
        {
          errorProvider_CS.SetError(buttonEdit_A_TranzitVydanyPrilohy, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ATranzitVydanyPrilohy;
        }
        else
          errorProvider_CS.SetError(buttonEdit_A_TranzitVydanyPrilohy, String.Empty);
      }

      // *** adresář pro ukládání daňových zpráv dovoz
      if (editor == Editory.ADanoveZpravyDovoz || editor == Editory.GAdresářeAS || editor == Editory.Všechny)
      {
        // Import tax message directory; selected by ADanoveZpravyDovoz or the GAdresářeAS group.
        if (textEdit_A_DanoveOdpovediDovozu.Text.Length == 0 || textEdit_A_DanoveOdpovediDovozu.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(textEdit_A_DanoveOdpovediDovozu, "Není vybraný žádný adresář pro ukládání daňových zpráv dovozu.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ADanoveZpravyDovoz;
        }
        else if (!Directory.Exists(textEdit_A_DanoveOdpovediDovozu.Text))
        {
          errorProvider_CS.SetError(textEdit_A_DanoveOdpovediDovozu, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.ADanoveZpravyDovoz;
        }
        else
          errorProvider_CS.SetError(textEdit_A_DanoveOdpovediDovozu, String.Empty);
      }

      // *** Adresář pro vstupní zprávy časových razítek
      if (editor == Editory.TSAInput || editor == Editory.GČasováRazítka || editor == Editory.Všechny)
      {
        // Time stamp input directory, selected by TSAInput or the GČasováRazítka group; same
        // two-stage test.
        if (buttonEdit_TS_A_Input.Text.Length == 0 || buttonEdit_TS_A_Input.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_TS_A_Input, "Není vybraný žádný vstupní adresář.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.TSAInput;
        }
        else if (!Directory.Exists(buttonEdit_TS_A_Input.Text))
        {
          errorProvider_CS.SetError(buttonEdit_TS_A_Input, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.TSAInput;
        }
        else
          errorProvider_CS.SetError(buttonEdit_TS_A_Input, String.Empty);
      }

      // *** Adresář pro výstupní zprávy časového razítka
      if (editor == Editory.TSAOutput || editor == Editory.GČasováRazítka || editor == Editory.Všechny)
      {
        // Time stamp output directory; same group and test as the input one.
        if (buttonEdit_TS_A_Output.Text.Length == 0 || buttonEdit_TS_A_Output.Text == "<neuveden>")
        {
          errorProvider_CS.SetError(buttonEdit_TS_A_Output, "Není vybraný žádný výstpní adresář.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.TSAOutput;
        }
        else if (!Directory.Exists(buttonEdit_TS_A_Output.Text))
        {
          errorProvider_CS.SetError(buttonEdit_TS_A_Output, "Adresář s uvedeným názevem nebyl nalezen.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.TSAOutput;
        }
        else
          errorProvider_CS.SetError(buttonEdit_TS_A_Output, String.Empty);
      }

      // *** cesta k datovému stroji
      if (editor == Editory.KCestaKDatovémuStroji || editor == Editory.GKlient || editor == Editory.Všechny)
      {
        // Trimmed like the login names, and compared with its own placeholder string, which
        // differs from the one the directory fields use. The path is not tested for existence.
        if (buttonEdit_K_CestaKDatovémuStroji.Text.Trim().Length == 0 || buttonEdit_K_CestaKDatovémuStroji.Text == "<neuvedena>")
        {
          // The mark goes on the group box, which the URL check below also uses.
          errorProvider_CS.SetError(groupBox_K_CestaKDatovémuStroji, "Není uvedena cesta k datovému stroji.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.KCestaKDatovémuStroji;
        }
        else
          errorProvider_CS.SetError(groupBox_K_CestaKDatovémuStroji, String.Empty);
      }

      // *** URL adresa aplikačního serveru
      if (editor == Editory.KURLAdresaAplikačníhoServeru || editor == Editory.GKlient || editor == Editory.Všechny)
      {
        if (buttonEdit_K_URLAdresaAplikačníhoServeru.Text.Trim().Length == 0 || buttonEdit_K_URLAdresaAplikačníhoServeru.Text == "<neuvedena>")
        {
          // This check writes to the same group box as the data engine path check above. A failing
          // URL replaces the path's text; a valid URL clears the box only when checked alone, so it
          // does not clear a path error that was just set.
          errorProvider_CS.SetError(groupBox_K_CestaKDatovémuStroji, "Není uvedena URL adresa aplikačního serveru.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.KURLAdresaAplikačníhoServeru;
        }
        else if (editor == Editory.KURLAdresaAplikačníhoServeru)
          errorProvider_CS.SetError(groupBox_K_CestaKDatovémuStroji, String.Empty);
      }

      // *** přihlašovací jméno k datovému stroji
      if (editor == Editory.KJméno || editor == Editory.GKlient || editor == Editory.Všechny)
      {
        // Client login name: same rule as the application server name, but it reads
        // checkBox_IntegrovanéLogování and marks groupBox_Přihlášení.
        if ((buttonEdit_K_Jméno.Text.Trim().Length == 0 || buttonEdit_K_Jméno.Text == "<neuvedeno>") && !checkBox_IntegrovanéLogování.Checked)
        {
          errorProvider_CS.SetError(groupBox_Přihlášení, "Není uvedeno přihlašovací jméno k datovému stroji.");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.KJméno;
        }
        else
          errorProvider_CS.SetError(groupBox_Přihlášení, String.Empty);
      }

      // *** formát razítka odeslání - TI / PŘ
      if (editor == Editory.KFormátRazítka || editor == Editory.GKlient || editor == Editory.Všechny)
      {
        // Passes when printing is off, whatever the selection. With printing on, only index 3
        // passes; no selection (index -1) fails. Example: index 0 with print ticked sets the
        // message and, if nothing failed earlier, reports KFormátRazítka.
        if (comboBox_FormátRazítka.SelectedIndex != 3 && checkBox_TisknoutRazítko.Checked)
        {
          // The three stamp-format checks below also share groupBox_Ostatní. The last of them
          // overwrites the earlier texts, but zaměřenýEditor still points to the first one that
          // failed; the later two clear the box only when checked alone.
          errorProvider_CS.SetError(groupBox_Ostatní, "Vybraná hodnota není platná." +
                                                      "\n\rDle úmluvy o společném tranzitu a zástupců GŘC je správná hodnota " +
                                                      "\n\r\"S názvem a referenčním číslem úřadu odeslání\".");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.KFormátRazítka;
        }
        else
          errorProvider_CS.SetError(groupBox_Ostatní, String.Empty);
      }
     
      // *** formát razítka odeslání - Vývoz
      if (editor == Editory.KFormátRazítkaVyvoz || editor == Editory.GKlient || editor == Editory.Všechny)
      {
        // Export stamp format: same index rule. Under GKlient with TI passing and this failing,
        // the group box shows this message, and the Dovoz check cannot clear it unless Dovoz is
        // checked alone.
        if (comboBox_FormátRazítkaVyvoz.SelectedIndex != 3 && checkBox_TisknoutRazítkoVyvoz.Checked)
        {
          errorProvider_CS.SetError(groupBox_Ostatní, "Vybraná hodnota není platná." +
                                                      "\n\rDle úmluvy o vývozu a zástupců GŘC je správná hodnota " +
                                                      "\n\r\"S názvem a referenčním číslem úřadu odeslání\".");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.KFormátRazítkaVyvoz;
        }
        else if (editor == Editory.KFormátRazítkaVyvoz)
          errorProvider_CS.SetError(groupBox_Ostatní, String.Empty);
      }

      // *** formát razítka odeslání - Dovoz
      if (editor == Editory.KFormátRazítkaDovoz || editor == Editory.GKlient || editor == Editory.Všechny)
      {
        // Import stamp format: same index rule. Being last, a failure here replaces any message an
        // earlier stamp check put on groupBox_Ostatní.
        if (comboBox_FormátRazítkaDovoz.SelectedIndex != 3 && checkBox_TisknoutRazítkoDovoz.Checked)
        {
          errorProvider_CS.SetError(groupBox_Ostatní, "Vybraná hodnota není platná." +
                                                      "\n\rDle úmluvy o dovozu a zástupců GŘC je správná hodnota " +
                                                      "\n\r\"S názvem a referenčním číslem úřadu odeslání\".");
          if (zaměřenýEditor == Editory.Žádný)
            zaměřenýEditor = Editory.KFormátRazítkaDovoz;
        }
        else if (editor == Editory.KFormátRazítkaDovoz)
          errorProvider_CS.SetError(groupBox_Ostatní, String.Empty);
      }

      // Focus moves only during a full validation and only for the certificate editor. For every
      // other failure the caller learns the editor only through the ref parameter.
      if (zaměřenýEditor != Editory.Žádný && editor == Editory.Všechny)
      {
        if (zaměřenýEditor == Editory.CertifikátŠifrovací)
          buttonEdit_SC_Certifikát.Focus();
      }

      // Writes the first failure back through ref, replacing the value the caller passed in; on
      // success the caller's variable becomes Žádný.
      editor = zaměřenýEditor;

      // True exactly when no selected check failed. Checks not selected by the editor argument do
      // not affect the result.
      return zaměřenýEditor == Editory.Žádný;
    }

    /// <summary>
    /// Plain wrapper over uživatelJePřihlášen; setting it raises no event and triggers no
    /// validation.
    /// </summary>
    public bool UživatelJePřihlášen
    {
      get { return uživatelJePřihlášen; }
      set { uživatelJePřihlášen = value; }
    }

    #region Main

    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread for dialogs, clipboard and
    /// drag and drop.
    /// </summary>
    [STAThread]
    public static void Main()
    {
      // Also catches exceptions that escape Application.Run, so an unhandled error in the form
      // ends in a message box, not an unhandled crash.
      try
      {
        // The using keeps the instance alive until Application.Run returns, so it stays held for
        // the form's whole lifetime and is disposed afterwards.
        using (SingleProgramInstance instance = new SingleProgramInstance("PostLineAppServer"))
        {
          if (instance.IsSingleInstance)
          {
            // Blocks until the main form closes.
            Application.Run(new frmMain());
          }
          else
          {
            // A second start opens no form; it only calls RaiseOtherProcess and then exits.
            instance.RaiseOtherProcess();
          }
        }
      }
      catch (Exception ex)
      {
        // Shows the full exception text, stack trace included.
        XtraMessageBox.Show(ex.ToString(), "Chyba při spuštění");
      }
    }

    #endregion
  }
}
