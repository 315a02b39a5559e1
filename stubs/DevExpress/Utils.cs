// Stand-in for DevExpress.Utils and DevExpress.Data (appearance settings, shared enums), written on System.Windows.Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Center }
	public enum VertAlignment { Default, Top, Center }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum DefaultBoolean { Default, True }
	public enum ToolTipAnchor { Default }
	public enum FormatType { None }

	/// <summary>Which values of an AppearanceObject its control takes over.</summary>
	public class AppearanceOptions
	{
		internal event EventHandler Changed;
		bool useBackColor, useForeColor, useFont, useTextOptions;

		public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; OnChanged(); } }
		public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; OnChanged(); } }
		public bool UseFont { get { return useFont; } set { useFont = value; OnChanged(); } }
		public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; OnChanged(); } }

		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class TextOptions
	{
		internal event EventHandler Changed;
		HorzAlignment hAlignment;
		VertAlignment vAlignment;
		WordWrap wordWrap;

		public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; OnChanged(); } }
		public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; OnChanged(); } }
		public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }

		/// <summary>The alignment as a WinForms ContentAlignment; Default keeps the part of the given one.</summary>
		internal ContentAlignment ToContentAlignment(ContentAlignment výchozí)
		{
			int index = 0;
			while ((1 << index) != (int)výchozí) index++;
			int h = index % 4, v = index / 4;
			if (hAlignment == HorzAlignment.Center) h = 1;
			if (vAlignment == VertAlignment.Top) v = 0;
			else if (vAlignment == VertAlignment.Center) v = 1;
			return (ContentAlignment)(1 << (v * 4 + h));
		}

		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	/// <summary>Colours and font of a control; a control applies the values whose Options.Use... is set.</summary>
	public class AppearanceObject
	{
		/// <summary>Raised whenever a value or an option changes.</summary>
		public event EventHandler Changed;

		Color backColor = Color.Empty, foreColor = Color.Empty;
		Font font;
		readonly AppearanceOptions options = new AppearanceOptions();
		readonly TextOptions textOptions = new TextOptions();

		public AppearanceObject()
		{
			options.Changed += delegate { OnChanged(); };
			textOptions.Changed += delegate { OnChanged(); };
		}

		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		public Font Font { get { return font; } set { font = value; OnChanged(); } }
		public AppearanceOptions Options { get { return options; } }
		public TextOptions TextOptions { get { return textOptions; } }

		/// <summary>Sets the used colours and font on the control.</summary>
		internal void ApplyTo(Control control)
		{
			if (options.UseBackColor && !backColor.IsEmpty)
			{
				// Only some controls accept a transparent background.
				try { control.BackColor = backColor; } catch (ArgumentException) { }
			}
			if (options.UseForeColor && !foreColor.IsEmpty) control.ForeColor = foreColor;
			if (options.UseFont && font != null) control.Font = font;
		}

		void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
	}

	public class SerializableAppearanceObject : AppearanceObject
	{
	}

	public class KeyShortcut
	{
		public KeyShortcut(Keys key) { Key = key; }

		public Keys Key { get; private set; }
	}
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None }
}
