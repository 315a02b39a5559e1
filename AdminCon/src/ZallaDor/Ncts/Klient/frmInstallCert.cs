/*
 * Imports a certificate file into a LocalMachine store, for one of three kinds fixed by the
 * constructor. The kind drives the window texts, the browse filter, the target store (Root for the
 * certification authority, My otherwise), the private-key check and the F1 help topic. The browse
 * button fills the path field and disables the password for .cer or .der files. Import loads,
 * checks and adds the certificate; a failure sets gNezavirat so the Closing handler keeps the
 * dialog open for another try.
 */
using System;
using System.Drawing;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZallaDor.Common;

namespace ZallaDor.Ncts.Klient {
    /// <summary>
    /// Formulář pro instalaci klientského certifikátu
    /// </summary>
    public class frmInstallCert : DevExpress.XtraEditors.XtraForm	{
        /// <summary>
        /// Druh importovaného certifikátu
        /// </summary>
        public enum DruhCertifikátu {
            /// <summary>
            /// Must be public-only, is offered as .der or .cer, and goes to the My store; a file
            /// carrying a private key is refused.
            /// </summary>
            Šifrovací,
            /// <summary>
            /// Must carry a private key, is offered as .pfx, and goes to the My store.
            /// </summary>
            Dešifrovací,
            /// <summary>
            /// Goes to the Root store with no private-key check, offered as .der or .cer.
            /// </summary>
            CertifikačníAutorita
        }
        

        private DevExpress.XtraEditors.PanelControl panel10;
        private DevExpress.XtraEditors.PanelControl panel_SCČára;
        private DevExpress.XtraEditors.PanelControl panel_SC_Čára;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_ImportovanýCertifikát;
        private DevExpress.XtraEditors.SimpleButton button_Zrušit;
        private DevExpress.XtraEditors.SimpleButton button_Import;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.TextEdit textEdit_Heslo;
        /// <summary>
        /// One-shot veto for the next close: set when an import fails or is refused, then read and
        /// reset by frmInstallCert_Closing.
        /// </summary>
        private bool gNezavirat = false;
        /// <summary>
        /// Jednoznačný název certifikátu, který jsme instalovali
        /// </summary>
        public string certifikátUId;
        private DevExpress.XtraEditors.LabelControl label_HeadInfo;
        private DevExpress.XtraEditors.LabelControl label_HeadHeader;
        private DevExpress.XtraEditors.LabelControl label_ŠifrovacíCertifikát;
        /// <summary>
        /// Set once by the constructor; each handler branches on it, and a value outside the three
        /// cases falls through every switch and keeps the defaults.
        /// </summary>
        private DruhCertifikátu importovanýCertifikát;
        /// <summary>
        /// Owning main form, used only by the F1 handler to show help.
        /// </summary>
        public frmMain frmMain;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
 		private System.ComponentModel.Container components = null;

