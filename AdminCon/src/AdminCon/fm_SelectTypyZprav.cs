/*
 * Builds a checklist of message-type codes. The codes come from the dcTypZpravy column of the
 * server's notification.config, merged with the codes in the incoming selection. Duplicates are
 * dropped and the list is sorted ignoring case. Only the incoming codes start checked. Přidat adds
 * codes by hand, and OK writes the checked items back to selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZallaDor.Ncts.Common;
using ZallaDor.Ncts.Klient;

namespace AdminCon
{
	/// <summary>
	/// Výběr typů zpráv pro řádek nastavení notifikací. Nabízí typy, které už jsou uvedené
	/// v notification.config na aplikačním serveru, a typy z dosavadního výběru; další typ lze
	/// dopsat. Výsledek je v selection jako kódy oddělené ';'.
	/// </summary>
	public class fm_SelectTypyZprav : XtraForm
	{
		public string selection;

		private CheckedListBox checkedListBox_Typy;
		private LabelControl labelControl_NovýTyp;
		private TextEdit textEdit_NovýTyp;
		private SimpleButton simpleButton_Přidat;
		private SimpleButton simpleButton_OK;
		private SimpleButton simpleButton_Storno;

		public fm_SelectTypyZprav(IAppServerConnection AppServer, Databáze db, string selection)
		{
			InitializeComponent();
			this.selection = selection;

			List<string> typy = new List<string>();
			string xmlConfig = AppServer.ReadFileFromServerDir("notification.config");
			// Any text before <NewDataSet> is cut off, so only the data set is converted. A null
			// result or a missing tag leaves only the codes from the selection.
			if (xmlConfig != null && xmlConfig.IndexOf("<NewDataSet>") >= 0)
			{
				DataTable dtNotification = db.ConvertXMLToDataTable(xmlConfig.Substring(xmlConfig.IndexOf("<NewDataSet>")));
				// Each cell may itself hold several ';'-separated codes.
				if (dtNotification.Columns.Contains("dcTypZpravy"))
				{
					foreach (DataRow r in dtNotification.Rows)
					{
						PřidejTypy(typy, r["dcTypZpravy"].ToString());
					}
				}
			}
			List<string> vybrané = new List<string>();
			PřidejTypy(vybrané, selection);
			// vybrané is filled first, so only codes from the incoming selection are pre-checked,
			// while typy also gains those codes if the file lacks them.
			PřidejTypy(typy, selection);
			typy.Sort(StringComparer.OrdinalIgnoreCase);

			foreach (string typ in typy)
			{
				checkedListBox_Typy.Items.Add(typ, vybrané.Contains(typ));
			}
		}

		/// <summary>
		/// Splits on ';', trims each part, and skips blanks and exact duplicates. Example: " A;
		/// B;;A" adds A and B.
		/// </summary>
		private static void PřidejTypy(List<string> typy, string kódy)
		{
			if (kódy == null)
				return;
			foreach (string kód in kódy.Split(';'))
			{
				if (kód.Trim() != "" && !typy.Contains(kód.Trim()))
					typy.Add(kód.Trim());
			}
		}

		private void InitializeComponent()
		{
			this.checkedListBox_Typy = new CheckedListBox();
			this.labelControl_NovýTyp = new LabelControl();
			this.textEdit_NovýTyp = new TextEdit();
			this.simpleButton_Přidat = new SimpleButton();
			this.simpleButton_OK = new SimpleButton();
			this.simpleButton_Storno = new SimpleButton();
			this.SuspendLayout();

			this.checkedListBox_Typy.CheckOnClick = true;
			this.checkedListBox_Typy.Location = new Point(12, 12);
			this.checkedListBox_Typy.Size = new Size(270, 184);
			this.checkedListBox_Typy.TabIndex = 0;
			this.checkedListBox_Typy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.labelControl_NovýTyp.Location = new Point(12, 211);
			this.labelControl_NovýTyp.Text = "Další typ:";
			this.labelControl_NovýTyp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.textEdit_NovýTyp.Location = new Point(80, 208);
			this.textEdit_NovýTyp.Size = new Size(121, 20);
			this.textEdit_NovýTyp.TabIndex = 1;
			this.textEdit_NovýTyp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.simpleButton_Přidat.Location = new Point(207, 205);
			this.simpleButton_Přidat.Size = new Size(75, 25);
			this.simpleButton_Přidat.TabIndex = 2;
			this.simpleButton_Přidat.Text = "Přidat";
			this.simpleButton_Přidat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_Přidat.Click += new EventHandler(this.simpleButton_Přidat_Click);
			this.simpleButton_OK.Location = new Point(126, 244);
			this.simpleButton_OK.Size = new Size(75, 25);
			this.simpleButton_OK.TabIndex = 3;
			this.simpleButton_OK.Text = "OK";
			this.simpleButton_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
			this.simpleButton_Storno.Location = new Point(207, 244);
			this.simpleButton_Storno.Size = new Size(75, 25);
			this.simpleButton_Storno.TabIndex = 4;
			this.simpleButton_Storno.Text = "Storno";
			this.simpleButton_Storno.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_Storno.DialogResult = DialogResult.Cancel;

			this.CancelButton = this.simpleButton_Storno;
			this.ClientSize = new Size(294, 281);
			this.Controls.AddRange(new Control[] { this.checkedListBox_Typy, this.labelControl_NovýTyp, this.textEdit_NovýTyp,
				this.simpleButton_Přidat, this.simpleButton_OK, this.simpleButton_Storno });
			this.MinimizeBox = false;
			this.MinimumSize = new Size(260, 220);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Typy zpráv";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>Dopsaný typ se přidá do seznamu zaškrtnutý (už uvedený typ se jen zaškrtne).</summary>
		private void simpleButton_Přidat_Click(object sender, EventArgs e)
		{
			// Semicolons are removed because they would split the entry into several codes in the
			// saved selection.
			string typ = textEdit_NovýTyp.Text.Replace(";", "").Trim();
			if (typ == "")
				return;
			int index = checkedListBox_Typy.Items.IndexOf(typ);
			if (index < 0)
				index = checkedListBox_Typy.Items.Add(typ);
			checkedListBox_Typy.SetItemChecked(index, true);
			textEdit_NovýTyp.Text = "";
			textEdit_NovýTyp.Focus();
		}

		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
			List<string> vybrané = new List<string>();
			foreach (object typ in checkedListBox_Typy.CheckedItems)
				vybrané.Add(typ.ToString());
			// Codes are joined in list order, so checked A and C give "A;C". Nothing checked gives
			// an empty string.
			selection = String.Join(";", vybrané);
			DialogResult = DialogResult.OK;
		}
	}
}
