// Stand-in for DevExpress.XtraGrid (DevExpress WinForms is not served here): a GridControl showing its GridView over a DataGridView bound to the DataSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl
    {
        private object dataSource;
        private GridView mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing,
                BackgroundColor = SystemColors.Window,
            };
            Grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Controls.Add(Grid);
        }

        /// <summary>The Windows Forms grid that shows the main view.</summary>
        public DataGridView Grid { get; }

        public GridView MainView
        {
            get
            {
                if (mainView == null) MainView = new GridView();
                return mainView;
            }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                MainView.OnDataSourceChanged();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool FixedWidth { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        private bool visible = true;
        private int width = 75;
        private string caption = "";

        public GridColumn() { }

        public string FieldName { get; set; } = "";
        public string Name { get; set; } = "";
        public GridView View { get; internal set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        /// <summary>The Windows Forms column that shows it, once its view is on a grid.</summary>
        internal DataGridViewColumn GridViewColumn { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; if (GridViewColumn != null) GridViewColumn.HeaderText = GetCaption(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (GridViewColumn != null) GridViewColumn.Visible = value; }
        }

        public int Width
        {
            get { return GridViewColumn != null ? GridViewColumn.Width : width; }
            set { width = value; if (GridViewColumn != null) GridViewColumn.Width = value; }
        }

        public string GetCaption()
        {
            return string.IsNullOrEmpty(caption) ? FieldName : caption;
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        public int Count { get { return columns.Count; } }
        public GridColumn this[int index] { get { return columns[index]; } }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return columns.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(column);
            return column;
        }

        public void Add(GridColumn column)
        {
            column.View = view;
            columns.Add(column);
            view.OnColumnsChanged();
        }

        public void Clear()
        {
            columns.Clear();
            view.OnColumnsChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }

    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        private readonly GridView view;
        private bool editable = true;
        internal GridOptionsBehavior(GridView view) { this.view = view; }

        public bool Editable
        {
            get { return editable; }
            set { editable = value; if (view.GridControl != null) view.GridControl.Grid.ReadOnly = !value; }
        }
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    /// <summary>The table view of a GridControl: its columns and rows are those of the DataGridView it drives.</summary>
    public class GridView
    {
        private GridControl gridControl;
        private object dataSource;
        private int columnPanelRowHeight = -1;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior(this);
        }

        public string Name { get; set; } = "";
        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; }

        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler EndSorting;

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                value.Grid.ColumnWidthChanged += (s, e) => ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(Columns.FirstOrDefault(c => c.GridViewColumn == e.Column)));
                value.Grid.Sorted += (s, e) => EndSorting?.Invoke(this, EventArgs.Empty);
                value.Grid.ReadOnly = !OptionsBehavior.Editable;
                OnColumnsChanged();
            }
        }

        /// <summary>The rows shown: the grid control's data source, or the one given to a view that is on no grid.</summary>
        public object DataSource
        {
            get { return gridControl != null ? gridControl.DataSource : dataSource; }
            set { if (gridControl != null) gridControl.DataSource = value; else { dataSource = value; OnDataSourceChanged(); } }
        }

        public List<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.GridViewColumn != null ? c.GridViewColumn.DisplayIndex : 0).ToList(); }
        }

        /// <summary>The height of the column headers; -1 leaves it to the grid.</summary>
        public int ColumnPanelRowHeight
        {
            get { return columnPanelRowHeight; }
            set
            {
                columnPanelRowHeight = value;
                if (gridControl != null && value > 0) gridControl.Grid.ColumnHeadersHeight = Math.Max(value, 4);
            }
        }

        public BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        /// <summary>Columns follow the data source's columns when the view has none of its own.</summary>
        internal void OnDataSourceChanged()
        {
            var table = DataSource as DataTable;
            if (Columns.Count == 0 && table != null)
            {
                foreach (DataColumn dataColumn in table.Columns) Columns.AddField(dataColumn.ColumnName);
            }
            if (gridControl != null) gridControl.Grid.DataSource = DataSource;
        }

        internal void OnColumnsChanged()
        {
            if (gridControl == null) return;
            var grid = gridControl.Grid;
            foreach (var column in Columns)
            {
                if (column.GridViewColumn != null && grid.Columns.Contains(column.GridViewColumn)) continue;
                int width = column.Width;
                column.GridViewColumn = new DataGridViewTextBoxColumn { DataPropertyName = column.FieldName, Name = column.FieldName, HeaderText = column.GetCaption(), Visible = column.Visible, Width = width };
                grid.Columns.Add(column.GridViewColumn);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseViewInfo
    {
    }
}
