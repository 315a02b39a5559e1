/*
 * Holds every instance field of the main form frmMain: the controls and components that
 * InitializeComponent creates, the groups and items of the side panel, and the console's running
 * state. Nothing here assigns a value except the log archive name, so each reference field stays
 * null and each bool stays false until a method of frmMain sets it. Any code that runs before the
 * controls are built or before the state is filled must allow for that. All methods of frmMain
 * share these fields, on the UI thread and on any thread the form starts. Controls may be touched
 * only from the UI thread, so code on other threads must marshal back to it.
 */
using System.Data;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using ZallaDor.Framework.Win.Forms;

namespace ZallaDor.Ncts.Klient
{
	public partial class frmMain : XtraForm
	{
		#region Prvky formuláře (InitializeComponent)

		/// <summary>
		/// Container for the designer's components; the standard System.ComponentModel.Container
		/// disposes every component added to it when the container itself is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The menu bar uses the classic System.Windows.Forms.MainMenu and MenuItem types, not
		/// MenuStrip; a MainMenu appears only once it is assigned to the form's Menu property, and
		/// each MenuItem raises Click on the UI thread.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem_OdeslatLogovacíSoubor;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem_Ukončit;
		private System.Windows.Forms.MenuItem miModuly;
		private System.Windows.Forms.MenuItem miAplikačníServer;
		private System.Windows.Forms.MenuItem miAS_Zobrazit;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem miAS_Spustit;
		private System.Windows.Forms.MenuItem miAS_Zastavit;
		private System.Windows.Forms.MenuItem miAS_Restartovat;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem miAS_PřihlásitSe;
		private System.Windows.Forms.MenuItem miAS_OdhlásitSe;
		private System.Windows.Forms.MenuItem miAS_ZměnitHeslo;
		private System.Windows.Forms.MenuItem miAdresářeAS;
		private System.Windows.Forms.MenuItem miA_Zobrazit;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem miA_ToVan;
		private System.Windows.Forms.MenuItem miA_FromVan;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem miA_ArchivOdeslané;
		private System.Windows.Forms.MenuItem miA_ArchivPřijaté;
		private System.Windows.Forms.MenuItem miA_ArchivChybné;
		private System.Windows.Forms.MenuItem miSprávaCertifikátů;
		private System.Windows.Forms.MenuItem miSC_Zobrazit;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem miSC_ImportŠifrovací;
		private System.Windows.Forms.MenuItem miSC_ImportDešifrovací;
		private System.Windows.Forms.MenuItem miSC_ImportKořenový;
		private System.Windows.Forms.MenuItem miSC_VybratŠifrovací;
		private System.Windows.Forms.MenuItem miSC_VybratDešifrovací;
		private System.Windows.Forms.MenuItem miKlient;
		private System.Windows.Forms.MenuItem miK_Zobrazit;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem miK_ZměnitHeslo;
		private System.Windows.Forms.MenuItem miSprávaUživatelů;
		private System.Windows.Forms.MenuItem miSU_Zobrazit;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miSU_Upravit;
		private System.Windows.Forms.MenuItem miSU_Přidat;
		private System.Windows.Forms.MenuItem miSU_Odstranit;
		private System.Windows.Forms.MenuItem miTimeStamper;
		private System.Windows.Forms.MenuItem miTS_Zobrazit;
		private System.Windows.Forms.MenuItem miTS_ZobrazitFiltr;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem miTS_InputDir;
		private System.Windows.Forms.MenuItem miTS_OutputDir;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem miTS_StampAll;
		private System.Windows.Forms.MenuItem miSprávaDatabáze;
		private System.Windows.Forms.MenuItem miImportAdresáře;
		private System.Windows.Forms.MenuItem menuItem_ImportDokladu;
		private System.Windows.Forms.MenuItem menuItem_NápovědaRoot;
		private System.Windows.Forms.MenuItem menuItem_OProgramu;
		private System.Windows.Forms.MenuItem menuItem_Nápověda;
		/// <summary>
		/// PanelControl is the DevExpress bordered container; because aktivníPanel has the same
		/// type, any of these panel fields can be stored in it.
		/// </summary>
		private DevExpress.XtraEditors.PanelControl pnlMiddle;
		private DevExpress.XtraEditors.PanelControl pnlTop;
		private DevExpress.XtraEditors.PanelControl pnlLeft;
		private DevExpress.XtraEditors.PanelControl pnlRight;
		private DevExpress.XtraEditors.PanelControl pnlAdresářeAS;
		private DevExpress.XtraEditors.PanelControl panel10;
		private DevExpress.XtraEditors.PanelControl panel14;
		private DevExpress.XtraEditors.PanelControl panel20;
		private DevExpress.XtraEditors.PanelControl panelControl29;
		private DevExpress.XtraEditors.PanelControl panelControl18;
		private DevExpress.XtraEditors.PanelControl panelControl19;
		private DevExpress.XtraEditors.PanelControl panelControl21;
		private DevExpress.XtraEditors.PanelControl panelControl22;
		private DevExpress.XtraEditors.PanelControl panelControl27;
		private DevExpress.XtraEditors.PanelControl panelControl28;
		private DevExpress.XtraEditors.PanelControl panelControl30;
		private DevExpress.XtraEditors.PanelControl pnlSprávaUživatelů;
		private DevExpress.XtraEditors.PanelControl pnlSU_Oprávnění;
		private DevExpress.XtraEditors.PanelControl panelControl20;
		private DevExpress.XtraEditors.PanelControl panelControl23;
		private DevExpress.XtraEditors.PanelControl panelControl10;
		private DevExpress.XtraEditors.PanelControl panelControl11;
		private DevExpress.XtraEditors.PanelControl panelControl12;
		private DevExpress.XtraEditors.PanelControl panelControl13;
		private DevExpress.XtraEditors.PanelControl panelControl14;
		private DevExpress.XtraEditors.PanelControl panelControl15;
		private DevExpress.XtraEditors.PanelControl panelControl16;
		private DevExpress.XtraEditors.PanelControl panelControl17;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraEditors.PanelControl panelControl5;
		private DevExpress.XtraEditors.PanelControl panelControl6;
		private DevExpress.XtraEditors.PanelControl panelControl7;
		private DevExpress.XtraEditors.PanelControl panelControl8;
		private DevExpress.XtraEditors.PanelControl panel11;
		private DevExpress.XtraEditors.PanelControl panel18;
		private DevExpress.XtraEditors.PanelControl panel21;
		private DevExpress.XtraEditors.PanelControl panel25;
		private DevExpress.XtraEditors.PanelControl panel26;
		private DevExpress.XtraEditors.PanelControl panel27;
		private DevExpress.XtraEditors.PanelControl panel28;
		private DevExpress.XtraEditors.PanelControl panel29;
		private DevExpress.XtraEditors.PanelControl panel8;
		private DevExpress.XtraEditors.PanelControl panel9;
		private DevExpress.XtraEditors.PanelControl pnlSU;
		private DevExpress.XtraEditors.PanelControl panel2;
		private DevExpress.XtraEditors.PanelControl panel3;
		private DevExpress.XtraEditors.PanelControl panel4;
		private DevExpress.XtraEditors.PanelControl panel5;
		private DevExpress.XtraEditors.PanelControl panel6;
		private DevExpress.XtraEditors.PanelControl panel7;
		private DevExpress.XtraEditors.PanelControl panel1;
		private DevExpress.XtraEditors.PanelControl pnlSU_OprávněníInfo;
		private DevExpress.XtraEditors.PanelControl pnlAplikačníServer;
		private DevExpress.XtraEditors.PanelControl panelControl9;
		private DevExpress.XtraEditors.PanelControl panel_AS_PřihlášeníKDS;
		private DevExpress.XtraEditors.PanelControl panel_AS_PřihlášeníKDS_Info;
		private DevExpress.XtraEditors.PanelControl panel19;
		private DevExpress.XtraEditors.PanelControl panel_AS_OddělovačButtonů;
		private DevExpress.XtraEditors.PanelControl panel15;
		private DevExpress.XtraEditors.PanelControl panel16;
		private DevExpress.XtraEditors.PanelControl panel17;
		private DevExpress.XtraEditors.PanelControl pnlSprávaCertifikátů;
		private DevExpress.XtraEditors.PanelControl panel_SC_Čára;
		private DevExpress.XtraEditors.PanelControl panel13;
		private DevExpress.XtraEditors.PanelControl panel12;
		private DevExpress.XtraEditors.PanelControl pnlTimeStamper;
		private DevExpress.XtraEditors.PanelControl panelControl24;
		private DevExpress.XtraEditors.PanelControl panelControl25;
		private DevExpress.XtraEditors.PanelControl panelControl26;
		private DevExpress.XtraEditors.PanelControl pnlKlient;
		private DevExpress.XtraEditors.PanelControl panel24;
		private DevExpress.XtraEditors.PanelControl panel22;
		private DevExpress.XtraEditors.PanelControl panel23;
		/// <summary>
		/// NavBarControl from DevExpress.XtraNavBar; a NavBarItem is shown inside a group through a
		/// link in that group's ItemLinks, so the same item can appear in more than one group, and
		/// the link that was clicked is passed to LinkClicked.
		/// </summary>
		private DevExpress.XtraNavBar.NavBarControl sbcMain;
		/// <summary>
		/// Images in a WinForms ImageList are picked by index or key, so reordering the list
		/// changes the picture of every control that refers to it by index.
		/// </summary>
		private System.Windows.Forms.ImageList ilSideBar;
		/// <summary>
		/// GroupControl is a DevExpress panel with a caption; child controls placed in it are
		/// moved, hidden and disabled together with it.
		/// </summary>
		private DevExpress.XtraEditors.GroupControl groupBox_A_Van;
		private DevExpress.XtraEditors.GroupControl groupBox_A_Archiv;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		/// <summary>
		/// SimpleButton is the DevExpress push button; like a WinForms Button it raises Click on
		/// the UI thread, and when Enabled is false it raises no Click at all.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton button2;
		private DevExpress.XtraEditors.SimpleButton button1;
		private DevExpress.XtraEditors.SimpleButton button_A_Zrušit;
		private DevExpress.XtraEditors.SimpleButton button_A_Uložit;
		private DevExpress.XtraEditors.SimpleButton button_A_TranzitPrijatyPrilohy;
		private DevExpress.XtraEditors.SimpleButton button_A_VyvozPrilohy;
		private DevExpress.XtraEditors.SimpleButton simpleButton_A_DanoveOdpovediDovozu;
		private DevExpress.XtraEditors.SimpleButton button_A_DovozPrilohy;
		private DevExpress.XtraEditors.SimpleButton button10;
		private DevExpress.XtraEditors.SimpleButton button5;
		private DevExpress.XtraEditors.SimpleButton button4;
		private DevExpress.XtraEditors.SimpleButton button3;
		private DevExpress.XtraEditors.SimpleButton btnOprávnění;
		private DevExpress.XtraEditors.SimpleButton btSetEmailNotification;
		private DevExpress.XtraEditors.SimpleButton simpleButton_RefillRefTable;
		private DevExpress.XtraEditors.SimpleButton button_AS_Heslo;
		private DevExpress.XtraEditors.SimpleButton button_AS_Zrušit;
		private DevExpress.XtraEditors.SimpleButton button_AS_Uložit;
		private DevExpress.XtraEditors.SimpleButton btnUcet;
		private DevExpress.XtraEditors.SimpleButton btnAS_PřihlásitSe;
		private DevExpress.XtraEditors.SimpleButton btnAS_Restartovat;
		private DevExpress.XtraEditors.SimpleButton btnAS_Zastavit;
		private DevExpress.XtraEditors.SimpleButton btnAS_Spustit;
		private DevExpress.XtraEditors.SimpleButton button_SC_Zrušit;
		private DevExpress.XtraEditors.SimpleButton button_SC_Uložit;
		private DevExpress.XtraEditors.SimpleButton button6;
		private DevExpress.XtraEditors.SimpleButton button_TS_ZobrazFiltr;
		private DevExpress.XtraEditors.SimpleButton button_TS_A_Input;
		private DevExpress.XtraEditors.SimpleButton button_TS_A_Output;
		private DevExpress.XtraEditors.SimpleButton button_TS_Zrušit;
		private DevExpress.XtraEditors.SimpleButton button_TS_Uložit;
		private DevExpress.XtraEditors.SimpleButton button_K_Zrušit;
		private DevExpress.XtraEditors.SimpleButton button_K_Uložit;
		private DevExpress.XtraEditors.SimpleButton button_K_ZměnitHeslo;
		private DevExpress.XtraEditors.SimpleButton button_A_TranzitVydanyPrilohy;
		private DevExpress.XtraEditors.LabelControl label21;
		private DevExpress.XtraEditors.LabelControl label15;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl label24;
		private DevExpress.XtraEditors.LabelControl label23;
		private DevExpress.XtraEditors.LabelControl label22;
		private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.LabelControl lblIPrevzetiIP;
		private DevExpress.XtraEditors.LabelControl lblIPrevzetiIF;
		private DevExpress.XtraEditors.LabelControl labelControl26;
		private DevExpress.XtraEditors.LabelControl lblIProhlizeniIP;
		private DevExpress.XtraEditors.LabelControl lblIProhlizeniIF;
		private DevExpress.XtraEditors.LabelControl lblIOdeslaniIntrastatCizí;
		private DevExpress.XtraEditors.LabelControl lblIOdeslaniIntrastat;
		private DevExpress.XtraEditors.LabelControl labelControl33;
		private DevExpress.XtraEditors.LabelControl labelControl39;
		private DevExpress.XtraEditors.LabelControl labelControl24;
		private DevExpress.XtraEditors.LabelControl lblITvorbaIntrastat;
		private DevExpress.XtraEditors.LabelControl labelControl38;
		private DevExpress.XtraEditors.LabelControl lblPrevzetiZP;
		private DevExpress.XtraEditors.LabelControl lblPrevzetiZF;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.LabelControl lblProhlizeniZP;
		private DevExpress.XtraEditors.LabelControl lblProhlizeniZF;
		private DevExpress.XtraEditors.LabelControl lblOZRegistrace;
		private DevExpress.XtraEditors.LabelControl lblOZDotaz;
		private DevExpress.XtraEditors.LabelControl labelControl25;
		private DevExpress.XtraEditors.LabelControl lblVZRegistrace;
		private DevExpress.XtraEditors.LabelControl lblVZDotaz;
		private DevExpress.XtraEditors.LabelControl labelControl28;
		private DevExpress.XtraEditors.LabelControl labelControl29;
		private DevExpress.XtraEditors.LabelControl lblOPrevzetiDP;
		private DevExpress.XtraEditors.LabelControl lblOPrevzetiDF;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl lblOProhlizeniDP;
		private DevExpress.XtraEditors.LabelControl lblOProhlizeniDF;
		private DevExpress.XtraEditors.LabelControl lblOOdeslaniDovozCizí;
		private DevExpress.XtraEditors.LabelControl lblOOdeslaniDovoz;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl lblOTvorbaDovoz;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl lblPrevzetiP;
		private DevExpress.XtraEditors.LabelControl label32;
		private DevExpress.XtraEditors.LabelControl label33;
		private DevExpress.XtraEditors.LabelControl lblProhlizeniP;
		private DevExpress.XtraEditors.LabelControl label35;
		private DevExpress.XtraEditors.LabelControl lblVyvozCizi;
		private DevExpress.XtraEditors.LabelControl label37;
		private DevExpress.XtraEditors.LabelControl lblOdeslaniVyvoz;
		private DevExpress.XtraEditors.LabelControl label39;
		private DevExpress.XtraEditors.LabelControl lblTvorbaVyvozVystup;
		private DevExpress.XtraEditors.LabelControl lblTvorbaVyvoz;
		private DevExpress.XtraEditors.LabelControl label42;
		private DevExpress.XtraEditors.LabelControl label43;
		private DevExpress.XtraEditors.LabelControl lblOPracoviště;
		private DevExpress.XtraEditors.LabelControl lblOFirma;
		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.LabelControl label10;
		private DevExpress.XtraEditors.LabelControl lblPPracoviště;
		private DevExpress.XtraEditors.LabelControl lblPFirma;
		private DevExpress.XtraEditors.LabelControl lblOCizí;
		private DevExpress.XtraEditors.LabelControl lblOVydané;
		private DevExpress.XtraEditors.LabelControl lblOPřijaté;
		private DevExpress.XtraEditors.LabelControl label5;
		private DevExpress.XtraEditors.LabelControl lblVVydané;
		private DevExpress.XtraEditors.LabelControl lblVPřijaté;
		private DevExpress.XtraEditors.LabelControl lblOAdmin;
		private DevExpress.XtraEditors.LabelControl lblOPřihlášení;
		private DevExpress.XtraEditors.LabelControl lblOAdministrátor;
		private DevExpress.XtraEditors.LabelControl label9;
		private DevExpress.XtraEditors.LabelControl label14;
		private DevExpress.XtraEditors.LabelControl label13;
		private DevExpress.XtraEditors.LabelControl lblOprávněníZakázané;
		private DevExpress.XtraEditors.LabelControl lblOprávněníPovolené;
		private DevExpress.XtraEditors.LabelControl lblSU_Oprávnění;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LabelControl label28;
		private DevExpress.XtraEditors.LabelControl label30;
		private DevExpress.XtraEditors.LabelControl label19;
		private DevExpress.XtraEditors.LabelControl label20;
		private DevExpress.XtraEditors.LabelControl lblAS_Přihlášení;
		private DevExpress.XtraEditors.LabelControl lblAS_Jméno;
		private DevExpress.XtraEditors.LabelControl label18;
		private DevExpress.XtraEditors.LabelControl label17;
		private DevExpress.XtraEditors.LabelControl label16;
		private DevExpress.XtraEditors.LabelControl lblAS_Stav;
		private DevExpress.XtraEditors.LabelControl label12;
		private DevExpress.XtraEditors.LabelControl label6;
		private DevExpress.XtraEditors.LabelControl label8;
		private DevExpress.XtraEditors.LabelControl label11;
		private DevExpress.XtraEditors.LabelControl label7;
		private DevExpress.XtraEditors.LabelControl label4;
		private DevExpress.XtraEditors.LabelControl lblTS_FilterItemsCount;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.LabelControl labelControl23;
		private DevExpress.XtraEditors.LabelControl labelControl36;
		private DevExpress.XtraEditors.LabelControl labelControl37;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl label31;
		private DevExpress.XtraEditors.LabelControl label38;
		private DevExpress.XtraEditors.LabelControl label29;
		private DevExpress.XtraEditors.LabelControl labelK_Heslo;
		private DevExpress.XtraEditors.LabelControl label27;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl label25;
		private DevExpress.XtraEditors.LabelControl label26;
		private DevExpress.XtraEditors.LabelControl label41;
		private DevExpress.XtraEditors.LabelControl label40;
		private DevExpress.XtraEditors.LabelControl lblOdeslaniVyvozVystup;
		private DevExpress.XtraEditors.LabelControl label36;
		private DevExpress.XtraEditors.LabelControl lblProhlizeniF;
		private DevExpress.XtraEditors.LabelControl lblPrevzetiF;
		private DevExpress.XtraEditors.LabelControl labelControl27;
		/// <summary>
		/// A plain WinForms ListView with three ColumnHeader fields; the SubItems of each
		/// ListViewItem are matched to columns by index, so changing the order of the headers in
		/// Columns changes which text appears under each heading.
		/// </summary>
		private System.Windows.Forms.ListView lvUživatelé;
		private System.Windows.Forms.ColumnHeader chJmeno;
		private System.Windows.Forms.ColumnHeader chLogin;
		private System.Windows.Forms.ColumnHeader chPracoviste;
		private DevExpress.XtraEditors.SplitterControl splitterControl1;
		private DevExpress.XtraEditors.XtraScrollableControl scOpravneni;
		/// <summary>
		/// A WinForms LinkLabel raises LinkClicked when its link area is clicked, and it shows the
		/// visited colour only after code sets LinkVisited.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabel3;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Razítkuj;
		private DevExpress.XtraEditors.TextEdit textBox_CMR_NP2;
		private DevExpress.XtraEditors.TextEdit textBox_CMR_NP1;
		/// <summary>
		/// ServiceController from System.ServiceProcess drives a Windows service through the
		/// service control manager. Its Status value is cached, so Refresh must be called before
		/// each read to see the current state. Reading Status for a service that is not installed
		/// throws InvalidOperationException, and Start and Stop only ask for a change, so
		/// WaitForStatus is needed to wait for the new state.
		/// </summary>
		private System.ServiceProcess.ServiceController serviceController;
		/// <summary>
		/// One ToolTip component serves many controls; the text for each control is set with
		/// SetToolTip and is kept by the ToolTip, not by the control.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Both timers are System.Windows.Forms timers. Tick runs on the UI thread through the
		/// message loop, so a handler may update controls directly. A slow handler freezes the
		/// whole form, and the next tick is not raised while a handler is still running.
		/// </summary>
		private System.Windows.Forms.Timer timer_StavServeru;
		private System.Windows.Forms.Timer timer_UdržováníAppServeru;
		/// <summary>
		/// DefaultLookAndFeel sets the skin and paint style that DevExpress controls use wherever
		/// their own LookAndFeel is left at its defaults.
		/// </summary>
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		/// <summary>
		/// HelpProvider supplies F1 help only for the controls given settings through
		/// SetHelpKeyword, SetHelpString or SetShowHelp, using its HelpNamespace as the help
		/// source.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider1;

