using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

namespace AdminCon.Tests
{
	/// <summary>
	/// Aplikační server (Server98.exe) pro test: běží z dočasné složky (jeho data a AppServer.exe.config v ní) na volném
	/// portu; Dispose ho zastaví a složku smaže.
	/// <code>using (var server = Server98Proces.Spusť()) { server.NasměrujKonzoli(); Pomocník.SpusťKonzoli("Třída.Metoda"); }</code>
	/// </summary>
	sealed class Server98Proces : IDisposable
	{
		/// <summary>Výstupní složka testů: leží v ní Server98.exe (přes AdminCon), konfigurace a podproces konzole.</summary>
		public static readonly string SložkaTestů = Path.GetDirectoryName(new Uri(typeof(Server98Proces).Assembly.CodeBase).LocalPath);

		public int Port { get; private set; }
		/// <summary>Složka serveru: Uzivatele.xml, AppServer.log, AppServer.exe.config, ...</summary>
		public string Složka { get; private set; }
		public string Adresa { get { return "http://127.0.0.1:" + Port + "/AppServer.rem"; } }

		Process proces;

		/// <summary>Zkopíruje Server98.exe se závislostmi a AppServer.exe.config konzole do nové složky a spustí ho.</summary>
		public static Server98Proces Spusť()
		{
			Server98Proces server = new Server98Proces();
			server.Složka = Path.Combine(Path.GetTempPath(), "Server98-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(server.Složka);
			foreach (string soubor in Directory.GetFiles(SložkaTestů))
			{
				string jméno = Path.GetFileName(soubor);
				if (jméno.EndsWith(".dll") || jméno.StartsWith("Server98.exe") || jméno == "AppServer.exe.config")
					File.Copy(soubor, Path.Combine(server.Složka, jméno));
			}
			TcpListener volný = new TcpListener(IPAddress.Loopback, 0);
			volný.Start();
			server.Port = ((IPEndPoint)volný.LocalEndpoint).Port;
			volný.Stop();

			server.proces = SpusťProgram(Path.Combine(server.Složka, "Server98.exe"), server.Port.ToString());
			for (int i = 0; !server.Naslouchá(); i++)
			{
				if (i == 200 || server.proces.HasExited)
				{
					server.Dispose();
					throw new Exception("Server98 se nespustil.");
				}
				Thread.Sleep(100);
			}
			return server;
		}

		/// <summary>Spustí .exe (pod Mono přes mono), výstup odebírá a zahazuje.</summary>
		static Process SpusťProgram(string program, string argumenty)
		{
			bool mono = Type.GetType("Mono.Runtime") != null;
			Process p = Process.Start(new ProcessStartInfo(mono ? "mono" : program, mono ? "\"" + program + "\" " + argumenty : argumenty)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				WorkingDirectory = Path.GetDirectoryName(program)
			});
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			return p;
		}

		public bool Naslouchá()
		{
			try
			{
				using (TcpClient klient = new TcpClient())
				{
					klient.Connect(IPAddress.Loopback, Port);
					return true;
				}
			}
			catch (SocketException)
			{
				return false;
			}
		}

		/// <summary>Nastaví v POSTLINE.exe.config ve složce testů AppServerURL na tento server a DbSource (local).</summary>
		public void NasměrujKonzoli()
		{
			NastavKlíč(Path.Combine(SložkaTestů, "POSTLINE.exe.config"), "AppServerURL", Adresa);
			NastavKlíč(Path.Combine(SložkaTestů, "POSTLINE.exe.config"), "DbSource", "(local)");
		}

		/// <summary>Nastaví hodnotu klíče appSettings (přidá ho, chybí-li).</summary>
		public static void NastavKlíč(string soubor, string klíč, string hodnota)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(soubor);
			XmlElement add = (XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='" + klíč + "']");
			if (add == null)
			{
				add = doc.CreateElement("add");
				add.SetAttribute("key", klíč);
				doc.SelectSingleNode("/configuration/appSettings").AppendChild(add);
			}
			add.SetAttribute("value", hodnota);
			doc.Save(soubor);
		}

		/// <summary>
		/// Procesy Server98 spuštěné z procesu id (pod Mono spouštěcí mono-sgen pustí server přes kopii Mono jménem
		/// Server98) nebo proces id sám, je-li to server.
		/// </summary>
		public static Process[] ServeryZ(int id)
		{
			return Array.FindAll(Process.GetProcessesByName("Server98"), p => p.Id == id || Rodič(p.Id) == id);
		}

		static int Rodič(int id)
		{
			try
			{
				string stav = File.ReadAllText("/proc/" + id + "/stat");
				return int.Parse(stav.Substring(stav.LastIndexOf(')') + 2).Split(' ')[1]);
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>Zastaví server (jen procesy spuštěné tímto objektem) a smaže jeho složku.</summary>
		public void Dispose()
		{
			if (proces != null)
			{
				foreach (Process p in ServeryZ(proces.Id))
				{
					try { p.Kill(); } catch (InvalidOperationException) { }
				}
				if (!proces.WaitForExit(5000))
				{
					try { proces.Kill(); } catch (InvalidOperationException) { }
				}
				for (int i = 0; i < 50 && Naslouchá(); i++)
					Thread.Sleep(100);
				proces.Dispose();
				proces = null;
			}
			try { Directory.Delete(Složka, true); } catch (IOException) { }
		}
	}
}
