using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdminCon.Tests
{
	static class Pomocník
	{
		/// <summary>Spustí akci na vlastním vlákně STA (okna Windows Forms) a předá její výjimku.</summary>
		public static void NaVlákněSTA(Action akce)
		{
			Exception chyba = null;
			Thread vlákno = new Thread(() =>
			{
				try { akce(); }
				catch (Exception ex) { chyba = ex; }
			});
			vlákno.SetApartmentState(ApartmentState.STA);
			vlákno.Start();
			vlákno.Join();
			if (chyba != null)
				throw new Exception("Chyba na vlákně formuláře", chyba);
		}

		/// <summary>
		/// Spustí konzoli v podprocesu (Program) ze složky testů, volitelně se scénářem "Třída.Metoda", a vrátí řádky
		/// jeho výstupu. Konfigurační soubory vedle programu se po skončení vrátí do původního stavu.
		/// </summary>
		public static string[] SpusťKonzoli(string scénář = null)
		{
			string program = new Uri(typeof(Pomocník).Assembly.CodeBase).LocalPath;
			bool mono = Type.GetType("Mono.Runtime") != null;
			string argumenty = "\"" + program + "\" " + (scénář ?? "");
			ProcessStartInfo spuštění = new ProcessStartInfo(mono ? "mono" : program, mono ? argumenty : scénář ?? "")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				StandardOutputEncoding = Encoding.UTF8,
				WorkingDirectory = Path.GetDirectoryName(program)
			};
			return SObnovouKonfigurace(() =>
			{
				using (Process proces = Process.Start(spuštění))
				{
					var výstup = proces.StandardOutput.ReadToEndAsync();
					var chyby = proces.StandardError.ReadToEndAsync();
					if (!proces.WaitForExit(180000))
					{
						proces.Kill();
						throw new TimeoutException("Konzole se scénářem " + scénář + " neskončila.");
					}
					if (proces.ExitCode != 0)
						throw new Exception("Konzole skončila chybou: " + výstup.Result + chyby.Result);
					return výstup.Result.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				}
			});
		}

		/// <summary>Provede akci a konfigurační soubory vedle programu ve složce testů pak vrátí do původního stavu.</summary>
		public static T SObnovouKonfigurace<T>(Func<T> akce)
		{
			string složka = Path.GetDirectoryName(new Uri(typeof(Pomocník).Assembly.CodeBase).LocalPath);
			string[] konfigurace = { "AppServer.exe.config", "POSTLINE.exe.config", "AdminCon.Tests.exe.config", "AdminCon.exe.config" };
			string[] původní = Array.ConvertAll(konfigurace, k => File.Exists(Path.Combine(složka, k)) ? File.ReadAllText(Path.Combine(složka, k)) : null);
			try
			{
				return akce();
			}
			finally
			{
				for (int i = 0; i < konfigurace.Length; i++)
				{
					string cesta = Path.Combine(složka, konfigurace[i]);
					if (původní[i] != null) File.WriteAllText(cesta, původní[i]);
					else if (File.Exists(cesta)) File.Delete(cesta);
				}
			}
		}

		/// <summary>
		/// Obslouží okna (dialogy, hlášení), která se otevřou nad konzolí: časovač na vlákně formulářů každé nové viditelné
		/// okno kromě hlavního předá obsluze jednou. Obsluha okno zavře (např. DialogResult) nebo vyplní a potvrdí.
		/// Vrácený časovač se zastaví Dispose.
		/// </summary>
		public static System.Windows.Forms.Timer PřiDialogu(Form hlavní, Action<Form> obsluha)
		{
			var obsloužená = new System.Collections.Generic.List<Form>();
			var časovač = new System.Windows.Forms.Timer { Interval = 100 };
			časovač.Tick += delegate
			{
				foreach (Form okno in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (okno != hlavní && okno.Visible && !obsloužená.Contains(okno))
					{
						obsloužená.Add(okno);
						obsluha(okno);
					}
				}
			};
			časovač.Start();
			return časovač;
		}

		/// <summary>Zavolá neveřejnou (i veřejnou) instanční metodu objektu a předá její výjimku.</summary>
		public static object Volej(object objekt, string metoda, params object[] argumenty)
		{
			try
			{
				return objekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(objekt, argumenty);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		public static T Pole<T>(object objekt, string název)
		{
			return (T)objekt.GetType().GetField(název, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objekt);
		}
	}
}
