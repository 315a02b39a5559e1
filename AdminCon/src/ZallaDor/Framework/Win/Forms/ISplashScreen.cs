namespace ZallaDor.Framework.Win.Forms
{
	/// <summary>
	/// Úvodní okno aplikace (vytváří je SplashScreenForm.CreateSplashScreen).
	/// </summary>
	public interface ISplashScreen
	{
		/// <summary>Nastaví text zprávy zobrazené ve spodní části okna.</summary>
		void DisplayMessage(string zpráva);
		/// <summary>Zobrazí řádek se zprávou (bez volání zůstává skrytý).</summary>
		void ShowMessage();
		/// <summary>Zobrazí okno; v režimu Modal čeká, dokud je uživatel nezavře.</summary>
		void Show();
		/// <summary>Skryje a zavře okno.</summary>
		void Hide();
	}
}
