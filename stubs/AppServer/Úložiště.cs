// Stand-in for the PostLine application server (Server98.exe): its settings, log and data, kept in files in its folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using ZallaDor.Ncts.Datové.Databáze.DataTypes;
using ZallaDor.Ncts.Klient;

namespace ZallaDor.Ncts.AppServer
{
	/// <summary>
	/// Data aplikačního serveru v souborech jeho složky: Uzivatele.xml, Adresy.xml, Doklady.xml,
	/// Reference.xml, UzivatelskeCiselniky.xml, log AppServer.log; nastavení v AppServer.exe.config.
	/// </summary>
	public class Úložiště
	{
		public const string SouborNastavení = "AppServer.exe.config";
		public const string SouborČíselníků = "UzivatelskeCiselniky.xml";
		public const string TabulkaFiltrů = "v_CasovaRazitkaFiltr";
		const string SouborLogu = "AppServer.log";
		const int ŘádkůStručnéhoLogu = 1000;

		readonly object zámek = new object();
		readonly DataTable uživatelé;
		readonly DataTable adresy;
		readonly DataTable doklady;
		readonly DataTable reference;

		public string Složka { get; private set; }

		public Úložiště(string složka)
		{
			Složka = složka;

			uživatelé = NačtiTabulku("Uzivatele",
				"Id", typeof(int), "Jmeno", typeof(string), "Login", typeof(string), "Pracoviste", typeof(string),
				"Code", typeof(string), "Guid", typeof(string), "Heslo", typeof(string), "Opravneni", typeof(long),
				"Klic2FA", typeof(string), "Datum2FA", typeof(DateTime), "PosledniKontakt", typeof(DateTime),
				"PosledniCasPripojeni", typeof(int));
			adresy = NačtiTabulku("Adresy",
				"Id", typeof(int), "NazevJmeno", typeof(string), "Ulice", typeof(string), "Mesto", typeof(string),
				"PSC", typeof(string), "Stat", typeof(string), "TIN", typeof(string), "Vlozeno", typeof(DateTime));
			doklady = NačtiTabulku("Doklady",
				"Id", typeof(int), "Vlozeno", typeof(DateTime), "Xml", typeof(string));
			reference = NačtiTabulku("Reference",
				"IdDokladu", typeof(int), "Vlozeno", typeof(DateTime), "Typ", typeof(string), "Obnoveno", typeof(DateTime));

			// První spuštění: jediný uživatel, administrátor admin / admin.
			if (uživatelé.Rows.Count == 0)
			{
				Uživatel admin = new Uživatel();
				admin.Jméno = "Administrátor";
				admin.Login = "admin";
				admin.Pracoviště = "";
				admin.Code = "";
				admin.Guid = System.Guid.NewGuid().ToString();
				admin.Heslo = HashHesla("admin", admin.Guid);
				admin.Oprávnění = Oprávnění.Administrátor | Oprávnění.Přihlášení;
				VložUživatele(admin);
				Loguj("Vytvořen první uživatel: administrátor \"admin\".");
			}

			if (!File.Exists(Path.Combine(Složka, SouborČíselníků)))
			{
				DataSet číselníky = new DataSet("UzivatelskeCiselniky");
				DataTable filtry = číselníky.Tables.Add(TabulkaFiltrů);
				filtry.Columns.Add("Id", typeof(int));
				filtry.Columns.Add("Filtr", typeof(string));
				filtry.Columns.Add("Popis", typeof(string));
				číselníky.WriteXml(Path.Combine(Složka, SouborČíselníků), XmlWriteMode.WriteSchema);
			}
		}

		#region Nastavení a log

		/// <summary>
		/// Hodnota klíče z appSettings souboru AppServer.exe.config (čte se pokaždé znovu, soubor
		/// mění konzole); null, chybí-li soubor nebo klíč.
		/// </summary>
		public string Nastavení(string klíč)
		{
			string soubor = Path.Combine(Složka, SouborNastavení);
			if (!File.Exists(soubor))
			{
				return null;
			}
			XmlDocument doc = new XmlDocument();
			doc.Load(soubor);
			foreach (XmlElement add in doc.SelectNodes("/configuration/appSettings/add"))
			{
				if (add.GetAttribute("key") == klíč)
				{
					return add.GetAttribute("value");
				}
			}
			return null;
		}

