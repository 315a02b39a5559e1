/*
 * A fixed-size login dialog that asks for a user name and a masked password; both text fields and
 * both buttons are public, so code outside the form can read or wire them. Entering either field
 * selects its whole text, so typing replaces the old value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZallaDor.Ncts.Klient {
    public class FormLogin : DevExpress.XtraEditors.XtraForm {
        private DevExpress.XtraEditors.LabelControl lblLogin;
        private DevExpress.XtraEditors.LabelControl lblHeslo;
        public DevExpress.XtraEditors.TextEdit txtLogin;
        public DevExpress.XtraEditors.TextEdit txtHeslo;
        /// <summary>
        /// Has no DialogResult, so clicking it or pressing Enter does not close the form by itself;
        /// Storno or Esc returns Cancel.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton btnOK;
        public DevExpress.XtraEditors.SimpleButton btnStorno;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.lblLogin = new DevExpress.XtraEditors.LabelControl();
            this.lblHeslo = new DevExpress.XtraEditors.LabelControl();
            this.txtLogin = new DevExpress.XtraEditors.TextEdit();
            this.txtHeslo = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnStorno = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeslo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLogin
            // 
            this.lblLogin.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblLogin.Appearance.Options.UseForeColor = true;
            this.lblLogin.Location = new System.Drawing.Point(20, 25);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(86, 13);
            this.lblLogin.TabIndex = 0;
            this.lblLogin.Text = "Uživatelské jméno";
            // 
            // lblHeslo
            // 
            this.lblHeslo.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblHeslo.Appearance.Options.UseForeColor = true;
            this.lblHeslo.Location = new System.Drawing.Point(20, 57);
            this.lblHeslo.Name = "lblHeslo";
            this.lblHeslo.Size = new System.Drawing.Size(26, 13);
            this.lblHeslo.TabIndex = 1;
            this.lblHeslo.Text = "Heslo";
            // 
            // txtLogin
            // 
            this.txtLogin.EditValue = "";
            this.txtLogin.Location = new System.Drawing.Point(130, 22);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(100, 20);
            this.txtLogin.TabIndex = 2;
            this.txtLogin.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // txtHeslo
            // 
            this.txtHeslo.EditValue = "";
            this.txtHeslo.Location = new System.Drawing.Point(130, 54);
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.Properties.PasswordChar = '*';
            this.txtHeslo.Size = new System.Drawing.Size(100, 20);
            this.txtHeslo.TabIndex = 3;
            this.txtHeslo.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.Location = new System.Drawing.Point(74, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // btnStorno
            // 
            this.btnStorno.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnStorno.Appearance.Options.UseForeColor = true;
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(155, 86);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 25);
            this.btnStorno.TabIndex = 5;
            this.btnStorno.Text = "Storno";
            // 
            // FormLogin
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnStorno;
            this.ClientSize = new System.Drawing.Size(250, 120);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.lblHeslo);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.txtHeslo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Lilian";
            this.MaximizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Přihlášení do aplikace";
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeslo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Shared Enter handler for both text fields: selecting from 0 over the full length makes
        /// the next keystroke replace the text; an empty field gets length 0 and nothing is
        /// selected.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs ea){
            TextEdit t = (TextEdit)sender;
            t.SelectionStart = 0;
            t.SelectionLength = t.Text.Length;
        }

        public FormLogin()
        {
            InitializeComponent();
        }
    }
}
