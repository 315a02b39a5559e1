// Stand-in for the Simple MAPI send dialog (SimpleMAPIdotNET.SendForm): shows recipient, subject,
// attachments and text of the message and hands it to the Win32Mapi.Mapi stand-in, which writes it
// into its Outbox folder.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Win32Mapi;

namespace SimpleMAPIdotNET
{
	public class SendForm : Form
	{
		private readonly Mapi mapi;

		private readonly TextBox txtKomu = new TextBox();
		private readonly TextBox txtPředmět = new TextBox();
		private readonly ListBox lbPřílohy = new ListBox();
		private readonly TextBox txtText = new TextBox();
		private readonly Button btnOdeslat = new Button();
		private readonly Button btnZrušit = new Button();

		public SendForm(ref Mapi mapi)
		{
			this.mapi = mapi;

			Text = "Odeslat zprávu";
			ClientSize = new Size(520, 400);
			MinimumSize = new Size(400, 320);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;

			Přidej(new Label { Text = "Komu:", Location = new Point(10, 14), AutoSize = true });
			txtKomu.SetBounds(80, 10, 430, 20);
			Přidej(new Label { Text = "Předmět:", Location = new Point(10, 44), AutoSize = true });
			txtPředmět.SetBounds(80, 40, 430, 20);
			Přidej(new Label { Text = "Přílohy:", Location = new Point(10, 72), AutoSize = true });
			lbPřílohy.SetBounds(80, 70, 430, 46);
			txtText.Multiline = true;
			txtText.ScrollBars = ScrollBars.Vertical;
			txtText.SetBounds(10, 126, 500, 228);
			btnOdeslat.Text = "Odeslat";
			btnOdeslat.SetBounds(334, 364, 85, 26);
			btnZrušit.Text = "Zrušit";
			btnZrušit.DialogResult = DialogResult.Cancel;
			btnZrušit.SetBounds(425, 364, 85, 26);

			txtKomu.Anchor = txtPředmět.Anchor = lbPřílohy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			btnOdeslat.Anchor = btnZrušit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Přidej(txtKomu, txtPředmět, lbPřílohy, txtText, btnOdeslat, btnZrušit);
			CancelButton = btnZrušit;

			txtKomu.Text = String.Join("; ", mapi.Recipients);
			txtPředmět.Text = mapi.Subject;
			txtText.Text = mapi.Body;
			foreach (string příloha in mapi.Attachments)
				lbPřílohy.Items.Add(File.Exists(příloha) ? String.Format("{0} ({1:N0} B)", Path.GetFileName(příloha), new FileInfo(příloha).Length) : Path.GetFileName(příloha));

			btnOdeslat.Click += btnOdeslat_Click;
			FormClosed += SendForm_FormClosed;
		}

		private void Přidej(params Control[] ovládací)
		{
			Controls.AddRange(ovládací);
		}

		private void btnOdeslat_Click(object sender, EventArgs e)
		{
			mapi.Recipients.Clear();
			foreach (string adresa in txtKomu.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
				if (adresa.Trim() != "")
					mapi.AddRecip(adresa.Trim());
			mapi.Subject = txtPředmět.Text;
			mapi.Body = txtText.Text;
			try
			{
				mapi.Send();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Zprávu nelze odeslat: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>Zavřením bez odeslání se zpráva zahodí, aby se přílohy při dalším otevření nehromadily.</summary>
		private void SendForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			mapi.Reset();
		}
	}
}
