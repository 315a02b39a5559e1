using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SpecialServices
{
	/// <summary>
	/// Zajišťuje, že program běží jen jednou v relaci uživatele. První instance naslouchá na
	/// místním portu odvozeném ze jména, uživatele a displeje (X11 DISPLAY; obdoba pojmenovaného
	/// mutexu platného v jedné relaci); další instance port neobsadí (IsSingleInstance je false)
	/// a přes RaiseOtherProcess požádá první instanci, aby své okno přenesla do popředí.
	/// </summary>
	public class SingleProgramInstance : IDisposable
	{
		private readonly string jméno;
		private readonly int port;
		private TcpListener listener;

		public SingleProgramInstance(string jméno)
		{
			this.jméno = jméno;
			this.port = OdvoďPort(jméno + "|" + Environment.UserName + "|" + Environment.GetEnvironmentVariable("DISPLAY"));
			try
			{
				listener = new TcpListener(IPAddress.Loopback, port);
				listener.Start();
			}
			catch (SocketException)
			{
				// port drží jiná instance
				listener = null;
				return;
			}
			Thread vlákno = new Thread(Naslouchej);
			vlákno.IsBackground = true;
			vlákno.Name = "SingleProgramInstance " + jméno;
			vlákno.Start();
		}

		/// <summary>true, pokud tato instance je první (jediná) spuštěná.</summary>
		public bool IsSingleInstance
		{
			get { return listener != null; }
		}

		/// <summary>
		/// Požádá již běžící instanci, aby zobrazila a aktivovala své okno.
		/// </summary>
		public void RaiseOtherProcess()
		{
			using (TcpClient klient = new TcpClient())
			{
				klient.Connect(IPAddress.Loopback, port);
				byte[] data = Encoding.UTF8.GetBytes(jméno + "\n");
				klient.GetStream().Write(data, 0, data.Length);
			}
		}

		public void Dispose()
		{
			if (listener != null)
			{
				listener.Stop();
				listener = null;
			}
		}

		/// <summary>Stálý port v rozsahu 20000–29999 (pod dynamickými porty systému).</summary>
		private static int OdvoďPort(string klíč)
		{
			uint h = 2166136261;
			foreach (byte b in Encoding.UTF8.GetBytes(klíč))
			{
				h = (h ^ b) * 16777619;
			}
			return 20000 + (int)(h % 10000);
		}

		private void Naslouchej()
		{
			TcpListener l = listener;
			while (true)
			{
				TcpClient klient;
				try
				{
					klient = l.AcceptTcpClient();
				}
				catch (Exception)
				{
					// Dispose zastavil naslouchání
					return;
				}
				try
				{
					using (klient)
					{
						klient.ReceiveTimeout = 2000;
						string žádost = new StreamReader(klient.GetStream(), Encoding.UTF8).ReadLine();
						if (žádost == jméno)
						{
							AktivujOkno();
						}
					}
				}
				catch (IOException)
				{
					// spojení bez platné žádosti
				}
			}
		}

		private static void AktivujOkno()
		{
			if (Application.OpenForms.Count == 0)
			{
				return;
			}
			Form první = Application.OpenForms[0];
			if (!první.IsHandleCreated)
			{
				return;
			}
			první.BeginInvoke((MethodInvoker)delegate
			{
				// hlavní okno je první viditelné (úvodní okno už může být skryté)
				foreach (Form okno in Application.OpenForms)
				{
					if (okno.Visible)
					{
						if (okno.WindowState == FormWindowState.Minimized)
						{
							okno.WindowState = FormWindowState.Normal;
						}
						okno.BringToFront();
						okno.Activate();
						break;
					}
				}
			});
		}
	}
}
