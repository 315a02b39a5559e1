using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace AdminCon.Tests
{
	public class KonzoleTests
	{
		/// <summary>
		/// A1: konzole spuštěná vedle konfigurace serveru i klienta má titulek s verzí a v postranním panelu skupiny
		/// aplikačního serveru, adresářů, certifikátů a klienta; aktivní je Aplikační server.
		/// </summary>
		[Fact]
		public void Spuštění_ZobrazíTitulekASkupinyPostrannéhoPanelu()
		{
			string program = new Uri(typeof(KonzoleTests).Assembly.CodeBase).LocalPath;
			bool mono = Type.GetType("Mono.Runtime") != null;
			ProcessStartInfo spuštění = new ProcessStartInfo(mono ? "mono" : program, mono ? "\"" + program + "\"" : "")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				StandardOutputEncoding = Encoding.UTF8,
				WorkingDirectory = Path.GetDirectoryName(program)
			};

			string[] řádky;
			using (Process proces = Process.Start(spuštění))
			{
				řádky = proces.StandardOutput.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				Assert.True(proces.WaitForExit(60000));
				Assert.True(proces.ExitCode == 0, proces.StandardError.ReadToEnd());
			}

			Assert.Equal(new[] {
				"PostLine - Administrační konzole verze 1.0.0.0",
				"Aplikační server|Adresáře|Správa certifikátů|Klient - PostLine",
				"Aplikační server" }, řádky);
		}
	}
}
