/*
 * Imports customs documents from an XML export file into outgoing records and sends each one to
 * the application server, while this dialog shows progress. Showing the form starts a one-shot
 * timer, and its tick runs the whole import on the UI thread. The import loads the file, checks
 * its layout, and picks every Dokument element whose Typ is JCD. For each one it maps the header
 * Zaznam children to TcpVydane fields and the item Zaznam elements to G rows, then sends the
 * record's string form to VložTcpVydané. The cancel button only sets a flag that the document and
 * item loops check between steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using ZallaDor.Common;
using ZallaDor.Framework.Win;
using ZallaDor.Ncks;
using ZallaDor.Ncts.Klient.Tcp;

using DevExpress.XtraEditors;

namespace ZallaDor.Ncts.Klient
{
	public class fm_ImportDocument : XtraForm
	{
		private DevExpress.XtraEditors.LabelControl label_ImportovanýSoubor;
		private DevExpress.XtraEditors.LabelControl label_AkceInfo;
		private DevExpress.XtraEditors.PanelControl panel16;
		private DevExpress.XtraEditors.PanelControl panel17;
		private DevExpress.XtraEditors.LabelControl label8;
		private DevExpress.XtraEditors.SimpleButton button_Zrušit;
		private DevExpress.XtraEditors.LabelControl label_Průběh;
		private DevExpress.XtraEditors.LabelControl label_Popis;
		private System.Windows.Forms.Timer timerFirstRun;
		/// <summary>
		/// Set only by the cancel button. The import runs on the UI thread, so the click is handled
		/// only during its Application.DoEvents calls.
		/// </summary>
		private bool cancelImport;
		/// <summary>
		/// Receives one saved record per imported document.
		/// </summary>
		private IAppServerConnection appServer;
		// ulozeni nazvu importuovaneho souboru
		private string názevSouboru = "";
		// promenne pro QSPV (poznamky celni)
		const string LNG = "CS";
		private DevExpress.XtraEditors.ProgressBarControl progressBar;
		private IContainer components;

		/// <summary>
		/// Only stores its inputs. The import waits until the form becomes visible.
		/// </summary>
		public fm_ImportDocument(IAppServerConnection appServerConnection, string názevXMLSouboru)
		{
			this.InitializeComponent();
			this.appServer = appServerConnection;
			this.názevSouboru = názevXMLSouboru;
		}

		protected override void Dispose(bool disposing)
		{
			// zruší všechny komponenty
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_ImportDocument));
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
			this.label_ImportovanýSoubor.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
			this.label_ImportovanýSoubor.Appearance.Options.UseForeColor = true;
			this.label_ImportovanýSoubor.Location = new System.Drawing.Point(32, 52);
			this.label_ImportovanýSoubor.Name = "label_ImportovanýSoubor";
			this.label_ImportovanýSoubor.Size = new System.Drawing.Size(64, 13);
			this.label_ImportovanýSoubor.TabIndex = 1;
			this.label_ImportovanýSoubor.Text = "<neuveden>";
			this.label_AkceInfo.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.label_AkceInfo.Appearance.Options.UseBackColor = true;
			this.label_AkceInfo.Location = new System.Drawing.Point(8, 112);
			this.label_AkceInfo.Name = "label_AkceInfo";
			this.label_AkceInfo.Size = new System.Drawing.Size(86, 13);
			this.label_AkceInfo.TabIndex = 3;
			this.label_AkceInfo.Text = "Otevírání souboru";
			this.label_AkceInfo.UseMnemonic = false;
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
			this.panel17.Appearance.BackColor = System.Drawing.Color.Black;
			this.panel17.Appearance.Options.UseBackColor = true;
			this.panel17.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel17.Location = new System.Drawing.Point(2, 82);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(566, 2);
			this.panel17.TabIndex = 2;
			this.label_Popis.Location = new System.Drawing.Point(32, 34);
			this.label_Popis.Name = "label_Popis";
			this.label_Popis.Size = new System.Drawing.Size(200, 13);
			this.label_Popis.TabIndex = 1;
			this.label_Popis.Text = "Právě probíhá import dokladu ze souboru:";
			this.label8.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label8.Appearance.Options.UseFont = true;
			this.label8.Location = new System.Drawing.Point(8, 9);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(299, 15);
			this.label8.TabIndex = 0;
			this.label8.Text = "Import dokladu z programuů EJCD a Gargamel";
			this.button_Zrušit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.button_Zrušit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Zrušit.Location = new System.Drawing.Point(221, 149);
			this.button_Zrušit.Name = "button_Zrušit";
			this.button_Zrušit.Size = new System.Drawing.Size(128, 24);
			this.button_Zrušit.TabIndex = 13;
			this.button_Zrušit.Text = "&Ukončit import";
			this.button_Zrušit.Click += new System.EventHandler(this.button_Zrušit_Click);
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
			this.timerFirstRun.Tick += new System.EventHandler(this.timerFirstRun_Tick);
			this.progressBar.Location = new System.Drawing.Point(9, 129);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(552, 15);
			this.progressBar.TabIndex = 15;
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
			this.Name = "fm_ImportDocument";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import dokladu";
			this.VisibleChanged += new System.EventHandler(this.fm_ImportDocument_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.panel16)).EndInit();
			this.panel16.ResumeLayout(false);
			this.panel16.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Every path ends by closing the form: the early returns after a failed analysis, and the
		/// final summary.
		/// </summary>
		private void ProveďImportDokladů()
		{
			XmlNode uzelStrom = null;
			XmlDocument dokument = new XmlDocument();
			XmlNodeList uzelDokument;
			XmlNodeList uzelZaznam;
			XmlNode uzel;

			this.BringToFront();
			this.Focus();

			this.label_ImportovanýSoubor.Text = this.názevSouboru;
			this.label_Popis.Text = "Právě probíhá analýza souboru:";
			this.label_AkceInfo.Text = "Probíhá analýza souboru.";
			// Lets the new label texts paint before XmlDocument.Load blocks the UI thread.
			Application.DoEvents();

			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// nacteni dokumentu
				dokument.Load(this.názevSouboru);

				// test, zda jde o validni soubor s exportem do XML pomoci NcDocument
				uzelStrom = dokument.DocumentElement.SelectSingleNode("/Dokumenty/Dokument");
				// Two file layouts are accepted: Dokument directly under the Dokumenty root, or
				// nested in a Slozka element.
				if (uzelStrom == null)
				{
					uzelStrom = dokument.DocumentElement.SelectSingleNode("/Dokumenty/Slozka/Dokument");
				}
				if (uzelStrom == null)
				{
					XtraMessageBox.Show("Soubor \"" + this.názevSouboru + "\" není exportním souborem dokladu.", "Analýza souboru",
															MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.Close();
					return;
				}

				// The '//' search finds JCD documents at any depth. Dokument elements of other
				// types are neither counted nor imported.
				uzelDokument = dokument.SelectNodes("//Dokument[@Typ=\"JCD\"]");

				this.progressBar.Position = 0;
				// Each document takes three progress steps: header read, items read, record sent.
				// For example, 4 JCD documents give a maximum of 12.
				this.progressBar.Properties.Maximum = uzelDokument.Count * 3;
				if (this.progressBar.Properties.Maximum == 0)
				{
					XtraMessageBox.Show("V souboru \"" + this.názevSouboru + "\" nebyl nalezen žádný platný doklad.", "Analýza souboru",
															MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.Close();
					return;
				}
			}
			catch
			{
				// jde o chybny soubor nebo o soubor, ktery nemuze openXML otevrit
				XtraMessageBox.Show("Soubor \"" + this.názevSouboru + "\" není platný soubor formátu XML.", "Analýza souboru",
														MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Reached on any exception in the analysis, for example malformed XML or a file
				// that cannot be read.
				this.Close();
				return;
			}
			finally
			{
				// Runs on every exit from the try, including the early returns, so the wait cursor
				// is always reset.
				Cursor.Current = Cursors.Default;
			}

			// vsechno je v poradku, zacneme importovat
			this.label_Popis.Text = "Právě probíhá import dokladů ze souboru:";
			this.label_AkceInfo.Text = "Probíhá import dokladu:";
			this.label_Průběh.Text = "1 / " + uzelDokument.Count;

			// Cancel is checked before each document. A document cut short during its items is
			// still sent with the items already read.
			for (int i = 0; i < uzelDokument.Count && !this.cancelImport; i++)
			{
				// Null when the document has no Hlavicka/Zaznam. The null-conditional at the
				// header loop then skips the header and leaves the defaults below.
				uzelStrom = uzelDokument[i].SelectSingleNode("Hlavicka/Zaznam");

				TcpVydane tcp_TcpVydane = new TcpVydane(null);
				tcp_TcpVydane.ZucastnenyOdesilatelProZasilku = true;
				tcp_TcpVydane.ZucastnenyPrijemceProZasilku = true;
				tcp_TcpVydane.ZemeOdeslaniProZasilku = true;
				tcp_TcpVydane.ZemeUrceniProZasilku = true;
				tcp_TcpVydane.Stav = TcpVydaneStav.jeNutnoDoplnit;
				// Filled from D6 and used later as the GP value when the document has exactly one
				// item. It stays 0 if D6 is missing or cannot be parsed.
				int H28 = 0;

				if (uzelDokument[i].Attributes["Nazev"] != null)
				{
					tcp_TcpVydane.Nazev = uzelDokument[i].Attributes["Nazev"].InnerText;
				}
				else
				{
					tcp_TcpVydane.Nazev = string.Empty;
				}

				// Each child must carry Jmeno and Hodnota attributes. A missing attribute, a
				// non-element node or an unparseable number throws, the empty catch swallows it,
				// and only that field is skipped.
				for (uzel = uzelStrom?.FirstChild; uzel != null; uzel = uzel.NextSibling)
				{
					try
					{
						string jmeno = uzel.Attributes.GetNamedItem("Jmeno").InnerText;
						if (jmeno != null)
						{
							switch (jmeno)
							{
								#region D6
								case "D6":
									H28 = Convert.ToInt32(uzel.Attributes.GetNamedItem("Hodnota").InnerText);
									break;
								#endregion
								#region D2
								// The postal code goes to field 03 and the town to field 04. D8
								// (TCE) and D50A (TP) follow the same layout.
								case "D2_NAZEV":
									tcp_TcpVydane.TCR01 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D2_ULICE":
									tcp_TcpVydane.TCR02 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D2_MESTO":
									tcp_TcpVydane.TCR04 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D2_PSC":
									tcp_TcpVydane.TCR03 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D2_STAT":
									tcp_TcpVydane.TCR05 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								#endregion
								#region D8
								case "D8_NAZEV":
									tcp_TcpVydane.TCE01 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D8_ULICE":
									tcp_TcpVydane.TCE02 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D8_MESTO":
									tcp_TcpVydane.TCE04 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D8_PSC":
									tcp_TcpVydane.TCE03 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D8_STAT":
									tcp_TcpVydane.TCE05 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								#endregion
								#region D50A
								case "D50A_NAZEV":
									tcp_TcpVydane.TP01 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D50A_ULICE":
									tcp_TcpVydane.TP02 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D50A_MESTO":
									tcp_TcpVydane.TP04 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D50A_PSC":
									tcp_TcpVydane.TP03 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D50A_STAT":
									tcp_TcpVydane.TP05 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								#endregion
								#region D15, D17
								case "D15":
									// cislo faktury
									tcp_TcpVydane.H09 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								case "D17":
									// datum vytvoreni
									tcp_TcpVydane.H04 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								#endregion
								#region D18A
								case "D18A":
									// D18A and D18C share one QSPV row. Whichever comes first
									// creates it, so their order in the header does not matter,
									// and only row 0 is written.
									if (tcp_TcpVydane.QSPV.Rows.Count == 0)
									{
										tcp_TcpVydane.QSPV.Add("CZ", LNG, "V");
									}
									tcp_TcpVydane.QSPV[0].QSPV01 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									break;
								#endregion
								#region D18C
								case "D18C":
									if (tcp_TcpVydane.QSPV.Rows.Count == 0)
									{
										tcp_TcpVydane.QSPV.Add("CZ", LNG, "V");
									}
									tcp_TcpVydane.QSPV[0].QSPV02 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
									tcp_TcpVydane.QSPV[0].QSPV01LNG = LNG;
									break;
								#endregion
							}
						}
					}
					catch
					{
					}
				}
				// First of the three steps for this document.
				this.progressBar.Position++;
				this.label_Průběh.Text = (i + 1) + " / " + uzelDokument.Count;
				Application.DoEvents();

				// jednotlive polozky
				uzelZaznam = uzelDokument[i].SelectNodes("Polozky/Zaznam");
				// H43 holds the item count that the record declares.
				tcp_TcpVydane.H43 = (CeleCislo)uzelZaznam.Count;
				// A document with no items gets one empty G row and a count of 1 instead of 0.
				if (tcp_TcpVydane.H43 == (CeleCislo)0L)
				{
					// pokud neni v tomto dokladu zadna polozka, vytvorime vychozi prazdnou polozku kvuli poru. XSD
					tcp_TcpVydane.G.Add(new G());
					tcp_TcpVydane.H43 = (CeleCislo)1L;
				}
				else
				{
					for (int j = 0; j < uzelZaznam.Count && !this.cancelImport; j++)
					{
						tcp_TcpVydane.G.Add(new G());
						// Reads back the row at index j, which is the one just added as long as G
						// held no rows before this loop.
						G g = (G)tcp_TcpVydane.G[j];
						// je pouze jedna polozka v doklad, musime vygenerovat GP
						if (uzelZaznam.Count == 1)
						{
							// A single-item document gets one GP holding the D6 value. For
							// example, D6 = 5 gives a GP with 5; with two or more items no GP is
							// created here.
							g.GP.Add(new GP("", "", (CeleCislo)H28, (CeleCislo)0L));
						}
						for (uzel = uzelZaznam[j].FirstChild; uzel != null; uzel = uzel.NextSibling)
						{
							try
							{
								string jmeno = uzel.Attributes.GetNamedItem("Jmeno").InnerText;
								if (jmeno != null)
								{
									// Names are sorted by length, then by their last character,
									// then matched in full. Names of any other length are ignored.
									// For example, "D38" has length 3 and its last character is
									// "8", so it is stored in G08.
									switch (jmeno.Length)
									{
										case 3:
											#region "3" -> D35, D38, D41, D46
											switch (jmeno.Substring(2, 1))
											{
												#region D35
												case "5":
													switch (jmeno)
													{
														case "D35":
															// hmotnost brutto
															g.G06 = (DesetinneCislo)Convert.ToDecimal(uzel.Attributes.GetNamedItem("Hodnota").InnerText);
															break;
													}
													break;
												#endregion
												#region D38
												case "8":
													switch (jmeno)
													{
														case "D38":
															// procenta DPH
															g.G08 = (DesetinneCislo)Convert.ToDecimal(uzel.Attributes.GetNamedItem("Hodnota").InnerText);
															break;
													}
													break;
												#endregion
												#region D41
												case "1":
													switch (jmeno)
													{
														case "D41":
															// celkova castka pro vypocet DPH
															g.G18N = (VelkeCislo)Convert.ToInt64(uzel.Attributes.GetNamedItem("Hodnota").InnerText);
															break;
													}
													break;
												#endregion
												#region D46
												case "6":
													switch (jmeno)
													{
														// D41 and D46 both write G18N, so whichever comes
														// later in the item wins.
														case "D46":
															// celkova castka pro vypocet limitu maleho vysetu
															g.G18N = (VelkeCislo)Convert.ToInt64(uzel.Attributes.GetNamedItem("Hodnota").InnerText);
															break;
													}
													break;
													#endregion
											}
											#endregion
											break;
										case 4:
											#region "4" -> D31A, D31C, D33A, D33B
											switch (jmeno.Substring(3, 1))
											{
												#region D31A, D33A
												case "A":
													switch (jmeno)
													{
														case "D31A":
															g.G04 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
															break;
														case "D33A":
															g.G02 = uzel.Attributes.GetNamedItem("Hodnota").InnerText;
															break;
													}
													break;
												#endregion
												#region D33B
												case "B":
													switch (jmeno)
													{
														case "D33B":
															// Appends to G02, so D33A "8471" followed by D33B
															// "30" gives "847130". If D33B comes first, a later
															// D33A overwrites it.
															g.G02 += uzel.Attributes.GetNamedItem("Hodnota").InnerText;
															break;
													}
													break;
												#endregion
												#region D31C
												case "C":
													switch (jmeno)
													{
														case "D31C":
															g.G08N = (DesetinneCislo)Convert.ToDecimal(uzel.Attributes.GetNamedItem("Hodnota").InnerText);
															break;
													}
													break;
												#endregion
											}
											#endregion
											break;
									}
								}
							}
							catch
							{
							}
						}
					}
					// Cancelling cuts the items short, so the count follows the items actually added.
					tcp_TcpVydane.H43 = (CeleCislo)tcp_TcpVydane.G.Count;
				}

				// Second step, counted after the items even when cancel stopped them early.
				this.progressBar.Position++;
				this.label_Průběh.Text = (i + 1) + " / " + uzelDokument.Count;
				Application.DoEvents();

				// ulozeni vystavene prepravne
				this.appServer.VložTcpVydané(tcp_TcpVydane.ToString());

				// Third step, counted after the record has been passed to the server.
				this.progressBar.Position++;
				this.label_Průběh.Text = (i + 1) + " / " + uzelDokument.Count;
				Application.DoEvents();
			}

			// zprava o prubehu importu
			if (this.cancelImport)
			{
				// Position and Maximum count progress steps, not documents. Cancelling after 2 of
				// 4 documents reports "6 z 12".
				XtraMessageBox.Show("Import dokladů byl přerušen.\n\rBylo zpracováno " + this.progressBar.Position + " z " + this.progressBar.Properties.Maximum + "položek.", "Import adresáře",
														MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				XtraMessageBox.Show("Import dokladů byl úspěšně dokončen.", "Import dokladů",
														MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			this.Close();
		}

		private void button_Zrušit_Click(object sender, EventArgs e)
		{
			// The default button is No, so pressing Enter does not cancel.
			if (XtraMessageBox.Show("Opavdu chcete ukončit import?", "Ukončení importu",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Takes effect only at the next loop check. The current document or item continues
				// to completion.
				this.cancelImport = true;
			}
		}

		private void fm_ImportDocument_VisibleChanged(object sender, EventArgs e)
		{
			// VisibleChanged also fires when the form is hidden. Only showing the form starts the
			// timer.
			if (this.Visible)
			{
				this.timerFirstRun.Enabled = true;
			}
		}

		private void timerFirstRun_Tick(object sender, EventArgs e)
		{
			// The timer is disabled first so that it fires only once. Otherwise the DoEvents calls
			// inside the import could let another tick start a second, nested import.
			this.timerFirstRun.Enabled = false;
			this.ProveďImportDokladů();
		}
		

	}

}
