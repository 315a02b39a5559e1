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
			this.uživatelskéČíselníky = uživatelskéČíselníky ?? NačtiČíselníky();

			dtFiltr = this.uživatelskéČíselníky.Tables[TabulkaFiltrů];
			if (dtFiltr == null)
			{
				dtFiltr = this.uživatelskéČíselníky.Tables.Add(TabulkaFiltrů);
			}
			if (!dtFiltr.Columns.Contains("Id")) dtFiltr.Columns.Add("Id", typeof(int));
			if (!dtFiltr.Columns.Contains("Filtr")) dtFiltr.Columns.Add("Filtr", typeof(string));
			if (!dtFiltr.Columns.Contains("Popis")) dtFiltr.Columns.Add("Popis", typeof(string));
			dtFiltr.TableNewRow += dtFiltr_TableNewRow;

			dataGridView_Filtr.DataSource = dtFiltr;
			dataGridView_Filtr.Columns["Id"].ReadOnly = true;
			dataGridView_Filtr.Columns["Id"].Width = 50;
			dataGridView_Filtr.Columns["Filtr"].Width = 180;
			dataGridView_Filtr.Columns["Popis"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridView_Filtr.ReadOnly = !povolitÚpravy;
			dataGridView_Filtr.AllowUserToAddRows = povolitÚpravy;
			dataGridView_Filtr.AllowUserToDeleteRows = povolitÚpravy;
			simpleButton_OK.Visible = povolitÚpravy;
			simpleButton_Storno.Text = povolitÚpravy ? "Storno" : "Zavřít";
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
			}
			return ds;
		}

		/// <summary>Nový řádek dostane Id o jedna vyšší než dosud nejvyšší.</summary>
		private void dtFiltr_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			int id = 0;
			foreach (DataRow r in dtFiltr.Rows)
			{
				if (r.RowState != DataRowState.Deleted && r["Id"] != DBNull.Value)
					id = Math.Max(id, (int)r["Id"]);
			}
			e.Row["Id"] = id + 1;
		}

		private void InitializeComponent()
		{
			this.dataGridView_Filtr = new DataGridView();
			this.simpleButton_OK = new SimpleButton();
			this.simpleButton_Storno = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Filtr)).BeginInit();
			this.SuspendLayout();

			this.dataGridView_Filtr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dataGridView_Filtr.Location = new Point(12, 12);
			this.dataGridView_Filtr.Size = new Size(456, 250);
			this.dataGridView_Filtr.TabIndex = 0;
			this.simpleButton_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_OK.Location = new Point(312, 272);
			this.simpleButton_OK.Size = new Size(75, 25);
			this.simpleButton_OK.TabIndex = 1;
			this.simpleButton_OK.Text = "OK";
			this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
			this.simpleButton_Storno.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.simpleButton_Storno.Location = new Point(393, 272);
			this.simpleButton_Storno.Size = new Size(75, 25);
			this.simpleButton_Storno.TabIndex = 2;
			this.simpleButton_Storno.Text = "Storno";
			this.simpleButton_Storno.DialogResult = DialogResult.Cancel;

			this.CancelButton = this.simpleButton_Storno;
			this.ClientSize = new Size(480, 309);
			this.Controls.AddRange(new Control[] { this.dataGridView_Filtr, this.simpleButton_OK, this.simpleButton_Storno });
			this.MinimizeBox = false;
			this.MinimumSize = new Size(320, 200);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Položky filtru časových razítek";
			this.FormClosed += new FormClosedEventHandler(this.TSFiltersForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Filtr)).EndInit();
			this.ResumeLayout(false);
		}

		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
			dataGridView_Filtr.EndEdit();
			BindingContext[dtFiltr].EndCurrentEdit();
			foreach (DataRow r in dtFiltr.Rows)
			{
				if (r.RowState != DataRowState.Deleted && r["Filtr"].ToString().Trim() == "")
				{
					XtraMessageBox.Show("Položka filtru " + r["Id"] + " nemá vyplněný vzor jména souboru.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			StringWriter xml = new StringWriter();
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
			uživatelskéČíselníky.AcceptChanges();
			DialogResult = DialogResult.OK;
		}

		/// <summary>Bez uložení se změny tabulky zahodí.</summary>
		private void TSFiltersForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				dtFiltr.RejectChanges();
			dtFiltr.TableNewRow -= dtFiltr_TableNewRow;
		}
	}
}
