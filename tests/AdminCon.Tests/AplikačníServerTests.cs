using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	public class AplikačníServerTests
	{
		/// <summary>
		/// Konzole ve složce se Server98.exe ukazuje Zastaven (jen Spustit), Spustit server spustí (Spuštěn, jen Zastavit
		/// a Restartovat), Restartovat ho zastaví a spustí, Zastavit zastaví a přihlášeného uživatele odhlásí. Server čte
		/// AppServer.exe.config konzole (port z AppServerPort).
		/// </summary>
		[Fact]
		public void Server_SpustitRestartovatZastavitPodleStavu()
		{
			string složka = Server98Proces.SložkaTestů;
			string[] data = { "Uzivatele.xml", "Adresy.xml", "Doklady.xml", "Reference.xml", "UzivatelskeCiselniky.xml", "AppServer.log" };
			Assert.True(Process.GetProcessesByName("Server98").Length == 0, "Běží jiný Server98; konzole by ho našla a zastavila.");
			int port;
			using (Server98Proces volný = Server98Proces.Spusť()) port = volný.Port;
			try
			{
				Server98Proces.NastavKlíč(Path.Combine(složka, "AppServer.exe.config"), "AppServerPort", port.ToString());
				Server98Proces.NastavKlíč(Path.Combine(složka, "POSTLINE.exe.config"), "AppServerURL", "http://127.0.0.1:" + port + "/AppServer.rem");
				Assert.Equal(new[] {
					"Zastaven;True;False;False",
					"Aplikační server byl úspěšně spuštěn.",
					"Spuštěn;False;True;True",
					"Aplikační server byl úspěšně zastaven./Aplikační server byl úspěšně spuštěn.",
					"Spuštěn;False;True;True",
					"Přihlášen administrátor;Administrátor;True",
					"Aplikační server byl úspěšně zastaven.",
					"Zastaven;True;False;False;Nepřihlášen;;False" }, Pomocník.SpusťKonzoli("AplikačníServerScénáře.SpustitRestartovatZastavit"));
				Assert.Contains("http://127.0.0.1:" + port + "/AppServer.rem", File.ReadAllText(Path.Combine(složka, "AppServer.log")));
			}
			finally
			{
				foreach (Process p in Process.GetProcessesByName("Server98"))
					if (File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(Path.Combine(složka, "Server98.exe"))) p.Kill();
				foreach (string soubor in data) File.Delete(Path.Combine(složka, soubor));
			}
		}

		/// <summary>
		/// Administrátor se přihlásí, dostane skupinu Správa uživatelů, konzole zaznamená čas připojení, načte
		/// uživatele, zapíše stav paměti a udržuje spojení (KeepAliveAC); po odhlášení skupina zmizí.
		/// </summary>
		[Fact]
		public void Přihlášení_AdministrátorDostaneSprávuUživatelůAOdhlášeníJiSkryje()
		{
			using (Server98Proces server = Server98Proces.Spusť())
			{
				server.NasměrujKonzoli();
				Assert.Equal(new[] {
					"Přihlášen administrátor;Administrátor;True;True",
					"Přihlášen administrátor;Spuštěn",
					"Nepřihlášen;;False" }, Pomocník.SpusťKonzoli("AplikačníServerScénáře.PřihlášeníAOdhlášení"));
				string log = File.ReadAllText(Path.Combine(server.Složka, "AppServer.log"));
				Assert.Contains("[admin] SetLastConnectTime(-2)", log);
				Assert.Contains("[admin] NačtiSeznamUživatelů", log);
				Assert.Contains("[admin] KeepAliveAC", log);
				Assert.Contains("Stav paměti po načtení uživatelů", File.ReadAllText(Path.Combine(Server98Proces.SložkaTestů, "POSTLINELog.txt")));
			}
		}

		/// <summary>
		/// Chybné heslo a uživatel bez práva přihlášení server odmítne (dialog hlásí neověřené údaje); uživatel jen s právem
		/// přihlášení je odhlášen s hlášením o odepřeném přístupu; zadavatel dokladů dostane omezenou relaci.
		/// </summary>
		[Fact]
		public void Přihlášení_OdmítnutíAOmezenáRelace()
		{
			using (Server98Proces server = Server98Proces.Spusť())
			{
				IAppServerConnection admin = AppServerKanál.Připoj(server.Adresa).Login("admin", "admin");
				foreach (var u in new[] { Tuple.Create("bezprava", (Oprávnění)0), Tuple.Create("jenprihlaseni", Oprávnění.Přihlášení),
					Tuple.Create("zadavatel", Oprávnění.Přihlášení | Práva.ZadavatelDokladů) })
				{
					string guid = Guid.NewGuid().ToString();
					admin.VložUživatele(new Uživatel { Jméno = "Uživatel " + u.Item1, Login = u.Item1, Guid = guid, Heslo = admin.GetPwdHash("h", guid), Oprávnění = u.Item2 });
				}
				server.NasměrujKonzoli();
				string neověřeno = "Kombinace přihlašovacího jména a hesla nebyla v systému ověřena. nebo je Váš účet dočasně zablokován.";
				Assert.Equal(new[] {
					neověřeno + ";Nepřihlášen;;False;False",
					neověřeno + ";Nepřihlášen;;False;False",
					"Přístup ke všem funkcím mají pouze uživatelé s oprávněním \"Administrátor\".;Nepřihlášen;;False;False",
					"Přístup ke všem funkcím mají pouze uživatelé s oprávněním \"Administrátor\".;Přihlášen uživatel;Uživatel zadavatel;False;True" },
					Pomocník.SpusťKonzoli("AplikačníServerScénáře.OdmítnutíPřihlášení"));
			}
		}

		/// <summary>
		/// Přidat s prázdným jménem dialog nezavře a jméno označí; uživatel se všemi právy se uloží, objeví se v seznamu
		/// (podle jména) a přihlásí se zadaným heslem; Upravit bez změn vrátí serveru tatáž práva; smazat sebe konzole
		/// odmítne, jiného uživatele smaže.
		/// </summary>
		[Fact]
		public void SprávaUživatelů_PřidatUpravitOdstranit()
		{
			using (Server98Proces server = Server98Proces.Spusť())
			{
				server.NasměrujKonzoli();
				string[] výstup = Pomocník.SpusťKonzoli("AplikačníServerScénáře.SprávaUživatelů");
				Assert.Equal(new[] {
					"Některé údaje na formuláři nejsou vyplněny správně.",
					"True:Jméno uživatele nesmí být prázdné.",
					"Administrátor,admin,|Bartoš Petr,bartos,Brno;Navy",
					"přihlášení bartos: True",
					"práva beze změny: True, zaškrtnuto 42",
					"Nemůžete odstranit svůj vlastní záznam.",
					"Opravdu si přejete odstranit uživatele Bartoš Petr",
					"Administrátor,admin," }, výstup);
			}
		}

		/// <summary>
		/// PřidejDBSourcedoURL: (local) je 127.0.0.1, port z AppServerURL zůstane, bez portu i bez adresy je 3578,
		/// prázdný DbSource adresu nemění.
		/// </summary>
		[Fact]
		public void PřidejDBSourcedoURL_HostZDbSourcePortZAdresy()
		{
			object konzole = FormatterServices.GetUninitializedObject(typeof(frmMain));
			Func<string, string, string> url = (adresa, zdroj) => (string)Pomocník.Volej(konzole, "PřidejDBSourcedoURL", adresa, zdroj);
			Assert.Equal("http://127.0.0.1:4000/AppServer.rem", url("http://server:4000/AppServer.rem", "(local)"));
			Assert.Equal("http://sql1:4000/AppServer.rem", url("http://server:4000/AppServer.rem", @"sql1\POSTLINE"));
			Assert.Equal("http://sql1:3578/AppServer.rem", url("http://server/AppServer.rem", "sql1"));
			Assert.Equal("http://127.0.0.1:3578/AppServer.rem", url("", "(LOCAL)/db"));
			Assert.Equal("http://server:4000/AppServer.rem", url("http://server:4000/AppServer.rem", " "));
		}
	}
}
