/*
 * Lays out the archive-folder settings group, a header panel, a hidden panel and the user list
 * with its permission area.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using System.Management;
using ZallaDor.Framework.Win;


namespace ZallaDor.Ncts.Klient
{
    public partial class frmMain : XtraForm
    {
        /// <summary>
        /// Every archive path field sends TextChanged to buttonEdit_A_Changed and also has its own
        /// Leave handler.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // button_A_Uložit
            this.button_A_Uložit.Name = "button_A_Uložit";
            this.button_A_Uložit.Size = new System.Drawing.Size(75, 24);
            this.button_A_Uložit.TabIndex = 2;
            this.button_A_Uložit.Text = "&Uložit";
            this.button_A_Uložit.Click += new System.EventHandler(this.button_A_Save_Click);

            // groupBox_A_Archiv
            this.groupBox_A_Archiv.Appearance.BackColor = SystemColors.Control;
            this.groupBox_A_Archiv.Appearance.ForeColor = SystemColors.ControlText;
            this.groupBox_A_Archiv.Appearance.Options.UseBackColor = true;
            this.groupBox_A_Archiv.Appearance.Options.UseForeColor = true;
            this.groupBox_A_Archiv.Controls.Add(this.labelControl27);
            this.groupBox_A_Archiv.Controls.Add(this.buttonEdit_A_TranzitVydanyPrilohy);
            this.groupBox_A_Archiv.Controls.Add(this.button_A_TranzitVydanyPrilohy);
            this.groupBox_A_Archiv.Controls.Add(this.labelControl5);
            this.groupBox_A_Archiv.Controls.Add(this.buttonEdit_A_TranzitPrijatyPrilohy);
            this.groupBox_A_Archiv.Controls.Add(this.button_A_TranzitPrijatyPrilohy);
            this.groupBox_A_Archiv.Controls.Add(this.labelControl20);
            this.groupBox_A_Archiv.Controls.Add(this.buttonEdit_A_VyvozPrilohy);
            this.groupBox_A_Archiv.Controls.Add(this.button_A_VyvozPrilohy);
            this.groupBox_A_Archiv.Controls.Add(this.labelControl10);
            this.groupBox_A_Archiv.Controls.Add(this.textEdit_A_DanoveOdpovediDovozu);
            this.groupBox_A_Archiv.Controls.Add(this.simpleButton_A_DanoveOdpovediDovozu);
            this.groupBox_A_Archiv.Controls.Add(this.labelControl7);
            this.groupBox_A_Archiv.Controls.Add(this.buttonEdit_A_DovozPrilohy);
            this.groupBox_A_Archiv.Controls.Add(this.labelControl6);
            this.groupBox_A_Archiv.Controls.Add(this.button_A_DovozPrilohy);
            this.groupBox_A_Archiv.Controls.Add(this.buttonEdit_A_DPH);
            this.groupBox_A_Archiv.Controls.Add(this.button10);
            this.groupBox_A_Archiv.Controls.Add(this.button5);
            this.groupBox_A_Archiv.Controls.Add(this.button4);
            this.groupBox_A_Archiv.Controls.Add(this.buttonEdit_A_ArchivChybné);
            this.groupBox_A_Archiv.Controls.Add(this.label24);
            this.groupBox_A_Archiv.Controls.Add(this.buttonEdit_A_ArchivPřijaté);
            this.groupBox_A_Archiv.Controls.Add(this.label23);
            this.groupBox_A_Archiv.Controls.Add(this.buttonEdit_A_ArchivOdeslané);
            this.groupBox_A_Archiv.Controls.Add(this.label22);
            this.groupBox_A_Archiv.Controls.Add(this.button3);
            this.errorProvider_CS.SetIconAlignment(this.groupBox_A_Archiv, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider_CS.SetIconPadding(this.groupBox_A_Archiv, 4);
            this.groupBox_A_Archiv.Location = new System.Drawing.Point(11, 205);
            this.groupBox_A_Archiv.Name = "groupBox_A_Archiv";
            this.groupBox_A_Archiv.Size = new System.Drawing.Size(440, 385);
            this.groupBox_A_Archiv.TabIndex = 1;
            this.groupBox_A_Archiv.Text = "Adresáře pro archivaci zpráv";
            // labelControl5
            this.labelControl5.Location = new System.Drawing.Point(24, 255);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(118, 13);
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "Přílohy tranzitu přijatého";
            // buttonEdit_A_TranzitPrijatyPrilohy
            this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_TranzitPrijatyPrilohy, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.buttonEdit_A_TranzitPrijatyPrilohy.Location = new System.Drawing.Point(24, 270);
            this.buttonEdit_A_TranzitPrijatyPrilohy.Name = "buttonEdit_A_TranzitPrijatyPrilohy";
            this.buttonEdit_A_TranzitPrijatyPrilohy.Size = new System.Drawing.Size(384, 20);
            this.buttonEdit_A_TranzitPrijatyPrilohy.TabIndex = 21;
            this.buttonEdit_A_TranzitPrijatyPrilohy.Tag = "0";
            this.buttonEdit_A_TranzitPrijatyPrilohy.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.buttonEdit_A_TranzitPrijatyPrilohy.Leave += new System.EventHandler(this.buttonEdit_A_TranzitPrijaty_Leave);
            // button_A_TranzitPrijatyPrilohy
            this.button_A_TranzitPrijatyPrilohy.Location = new System.Drawing.Point(411, 270);
            this.button_A_TranzitPrijatyPrilohy.Name = "button_A_TranzitPrijatyPrilohy";
            this.button_A_TranzitPrijatyPrilohy.Size = new System.Drawing.Size(24, 20);
            this.button_A_TranzitPrijatyPrilohy.TabIndex = 22;
            this.button_A_TranzitPrijatyPrilohy.Text = "...";
            this.button_A_TranzitPrijatyPrilohy.Click += new System.EventHandler(this.button_A_TranzitPrijatyPrilohy_Click);
            // labelControl20
            this.labelControl20.Location = new System.Drawing.Point(23, 215);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(70, 13);
            this.labelControl20.TabIndex = 20;
            this.labelControl20.Text = "Přílohy vývozu";
            // buttonEdit_A_VyvozPrilohy
            this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_VyvozPrilohy, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.buttonEdit_A_VyvozPrilohy.Location = new System.Drawing.Point(23, 230);
            this.buttonEdit_A_VyvozPrilohy.Name = "buttonEdit_A_VyvozPrilohy";
            this.buttonEdit_A_VyvozPrilohy.Size = new System.Drawing.Size(384, 20);
            this.buttonEdit_A_VyvozPrilohy.TabIndex = 10;
            this.buttonEdit_A_VyvozPrilohy.Tag = "0";
            this.buttonEdit_A_VyvozPrilohy.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.buttonEdit_A_VyvozPrilohy.Leave += new System.EventHandler(this.buttonEdit_A_VyvozPrilohy_Leave);
            // button_A_VyvozPrilohy
            this.button_A_VyvozPrilohy.Location = new System.Drawing.Point(410, 230);
            this.button_A_VyvozPrilohy.Name = "button_A_VyvozPrilohy";
            this.button_A_VyvozPrilohy.Size = new System.Drawing.Size(24, 20);
            this.button_A_VyvozPrilohy.TabIndex = 11;
            this.button_A_VyvozPrilohy.Text = "...";
            this.button_A_VyvozPrilohy.Click += new System.EventHandler(this.button_A_VyvozPrilohy_Click);
            // labelControl10
            this.labelControl10.Location = new System.Drawing.Point(22, 336);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(122, 13);
            this.labelControl10.TabIndex = 17;
            this.labelControl10.Text = "Daňové odpovědi dovozu";
            // textEdit_A_DanoveOdpovediDovozu
            this.errorProvider_CS.SetIconAlignment(this.textEdit_A_DanoveOdpovediDovozu, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.textEdit_A_DanoveOdpovediDovozu.Location = new System.Drawing.Point(22, 351);
            this.textEdit_A_DanoveOdpovediDovozu.Name = "textEdit_A_DanoveOdpovediDovozu";
            this.textEdit_A_DanoveOdpovediDovozu.Size = new System.Drawing.Size(384, 20);
            this.textEdit_A_DanoveOdpovediDovozu.TabIndex = 12;
            this.textEdit_A_DanoveOdpovediDovozu.Tag = "0";
            this.textEdit_A_DanoveOdpovediDovozu.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.textEdit_A_DanoveOdpovediDovozu.Leave += new System.EventHandler(this.textEdit_A_DanoveOdpovediDovozu_Leave);
            // simpleButton_A_DanoveOdpovediDovozu
            this.simpleButton_A_DanoveOdpovediDovozu.Location = new System.Drawing.Point(409, 351);
            this.simpleButton_A_DanoveOdpovediDovozu.Name = "simpleButton_A_DanoveOdpovediDovozu";
            this.simpleButton_A_DanoveOdpovediDovozu.Size = new System.Drawing.Size(24, 20);
            this.simpleButton_A_DanoveOdpovediDovozu.TabIndex = 13;
            this.simpleButton_A_DanoveOdpovediDovozu.Text = "...";
            this.simpleButton_A_DanoveOdpovediDovozu.Click += new System.EventHandler(this.simpleButton_A_DanoveOdpovediDovozu_Click);
            // labelControl7
            this.labelControl7.Location = new System.Drawing.Point(23, 177);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(70, 13);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "Přílohy dovozu";
            // buttonEdit_A_DovozPrilohy
            this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_DovozPrilohy, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.buttonEdit_A_DovozPrilohy.Location = new System.Drawing.Point(23, 192);
            this.buttonEdit_A_DovozPrilohy.Name = "buttonEdit_A_DovozPrilohy";
            this.buttonEdit_A_DovozPrilohy.Size = new System.Drawing.Size(384, 20);
            this.buttonEdit_A_DovozPrilohy.TabIndex = 8;
            this.buttonEdit_A_DovozPrilohy.Tag = "0";
            this.buttonEdit_A_DovozPrilohy.EditValueChanged += new System.EventHandler(this.buttonEdit_A_DovozPrilohy_EditValueChanged);
            this.buttonEdit_A_DovozPrilohy.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.buttonEdit_A_DovozPrilohy.Leave += new System.EventHandler(this.buttonEdit_A_DovozPrilohy_Leave);
            // labelControl6
            this.labelControl6.Location = new System.Drawing.Point(23, 140);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(104, 13);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "Zprávy o vrácení DPH";
            // button_A_DovozPrilohy
            this.button_A_DovozPrilohy.Location = new System.Drawing.Point(410, 193);
            this.button_A_DovozPrilohy.Name = "button_A_DovozPrilohy";
            this.button_A_DovozPrilohy.Size = new System.Drawing.Size(24, 20);
            this.button_A_DovozPrilohy.TabIndex = 9;
            this.button_A_DovozPrilohy.Text = "...";
            this.button_A_DovozPrilohy.Click += new System.EventHandler(this.button_A_DovozPrilohy_Click);
            // buttonEdit_A_DPH
            this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_DPH, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.buttonEdit_A_DPH.Location = new System.Drawing.Point(23, 155);
            this.buttonEdit_A_DPH.Name = "buttonEdit_A_DPH";
            this.buttonEdit_A_DPH.Size = new System.Drawing.Size(384, 20);
            this.buttonEdit_A_DPH.TabIndex = 6;
            this.buttonEdit_A_DPH.Tag = "0";
            this.buttonEdit_A_DPH.EditValueChanged += new System.EventHandler(this.buttonEdit_A_DPH_EditValueChanged);
            this.buttonEdit_A_DPH.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.buttonEdit_A_DPH.Leave += new System.EventHandler(this.buttonEdit_A_DPH_Leave);
            // button10
            this.button10.Location = new System.Drawing.Point(410, 155);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(24, 20);
            this.button10.TabIndex = 7;
            this.button10.Text = "...";
            this.button10.Click += new System.EventHandler(this.buttonEdit_A_DPH_ButtonClick);
            // button5
            this.button5.Location = new System.Drawing.Point(410, 118);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(24, 20);
            this.button5.TabIndex = 5;
            this.button5.Text = "...";
            this.button5.Click += new System.EventHandler(this.buttonEdit_A_ArchivChybné_ButtonClick);
            // button4
            this.button4.Location = new System.Drawing.Point(410, 81);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(24, 20);
            this.button4.TabIndex = 3;
            this.button4.Text = "...";
            this.button4.Click += new System.EventHandler(this.buttonEdit_A_ArchivPřijaté_ButtonClick);
            // buttonEdit_A_ArchivChybné
            this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_ArchivChybné, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.buttonEdit_A_ArchivChybné.Location = new System.Drawing.Point(23, 118);
            this.buttonEdit_A_ArchivChybné.Name = "buttonEdit_A_ArchivChybné";
            this.buttonEdit_A_ArchivChybné.Size = new System.Drawing.Size(384, 20);
            this.buttonEdit_A_ArchivChybné.TabIndex = 4;
            this.buttonEdit_A_ArchivChybné.Tag = "4";
            this.buttonEdit_A_ArchivChybné.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.buttonEdit_A_ArchivChybné.Leave += new System.EventHandler(this.buttonEdit_A_ArchivChybné_Leave);
            // label24
            this.label24.Location = new System.Drawing.Point(23, 103);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(73, 13);
            this.label24.TabIndex = 7;
            this.label24.Text = "Chybné zprávy";
            // buttonEdit_A_ArchivPřijaté
            this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_ArchivPřijaté, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.buttonEdit_A_ArchivPřijaté.Location = new System.Drawing.Point(23, 81);
            this.buttonEdit_A_ArchivPřijaté.Name = "buttonEdit_A_ArchivPřijaté";
            this.buttonEdit_A_ArchivPřijaté.Size = new System.Drawing.Size(384, 20);
            this.buttonEdit_A_ArchivPřijaté.TabIndex = 2;
            this.buttonEdit_A_ArchivPřijaté.Tag = "3";
            this.buttonEdit_A_ArchivPřijaté.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.buttonEdit_A_ArchivPřijaté.Leave += new System.EventHandler(this.buttonEdit_A_ArchivPřijaté_Leave);
            // label23
            this.label23.Location = new System.Drawing.Point(23, 64);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(67, 13);
            this.label23.TabIndex = 5;
            this.label23.Text = "Přijaté zprávy";
            // buttonEdit_A_ArchivOdeslané
            this.errorProvider_CS.SetIconAlignment(this.buttonEdit_A_ArchivOdeslané, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.buttonEdit_A_ArchivOdeslané.Location = new System.Drawing.Point(23, 42);
            this.buttonEdit_A_ArchivOdeslané.Name = "buttonEdit_A_ArchivOdeslané";
            this.buttonEdit_A_ArchivOdeslané.Size = new System.Drawing.Size(384, 20);
            this.buttonEdit_A_ArchivOdeslané.TabIndex = 0;
            this.buttonEdit_A_ArchivOdeslané.Tag = "2";
            this.buttonEdit_A_ArchivOdeslané.TextChanged += new System.EventHandler(this.buttonEdit_A_Changed);
            this.buttonEdit_A_ArchivOdeslané.Leave += new System.EventHandler(this.buttonEdit_A_ArchivOdeslané_Leave);
            // label22
            this.label22.Location = new System.Drawing.Point(23, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(81, 13);
            this.label22.TabIndex = 3;
            this.label22.Text = "Odeslané zprávy";
            // button3
            this.button3.Location = new System.Drawing.Point(410, 42);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 20);
            this.button3.TabIndex = 1;
            this.button3.Text = "...";
            this.button3.Click += new System.EventHandler(this.buttonEdit_A_ArchivOdeslané_ButtonClick);
            // panel14
            this.panel14.Appearance.BackColor = Color.White;
            this.panel14.Appearance.Options.UseBackColor = true;
            this.panel14.Controls.Add(this.label1);
            this.panel14.Controls.Add(this.panel20);
            this.panel14.Controls.Add(this.label2);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(2, 2);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(455, 73);
            this.panel14.TabIndex = 4;
            // label1
            this.label1.Location = new System.Drawing.Point(25, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(405, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Na této stránce můžete nastavit nebo změnit pracovní adresáře aplikačního serveru" +
                ".";
            // panel20
            this.panel20.Appearance.BackColor = Color.Black;
            this.panel20.Appearance.Options.UseBackColor = true;
            this.panel20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel20.Location = new System.Drawing.Point(2, 69);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(451, 2);
            this.panel20.TabIndex = 2;
            // label2
            this.label2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Location = new System.Drawing.Point(8, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Adresáře aplikačního serveru";
            // panelControl29
            this.panelControl29.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelControl29.Appearance.BackColor = Color.White;
            this.panelControl29.Appearance.Options.UseBackColor = true;
            this.panelControl29.Controls.Add(this.lblIPrevzetiIP);
            this.panelControl29.Controls.Add(this.lblIPrevzetiIF);
            this.panelControl29.Controls.Add(this.panelControl18);
            this.panelControl29.Controls.Add(this.labelControl26);
            this.panelControl29.Controls.Add(this.panelControl19);
            this.panelControl29.Controls.Add(this.lblIProhlizeniIP);
            this.panelControl29.Controls.Add(this.lblIProhlizeniIF);
            this.panelControl29.Controls.Add(this.lblIOdeslaniIntrastatCizí);
            this.panelControl29.Controls.Add(this.lblIOdeslaniIntrastat);
            this.panelControl29.Controls.Add(this.labelControl33);
            this.panelControl29.Controls.Add(this.panelControl21);
            this.panelControl29.Controls.Add(this.panelControl22);
            this.panelControl29.Controls.Add(this.panelControl27);
            this.panelControl29.Controls.Add(this.labelControl39);
            this.panelControl29.Controls.Add(this.panelControl28);
            this.panelControl29.Controls.Add(this.panelControl30);
            this.panelControl29.Controls.Add(this.labelControl24);
            this.panelControl29.Location = new System.Drawing.Point(591, 591);
            this.panelControl29.Name = "panelControl29";
            this.panelControl29.Size = new System.Drawing.Size(452, 268);
            this.panelControl29.TabIndex = 14;
            this.panelControl29.Visible = false;
            // lblIPrevzetiIP
            this.lblIPrevzetiIP.Location = new System.Drawing.Point(171, 90);
            this.lblIPrevzetiIP.Name = "lblIPrevzetiIP";
            this.lblIPrevzetiIP.Size = new System.Drawing.Size(50, 13);
            this.lblIPrevzetiIP.TabIndex = 209;
            this.lblIPrevzetiIP.Text = "Pracoviště";
            // lblIPrevzetiIF
            this.lblIPrevzetiIF.Location = new System.Drawing.Point(255, 90);
            this.lblIPrevzetiIF.Name = "lblIPrevzetiIF";
            this.lblIPrevzetiIF.Size = new System.Drawing.Size(26, 13);
            this.lblIPrevzetiIF.TabIndex = 208;
            this.lblIPrevzetiIF.Text = "Firmy";
            // panelControl18
            this.panelControl18.Location = new System.Drawing.Point(151, 87);
            this.panelControl18.Name = "panelControl18";
            this.panelControl18.Size = new System.Drawing.Size(292, 22);
            this.panelControl18.TabIndex = 210;
            // labelControl26
            this.labelControl26.Location = new System.Drawing.Point(16, 90);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(126, 13);
            this.labelControl26.TabIndex = 207;
            this.labelControl26.Text = "Převzetí Intrastat v rámci:";
            // panelControl19
            this.panelControl19.Location = new System.Drawing.Point(9, 87);
            this.panelControl19.Name = "panelControl19";
            this.panelControl19.Size = new System.Drawing.Size(141, 22);
            this.panelControl19.TabIndex = 211;
            // lblIProhlizeniIP
            this.lblIProhlizeniIP.Location = new System.Drawing.Point(171, 67);
            this.lblIProhlizeniIP.Name = "lblIProhlizeniIP";
            this.lblIProhlizeniIP.Size = new System.Drawing.Size(50, 13);
            this.lblIProhlizeniIP.TabIndex = 202;
            this.lblIProhlizeniIP.Text = "Pracoviště";
            // lblIProhlizeniIF
            this.lblIProhlizeniIF.Location = new System.Drawing.Point(255, 67);
            this.lblIProhlizeniIF.Name = "lblIProhlizeniIF";
            this.lblIProhlizeniIF.Size = new System.Drawing.Size(26, 13);
            this.lblIProhlizeniIF.TabIndex = 201;
            this.lblIProhlizeniIF.Text = "Firmy";
            // lblIOdeslaniIntrastatCizí
            this.lblIOdeslaniIntrastatCizí.Location = new System.Drawing.Point(255, 45);
            this.lblIOdeslaniIntrastatCizí.Name = "lblIOdeslaniIntrastatCizí";
            this.lblIOdeslaniIntrastatCizí.Size = new System.Drawing.Size(17, 13);
            this.lblIOdeslaniIntrastatCizí.TabIndex = 199;
            this.lblIOdeslaniIntrastatCizí.Text = "Cizí";
            // lblIOdeslaniIntrastat
            this.lblIOdeslaniIntrastat.Location = new System.Drawing.Point(171, 45);
            this.lblIOdeslaniIntrastat.Name = "lblIOdeslaniIntrastat";
            this.lblIOdeslaniIntrastat.Size = new System.Drawing.Size(43, 13);
            this.lblIOdeslaniIntrastat.TabIndex = 198;
            this.lblIOdeslaniIntrastat.Text = "Intrastat";
            // labelControl33
            this.labelControl33.Location = new System.Drawing.Point(16, 45);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(91, 13);
            this.labelControl33.TabIndex = 197;
            this.labelControl33.Text = "Odeslání Intrastat:";
            // panelControl21
            this.panelControl21.Location = new System.Drawing.Point(151, 42);
            this.panelControl21.Name = "panelControl21";
            this.panelControl21.Size = new System.Drawing.Size(292, 21);
            this.panelControl21.TabIndex = 203;
            // panelControl22
            this.panelControl22.Location = new System.Drawing.Point(151, 65);
            this.panelControl22.Name = "panelControl22";
            this.panelControl22.Size = new System.Drawing.Size(292, 21);
            this.panelControl22.TabIndex = 204;
            // panelControl27
            this.panelControl27.Location = new System.Drawing.Point(9, 42);
            this.panelControl27.Name = "panelControl27";
            this.panelControl27.Size = new System.Drawing.Size(141, 21);
            this.panelControl27.TabIndex = 205;
            // labelControl39
            this.labelControl39.Location = new System.Drawing.Point(16, 67);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(132, 13);
            this.labelControl39.TabIndex = 200;
            this.labelControl39.Text = "Prohlížení Intrastat v rámci:";
            // panelControl28
            this.panelControl28.Location = new System.Drawing.Point(9, 65);
            this.panelControl28.Name = "panelControl28";
            this.panelControl28.Size = new System.Drawing.Size(141, 21);
            this.panelControl28.TabIndex = 206;
            // panelControl30
            this.panelControl30.Appearance.BackColor = Color.Black;
            this.panelControl30.Appearance.Options.UseBackColor = true;
            this.panelControl30.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl30.Location = new System.Drawing.Point(2, 264);
            this.panelControl30.Name = "panelControl30";
            this.panelControl30.Size = new System.Drawing.Size(448, 2);
            this.panelControl30.TabIndex = 2;
            // labelControl24
            this.labelControl24.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl24.Appearance.Options.UseFont = true;
            this.labelControl24.Location = new System.Drawing.Point(8, 9);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(298, 15);
            this.labelControl24.TabIndex = 0;
            this.labelControl24.Text = "Dočasné úložiště pro nevyužívané komponenty";
            // pnlSprávaUživatelů
            this.pnlSprávaUživatelů.Controls.Add(this.lvUživatelé);
            this.pnlSprávaUživatelů.Controls.Add(this.splitterControl1);
            this.pnlSprávaUživatelů.Controls.Add(this.pnlSU_Oprávnění);
            this.pnlSprávaUživatelů.Location = new System.Drawing.Point(0, 6);
            this.pnlSprávaUživatelů.Name = "pnlSprávaUživatelů";
            this.pnlSprávaUživatelů.Size = new System.Drawing.Size(542, 809);
            this.pnlSprávaUživatelů.TabIndex = 0;
            this.pnlSprávaUživatelů.Visible = false;
            // lvUživatelé
            this.lvUživatelé.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvUživatelé.Columns.AddRange(new ColumnHeader[] {
                                this.chJmeno,
                                this.chLogin,
                                this.chPracoviste});
            this.lvUživatelé.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUživatelé.FullRowSelect = true;
            this.lvUživatelé.GridLines = true;
            this.lvUživatelé.HideSelection = false;
            this.lvUživatelé.LabelWrap = false;
            this.lvUživatelé.Location = new System.Drawing.Point(2, 2);
            this.lvUživatelé.MultiSelect = false;
            this.lvUživatelé.Name = "lvUživatelé";
            this.lvUživatelé.Size = new System.Drawing.Size(538, 290);
            this.lvUživatelé.Sorting = SortOrder.Ascending;
            this.lvUživatelé.TabIndex = 1;
            this.lvUživatelé.UseCompatibleStateImageBehavior = false;
            this.lvUživatelé.View = System.Windows.Forms.View.Details;
            this.lvUživatelé.ColumnClick += new ColumnClickEventHandler(this.lvUživatelé_ColumnClick);
            this.lvUživatelé.SelectedIndexChanged += new System.EventHandler(this.lvUživatelé_SelectedIndexChanged);
            this.lvUživatelé.DoubleClick += new System.EventHandler(this.lvUživatelé_DoubleClick);
            this.lvUživatelé.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvUživatelé_KeyPress);
            this.lvUživatelé.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvUživatelé_KeyUp);
            // chJmeno
            this.chJmeno.Text = "Příjmení a jméno";
            this.chJmeno.Width = 156;
            // chLogin
            this.chLogin.Text = "Login";
            this.chLogin.Width = 125;
            // chPracoviste
            this.chPracoviste.Text = "Pracoviště";
            this.chPracoviste.Width = 145;
            // splitterControl1
            this.splitterControl1.Appearance.BackColor = Color.White;
            this.splitterControl1.Appearance.Options.UseBackColor = true;
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl1.Location = new System.Drawing.Point(2, 292);
            this.splitterControl1.Margin = new System.Windows.Forms.Padding(1);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(538, 10);
            this.splitterControl1.TabIndex = 2;
            this.splitterControl1.TabStop = false;
            // pnlSU_Oprávnění
            this.pnlSU_Oprávnění.Appearance.BackColor = SystemColors.Control;
            this.pnlSU_Oprávnění.Appearance.Options.UseBackColor = true;
            this.pnlSU_Oprávnění.Controls.Add(this.scOpravneni);
            this.pnlSU_Oprávnění.Controls.Add(this.pnlSU_OprávněníInfo);
            this.pnlSU_Oprávnění.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSU_Oprávnění.Location = new System.Drawing.Point(2, 302);
            this.pnlSU_Oprávnění.Name = "pnlSU_Oprávnění";
            this.pnlSU_Oprávnění.Size = new System.Drawing.Size(538, 505);
            this.pnlSU_Oprávnění.TabIndex = 0;
            // scOpravneni
            this.scOpravneni.Controls.Add(this.lblITvorbaIntrastat);
            this.scOpravneni.Controls.Add(this.labelControl38);
            this.scOpravneni.Controls.Add(this.panelControl20);
            this.scOpravneni.Controls.Add(this.panelControl23);
            this.scOpravneni.Controls.Add(this.lblPrevzetiZP);
            this.scOpravneni.Controls.Add(this.lblPrevzetiZF);
            this.scOpravneni.Controls.Add(this.panelControl10);
            this.scOpravneni.Controls.Add(this.labelControl19);
            this.scOpravneni.Controls.Add(this.panelControl11);
            this.scOpravneni.Controls.Add(this.lblProhlizeniZP);
            this.scOpravneni.Controls.Add(this.lblProhlizeniZF);
            this.scOpravneni.Controls.Add(this.lblOZRegistrace);
            this.scOpravneni.Controls.Add(this.lblOZDotaz);
            this.scOpravneni.Controls.Add(this.labelControl25);
            this.scOpravneni.Controls.Add(this.lblVZRegistrace);
            this.scOpravneni.Controls.Add(this.lblVZDotaz);
            this.scOpravneni.Controls.Add(this.labelControl28);
            this.scOpravneni.Controls.Add(this.panelControl12);
            this.scOpravneni.Controls.Add(this.panelControl13);
            this.scOpravneni.Controls.Add(this.panelControl14);
            this.scOpravneni.Controls.Add(this.panelControl15);
            this.scOpravneni.Controls.Add(this.panelControl16);
            this.scOpravneni.Controls.Add(this.labelControl29);
            this.scOpravneni.Controls.Add(this.panelControl17);
            this.scOpravneni.Controls.Add(this.lblOPrevzetiDP);
            this.scOpravneni.Controls.Add(this.lblOPrevzetiDF);
            this.scOpravneni.Controls.Add(this.panelControl1);
            this.scOpravneni.Controls.Add(this.labelControl3);
            this.scOpravneni.Controls.Add(this.panelControl2);
            this.scOpravneni.Controls.Add(this.lblOProhlizeniDP);
            this.scOpravneni.Controls.Add(this.lblOProhlizeniDF);
            this.scOpravneni.Controls.Add(this.lblOOdeslaniDovozCizí);
            this.scOpravneni.Controls.Add(this.lblOOdeslaniDovoz);
            this.scOpravneni.Controls.Add(this.labelControl8);
            this.scOpravneni.Controls.Add(this.labelControl9);
            this.scOpravneni.Controls.Add(this.lblOTvorbaDovoz);
            this.scOpravneni.Controls.Add(this.labelControl11);
            this.scOpravneni.Controls.Add(this.panelControl3);
            this.scOpravneni.Controls.Add(this.panelControl4);
            this.scOpravneni.Controls.Add(this.panelControl5);
            this.scOpravneni.Controls.Add(this.panelControl6);
            this.scOpravneni.Controls.Add(this.panelControl7);
            this.scOpravneni.Controls.Add(this.labelControl12);
            this.scOpravneni.Controls.Add(this.panelControl8);
            this.scOpravneni.Controls.Add(this.lblPrevzetiP);
            this.scOpravneni.Controls.Add(this.label32);
            this.scOpravneni.Controls.Add(this.panel11);
            this.scOpravneni.Controls.Add(this.label33);
            this.scOpravneni.Controls.Add(this.panel18);
            this.scOpravneni.Controls.Add(this.lblProhlizeniP);
            this.scOpravneni.Controls.Add(this.label35);
            this.scOpravneni.Controls.Add(this.lblVyvozCizi);
            this.scOpravneni.Controls.Add(this.label37);
            this.scOpravneni.Controls.Add(this.lblOdeslaniVyvoz);
            this.scOpravneni.Controls.Add(this.label39);
            this.scOpravneni.Controls.Add(this.lblTvorbaVyvozVystup);
            this.scOpravneni.Controls.Add(this.lblTvorbaVyvoz);
            this.scOpravneni.Controls.Add(this.label42);
            this.scOpravneni.Controls.Add(this.panel21);
            this.scOpravneni.Controls.Add(this.panel25);
            this.scOpravneni.Controls.Add(this.panel26);
            this.scOpravneni.Controls.Add(this.panel27);
            this.scOpravneni.Controls.Add(this.panel28);
            this.scOpravneni.Controls.Add(this.label43);
            this.scOpravneni.Controls.Add(this.panel29);
            this.scOpravneni.Controls.Add(this.lblOPracoviště);
            this.scOpravneni.Controls.Add(this.lblOFirma);
            this.scOpravneni.Controls.Add(this.panel8);
            this.scOpravneni.Controls.Add(this.label3);
            this.scOpravneni.Controls.Add(this.panel9);
            this.scOpravneni.Controls.Add(this.label10);
            this.scOpravneni.Controls.Add(this.lblPPracoviště);
            this.scOpravneni.Controls.Add(this.lblPFirma);
            this.scOpravneni.Controls.Add(this.lblOCizí);
            this.scOpravneni.Controls.Add(this.lblOVydané);
            this.scOpravneni.Controls.Add(this.lblOPřijaté);
            this.scOpravneni.Controls.Add(this.label5);
            this.scOpravneni.Controls.Add(this.lblVVydané);
            this.scOpravneni.Controls.Add(this.lblVPřijaté);
            this.scOpravneni.Controls.Add(this.lblOAdmin);
            this.scOpravneni.Controls.Add(this.lblOPřihlášení);
            this.scOpravneni.Controls.Add(this.lblOAdministrátor);
            this.scOpravneni.Controls.Add(this.pnlSU);
            this.scOpravneni.Controls.Add(this.panel2);
            this.scOpravneni.Controls.Add(this.panel3);
            this.scOpravneni.Controls.Add(this.panel4);
            this.scOpravneni.Controls.Add(this.panel5);
            this.scOpravneni.Controls.Add(this.panel6);
            this.scOpravneni.Controls.Add(this.panel7);
            this.scOpravneni.Controls.Add(this.label9);
            this.scOpravneni.Controls.Add(this.panel1);
            this.scOpravneni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scOpravneni.Location = new System.Drawing.Point(2, 24);
            this.scOpravneni.Name = "scOpravneni";
            this.scOpravneni.Size = new System.Drawing.Size(534, 479);
            this.scOpravneni.TabIndex = 1;
            // lblITvorbaIntrastat
            this.lblITvorbaIntrastat.Appearance.ForeColor = SystemColors.ControlText;
            this.lblITvorbaIntrastat.Appearance.Options.UseForeColor = true;
            this.lblITvorbaIntrastat.Location = new System.Drawing.Point(164, 316);
            this.lblITvorbaIntrastat.Name = "lblITvorbaIntrastat";
            this.lblITvorbaIntrastat.Size = new System.Drawing.Size(80, 13);
            this.lblITvorbaIntrastat.TabIndex = 178;
            this.lblITvorbaIntrastat.Text = "Hlášení Intrastat";
            // labelControl38
            this.labelControl38.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl38.Appearance.Options.UseFont = true;
            this.labelControl38.Location = new System.Drawing.Point(9, 316);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(113, 13);
            this.labelControl38.TabIndex = 177;
            this.labelControl38.Text = "Vytvoření Intrastat:";
            // panelControl20
            this.panelControl20.Location = new System.Drawing.Point(144, 312);
            this.panelControl20.Name = "panelControl20";
            this.panelControl20.Size = new System.Drawing.Size(292, 22);
            this.panelControl20.TabIndex = 186;
            this.panelControl20.Visible = false;
            // panelControl23
            this.panelControl23.Location = new System.Drawing.Point(2, 312);
            this.panelControl23.Name = "panelControl23";
            this.panelControl23.Size = new System.Drawing.Size(141, 22);
            this.panelControl23.TabIndex = 189;
            // lblPrevzetiZP
            this.lblPrevzetiZP.Location = new System.Drawing.Point(164, 415);
            this.lblPrevzetiZP.Name = "lblPrevzetiZP";
            this.lblPrevzetiZP.Size = new System.Drawing.Size(50, 13);
            this.lblPrevzetiZP.TabIndex = 174;
            this.lblPrevzetiZP.Text = "Pracoviště";
            // lblPrevzetiZF
            this.lblPrevzetiZF.Location = new System.Drawing.Point(248, 415);
            this.lblPrevzetiZF.Name = "lblPrevzetiZF";
            this.lblPrevzetiZF.Size = new System.Drawing.Size(26, 13);
            this.lblPrevzetiZF.TabIndex = 173;
            this.lblPrevzetiZF.Text = "Firmy";
            // panelControl10
            this.panelControl10.Location = new System.Drawing.Point(144, 412);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(292, 21);
            this.panelControl10.TabIndex = 175;
            // labelControl19
            this.labelControl19.Location = new System.Drawing.Point(9, 415);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(116, 13);
            this.labelControl19.TabIndex = 172;
            this.labelControl19.Text = "Převzetí Záruky v rámci:";
            // panelControl11
            this.panelControl11.Location = new System.Drawing.Point(2, 412);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(141, 21);
            this.panelControl11.TabIndex = 176;
            // lblProhlizeniZP
            this.lblProhlizeniZP.Location = new System.Drawing.Point(164, 391);
            this.lblProhlizeniZP.Name = "lblProhlizeniZP";
            this.lblProhlizeniZP.Size = new System.Drawing.Size(50, 13);
            this.lblProhlizeniZP.TabIndex = 165;
            this.lblProhlizeniZP.Text = "Pracoviště";
            // lblProhlizeniZF
            this.lblProhlizeniZF.Location = new System.Drawing.Point(248, 391);
            this.lblProhlizeniZF.Name = "lblProhlizeniZF";
            this.lblProhlizeniZF.Size = new System.Drawing.Size(26, 13);
            this.lblProhlizeniZF.TabIndex = 164;
            this.lblProhlizeniZF.Text = "Firmy";
            // lblOZRegistrace
            this.lblOZRegistrace.Location = new System.Drawing.Point(248, 370);
            this.lblOZRegistrace.Name = "lblOZRegistrace";
            this.lblOZRegistrace.Size = new System.Drawing.Size(77, 13);
            this.lblOZRegistrace.TabIndex = 162;
            this.lblOZRegistrace.Text = "Registrace kódu";
            // lblOZDotaz
            this.lblOZDotaz.Location = new System.Drawing.Point(164, 370);
            this.lblOZDotaz.Name = "lblOZDotaz";
            this.lblOZDotaz.Size = new System.Drawing.Size(28, 13);
            this.lblOZDotaz.TabIndex = 161;
            this.lblOZDotaz.Text = "Dotaz";
            // labelControl25
            this.labelControl25.Location = new System.Drawing.Point(9, 370);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(81, 13);
            this.labelControl25.TabIndex = 160;
            this.labelControl25.Text = "Odeslání Záruky:";
            // lblVZRegistrace
            this.lblVZRegistrace.Appearance.ForeColor = SystemColors.ControlText;
            this.lblVZRegistrace.Appearance.Options.UseForeColor = true;
            this.lblVZRegistrace.Location = new System.Drawing.Point(248, 347);
            this.lblVZRegistrace.Name = "lblVZRegistrace";
            this.lblVZRegistrace.Size = new System.Drawing.Size(77, 13);
            this.lblVZRegistrace.TabIndex = 159;
            this.lblVZRegistrace.Text = "Registrace kódu";
            // lblVZDotaz
            this.lblVZDotaz.Appearance.ForeColor = SystemColors.ControlText;
            this.lblVZDotaz.Appearance.Options.UseForeColor = true;
            this.lblVZDotaz.Location = new System.Drawing.Point(164, 347);
            this.lblVZDotaz.Name = "lblVZDotaz";
            this.lblVZDotaz.Size = new System.Drawing.Size(28, 13);
            this.lblVZDotaz.TabIndex = 158;
            this.lblVZDotaz.Text = "Dotaz";
            // labelControl28
            this.labelControl28.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl28.Appearance.Options.UseFont = true;
            this.labelControl28.Location = new System.Drawing.Point(9, 347);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(101, 13);
            this.labelControl28.TabIndex = 157;
            this.labelControl28.Text = "Vytvoření Záruky:";
            // panelControl12
            this.panelControl12.Location = new System.Drawing.Point(144, 344);
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.Size = new System.Drawing.Size(292, 21);
            this.panelControl12.TabIndex = 166;
            // panelControl13
            this.panelControl13.Location = new System.Drawing.Point(144, 366);
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.Size = new System.Drawing.Size(292, 22);
            this.panelControl13.TabIndex = 167;
            // panelControl14
            this.panelControl14.Location = new System.Drawing.Point(144, 389);
            this.panelControl14.Name = "panelControl14";
            this.panelControl14.Size = new System.Drawing.Size(292, 22);
            this.panelControl14.TabIndex = 168;
            // panelControl15
            this.panelControl15.Location = new System.Drawing.Point(2, 344);
            this.panelControl15.Name = "panelControl15";
            this.panelControl15.Size = new System.Drawing.Size(141, 21);
            this.panelControl15.TabIndex = 169;
            // panelControl16
            this.panelControl16.Location = new System.Drawing.Point(2, 366);
            this.panelControl16.Name = "panelControl16";
            this.panelControl16.Size = new System.Drawing.Size(141, 22);
            this.panelControl16.TabIndex = 170;
            // labelControl29
            this.labelControl29.Location = new System.Drawing.Point(9, 391);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(122, 13);
            this.labelControl29.TabIndex = 163;
            this.labelControl29.Text = "Prohlížení Záruky v rámci:";
            // panelControl17
            this.panelControl17.Location = new System.Drawing.Point(2, 389);
            this.panelControl17.Name = "panelControl17";
            this.panelControl17.Size = new System.Drawing.Size(141, 22);
            this.panelControl17.TabIndex = 171;
            // lblOPrevzetiDP
            this.lblOPrevzetiDP.Location = new System.Drawing.Point(164, 281);
            this.lblOPrevzetiDP.Name = "lblOPrevzetiDP";
            this.lblOPrevzetiDP.Size = new System.Drawing.Size(50, 13);
            this.lblOPrevzetiDP.TabIndex = 154;
            this.lblOPrevzetiDP.Text = "Pracoviště";
            // lblOPrevzetiDF
            this.lblOPrevzetiDF.Location = new System.Drawing.Point(248, 281);
            this.lblOPrevzetiDF.Name = "lblOPrevzetiDF";
            this.lblOPrevzetiDF.Size = new System.Drawing.Size(26, 13);
            this.lblOPrevzetiDF.TabIndex = 153;
        }
    }
}
