using System;

namespace ZallaDor.Ncts.Klient
{
	/// <summary>
	/// Oprávnění uživatele, každé právo jeden bit. Hlavní jméno je to, kterým právo zobrazuje
	/// správa uživatelů (frmMain), druhé jméno (= ...) je to, kterým je nastavuje frmEditUser.
	/// Dvojice odpovídají řádku a sloupci tabulky oprávnění v obou formulářích.
	/// </summary>
	[Flags]
	public enum Oprávnění : long
	{
		// TCP
		ECFaktPřijaté = 1L << 0,				// Vytvoření TCP: Přijaté
		ECFaktVydané = 1L << 1,					// Vytvoření TCP: Vydané
		OPotvrzeníPřijaté = 1L << 2,			// Odeslání TCP: Přijaté
		OPotvrzeníVydané = 1L << 3,				// Odeslání TCP: Vydané
		OECFaktCizí = 1L << 4,					// Odeslání TCP: Cizí
		PHlídaPracoviště = 1L << 5,				// Prohlížení TCP v rámci: Pracoviště
		PObchod = 1L << 6,						// Prohlížení TCP v rámci: Firmy
		OECFaktPracoviště = 1L << 7,			// Převzetí TCP v rámci: Pracoviště
		OECFaktFirma = 1L << 8,					// Převzetí TCP v rámci: Firmy
		// Ostatní
		OAdministrátor = 1L << 9,
		OPřihlášení = 1L << 10,
		// Vývoz
		ZTvorbaVyvoz = 1L << 11,				// Vytvoření: Vývoz
		ZTvorbaVyvozVystup = 1L << 12,			// Vytvoření: Vývoz/Výstup
		ZOdeslaniVyvoz = 1L << 13,				// Odeslání: Vývoz
		ZOdeslaniVyvozVystup = 1L << 14,		// Odeslání: Vývoz/Výstup
		ZOdeslaniVyvozCizi = 1L << 15,			// Odeslání: Cizí
		ZProhlizeniVyvozCizi = 1L << 16,		// Prohlížení v rámci: Firmy
		ZPrevzetiVyvozPotvrzeni = 1L << 17,		// Převzetí v rámci: Pracoviště
		ZPrevzetiVyvozPotvrzeniCizi = 1L << 18,	// Převzetí v rámci: Firmy
		ZProhlizeniVyvoz = 1L << 19,			// Prohlížení v rámci: Pracoviště
		// Dovoz
		ODTvorbaDovoz = 1L << 20,
		ODOdeslaniDovoz = 1L << 21,
		ODOdeslaniDovozCizi = 1L << 22,
		ODProhlizeniDP = 1L << 23,
		ODProhlizeniDF = 1L << 24,
		ODPrevzetiDP = 1L << 25,
		ODPrevzetiDF = 1L << 26,
		// Intrastat
		ITTvorbaIntrastat = 1L << 27,
		ITOdeslaniIntrastat = 1L << 28,
		ITOdeslaniIntrastatCizí = 1L << 29,
		ITProhlizeniIP = 1L << 30,
		ITProhlizeniIF = 1L << 31,
		ITPrevzetiIP = 1L << 32,
		ITPrevzetiIF = 1L << 33,
		// Záruky
		ZVSDotaz = 1L << 34,					// Vytvoření: Dotaz
		ZVSRegistrace = 1L << 35,				// Vytvoření: Registrace kódu
		XOdeslaniVyvozZadost = 1L << 36,		// Odeslání: Dotaz
		XOdeslaniVyvozZadostF = 1L << 37,		// Odeslání: Registrace kódu
		XProhlizeniVyvozZadost = 1L << 38,		// Prohlížení v rámci: Pracoviště
		ZProhlizeniVyvozF = 1L << 39,			// Prohlížení v rámci: Firmy
		XPrevzetiVyvozZadost = 1L << 40,		// Převzetí v rámci: Pracoviště
		ZPrevzetiVyvozPotvrzeniF = 1L << 41,	// Převzetí v rámci: Firmy

