using System.Globalization;

namespace ZallaDor.Ncks
{
	/// <summary>
	/// Celé číslo položky dokladu; výchozí hodnota znamená "nevyplněno".
	/// </summary>
	public struct CeleCislo
	{
		private readonly long? hodnota;

		private CeleCislo(long hodnota) { this.hodnota = hodnota; }

		public static explicit operator CeleCislo(long hodnota) { return new CeleCislo(hodnota); }

		public static bool operator ==(CeleCislo a, CeleCislo b) { return a.hodnota == b.hodnota; }
		public static bool operator !=(CeleCislo a, CeleCislo b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is CeleCislo && this == (CeleCislo)obj; }
		public override int GetHashCode() { return hodnota.GetHashCode(); }

		/// <summary>Hodnota pro XML dokladu; prázdný text, když není vyplněna.</summary>
		public override string ToString() { return hodnota.HasValue ? hodnota.Value.ToString(CultureInfo.InvariantCulture) : ""; }
	}

	/// <summary>
	/// Desetinné číslo položky dokladu; výchozí hodnota znamená "nevyplněno".
	/// </summary>
	public struct DesetinneCislo
	{
		private readonly decimal? hodnota;

		private DesetinneCislo(decimal hodnota) { this.hodnota = hodnota; }

		public static explicit operator DesetinneCislo(decimal hodnota) { return new DesetinneCislo(hodnota); }

		public override string ToString() { return hodnota.HasValue ? hodnota.Value.ToString(CultureInfo.InvariantCulture) : ""; }
	}

	/// <summary>
	/// Velké celé číslo (částky) položky dokladu; výchozí hodnota znamená "nevyplněno".
	/// </summary>
	public struct VelkeCislo
	{
		private readonly long? hodnota;

		private VelkeCislo(long hodnota) { this.hodnota = hodnota; }

		public static explicit operator VelkeCislo(long hodnota) { return new VelkeCislo(hodnota); }

		public override string ToString() { return hodnota.HasValue ? hodnota.Value.ToString(CultureInfo.InvariantCulture) : ""; }
	}
}
