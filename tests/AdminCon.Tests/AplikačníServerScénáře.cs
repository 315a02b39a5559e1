/*
 * Drives the administration console through application-server scenarios. Each public method takes
 * a running frmMain, performs console actions, waits on its timers and labels, and returns a text
 * summary of what the console showed. Akce wraps an action with a Pomocník.PřiDialogu handler that
 * records the first line of each message box and answers Yes. Login and user dialogs are instead
 * handed to a caller-supplied delegate. Přihlas builds a login on Akce, Přihlášení reads the login
 * labels and the user-management group, and ČekejNa pumps the message loop so timers can change
 * the state being waited for.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	/// <summary>Scénáře úloh aplikačního serveru; běží v podprocesu konzole (Program) a vracejí, co konzole ukázala.</summary>
	static class AplikačníServerScénáře
	{
		/// <summary>Nechá běžet časovače konzole, dokud neplatí podmínka (nejvýš 15 s).</summary>
		static void ČekejNa(Func<bool> podmínka)
		{
			// If the condition never holds, the loop still ends after 15 s, and the caller records
			// whatever the labels show at that point.
			DateTime konec = DateTime.Now.AddSeconds(15);
			while (!podmínka() && DateTime.Now < konec)
			{
				// DoEvents lets the console's timers and posted calls run on this thread; without
				// it the awaited label could not change, and the 20 ms sleep keeps the loop from
				// spinning.
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		static string Text(frmMain konzole, string pole)
		{
			return Pomocník.Pole<Control>(konzole, pole).Text;
		}

		/// <summary>
		/// Provede akci a vrátí první řádky hlášení, která při ní konzole ukázala (potvrdí je Ano/OK); přihlašovací
		/// dialog a dialog uživatele předá obsluze.
		/// </summary>
		static string Akce(frmMain konzole, frmMain.Akce akce, Action<Form> dialog = null)
		{
			List<string> hlášení = new List<string>();
			using (Pomocník.PřiDialogu(konzole, okno =>
			{
				if (okno is FormLogin || okno is frmEditUser)
				{
					// Až po skončení obsluhy časovače: hlášení, která dialog otevře, obslouží další tiky.
					okno.BeginInvoke(new Action(() => dialog(okno)));
					return;
				}
				// Message boxes are read through their private field msgbox_text by reflection;
				// only the trimmed first line is kept, so long messages compare as one short line.
				FieldInfo text = okno.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				hlášení.Add(((string)text.GetValue(okno)).Split('\n')[0].Trim());
				// Answering Yes closes the box and confirms questions such as the delete
				// confirmation, so the action goes on.
				okno.DialogResult = DialogResult.Yes;
			}))
			{
				konzole.ProveďAkci(akce);
			}
			// Messages are joined with "/", so a restart yields "…zastaven./…spuštěn."; with no
			// message the result is empty, which SpustitRestartovatZastavit treats as a successful
			// login.
			return string.Join("/", hlášení);
		}

		/// <summary>Přihlásí se přes FormLogin; nepřijme-li server údaje, dialog zavře Storno.</summary>
		static string Přihlas(frmMain konzole, string login, string heslo)
		{
			return Akce(konzole, frmMain.Akce.PřihlásitSe, okno =>
			{
				FormLogin dialog = (FormLogin)okno;
				dialog.txtLogin.Text = login;
				dialog.txtHeslo.Text = heslo;
				dialog.btnOK.PerformClick();
				// After OK, DoEvents lets the dialog close; if it is still visible the credentials
				// were not accepted, and Storno closes it so the action can finish.
				Application.DoEvents();
				if (dialog.Visible)
					dialog.btnStorno.PerformClick();
			});
		}

		/// <summary>Text přihlášení, jméno a zda je vidět skupina Správa uživatelů.</summary>
		static string Přihlášení(frmMain konzole)
		{
			NavBarGroup správa = null;
			foreach (NavBarGroup g in Pomocník.Pole<NavBarControl>(konzole, "sbcMain").Groups)
				if (g.Caption == "Správa uživatelů") správa = g;
			// Example result: "Přihlášen administrátor;Administrátor;True"; the last part is False
			// when the group is missing or hidden.
			return Text(konzole, "lblAS_Přihlášení") + ";" + Text(konzole, "lblAS_Jméno") + ";" + (správa != null && správa.Visible);
		}

		/// <summary>Stav a tlačítka podle serveru, automatické odhlášení; Spustit, Restartovat, přihlášení, Zastavit.</summary>
		public static string SpustitRestartovatZastavit(frmMain konzole)
		{
			Func<string> stav = () => Text(konzole, "lblAS_Stav") + ";" + Pomocník.Pole<Control>(konzole, "btnAS_Spustit").Enabled + ";"
				+ Pomocník.Pole<Control>(konzole, "btnAS_Zastavit").Enabled + ";" + Pomocník.Pole<Control>(konzole, "btnAS_Restartovat").Enabled;
			List<string> výsledek = new List<string>();
			ČekejNa(() => Text(konzole, "lblAS_Stav") == "Zastaven");
			výsledek.Add(stav());
			výsledek.Add(Akce(konzole, frmMain.Akce.Spustit));
			ČekejNa(() => Text(konzole, "lblAS_Stav") == "Spuštěn");
			výsledek.Add(stav());
			výsledek.Add(Akce(konzole, frmMain.Akce.Restartovat));
			ČekejNa(() => Text(konzole, "lblAS_Stav") == "Spuštěn");
			výsledek.Add(stav());
			// The login is repeated until it shows no message and AppServer is set, or until the
			// 15 s limit runs out.
			ČekejNa(() => Přihlas(konzole, "admin", "admin") == "" && konzole.AppServer != null);
			výsledek.Add(Přihlášení(konzole));
			výsledek.Add(Akce(konzole, frmMain.Akce.Zastavit));
			ČekejNa(() => Text(konzole, "lblAS_Stav") == "Zastaven");
			výsledek.Add(stav() + ";" + Přihlášení(konzole));
			return string.Join("\n", výsledek);
		}

		/// <summary>Přihlášení administrátora, chvíle běhu (keep-alive), odhlášení.</summary>
		public static string PřihlášeníAOdhlášení(frmMain konzole)
		{
			string hlášení = Přihlas(konzole, "admin", "admin");
			// The second part tells whether the login started the keep-alive timer.
			string přihlášen = Přihlášení(konzole) + ";" + Pomocník.Pole<Timer>(konzole, "timer_UdržováníAppServeru").Enabled;
			DateTime konec = DateTime.Now.AddSeconds(2);
			// A time condition here just pumps events for 2 s, so keep-alive ticks can run before
			// the labels are read.
			ČekejNa(() => DateTime.Now > konec);
			string poChvíli = Text(konzole, "lblAS_Přihlášení") + ";" + Text(konzole, "lblAS_Stav");
			konzole.ProveďAkci(frmMain.Akce.OdhlásitSe);
			return hlášení + "\n" + přihlášen + "\n" + poChvíli + "\n" + Přihlášení(konzole);
		}

		/// <summary>Přihlášení uživatelů, které připravil test (chybné heslo, bez práva přihlášení, jen přihlášení, zadavatel).</summary>
		public static string OdmítnutíPřihlášení(frmMain konzole)
		{
			List<string> výsledek = new List<string>();
			foreach (string[] údaje in new[] { new[] { "admin", "spatne" }, new[] { "bezprava", "h" }, new[] { "jenprihlaseni", "h" }, new[] { "zadavatel", "h" } })
			{
				string hlášení = Přihlas(konzole, údaje[0], údaje[1]);
				výsledek.Add(hlášení + ";" + Přihlášení(konzole) + ";" + (konzole.AppServer != null));
				// Logging out after each attempt makes the next attempt start from the logged-out
				// state.
				konzole.ProveďAkci(frmMain.Akce.OdhlásitSe);
			}
			return string.Join("\n", výsledek);
		}

		static IEnumerable<CheckEdit> Zaškrtávátka(Control rodič)
		{
			foreach (Control c in rodič.Controls)
			{
				if (c is CheckEdit) yield return (CheckEdit)c;
				// Recursing into every child control finds check boxes nested in containers, not
				// only the direct children.
				foreach (CheckEdit d in Zaškrtávátka(c)) yield return d;
			}
		}

		/// <summary>
		/// Seznam, Přidat (nejprve s prázdným jménem, pak se všemi právy), přihlášení nového uživatele, Upravit beze
		/// změny (práva se vrátí tatáž), odmítnuté smazání sebe sama a smazání nového uživatele.
		/// </summary>
		public static string SprávaUživatelů(frmMain konzole)
		{
			List<string> výsledek = new List<string>();
			Přihlas(konzole, "admin", "admin");
			NavBarControl panel = Pomocník.Pole<NavBarControl>(konzole, "sbcMain");
			foreach (NavBarGroup g in panel.Groups)
				if (g.Caption == "Správa uživatelů") panel.ActiveGroup = g;
			Application.DoEvents();
			ListView seznam = Pomocník.Pole<ListView>(konzole, "lvUživatelé");
			Func<string> řádky = () =>
			{
				List<string> r = new List<string>();
				foreach (ListViewItem i in seznam.Items) r.Add(i.Text + "," + i.SubItems[1].Text + "," + i.SubItems[2].Text);
				return string.Join("|", r);
			};
			List<string> pokusy = new List<string>();
			výsledek.Add(Akce(konzole, frmMain.Akce.Přidat, okno =>
			{
				frmEditUser dialog = (frmEditUser)okno;
				dialog.ediLogin.Text = "bartos";
				dialog.ediHeslo.Text = "tajne";
				dialog.ediPracoviste.Text = "Brno";
				dialog.btnOK.PerformClick();
				// The first OK is pressed with an empty name; this records whether the dialog
				// stayed open and the error shown on the name editor.
				pokusy.Add(dialog.Visible + ":" + dialog.errorProvider.GetError(dialog.ediJmeno));
				dialog.ediJmeno.Text = "Bartoš Petr";
				// Ticking every box gives the new user all rights before the second OK saves it.
				foreach (CheckEdit c in Zaškrtávátka(dialog)) c.Checked = true;
				dialog.btnOK.PerformClick();
			}));
			výsledek.Add(string.Join(",", pokusy));
			// Index 1 is the new user, since the list is expected to hold the Administrátor row
			// first.
			seznam.Items[1].Selected = seznam.Items[1].Focused = true;
			Application.DoEvents();
			výsledek.Add(řádky() + ";" + Pomocník.Pole<Control>(konzole, "lblOAdministrátor").ForeColor.Name);
			// A separate channel login checks that the new user's password was stored.
			výsledek.Add("přihlášení bartos: " + (AppServerKanál.Připoj(Adresa()).Login("bartos", "tajne") != null));

			Uživatel před = konzole.AppServer.NačtiUživatele("bartos");
			int zaškrtnuto = 0;
			Akce(konzole, frmMain.Akce.Upravit, okno =>
			{
				// Counts the boxes ticked as loaded for the existing user; OK then saves without
				// changes, so the rights compared next should match.
				foreach (CheckEdit c in Zaškrtávátka(okno)) if (c.Checked) zaškrtnuto++;
				((frmEditUser)okno).btnOK.PerformClick();
			});
			výsledek.Add("práva beze změny: " + (před.Oprávnění == konzole.AppServer.NačtiUživatele("bartos").Oprávnění) + ", zaškrtnuto " + zaškrtnuto);

			// Row 0 is the logged-in administrator, whose deletion the console refuses; row 1 is
			// then deleted, with its confirmation answered Yes by Akce.
			seznam.Items[0].Selected = seznam.Items[0].Focused = true;
			výsledek.Add(Akce(konzole, frmMain.Akce.Odstranit));
			seznam.Items[1].Selected = seznam.Items[1].Focused = true;
			výsledek.Add(Akce(konzole, frmMain.Akce.Odstranit));
			výsledek.Add(řádky());
			return string.Join("\n", výsledek);
		}

		/// <summary>Adresa serveru z POSTLINE.exe.config ve složce konzole.</summary>
		static string Adresa()
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(System.IO.Path.Combine(Server98Proces.SložkaTestů, "POSTLINE.exe.config"));
			// Returns the value attribute of the appSettings entry with key AppServerURL.
			return ((System.Xml.XmlElement)doc.SelectSingleNode("/configuration/appSettings/add[@key='AppServerURL']")).GetAttribute("value");
		}
	}
}