        /// <summary>
        ///  Konstruktor
        /// </summary>
        /// <param name="ParentForm"></param>
        /// <param name="certifikát"></param>
        public frmInstallCert(frmMain ParentForm, DruhCertifikátu certifikát) {
            // Must run before the switch: the designer code writes the default encryption texts,
            // which the switch then overwrites; reversed, the designer texts would win.
            InitializeComponent();
            importovanýCertifikát = certifikát;
            this.frmMain = ParentForm;
            // A value outside the three cases keeps the designer texts: the general window title
            // and the encryption-certificate labels.
            switch (certifikát) {
            case DruhCertifikátu.Šifrovací:
                this.Text = "Import šifrovacího certifikátu";
                this.label_HeadHeader.Text = "Šifrovací certifikát";
                this.label_HeadInfo.Text = "Uveďte  prosím  soubor šifrovacího certifikátu a heslo pro import.";
                this.label_ŠifrovacíCertifikát.Text = "Šifrovací certifikát:";
                break;
            case DruhCertifikátu.Dešifrovací:
                this.Text = "Import dešifrovacího certifikátu";
                this.label_HeadHeader.Text = "Dešifrovací certifikát";
                this.label_HeadInfo.Text = "Uveďte  prosím  soubor dešifrovacího certifikátu a heslo pro import.";
                this.label_ŠifrovacíCertifikát.Text = "Dešifrovací certifikát:";
                break;
            case DruhCertifikátu.CertifikačníAutorita:
                this.Text = "Import kořenového certifikátu certifikační autority";
                this.label_HeadHeader.Text = "Kořenový certifikát certifikační autority";
                this.label_HeadInfo.Text = "Uveďte prosím název souboru kořenového certifikátu certifikační autority.";
                this.label_ŠifrovacíCertifikát.Text = "Kořenový certifikát certifikační autority:";
                break;
            }
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInstallCert));
            this.panel10 = new DevExpress.XtraEditors.PanelControl();
            this.panel_SCČára = new DevExpress.XtraEditors.PanelControl();
            this.label_HeadInfo = new DevExpress.XtraEditors.LabelControl();
            this.label_HeadHeader = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_ImportovanýCertifikát = new DevExpress.XtraEditors.ButtonEdit();
            this.panel_SC_Čára = new DevExpress.XtraEditors.PanelControl();
            this.button_Zrušit = new DevExpress.XtraEditors.SimpleButton();
            this.button_Import = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Heslo = new DevExpress.XtraEditors.TextEdit();
            this.label_ŠifrovacíCertifikát = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panel10)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_SCČára)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ImportovanýCertifikát.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_SC_Čára)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Heslo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Appearance.BackColor = System.Drawing.Color.White;
            this.panel10.Appearance.Options.UseBackColor = true;
            this.panel10.Controls.Add(this.panel_SCČára);
            this.panel10.Controls.Add(this.label_HeadInfo);
            this.panel10.Controls.Add(this.label_HeadHeader);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(474, 69);
            this.panel10.TabIndex = 3;
            // 
            // panel_SCČára
            // 
            this.panel_SCČára.Appearance.BackColor = System.Drawing.Color.Black;
            this.panel_SCČára.Appearance.Options.UseBackColor = true;
            this.panel_SCČára.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_SCČára.Location = new System.Drawing.Point(2, 65);
            this.panel_SCČára.Name = "panel_SCČára";
            this.panel_SCČára.Size = new System.Drawing.Size(470, 2);
            this.panel_SCČára.TabIndex = 2;
            // 
            // label_HeadInfo
            // 
            this.label_HeadInfo.Location = new System.Drawing.Point(25, 32);
            this.label_HeadInfo.Name = "label_HeadInfo";
            this.label_HeadInfo.Size = new System.Drawing.Size(312, 13);
            this.label_HeadInfo.TabIndex = 1;
            this.label_HeadInfo.Text = "Uveďte  prosím  soubor šifrovacího certifikátu a heslo pro import.";
            // 
            // label_HeadHeader
            // 
            this.label_HeadHeader.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_HeadHeader.Appearance.Options.UseFont = true;
            this.label_HeadHeader.Location = new System.Drawing.Point(8, 9);
            this.label_HeadHeader.Name = "label_HeadHeader";
            this.label_HeadHeader.Size = new System.Drawing.Size(114, 15);
            this.label_HeadHeader.TabIndex = 0;
            this.label_HeadHeader.Text = "Šifrovací certifikát";
            // 
            // buttonEdit_ImportovanýCertifikát
            // 
            this.buttonEdit_ImportovanýCertifikát.Location = new System.Drawing.Point(24, 95);
            this.buttonEdit_ImportovanýCertifikát.Name = "buttonEdit_ImportovanýCertifikát";
            this.buttonEdit_ImportovanýCertifikát.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_ImportovanýCertifikát.Size = new System.Drawing.Size(440, 20);
            this.buttonEdit_ImportovanýCertifikát.TabIndex = 0;
            this.buttonEdit_ImportovanýCertifikát.Tag = "";
            this.buttonEdit_ImportovanýCertifikát.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ImportovanýCertifikát_ButtonClick);
            // 
            // panel_SC_Čára
            // 
            this.panel_SC_Čára.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_SC_Čára.Location = new System.Drawing.Point(154, 191);
            this.panel_SC_Čára.Name = "panel_SC_Čára";
            this.panel_SC_Čára.Size = new System.Drawing.Size(316, 4);
            this.panel_SC_Čára.TabIndex = 11;
            // 
            // button_Zrušit
            // 
            this.button_Zrušit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Zrušit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Zrušit.Location = new System.Drawing.Point(386, 200);
            this.button_Zrušit.Name = "button_Zrušit";
            this.button_Zrušit.Size = new System.Drawing.Size(75, 24);
            this.button_Zrušit.TabIndex = 3;
            this.button_Zrušit.Text = "&Zpět";
            // 
            // button_Import
            // 
            this.button_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Import.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Import.Location = new System.Drawing.Point(306, 200);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(75, 24);
            this.button_Import.TabIndex = 2;
            this.button_Import.Text = "&Importovat";
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // textEdit_Heslo
            // 
            this.textEdit_Heslo.Location = new System.Drawing.Point(24, 146);
            this.textEdit_Heslo.Name = "textEdit_Heslo";
            this.textEdit_Heslo.Size = new System.Drawing.Size(168, 20);
            this.textEdit_Heslo.TabIndex = 1;
            // 
            // label_ŠifrovacíCertifikát
            // 
            this.label_ŠifrovacíCertifikát.Location = new System.Drawing.Point(24, 78);
            this.label_ŠifrovacíCertifikát.Name = "label_ŠifrovacíCertifikát";
            this.label_ŠifrovacíCertifikát.Size = new System.Drawing.Size(90, 13);
            this.label_ŠifrovacíCertifikát.TabIndex = 13;
            this.label_ŠifrovacíCertifikát.Text = "Šifrovací certifikát:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Heslo pro import:";
            // 
            // frmInstallCert
            // 
            this.AcceptButton = this.button_Import;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.button_Zrušit;
            this.ClientSize = new System.Drawing.Size(474, 231);
            this.Controls.Add(this.textEdit_Heslo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonEdit_ImportovanýCertifikát);
            this.Controls.Add(this.label_ŠifrovacíCertifikát);
            this.Controls.Add(this.panel_SC_Čára);
            this.Controls.Add(this.button_Zrušit);
            this.Controls.Add(this.button_Import);
            this.Controls.Add(this.panel10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmInstallCert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import certifikátu";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmInstallCert_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmInstallCert_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panel10)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_SCČára)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ImportovanýCertifikát.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_SC_Čára)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Heslo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// Show dialog for selecting digital certificate.
        /// Disable password field if certificate is DER encoded.
        /// </summary>
        private void buttonEdit_ImportovanýCertifikát_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = System.Windows.Forms.Application.ExecutablePath;
            // Title and filter per kind; each filter's last entry allows every file, so the
            // extension is not enforced.
            switch (importovanýCertifikát) {
            case DruhCertifikátu.Šifrovací:
                openFileDialog.Title = "Import šifrovacího certifikátu";
                openFileDialog.Filter = "Veřejný klíč (*.der;*.cer)|*.der;*.cer|Všechny soubory (*.*)|*.*";
                break;
            case DruhCertifikátu.Dešifrovací:
                openFileDialog.Title = "Import dešifrovacího certifikátu";
                openFileDialog.Filter = "Personal Inforamtion Exchange (*.pfx)|*.pfx|Všechny soubory (*.*)|*.*";
                break;
            case DruhCertifikátu.CertifikačníAutorita:
                openFileDialog.Title = "Import kořenového certifikátu certifikační autority";
                openFileDialog.Filter = "Veřejný klíč (*.der;*.cer)|*.der;*.cer|Všechny soubory (*.*)|*.*";
                break;
            }
            openFileDialog.ValidateNames = true;
            // Rejects invalid names and missing files inside the dialog; text typed straight into
            // the path field skips these checks.
            openFileDialog.CheckFileExists = true;

            // Cancelling clears the path, so an earlier choice is dropped rather than kept.
            if (openFileDialog.ShowDialog() != DialogResult.OK) {
                this.buttonEdit_ImportovanýCertifikát.Text = "";
                return;
            }
            this.buttonEdit_ImportovanýCertifikát.Text = openFileDialog.FileName;

            // Guard for the four-character Substring: for C:\k\a.cer the last four characters
            // upper-case to .CER and the password is disabled, for a.pfx it is enabled; names of
            // three characters or fewer leave it as it was. A disabled field keeps its text, which
            // Import still passes on.
            if(openFileDialog.FileName.Length > 3)
                this.textEdit_Heslo.Enabled = !((openFileDialog.FileName.Substring(openFileDialog.FileName.Length - 4, 4).ToUpper() == ".CER") || 
                    (openFileDialog.FileName.Substring(openFileDialog.FileName.Length - 4, 4).ToUpper() == ".DER"));
        }

        /// <summary>
        /// Import certificate on local machine in appropriate store
        /// Show message box with the validity period.
        /// </summary>
        private void button_Import_Click(object sender, System.EventArgs e) {
            // Any exception from loading the file or writing the store lands in the catch below.
            try {
                StoreName úložiště;
                // Only the certification-authority kind goes to Root; the other two share My,
                // always under LocalMachine.
                if (importovanýCertifikát == DruhCertifikátu.CertifikačníAutorita)
                    úložiště = StoreName.Root;
                else úložiště = StoreName.My;

                // load the certificate system X509Certificate2
                X509Certificate2 x509Certificate = new X509Certificate2(this.buttonEdit_ImportovanýCertifikát.Text, this.textEdit_Heslo.Text, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
                if (x509Certificate != null) {
                    // Starts true, so the certification-authority kind passes without a key check.
                    bool importVlastněKorektní = true;
                    if (importovanýCertifikát == DruhCertifikátu.Dešifrovací) {
                        // Decryption needs the private key, so a file without one is refused.
                        importVlastněKorektní = x509Certificate.HasPrivateKey;
                        if (!importVlastněKorektní) {
                            XtraMessageBox.Show("Certifikát, který jste vybrali neobsahuje privátní klíč." + Environment.NewLine + Environment.NewLine +
                                "Certifikát bez privátního klíče nelze použít pro dešifrování přijatých zpráv.", "Import certifikátu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        
                    } else if (importovanýCertifikát == DruhCertifikátu.Šifrovací) {
                        // The inverse rule: an encryption certificate must not carry a private
                        // key.
                        importVlastněKorektní = !x509Certificate.HasPrivateKey;
                        if (!importVlastněKorektní) {
                            XtraMessageBox.Show("Certifikát, který jste vybrali obsahuje privátní klíč." + Environment.NewLine + Environment.NewLine +
                                "Certifikát s privátním klíčem nemůžete použít pro šifrování odesílaných zpráv.", "Ověření šifrovacího certifikátu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    if (importVlastněKorektní) {
                        // Open the store, import certificate and close the store
                        X509Store store = new X509Store(úložiště, StoreLocation.LocalMachine);
                        // Add needs the store opened for writing; MachineKeySet and PersistKeySet
                        // at load time keep a .pfx private key in the machine key set.
                        store.Open(OpenFlags.ReadWrite);
                        store.Add(x509Certificate);
                        store.Close();

                        // Jednoznačný název certifikátu, který jsme instalovali
                        this.certifikátUId = ZallaDor.Common.Cryptography.GetCertificateName(x509Certificate);

                        // gNezavirat stays false here, so the close requested by the Import
                        // button's DialogResult.OK goes through after this message.
                        XtraMessageBox.Show("Import certifikátu proběhl úspěšně. \n\rPlatnost certifikátu je od " +
                            x509Certificate.GetEffectiveDateString() + " do " +
                            x509Certificate.GetExpirationDateString(), "Import certifikátu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else {
                        // A refused key check clears the installed name and vetoes the close,
                        // leaving the inputs in place for another try.
                        this.certifikátUId = null;
                        this.gNezavirat = true;
                    }
                }
                else {
                    XtraMessageBox.Show("Certifikát \"" + this.buttonEdit_ImportovanýCertifikát.Text + "\" se nepodařilo naimportovat.", "Import certifikátu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.gNezavirat = true;
                }
            }
            catch (Exception exc) {
                // Shows the exception text followed by the path, and vetoes the close as the
                // refused paths do.
                XtraMessageBox.Show(exc.Message + "\r\n\n Certifikát \"" + this.buttonEdit_ImportovanýCertifikát.Text + "\" se nepodařilo naimportovat.", "Import certifikátu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.gNezavirat = true;

                // Picks the focus from the exception text: one containing "Heslo" or "heslo"
                // focuses and selects the password, any other the path.
                if (exc.Message.IndexOf("Heslo") >= 0 || exc.Message.IndexOf("heslo") >= 0) {
                    this.textEdit_Heslo.Focus(); this.textEdit_Heslo.SelectAll();
                }
                else {
                    this.buttonEdit_ImportovanýCertifikát.Focus(); this.buttonEdit_ImportovanýCertifikát.SelectAll();
                }
            }
        }

        /// <summary>
        /// Runs after the Import Click handler when that button's DialogResult.OK closes the form;
        /// copying the flag into e.Cancel and clearing it lets a later Zpět, Esc or retry close
        /// normally.
        /// </summary>
        private void frmInstallCert_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            e.Cancel = gNezavirat;
            gNezavirat = false;
        }

        private void frmInstallCert_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            // KeyPreview is on, so F1 reaches this handler whichever control has focus.
            if (e.KeyCode == Keys.F1) {
                frmMain.TémaNápovědy téma = frmMain.TémaNápovědy.Vítejte;
                switch (importovanýCertifikát) {
                case DruhCertifikátu.Šifrovací:
                    téma = frmMain.TémaNápovědy.ImportŠifrovacíhoCertifikátu;
                    break;
                case DruhCertifikátu.Dešifrovací:
                    téma = frmMain.TémaNápovědy.ImportDešifrovacíhoCertifikátu;
                    break;
                case DruhCertifikátu.CertifikačníAutorita:
                    téma = frmMain.TémaNápovědy.ImportKořenovéhoCertifikátu;
                    break;
                }

                // Hands the chosen topic to the main form's help action, so frmMain must be set
                // here.
                frmMain.ProveďAkci(frmMain.Akce.ZobrazitNápovědu, téma);
            }
        }
    }
}
