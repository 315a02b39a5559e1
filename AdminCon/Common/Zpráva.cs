using System;

namespace ZallaDor.Ncts.Common
{
	/// <summary>
	/// Zpráva, o jejímž příchodu aplikační server upozorní adresáta e-mailem (SendNotification).
	/// </summary>
	[Serializable]
	public class Zpráva
	{
		public string TypZpravy;
		public string Titulek;
		public string Obsah;
		public string Mrn;
		public int AdresátId;
	}
}
