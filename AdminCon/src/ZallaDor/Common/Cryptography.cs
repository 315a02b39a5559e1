/*
 * Lets the user pick a certificate from one system store. The store is opened read-only only long
 * enough to copy its certificates, optionally keeping only those valid now. A list dialog is then
 * built in code on each call, with the certificate stored in each row's Tag. The selected
 * certificate is returned, or null on cancel. GetCertificateName gives the subject distinguished
 * name as the key for finding the certificate again.
 */
using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ZallaDor.Common
{
	/// <summary>
	/// Práce s certifikáty v systémových úložištích.
	/// </summary>
	public static class Cryptography
	{
		/// <summary>
		/// Nabídne certifikáty úložiště v dialogu a vrátí vybraný; null při zrušení.
		/// </summary>
		/// <param name="jenPlatné">nabízet jen certifikáty, které jsou nyní v době platnosti</param>
		public static X509Certificate2 SelectCertificate(StoreName úložiště, StoreLocation umístění, string titulek, string zpráva, bool jenPlatné)
		{
			X509Store store = new X509Store(úložiště, umístění);
			X509Certificate2Collection certifikáty;
			store.Open(OpenFlags.ReadOnly);
			try
			{
				// kopie: obsah úložiště po jeho zavření nemusí zůstat k dispozici
				certifikáty = new X509Certificate2Collection(store.Certificates);
				if (jenPlatné)
				{
					// FindByTimeValid with DateTime.Now keeps certificates whose validity period
					// covers the current moment. Passing false means the chain is not verified, so
					// untrusted but current certificates remain.
					certifikáty = certifikáty.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
				}
			}
			finally
			{
				store.Close();
			}

			using (Form dialog = new Form())
			{
				dialog.Text = titulek;
				dialog.ClientSize = new Size(560, 320);
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.MinimizeBox = false;
				dialog.MaximizeBox = false;
				dialog.ShowInTaskbar = false;

				Label popis = new Label();
				popis.Text = zpráva;
				popis.Dock = DockStyle.Top;
				popis.Height = 32;
				popis.Padding = new Padding(6);

				ListView seznam = new ListView();
				seznam.View = View.Details;
				seznam.FullRowSelect = true;
				seznam.MultiSelect = false;
				seznam.HideSelection = false;
				seznam.Dock = DockStyle.Fill;
				seznam.Columns.Add("Vystaveno pro", 200);
				seznam.Columns.Add("Vystavitel", 200);
				seznam.Columns.Add("Platnost do", 120);
				foreach (X509Certificate2 c in certifikáty)
				{
					ListViewItem položka = new ListViewItem(new string[] {
						c.GetNameInfo(X509NameType.SimpleName, false),
						c.GetNameInfo(X509NameType.SimpleName, true),
						c.NotAfter.ToShortDateString() });
					// The certificate itself rides in Tag, so the selection maps straight back to
					// it without searching.
					položka.Tag = c;
					seznam.Items.Add(položka);
				}

				Panel tlačítka = new Panel();
				tlačítka.Dock = DockStyle.Bottom;
				tlačítka.Height = 40;
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				// OK stays disabled until a row is selected, so Enter with no selection does
				// nothing.
				ok.Enabled = false;
				ok.SetBounds(360, 8, 90, 24);
				Button storno = new Button();
				storno.Text = "Storno";
				storno.DialogResult = DialogResult.Cancel;
				storno.SetBounds(460, 8, 90, 24);
				tlačítka.Controls.Add(ok);
				tlačítka.Controls.Add(storno);

				seznam.SelectedIndexChanged += delegate { ok.Enabled = seznam.SelectedItems.Count > 0; };
				seznam.DoubleClick += delegate
				{
					if (seznam.SelectedItems.Count > 0)
					{
						dialog.DialogResult = DialogResult.OK;
					}
				};

				// Docking is laid out from the last added control backwards. The label (Top) and
				// the button panel (Bottom) claim their edges first, and the list fills the
				// remaining space.
				dialog.Controls.Add(seznam);
				dialog.Controls.Add(tlačítka);
				dialog.Controls.Add(popis);
				dialog.AcceptButton = ok;
				dialog.CancelButton = storno;

				// A closed or cancelled dialog, or an OK without a selected row, gives null.
				if (dialog.ShowDialog() != DialogResult.OK || seznam.SelectedItems.Count == 0)
				{
					return null;
				}
				return (X509Certificate2)seznam.SelectedItems[0].Tag;
			}
		}

		/// <summary>
		/// Jednoznačný název certifikátu: rozlišující jméno subjektu (podle něj se certifikát
		/// v úložišti dohledá, X509FindType.FindBySubjectDistinguishedName).
		/// </summary>
		public static string GetCertificateName(X509Certificate2 certifikát)
		{
			return certifikát.Subject;
		}
	}
}
