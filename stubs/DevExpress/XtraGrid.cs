// Stand-in for the DevExpress grid (not served here): a GridControl showing its DataSource's rows
// through its main GridView, on a read-only DataGridView. When the view has no columns, it builds
// them from the browsable properties of the rows' own type (the type of the first row).
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;

        /// <summary>
        /// Cells never accept edits here, unlike DevExpress, whose grid views are editable by
        /// default.
        /// </summary>
        internal DataGridView Table { get; } = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoGenerateColumns = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
        };

        public GridControl()
        {
            Controls.Add(Table);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get { return _mainView; }
            set { _mainView = value; if (value != null) value.GridControl = this; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource is IBindingList oldList)
                    oldList.ListChanged -= DataSource_ListChanged;
                _dataSource = value;
                if (_dataSource is IBindingList newList)
                    newList.ListChanged += DataSource_ListChanged;
                RefreshDataSource();
            }
        }

        /// <summary>The rows the data source holds now.</summary>
        internal List<object> GetDataRows()
        {
            return (_dataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
        }

        public void RefreshDataSource()
        {
            (MainView as GridView)?.RefreshData();
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshDataSource();
        }

        public void BeginInit() { }
        public void EndInit() { RefreshDataSource(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual GridControl GridControl { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        private List<object> _rows = new List<object>();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridColumnCollection Columns { get; }

        /// <summary>The number of rows shown.</summary>
        public int RowCount { get { return GridControl?.Table.Rows.Count ?? 0; } }

        /// <summary>The handle (index in the data source) of the row shown at the given place, in the current sort order.</summary>
        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            // A visible index outside the shown rows throws here, unlike DevExpress, which returns
            // GridControl.InvalidRowHandle.
            return (int)GridControl.Table.Rows[rowVisibleIndex].Tag;
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : null;
        }

        /// <summary>Reloads the rows from the data source, building the columns first when there are none.</summary>
        internal void RefreshData()
        {
            if (GridControl == null)
                return;
            var table = GridControl.Table;
            _rows = GridControl.GetDataRows();
            if (Columns.Count == 0 && _rows.Count > 0)
            {
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(_rows[0]))
                    if (p.IsBrowsable)
                        Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName });
            }
            table.Rows.Clear();
            foreach (var column in Columns.Where(c => !table.Columns.Contains(c.FieldName)))
                table.Columns.Add(new DataGridViewTextBoxColumn { Name = column.FieldName, HeaderText = column.Caption, SortMode = DataGridViewColumnSortMode.Automatic });
            for (int i = 0; i < _rows.Count; i++)
            {
                var properties = TypeDescriptor.GetProperties(_rows[i]);
                var row = new DataGridViewRow { Tag = i };
                row.CreateCells(table, Columns.Select(c => properties[c.FieldName]?.GetValue(_rows[i])).ToArray());
                table.Rows.Add(row);
            }
        }

        internal void ClearTableColumns()
        {
            GridControl?.Table.Rows.Clear();
            GridControl?.Table.Columns.Clear();
        }
    }

    public class GridOptionsView
    {
        /// <summary>
        /// Nothing reads this, so no group panel is shown, unlike DevExpress, which shows one while
        /// it is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view)
        {
            _view = view;
        }

        public new void Clear()
        {
            base.Clear();
            _view.ClearTableColumns();
        }
    }
}
