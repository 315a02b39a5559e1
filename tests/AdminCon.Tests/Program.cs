using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	/// <summary>
	/// Podproces testu A1. Konzole hledá AppServer.exe.config a POSTLINE.exe.config vedle spuštěného programu,
	/// proto ji test neotevírá v hostiteli testů, ale v tomto programu ve výstupní složce testů.
	/// Vypíše titulek, viditelné skupiny postranního panelu a aktivní skupinu.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Console.OutputEncoding = new UTF8Encoding(false);
			using (frmMain konzole = new frmMain())
			{
				konzole.Show();
				Application.DoEvents();

				NavBarControl panel = Pomocník.Pole<NavBarControl>(konzole, "sbcMain");
				Console.WriteLine(konzole.Text);
				Console.WriteLine(string.Join("|", panel.Groups.Cast<NavBarGroup>().Where(g => g.Visible).Select(g => g.Caption)));
				Console.WriteLine(panel.ActiveGroup.Caption);
				konzole.Close();
			}
		}
	}
}
