/*
 * Loads the program's settings once from the appSettings section of the configuration file next to
 * the assembly, and exposes them as typed properties of a single instance reached through
 * Konfigurace. The private constructor turns the text values into strings, bools and numbers. The
 * first read of Konfigurace builds the object, and every later read returns that same object.
 */
using System;
using System.Configuration;
using System.Net;
using System.Reflection;

namespace ZallaDor.DphSender
{
	/// <summary>
	/// Nastavení aplikace z části appSettings souboru DphSender.exe.config, který leží vedle programu.
	/// </summary>
	public class AppConfig
	{
		private static AppConfig konfigurace;

		/// <summary>
		/// Nastavení se načte při prvním použití.
		/// </summary>
		public static AppConfig Konfigurace
		{
			get
			{
				// konfigurace is assigned only after the constructor returns, so if the
				// constructor throws, for example on a missing Port, the field stays null and the
				// next read of Konfigurace tries the whole load again.
				if (konfigurace == null)
				{
					// OpenExeConfiguration is given the path of the assembly that contains
					// AppConfig, so the file it reads is that path with .config appended.
					konfigurace = new AppConfig(ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location).AppSettings.Settings);
				}
				return konfigurace;
			}
		}

		public string ProductKey { get; set; }
		public string LicenceKey { get; set; }
		public bool DoZip { get; set; }
		public bool RenameFiles { get; set; }
		public string CestaOdeslane { get; set; }
		public string CestaZdroj { get; set; }
		public string EmailAdmin { get; set; }
		public string EmailSender { get; set; }
		public string SmtpServer { get; set; }
		public string UserLogin { get; set; }
		public string UserPassword { get; set; }
		public int Port { get; set; }
		public int PortSSL { get; set; }
		public bool EnableSSL { get; set; }
		public long MaxMessageAttachmentsSizeInKB { get; set; }
		public bool AddMessageAttachements { get; set; }
		public bool AddMessageAttachementsVyvoz { get; set; }
		public bool AddMessageAttachementsTranzit { get; set; }
		public bool AddMessageAttachementsOstatni { get; set; }
		public string MessageSubject { get; set; }
		public string MessageSubjectVyvoz { get; set; }
		public string MessageSubjectTranzit { get; set; }
		public string MessageSubjectOstatni { get; set; }
		public string MessageContent { get; set; }
		public string MessageContentVyvoz { get; set; }
		public string MessageContentTranzit { get; set; }
		public string MessageContentOstatni { get; set; }

		private AppConfig(KeyValueConfigurationCollection nastaveni)
		{
			// A key that is absent from appSettings gives null rather than an exception, because
			// of the null-conditional access.
			Func<string, string> text = klic => nastaveni[klic]?.Value;
			// Only the text "true" in any letter case gives true: "True" counts, but "1", "yes",
			// an empty value or a missing key all give false.
			Func<string, bool> ano = klic => string.Equals(text(klic), "true", StringComparison.OrdinalIgnoreCase);

			ProductKey = text("ProductKey");
			LicenceKey = text("LicenceKey");
			DoZip = ano("DoZip");
			RenameFiles = ano("RenameFiles");
			CestaOdeslane = text("CestaOdeslane");
			// CestaZdroj falls back to an empty string when its key is missing; the other paths
			// stay null.
			CestaZdroj = text("CestaZdroj") ?? "";
			EmailAdmin = text("EmailAdmin");
			EmailSender = text("EmailSender");
			SmtpServer = text("SmtpServer");
			UserLogin = text("UserLogin");
			UserPassword = text("UserPassword");
			// int.Parse throws on a missing key (null) or on text that is not a number, and that
			// aborts the whole load; a value of "587" gives 587.
			Port = int.Parse(text("Port"));
			PortSSL = int.Parse(text("PortSSL"));
			EnableSSL = ano("EnableSSL");
			MaxMessageAttachmentsSizeInKB = long.Parse(text("MaxMessageAttachmentsSizeInKB"));
			AddMessageAttachements = ano("AddMessageAttachements");
			AddMessageAttachementsVyvoz = ano("AddMessageAttachementsVyvoz");
			AddMessageAttachementsTranzit = ano("AddMessageAttachementsTranzit");
			AddMessageAttachementsOstatni = ano("AddMessageAttachementsOstatni");
			MessageSubject = text("MessageSubject");
			MessageSubjectVyvoz = text("MessageSubjectVyvoz");
			MessageSubjectTranzit = text("MessageSubjectTranzit");
			MessageSubjectOstatni = text("MessageSubjectOstatni");
			MessageContent = text("MessageContent");
			MessageContentVyvoz = text("MessageContentVyvoz");
			MessageContentTranzit = text("MessageContentTranzit");
			MessageContentOstatni = text("MessageContentOstatni");
		}

		/// <summary>
		/// Šablony předmětu a obsahu zprávy v adresáři jsou uložené s HTML entitami (např. &amp;lt;BODY&amp;gt;).
		/// </summary>
		public static string HtmlDecode(string text)
		{
			return WebUtility.HtmlDecode(text);
		}
	}
}
