/*
 * Keeps OK disabled and a red warning visible while the two password boxes differ. Zkontroluj runs
 * on every text change and once from the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AdminCon
{
	/// <summary>
	/// Zadání nového hesla (dvakrát). OK je povoleno, jen když se obě hesla shodují; volající čte
	/// textEdit_NovéHeslo.Text po ShowDialog() == DialogResult.OK.
	/// </summary>
	public class frm_ChangePasword : XtraForm
	{
		private LabelControl labelControl_NovéHeslo;
		private LabelControl labelControl_NovéHesloZnovu;
		private LabelControl labelControl_Neshoda;
		public TextEdit textEdit_NovéHeslo;
		private TextEdit textEdit_NovéHesloZnovu;
		private SimpleButton simpleButton_OK;
		private SimpleButton simpleButton_Storno;

		public frm_ChangePasword()
		{
			InitializeComponent();
			// Both boxes start empty and therefore equal, so this first check enables OK and hides
			// the warning. Two empty boxes count as a match.
			Zkontroluj(this, EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.labelControl_NovéHeslo = new LabelControl();
			this.labelControl_NovéHesloZnovu = new LabelControl();
			this.labelControl_Neshoda = new LabelControl();
			this.textEdit_NovéHeslo = new TextEdit();
			this.textEdit_NovéHesloZnovu = new TextEdit();
			this.simpleButton_OK = new SimpleButton();
			this.simpleButton_Storno = new SimpleButton();
			this.SuspendLayout();

			this.labelControl_NovéHeslo.Location = new Point(12, 15);
			this.labelControl_NovéHeslo.Text = "Nové heslo:";
			this.labelControl_NovéHesloZnovu.Location = new Point(12, 43);
			this.labelControl_NovéHesloZnovu.Text = "Nové heslo znovu:";
			this.textEdit_NovéHeslo.Location = new Point(130, 12);
			this.textEdit_NovéHeslo.Size = new Size(180, 20);
			this.textEdit_NovéHeslo.Properties.PasswordChar = '*';
			this.textEdit_NovéHeslo.TabIndex = 0;
			this.textEdit_NovéHeslo.TextChanged += new EventHandler(this.Zkontroluj);
			this.textEdit_NovéHesloZnovu.Location = new Point(130, 40);
			this.textEdit_NovéHesloZnovu.Size = new Size(180, 20);
			this.textEdit_NovéHesloZnovu.Properties.PasswordChar = '*';
			this.textEdit_NovéHesloZnovu.TabIndex = 1;
			this.textEdit_NovéHesloZnovu.TextChanged += new EventHandler(this.Zkontroluj);
			this.labelControl_Neshoda.Location = new Point(12, 72);
			this.labelControl_Neshoda.AutoSize = true;
			this.labelControl_Neshoda.ForeColor = Color.Red;
			this.labelControl_Neshoda.Text = "Hesla se neshodují.";
			this.simpleButton_OK.Location = new Point(154, 96);
			this.simpleButton_OK.Size = new Size(75, 25);
			this.simpleButton_OK.TabIndex = 2;
			this.simpleButton_OK.Text = "OK";
			this.simpleButton_OK.DialogResult = DialogResult.OK;
			this.simpleButton_Storno.Location = new Point(235, 96);
			this.simpleButton_Storno.Size = new Size(75, 25);
			this.simpleButton_Storno.TabIndex = 3;
			this.simpleButton_Storno.Text = "Storno";
			this.simpleButton_Storno.DialogResult = DialogResult.Cancel;

			this.AcceptButton = this.simpleButton_OK;
			this.CancelButton = this.simpleButton_Storno;
			this.ClientSize = new Size(322, 133);
			this.Controls.AddRange(new Control[] { this.labelControl_NovéHeslo, this.labelControl_NovéHesloZnovu, this.labelControl_Neshoda,
				this.textEdit_NovéHeslo, this.textEdit_NovéHesloZnovu, this.simpleButton_OK, this.simpleButton_Storno });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Změna hesla";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void Zkontroluj(object sender, EventArgs e)
		{
			bool shoda = textEdit_NovéHeslo.Text == textEdit_NovéHesloZnovu.Text;
			simpleButton_OK.Enabled = shoda;
			labelControl_Neshoda.Visible = !shoda;
		}
	}
}
