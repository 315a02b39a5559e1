/*
 * Modal dialog that collects a date range, by default the last month up to today. Callers read
 * deDateFrom and deTo after OK. OK closes the dialog only when the end date is not before the
 * start date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AdminCon
{
	/// <summary>
	/// Výběr období (od - do), pro které aplikační server obnoví referenční tabulku dokladů.
	/// </summary>
	public class fm_RefillRefTable : XtraForm
	{
		private LabelControl labelControl_Od;
		private LabelControl labelControl_Do;
		public DateEdit deDateFrom;
		public DateEdit deTo;
		private SimpleButton simpleButton_OK;
		private SimpleButton simpleButton_Storno;

		public fm_RefillRefTable()
		{
			InitializeComponent();
			deTo.DateTime = DateTime.Today;
			// Example: on 15 March the range starts on 15 February. AddMonths clamps to the end of
			// the month, so 31 March gives the last day of February.
			deDateFrom.DateTime = DateTime.Today.AddMonths(-1);
		}

		private void InitializeComponent()
		{
			this.labelControl_Od = new LabelControl();
			this.labelControl_Do = new LabelControl();
			this.deDateFrom = new DateEdit();
			this.deTo = new DateEdit();
			this.simpleButton_OK = new SimpleButton();
			this.simpleButton_Storno = new SimpleButton();
			this.SuspendLayout();

			this.labelControl_Od.Location = new Point(12, 15);
			this.labelControl_Od.Text = "Doklady od:";
			this.labelControl_Do.Location = new Point(12, 43);
			this.labelControl_Do.Text = "Doklady do:";
			this.deDateFrom.Format = DateTimePickerFormat.Short;
			this.deDateFrom.Location = new Point(110, 12);
			this.deDateFrom.Size = new Size(130, 20);
			this.deDateFrom.TabIndex = 0;
			this.deTo.Format = DateTimePickerFormat.Short;
			this.deTo.Location = new Point(110, 40);
			this.deTo.Size = new Size(130, 20);
			this.deTo.TabIndex = 1;
			this.simpleButton_OK.Location = new Point(84, 76);
			this.simpleButton_OK.Size = new Size(75, 25);
			this.simpleButton_OK.TabIndex = 2;
			this.simpleButton_OK.Text = "OK";
			this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
			this.simpleButton_Storno.Location = new Point(165, 76);
			this.simpleButton_Storno.Size = new Size(75, 25);
			this.simpleButton_Storno.TabIndex = 3;
			this.simpleButton_Storno.Text = "Storno";
			this.simpleButton_Storno.DialogResult = DialogResult.Cancel;

			this.AcceptButton = this.simpleButton_OK;
			this.CancelButton = this.simpleButton_Storno;
			this.ClientSize = new Size(252, 113);
			this.Controls.AddRange(new Control[] { this.labelControl_Od, this.labelControl_Do, this.deDateFrom, this.deTo,
				this.simpleButton_OK, this.simpleButton_Storno });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Obnova referencí";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
			// Only dates are compared, so the time of day is ignored, and equal dates are
			// accepted.
			if (deTo.DateTime.Date < deDateFrom.DateTime.Date)
			{
				XtraMessageBox.Show("Datum \"do\" předchází datu \"od\".", "Obnova referencí", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				deTo.Focus();
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
