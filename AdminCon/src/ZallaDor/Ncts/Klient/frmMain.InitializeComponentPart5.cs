/*
 * Finishes building the main form: sets its remaining controls, timers and window settings, then
 * ends initialization and resumes layout for its panels and editors.
 */
namespace ZallaDor.Ncts.Klient
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Must run after the form's controls are created, since it only configures them.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.label25.Size = new System.Drawing.Size(419, 26);
            this.label25.TabIndex = 1;
            this.label25.Text = "Na této stránce můžete nastavit nebo změnit cestu a heslo k datovému stroji , kter" +
                "ý použije program PostLine pro přístup k aplikačnímu serveru.";
            this.panel23.Appearance.BackColor = System.Drawing.Color.Black;
            this.panel23.Appearance.Options.UseBackColor = true;
            this.panel23.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel23.Location = new System.Drawing.Point(2, 78);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(448, 2);
            this.panel23.TabIndex = 2;
            this.label26.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label26.Appearance.Options.UseFont = true;
            this.label26.Location = new System.Drawing.Point(8, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(229, 15);
            this.label26.TabIndex = 0;
            this.label26.Text = "Nastavení klienta aplikace PostLine";
            // 
            // errorProvider_CS
            // 
            this.errorProvider_CS.ContainerControl = this;
            // 
            // serviceController
            // 
            // Pod Mono ServiceController službu neovládá (vyhodí NotImplementedException); název pak zůstane nenastaven
            // a dotazy na stav služby skončí ve svých větvích catch (aplikační server se hledá jako proces Server98).
            try { this.serviceController.ServiceName = "POSTLINE_AppServer"; } catch (System.NotImplementedException) { }
            // 
            // timer_StavServeru
            // 
            this.timer_StavServeru.Enabled = true;
            this.timer_StavServeru.Interval = 200;
            this.timer_StavServeru.Tick += new System.EventHandler(this.timer_StavServeru_Tick);
            // 
            // timer_UdržováníAppServeru
            // 
            this.timer_UdržováníAppServeru.Interval = 1000;
            this.timer_UdržováníAppServeru.Tick += new System.EventHandler(this.timer_UdržováníAppServeru_Tick);
            // 
            // label41
            // 
            this.label41.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label41.Appearance.Options.UseForeColor = true;
            this.label41.Location = new System.Drawing.Point(180, 111);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(29, 13);
            this.label41.TabIndex = 29;
            this.label41.Text = "Vývoz";
            // 
            // label40
            // 
            this.label40.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label40.Appearance.Options.UseForeColor = true;
            this.label40.Location = new System.Drawing.Point(264, 111);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(66, 13);
            this.label40.TabIndex = 30;
            this.label40.Text = "Vývoz/Výstup";
            // 
            // lblOdeslaniVyvozVystup
            // 
            this.lblOdeslaniVyvozVystup.Location = new System.Drawing.Point(180, 132);
            this.lblOdeslaniVyvozVystup.Name = "lblOdeslaniVyvozVystup";
            this.lblOdeslaniVyvozVystup.Size = new System.Drawing.Size(66, 13);
            this.lblOdeslaniVyvozVystup.TabIndex = 32;
            this.lblOdeslaniVyvozVystup.Text = "Vývoz/Výstup";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(348, 132);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(16, 13);
            this.label36.TabIndex = 34;
            this.label36.Text = "Cizí";
            this.label36.Visible = false;
            // 
            // lblProhlizeniF
            // 
            this.lblProhlizeniF.Location = new System.Drawing.Point(180, 152);
            this.lblProhlizeniF.Name = "lblProhlizeniF";
            this.lblProhlizeniF.Size = new System.Drawing.Size(50, 13);
            this.lblProhlizeniF.TabIndex = 37;
            this.lblProhlizeniF.Text = "Pracoviště";
            // 
            // lblPrevzetiF
            // 
            this.lblPrevzetiF.Location = new System.Drawing.Point(180, 174);
            this.lblPrevzetiF.Name = "lblPrevzetiF";
            this.lblPrevzetiF.Size = new System.Drawing.Size(50, 13);
            this.lblPrevzetiF.TabIndex = 46;
            this.lblPrevzetiF.Text = "Pracoviště";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "AdminCon.chm";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(22, 295);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(123, 13);
            this.labelControl27.TabIndex = 26;
            this.labelControl27.Text = "Přílohy tranzitu vydaného";
            // 
            // buttonEdit_A_TranzitVydanyPrilohy
            // 
            this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_TranzitVydanyPrilohy, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.buttonEdit_A_TranzitVydanyPrilohy.Location = new System.Drawing.Point(22, 310);
            this.buttonEdit_A_TranzitVydanyPrilohy.Name = "buttonEdit_A_TranzitVydanyPrilohy";
            this.buttonEdit_A_TranzitVydanyPrilohy.Size = new System.Drawing.Size(384, 20);
            this.buttonEdit_A_TranzitVydanyPrilohy.TabIndex = 24;
            this.buttonEdit_A_TranzitVydanyPrilohy.Tag = "0";
            this.buttonEdit_A_TranzitVydanyPrilohy.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.buttonEdit_A_TranzitVydanyPrilohy.Leave += new System.EventHandler(this.buttonEdit_A_TranzitVydany_Leave);
            // 
            // button_A_TranzitVydanyPrilohy
            // 
            this.button_A_TranzitVydanyPrilohy.Location = new System.Drawing.Point(409, 310);
            this.button_A_TranzitVydanyPrilohy.Name = "button_A_TranzitVydanyPrilohy";
            this.button_A_TranzitVydanyPrilohy.Size = new System.Drawing.Size(24, 20);
            this.button_A_TranzitVydanyPrilohy.TabIndex = 25;
            this.button_A_TranzitVydanyPrilohy.Text = "...";
            this.button_A_TranzitVydanyPrilohy.Click += new System.EventHandler(this.button_A_TranzitVydanyPrilohy_Click);
            // 
            // frmMain
            // 
            this.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(1320, 1199);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmMain.IconOptions.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frmMain";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PostLine - Administrační konzole";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sbcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdresářeAS)).EndInit();
            this.pnlAdresářeAS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox_A_Van)).EndInit();
            this.groupBox_A_Van.ResumeLayout(false);
            this.groupBox_A_Van.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_FromVan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_ToVan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox_A_Archiv)).EndInit();
            this.groupBox_A_Archiv.ResumeLayout(false);
            this.groupBox_A_Archiv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_TranzitPrijatyPrilohy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_VyvozPrilohy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_A_DanoveOdpovediDovozu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_DovozPrilohy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_DPH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_ArchivChybné.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_ArchivPřijaté.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_ArchivOdeslané.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel14)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl29)).EndInit();
            this.panelControl29.ResumeLayout(false);
            this.panelControl29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSprávaUživatelů)).EndInit();
            this.pnlSprávaUživatelů.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSU_Oprávnění)).EndInit();
            this.pnlSU_Oprávnění.ResumeLayout(false);
            this.scOpravneni.ResumeLayout(false);
            this.scOpravneni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSU_OprávněníInfo)).EndInit();
            this.pnlSU_OprávněníInfo.ResumeLayout(false);
            this.pnlSU_OprávněníInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAplikačníServer)).EndInit();
            this.pnlAplikačníServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.panelControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_AS_PřihlášeníKDS)).EndInit();
            this.panel_AS_PřihlášeníKDS.ResumeLayout(false);
            this.panel_AS_PřihlášeníKDS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_AS_IntegrovanéLogování.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_AS_Jméno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_AS_PřihlášeníKDS_Info)).EndInit();
            this.panel_AS_PřihlášeníKDS_Info.ResumeLayout(false);
            this.panel_AS_PřihlášeníKDS_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_AS_OddělovačButtonů)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel15)).EndInit();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel16)).EndInit();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSprávaCertifikátů)).EndInit();
            this.pnlSprávaCertifikátů.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_SC_Čára)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox_SC_Certifikát)).EndInit();
            this.groupBox_SC_Certifikát.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SC_Certifikát.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel13)).EndInit();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTimeStamper)).EndInit();
            this.pnlTimeStamper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_TS_A_Output.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_TS_A_Input.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl25)).EndInit();
            this.panelControl25.ResumeLayout(false);
            this.panelControl25.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Razítkuj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlKlient)).EndInit();
            this.pnlKlient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox_Ostatní)).EndInit();
            this.groupBox_Ostatní.ResumeLayout(false);
            this.groupBox_Ostatní.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_CMR_NP2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_FormátRazítkaDovoz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_CMR_NP1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_TisknoutRazítkoDovoz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_FormátRazítkaVyvoz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_TisknoutRazítkoVyvoz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_FormátRazítka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_TisknoutRazítko.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox_Přihlášení)).EndInit();
            this.groupBox_Přihlášení.ResumeLayout(false);
            this.groupBox_Přihlášení.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_IntegrovanéLogování.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_K_Jméno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox_K_CestaKDatovémuStroji)).EndInit();
            this.groupBox_K_CestaKDatovémuStroji.ResumeLayout(false);
            this.groupBox_K_CestaKDatovémuStroji.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_K_URLAdresaAplikačníhoServeru.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_K_CestaKDatovémuStroji.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel22)).EndInit();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_CS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_A_TranzitVydanyPrilohy.Properties)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
