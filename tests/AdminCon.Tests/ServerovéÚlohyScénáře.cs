using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	/// <summary>Scénáře serverových úloh konzole; běží v podprocesu konzole (Program) proti běžícímu Server98.</summary>
	static class ServerovéÚlohyScénáře
	{
		/// <summary>Text hlášení: titulek a text okna zprávy (MessageBoxForm pod Mono drží text v msgbox_text).</summary>
		internal static string Hlášení(Form okno)
		{
			FieldInfo text = okno.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return (okno.Text + ": " + (text == null ? "" : text.GetValue(okno))).Replace("\r", "").Replace("\n", " ");
		}

		static IEnumerable<Control> Prvky(Control kořen)
		{
			foreach (Control c in kořen.Controls)
			{
				yield return c;
				foreach (Control d in Prvky(c))
					yield return d;
			}
		}

		/// <summary>Označí v mřížce formuláře první řádek, jako by na něj uživatel klepl.</summary>
		internal static void OznačPrvníŘádek(Form okno)
		{
			DataGridView mřížka = Prvky(okno).OfType<DataGridView>().First();
			mřížka.CurrentCell = mřížka.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		}

		/// <summary>Přihlásí administrátora přes FormLogin (Akce.PřihlásitSe).</summary>
		static void Přihlas(frmMain konzole)
		{
			using (Pomocník.PřiDialogu(konzole, okno =>
			{
				FormLogin dialog = (FormLogin)okno;
				dialog.txtLogin.Text = "admin";
				dialog.txtHeslo.Text = "admin";
				dialog.btnOK.PerformClick();
			}))
			{
				konzole.ProveďAkci(frmMain.Akce.PřihlásitSe);
			}
		}

		/// <summary>Provede akci; hlášení potvrdí (Ano/OK) a zapíše, ostatní okna předá obsluze.</summary>
		static List<string> Proveď(frmMain konzole, Action akce, Action<Form> obsluha = null)
		{
			List<string> hlášení = new List<string>();
			using (Pomocník.PřiDialogu(konzole, okno =>
			{
				if (okno.GetType().Name == "MessageBoxForm")
				{
					hlášení.Add(Hlášení(okno));
					okno.DialogResult = Hlášení(okno).Contains("Opravdu") || Hlášení(okno).Contains("bude nastavení uloženo") ? DialogResult.Yes : DialogResult.OK;
				}
				else if (obsluha != null)
					obsluha(okno);
			}))
			{
				akce();
			}
			return hlášení;
		}

		/// <summary>Ve výběru souboru (OpenFileDialog pod Mono) zapíše cestu a potvrdí ji.</summary>
		static void VyberSoubor(Form okno, string soubor)
		{
			Prvky(okno).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = soubor;
			Prvky(okno).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
		}

		/// <summary>Položka filtru *.txt, Orazit čekající, pak neplatná vstupní složka.</summary>
		public static string Razítka(frmMain konzole)
		{
			Přihlas(konzole);
			Proveď(konzole, () => konzole.ProveďAkci(frmMain.Akce.TSZobrazFiltr), okno =>
			{
				DataTable filtr = Pomocník.Pole<DataTable>(okno, "dtFiltr");
				filtr.Rows.Add(1, "*.txt", "text");
				Pomocník.Pole<Button>(okno, "simpleButton_OK").PerformClick();
			});
			string počet = Pomocník.Pole<Control>(konzole, "lblTS_FilterItemsCount").Text;
			List<string> hlášení = Proveď(konzole, () => konzole.ProveďAkci(frmMain.Akce.Orazit));
			Pomocník.Pole<Control>(konzole, "buttonEdit_TS_A_Input").Text = "/neexistuje/vstup";
			hlášení.AddRange(Proveď(konzole, () => konzole.ProveďAkci(frmMain.Akce.Orazit)));
			return počet + "\n" + string.Join("\n", hlášení);
		}

		/// <summary>Správa databáze - Import adresáře ze souboru v proměnné prostředí IMPORT.</summary>
		public static string ImportAdresáře(frmMain konzole)
		{
			return Import(konzole, frmMain.Akce.SDImportAdresáře);
		}

		/// <summary>Správa databáze - Import dokladů ze souboru v proměnné prostředí IMPORT.</summary>
		public static string ImportDokladů(frmMain konzole)
		{
			return Import(konzole, frmMain.Akce.SDImportDokladu);
		}

		static string Import(frmMain konzole, frmMain.Akce akce)
		{
			Přihlas(konzole);
			return string.Join("\n", Proveď(konzole, () => konzole.ProveďAkci(akce), okno =>
			{
				if (!(okno is DevExpress.XtraEditors.XtraForm))
					VyberSoubor(okno, Environment.GetEnvironmentVariable("IMPORT"));
			}));
		}

		/// <summary>Nastavení SMTP (port v proměnné SMTP) a řádek notifikací, testovací e-mail, uložení.</summary>
		public static string Notifikace(frmMain konzole)
		{
			Přihlas(konzole);
			return string.Join("\n", Proveď(konzole, () => konzole.ProveďAkci(frmMain.Akce.NastavitEmailNotifikace), okno =>
			{
				Pomocník.Pole<Control>(okno, "teSMTPServer").Text = "127.0.0.1:" + Environment.GetEnvironmentVariable("SMTP");
				Pomocník.Pole<Control>(okno, "teOdesilatel").Text = "konzole@example.com";
				Pomocník.Pole<Control>(okno, "teJmeno").Text = "notif";
				Pomocník.Pole<Control>(okno, "teHeslo").Text = "heslo";
				Pomocník.Pole<DataTable>(okno, "dtNotification").Rows.Add("IE029;IE060", 99, "celnik@example.com", "admin");
				// Hlášení testovacího e-mailu obslouží časovač PřiDialogu, až tato obsluha skončí (pod Mono se netiká vnořeně).
				okno.BeginInvoke((Action)delegate
				{
					OznačPrvníŘádek(okno);
					Pomocník.Pole<Button>(okno, "btTestSend").PerformClick();
					Pomocník.Pole<Button>(okno, "btOK").PerformClick();
				});
			}));
		}

		/// <summary>Obnova referencí za posledních 7 dní.</summary>
		public static string ObnovaReferencí(frmMain konzole)
		{
			Přihlas(konzole);
			return string.Join("\n", Proveď(konzole, () => konzole.ProveďAkci(frmMain.Akce.ASObnovitReference), okno =>
			{
				Pomocník.Pole<DevExpress.XtraEditors.DateEdit>(okno, "deDateFrom").DateTime = DateTime.Today.AddDays(-7);
				Pomocník.Pole<Button>(okno, "simpleButton_OK").PerformClick();
			}));
		}

		/// <summary>Soubor - Odeslat logovací soubor dvakrát po sobě, odeslání z formuláře MAPI.</summary>
		public static string LogovacíSoubor(frmMain konzole)
		{
			Přihlas(konzole);
			for (int i = 0; i < 2; i++)
			{
				Proveď(konzole, () => Pomocník.Volej(konzole, "menuItem_OdeslatLogovacíSoubor_Click", konzole, EventArgs.Empty), okno =>
				{
					Prvky(okno).OfType<TextBox>().First().Text = "podpora@example.com";
					Prvky(okno).OfType<Button>().First(b => b.Text == "Odeslat").PerformClick();
				});
			}
			return "";
		}

		/// <summary>Akce ZkomprimovatSoubor s chybějícím souborem mezi dvěma čitelnými; vrátí položky archivu.</summary>
		public static string Zkomprimuj(frmMain konzole)
		{
			konzole.ProveďAkci(frmMain.Akce.ZkomprimovatSoubor, "test.zip", "POSTLINE.exe.config", "neexistuje.txt", "AppServer.exe.config");
			using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile("test.zip"))
				return string.Join(";", zip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(e => e.Name + "=" + e.Size));
		}
	}
}
