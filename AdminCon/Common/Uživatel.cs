using System;

namespace ZallaDor.Ncts.Klient
{
	/// <summary>
	/// Uživatel aplikačního serveru. Nový (dosud neuložený) uživatel má Id -1.
	/// </summary>
	[Serializable]
	public class Uživatel
	{
		public int Id = -1;
		public string Jméno;
		public string Login;
		public string Pracoviště;
		public string Code;
		/// <summary>Sůl, se kterou je spočten hash hesla.</summary>
		public string Guid;
		/// <summary>Hash hesla (GetPwdHash).</summary>
		public string Heslo;
		public Oprávnění Oprávnění;
		/// <summary>Klíč dvoufázového ověření; null = nenastaveno.</summary>
		public string Klic2FA;
		public DateTime? Datum2FA;
	}
}
