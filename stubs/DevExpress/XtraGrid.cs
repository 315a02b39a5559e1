// Stand-in for DevExpress.XtraGrid (GridControl with a GridView), written on a hosted DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class ControlNavigator
	{
		public Padding Margin { get; set; }
	}

	public class RepositoryItemCollection : ZměnovaKolekce<RepositoryItem>
	{
	}

	public class ViewRepositoryCollection : ZměnovaKolekce<BaseView>
	{
	}

	/// <summary>Shows the rows of DataSource/DataMember in a DataGridView, with the columns of its MainView.</summary>
	public class GridControl : UserControl, ISupportInitialize
	{
		internal readonly DataGridView Mřížka = new DataGridView();

		/// <summary>The new item row: a click adds an empty record and starts editing it.</summary>
		readonly Label novýŘádek = new Label();
		readonly ControlNavigator embeddedNavigator = new ControlNavigator();
		readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
		readonly ViewRepositoryCollection viewCollection = new ViewRepositoryCollection();
		object dataSource;
		string dataMember = "";
		BaseView mainView;
		int inicializace;

		/// <summary>The narrowest column a DataGridView allows.</summary>
		const int NejmenšíŠířkaSloupce = 2;

		/// <summary>Grid column of each DataGridView column; for a button column, the column it belongs to.</summary>
		readonly Dictionary<DataGridViewColumn, GridColumn> sloupce = new Dictionary<DataGridViewColumn, GridColumn>();
		readonly HashSet<DataGridViewColumn> tlačítkovéSloupce = new HashSet<DataGridViewColumn>();

		public GridControl()
		{
			Mřížka.Dock = DockStyle.Fill;
			Mřížka.AutoGenerateColumns = false;
			Mřížka.AllowUserToAddRows = false;
			Mřížka.RowHeadersWidth = 24;
			Mřížka.BackgroundColor = System.Drawing.SystemColors.Window;
			Mřížka.CellContentClick += Mřížka_CellContentClick;
			Mřížka.EditingControlShowing += Mřížka_EditingControlShowing;
			Mřížka.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			novýŘádek.Text = "Klepnutím sem přidáte nový řádek";
			novýŘádek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			novýŘádek.BorderStyle = BorderStyle.FixedSingle;
			novýŘádek.BackColor = System.Drawing.SystemColors.Window;
			novýŘádek.Cursor = Cursors.Hand;
			novýŘádek.ForeColor = System.Drawing.SystemColors.GrayText;
			novýŘádek.Height = 22;
			novýŘádek.Dock = DockStyle.Bottom;
			novýŘádek.Visible = false;
			novýŘádek.Click += delegate { PřidejŘádek(); };
			Controls.Add(Mřížka);
			Controls.Add(novýŘádek);
		}

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Obnov(); }
		}

		public string DataMember
		{
			get { return dataMember; }
			set { dataMember = value ?? ""; Obnov(); }
		}

		public BaseView MainView
		{
			get { return mainView; }
			set { mainView = value; Obnov(); }
		}

		public ControlNavigator EmbeddedNavigator { get { return embeddedNavigator; } }
		public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
		public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }
		/// <summary>
		/// UseEmbeddedNavigator is only stored and no navigator is drawn, whereas DevExpress shows
		/// a record navigator under the grid when it is true.
		/// </summary>
		public bool UseEmbeddedNavigator { get; set; }

		public void BeginInit() { inicializace++; }

		public void EndInit()
		{
			if (inicializace > 0) inicializace--;
			Obnov();
		}

		/// <summary>Builds the DataGridView's binding and columns from the data source and the main view.</summary>
		internal void Obnov()
		{
			if (inicializace > 0) return;
			GridView pohled = mainView as GridView;
			Mřížka.Columns.Clear();
			sloupce.Clear();
			// NewItemRowPosition has no Top value here, and the new item row is a label under the
			// grid that adds a blank record on click, whereas in DevExpress it is a grid row the
			// user types into directly.
			tlačítkovéSloupce.Clear();
			Mřížka.DataSource = null;
			if (pohled != null)
			{
				foreach (GridColumn gc in pohled.Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex))
				{
					PřidejSloupec(gc);
				}
				novýŘádek.Visible = pohled.OptionsView.NewItemRowPosition != NewItemRowPosition.None;
			}
			Mřížka.DataMember = dataMember;
			Mřížka.DataSource = dataSource;
		}

		void PřidejSloupec(GridColumn gc)
		{
			DataGridViewColumn sloupec;
			RepositoryItemLookUpEdit lookUp = gc.ColumnEdit as RepositoryItemLookUpEdit;
			RepositoryItemButtonEdit buttonEdit = gc.ColumnEdit as RepositoryItemButtonEdit;
			if (lookUp != null)
			{
				DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
				combo.DataSource = lookUp.DataSource;
				combo.ValueMember = lookUp.ValueMember;
				combo.DisplayMember = lookUp.DisplayMember;
				combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
				combo.FlatStyle = FlatStyle.Flat;
				combo.ReadOnly = lookUp.ReadOnly;
				sloupec = combo;
			}
			else
			{
				sloupec = new DataGridViewTextBoxColumn();
				if (buttonEdit != null) sloupec.ReadOnly = buttonEdit.ReadOnly;
			}
			sloupec.Name = gc.Name;
			sloupec.HeaderText = gc.Caption;
			sloupec.DataPropertyName = gc.FieldName;
			if (gc.MinWidth > NejmenšíŠířkaSloupce) sloupec.MinimumWidth = gc.MinWidth;
			if (gc.Width > 0) sloupec.Width = Math.Max(gc.Width, sloupec.MinimumWidth);
			Mřížka.Columns.Add(sloupec);
			sloupce[sloupec] = gc;

			if (buttonEdit != null && lookUp == null)
			{
				// The editor's buttons: one narrow button column right after the text.
				foreach (EditorButton eb in buttonEdit.Buttons)
				{
					DataGridViewButtonColumn tlačítko = new DataGridViewButtonColumn();
					tlačítko.HeaderText = "";
					tlačítko.Text = eb.Nápis;
					tlačítko.UseColumnTextForButtonValue = true;
					tlačítko.Width = eb.Šířka > 0 ? eb.Šířka : 24;
					tlačítko.Resizable = DataGridViewTriState.False;
					Mřížka.Columns.Add(tlačítko);
					sloupce[tlačítko] = gc;
					tlačítkovéSloupce.Add(tlačítko);
				}
			}
		}

		/// <summary>Adds an empty record to the bound table and starts editing its first cell.</summary>
		void PřidejŘádek()
		{
			if (dataSource == null || Mřížka.ColumnCount == 0) return;
			Mřížka.EndEdit();
			CurrencyManager správce = (CurrencyManager)BindingContext[dataSource, dataMember];
			správce.EndCurrentEdit();
			DataView pohled = správce.List as DataView;
			if (pohled == null) return;
			pohled.Table.Rows.Add(pohled.Table.NewRow());
			if (Mřížka.Rows.Count == 0) return;
			Mřížka.Focus();
			Mřížka.CurrentCell = Mřížka.Rows[Mřížka.Rows.Count - 1].Cells[0];
			Mřížka.BeginEdit(true);
		}

		/// <summary>
		/// A button of a ButtonEdit column raises the repository item's ButtonClick with a ButtonEdit holding
		/// the cell value; the editor's value afterwards goes back to the cell.
		/// </summary>
		void Mřížka_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			DataGridViewColumn sloupec = Mřížka.Columns[e.ColumnIndex];
			if (!tlačítkovéSloupce.Contains(sloupec)) return;
			GridColumn gc = sloupce[sloupec];
			RepositoryItemButtonEdit položka = (RepositoryItemButtonEdit)gc.ColumnEdit;
			DataGridViewColumn textový = sloupce.First(p => p.Value == gc && !tlačítkovéSloupce.Contains(p.Key)).Key;

			Mřížka.EndEdit();
			DataGridViewRow řádek = Mřížka.Rows[e.RowIndex];
			object hodnota = řádek.Cells[textový.Index].Value;
			using (ButtonEdit editor = new ButtonEdit())
			{
				editor.EditValue = hodnota == DBNull.Value ? null : hodnota;
				položka.VyvolejButtonClick(editor, new ButtonPressedEventArgs());
				object nová = editor.EditValue ?? DBNull.Value;
				if (Equals(nová, hodnota ?? DBNull.Value)) return;

				DataRowView data = řádek.DataBoundItem as DataRowView;
				if (data == null) return;
				data[gc.FieldName] = nová;
				data.EndEdit();
				Mřížka.InvalidateRow(e.RowIndex);
			}
		}

		/// <summary>A look-up editor opens on the cell's value.</summary>
		void Mřížka_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			ComboBox combo = e.Control as ComboBox;
			if (combo == null || Mřížka.CurrentCell == null) return;
			object hodnota = Mřížka.CurrentCell.Value;
			if (hodnota == null || hodnota == DBNull.Value) combo.SelectedIndex = -1;
			else if (!string.IsNullOrEmpty(combo.ValueMember)) combo.SelectedValue = hodnota;
		}

		/// <summary>Leaving the grid posts the edited cell and row to the data source.</summary>
		protected override void OnLeave(EventArgs e)
		{
			Mřížka.EndEdit();
			if (dataSource != null && BindingContext != null)
			{
				BindingContext[Mřížka.DataSource, Mřížka.DataMember].EndCurrentEdit();
			}
			base.OnLeave(e);
		}

		/// <summary>Handle of the focused row: its index, or -1.</summary>
		internal int FokusovanýŘádek
		{
			get { return Mřížka.CurrentRow == null ? -1 : Mřížka.CurrentRow.Index; }
		}

		internal DataRow ŘádekDat(int handle)
		{
			if (handle < 0 || handle >= Mřížka.Rows.Count) return null;
			DataRowView pohled = Mřížka.Rows[handle].DataBoundItem as DataRowView;
			return pohled == null ? null : pohled.Row;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView : Component, ISupportInitialize
	{
		public string Name { get; set; }

		public virtual void BeginInit() { }
		public virtual void EndInit() { }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum NewItemRowPosition { None, Bottom }

	public class GridOptionsView
	{
		public NewItemRowPosition NewItemRowPosition { get; set; }
		/// <summary>
		/// ShowAutoFilterRow and ShowGroupPanel are never read, so no filter row or group panel
		/// appears, whereas DevExpress shows them when they are true.
		/// </summary>
		public bool ShowAutoFilterRow { get; set; }
		public bool ShowGroupPanel { get; set; }
	}

	public class GridView : BaseView
	{
		readonly GridColumnCollection columns = new GridColumnCollection();
		readonly GridOptionsView optionsView = new GridOptionsView();

		public GridColumnCollection Columns { get { return columns; } }
		public GridOptionsView OptionsView { get { return optionsView; } }
		public GridControl GridControl { get; set; }
		public int DetailHeight { get; set; }
		public int FixedLineWidth { get; set; }

		public int FocusedRowHandle
		{
			// With no focused row this returns -1, whereas DevExpress returns
			// GridControl.InvalidRowHandle and uses negative handles for group rows, so a handle
			// here is simply the DataGridView row index.
			get { return GridControl == null ? -1 : GridControl.FokusovanýŘádek; }
		}

		/// <summary>The data row shown at the row handle, or null.</summary>
		public DataRow GetDataRow(int rowHandle)
		{
			return GridControl == null ? null : GridControl.ŘádekDat(rowHandle);
		}

		public override void EndInit()
		{
			if (GridControl != null && GridControl.MainView == this) GridControl.Obnov();
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn
	{
		public GridColumn()
		{
			VisibleIndex = -1;
		}

		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public int MinWidth { get; set; }
		public int Width { get; set; }
		/// <summary>
		/// Visible and VisibleIndex are independent here, so a column is shown only when both
		/// Visible is true and VisibleIndex is 0 or more, whereas in DevExpress setting Visible to
		/// true also gives the column a VisibleIndex.
		/// </summary>
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; }
	}

	public class GridColumnCollection : ZměnovaKolekce<GridColumn>
	{
	}
}
