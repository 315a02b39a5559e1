using Xunit;

namespace AdminCon.Tests
{
	/// <summary>Nastavení konzole v konfiguračních souborech vedle programu a pravidla kontroly vyplnění.</summary>
	public class NastaveníTests
	{
		static string Spusť(string scénář) { return string.Join("\n", Pomocník.SpusťKonzoli("NastaveníScénáře." + scénář)); }

		/// <summary>Jméno a heslo (ZakryptujHeslo) do AppServer.exe.config, Zrušit, chyba prázdného jména, integrované logování.</summary>
		[Fact]
		public void AplikačníServer_PřihlášeníKDatabázi()
		{
			Assert.Equal("načteno postline False\npo změně True\nuloženo sa_test Tajne1 true False\nzrušeno sa_test False\n" +
				"prázdné: Není uvedeno přihlašovací jméno k datovému stroji.\nintegrované: |False\nklíče null null null", Spusť("AplikačníServer"));
		}

		/// <summary>Adresáře a časová razítka: výchozí složky příloh, značky chyb, výběr složky, uložení, nabídka restartu.</summary>
		[Fact]
		public void Adresáře_AČasováRazítka_NačteníVýběrKontrolaUložení()
		{
			Assert.Equal("DirDPH True DirTranzitVydanyPrilohy True\nFromVan: Není vybraný žádný adresář pro ukládání přijatých zpráv.\n" +
				"ArchivOdeslané: Adresář s uvedeným názevem nebyl nalezen.\nuloženo True True True False\nrazítka ve panelu True nabídka True\npanel True\n" +
				"TS načteno True vstup: Není vybraný žádný vstupní adresář. výstup: Adresář s uvedeným názevem nebyl nalezen.\nTS vybráno vstup:  výstup: \n" +
				"TS uloženo True True false\nsložka: Vyberte prosím složku pro příjem zpráv.\nsložka: Vyberte prosím složku pro archiv příloh dovozu\n" +
				"hlášení: Změny byly úspěšně uloženy, ale projeví až po restartování aplikačního serveru.\n" +
				"složka: Vyberte prosím složku pro dočasné uložení zpráv pro opatření časovým razítkem.\n" +
				"hlášení: Změny byly úspěšně uloženy, ale projeví až po restartování aplikačního serveru.", Spusť("Adresáře"));
		}

		/// <summary>POSTLINE.exe.config (adresa i do AdminCon.exe.config), heslo, formát razítka jen 3 při tisku, integrované přihlášení.</summary>
		[Fact]
		public void Klient_NastaveníAFormátRazítka()
		{
			Assert.Equal("formát 1: Vybraná hodnota není platná.|True\nformát 3: \n" +
				"uloženo 127.0.0.1/postline http://127.0.0.1:3579/AppServer.rem http://127.0.0.1:3579/AppServer.rem klient Klient1 true true 3\n" +
				"integrované null null zdroj ''\nhlášení: Ve formuláři jsou některé údaje špatně (nebo vůbec) vyplněny.", Spusť("KlientPostLine"));
		}

		/// <summary>Import do My a Root s kontrolami klíče a hesla, výběr šifrovacího certifikátu, uložení CryptCertificate.</summary>
		[Fact]
		public void Certifikáty_ImportVýběrUložení()
		{
			string výstup = Spusť("Certifikáty");
			Assert.Contains("šifrovací CN=AdminCon Test Sifrovaci True\n", výstup);
			Assert.Contains("dešifrovací True\n", výstup);
			Assert.Contains("kořenový True\n", výstup);
			Assert.Contains("bez klíče: CN=AdminCon Test Sifrovaci CN=AdminCon Test Sifrovaci 0\nuloženo CN=AdminCon Test Sifrovaci\nodebráno True\n", výstup);
			Assert.Contains("hlášení: Certifikát, který jste vybrali obsahuje privátní klíč.\nhlášení: Import certifikátu proběhl úspěšně.\n" +
				"hlášení: Certifikát, který jste vybrali neobsahuje privátní klíč.\n", výstup);
		}

		/// <summary>Přepnutí skupiny s neuloženými změnami (Ano uloží, Ne zahodí) i při zavření; F1 v každé skupině konzoli neshodí.</summary>
		[Fact]
		public void PřepnutíSkupiny_NabídneUloženíAF1()
		{
			Assert.StartsWith("Ano: prepnuti True\nNe: True True\nF1 oken 0\nzavření True 1\nhlášení: Provedené změny nebyly uloženy.\nhlášení: Provedené změny nebyly uloženy.", Spusť("Přepnutí"));
		}

		/// <summary>KontrolaSprávnostiVyplnění: ohlášený editor, sdílené značky, pravidlo formátu; zástupné texty se ukládají prázdné.</summary>
		[Fact]
		public void Pravidla_KontrolaVyplněníAZástupnéTexty()
		{
			Assert.Equal("AS mezery False ASJméno\nAS zástupný <neuvedeno> False ASJméno\nA vše True Žádný\n" +
				"A dva False AArchivChybné Adresář s uvedeným názvem nebyl nalezen. Není vybraný žádný adresář pro ukládání zpráv o vrácení DPH.\n" +
				"K cesta False KCestaKDatovémuStroji 'Není uvedena cesta k datovému stroji.'\nK adresa False KCestaKDatovémuStroji Není uvedena URL adresa aplikačního serveru.\n" +
				"formát bez tisku True Žádný\nformát s tiskem False KFormátRazítkaDovoz\nformát TI False KCestaKDatovémuStroji Vybraná hodnota není platná.\n" +
				"Všechny False CertifikátŠifrovací False CertifikátŠifrovací\n" +
				"uloženo AS ''\nuloženo K '' ''\nuloženo SC ''", string.Join("\n", System.Linq.Enumerable.Take(Spusť("Pravidla").Split('\n'), 13)));
		}
	}
}
