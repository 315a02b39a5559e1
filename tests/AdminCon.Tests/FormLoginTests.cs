/*
 * Opens the login dialog modally and drives it from its Shown handler. The handler fills both
 * fields, focuses each one to read its selection length, then clicks Storno, so the captured
 * values are checked only after ShowDialog returns.
 */
using System.Windows.Forms;
using Xunit;
using ZallaDor.Ncts.Klient;

namespace AdminCon.Tests
{
	public class FormLoginTests
	{
		/// <summary>Vstup do pole označí celý jeho obsah, heslo se maskuje a Storno ukončí dialog s Cancel.</summary>
		[Fact]
		public void Přihlášení_OznačíObsahMaskujeHesloAStornoVracíCancel()
		{
			Pomocník.NaVlákněSTA(() =>
			{
				using (FormLogin dialog = new FormLogin())
				{
					// The -1 start values make the asserts fail if the Shown handler never ran.
					int označenoLogin = -1, označenoHeslo = -1;
					dialog.Shown += delegate
					{
						dialog.txtLogin.Text = "admin";
						dialog.txtHeslo.Text = "tajne";
						dialog.ActiveControl = dialog.txtHeslo;
						označenoHeslo = dialog.txtHeslo.SelectionLength;
						dialog.ActiveControl = dialog.txtLogin;
						označenoLogin = dialog.txtLogin.SelectionLength;
						dialog.btnStorno.PerformClick();
					};

					Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
					Assert.Equal(5, označenoLogin);
					Assert.Equal(5, označenoHeslo);
					Assert.Equal('*', dialog.txtHeslo.PasswordChar);
				}
			});
		}
	}
}
