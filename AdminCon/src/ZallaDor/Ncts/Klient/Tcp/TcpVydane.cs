using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZallaDor.Ncks;

namespace ZallaDor.Ncts.Klient.Tcp
{
	/// <summary>
	/// Stav vydané TCP.
	/// </summary>
	public enum TcpVydaneStav
	{
		/// <summary>Doklad je nutno doplnit (např. po importu).</summary>
		jeNutnoDoplnit
	}

	/// <summary>
	/// Číselníky, podle kterých se doklad doplňuje; import je nepředává (null).
	/// </summary>
	public class Ciselniky
	{
	}

	/// <summary>
	/// Vydaná TCP (přepravní doklad): hlavička H, odesílatel TCR, příjemce TCE, hlavní povinný TP,
	/// poznámky QSPV a položky G. ToString() dává doklad jako XML pro aplikační server.
	/// </summary>
	public class TcpVydane
	{
		private readonly Ciselniky ciselniky;

		public bool ZucastnenyOdesilatelProZasilku;
		public bool ZucastnenyPrijemceProZasilku;
		public bool ZemeOdeslaniProZasilku;
		public bool ZemeUrceniProZasilku;
		public TcpVydaneStav Stav;
		public string Nazev;

		/// <summary>Datum vytvoření dokladu.</summary>
		public string H04;
		/// <summary>Číslo dokladu (faktury).</summary>
		public string H09;
		/// <summary>Počet položek.</summary>
		public CeleCislo H43;

		// odesílatel: název, ulice, PSČ, město, stát
		public string TCR01, TCR02, TCR03, TCR04, TCR05;
		// příjemce
		public string TCE01, TCE02, TCE03, TCE04, TCE05;
		// hlavní povinný
		public string TP01, TP02, TP03, TP04, TP05;

		public QSPVTable QSPV = new QSPVTable();
		/// <summary>Položky dokladu (G).</summary>
		public ArrayList G = new ArrayList();

		public TcpVydane(Ciselniky ciselniky)
		{
			this.ciselniky = ciselniky;
		}

		public override string ToString()
		{
			StringWriter sw = new StringWriter();
			XmlWriterSettings nastavení = new XmlWriterSettings();
			nastavení.OmitXmlDeclaration = true;
			using (XmlWriter w = XmlWriter.Create(sw, nastavení))
			{
				w.WriteStartElement("TcpVydane");
				w.WriteElementString("Nazev", Nazev ?? "");
				w.WriteElementString("Stav", Stav.ToString());
				w.WriteElementString("ZucastnenyOdesilatelProZasilku", XmlConvert.ToString(ZucastnenyOdesilatelProZasilku));
				w.WriteElementString("ZucastnenyPrijemceProZasilku", XmlConvert.ToString(ZucastnenyPrijemceProZasilku));
				w.WriteElementString("ZemeOdeslaniProZasilku", XmlConvert.ToString(ZemeOdeslaniProZasilku));
				w.WriteElementString("ZemeUrceniProZasilku", XmlConvert.ToString(ZemeUrceniProZasilku));
				w.WriteElementString("H04", H04 ?? "");
				w.WriteElementString("H09", H09 ?? "");
				w.WriteElementString("H43", H43.ToString());
				string[] pole = { "TCR01", TCR01, "TCR02", TCR02, "TCR03", TCR03, "TCR04", TCR04, "TCR05", TCR05,
					"TCE01", TCE01, "TCE02", TCE02, "TCE03", TCE03, "TCE04", TCE04, "TCE05", TCE05,
					"TP01", TP01, "TP02", TP02, "TP03", TP03, "TP04", TP04, "TP05", TP05 };
				for (int i = 0; i < pole.Length; i += 2)
					w.WriteElementString(pole[i], pole[i + 1] ?? "");

				w.WriteStartElement("QSPV");
				foreach (QSPVRow r in QSPV.Rows)
				{
					w.WriteStartElement("Radek");
					w.WriteElementString("QSPV01", r.QSPV01 ?? "");
					w.WriteElementString("QSPV01LNG", r.QSPV01LNG ?? "");
					w.WriteElementString("QSPV02", r.QSPV02 ?? "");
					w.WriteEndElement();
				}
				w.WriteEndElement();

				w.WriteStartElement("G");
				foreach (G g in G)
				{
					w.WriteStartElement("Polozka");
					w.WriteElementString("G02", g.G02 ?? "");
					w.WriteElementString("G04", g.G04 ?? "");
					w.WriteElementString("G06", g.G06.ToString());
					w.WriteElementString("G08", g.G08.ToString());
					w.WriteElementString("G08N", g.G08N.ToString());
					w.WriteElementString("G18N", g.G18N.ToString());
					w.WriteStartElement("GP");
					foreach (GP gp in g.GP)
					{
						w.WriteStartElement("Radek");
						w.WriteElementString("GP01", gp.GP01 ?? "");
						w.WriteElementString("GP02", gp.GP02 ?? "");
						w.WriteElementString("GP03", gp.GP03.ToString());
						w.WriteElementString("GP04", gp.GP04.ToString());
						w.WriteEndElement();
					}
					w.WriteEndElement();
					w.WriteEndElement();
				}
				w.WriteEndElement();

				w.WriteEndElement();
			}
			return sw.ToString();
		}
	}

	/// <summary>
	/// Tabulka poznámek dokladu (QSPV).
	/// </summary>
	public class QSPVTable
	{
		public readonly List<QSPVRow> Rows = new List<QSPVRow>();

		public QSPVRow this[int index] { get { return Rows[index]; } }

		public QSPVRow Add(string qspv01, string qspv01lng, string qspv02)
		{
			QSPVRow r = new QSPVRow();
			r.QSPV01 = qspv01;
			r.QSPV01LNG = qspv01lng;
			r.QSPV02 = qspv02;
			Rows.Add(r);
			return r;
		}
	}

	/// <summary>
	/// Řádek poznámky: text QSPV01 v jazyce QSPV01LNG a QSPV02.
	/// </summary>
	public class QSPVRow
	{
		public string QSPV01;
		public string QSPV01LNG;
		public string QSPV02;
	}

	/// <summary>
	/// Položka dokladu: G02 kód zboží, G04 popis zboží, G06 hmotnost brutto, G08 procento DPH,
	/// G08N, G18N částka, GP balení.
	/// </summary>
	public class G
	{
		public string G02;
		public string G04;
		public DesetinneCislo G06;
		public DesetinneCislo G08;
		public DesetinneCislo G08N;
		public VelkeCislo G18N;
		public List<GP> GP = new List<GP>();
	}

	/// <summary>
	/// Balení položky: značky, druh obalu, počet nákladových kusů a počet obalů.
	/// </summary>
	public class GP
	{
		public readonly string GP01;
		public readonly string GP02;
		public readonly CeleCislo GP03;
		public readonly CeleCislo GP04;

		public GP(string gp01, string gp02, CeleCislo gp03, CeleCislo gp04)
		{
			GP01 = gp01;
			GP02 = gp02;
			GP03 = gp03;
			GP04 = gp04;
		}
	}
}
