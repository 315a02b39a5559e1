using System;
using System.Data;
using ZallaDor.Ncts.Common;
using ZallaDor.Ncts.Datové.Databáze.DataTypes;

namespace ZallaDor.Ncts.Klient
{
	/// <summary>
	/// Spojení přihlášeného uživatele s aplikačním serverem (vrací je IAppServerConnectionProvider.Login).
	/// </summary>
	public interface IAppServerConnection
	{
		Uživatel Uživatel { get; }

		void SetLastConnectTime(int čas);
		void KeepAliveAC();

		bool OvěřLogin(string login);
		Uživatel NačtiUživatele(string login);
		DataTable NačtiSeznamUživatelů();
		void VložUživatele(Uživatel uživatel);
		void UpravUživatele(Uživatel uživatel);
		void SmažUživatele(int id);
		string GetPwdHash(string heslo, string guid);

		string NačtiStručněLog();
		void RefillRefTable(DateTime od, DateTime do_);
		string TimeStampAllValidFilesFromInputDir();
		void PřidejAdresu(ref Adresa adresa);
		void VložTcpVydané(string xml);

		string ReadFileFromServerDir(string názevSouboru);
		void WriteFileToServerDir(string názevSouboru, string obsah);
		void LoadNotificationConfig();
		void SendNotification(Zpráva zpráva);
	}

	/// <summary>
	/// Vstupní objekt aplikačního serveru (AppServer.rem); přihlášením vzniká IAppServerConnection.
	/// </summary>
	public interface IAppServerConnectionProvider
	{
		/// <summary>null při chybném jménu nebo hesle</summary>
		IAppServerConnection Login(string login, string heslo);
	}
}
