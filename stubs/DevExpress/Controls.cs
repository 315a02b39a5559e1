// Stand-in for DevExpress.XtraEditors.Controls (editor buttons, their events, look-up columns, item lists).
using System;
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, Simple, Flat }

	public enum ButtonPredefines { Ellipsis, Combo, Delete }

	public class EditorButtonImageOptions
	{
	}

	/// <summary>A button inside a ButtonEdit.</summary>
	public class EditorButton
	{
		internal readonly ButtonPredefines Druh;
		internal readonly string Popis;
		internal readonly int Šířka = -1;
		internal readonly bool Povolené = true, Viditelné = true;
		internal readonly string Nápověda;

		public EditorButton() : this(ButtonPredefines.Ellipsis) { }

		public EditorButton(ButtonPredefines kind) { Druh = kind; }

		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
			EditorButtonImageOptions imageOptions, KeyShortcut shortcut,
			SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered,
			SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled,
			string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
		{
			Druh = kind;
			Popis = caption;
			Šířka = width;
			Povolené = enabled;
			Viditelné = visible;
			Nápověda = toolTip;
		}

		/// <summary>The text shown on the button.</summary>
		internal string Nápis
		{
			get
			{
				if (!string.IsNullOrEmpty(Popis)) return Popis;
				switch (Druh)
				{
					case ButtonPredefines.Combo: return "\u25BC";
					case ButtonPredefines.Delete: return "X";
					default: return "...";
				}
			}
		}
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	/// <summary>
	/// Carries no data in this stub, unlike DevExpress, whose version exposes the pressed button as
	/// its Button property.
	/// </summary>
	public class ButtonPressedEventArgs : EventArgs
	{
	}

	/// <summary>Collection that tells its owner about every change.</summary>
	public class ZměnovaKolekce<T> : Collection<T>
	{
		internal event EventHandler Změněno;

		public void AddRange(T[] položky)
		{
			foreach (T položka in položky) Items.Add(položka);
			OnZměněno();
		}

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnZměněno(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnZměněno(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); OnZměněno(); }
		protected override void ClearItems() { base.ClearItems(); OnZměněno(); }

		void OnZměněno() { if (Změněno != null) Změněno(this, EventArgs.Empty); }
	}

	public class EditorButtonCollection : ZměnovaKolekce<EditorButton>
	{
	}

	public class ComboBoxItemCollection : ZměnovaKolekce<object>
	{
	}

	/// <summary>A column of a look-up editor's drop-down list.</summary>
	public class LookUpColumnInfo
	{
		internal readonly string Pole, Popis;
		internal readonly int Šířka;
		internal readonly bool Viditelný;

		/// <summary>
		/// Only the field name, caption, width and visibility are kept; the format, alignment, sort
		/// order and allowSort arguments are ignored, whereas DevExpress keeps them as column
		/// properties.
		/// </summary>
		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
			bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort)
		{
			Pole = fieldName;
			Popis = caption;
			Šířka = width;
			Viditelný = visible;
		}
	}

	public class LookUpColumnInfoCollection : ZměnovaKolekce<LookUpColumnInfo>
	{
	}
}
