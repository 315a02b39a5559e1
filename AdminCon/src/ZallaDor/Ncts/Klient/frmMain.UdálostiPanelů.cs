/*
 * Event handlers for the main form's navigation panels (application server, directories,
 * certificates, client settings). Most handlers turn a click, menu item or focus loss into a call
 * to ProveďAkci with an Akce value, or into KontrolaSprávnostiVyplnění with an Editory value.
 * Edits in a panel enable that panel's Save/Cancel pair (button_A_, button_SC_, button_K_,
 * button_AS_), and those buttons then run the save or reload action. timer_StavServeru_Tick polls
 * whether the application server is running. It sets the enabled state of the matching toolbar
 * items, menu items and buttons in one pass, and logs the user out when the server is found
 * stopped. A second timer starts a background keep-alive call on each tick.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Drawing;
using System.Management;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ICSharpCode.SharpZipLib.Zip;
using ZallaDor.Framework.Win;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using DevExpress.XtraNavBar;
using System.Threading;

namespace ZallaDor.Ncts.Klient
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
	{
        /// <summary>
        /// Each Leave handler copies its Editory value into a local because a ref argument must be
        /// a variable; an enum member cannot be passed by ref directly.
        /// </summary>
        private void buttonEdit_SC_Dešifrovací_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.CertifikátDešifrovací;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_SC_DešifrovacíVyvoz_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.CertifikátDešifrovacíVyvoz;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_SC_DešifrovacíDovoz_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.CertifikátDešifrovacíDovoz;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        /// <summary>
        /// The link label and the miSC_ImportŠifrovací menu item call the same action, so both
        /// entry points behave identically.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProveďAkci(Akce.ImportovatŠifrovacíCertifikát);
        }

        private void miSC_ImportŠifrovací_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.ImportovatŠifrovacíCertifikát);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProveďAkci(Akce.ImportovatDešifrovacíCertifikát);
        }

        /// <summary>
        /// The editor's button opens the choice of the encryption certificate; the three decryption
        /// editors below each map to their own Vybrat action.
        /// </summary>
        private void buttonEdit_SC_Certifikát_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ProveďAkci(Akce.VybratŠifrovacíCertifikát);
        }

        private void buttonEdit_SC_Dešifrovací_ButtonClick(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VybratDešifrovacíCertifikát);
        }

        private void buttonEdit_SC_DešifrovacíVyvoz_ButtonClick(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VybratDešifrovacíCertifikátVyvoz);
        }

        private void buttonEdit_SC_DešifrovacíDovoz_ButtonClick(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VybratDešifrovacíCertifikátDovoz);
        }

        /// <summary>
        /// Cancel on the certificate panel discards edits by reloading the current certificates,
        /// not by restoring each editor separately.
        /// </summary>
        private void button_SC_Zrušit_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.NačteníAktuálníchCertifikátů);
        }

        private void miSC_VybratDešifrovací_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VybratDešifrovacíCertifikát);
        }

        private void miSC_ImportDešifrovací_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.ImportovatDešifrovacíCertifikát);
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProveďAkci(Akce.ImportovatCertifikátKořenovéCertifikačníAutority);
        }

        private void miSC_ImportKořenový_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.ImportovatCertifikátKořenovéCertifikačníAutority);
        }

        /// <summary>
        /// Showing the application server panel is done only by making its NavBar group the active
        /// one.
        /// </summary>
        private void miAS_Zobrazit_Click(object sender, System.EventArgs e)
        {
            sbcMain.ActiveGroup = gAplikačníServer;
        }

        private void miAS_Spustit_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.Spustit);
        }

        private void miAS_Zastavit_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.Zastavit);
        }

        private void miAS_Restartovat_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.Restartovat);
        }

        /// <summary>
        /// The button toggles between login and logout depending on the current login state.
        /// </summary>
        private void btnAS_PřihlásitSe_Click(object sender, System.EventArgs e)
        {
            if (uživatelJePřihlášen)
            {
                ProveďAkci(Akce.OdhlásitSe);
            }
            else
            {
                ProveďAkci(Akce.PřihlásitSe);
            }
        }

        private void timer_StavServeru_Tick(object sender, System.EventArgs e)
        {
            //v current threadu probíhá již jiný tik a dalším tikem již není třeba pokoušet se spustit timer
            timer_StavServeru.Enabled = false;

            // When g_server is false the label reads "PostLine", server control is disabled and
            // only login stays available. This branch returns before the try/finally below, so it
            // must re-enable the timer itself or polling would stop.
            if (!g_server)
            {
                lblAS_Stav.Text = "PostLine";
                lblAS_Stav.ForeColor = Color.Brown;

                // The toolbar items (i*), menu items (miAS_*) and buttons (btnAS_*) offer the same
                // actions, so each branch sets all three groups to keep them in step.
                iSpustit.Enabled = false;
                iZastavit.Enabled = false;
                iRestartovat.Enabled = false;
                iPřihlásitSe.Enabled = true;

                miAS_Spustit.Enabled = false;
                miAS_Zastavit.Enabled = false;
                miAS_Restartovat.Enabled = false;
                // The menu login and logout items mirror the login flag, so exactly one of the two
                // is enabled.
                miAS_PřihlásitSe.Enabled = !uživatelJePřihlášen;
                miAS_OdhlásitSe.Enabled = uživatelJePřihlášen;

                btnAS_Spustit.Enabled = false;
                btnAS_Zastavit.Enabled = false;
                btnAS_Restartovat.Enabled = false;
                btnAS_PřihlásitSe.Enabled = true;

                timer_StavServeru.Enabled = true;
                return;
            }

            try
            {
                // spuštěn starts false, and any exception while querying the service or the
                // processes leaves it false, so a failed query shows the server as stopped.
                bool spuštěn = false;
                try
                {
                    // The service is queried only when it is installed. Refresh is needed because
                    // ServiceController caches Status, and without it each tick would report the
                    // first value read.
                    if (g_AplikačníServerJeNainstalován)
                    {
                        serviceController.Refresh();
                        spuštěn = serviceController.Status.Equals(ServiceControllerStatus.Running);
                    }
                    if (!spuštěn && g_server)
                    {
                        //služba aplikačního serveru nemusí být nainstalována tehdy, je-li klient na stejném stroji jako server
                        //je nutné tedy ještě zjistit, zda server neběží pod konzolou (pro ladění)
                        Process[] procesy = Process.GetProcessesByName("Server98");
                        // The second process name is tried only when none is found under the
                        // first.
                        if (procesy.Length == 0)
                        {
                            procesy = Process.GetProcessesByName("Server98.vshost");
                        }
                        // Only the first matching process is checked. A process that exists but
                        // does not respond counts as stopped; under Mono, where Responding is
                        // always false, a process that has not exited counts as running.
                        if (procesy.Length > 0)
                        {
                            spuštěn = procesy[0].Responding || Type.GetType("Mono.Runtime") != null && !procesy[0].HasExited;
                        }
                        else
                        {
                            spuštěn = false;
                        }
                    }
                }
                catch
                {
                    spuštěn = false;
                }
                if (spuštěn)
                {
                    lblAS_Stav.Text = "Spuštěn";
                    lblAS_Stav.ForeColor = Color.ForestGreen;

                    iSpustit.Enabled = false;
                    miAS_Spustit.Enabled = false;

                    // Stop and Restart are enabled only while the application server panel is
                    // active. The menu items and buttons copy that one value, and Start stays
                    // disabled because the server already runs.
                    iZastavit.Enabled = (aktivníPanel == pnlAplikačníServer);
                    miAS_Zastavit.Enabled = iZastavit.Enabled;
                    iRestartovat.Enabled = iZastavit.Enabled;
                    miAS_Restartovat.Enabled = iZastavit.Enabled;
                    miAS_PřihlásitSe.Enabled = !uživatelJePřihlášen;
                    miAS_OdhlásitSe.Enabled = uživatelJePřihlášen;
                    iPřihlásitSe.Enabled = true;
                    

                    btnAS_Spustit.Enabled = false;
                    btnAS_Zastavit.Enabled = miAS_Zastavit.Enabled;
                    btnAS_Restartovat.Enabled = miAS_Restartovat.Enabled;
                    btnAS_PřihlásitSe.Enabled = true;
                }
                else
                {
                    lblAS_Stav.Text = "Zastaven";
                    lblAS_Stav.ForeColor = Color.Red;

                    // When the server is stopped, Start is offered only on the application server
                    // panel, and login and logout are both disabled everywhere.
                    iSpustit.Enabled = (aktivníPanel == pnlAplikačníServer);
                    iPřihlásitSe.Enabled = false;
                    miAS_Spustit.Enabled = (aktivníPanel == pnlAplikačníServer);
                    iZastavit.Enabled = false;
                    miAS_Zastavit.Enabled = false;
                    iRestartovat.Enabled = false;
                    miAS_Restartovat.Enabled = false;
                    miAS_PřihlásitSe.Enabled = false;
                    miAS_OdhlásitSe.Enabled = false;

                    btnAS_Spustit.Enabled = (aktivníPanel == pnlAplikačníServer);
                    btnAS_Zastavit.Enabled = false;
                    btnAS_Restartovat.Enabled = false;
                    btnAS_PřihlásitSe.Enabled = false;

                    // A user still logged in when the server is found stopped is logged out
                    // through the normal logout action.
                    if (UživatelJePřihlášen)
                    {
                        ProveďAkci(Akce.OdhlásitSe);
                    }
                }
            }
            finally
            {
                // The finally block re-enables the timer after either branch, and also when the
                // logout action throws.
                timer_StavServeru.Enabled = true;
            }
        }

        private void miAS_PřihlásitSe_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.PřihlásitSe);
        }

        private void frmMain_Activated(object sender, System.EventArgs e)
        {
            // The splash screen is hidden on the first activation; clearing the field makes later
            // activations skip this step.
            if (splash != null)
            {
                splash.Hide();
                splash = null;
            }
        }

        private void miA_Zobrazit_Click(object sender, System.EventArgs e)
        {
            sbcMain.ActiveGroup = gAdresářeAS;
        }

        private void buttonEdit_A_ToVan_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.AToVan;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_FromVan_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.AFromVan;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_ArchivOdeslané_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.AArchivOdeslané;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_ArchivPřijaté_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.AArchivPřijaté;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_ArchivChybné_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.AArchivChybné;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_DPH_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.ADPH;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void button_A_Save_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.Uložit);
        }

        private void button_AS_Uložit_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.Uložit);
        }

        /// <summary>
        /// This handler is shared by the directory editors, and any change in one of them enables
        /// the Save/Cancel pair of the directory panel.
        /// </summary>
        private void buttonEdit_A_Changed(object sender, System.EventArgs e)
        {
            button_A_Uložit.Enabled = true;
            button_A_Zrušit.Enabled = true;
        }

        private void buttonEdit_A_ToVan_ButtonClick(object sender, System.EventArgs e)
        {
            // The button first lets the user pick a directory for this editor and only then
            // validates it, so the check sees the newly chosen path. The picker takes an
            // EditoryAdresářeAS value and the check takes the matching Editory value.
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.AToVan);
            Editory editor = Editory.AToVan;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_FromVan_ButtonClick(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.AFromVan);
            Editory editor = Editory.AFromVan;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_ArchivOdeslané_ButtonClick(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.AArchivOdeslané);
            Editory editor = Editory.AArchivOdeslané;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_ArchivPřijaté_ButtonClick(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.AArchivPřijaté);
            Editory editor = Editory.AArchivPřijaté;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_ArchivChybné_ButtonClick(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.AArchivChybné);
            Editory editor = Editory.AArchivChybné;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_A_DPH_ButtonClick(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.ADPH);
            Editory editor = Editory.ADPH;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void button_A_Zrušit_Click(object sender, System.EventArgs e)
        {
            // Cancel on the directory panel reloads the current directories; Cancel on the
            // application server panel runs the Původní action instead.
            ProveďAkci(Akce.NačteníAktuálníchAdresářů);
        }

        private void button_AS_Zrušit_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.Původní);
        }

        /// <summary>
        /// Any change of a certificate editor marks the certificate panel as having unsaved
        /// changes.
        /// </summary>
        private void buttonEdit_SC_Certifikát_ValueChanged(object sender, System.EventArgs e)
        {
            button_SC_Uložit.Enabled = true;
            button_SC_Zrušit.Enabled = true;
        }

        private void miK_Zobrazit_Click(object sender, System.EventArgs e)
        {
            sbcMain.ActiveGroup = gKlient;
        }

        private void button_K_ZměnitHeslo_Click(object sender, System.EventArgs e)
        {
            // The change-password button and the miK_ZměnitHeslo menu item run the same action.
            ProveďAkci(Akce.KZměnitHeslo);
        }

        /// <summary>
        /// Value changes in the client editors enable the client panel's Save/Cancel pair; the
        /// Leave handlers below validate separately.
        /// </summary>
        private void buttonEdit_K_ValueChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
        }

        private void buttonEdit_K_CestaKDatovémuStroji_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.KCestaKDatovémuStroji;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_K_URLAdresaAplikačníhoServeru_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.KURLAdresaAplikačníhoServeru;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_K_Jméno_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.KJméno;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void button_K_Zrušit_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.KNačteníKonfiguračníhoSouboruKlienta);
        }

        private void button_K_Uložit_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.Uložit);
        }

        /// <summary>
        /// Closing from a group other than the first switches back to the first group, which asks
        /// about the unsaved changes of the group left. Either way the handler falls through to set
        /// g_AplikaceSeVypíná, and e.Cancel is never set, so the form still closes.
        /// </summary>
        private void frmMain_Closing(object sender, CancelEventArgs e)
        {
            if (sbcMain.Groups.IndexOf(sbcMain.ActiveGroup) > 0)
            {
                sbcMain.ActiveGroup = sbcMain.Groups[0];
            }
            else
            {
                if (aktivníPanel == pnlAplikačníServer)
                {
                    // The prompt appears only when the save button is both enabled and visible.
                    // Yes saves through the normal save action, and No drops the changes without
                    // asking again.
                    if (button_AS_Uložit.Enabled && button_AS_Uložit.Visible)
                    {
                        if (XtraMessageBox.Show("Provedené změny nebyly uloženy.\n\rChcete je uložit nyní?", "Uložení změn", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            ProveďAkci(Akce.Uložit);
                        }
                    }
                }
            }
            g_AplikaceSeVypíná = true;
        }

        private void miImportAdresáře_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.SDImportAdresáře);
        }

        private void miAS_OdhlásitSe_Click(object sender, System.EventArgs e)
        {
            // The menu logout acts only when a user is logged in; otherwise the click does
            // nothing.
            if (UživatelJePřihlášen)
            {
                ProveďAkci(Akce.OdhlásitSe);
            }
        }



        private void checkBox_TisknoutRazítko_CheckedChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
            // The format combo is usable only while stamp printing is checked. After its enabled
            // state changes the format editor is validated again, and the client panel is marked
            // as changed; the export and import variants below follow the same steps.
            comboBox_FormátRazítka.Enabled = checkBox_TisknoutRazítko.Checked;
            Editory editor = Editory.KFormátRazítka;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void checkBox_TisknoutRazítkoVyvoz_CheckedChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
            comboBox_FormátRazítkaVyvoz.Enabled = checkBox_TisknoutRazítkoVyvoz.Checked;
            Editory editor = Editory.KFormátRazítkaVyvoz;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void checkBox_TisknoutRazítkoDovoz_CheckedChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
            comboBox_FormátRazítkaDovoz.Enabled = checkBox_TisknoutRazítkoDovoz.Checked;
            Editory editor = Editory.KFormátRazítkaDovoz;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_K_ČísloJednacíhoPovolení_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.KČísloJednacíhoPovolení;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_K_ČísloJednacíhoPovolení_ValueChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
        }

        private void menuItem_ImportDokladu_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.SDImportDokladu);
        }

        private void menuItem_OProgramu_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.OProgramu);
        }

        private void menuItem_Ukončit_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.Ukončit);
        }

        private void checkBox_IntegrovanéLogování_CheckedChanged(object sender, System.EventArgs e)
        {
            // Turning integrated logging off clears the password kept in labelK_Heslo.Tag. Either
            // way the name is reset to "<neuvedeno>", and the name editor and all three
            // password-change controls are enabled only when integrated logging is off.
            if (checkBox_IntegrovanéLogování.Checked == false)
            {
                labelK_Heslo.Tag = String.Empty;
            }
            buttonEdit_K_Jméno.Text = "<neuvedeno>";
            buttonEdit_K_Jméno.Enabled = !checkBox_IntegrovanéLogování.Checked;
            button_K_ZměnitHeslo.Enabled = buttonEdit_K_Jméno.Enabled;
            iZměnitHeslo.Enabled = buttonEdit_K_Jméno.Enabled;
            miK_ZměnitHeslo.Enabled = buttonEdit_K_Jméno.Enabled;
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
            Editory editor = Editory.KJméno;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void checkBox_AS_IntegrovanéLogování_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_AS_IntegrovanéLogování.Checked == false)
            {
                button_AS_Heslo.Tag = String.Empty;
            }
            buttonEdit_AS_Jméno.Text = "<neuvedeno>";
            buttonEdit_AS_Jméno.Enabled = !checkBox_AS_IntegrovanéLogování.Checked;
            button_AS_Heslo.Enabled = buttonEdit_AS_Jméno.Enabled;
            iASZměnitHeslo.Enabled = buttonEdit_AS_Jméno.Enabled;
            miAS_ZměnitHeslo.Enabled = buttonEdit_AS_Jméno.Enabled;
            // Changes made while the wait cursor is shown leave the application server Save/Cancel
            // pair as it was; the same rule applies in buttonEdit_AS_Jméno_ValueChanged.
            if (Cursor.Current != Cursors.WaitCursor)
            {
                button_AS_Uložit.Enabled = true;
                button_AS_Zrušit.Enabled = true;
            }
            Editory editor = Editory.ASJméno;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        /// <summary>
        /// The AS password button and the miAS_ZměnitHeslo menu item run the same action.
        /// </summary>
        private void button_AS_Heslo_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.ASZměnitHeslo);
        }

        private void miK_ZměnitHeslo_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.KZměnitHeslo);
        }

        private void miAS_ZměnitHeslo_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.ASZměnitHeslo);
        }

        private void buttonEdit_AS_Jméno_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.ASJméno;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void buttonEdit_AS_Jméno_ValueChanged(object sender, System.EventArgs e)
        {
            if (Cursor.Current != Cursors.WaitCursor)
            {
                button_AS_Uložit.Enabled = true;
                button_AS_Zrušit.Enabled = true;
            }
        }

        private void timer_UdržováníAppServeru_Tick(object sender, System.EventArgs e)
        {
            // Each tick starts a new thread for the keep-alive call, so the UI thread does not
            // wait on AppServer. The field holds only the most recently started thread.
            threadKeepAlive = new Thread(new ThreadStart(ServerKeepAlive));
            threadKeepAlive.Start();
        }

        private void ServerKeepAlive()
        {
            // Runs on the worker thread started by the keep-alive timer, not on the UI thread.
            AppServer.KeepAliveAC();
        }

        private void comboBox_FormátRazítka_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.KFormátRazítka;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void comboBox_FormátRazítka_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A new selection marks the client panel as changed and is validated at once; the
            // Leave handler validates it again when focus moves away.
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
            Editory editor = Editory.KFormátRazítka;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void comboBox_FormátRazítkaVyvoz_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.KFormátRazítkaVyvoz;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void comboBox_FormátRazítkaDovoz_Leave(object sender, System.EventArgs e)
        {
            Editory editor = Editory.KFormátRazítkaDovoz;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void comboBox_FormátRazítkaVyvoz_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
            Editory editor = Editory.KFormátRazítkaVyvoz;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void comboBox_FormátRazítkaDovoz_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
            Editory editor = Editory.KFormátRazítkaDovoz;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void menuItem_Nápověda_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.ZobrazitNápovědu, TémaNápovědy.Vítejte);
        }

        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 maps the active NavBar group to a help topic, and any group not listed falls back
            // to the Vítejte topic, as the help menu item does.
            if (e.KeyCode == Keys.F1)
            {
                TémaNápovědy téma = TémaNápovědy.Vítejte;
                if (sbcMain.ActiveGroup == gAplikačníServer)
                {
                    téma = TémaNápovědy.AplikačníServer;
                }
                else if (sbcMain.ActiveGroup == gAdresářeAS)
                {
                    téma = TémaNápovědy.Adresáře;
                }
                else if (sbcMain.ActiveGroup == gSprávaCertifikátů)
                {
                    téma = TémaNápovědy.CertifikátyProŠifrováníADešifrování;
                }
                else if (sbcMain.ActiveGroup == gSprávaUživatelů)
                {
                    téma = TémaNápovědy.SprávaUživatelů;
                }
                else if (sbcMain.ActiveGroup == gKlient)
                {
                    téma = TémaNápovědy.KlientEClocan;
                }
                ProveďAkci(Akce.ZobrazitNápovědu, téma);
            }
        }

        private void menuItem_OdeslatLogovacíSoubor_Click(object sender, System.EventArgs e)
        {
            // The server's log text is written to POSTLINESQLLog.dat, a relative path under the
            // current working directory, and then packed together with POSTLINELog.txt into
            // názevLogovacíhoSouboru. The finally block restores the cursor even when a step
            // throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string log = AppServer.NačtiStručněLog();
                StreamWriter writer = new StreamWriter("POSTLINESQLLog.dat");
                writer.Write(log);
                writer.Close();

                ProveďAkci(Akce.ZkomprimovatSoubor, názevLogovacíhoSouboru, "POSTLINELog.txt", "POSTLINESQLLog.dat");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // The e-mail action runs only when the archive exists after compression, and it is not
            // reached at all when a step above throws.
            if (File.Exists(názevLogovacíhoSouboru))
            {
                ProveďAkci(Akce.OdeslatEMail);
            }
        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void textBox_CMR_NP1_TextChanged(object sender, System.EventArgs e)
        {
            button_A_Uložit.Enabled = true;
            button_A_Zrušit.Enabled = true;
        }

        private void sbcMain_GroupExpanded(object sender, NavBarGroupEventArgs e)
        {
            // Zajišťuje aby byly zavřeny všechny ostatní skupiny
            if (e.Group.Expanded == true)
            {
                // Expanding one group collapses every other group, while collapsing a group leaves
                // the rest unchanged.
                foreach (NavBarGroup item in sbcMain.Groups)
                {
                    if (item != e.Group)
                    {
                        item.Expanded = false;
                    }
                }
            }
        }

        private void buttonEdit_K_CestaKDatovémuStroji_TextChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
        }

        private void buttonEdit_K_URLAdresaAplikačníhoServeru_TextChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
        }

        private void buttonEdit_K_Jméno_TextChanged(object sender, System.EventArgs e)
        {
            button_K_Uložit.Enabled = true;
            button_K_Zrušit.Enabled = true;
        }
        
        /// <summary>
        /// Shared by several certificate editors, so it works on sender. The text becomes the
        /// placeholder and Tag is emptied, so neither keeps the previous choice, and the
        /// certificate panel is marked as changed.
        /// </summary>
        private void buttonEdit_SC_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            (sender as ButtonEdit).Text = "<neuveden>";
            (sender as ButtonEdit).Tag = "";
            button_SC_Uložit.Enabled = true;
            button_SC_Zrušit.Enabled = true;
        }

        private void button_A_DovozPrilohy_Click(object sender, System.EventArgs e)
        {
            // The attachment directory buttons follow the same pick-then-validate order as the
            // directory editors above.
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.ADovozPrilohy);
            Editory editor = Editory.ADovozPrilohy;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void button_A_VyvozPrilohy_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.AVyvozPrilohy);
            Editory editor = Editory.AVyvozPrilohy;
            KontrolaSprávnostiVyplnění(ref editor);
        }

        private void button_A_TranzitPrijatyPrilohy_Click(object sender, System.EventArgs e)
        {
            ProveďAkci(Akce.VyberAdresář, EditoryAdresářeAS.ATranzitPrijatyPrilohy);
            Editory editor = Editory.ATranzitPrijatyPrilohy;
            KontrolaSprávnostiVyplnění(ref editor);
        }
    }
}
