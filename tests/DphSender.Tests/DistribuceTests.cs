/*
 * Tests Logika.ZpracujSoubory, which matches files in per-category source folders against address
 * book entries, sends them by SMTP to the SmtpNahrada fixture, and moves them to Odeslane or to
 * Odeslane/_Vadne. The constructor clears the fixture's mail folder and rewrites the static
 * AppConfig.Konfigurace, so each test starts from the same settings and may then change some of
 * them. Each test creates files under a fresh root, calls ZpracujSoubory, and checks the returned
 * count, the messages loaded with MimeKit, and which files were archived or left behind.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using MimeKit;
using Xunit;

namespace ZallaDor.DphSender.Tests
{
	/// <summary>
	/// Distribuce souborů (Logika.ZpracujSoubory) za kontrolou licence, proti náhradnímu SMTP serveru.
	/// </summary>
	public class DistribuceTests : IClassFixture<SmtpNahrada>, System.IDisposable
	{
		/// <summary>
		/// One fixture serves the whole class, so its mail folder collects messages from every
		/// test.
		/// </summary>
		private readonly SmtpNahrada smtp;
		private readonly string koren = Pomocnik.NovaSlozka();

		public DistribuceTests(SmtpNahrada smtp)
		{
			this.smtp = smtp;
			// Leftover messages are deleted, so Zpravy sees only this test's mail.
			foreach (var eml in Directory.GetFiles(smtp.Slozka)) File.Delete(eml);

			var k = AppConfig.Konfigurace;
			// Each "number#path" pair maps a category number to its source folder; the pairs are
			// separated by "|".
			k.CestaZdroj = $"0#{Cesta("Zdroj/Dovoz")}|1#{Cesta("Zdroj/Vyvoz")}|2#{Cesta("Zdroj/Tranzit")}|4#{Cesta("Zdroj/Ostatni")}";
			k.CestaOdeslane = Cesta("Odeslane");
			k.SmtpServer = "127.0.0.1";
			k.Port = smtp.Port;
			// Nothing listens on this port, so the tests that turn on EnableSSL get a failed send.
			k.PortSSL = Pomocnik.VolnyPort();
			k.EnableSSL = false;
			k.UserLogin = SmtpNahrada.Uzivatel;
			k.UserPassword = SmtpNahrada.Heslo;
			k.EmailAdmin = "admin@firma.cz";
			// 10240 KB is a 10 MB limit on attachments per message, far above the files these
			// tests create.
			k.MaxMessageAttachmentsSizeInKB = 10240;
		}

		public void Dispose() => Directory.Delete(koren, true);

		string Cesta(string relativni) => Path.Combine(koren, relativni);

		void Soubor(string relativni, int velikost = 10)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Cesta(relativni)));
			// Contents are zero bytes; only the size counts toward the attachment limit.
			File.WriteAllBytes(Cesta(relativni), new byte[velikost]);
		}

		List<MimeMessage> Zpravy() => Directory.GetFiles(smtp.Slozka).Select(f => MimeMessage.Load(f)).ToList();

		static string Prijemce(MimeMessage zprava) => zprava.To.Mailboxes.Single().Address;

		static string[] Prilohy(MimeMessage zprava) => zprava.Attachments.OfType<MimePart>().Select(p => p.FileName).OrderBy(n => n).ToArray();

		static string[] ObsahZipu(MimePart priloha)
		{
			var pamet = new MemoryStream();
			priloha.Content.DecodeTo(pamet);
			// Decoding leaves the stream at its end, so it is rewound before ZipFile reads it.
			pamet.Position = 0;
			using (var zip = new ZipFile(pamet))
				return zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n).ToArray();
		}

		[Fact]
		public void DistribuceOdesleSouboryAPresuneJeDoArchivu()
		{
			Soubor("Zdroj/Dovoz/DPH 101.xml");
			Soubor("Zdroj/Dovoz/JSDvPDF/JSD 101.pdf");
			Soubor("Zdroj/Dovoz/CVvPDF/CV 101.pdf");
			Soubor("Zdroj/Dovoz/DPH 201.xml");
			Soubor("Zdroj/Vyvoz/DPH 102+5.xml");
			Soubor("Zdroj/Vyvoz/VDDvPDF/VDD 102+7.pdf");
			// "dph 1*" matches DPH 101 and DPH 102+5 regardless of case but not DPH 201, and the
			// doubly escaped subject arrives as "Dovoz & DPH".
			var adresar = Pomocnik.Adresar("<Mail>odberatel@firma.cz</Mail><Code>dph 1*</Code><SendDovoz>true</SendDovoz><SendDovozCV>true</SendDovozCV>"
				+ "<SendVyvoz>true</SendVyvoz><ZipVyvoz>true</ZipVyvoz><MessageSubject>Dovoz &amp;amp; DPH</MessageSubject>");

			// The result counts the matched DPH files that were sent; the PDFs attached with them
			// are not counted.
			Assert.Equal(2, Logika.ZpracujSoubory(adresar, false, false));

			var zpravy = Zpravy();
			Assert.Equal(2, zpravy.Count);
			Assert.All(zpravy, z => Assert.Equal("odberatel@firma.cz", Prijemce(z)));
			var dovoz = zpravy.Single(z => z.Subject == "Dovoz & DPH");
			Assert.Equal(new[] { "CV 101.pdf", "DPH 101.xml", "JSD 101.pdf" }, Prilohy(dovoz));
			Assert.Contains("<td>Dovoz</td><td>DPH 101.xml, JSD 101.pdf, CV 101.pdf</td>", dovoz.HtmlBody);
			var vyvoz = zpravy.Single(z => z.Subject == "DPHSender - Vývoz");
			// Export is zipped, so one attachment named "Vývoz " plus the file name plus ".zip"
			// holds both the DPH file and VDD 102+7.pdf, even though the part after "+" differs.
			Assert.Equal(new[] { "Vývoz DPH 102+5.xml.zip" }, Prilohy(vyvoz));
			Assert.Equal(new[] { "DPH 102+5.xml", "VDD 102+7.pdf" }, ObsahZipu(vyvoz.Attachments.OfType<MimePart>().Single()));

			foreach (var archiv in new[] { "Dovoz/DPH 101.xml", "Dovoz/JSDvPDF/JSD 101.pdf", "Dovoz/CVvPDF/CV 101.pdf", "Vyvoz/DPH 102+5.xml", "Vyvoz/VDDvPDF/VDD 102+7.pdf" })
				Assert.True(File.Exists(Cesta("Odeslane/" + archiv)), archiv);
			// Only the file the code did not match stays in the source folders.
			Assert.Equal(new[] { Cesta("Zdroj/Dovoz/DPH 201.xml") }, Directory.GetFiles(Cesta("Zdroj"), "*", SearchOption.AllDirectories));
		}

		[Fact]
		public void ChybaOdeslaniPresuneDoVadnychAPosleChybuSpravci()
		{
			// With SSL on, the client connects to PortSSL, where nothing listens, so the send
			// fails.
			AppConfig.Konfigurace.EnableSSL = true;
			Soubor("Zdroj/Ostatni/dph 301.txt");
			var adresar = Pomocnik.Adresar("<Mail>odberatel@firma.cz</Mail><Code>dph 3*</Code><SendOstatni>true</SendOstatni>");

			Assert.Equal(0, Logika.ZpracujSoubory(adresar, false, false));

			// The failed file moves to _Vadne under its category and leaves the source folder.
			Assert.True(File.Exists(Cesta("Odeslane/_Vadne/Ostatni/dph 301.txt")));
			Assert.False(File.Exists(Cesta("Zdroj/Ostatni/dph 301.txt")));
			var zprava = Zpravy().Single();
			Assert.Equal("admin@firma.cz", Prijemce(zprava));
			Assert.Equal("DPHSender - Chyba při odesílání zpráv", zprava.Subject);
			Assert.Contains("odberatel@firma.cz", zprava.HtmlBody);
			Assert.Contains("Nepodařilo se vytvořit SMTP klienta", zprava.HtmlBody);
		}

		[Fact]
		public void ChybaOdeslaniBezSpravceZastaviDalsiDavky()
		{
			AppConfig.Konfigurace.EnableSSL = true;
			// With no administrator address and a 4 KB limit, the three 2 KB files form a batch of
			// two and a batch of one.
			AppConfig.Konfigurace.EmailAdmin = "";
			AppConfig.Konfigurace.MaxMessageAttachmentsSizeInKB = 4;
			foreach (var nazev in new[] { "dph 1", "dph 2", "dph 3" })
				Soubor($"Zdroj/Ostatni/{nazev}.txt", 2048);
			var adresar = Pomocnik.Adresar("<Mail>pavel@firma.cz</Mail><Code>dph ?</Code><SendOstatni>true</SendOstatni>");

			Assert.Equal(0, Logika.ZpracujSoubory(adresar, false, false));

			// The first batch of two fails and goes to _Vadne, processing stops, the third file
			// stays, and no error mail is sent.
			Assert.Equal(2, Directory.GetFiles(Cesta("Odeslane/_Vadne/Ostatni")).Length);
			Assert.Single(Directory.GetFiles(Cesta("Zdroj/Ostatni")));
			Assert.Empty(Zpravy());
		}

		[Fact]
		public void VyvozSPlusemBezSlozkyVDDvPDFSeOdesleBezPrilohy()
		{
			Soubor("Zdroj/Vyvoz/DPH 102+5.xml");
			var adresar = Pomocnik.Adresar("<Mail>pavel@firma.cz</Mail><Code>dph 1*</Code><SendVyvoz>true</SendVyvoz>");

			// Without a VDDvPDF folder, the export file is sent alone and unzipped.
			Assert.Equal(1, Logika.ZpracujSoubory(adresar, false, false));

			Assert.Equal(new[] { "DPH 102+5.xml" }, Prilohy(Zpravy().Single()));
			Assert.True(File.Exists(Cesta("Odeslane/Vyvoz/DPH 102+5.xml")));
		}

		[Fact]
		public void VzoryKoduSHvezdickouAOtaznikemANeplatnaAdresaSePreskoci()
		{
			foreach (var nazev in new[] { "dph 12", "dph 123", "DPH 1234", "xdph 123", "abc" })
				Soubor($"Zdroj/Ostatni/{nazev}.txt");
			// The invalid address is skipped even though "*" matches every file; "DPH 12?" needs
			// exactly one more character, and "*34" needs that ending.
			var adresar = Pomocnik.Adresar(
				"<Mail>neplatna.adresa</Mail><Code>*</Code><SendOstatni>true</SendOstatni>",
				"<Mail>pavel@firma.cz</Mail><Code>DPH 12?</Code><SendOstatni>true</SendOstatni>",
				"<Mail>jana@firma.cz</Mail><Code>*34</Code><SendOstatni>true</SendOstatni>");

			Assert.Equal(2, Logika.ZpracujSoubory(adresar, false, false));

			var zpravy = Zpravy().ToDictionary(Prijemce, Prilohy);
			Assert.Equal(2, zpravy.Count);
			Assert.Equal(new[] { "dph 123.txt" }, zpravy["pavel@firma.cz"]);
			Assert.Equal(new[] { "DPH 1234.txt" }, zpravy["jana@firma.cz"]);
			// Files matched only by the skipped entry, or by nothing, stay in the source folder.
			Assert.Equal(new[] { "abc.txt", "dph 12.txt", "xdph 123.txt" },
				Directory.GetFiles(Cesta("Zdroj/Ostatni")).Select(Path.GetFileName).OrderBy(n => n));
		}

		[Fact]
		public void PrepinaceTypuZipuAPrejmenovani()
		{
			Soubor("Zdroj/Dovoz/DPH 1.xml");
			Soubor("Zdroj/Dovoz/DPH 1.txt");
			Soubor("Zdroj/Dovoz/JSDvPDF/JSD 1.pdf");
			Soubor("Zdroj/Dovoz/CVvPDF/CV 1.pdf");
			Soubor("Zdroj/Tranzit/DPH 1.xml");
			Soubor("Zdroj/Ostatni/DPH 1.txt");
			// Boolean values are accepted in any case: FALSE and True work like false and true.
			var adresar = Pomocnik.Adresar("<Mail>pavel@firma.cz</Mail><Code>dph 1</Code><SendDovoz>true</SendDovoz><SendDovozCV>false</SendDovozCV>"
				+ "<ZipDovoz>FALSE</ZipDovoz><SendTranzit>True</SendTranzit><SendOstatni>true</SendOstatni>");

			// With both switches on, ".dph" is appended to sent names; Ostatni arrives zipped
			// while Dovoz, with ZipDovoz FALSE, does not, and the CV file stays because
			// SendDovozCV is false.
			Assert.Equal(2, Logika.ZpracujSoubory(adresar, true, true));

			var prilohy = Zpravy().Select(Prilohy).OrderBy(p => p[0]).ToList();
			Assert.Equal(2, prilohy.Count);
			Assert.Equal(new[] { "DPH 1.xml.dph", "JSD 1.pdf" }, prilohy[0]);
			Assert.Equal(new[] { "Ostatní DPH 1.txt.dph.zip" }, prilohy[1]);
			Assert.True(File.Exists(Cesta("Odeslane/Dovoz/DPH 1.xml.dph")));
			Assert.True(File.Exists(Cesta("Odeslane/Ostatni/DPH 1.txt.dph")));
			Assert.Equal(new[] { "Dovoz/CVvPDF/CV 1.pdf", "Dovoz/DPH 1.txt", "Tranzit/DPH 1.xml" },
				Directory.GetFiles(Cesta("Zdroj"), "*", SearchOption.AllDirectories).Select(f => f.Substring(Cesta("Zdroj/").Length)).OrderBy(n => n));
		}

		[Fact]
		public void LimitVelikostiRozdeliSouboryDoVicZprav()
		{
			// 4 KB against three 2048-byte files: two fit in one message and the third goes alone.
			AppConfig.Konfigurace.MaxMessageAttachmentsSizeInKB = 4;
			foreach (var nazev in new[] { "dph 1", "dph 2", "dph 3" })
				Soubor($"Zdroj/Ostatni/{nazev}.txt", 2048);
			var adresar = Pomocnik.Adresar("<Mail>pavel@firma.cz</Mail><Code>dph ?</Code><SendOstatni>true</SendOstatni>");

			Assert.Equal(3, Logika.ZpracujSoubory(adresar, false, false));

			// Two messages with 1 and 2 attachments, yet the returned count is 3, one per file
			// sent.
			Assert.Equal(new[] { 1, 2 }, Zpravy().Select(z => Prilohy(z).Length).OrderBy(n => n));
			Assert.Equal(3, Directory.GetFiles(Cesta("Odeslane/Ostatni")).Length);
		}
	}
}
