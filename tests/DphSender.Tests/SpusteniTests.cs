/*
 * Tests that run DphSender.exe as a separate process and check its console output and log file.
 * Spust sends one key on standard input, reads all of the output, and requires the process to exit
 * within 60 seconds with code 0. The second test copies the application and its DLLs into a fresh
 * folder and writes an address book with two entries next to it. It then runs the application with
 * /l and checks the address count, the activation refusal, and the same messages in the log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace ZallaDor.DphSender.Tests
{
	/// <summary>
	/// DphSender.exe spuštěný jako samostatný proces (pod Mono), jak ho spouští uživatel.
	/// </summary>
	public class SpusteniTests
	{
		static string Spust(string exe, string slozka, string argumenty)
		{
			var psi = new ProcessStartInfo(exe, argumenty)
			{
				WorkingDirectory = slozka,
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				StandardOutputEncoding = Encoding.UTF8,
			};
			using (var p = Process.Start(psi))
			{
				// Nápověda čeká na stisk klávesy: ta přijde ze vstupu (proces, který už skončil, ji nepotřebuje).
				try
				{
					p.StandardInput.Write("x");
					p.StandardInput.Close();
				}
				catch (IOException) { }
				// Output is read to the end before WaitForExit, so a full output pipe cannot stall
				// the child while the test is waiting.
				var vystup = p.StandardOutput.ReadToEnd();
				Assert.True(p.WaitForExit(60000));
				Assert.Equal(0, p.ExitCode);
				return vystup;
			}
		}

		[Fact]
		public void NapovedaVypiseParametry()
		{
			var vystup = Spust(Path.Combine(Pomocnik.Bin, "DphSender.exe"), Pomocnik.Bin, "/?");

			Assert.Contains("Aplikace DPHSender", vystup);
			Assert.Contains("/l, /log", vystup);
			Assert.Contains("/w, /wait", vystup);
			// Showing the help must end the run before any address counting starts.
			Assert.DoesNotContain("Adres celkem", vystup);
		}

		[Fact]
		public void StartSpocitaAdresyAOdmitneNeaktivovanouAplikaci()
		{
			var koren = Pomocnik.NovaSlozka();
			var aplikace = Directory.CreateDirectory(Path.Combine(koren, "app")).FullName;
			foreach (var soubor in Directory.GetFiles(Pomocnik.Bin))
			{
				var nazev = Path.GetFileName(soubor);
				// Only files whose names begin with DphSender.exe and DLLs other than the test
				// assembly are copied. This lets the application run outside the test output
				// folder, with its working directory one level above it.
				if (nazev.StartsWith("DphSender.exe") || (nazev.EndsWith(".dll") && !nazev.StartsWith("DphSender.Tests")))
					File.Copy(soubor, Path.Combine(aplikace, nazev));
			}
			File.WriteAllText(Path.Combine(koren, "adresar.xml"), Pomocnik.AdresarXml(
				"<Mail>odberatel@firma.cz</Mail><Code>dph 1*</Code><SendDovoz>true</SendDovoz>",
				"<Mail>spediter.firma.cz</Mail><Code>*</Code>"));

			var vystup = Spust(Path.Combine(aplikace, "DphSender.exe"), koren, "/l");

			// The console text is checked without diacritics and the log with them, so the wording
			// of both outputs is pinned separately.
			Assert.Contains("Adres celkem: 2, z toho vadnych: 1", vystup);
			Assert.Contains("Aplikace neni aktivovana", vystup);
			Assert.DoesNotContain("Probiha zpracovani dat", vystup);
			// The log is expected next to the executable, not in the working directory.
			var log = File.ReadAllText(Path.Combine(aplikace, "DphSender.log"));
			Assert.Contains("Adres celkem: 2, z toho vadných: 1", log);
			Assert.Contains("Aplikace není aktivovaná. Není možné spustit zpracování dat.", log);
			Directory.Delete(koren, true);
		}
	}
}
