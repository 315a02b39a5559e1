namespace AdminCon
{
    partial class fm_SetEmailNotification
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dsData = new System.Data.DataSet();
            this.dtNotification = new System.Data.DataTable();
            this.dcTypZpravy = new System.Data.DataColumn();
            this.dcVlastnikId = new System.Data.DataColumn();
            this.dcEmails = new System.Data.DataColumn();
            this.dcVlastnikLogin = new System.Data.DataColumn();
            this.dtTypyZprav = new System.Data.DataTable();
            this.dcTyp = new System.Data.DataColumn();
            this.dcKod = new System.Data.DataColumn();
            this.dcPopis = new System.Data.DataColumn();
            this.dtLogins = new System.Data.DataTable();
            this.Login = new System.Data.DataColumn();
            this.Jmeno = new System.Data.DataColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.teSMTPServer = new DevExpress.XtraEditors.TextEdit();
            this.teOdesilatel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.teJmeno = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.teHeslo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coldcTypZpravy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposEditTypZpravy = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.coldcVlastnikLogin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reposEditLogin = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.coldcEmails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btOK = new DevExpress.XtraEditors.SimpleButton();
            this.btStorno = new DevExpress.XtraEditors.SimpleButton();
            this.btTestSend = new DevExpress.XtraEditors.SimpleButton();
            this.teSsl = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTypyZprav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLogins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSMTPServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOdesilatel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teJmeno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHeslo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposEditTypZpravy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposEditLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSsl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dsData
            // 
            this.dsData.DataSetName = "NewDataSet";
            this.dsData.Tables.AddRange(new System.Data.DataTable[] {
            this.dtNotification,
            this.dtTypyZprav,
            this.dtLogins});
            // 
            // dtNotification
            // 
            this.dtNotification.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcTypZpravy,
            this.dcVlastnikId,
            this.dcEmails,
            this.dcVlastnikLogin});
            this.dtNotification.TableName = "dtNotification";
            // 
            // dcTypZpravy
            // 
            this.dcTypZpravy.Caption = "dcTypZpravy";
            this.dcTypZpravy.ColumnName = "dcTypZpravy";
            // 
            // dcVlastnikId
            // 
            this.dcVlastnikId.Caption = "dcVlastnikId";
            this.dcVlastnikId.ColumnName = "dcVlastnikId";
            this.dcVlastnikId.DataType = typeof(int);
            // 
            // dcEmails
            // 
            this.dcEmails.Caption = "dcEmails";
            this.dcEmails.ColumnName = "dcEmails";
            // 
            // dcVlastnikLogin
            // 
            this.dcVlastnikLogin.Caption = "dcVlastnikLogin";
            this.dcVlastnikLogin.ColumnName = "dcVlastnikLogin";
            // 
            // dtTypyZprav
            // 
            this.dtTypyZprav.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcTyp,
            this.dcKod,
            this.dcPopis});
            this.dtTypyZprav.TableName = "dtTypyZprav";
            // 
            // dcTyp
            // 
            this.dcTyp.Caption = "dcTyp";
            this.dcTyp.ColumnName = "dcTyp";
            // 
            // dcKod
            // 
            this.dcKod.Caption = "dcKod";
            this.dcKod.ColumnName = "dcKod";
            // 
            // dcPopis
            // 
            this.dcPopis.Caption = "dcPopis";
            this.dcPopis.ColumnName = "dcPopis";
            // 
            // dtLogins
            // 
            this.dtLogins.Columns.AddRange(new System.Data.DataColumn[] {
            this.Login,
            this.Jmeno});
            this.dtLogins.TableName = "dtLogins";
            // 
            // Login
            // 
            this.Login.Caption = "Login";
            this.Login.ColumnName = "Login";
            // 
            // Jmeno
            // 
            this.Jmeno.Caption = "Jmeno";
            this.Jmeno.ColumnName = "Jmeno";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 4);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(90, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "SMTP Server";
            // 
            // teSMTPServer
            // 
            this.teSMTPServer.Location = new System.Drawing.Point(141, 0);
            this.teSMTPServer.Margin = new System.Windows.Forms.Padding(4);
            this.teSMTPServer.Name = "teSMTPServer";
            this.teSMTPServer.Size = new System.Drawing.Size(460, 28);
            this.teSMTPServer.TabIndex = 1;
            // 
            // teOdesilatel
            // 
            this.teOdesilatel.Location = new System.Drawing.Point(141, 75);
            this.teOdesilatel.Margin = new System.Windows.Forms.Padding(4);
            this.teOdesilatel.Name = "teOdesilatel";
            this.teOdesilatel.Size = new System.Drawing.Size(460, 28);
            this.teOdesilatel.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 79);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(69, 19);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Odesílatel";
            // 
            // teJmeno
            // 
            this.teJmeno.Location = new System.Drawing.Point(762, 0);
            this.teJmeno.Margin = new System.Windows.Forms.Padding(4);
            this.teJmeno.Name = "teJmeno";
            this.teJmeno.Size = new System.Drawing.Size(460, 28);
            this.teJmeno.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(692, 4);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(47, 19);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Jméno";
            // 
            // teHeslo
            // 
            this.teHeslo.Location = new System.Drawing.Point(762, 38);
            this.teHeslo.Margin = new System.Windows.Forms.Padding(4);
            this.teHeslo.Name = "teHeslo";
            this.teHeslo.Properties.UseSystemPasswordChar = true;
            this.teHeslo.Size = new System.Drawing.Size(460, 28);
            this.teHeslo.TabIndex = 7;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(692, 42);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 19);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Heslo";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataMember = "dtNotification";
            this.gridControl1.DataSource = this.dsData;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl1.Location = new System.Drawing.Point(2, 126);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposEditLogin,
            this.reposEditTypZpravy});
            this.gridControl1.Size = new System.Drawing.Size(1222, 513);
            this.gridControl1.TabIndex = 8;
            this.gridControl1.UseEmbeddedNavigator = true;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coldcTypZpravy,
            this.coldcVlastnikLogin,
            this.coldcEmails});
            this.gridView1.DetailHeight = 512;
            this.gridView1.FixedLineWidth = 3;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // coldcTypZpravy
            // 
            this.coldcTypZpravy.Caption = "Typ Zprávy";
            this.coldcTypZpravy.ColumnEdit = this.reposEditTypZpravy;
            this.coldcTypZpravy.FieldName = "dcTypZpravy";
            this.coldcTypZpravy.MinWidth = 30;
            this.coldcTypZpravy.Name = "coldcTypZpravy";
            this.coldcTypZpravy.Visible = true;
            this.coldcTypZpravy.VisibleIndex = 0;
            this.coldcTypZpravy.Width = 352;
            // 
            // reposEditTypZpravy
            // 
            this.reposEditTypZpravy.AutoHeight = false;
            this.reposEditTypZpravy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.reposEditTypZpravy.Name = "reposEditTypZpravy";
            this.reposEditTypZpravy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposEditTypZpravy_ButtonClick);
            // 
            // coldcVlastnikLogin
            // 
            this.coldcVlastnikLogin.Caption = "Vlastník login";
            this.coldcVlastnikLogin.ColumnEdit = this.reposEditLogin;
            this.coldcVlastnikLogin.FieldName = "dcVlastnikLogin";
            this.coldcVlastnikLogin.MinWidth = 30;
            this.coldcVlastnikLogin.Name = "coldcVlastnikLogin";
            this.coldcVlastnikLogin.Visible = true;
            this.coldcVlastnikLogin.VisibleIndex = 1;
            this.coldcVlastnikLogin.Width = 159;
            // 
            // reposEditLogin
            // 
            this.reposEditLogin.AutoHeight = false;
            this.reposEditLogin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reposEditLogin.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Login", "Login", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Jmeno", "Jméno", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.reposEditLogin.DataSource = this.dtLogins;
            this.reposEditLogin.DisplayMember = "Login";
            this.reposEditLogin.Name = "reposEditLogin";
            this.reposEditLogin.NullText = "";
            this.reposEditLogin.ValueMember = "Login";
            // 
            // coldcEmails
            // 
            this.coldcEmails.Caption = "Seznam emailů";
            this.coldcEmails.FieldName = "dcEmails";
            this.coldcEmails.MinWidth = 30;
            this.coldcEmails.Name = "coldcEmails";
            this.coldcEmails.Visible = true;
            this.coldcEmails.VisibleIndex = 2;
            this.coldcEmails.Width = 673;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(1089, 656);
            this.btOK.Margin = new System.Windows.Forms.Padding(4);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(116, 34);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "Použít";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btStorno
            // 
            this.btStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btStorno.Location = new System.Drawing.Point(915, 656);
            this.btStorno.Margin = new System.Windows.Forms.Padding(4);
            this.btStorno.Name = "btStorno";
            this.btStorno.Size = new System.Drawing.Size(116, 34);
            this.btStorno.TabIndex = 10;
            this.btStorno.Text = "Storno";
            // 
            // btTestSend
            // 
            this.btTestSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btTestSend.Location = new System.Drawing.Point(18, 656);
            this.btTestSend.Margin = new System.Windows.Forms.Padding(4);
            this.btTestSend.Name = "btTestSend";
            this.btTestSend.Size = new System.Drawing.Size(190, 34);
            this.btTestSend.TabIndex = 11;
            this.btTestSend.Text = "Odeslat testovací email";
            this.btTestSend.Click += new System.EventHandler(this.btTestSend_Click);
            // 
            // teSsl
            // 
            this.teSsl.Location = new System.Drawing.Point(579, 37);
            this.teSsl.Name = "teSsl";
            this.teSsl.Properties.Caption = "";
            this.teSsl.Size = new System.Drawing.Size(29, 29);
            this.teSsl.TabIndex = 12;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 42);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(446, 19);
            this.labelControl5.TabIndex = 13;
            this.labelControl5.Text = "SSL (Secure SMTP over Transport Layer Security) na portu 587";
            // 
            // fm_SetEmailNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1227, 703);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.teSsl);
            this.Controls.Add(this.btTestSend);
            this.Controls.Add(this.btStorno);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.teHeslo);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.teJmeno);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.teOdesilatel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.teSMTPServer);
            this.Controls.Add(this.labelControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fm_SetEmailNotification";
            this.Text = "Nastavení odesílání emailů při přijetí zprávy";
            ((System.ComponentModel.ISupportInitialize)(this.dsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTypyZprav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLogins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSMTPServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOdesilatel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teJmeno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teHeslo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposEditTypZpravy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposEditLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSsl.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Data.DataSet dsData;
        private System.Data.DataTable dtNotification;
        private System.Data.DataColumn dcTypZpravy;
        private System.Data.DataColumn dcVlastnikId;
        private System.Data.DataColumn dcEmails;
        private System.Data.DataTable dtTypyZprav;
        private System.Data.DataColumn dcTyp;
        private System.Data.DataColumn dcKod;
        private System.Data.DataColumn dcPopis;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit teSMTPServer;
        private DevExpress.XtraEditors.TextEdit teOdesilatel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit teJmeno;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit teHeslo;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn coldcTypZpravy;
        private DevExpress.XtraGrid.Columns.GridColumn coldcVlastnikLogin;
        private DevExpress.XtraGrid.Columns.GridColumn coldcEmails;
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.SimpleButton btStorno;
        private System.Data.DataColumn dcVlastnikLogin;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit reposEditLogin;
        private System.Data.DataTable dtLogins;
        private System.Data.DataColumn Login;
        private System.Data.DataColumn Jmeno;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposEditTypZpravy;
        private DevExpress.XtraEditors.SimpleButton btTestSend;
        private DevExpress.XtraEditors.CheckEdit teSsl;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
