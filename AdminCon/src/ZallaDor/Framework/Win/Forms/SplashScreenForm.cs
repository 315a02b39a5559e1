/*
 * Borderless splash window drawn by hand, working in one of two modes. In modal mode it is shown
 * as a dialog, closes on any key or click, and disposes itself. Otherwise it is shown modelessly,
 * and a 100 ms timer polls the open forms, closing the splash once another visible form is active
 * or focused. The timer also hooks each form's Activated event to catch an activation between
 * ticks. Text passed to DisplayMessage is painted only after ShowMessage. Closing stops the timer
 * and removes the handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZallaDor.Framework.Win.Forms
{
	/// <summary>
	/// Úvodní okno bez rámečku uprostřed obrazovky: ikona, název ve dvou barvách, verze a zpráva.
	/// </summary>
	public class SplashScreenForm : Form, ISplashScreen
	{
		private static readonly Color barvaČást1 = Color.FromArgb(0, 51, 128);
		private static readonly Color barvaČást2 = Color.FromArgb(230, 120, 0);

		private readonly SplashScreenInfo info;
		private string zpráva = "";
		private bool zprávaZobrazena;
		private Timer timerHlavníOkno;

		public static ISplashScreen CreateSplashScreen(SplashScreenInfo info)
		{
			return new SplashScreenForm(info);
		}

		private SplashScreenForm(SplashScreenInfo info)
		{
			this.info = info;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(420, 200);
			BackColor = Color.White;
			// Only the modal splash gets a taskbar entry, because it blocks until the user
			// dismisses it.
			ShowInTaskbar = info.Mode == SplashScreenMode.Modal;
			Text = info.ApplicationNamePart1 + info.ApplicationNamePart2;
			if (info.Icon != null)
				Icon = info.Icon;
			DoubleBuffered = true;

			if (info.Mode == SplashScreenMode.Modal)
			{
				KeyPreview = true;
				KeyDown += delegate { Close(); };
				MouseClick += delegate { Close(); };
			}
		}

		public void DisplayMessage(string zpráva)
		{
			// Null becomes empty, so the paint check can compare against "".
			this.zpráva = zpráva ?? "";
			Invalidate();
		}

		public void ShowMessage()
		{
			zprávaZobrazena = true;
			Invalidate();
		}

		void ISplashScreen.Show()
		{
			if (info.Mode == SplashScreenMode.Modal)
			{
				ShowDialog();
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here after the dialog returns.
				Dispose();
				return;
			}
			Show();
			// Refresh paints right away instead of waiting for queued paint messages.
			Refresh();
			// Okno se zavře samo, jakmile se aktivuje jiné okno aplikace (hlavní okno konzole).
			timerHlavníOkno = new Timer();
			timerHlavníOkno.Interval = 100;
			timerHlavníOkno.Tick += timerHlavníOkno_Tick;
			timerHlavníOkno.Start();
		}

		void ISplashScreen.Hide()
		{
			// Hide can be reached from both the timer and the Activated handler. After the first
			// Close has disposed the modeless form, later calls return here.
			if (IsDisposed)
				return;
			Hide();
			Close();
		}

		private void timerHlavníOkno_Tick(object sender, EventArgs e)
		{
			foreach (Form okno in Application.OpenForms)
			{
				// The splash itself is skipped. Any other form that is visible and active, or
				// holds focus, closes the splash.
				if (okno != this && okno.Visible && (okno == Form.ActiveForm || okno.ContainsFocus))
				{
					((ISplashScreen)this).Hide();
					return;
				}
				// Removing the handler before adding it keeps exactly one subscription per form,
				// even though every tick repeats this step.
				if (okno != this)
				{
					okno.Activated -= HlavníOkno_Activated;
					okno.Activated += HlavníOkno_Activated;
				}
			}
		}

		private void HlavníOkno_Activated(object sender, EventArgs e)
		{
			((Form)sender).Activated -= HlavníOkno_Activated;
			((ISplashScreen)this).Hide();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (timerHlavníOkno != null)
			{
				timerHlavníOkno.Dispose();
				timerHlavníOkno = null;
			}
			// Handlers are removed from every open form, so no form keeps a reference to the
			// closed splash.
			foreach (Form okno in Application.OpenForms)
				okno.Activated -= HlavníOkno_Activated;
			base.OnFormClosed(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.DrawRectangle(Pens.Gray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			using (SolidBrush pruh = new SolidBrush(barvaČást1))
				g.FillRectangle(pruh, 1, 1, ClientSize.Width - 2, 6);

			// The text column starts at 24 px. When the icon is drawn at 24 to 88 px, the text
			// moves to 104 px, leaving a 16 px gap.
			int x = 24;
			if (info.Icon != null)
			{
				g.DrawIcon(info.Icon, new Rectangle(24, 40, 64, 64));
				x = 104;
			}

			using (Font fontNázev = new Font(FontFamily.GenericSansSerif, 30f, FontStyle.Bold))
			{
				string část1 = info.ApplicationNamePart1 ?? "";
				string část2 = info.ApplicationNamePart2 ?? "";
				TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
				// The first part is measured with the same flags used to draw it, so the second
				// part starts exactly where the first ends. NoPadding removes any gap between the
				// two colours.
				int šířka1 = TextRenderer.MeasureText(g, část1, fontNázev, Size.Empty, flags).Width;
				TextRenderer.DrawText(g, část1, fontNázev, new Point(x, 40), barvaČást1, flags);
				TextRenderer.DrawText(g, část2, fontNázev, new Point(x + šířka1, 40), barvaČást2, flags);
			}
			if (info.Version != null)
				TextRenderer.DrawText(g, "verze " + info.Version.ToString(), Font, new Point(x + 2, 92), Color.DimGray);
			// The message is drawn in a 30 px strip at y 150, inset 24 px on each side, and ends
			// with an ellipsis when it is too long.
			if (zprávaZobrazena && zpráva != "")
				TextRenderer.DrawText(g, zpráva, Font, new Rectangle(24, 150, ClientSize.Width - 48, 30), Color.Black, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}
}
