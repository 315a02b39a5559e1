using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	public class KonzoleTests
	{
		/// <summary>
		/// Konzole spuštěná vedle konfigurace serveru i klienta má titulek s verzí a v postranním panelu skupiny
		/// aplikačního serveru, adresářů, certifikátů a klienta; aktivní je Aplikační server.
		/// </summary>
		[Fact]
		public void Spuštění_ZobrazíTitulekASkupinyPostrannéhoPanelu()
		{
			Assert.Equal(new[] {
				"PostLine - Administrační konzole verze 1.0.0.0",
				"Aplikační server|Adresáře|Správa certifikátů|Časová razítka|Klient - PostLine",
				"Aplikační server" }, Pomocník.SpusťKonzoli());
		}
	

		/// <summary>Druhé spuštění AdminCon.exe neotevře další okno, předá se prvnímu a skončí; první běží dál.</summary>
		[Fact]
		public void DruhéSpuštění_SkončíAPrvníBěžíDál()
		{
			string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(KonzoleTests).Assembly.CodeBase).LocalPath), "AdminCon.exe");
			Func<Process> spusť = () => Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() });
			Assert.False(Pomocník.SObnovouKonfigurace(() =>
			{
				using (Process první = spusť())
				{
					try
					{
						Thread.Sleep(12000);
						using (Process druhé = spusť())
						{
							Assert.True(druhé.WaitForExit(30000), "druhé spuštění zůstalo běžet");
							Assert.Equal(0, druhé.ExitCode);
						}
						return první.HasExited;
					}
					finally
					{
						if (!první.HasExited) první.Kill();
					}
				}
			}), "první spuštění skončilo");
		}

		/// <summary>Nápověda → O programu otevře modální okno s názvem aplikace; zavře se a konzole běží dál.</summary>
		[Fact]
		public void OProgramu_OtevřeModálníOknoSNázvem()
		{
			Assert.Equal(new[] { "POSTLINE|True|False" }, Pomocník.SpusťKonzoli("KonzoleTests.OProgramu"));
		}

		static string OProgramu(frmMain konzole)
		{
			string okno = "";
			using (Pomocník.PřiDialogu(konzole, o => { okno = o.Text + "|" + o.Modal; o.Close(); }))
			{
				Pomocník.Volej(konzole, "menuItem_OProgramu_Click", konzole, System.EventArgs.Empty);
			}
			return okno + "|" + konzole.IsDisposed;
		}
	}
}
