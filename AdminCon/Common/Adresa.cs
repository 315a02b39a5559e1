/*
 * Serializable record of one address-book entry; every field is a free-form string with no checks,
 * so any of them may be null.
 */
using System;

namespace ZallaDor.Ncts.Datové.Databáze.DataTypes
{
	/// <summary>
	/// Adresa adresáře (import adresáře, IAppServerConnection.PřidejAdresu).
	/// </summary>
	[Serializable]
	public class Adresa
	{
		public string NázevJméno { get; set; }
		public string Ulice { get; set; }
		public string Město { get; set; }
		public string PSČ { get; set; }
		public string Stát { get; set; }
		public string TIN { get; set; }
	}
}
