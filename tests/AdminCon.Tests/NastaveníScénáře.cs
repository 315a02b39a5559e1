/*
 * Scenario methods that drive the console form frmMain through reflection. They set editor fields,
 * call its private event handlers and read the config files it writes next to the executable. Each
 * returns one text line per observation, followed by the log of dialogs it met. Obsluha answers
 * the message boxes, folder pickers and password dialog that open inside Pomocník.PřiDialogu,
 * taking answers and paths from queues that must be filled before the action that opens them.
 * Scenarios that change the console's own config or the machine certificate stores put them back
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	/// <summary>
	/// Scénáře nastavení konzole (běží v podprocesu, viz Program): přihlášení aplikačního serveru k databázi, adresáře,
	/// časová razítka, klient, certifikáty, přepínání skupin a pravidla kontroly vyplnění.
	/// </summary>
	static class NastaveníScénáře
	{
		/// <summary>
		/// Instance members of any visibility, used when fields and methods are looked up by name.
		/// </summary>
		const BindingFlags Vše = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		/// <summary>
		/// Config files are looked up next to the running executable, so the scenarios overwrite
		/// the files in that folder.
		/// </summary>
		static string Složka { get { return Path.GetDirectoryName(Application.ExecutablePath); } }
		static string Server { get { return Path.Combine(Složka, "AppServer.exe.config"); } }
		static string Klient { get { return Path.Combine(Složka, "POSTLINE.exe.config"); } }

		/// <summary>Hodnota klíče &lt;appSettings&gt;, "null" když chybí.</summary>
		static string Klíč(string soubor, string klíč)
		{
			XmlDocument d = new XmlDocument();
			d.Load(soubor);
			// The key is placed in the XPath between single quotes, so it must not contain a
			// quote. A missing element gives the text "null", which can be joined into a result
			// line and still differs from an empty value.
			XmlElement e = (XmlElement)d.SelectSingleNode("/configuration/appSettings/add[@key='" + klíč + "']");
			return e == null ? "null" : e.GetAttribute("value");
		}

		/// <summary>
		/// Arguments alternate key and value, so their count must be even. Values go into the
		/// attribute verbatim, and the whole file is replaced, which drops every key that is not
		/// listed.
		/// </summary>
		static void Zapiš(string soubor, params string[] dvojice)
		{
			StringBuilder s = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n");
			for (int i = 0; i < dvojice.Length; i += 2)
				s.AppendFormat("    <add key=\"{0}\" value=\"{1}\" />\n", dvojice[i], dvojice[i + 1]);
			File.WriteAllText(soubor, s.Append("  </appSettings>\n</configuration>\n").ToString());
		}

		/// <summary>
		/// P reads a named field of the form, and Klik calls a named handler with a null sender and
		/// empty args. Chyba returns the text errorProvider_CS holds for a named control, which is
		/// empty when no error is set.
		/// </summary>
		static T P<T>(frmMain k, string pole) { return Pomocník.Pole<T>(k, pole); }
		static void Klik(frmMain k, string obsluha) { Pomocník.Volej(k, obsluha, null, EventArgs.Empty); }
		static string Chyba(frmMain k, string pole) { return P<ErrorProvider>(k, "errorProvider_CS").GetError(P<Control>(k, pole)); }

		/// <summary>
		/// Creates the folder, or reuses it if it exists, under a fixed name in the temp directory,
		/// so repeated runs share it and the returned path always exists.
		/// </summary>
		static string Adresář(string název)
		{
			string cesta = Path.Combine(Path.GetTempPath(), "AdminConNast_" + název);
			Directory.CreateDirectory(cesta);
			return cesta;
		}

		/// <summary>
		/// Odpovídá oknům nad konzolí: hlášení (zapíše jeho text do záznamu a odpoví první odpovědí z fronty, jinak OK),
		/// výběr složky (nastaví cestu z fronty a zapíše popis), změna hesla (vyplní heslo dvakrát).
		/// </summary>
		class Obsluha
		{
			public readonly List<string> Záznam = new List<string>();
			/// <summary>
			/// When the queue is empty, message boxes get OK. Cesty has no default, so a folder
			/// picker that opens with no queued path makes Dequeue throw.
			/// </summary>
			public readonly Queue<DialogResult> Odpovědi = new Queue<DialogResult>();
			public readonly Queue<string> Cesty = new Queue<string>();
			public string Heslo;
			/// <summary>
			/// Fallback for any other window. Certifikáty sets it, and later chains it, to drive
			/// its own dialogs.
			/// </summary>
			public Action<Form> Jiné;

			public void Obsluž(Form okno)
			{
				// Window kinds are recognised by private fields. A field holding the message text
				// marks a message box, and an owner field on DialogForm that holds a
				// FolderBrowserDialog marks a folder picker.
				FieldInfo text = okno.GetType().GetField("msgbox_text", Vše);
				FieldInfo vlastník = okno.GetType().Name == "DialogForm" ? okno.GetType().GetField("owner", Vše | BindingFlags.DeclaredOnly) : null;
				if (text != null)
				{
					// Only the first line of the message is logged, trimmed. For example, "A \nB"
					// logs as "hlášení: A".
					Záznam.Add("hlášení: " + ((string)text.GetValue(okno)).Split('\n')[0].Trim());
					// Setting DialogResult closes the modal window with that result, so one queued
					// answer is used per message box.
					okno.DialogResult = Odpovědi.Count > 0 ? Odpovědi.Dequeue() : DialogResult.OK;
				}
				else if (vlastník != null && vlastník.GetValue(okno) is FolderBrowserDialog)
				{
					FolderBrowserDialog fbd = (FolderBrowserDialog)vlastník.GetValue(okno);
					Záznam.Add("složka: " + fbd.Description);
					fbd.SelectedPath = Cesty.Dequeue();
					okno.DialogResult = DialogResult.OK;
				}
				else if (okno is AdminCon.frm_ChangePasword)
				{
					((AdminCon.frm_ChangePasword)okno).textEdit_NovéHeslo.Text = Heslo;
					Pomocník.Pole<TextEdit>(okno, "textEdit_NovéHesloZnovu").Text = Heslo;
					okno.DialogResult = DialogResult.OK;
				}
				else if (Jiné != null)
					Jiné(okno);
			}
		}

		/// <summary>
		/// Reads a saved password value: the base64 bytes are decoded as ISO-8859-2 text, and ten
		/// characters are dropped from each end. For example, a 26-character text gives
		/// Substring(10, 6), the six middle characters. A text shorter than 20 characters makes
		/// Substring throw.
		/// </summary>
		static string Heslo(string zakryptované)
		{
			string s = Encoding.GetEncoding("ISO-8859-2").GetString(Convert.FromBase64String(zakryptované));
			return s.Substring(10, s.Length - 20);
		}

		/// <summary>Jméno, Změnit heslo, Uložit, Zrušit, prázdné jméno, integrované logování.</summary>
		static string AplikačníServer(frmMain k)
		{
			List<string> v = new List<string>();
			// Heslo is what the password dialog opened by button_AS_Heslo_Click receives. The line
			// written after saving shows whether DbPassword decodes back to it.
			Obsluha o = new Obsluha { Heslo = "Tajne1" };
			using (Pomocník.PřiDialogu(k, o.Obsluž))
			{
				TextEdit jméno = P<TextEdit>(k, "buttonEdit_AS_Jméno");
				SimpleButton uložit = P<SimpleButton>(k, "button_AS_Uložit");
				// Records the loaded name and whether Uložit starts enabled. The next line shows
				// whether editing the name enabled it.
				v.Add("načteno " + jméno.Text + " " + uložit.Enabled);
				jméno.Text = "sa_test";
				v.Add("po změně " + uložit.Enabled);
				Klik(k, "button_AS_Heslo_Click");
				Klik(k, "button_AS_Uložit_Click");
				v.Add("uloženo " + Klíč(Server, "DbUserId") + " " + Heslo(Klíč(Server, "DbPassword")) + " " + Klíč(Server, "DbPasswordEncrypted") + " " + uložit.Enabled);

				jméno.Text = "jiny";
				// After Zrušit, the line records which name the editor holds and the save button
				// state, so it shows whether the unsaved "jiny" survived.
				Klik(k, "button_AS_Zrušit_Click");
				v.Add("zrušeno " + jméno.Text + " " + uložit.Enabled);

				jméno.Text = "";
				// The Leave handler is called directly because setting Text does not raise Leave.
				// Its error mark for the empty name is recorded next.
				Klik(k, "buttonEdit_AS_Jméno_Leave");
				v.Add("prázdné: " + Chyba(k, "buttonEdit_AS_Jméno"));

				// Integrated logging is switched on to see whether the empty-name error clears and
				// the name editor is disabled. Saving afterwards shows which credential keys
				// remain.
				P<CheckEdit>(k, "checkBox_AS_IntegrovanéLogování").Checked = true;
				v.Add("integrované: " + Chyba(k, "buttonEdit_AS_Jméno") + "|" + jméno.Enabled);
				Klik(k, "button_AS_Uložit_Click");
				v.Add("klíče " + Klíč(Server, "DbUserId") + " " + Klíč(Server, "DbPassword") + " " + Klíč(Server, "DbPasswordEncrypted"));
			}
			v.AddRange(o.Záznam);
			return string.Join("\n", v);
		}

		/// <summary>Načtení adresářů (chybějící přílohové klíče dostanou výchozí složku), chybové značky, výběr složky,
		/// Uložit s nabídkou restartu; skupina Časová razítka: načtení, výběr, kontrola, uložení.</summary>
		static string Adresáře(frmMain k)
		{
			List<string> v = new List<string>();
			// ven, dovnitř, archiv and ts exist. Paths with the _chybi suffix are never created,
			// so ArchivProCU and TSDirOutput start out pointing at missing folders.
			string ven = Adresář("ven"), dovnitř = Adresář("dovnitr"), archiv = Adresář("archiv"), ts = Adresář("ts");
			Zapiš(Server, "DirToVAN", ven, "DirFromVAN", "", "ArchivProCU", ven + "_chybi", "ArchivOdCU", archiv, "ArchivVadne", archiv,
				"CMR_NP1", "", "CMR_NP2", "", "TSDirInput", "", "TSDirOutput", ts + "_chybi", "TSDoTimeStamping", "true");
			Obsluha o = new Obsluha();
			using (Pomocník.PřiDialogu(k, o.Obsluž))
			{
				NavBarControl panel = P<NavBarControl>(k, "sbcMain");
				panel.ActiveGroup = P<NavBarGroup>(k, "gAdresářeAS");
				// Zrušit reloads the editors from the file just written, which has no DirDPH or
				// DirTranzitVydanyPrilohy. The comparisons record whether loading wrote them with
				// folders next to the executable.
				Klik(k, "button_A_Zrušit_Click");
				v.Add("DirDPH " + (Klíč(Server, "DirDPH") == Path.Combine(Složka, "dph")) + " DirTranzitVydanyPrilohy " + (Klíč(Server, "DirTranzitVydanyPrilohy") == Path.Combine(Složka, "TcpV_prilohy")));
				// DirFromVAN was written empty, and one archive path is missing, so these lines
				// capture the error marks the load set.
				v.Add("FromVan: " + Chyba(k, "buttonEdit_A_FromVan"));
				v.Add("ArchivOdeslané: " + Chyba(k, "buttonEdit_A_ArchivOdeslané"));

				// odkaz postranního panelu "Příjem zpráv" a tlačítko složky příloh dovozu
				NavBarGroup skupina = P<NavBarGroup>(k, "gAdresářeAS");
				// Each path must be queued before the click that opens its folder picker, and the
				// pickers take them in order: dovnitř for the group's second link, then archiv for
				// the import attachments button.
				o.Cesty.Enqueue(dovnitř);
				Pomocník.Volej(k, "sbcMain_LinkClicked", panel, new NavBarLinkEventArgs(skupina.ItemLinks[1]));
				o.Cesty.Enqueue(archiv);
				Klik(k, "button_A_DovozPrilohy_Click");
				P<TextEdit>(k, "buttonEdit_A_ArchivOdeslané").Text = archiv;
				foreach (string pole in new[] { "buttonEdit_A_DPH", "buttonEdit_A_VyvozPrilohy", "buttonEdit_A_TranzitPrijatyPrilohy", "buttonEdit_A_TranzitVydanyPrilohy", "textEdit_A_DanoveOdpovediDovozu" })
					P<TextEdit>(k, pole).Text = archiv;
				// No answers the restart offer that follows saving, so the scenario keeps running.
				o.Odpovědi.Enqueue(DialogResult.No);
				Klik(k, "button_A_Save_Click");
				v.Add("uloženo " + (Klíč(Server, "DirFromVAN") == dovnitř) + " " + (Klíč(Server, "DirDovozPrilohy") == archiv) + " " + (Klíč(Server, "ArchivProCU") == archiv) + " " + P<SimpleButton>(k, "button_A_Uložit").Enabled);

				// Časová razítka
				NavBarGroup razítka = P<NavBarGroup>(k, "gTimeStamper");
				// Records whether the time-stamp group is visible in the side panel and whether
				// its menu item is enabled. miTS_Zobrazit_Click then shows the panel directly.
				v.Add("razítka ve panelu " + razítka.Visible + " nabídka " + P<MenuItem>(k, "miTimeStamper").Enabled);
				Klik(k, "miTS_Zobrazit_Click");
				v.Add("panel " + P<Control>(k, "pnlTimeStamper").Visible);
				// Cancelling reloads the values written above: stamping on, an empty input folder
				// and a missing output folder.
				Klik(k, "button_TS_Zrušit_Click");
				v.Add("TS načteno " + P<CheckEdit>(k, "checkEdit_Razítkuj").Checked + " vstup: " + Chyba(k, "buttonEdit_TS_A_Input") + " výstup: " + Chyba(k, "buttonEdit_TS_A_Output"));
				o.Cesty.Enqueue(ts);
				// ts goes to the input picker. The output editor is set by text, so its Leave
				// handler is called to validate it again.
				Klik(k, "miTS_InputDir_Click");
				P<TextEdit>(k, "buttonEdit_TS_A_Output").Text = ts;
				Klik(k, "buttonEdit_TS_A_Output_Leave");
				// Unchecked so that the saved TSDoTimeStamping shows whether the change was
				// written.
				P<CheckEdit>(k, "checkEdit_Razítkuj").Checked = false;
				v.Add("TS vybráno vstup: " + Chyba(k, "buttonEdit_TS_A_Input") + " výstup: " + Chyba(k, "buttonEdit_TS_A_Output"));
				o.Odpovědi.Enqueue(DialogResult.No);
				Klik(k, "button_TS_Uložit_Click");
				v.Add("TS uloženo " + (Klíč(Server, "TSDirInput") == ts) + " " + (Klíč(Server, "TSDirOutput") == ts) + " " + Klíč(Server, "TSDoTimeStamping"));
			}
			v.AddRange(o.Záznam);
			return string.Join("\n", v);
		}

		/// <summary>Zdroj dat, adresa serveru (i do AdminCon.exe.config), jméno, heslo, integrované přihlášení, tisk razítek.</summary>
		static string KlientPostLine(frmMain k)
		{
			List<string> v = new List<string>();
			string konzole = Path.Combine(Složka, "AdminCon.exe.config");
			// Saving the client also writes AppServerURL into the console's own config. Its
			// previous text is kept here and written back in finally, even if a step throws.
			string původní = File.ReadAllText(konzole);
			Obsluha o = new Obsluha { Heslo = "Klient1" };
			try
			{
				using (Pomocník.PřiDialogu(k, o.Obsluž))
				{
					P<NavBarControl>(k, "sbcMain").ActiveGroup = P<NavBarGroup>(k, "gKlient");
					P<TextEdit>(k, "buttonEdit_K_CestaKDatovémuStroji").Text = "127.0.0.1/postline";
					P<TextEdit>(k, "buttonEdit_K_URLAdresaAplikačníhoServeru").Text = "http://127.0.0.1:3579/AppServer.rem";
					P<TextEdit>(k, "buttonEdit_K_Jméno").Text = "klient";
					// Opens the password dialog, which Obsluha fills with Klient1.
					Klik(k, "button_K_ZměnitHeslo_Click");
					CheckEdit tisk = P<CheckEdit>(k, "checkBox_TisknoutRazítkoVyvoz");
					ComboBoxEdit formát = P<ComboBoxEdit>(k, "comboBox_FormátRazítkaVyvoz");
					// With stamp printing on, index 1 and then index 3 are tried. For index 1 only
					// the first line of the group error is kept, together with whether the combo
					// stays enabled.
					tisk.Checked = true;
					formát.SelectedIndex = 1;
					v.Add("formát 1: " + Chyba(k, "groupBox_Ostatní").Split('\n')[0] + "|" + formát.Enabled);
					formát.SelectedIndex = 3;
					v.Add("formát 3: " + Chyba(k, "groupBox_Ostatní"));
					Klik(k, "button_K_Uložit_Click");
					v.Add("uloženo " + Klíč(Klient, "DbSource") + " " + Klíč(Klient, "AppServerURL") + " " + Klíč(konzole, "AppServerURL") + " " + Klíč(Klient, "DbUserId")
						+ " " + Heslo(Klíč(Klient, "DbPassword")) + " " + Klíč(Klient, "DbPasswordEncrypted") + " " + Klíč(Klient, "TisknoutRazitkoVyvoz") + " " + Klíč(Klient, "NctsDocumentStampSettingsVyvoz"));

					// Integrated logging is turned on and the data source is set to its
					// placeholder text, with Yes queued for the question saving raises. The source
					// is quoted in the line so that an empty stored value is visible.
					P<CheckEdit>(k, "checkBox_IntegrovanéLogování").Checked = true;
					P<TextEdit>(k, "buttonEdit_K_CestaKDatovémuStroji").Text = "<neuvedena>";
					o.Odpovědi.Enqueue(DialogResult.Yes);
					Klik(k, "button_K_Uložit_Click");
					v.Add("integrované " + Klíč(Klient, "DbUserId") + " " + Klíč(Klient, "DbPassword") + " zdroj '" + Klíč(Klient, "DbSource") + "'");
				}
			}
			finally
			{
				File.WriteAllText(konzole, původní);
			}
			v.AddRange(o.Záznam);
			return string.Join("\n", v);
		}

		// šifrovací certifikát bez klíče (DER) a dešifrovací s klíčem (PKCS#12, heslo "tajne"), vytvořené openssl
		const string Šifrovací = "MIICIjCCAYugAwIBAgIUVZ6mUQzAw9sNaj6nDhqLy+Kkbt8wDQYJKoZIhvcNAQELBQAwIjEgMB4GA1UEAwwXQWRtaW5Db24gVGVzdCBTaWZyb3ZhY2kwIBcNMjYxMjE0MjM0MzIwWhgPMjEyNjExMjAyMzQzMjBaMCIxIDAeBgNVBAMMF0FkbWluQ29uIFRlc3QgU2lmcm92YWNpMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCvo7c7Zi4YxBIv97yk+VIE3r4r9vH6thjjZksBrHlZnYk15iMhRL4mqKx8U5Lt64/bL2YVKW/NxZIyqHG6XJ5rTBMhy1SA+a2E7AKBWo0TKJ8N8W50xsi8gci22ZwUm5rxOoI4R+DJAK59aGDRWaEGsZZ2t3VhcaiLX+LIp/DtWQIDAQABo1MwUTAdBgNVHQ4EFgQURhJyvs/xzDtxCEf9f9stgd9VdPswHwYDVR0jBBgwFoAURhJyvs/xzDtxCEf9f9stgd9VdPswDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0BAQsFAAOBgQAEzohCWE7BFF6wjnB1mSRUX65yoALGURH4y4SdnMNl9+Y92Rz/KEK2oEa1zxcUYUPO8QJg+NCt4YaTZm34T0m/fS67DK74JTDHy7j/tiBkB/KwI3n8RZlDzxZbBcDBph3EJoMl3RTS0dVwALhYzkOOFcX/qbHaLLyxaU8XER2DBA==";
		const string Dešifrovací = "MIIGIQIBAzCCBecGCSqGSIb3DQEHAaCCBdgEggXUMIIF0DCCAs8GCSqGSIb3DQEHBqCCAsAwggK8AgEAMIICtQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQICE+WjfsdFDACAggAgIICiCxEadNxjXHmLWF4NyYdOC697umveACE24NDewkvR1HXKP4JTmD4uRnGfEHTWYL0198o8vnkOZ6tnX9MQpkWh5tyTzH0Y8o/VDdkGHRLe/4r9S8Jzq7MEu+l7TVzt6Vy7iRHZOzkE+1egOtc55kBz9qMObenIJ+BShta1hRDOEgd7dDMNfatR8yoZw9BZ0NsbPo7pv9eN/0RSe4+CX7VMb8bKOzSAy0So6EQOKOFEiQdZia3hSLx53ojGL/WwKkMvU7zGTDJl1t7nMEUfPV9ue1Qkow7hSLX6ZyM8e5CgO+ZUU7K5RWw8kfx/UTg8X49pIU0i8Cax3pouRqwHWLTyWR+KI0dZN059mMLUImlrFDJdZlxzJwGZzbMm6NnePOy3rIIWyMjLGuMzWoEsOA2sWHlmcK3uWT9WQhBmoxiUSUNnnpnDZfS5gcNWAmVGY0y5dMa330OlwG4e9/SVrFd+G6ccacIlD+VeILqx4GP56K8KjSCZaWBkpdn5RaGYgJYsN/UB8E0MKzGxpm5Aukpy5VBYFiNAHym2uymIboOL8xBDXx2fH9cu1CpFTWcNqqLJLL41h/xZFQBaAR3aiU96NeO0U7rQwKzTh4DybGJwu89+ZlJ3JCh9pbqHE3SwaNRp9ivcD4I3ER3tQb4uAPXvCOaPpgqdYX6u3EU/DXpEgUU4no59rEkEqIlSmxSxHanTqaCCvWqzxaX1AsoDwo2H/z//4RXwkBNdg8sd1dsjrgZnDG6jLmty5OHQGeXChIq7+5izGXWd+Keh2IrjOReO/e5uo+4K3Ab2N67EqywJDL3TLmmD5Vva0TWF/hastmCzsq4li6JeLfexUqAZh7OlAVa3JmsO6H+5TCCAvkGCSqGSIb3DQEHAaCCAuoEggLmMIIC4jCCAt4GCyqGSIb3DQEMCgECoIICpjCCAqIwHAYKKoZIhvcNAQwBAzAOBAhFVlNE0VfsgwICCAAEggKAgJB1T6ZF7t8JYwvJZZa9OuUtk7QRU/EeD/Ky3M2INSAprwz1xkCEugsC3ZQVW7nwcj21XaumCT/7m4Mc36MJjYSPdDLUhwrlw6LXtCytsBm7madYKSvXrQwC0GJ/AyDIzhVAb6mk53mh8vT6FyK52fqIG/f5ARfIMaxsAOSn0zT1k7UrB/KO7tOxZTYyVXExGIEqWStoX5oe1wyG4/55M10vvaqLjyI5RMRsdRHq29yr9DRg4HQcCgtjTyqg4v5d3gS77+gE8UFGeOkKJipaXGK5DYEB9Zdynn3tuT6pmqEIEkIC9e84FDHTCO0q/qgQ3ZXIAW2pv4+s7Ugb1c+sUChGesHRHVer3yEr/j8wJmQMQ9wS8RPi/WD4ZM9bhPNz8LNpJfj707X8uGF6bBwYYXnhYqIdITlrUT5FOrjybJiq8p555qZZ6YUwZf+8xHsd3K0CphGBTiA7CGM73tVg/pakJOZZHxQy/oSs9HaAp20YHRkdrU6OQ4MoV8PCGYLBjussCDZBjmsUiXgCkPe5W/pARqerGCX1yoVE1wIgDTbuY3apTytUWl9SFvRwvuepP59tjNdkOYYpqmd7hoIXmhnONHf6lojxDtJgJR3x7mwUs6Ctul8uUxcVf0tMQ7I5stkNxPQjXBWtQACEI/OpQ6iuOG0lMAUNz9YY5nFDLvxvuhOVeyS+Fk3IuxHSsfKghyK3v/Z1SXRD5OSZwq6C5YayIdvGUsylmDuiXPG7MuNeAWFiyUlQHCqmZPgbyGyLrYFe9j/sx+ZVFVxihuAXqpbHXVN5QEtDCqjEamK8UhvHitRDWRhpf+D1z021nxcjCq+WEYlZEMoziHJBYhVcRDElMCMGCSqGSIb3DQEJFTEWBBSlhfiwfrtz/Aabn6zwHa3t71KrNTAxMCEwCQYFKw4DAhoFAAQUL1RP0pqS2ZOuwGwfP2+q2+FbVcwECEsosgqUtOHoAgIIAA==";

		static X509Certificate2 Najdi(StoreName úložiště, string subjekt)
		{
			// Searches the LocalMachine stores and returns the first certificate whose Subject
			// matches exactly, or null. The store is closed in finally, even when a match returns
			// early.
			X509Store s = new X509Store(úložiště, StoreLocation.LocalMachine);
			s.Open(OpenFlags.ReadOnly);
			try
			{
				foreach (X509Certificate2 c in s.Certificates)
					if (c.Subject == subjekt) return c;
				return null;
			}
			finally { s.Close(); }
		}

		static void Odeber(StoreName úložiště, string subjekt)
		{
			X509Certificate2 c = Najdi(úložiště, subjekt);
			if (c == null) return;
			// Najdi has already closed its store, so a second one is opened read-write to remove
			// the certificate it found.
			X509Store s = new X509Store(úložiště, StoreLocation.LocalMachine);
			s.Open(OpenFlags.ReadWrite);
			s.Remove(c);
			s.Close();
		}

		/// <summary>
		/// Import šifrovacího (soubor s klíčem odmítnut, .cer přijat), dešifrovacího (.cer bez klíče odmítnut, .pfx se
		/// špatným a pak správným heslem) a kořenového certifikátu; Vybrat šifrovací; Uložit.
		/// </summary>
		static string Certifikáty(frmMain k)
		{
			// Subjects are compared exactly with X509Certificate2.Subject when the stores are
			// searched.
			const string Š = "CN=AdminCon Test Sifrovaci", D = "CN=AdminCon Test Desifrovaci";
			// Adresář("cert") returns the same folder both times. Both files are written again
			// from the base64 constants on every run.
			string cer = Path.Combine(Adresář("cert"), "sifrovaci.cer"), pfx = Path.Combine(Adresář("cert"), "desifrovaci.pfx");
			File.WriteAllBytes(cer, Convert.FromBase64String(Šifrovací));
			File.WriteAllBytes(pfx, Convert.FromBase64String(Dešifrovací));
			List<string> v = new List<string>();
			Obsluha o = new Obsluha();
			// Each entry is a file path and password pair. One entry is queued before each action
			// that opens the install dialog, and the dialog's timer consumes it.
			Queue<string[]> importy = new Queue<string[]>();
			// frmInstallCert: zkouší soubory (soubor, heslo) z fronty, dokud se dialog nezavře; každý pokus na vlastním
			// tiku časovače, aby hlášení, která import otevře, obsloužil časovač PřiDialogu
			o.Jiné = okno =>
			{
				if (!(okno is frmInstallCert)) return;
				v.Add("dialog: " + okno.Text);
				Timer krok = new Timer { Interval = 150 };
				krok.Tick += delegate
				{
					krok.Stop();
					// A dialog that an import has already closed is left alone. With nothing
					// queued the dialog is closed, so a rejected file cannot leave it open.
					if (!okno.Visible) return;
					if (importy.Count == 0) { okno.Close(); return; }
					string[] soubor = importy.Dequeue();
					Pomocník.Pole<ButtonEdit>(okno, "buttonEdit_ImportovanýCertifikát").Text = soubor[0];
					Pomocník.Pole<TextEdit>(okno, "textEdit_Heslo").Text = soubor[1];
					Pomocník.Pole<SimpleButton>(okno, "button_Import").PerformClick();
					// Restarted after each click, so the next tick sees the window state this
					// import left.
					krok.Start();
				};
				krok.Start();
			};
			try
			{
				using (Pomocník.PřiDialogu(k, o.Obsluž))
				{
					P<NavBarControl>(k, "sbcMain").ActiveGroup = P<NavBarGroup>(k, "gSprávaCertifikátů");
					// The key-bearing .pfx is offered first as the encryption certificate, then
					// the .cer, each in its own dialog.
					importy.Enqueue(new[] { pfx, "tajne" });
					k.ProveďAkci(frmMain.Akce.ImportovatŠifrovacíCertifikát);
					importy.Enqueue(new[] { cer, "" });
					k.ProveďAkci(frmMain.Akce.ImportovatŠifrovacíCertifikát);
					ButtonEdit editor = P<ButtonEdit>(k, "buttonEdit_SC_Certifikát");
					v.Add("šifrovací " + editor.Text + " " + (Najdi(StoreName.My, Š) != null));

					// Three separate dialogs for the decryption certificate: the .cer, the .pfx
					// with a wrong password, then the .pfx with the right one. The store check
					// after them records the outcome.
					foreach (string[] soubor in new[] { new[] { cer, "" }, new[] { pfx, "spatne" }, new[] { pfx, "tajne" } })
					{
						importy.Enqueue(soubor);
						k.ProveďAkci(frmMain.Akce.ImportovatDešifrovacíCertifikát);
					}
					X509Certificate2 d = Najdi(StoreName.My, D);
					v.Add("dešifrovací " + (d != null));

					importy.Enqueue(new[] { cer, "" });
					// The root authority import uses the .cer and is checked in the Root store.
					k.ProveďAkci(frmMain.Akce.ImportovatCertifikátKořenovéCertifikačníAutority);
					v.Add("kořenový " + (Najdi(StoreName.Root, Š) != null));

					// Vybrat šifrovací (Mono uloží do úložiště certifikát bez privátního klíče, odmítnutí se zde projevit nemůže)
					Queue<string> volba = new Queue<string>(new[] { "AdminCon Test Sifrovaci" });
					// The previous handler is kept so that windows without a ListView still reach
					// the import logic.
					Action<Form> import = o.Jiné;
					o.Jiné = okno =>
					{
						ListView seznam = null;
						// The selection window is recognised by a ListView among its direct
						// controls, and the last one found is used. A second selection window
						// would make volba.Dequeue throw.
						foreach (Control c in okno.Controls) if (c is ListView) seznam = (ListView)c;
						if (seznam == null) { import(okno); return; }
						string hledaný = volba.Dequeue();
						// Selects every item whose text equals the queued name and deselects the
						// rest, then closes with OK.
						foreach (ListViewItem p in seznam.Items) p.Selected = p.Text == hledaný;
						okno.DialogResult = DialogResult.OK;
					};
					k.ProveďAkci(frmMain.Akce.VybratŠifrovacíCertifikát);
					// Records the editor text, its Tag and the length of the group error text,
					// which is 0 when none is set.
					v.Add("bez klíče: " + editor.Text + " " + editor.Tag + " " + Chyba(k, "groupBox_SC_Certifikát").Length);
					o.Odpovědi.Enqueue(DialogResult.No);
					Klik(k, "button_SC_UložitClick");
					v.Add("uloženo " + Klíč(Server, "CryptCertificate"));
				}
			}
			finally
			{
				// Removal runs even when a step has failed, and each removal is skipped when the
				// certificate is absent. The line after the block confirms that all three are
				// gone.
				Odeber(StoreName.My, Š);
				Odeber(StoreName.My, D);
				Odeber(StoreName.Root, Š);
			}
			v.Add("odebráno " + (Najdi(StoreName.My, Š) == null && Najdi(StoreName.My, D) == null && Najdi(StoreName.Root, Š) == null));
			v.AddRange(o.Záznam);
			return string.Join("\n", v);
		}

		/// <summary>
		/// Přepnutí skupiny s neuloženými změnami se ptá na uložení (Ano uloží, Ne ne); F1 v každé skupině nápovědu jen
		/// vyžádá (Mono ji nezobrazuje) a konzole běží dál bez dalšího okna.
		/// </summary>
		static string Přepnutí(frmMain k)
		{
			List<string> v = new List<string>();
			Obsluha o = new Obsluha();
			using (Pomocník.PřiDialogu(k, o.Obsluž))
			{
				NavBarControl panel = P<NavBarControl>(k, "sbcMain");
				// Editing the name leaves an unsaved change. Yes is queued before the switch, and
				// the line records the stored DbUserId and whether the directories panel is shown.
				P<TextEdit>(k, "buttonEdit_AS_Jméno").Text = "prepnuti";
				o.Odpovědi.Enqueue(DialogResult.Yes);
				panel.ActiveGroup = P<NavBarGroup>(k, "gAdresářeAS");
				v.Add("Ano: " + Klíč(Server, "DbUserId") + " " + P<Control>(k, "pnlAdresářeAS").Visible);
				// The directory value before the edit. After No is answered and the group
				// switches, equality shows that nothing was written.
				string předtím = Klíč(Server, "DirToVAN");
				P<TextEdit>(k, "buttonEdit_A_ToVan").Text = "/jinam";
				o.Odpovědi.Enqueue(DialogResult.No);
				panel.ActiveGroup = P<NavBarGroup>(k, "gKlient");
				v.Add("Ne: " + (Klíč(Server, "DirToVAN") == předtím) + " " + P<Control>(k, "pnlKlient").Visible);
				P<SimpleButton>(k, "button_K_Uložit").Enabled = false;
				foreach (NavBarGroup g in panel.Groups)
				{
					if (!g.Visible) continue;
					panel.ActiveGroup = g;
					// F1 is sent as a KeyUp to the form in every visible group, and DoEvents lets
					// pending messages run before the next switch. The loop then counts the other
					// visible forms.
					Pomocník.Volej(k, "frmMain_KeyUp", k, new KeyEventArgs(Keys.F1));
					Application.DoEvents();
				}
				int oken = 0;
				foreach (Form f in Application.OpenForms) if (f != k && f.Visible) oken++;
				v.Add("F1 oken " + oken);

				// zavření ve skupině aplikačního serveru s vybraným druhým odkazem se zeptá na neuložené změny
				NavBarGroup server = P<NavBarGroup>(k, "gAplikačníServer");
				panel.ActiveGroup = server;
				P<TextEdit>(k, "buttonEdit_AS_Jméno").Text = "zavreni";
				// SelectedLinkIndex is set through reflection to select the group's second link.
				typeof(NavBarGroup).GetProperty("SelectedLinkIndex").SetValue(server, 1);
				// The log length before closing, so the difference counts the messages that the
				// close check raised.
				int hlášení = o.Záznam.Count;
				o.Odpovědi.Enqueue(DialogResult.No);
				// Calling the Closing handler directly runs its unsaved-changes check without
				// closing the form. No is queued for its question.
				Pomocník.Volej(k, "frmMain_Closing", k, new System.ComponentModel.CancelEventArgs());
				// Records whether the server group is first in Groups, and how many messages
				// appeared.
				v.Add("zavření " + (panel.Groups[0] == server) + " " + (o.Záznam.Count - hlášení));
				P<SimpleButton>(k, "button_AS_Uložit").Enabled = false;
			}
			v.AddRange(o.Záznam);
			return string.Join("\n", v);
		}

		/// <summary>
		/// Parses an Editory member name case-sensitively. An unknown name makes Enum.Parse throw.
		/// </summary>
		static object Editor(string název) { return Enum.Parse(typeof(frmMain).GetNestedType("Editory", BindingFlags.NonPublic), název); }

		/// <summary>Zavolá KontrolaSprávnostiVyplnění s rozsahem a vrátí "výsledek ohlášený-editor".</summary>
		static string Kontrola(frmMain k, string rozsah)
		{
			// The value sits in an array because Invoke copies by-reference arguments back into
			// it, so a[0] holds whatever the method left there. For example, the result can read
			// "False GAdresářeAS" or name the editor it reported.
			object[] a = { Editor(rozsah) };
			bool ok = (bool)typeof(frmMain).GetMethod("KontrolaSprávnostiVyplnění", Vše).Invoke(k, a);
			return ok + " " + a[0];
		}

		/// <summary>Pravidla KontrolaSprávnostiVyplnění a zástupné texty při uložení.</summary>
		static string Pravidla(frmMain k)
		{
			List<string> v = new List<string>();
			string dir = Adresář("pravidla");
			// The console config is kept and written back in finally, as in KlientPostLine,
			// because saving the client writes to it.
			string konzole = Path.Combine(Složka, "AdminCon.exe.config"), původní = File.ReadAllText(konzole);
			Obsluha o = new Obsluha();
			try
			{
			using (Pomocník.PřiDialogu(k, o.Obsluž))
			{
				// aplikační server: jméno z mezer je prázdné, s integrovaným logováním prázdné projde
				TextEdit jméno = P<TextEdit>(k, "buttonEdit_AS_Jméno");
				jméno.Text = "   ";
				v.Add("AS mezery " + Kontrola(k, "GAplikačníServer"));
				// Switching integrated logging on and then off lets the form put its placeholder
				// into the blank name, which the next line records.
				P<CheckEdit>(k, "checkBox_AS_IntegrovanéLogování").Checked = true;
				P<CheckEdit>(k, "checkBox_AS_IntegrovanéLogování").Checked = false;
				v.Add("AS zástupný " + jméno.Text + " " + Kontrola(k, "GAplikačníServer"));

				// adresáře: první chybný se ohlásí, cesta z mezer se neořezává a neexistuje
				foreach (string pole in new[] { "buttonEdit_A_ToVan", "buttonEdit_A_FromVan", "buttonEdit_A_ArchivOdeslané", "buttonEdit_A_ArchivPřijaté", "buttonEdit_A_ArchivChybné",
					"buttonEdit_A_DPH", "buttonEdit_A_DovozPrilohy", "buttonEdit_A_VyvozPrilohy", "buttonEdit_A_TranzitPrijatyPrilohy", "buttonEdit_A_TranzitVydanyPrilohy", "textEdit_A_DanoveOdpovediDovozu" })
					P<TextEdit>(k, pole).Text = dir;
				// Every directory editor gets the same existing folder, so GAdresářeAS can pass
				// before two of them are broken.
				v.Add("A vše " + Kontrola(k, "GAdresářeAS"));
				P<TextEdit>(k, "buttonEdit_A_DPH").Text = "<neuveden>";
				P<TextEdit>(k, "buttonEdit_A_ArchivChybné").Text = "  ";
				v.Add("A dva " + Kontrola(k, "GAdresářeAS") + " " + Chyba(k, "buttonEdit_A_ArchivChybné") + " " + Chyba(k, "buttonEdit_A_DPH"));

				// klient: cesta i adresa sdílí jednu značku, platná adresa chybu cesty nesmaže, chybná ji přepíše
				P<TextEdit>(k, "buttonEdit_K_CestaKDatovémuStroji").Text = "<neuvedena>";
				v.Add("K cesta " + Kontrola(k, "GKlient") + " '" + Chyba(k, "groupBox_K_CestaKDatovémuStroji") + "'");
				P<TextEdit>(k, "buttonEdit_K_URLAdresaAplikačníhoServeru").Text = " ";
				v.Add("K adresa " + Kontrola(k, "GKlient") + " " + Chyba(k, "groupBox_K_CestaKDatovémuStroji"));

				// formát razítka: bez tisku projde cokoli, s tiskem jen index 3
				P<CheckEdit>(k, "checkBox_TisknoutRazítkoDovoz").Checked = false;
				P<ComboBoxEdit>(k, "comboBox_FormátRazítkaDovoz").SelectedIndex = 0;
				v.Add("formát bez tisku " + Kontrola(k, "KFormátRazítkaDovoz"));
				P<CheckEdit>(k, "checkBox_TisknoutRazítkoDovoz").Checked = true;
				v.Add("formát s tiskem " + Kontrola(k, "KFormátRazítkaDovoz"));
				// chybný formát TI zůstane označen, i když formáty vývozu a dovozu projdou
				P<CheckEdit>(k, "checkBox_TisknoutRazítkoDovoz").Checked = P<CheckEdit>(k, "checkBox_TisknoutRazítkoVyvoz").Checked = false;
				P<CheckEdit>(k, "checkBox_TisknoutRazítko").Checked = true;
				P<ComboBoxEdit>(k, "comboBox_FormátRazítka").SelectedIndex = 0;
				v.Add("formát TI " + Kontrola(k, "GKlient") + " " + Chyba(k, "groupBox_Ostatní").Split('\n')[0]);
				P<ComboBoxEdit>(k, "comboBox_FormátRazítka").SelectedIndex = 3;

				// Všechny zkontroluje celý formulář a ohlásí první chybný editor (zde šifrovací certifikát)
				P<ButtonEdit>(k, "buttonEdit_SC_Certifikát").Text = "<neuveden>";
				// Focus moves to the client name editor, and the server name gets a real value, so
				// the certificate placeholder is the error that both the single check and Všechny
				// should report.
				P<Control>(k, "buttonEdit_K_Jméno").Focus();
				jméno.Text = "sa";
				v.Add("Všechny " + Kontrola(k, "CertifikátŠifrovací") + " " + Kontrola(k, "Všechny"));
				jméno.Text = "<neuvedeno>";

				// zástupné texty se ukládají jako prázdné hodnoty (jméno serveru, zdroj dat a jméno klienta, certifikát přes Tag)
				P<NavBarControl>(k, "sbcMain").ActiveGroup = P<NavBarGroup>(k, "gAplikačníServer");
				// Yes answers the question that saving with placeholders raises. The quotes in the
				// line show whether the value was stored empty.
				o.Odpovědi.Enqueue(DialogResult.Yes);
				Klik(k, "button_AS_Uložit_Click");
				v.Add("uloženo AS '" + Klíč(Server, "DbUserId") + "'");
				P<NavBarControl>(k, "sbcMain").ActiveGroup = P<NavBarGroup>(k, "gKlient");
				P<TextEdit>(k, "buttonEdit_K_Jméno").Text = "<neuvedeno>";
				P<TextEdit>(k, "buttonEdit_K_URLAdresaAplikačníhoServeru").Text = "http://127.0.0.1:3578/AppServer.rem";
				P<CheckEdit>(k, "checkBox_TisknoutRazítkoDovoz").Checked = false;
				o.Odpovědi.Enqueue(DialogResult.Yes);
				Klik(k, "button_K_Uložit_Click");
				v.Add("uloženo K '" + Klíč(Klient, "DbSource") + "' '" + Klíč(Klient, "DbUserId") + "'");
				P<NavBarControl>(k, "sbcMain").ActiveGroup = P<NavBarGroup>(k, "gSprávaCertifikátů");
				// The certificate editor's button handler runs with null event args before saving.
				// Yes and then No are queued for the saving step and are consumed in that order.
				Pomocník.Volej(k, "buttonEdit_SC_ButtonClick", P<ButtonEdit>(k, "buttonEdit_SC_Certifikát"), null);
				o.Odpovědi.Enqueue(DialogResult.Yes);
				o.Odpovědi.Enqueue(DialogResult.No);
				Klik(k, "button_SC_UložitClick");
				v.Add("uloženo SC '" + Klíč(Server, "CryptCertificate") + "'");
			}
			}
			finally
			{
				// Runs even when a step throws, so the console config always gets its previous
				// text back.
				File.WriteAllText(konzole, původní);
			}
			v.AddRange(o.Záznam);
			return string.Join("\n", v);
		}
	}
}
