/*
 * Tests the private static configuration helpers of frmMain through reflection, against a
 * temporary file that holds three appSettings keys. xUnit builds a new instance for each test, so
 * each test gets its own file from the constructor, and Dispose deletes it. Volej picks a helper
 * by name and argument count, which is how the two overloads of PřečtiHodnotuVKonfiguračnímSouboru
 * are told apart.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	/// <summary>Čtení a zápis klíčů &lt;appSettings&gt; v konfiguračních souborech aplikačního serveru a klienta.</summary>
	public class KonfiguračníSouborTests : IDisposable
	{
		/// <summary>
		/// The GUID in the name keeps the files of separate instances apart.
		/// </summary>
		readonly string soubor = Path.Combine(Path.GetTempPath(), "AdminConTest_" + Guid.NewGuid().ToString("N") + ".config");

		public KonfiguračníSouborTests()
		{
			File.WriteAllText(soubor, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n" +
				"    <add key=\"DbUserId\" value=\"postline\" />\n    <add key=\"DbPassword\" value=\"xyz\" />\n    <add key=\"DirToVAN\" value=\"/tmp\" />\n" +
				"  </appSettings>\n</configuration>\n");
		}

		public void Dispose()
		{
			File.Delete(soubor);
		}

		static object Volej(string metoda, params object[] argumenty)
		{
			// Only the argument count separates overloads, so two overloads with the same count
			// would go to whichever one reflection lists first.
			foreach (MethodInfo m in typeof(frmMain).GetMethods(BindingFlags.NonPublic | BindingFlags.Static))
			{
				if (m.Name == metoda && m.GetParameters().Length == argumenty.Length)
				{
					// Unwrapping TargetInvocationException lets Assert.Throws see the helper's own
					// exception type, such as FileNotFoundException.
					try { return m.Invoke(null, argumenty); }
					catch (TargetInvocationException ex) { throw ex.InnerException; }
				}
			}
			throw new MissingMethodException(metoda);
		}

		[Fact]
		public void ChybějícíKlíč_JePrázdnýNeboNullSPříznakem()
		{
			Assert.Equal("postline", Volej("PřečtiHodnotuVKonfiguračnímSouboru", soubor, "DbUserId"));
			// A missing key reads as an empty string with two arguments, but as null when the
			// extra flag is true.
			Assert.Equal("", Volej("PřečtiHodnotuVKonfiguračnímSouboru", soubor, "DirDPH"));
			Assert.Null(Volej("PřečtiHodnotuVKonfiguračnímSouboru", soubor, "DirDPH", true));
		}

		[Fact]
		public void ChybějícíSoubor_ČteSeJakoBezKlíčeAZápisSelže()
		{
			string chybí = soubor + ".chybi";
			Assert.Equal("", Volej("PřečtiHodnotuVKonfiguračnímSouboru", chybí, "DbUserId"));
			Assert.Null(Volej("PřečtiHodnotuVKonfiguračnímSouboru", chybí, "DbUserId", true));
			Assert.Throws<FileNotFoundException>(() => Volej("ZapišHodnotuDoKonfiguračníhoSouboru", chybí, "DbUserId", "sa"));
			Assert.False(File.Exists(chybí));
		}

		[Fact]
		public void OdstraněnýKlíč_ChybíOstatníZůstanouAZápisJejZnovuPřidá()
		{
			// DbPasswordEncrypted is not in the file, so the delete has to accept keys that are
			// absent.
			Volej("VymažKlíčeZKonfiguračníhoSouboru", soubor, new[] { "DbUserId", "DbPassword", "DbPasswordEncrypted" });

			Assert.Null(Volej("PřečtiHodnotuVKonfiguračnímSouboru", soubor, "DbUserId", true));
			Assert.Null(Volej("PřečtiHodnotuVKonfiguračnímSouboru", soubor, "DbPassword", true));
			Assert.Equal("/tmp", Volej("PřečtiHodnotuVKonfiguračnímSouboru", soubor, "DirToVAN"));

			Volej("ZapišHodnotuDoKonfiguračníhoSouboru", soubor, "DbUserId", "sa");
			Assert.Equal("sa", Volej("PřečtiHodnotuVKonfiguračnímSouboru", soubor, "DbUserId", true));
		}
	}
}
