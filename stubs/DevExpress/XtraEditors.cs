// Stand-in for DevExpress.XtraEditors (form, message box, panels, labels, buttons), written on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, Vertical }

	public enum ImageLocation { Default, MiddleLeft, BottomRight }

	/// <summary>Icon settings of an XtraForm; the icon is the form's own.</summary>
	public class FormIconOptions
	{
		readonly Form formulář;

		internal FormIconOptions(Form formulář) { this.formulář = formulář; }

		public Icon Icon { get { return formulář.Icon; } set { formulář.Icon = value; } }
	}

	public class XtraForm : Form
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		/// <summary>
		/// The look and feel is held but never read here, so no skin is painted, unlike a
		/// DevExpress form.
		/// </summary>
		readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		readonly FormIconOptions iconOptions;

		public XtraForm()
		{
			iconOptions = new FormIconOptions(this);
			appearance.Changed += delegate { appearance.ApplyTo(this); };
		}

		public AppearanceObject Appearance { get { return appearance; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public FormIconOptions IconOptions { get { return iconOptions; } }
	}

	/// <summary>Message box with the DevExpress call shapes.</summary>
	public static class XtraMessageBox
	{
		/// <summary>
		/// Each overload passes straight to the WinForms MessageBox, so the dialog is the system
		/// one and not the skinned DevExpress dialog.
		/// </summary>
		public static DialogResult Show(string text)
		{
			return MessageBox.Show(text);
		}

		public static DialogResult Show(string text, string caption)
		{
			return MessageBox.Show(text, caption);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		BorderStyles borderStyle;

		public PanelControl()
		{
			appearance.Changed += delegate { appearance.ApplyTo(this); };
		}

		public AppearanceObject Appearance { get { return appearance; } }

		public new BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		readonly AppearanceObject appearance = new AppearanceObject();

		public GroupControl()
		{
			appearance.Changed += delegate { appearance.ApplyTo(this); };
		}

		public AppearanceObject Appearance { get { return appearance; } }

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class XtraScrollableControl : Panel
	{
		public XtraScrollableControl()
		{
			AutoScroll = true;
		}
	}

	public class SplitterControl : Splitter
	{
		readonly AppearanceObject appearance = new AppearanceObject();

		public SplitterControl()
		{
			appearance.Changed += delegate { appearance.ApplyTo(this); };
		}

		public AppearanceObject Appearance { get { return appearance; } }
	}

	/// <summary>Label that sizes itself to its text (or only in height, AutoSizeMode.Vertical).</summary>
	public class LabelControl : Label
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		LabelAutoSizeMode autoSizeMode;
		bool allowHtmlString;

		public LabelControl()
		{
			AutoSize = true;
			appearance.Changed += delegate { PoužijVzhled(); };
		}

		public AppearanceObject Appearance { get { return appearance; } }

		public LabelAutoSizeMode AutoSizeMode
		{
			get { return autoSizeMode; }
			set
			{
				autoSizeMode = value;
				AutoSize = value == LabelAutoSizeMode.Default;
				UpravVýšku();
			}
		}

		/// <summary>Text may hold &lt;b&gt;...&lt;/b&gt; tags; they are not shown.</summary>
		public bool AllowHtmlString
		{
			get { return allowHtmlString; }
			set { allowHtmlString = value; UpravVýšku(); Invalidate(); }
		}

		bool Zalamovat
		{
			get { return !(appearance.Options.UseTextOptions && appearance.TextOptions.WordWrap == WordWrap.NoWrap); }
		}

		string ZobrazenýText
		{
			get { return allowHtmlString ? Regex.Replace(Text ?? "", "<[^>]*>", "") : Text; }
		}

		void PoužijVzhled()
		{
			appearance.ApplyTo(this);
			if (appearance.Options.UseTextOptions)
			{
				TextAlign = appearance.TextOptions.ToContentAlignment(ContentAlignment.TopLeft);
			}
			UpravVýšku();
			Invalidate();
		}

		TextFormatFlags Formát
		{
			get
			{
				TextFormatFlags f = TextFormatFlags.NoPrefix;
				if (Zalamovat && autoSizeMode == LabelAutoSizeMode.Vertical) f |= TextFormatFlags.WordBreak;
				ContentAlignment a = TextAlign;
				if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f |= TextFormatFlags.HorizontalCenter;
				if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Right;
				if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) f |= TextFormatFlags.VerticalCenter;
				if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Bottom;
				return f;
			}
		}

		/// <summary>With AutoSizeMode.Vertical the width stays and the height follows the text.</summary>
		void UpravVýšku()
		{
			if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
			Size s = TextRenderer.MeasureText(ZobrazenýText, Font, new Size(Width, int.MaxValue), Formát);
			if (s.Height > 0 && s.Height != Height) Height = s.Height;
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			if (allowHtmlString && autoSizeMode == LabelAutoSizeMode.Default)
			{
				return TextRenderer.MeasureText(ZobrazenýText, Font) + Padding.Size;
			}
			return base.GetPreferredSize(proposedSize);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			UpravVýšku();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			UpravVýšku();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			UpravVýšku();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!allowHtmlString && autoSizeMode == LabelAutoSizeMode.Default)
			{
				base.OnPaint(e);
				return;
			}
			Color barva = Enabled ? ForeColor : SystemColors.GrayText;
			TextRenderer.DrawText(e.Graphics, ZobrazenýText, Font, ClientRectangle, barva, Formát);
		}
	}

	public class SimpleButtonImageOptions
	{
		readonly Button tlačítko;
		ImageLocation location;

		internal SimpleButtonImageOptions(Button tlačítko) { this.tlačítko = tlačítko; }

		public Image Image
		{
			get { return tlačítko.Image; }
			set { tlačítko.Image = value; }
		}

		public ImageLocation Location
		{
			get { return location; }
			set
			{
				location = value;
				if (value == ImageLocation.MiddleLeft)
				{
					tlačítko.ImageAlign = ContentAlignment.MiddleLeft;
					tlačítko.TextImageRelation = TextImageRelation.ImageBeforeText;
				}
				else if (value == ImageLocation.BottomRight)
				{
					tlačítko.ImageAlign = ContentAlignment.BottomRight;
					tlačítko.TextImageRelation = TextImageRelation.Overlay;
				}
			}
		}
	}

	public class SimpleButton : Button
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		readonly SimpleButtonImageOptions imageOptions;
		BorderStyles buttonStyle;

		public SimpleButton()
		{
			imageOptions = new SimpleButtonImageOptions(this);
			appearance.Changed += delegate { appearance.ApplyTo(this); };
		}

		public AppearanceObject Appearance { get { return appearance; } }
		public SimpleButtonImageOptions ImageOptions { get { return imageOptions; } }

		public BorderStyles ButtonStyle
		{
			get { return buttonStyle; }
			set
			{
				buttonStyle = value;
				FlatStyle = value == BorderStyles.Flat ? FlatStyle.Flat : FlatStyle.Standard;
			}
		}

		/// <summary>
		/// The tooltip is only stored and never shown, whereas a DevExpress SimpleButton displays
		/// it as a hint on hover.
		/// </summary>
		public string ToolTip { get; set; }

		bool stisknuto;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left) { stisknuto = true; Invalidate(); }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			stisknuto = false;
			Invalidate();
		}

		/// <summary>
		/// A button lower than its text with the border (the usual 20 pixels) is drawn here, because the
		/// WinForms painter under Mono leaves out a text that does not fit.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (ClientSize.Height - 8 >= Font.Height)
			{
				base.OnPaint(e);
				return;
			}
			Rectangle r = ClientRectangle;
			if (FlatStyle == FlatStyle.Flat)
			{
				using (Brush b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, r);
				ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			}
			else
			{
				ControlPaint.DrawButton(e.Graphics, r, stisknuto ? ButtonState.Pushed : ButtonState.Normal);
			}
			Rectangle text = r;
			if (Image != null)
			{
				int y = r.Y + (r.Height - Image.Height) / 2;
				e.Graphics.DrawImage(Image, r.X + 3, y, Image.Width, Image.Height);
				text = new Rectangle(r.X + Image.Width + 5, r.Y, Math.Max(0, r.Width - Image.Width - 5), r.Height);
			}
			if (stisknuto) text.Offset(1, 1);
			TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine);
			if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(r, -3, -3));
		}
	}
}