		#endregion
		#region Postranní panel

		/// <summary>
		/// Side-panel groups are NavBarGroup objects; a group shows in the bar only while it is in
		/// the Groups collection of a NavBarControl and Visible is true.
		/// </summary>
		private NavBarGroup gAplikačníServer;
		private NavBarGroup gAdresářeAS;
		private NavBarGroup gSprávaCertifikátů;
		private NavBarGroup gSprávaUživatelů;
		private NavBarGroup gTimeStamper;
		private NavBarGroup gKlient;

		/// <summary>
		/// Side-panel entries; an item's Enabled and Visible settings apply to every link that
		/// shows it, in every group.
		/// </summary>
		private NavBarItem iSpustit;
		private NavBarItem iZastavit;
		private NavBarItem iRestartovat;
		private NavBarItem iPřihlásitSe;
		private NavBarItem iASZměnitHeslo;
		private NavBarItem iAToVan;
		private NavBarItem iAFromVan;
		private NavBarItem iAArchivOdeslané;
		private NavBarItem iAArchivPřijaté;
		private NavBarItem iAArchivChybné;
		private NavBarItem iADPH;
		private NavBarItem iUpravit;
		private NavBarItem iPřidat;
		private NavBarItem iOdstranit;
		private NavBarItem iTSOrazit;
		private NavBarItem iZměnitHeslo;
		private NavBarItem iImportKořenový;
		private NavBarItem iImportŠifrovací;
		private NavBarItem iImportDešifrovací;
		private NavBarItem iVybratŠifrovací;

