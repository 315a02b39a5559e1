/*
 * Builds the administration console's main window. A splash screen is shown first, and the
 * designer setup runs after it. The sidebar image list is then filled in a fixed order, and six
 * hidden navigation groups are created, each holding links to its items. Every item gets a
 * caption, an image index into ilSideBar and an Akce value in Tag. Finally the application-server
 * group is passed to ZobrazSkupinuVSideBarControlu and made the active sidebar group.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ServiceProcess;

using ZallaDor.Framework.Win.Forms;
using Win32Mapi;
using DevExpress.XtraNavBar;
using System.Runtime.CompilerServices;
using ZallaDor.Framework;
using System.Collections.Generic;
using System.Resources;
using ZallaDor.Framework.Win;


namespace ZallaDor.Ncts.Klient {
	public partial class frmMain : XtraForm {
		#region Properties

		private bool g_server=true;
		private string gPosledníPoužitáCesta = string.Empty;
		/// <summary>
		/// One Mapi instance is created with each form instance, before the constructor body runs.
		/// </summary>
		private Mapi mapi = new Mapi();

		#endregion
		#region Dispose

		/// <summary>
		/// Only a call with disposing true releases the components container. The null check covers
		/// a form whose designer created no container. The base call runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components!=null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Konstruktor

		public frmMain() {
			// The splash is built and shown before InitializeComponent, so it is on screen while
			// the form's controls are created.
			SplashScreenInfo info = new SplashScreenInfo();
			info.ApplicationNamePart1 = "POST";
			info.ApplicationNamePart2 = "LINE";
			// This is the same executing-assembly version that is written into the window title
			// below.
			info.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			info.Icon = AdminCon.Resource1.wave2;
			info.Mode = SplashScreenMode.ShowAndCloseBehind;

			splash = SplashScreenForm.CreateSplashScreen(info);
			splash.DisplayMessage("Spouštění Administrační konzole");
			splash.ShowMessage();
			splash.Show();
            // DoEvents pumps pending messages so the splash can paint before the constructor goes
            // on with InitializeComponent.
            System.Windows.Forms.Application.DoEvents();

			InitializeComponent();

			// The size is set after InitializeComponent, so these values replace whatever size the
			// designer setup assigned.
			this.Width = 650;
			this.Height = 710;
			
			//inicializace seznamu ikon pro administrační panel
			ilSideBar.Images.Add(AdminCon.Resource1.edit1);
			// Each Add appends at the next index, counting from edit1 at 0. So Add1 is 1, Del1 2,
			// CertifikátŠifrovací 3, ImportŠifrovací 6, ImportDešifrovací 7, start 9, Stop 10,
			// Restart 11, Přijaté 15, Odeslané 16, Login 18 and ChangePassword 19. Every
			// SmallImageIndex below depends on this order, and inserting an image here shifts
			// every later index.
			ilSideBar.Images.Add(AdminCon.Resource1.Add1);
			ilSideBar.Images.Add(AdminCon.Resource1.Del1);
			ilSideBar.Images.Add(AdminCon.Resource1.CertifikátŠifrovací);
			ilSideBar.Images.Add(AdminCon.Resource1.CertifikátDešifrovací);
			ilSideBar.Images.Add(AdminCon.Resource1.CertifikátKořenový);
			ilSideBar.Images.Add(AdminCon.Resource1.ImportŠifrovací);
			ilSideBar.Images.Add(AdminCon.Resource1.ImportDešifrovací);
			ilSideBar.Images.Add(AdminCon.Resource1.ImportKořenový);
			ilSideBar.Images.Add(AdminCon.Resource1.start);
			ilSideBar.Images.Add(AdminCon.Resource1.Stop);
			ilSideBar.Images.Add(AdminCon.Resource1.Restart);
			ilSideBar.Images.Add(AdminCon.Resource1.ArchivPřijaté);
			ilSideBar.Images.Add(AdminCon.Resource1.ArchivVydané);
			ilSideBar.Images.Add(AdminCon.Resource1.ArchivVadné);
			ilSideBar.Images.Add(AdminCon.Resource1.Přijaté);
			ilSideBar.Images.Add(AdminCon.Resource1.Odeslané);
			// ImportKořenový is appended a second time, at index 17, which is the index
			// iImportKořenový uses. Index 8 holds the same image.
			ilSideBar.Images.Add(AdminCon.Resource1.ImportKořenový);
			ilSideBar.Images.Add(AdminCon.Resource1.Login);
			ilSideBar.Images.Add(AdminCon.Resource1.ChangePassword);

            // The title carries the full version string of the executing assembly.
            this.Text = "PostLine - Administrační konzole verze " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            #region Inicializace sidebaru

            //inicializace obsahu sidebaru
            gAplikačníServer = new NavBarGroup();
            // Every group starts hidden. No group's Visible is set to true anywhere in this
            // constructor.
            gAplikačníServer.Visible = false;
            gAdresářeAS = new NavBarGroup();
            gAdresářeAS.Visible = false;
            gSprávaCertifikátů = new NavBarGroup();
            gSprávaCertifikátů.Visible = false;
            gSprávaUživatelů = new NavBarGroup();
            gSprávaUživatelů.Visible = false;
            gTimeStamper = new NavBarGroup();
            gTimeStamper.Visible = false;
            gKlient = new NavBarGroup();
            gKlient.Visible= false;

            // The items are only created here. Their captions, tags and images are assigned after
            // the links to them are built, which works because each link holds the item object
            // itself.
            iSpustit = new NavBarItem();
            iZastavit = new NavBarItem();
            iRestartovat = new NavBarItem();
            iPřihlásitSe = new NavBarItem();
            iASZměnitHeslo = new NavBarItem(); 
            iAToVan = new NavBarItem();
            iAFromVan = new NavBarItem();
            iAArchivOdeslané = new NavBarItem(); 
            iAArchivPřijaté = new NavBarItem(); 
            iAArchivChybné = new NavBarItem(); 
            iADPH = new NavBarItem(); 
            iUpravit = new NavBarItem();
            iPřidat = new NavBarItem();
            iOdstranit = new NavBarItem(); 
            iTSOrazit = new NavBarItem(); 
            iZměnitHeslo = new NavBarItem(); 
            iImportKořenový = new NavBarItem(); 
            iImportŠifrovací = new NavBarItem();
            iImportDešifrovací = new NavBarItem(); 
            iVybratŠifrovací = new NavBarItem();


			gAplikačníServer.Caption="Aplikační server";

			// The order of links in the array passed to AddRange is the order of the items inside
			// the group.
			NavBarItemLink linkSpustit = new NavBarItemLink(iSpustit); 
			NavBarItemLink linkZastavit = new NavBarItemLink(iZastavit); 
			NavBarItemLink linkRestartovat= new NavBarItemLink(iRestartovat);
			NavBarItemLink linkPřihlásitSe= new NavBarItemLink(iPřihlásitSe);
			NavBarItemLink linkASZměnitHeslo = new NavBarItemLink(iASZměnitHeslo);

			//galerie prvků
			gAplikačníServer.ItemLinks.AddRange(new NavBarItemLink[] { linkSpustit,
                    linkZastavit,linkRestartovat,linkPřihlásitSe, linkASZměnitHeslo});

			gAdresářeAS.Caption="Adresáře";

			// The six directory links are grouped under Adresáře. All of their items get the same
			// Akce tag further down.
			NavBarItemLink linkAToVan = new NavBarItemLink(iAToVan); 
			NavBarItemLink linkAFromVan = new NavBarItemLink(iAFromVan); 
			NavBarItemLink linkAArchivOdeslané = new NavBarItemLink(iAArchivOdeslané);
			NavBarItemLink linkAArchivPřijaté = new NavBarItemLink(iAArchivPřijaté);
			NavBarItemLink linkAArchivChybné = new NavBarItemLink(iAArchivChybné);
			NavBarItemLink linkADPH = new NavBarItemLink(iADPH);

			//galerie prvků
			gAdresářeAS.ItemLinks.AddRange(new NavBarItemLink[] { linkAToVan,
                    linkAFromVan,linkAArchivOdeslané,linkAArchivPřijaté,linkAArchivChybné,linkADPH});

			gSprávaUživatelů.Caption="Správa uživatelů";

			// The user-management group holds three links: edit, add and remove.
			NavBarItemLink linkUpravit = new NavBarItemLink(iUpravit); 
			NavBarItemLink linkPřidat = new NavBarItemLink(iPřidat); 
			NavBarItemLink linkOdstranit = new NavBarItemLink(iOdstranit);

			//galerie prvků
			gSprávaUživatelů.ItemLinks.AddRange(new NavBarItemLink[] { linkUpravit,
                    linkPřidat,linkOdstranit});

			gTimeStamper.Caption="Časová razítka";

			// The time-stamp group holds a single link.
			NavBarItemLink linkTSOrazit = new NavBarItemLink(iTSOrazit); 

			//galerie prvků
			gTimeStamper.ItemLinks.AddRange(new NavBarItemLink[] { linkTSOrazit});

			gKlient.Caption="Klient - PostLine";

			// The client group reuses the caption Změnit heslo, but it points at a different item
			// than the application-server group.
			NavBarItemLink linkKZměnitHeslo = new NavBarItemLink(iZměnitHeslo);

			//galerie prvků
			gKlient.ItemLinks.AddRange(new NavBarItemLink[] { linkKZměnitHeslo});

			gSprávaCertifikátů.Caption="Správa certifikátů";
			
			// The certificate group holds four links: three imports and one selection.
			NavBarItemLink linkImportKořenový = new NavBarItemLink(iImportKořenový); 
			NavBarItemLink linkImportŠifrovací = new NavBarItemLink(iImportŠifrovací);
			NavBarItemLink linkImportDešifrovací = new NavBarItemLink(iImportDešifrovací);
			NavBarItemLink linkVybratŠifrovací = new NavBarItemLink(iVybratŠifrovací);

			//galerie prvků
			gSprávaCertifikátů.ItemLinks.AddRange(new NavBarItemLink[] { linkImportKořenový,
                    linkImportŠifrovací,linkImportDešifrovací,linkVybratŠifrovací});


			// spustit AS
			iSpustit.Caption="Spustit"; 
			// The Akce value stored in Tag identifies which action the item stands for.
			iSpustit.Tag = Akce.Spustit; 
			// Index 9 is the start image. Start, stop and restart are all created disabled.
			iSpustit.SmallImageIndex = 9;
			iSpustit.Enabled = false;
			

			// zastavit AS
			iZastavit.Caption="Zastavit"; 
			iZastavit.SmallImageIndex = 10;
			iZastavit.Tag = Akce.Zastavit;
			iZastavit.Enabled = false;


			// restartovat AS
			iRestartovat.Caption="Restartovat"; 
			iRestartovat.SmallImageIndex = 11;
			iRestartovat.Tag = Akce.Restartovat;
			iRestartovat.Enabled = false;

			// přihlásit se
			iPřihlásitSe.Caption="Přihlásit se"; 
			// Index 18 is the Login image.
			iPřihlásitSe.SmallImageIndex = 18;
			iPřihlásitSe.Tag = Akce.PřihlásitSe;

			// změnit heslo
			iASZměnitHeslo.Caption="Změnit heslo"; 
			iASZměnitHeslo.Tag = Akce.ASZměnitHeslo;
			iASZměnitHeslo.SmallImageIndex = 19;
			// This sets iRestartovat, which is already disabled above. iASZměnitHeslo is left with
			// its default Enabled state.
			iRestartovat.Enabled = false;

			// odesílací adresář
			iAToVan.Caption="Odesílání zpráv"; 
			// All six directory items share Akce.VyberAdresář, so the Tag alone does not tell them
			// apart. Index 16 is the Odeslané image.
			iAToVan.Tag=Akce.VyberAdresář; 
			iAToVan.SmallImageIndex = 16;

			// příjmový adresář
			iAFromVan.Caption="Příjem zpráv"; 
			iAFromVan.Tag = Akce.VyberAdresář;
			// Index 15 is the Přijaté image.
			iAFromVan.SmallImageIndex = 15;

			// archivní adr. odeslaných
			iAArchivOdeslané.Caption="Archiv odeslaných"; 
			iAArchivOdeslané.Tag = Akce.VyberAdresář; 
			// Index 13 is the ArchivVydané image.
			iAArchivOdeslané.SmallImageIndex = 13;

			// archivní adr. přijatých
			iAArchivPřijaté.Caption="Archiv přijatých"; 
			iAArchivPřijaté.Tag = Akce.VyberAdresář; 
			// Index 12 is the ArchivPřijaté image.
			iAArchivPřijaté.SmallImageIndex = 12;

			// archivní adr. chybných 
			iAArchivChybné.Caption="Archiv chybných";
			iAArchivChybné.Tag = Akce.VyberAdresář;
			// Index 14 is the ArchivVadné image.
			iAArchivChybné.SmallImageIndex = 14;

			// DPH
			iADPH.Caption="Zprávy o DPH";
			iADPH.Tag = Akce.VyberAdresář;
			// Index 13 is the same ArchivVydané image as the sent-archive item.
			iADPH.SmallImageIndex = 13;

			// správa uživatelů
			//upravit informace
			iUpravit.Caption="Upravit údaje o uživateli"; 
			iUpravit.Tag = Akce.Upravit; 
			// Indices 0, 1 and 2 are the edit, add and delete images, matching the first three
			// Adds.
			iUpravit.SmallImageIndex = 0; 

			// přidat uživatele
			iPřidat.Caption="Přidat nového uživatele"; 
			iPřidat.SmallImageIndex = 1;
			iPřidat.Tag = Akce.Přidat;

			// smazat uživatele
			iOdstranit.Caption="Odstranit uživatele";
			iOdstranit.SmallImageIndex = 2;
			iOdstranit.Tag = Akce.Odstranit;

			// razítkování
			iTSOrazit.Caption="Orazit čekající";
			// No SmallImageIndex is assigned to this item here.
			iTSOrazit.Tag = Akce.Orazit;

			// importovat šifrovací
			iImportŠifrovací.Caption="Importovat šifrovací"; 
			// Index 6 is ImportŠifrovací and index 7 is ImportDešifrovací.
			iImportŠifrovací.SmallImageIndex = 6;
			iImportŠifrovací.Tag = Akce.ImportovatŠifrovacíCertifikát;

			// importovat dešifrovací
			iImportDešifrovací.Caption="Import. dešifrovací";
			iImportDešifrovací.SmallImageIndex = 7;
			iImportDešifrovací.Tag = Akce.ImportovatDešifrovacíCertifikát;

			//importovat kořenový
			iImportKořenový.Caption="Importovat kořenový";
			iImportKořenový.SmallImageIndex = 17;
			iImportKořenový.Tag = Akce.ImportovatCertifikátKořenovéCertifikačníAutority;

			// vybrat šifrovací
			iVybratŠifrovací.Caption="Vybrat šifrovací"; 
			// Index 3 is the CertifikátŠifrovací image.
			iVybratŠifrovací.SmallImageIndex = 3;
			iVybratŠifrovací.Tag = Akce.VybratŠifrovacíCertifikát;

			// změnit heslo
			iZměnitHeslo.Caption="Změnit heslo";
			iZměnitHeslo.Tag = Akce.KZměnitHeslo;
			// Index 19 is the ChangePassword image, shared with the application-server password
			// item.
			iZměnitHeslo.SmallImageIndex = 19;
			#endregion


			// The sidebar content is set up only now that every group and item is configured. The
			// group is then made active so the sidebar opens on it.
			ZobrazSkupinuVSideBarControlu(Skupina.AplikačníServer);
			sbcMain.ActiveGroup = gAplikačníServer;
		}
		#endregion
	}
}
