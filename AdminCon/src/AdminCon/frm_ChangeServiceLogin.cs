/*
 * Shows and changes the logon account of the application-server Windows service through WMI. On
 * load, the form shows the current StartName; the password is never read. On OK, the form checks
 * the input and calls Win32_Service.Change with only the account and password filled in. WMI
 * exceptions and nonzero return codes are shown in message boxes and keep the dialog open. Only a
 * zero result sets DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AdminCon
{
	/// <summary>
	/// Účet a heslo, pod kterým běží služba aplikačního serveru POSTLINE_AppServer. Změna se zapíše
	/// do konfigurace služby (Win32_Service.Change) a projeví se po restartu služby.
	/// </summary>
	public class frm_ChangeServiceLogin : XtraForm
	{
		private const string NázevSlužby = "POSTLINE_AppServer";

		private LabelControl labelControl_Účet;
		private LabelControl labelControl_Heslo;
		private LabelControl labelControl_HesloZnovu;
		private TextEdit textEdit_Účet;
		private TextEdit textEdit_Heslo;
		private TextEdit textEdit_HesloZnovu;
		private SimpleButton simpleButton_OK;
		private SimpleButton simpleButton_Storno;

		public frm_ChangeServiceLogin()
		{
			InitializeComponent();
		}

		private void frm_ChangeServiceLogin_Load(object sender, EventArgs e)
		{
			try
			{
				// Reading StartName binds to the service, so a missing service or denied access
				// throws here and the account box stays empty.
				using (ManagementObject služba = new ManagementObject("Win32_Service.Name='" + NázevSlužby + "'"))
				{
					textEdit_Účet.Text = Convert.ToString(služba["StartName"]);
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("Nastavení služby " + NázevSlužby + " nelze načíst: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void InitializeComponent()
		{
			this.labelControl_Účet = new LabelControl();
			this.labelControl_Heslo = new LabelControl();
			this.labelControl_HesloZnovu = new LabelControl();
			this.textEdit_Účet = new TextEdit();
			this.textEdit_Heslo = new TextEdit();
			this.textEdit_HesloZnovu = new TextEdit();
			this.simpleButton_OK = new SimpleButton();
			this.simpleButton_Storno = new SimpleButton();
			this.SuspendLayout();

			this.labelControl_Účet.Location = new Point(12, 15);
			this.labelControl_Účet.Text = "Účet (doména\\uživatel):";
			this.labelControl_Heslo.Location = new Point(12, 43);
			this.labelControl_Heslo.Text = "Heslo:";
			this.labelControl_HesloZnovu.Location = new Point(12, 71);
			this.labelControl_HesloZnovu.Text = "Heslo znovu:";
			this.textEdit_Účet.Location = new Point(150, 12);
			this.textEdit_Účet.Size = new Size(200, 20);
			this.textEdit_Účet.TabIndex = 0;
			this.textEdit_Heslo.Location = new Point(150, 40);
			this.textEdit_Heslo.Size = new Size(200, 20);
			this.textEdit_Heslo.Properties.PasswordChar = '*';
			this.textEdit_Heslo.TabIndex = 1;
			this.textEdit_HesloZnovu.Location = new Point(150, 68);
			this.textEdit_HesloZnovu.Size = new Size(200, 20);
			this.textEdit_HesloZnovu.Properties.PasswordChar = '*';
			this.textEdit_HesloZnovu.TabIndex = 2;
			this.simpleButton_OK.Location = new Point(194, 104);
			this.simpleButton_OK.Size = new Size(75, 25);
			this.simpleButton_OK.TabIndex = 3;
			this.simpleButton_OK.Text = "OK";
			this.simpleButton_OK.Click += new EventHandler(this.simpleButton_OK_Click);
			this.simpleButton_Storno.Location = new Point(275, 104);
			this.simpleButton_Storno.Size = new Size(75, 25);
			this.simpleButton_Storno.TabIndex = 4;
			this.simpleButton_Storno.Text = "Storno";
			this.simpleButton_Storno.DialogResult = DialogResult.Cancel;

			this.AcceptButton = this.simpleButton_OK;
			this.CancelButton = this.simpleButton_Storno;
			this.ClientSize = new Size(362, 141);
			this.Controls.AddRange(new Control[] { this.labelControl_Účet, this.labelControl_Heslo, this.labelControl_HesloZnovu,
				this.textEdit_Účet, this.textEdit_Heslo, this.textEdit_HesloZnovu, this.simpleButton_OK, this.simpleButton_Storno });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Účet pro přihlášení služby";
			this.Load += new EventHandler(this.frm_ChangeServiceLogin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
			// The account is trimmed only for this emptiness check and again when it is sent.
			// Surrounding spaces never reach WMI.
			if (textEdit_Účet.Text.Trim() == "")
			{
				XtraMessageBox.Show("Není zadán účet.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				textEdit_Účet.Focus();
				return;
			}
			// An empty password passes when both boxes are empty.
			if (textEdit_Heslo.Text != textEdit_HesloZnovu.Text)
			{
				XtraMessageBox.Show("Hesla se neshodují.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				textEdit_HesloZnovu.Focus();
				return;
			}

			uint výsledek;
			try
			{
				using (ManagementObject služba = new ManagementObject("Win32_Service.Name='" + NázevSlužby + "'"))
				{
					// Win32_Service.Change: DisplayName, PathName, ServiceType, ErrorControl, StartMode,
					// DesktopInteract, StartName, StartPassword, LoadOrderGroup, LoadOrderGroupDependencies,
					// ServiceDependencies; null ponechává hodnotu beze změny.
					object[] parametry = new object[] { null, null, null, null, null, null, textEdit_Účet.Text.Trim(), textEdit_Heslo.Text, null, null, null };
					// InvokeMethod returns the method's ReturnValue as a boxed object, which is
					// converted to uint for the check below.
					výsledek = Convert.ToUInt32(služba.InvokeMethod("Change", parametry));
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("Účet služby " + NázevSlužby + " nelze změnit: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Zero means success. Any other code is shown as a raw number without translation.
			if (výsledek != 0)
			{
				XtraMessageBox.Show(String.Format("Účet služby {0} nebyl změněn (Win32_Service.Change vrátila kód {1}).", NázevSlužby, výsledek), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			XtraMessageBox.Show("Účet služby byl změněn. Změna se projeví po restartu služby.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
		}
	}
}
