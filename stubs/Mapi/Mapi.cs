// Stand-in for the Windows Simple MAPI mail client (Win32Mapi.Mapi): instead of handing the message
// to the default mail program, Send writes it as an .eml file into the Outbox folder beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace Win32Mapi
{
	public class Mapi
	{
		private readonly List<string> příjemci = new List<string>();
		private readonly List<string> přílohy = new List<string>();

		public string Subject { get; set; }
		public string Body { get; set; }

		/// <summary>Adresy příjemců (přidává AddRecip, odesílací formulář je nahrazuje).</summary>
		public List<string> Recipients { get { return příjemci; } }
		public IList<string> Attachments { get { return přílohy.AsReadOnly(); } }

		/// <summary>Složka, do které Send ukládá odeslané zprávy.</summary>
		public static string Outbox
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Outbox"); }
		}

		public void AddRecip(string adresa)
		{
			příjemci.Add(adresa);
		}

		public void Attach(string path)
		{
			přílohy.Add(Path.GetFullPath(path));
		}

		/// <summary>Zahodí příjemce, předmět, text i přílohy.</summary>
		public void Reset()
		{
			příjemci.Clear();
			přílohy.Clear();
			Subject = null;
			Body = null;
		}

		/// <summary>
		/// Sestaví zprávu, uloží ji jako .eml do složky Outbox a vrátí cestu k souboru.
		/// Po uložení je stav vymazán; při chybě (neplatná adresa, nečitelná příloha) zůstává.
		/// </summary>
		public string Send()
		{
			if (příjemci.Count == 0)
				throw new InvalidOperationException("Zpráva nemá žádného příjemce.");

			MimeMessage zpráva = new MimeMessage();
			foreach (string adresa in příjemci)
				zpráva.To.Add(MailboxAddress.Parse(adresa));
			zpráva.Subject = Subject ?? "";
			zpráva.Date = DateTimeOffset.Now;

			BodyBuilder tělo = new BodyBuilder();
			tělo.TextBody = Body ?? "";
			foreach (string příloha in přílohy)
				tělo.Attachments.Add(příloha);
			zpráva.Body = tělo.ToMessageBody();

			Directory.CreateDirectory(Outbox);
			string soubor = Path.Combine(Outbox, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".eml");
			zpráva.WriteTo(soubor);

			Reset();
			return soubor;
		}
	}
}
