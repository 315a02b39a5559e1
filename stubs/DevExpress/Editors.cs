// Stand-in for the DevExpress.XtraEditors editors (TextEdit, ButtonEdit, ComboBoxEdit, CheckEdit, ProgressBarControl, DateEdit).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>Text box whose EditValue follows its text.</summary>
	public class TextEdit : TextBox
	{
		readonly RepositoryItemTextEdit properties;
		object editValue = "";
		bool nastavujeSeHodnota;

		public TextEdit()
		{
			properties = VytvořVlastnosti();
			properties.Změněno += delegate { PoužijVlastnosti(); };
		}

		internal virtual RepositoryItemTextEdit VytvořVlastnosti() { return new RepositoryItemTextEdit(); }

		public RepositoryItemTextEdit Properties { get { return properties; } }

		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value)) return;
				editValue = value;
				nastavujeSeHodnota = true;
				try { Text = value == null || value == DBNull.Value ? "" : value.ToString(); }
				finally { nastavujeSeHodnota = false; }
				OnEditValueChanged(EventArgs.Empty);
			}
		}

		protected virtual void OnEditValueChanged(EventArgs e)
		{
			if (EditValueChanged != null) EditValueChanged(this, e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!nastavujeSeHodnota && !Equals(editValue, Text))
			{
				editValue = Text;
				OnEditValueChanged(EventArgs.Empty);
			}
		}

		internal virtual void PoužijVlastnosti()
		{
			PasswordChar = properties.PasswordChar;
			UseSystemPasswordChar = properties.UseSystemPasswordChar;
			properties.Appearance.ApplyTo(this);
		}
	}

	/// <summary>Text box with buttons at its right edge; a button click raises ButtonClick.</summary>
	public class ButtonEdit : TextEdit
	{
		SimpleButton[] tlačítka = new SimpleButton[0];
		EditorButton[] zobrazená = new EditorButton[0];

		internal override RepositoryItemTextEdit VytvořVlastnosti() { return new RepositoryItemButtonEdit(); }

		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		public event ButtonPressedEventHandler ButtonClick
		{
			add { Properties.ButtonClick += value; }
			remove { Properties.ButtonClick -= value; }
		}

		/// <summary>Raises ButtonClick as a click on one of the buttons does.</summary>
		internal void StiskniTlačítko()
		{
			// The event arguments are built without a button here, whereas DevExpress sets
			// e.Button to the EditorButton that was pressed, so handlers cannot tell buttons
			// apart.
			Properties.VyvolejButtonClick(this, new ButtonPressedEventArgs());
		}

		internal override void PoužijVlastnosti()
		{
			base.PoužijVlastnosti();
			ReadOnly = Properties.ReadOnly;
			EditorButton[] nová = new EditorButton[Properties.Buttons.Count];
			Properties.Buttons.CopyTo(nová, 0);
			if (System.Linq.Enumerable.SequenceEqual(nová, zobrazená)) return;
			zobrazená = nová;
			foreach (SimpleButton b in tlačítka)
			{
				Controls.Remove(b);
				b.Dispose();
			}
			tlačítka = new SimpleButton[nová.Length];
			for (int i = 0; i < tlačítka.Length; i++)
			{
				EditorButton eb = nová[i];
				SimpleButton b = new SimpleButton();
				b.Text = eb.Nápis;
				b.Width = eb.Šířka > 0 ? eb.Šířka : 20;
				b.Dock = DockStyle.Right;
				b.Enabled = eb.Povolené;
				b.Visible = eb.Viditelné;
				b.TabStop = false;
				b.Cursor = Cursors.Default;
				b.Padding = Padding.Empty;
				b.Margin = Padding.Empty;
				b.Click += delegate { StiskniTlačítko(); };
				tlačítka[i] = b;
				Controls.Add(b);
			}
		}
	}

	public class ComboBoxEdit : ComboBox
	{
		readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();

		public ComboBoxEdit()
		{
			properties.Změněno += delegate
			{
				object[] položky = new object[Items.Count];
				Items.CopyTo(položky, 0);
				if (!System.Linq.Enumerable.SequenceEqual(položky, properties.Items))
				{
					object vybraná = SelectedItem;
					Items.Clear();
					foreach (object položka in properties.Items) Items.Add(položka);
					if (vybraná != null) SelectedItem = vybraná;
				}
				properties.Appearance.ApplyTo(this);
			};
		}

		public RepositoryItemComboBox Properties { get { return properties; } }
	}

	/// <summary>Check box; Properties.Caption is its text.</summary>
	public class CheckEdit : CheckBox
	{
		readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

		public CheckEdit()
		{
			properties.Změněno += delegate
			{
				Text = properties.Caption;
				properties.Appearance.ApplyTo(this);
			};
		}

		public RepositoryItemCheckEdit Properties { get { return properties; } }

		public object EditValue
		{
			get { return Checked; }
			set { Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); }
		}
	}

	public class ProgressBarControl : ProgressBar
	{
		readonly RepositoryItemProgressBar properties = new RepositoryItemProgressBar();

		public ProgressBarControl()
		{
			properties.Změněno += delegate
			{
				Maximum = properties.Maximum;
			};
		}

		public RepositoryItemProgressBar Properties { get { return properties; } }

		/// <summary>The bar's value, kept within Minimum..Maximum.</summary>
		public int Position
		{
			get { return Value; }
			set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
		}
	}

	public class DateEdit : DateTimePicker
	{
		/// <summary>
		/// A DateTimePicker always holds a date, so this editor can never be empty and has no
		/// EditValue, unlike the DevExpress DateEdit, whose EditValue may be null.
		/// </summary>
		public DateTime DateTime
		{
			get { return Value; }
			set { Value = value; }
		}
	}
}
