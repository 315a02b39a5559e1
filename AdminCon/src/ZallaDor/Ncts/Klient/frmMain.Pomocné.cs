using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using ZallaDor.Ncts.Common;

namespace ZallaDor.Ncts.Klient
{
	public partial class frmMain : XtraForm
	{
		#region Konfigurační soubory

		/// <summary>
		/// Hodnota klíče z oddílu &lt;appSettings&gt; konfiguračního souboru; prázdný řetězec, když klíč nebo soubor chybí.
		/// </summary>
		private static string PřečtiHodnotuVKonfiguračnímSouboru(string soubor, string klíč)
		{
			return PřečtiHodnotuVKonfiguračnímSouboru(soubor, klíč, false);
		}

		/// <summary>
		/// Hodnota klíče z oddílu &lt;appSettings&gt; konfiguračního souboru.
		/// </summary>
		/// <param name="nullKdyžChybí">true - chybějící klíč (nebo soubor) vrací null, false - prázdný řetězec</param>
		private static string PřečtiHodnotuVKonfiguračnímSouboru(string soubor, string klíč, bool nullKdyžChybí)
		{
			XmlElement záznam = null;
			if (File.Exists(soubor))
			{
				XmlDocument dokument = new XmlDocument();
				dokument.Load(soubor);
				záznam = NajdiKlíč(NajdiAppSettings(dokument, false), klíč);
			}

			if (záznam == null)
			{
				return nullKdyžChybí ? null : String.Empty;
			}
			return záznam.GetAttribute("value");
		}

		/// <summary>
		/// Nastaví hodnotu klíče v oddílu &lt;appSettings&gt;; chybějící klíč (i oddíl) přidá.
		/// Chybějící soubor nebo soubor, který není konfiguračním souborem, skončí výjimkou.
		/// </summary>
		private static void ZapišHodnotuDoKonfiguračníhoSouboru(string soubor, string klíč, string hodnota)
		{
			XmlDocument dokument = new XmlDocument();
			dokument.Load(soubor);

			XmlElement appSettings = NajdiAppSettings(dokument, true);
			XmlElement záznam = NajdiKlíč(appSettings, klíč);
			if (záznam == null)
			{
				záznam = dokument.CreateElement("add");
				záznam.SetAttribute("key", klíč);
				appSettings.AppendChild(záznam);
			}
			záznam.SetAttribute("value", hodnota);

			dokument.Save(soubor);
		}

		/// <summary>
		/// Odstraní uvedené klíče z oddílu &lt;appSettings&gt;; klíče, které v souboru nejsou, přeskočí.
		/// </summary>
		private static void VymažKlíčeZKonfiguračníhoSouboru(string soubor, params string[] klíče)
		{
			XmlDocument dokument = new XmlDocument();
			dokument.Load(soubor);

			XmlElement appSettings = NajdiAppSettings(dokument, false);
			foreach (string klíč in klíče)
			{
				XmlElement záznam = NajdiKlíč(appSettings, klíč);
				if (záznam != null)
				{
					appSettings.RemoveChild(záznam);
				}
			}

			dokument.Save(soubor);
		}

		/// <summary>
		/// Oddíl &lt;appSettings&gt; pod kořenem &lt;configuration&gt;; s vytvoř = true jej chybějící přidá.
		/// </summary>
		private static XmlElement NajdiAppSettings(XmlDocument dokument, bool vytvoř)
		{
			XmlElement konfigurace = dokument.DocumentElement;
			if (konfigurace == null || konfigurace.Name != "configuration")
			{
				throw new XmlException("Soubor není konfiguračním souborem (chybí element <configuration>).");
			}

			XmlElement appSettings = konfigurace["appSettings"];
			if (appSettings == null && vytvoř)
			{
				appSettings = dokument.CreateElement("appSettings");
				konfigurace.AppendChild(appSettings);
			}
			return appSettings;
		}

		private static XmlElement NajdiKlíč(XmlElement appSettings, string klíč)
		{
			if (appSettings == null)
			{
				return null;
			}
			foreach (XmlNode uzel in appSettings.ChildNodes)
			{
				XmlElement záznam = uzel as XmlElement;
				if (záznam != null && záznam.Name == "add" && záznam.GetAttribute("key") == klíč)
				{
					return záznam;
				}
			}
			return null;
		}

		#endregion
		#region Postranní panel

		/// <summary>
		/// Zobrazí skupinu v postranním panelu (protějšek SkryjSkupinuVSideBarControlu) a zpřístupní její nabídku.
		/// </summary>
		private void ZobrazSkupinuVSideBarControlu(Skupina TypSkupiny)
		{
			switch (TypSkupiny)
			{
				case Skupina.AplikačníServer:
					if (!SkupinaZobrazena(this.gAplikačníServer))
					{
						ZobrazAExpanduj(this.gAplikačníServer, true);
					}
					miAplikačníServer.Enabled = true;
					break;
				case Skupina.AdresářeAS:
					if (!SkupinaZobrazena(this.gAdresářeAS))
					{
						ZobrazAExpanduj(this.gAdresářeAS, true);
					}
					miAdresářeAS.Enabled = true;
					break;
				case Skupina.SprávaCertifikátů:
					if (!SkupinaZobrazena(this.gSprávaCertifikátů))
					{
						ZobrazAExpanduj(this.gSprávaCertifikátů, true);
					}
					miSprávaCertifikátů.Enabled = true;
					break;
				case Skupina.SprávaUživatelů:
					if (!SkupinaZobrazena(this.gSprávaUživatelů))
					{
						ZobrazAExpanduj(this.gSprávaUživatelů, true);
					}
					miSprávaUživatelů.Enabled = true;
					break;
				case Skupina.TimeStamper:
					if (!SkupinaZobrazena(this.gTimeStamper))
					{
						ZobrazAExpanduj(this.gTimeStamper, true);
					}
					miTimeStamper.Enabled = true;
					break;
				case Skupina.Klient:
					if (!SkupinaZobrazena(this.gKlient))
					{
						ZobrazAExpanduj(this.gKlient, true);
					}
					miKlient.Enabled = true;
					break;
			}
			this.sbcMain.Refresh();
		}

