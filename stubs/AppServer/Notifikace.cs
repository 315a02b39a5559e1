// Stand-in for the PostLine application server (Server98.exe): e-mail notifications by the settings in notification.config.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using ZallaDor.Ncts.Common;

namespace ZallaDor.Ncts.AppServer
{
	/// <summary>
	/// Nastavení notifikací ze souboru notification.config: element &lt;root&gt; s SMTPServer
	/// (host nebo host:port), SSL, Odesilatel, Jmeno a Heslo (Base64 v kódové stránce 1250),
	/// za ním tabulka "&lt;NewDataSet&gt;" řádků dcTypZpravy (typy oddělené ';'), dcVlastnikId
	/// (prázdné = zprávy všech adresátů) a dcEmails (adresy oddělené ';' nebo ',').
	/// </summary>
	public class Notifikace
	{
		public const string SouborNastavení = "notification.config";

		class Pravidlo
		{
			public List<string> Typy = new List<string>();
			public int? VlastníkId;
			public List<string> Emaily = new List<string>();
		}

		readonly Úložiště úložiště;
		readonly object zámek = new object();
		string smtpServer = "", odesílatel = "", jméno = "", heslo = "";
		bool ssl;
		List<Pravidlo> pravidla = new List<Pravidlo>();

		public Notifikace(Úložiště úložiště)
		{
			this.úložiště = úložiště;
		}

		/// <summary>Znovu načte notification.config; chybí-li, nejsou žádná pravidla.</summary>
		public void Načti()
		{
			string obsah = úložiště.ČtiSoubor(SouborNastavení);
			string server = "", od = "", uživatel = "", hesloSmtp = "";
			bool sslSmtp = false;
			List<Pravidlo> nová = new List<Pravidlo>();

			int začátekTabulky = obsah == null ? -1 : obsah.IndexOf("<NewDataSet>");
			if (začátekTabulky >= 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(obsah.Substring(0, začátekTabulky));
				server = Hodnota(doc, "SMTPServer");
				sslSmtp = Hodnota(doc, "SSL").ToUpper() == "TRUE";
				od = Hodnota(doc, "Odesilatel");
				uživatel = Hodnota(doc, "Jmeno");
				hesloSmtp = Encoding.GetEncoding(1250).GetString(Convert.FromBase64String(Hodnota(doc, "Heslo")));

				DataSet ds = new DataSet();
				ds.ReadXml(new StringReader(obsah.Substring(začátekTabulky)));
				if (ds.Tables.Count > 0)
				{
					DataTable t = ds.Tables[0];
					foreach (DataRow r in t.Rows)
					{
						Pravidlo p = new Pravidlo();
						p.Typy.AddRange(Rozděl(Sloupec(r, "dcTypZpravy"), ';'));
						string vlastník = Sloupec(r, "dcVlastnikId");
						if (vlastník.Trim().Length > 0)
						{
							p.VlastníkId = Int32.Parse(vlastník);
						}
						p.Emaily.AddRange(Rozděl(Sloupec(r, "dcEmails"), ';', ','));
						nová.Add(p);
					}
				}
			}

			lock (zámek)
			{
				smtpServer = server;
				ssl = sslSmtp;
				odesílatel = od;
				jméno = uživatel;
				heslo = hesloSmtp;
				pravidla = nová;
			}
			úložiště.Loguj("Načteno nastavení notifikací: SMTP \"" + server + "\", " + nová.Count + " pravidel.");
		}

		/// <summary>
		/// Odešle zprávu e-mailem na adresy pravidel, jejichž typy obsahují typ zprávy a jejichž
		/// vlastník je prázdný nebo je adresátem zprávy. Vrací počet adres.
		/// </summary>
		public int Odešli(Zpráva zpráva)
		{
			string server, od, uživatel, hesloSmtp;
			bool sslSmtp;
			List<string> adresy = new List<string>();
			lock (zámek)
			{
				server = smtpServer;
				sslSmtp = ssl;
				od = odesílatel;
				uživatel = jméno;
				hesloSmtp = heslo;
				foreach (Pravidlo p in pravidla)
				{
					if (!p.Typy.Exists(t => String.Equals(t, (zpráva.TypZpravy ?? "").Trim(), StringComparison.OrdinalIgnoreCase)))
					{
						continue;
					}
					if (p.VlastníkId.HasValue && p.VlastníkId.Value != zpráva.AdresátId)
					{
						continue;
					}
					foreach (string e in p.Emaily)
					{
						if (!adresy.Contains(e))
						{
							adresy.Add(e);
						}
					}
				}
			}

			if (adresy.Count == 0)
			{
				úložiště.Loguj("Notifikace typu \"" + zpráva.TypZpravy + "\" pro adresáta " + zpráva.AdresátId + ": žádná adresa, nic se neodeslalo.");
				return 0;
			}
			if (server.Trim().Length == 0)
			{
				throw new InvalidOperationException("V souboru " + SouborNastavení + " není zadán SMTP server.");
			}

			string host = server.Trim();
			int port = sslSmtp ? 465 : 25;
			int dvojtečka = host.LastIndexOf(':');
			if (dvojtečka > 0)
			{
				port = Int32.Parse(host.Substring(dvojtečka + 1));
				host = host.Substring(0, dvojtečka);
			}

			MimeMessage mail = new MimeMessage();
			mail.From.Add(MailboxAddress.Parse(od));
			foreach (string a in adresy)
			{
				mail.To.Add(MailboxAddress.Parse(a));
			}
			mail.Subject = zpráva.Titulek ?? "";
			mail.Body = new TextPart("plain")
			{
				Text = (zpráva.Obsah ?? "") + Environment.NewLine + Environment.NewLine
					+ "Typ zprávy: " + zpráva.TypZpravy + Environment.NewLine
					+ "MRN: " + zpráva.Mrn + Environment.NewLine
			};

			using (SmtpClient smtp = new SmtpClient())
			{
				smtp.Connect(host, port, sslSmtp ? (port == 465 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTls) : SecureSocketOptions.None);
				if (uživatel.Length > 0)
				{
					smtp.Authenticate(uživatel, hesloSmtp);
				}
				smtp.Send(mail);
				smtp.Disconnect(true);
			}
			úložiště.Loguj("Notifikace typu \"" + zpráva.TypZpravy + "\" (MRN " + zpráva.Mrn + ") odeslána přes " + host + ":" + port + " na " + String.Join(", ", adresy) + ".");
			return adresy.Count;
		}

		static string Hodnota(XmlDocument doc, string element)
		{
			XmlNode uzel = doc.SelectSingleNode("root/" + element);
			return uzel == null ? "" : uzel.InnerText;
		}

		static string Sloupec(DataRow r, string sloupec)
		{
			return r.Table.Columns.Contains(sloupec) && r[sloupec] != DBNull.Value ? r[sloupec].ToString() : "";
		}

		static IEnumerable<string> Rozděl(string text, params char[] oddělovače)
		{
			foreach (string část in text.Split(oddělovače))
			{
				if (část.Trim().Length > 0)
				{
					yield return část.Trim();
				}
			}
		}
	}
}
