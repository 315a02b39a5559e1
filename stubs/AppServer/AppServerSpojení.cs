// Stand-in for the PostLine application server (Server98.exe): the session of a logged-in user (IAppServerConnection).
using System;
using System.Data;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using ZallaDor.Ncts.Common;
using ZallaDor.Ncts.Datové.Databáze.DataTypes;
using ZallaDor.Ncts.Klient;

namespace ZallaDor.Ncts.AppServer
{
	/// <summary>
	/// Spojení přihlášeného uživatele. Žije, dokud je klient volá (každé volání prodlouží
	/// pronájem o DobaŽivota); každé volání se zapíše do logu serveru.
	/// </summary>
	public class AppServerSpojení : MarshalByRefObject, IAppServerConnection
	{
		static readonly TimeSpan DobaŽivota = TimeSpan.FromMinutes(20);

		readonly Úložiště úložiště;
		readonly ČasováRazítka časováRazítka;
		readonly Notifikace notifikace;
		readonly Uživatel přihlášený;
		DateTime posledníKontakt;
		DateTime posledníZápisKeepAlive = DateTime.MinValue;
		int keepAliveBezZápisu;

		public AppServerSpojení(Úložiště úložiště, ČasováRazítka časováRazítka, Notifikace notifikace, Uživatel přihlášený)
		{
			this.úložiště = úložiště;
			this.časováRazítka = časováRazítka;
			this.notifikace = notifikace;
			this.přihlášený = přihlášený;
			posledníKontakt = DateTime.Now;
		}

		public override object InitializeLifetimeService()
		{
			ILease pronájem = (ILease)base.InitializeLifetimeService();
			if (pronájem.CurrentState == LeaseState.Initial)
			{
				pronájem.InitialLeaseTime = DobaŽivota;
				pronájem.RenewOnCallTime = DobaŽivota;
			}
			return pronájem;
		}

		void Loguj(string text)
		{
			úložiště.Loguj("[" + přihlášený.Login + "] " + text);
		}

		/// <summary>Přihlášený uživatel, jak je právě uložen (po smazání takový, jaký se přihlásil).</summary>
		public Uživatel Uživatel
		{
			get
			{
				return úložiště.NačtiUživatele(přihlášený.Id) ?? přihlášený;
			}
		}

		public void SetLastConnectTime(int čas)
		{
			posledníKontakt = DateTime.Now;
			úložiště.ZaznamenejKontakt(přihlášený.Id, čas);
			Loguj("SetLastConnectTime(" + čas + ")");
		}

		/// <summary>
		/// Konzole volá každou sekundu; poslední kontakt spojení se zaznamená vždy, k uživateli
		/// a do logu (s počtem volání) nejvýš jednou za minutu.
		/// </summary>
		public void KeepAliveAC()
		{
			posledníKontakt = DateTime.Now;
			int počet = Interlocked.Increment(ref keepAliveBezZápisu);
			if (posledníKontakt - posledníZápisKeepAlive >= TimeSpan.FromMinutes(1))
			{
				posledníZápisKeepAlive = posledníKontakt;
				Interlocked.Exchange(ref keepAliveBezZápisu, 0);
				úložiště.ZaznamenejKontakt(přihlášený.Id, null);
				Loguj("KeepAliveAC (" + počet + "x od posledního zápisu)");
			}
		}

		public bool OvěřLogin(string login)
		{
			bool existuje = úložiště.ExistujeLogin(login);
			Loguj("OvěřLogin(\"" + login + "\") = " + existuje);
			return existuje;
		}

		public Uživatel NačtiUživatele(string login)
		{
			Loguj("NačtiUživatele(\"" + login + "\")");
			return úložiště.NačtiUživatele(login);
		}

		public DataTable NačtiSeznamUživatelů()
		{
			Loguj("NačtiSeznamUživatelů");
			return úložiště.SeznamUživatelů();
		}

		public void VložUživatele(Uživatel uživatel)
		{
			int id = úložiště.VložUživatele(uživatel);
			Loguj("VložUživatele(\"" + uživatel.Login + "\") -> Id " + id);
		}

		public void UpravUživatele(Uživatel uživatel)
		{
			úložiště.UpravUživatele(uživatel);
			Loguj("UpravUživatele(Id " + uživatel.Id + ", \"" + uživatel.Login + "\")");
		}

		public void SmažUživatele(int id)
		{
			bool smazán = úložiště.SmažUživatele(id);
			Loguj("SmažUživatele(" + id + ")" + (smazán ? "" : ": uživatel neexistuje"));
		}

		public string GetPwdHash(string heslo, string guid)
		{
			Loguj("GetPwdHash");
			return úložiště.HashHesla(heslo, guid);
		}

		public string NačtiStručněLog()
		{
			Loguj("NačtiStručněLog");
			return úložiště.StručnýLog();
		}

		public void RefillRefTable(DateTime od, DateTime do_)
		{
			int počet = úložiště.ObnovReference(od, do_);
			Loguj("RefillRefTable(" + od.ToShortDateString() + " - " + do_.ToShortDateString() + "): " + počet + " referencí");
		}

		public string TimeStampAllValidFilesFromInputDir()
		{
			Loguj("TimeStampAllValidFilesFromInputDir");
			return časováRazítka.OrazítkujVšechnyPlatnéSoubory();
		}

		public void PřidejAdresu(ref Adresa adresa)
		{
			int id = úložiště.PřidejAdresu(adresa);
			Loguj("PřidejAdresu(\"" + adresa.NázevJméno + "\") -> Id " + id);
		}

		public void VložTcpVydané(string xml)
		{
			int id = úložiště.VložDoklad(xml);
			Loguj("VložTcpVydané -> doklad Id " + id);
		}

		public string ReadFileFromServerDir(string názevSouboru)
		{
			Loguj("ReadFileFromServerDir(\"" + názevSouboru + "\")");
			return úložiště.ČtiSoubor(názevSouboru);
		}

		public void WriteFileToServerDir(string názevSouboru, string obsah)
		{
			Loguj("WriteFileToServerDir(\"" + názevSouboru + "\")");
			úložiště.ZapišSoubor(názevSouboru, obsah);
		}

		public void LoadNotificationConfig()
		{
			Loguj("LoadNotificationConfig");
			notifikace.Načti();
		}

		/// <summary>
		/// Zprávu převezme a odešle na pozadí; výsledek odeslání se zapíše do logu.
		/// </summary>
		public void SendNotification(Zpráva zpráva)
		{
			Loguj("SendNotification(typ \"" + zpráva.TypZpravy + "\", adresát " + zpráva.AdresátId + ")");
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					notifikace.Odešli(zpráva);
				}
				catch (Exception ex)
				{
					úložiště.Loguj("Notifikaci typu \"" + zpráva.TypZpravy + "\" se nepodařilo odeslat: " + ex.Message);
				}
			});
		}
	}
}
