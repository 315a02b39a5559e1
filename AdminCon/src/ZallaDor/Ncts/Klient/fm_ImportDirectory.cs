/*
 * Shows a progress dialog that reads an XML address export and sends each address to the
 * application server in turn. The constructor only stores the connection and the file path. When
 * the form becomes visible, a timer is enabled, and its first tick starts the import, so the work
 * begins only after the dialog is shown. The import runs on the UI thread and calls
 * Application.DoEvents after each address. That lets the cancel button set a flag, which the loop
 * checks before taking the next address. Every outcome shows a message box and then closes the
 * form.
 */
namespace ZallaDor.Ncts.Klient
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using DevExpress.XtraEditors;

	public class fm_ImportDirectory : XtraForm
	{
		/// <summary>
		/// Set only by the cancel button after the user confirms. The loop reads it between
		/// addresses, so an address already being sent is still finished.
		/// </summary>
		private bool cancelImport = false;

		private string názevSouboru		= "";
		private IAppServerConnection		appServer			= null;
		private DevExpress.XtraEditors.LabelControl label_ImportovanýSoubor;
		private DevExpress.XtraEditors.LabelControl label_AkceInfo;
		private DevExpress.XtraEditors.PanelControl panel16;
		private DevExpress.XtraEditors.PanelControl panel17;
		private DevExpress.XtraEditors.LabelControl label8;
		private DevExpress.XtraEditors.SimpleButton button_Zrušit;
		private DevExpress.XtraEditors.LabelControl label_Průběh;
		private DevExpress.XtraEditors.LabelControl label_Popis;
		private System.Windows.Forms.Timer timerFirstRun;
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Nothing is read here; the file is opened only when the timer starts the import.
		/// </summary>
		public fm_ImportDirectory(	IAppServerConnection	appServerConnection,
												string					názevXMLSouboru)
		{
			InitializeComponent();

			appServer	= appServerConnection;
			názevSouboru	= názevXMLSouboru;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_ImportDirectory));
			this.label_ImportovanýSoubor = new DevExpress.XtraEditors.LabelControl();
			this.label_AkceInfo = new DevExpress.XtraEditors.LabelControl();
			this.panel16 = new DevExpress.XtraEditors.PanelControl();
			this.panel17 = new DevExpress.XtraEditors.PanelControl();
			this.label_Popis = new DevExpress.XtraEditors.LabelControl();
			this.label8 = new DevExpress.XtraEditors.LabelControl();
			this.button_Zrušit = new DevExpress.XtraEditors.SimpleButton();
			this.label_Průběh = new DevExpress.XtraEditors.LabelControl();
			this.timerFirstRun = new System.Windows.Forms.Timer(this.components);
			this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
			((System.ComponentModel.ISupportInitialize)(this.panel16)).BeginInit();
			this.panel16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label_ImportovanýSoubor
			// 
			this.label_ImportovanýSoubor.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
			this.label_ImportovanýSoubor.Appearance.Options.UseForeColor = true;
			this.label_ImportovanýSoubor.Location = new System.Drawing.Point(32, 52);
			this.label_ImportovanýSoubor.Name = "label_ImportovanýSoubor";
			this.label_ImportovanýSoubor.Size = new System.Drawing.Size(64, 13);
			this.label_ImportovanýSoubor.TabIndex = 1;
			this.label_ImportovanýSoubor.Text = "<neuveden>";
			// 
			// label_AkceInfo
			// 
			this.label_AkceInfo.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.label_AkceInfo.Appearance.Options.UseBackColor = true;
			this.label_AkceInfo.Location = new System.Drawing.Point(8, 112);
			this.label_AkceInfo.Name = "label_AkceInfo";
			this.label_AkceInfo.Size = new System.Drawing.Size(86, 13);
			this.label_AkceInfo.TabIndex = 3;
			this.label_AkceInfo.Text = "Otevírání souboru";
			this.label_AkceInfo.UseMnemonic = false;
			// 
			// panel16
			// 
			this.panel16.Appearance.BackColor = System.Drawing.Color.White;
			this.panel16.Appearance.Options.UseBackColor = true;
			this.panel16.Controls.Add(this.panel17);
			this.panel16.Controls.Add(this.label_Popis);
			this.panel16.Controls.Add(this.label8);
			this.panel16.Controls.Add(this.label_ImportovanýSoubor);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel16.Location = new System.Drawing.Point(0, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(570, 86);
			this.panel16.TabIndex = 4;
			// 
			// panel17
			// 
			this.panel17.Appearance.BackColor = System.Drawing.Color.Black;
			this.panel17.Appearance.Options.UseBackColor = true;
			this.panel17.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel17.Location = new System.Drawing.Point(2, 82);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(566, 2);
			this.panel17.TabIndex = 2;
			// 
			// label_Popis
			// 
			this.label_Popis.Location = new System.Drawing.Point(32, 34);
			this.label_Popis.Name = "label_Popis";
			this.label_Popis.Size = new System.Drawing.Size(206, 13);
			this.label_Popis.TabIndex = 1;
			this.label_Popis.Text = "Právě probíhá import adresáře ze souboru:";
			// 
			// label8
			// 
			this.label8.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label8.Appearance.Options.UseFont = true;
			this.label8.Location = new System.Drawing.Point(8, 9);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(102, 15);
			this.label8.TabIndex = 0;
			this.label8.Text = "Import adresáře";
			// 
			// button_Zrušit
			// 
			this.button_Zrušit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Zrušit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Zrušit.Location = new System.Drawing.Point(221, 149);
			this.button_Zrušit.Name = "button_Zrušit";
			this.button_Zrušit.Size = new System.Drawing.Size(128, 24);
			this.button_Zrušit.TabIndex = 13;
			this.button_Zrušit.Text = "&Ukončit import";
			this.button_Zrušit.Click += new System.EventHandler(this.button_Zrušit_Click);
			// 
			// label_Průběh
			// 
			this.label_Průběh.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.label_Průběh.Appearance.Options.UseBackColor = true;
			this.label_Průběh.Appearance.Options.UseTextOptions = true;
			this.label_Průběh.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.label_Průběh.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.label_Průběh.Location = new System.Drawing.Point(208, 112);
			this.label_Průběh.Name = "label_Průběh";
			this.label_Průběh.Size = new System.Drawing.Size(22, 13);
			this.label_Průběh.TabIndex = 14;
			this.label_Průběh.Text = "0 / 0";
			this.label_Průběh.UseMnemonic = false;
			// 
			// timerFirstRun
			// 
			this.timerFirstRun.Tick += new System.EventHandler(this.timerFirstRun_Tick);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(9, 129);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(552, 15);
			this.progressBar.TabIndex = 16;
			// 
			// fm_ImportDirectory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(570, 189);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.label_Průběh);
			this.Controls.Add(this.label_AkceInfo);
			this.Controls.Add(this.button_Zrušit);
			this.Controls.Add(this.panel16);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fm_ImportDirectory";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import adresáře";
			this.VisibleChanged += new System.EventHandler(this.fm_ImportDirectory_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.panel16)).EndInit();
			this.panel16.ResumeLayout(false);
			this.panel16.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Runs in two phases: first it checks the file and sets the progress maximum, then it
		/// walks the addresses and sends each one to the server.
		/// </summary>
		private void ProveďImportAdresáře()
		{
			//	provede import adresáře ze souboru
			this.BringToFront();
			this.Focus();

			label_ImportovanýSoubor.Text	= názevSouboru;
			label_Popis.Text					= "Právě probíhá analýza souboru:";
			label_AkceInfo.Text				= "Probíhá analýza souboru.";
			// Lets the new label texts paint before Load, which blocks the UI thread until the
			// file is parsed.
			Application.DoEvents();

			XmlNode		xmlDirectory		= null;
			XmlNode		xmlField		= null;
			XmlDocument	xmlSoubor		= new XmlDocument();
			// With no resolver, external resources such as a DTD are not fetched while the file
			// loads.
			xmlSoubor.XmlResolver		= null;

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				//	nalezneme požadovaný soubor zadané položky
				xmlSoubor.Load(názevSouboru);
				// The path is absolute, so it matches only when the root element itself is named
				// Adresar.
				xmlDirectory = xmlSoubor.DocumentElement.SelectSingleNode("/Adresar");
				if (xmlDirectory==null)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show("Soubor \""	+
																názevSouboru	+
																"\" není exportním souborem adresáře.",
																"Analýza souboru",
																MessageBoxButtons.OK,
																MessageBoxIcon.Exclamation);
					Close();
					return;
				}

				progressBar.Position = 0;
				// The maximum counts every child node of Adresar, comments included (insignificant
				// whitespace is not loaded). The loop below walks every sibling from the first
				// Adresa element on, so the two counts match when Adresar starts with an Adresa
				// element. For example, 3 Adresa elements give "3 / 3" at the end.
				progressBar.Properties.Maximum = xmlDirectory.ChildNodes.Count;
				// Zero means Adresar has no child nodes at all.
				if (progressBar.Properties.Maximum==0)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show("V souboru \""	+
																názevSouboru	+
																"\" nebyla nalezena žádná adresa.",
																"Analýza souboru",
																MessageBoxButtons.OK,
																MessageBoxIcon.Exclamation);
					Close();
					return;
				}
			}
			catch
			{
				// Any exception from loading or selecting lands here, including a missing file,
				// and is reported as invalid XML.
				DevExpress.XtraEditors.XtraMessageBox.Show("Soubor \""	+
																názevSouboru	+
																"\" není platný soubor formátu XML.",
																"Analýza souboru",
																MessageBoxButtons.OK,
																MessageBoxIcon.Hand);
				Close();
				return;
			}
			finally
			{
				// Also runs on the early returns inside the try block, so the wait cursor is reset
				// on every path.
				Cursor.Current = Cursors.Default;
			}


			label_Popis.Text	= "Právě probíhá import adresáře ze souboru:";
			label_AkceInfo.Text= "Probíhá import adresáře:";
			// The label already shows 1 before the first send, while the progress bar position
			// stays 0 until the first address succeeds.
			label_Průběh.Text	= "1 / " + progressBar.Properties.Maximum.ToString();

			//	pokud je vstupní soubor v pořádku, tak provedeme import adresáře
			XmlNode				uzelAdresa			= xmlDirectory.SelectSingleNode("Adresa");
			// A single instance is created for the whole loop and passed by ref to the server on
			// each pass.
			ZallaDor.Ncts.Datové.Databáze.DataTypes.Adresa	dtAdresaProImport	= new ZallaDor.Ncts.Datové.Databáze.DataTypes.Adresa();

			while (uzelAdresa!=null && cancelImport==false)
			{
				// One object is reused for all addresses, so its fields are cleared to stop
				// values from the previous address carrying over, also to an empty node.
				dtAdresaProImport.NázevJméno	= "";
				dtAdresaProImport.Ulice			= "";
				dtAdresaProImport.Město			= "";
				dtAdresaProImport.PSČ			= "";
				dtAdresaProImport.Stát			= "";
				dtAdresaProImport.TIN			= "";

				if (uzelAdresa.HasChildNodes==true)
				{
					xmlField = uzelAdresa.FirstChild;
					while (xmlField != null)
					{
						//	nastavíme adresu
						switch(xmlField.Name.ToUpper())
						{
							case "NAZEV":	dtAdresaProImport.NázevJméno = xmlField.InnerText;	break;
							case "ULICE":	dtAdresaProImport.Ulice = xmlField.InnerText;				break;
							case "MESTO":	dtAdresaProImport.Město = xmlField.InnerText;				break;
							case "PSC":		dtAdresaProImport.PSČ = xmlField.InnerText;				break;
							case "STAT":	dtAdresaProImport.Stát = xmlField.InnerText;				break;
							case "TIN":		dtAdresaProImport.TIN = xmlField.InnerText;				break;
						}

						xmlField = xmlField.NextSibling;
					}
				}

				// A missing or blank name gets a placeholder; the other fields may stay empty.
				if (dtAdresaProImport.NázevJméno.Trim().Length == 0)
				{
					dtAdresaProImport.NázevJméno = "<neuvedeno>";
				}


				//	nyní adresu přidáme do databáze
				try
				{
					appServer.PřidejAdresu(ref dtAdresaProImport);
				}
				catch
				{
					// Position counts only addresses that were sent successfully, so the failing
					// address is not included in the number shown.
					DevExpress.XtraEditors.XtraMessageBox.Show("Došlo k chybě při komunikaci s aplikačním serverem.\r\nImport byl přerušen.\n\r"
																+ "Bylo zpracováno " + this.progressBar.Position.ToString()
																+ " z " + this.progressBar.Properties.Maximum.ToString()
																+ "položek.",
																"Analýza souboru",
																MessageBoxButtons.OK,
																MessageBoxIcon.Hand);
					Close();
					return;
				}

				this.progressBar.Position += 1;
				label_Průběh.Text	= progressBar.Position.ToString() + " / "
											+ progressBar.Properties.Maximum.ToString();
				Application.DoEvents();

				// NextSibling moves to any following node, not only to Adresa elements, so every
				// later sibling goes through the loop and is counted.
				uzelAdresa = uzelAdresa.NextSibling;
			}

			//	zavřeme dialog
			if (cancelImport == true)
			{
				// The flag can only be set between addresses, so the count shown covers every
				// address already sent.
				DevExpress.XtraEditors.XtraMessageBox.Show("Import adresáře byl přerušen.\n\r"
															+ "Bylo zpracováno " + this.progressBar.Position.ToString()
															+ " z " + this.progressBar.Properties.Maximum.ToString()
															+ "položek.",
															"Import adresáře",
															MessageBoxButtons.OK,
															MessageBoxIcon.Exclamation);
			}
			else
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("Import adresáře byl úspěšně dokončen.",
															"Import adresáře",
															MessageBoxButtons.OK,
															MessageBoxIcon.Asterisk);
			}

			Close();
		}

		private void button_Zrušit_Click(object sender, System.EventArgs e)
		{
			// No is the default button, so pressing Enter does not cancel the import.
			if (DevExpress.XtraEditors.XtraMessageBox.Show("Opavdu chcete ukončit import?", "Ukončení importu",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				cancelImport = true;
		}

		/// <summary>
		/// VisibleChanged also fires when the form is hidden; only the change to visible starts the
		/// timer.
		/// </summary>
		private void fm_ImportDirectory_VisibleChanged(object sender, System.EventArgs e)
		{
			// Provede import adresáře - dáme to do eventu, protože import je lepší provádět až ve chvíli, kdy je formulář viditelný
			if (this.Visible)
				timerFirstRun.Enabled = true;
		}

		private void timerFirstRun_Tick(object sender, EventArgs e)
		{
			// The timer is disabled before the import because DoEvents inside the loop could
			// otherwise process further ticks and start the import again.
			timerFirstRun.Enabled = false;
			ProveďImportAdresáře();
		}
	}
}
