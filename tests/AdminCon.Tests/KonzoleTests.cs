using Xunit;

namespace AdminCon.Tests
{
	public class KonzoleTests
	{
		/// <summary>
		/// A1: konzole spuštěná vedle konfigurace serveru i klienta má titulek s verzí a v postranním panelu skupiny
		/// aplikačního serveru, adresářů, certifikátů a klienta; aktivní je Aplikační server.
		/// </summary>
		[Fact]
		public void Spuštění_ZobrazíTitulekASkupinyPostrannéhoPanelu()
		{
			Assert.Equal(new[] {
				"PostLine - Administrační konzole verze 1.0.0.0",
				"Aplikační server|Adresáře|Správa certifikátů|Klient - PostLine",
				"Aplikační server" }, Pomocník.SpusťKonzoli());
		}
	}
}
