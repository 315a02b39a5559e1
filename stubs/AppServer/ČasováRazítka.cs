// Stand-in for the PostLine application server (Server98.exe): time-stamping of the files waiting in TSDirInput.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace ZallaDor.Ncts.AppServer
{
	/// <summary>
	/// Opatří platné soubory ze vstupní složky (TSDirInput) časovým razítkem a přesune je do
	/// výstupní složky (TSDirOutput). Platný je soubor, jehož jméno odpovídá některému vzoru
	/// tabulky v_CasovaRazitkaFiltr; je-li tabulka prázdná, jsou platné všechny soubory.
	/// Razítko je soubor &lt;jméno&gt;.tsr vedle souboru: čas razítka a SHA-256 obsahu.
	/// Při TSDoTimeStamping jiném než "true" se soubory jen přesunou bez razítka.
	/// </summary>
	public class ČasováRazítka
	{
		readonly Úložiště úložiště;

		public ČasováRazítka(Úložiště úložiště)
		{
			this.úložiště = úložiště;
		}

		/// <summary>Text chyb (řádek na chybu); "" když vše prošlo.</summary>
		public string OrazítkujVšechnyPlatnéSoubory()
		{
			string vstup = úložiště.Nastavení("TSDirInput");
			string výstup = úložiště.Nastavení("TSDirOutput");
			bool razítkovat = úložiště.Nastavení("TSDoTimeStamping") == "true";

			if (String.IsNullOrEmpty(vstup) || !Directory.Exists(vstup))
			{
				return "Vstupní adresář pro časová razítka \"" + vstup + "\" neexistuje.";
			}
			if (String.IsNullOrEmpty(výstup) || !Directory.Exists(výstup))
			{
				return "Výstupní adresář pro časová razítka \"" + výstup + "\" neexistuje.";
			}

			List<Regex> filtry = new List<Regex>();
			foreach (string vzor in úložiště.FiltryČasovýchRazítek())
			{
				filtry.Add(new Regex("^" + Regex.Escape(vzor).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
			}

			StringBuilder chyby = new StringBuilder();
			int zpracováno = 0;
			foreach (string soubor in Directory.GetFiles(vstup))
			{
				string jméno = Path.GetFileName(soubor);
				if (filtry.Count > 0 && !filtry.Exists(f => f.IsMatch(jméno)))
				{
					continue;
				}
				try
				{
					string cíl = Path.Combine(výstup, jméno);
					if (File.Exists(cíl))
					{
						throw new IOException("ve výstupním adresáři už soubor tohoto jména je");
					}
					File.Move(soubor, cíl);
					if (razítkovat)
					{
						NapišRazítko(cíl, cíl + ".tsr", DateTime.Now);
					}
					zpracováno++;
				}
				catch (Exception ex)
				{
					chyby.AppendLine("Soubor \"" + jméno + "\" nebyl zpracován: " + ex.Message);
				}
			}

			úložiště.Loguj("Časová razítka: zpracováno " + zpracováno + " souborů" + (razítkovat ? "" : " (bez razítka, TSDoTimeStamping vypnuto)")
				+ (chyby.Length > 0 ? ", chyby:" + Environment.NewLine + chyby.ToString().TrimEnd() : "."));
			return chyby.ToString();
		}

		static void NapišRazítko(string soubor, string razítko, DateTime čas)
		{
			string hash;
			using (SHA256 sha = SHA256.Create())
			using (FileStream fs = File.OpenRead(soubor))
			{
				hash = BitConverter.ToString(sha.ComputeHash(fs)).Replace("-", "");
			}
			XmlWriterSettings nastavení = new XmlWriterSettings();
			nastavení.Indent = true;
			using (XmlWriter w = XmlWriter.Create(razítko, nastavení))
			{
				w.WriteStartElement("CasoveRazitko");
				w.WriteElementString("Soubor", Path.GetFileName(soubor));
				w.WriteElementString("Cas", čas.ToString("o"));
				w.WriteElementString("SHA256", hash);
				w.WriteEndElement();
			}
		}
	}
}
