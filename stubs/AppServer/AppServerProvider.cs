// Stand-in for the PostLine application server (Server98.exe): the remoting entry object AppServer.rem and the login.
using System;
using ZallaDor.Ncts.Klient;

namespace ZallaDor.Ncts.AppServer
{
	/// <summary>
	/// Vstupní objekt serveru (well-known singleton AppServer.rem): přihlášení uživatele.
	/// </summary>
	public class AppServerProvider : MarshalByRefObject, IAppServerConnectionProvider
	{
		readonly Úložiště úložiště;
		readonly ČasováRazítka časováRazítka;
		readonly Notifikace notifikace;

		public AppServerProvider(Úložiště úložiště)
		{
			this.úložiště = úložiště;
			časováRazítka = new ČasováRazítka(úložiště);
			notifikace = new Notifikace(úložiště);
			try
			{
				notifikace.Načti();
			}
			catch (Exception ex)
			{
				úložiště.Loguj("Chyba v " + Notifikace.SouborNastavení + ": " + ex.Message);
			}
		}

		/// <summary>Vstupní objekt žije po celou dobu běhu serveru.</summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>
		/// Spojení přihlášeného uživatele; null při neznámém loginu, chybném hesle nebo chybějícím
		/// oprávnění Přihlášení.
		/// </summary>
		public IAppServerConnection Login(string login, string heslo)
		{
			Uživatel uživatel = úložiště.NačtiUživatele(login);
			if (uživatel == null)
			{
				úložiště.Loguj("Login \"" + login + "\": neznámý uživatel.");
				return null;
			}
			if (úložiště.HashHesla(heslo, uživatel.Guid) != uživatel.Heslo)
			{
				úložiště.Loguj("Login \"" + login + "\": chybné heslo.");
				return null;
			}
			if ((uživatel.Oprávnění & Oprávnění.Přihlášení) == 0)
			{
				úložiště.Loguj("Login \"" + login + "\": uživatel nemá oprávnění k přihlášení.");
				return null;
			}
			úložiště.Loguj("Login \"" + login + "\": přihlášen (Id " + uživatel.Id + ").");
			return new AppServerSpojení(úložiště, časováRazítka, notifikace, uživatel);
		}
	}
}
