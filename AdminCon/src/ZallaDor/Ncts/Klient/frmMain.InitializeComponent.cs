using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZallaDor.Framework.Win;
using System.ServiceProcess;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using WinForms = System.Windows.Forms;
using Drawing = System.Drawing;

namespace ZallaDor.Ncts.Klient
{
	//------------------------------------------------------------------------
	/// <summary>
	/// Administrační konzole.
	/// </summary>
	//------------------------------------------------------------------------
	public partial class frmMain  :  DevExpress.XtraEditors.XtraForm
	{
        //------------------------------------------------------------------------
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem_OdeslatLogovacíSoubor = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem_Ukončit = new System.Windows.Forms.MenuItem();
			this.miModuly = new System.Windows.Forms.MenuItem();
			this.miAplikačníServer = new System.Windows.Forms.MenuItem();
			this.miAS_Zobrazit = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.miAS_Spustit = new System.Windows.Forms.MenuItem();
			this.miAS_Zastavit = new System.Windows.Forms.MenuItem();
			this.miAS_Restartovat = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.miAS_PřihlásitSe = new System.Windows.Forms.MenuItem();
			this.miAS_OdhlásitSe = new System.Windows.Forms.MenuItem();
			this.miAS_ZměnitHeslo = new System.Windows.Forms.MenuItem();
			this.miAdresářeAS = new System.Windows.Forms.MenuItem();
			this.miA_Zobrazit = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.miA_ToVan = new System.Windows.Forms.MenuItem();
			this.miA_FromVan = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.miA_ArchivOdeslané = new System.Windows.Forms.MenuItem();
			this.miA_ArchivPřijaté = new System.Windows.Forms.MenuItem();
			this.miA_ArchivChybné = new System.Windows.Forms.MenuItem();
			this.miSprávaCertifikátů = new System.Windows.Forms.MenuItem();
			this.miSC_Zobrazit = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miSC_ImportŠifrovací = new System.Windows.Forms.MenuItem();
			this.miSC_ImportDešifrovací = new System.Windows.Forms.MenuItem();
			this.miSC_ImportKořenový = new System.Windows.Forms.MenuItem();
			this.miSC_VybratŠifrovací = new System.Windows.Forms.MenuItem();
			this.miSC_VybratDešifrovací = new System.Windows.Forms.MenuItem();
			this.miKlient = new System.Windows.Forms.MenuItem();
			this.miK_Zobrazit = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.miK_ZměnitHeslo = new System.Windows.Forms.MenuItem();
			this.miSprávaUživatelů = new System.Windows.Forms.MenuItem();
			this.miSU_Zobrazit = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miSU_Upravit = new System.Windows.Forms.MenuItem();
			this.miSU_Přidat = new System.Windows.Forms.MenuItem();
			this.miSU_Odstranit = new System.Windows.Forms.MenuItem();
			this.miTimeStamper = new System.Windows.Forms.MenuItem();
			this.miTS_Zobrazit = new System.Windows.Forms.MenuItem();
			this.miTS_ZobrazitFiltr = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.miTS_InputDir = new System.Windows.Forms.MenuItem();
			this.miTS_OutputDir = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.miTS_StampAll = new System.Windows.Forms.MenuItem();
			this.miSprávaDatabáze = new System.Windows.Forms.MenuItem();
			this.miImportAdresáře = new System.Windows.Forms.MenuItem();
			this.menuItem_ImportDokladu = new System.Windows.Forms.MenuItem();
			this.menuItem_NápovědaRoot = new System.Windows.Forms.MenuItem();
			this.menuItem_OProgramu = new System.Windows.Forms.MenuItem();
			this.menuItem_Nápověda = new System.Windows.Forms.MenuItem();
			this.pnlMiddle = new DevExpress.XtraEditors.PanelControl();
			this.pnlTop = new DevExpress.XtraEditors.PanelControl();
			this.pnlLeft = new DevExpress.XtraEditors.PanelControl();
			this.sbcMain = new DevExpress.XtraNavBar.NavBarControl();
			this.ilSideBar = new System.Windows.Forms.ImageList(this.components);
			this.pnlRight = new DevExpress.XtraEditors.PanelControl();
			this.pnlAdresářeAS = new DevExpress.XtraEditors.PanelControl();
			this.groupBox_A_Van = new DevExpress.XtraEditors.GroupControl();
			this.button2 = new DevExpress.XtraEditors.SimpleButton();
			this.buttonEdit_A_FromVan = new DevExpress.XtraEditors.TextEdit();
			this.label21 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_A_ToVan = new DevExpress.XtraEditors.TextEdit();
			this.label15 = new DevExpress.XtraEditors.LabelControl();
			this.button1 = new DevExpress.XtraEditors.SimpleButton();
			this.panel10 = new DevExpress.XtraEditors.PanelControl();
			this.button_A_Zrušit = new DevExpress.XtraEditors.SimpleButton();
			this.button_A_Uložit = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox_A_Archiv = new DevExpress.XtraEditors.GroupControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_A_TranzitPrijatyPrilohy = new DevExpress.XtraEditors.TextEdit();
			this.button_A_TranzitPrijatyPrilohy = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_A_VyvozPrilohy = new DevExpress.XtraEditors.TextEdit();
			this.button_A_VyvozPrilohy = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_A_DanoveOdpovediDovozu = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton_A_DanoveOdpovediDovozu = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_A_DovozPrilohy = new DevExpress.XtraEditors.TextEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.button_A_DovozPrilohy = new DevExpress.XtraEditors.SimpleButton();
			this.buttonEdit_A_DPH = new DevExpress.XtraEditors.TextEdit();
			this.button10 = new DevExpress.XtraEditors.SimpleButton();
			this.button5 = new DevExpress.XtraEditors.SimpleButton();
			this.button4 = new DevExpress.XtraEditors.SimpleButton();
			this.buttonEdit_A_ArchivChybné = new DevExpress.XtraEditors.TextEdit();
			this.label24 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_A_ArchivPřijaté = new DevExpress.XtraEditors.TextEdit();
			this.label23 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_A_ArchivOdeslané = new DevExpress.XtraEditors.TextEdit();
			this.label22 = new DevExpress.XtraEditors.LabelControl();
			this.button3 = new DevExpress.XtraEditors.SimpleButton();
			this.panel14 = new DevExpress.XtraEditors.PanelControl();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.panel20 = new DevExpress.XtraEditors.PanelControl();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl29 = new DevExpress.XtraEditors.PanelControl();
			this.lblIPrevzetiIP = new DevExpress.XtraEditors.LabelControl();
			this.lblIPrevzetiIF = new DevExpress.XtraEditors.LabelControl();
			this.panelControl18 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl19 = new DevExpress.XtraEditors.PanelControl();
			this.lblIProhlizeniIP = new DevExpress.XtraEditors.LabelControl();
			this.lblIProhlizeniIF = new DevExpress.XtraEditors.LabelControl();
			this.lblIOdeslaniIntrastatCizí = new DevExpress.XtraEditors.LabelControl();
			this.lblIOdeslaniIntrastat = new DevExpress.XtraEditors.LabelControl();
			this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl21 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl22 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl27 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl28 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl30 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
			this.pnlSprávaUživatelů = new DevExpress.XtraEditors.PanelControl();
			this.lvUživatelé = new System.Windows.Forms.ListView();
			this.chJmeno = new System.Windows.Forms.ColumnHeader();
			this.chLogin = new System.Windows.Forms.ColumnHeader();
			this.chPracoviste = new System.Windows.Forms.ColumnHeader();
			this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
			this.pnlSU_Oprávnění = new DevExpress.XtraEditors.PanelControl();
			this.scOpravneni = new DevExpress.XtraEditors.XtraScrollableControl();
			this.lblITvorbaIntrastat = new DevExpress.XtraEditors.LabelControl();
			this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl20 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl23 = new DevExpress.XtraEditors.PanelControl();
			this.lblPrevzetiZP = new DevExpress.XtraEditors.LabelControl();
			this.lblPrevzetiZF = new DevExpress.XtraEditors.LabelControl();
			this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
			this.lblProhlizeniZP = new DevExpress.XtraEditors.LabelControl();
			this.lblProhlizeniZF = new DevExpress.XtraEditors.LabelControl();
			this.lblOZRegistrace = new DevExpress.XtraEditors.LabelControl();
			this.lblOZDotaz = new DevExpress.XtraEditors.LabelControl();
			this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
			this.lblVZRegistrace = new DevExpress.XtraEditors.LabelControl();
			this.lblVZDotaz = new DevExpress.XtraEditors.LabelControl();
			this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl13 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl14 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl16 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl17 = new DevExpress.XtraEditors.PanelControl();
			this.lblOPrevzetiDP = new DevExpress.XtraEditors.LabelControl();
			this.lblOPrevzetiDF = new DevExpress.XtraEditors.LabelControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.lblOProhlizeniDP = new DevExpress.XtraEditors.LabelControl();
			this.lblOProhlizeniDF = new DevExpress.XtraEditors.LabelControl();
			this.lblOOdeslaniDovozCizí = new DevExpress.XtraEditors.LabelControl();
			this.lblOOdeslaniDovoz = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.lblOTvorbaDovoz = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
			this.lblPrevzetiP = new DevExpress.XtraEditors.LabelControl();
			this.label32 = new DevExpress.XtraEditors.LabelControl();
			this.panel11 = new DevExpress.XtraEditors.PanelControl();
			this.label33 = new DevExpress.XtraEditors.LabelControl();
			this.panel18 = new DevExpress.XtraEditors.PanelControl();
			this.lblProhlizeniP = new DevExpress.XtraEditors.LabelControl();
			this.label35 = new DevExpress.XtraEditors.LabelControl();
			this.lblVyvozCizi = new DevExpress.XtraEditors.LabelControl();
			this.label37 = new DevExpress.XtraEditors.LabelControl();
			this.lblOdeslaniVyvoz = new DevExpress.XtraEditors.LabelControl();
			this.label39 = new DevExpress.XtraEditors.LabelControl();
			this.lblTvorbaVyvozVystup = new DevExpress.XtraEditors.LabelControl();
			this.lblTvorbaVyvoz = new DevExpress.XtraEditors.LabelControl();
			this.label42 = new DevExpress.XtraEditors.LabelControl();
			this.panel21 = new DevExpress.XtraEditors.PanelControl();
			this.panel25 = new DevExpress.XtraEditors.PanelControl();
			this.panel26 = new DevExpress.XtraEditors.PanelControl();
			this.panel27 = new DevExpress.XtraEditors.PanelControl();
			this.panel28 = new DevExpress.XtraEditors.PanelControl();
			this.label43 = new DevExpress.XtraEditors.LabelControl();
			this.panel29 = new DevExpress.XtraEditors.PanelControl();
			this.lblOPracoviště = new DevExpress.XtraEditors.LabelControl();
			this.lblOFirma = new DevExpress.XtraEditors.LabelControl();
			this.panel8 = new DevExpress.XtraEditors.PanelControl();
			this.label3 = new DevExpress.XtraEditors.LabelControl();
			this.panel9 = new DevExpress.XtraEditors.PanelControl();
			this.label10 = new DevExpress.XtraEditors.LabelControl();
			this.lblPPracoviště = new DevExpress.XtraEditors.LabelControl();
			this.lblPFirma = new DevExpress.XtraEditors.LabelControl();
			this.lblOCizí = new DevExpress.XtraEditors.LabelControl();
			this.lblOVydané = new DevExpress.XtraEditors.LabelControl();
			this.lblOPřijaté = new DevExpress.XtraEditors.LabelControl();
			this.label5 = new DevExpress.XtraEditors.LabelControl();
			this.lblVVydané = new DevExpress.XtraEditors.LabelControl();
			this.lblVPřijaté = new DevExpress.XtraEditors.LabelControl();
			this.lblOAdmin = new DevExpress.XtraEditors.LabelControl();
			this.lblOPřihlášení = new DevExpress.XtraEditors.LabelControl();
			this.lblOAdministrátor = new DevExpress.XtraEditors.LabelControl();
			this.pnlSU = new DevExpress.XtraEditors.PanelControl();
			this.panel2 = new DevExpress.XtraEditors.PanelControl();
			this.panel3 = new DevExpress.XtraEditors.PanelControl();
			this.panel4 = new DevExpress.XtraEditors.PanelControl();
			this.panel5 = new DevExpress.XtraEditors.PanelControl();
			this.panel6 = new DevExpress.XtraEditors.PanelControl();
			this.panel7 = new DevExpress.XtraEditors.PanelControl();
			this.label9 = new DevExpress.XtraEditors.LabelControl();
			this.panel1 = new DevExpress.XtraEditors.PanelControl();
			this.pnlSU_OprávněníInfo = new DevExpress.XtraEditors.PanelControl();
			this.label14 = new DevExpress.XtraEditors.LabelControl();
			this.label13 = new DevExpress.XtraEditors.LabelControl();
			this.lblOprávněníZakázané = new DevExpress.XtraEditors.LabelControl();
			this.lblOprávněníPovolené = new DevExpress.XtraEditors.LabelControl();
			this.btnOprávnění = new DevExpress.XtraEditors.SimpleButton();
			this.lblSU_Oprávnění = new DevExpress.XtraEditors.LabelControl();
			this.pnlAplikačníServer = new DevExpress.XtraEditors.PanelControl();
			this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
			this.btSetEmailNotification = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton_RefillRefTable = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.panel_AS_PřihlášeníKDS = new DevExpress.XtraEditors.PanelControl();
			this.label28 = new DevExpress.XtraEditors.LabelControl();
			this.checkBox_AS_IntegrovanéLogování = new DevExpress.XtraEditors.CheckEdit();
			this.button_AS_Heslo = new DevExpress.XtraEditors.SimpleButton();
			this.buttonEdit_AS_Jméno = new DevExpress.XtraEditors.TextEdit();
			this.label30 = new DevExpress.XtraEditors.LabelControl();
			this.panel_AS_PřihlášeníKDS_Info = new DevExpress.XtraEditors.PanelControl();
			this.panel19 = new DevExpress.XtraEditors.PanelControl();
			this.label19 = new DevExpress.XtraEditors.LabelControl();
			this.label20 = new DevExpress.XtraEditors.LabelControl();
			this.panel_AS_OddělovačButtonů = new DevExpress.XtraEditors.PanelControl();
			this.button_AS_Zrušit = new DevExpress.XtraEditors.SimpleButton();
			this.button_AS_Uložit = new DevExpress.XtraEditors.SimpleButton();
			this.panel15 = new DevExpress.XtraEditors.PanelControl();
			this.btnUcet = new DevExpress.XtraEditors.SimpleButton();
			this.lblAS_Přihlášení = new DevExpress.XtraEditors.LabelControl();
			this.lblAS_Jméno = new DevExpress.XtraEditors.LabelControl();
			this.btnAS_PřihlásitSe = new DevExpress.XtraEditors.SimpleButton();
			this.label18 = new DevExpress.XtraEditors.LabelControl();
			this.label17 = new DevExpress.XtraEditors.LabelControl();
			this.label16 = new DevExpress.XtraEditors.LabelControl();
			this.btnAS_Restartovat = new DevExpress.XtraEditors.SimpleButton();
			this.btnAS_Zastavit = new DevExpress.XtraEditors.SimpleButton();
			this.btnAS_Spustit = new DevExpress.XtraEditors.SimpleButton();
			this.lblAS_Stav = new DevExpress.XtraEditors.LabelControl();
			this.label12 = new DevExpress.XtraEditors.LabelControl();
			this.panel16 = new DevExpress.XtraEditors.PanelControl();
			this.panel17 = new DevExpress.XtraEditors.PanelControl();
			this.label6 = new DevExpress.XtraEditors.LabelControl();
			this.label8 = new DevExpress.XtraEditors.LabelControl();
			this.pnlSprávaCertifikátů = new DevExpress.XtraEditors.PanelControl();
			this.panel_SC_Čára = new DevExpress.XtraEditors.PanelControl();
			this.button_SC_Zrušit = new DevExpress.XtraEditors.SimpleButton();
			this.button_SC_Uložit = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox_SC_Certifikát = new DevExpress.XtraEditors.GroupControl();
			this.button6 = new DevExpress.XtraEditors.SimpleButton();
			this.buttonEdit_SC_Certifikát = new DevExpress.XtraEditors.ButtonEdit();
			this.panel13 = new DevExpress.XtraEditors.PanelControl();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.label11 = new DevExpress.XtraEditors.LabelControl();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.panel12 = new DevExpress.XtraEditors.PanelControl();
			this.label7 = new DevExpress.XtraEditors.LabelControl();
			this.label4 = new DevExpress.XtraEditors.LabelControl();
			this.pnlTimeStamper = new DevExpress.XtraEditors.PanelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.button_TS_ZobrazFiltr = new DevExpress.XtraEditors.SimpleButton();
			this.lblTS_FilterItemsCount = new DevExpress.XtraEditors.LabelControl();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.button_TS_A_Input = new DevExpress.XtraEditors.SimpleButton();
			this.button_TS_A_Output = new DevExpress.XtraEditors.SimpleButton();
			this.buttonEdit_TS_A_Output = new DevExpress.XtraEditors.TextEdit();
			this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_TS_A_Input = new DevExpress.XtraEditors.TextEdit();
			this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl24 = new DevExpress.XtraEditors.PanelControl();
			this.button_TS_Zrušit = new DevExpress.XtraEditors.SimpleButton();
			this.button_TS_Uložit = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl25 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl26 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
			this.checkEdit_Razítkuj = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
			this.pnlKlient = new DevExpress.XtraEditors.PanelControl();
			this.groupBox_Ostatní = new DevExpress.XtraEditors.GroupControl();
			this.textBox_CMR_NP2 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.comboBox_FormátRazítkaDovoz = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textBox_CMR_NP1 = new DevExpress.XtraEditors.TextEdit();
			this.checkBox_TisknoutRazítkoDovoz = new DevExpress.XtraEditors.CheckEdit();
			this.label31 = new DevExpress.XtraEditors.LabelControl();
			this.label38 = new DevExpress.XtraEditors.LabelControl();
			this.comboBox_FormátRazítkaVyvoz = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkBox_TisknoutRazítkoVyvoz = new DevExpress.XtraEditors.CheckEdit();
			this.label29 = new DevExpress.XtraEditors.LabelControl();
			this.comboBox_FormátRazítka = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkBox_TisknoutRazítko = new DevExpress.XtraEditors.CheckEdit();
			this.panel24 = new DevExpress.XtraEditors.PanelControl();
			this.button_K_Zrušit = new DevExpress.XtraEditors.SimpleButton();
			this.button_K_Uložit = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox_Přihlášení = new DevExpress.XtraEditors.GroupControl();
			this.checkBox_IntegrovanéLogování = new DevExpress.XtraEditors.CheckEdit();
			this.button_K_ZměnitHeslo = new DevExpress.XtraEditors.SimpleButton();
			this.labelK_Heslo = new DevExpress.XtraEditors.LabelControl();
			this.label27 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_K_Jméno = new DevExpress.XtraEditors.TextEdit();
			this.groupBox_K_CestaKDatovémuStroji = new DevExpress.XtraEditors.GroupControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_K_URLAdresaAplikačníhoServeru = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_K_CestaKDatovémuStroji = new DevExpress.XtraEditors.TextEdit();
			this.panel22 = new DevExpress.XtraEditors.PanelControl();
			this.label25 = new DevExpress.XtraEditors.LabelControl();
			this.panel23 = new DevExpress.XtraEditors.PanelControl();
			this.label26 = new DevExpress.XtraEditors.LabelControl();
			this.errorProvider_CS = new System.Windows.Forms.ErrorProvider(this.components);
			this.serviceController = new System.ServiceProcess.ServiceController();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.timer_StavServeru = new System.Windows.Forms.Timer(this.components);
			this.timer_UdržováníAppServeru = new System.Windows.Forms.Timer(this.components);
			this.label41 = new DevExpress.XtraEditors.LabelControl();
			this.label40 = new DevExpress.XtraEditors.LabelControl();
			this.lblOdeslaniVyvozVystup = new DevExpress.XtraEditors.LabelControl();
			this.label36 = new DevExpress.XtraEditors.LabelControl();
			this.lblProhlizeniF = new DevExpress.XtraEditors.LabelControl();
			this.lblPrevzetiF = new DevExpress.XtraEditors.LabelControl();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
			this.buttonEdit_A_TranzitVydanyPrilohy = new DevExpress.XtraEditors.TextEdit();
			this.button_A_TranzitVydanyPrilohy = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pnlMiddle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).BeginInit();
			this.pnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sbcMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlRight)).BeginInit();
			this.pnlRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlAdresářeAS)).BeginInit();
			this.pnlAdresářeAS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_A_Van)).BeginInit();
			this.groupBox_A_Van.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_FromVan.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_ToVan.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_A_Archiv)).BeginInit();
			this.groupBox_A_Archiv.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_TranzitPrijatyPrilohy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_VyvozPrilohy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_A_DanoveOdpovediDovozu.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_DovozPrilohy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_DPH.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_ArchivChybné.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_ArchivPřijaté.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_ArchivOdeslané.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel14)).BeginInit();
			this.panel14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl29)).BeginInit();
			this.panelControl29.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSprávaUživatelů)).BeginInit();
			this.pnlSprávaUživatelů.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlSU_Oprávnění)).BeginInit();
			this.pnlSU_Oprávnění.SuspendLayout();
			this.scOpravneni.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSU_OprávněníInfo)).BeginInit();
			this.pnlSU_OprávněníInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlAplikačníServer)).BeginInit();
			this.pnlAplikačníServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
			this.panelControl9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel_AS_PřihlášeníKDS)).BeginInit();
			this.panel_AS_PřihlášeníKDS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBox_AS_IntegrovanéLogování.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_AS_Jméno.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel_AS_PřihlášeníKDS_Info)).BeginInit();
			this.panel_AS_PřihlášeníKDS_Info.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel_AS_OddělovačButtonů)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel15)).BeginInit();
			this.panel15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel16)).BeginInit();
			this.panel16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlSprávaCertifikátů)).BeginInit();
			this.pnlSprávaCertifikátů.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel_SC_Čára)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_SC_Certifikát)).BeginInit();
			this.groupBox_SC_Certifikát.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SC_Certifikát.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel13)).BeginInit();
			this.panel13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTimeStamper)).BeginInit();
			this.pnlTimeStamper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_TS_A_Output.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_TS_A_Input.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl25)).BeginInit();
			this.panelControl25.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Razítkuj.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlKlient)).BeginInit();
			this.pnlKlient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_Ostatní)).BeginInit();
			this.groupBox_Ostatní.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBox_CMR_NP2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_FormátRazítkaDovoz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox_CMR_NP1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBox_TisknoutRazítkoDovoz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_FormátRazítkaVyvoz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBox_TisknoutRazítkoVyvoz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBox_FormátRazítka.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBox_TisknoutRazítko.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_Přihlášení)).BeginInit();
			this.groupBox_Přihlášení.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBox_IntegrovanéLogování.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_K_Jméno.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox_K_CestaKDatovémuStroji)).BeginInit();
			this.groupBox_K_CestaKDatovémuStroji.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_K_URLAdresaAplikačníhoServeru.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_K_CestaKDatovémuStroji.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel22)).BeginInit();
			this.panel22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider_CS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_TranzitVydanyPrilohy.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.miModuly,
            this.menuItem_NápovědaRoot});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_OdeslatLogovacíSoubor,
            this.menuItem11,
            this.menuItem_Ukončit});
			this.menuItem1.Text = "Soubor";
			// 
			// menuItem_OdeslatLogovacíSoubor
			// 
			this.menuItem_OdeslatLogovacíSoubor.Enabled = false;
			this.menuItem_OdeslatLogovacíSoubor.Index = 0;
			this.menuItem_OdeslatLogovacíSoubor.Text = "Odeslat logovací soubor";
			this.menuItem_OdeslatLogovacíSoubor.Click += new System.EventHandler(this.menuItem_OdeslatLogovacíSoubor_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 1;
			this.menuItem11.Text = "-";
			// 
			// menuItem_Ukončit
			// 
			this.menuItem_Ukončit.Index = 2;
			this.menuItem_Ukončit.Text = "&Ukončit administrační konzoli";
			this.menuItem_Ukončit.Click += new System.EventHandler(this.menuItem_Ukončit_Click);
			// 
			// miModuly
			// 
			this.miModuly.Index = 1;
			this.miModuly.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miAplikačníServer,
            this.miAdresářeAS,
            this.miSprávaCertifikátů,
            this.miKlient,
            this.miSprávaUživatelů,
            this.miTimeStamper,
            this.miSprávaDatabáze});
			this.miModuly.Text = "Moduly";
			// 
			// miAplikačníServer
			// 
			this.miAplikačníServer.Enabled = false;
			this.miAplikačníServer.Index = 0;
			this.miAplikačníServer.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miAS_Zobrazit,
            this.menuItem5,
            this.miAS_Spustit,
            this.miAS_Zastavit,
            this.miAS_Restartovat,
            this.menuItem9,
            this.miAS_PřihlásitSe,
            this.miAS_OdhlásitSe,
            this.miAS_ZměnitHeslo});
			this.miAplikačníServer.Text = "Aplikační server";
			// 
			// miAS_Zobrazit
			// 
			this.miAS_Zobrazit.Enabled = false;
			this.miAS_Zobrazit.Index = 0;
			this.miAS_Zobrazit.Text = "&Zobrazit";
			this.miAS_Zobrazit.Click += new System.EventHandler(this.miAS_Zobrazit_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 1;
			this.menuItem5.Text = "-";
			// 
			// miAS_Spustit
			// 
			this.miAS_Spustit.Index = 2;
			this.miAS_Spustit.Text = "&Spustit";
			this.miAS_Spustit.Click += new System.EventHandler(this.miAS_Spustit_Click);
			// 
			// miAS_Zastavit
			// 
			this.miAS_Zastavit.Index = 3;
			this.miAS_Zastavit.Text = "&Zastavit";
			this.miAS_Zastavit.Click += new System.EventHandler(this.miAS_Zastavit_Click);
			// 
			// miAS_Restartovat
			// 
			this.miAS_Restartovat.Index = 4;
			this.miAS_Restartovat.Text = "&Restartovat";
			this.miAS_Restartovat.Click += new System.EventHandler(this.miAS_Restartovat_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 5;
			this.menuItem9.Text = "-";
			// 
			// miAS_PřihlásitSe
			// 
			this.miAS_PřihlásitSe.Index = 6;
			this.miAS_PřihlásitSe.Text = "&Přihlásit se k aplikačnímu serveru";
			this.miAS_PřihlásitSe.Click += new System.EventHandler(this.miAS_PřihlásitSe_Click);
			// 
			// miAS_OdhlásitSe
			// 
			this.miAS_OdhlásitSe.Index = 7;
			this.miAS_OdhlásitSe.Text = "&Odhlásit se od aplikačního serveru";
			this.miAS_OdhlásitSe.Click += new System.EventHandler(this.miAS_OdhlásitSe_Click);
			// 
			// miAS_ZměnitHeslo
			// 
			this.miAS_ZměnitHeslo.Index = 8;
			this.miAS_ZměnitHeslo.Text = "Změnit &heslo k datovému stroji";
			this.miAS_ZměnitHeslo.Click += new System.EventHandler(this.miAS_ZměnitHeslo_Click);
			// 
			// miAdresářeAS
			// 
			this.miAdresářeAS.Enabled = false;
			this.miAdresářeAS.Index = 1;
			this.miAdresářeAS.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miA_Zobrazit,
            this.menuItem13,
            this.miA_ToVan,
            this.miA_FromVan,
            this.menuItem7,
            this.miA_ArchivOdeslané,
            this.miA_ArchivPřijaté,
            this.miA_ArchivChybné});
			this.miAdresářeAS.Text = "Adresáře";
			// 
			// miA_Zobrazit
			// 
			this.miA_Zobrazit.Index = 0;
			this.miA_Zobrazit.Text = "&Zobrazit";
			this.miA_Zobrazit.Click += new System.EventHandler(this.miA_Zobrazit_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 1;
			this.menuItem13.Text = "-";
			// 
			// miA_ToVan
			// 
			this.miA_ToVan.Enabled = false;
			this.miA_ToVan.Index = 2;
			this.miA_ToVan.Text = "Změnit adresář pro &odesílání zpráv";
			// 
			// miA_FromVan
			// 
			this.miA_FromVan.Enabled = false;
			this.miA_FromVan.Index = 3;
			this.miA_FromVan.Text = "Změnit adresář pro &příjem zpráv";
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 4;
			this.menuItem7.Text = "-";
			// 
			// miA_ArchivOdeslané
			// 
			this.miA_ArchivOdeslané.Enabled = false;
			this.miA_ArchivOdeslané.Index = 5;
			this.miA_ArchivOdeslané.Text = "Změnit &adresář pro archiv odeslaných zpráv";
			// 
			// miA_ArchivPřijaté
			// 
			this.miA_ArchivPřijaté.Enabled = false;
			this.miA_ArchivPřijaté.Index = 6;
			this.miA_ArchivPřijaté.Text = "Změnit a&dresář pro archiv přijatých zpráv";
			// 
			// miA_ArchivChybné
			// 
			this.miA_ArchivChybné.Enabled = false;
			this.miA_ArchivChybné.Index = 7;
			this.miA_ArchivChybné.Text = "Změnit adresář pro archiv &chybných zpráv";
			// 
			// miSprávaCertifikátů
			// 
			this.miSprávaCertifikátů.Enabled = false;
			this.miSprávaCertifikátů.Index = 2;
			this.miSprávaCertifikátů.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miSC_Zobrazit,
            this.menuItem4,
            this.miSC_ImportŠifrovací,
            this.miSC_ImportDešifrovací,
            this.miSC_ImportKořenový,
            this.miSC_VybratŠifrovací,
            this.miSC_VybratDešifrovací});
			this.miSprávaCertifikátů.Text = "Správa certifikátů";
			// 
			// miSC_Zobrazit
			// 
			this.miSC_Zobrazit.Index = 0;
			this.miSC_Zobrazit.Text = "&Zobrazit";
			this.miSC_Zobrazit.Click += new System.EventHandler(this.miSC_Zobrazit_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// miSC_ImportŠifrovací
			// 
			this.miSC_ImportŠifrovací.Enabled = false;
			this.miSC_ImportŠifrovací.Index = 2;
			this.miSC_ImportŠifrovací.Text = "Na&importovat šifrovací certifikát";
			this.miSC_ImportŠifrovací.Click += new System.EventHandler(this.miSC_ImportŠifrovací_Click);
			// 
			// miSC_ImportDešifrovací
			// 
			this.miSC_ImportDešifrovací.Enabled = false;
			this.miSC_ImportDešifrovací.Index = 3;
			this.miSC_ImportDešifrovací.Text = "Naimportovat &dešifrovací certifikát";
			this.miSC_ImportDešifrovací.Click += new System.EventHandler(this.miSC_ImportDešifrovací_Click);
			// 
			// miSC_ImportKořenový
			// 
			this.miSC_ImportKořenový.Enabled = false;
			this.miSC_ImportKořenový.Index = 4;
			this.miSC_ImportKořenový.Text = "Naimportovat certifikát &kořenový ertifikačního úřadu";
			this.miSC_ImportKořenový.Click += new System.EventHandler(this.miSC_ImportKořenový_Click);
			// 
			// miSC_VybratŠifrovací
			// 
			this.miSC_VybratŠifrovací.Enabled = false;
			this.miSC_VybratŠifrovací.Index = 5;
			this.miSC_VybratŠifrovací.Text = "&Vybrat šifrovací certifikát";
			this.miSC_VybratŠifrovací.Click += new System.EventHandler(this.miSC_Vybrat_Click);
			// 
			// miSC_VybratDešifrovací
			// 
			this.miSC_VybratDešifrovací.Enabled = false;
			this.miSC_VybratDešifrovací.Index = 6;
			this.miSC_VybratDešifrovací.Text = "Vybrat &dešifrovací certifikát";
			this.miSC_VybratDešifrovací.Click += new System.EventHandler(this.miSC_VybratDešifrovací_Click);
			// 
			// miKlient
			// 
			this.miKlient.Enabled = false;
			this.miKlient.Index = 3;
			this.miKlient.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miK_Zobrazit,
            this.menuItem6,
            this.miK_ZměnitHeslo});
			this.miKlient.Text = "Klient";
			// 
			// miK_Zobrazit
			// 
			this.miK_Zobrazit.Index = 0;
			this.miK_Zobrazit.Text = "&Zobrazit";
			this.miK_Zobrazit.Click += new System.EventHandler(this.miK_Zobrazit_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "-";
			// 
			// miK_ZměnitHeslo
			// 
			this.miK_ZměnitHeslo.Enabled = false;
			this.miK_ZměnitHeslo.Index = 2;
			this.miK_ZměnitHeslo.Text = "Změnit &heslo k datovému stroji";
			this.miK_ZměnitHeslo.Click += new System.EventHandler(this.miK_ZměnitHeslo_Click);
			// 
			// miSprávaUživatelů
			// 
			this.miSprávaUživatelů.Enabled = false;
			this.miSprávaUživatelů.Index = 4;
			this.miSprávaUživatelů.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miSU_Zobrazit,
            this.menuItem2,
            this.miSU_Upravit,
            this.miSU_Přidat,
            this.miSU_Odstranit});
			this.miSprávaUživatelů.Text = "Správa uživatelů";
			// 
			// miSU_Zobrazit
			// 
			this.miSU_Zobrazit.Index = 0;
			this.miSU_Zobrazit.Text = "&Zobrazit";
			this.miSU_Zobrazit.Click += new System.EventHandler(this.miSU_Zobrazit_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// miSU_Upravit
			// 
			this.miSU_Upravit.Enabled = false;
			this.miSU_Upravit.Index = 2;
			this.miSU_Upravit.Text = "&Upravit";
			this.miSU_Upravit.Click += new System.EventHandler(this.miSU_Upravit_Click);
			// 
			// miSU_Přidat
			// 
			this.miSU_Přidat.Enabled = false;
			this.miSU_Přidat.Index = 3;
			this.miSU_Přidat.Text = "&Přidat";
			this.miSU_Přidat.Click += new System.EventHandler(this.miSU_Přidat_Click);
			// 
			// miSU_Odstranit
			// 
			this.miSU_Odstranit.Enabled = false;
			this.miSU_Odstranit.Index = 4;
			this.miSU_Odstranit.Text = "&Odstranit";
			this.miSU_Odstranit.Click += new System.EventHandler(this.miSU_Odstranit_Click);
			// 
			// miTimeStamper
			// 
			this.miTimeStamper.Enabled = false;
			this.miTimeStamper.Index = 5;
			this.miTimeStamper.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miTS_Zobrazit,
            this.miTS_ZobrazitFiltr,
            this.menuItem3,
            this.miTS_InputDir,
            this.miTS_OutputDir,
            this.menuItem8,
            this.miTS_StampAll});
			this.miTimeStamper.Text = "Časová razítka";
			// 
			// miTS_Zobrazit
			// 
			this.miTS_Zobrazit.Index = 0;
			this.miTS_Zobrazit.Text = "&Zobrazit";
			this.miTS_Zobrazit.Click += new System.EventHandler(this.miTS_Zobrazit_Click);
			// 
			// miTS_ZobrazitFiltr
			// 
			this.miTS_ZobrazitFiltr.Enabled = false;
			this.miTS_ZobrazitFiltr.Index = 1;
			this.miTS_ZobrazitFiltr.Text = "Zobrazit &položky filtru";
			this.miTS_ZobrazitFiltr.Click += new System.EventHandler(this.miTS_ZobrazitFiltr_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// miTS_InputDir
			// 
			this.miTS_InputDir.Enabled = false;
			this.miTS_InputDir.Index = 3;
			this.miTS_InputDir.Text = "Změnit &adresář pro  soubory k oražení";
			this.miTS_InputDir.Click += new System.EventHandler(this.miTS_InputDir_Click);
			// 
			// miTS_OutputDir
			// 
			this.miTS_OutputDir.Enabled = false;
			this.miTS_OutputDir.Index = 4;
			this.miTS_OutputDir.Text = "Změnit a&dresář pro soubory opatřené časovým razítkem";
			this.miTS_OutputDir.Click += new System.EventHandler(this.miTS_OutputDir_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 5;
			this.menuItem8.Text = "-";
			// 
			// miTS_StampAll
			// 
			this.miTS_StampAll.Enabled = false;
			this.miTS_StampAll.Index = 6;
			this.miTS_StampAll.Text = "&Orazítkovat všechny čekající soubory";
			this.miTS_StampAll.Click += new System.EventHandler(this.miTS_StampAll_Click);
			// 
			// miSprávaDatabáze
			// 
			this.miSprávaDatabáze.Enabled = false;
			this.miSprávaDatabáze.Index = 6;
			this.miSprávaDatabáze.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miImportAdresáře,
            this.menuItem_ImportDokladu});
			this.miSprávaDatabáze.Text = "Správa databáze";
			// 
			// miImportAdresáře
			// 
			this.miImportAdresáře.Index = 0;
			this.miImportAdresáře.Text = "Import &adresáře";
			this.miImportAdresáře.Click += new System.EventHandler(this.miImportAdresáře_Click);
			// 
			// menuItem_ImportDokladu
			// 
			this.menuItem_ImportDokladu.Index = 1;
			this.menuItem_ImportDokladu.Text = "Import &dokladů";
			this.menuItem_ImportDokladu.Click += new System.EventHandler(this.menuItem_ImportDokladu_Click);
			// 
			// menuItem_NápovědaRoot
			// 
			this.menuItem_NápovědaRoot.Index = 2;
			this.menuItem_NápovědaRoot.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_OProgramu,
            this.menuItem_Nápověda});
			this.menuItem_NápovědaRoot.Text = "Nápověda";
			// 
			// menuItem_OProgramu
			// 
			this.menuItem_OProgramu.Index = 0;
			this.menuItem_OProgramu.Text = "O progr&amu";
			this.menuItem_OProgramu.Click += new System.EventHandler(this.menuItem_OProgramu_Click);
			// 
			// menuItem_Nápověda
			// 
			this.menuItem_Nápověda.Index = 1;
			this.menuItem_Nápověda.Text = "&Nápověda     F1";
			this.menuItem_Nápověda.Click += new System.EventHandler(this.menuItem_Nápověda_Click);
			// 
			// pnlMiddle
			// 
			this.pnlMiddle.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.pnlMiddle.Appearance.Options.UseBackColor = true;
			this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlMiddle.Location = new System.Drawing.Point(168, 4);
			this.pnlMiddle.Name = "pnlMiddle";
			this.pnlMiddle.Size = new System.Drawing.Size(0, 1195);
			this.pnlMiddle.TabIndex = 3;
			// 
			// pnlTop
			// 
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(1320, 4);
			this.pnlTop.TabIndex = 5;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlLeft.Appearance.Options.UseForeColor = true;
			this.pnlLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.pnlLeft.Controls.Add(this.sbcMain);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 4);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(168, 1195);
			this.pnlLeft.TabIndex = 6;
			// 
			// sbcMain
			// 
			this.sbcMain.ContentButtonHint = null;
			this.sbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sbcMain.LargeImages = this.ilSideBar;
			this.sbcMain.Location = new System.Drawing.Point(2, 2);
			this.sbcMain.Name = "sbcMain";
			this.sbcMain.OptionsNavPane.ExpandedWidth = 164;
			this.sbcMain.OptionsNavPane.ShowExpandButton = false;
			this.sbcMain.OptionsNavPane.ShowOverflowButton = false;
			this.sbcMain.OptionsNavPane.ShowOverflowPanel = false;
			this.sbcMain.OptionsNavPane.ShowSplitter = false;
			this.sbcMain.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
			this.sbcMain.Size = new System.Drawing.Size(164, 1191);
			this.sbcMain.SmallImages = this.ilSideBar;
			this.sbcMain.TabIndex = 0;
			this.sbcMain.GroupExpanded += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.sbcMain_GroupExpanded);
			this.sbcMain.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.sbcMain_ActiveGroupChanged);
			this.sbcMain.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.sbcMain_LinkClicked);
			// 
			// ilSideBar
			// 
			this.ilSideBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilSideBar.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSideBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlRight
			// 
			this.pnlRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.pnlRight.Controls.Add(this.pnlAdresářeAS);
			this.pnlRight.Controls.Add(this.panelControl29);
			this.pnlRight.Controls.Add(this.pnlSprávaUživatelů);
			this.pnlRight.Controls.Add(this.pnlAplikačníServer);
			this.pnlRight.Controls.Add(this.pnlSprávaCertifikátů);
			this.pnlRight.Controls.Add(this.pnlTimeStamper);
			this.pnlRight.Controls.Add(this.pnlKlient);
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRight.Location = new System.Drawing.Point(168, 4);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(1152, 1195);
			this.pnlRight.TabIndex = 0;
			// 
			// pnlAdresářeAS
			// 
			this.pnlAdresářeAS.Controls.Add(this.groupBox_A_Van);
			this.pnlAdresářeAS.Controls.Add(this.panel10);
			this.pnlAdresářeAS.Controls.Add(this.button_A_Zrušit);
			this.pnlAdresářeAS.Controls.Add(this.button_A_Uložit);
			this.pnlAdresářeAS.Controls.Add(this.groupBox_A_Archiv);
			this.pnlAdresářeAS.Controls.Add(this.panel14);
			this.pnlAdresářeAS.Location = new System.Drawing.Point(0, 87);
			this.pnlAdresářeAS.Name = "pnlAdresářeAS";
			this.pnlAdresářeAS.Size = new System.Drawing.Size(459, 640);
			this.pnlAdresářeAS.TabIndex = 3;
			this.pnlAdresářeAS.Visible = false;
			// 
			// groupBox_A_Van
			// 
			this.groupBox_A_Van.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox_A_Van.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox_A_Van.Appearance.Options.UseBackColor = true;
			this.groupBox_A_Van.Appearance.Options.UseForeColor = true;
			this.groupBox_A_Van.Controls.Add(this.button2);
			this.groupBox_A_Van.Controls.Add(this.buttonEdit_A_FromVan);
			this.groupBox_A_Van.Controls.Add(this.label21);
			this.groupBox_A_Van.Controls.Add(this.buttonEdit_A_ToVan);
			this.groupBox_A_Van.Controls.Add(this.label15);
			this.groupBox_A_Van.Controls.Add(this.button1);
			this.errorProvider_CS.SetIconAlignment(this.groupBox_A_Van, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.errorProvider_CS.SetIconPadding(this.groupBox_A_Van, 4);
			this.groupBox_A_Van.Location = new System.Drawing.Point(12, 82);
			this.groupBox_A_Van.Name = "groupBox_A_Van";
			this.groupBox_A_Van.Size = new System.Drawing.Size(437, 115);
			this.groupBox_A_Van.TabIndex = 0;
			this.groupBox_A_Van.Text = "Adresáře pro komunikaci s VAN operátorem";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(409, 82);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(24, 20);
			this.button2.TabIndex = 5;
			this.button2.Text = "...";
			this.button2.Click += new System.EventHandler(this.buttonEdit_A_FromVan_ButtonClick);
			// 
			// buttonEdit_A_FromVan
			// 
			this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_FromVan, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.buttonEdit_A_FromVan.Location = new System.Drawing.Point(23, 82);
			this.buttonEdit_A_FromVan.Name = "buttonEdit_A_FromVan";
			this.buttonEdit_A_FromVan.Size = new System.Drawing.Size(384, 20);
			this.buttonEdit_A_FromVan.TabIndex = 4;
			this.buttonEdit_A_FromVan.Tag = "1";
			this.buttonEdit_A_FromVan.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
			this.buttonEdit_A_FromVan.Leave += new System.EventHandler(this.buttonEdit_A_FromVan_Leave);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(25, 67);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(84, 13);
			this.label21.TabIndex = 4;
			this.label21.Text = "Pro příjem zprávy";
			// 
			// buttonEdit_A_ToVan
			// 
			this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_ToVan, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.buttonEdit_A_ToVan.Location = new System.Drawing.Point(23, 43);
			this.buttonEdit_A_ToVan.Name = "buttonEdit_A_ToVan";
			this.buttonEdit_A_ToVan.Size = new System.Drawing.Size(384, 20);
			this.buttonEdit_A_ToVan.TabIndex = 0;
			this.buttonEdit_A_ToVan.Tag = "0";
			this.buttonEdit_A_ToVan.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
			this.buttonEdit_A_ToVan.Leave += new System.EventHandler(this.buttonEdit_A_ToVan_Leave);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(26, 27);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(94, 13);
			this.label15.TabIndex = 2;
			this.label15.Text = "Pro odeslání zprávy";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(410, 43);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(24, 20);
			this.button1.TabIndex = 1;
			this.button1.Text = "...";
			this.button1.Click += new System.EventHandler(this.buttonEdit_A_ToVan_ButtonClick);
			// 
			// panel10
			// 
			this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.panel10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.panel10.Location = new System.Drawing.Point(135, 599);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(316, 4);
			this.panel10.TabIndex = 11;
			// 
			// button_A_Zrušit
			// 
			this.button_A_Zrušit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_A_Zrušit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_A_Zrušit.Enabled = false;
			this.button_A_Zrušit.Location = new System.Drawing.Point(367, 608);
			this.button_A_Zrušit.Name = "button_A_Zrušit";
			this.button_A_Zrušit.Size = new System.Drawing.Size(75, 24);
			this.button_A_Zrušit.TabIndex = 3;
			this.button_A_Zrušit.Text = "&Zrušit změny";
			this.button_A_Zrušit.Click += new System.EventHandler(this.button_A_Zrušit_Click);
			// 
			// button_A_Uložit
			// 
			this.button_A_Uložit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_A_Uložit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_A_Uložit.Enabled = false;
			this.button_A_Uložit.Location = new System.Drawing.Point(291, 608);
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
    }
}