		public void Loguj(string text)
		{
			string řádek = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + text;
			lock (zámek)
			{
				File.AppendAllText(Path.Combine(Složka, SouborLogu), řádek + Environment.NewLine);
			}
			// Do terminálu, ze kterého byl server spuštěn; výstup přesměrovaný spouštějícím programem (konzolí) se nezatěžuje.
			if (!Console.IsOutputRedirected)
				Console.WriteLine(řádek);
		}

		/// <summary>Posledních ŘádkůStručnéhoLogu řádků logu.</summary>
		public string StručnýLog()
		{
			lock (zámek)
			{
				string soubor = Path.Combine(Složka, SouborLogu);
				if (!File.Exists(soubor))
				{
					return "";
				}
				string[] řádky = File.ReadAllLines(soubor);
				int od = Math.Max(0, řádky.Length - ŘádkůStručnéhoLogu);
				return String.Join(Environment.NewLine, řádky, od, řádky.Length - od) + Environment.NewLine;
			}
		}

		#endregion

		#region Uživatelé

		/// <summary>Solený hash hesla: SHA-256 z Guid uživatele a hesla, v Base64.</summary>
		public string HashHesla(string heslo, string guid)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes((guid ?? "") + ":" + (heslo ?? ""))));
			}
		}

		DataRow ŘádekUživatele(string login)
		{
			if (login == null)
			{
				return null;
			}
			foreach (DataRow r in uživatelé.Rows)
			{
				if (String.Equals((string)r["Login"], login.Trim(), StringComparison.OrdinalIgnoreCase))
				{
					return r;
				}
			}
			return null;
		}

		DataRow ŘádekUživatele(int id)
		{
			foreach (DataRow r in uživatelé.Rows)
			{
				if ((int)r["Id"] == id)
				{
					return r;
				}
			}
			return null;
		}

		static Uživatel NaUživatele(DataRow r)
		{
			Uživatel u = new Uživatel();
			u.Id = (int)r["Id"];
			u.Jméno = Text(r["Jmeno"]);
			u.Login = Text(r["Login"]);
			u.Pracoviště = Text(r["Pracoviste"]);
			u.Code = Text(r["Code"]);
			u.Guid = Text(r["Guid"]);
			u.Heslo = Text(r["Heslo"]);
			u.Oprávnění = (Oprávnění)(long)r["Opravneni"];
			u.Klic2FA = r["Klic2FA"] == DBNull.Value ? null : (string)r["Klic2FA"];
			u.Datum2FA = r["Datum2FA"] == DBNull.Value ? (DateTime?)null : (DateTime)r["Datum2FA"];
			return u;
		}

		static void ZUživatele(DataRow r, Uživatel u)
		{
			r["Jmeno"] = u.Jméno ?? "";
			r["Login"] = (u.Login ?? "").Trim();
			r["Pracoviste"] = u.Pracoviště ?? "";
			r["Code"] = u.Code ?? "";
			r["Guid"] = u.Guid ?? "";
			r["Heslo"] = u.Heslo ?? "";
			r["Opravneni"] = (long)u.Oprávnění;
			r["Klic2FA"] = (object)u.Klic2FA ?? DBNull.Value;
			r["Datum2FA"] = u.Datum2FA.HasValue ? (object)u.Datum2FA.Value : DBNull.Value;
		}

		public Uživatel NačtiUživatele(string login)
		{
			lock (zámek)
			{
				DataRow r = ŘádekUživatele(login);
				return r == null ? null : NaUživatele(r);
			}
		}

		public Uživatel NačtiUživatele(int id)
		{
			lock (zámek)
			{
				DataRow r = ŘádekUživatele(id);
				return r == null ? null : NaUživatele(r);
			}
		}

		public bool ExistujeLogin(string login)
		{
			lock (zámek)
			{
				return ŘádekUživatele(login) != null;
			}
		}

		/// <summary>Seznam uživatelů pro konzoli: Id, Jmeno, Login, Pracoviste, Opravneni.</summary>
		public DataTable SeznamUživatelů()
		{
			lock (zámek)
			{
				DataTable seznam = uživatelé.DefaultView.ToTable("Uzivatele", false, "Id", "Jmeno", "Login", "Pracoviste", "Opravneni");
				seznam.AcceptChanges();
				return seznam;
			}
		}

		/// <summary>Vloží nového uživatele; přidělí mu Id (vrací je).</summary>
		public int VložUživatele(Uživatel u)
		{
			lock (zámek)
			{
				if (ŘádekUživatele(u.Login) != null)
				{
					throw new InvalidOperationException("Uživatel s loginem \"" + u.Login + "\" již existuje.");
				}
				DataRow r = uživatelé.NewRow();
				r["Id"] = DalšíId(uživatelé, "Id");
				ZUživatele(r, u);
				uživatelé.Rows.Add(r);
				Ulož(uživatelé);
				return (int)r["Id"];
			}
		}

		public void UpravUživatele(Uživatel u)
		{
			lock (zámek)
			{
				DataRow r = ŘádekUživatele(u.Id);
				if (r == null)
				{
					throw new InvalidOperationException("Uživatel s Id " + u.Id + " neexistuje.");
				}
				DataRow stejnýLogin = ŘádekUživatele(u.Login);
				if (stejnýLogin != null && stejnýLogin != r)
				{
					throw new InvalidOperationException("Uživatel s loginem \"" + u.Login + "\" již existuje.");
				}
				ZUživatele(r, u);
				Ulož(uživatelé);
			}
		}

		public bool SmažUživatele(int id)
		{
			lock (zámek)
			{
				DataRow r = ŘádekUživatele(id);
				if (r == null)
				{
					return false;
				}
				uživatelé.Rows.Remove(r);
				Ulož(uživatelé);
				return true;
			}
		}

		/// <summary>Zaznamená poslední kontakt uživatele (a případně hodnotu SetLastConnectTime).</summary>
		public void ZaznamenejKontakt(int id, int? časPřipojení)
		{
			lock (zámek)
			{
				DataRow r = ŘádekUživatele(id);
				if (r == null)
				{
					return;
				}
				r["PosledniKontakt"] = DateTime.Now;
				if (časPřipojení.HasValue)
				{
					r["PosledniCasPripojeni"] = časPřipojení.Value;
				}
				Ulož(uživatelé);
			}
		}

		#endregion

		#region Adresy, doklady, reference

		public int PřidejAdresu(Adresa a)
		{
			lock (zámek)
			{
				DataRow r = adresy.NewRow();
				r["Id"] = DalšíId(adresy, "Id");
				r["NazevJmeno"] = a.NázevJméno ?? "";
				r["Ulice"] = a.Ulice ?? "";
				r["Mesto"] = a.Město ?? "";
				r["PSC"] = a.PSČ ?? "";
				r["Stat"] = a.Stát ?? "";
				r["TIN"] = a.TIN ?? "";
				r["Vlozeno"] = DateTime.Now;
				adresy.Rows.Add(r);
				Ulož(adresy);
				return (int)r["Id"];
			}
		}

		public int VložDoklad(string xml)
		{
			lock (zámek)
			{
				DataRow r = doklady.NewRow();
				r["Id"] = DalšíId(doklady, "Id");
				r["Vlozeno"] = DateTime.Now;
				r["Xml"] = xml ?? "";
				doklady.Rows.Add(r);
				Ulož(doklady);
				return (int)r["Id"];
			}
		}

		/// <summary>
		/// Znovu sestaví reference dokladů vložených ve dnech od..do (včetně): reference z tohoto
		/// rozsahu se zahodí a vzniknou z uložených dokladů. Vrací počet referencí.
		/// </summary>
		public int ObnovReference(DateTime od, DateTime do_)
		{
			DateTime začátek = od.Date;
			DateTime konec = do_.Date.AddDays(1);
			lock (zámek)
			{
				List<DataRow> staré = new List<DataRow>();
				foreach (DataRow r in reference.Rows)
				{
					DateTime vloženo = (DateTime)r["Vlozeno"];
					if (vloženo >= začátek && vloženo < konec)
					{
						staré.Add(r);
					}
				}
				foreach (DataRow r in staré)
				{
					reference.Rows.Remove(r);
				}

				int počet = 0;
				DateTime teď = DateTime.Now;
				foreach (DataRow d in doklady.Rows)
				{
					DateTime vloženo = (DateTime)d["Vlozeno"];
					if (vloženo < začátek || vloženo >= konec)
					{
						continue;
					}
					DataRow r = reference.NewRow();
					r["IdDokladu"] = d["Id"];
					r["Vlozeno"] = vloženo;
					r["Typ"] = TypDokladu((string)d["Xml"]);
					r["Obnoveno"] = teď;
					reference.Rows.Add(r);
					počet++;
				}
				Ulož(reference);
				return počet;
			}
		}

		/// <summary>Jméno kořenového elementu XML dokladu; "" u textu, který není XML.</summary>
		static string TypDokladu(string xml)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);
				return doc.DocumentElement.Name;
			}
			catch (XmlException)
			{
				return "";
			}
		}

		#endregion

		#region Soubory ve složce serveru

		/// <summary>Cesta k souboru ve složce serveru; připouští se jen samotné jméno souboru.</summary>
		public string CestaKSouboru(string názevSouboru)
		{
			if (String.IsNullOrEmpty(názevSouboru) || názevSouboru != Path.GetFileName(názevSouboru)
				|| názevSouboru.IndexOfAny(new char[] { '/', '\\', ':' }) >= 0 || názevSouboru == ".." || názevSouboru == ".")
			{
				throw new ArgumentException("Neplatný název souboru: \"" + názevSouboru + "\"; povolen je jen název souboru ve složce serveru.");
			}
			return Path.Combine(Složka, názevSouboru);
		}

		/// <summary>Obsah souboru ve složce serveru; null, neexistuje-li.</summary>
		public string ČtiSoubor(string názevSouboru)
		{
			string cesta = CestaKSouboru(názevSouboru);
			lock (zámek)
			{
				return File.Exists(cesta) ? File.ReadAllText(cesta) : null;
			}
		}

		public void ZapišSoubor(string názevSouboru, string obsah)
		{
			string cesta = CestaKSouboru(názevSouboru);
			lock (zámek)
			{
				File.WriteAllText(cesta, obsah ?? "");
			}
		}

		/// <summary>Vzory jmen souborů z tabulky v_CasovaRazitkaFiltr uživatelských číselníků.</summary>
		public List<string> FiltryČasovýchRazítek()
		{
			List<string> filtry = new List<string>();
			string cesta = Path.Combine(Složka, SouborČíselníků);
			lock (zámek)
			{
				if (!File.Exists(cesta))
				{
					return filtry;
				}
				DataSet číselníky = new DataSet();
				číselníky.ReadXml(cesta);
				DataTable tabulka = číselníky.Tables[TabulkaFiltrů];
				if (tabulka == null || !tabulka.Columns.Contains("Filtr"))
				{
					return filtry;
				}
				foreach (DataRow r in tabulka.Rows)
				{
					if (r["Filtr"] == DBNull.Value)
					{
						continue;
					}
					foreach (string vzor in ((string)r["Filtr"]).Split(';'))
					{
						if (vzor.Trim().Length > 0)
						{
							filtry.Add(vzor.Trim());
						}
					}
				}
			}
			return filtry;
		}

		#endregion

		#region Tabulky v souborech

		DataTable NačtiTabulku(string název, params object[] sloupce)
		{
			DataTable t = new DataTable(název);
			for (int i = 0; i < sloupce.Length; i += 2)
			{
				t.Columns.Add((string)sloupce[i], (Type)sloupce[i + 1]);
			}
			string soubor = Path.Combine(Složka, název + ".xml");
			if (File.Exists(soubor))
			{
				t.ReadXml(soubor);
			}
			t.AcceptChanges();
			return t;
		}

		void Ulož(DataTable t)
		{
			t.AcceptChanges();
			string soubor = Path.Combine(Složka, t.TableName + ".xml");
			t.WriteXml(soubor + ".tmp", XmlWriteMode.WriteSchema);
			if (File.Exists(soubor))
			{
				File.Delete(soubor);
			}
			File.Move(soubor + ".tmp", soubor);
		}

		static int DalšíId(DataTable t, string sloupec)
		{
			int max = 0;
			foreach (DataRow r in t.Rows)
			{
				max = Math.Max(max, (int)r[sloupec]);
			}
			return max + 1;
		}

		static string Text(object hodnota)
		{
			return hodnota == DBNull.Value ? "" : (string)hodnota;
		}

		#endregion
	}
}
