/*
 * Console entry point that reads switches, loads the address book, logs how many addresses are
 * invalid and, if the licence is activated and the book has rows, runs Logika.ZpracujSoubory. "/?"
 * prints help and exits after a key press; "/w" keeps the window open at the end.
 */
using ZallaDor.eSojka;
using ZallaDor.DphSender.AdminCon;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ZallaDor.DphSender
{
	class Program
	{
		private static bool ShouldWait { get; set; }

		static void Serializace()
		{
		}

		static void Main(string[] args)
		{
			if (args.Count() > 0 && args[0].ToLower() == "/?")
			{
				Console.WriteLine("Aplikace DPHSender");
				Console.WriteLine();
				Console.WriteLine("Slouží k distribuci souborů (*.xml, *.dph, *.htm, *.html, *.pdf) e-mailem ");
				Console.WriteLine("k předem definovaným příjemcům.");
				Console.WriteLine();
				Console.WriteLine("Parametry příkazové řádky:");
				Console.WriteLine("    /?          - tato nápověda");
				Console.WriteLine("    /l, /log    - zapne logování do souboru (DphSender.log)");
				Console.WriteLine("    /w, /wait   - po ukončení činnosti nechá otevřené konzolové okno");
				Console.WriteLine("                  do stisku libovolné klávesy");
				Console.WriteLine();
				Console.WriteLine("Součástí distribučního balíčku je aplikace AdminCon.exe, která slouží");
				Console.WriteLine("jako administrační kozole aplikace DPHSender a umožňuje provádět veškerá");
				Console.WriteLine("nastavení aplikace.");
				Console.WriteLine();
				Console.ReadKey(true);
				return;
			}

			if (args.Count() > 0)
			{
				var arg = string.Join(" ", args).ToLower();
				// Substring tests over all arguments joined together: any argument containing "/w"
				// or "/l" turns the option on, and "/wait" and "/log" are covered by the shorter
				// test.
				ShouldWait = arg.IndexOf("/w") >= 0 || arg.IndexOf("/wait") >= 0;
				Log.LogToFile = arg.IndexOf("/l") >= 0 || arg.IndexOf("/log") >= 0;
			}
			Log.Write(LogTypes.info, String.Format("Program DPHSender verze {0} spuštěn...", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));
			var adresar = NactiAdresar();
			int celkemAdres = adresar.Adresa.Count;
			int vadnychAdres = 0;

			foreach (DataSetAdresy.AdresaRow row in adresar.Adresa)
			{
				// Only counted for reporting; rows with invalid addresses are later skipped by
				// Logika.
				if (!MailAddressValidationRule.IsEmail(row["Mail"] as string))
				{
					vadnychAdres++;
				}
			}

			Log.Write(LogTypes.info, String.Format("Adres celkem: {0}, z toho vadných: {1}", celkemAdres, vadnychAdres));

			if (vadnychAdres > 0)
				Console.WriteLine("Seznam e-mailových adres s možností jejich editace najdete v administrační konzoli.");

			// Nothing is sent unless the product and licence keys pass activation for DPHSender.
			if (ClientHelper.GetIsActivated(AppConfig.Konfigurace.ProductKey, AppConfig.Konfigurace.LicenceKey, ClientHelper.ApplicationVersion.DPHSender))
			{
				if (adresar.Adresa.Count > 0)
				{
					Log.Write(LogTypes.info, "Probíhá zpracování dat...");
					int pocetOdeslanychSouboru = Logika.ZpracujSoubory(adresar, AppConfig.Konfigurace.DoZip, AppConfig.Konfigurace.RenameFiles);
					Log.Write(LogTypes.info, "Počet odeslaných příloh: " + pocetOdeslanychSouboru.ToString());
					Log.Write(LogTypes.info, "Aplikace ukončena.");
				}
			}
			else
			{
				Console.WriteLine();
				Log.Write(LogTypes.error, "Aplikace není aktivovaná. Není možné spustit zpracování dat.");
				Console.WriteLine("Aplikaci je možné aktivovat v aplikační konzoli.");
			}

			if (ShouldWait)
			{
				Console.WriteLine();
				Console.WriteLine("Toto okno zavřete stiskem libovolné klávesy.");
				Console.ReadKey(true);
			}
		}

		private static DataSetAdresy NactiAdresar()
		{
			DataSetAdresy dataSet = new DataSetAdresy();

			// The relative path resolves against the current working directory, not the
			// executable's folder; without the file the data set stays empty and processing is
			// skipped.
			if (File.Exists("adresar.xml"))
			{
				dataSet.ReadXml("adresar.xml");
			}

			return dataSet;
		}
	}
}