		/// <summary>
		/// true, když skupina je v postranním panelu a je viditelná.
		/// </summary>
		private bool SkupinaZobrazena(NavBarGroup skupina)
		{
			return this.sbcMain.Groups.Contains(skupina) && skupina.Visible;
		}

		/// <summary>
		/// Zobrazí a rozbalí skupinu (při prvním zobrazení ji i s jejími odkazy vloží do postranního panelu),
		/// nebo ji skryje a sbalí.
		/// </summary>
		private void ZobrazAExpanduj(NavBarGroup skupina, bool zobrazit)
		{
			if (zobrazit && !this.sbcMain.Groups.Contains(skupina))
			{
				this.sbcMain.Groups.Add(skupina);
			}
			skupina.Visible = zobrazit;
			skupina.Expanded = zobrazit;
		}

		#endregion
		#region Aplikační server

		/// <summary>
		/// Připraví vstupní objekt aplikačního serveru (asp) podle AppServerURL a DbSource z konfiguračního souboru
		/// klienta. Bez souboru (null) se spojení obnoví na naposledy použitou adresu.
		/// </summary>
		private void PřipravConnectionKAplikačnímuServeru(string soubor)
		{
			if (soubor != null)
			{
				posledníAdresaAplikačníhoServeru = PřidejDBSourcedoURL(
					PřečtiHodnotuVKonfiguračnímSouboru(soubor, "AppServerURL"),
					PřečtiHodnotuVKonfiguračnímSouboru(soubor, "DbSource"));
			}
			else if (posledníAdresaAplikačníhoServeru == null)
			{
				return;
			}

			if (posledníAdresaAplikačníhoServeru.Trim() == String.Empty)
			{
				asp = null;
				return;
			}

			try
			{
				asp = AppServerKanál.Připoj(posledníAdresaAplikačníhoServeru);
			}
			catch (Exception)
			{
				// Bez platné adresy není k čemu se přihlásit; btnOK_Click to ohlásí.
				asp = null;
			}
		}

		/// <summary>
		/// true, když ukončený proces aplikačního serveru skončí do 3 s. Pod Mono vrací WaitForExit pro proces, který
		/// konzole nespustila, false hned; tam se čeká, až proces zmizí ze seznamu procesů Server98.
		/// </summary>
		private static bool ServerSkončil(Process proces)
		{
			return proces.WaitForExit(3000) || Type.GetType("Mono.Runtime") != null
				&& System.Threading.SpinWait.SpinUntil(() => !Array.Exists(Process.GetProcessesByName("Server98", "."), p => p.Id == proces.Id), 3000);
		}

		/// <summary>
		/// Databáze přihlášeného spojení; null, když nikdo přihlášen není.
		/// </summary>
		private Databáze GetDatabaseRef()
		{
			if (AppServer == null)
			{
				return null;
			}
			return new Databáze();
		}

		#endregion
		#region Stav paměti

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX lpBuffer);

		/// <summary>
		/// Zapíše stav paměti do logu klienta POSTLINELog.txt. Kde není GlobalMemoryStatusEx k dispozici (Mono),
		/// zapíše paměť procesu, jak ji hlásí .NET.
		/// </summary>
		private void LogTheMemoryInfo(string popis)
		{
			const double MB = 1024 * 1024;
			StringBuilder záznam = new StringBuilder();
			záznam.AppendFormat("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, popis).AppendLine();

			MEMORYSTATUSEX stav = new MEMORYSTATUSEX(true);
			bool zjištěno;
			try
			{
				zjištěno = GlobalMemoryStatusEx(ref stav);
			}
			catch (DllNotFoundException)
			{
				zjištěno = false;
			}
			catch (EntryPointNotFoundException)
			{
				zjištěno = false;
			}

			if (zjištěno)
			{
				záznam.AppendFormat("\tVyužití paměti: {0} %", stav.dwMemoryLoad).AppendLine();
				záznam.AppendFormat("\tFyzická paměť: {0:F0} MB, volná {1:F0} MB", stav.ullTotalPhys / MB, stav.ullAvailPhys / MB).AppendLine();
				záznam.AppendFormat("\tStránkovací soubor: {0:F0} MB, volný {1:F0} MB", stav.ullTotalPageFile / MB, stav.ullAvailPageFile / MB).AppendLine();
				záznam.AppendFormat("\tVirtuální paměť: {0:F0} MB, volná {1:F0} MB", stav.ullTotalVirtual / MB, stav.ullAvailVirtual / MB).AppendLine();
			}
			else
			{
				Process proces = Process.GetCurrentProcess();
				záznam.AppendFormat("\tPracovní sada procesu: {0:F0} MB", proces.WorkingSet64 / MB).AppendLine();
				záznam.AppendFormat("\tPrivátní paměť procesu: {0:F0} MB", proces.PrivateMemorySize64 / MB).AppendLine();
				záznam.AppendFormat("\tVirtuální paměť procesu: {0:F0} MB", proces.VirtualMemorySize64 / MB).AppendLine();
				záznam.AppendFormat("\tSpravovaná halda: {0:F0} MB", GC.GetTotalMemory(false) / MB).AppendLine();
			}

			File.AppendAllText("POSTLINELog.txt", záznam.ToString(), Encoding.UTF8);
		}

		#endregion
	}
}
