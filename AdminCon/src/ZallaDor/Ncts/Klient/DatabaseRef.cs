using ZallaDor.Ncts.Common;

namespace ZallaDor.Ncts.Klient
{
	/// <summary>
	/// Databáze přihlášeného uživatele, platná od přihlášení k aplikačnímu serveru.
	/// </summary>
	public static class DatabaseRef
	{
		public static Databáze db { get; set; }
	}
}
