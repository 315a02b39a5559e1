using System.Data;
using System.IO;
using System.Xml;

namespace ZallaDor.Ncts.Common
{
	/// <summary>
	/// Databáze přihlášeného spojení: převody tabulek do XML a zpět (soubory nastavení na aplikačním serveru).
	/// </summary>
	public class Databáze
	{
		/// <summary>
		/// Tabulka jako XML datové sady "NewDataSet" i se schématem (typy sloupců se zachovají),
		/// bez XML hlavičky, takže text začíná přímo "&lt;NewDataSet&gt;".
		/// </summary>
		public string ConvertDataTableToXML(DataTable tabulka)
		{
			DataSet ds = new DataSet("NewDataSet");
			ds.Tables.Add(tabulka.Copy());

			StringWriter sw = new StringWriter();
			XmlWriterSettings nastavení = new XmlWriterSettings();
			nastavení.OmitXmlDeclaration = true;
			nastavení.Indent = true;
			using (XmlWriter xw = XmlWriter.Create(sw, nastavení))
			{
				ds.WriteXml(xw, XmlWriteMode.WriteSchema);
			}
			return sw.ToString();
		}

		/// <summary>
		/// První tabulka datové sady zapsané v XML (opak ConvertDataTableToXML).
		/// </summary>
		public DataTable ConvertXMLToDataTable(string xml)
		{
			DataSet ds = new DataSet();
			ds.ReadXml(new StringReader(xml));
			return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
		}
	}
}
