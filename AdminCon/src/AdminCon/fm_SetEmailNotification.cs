/*
 * Edits the SMTP settings and a table of notification rules (message types, owner login, email
 * list) kept on the application server as "notification.config". The constructor fills the login
 * lookup from the server's user list and then calls LoadData. LoadData splits the file at
 * "<NewDataSet>" into a settings XML part and a table part. SaveData turns owner logins into user
 * ids, rebuilds the settings XML, appends the table XML and writes the file back. Both the OK
 * button and the test-send button save first and then ask the server to reload the config;
 * test-send then sends a sample message built from the focused row.
 */
using DevExpress.XtraEditors;
using ZallaDor.Ncts.Common;
using ZallaDor.Ncts.Klient;
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AdminCon
{
    public partial class fm_SetEmailNotification : DevExpress.XtraEditors.XtraForm
    {
        IAppServerConnection AppServer;
        Databáze db;


        /// <summary>
        /// Full user list from the server, kept so SaveData can turn a login into its Id; dtLogins
        /// only receives Login and Jmeno.
        /// </summary>
        DataTable dtSeznamUzivatelu = null;

        public fm_SetEmailNotification(IAppServerConnection AppServer, Databáze db)
        {

            InitializeComponent();

            this.AppServer = AppServer;
            this.db = db;

            dtSeznamUzivatelu = AppServer.NačtiSeznamUživatelů();

            // Copies Login and Jmeno into dtLogins, which is the data source of the reposEditLogin
            // lookup in the owner column.
            foreach (DataRow r in dtSeznamUzivatelu.Rows)
            {
                DataRow rr = dtLogins.NewRow();
                rr["Login"] = r["Login"];
                rr["Jmeno"] = r["Jmeno"];
                dtLogins.Rows.Add(rr);

            }


            LoadData();
        }

        private void LoadData()
        {
            string xmlConfig = AppServer.ReadFileFromServerDir("notification.config");

            // With no file, or no "<NewDataSet>" marker, nothing is loaded and every field and the
            // grid stay empty.
            if (xmlConfig != null && xmlConfig.IndexOf("<NewDataSet>") >= 0)
            {
                // For "<root>…</root><NewDataSet>…</NewDataSet>" the split is made at the first
                // marker: everything before it is the settings XML, the marker and everything
                // after it is the rule table.
                string xmlTypyZprav = xmlConfig.Substring(xmlConfig.IndexOf("<NewDataSet>"));
                xmlConfig = xmlConfig.Substring(0, xmlConfig.IndexOf("<NewDataSet>"));

                foreach (DataRow r in db.ConvertXMLToDataTable(xmlTypyZprav).Rows)
                {
                    dtNotification.ImportRow(r);
                }

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                doc.LoadXml(xmlConfig);

                System.Xml.XmlNode xmlNode = doc.SelectSingleNode("root/SMTPServer");

                if (xmlNode != null) teSMTPServer.Text = xmlNode.InnerText;

                xmlNode = doc.SelectSingleNode("root/SSL");
                if (xmlNode != null) 
                {
                    // SaveData writes bool.ToString(), i.e. "True" or "False", so the comparison
                    // ignores case.
                    teSsl.Checked = xmlNode.InnerText.ToUpper() == "TRUE";
                }

                xmlNode = doc.SelectSingleNode("root/Odesilatel");
                if (xmlNode != null) teOdesilatel.Text = xmlNode.InnerText;

                xmlNode = doc.SelectSingleNode("root/Jmeno");
                if (xmlNode != null) teJmeno.Text = xmlNode.InnerText;

                xmlNode = doc.SelectSingleNode("root/Heslo");
                // The password is stored as Base64 of its code page 1250 bytes, written by
                // Base64Encode and read back here.
                if (xmlNode != null) teHeslo.Text = Base64Decode(xmlNode.InnerText);

            }


        }

        private void SaveData()
        {
            // Sets dcVlastnikId for each rule: the Id of the first user whose login matches, -1 if
            // the login is not in the list, and DBNull if the login is empty or missing.
            foreach (DataRow row in dtNotification.Rows)
            {
                if (row["dcVlastnikLogin"] != DBNull.Value && row["dcVlastnikLogin"].ToString().Trim() != "")
                {
                    // Single quotes are doubled for the Select filter, so "o'neil" becomes
                    // Login='o''neil'.
                    DataRow[] rows = dtSeznamUzivatelu.Select("Login='" + row["dcVlastnikLogin"].ToString().Trim().Replace("'", "''") + "'");
                    if (rows.Count() > 0)
                    {
                        row["dcVlastnikId"] = rows[0]["Id"];
                    }
                    else
                    {
                        row["dcVlastnikId"] = -1;
                    }
                }
                else
                {
                    row["dcVlastnikId"] = DBNull.Value;
                }
            }

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // Because the template contains every element, each SelectSingleNode call below finds
            // its node.
            doc.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8""?>
                        <root>
                            <SMTPServer/>
                            <SSL/>
                            <Odesilatel/>
                            <Jmeno/>                            
                            <Heslo/>                            
                        </root>
                        ");

            doc.SelectSingleNode("root/SMTPServer").InnerText = teSMTPServer.Text;
            doc.SelectSingleNode("root/SSL").InnerText = teSsl.Checked.ToString();

            doc.SelectSingleNode("root/Odesilatel").InnerText = teOdesilatel.Text;
            doc.SelectSingleNode("root/Jmeno").InnerText = teJmeno.Text;
            doc.SelectSingleNode("root/Heslo").InnerText = Base64Encode(teHeslo.Text);

            string configData = doc.OuterXml;
            // LoadData splits the file again at "<NewDataSet>", so the appended table part has to
            // begin with that marker.
            configData += db.ConvertDataTableToXML(dtNotification);


            AppServer.WriteFileToServerDir("notification.config", configData);


        }

        /// <summary>
        /// btOK has DialogResult OK, so the form closes after the server has reloaded the saved
        /// config.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            SaveData();

            AppServer.LoadNotificationConfig();
        }

        /// <summary>
        /// Opens the type selection dialog with the cell's current text; the cell is overwritten
        /// only when that dialog returns OK.
        /// </summary>
        private void reposEditTypZpravy_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string selection = "";

            if ((sender as DevExpress.XtraEditors.ButtonEdit).EditValue != null)
            {
                selection = (sender as DevExpress.XtraEditors.ButtonEdit).EditValue.ToString();
            }


            fm_SelectTypyZprav frm = new fm_SelectTypyZprav(AppServer, db, selection);
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                (sender as DevExpress.XtraEditors.ButtonEdit).EditValue = frm.selection;
            }
            frm.Dispose();
        }


        public string Base64Decode(string obsah)
        {
            return System.Text.Encoding.GetEncoding(1250).GetString(System.Convert.FromBase64String(obsah));
        }

        private string Base64Encode(string obsah)
        {
            return Convert.ToBase64String(Encoding.GetEncoding(1250).GetBytes(obsah));
        }

        private void btTestSend_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle < 0)
            {
                XtraMessageBox.Show("Není vybrán žádný řádek");
                return;
            }

            DataRow row = gridView1.GetDataRow(gridView1.FocusedRowHandle);

            if (row["dcTypZpravy"] == DBNull.Value || row["dcTypZpravy"].ToString().Trim() == "")
            {
                XtraMessageBox.Show("Není zadán typ zprávy");
                return;
            }

            if (row["dcEmails"] == DBNull.Value || row["dcEmails"].ToString().Trim() == "")
            {
                XtraMessageBox.Show("Není zadán email");
                return;
            }




            // Only the first non-empty type is tested: "  ;AB;CD" splits into "", "AB", "CD" and
            // gives "AB".
            string[] typyZpravy = row["dcTypZpravy"].ToString().Trim().Split(';');

            string typ = "";
            foreach (string typZpravy in typyZpravy)
            {
                typ = typZpravy.Trim();
                if (typ != "")
                {
                    break;
                }
            }

            if (typ == "")
            {
                XtraMessageBox.Show("Nenalezen typ zprávy");
                return;
            }


            if (XtraMessageBox.Show("Před odesláním bude nastavení uloženo," + Environment.NewLine + "email bude odeslán dle aktuálního řádku tabulky.", "Odeslat testovací email ?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }

            // Saving first lets the server reload a config that already contains this row's edits;
            // it also fills dcVlastnikId for the row.
            SaveData();
            AppServer.LoadNotificationConfig();


            Zpráva zprávaPro = new Zpráva();

            zprávaPro.TypZpravy = typ;
            zprávaPro.Titulek = "Test notifikačního emailu - titulek";
            zprávaPro.Obsah = "Test notifikačního emailu - obsah";
            zprávaPro.Mrn = "CZxxxxxxxxxxx";
            // After SaveData the id is a user Id or -1 for an unknown login; when the login is
            // empty the recipient id keeps its default.
            if (row["dcVlastnikId"] != DBNull.Value)
            {
                zprávaPro.AdresátId = (int)row["dcVlastnikId"];
            }

            AppServer.SendNotification(zprávaPro);

            XtraMessageBox.Show("Email byl předán aplikačnímu serveru k odeslání.");
        }
    }
}