		#endregion
		#region Stav konzole

		/// <summary>
		/// Spojení přihlášeného uživatele s aplikačním serverem; null, dokud se nikdo nepřihlásil.
		/// Čte je i formulář frmEditUser.
		/// </summary>
		public IAppServerConnection AppServer;
		/// <summary>
		/// Vstupní objekt aplikačního serveru, přes který se uživatel přihlašuje.
		/// </summary>
		private IAppServerConnectionProvider asp;
		/// <summary>
		/// Adresa, ke které se naposledy připravilo spojení (PřipravConnectionKAplikačnímuServeru).
		/// </summary>
		private string posledníAdresaAplikačníhoServeru;
		/// <summary>
		/// Otevřený přihlašovací dialog (čte jej btnOK_Click).
		/// </summary>
		private FormLogin fl;
		/// <summary>
		/// Interface-typed field; it is null until a method of frmMain assigns it.
		/// </summary>
		private ISplashScreen splash;

		/// <summary>
		/// A DataView is a live sorted and filtered view over a DataTable: setting RowFilter or
		/// Sort changes what it lists without copying rows, and edits made through its DataRowView
		/// items are written to the underlying table's rows.
		/// </summary>
		private DataTable dtUživatelé;
		private DataView dvUživatelé;

		/// <summary>
		/// Panel, který je právě zobrazen vpravo od postranního panelu.
		/// </summary>
		private PanelControl aktivníPanel;

		/// <summary>
		/// Plain flags that start as false; nothing here sets them, so each stays false until a
		/// method of frmMain assigns it.
		/// </summary>
		private bool g_win98;
		private bool g_AplikačníServerJeNainstalován;
		private bool g_AplikaceSeVypíná;

		/// <summary>
		/// Code that runs on a System.Threading.Thread is off the UI thread, so it must use
		/// Control.Invoke or BeginInvoke to touch any control of this form; unless IsBackground is
		/// set, a running thread keeps the process alive after the form has closed.
		/// </summary>
		private Thread threadKeepAlive;
		/// <summary>
		/// Archiv s logovacími soubory klienta a aplikačního serveru, který se odesílá e-mailem.
		/// </summary>
		private string názevLogovacíhoSouboru = "POSTLINELog.zip";

		#endregion
	}
}
