using System;
using System.Drawing;

namespace ZallaDor.Framework.Win.Forms
{
	/// <summary>
	/// Způsob zobrazení úvodního okna.
	/// </summary>
	public enum SplashScreenMode
	{
		/// <summary>Okno se ukáže při startu a zavře se, jakmile se aktivuje hlavní okno aplikace.</summary>
		ShowAndCloseBehind,
		/// <summary>Okno "O programu": zobrazí se modálně a zavře se kliknutím nebo klávesou.</summary>
		Modal
	}

	/// <summary>
	/// Údaje zobrazené v úvodním okně: dvoudílný název aplikace (každý díl jinou barvou), verze a ikona.
	/// </summary>
	public class SplashScreenInfo
	{
		public string ApplicationNamePart1 { get; set; }
		public string ApplicationNamePart2 { get; set; }
		public Version Version { get; set; }
		public Icon Icon { get; set; }
		public SplashScreenMode Mode { get; set; }
	}
}
