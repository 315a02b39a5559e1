// Stand-in for DevExpress.XtraEditors.Repository (editor settings shared by an editor or a grid column).
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Settings of an editor; raises Změněno so that the editor owning them applies them.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		internal event EventHandler Změněno;

		public string Name { get; set; }

		public void BeginInit() { }
		public void EndInit() { OnZměněno(); }

		internal void OnZměněno() { if (Změněno != null) Změněno(this, EventArgs.Empty); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		char passwordChar;
		bool useSystemPasswordChar;

		public RepositoryItemTextEdit()
		{
			appearance.Changed += delegate { OnZměněno(); };
		}

		public AppearanceObject Appearance { get { return appearance; } }
		public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnZměněno(); } }
		public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnZměněno(); } }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		readonly EditorButtonCollection buttons = new EditorButtonCollection();
		bool readOnly;

		public RepositoryItemButtonEdit()
		{
			buttons.Změněno += delegate { OnZměněno(); };
		}

		public event ButtonPressedEventHandler ButtonClick;

		public EditorButtonCollection Buttons { get { return buttons; } }
		/// <summary>
		/// AllowNullInput and AutoHeight are only stored here; DevExpress uses AllowNullInput to
		/// let the user clear the value to null and AutoHeight to size the editor to its font.
		/// </summary>
		public DefaultBoolean AllowNullInput { get; set; }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnZměněno(); } }
		public bool AutoHeight { get; set; }

		/// <summary>Raises ButtonClick with the editor (a ButtonEdit) as sender.</summary>
		internal void VyvolejButtonClick(ButtonEdit editor, ButtonPressedEventArgs e)
		{
			if (ButtonClick != null) ButtonClick(editor, e);
		}
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

		public RepositoryItemComboBox()
		{
			items.Změněno += delegate { OnZměněno(); };
		}

		public ComboBoxItemCollection Items { get { return items; } }
	}

	public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

		/// <summary>
		/// The grid in this stub uses only DataSource, ValueMember, DisplayMember and ReadOnly, so
		/// Columns and NullText change nothing, unlike DevExpress, which shows these columns in the
		/// drop-down and NullText for an empty value.
		/// </summary>
		public LookUpColumnInfoCollection Columns { get { return columns; } }
		public object DataSource { get; set; }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public string NullText { get; set; }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		string caption = "";

		public RepositoryItemCheckEdit()
		{
			appearance.Changed += delegate { OnZměněno(); };
		}

		public AppearanceObject Appearance { get { return appearance; } }
		public string Caption { get { return caption; } set { caption = value; OnZměněno(); } }
		public DefaultBoolean AllowHtmlDraw { get; set; }
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		int maximum = 100;

		public int Maximum { get { return maximum; } set { maximum = value; OnZměněno(); } }
	}
}
