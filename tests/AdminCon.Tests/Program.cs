using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	/// <summary>
	/// Podproces testů konzole. Konzole hledá AppServer.exe.config a POSTLINE.exe.config vedle spuštěného programu,
	/// proto ji testy neotevírají v hostiteli testů, ale v tomto programu ve výstupní složce testů.
	/// Bez argumentu vypíše titulek, viditelné skupiny postranního panelu a aktivní skupinu;
	/// s argumentem "Třída.Metoda" zavolá statickou metodu scénáře s otevřenou konzolí a vypíše, co vrátí.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Console.OutputEncoding = new UTF8Encoding(false);
			using (frmMain konzole = new frmMain())
			{
				konzole.Show();
				Application.DoEvents();

				if (args.Length > 0)
				{
					string[] název = args[0].Split('.');
					MethodInfo scénář = typeof(Program).Assembly.GetType("AdminCon.Tests." + název[0]).GetMethod(název[1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
					Console.WriteLine(scénář.Invoke(null, new object[] { konzole }));
				}
				else
				{
					NavBarControl panel = Pomocník.Pole<NavBarControl>(konzole, "sbcMain");
					Console.WriteLine(konzole.Text);
					Console.WriteLine(string.Join("|", panel.Groups.Cast<NavBarGroup>().Where(g => g.Visible).Select(g => g.Caption)));
					Console.WriteLine(panel.ActiveGroup.Caption);
				}
				konzole.Close();
			}
		}
	}
}
