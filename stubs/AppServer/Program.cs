// Stand-in for the PostLine application server (Server98.exe): start, process name and .NET Remoting endpoint.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Serialization.Formatters;
using System.Threading;

namespace ZallaDor.Ncts.AppServer
{
	static class Program
	{
		const string NázevProcesu = "Server98";
		const string ProměnnáRodič = "SERVER98_RODIC";
		const int VýchozíPort = 3578;

		/// <summary>
		/// Server98.exe [port]. Port lze zadat také klíčem AppServerPort v AppServer.exe.config.
		/// </summary>
		static int Main(string[] args)
		{
			// Pod Mono běží spravovaný program jako proces "mono-sgen"; konzole server hledá podle
			// jména "Server98", proto se server spustí znovu přes kopii Mono pojmenovanou Server98.
			// Spouštěcí proces předá serveru své Id (SERVER98_RODIC) a čeká na jeho konec.
			if (Type.GetType("Mono.Runtime") != null
				&& !NajdeSePodJménemServer98()
				&& Environment.GetEnvironmentVariable(ProměnnáRodič) == null)
			{
				return SpusťPodJménemServer98(args);
			}

			Úložiště úložiště = new Úložiště(AppDomain.CurrentDomain.BaseDirectory);

			int port = VýchozíPort;
			string nastavenýPort = args.Length > 0 ? args[0] : úložiště.Nastavení("AppServerPort");
			if (!String.IsNullOrEmpty(nastavenýPort) && !Int32.TryParse(nastavenýPort, out port))
			{
				Console.Error.WriteLine("Neplatné číslo portu: " + nastavenýPort);
				return 2;
			}

			Hashtable vlastnosti = new Hashtable();
			vlastnosti["name"] = "AppServer";
			vlastnosti["port"] = port;
			vlastnosti["bindTo"] = "127.0.0.1";
			vlastnosti["machineName"] = "127.0.0.1";
			BinaryServerFormatterSinkProvider serverFormátovač = new BinaryServerFormatterSinkProvider();
			serverFormátovač.TypeFilterLevel = TypeFilterLevel.Full;
			ChannelServices.RegisterChannel(new HttpChannel(vlastnosti, new BinaryClientFormatterSinkProvider(), serverFormátovač), false);

			RemotingServices.Marshal(new AppServerProvider(úložiště), "AppServer.rem", typeof(ZallaDor.Ncts.Klient.IAppServerConnectionProvider));

			úložiště.Loguj("Aplikační server spuštěn: http://127.0.0.1:" + port + "/AppServer.rem (proces " + Process.GetCurrentProcess().Id + ")");

			// Spouštěcí proces (mono-sgen) čeká na server; skončí-li dřív (např. zastaven v terminálu),
			// skončí i server.
			string rodič = Environment.GetEnvironmentVariable(ProměnnáRodič);
			int idRodiče;
			if (rodič != null && Int32.TryParse(rodič, out idRodiče))
			{
				while (ProcesBěží(idRodiče))
				{
					Thread.Sleep(1000);
				}
				úložiště.Loguj("Spouštěcí proces skončil, aplikační server končí.");
				Environment.Exit(0);
			}

			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>
		/// Běží proces ze spustitelného souboru jménem Server98? Pod tímto jménem ho najde
		/// Process.GetProcessesByName v jiných procesech (vlastní ProcessName pod Mono vrací
		/// jméno programu, proto se zde hledí na soubor hlavního modulu).
		/// </summary>
		static bool NajdeSePodJménemServer98()
		{
			try
			{
				return Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName) == NázevProcesu;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Zkopíruje spustitelný soubor Mono pod jménem Server98 (symbolický odkaz nestačí, jméno
		/// procesu se bere ze skutečného souboru), spustí jím tentýž program se stejnými argumenty
		/// a čeká na jeho konec.
		/// </summary>
		static int SpusťPodJménemServer98(string[] args)
		{
			string mono;
			try
			{
				mono = Process.GetCurrentProcess().MainModule.FileName;
			}
			catch
			{
				mono = "/usr/bin/mono-sgen";
			}
			if (!File.Exists(mono))
			{
				mono = "/usr/bin/mono-sgen";
			}

			string složka = Path.Combine(Path.GetTempPath(), NázevProcesu + "-" + Environment.UserName);
			Directory.CreateDirectory(složka);
			string kopie = Path.Combine(složka, NázevProcesu);
			if (!File.Exists(kopie) || new FileInfo(kopie).Length != new FileInfo(mono).Length)
			{
				string dočasná = kopie + "." + Process.GetCurrentProcess().Id;
				File.Copy(mono, dočasná, true);
				Process chmod = Process.Start(new ProcessStartInfo("chmod", "755 \"" + dočasná + "\"") { UseShellExecute = false });
				chmod.WaitForExit();
				if (File.Exists(kopie))
				{
					File.Delete(kopie);
				}
				File.Move(dočasná, kopie);
			}

			string argumenty = "\"" + Assembly.GetEntryAssembly().Location + "\"";
			foreach (string a in args)
			{
				argumenty += " \"" + a.Replace("\"", "\\\"") + "\"";
			}

			ProcessStartInfo info = new ProcessStartInfo(kopie, argumenty);
			info.UseShellExecute = false;
			info.EnvironmentVariables[ProměnnáRodič] = Process.GetCurrentProcess().Id.ToString();
			Process server = Process.Start(info);

			// Ukončený server odklidí jádro hned (SIGCHLD ignorován), nezůstane po něm ani na chvíli
			// "zombie"; Process.WaitForExit jiného procesu (konzole po Kill) by na něm pod Mono
			// vrátilo false. Konec serveru se proto zjišťuje z /proc.
			signal(SIGCHLD, SIG_IGN);
			while (ProcesBěží(server.Id))
			{
				Thread.Sleep(200);
			}
			return 0;
		}

		const int SIGCHLD = 17;
		static readonly IntPtr SIG_IGN = new IntPtr(1);

		[DllImport("libc")]
		static extern IntPtr signal(int signum, IntPtr handler);

		/// <summary>
		/// Proces běží, má-li záznam v /proc a není to jen nesebraný ukončený proces (stav Z).
		/// </summary>
		static bool ProcesBěží(int id)
		{
			try
			{
				string stav = File.ReadAllText("/proc/" + id + "/stat");
				return stav.Substring(stav.LastIndexOf(')') + 2, 1) != "Z";
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return true;
			}
		}
	}
}
