/*
 * Carries out every console action from one switch on an action code. It loads settings from the
 * XML config files beside the executable into the form's editors, checks them, and writes them
 * back. It starts, stops and restarts the application server, either as a Windows service or as a
 * plain process. It also logs in and out against the server, manages users and certificates, and
 * runs small tools: folder pickers, help, zipping, mail and time-stamping. Editors show
 * placeholder texts for empty values, and some save steps turn these back into empty strings.
 * Several cases call this method again, for example the start-up load and the restart offered
 * after a save.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AdminCon;

namespace ZallaDor.Ncts.Klient
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        #region Provádění akcí
        /// <summary>
        /// Central dispatcher for every console action; each case reads or writes either the
        /// application server config next to this executable or the client config, and several
        /// cases call back into this method, so a new case must not recurse into itself without a
        /// stop condition.
        /// </summary>
        public void ProveďAkci(Akce AkceKód, params Object[] parametry)
        {
            // The application server config is always taken from the folder of this executable, so
            // the console has to be installed beside AppServer.exe for every read and write below
            // to reach the right file.
            String konfiguračníSoubor = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar + "AppServer.exe.config";

            // Every case either breaks out of the switch or returns early. The path to the server
            // config is built before the switch even for actions that never touch it, such as
            // help, zipping or mail.
            switch (AkceKód)
            {
                // Editing loads the user record through AppServer by the Login column of the list
                // row. The list row is only used to find that login. The dialog's OK click is
                // handled by btnEditaceOK_Click on this form, so whatever happens to the edited
                // data happens there, not in this case.
                case Akce.Upravit:
                    {
                        // Editing is only possible with a selected row; focusing it keeps
                        // FocusedItem in step with the selection used below.
                        if (lvUživatelé.SelectedItems.Count == 0) { return; } lvUživatelé.SelectedItems[0].Focused = true; lvUživatelé.FocusedItem.EnsureVisible();
                        // The list item's Tag holds the user Id; Select assumes exactly one
                        // matching row and indexing [0] throws if the row is gone.
                        System.Data.DataRow řádekUživatele = dtUživatelé.Select("Id = " + lvUživatelé.FocusedItem.Tag.ToString())[0];
                        // The login text comes from the DataTable row found by the list item's Id.
                        // The list item itself stores only the Id, so the DataTable dtUživatelé
                        // must stay filled alongside the list.
                        Uživatel uživatel = AppServer.NačtiUživatele(řádekUživatele["Login"].ToString());
                        // When no user record comes back, no dialog is opened and no message is
                        // shown, so the action ends silently with the row still focused.
                        if (uživatel != null)
                        {
                            frmEditUser formEditUser = new frmEditUser(this, uživatel);
                            // The handler is attached before ShowDialog. The dialog is modal, so
                            // code after ShowDialog only runs once the dialog has already closed
                            // and would be too late to wire the button.
                            formEditUser.btnOK.Click += new EventHandler(btnEditaceOK_Click);
                            formEditUser.ShowDialog();
                        }
                    }
                    break;
                // Adding reuses the edit dialog with a fresh empty Uživatel and the same OK
                // handler as editing. The new record only exists once that handler has dealt with
                // it. This path also sets the dialog's frmMain property through an object
                // initializer; the edit path above does not.
                case Akce.Přidat:
                    {
                        Uživatel uživatel = new Uživatel();
                        frmEditUser formEditUser = new frmEditUser(this, uživatel)
                        {
                            frmMain = this
                        };
                        formEditUser.btnOK.Click += new EventHandler(btnEditaceOK_Click);
                        formEditUser.ShowDialog();
                    }
                    break;
                // Deleting works on FocusedItem rather than on the selection, and reads its Tag as
                // a boxed Int32 before any check. The action therefore needs a focused item whose
                // Tag holds the user Id, which is the same form NaplňSeznamUživatelů has to keep
                // producing.
                case Akce.Odstranit:
                    {
                        // An administrator may not delete the record they are logged in with.
                        if (AppServer.Uživatel.Id == ((Int32)lvUživatelé.FocusedItem.Tag))
                        {
                            // The break leaves the whole switch, so no confirmation question
                            // follows. Select afterwards gives keyboard focus back to the list,
                            // which the message box had taken.
                            DevExpress.XtraEditors.XtraMessageBox.Show("Nemůžete odstranit svůj vlastní záznam.", "Odstranit uživatele", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            lvUživatelé.Select();
                            break;
                        }

                        // The confirmation defaults to the second button, No, so pressing Enter
                        // keeps the user. The user's name is taken from the first sub-item's text,
                        // which is the same as the item's own text.
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("Opravdu si přejete odstranit uživatele " + lvUživatelé.FocusedItem.SubItems[0].Text, "Odstranit uživatele",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // The server call comes before any change to the list. If it throws,
                            // the list still shows the user and nothing below runs.
                            AppServer.SmažUživatele((Int32)lvUživatelé.FocusedItem.Tag);

                            // After removal the selection moves to the item now at the same index,
                            // or to the last item when the removed one was last, and the list is
                            // refilled with that Id selected.
                            Int32 selectedIndex = lvUživatelé.FocusedItem.Index;
                            // Example: with five items (indices 0 to 4), removing index 4 leaves
                            // Count 4. Since 4 >= 4, the Id of the new last item, index 3, is
                            // chosen. Removing index 1 instead picks the item that moved up into
                            // index 1.
                            lvUživatelé.Items.RemoveAt(selectedIndex);
                            // If the removed user was the only item the list is now empty and
                            // reading the last item throws.
                            Int32 selectedId = selectedIndex >= lvUživatelé.Items.Count ? (Int32)lvUživatelé.Items[lvUživatelé.Items.Count - 1].Tag : (Int32)lvUživatelé.Items[selectedIndex].Tag;

                            // The refill rebuilds the list from data and selects the Id passed in.
                            // The Tag values it writes must stay boxed Int32 user Ids, because
                            // this case and Upravit both read them that way.
                            NaplňSeznamUživatelů(selectedId);
                            lvUživatelé.Select();
                        }
                        else
                        {
                            // On No nothing is deleted. Focus returns to the list, and the focused
                            // item is marked selected again and scrolled into view, so the list
                            // keeps a visible selection after the dialog closes.
                            lvUživatelé.Select();
                            // The null check guards the case where the list has no focused item at
                            // this point; then only the Select call above takes effect.
                            if (lvUživatelé.FocusedItem != null)
                            {
                                lvUživatelé.Items[lvUživatelé.FocusedItem.Index].Selected = true;
                                lvUživatelé.FocusedItem.EnsureVisible();
                            }
                        }
                    }
                    break;
                // The picker lists certificates from the local machine's personal store. It shows
                // the given title and instruction text in the same language as the rest of the UI.
                case Akce.VybratŠifrovacíCertifikát:
                    {
                        // When the picker returns null, the certificate block below is skipped.
                        // Only the focus and validation tail at the end of the case runs, leaving
                        // the editor's Text and Tag as they were.
                        System.Security.Cryptography.X509Certificates.X509Certificate2 certifikát =
                            ZallaDor.Common.Cryptography.SelectCertificate(
                            System.Security.Cryptography.X509Certificates.StoreName.My,
                            System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine,
                            "Úložiště systémových certifikátů",
                            "Vyberte certifikát, který chcete používat pro šifrování.", true);

                        if (certifikát != null)
                        {
                            // A certificate with a private key is refused for encryption; the
                            // editor is reset to the placeholder and validated so the panel shows
                            // the error state.
                            if (certifikát.HasPrivateKey)
                            {
                                // Only Text is reset to the placeholder. Tag keeps the certificate
                                // value it held before, and Tag is what the save step writes.
                                buttonEdit_SC_Certifikát.Text = "<neuveden>";
                                DevExpress.XtraEditors.XtraMessageBox.Show(
                                    "Certifikát, který jste vybrali obsahuje privátní klíč." + Environment.NewLine + Environment.NewLine + "Certifikát s privátním klíčem nemůžete použít pro šifrování odesílaných zpráv.",
                                    "Ověření šifrovacího certifikátu",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                buttonEdit_SC_Certifikát.Focus();
                                buttonEdit_SC_Certifikát.SelectAll();
                                // A second local is needed because a ref argument must be a
                                // variable. The name editor is already declared later in the
                                // enclosing block, so C# does not allow it to be reused inside
                                // this nested block.
                                Editory editor1 = Editory.CertifikátŠifrovací;
                                KontrolaSprávnostiVyplnění(ref editor1);
                                break;
                            }

                            // A valid pick marks the panel as changed by enabling its save and
                            // cancel buttons. The text shown is whatever GetCertificateName
                            // returns for the chosen certificate.
                            button_SC_Uložit.Enabled = true;
                            button_SC_Zrušit.Enabled = true;
                            buttonEdit_SC_Certifikát.Text = ZallaDor.Common.Cryptography.GetCertificateName(certifikát);
                            // Tag mirrors the chosen certificate name and is what the save step
                            // writes to the config.
                            buttonEdit_SC_Certifikát.Tag = buttonEdit_SC_Certifikát.Text;
                        }
                        // This tail runs after a valid pick and after a cancelled one alike. The
                        // field is refocused and validated either way, so the panel's error
                        // display always reflects the current content.
                        buttonEdit_SC_Certifikát.Focus();
                        buttonEdit_SC_Certifikát.SelectAll();
                        Editory editor = Editory.CertifikátŠifrovací;
                        KontrolaSprávnostiVyplnění(ref editor);

                        break;
                    }
                // Saving depends on which panel is active, not on which button started it. The
                // chain below maps the active panel to a group code. That code is copied into
                // editorUložení before validation, because validation may change editor itself.
                case Akce.Uložit:
                    {
                        // chyba is set by any write section that throws. It only suppresses the
                        // restart question at the end of the case.
                        Boolean chyba = false;
                        Editory editor;

                        if (aktivníPanel == pnlAplikačníServer)
                        {
                            editor = Editory.GAplikačníServer;
                        }
                        else if (aktivníPanel == pnlAdresářeAS)
                        {
                            editor = Editory.GAdresářeAS;
                        }
                        else if (aktivníPanel == pnlSprávaCertifikátů)
                        {
                            editor = Editory.GSprávaCertifikátů;
                        }
                        else if (aktivníPanel == pnlSprávaUživatelů)
                        {
                            editor = Editory.GSprávaUživatelů;
                        }
                        else if (aktivníPanel == pnlKlient)
                        {
                            editor = Editory.GKlient;
                        }
                        else if (aktivníPanel == pnlTimeStamper)
                        {
                            editor = Editory.GČasováRazítka;
                        }
                        else
                        {
                            // For any other panel the code is Žádný. No write section below
                            // matches Žádný, and none matches GSprávaUživatelů either, so those
                            // panels write nothing. The restart question can still appear
                            // afterwards, because only the server and client panels and write
                            // errors suppress it.
                            editor = Editory.Žádný;
                        }

                        // The validation call below may overwrite editor with the first invalid
                        // field, so the panel being saved is kept here to decide which section to
                        // write.
                        Editory editorUložení = editor;

                        // When validation fails the user may still choose to save; only the answer
                        // No returns early, after focusing the reported field.
                        if (KontrolaSprávnostiVyplnění(ref editor) == false)
                        {
                            // The question defaults to No. On Yes execution falls through to the
                            // writes with the values as they stand, including ones that failed
                            // validation.
                            if (DevExpress.XtraEditors.XtraMessageBox.Show("Ve formuláři jsou některé údaje špatně (nebo vůbec) vyplněny.\r\n" +
                                "\n" +
                                "Odpovězte na následující otázku <Ne>, pokud chcete zadané údaje opravit nebo doplnit.\r\n" +
                                "Odpovězte <Ano>, pokud chcete údaje uložit tak, jak jsou uvedeny ve formuláři\r\n" +
                                "\n" +
                                "Přejete si údaje i přesto uložit?", "Administrační konzole",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {

                                // The focus switch covers fields of the certificate, directory and
                                // client panels. A field it does not list, such as a time-stamp
                                // folder or one of the attachment folders, gets no focus change
                                // before the return.
                                switch (editor)
                                {
                                    case Editory.CertifikátŠifrovací:
                                        {
                                            buttonEdit_SC_Certifikát.Focus();
                                            buttonEdit_SC_Certifikát.SelectAll();
                                        }
                                        break;
                                    case Editory.AToVan:
                                        {
                                            buttonEdit_A_ToVan.Focus();
                                            buttonEdit_A_ToVan.SelectAll();
                                        }
                                        break;
                                    case Editory.AFromVan:
                                        {
                                            buttonEdit_A_FromVan.Focus();
                                            buttonEdit_A_FromVan.SelectAll();
                                        }
                                        break;
                                    case Editory.AArchivOdeslané:
                                        {
                                            buttonEdit_A_ArchivOdeslané.Focus();
                                            buttonEdit_A_ArchivOdeslané.SelectAll();
                                        }
                                        break;
                                    case Editory.AArchivPřijaté:
                                        {
                                            buttonEdit_A_ArchivPřijaté.Focus();
                                            buttonEdit_A_ArchivPřijaté.SelectAll();
                                        }
                                        break;
                                    case Editory.AArchivChybné:
                                        {
                                            buttonEdit_A_ArchivChybné.Focus();
                                            buttonEdit_A_ArchivChybné.SelectAll();
                                        }
                                        break;
                                    case Editory.ADPH:
                                        {
                                            buttonEdit_A_DPH.Focus();
                                            buttonEdit_A_DPH.SelectAll();
                                        }
                                        break;
                                    case Editory.KCestaKDatovémuStroji:
                                        {
                                            buttonEdit_K_CestaKDatovémuStroji.Focus();
                                            buttonEdit_K_CestaKDatovémuStroji.SelectAll();
                                        }
                                        break;
                                    case Editory.KURLAdresaAplikačníhoServeru:
                                        {
                                            buttonEdit_K_URLAdresaAplikačníhoServeru.Focus();
                                            buttonEdit_K_URLAdresaAplikačníhoServeru.SelectAll();
                                        }
                                        break;
                                    case Editory.KJméno:
                                        {
                                            buttonEdit_K_Jméno.Focus();
                                            buttonEdit_K_Jméno.SelectAll();
                                        }
                                        break;
                                }

                                // Returning here leaves every file untouched and the panel's save
                                // and cancel buttons enabled, so the user can correct the fields
                                // and save again.
                                return;
                            }
                        }


                        // The sections below are independent; only the one matching the saved
                        // panel runs, and a failure in it sets chyba so no restart is offered.
                        if (editorUložení == Editory.GSprávaCertifikátů)
                        {
                            // The write section for the certificate panel consists of a single
                            // key. If that write throws, the buttons stay enabled and the error
                            // message names the file path.
                            try
                            {
                                // The certificate identity is taken from Tag, not Text, because
                                // Text may hold the placeholder while Tag holds the real value or
                                // an empty string.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "CryptCertificate", (String)buttonEdit_SC_Certifikát.Tag);
                                // The save and cancel buttons are disabled only after the write
                                // has succeeded. This marks the panel as having no unsaved
                                // changes.
                                button_SC_Uložit.Enabled = false;
                                button_SC_Zrušit.Enabled = false;
                                buttonEdit_SC_Certifikát.Focus();
                                buttonEdit_SC_Certifikát.SelectAll();
                            }
                            catch
                            {
                                chyba = true;
                                // The message names the exact file path, so the user can see
                                // whether the console is running from the folder that holds the
                                // server config.
                                DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se zapsat šifrovací a dešifrovací certifiáty do souboru \"" + konfiguračníSoubor + "\".\r\n" +
                                 "\n" +
                                 "Zřejmě nejde o konfigurační soubor aplikačního serveru a nebo nemáte k danému souboru právo zápisu.",
                               "Správa certifikátů", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }

                        // Thirteen keys are written one after another into the same file. If one
                        // write throws, the keys before it are already stored and the rest are
                        // not, the catch reports the failure, and the buttons stay enabled. Unlike
                        // the login fields, no placeholder is converted here, so a field showing
                        // the placeholder is stored with that text.
                        if (editorUložení == Editory.GAdresářeAS)
                        {
                            try
                            {
                                //Uložení adresářů
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirToVAN", buttonEdit_A_ToVan.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirFromVAN", buttonEdit_A_FromVan.Text);

                                // The two CMR values come from plain text boxes, not folder
                                // editors. They are saved in this section because the directory
                                // loader is also the one that fills them.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "CMR_NP1", textBox_CMR_NP1.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "CMR_NP2", textBox_CMR_NP2.Text);

                                // The three archive keys take the sent, received and faulty
                                // archive editors in that order. This matches the order in which
                                // the loader reads them back into the same controls.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "ArchivProCU", buttonEdit_A_ArchivOdeslané.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "ArchivOdCU", buttonEdit_A_ArchivPřijaté.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "ArchivVadne", buttonEdit_A_ArchivChybné.Text);

                                // DirDovozDanoveOdpovedi takes its value from the text editor that
                                // both the loader and the folder picker's ADanoveZpravyDovoz case
                                // fill.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirDPH", buttonEdit_A_DPH.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirDovozPrilohy", buttonEdit_A_DovozPrilohy.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirDovozDanoveOdpovedi", textEdit_A_DanoveOdpovediDovozu.Text);

                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirVyvozPrilohy", buttonEdit_A_VyvozPrilohy.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirTranzitPrijatyPrilohy", buttonEdit_A_TranzitPrijatyPrilohy.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirTranzitVydanyPrilohy", buttonEdit_A_TranzitVydanyPrilohy.Text);

                                // Disabling both buttons happens only after all thirteen writes
                                // succeed. A partial failure therefore leaves the panel marked as
                                // changed.
                                button_A_Uložit.Enabled = false;
                                button_A_Zrušit.Enabled = false;

                                buttonEdit_A_ToVan.Focus();
                                buttonEdit_A_ToVan.SelectAll();
                            }
                            catch
                            {
                                chyba = true;
                                DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se zapsat nastavené adresáře do souboru \"" + konfiguračníSoubor + "\".\r\n" +
                                  "\n" +
                                  "Zřejmě nejde o konfigurační soubor aplikačního serveru a nebo nemáte k danému souboru právo zápisu.",
                                "Správa adresářů", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);


                            }
                        }

                        // The time-stamp section stores two folders and one flag. The flag is
                        // written as the lowercase text "true" or "false", which is the only form
                        // the loader treats as on.
                        if (editorUložení == Editory.GČasováRazítka)
                        {
                            try
                            {
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "TSDirInput", buttonEdit_TS_A_Input.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "TSDirOutput", buttonEdit_TS_A_Output.Text);
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "TSDoTimeStamping", checkEdit_Razítkuj.Checked ? "true" : "false");
                                // As in the other sections, the buttons are turned off only after
                                // all three writes succeed. Focus then goes to the checkbox rather
                                // than a folder field.
                                button_TS_Uložit.Enabled = false;
                                button_TS_Zrušit.Enabled = false;
                                checkEdit_Razítkuj.Focus();
                            }
                            catch
                            {
                                chyba = true;
                                DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se zapsat provedené změny do souboru \"" + konfiguračníSoubor + "\".\r\n" +
                                  "\n" +
                                  "Zřejmě nejde o konfigurační soubor aplikačního serveru a nebo nemáte k danému souboru právo zápisu.",
                                "Časová razítka", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }


                        // This section writes the database login into the server config. It runs
                        // both for SQL login and for integrated login; in the second case the keys
                        // are deleted again further down.
                        if (editorUložení == Editory.GAplikačníServer)
                        {

                            try
                            {
                                //Zápis DbUserId
                                //Pokud je v textovém poli "<neuvedeno>", pak je ukládáno prázdné jméno.
                                string DbUserId = buttonEdit_AS_Jméno.Text;
                                // The placeholder text shown for an empty login is turned back
                                // into an empty value so it is never written as a real user name.
                                if (DbUserId.Trim() == "<neuvedeno>")
                                {
                                    DbUserId = String.Empty;
                                }
                                // DbUserId is written even when integrated login is checked. The
                                // key removal below runs after it and deletes it again, so the
                                // final file has no credentials in that case.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DbUserId", DbUserId);

                                //Zápis DbPassword
                                if (button_AS_Heslo.Tag != null)
                                {
                                    // The pending password is the plain text that ASZměnitHeslo
                                    // put into the button's Tag. It is stored only in encrypted
                                    // form, with a flag key beside it. Tag is cleared after both
                                    // writes succeed, so a failure keeps the password pending for
                                    // the next save.
                                    ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DbPassword", ZakryptujHeslo((String)(button_AS_Heslo.Tag)));
                                    ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DbPasswordEncrypted", "true");
                                    button_AS_Heslo.Tag = null;
                                }

                                //Úprava klíčů pokud je zvoleného integrované logování
                                if (checkBox_AS_IntegrovanéLogování.Checked == true)
                                {
                                    // With integrated login all three credential keys are removed.
                                    // A missing DbUserId is exactly what the server-config loader
                                    // reads as integrated login the next time.
                                    VymažKlíčeZKonfiguračníhoSouboru(konfiguračníSoubor, "DbUserId", "DbPassword", "DbPasswordEncrypted");
                                }

                                // Disabling the buttons marks the server login as saved. This
                                // panel gets no restart question afterwards.
                                button_AS_Uložit.Enabled = false;
                                button_AS_Zrušit.Enabled = false;
                            }
                            catch (Exception)
                            {
                                // Only the failure flag and a message follow. The buttons stay
                                // enabled, and a pending password stays in Tag if the write failed
                                // before Tag was cleared.
                                chyba = true;
                                DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se zapsat přihlašovací informace do konfiguračního souboru aplikačního serveru \"" + konfiguračníSoubor + "\".",
                                                                "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }

                        // The client's settings go to a separate config file beside this
                        // executable, so its path is built here. konfiguračníSoubor points at the
                        // server config and is not used in this section.
                        if (editorUložení == Editory.GKlient)
                        {
                            String konfiguračníSouborKlienta = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar + "POSTLINE.exe.config";

                            try
                            {
                                //Zápis DbSource
                                //Pokud je v textovém poli "<neuvedena>", pak je do konfiguračního souboru ukládána prázdná hodnota.
                                string hodnota = buttonEdit_K_CestaKDatovémuStroji.Text;
                                if (hodnota.Trim() == "<neuvedena>")
                                {
                                    hodnota = String.Empty;
                                }
                                // The client's database source is stored after the placeholder has
                                // been turned back into an empty string. A field with only
                                // whitespace but no placeholder is written unchanged.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "DbSource", hodnota);

                                //Zápis AppServerURL
                                string AppServerURL = buttonEdit_K_URLAdresaAplikačníhoServeru.Text;
                                // The URL is written without any placeholder conversion. A field
                                // showing the placeholder is stored with that text in both config
                                // files.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "AppServerURL", AppServerURL);

                                // The server URL is written to both the client config and this
                                // console's own config so that both connect to the same server.
                                String konfiguračníSouborKonzole = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar + "AdminCon.exe.config";
                                // The console's own config gets the same URL. The next start of
                                // the console then talks to the server the client was just pointed
                                // at.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKonzole, "AppServerURL", AppServerURL);

                                //Zápis DbUserId
                                hodnota = buttonEdit_K_Jméno.Text;
                                // The same placeholder rule as for the server login applies. An
                                // empty string is written instead of the placeholder.
                                if (hodnota.Trim() == "<neuvedeno>")
                                {
                                    hodnota = String.Empty;
                                }
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "DbUserId", hodnota);

                                //Zápis DbPassword
                                if (labelK_Heslo.Tag != null)
                                {
                                    // labelK_Heslo.Tag holds the client password chosen through
                                    // KZměnitHeslo. It is written encrypted with its flag key and
                                    // cleared afterwards, just like the server password above.
                                    ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "DbPassword", ZakryptujHeslo((String)(labelK_Heslo.Tag)));
                                    ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "DbPasswordEncrypted", "true");
                                    labelK_Heslo.Tag = null;
                                }

                                //Úprava klíčů pokud je zvoleného integrované logování
                                if (checkBox_IntegrovanéLogování.Checked == true)
                                {
                                    VymažKlíčeZKonfiguračníhoSouboru(konfiguračníSouborKlienta, "DbUserId", "DbPassword", "DbPasswordEncrypted");
                                }

                                //Uložení nastavení tisku razítka + formát razítka
                                hodnota = checkBox_TisknoutRazítko.Checked == true ? "true" : "false";
                                // Three pairs of print settings are stored: one for transit, one
                                // for export and one for import. Each pair is a lowercase flag and
                                // the index of the chosen stamp format.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "TisknoutRazitko", hodnota);

                                // SelectedIndex is stored as a number; on load an unreadable or
                                // empty value falls back to index 3.
                                hodnota = comboBox_FormátRazítka.SelectedIndex.ToString();
                                // Example: with the fourth entry of the format combo selected, the
                                // text "3" is written. The loader turns it back into index 3
                                // through Convert.ToInt16.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "NctsDocumentStampSettings", hodnota);

                                hodnota = checkBox_TisknoutRazítkoVyvoz.Checked == true ? "true" : "false";
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "TisknoutRazitkoVyvoz", hodnota);

                                hodnota = comboBox_FormátRazítkaVyvoz.SelectedIndex.ToString();
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "NctsDocumentStampSettingsVyvoz", hodnota);

                                hodnota = checkBox_TisknoutRazítkoDovoz.Checked == true ? "true" : "false";
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "TisknoutRazitkoDovoz", hodnota);

                                hodnota = comboBox_FormátRazítkaDovoz.SelectedIndex.ToString();
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSouborKlienta, "NctsDocumentStampSettingsDovoz", hodnota);

                                // After all client keys and the console's URL are written, the
                                // panel is marked as unchanged and focus goes to its first field.
                                button_K_Uložit.Enabled = false;
                                button_K_Zrušit.Enabled = false;

                                buttonEdit_K_CestaKDatovémuStroji.Focus();
                                buttonEdit_K_CestaKDatovémuStroji.SelectAll();
                            }
                            catch (Exception)
                            {
                                // On failure the message names the client config. If only the
                                // console's own config could not be written, the earlier client
                                // keys are still stored.
                                chyba = true;
                                DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se zapsat změny nastavení do souboru \"" + konfiguračníSouborKlienta + "\".",
                                                                "Klient", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }

                        // After saving the server login or the client settings no restart is
                        // offered; the offer only follows a successful save of directories,
                        // certificate or time-stamp settings, and any write failure also ends
                        // here.
                        if (chyba == true || aktivníPanel == pnlAplikačníServer || aktivníPanel == pnlKlient)
                        {
                            // This return ends the save for the server and client panels without
                            // the restart question, whether or not their writes worked.
                            return;
                        }


                        // This question defaults to Yes, unlike the earlier ones. Answering Yes
                        // reaches the restart through the same dispatcher.
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("Změny byly úspěšně uloženy, ale projeví až po restartování aplikačního serveru.\r\n" +
                          "\n" +
                          "Chcete aplikační server \"POSTLINE_AppServer\" restartovat nyní?", "Administrační konzole",
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // Recursive call; Restartovat does not call back into Uložit, so this
                            // cannot loop.
                            ProveďAkci(Akce.Restartovat);
                        }


                    }
                    break;
                // Loads the stored encryption certificate name from the server config and resets
                // the panel to unchanged. The try has only a finally, so a read error still
                // escapes to the caller, but with the normal cursor restored.
                case Akce.NačteníAktuálníchCertifikátů:
                    {
                        // Setting Cursor.Current only shows the wait cursor until the UI next
                        // processes messages. The finally sets it back explicitly anyway.
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            String hodnota;

                            //***CryptCertificate***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "CryptCertificate");
                            // An empty value shows the placeholder while Tag stays empty, so
                            // saving without choosing a certificate writes an empty string.
                            if (hodnota.Length > 0)
                            {
                                // Text and Tag get the same stored value, so saving without
                                // changes writes back exactly what was read.
                                buttonEdit_SC_Certifikát.Text = hodnota;
                                buttonEdit_SC_Certifikát.Tag = hodnota;
                            }
                            else
                            {
                                // An empty stored value shows the placeholder. Tag is set to an
                                // empty string, not null, because the save step casts Tag to
                                // String and writes it.
                                buttonEdit_SC_Certifikát.Text = "<neuveden>";
                                buttonEdit_SC_Certifikát.Tag = "";
                            }

                            // The buttons are reset after filling the editor. Setting Text may
                            // count as a change elsewhere, so disabling them last leaves the panel
                            // looking unchanged.
                            button_SC_Uložit.Enabled = false;
                            button_SC_Zrušit.Enabled = false;

                            //Kontrola vyplnění
                            Editory editor = Editory.GSprávaCertifikátů;
                            // The whole certificate group is validated. When it passes, focus goes
                            // to the certificate field; when it fails, the switch below decides
                            // focus.
                            if (KontrolaSprávnostiVyplnění(ref editor) == true)
                            {
                                buttonEdit_SC_Certifikát.Focus();
                                buttonEdit_SC_Certifikát.SelectAll();
                            }
                            else
                            {
                                switch (editor)
                                {
                                    // This branch checks the AToVan editor although it belongs to
                                    // the certificate panel; any other invalid field leaves focus
                                    // unchanged.
                                    case Editory.AToVan:
                                        {
                                            buttonEdit_SC_Certifikát.Focus();
                                            buttonEdit_SC_Certifikát.SelectAll();
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                // Fills all folder editors of the directory panel from the server config. Each key
                // follows the same pattern: read the value, and show it or the placeholder when it
                // is empty. The two-argument read is used as if it never returns null, because
                // Length is taken directly. Only the three-argument form with true is checked for
                // null.
                case Akce.NačteníAktuálníchAdresářů:
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            String hodnota;

                            //***DirToVAN***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirToVAN");
                            // Example: a stored DirToVAN of "D:\\in" is shown as is, while an
                            // empty value shows the placeholder. The inner try also shows the
                            // placeholder if setting Text throws.
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_ToVan.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_ToVan.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_ToVan.Text = "<neuveden>";
                            }
                            //***DirFromVAN***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirFromVAN");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_FromVan.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_FromVan.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_FromVan.Text = "<neuveden>";
                            }

                            // ***CMR_NP1***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "CMR_NP1");
                            // The two CMR text boxes are loaded here with the folders, because the
                            // directory save writes them in the same section.
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    textBox_CMR_NP1.Text = hodnota;
                                }
                                catch
                                {
                                    textBox_CMR_NP1.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                textBox_CMR_NP1.Text = "<neuveden>";
                            }
                            // ***CMR_NP2***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "CMR_NP2");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    textBox_CMR_NP2.Text = hodnota;
                                }
                                catch
                                {
                                    textBox_CMR_NP2.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                textBox_CMR_NP2.Text = "<neuveden>";
                            }

                            //***ArchivProCU***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "ArchivProCU");
                            // The three archive folders follow the same read, show or placeholder
                            // pattern as the folders above.
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_ArchivOdeslané.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_ArchivOdeslané.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_ArchivOdeslané.Text = "<neuveden>";
                            }

                            //***ArchivOdCU***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "ArchivOdCU");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_ArchivPřijaté.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_ArchivPřijaté.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_ArchivPřijaté.Text = "<neuveden>";
                            }

                            //***ArchivVadne***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "ArchivVadne");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_ArchivChybné.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_ArchivChybné.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_ArchivChybné.Text = "<neuveden>";
                            }

                            //*** Nastavení DirDPH ***
                            String aktualníAdresář = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                            // Reading with the extra true argument yields null when the key is
                            // absent; in that case a default folder under the executable directory
                            // is written first so the following read always finds a value.
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirDPH", true);
                            if (hodnota == null)
                            {
                                // Example: with the executable in folder X, the default becomes
                                // X\dph. This write happens while loading, so merely opening the
                                // panel adds the key to the config file when it is missing.
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirDPH", System.IO.Path.Combine(aktualníAdresář, "dph"));
                            }

                            //***DirDPH***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirDPH");
                            // The second read of DirDPH uses the plain two-argument form. After
                            // the default write above, it finds either the existing value or the
                            // new default.
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_DPH.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_DPH.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_DPH.Text = "<neuveden>";
                            }


                            //*** Nastavení DirDovozPrilohy ***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirDovozPrilohy", true);
                            // The same default-then-read pattern as DirDPH applies to the import
                            // attachments folder, with the subfolder dovoz_prilohy under the
                            // executable's folder.
                            if (hodnota == null)
                            {
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirDovozPrilohy", System.IO.Path.Combine(aktualníAdresář, "dovoz_prilohy"));
                            }

                            //***DirDovozPrilohy***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirDovozPrilohy");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_DovozPrilohy.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_DovozPrilohy.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_DovozPrilohy.Text = "<neuveden>";
                            }


                            //*** Nastavení DirVyvozPrilohy ***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirVyvozPrilohy", true);
                            // Export attachments get their default subfolder the same way, when
                            // the key is absent.
                            if (hodnota == null)
                            {
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirVyvozPrilohy", System.IO.Path.Combine(aktualníAdresář, "vyvoz_prilohy"));
                            }

                            //***DirVyvozPrilohy***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirVyvozPrilohy");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_VyvozPrilohy.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_VyvozPrilohy.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_VyvozPrilohy.Text = "<neuveden>";
                            }

                            //*** Nastavení DirTranzitPrijatyPrilohy ***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirTranzitPrijatyPrilohy", true);
                            // Received-transit attachments get their default subfolder the same
                            // way.
                            if (hodnota == null)
                            {
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirTranzitPrijatyPrilohy", System.IO.Path.Combine(aktualníAdresář, "TcpP_prilohy"));
                            }

                            //***DirTranzitPrijatyPrilohy***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirTranzitPrijatyPrilohy");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_TranzitPrijatyPrilohy.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_TranzitPrijatyPrilohy.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_TranzitPrijatyPrilohy.Text = "<neuveden>";
                            }


                            //*** Nastavení DirTranzitVydanyPrilohy ***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirTranzitVydanyPrilohy", true);
                            // Issued-transit attachments get their default subfolder the same way.
                            if (hodnota == null)
                            {
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirTranzitVydanyPrilohy", System.IO.Path.Combine(aktualníAdresář, "TcpV_prilohy"));
                            }

                            //***DirTranzitVydanyPrilohy***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirTranzitVydanyPrilohy");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_A_TranzitVydanyPrilohy.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_A_TranzitVydanyPrilohy.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_A_TranzitVydanyPrilohy.Text = "<neuveden>";
                            }


                            //*** Nastavení DirDovozDanoveOdpovedi ***

                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirDovozDanoveOdpovedi", true);
                            // This is the last of the six defaulted keys. If any default write
                            // throws, the exception leaves the loader after the finally resets the
                            // cursor, and the fields after it keep their old text.
                            if (hodnota == null)
                            {
                                ZapišHodnotuDoKonfiguračníhoSouboru(konfiguračníSoubor, "DirDovozDanoveOdpovedi", System.IO.Path.Combine(aktualníAdresář, "dovoz_datove_odpovedi"));
                            }

                            //***DirDovozDanoveOdpovedi***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DirDovozDanoveOdpovedi");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    textEdit_A_DanoveOdpovediDovozu.Text = hodnota;
                                }
                                catch
                                {
                                    textEdit_A_DanoveOdpovediDovozu.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                textEdit_A_DanoveOdpovediDovozu.Text = "<neuveden>";
                            }

                            // The buttons are turned off after all fields are filled, so loading
                            // never leaves the directory panel marked as changed.
                            button_A_Uložit.Enabled = false;
                            button_A_Zrušit.Enabled = false;

                            //Kontrola vyplnění
                            Editory editor = Editory.GAdresářeAS;
                            // The focus switch handles six of the directory editors. When
                            // validation reports any other field, focus stays where it was.
                            if (KontrolaSprávnostiVyplnění(ref editor) == false)
                            {
                                switch (editor)
                                {
                                    case Editory.AToVan:
                                        {
                                            buttonEdit_A_ToVan.Focus();
                                            buttonEdit_A_ToVan.SelectAll();
                                        }
                                        break;
                                    case Editory.AFromVan:
                                        {
                                            buttonEdit_A_FromVan.Focus();
                                            buttonEdit_A_FromVan.SelectAll();
                                        }
                                        break;
                                    case Editory.AArchivOdeslané:
                                        {
                                            buttonEdit_A_ArchivOdeslané.Focus();
                                            buttonEdit_A_ArchivOdeslané.SelectAll();
                                        }
                                        break;
                                    case Editory.AArchivPřijaté:
                                        {
                                            buttonEdit_A_ArchivPřijaté.Focus();
                                            buttonEdit_A_ArchivPřijaté.SelectAll();
                                        }
                                        break;
                                    case Editory.AArchivChybné:
                                        {
                                            buttonEdit_A_ArchivChybné.Focus();
                                            buttonEdit_A_ArchivChybné.SelectAll();
                                        }
                                        break;
                                    case Editory.ADPH:
                                        {
                                            buttonEdit_A_DPH.Focus();
                                            buttonEdit_A_DPH.SelectAll();
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // With every field valid, focus goes to the first folder of the
                                // panel.
                                buttonEdit_A_ToVan.Focus();
                                buttonEdit_A_ToVan.SelectAll();
                            }
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                // Loads the time-stamp folders and the on/off flag from the server config. It
                // follows the same read-or-placeholder pattern and the same final validation as
                // the other loaders.
                case Akce.NačteníNastaveníTS:
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            String hodnota;

                            // *** Input ***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "TSDirInput");
                            // An empty input folder shows the placeholder, which the validation
                            // below will report as TSAInput.
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_TS_A_Input.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_TS_A_Input.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_TS_A_Input.Text = "<neuveden>";
                            }

                            // *** Output ***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "TSDirOutput");
                            if (hodnota.Length > 0)
                            {
                                try
                                {
                                    buttonEdit_TS_A_Output.Text = hodnota;
                                }
                                catch
                                {
                                    buttonEdit_TS_A_Output.Text = "<neuveden>";
                                }
                            }
                            else
                            {
                                buttonEdit_TS_A_Output.Text = "<neuveden>";
                            }

                            String razitkuj;
                            razitkuj = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "TSDoTimeStamping");
                            // Only the exact lowercase string "true" turns time-stamping on; any
                            // other value, including "True", turns it off.
                            checkEdit_Razítkuj.Checked = razitkuj == "true" ? true : false;

                            // The buttons are reset after the checkbox is set. Setting Checked
                            // here cannot leave the panel marked as changed.
                            button_TS_Uložit.Enabled = false;
                            button_TS_Zrušit.Enabled = false;

                            //Kontrola vyplnění
                            Editory editor = Editory.GČasováRazítka;
                            // Validation covers both folders. Focus goes to the first invalid one,
                            // or to the input folder when both pass.
                            if (KontrolaSprávnostiVyplnění(ref editor) == false)
                            {
                                switch (editor)
                                {
                                    case Editory.TSAInput:
                                        {
                                            buttonEdit_TS_A_Input.Focus();
                                            buttonEdit_TS_A_Input.SelectAll();
                                        }
                                        break;
                                    case Editory.TSAOutput:
                                        {
                                            buttonEdit_TS_A_Output.Focus();
                                            buttonEdit_TS_A_Output.SelectAll();
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                buttonEdit_TS_A_Input.Focus();
                                buttonEdit_TS_A_Input.SelectAll();
                            }
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                // Loads the server config into the server panel and, when a local server is
                // present, into the directory, certificate and time-stamp panels. An optional
                // first parameter keeps the save and cancel button states. If that parameter is
                // not a Boolean, the unboxing cast throws.
                case Akce.ZpracováníKonfiguračníhoSouboruAppServeru:
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            Boolean ponechTlačítka = false;
                            // With no parameters the buttons are reset at the end, which is the
                            // usual case for the start-up load.
                            if (parametry.Length > 0)
                            {
                                ponechTlačítka = (Boolean)parametry[0];
                            }


                            // Without a local server the directory and certificate groups and the
                            // database login controls are hidden, because they only edit the
                            // server config.
                            if (g_server == false)
                            {
                                // g_server false means no server config is edited here. The two
                                // groups that only edit the server config are hidden, and the
                                // login controls on the server panel are hidden and disabled.
                                SkryjSkupinuVSideBarControlu(Skupina.AdresářeAS);
                                SkryjSkupinuVSideBarControlu(Skupina.SprávaCertifikátů);


                                panel_AS_PřihlášeníKDS_Info.Enabled = false;
                                panel_AS_PřihlášeníKDS.Enabled = false;
                                panel_AS_PřihlášeníKDS_Info.Visible = false;
                                panel_AS_PřihlášeníKDS.Visible = false;

                                // The server panel's save and cancel buttons and their separator
                                // are hidden as well, because without the login controls there is
                                // nothing left to save on that panel.
                                button_AS_Uložit.Visible = false;
                                button_AS_Zrušit.Visible = false;

                                panel_AS_OddělovačButtonů.Visible = false;
                                miAS_ZměnitHeslo.Enabled = false;

                            }
                            else
                            {
                                // The inner try and finally restore the cursor after the three
                                // nested loaders. Each of those loaders also sets and restores the
                                // cursor on its own.
                                Cursor.Current = Cursors.WaitCursor;

                                try
                                {
                                    String hodnota;


                                    //DbUserId
                                    hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSoubor, "DbUserId", true);
                                    // A missing DbUserId key means integrated login, except on
                                    // Windows 98 where integrated login is unavailable and
                                    // password change stays enabled.
                                    if (hodnota == null)
                                    {
                                        buttonEdit_AS_Jméno.Text = "<neuvedeno>";
                                        checkBox_AS_IntegrovanéLogování.Checked = !g_win98;
                                        miAS_ZměnitHeslo.Enabled = g_win98;
                                    }
                                    else
                                    {
                                        // A DbUserId that is present but blank still means SQL
                                        // login. The checkbox is cleared and the name shows the
                                        // placeholder, which the save step turns back into an
                                        // empty value.
                                        checkBox_AS_IntegrovanéLogování.Checked = false;
                                        buttonEdit_AS_Jméno.Text = hodnota;
                                        if (buttonEdit_AS_Jméno.Text.Trim() == "")
                                        {
                                            buttonEdit_AS_Jméno.Text = "<neuvedeno>";
                                        }
                                        miAS_ZměnitHeslo.Enabled = true;
                                    }

                                    // On Windows 98 the integrated-login checkbox cannot be
                                    // changed at all, whatever the config holds.
                                    checkBox_AS_IntegrovanéLogování.Enabled = !g_win98;
                                    // The Tag cleared here belongs to the client panel's pending
                                    // password. The server panel's pending password in
                                    // button_AS_Heslo.Tag is left as it was.
                                    labelK_Heslo.Tag = null;

                                    // Showing the groups here undoes any hiding done by an earlier
                                    // call without a local server.
                                    ZobrazSkupinuVSideBarControlu(Skupina.AdresářeAS);
                                    ZobrazSkupinuVSideBarControlu(Skupina.SprávaCertifikátů);
                                    ZobrazSkupinuVSideBarControlu(Skupina.TimeStamper);

                                    // Lets the sidebar groups repaint before the three loaders
                                    // below, which read the config file and can take noticeable
                                    // time.
                                    Application.DoEvents();

                                    // Order matters only for focus: each loader ends by focusing
                                    // its own first editor, so the time-stamp panel's editor holds
                                    // focus last.
                                    ProveďAkci(Akce.NačteníAktuálníchCertifikátů);
                                    // The directory loader writes default folders into the config
                                    // when keys are missing. Opening the server config can
                                    // therefore change the file.
                                    ProveďAkci(Akce.NačteníAktuálníchAdresářů);
                                    ProveďAkci(Akce.NačteníNastaveníTS);
                                }
                                finally
                                {
                                    Cursor.Current = Cursors.Default;
                                }
                            }


                            // The enabled state of these buttons is reset unless true was passed
                            // as the first parameter.
                            if (ponechTlačítka == false)
                            {
                                // The reset covers the server and time-stamp buttons only. The
                                // directory and certificate loaders reset their own buttons.
                                button_AS_Uložit.Enabled = false;
                                button_AS_Zrušit.Enabled = false;
                                button_TS_Uložit.Enabled = false;
                                button_TS_Zrušit.Enabled = false;
                            }
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                // Loads the client config into the client panel. Like the other loaders, it ends
                // by disabling the client's save and cancel buttons and focusing the first invalid
                // field, or the first field when all are valid.
                case Akce.KNačteníKonfiguračníhoSouboruKlienta:
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            // This path matches the one the client save section writes to, so
                            // loading and saving use the same file.
                            String konfiguračníSouborKlienta = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar + "POSTLINE.exe.config";

                            String hodnota;

                            // *** DbSource ***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "DbSource");
                            // Whitespace-only values are treated as missing and shown as the
                            // placeholder, which the save step turns back into an empty value.
                            if (hodnota.Trim().Length > 0)
                            {
                                // A non-blank value is shown exactly as stored. Leading or
                                // trailing spaces are kept, because only the emptiness test trims.
                                buttonEdit_K_CestaKDatovémuStroji.Text = hodnota;
                                if (buttonEdit_K_CestaKDatovémuStroji.Text.Trim() == "")
                                {
                                    buttonEdit_K_CestaKDatovémuStroji.Text = "<neuvedena>";
                                }
                            }
                            else
                            {
                                buttonEdit_K_CestaKDatovémuStroji.Text = "<neuvedena>";
                            }


                            // *** AppServerURL ***
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "AppServerURL");
                            // The URL shown here comes from the client config. The console's own
                            // copy written at save time is not read back by this loader.
                            if (hodnota.Trim().Length > 0)
                            {
                                buttonEdit_K_URLAdresaAplikačníhoServeru.Text = hodnota;
                                if (buttonEdit_K_URLAdresaAplikačníhoServeru.Text.Trim() == "")
                                {
                                    buttonEdit_K_URLAdresaAplikačníhoServeru.Text = "<neuvedena>";
                                }
                            }
                            else
                            {
                                buttonEdit_K_URLAdresaAplikačníhoServeru.Text = "<neuvedena>";
                            }

                            //DbUserId
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "DbUserId", true);
                            // The same rule as for the server login applies: a missing key means
                            // integrated login, except on Windows 98. There the checkbox stays
                            // unchecked and the password menu stays enabled.
                            if (hodnota == null)
                            {
                                buttonEdit_K_Jméno.Text = "<neuvedeno>";
                                checkBox_IntegrovanéLogování.Checked = !g_win98;
                                miK_ZměnitHeslo.Enabled = g_win98;
                            }
                            else
                            {
                                checkBox_IntegrovanéLogování.Checked = false;
                                buttonEdit_K_Jméno.Text = hodnota;
                                if (buttonEdit_K_Jméno.Text.Trim() == "")
                                {
                                    buttonEdit_K_Jméno.Text = "<neuvedeno>";
                                }
                                miK_ZměnitHeslo.Enabled = true;
                            }

                            // Clearing the client's pending password discards any password chosen
                            // but not yet saved. Reloading the panel therefore cancels a password
                            // change.
                            checkBox_IntegrovanéLogování.Enabled = !g_win98;
                            labelK_Heslo.Tag = null;


                            //TisknoutRazitko
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "TisknoutRazitko");
                            // An empty flag counts as off and disables the format combo. A
                            // non-empty flag enables the combo only when it reads "true" in any
                            // casing.
                            if (hodnota.Trim().Length > 0)
                            {
                                // The comparison is case-insensitive here, unlike the time-stamp
                                // flag which requires exact lowercase.
                                checkBox_TisknoutRazítko.Checked = hodnota.ToLower() == "true";
                                comboBox_FormátRazítka.Enabled = checkBox_TisknoutRazítko.Checked;
                            }
                            else
                            {
                                checkBox_TisknoutRazítko.Checked = false;
                                comboBox_FormátRazítka.Enabled = false;
                            }

                            //NctsDocumentStampSettings
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "NctsDocumentStampSettings");
                            // The format index is applied even while the combo is disabled, so
                            // turning printing on later shows the stored format.
                            if (hodnota.Trim().Length > 0)
                            {
                                comboBox_FormátRazítka.Enabled = checkBox_TisknoutRazítko.Checked;
                                try
                                {
                                    // Convert.ToInt16 throws on non-numeric text and the combo
                                    // throws on an index out of range; both fall back to format
                                    // index 3.
                                    comboBox_FormátRazítka.SelectedIndex = Convert.ToInt16(hodnota);
                                }
                                catch
                                {
                                    // Example: a stored "x" makes Convert.ToInt16 throw, and a
                                    // stored "99" is beyond the combo's items. Both end with index
                                    // 3 selected.
                                    comboBox_FormátRazítka.SelectedIndex = 3;
                                }
                            }
                            else
                            {
                                comboBox_FormátRazítka.SelectedIndex = 3;
                            }

                            // The export stamp pair repeats the transit logic with its own flag,
                            // combo and config keys.
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "TisknoutRazitkoVyvoz");
                            if (hodnota.Trim().Length > 0)
                            {
                                checkBox_TisknoutRazítkoVyvoz.Checked = hodnota.ToLower() == "true";
                                comboBox_FormátRazítkaVyvoz.Enabled = checkBox_TisknoutRazítkoVyvoz.Checked;
                            }
                            else
                            {
                                checkBox_TisknoutRazítkoVyvoz.Checked = false;
                                comboBox_FormátRazítkaVyvoz.Enabled = false;
                            }

                            //NctsDocumentStampSettingsVyvoz
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "NctsDocumentStampSettingsVyvoz");
                            // As for transit, an unreadable or empty export format index falls
                            // back to 3.
                            if (hodnota.Trim().Length > 0)
                            {
                                comboBox_FormátRazítkaVyvoz.Enabled = checkBox_TisknoutRazítkoVyvoz.Checked;
                                try
                                {
                                    comboBox_FormátRazítkaVyvoz.SelectedIndex = Convert.ToInt16(hodnota);
                                }
                                catch
                                {
                                    comboBox_FormátRazítkaVyvoz.SelectedIndex = 3;
                                }
                            }
                            else
                            {
                                comboBox_FormátRazítkaVyvoz.SelectedIndex = 3;
                            }

                            // The import stamp pair repeats the same logic with its own flag,
                            // combo and keys.
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "TisknoutRazitkoDovoz");
                            if (hodnota.Trim().Length > 0)
                            {
                                checkBox_TisknoutRazítkoDovoz.Checked = hodnota.ToLower() == "true";
                                comboBox_FormátRazítkaDovoz.Enabled = checkBox_TisknoutRazítkoDovoz.Checked;
                            }
                            else
                            {
                                checkBox_TisknoutRazítkoDovoz.Checked = false;
                                comboBox_FormátRazítkaDovoz.Enabled = false;
                            }

                            //NctsDocumentStampSettingsDovoz
                            hodnota = PřečtiHodnotuVKonfiguračnímSouboru(konfiguračníSouborKlienta, "NctsDocumentStampSettingsDovoz");
                            if (hodnota.Trim().Length > 0)
                            {
                                comboBox_FormátRazítkaDovoz.Enabled = checkBox_TisknoutRazítkoDovoz.Checked;
                                try
                                {
                                    comboBox_FormátRazítkaDovoz.SelectedIndex = Convert.ToInt16(hodnota);
                                }
                                catch
                                {
                                    comboBox_FormátRazítkaDovoz.SelectedIndex = 3;
                                }
                            }
                            else
                            {
                                comboBox_FormátRazítkaDovoz.SelectedIndex = 3;
                            }

                            // The buttons are disabled after all client controls are set, so the
                            // loaded state counts as unchanged.
                            button_K_Uložit.Enabled = false;
                            button_K_Zrušit.Enabled = false;

                            //Kontrola vyplnění
                            Editory editor = Editory.GKlient;
                            // The focus switch handles the database source, the server URL and the
                            // user name. Other invalid client fields leave focus unchanged.
                            if (KontrolaSprávnostiVyplnění(ref editor) == false)
                            {
                                switch (editor)
                                {
                                    case Editory.KCestaKDatovémuStroji:
                                        {
                                            buttonEdit_K_CestaKDatovémuStroji.Focus();
                                            buttonEdit_K_CestaKDatovémuStroji.SelectAll();
                                        }
                                        break;
                                    case Editory.KURLAdresaAplikačníhoServeru:
                                        {
                                            buttonEdit_K_URLAdresaAplikačníhoServeru.Focus();
                                            buttonEdit_K_URLAdresaAplikačníhoServeru.SelectAll();
                                        }
                                        break;
                                    case Editory.KJméno:
                                        {
                                            buttonEdit_K_Jméno.Focus();
                                            buttonEdit_K_Jméno.SelectAll();
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                buttonEdit_K_CestaKDatovémuStroji.Focus();
                                buttonEdit_K_CestaKDatovémuStroji.SelectAll();
                            }
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                // The initial view. It shows and docks the server panel and records it as the
                // active panel, which both the save logic and the logout message compare against,
                // and then loads the server config through this same method.
                case Akce.Původní:
                    {
                        pnlAplikačníServer.Visible = true;
                        pnlAplikačníServer.Dock = DockStyle.Fill;
                        this.aktivníPanel = pnlAplikačníServer;

                        // This is called without parameters, so the server and time-stamp save
                        // buttons end up disabled.
                        ProveďAkci(Akce.ZpracováníKonfiguračníhoSouboruAppServeru);
                    }
                    break;
                // Import of an encryption certificate. On OK with an identity, that identity goes
                // into both Text and Tag, and the panel is marked as changed so the choice can be
                // saved.
                case Akce.ImportovatŠifrovacíCertifikát:
                    {
                        // The dialog gets this form and the certificate kind. The three import
                        // cases differ only in that kind and in what they do after the dialog
                        // closes.
                        frmInstallCert instalaceCertifikátu = new frmInstallCert(this, frmInstallCert.DruhCertifikátu.Šifrovací);
                        if (instalaceCertifikátu.ShowDialog() == DialogResult.OK)
                        {
                            // The dialog may return OK without a certificate identity, in which
                            // case the editor keeps its previous value.
                            if (instalaceCertifikátu.certifikátUId != null)
                            {
                                // Enabling save and cancel here works the same way as picking a
                                // certificate from the store in VybratŠifrovacíCertifikát.
                                button_SC_Uložit.Enabled = true;
                                button_SC_Zrušit.Enabled = true;
                                buttonEdit_SC_Certifikát.Text = instalaceCertifikátu.certifikátUId;
                                buttonEdit_SC_Certifikát.Tag = instalaceCertifikátu.certifikátUId;
                            }
                            Editory editor = Editory.CertifikátŠifrovací;
                            KontrolaSprávnostiVyplnění(ref editor);
                            buttonEdit_SC_Certifikát.Focus();
                            buttonEdit_SC_Certifikát.SelectAll();
                        }

                    }
                    break;
                // The result of the decryption certificate dialog is not checked, so closing it
                // changes nothing on this form.
                case Akce.ImportovatDešifrovacíCertifikát:
                    {
                        frmInstallCert instalaceCertifikátu = new frmInstallCert(this, frmInstallCert.DruhCertifikátu.Dešifrovací);
                        instalaceCertifikátu.ShowDialog();
                    }
                    break;
                // A root authority certificate changes no field on this form. On OK only the focus
                // returns to the encryption certificate editor.
                case Akce.ImportovatCertifikátKořenovéCertifikačníAutority:
                    {
                        frmInstallCert instalaceCertifikátu = new frmInstallCert(this, frmInstallCert.DruhCertifikátu.CertifikačníAutorita);
                        if (instalaceCertifikátu.ShowDialog() == DialogResult.OK)
                        {
                            buttonEdit_SC_Certifikát.Focus();
                            buttonEdit_SC_Certifikát.SelectAll();
                        }
                    }
                    break;
                // Starts the application server and reports the outcome in a message box. All
                // exceptions, including a timeout while waiting for the service, end in one
                // failure message.
                case Akce.Spustit:
                    {

                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            // g_AplikačníServerJeNainstalován decides between controlling the
                            // Windows service through serviceController and launching the
                            // standalone server executable beside this program.
                            if (g_AplikačníServerJeNainstalován == true)
                            {
                                // A service start is only attempted from the Stopped state; if it
                                // is starting or already running nothing happens and no message is
                                // shown.
                                if (serviceController.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped))
                                {
                                    // Start only sends the request. WaitForStatus then blocks the
                                    // UI thread until the service reports Running or the minute
                                    // runs out.
                                    serviceController.Start();
                                    // Waits up to one minute; a timeout throws and is reported by
                                    // the catch below as a start failure.
                                    serviceController.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, new TimeSpan(0, 0, 1, 0, 0));
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Aplikační server byl úspěšně spuštěn.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else
                            {
                                // Without the installed service the server runs as the Server98
                                // process; it is started only if no process of that name runs on
                                // the local machine.
                                if (System.Diagnostics.Process.GetProcessesByName("Server98", ".").Length == 0)
                                {
                                    // The executable's folder with a trailing separator is used
                                    // both for the existence check and, built again, for the file
                                    // to start. Both must name the same file.
                                    String aktualníAdresář = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar;
                                    if (File.Exists(aktualníAdresář + "Server98.exe") == true)
                                    {
                                        System.Diagnostics.Process proces = new System.Diagnostics.Process();
                                        proces.StartInfo.FileName =
                                           System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar + "Server98.exe";
                                        // Process.Start returns false when no new process was
                                        // started, which is reported as a failure. An exception
                                        // from starting goes to the general catch below.
                                        if (proces.Start() == true)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Aplikační server byl úspěšně spuštěn.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se spustit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se najít aplikační server.\n\r" + "Aplikační server nemůže být spuštěn.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // This catch covers both branches: service errors, wait timeouts and
                            // process start exceptions all get the same message.
                            DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se spustit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }


                    }
                    break;
                // Stops the server and reports the outcome. The TimeoutException catch has to come
                // before the general catch, so that a wait timeout gets its own message.
                case Akce.Zastavit:
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            if (g_AplikačníServerJeNainstalován == true)
                            {
                                // The stop is requested only when the service reports that it can
                                // stop. Otherwise nothing happens and no message is shown.
                                if (serviceController.CanStop)
                                {
                                    serviceController.Stop();
                                    serviceController.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 1, 0, 0));
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Aplikační server byl úspěšně zastaven.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else
                            {
                                // For the standalone server, the process is looked up by name on
                                // the local machine. With no such process the case ends silently.
                                System.Diagnostics.Process[] procesy;
                                procesy = System.Diagnostics.Process.GetProcessesByName("Server98", ".");
                                if (procesy.Length > 0)
                                {
                                    // Only the first process found is killed; WaitForExit waits at
                                    // most 3000 ms for it to end (ServerSkončil).
                                    procesy[0].Kill();
                                    if (ServerSkončil(procesy[0]))
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Aplikační server byl úspěšně zastaven.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("V daném časovém intervalu se nepodařilo zastavit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                        catch (System.ServiceProcess.TimeoutException)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("V daném časovém intervalu se nepodařilo zastavit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se zastavit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    break;
                // Restart is a stop followed by a start; a failed stop is reported but the start
                // step still runs, and starting only happens when the service is in the Stopped
                // state.
                case Akce.Restartovat:
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            // The stop half of the restart mirrors Zastavit. The service branch
                            // here shows no success message, while the process branch still
                            // reports the stop.
                            if (g_AplikačníServerJeNainstalován == true)
                            {
                                if (serviceController.CanStop)
                                {
                                    serviceController.Stop();
                                    serviceController.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 1, 0, 0));
                                }
                            }
                            else
                            {
                                System.Diagnostics.Process[] procesy;
                                procesy = System.Diagnostics.Process.GetProcessesByName("Server98", ".");
                                if (procesy.Length > 0)
                                {
                                    procesy[0].Kill();
                                    if (ServerSkončil(procesy[0]))
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Aplikační server byl úspěšně zastaven.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("V daném časovém intervalu se nepodařilo zastavit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                        catch (System.ServiceProcess.TimeoutException)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("V daném časovém intervalu se nepodařilo zastavit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se zastavit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }

                        // Lets queued UI messages, including any dialogs from the stop step, be
                        // processed before starting again.
                        System.Windows.Forms.Application.DoEvents();

                        // The start half runs even when the stop half ended in a catch, because
                        // each half has its own try block.
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            // If the stop timed out, the service is not Stopped, so the start is
                            // skipped here without any message.
                            if (g_AplikačníServerJeNainstalován == true)
                            {
                                if (serviceController.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped))
                                {
                                    serviceController.Start();
                                    serviceController.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, new TimeSpan(0, 0, 1, 0, 0));
                                    // The only restart success message is shown after the service
                                    // reaches Running again. The process branch below reports a
                                    // plain start instead.
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Aplikační server byl úspěšně restartován.", "Aplikační server",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else
                            {
                                if (System.Diagnostics.Process.GetProcessesByName("Server98", ".").Length == 0)
                                {
                                    String aktualníAdresář = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar;
                                    if (File.Exists(aktualníAdresář + "Server98.exe") == true)
                                    {
                                        System.Diagnostics.Process proces = new System.Diagnostics.Process();
                                        proces.StartInfo.FileName =
                                           System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar + "Server98.exe";
                                        if (proces.Start() == true)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Aplikační server byl úspěšně spuštěn.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        else
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se spustit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se najít aplikační server.\n\r" + "Aplikační server nemůže být spuštěn.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se spustit aplikační server.", "Aplikační server", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }

                    }
                    break;
                // Logs in to the application server. The status timer is off for the whole case,
                // and the console's controls are then set according to the user's rights.
                case Akce.PřihlásitSe:
                    {
                        try
                        {
                            // The server status timer is paused for the whole login and always
                            // turned back on in finally, even when login returns early.
                            timer_StavServeru.Enabled = false;
                            // The login button, toolbar item and menu item are disabled, and the
                            // logout menu item enabled, before the connection is prepared. No
                            // later branch of this case sets these four states back.
                            btnAS_PřihlásitSe.Enabled = false;
                            iPřihlásitSe.Enabled = false;
                            miAS_PřihlásitSe.Enabled = false;
                            miAS_OdhlásitSe.Enabled = true;



                            String konfiguračníSouborKlienta = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar + "POSTLINE.exe.config";

                            // The connection is prepared from the client config path.
                            // ASObnovitReference and NastavitEmailNotifikace pass null instead.
                            PřipravConnectionKAplikačnímuServeru(konfiguračníSouborKlienta);
                            if (uživatelJePřihlášen == false)
                            {
                                try
                                {
                                    // The dialog is kept both in a local and in the field fl. Its
                                    // OK click goes to btnOK_Click, and the outcome is read
                                    // afterwards only from AppServer.
                                    FormLogin formLogin = fl = new FormLogin();
                                    formLogin.btnOK.Click += new EventHandler(btnOK_Click);
                                    formLogin.ShowDialog();

                                    // Login counts as successful whenever the login dialog leaves
                                    // AppServer set.
                                    uživatelJePřihlášen = AppServer != null;

                                }
                                catch (Exception ex)
                                {
                                    // Any exception around the dialog counts as a failed login.
                                    // Its full text, including the stack trace from ToString, is
                                    // shown to the user.
                                    uživatelJePřihlášen = false;
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se přihlásit uživatele.\r\n\n" +
                                        String.Format("Podrobnosti {0}", ex.ToString()),
                                    "Přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }

                            // This block also runs when the user was already logged in before the
                            // case started, so the rights-based setup below is repeated then.
                            if (uživatelJePřihlášen == true)
                            {
                                // Forces a full collection so the memory log below records the
                                // state before loading data.
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                LogTheMemoryInfo("Stav paměti před přihlášením");

                                // The database reference from GetDatabaseRef is kept in
                                // DatabaseRef.db. It is checked before any control that depends on
                                // the login is changed.
                                DatabaseRef.db = GetDatabaseRef();
                                // Without a database reference the login is undone and the method
                                // returns; the finally block still restarts the status timer.
                                if (DatabaseRef.db == null)
                                {
                                    AppServer = null;
                                    uživatelJePřihlášen = false;
                                    return;
                                }

                                // timer_UdržováníAppServeru is enabled only once the database
                                // reference exists, and OdhlásitSe switches it off again.
                                timer_UdržováníAppServeru.Enabled = true;

                                // Rights are bit flags: full administrator wins, document rights
                                // get a limited session, and anyone else is logged out at once.
                                if ((AppServer.Uživatel.Oprávnění & Práva.Administrátor) > 0)
                                {
                                    // Only administrators get the user list filled and the user
                                    // and server sidebar groups shown.
                                    lblAS_Přihlášení.Text = "Přihlášen administrátor";
                                    lblAS_Jméno.Text = AppServer.Uživatel.Jméno;

                                    miSprávaDatabáze.Enabled = true;
                                    menuItem_OdeslatLogovacíSoubor.Enabled = true;

                                    btnAS_PřihlásitSe.Text = "Odhlásit se od  aplikačního   serveru";
                                    btnAS_PřihlásitSe.ForeColor = System.Drawing.Color.DarkRed;
                                    iPřihlásitSe.Caption = "Odhlásit se";

                                    // The refill and e-mail buttons take the login flag, which is
                                    // true at this point. They are enabled only for
                                    // administrators, since the other branches do not touch them.
                                    simpleButton_RefillRefTable.Enabled = uživatelJePřihlášen;
                                    btSetEmailNotification.Enabled = uživatelJePřihlášen;

                                    //Naplnění seznamu uživatelů
                                    NaplňSeznamUživatelů(-1);
                                    // This second memory log follows the user list fill, so the
                                    // two entries bracket the login and the first data load.
                                    LogTheMemoryInfo("Stav paměti po načtení uživatelů");




                                    ZobrazSkupinuVSideBarControlu(Skupina.SprávaUživatelů);
                                    ZobrazSkupinuVSideBarControlu(Skupina.AplikačníServer);


                                }
                                else if ((AppServer.Uživatel.Oprávnění & (Práva.AdministrátorDokladů | Práva.ZadavatelDokladů)) > 0)
                                {

                                    // Example: a user whose rights include ZadavatelDokladů but
                                    // not Administrátor lands here. The session stays open and
                                    // database management is available, but the user group is not
                                    // shown.
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Přístup ke všem funkcím mají pouze uživatelé s oprávněním \"Administrátor\".\n\r" +
                                      "Nemáte dostatečná oprávnění.\n\r" +
                                      "Některé funkce nebudou přístupné.", "Přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    lblAS_Přihlášení.Text = "Přihlášen uživatel";
                                    lblAS_Jméno.Text = AppServer.Uživatel.Jméno;

                                    miSprávaDatabáze.Enabled = true;
                                    menuItem_OdeslatLogovacíSoubor.Enabled = true;

                                    btnAS_PřihlásitSe.Text = "Odhlásit se od  aplikačního   serveru";
                                    btnAS_PřihlásitSe.ForeColor = System.Drawing.Color.DarkRed;
                                    iPřihlásitSe.Caption = "Odhlásit se";

                                }
                                else
                                {

                                    // With none of the three rights the user is told access is
                                    // denied. The logout that follows clears AppServer and the
                                    // login flag again.
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Přístup ke všem funkcím mají pouze uživatelé s oprávněním \"Administrátor\".\n\r" +
                                         "Některé funkce jsou přístupné uživatelům s oprávněním vytvářet doklady.\n\r" +
                                     "Nemáte dostatečná oprávnění. Přístup byl odepřen.", "Přihlášení",
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // Recursive logout; it returns at once if uživatelJePřihlášen
                                    // were false, but here it is true, so the full logout runs.
                                    ProveďAkci(Akce.OdhlásitSe);
                                }

                            }
                        }
                        finally
                        {
                            timer_StavServeru.Enabled = true;
                        }
                    }
                    break;
                // Logs out. It resets the login button and labels, drops both server references,
                // hides user management and disables the tools that need a login.
                case Akce.OdhlásitSe:
                    {

                        // Calling logout twice is harmless; the second call returns here.
                        if (uživatelJePřihlášen == false)
                        {
                            return;
                        }


                        // The flag is cleared first, so any nested call to logout while this runs
                        // would hit the guard above and return.
                        uživatelJePřihlášen = false;
                        simpleButton_RefillRefTable.Enabled = false;
                        btSetEmailNotification.Enabled = false;

                        // Logout also stops the timer that PřihlásitSe started after a successful
                        // login.
                        timer_UdržováníAppServeru.Enabled = false;
                        // The message about a stopped server is shown only when the user is not on
                        // the application server panel.
                        if (aktivníPanel != pnlAplikačníServer)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Aplikační server byl zastaven.\n\r" +
                                  "Akce závislé na aplikačním serveru budou ukončeny a přihlášený uživatel bude odhlášen. ", "Zastavení aplikačního serveru",
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The login button's text, colour and wrapping are set back to the
                        // logged-out look, mirroring the changes made at login.
                        btnAS_PřihlásitSe.Text = "Přihlásit se k aplikačnímu serveru";
                        btnAS_PřihlásitSe.ForeColor = System.Drawing.Color.DarkGreen;
                        btnAS_PřihlásitSe.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                        iPřihlásitSe.Caption = "Přihlásit se";

                        lblAS_Přihlášení.Text = "Nepřihlášen";
                        lblAS_Jméno.Text = "";


                        // Both references are dropped together. Actions that use AppServer, such
                        // as time-stamping or the filter form, need a new login after this.
                        asp = null;
                        AppServer = null;


                        // Only the user management group is hidden. The application server group
                        // shown at an administrator login stays visible.
                        SkryjSkupinuVSideBarControlu(Skupina.SprávaUživatelů);

                        miSprávaDatabáze.Enabled = false;
                        menuItem_OdeslatLogovacíSoubor.Enabled = false;




                    }
                    break;
                // Opens a folder picker for one editor of the directory panel. The editor is
                // chosen by an integer that serves both as an index into the descriptions and as
                // an EditoryAdresářeAS value.
                case Akce.VyberAdresář:
                    {
                        // Without a parameter the case does nothing, so callers must pass the
                        // editor code.
                        if (parametry.Length < 1)
                        {
                            break;
                        }

                        // parametry[0] is both an index into the description array and an
                        // EditoryAdresářeAS value, so the enum order must match the twelve
                        // descriptions; an index past the array throws.
                        Int32 typAdresáře = (Int32)parametry[0];

                        // With twelve descriptions the valid values are 0 to 11. For example, 5
                        // picks "zprávy o DPH." and fills the editor whose EditoryAdresářeAS
                        // member has the value 5.
                        String[] popisyAdresářů = new String[] {
                            "odesílání zpráv.", "příjem zpráv.",
                            "archiv odeslaných zpráv.", "archiv přijatých zpráv.", "archiv chybných zpráv.",
                            "zprávy o DPH.",
                            "odesílání zpráv TEST Dovoz",
                            "archiv příloh dovozu",
                            "daňové doklady dovozu",
                            "archiv příloh vývozu",
                            "archiv příloh tranzitu přijatého",
                            "archiv příloh tranzitu vydaného"
                        };

                        // gPosledníPoužitáCesta is shared with VyberAdresářTS, so the folder last
                        // chosen in either picker is offered next.
                        FolderBrowserDialog fbd = new FolderBrowserDialog();
                        fbd.Description = "Vyberte prosím složku pro " + popisyAdresářů[typAdresáře];

                        // The last used folder is the starting point, but an existing folder
                        // already in the field for this editor takes precedence.
                        if (gPosledníPoužitáCesta.Length > 0)
                        {
                            fbd.SelectedPath = gPosledníPoužitáCesta;
                        }

                        // Directory.Exists is false for the placeholder text. A field showing the
                        // placeholder therefore keeps the last-used folder as the starting point.
                        switch ((EditoryAdresářeAS)parametry[0])
                        {

                            case EditoryAdresářeAS.AToVan:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_ToVan.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_ToVan.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.AFromVan:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_FromVan.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_FromVan.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.AArchivOdeslané:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_ArchivOdeslané.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_ArchivOdeslané.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.AArchivPřijaté:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_ArchivPřijaté.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_ArchivPřijaté.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.AArchivChybné:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_ArchivChybné.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_ArchivChybné.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.ADPH:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_DPH.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_DPH.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.ADovozPrilohy:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_DovozPrilohy.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_DovozPrilohy.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.ADanoveZpravyDovoz:
                                {
                                    if (System.IO.Directory.Exists(textEdit_A_DanoveOdpovediDovozu.Text) == true)
                                    {
                                        fbd.SelectedPath = textEdit_A_DanoveOdpovediDovozu.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.AVyvozPrilohy:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_VyvozPrilohy.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_VyvozPrilohy.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.ATranzitPrijatyPrilohy:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_TranzitPrijatyPrilohy.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_TranzitPrijatyPrilohy.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeAS.ATranzitVydanyPrilohy:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_A_TranzitVydanyPrilohy.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_A_TranzitVydanyPrilohy.Text;
                                    }
                                }
                                break;
                        }

                        // Cancelling leaves both the field and the last-used path unchanged.
                        // Unlike the time-stamp picker, this case runs no validation after setting
                        // a folder and does not enable the panel's save buttons.
                        if (fbd.ShowDialog() == DialogResult.OK)
                        {
                            gPosledníPoužitáCesta = fbd.SelectedPath;

                            // The same enum cast as above picks which editor receives the chosen
                            // folder. Its text is then selected so typing replaces it.
                            switch ((EditoryAdresářeAS)parametry[0])
                            {
                                case EditoryAdresářeAS.AToVan:
                                    {
                                        buttonEdit_A_ToVan.Text = fbd.SelectedPath;
                                        buttonEdit_A_ToVan.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.AFromVan:
                                    {
                                        buttonEdit_A_FromVan.Text = fbd.SelectedPath;
                                        buttonEdit_A_FromVan.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.AArchivOdeslané:
                                    {
                                        buttonEdit_A_ArchivOdeslané.Text = fbd.SelectedPath;
                                        buttonEdit_A_ArchivOdeslané.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.AArchivPřijaté:
                                    {
                                        buttonEdit_A_ArchivPřijaté.Text = fbd.SelectedPath;
                                        buttonEdit_A_ArchivPřijaté.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.AArchivChybné:
                                    {
                                        buttonEdit_A_ArchivChybné.Text = fbd.SelectedPath;
                                        buttonEdit_A_ArchivChybné.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.ADPH:
                                    {
                                        buttonEdit_A_DPH.Text = fbd.SelectedPath;
                                        buttonEdit_A_DPH.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.ADovozPrilohy:
                                    {
                                        buttonEdit_A_DovozPrilohy.Text = fbd.SelectedPath;
                                        buttonEdit_A_DovozPrilohy.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.ADanoveZpravyDovoz:
                                    {
                                        textEdit_A_DanoveOdpovediDovozu.Text = fbd.SelectedPath;
                                        textEdit_A_DanoveOdpovediDovozu.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.AVyvozPrilohy:
                                    {
                                        buttonEdit_A_VyvozPrilohy.Text = fbd.SelectedPath;
                                        buttonEdit_A_VyvozPrilohy.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.ATranzitPrijatyPrilohy:
                                    {
                                        buttonEdit_A_TranzitPrijatyPrilohy.Text = fbd.SelectedPath;
                                        buttonEdit_A_TranzitPrijatyPrilohy.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeAS.ATranzitVydanyPrilohy:
                                    {
                                        buttonEdit_A_TranzitVydanyPrilohy.Text = fbd.SelectedPath;
                                        buttonEdit_A_TranzitVydanyPrilohy.SelectAll();
                                    }
                                    break;
                            }
                        }
                    }
                    break;

                // The time-stamp counterpart of VyberAdresář. It has two folders, shares the
                // last-used path, and validates the chosen field afterwards.
                case Akce.VyberAdresářTS:
                    {
                        if (parametry.Length < 1)
                        {
                            break;
                        }

                        // As above, the TS enum value indexes the two descriptions, so its order
                        // must match them.
                        Int32 typAdresáře = (Int32)parametry[0];

                        String[] popisyAdresářů = new String[] {
                            "dočasné uložení zpráv pro opatření časovým razítkem.",
                            "zprávy opatřené časovým razítkem."
                        };

                        // Example: parametry[0] = 1 gives the description for time-stamped
                        // messages and the TSAOutput branches below.
                        FolderBrowserDialog fbd = new FolderBrowserDialog();
                        fbd.Description = "Vyberte prosím složku pro " + popisyAdresářů[typAdresáře];

                        if (gPosledníPoužitáCesta.Length > 0)
                        {
                            fbd.SelectedPath = gPosledníPoužitáCesta;
                        }

                        // As in the directory picker, an existing folder already in the field
                        // overrides the last-used path as the starting point.
                        switch ((EditoryAdresářeTS)parametry[0])
                        {

                            case EditoryAdresářeTS.TSAInput:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_TS_A_Input.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_TS_A_Input.Text;
                                    }
                                }
                                break;
                            case EditoryAdresářeTS.TSAOutput:
                                {
                                    if (System.IO.Directory.Exists(buttonEdit_TS_A_Output.Text) == true)
                                    {
                                        fbd.SelectedPath = buttonEdit_TS_A_Output.Text;
                                    }
                                }
                                break;
                        }


                        if (fbd.ShowDialog() == DialogResult.OK)
                        {
                            gPosledníPoužitáCesta = fbd.SelectedPath;

                            // editor starts as Žádný and is set to the field that was filled. Only
                            // that field is validated.
                            Editory editor = Editory.Žádný;
                            switch ((EditoryAdresářeTS)parametry[0])
                            {
                                case EditoryAdresářeTS.TSAInput:
                                    {
                                        editor = Editory.TSAInput;
                                        buttonEdit_TS_A_Input.Text = fbd.SelectedPath;
                                        buttonEdit_TS_A_Input.SelectAll();
                                    }
                                    break;
                                case EditoryAdresářeTS.TSAOutput:
                                    {
                                        editor = Editory.TSAOutput;
                                        buttonEdit_TS_A_Output.Text = fbd.SelectedPath;
                                        buttonEdit_TS_A_Output.SelectAll();
                                    }
                                    break;
                            }
                            // Only the chosen field is validated; a value other than the two known
                            // editors leaves Žádný.
                            KontrolaSprávnostiVyplnění(ref editor);
                        }
                    }
                    break;
                // The button is disabled while the dialog is open and re-enabled in finally. The
                // password reaches the file only when the client section of Uložit runs.
                case Akce.KZměnitHeslo:
                    {
                        button_K_ZměnitHeslo.Enabled = false;
                        try
                        {
                            frm_ChangePasword formzmenhesla = new frm_ChangePasword();
                            if (formzmenhesla.ShowDialog() == DialogResult.OK)
                            {
                                // The new client password is held in the label's Tag until saved;
                                // reloading the client settings clears it.
                                labelK_Heslo.Tag = formzmenhesla.textEdit_NovéHeslo.Text;
                                button_K_Uložit.Enabled = true;
                                button_K_Zrušit.Enabled = true;
                            }
                        }
                        finally
                        {
                            button_K_ZměnitHeslo.Enabled = true;
                        }
                    }
                    break;
                // Same as KZměnitHeslo, but for the server login. The pending value goes to
                // button_AS_Heslo.Tag, which the server section of Uložit encrypts and writes.
                case Akce.ASZměnitHeslo:
                    {
                        button_AS_Heslo.Enabled = false;
                        try
                        {
                            frm_ChangePasword formzmenhesla = new frm_ChangePasword();
                            if (formzmenhesla.ShowDialog() == DialogResult.OK)
                            {
                                button_AS_Heslo.Tag = formzmenhesla.textEdit_NovéHeslo.Text;
                                button_AS_Uložit.Enabled = true;
                                button_AS_Zrušit.Enabled = true;
                            }
                        }
                        finally
                        {
                            button_AS_Heslo.Enabled = true;
                        }
                    }
                    break;
                // Rebuilds references on the server for a date range chosen in a dialog, then
                // reports the time it took. The button stays disabled until the case ends.
                case Akce.ASObnovitReference:
                    {
                        simpleButton_RefillRefTable.Enabled = false;
                        try
                        {
                            // The question has Yes, No and Cancel with No as the default. Only Yes
                            // continues; No and Cancel both end the case.
                            if (DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("Tato operace může trvat i několik hodin v závislosti na množství dokladů. Spuštění této akce neomezí běžnou práci s aplikací.{0}{0}Opravdu si přejete pokračovat?", Environment.NewLine), "Obnova referencí", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                fm_RefillRefTable fmRefillRefTable = new fm_RefillRefTable();
                                fmRefillRefTable.ShowDialog();
                                // The dates are read from the dialog after it closes, so only an
                                // OK result starts the refill.
                                if (fmRefillRefTable.DialogResult == DialogResult.OK)
                                {
                                    // A null path is passed because the connection is only
                                    // refreshed here, not built from the client config.
                                    PřipravConnectionKAplikačnímuServeru(null);

                                    // Example: a refill lasting 1 h 2 min 3.5 s is shown as 0d 1h
                                    // 2m 3s 500ms. Each TimeSpan component stays within its unit's
                                    // range.
                                    DateTime start = DateTime.Now;
                                    // Runs synchronously, so the console stays blocked until the
                                    // refill returns, however long it takes.
                                    AppServer.RefillRefTable(fmRefillRefTable.deDateFrom.DateTime, fmRefillRefTable.deTo.DateTime);
                                    TimeSpan cas = DateTime.Now - start;

                                    // Index 5 in the format string is the newline, so the elapsed
                                    // time appears on its own line after a blank line.
                                    DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("Obnova referencí byla provedena za:{5}{5}   {0}d {1}h {2}m {3}s {4}ms", cas.Days, cas.Hours, cas.Minutes, cas.Seconds, cas.Milliseconds, Environment.NewLine), "Obnova referencí", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        finally
                        {
                            simpleButton_RefillRefTable.Enabled = true;
                        }
                    }
                    break;
                // Prepares the connection and opens the notification dialog with AppServer and a
                // new GetDatabaseRef result. The dialog is modal, so the case ends when it closes.
                case Akce.NastavitEmailNotifikace:
                    {
                        PřipravConnectionKAplikačnímuServeru(null);
                        fm_SetEmailNotification fmNastavit = new fm_SetEmailNotification(AppServer, GetDatabaseRef());
                        fmNastavit.ShowDialog();
                    }
                    break;


                // Imports an address book file. The open dialog does not check existence itself,
                // so the File.Exists test below is what reports a missing file.
                case Akce.SDImportAdresáře:
                    {
                        miImportAdresáře.Enabled = false;

                        try
                        {
                            OpenFileDialog fd = new OpenFileDialog();

                            fd.CheckFileExists = false;
                            fd.CheckPathExists = false;
                            fd.Title = "Import adresáře - Otevřít soubor";
                            fd.Filter = "Exportní soubor adresáře (*.XML)|*.xml|Všechny soubory (*.*)|*.*";

                            if (fd.ShowDialog() == DialogResult.OK)
                            {
                                // A name typed into the dialog that does not exist produces the
                                // error message instead of the import form.
                                if (File.Exists(fd.FileName) == true)
                                {
                                    fm_ImportDirectory fmImport = new fm_ImportDirectory(AppServer, fd.FileName);
                                    fmImport.ShowDialog();
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Soubor \"" + fd.FileName + "\" nebyl nalezen.", "Import adresáře", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            }
                        }
                        finally
                        {
                            miImportAdresáře.Enabled = true;
                        }
                    }
                    break;
                // Imports a document file. It uses the same open-dialog pattern and existence
                // check as the address book import, with a document filter and title.
                case Akce.SDImportDokladu:
                    {
                        // The document import disables and re-enables the address book import menu
                        // item, not a separate one.
                        miImportAdresáře.Enabled = false;

                        try
                        {
                            OpenFileDialog fd = new OpenFileDialog();

                            fd.CheckFileExists = false;
                            fd.CheckPathExists = false;
                            fd.Title = "Import dokladu - Otevřít soubor";
                            fd.Filter = "Exportní soubor dokladu (*.XML)|*.xml|Všechny soubory (*.*)|*.*";

                            if (fd.ShowDialog() == DialogResult.OK)
                            {
                                if (File.Exists(fd.FileName) == true)
                                {
                                    fm_ImportDocument fmImport = new fm_ImportDocument(AppServer, fd.FileName);
                                    fmImport.ShowDialog();
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Soubor \"" + fd.FileName + "\" nebyl nalezen.", "Import dokladu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            }
                        }
                        finally
                        {
                            miImportAdresáře.Enabled = true;
                        }
                    }
                    break;
                case Akce.Ukončit:
                    {
                        // Close raises the form's closing events; any clean-up done there runs
                        // before the window goes away.
                        Close();
                    }
                    break;
                // Shows the about box as a modal splash screen with the running assembly's version
                // and the console icon.
                case Akce.OProgramu:
                    {
                        ZallaDor.Framework.Win.Forms.ISplashScreen aboutBox = ZallaDor.Framework.Win.Forms.SplashScreenForm.CreateSplashScreen(
                            new ZallaDor.Framework.Win.Forms.SplashScreenInfo()
                            {
                                ApplicationNamePart1 = "POST",
                                ApplicationNamePart2 = "LINE",
                                Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version,
                                Icon = AdminCon.Resource1.wave2,
                                Mode = ZallaDor.Framework.Win.Forms.SplashScreenMode.Modal
                            });
                        // The message is set before ShowMessage and Show, so it is already in
                        // place when the box appears.
                        aboutBox.DisplayMessage("Administrační konzole");
                        aboutBox.ShowMessage();
                        aboutBox.Show();
                    }
                    break;

                // Shows the identification number taken from the decryption certificate's
                // description. Without a parameter the case does nothing.
                case Akce.ZobrazitInfoODešiforvacímCertifikátu:
                    {
                        if (parametry.Length == 0)
                        {
                            break;
                        }

                        // parametry[0] must be a String or null; any other type makes the cast
                        // throw.
                        String certifikátInfo = (String)parametry[0];
                        if (certifikátInfo != null)
                        {
                            // The certificate text is split at '|' and the last part is shown as
                            // the identification number; String.Split never returns an empty
                            // array, so the check below never fires.
                            String[] cert = certifikátInfo.Split('|');
                            if (cert.Length == 0)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show("Nepodařilo se najít identifikační číslo použitého certifikátu.\n\r" +
                                  "Ověřte prosím, že jste vybrali certifikát s privátním klíčem (*.pfx).", "Ověření dešifrovacího certifikátu",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }

                            // Example: "abc|def|xyz" shows xyz. Text without '|' is shown whole,
                            // because Split then returns a single element.
                            DevExpress.XtraEditors.XtraMessageBox.Show("Jako dešifrovací certifikát jste nastavili certifikát s identifikačním číslem:\n\r\n      " +
                                cert[cert.Length - 1] + "\n\r" +
                                "\n" +
                                "Ověřte prosím, že toto číslo souhlasí s identifikačním číslem\n\r" +
                                "šifrovacího certifikátu uvedeného na Vašem rozhodnutí.\n\r" +
                                "\n" +
                                "Pokud toto číslo nebude souhlasit, nebude možné dešifrovat doručené\n\r" +
                                "zprávy a ty se přesunou do složky \"_archivVadne\".", "Ověření dešifrovacího certifikátu",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    break;

                // Opens the console's compiled help file, either at its start page or at the page
                // for the topic passed in.
                case Akce.ZobrazitNápovědu:
                    {

                        if (parametry.Length == 0)
                        {
                            // Without a parameter the help file opens at its default page and the
                            // case ends.
                            Help.ShowHelp(this, "AdminCon.chm");
                            break;
                        }

                        // An unknown topic leaves the string empty and the help file is opened at
                        // the page ".html".
                        String topic = String.Empty;
                        // parametry[0] must be a TémaNápovědy value. Each known topic maps to an
                        // HTML page name inside the help file, which is opened with
                        // HelpNavigator.Topic.
                        switch ((TémaNápovědy)parametry[0])
                        {
                            case TémaNápovědy.Vítejte:
                                { topic = "index"; }
                                break;
                            case TémaNápovědy.OProgramu:
                                { topic = "o_programu"; }
                                break;
                            case TémaNápovědy.AplikačníServer:
                                { topic = "ap_server"; }
                                break;
                            case TémaNápovědy.Adresáře:
                                { topic = "adresare"; }
                                break;
                            case TémaNápovědy.CertifikátyProŠifrováníADešifrování:
                                { topic = "certifikaty"; }
                                break;
                            case TémaNápovědy.ImportKořenovéhoCertifikátu:
                                { topic = "imp_korenovy"; }
                                break;
                            case TémaNápovědy.ImportŠifrovacíhoCertifikátu:
                                { topic = "imp_sifrovaci"; }
                                break;
                            case TémaNápovědy.ImportDešifrovacíhoCertifikátu:
                                { topic = "imp_desifrovaci"; }
                                break;
                            case TémaNápovědy.SprávaUživatelů:
                                { topic = "uzivatele"; }
                                break;
                            case TémaNápovědy.UpravitÚdajeOUživateli:
                                { topic = "uziv_edit"; }
                                break;
                            case TémaNápovědy.PřidatNovéhoUživatele:
                                { topic = "uziv_add"; }
                                break;
                            case TémaNápovědy.OdstranitUživatele:
                                { topic = "uziv_delete"; }
                                break;
                            case TémaNápovědy.KlientEClocan:
                                { topic = "klient"; }
                                break;
                            case TémaNápovědy.SprávaDatabáze:
                                { topic = "databaze"; }
                                break;

                        }

                        Help.ShowHelp(this, "AdminCon.chm", HelpNavigator.Topic, topic + ".html");
                    }
                    break;
                // Packs the files given after the first parameter into the archive named by the
                // first parameter, using the strongest compression.
                case Akce.ZkomprimovatSoubor:
                    {
                        // parametry[0] is the target zip path and every following item is a file
                        // to add, so at least two items are needed.
                        if (parametry.Length < 2)
                        {
                            break;
                        }

                        // File.Create replaces an existing file at that path. Finish writes the
                        // archive's central directory and Close then closes the stream.
                        ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipOutputStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create((String)parametry[0]));
                        zipOutputStream.SetLevel(ICSharpCode.SharpZipLib.Zip.Compression.Deflater.BEST_COMPRESSION);

                        for (int i = 1; i < parametry.Length; i++)
                        {
                            System.IO.FileStream fileStream;
                            try
                            {
                                fileStream = System.IO.File.OpenRead((String)parametry[i]);
                            }
                            catch
                            {
                                // Files that cannot be opened are skipped; the archive is still
                                // written with the rest.
                                continue;
                            }

                            // Each file is read whole into memory with a single Read call, which
                            // assumes the stream returns all bytes at once; the file is closed right
                            // after, so the next log export can write it again.
                            byte[] buffer = new byte[fileStream.Length];
                            fileStream.Read(buffer, 0, buffer.Length);
                            fileStream.Close();


                            // The entry name is the path exactly as given, so archive entries keep
                            // the full path of each source file.
                            ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry((String)parametry[i]);
                            // The entries appear in the order of the parameters. Each entry is
                            // filled with the single buffer read for it.
                            zipOutputStream.PutNextEntry(entry);
                            zipOutputStream.Write(buffer, 0, buffer.Length);
                        }
                        // Finish must come before Close so the archive's directory is written
                        // while the stream is still open.
                        zipOutputStream.Finish();
                        zipOutputStream.Close();
                    }
                    break;
                // Attaches the log file named in názevLogovacíhoSouboru to the form field mapi and
                // opens a send form on it, modal over this window.
                case Akce.OdeslatEMail:
                    {
                        mapi.Attach(názevLogovacíhoSouboru);
                        SimpleMAPIdotNET.SendForm sendForm = new SimpleMAPIdotNET.SendForm(ref mapi);
                        sendForm.ShowDialog(this);
                    }
                    break;
                // Time-stamps all waiting files in the input folder through the server. Before
                // that, the time-stamp group is validated, and a failure shows why nothing ran.
                case Akce.Orazit:
                    {
                        //Kontrola správnosti vyplnění
                        Editory editor = Editory.GČasováRazítka;
                        // Time-stamping runs only when both time-stamp folders pass validation;
                        // otherwise focus goes to the first invalid folder.
                        if (KontrolaSprávnostiVyplnění(ref editor) == true)
                        {
                            try
                            {
                                // The server returns a text of collected errors; null or empty
                                // means every file in the input folder was processed.
                                String chyby = AppServer.TimeStampAllValidFilesFromInputDir();
                                // A non-empty error text from the server is shown as is in an
                                // error box, without further parsing.
                                if (!String.IsNullOrEmpty(chyby))
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(chyby, "Časová razítka - Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(
                                        String.Format("Zpracování souborů proběhlo bez problémů.{0}" +
                                            "Vstupní složka již neobsahuje žádné čekající soubory k opatření časovým razítkem.", Environment.NewLine),
                                        "Časová razítka", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions from the server call are caught here, and only their
                                // Message is shown.
                                DevExpress.XtraEditors.XtraMessageBox.Show("Při zavolání funkce pro aplikaci časových razítek došlo k následující chybě: " + ex.Message, "Časová razítka - Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Focus goes to the folder that validation reported, before the
                            // warning appears.
                            switch (editor)
                            {
                                case Editory.TSAInput:
                                    buttonEdit_TS_A_Input.Focus();
                                    buttonEdit_TS_A_Input.SelectAll();
                                    break;
                                case Editory.TSAOutput:
                                    buttonEdit_TS_A_Output.Focus();
                                    buttonEdit_TS_A_Output.SelectAll();
                                    break;
                            }
                            // The warning follows the focus change, so once it closes the invalid
                            // folder field is ready for editing.
                            DevExpress.XtraEditors.XtraMessageBox.Show("Zpracování souborů nemůže být spuštěno, protože \r\nadresáře pro práci s časovými razítky nejsou správně vyplněny.", "Časová razítka", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }

                    break;
                // Opens the time-stamp filter form with AppServer, asp, the user's code lists and
                // true. The code lists are replaced afterwards by the form's UživatelskéČíselníky.
                case Akce.TSZobrazFiltr:
                    {
                        Frm.TSFiltersForm tSFilters = new ZallaDor.Ncts.Klient.Frm.TSFiltersForm(AppServer, asp, UživatelskéČíselníky, true);
                        tSFilters.ShowDialog(this);
                        // The dialog may change the user code lists, so they are taken back from
                        // it and the filter count is refreshed.
                        UživatelskéČíselníky = tSFilters.UživatelskéČíselníky;
                        // The label shows the row count of the v_CasovaRazitkaFiltr table, so the
                        // code list set returned by the form must contain that table.
                        lblTS_FilterItemsCount.Text = UživatelskéČíselníky.Tables["v_CasovaRazitkaFiltr"].Rows.Count.ToString();
                    }
                    break;
                default:
                    // Unknown actions are ignored.
                    return;
            }
        }
        #endregion
    }
}
