// Stand-in for DevExpress.XtraGrid (DevExpress WinForms is not served here): a GridControl showing its GridView over a DataGridView bound to the DataSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl
    {
        public const int InvalidRowHandle = int.MinValue;

        private object dataSource;
        private GridView mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, // rows leave only through the view's own DeleteRow
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing,
                BackgroundColor = SystemColors.Window,
            };
            Grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Grid.MouseClick += (s, e) => OnMouseClick(e);
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            // A right click opens the grid control's own ContextMenuStrip, when it has one, at the
            // pointer.
            Grid.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right && ContextMenuStrip != null) ShowContextMenu(e.Location); };
            EmbeddedNavigator = new ControlNavigator(this) { Dock = DockStyle.Bottom, Visible = false };
            FindPanel = new TextBox { Dock = DockStyle.Top, Visible = false };
            // The find panel filters only a DataTable source and searches every column of the
            // table, including columns that have no grid column; other sources are not filtered at
            // all, unlike DevExpress, whose find panel filters any source.
            FindPanel.TextChanged += (s, e) => ApplyFindFilter();
            Controls.Add(Grid);
            Controls.Add(EmbeddedNavigator);
            Controls.Add(FindPanel);
        }

        /// <summary>The find panel above the rows: the rows shown are those with the text in any column.</summary>
        public TextBox FindPanel { get; }

        private void ApplyFindFilter()
        {
            var table = DataSource as DataTable;
            if (table == null) return;
            string text = FindPanel.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            table.DefaultView.RowFilter = text == "" ? "" : string.Join(" OR ", table.Columns.Cast<DataColumn>().Select(c => "Convert([" + c.ColumnName + "], 'System.String') LIKE '%" + text + "%'"));
        }

        /// <summary>The grid control's menu opens on a right click anywhere on the grid, with the grid control as its source
        /// (Mono's Show does not set the source, so it is set the way Mono does for a control's own menu).</summary>
        private void ShowContextMenu(Point location)
        {
            var setSource = typeof(ContextMenuStrip).GetMethod("SetSourceControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (setSource != null) setSource.Invoke(ContextMenuStrip, new object[] { this });
            ContextMenuStrip.Show(this, location);
        }

        /// <summary>The Windows Forms grid that shows the main view.</summary>
        public DataGridView Grid { get; }

        public ControlNavigator EmbeddedNavigator { get; }

        public bool UseEmbeddedNavigator
        {
            get { return EmbeddedNavigator.Visible; }
            set { EmbeddedNavigator.Visible = value; }
        }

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

        // what the CRM form's schedule export calls: the views (the main view) and update brackets that only paint
        public List<GridView> ViewCollection { get { return new List<GridView> { MainView }; } }
        public GridView DefaultView { get { return MainView; } }
        /// <summary>
        /// ForceInitialize does nothing in this stub; in DevExpress it makes the control finish its
        /// initialization at once.
        /// </summary>
        public void ForceInitialize() { }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing here, while in DevExpress they hold back repainting
        /// between the two calls.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    /// <summary>The navigator under the grid: a bar of buttons that move through the rows and append, remove, save or cancel them.</summary>
    public class ControlNavigator : FlowLayoutPanel
    {
        private readonly GridControl grid;

        public ControlNavigator(GridControl grid)
        {
            this.grid = grid;
            Height = 26;
            WrapContents = false;
            // There are no PrevPage, NextPage or Edit buttons here, although the enum names them
            // and DevExpress's navigator shows them.
            var types = new[] { NavigatorButtonType.First, NavigatorButtonType.Prev, NavigatorButtonType.Next, NavigatorButtonType.Last, NavigatorButtonType.Append, NavigatorButtonType.Remove, NavigatorButtonType.EndEdit, NavigatorButtonType.CancelEdit, NavigatorButtonType.Refresh };
            var texts = new[] { "|◀", "◀", "▶", "▶|", "+", "−", "✓", "✗", "↻" };
            for (int i = 0; i < types.Length; i++)
            {
                var button = new NavigatorButton(types[i]);
                Buttons.Add(button);
                var control = new Button { Text = texts[i], Width = 28, Height = 22, Margin = new Padding(1), Name = types[i].ToString() };
                control.Click += (s, e) => DoClick(button);
                Controls.Add(control);
            }
        }

        public List<NavigatorButton> Buttons { get; } = new List<NavigatorButton>();

        public event NavigatorButtonClickEventHandler ButtonClick;

        /// <summary>Raises ButtonClick; when no handler handles it, the button does its own work on the main view.</summary>
        public void DoClick(NavigatorButton button)
        {
            var e = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, e);
            if (e.Handled) return;
            var view = grid.MainView;
            switch (button.ButtonType)
            {
                case NavigatorButtonType.First: view.FocusedRowHandle = 0; break;
                case NavigatorButtonType.Prev: view.FocusedRowHandle = Math.Max(0, view.FocusedRowHandle - 1); break;
                case NavigatorButtonType.Next: view.FocusedRowHandle = Math.Min(view.RowCount - 1, view.FocusedRowHandle + 1); break;
                case NavigatorButtonType.Last: view.FocusedRowHandle = view.RowCount - 1; break;
                case NavigatorButtonType.Append: view.AddNewRow(); break;
                case NavigatorButtonType.Remove: view.DeleteRow(view.FocusedRowHandle); break;
                case NavigatorButtonType.EndEdit: view.UpdateCurrentRow(); break;
                case NavigatorButtonType.CancelEdit: view.CancelUpdateCurrentRow(); break;
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit, Refresh }

    public class NavigatorButton
    {
        public NavigatorButton(NavigatorButtonType buttonType) { ButtonType = buttonType; }
        public NavigatorButtonType ButtonType { get; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
}

namespace DevExpress.XtraEditors.Controls
{
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }

    public class InvalidValueExceptionEventArgs : BaseContainerValidateEditorEventArgs
    {
        public InvalidValueExceptionEventArgs(Exception exception, string errorText) { Exception = exception; ErrorText = errorText; }
        public Exception Exception { get; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}

namespace DevExpress.Data
{
    /// <summary>
    /// The arguments carry no members here; DevExpress's give the kind of selection change and the
    /// row it concerns.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        /// <summary>
        /// These options are only stored: nothing here applies AllowEdit, ReadOnly or FixedWidth to
        /// the grid's columns, unlike DevExpress, which honors them.
        /// </summary>
        public bool FixedWidth { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        /// <summary>
        /// A new column starts visible here, also one made by AddField; in DevExpress a new column
        /// is hidden, with VisibleIndex -1, until it is made visible.
        /// </summary>
        private bool visible = true;
        private int width = 75;
        private string caption = "";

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

        public int VisibleIndex
        {
            get { return !visible ? -1 : GridViewColumn != null ? GridViewColumn.DisplayIndex : View.Columns.ToList().IndexOf(this); }
            set { Visible = value >= 0; if (GridViewColumn != null && value >= 0) GridViewColumn.DisplayIndex = Math.Min(value, GridViewColumn.DataGridView.Columns.Count - 1); }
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

        /// <summary>Sets the width to fit the header and the cells' text.</summary>
        public void BestFit()
        {
            if (GridViewColumn != null && GridViewColumn.DataGridView != null) GridViewColumn.DataGridView.AutoResizeColumn(GridViewColumn.Index);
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

        public IEnumerator<GridColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }

        /// <summary>Removes every column from the view and from its grid.</summary>
        public void Clear()
        {
            foreach (var column in columns)
            {
                if (column.GridViewColumn != null && column.GridViewColumn.DataGridView != null) column.GridViewColumn.DataGridView.Columns.Remove(column.GridViewColumn);
            }
            columns.Clear();
        }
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

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class BaseViewInfo
    {
    }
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

    public class GridOptionsView
    {
        private readonly GridView view;
        private bool columnAutoWidth;
        internal GridOptionsView(GridView view) { this.view = view; }

        /// <summary>The columns share the grid's width.</summary>
        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; if (view.GridControl != null) view.GridControl.Grid.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }
    }

    public class GridViewAppearances
    {
        /// <summary>
        /// Nothing here applies the HeaderPanel and Row appearances to the grid. Only the
        /// appearance filled in by a RowStyle handler reaches the rows.
        /// </summary>
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    /// <summary>
    /// The arguments carry no members here, whereas DevExpress's give the menu and the hit
    /// information.
    /// </summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
    }

    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
    }

    /// <summary>The table view of a GridControl: its rows are the DataGridView's rows (a row handle is a row index there), its columns the DataGridView's columns.</summary>
    public class GridView
    {
        private GridControl gridControl;
        private object dataSource;
        private int columnPanelRowHeight = -1;
        private int focusedRowHandle = GridControl.InvalidRowHandle;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior(this);
            OptionsView = new GridOptionsView(this);
        }

        public string Name { get; set; } = "";
        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsView OptionsView { get; }

        public event ColumnEventHandler ColumnWidthChanged;
        public event EventHandler EndSorting;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event InitNewRowEventHandler InitNewRow;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowStyleEventHandler RowStyle;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event EventHandler RowCountChanged;

        private DataGridView Grid { get { return gridControl.Grid; } }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                var grid = value.Grid;
                grid.ColumnWidthChanged += (s, e) => ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(Columns.FirstOrDefault(c => c.GridViewColumn == e.Column)));
                grid.Sorted += (s, e) => EndSorting?.Invoke(this, EventArgs.Empty);
                grid.CurrentCellChanged += (s, e) => OnFocusedRowChanged();
                grid.MouseDown += (s, e) =>
                {
                    var hit = grid.HitTest(e.X, e.Y); // a press on the row indicator focuses its row (Mono moves no current cell there)
                    if (hit.Type == DataGridViewHitTestType.RowHeader && hit.RowIndex >= 0) FocusedRowHandle = hit.RowIndex;
                };
                grid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
                grid.RowsAdded += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
                grid.RowsRemoved += (s, e) => RowCountChanged?.Invoke(this, EventArgs.Empty);
                grid.DataError += (s, e) =>
                {
                    if ((e.Context & (DataGridViewDataErrorContexts.Parsing | DataGridViewDataErrorContexts.Commit)) == 0) return;
                    var args = new InvalidValueExceptionEventArgs(e.Exception, e.Exception.Message);
                    InvalidValueException?.Invoke(this, args);
                    e.ThrowException = false;
                    e.Cancel = args.ErrorText != "";
                };
                grid.RowPostPaint += OnRowPostPaint;
                grid.RowPrePaint += (s, e) => ApplyRowStyle(e.RowIndex);
                grid.ReadOnly = !OptionsBehavior.Editable;
                if (columnPanelRowHeight > 0) ColumnPanelRowHeight = columnPanelRowHeight;
                OnColumnsChanged();
            }
        }

        /// <summary>The rows shown: the grid control's data source, or the one given to a view that is on no grid.</summary>
        public object DataSource
        {
            get { return gridControl != null ? gridControl.DataSource : dataSource; }
            set { if (gridControl != null) gridControl.DataSource = value; else { dataSource = value; OnDataSourceChanged(); } }
        }

        /// <summary>The filter of the rows shown (the data table's row filter); "" shows them all.</summary>
        public string ActiveFilterString
        {
            // The value goes straight to DataView.RowFilter, so it must use that syntax rather
            // than the DevExpress criteria language. The property cannot be read back, and a
            // source that is not a DataTable ignores it.
            set { var table = DataSource as DataTable; if (table != null) table.DefaultView.RowFilter = value; }
        }

        public List<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        /// <summary>The height of the column headers; -1 leaves it to the grid.</summary>
        public int ColumnPanelRowHeight
        {
            get { return columnPanelRowHeight; }
            set
            {
                columnPanelRowHeight = value;
                if (gridControl != null && value > 0) Grid.ColumnHeadersHeight = Math.Max(value, 4);
            }
        }

        /// <summary>The width of the row indicator (the row headers).</summary>
        public int IndicatorWidth
        {
            get { return gridControl == null ? 0 : Grid.RowHeadersWidth; }
            set { if (gridControl != null) Grid.RowHeadersWidth = Math.Max(value, 4); }
        }

        public int RowCount
        {
            get { return gridControl == null ? 0 : Grid.Rows.Count; }
        }

        public int FocusedRowHandle
        {
            get
            {
                return gridControl == null || Grid.CurrentCell == null ? GridControl.InvalidRowHandle : Grid.CurrentCell.RowIndex;
            }
            set
            {
                if (gridControl == null) return;
                // the focused column stays; the first visible one when none is focused
                var column = Grid.CurrentCell != null && Grid.Columns[Grid.CurrentCell.ColumnIndex].Visible ? Grid.Columns[Grid.CurrentCell.ColumnIndex] : Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (value < 0 || value >= Grid.Rows.Count || column == null) Grid.CurrentCell = null;
                else Grid.CurrentCell = Grid.Rows[value].Cells[column.Index];
                OnFocusedRowChanged();
            }
        }

        public GridColumn FocusedColumn
        {
            get { return gridControl == null || Grid.CurrentCell == null ? null : Columns.FirstOrDefault(c => c.GridViewColumn == Grid.Columns[Grid.CurrentCell.ColumnIndex]); }
        }

        public bool IsEditing
        {
            get { return gridControl != null && Grid.IsCurrentCellInEditMode; }
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        public int[] GetSelectedRows()
        {
            if (gridControl == null) return new int[0];
            return Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        /// <summary>
        /// BeginSelection and EndSelection do nothing here, so each SelectRow raises
        /// SelectionChanged at once; in DevExpress the notification waits until EndSelection.
        /// </summary>
        public void BeginSelection() { }

        public void EndSelection() { }

        public void SelectRow(int rowHandle)
        {
            if (gridControl != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count) Grid.Rows[rowHandle].Selected = true;
        }

        /// <summary>
        /// There is no grouping in this stub, so the result is always false; in DevExpress, group
        /// rows have negative handles and give true.
        /// </summary>
        public bool IsGroupRow(int rowHandle)
        {
            return false;
        }

        /// <summary>The row was added and is not updated yet.</summary>
        public bool IsNewItemRow(int rowHandle)
        {
            var rowView = gridControl != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count ? Grid.Rows[rowHandle].DataBoundItem as DataRowView : null;
            return rowView != null && rowView.IsNew;
        }

        /// <summary>The row handle of the data source's row (the DataTable's row) at that index.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            var table = DataSource as DataTable;
            if (gridControl == null || table == null || dataSourceIndex < 0 || dataSourceIndex >= table.Rows.Count) return GridControl.InvalidRowHandle;
            var row = table.Rows[dataSourceIndex];
            var gridRow = Grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.DataBoundItem is DataRowView && ((DataRowView)r.DataBoundItem).Row == row);
            return gridRow == null ? GridControl.InvalidRowHandle : gridRow.Index;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (gridControl == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count) return null;
            var rowView = Grid.Rows[rowHandle].DataBoundItem as DataRowView;
            if (rowView != null && rowView.Row.Table.Columns.Contains(fieldName)) return rowView[fieldName];
            var column = Columns[fieldName];
            return column == null || column.GridViewColumn == null ? null : Grid.Rows[rowHandle].Cells[column.GridViewColumn.Index].Value;
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || gridControl == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count || column.GridViewColumn == null) return;
            Grid.Rows[rowHandle].Cells[column.GridViewColumn.Index].Value = value;
        }

        /// <summary>Adds a new row to the data source (pending until it is updated or cancelled), raises InitNewRow and focuses it.</summary>
        public void AddNewRow()
        {
            var manager = CurrencyManager;
            if (manager == null) return;
            manager.AddNew();
            int rowHandle = manager.Position;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(rowHandle));
            FocusedRowHandle = rowHandle;
        }

        private CurrencyManager CurrencyManager
        {
            get { return gridControl == null || Grid.BindingContext == null || Grid.DataSource == null ? null : Grid.BindingContext[Grid.DataSource, Grid.DataMember] as CurrencyManager; }
        }

        public void DeleteRow(int rowHandle)
        {
            if (gridControl == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count) return;
            var rowView = Grid.Rows[rowHandle].DataBoundItem as DataRowView;
            if (rowView != null) rowView.Delete();
            else Grid.Rows.RemoveAt(rowHandle);
        }

        public void CloseEditor()
        {
            if (gridControl != null) Grid.EndEdit();
        }

        /// <summary>Validates the focused row (ValidateRow) and, when it is valid, ends its edit so that it stands in the data source; else shows the error and keeps the row.</summary>
        public bool UpdateCurrentRow()
        {
            if (gridControl == null || Grid.CurrentCell == null) return true;
            Grid.EndEdit();
            int rowHandle = Grid.CurrentCell.RowIndex;
            var rowView = Grid.Rows[rowHandle].DataBoundItem as DataRowView;
            var e = new ValidateRowEventArgs(rowHandle, rowView);
            ValidateRow?.Invoke(this, e);
            if (!e.Valid)
            {
                MessageBox.Show(e.ErrorText, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (rowView != null) rowView.EndEdit();
            if (CurrencyManager != null) CurrencyManager.EndCurrentEdit();
            return true;
        }

        public void CancelUpdateCurrentRow()
        {
            if (gridControl == null) return;
            Grid.CancelEdit();
            if (CurrencyManager != null) CurrencyManager.CancelCurrentEdit();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            if (gridControl == null) return info;
            var hit = Grid.HitTest(point.X - Grid.Left, point.Y - Grid.Top);
            if (hit.RowIndex >= 0 && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader))
            {
                info.InRow = true;
                info.RowHandle = hit.RowIndex;
            }
            return info;
        }

        public void ShowFindPanel()
        {
            if (gridControl == null) return;
            gridControl.FindPanel.Visible = true;
            gridControl.FindPanel.Focus();
        }

        public void LayoutChanged()
        {
            if (gridControl != null) Grid.Refresh();
        }

        /// <summary>Writes the columns' field names, visibility, order and widths.</summary>
        public void SaveLayoutToXml(string path)
        {
            new XElement("Layout", new XAttribute("View", Name),
                Columns.Select(c => new XElement("Column", new XAttribute("FieldName", c.FieldName), new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width)))).Save(path);
        }

        public void RestoreLayoutFromXml(string path)
        {
            XElement layout;
            using (var stream = System.IO.File.OpenRead(path)) layout = XElement.Load(stream);
            foreach (var element in layout.Elements("Column"))
            {
                var column = Columns[(string)element.Attribute("FieldName")];
                if (column == null) continue;
                column.Visible = (bool)element.Attribute("Visible");
                column.Width = (int)element.Attribute("Width");
                if (column.Visible) column.VisibleIndex = (int)element.Attribute("VisibleIndex");
            }
        }

        public BaseViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        private void OnFocusedRowChanged()
        {
            int handle = FocusedRowHandle;
            if (handle == focusedRowHandle) return;
            int previous = focusedRowHandle;
            focusedRowHandle = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        private void ApplyRowStyle(int rowHandle)
        {
            if (RowStyle == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count) return;
            var appearance = new AppearanceObject { Font = Grid.DefaultCellStyle.Font ?? Grid.Font }; // the font the rows are drawn in
            appearance.Options.UseFont = false;
            RowStyle(this, new RowStyleEventArgs(rowHandle, appearance));
            var style = Grid.Rows[rowHandle].DefaultCellStyle;
            // set only what changes: a changed style repaints the row
            if (appearance.Options.UseFont && (style.Font == null || !style.Font.Equals(appearance.Font))) style.Font = appearance.Font;
            if (appearance.Options.UseForeColor && style.ForeColor != appearance.ForeColor) style.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor && style.BackColor != appearance.BackColor) style.BackColor = appearance.BackColor;
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (CustomDrawRowIndicator == null) return;
            var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, Grid.RowHeadersWidth, e.RowBounds.Height);
            var info = new IndicatorObjectInfoArgs(bounds, e.RowIndex == Grid.CurrentCellAddress.Y ? 0 : -1);
            CustomDrawRowIndicator(this, new RowIndicatorCustomDrawEventArgs(e.Graphics, bounds, e.RowIndex, info));
        }

        /// <summary>Columns follow the data source's columns when the view has none of its own.</summary>
        internal void OnDataSourceChanged()
        {
            var table = DataSource as DataTable;
            if (Columns.Count == 0 && table != null)
            {
                foreach (DataColumn dataColumn in table.Columns) Columns.AddField(dataColumn.ColumnName);
            }
            if (gridControl != null) Grid.DataSource = DataSource;
            focusedRowHandle = GridControl.InvalidRowHandle;
            if (gridControl != null) OnFocusedRowChanged();
        }

        internal void OnColumnsChanged()
        {
            if (gridControl == null) return;
            foreach (var column in Columns)
            {
                if (column.GridViewColumn != null && Grid.Columns.Contains(column.GridViewColumn)) continue;
                int width = column.Width;
                var table = DataSource as DataTable;
                bool picture = table != null && table.Columns.Contains(column.FieldName) && table.Columns[column.FieldName].DataType == typeof(byte[]);
                column.GridViewColumn = picture ? (DataGridViewColumn)new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } : new DataGridViewTextBoxColumn();
                column.GridViewColumn.DataPropertyName = column.FieldName;
                column.GridViewColumn.Name = column.FieldName;
                column.GridViewColumn.HeaderText = column.GetCaption();
                column.GridViewColumn.Visible = column.Visible;
                column.GridViewColumn.Width = width;
                Grid.Columns.Add(column.GridViewColumn);
            }
        }

        /// <summary>The data source's row (the DataTable's row) the row handle shows.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            var rowView = gridControl != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count ? Grid.Rows[rowHandle].DataBoundItem as DataRowView : null;
            return rowView == null ? null : rowView.Row;
        }

        /// <summary>Writes an .xls file (NPOI): the visible columns in their order, with their captions and widths, then the data source's rows.</summary>
        public void ExportToXls(string path)
        {
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            var columns = VisibleColumns;
            var header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(columns[c].GetCaption());
                sheet.SetColumnWidth(c, Math.Min(255, columns[c].Width / 7 + 1) * 256);
            }
            var table = DataSource as DataTable;
            for (int r = 0; table != null && r < table.DefaultView.Count; r++)
            {
                var row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns.Count; c++) row.CreateCell(c).SetCellValue(Convert.ToString(table.DefaultView[r][columns[c].FieldName]));
            }
            using (var stream = System.IO.File.Create(path)) book.Write(stream);
        }
    }
}
