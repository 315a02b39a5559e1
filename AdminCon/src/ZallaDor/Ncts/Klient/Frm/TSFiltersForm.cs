/*
 * Lets the user edit the time-stamp filter table inside a DataSet of user lookup tables, which is
 * stored on the application server as XML. The constructor reuses the caller's DataSet or loads
 * it. It makes sure the table and its three columns exist, binds the grid, and hides the editing
 * buttons when edits are off. Add and Remove change rows in place. OK checks the patterns, writes
 * the whole DataSet back, and only then accepts the changes, while any other close rolls the
 * filter table back.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZallaDor.Ncts.Klient.Frm
{
	/// <summary>
	/// Položky filtru časových razítek: tabulka v_CasovaRazitkaFiltr uživatelských číselníků
	/// (UzivatelskeCiselniky.xml ve složce aplikačního serveru). Filtr je vzor jména souboru
	/// s * a ? (více vzorů oddělených ';'); aplikační server opatří razítkem jen čekající soubory,
	/// které některému vzoru odpovídají. OK uloží číselníky zpět na server.
	/// </summary>
	public class TSFiltersForm : XtraForm
	{
		private const string SouborČíselníků = "UzivatelskeCiselniky.xml";
		private const string TabulkaFiltrů = "v_CasovaRazitkaFiltr";

		private readonly IAppServerConnection AppServer;
		private DataSet uživatelskéČíselníky;
		private DataTable dtFiltr;

		private DataGridView dataGridView_Filtr;
		private SimpleButton simpleButton_Přidat;
		private SimpleButton simpleButton_Odebrat;
		private SimpleButton simpleButton_OK;
		private SimpleButton simpleButton_Storno;

		/// <summary>Uživatelské číselníky (po OK i s uloženými změnami filtru).</summary>
		public DataSet UživatelskéČíselníky
		{
			get { return uživatelskéČíselníky; }
		}

		/// <param name="asp">vstupní objekt serveru; formulář pracuje přes přihlášené spojení AppServer</param>
		/// <param name="uživatelskéČíselníky">dosud načtené číselníky; null = načíst je ze serveru</param>
		/// <param name="povolitÚpravy">false = položky jen zobrazit</param>
		public TSFiltersForm(IAppServerConnection AppServer, IAppServerConnectionProvider asp, DataSet uživatelskéČíselníky, bool povolitÚpravy)
		{
			InitializeComponent();
			this.AppServer = AppServer;
			// The given DataSet is kept by reference, so edits land in the caller's object and are
			// what the property returns.
			this.uživatelskéČíselníky = uživatelskéČíselníky ?? NačtiČíselníky();

			dtFiltr = this.uživatelskéČíselníky.Tables[TabulkaFiltrů];
			if (dtFiltr == null)
			{
				dtFiltr = this.uživatelskéČíselníky.Tables.Add(TabulkaFiltrů);
			}
			// A missing or empty server file still yields the Id, Filtr and Popis columns that the
			// Load handler looks up by name.
			if (!dtFiltr.Columns.Contains("Id")) dtFiltr.Columns.Add("Id", typeof(int));
			if (!dtFiltr.Columns.Contains("Filtr")) dtFiltr.Columns.Add("Filtr", typeof(string));
			if (!dtFiltr.Columns.Contains("Popis")) dtFiltr.Columns.Add("Popis", typeof(string));

			dataGridView_Filtr.DataSource = dtFiltr;
			dataGridView_Filtr.ReadOnly = !povolitÚpravy;
			dataGridView_Filtr.AllowUserToDeleteRows = povolitÚpravy;
			simpleButton_OK.Visible = simpleButton_Přidat.Visible = simpleButton_Odebrat.Visible = povolitÚpravy;
			simpleButton_Storno.Text = povolitÚpravy ? "Storno" : "Zavřít";
		}

		private void TSFiltersForm_Load(object sender, EventArgs e)
		{
			dataGridView_Filtr.Columns["Id"].ReadOnly = true;
			dataGridView_Filtr.Columns["Id"].Width = 50;
			dataGridView_Filtr.Columns["Filtr"].Width = 180;
			dataGridView_Filtr.Columns["Popis"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>
		/// Číselníky ze serveru (XML datové sady); chybí-li soubor, vznikne nová prázdná sada.
		/// </summary>
		private DataSet NačtiČíselníky()
		{
			DataSet ds = new DataSet("UzivatelskeCiselniky");
			string xml = AppServer.ReadFileFromServerDir(SouborČíselníků);
			if (!String.IsNullOrEmpty(xml))
			{
				ds.ReadXml(new StringReader(xml), XmlReadMode.Auto);
				// Marks every loaded row Unchanged, so a later RejectChanges returns to this state
				// instead of dropping the loaded rows.
				ds.AcceptChanges();
			}
			return ds;
		}

		/// <summary>Nová položka dostane Id o jedna vyšší než dosud nejvyšší a otevře se k zápisu vzoru.</summary>
		private void simpleButton_Přidat_Click(object sender, EventArgs e)
		{
			// Commits a pending cell edit so a just-typed Id takes part in the maximum.
			dataGridView_Filtr.EndEdit();
			int id = 0;
			foreach (DataRow r in dtFiltr.Rows)
			{
				// Deleted rows are skipped because their current values cannot be read. Ids 1 and
				// 4 give 5; an empty table gives 1.
				if (r.RowState != DataRowState.Deleted && r["Id"] != DBNull.Value)
					id = Math.Max(id, Convert.ToInt32(r["Id"]));
			}
			DataRow řádek = dtFiltr.NewRow();
			řádek["Id"] = id + 1;
			řádek["Filtr"] = "";
			dtFiltr.Rows.Add(řádek);
			dataGridView_Filtr.Focus();
			// The new row is the last grid row because AllowUserToAddRows is false, so no
			// placeholder row follows it.
			dataGridView_Filtr.CurrentCell = dataGridView_Filtr.Rows[dataGridView_Filtr.Rows.Count - 1].Cells["Filtr"];
			dataGridView_Filtr.BeginEdit(true);
		}

		private void simpleButton_Odebrat_Click(object sender, EventArgs e)
		{
			if (dataGridView_Filtr.CurrentRow == null)
				return;
			// Commits the open edit before deleting. An Added row disappears at once, while a
			// loaded row stays marked Deleted until changes are accepted or rejected.
			dataGridView_Filtr.EndEdit();
			((DataRowView)dataGridView_Filtr.CurrentRow.DataBoundItem).Row.Delete();
		}

		private void InitializeComponent()
		{
			this.dataGridView_Filtr = new DataGridView();
			this.simpleButton_Přidat = new SimpleButton();
			this.simpleButton_Odebrat = new SimpleButton();
			this.simpleButton_OK = new SimpleButton();
			this.simpleButton_Storno = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Filtr)).BeginInit();
			this.SuspendLayout();

			this.dataGridView_Filtr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridView_Filtr.Location = new Point(12, 12);
			this.dataGridView_Filtr.Size = new Size(456, 250);
			this.dataGridView_Filtr.TabIndex = 0;
			this.dataGridView_Filtr.AllowUserToAddRows = false;
			this.simpleButton_Přidat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.simpleButton_Přidat.Location = new Point(12, 272);
			this.simpleButton_Přidat.Size = new Size(75, 25);
			this.simpleButton_Přidat.TabIndex = 1;
			this.simpleButton_Přidat.Text = "Přidat";
			this.simpleButton_Přidat.Click += new EventHandler(this.simpleButton_Přidat_Click);
			this.simpleButton_Odebrat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.simpleButton_Odebrat.Location = new Point(93, 272);
			this.simpleButton_Odebrat.Size = new Size(75, 25);
			this.simpleButton_Odebrat.TabIndex = 2;
			this.simpleButton_Odebrat.Text = "Odebrat";
			this.simpleButton_Odebrat.Click += new EventHandler(this.simpleButton_Odebrat_Click);
			this.simpleButton_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_OK.Location = new Point(312, 272);
			this.simpleButton_OK.Size = new Size(75, 25);
			this.simpleButton_OK.TabIndex = 3;
			this.simpleButton_OK.Text = "OK";
			this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
			this.simpleButton_Storno.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_Storno.Location = new Point(393, 272);
			this.simpleButton_Storno.Size = new Size(75, 25);
			this.simpleButton_Storno.TabIndex = 4;
			this.simpleButton_Storno.Text = "Storno";
			this.simpleButton_Storno.DialogResult = DialogResult.Cancel;

			this.CancelButton = this.simpleButton_Storno;
			this.ClientSize = new Size(480, 309);
			this.Controls.AddRange(new Control[] { this.dataGridView_Filtr, this.simpleButton_Přidat, this.simpleButton_Odebrat, this.simpleButton_OK, this.simpleButton_Storno });
			this.MinimizeBox = false;
			this.MinimumSize = new Size(320, 200);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Položky filtru časových razítek";
			this.Load += new EventHandler(this.TSFiltersForm_Load);
			this.FormClosed += new FormClosedEventHandler(this.TSFiltersForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Filtr)).EndInit();
			this.ResumeLayout(false);
		}

		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
			dataGridView_Filtr.EndEdit();
			// Pushes the current row edit from the binding into the DataRow so validation sees the
			// typed value.
			BindingContext[dtFiltr].EndCurrentEdit();
			foreach (DataRow r in dtFiltr.Rows)
			{
				// A DBNull pattern converts to an empty string, so it is rejected like a blank
				// one. The first such row stops the save.
				if (r.RowState != DataRowState.Deleted && r["Filtr"].ToString().Trim() == "")
				{
					XtraMessageBox.Show("Položka filtru " + r["Id"] + " nemá vyplněný vzor jména souboru.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			StringWriter xml = new StringWriter();
			// Every table of the DataSet is written with its schema, not only the filter table.
			uživatelskéČíselníky.WriteXml(xml, XmlWriteMode.WriteSchema);
			try
			{
				AppServer.WriteFileToServerDir(SouborČíselníků, xml.ToString());
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("Položky filtru nelze uložit na aplikační server: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Changes are accepted only after a successful write. The OK result then tells the
			// FormClosed handler to keep them.
			uživatelskéČíselníky.AcceptChanges();
			DialogResult = DialogResult.OK;
		}

		/// <summary>Bez uložení se změny tabulky zahodí.</summary>
		private void TSFiltersForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Storno, Zavřít or closing the window leaves a result other than OK. This rolls back
			// only the filter table.
			if (DialogResult != DialogResult.OK)
				dtFiltr.RejectChanges();
		}
	}
}
