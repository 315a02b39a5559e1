/*
 * Runs console scenarios against a live Server98 process and checks what ends up in the server
 * folder. It also opens the import and notification forms directly against ZáznamServeru, an
 * in-memory connection that records what the forms send. Spusť points the console at the given
 * server, runs the named scenario and joins its output lines with "\n", so tests can split or
 * match the result. The process tests share the environment variables IMPORT and SMTP and the test
 * folder's AppServer.exe.config, so each one restores or deletes what it changes in a finally
 * block. Otevři runs each form on an STA thread, answers every message box with Yes and collects
 * its text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZallaDor.Ncts.Common;
using ZallaDor.Ncts.Datové.Databáze.DataTypes;
using ZallaDor.Ncts.Klient;
using Xunit;

namespace AdminCon.Tests
{
	/// <summary>Serverové úlohy konzole proti běžícímu Server98 a pravidla, na kterých stojí.</summary>
	public class ServerovéÚlohyTests
	{
		/// <summary>
		/// Folder of input files (Adresar.xml, Doklady.xml, BezJCD.xml) under the test folder,
		/// shared by the process tests and the form tests.
		/// </summary>
		static readonly string Data = Path.Combine(Server98Proces.SložkaTestů, "Data");

		static string Spusť(Server98Proces server, string scénář)
		{
			// Must run before the console starts, so the scenario talks to this server instance.
			server.NasměrujKonzoli();
			// The scenario is looked up by the class name ServerovéÚlohyScénáře plus a dot, and
			// its lines are joined with "\n", which is the separator the tests split on.
			return string.Join("\n", Pomocník.SpusťKonzoli("ServerovéÚlohyScénáře." + scénář));
		}

		static string Soubor(Server98Proces server, string název)
		{
			// Reads a file from the running server's own folder, where it writes stored data,
			// configuration and its log.
			return File.ReadAllText(Path.Combine(server.Složka, název));
		}

		/// <summary>Položka filtru se uloží na server, čekající *.txt dostane razítko, b.dat čeká dál; neplatná složka úlohu zastaví.</summary>
		[Fact]
		public void Razítka_OrazítkujeČekajícíPodleFiltruANeplatnáSložkaJeZastaví()
		{
			string konfigurace = Path.Combine(Server98Proces.SložkaTestů, "AppServer.exe.config");
			// The configuration is edited in place before the server starts, so its original text
			// is kept and written back in finally; otherwise later tests would start a server with
			// stamping on and pointing at deleted folders.
			string původní = File.ReadAllText(konfigurace);
			// A GUID makes the temporary folder unique, so repeated runs don't share input or
			// output files.
			string složka = Path.Combine(Path.GetTempPath(), "ts-" + Guid.NewGuid().ToString("N"));
			try
			{
				Directory.CreateDirectory(Path.Combine(složka, "in"));
				Directory.CreateDirectory(Path.Combine(složka, "out"));
				// a.txt matches the *.txt filter the scenario stores, while b.dat does not, so
				// after stamping only b.dat may remain in "in".
				File.WriteAllText(Path.Combine(složka, "in", "a.txt"), "a");
				File.WriteAllText(Path.Combine(složka, "in", "b.dat"), "b");
				Server98Proces.NastavKlíč(konfigurace, "TSDirInput", Path.Combine(složka, "in"));
				Server98Proces.NastavKlíč(konfigurace, "TSDirOutput", Path.Combine(složka, "out"));
				Server98Proces.NastavKlíč(konfigurace, "TSDoTimeStamping", "true");
				using (Server98Proces server = Server98Proces.Spusť())
				{
					string[] výstup = Spusť(server, "Razítka").Split('\n');

					Assert.Equal("1", výstup[0]);
					Assert.StartsWith("Časová razítka: Zpracování souborů proběhlo bez problémů.", výstup[1]);
					Assert.StartsWith("Časová razítka: Zpracování souborů nemůže být spuštěno", výstup[2]);
					Assert.Contains("*.txt", Soubor(server, "UzivatelskeCiselniky.xml"));
					// The stamp is written to "out" under the source name with ".tsr" appended,
					// and it names the source file in a Soubor element.
					Assert.Contains("<Soubor>a.txt</Soubor>", File.ReadAllText(Path.Combine(složka, "out", "a.txt.tsr")));
					Assert.Equal(new[] { "b.dat" }, Directory.GetFiles(Path.Combine(složka, "in")).Select(Path.GetFileName));
				}
			}
			finally
			{
				// Runs even when an assertion fails: the configuration is restored first, then the
				// temporary folders are removed.
				File.WriteAllText(konfigurace, původní);
				Directory.Delete(složka, true);
			}
		}

		/// <summary>Adresy exportu dojdou na server (prázdný název jako &lt;neuvedeno&gt;) a import ohlásí úspěch.</summary>
		[Fact]
		public void ImportAdresáře_UložíAdresyNaServer()
		{
			// The scenario takes the import path from this process-wide variable, which stays set
			// after the test.
			Environment.SetEnvironmentVariable("IMPORT", Path.Combine(Data, "Adresar.xml"));
			using (Server98Proces server = Server98Proces.Spusť())
			{
				Assert.Equal("Import adresáře: Import adresáře byl úspěšně dokončen.", Spusť(server, "ImportAdresáře"));
				string adresy = Soubor(server, "Adresy.xml");
				Assert.Contains("<NazevJmeno>Zásilky s.r.o.</NazevJmeno>", adresy);
				// The record without a name is stored with the placeholder XML-escaped, which is
				// why the entities appear here.
				Assert.Contains("<NazevJmeno>&lt;neuvedeno&gt;</NazevJmeno>", adresy);
			}
		}

		/// <summary>Doklady JCD (i ve složce) se uloží jako TcpVydane, doklad CMR ne.</summary>
		[Fact]
		public void ImportDokladu_UložíDokladyJcdNaServer()
		{
			Environment.SetEnvironmentVariable("IMPORT", Path.Combine(Data, "Doklady.xml"));
			using (Server98Proces server = Server98Proces.Spusť())
			{
				Assert.Equal("Import dokladů: Import dokladů byl úspěšně dokončen.", Spusť(server, "ImportDokladů"));
				string doklady = Soubor(server, "Doklady.xml");
				// Documents are stored as XML text inside the server's Doklady.xml, so their
				// elements show up escaped.
				Assert.Contains("&lt;Nazev&gt;Dovoz 1&lt;/Nazev&gt;", doklady);
				Assert.Contains("&lt;Nazev&gt;Dovoz 2&lt;/Nazev&gt;", doklady);
				// The CMR document, whose name contains "Jiný", must not reach the server.
				Assert.DoesNotContain("Jiný", doklady);
			}
		}

		/// <summary>Testovací e-mail dojde přes SMTP na adresu řádku; notification.config zůstane uložen ve složce serveru.</summary>
		[Fact]
		public void Notifikace_TestovacíEmailDojdePřesSmtp()
		{
			string pošta = Path.Combine(Path.GetTempPath(), "smtp-" + Guid.NewGuid().ToString("N"));
			// The port is chosen before the SMTP process starts and is passed both to that process
			// and to the scenario.
			int port = VolnýPort();
			// The built SMTP server sits five levels above the test folder.
			string smtp = Path.GetFullPath(Path.Combine(Server98Proces.SložkaTestů, "../../../../../stubs/SmtpServer/bin/Debug/net10.0/SmtpServerStandIn.dll"));
			// The mail folder is passed as the last argument, and the test polls that folder for
			// received messages.
			Process proces = Process.Start(new ProcessStartInfo("dotnet", "\"" + smtp + "\" " + port + " notif heslo \"" + pošta + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			try
			{
				// The scenario takes the SMTP port from this variable.
				Environment.SetEnvironmentVariable("SMTP", port.ToString());
				using (Server98Proces server = Server98Proces.Spusť())
				{
					string výstup = Spusť(server, "Notifikace");
					// Delivery finishes after the console has already reported the hand-off, so
					// the loop waits up to 100 × 100 ms = 10 s and stops as soon as a message file
					// appears.
					for (int i = 0; i < 100 && !(Directory.Exists(pošta) && Directory.GetFiles(pošta).Length > 0); i++)
						Thread.Sleep(100);

					Assert.EndsWith("Email byl předán aplikačnímu serveru k odeslání.", výstup);
					// Single also checks that exactly one message arrived.
					Assert.Contains("To: celnik@example.com", File.ReadAllText(Directory.GetFiles(pošta).Single()));
					Assert.Contains("<SMTPServer>127.0.0.1:" + port + "</SMTPServer>", Soubor(server, "notification.config"));
				}
			}
			finally
			{
				// Kill runs in finally so the SMTP process never outlives the test, and the wait
				// for it to exit is capped at 5 s.
				proces.Kill();
				proces.WaitForExit(5000);
				if (Directory.Exists(pošta)) Directory.Delete(pošta, true);
			}
		}

		static int VolnýPort()
		{
			// Binding to port 0 lets the system pick a free loopback port, and stopping the
			// listener releases that port for the SMTP process.
			TcpListener volný = new TcpListener(IPAddress.Loopback, 0);
			volný.Start();
			int port = ((IPEndPoint)volný.LocalEndpoint).Port;
			volný.Stop();
			return port;
		}

		/// <summary>Po potvrzení a datech od-do server obnoví reference a konzole ukáže, jak dlouho to trvalo.</summary>
		[Fact]
		public void ObnovaReferencí_UkážeDobuObnovy()
		{
			using (Server98Proces server = Server98Proces.Spusť())
			{
				string[] výstup = Spusť(server, "ObnovaReferencí").Split('\n');
				Assert.Contains("Opravdu si přejete pokračovat?", výstup[0]);
				// The pattern requires 0 days, 0 hours and 0 minutes, so the refill must finish
				// within one minute.
				Assert.Matches("^Obnova referencí: Obnova referencí byla provedena za: +0d 0h 0m \\d+s \\d+ms$", výstup[1]);
				// The server log must show RefillRefTable called with a start date seven days
				// before today, formatted in the current culture's short date.
				Assert.Contains("RefillRefTable(" + DateTime.Today.AddDays(-7).ToShortDateString(), Soubor(server, "AppServer.log"));
			}
		}

		/// <summary>Log serveru a klienta v archivu odejde dvakrát přes MAPI do Outbox, pokaždé s jedinou přílohou.</summary>
		[Fact]
		public void LogovacíSoubor_OdejdeSArchivemDoOutbox()
		{
			string outbox = Path.Combine(Server98Proces.SložkaTestů, "Outbox");
			// Outbox is cleared first, so the count of two covers only the messages from this run.
			if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
			try
			{
				using (Server98Proces server = Server98Proces.Spusť())
				{
					Spusť(server, "LogovacíSoubor");
					string[] zprávy = Directory.GetFiles(outbox);
					// One message for the server log and one for the client log, each with exactly
					// one POSTLINELog.zip attachment.
					Assert.Equal(2, zprávy.Length);
					foreach (string zpráva in zprávy)
						Assert.Single(Regex.Matches(File.ReadAllText(zpráva), "filename=POSTLINELog.zip"));
					// The client log records the NačtiStručněLog call under the admin user.
					Assert.Contains("[admin] NačtiStručněLog", File.ReadAllText(Path.Combine(Server98Proces.SložkaTestů, "POSTLINESQLLog.dat")));
				}
			}
			finally
			{
				if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
				// The archive and the client log are left in the test folder by the scenario, so
				// they are removed here.
				File.Delete(Path.Combine(Server98Proces.SložkaTestů, "POSTLINELog.zip"));
				File.Delete(Path.Combine(Server98Proces.SložkaTestů, "POSTLINESQLLog.dat"));
			}
		}

		/// <summary>Komprese vynechá soubor, který nejde otevřít, a archiv zapíše se zbytkem.</summary>
		[Fact]
		public void Komprese_VynecháSouborKterýNejdeOtevřít()
		{
			// No server is needed: the scenario compresses local files and prints each entry as
			// name=size.
			string výstup = string.Join("\n", Pomocník.SpusťKonzoli("ServerovéÚlohyScénáře.Zkomprimuj"));
			// test.zip is deleted before the assertion so it is removed even if the assertion
			// fails.
			File.Delete(Path.Combine(Server98Proces.SložkaTestů, "test.zip"));
			// Only the two configuration files are listed, so the file that could not be opened
			// was skipped without stopping the archive.
			Assert.Matches("^POSTLINE.exe.config=\\d+;AppServer.exe.config=\\d+$", výstup);
		}

		/// <summary>Zaznamená, co formuláře posílají serveru; notification.config drží v paměti.</summary>
		class ZáznamServeru : IAppServerConnection
		{
			/// <summary>
			/// Collects what the forms pass to the server; the tests assert on these in order.
			/// </summary>
			public List<Adresa> Adresy = new List<Adresa>();
			public List<string> Doklady = new List<string>();
			/// <summary>
			/// Backs both ReadFileFromServerDir and WriteFileToServerDir, whatever file name is
			/// given.
			/// </summary>
			public string Notifikace;
			public Uživatel Uživatel { get { return null; } }
			public void SetLastConnectTime(int čas) { }
			public void KeepAliveAC() { }
			public bool OvěřLogin(string login) { return false; }
			public Uživatel NačtiUživatele(string login) { return null; }
			/// <summary>
			/// The single user admin has Id 1, and the notification form maps the login admin to
			/// owner 1 from this table.
			/// </summary>
			public DataTable NačtiSeznamUživatelů()
			{
				DataTable t = new DataTable();
				t.Columns.Add("Id", typeof(int)); t.Columns.Add("Login"); t.Columns.Add("Jmeno");
				t.Rows.Add(1, "admin", "Administrátor");
				return t;
			}
			public void VložUživatele(Uživatel uživatel) { }
			public void UpravUživatele(Uživatel uživatel) { }
			public void SmažUživatele(int id) { }
			public string GetPwdHash(string heslo, string guid) { return null; }
			public string NačtiStručněLog() { return ""; }
			public void RefillRefTable(DateTime od, DateTime do_) { }
			public string TimeStampAllValidFilesFromInputDir() { return ""; }
			/// <summary>
			/// Only three fields are copied into a new object, so later changes to the same
			/// reference by the form cannot change a recorded address.
			/// </summary>
			public void PřidejAdresu(ref Adresa adresa) { Adresy.Add(new Adresa { NázevJméno = adresa.NázevJméno, Ulice = adresa.Ulice, Město = adresa.Město }); }
			public void VložTcpVydané(string xml) { Doklady.Add(xml); }
			public string ReadFileFromServerDir(string názevSouboru) { return Notifikace; }
			public void WriteFileToServerDir(string názevSouboru, string obsah) { Notifikace = obsah; }
			public void LoadNotificationConfig() { }
			public void SendNotification(Zpráva zpráva) { }
		}

		/// <summary>Otevře formulář modálně; hlášení nad ním potvrdí a zapíše, pak formulář zavře.</summary>
		static List<string> Otevři(Form formulář, Action<Form> poZobrazení = null)
		{
			List<string> hlášení = new List<string>();
			// Forms and message boxes need an STA thread.
			Pomocník.NaVlákněSTA(() =>
			{
				using (formulář)
				using (Pomocník.PřiDialogu(formulář, okno => { hlášení.Add(ServerovéÚlohyScénáře.Hlášení(okno)); okno.DialogResult = DialogResult.Yes; }))
				{
					// With an action, the form closes once the action has run; without one,
					// ShowDialog returns only when the form closes itself.
					formulář.Shown += delegate { if (poZobrazení != null) { poZobrazení(formulář); formulář.Close(); } };
					formulář.ShowDialog();
				}
			});
			return hlášení;
		}

		/// <summary>Adresa bez názvu (i prázdná) dostane &lt;neuvedeno&gt; a nepřevezme hodnoty předchozí; neznámý prvek se přeskočí.</summary>
		[Fact]
		public void ImportAdresáře_ZáznamBezNázvuDostaneZástupnýNázev()
		{
			ZáznamServeru server = new ZáznamServeru();
			Otevři(new fm_ImportDirectory(server, Path.Combine(Data, "Adresar.xml")));
			// Records keep file order: a full record, then one without a name (placeholder, empty
			// street, its own city), then an empty one that takes no values from the record before
			// it.
			Assert.Equal(new[] { "Zásilky s.r.o.|Dlouhá 5|Brno", "<neuvedeno>||Ostrava", "<neuvedeno>||" }, server.Adresy.Select(a => a.NázevJméno + "|" + a.Ulice + "|" + a.Město));
		}

		/// <summary>
		/// Pole bez jména nebo s chybnou hodnotou se přeskočí a zbytek dokladu se převezme (D6 "x" dá GP03 0, D35 "abc" prázdnou
		/// hmotnost, D33B se připojí k D33A); doklad bez položek dostane jednu prázdnou, doklad bez hlavičky se převezme s položkami.
		/// </summary>
		[Fact]
		public void ImportDokladu_ChybnéPolePřeskočí()
		{
			ZáznamServeru server = new ZáznamServeru();
			Otevři(new fm_ImportDocument(server, Path.Combine(Data, "Doklady.xml")));
			// Three JCD documents are stored, including the one without a header.
			Assert.Equal(3, server.Doklady.Count);
			Assert.Contains("<H09>F-77</H09><H43>1</H43><TCR01>Odesílatel a.s.</TCR01>", server.Doklady[0]);
			// D6 "x" gives GP03 0, and the empty G fields are still written as empty elements.
			Assert.Contains("<G02>847130</G02><G04 /><G06 /><G08 /><G08N /><G18N>1500</G18N><GP><Radek><GP01 /><GP02 /><GP03>0</GP03>", server.Doklady[0]);
			Assert.Contains("<H43>1</H43>", server.Doklady[1]);
			// The document without items gets one empty item.
			Assert.Contains("<G><Polozka><G02 />", server.Doklady[1]);
			Assert.Contains("<G18N>7</G18N>", server.Doklady[2]);
		}

		/// <summary>Soubor, který není exportem, není XML nebo nemá doklad JCD, dostane své hlášení a na server nejde nic.</summary>
		[Fact]
		public void Import_NeplatnýSouborDostaneHlášení()
		{
			ZáznamServeru server = new ZáznamServeru();
			// The file is placed next to BezJCD.xml with a .txt extension and content that is not
			// XML.
			string neníXml = Path.Combine(Data, "BezJCD.xml").Replace(".xml", ".txt");
			File.WriteAllText(neníXml, "text");
			try
			{
				// Doklady.xml is valid XML but not an address export.
				Assert.EndsWith("není exportním souborem adresáře.", Otevři(new fm_ImportDirectory(server, Path.Combine(Data, "Doklady.xml"))).Single());
				Assert.EndsWith("není platný soubor formátu XML.", Otevři(new fm_ImportDirectory(server, neníXml)).Single());
				Assert.EndsWith("nebyl nalezen žádný platný doklad.", Otevři(new fm_ImportDocument(server, Path.Combine(Data, "BezJCD.xml"))).Single());
				Assert.Empty(server.Adresy);
				Assert.Empty(server.Doklady);
			}
			finally
			{
				File.Delete(neníXml);
			}
		}

		/// <summary>
		/// SMTP settings sit in root before NewDataSet, and the three rows are: login admin with
		/// owner 7, unknown login "nikdo" without an owner, and owner 3 without a login.
		/// </summary>
		const string Konfigurace = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root><SMTPServer>smtp:25</SMTPServer><SSL>true</SSL><Odesilatel>a@b.cz</Odesilatel>"
			+ "<Jmeno>j</Jmeno><Heslo>aGVzbG8=</Heslo></root><NewDataSet><dtNotification><dcTypZpravy>IE029</dcTypZpravy><dcVlastnikId>7</dcVlastnikId>"
			+ "<dcEmails>x@b.cz</dcEmails><dcVlastnikLogin>admin</dcVlastnikLogin></dtNotification><dtNotification><dcTypZpravy>IE060</dcTypZpravy>"
			+ "<dcEmails>y@b.cz</dcEmails><dcVlastnikLogin>nikdo</dcVlastnikLogin></dtNotification><dtNotification><dcTypZpravy>IE015</dcTypZpravy>"
			+ "<dcVlastnikId>3</dcVlastnikId><dcEmails>z@b.cz</dcEmails></dtNotification></NewDataSet>";

		/// <summary>
		/// notification.config se dělí na &lt;NewDataSet&gt;: nastavení SMTP z části před ním, řádky z části za ním; uložení
		/// přepočte vlastníka z loginu (admin 1, neznámý login -1, bez loginu nic) a zapíše obě části zase za sebou.
		/// </summary>
		[Fact]
		public void NastaveníNotifikací_DělíSeNaNewDataSetAVlastníkSePřepočteZLoginu()
		{
			ZáznamServeru server = new ZáznamServeru { Notifikace = Konfigurace };
			string načteno = null;
			Otevři(new AdminCon.fm_SetEmailNotification(server, new ZallaDor.Ncts.Common.Databáze()), okno =>
			{
				// The form's private fields are read by name through Pomocník.Pole; a checked SSL
				// box prints as "True".
				načteno = Pomocník.Pole<Control>(okno, "teSMTPServer").Text + "|" + Pomocník.Pole<DevExpress.XtraEditors.CheckEdit>(okno, "teSsl").Checked
					+ "|" + Pomocník.Pole<Control>(okno, "teHeslo").Text + "|" + Pomocník.Pole<DataTable>(okno, "dtNotification").Rows.Count;
				// Clicking OK saves through WriteFileToServerDir into Notifikace.
				Pomocník.Pole<Button>(okno, "btOK").PerformClick();
			});
			Assert.Equal("smtp:25|True|heslo|3", načteno);
			// The saved text is split at NewDataSet, the same way the form reads it.
			int dělení = server.Notifikace.IndexOf("<NewDataSet>");
			// The SMTP part is written back with the same Heslo value it was read with.
			Assert.EndsWith("<Heslo>aGVzbG8=</Heslo></root>", server.Notifikace.Substring(0, dělení));
			DataSet řádky = new DataSet();
			řádky.ReadXml(new StringReader(server.Notifikace.Substring(dělení)));
			// Owner 7 becomes 1 because admin has Id 1, the unknown login gives -1, and the row
			// without a login ends up with no owner.
			Assert.Equal(new[] { "1", "-1", "" }, řádky.Tables[0].Rows.Cast<DataRow>().Select(r => r["dcVlastnikId"].ToString()));
		}

		/// <summary>Testovací e-mail bez vybraného řádku, bez typu, bez e-mailu nebo jen s prázdnými typy dostane své hlášení.</summary>
		[Fact]
		public void TestovacíEmail_NeúplnýŘádekDostaneHlášení()
		{
			List<string> hlášení = Otevři(new AdminCon.fm_SetEmailNotification(new ZáznamServeru(), new ZallaDor.Ncts.Common.Databáze()), okno =>
			{
				DataTable tabulka = Pomocník.Pole<DataTable>(okno, "dtNotification");
				Button odeslat = Pomocník.Pole<Button>(okno, "btTestSend");
				// The first click happens with an empty table, so no row is selected.
				odeslat.PerformClick();
				foreach (object[] řádek in new[] { new object[] { "", null, "a@b.cz" }, new object[] { "IE029", null, " " }, new object[] { " ; ", null, "a@b.cz" } })
				{
					tabulka.Rows.Clear();
					tabulka.Rows.Add(řádek);
					// DoEvents lets the grid show the new row before OznačPrvníŘádek selects it.
					Application.DoEvents();
					ServerovéÚlohyScénáře.OznačPrvníŘádek(okno);
					odeslat.PerformClick();
				}
			});
			// The four messages follow the click order: no row, empty type, email of only a space,
			// and a type of just spaces and a semicolon.
			Assert.Equal(new[] { ": Není vybrán žádný řádek", ": Není zadán typ zprávy", ": Není zadán email", ": Nenalezen typ zprávy" }, hlášení);
		}
	}
}