		// Jména, kterými práva nastavuje frmEditUser
		VytvořeníP = ECFaktPřijaté,
		VytvořeníV = ECFaktVydané,
		OdeslaníP = OPotvrzeníPřijaté,
		OdeslaníV = OPotvrzeníVydané,
		OdeslaníC = OECFaktCizí,
		ProhlíženíP = PHlídaPracoviště,
		ProhlíženíF = PObchod,
		PřevzetíP = OECFaktPracoviště,
		PřevzetíF = OECFaktFirma,
		Administrátor = OAdministrátor,
		Přihlášení = OPřihlášení,
		VytvoreniVyvoz = ZTvorbaVyvoz,
		VytvoreniVyvozVystup = ZTvorbaVyvozVystup,
		OdeslaniVyvoz = ZOdeslaniVyvoz,
		OdeslaniVyvozVystup = ZOdeslaniVyvozVystup,
		OdeslaniVyvozC = ZOdeslaniVyvozCizi,
		ProhlizeniVP = ZProhlizeniVyvoz,
		ProhlizeniVF = ZProhlizeniVyvozCizi,
		PrevzetiVP = ZPrevzetiVyvozPotvrzeni,
		PrevzetiVF = ZPrevzetiVyvozPotvrzeniCizi,
		VytvoreniDovoz = ODTvorbaDovoz,
		OdeslaniDovoz = ODOdeslaniDovoz,
		OdeslaniDovozC = ODOdeslaniDovozCizi,
		ProhlizeniDovozP = ODProhlizeniDP,
		ProhlizeniDovozF = ODProhlizeniDF,
		PrevzetiDovozP = ODPrevzetiDP,
		PrevzetiDovozF = ODPrevzetiDF,
		VytvoreniIntrastat = ITTvorbaIntrastat,
		OdeslaniIntrastat = ITOdeslaniIntrastat,
		OdeslaniIntrastatC = ITOdeslaniIntrastatCizí,
		ProhlizeniIntrastatP = ITProhlizeniIP,
		ProhlizeniIntrastatF = ITProhlizeniIF,
		PrevzetiIntrastatP = ITPrevzetiIP,
		PrevzetiIntrastatF = ITPrevzetiIF,
		VytvoreniZarukaDotaz = ZVSDotaz,
		VytvoreniZarukaRegistrace = ZVSRegistrace,
		OdeslaniZarukaDotaz = XOdeslaniVyvozZadost,
		OdeslaniZarukaRegistrace = XOdeslaniVyvozZadostF,
		ProhlizeniZarukyP = XProhlizeniVyvozZadost,
		ProhlizeniZarukyF = ZProhlizeniVyvozF,
		PrevzetiZarukyP = XPrevzetiVyvozZadost,
		PrevzetiZarukyF = ZPrevzetiVyvozPotvrzeniF,
	}

	/// <summary>
	/// Skupiny oprávnění, podle kterých konzole rozhoduje o rozsahu přihlášení.
	/// </summary>
	public static class Práva
	{
		/// <summary>Správa uživatelů a aplikačního serveru.</summary>
		public const Oprávnění Administrátor = Oprávnění.OAdministrátor;

		/// <summary>Kdo smí vytvářet doklady (kterékoli vytvoření TCP, vývozu, dovozu, intrastatu, záruky).</summary>
		public const Oprávnění ZadavatelDokladů = Oprávnění.ECFaktPřijaté | Oprávnění.ECFaktVydané
			| Oprávnění.ZTvorbaVyvoz | Oprávnění.ZTvorbaVyvozVystup | Oprávnění.ODTvorbaDovoz
			| Oprávnění.ITTvorbaIntrastat | Oprávnění.ZVSDotaz | Oprávnění.ZVSRegistrace;

		/// <summary>Kdo spravuje doklady ostatních: odesílá cizí doklady a prohlíží či přebírá doklady v rámci firmy.</summary>
		public const Oprávnění AdministrátorDokladů = Oprávnění.OECFaktCizí | Oprávnění.PObchod | Oprávnění.OECFaktFirma
			| Oprávnění.ZOdeslaniVyvozCizi | Oprávnění.ZProhlizeniVyvozCizi | Oprávnění.ZPrevzetiVyvozPotvrzeniCizi
			| Oprávnění.ODOdeslaniDovozCizi | Oprávnění.ODProhlizeniDF | Oprávnění.ODPrevzetiDF
			| Oprávnění.ITOdeslaniIntrastatCizí | Oprávnění.ITProhlizeniIF | Oprávnění.ITPrevzetiIF
			| Oprávnění.ZProhlizeniVyvozF | Oprávnění.ZPrevzetiVyvozPotvrzeniF;
	}
}
