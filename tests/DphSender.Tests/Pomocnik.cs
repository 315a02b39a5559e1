/*
 * Test helpers for DphSender: they create uniquely named temp folders, build address-book XML in
 * the DataSetAdresy shape, and pick a free loopback port. SmtpNahrada uses one port and one folder
 * to launch an SMTP server process through dotnet, and it blocks until that server accepts
 * connections. Dispose then stops the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ZallaDor.DphSender.Tests
{
	static class Pomocnik
	{
		public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

		public static string NovaSlozka()
		{
			// The GUID in "N" format is 32 hex digits with no dashes, so tests running in parallel
			// never share a folder.
			var slozka = Path.Combine(Path.GetTempPath(), "DphSenderTest-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(slozka);
			return slozka;
		}

		public static string AdresarXml(params string[] adresy)
		{
			// Each argument is the inner XML of one Adresa element and is inserted without
			// escaping. Zero arguments still produce one empty Adresa element.
			return "<?xml version=\"1.0\" standalone=\"yes\"?><DataSetAdresy><Adresa>"
				+ string.Join("</Adresa><Adresa>", adresy) + "</Adresa></DataSetAdresy>";
		}

		public static DataSetAdresy Adresar(params string[] adresy)
		{
			var adresar = new DataSetAdresy();
			adresar.ReadXml(new StringReader(AdresarXml(adresy)));
			return adresar;
		}

		public static int VolnyPort()
		{
			// Port 0 lets the operating system choose a port. The listener is stopped before the
			// method returns, so the port is only known to be free at that moment.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}

	/// <summary>
	/// Spustí náhradní SMTP server (stubs/SmtpServer) na volném portu; zprávy ukládá do Slozka.
	/// </summary>
	public sealed class SmtpNahrada : IDisposable
	{
		public const string Uzivatel = "dphsender", Heslo = "tajne";
		public readonly int Port = Pomocnik.VolnyPort();
		public readonly string Slozka = Pomocnik.NovaSlozka();
		private readonly Process proces;

		public SmtpNahrada()
		{
			// The build configuration name is taken from the parent of the test output folder, so
			// the stub is looked up in the same configuration.
			var konfigurace = new DirectoryInfo(Pomocnik.Bin).Parent.Name;
			var dll = Path.GetFullPath(Path.Combine(Pomocnik.Bin, "..", "..", "..", "..", "..", "stubs", "SmtpServer", "bin", konfigurace, "net10.0", "SmtpServerStandIn.dll"));
			proces = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {Port} {Uzivatel} {Heslo} \"{Slozka}\"") { UseShellExecute = false });
			// The loop tries up to 300 times with 100 ms pauses, about 30 seconds in all. Each try
			// opens and closes a connection, and the first success returns from the constructor.
			for (var i = 0; i < 300; i++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", Port)) return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			throw new TimeoutException("SMTP server se nespustil: " + dll);
		}

		public void Dispose()
		{
			if (!proces.HasExited) proces.Kill();
			// The process is waited on before the recursive delete so that it can release the
			// files it wrote into the folder.
			proces.WaitForExit(10000);
			Directory.Delete(Slozka, true);
		}
	}
}
