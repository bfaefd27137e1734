/*
 * A WinForms user control that wraps a DevExpress grid, binds it to GridDataTable and sends edits
 * back to the database through GridBaseAdapter. LoadGridEditData sets the table name, filter and
 * permission flags. It then builds a MySqlDataAdapter, with command-builder statements only for
 * the operations allowed, and calls RefreshData to fill and bind the table. Edits pass through
 * InitNewRow defaults and row validation. SaveData and DeleteGridRow then send GetChanges()
 * through the adapter and call AcceptChanges, while MySqlAdapterRowUpdated copies generated keys
 * back into the bound table. Grid layouts are saved and restored as XML at five levels under
 * FormMain.LayoutPath. Several members cast ParentForm to SysFormBase, so the control expects to
 * be hosted by that form type.
 */
using System;
using DevExpress.Utils;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using MySql.Data.MySqlClient;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace ValvoTix
{
    public partial class CL_DataGrid : UserControl, ISupportInitialize
    {
        #region 폼 시스템 관련

        /// <summary>
        /// Assigned by LoadGridEditData. SaveData and DeleteGridRow send changes through it, and
        /// SetGridSQLQuery and GetGridSQLQuery work on its SelectCommand.
        /// </summary>
        public DbDataAdapter GridBaseAdapter;
        /// <summary>
        /// The table bound to GC. The UseDataTable setter rebinds GC too, while RefreshData clears
        /// it and reloads it by ref, so the reference may be replaced.
        /// </summary>
        public DataTable GridDataTable;
        /// <summary>
        /// When true, GV_InitNewRow stamps the BaseFormName + "Code" column of each new row.
        /// </summary>
        public bool IsMainGrid;
        public bool DataCanInsert;
        public bool DataCanUpdate;
        /// <summary>
        /// Checked both by the Delete key handler and inside DeleteGridRow, so neither route can
        /// remove rows when it is false.
        /// </summary>
        public bool DataCanDelete;
        public bool IsActive;
        public bool IsLoadedFromTab;
        public string FormName;
        /// <summary>
        /// Prefix for the key and order columns named BaseFormName + "Code" and BaseFormName +
        /// "Ordered".
        /// </summary>
        public string BaseFormName;
        /// <summary>
        /// RefreshData does nothing while this is null or only whitespace.
        /// </summary>
        public string BaseSQLTable;
        public string FormCaption;
        public string KeyFieldName;
        public string DoubleClickForm;
        public string ConditionParentField;
        /// <summary>
        /// ConditionField and ConditionValue form the filter passed to NewSelectQuery for both
        /// loading and building the adapter.
        /// </summary>
        public string ConditionField;
        public string ConditionValue;
        /// <summary>
        /// When its trimmed length is exactly 32, RefreshData loads only the row whose Code column
        /// equals it, instead of using the condition filter.
        /// </summary>
        public string OneRowSelect;
        /// <summary>
        /// Holds the id the database assigned to the most recent inserted row, as a string.
        /// </summary>
        public string LastIdentity;
        public DataRow ParamsBaseDR;
        public string SortChangeFieldCaption;
        public bool SysFormBaseSortMode;
        /// <summary>
        /// Columns that GV_ValidateRow rejects when empty; LoadGridEditData replaces the list after
        /// loading.
        /// </summary>
        public List<string> IsNotBlankColumns = new List<string>();
        public List<string> MoneyTextColumns = new List<string>();
        public List<string> NumTextColumns = new List<string>();
        /// <summary>
        /// Only flag columns named here get a 0 default in GV_InitNewRow.
        /// </summary>
        public List<string> FieldCheckColumns = new List<string>();
        public bool IsDataRefreshing;
        public SysFormBase ParentSysBaseForm;
        /// <summary>
        /// When set, the navigator Refresh reloads only this grid, and SaveData may also reload the
        /// parent form's main grid.
        /// </summary>
        public DevExpress.XtraTab.XtraTabPage ParentTabPage;
        /// <summary>
        /// When true, RefreshData calls GV.LayoutChanged after rebinding.
        /// </summary>
        public bool HasDataSourceChanged;
        public string NavigatorTextFormat;

        private ToolTip FormToolTip = new ToolTip();

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 컨트롤 선언

        /// <summary>
        /// RefreshData casts GC to CL_GridCommon, so the control placed here must be of that type.
        /// </summary>
        public DevExpress.XtraGrid.GridControl GC;
        public DevExpress.XtraGrid.Views.Grid.GridView GV;
        private ToolStripMenuItem CopyColumnMenuItem;
        private ToolStripMenuItem ToExcelMenuItem;
        private ToolStripMenuItem PrintPreviewMenuItem;
        private ToolStripMenuItem PrintMenuItem;
        public ContextMenuStrip contextMenuStrip1;
        public DevExpress.XtraEditors.PanelControl SortChangePanel;
        private DevExpress.XtraEditors.SimpleButton FixSortChangeBtn;
        private DevExpress.XtraEditors.SimpleButton CancelSortChangeBtn;
        public DevExpress.XtraBars.BarManager barManager1;
        public DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        protected System.Windows.Forms.ImageList imageList1;
        public DevExpress.XtraEditors.SimpleButton RecalcOrderBtn;
        private ToolStripMenuItem RunAsAdministratorMenu;
        private PictureBox pictureBox1;

        #endregion

        #region 생성자

        public CL_DataGrid()
        {
            InitializeComponent();
        }

        #endregion

        #region 그리드 컨트롤 이벤트

        private void GridCopyColumn(object sender, System.EventArgs e)
        {
            FormMain.GridCopyColumn((GridControl)contextMenuStrip1.SourceControl);
        }

        /// <summary>
        /// Rows with negative handles and indicator cells with image index 0 or 1 keep the default
        /// drawing. Every other cell is custom drawn and marked handled. Both rectangles start at x
        /// = 1 and are IndicatorWidth − 4 wide. With a width of 50 that is 46 pixels, and the right
        /// border is drawn at x = 46, or at x = 45 for the focused row.
        /// </summary>
        private void GV_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 || e.Info.ImageIndex == 0 || e.Info.ImageIndex == 1)
            {
                return;
            }

            // 인덱스 열 너비
            var indexWidth = GV.IndicatorWidth;

            var rect = e.Info.DisplayRectangle;
            rect.X = 1;
            rect.Width = indexWidth - 4;
            e.Info.DisplayRectangle = rect;

            // 배경 사각형
            var backRect = e.Bounds;
            backRect.X = 1;
            backRect.Width = indexWidth - 4;

            // 배경색 칠하기
            e.Graphics.FillRectangle(e.Info.Appearance.GetBackBrush(e.Cache), backRect);

            // Group rows get the background only, with no right border line.
            if (!GV.IsGroupRow(e.RowHandle))
            {
                // 테두리 그리기
                using (var pen = new Pen(Color.DimGray))
                {
                    // Right Line
                    var index = GV.FocusedRowHandle == e.RowHandle ? indexWidth - 5 : indexWidth - 4;
                    e.Graphics.DrawLine(pen, new Point(index, backRect.Top), new Point(index, backRect.Bottom));
                }
            }

            // The default painter still draws the indicator content on top of the custom
            // background; Handled stops the grid from drawing the cell again.
            e.Info.Painter.DrawObject(e.Info);
            e.Handled = true;
        }

        private void GridMouseClick(object sender, MouseEventArgs e)
        {
            // The hit test is computed from the click point so the clicked row handle is known
            // before focus changes.
            var ht = GV.CalcHitInfo(e.Location);

            switch (e.Button)
            {
                case (MouseButtons.Right):

                    // The context menu opens only for right clicks that land on a row; clicks on
                    // headers or empty space do nothing.
                    if (ht.InRow)
                    {
                        // 행을 우클릭했는데 행이 선택되지 않았으면 선택
                        if (GV.SelectedRowsCount <= 1)
                        {
                            GV.FocusedRowHandle = ht.RowHandle;
                        }
                        // 행이 선택되어 있으면 그대로 표시 (복사) 할 수 있게
                        else
                        {
                            if (!GV.GetSelectedRows().Contains(ht.RowHandle))
                            {
                                GV.FocusedRowHandle = ht.RowHandle;
                            }
                        }

                        contextMenuStrip1.Show(GC, e.Location);
                    }
                    break;
            }
        }

        /// <summary>
		/// 행 수에 따라 인디케이터 너비를 조정
		/// </summary>
		private void GridIndicatorOnGV(object sender, EventArgs e)
        {
            // The indicator is 50 pixels wide below 1000 rows and 60 from 1000 up; RefreshData
            // applies the same rule after loading.
            GV.IndicatorWidth = GV.RowCount < 1000 ? 50 : 60;
        }

        private void GridKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:

                    // The Delete key removes rows without a confirmation prompt, unlike the
                    // navigator Remove button.
                    if (DataCanDelete)
                    {
                        DeleteGridRow(false);
                    }
                    break;
            }
        }

        private void GV_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // The format yyyyMMddHHmmssf produces a 15-digit value down to tenths of a second.
            if (IsMainGrid) GV.SetRowCellValue(e.RowHandle, GV.Columns[BaseFormName + "Code"], DateTime.Now.ToString("yyyyMMddHHmmssf"));
            // These flag columns are set to 0 only when listed in FieldCheckColumns, which
            // LoadGridEditData fills with the table's bool columns.
            if (FieldCheckColumns.Contains("IsSys")) GV.SetRowCellValue(e.RowHandle, GV.Columns["IsSys"], 0);
            if (FieldCheckColumns.Contains("IsRetire")) GV.SetRowCellValue(e.RowHandle, GV.Columns["IsRetire"], 0);
            if (FieldCheckColumns.Contains("IsOut")) GV.SetRowCellValue(e.RowHandle, GV.Columns["IsOut"], 0);
            if (FieldCheckColumns.Contains("IsStock")) GV.SetRowCellValue(e.RowHandle, GV.Columns["IsStock"], 0);
        }

        private void GV_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Choosing OK leaves the error text as set. Choosing Cancel clears ErrorText, so no
            // message text is attached. The exception mode itself is not changed here.
            var entered = MessageBox.Show("잘못된 형식의 데이터가 입력되었습니다.", "Welrotor", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

            if (entered == System.Windows.Forms.DialogResult.Cancel)
            {
                e.ErrorText = "";
            }
        }

        private void GV_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Every listed column is checked, and a later failure only sets the same message
            // again. A DBNull value gives an empty string from ToString, so it is rejected just
            // like null or whitespace.
            foreach (var colName in IsNotBlankColumns)
            {
                if (GV.GetRowCellValue(e.RowHandle, GV.Columns[colName]) == null || GV.GetRowCellValue(e.RowHandle, GV.Columns[colName]).ToString().Trim().Length < 1)
                {
                    e.Valid = false;
                    e.ErrorText = MappingFields.FormMain.GetMessage("020", false);
                }
            }
        }

        #endregion

        #region 그리드 초기화

        /// <summary>
        /// 숨김 설정되어 있는 행과 열을 찾아서 숨김
        /// </summary>
        public void GridHideHiddenColumns()
        {
        }

        /// <summary>
        /// 여러행 헤더 처리
        /// </summary>
        public void SetMultiLineHeaders()
        {
        }

        /// <summary>
        /// 해당 행의 넓이를 항상 일정값으로 지정
        /// </summary>
        /// <param name="columnName">행 이름</param>
        /// <param name="columnWidth">행 넓이값</param>
        public void SetColumnFixWidth(string columnName, int columnWidth)
        {

        }

        #endregion

        #region 그리드 레이아웃 저장 - 불러오기 - 초기화		

        /// <summary>
        /// 그리드 레이아웃을 저장한다.
        /// </summary>
        /// <param name="layoutLevel">레이아웃 레벨. 0: General, 1: User, 2: Department, 3: Company, 4: System</param>
        public void SaveGridView(int layoutLevel)
        {
            // This local shadows the FormName field: paths use the parent SysFormBase's
            // DataGridFormName. The path is LayoutPath + level folder + owner key (user,
            // department or company only) + form name + view name + ".xml". For example, level 1
            // writes to User\<Grant.PK>\<form>\<view>.xml. Levels outside 0–4 save nothing.
            var FormName = ((SysFormBase)this.ParentForm).DataGridFormName;

            if (layoutLevel == 0)
            {
                // Directory.CreateDirectory creates any missing parent folders and does nothing
                // for folders that already exist, so repeated saves are harmless.
                Directory.CreateDirectory(FormMain.LayoutPath + "General");
                Directory.CreateDirectory(FormMain.LayoutPath + "General\\" + FormName);
                GC.MainView.SaveLayoutToXml(FormMain.LayoutPath + "General\\" + FormName + "\\" + GC.MainView.Name + ".xml");
            }
            else if (layoutLevel == 1)
            {
                Directory.CreateDirectory(FormMain.LayoutPath + "User");
                Directory.CreateDirectory(FormMain.LayoutPath + "User\\" + FormMain.Grant.PK);
                Directory.CreateDirectory(FormMain.LayoutPath + "User\\" + FormMain.Grant.PK + "\\" + FormName);
                GC.MainView.SaveLayoutToXml(FormMain.LayoutPath + "User\\" + FormMain.Grant.PK + "\\" + FormName + "\\" + GC.MainView.Name + ".xml");
            }
            else if (layoutLevel == 2)
            {
                Directory.CreateDirectory(FormMain.LayoutPath + "Department");
                Directory.CreateDirectory(FormMain.LayoutPath + "Department\\" + FormMain.Grant.DaPK);
                Directory.CreateDirectory(FormMain.LayoutPath + "Department\\" + FormMain.Grant.DaPK + "\\" + FormName);
                GC.MainView.SaveLayoutToXml(FormMain.LayoutPath + "Department\\" + FormMain.Grant.DaPK + "\\" + FormName + "\\" + GC.MainView.Name + ".xml");
            }
            else if (layoutLevel == 3)
            {
                Directory.CreateDirectory(FormMain.LayoutPath + "Company");
                Directory.CreateDirectory(FormMain.LayoutPath + "Company\\" + FormMain.Grant.CoPK);
                Directory.CreateDirectory(FormMain.LayoutPath + "Company\\" + FormMain.Grant.CoPK + "\\" + FormName);
                GC.MainView.SaveLayoutToXml(FormMain.LayoutPath + "Company\\" + FormMain.Grant.CoPK + "\\" + FormName + "\\" + GC.MainView.Name + ".xml");
            }
            else if (layoutLevel == 4)
            {
                Directory.CreateDirectory(FormMain.LayoutPath + "System");
                Directory.CreateDirectory(FormMain.LayoutPath + "System\\" + FormName);
                GC.MainView.SaveLayoutToXml(FormMain.LayoutPath + "System\\" + FormName + "\\" + GC.MainView.Name + ".xml");
            }
        }

        /// <summary>
        /// 그리드 레이아웃을 불러온다.
        /// </summary>
        /// <param name="layoutLevel">레이아웃 레벨. 0: General, 1: User, 2: Department, 3: Company, 4: System</param>
        public bool RestoreGridView(int layoutLevel)
        {
            // Uses the same path rule as SaveGridView. Any exception while restoring is swallowed
            // and reported as false. Levels outside 0–4 load nothing and still return true.
            var FormName = ((SysFormBase)this.ParentForm).DataGridFormName;

            try
            {
                if (layoutLevel == 0)
                {
                    GC.MainView.RestoreLayoutFromXml(FormMain.LayoutPath + "General\\" + FormName + "\\" + GC.MainView.Name + ".xml");
                }
                else if (layoutLevel == 1)
                {
                    GC.MainView.RestoreLayoutFromXml(FormMain.LayoutPath + "User\\" + FormMain.Grant.PK + "\\" + FormName + "\\" + GC.MainView.Name + ".xml");
                }
                else if (layoutLevel == 2)
                {
                    GC.MainView.RestoreLayoutFromXml(FormMain.LayoutPath + "Department\\" + FormMain.Grant.DaPK + "\\" + FormName + "\\" + GC.MainView.Name + ".xml");
                }
                else if (layoutLevel == 3)
                {
                    GC.MainView.RestoreLayoutFromXml(FormMain.LayoutPath + "Company\\" + FormMain.Grant.CoPK + "\\" + FormName + "\\" + GC.MainView.Name + ".xml");
                }
                else if (layoutLevel == 4)
                {
                    GC.MainView.RestoreLayoutFromXml(FormMain.LayoutPath + "System\\" + FormName + "\\" + GC.MainView.Name + ".xml");
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region 그리드 내장 탐색기 메서드

        /// <summary>
        /// 상단 네비게이터 버튼 선택
        /// </summary>
        private void GridNavButtonClicked(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            // Every handled case sets Handled so the grid's built-in action does not also run.
            // Other button types keep the default behaviour.
            switch (e.Button.ButtonType)
            {
                case NavigatorButtonType.CancelEdit:
                    this.GV.CancelUpdateCurrentRow();
                    e.Handled = true;
                    break;

                // EndEdit saves to the database through SaveData rather than only posting the row.
                case NavigatorButtonType.EndEdit:
                    SaveData();
                    e.Handled = true;
                    break;

                // The navigator Remove asks for confirmation before deleting.
                case NavigatorButtonType.Remove:
                    DeleteGridRow(true);
                    e.Handled = true;
                    break;

                case NavigatorButtonType.Append:
                    ((SysFormBase)ParentForm).ButtonAdd_Click(this, new EventArgs());
                    e.Handled = true;
                    break;

                case NavigatorButtonType.Refresh:
                    // A grid outside a tab page defers to the parent form's Refresh; inside a tab
                    // page it reloads only its own data.
                    if (ParentTabPage == null)
                    {
                        ((SysFormBase)ParentForm).ButtonRefresh_Click(this, new EventArgs());
                    }
                    else
                    {
                        RefreshData();
                    }
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// 그리드가 속한 탭페이지의 텍스트에 출력되는 행 수를 갱신
        /// </summary>
        public void RefreshParentTabCountText()
        {
        }

        /// <summary>
        /// 그리드에 표시할 데이터 테이블
        /// </summary>
        public DataTable UseDataTable
        {
            get { return GridDataTable; }
            // Assigning also rebinds GC, so callers need no separate DataSource assignment.
            set
            {
                GridDataTable = value;
                GC.DataSource = value;
            }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView MainView
        {
            get { return GV; }
        }

        /// <summary>
        /// Commits only the active cell editor into the row; nothing reaches the database.
        /// </summary>
        public void EndEditData()
        {
            GV.CloseEditor();
        }

        #endregion

        #region 그리드 데이터 불러오기 - 저장 - 갱신

        /// <summary>
        /// 원본 소스로부터 데이터를 불러온다.
        /// </summary>
        public void RefreshData()
        {
            if (BaseSQLTable != null && BaseSQLTable.Trim().Length > 0)
            {
                // Clear removes the rows but keeps the columns, so bindings see the same schema
                // while the new rows load.
                GridDataTable.Clear();

                string sqlQuery;

                if (OneRowSelect != null && OneRowSelect.Trim().Length == 32)
                {
                    // Single quotes in the key are doubled before being placed in the SQL text.
                    sqlQuery = MappingFields.FormMain.NewSelectQuery(BaseSQLTable, BaseFormName + "Code = '" + OneRowSelect.Replace("'", "''") + "'");
                }
                else
                {
                    sqlQuery = MappingFields.FormMain.NewSelectQuery(BaseSQLTable, ConditionField, ConditionValue);
                }

                // LoadGridData takes the table by ref and may hand back a different instance,
                // which is why GC is rebound next.
                FormMain.LoadGridData(ref GridDataTable, sqlQuery);

                GC.DataSource = GridDataTable;

                if (DoubleClickForm != null)
                {
                    // With a double-click form set, the first column is hidden after every reload.
                    GV.Columns[0].Visible = false;
                }

                ((CL_GridCommon)GC).GridRefreshFromRefreshData();

                RefreshParentTabCountText();
                GV.IndicatorWidth = GV.RowCount < 1000 ? 50 : 60;

                if (HasDataSourceChanged == true) GV.LayoutChanged();
            }
        }

        /// <summary>
        /// 특정 행을 그리드에서 갱신
        /// </summary>
        /// <param name="where">Where 값</param>
        public void RefreshOneRow(string where)
        {
        }

        /// <summary>
        /// 수정된 데이터를 저장
        /// </summary>
        public void SaveData()
        {
            // The open editor is closed first so the cell value being typed reaches the row before
            // changes are collected.
            if (GV.IsEditing) GV.CloseEditor();
            if (GV.IsNewItemRow(GV.FocusedRowHandle))
            {
                // The focused handle is kept across UpdateCurrentRow when the new-item row is
                // focused, and focus is set back to it afterwards.
                int rowHandle = GV.FocusedRowHandle;
                GV.UpdateCurrentRow();
                GV.FocusedRowHandle = rowHandle;
            }
            else
            {
                GV.UpdateCurrentRow();
            }

            if (GridDataTable.GetChanges() != null)
            {
                // Each newly added row gets its Ordered column, when the table has one, set to the
                // grid row handle of its index in Rows. For example, the third data row (index 2)
                // gets handle 2 when the view is unsorted.
                DataRow[] drArr = GridDataTable.Select(null, null, DataViewRowState.Added);
                foreach (var dr in drArr)
                {
                    foreach (DataColumn dc in dr.Table.Columns)
                    {
                        if (dc.ColumnName == BaseFormName + "Ordered") dr[BaseFormName + "Ordered"] = GV.GetRowHandle(GridDataTable.Rows.IndexOf(dr));
                    }
                }

                // Changes are sent only when an insert or update command exists, so a delete-only
                // adapter does not save here. Update runs on the GetChanges() copy. AcceptChanges
                // then marks the bound rows unchanged, and the success message appears only if
                // Update did not throw.
                if (this.GridBaseAdapter.InsertCommand != null || this.GridBaseAdapter.UpdateCommand != null)
                {
                    this.GridBaseAdapter.Update(GridDataTable.GetChanges());
                    GridDataTable.AcceptChanges();

                    MessageBox.Show("저장되었습니다.", "Welrotor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Runs only for a grid inside a tab page with at least one selected row. It also
            // requires this grid's BaseFormName to match the main grid's. The main grid is then
            // unbound, cleared and reloaded with an empty filter, and errors are shown in a
            // message box.
            if (ParentTabPage != null)
            {
                if (GV.GetSelectedRows().Length > 0)
                {
                    DataTable mainTable = ((SysFormBase)this.ParentForm).MainDataGrid.GridDataTable;

                    string addWhere = "";

                    if (BaseFormName == ((SysFormBase)this.ParentForm).MainDataGrid.BaseFormName)
                    {
                        ((SysFormBase)this.ParentForm).MainDataGrid.GC.DataSource = null;
                        ((SysFormBase)this.ParentForm).MainDataGrid.GridDataTable.Clear();

                        try
                        {
                            string sqlQuery = MappingFields.FormMain.NewSelectQuery(((SysFormBase)this.ParentForm).MainDataGrid.BaseSQLTable, addWhere);

                            FormMain.LoadGridData(ref mainTable, sqlQuery);
                            ((SysFormBase)this.ParentForm).MainDataGrid.GridDataTable = mainTable;

                            ((SysFormBase)this.ParentForm).MainDataGrid.GC.DataSource = ((SysFormBase)this.ParentForm).MainDataGrid.GridDataTable;
                            ((CL_GridCommon)(((SysFormBase)this.ParentForm).MainDataGrid.GC)).GridRefreshFromRefreshData();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Welrotor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        #endregion

        #region 그리드 SQL 설정 - 불러오기 - 최적화

        /// <summary>
        /// 그리드에 표시될 데이터 테이블에 대한 SQL 쿼리를 설정
        /// </summary>
        /// <param name="Query">SQL 쿼리</param>
        public void SetGridSQLQuery(string Query)
        {
            // When no select command exists, an OleDbCommand on FormMain.AdoCon is created. An
            // adapter from LoadGridEditData already has a MySQL select command, so only its text
            // changes.
            if (GridBaseAdapter.SelectCommand == null)
            {
                GridBaseAdapter.SelectCommand = new OleDbCommand();
                GridBaseAdapter.SelectCommand.Connection = FormMain.AdoCon;
            }

            GridBaseAdapter.SelectCommand.CommandText = Query;
        }

        /// <summary>
        /// 그리드에 표시될 데이터 테이블에 대한 SQL 쿼리를 읽어옴
        /// </summary>
        /// <returns>SQL 쿼리</returns>
        public string GetGridSQLQuery()
        {
            // Requires GridBaseAdapter and its SelectCommand to be set; it returns the text last
            // assigned.
            return GridBaseAdapter.SelectCommand.CommandText;
        }

        /// <summary>
        /// 그리드의 행들을 바닥으로 꽉 차게 배치
        /// </summary>
        public void BestFitColumns()
        {
            // FixedWidth is turned off so BestFit can resize the column, then turned back on so
            // later automatic column sizing keeps the fitted width. Hidden columns are left
            // unchanged.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in GV.Columns)
            {
                if (gridColumn.Visible == true)
                {
                    gridColumn.OptionsColumn.FixedWidth = false;
                    gridColumn.BestFit();
                    gridColumn.OptionsColumn.FixedWidth = true;
                }
            }
        }

        public void LoadGridEditData(DataTable table, bool isMain)
        {
        }

        /// <summary>
        /// The fields are set before RefreshData because it reads BaseSQLTable, BaseFormName and
        /// the condition fields. The column lists are built after loading because they need the
        /// loaded schema.
        /// </summary>
        public void LoadGridEditData(string formName, string baseFormName, string baseSQLTable, bool canInsert, bool canUpdate, bool canDelete, string conditionField, string conditionValue)
        {
            FormName = formName;
            BaseFormName = baseFormName;
            BaseSQLTable = baseSQLTable;
            DataCanInsert = canInsert;
            DataCanUpdate = canUpdate;
            DataCanDelete = canDelete;
            ConditionField = conditionField;
            ConditionValue = conditionValue;
            GridDataTable = new DataTable(baseSQLTable);

            // 원본 테이블의 INSERT, UPDATE, DELETE 명령은 조회 쿼리로부터 만든다
            var adapter = new MySqlDataAdapter(MappingFields.FormMain.NewSelectQuery(baseSQLTable, conditionField, conditionValue), Data.GetDBConnectionStr());
            var builder = new MySqlCommandBuilder(adapter);
            // A disallowed operation leaves its command null. SaveData then skips saving when both
            // insert and update are null, and DeleteGridRow skips when delete is null.
            adapter.InsertCommand = canInsert ? builder.GetInsertCommand() : null;
            adapter.UpdateCommand = canUpdate ? builder.GetUpdateCommand() : null;
            adapter.DeleteCommand = canDelete ? builder.GetDeleteCommand() : null;
            // The handler copies generated auto-increment ids back into GridDataTable after each
            // insert.
            adapter.RowUpdated += MySqlAdapterRowUpdated;
            GridBaseAdapter = adapter;

            RefreshData();

            // 체크 열은 원본의 bool 열, 필수 열은 NULL 을 허용하지 않는 열
            FieldCheckColumns = GridDataTable.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(bool)).Select(c => c.ColumnName).ToList();
            // Columns that do not allow DBNull, are not auto-increment and are not bool become
            // required. An auto-increment id is left out because the database supplies it.
            IsNotBlankColumns = GridDataTable.Columns.Cast<DataColumn>().Where(c => !c.AllowDBNull && !c.AutoIncrement && c.DataType != typeof(bool)).Select(c => c.ColumnName).ToList();
        }

        public void LoadGridEditDataFromBaseForm(DbDataAdapter adapter, DataTable table, bool canInsert, bool canUpdate, bool canDelete, string baseFormName)
        {
        }

        private void OleDbAdapterRowUpdated(object sender, OleDbRowUpdatedEventArgs e)
        {
        }

        private void MySqlAdapterRowUpdated(object sender, MySqlRowUpdatedEventArgs e)
        {
            // Only inserts that succeeded are handled; updates, deletes and failed rows return at
            // once.
            if (e.StatementType != StatementType.Insert || e.Status != UpdateStatus.Continue) return;
            LastIdentity = e.Command.LastInsertedId.ToString();

            // Update 는 GetChanges() 사본에 대해 실행되므로 DB 가 매긴 키를 원본의 같은 새 행에 넣는다
            var key = GridDataTable.PrimaryKey.FirstOrDefault(c => c.AutoIncrement);
            if (key == null) return;
            // The copy's row is matched to the bound table by position among rows that are not
            // Unchanged. For example, if the copy holds a modified row then an added row, the
            // added row has index 1 and is matched to the second changed row.
            var changedRows = GridDataTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Unchanged).ToList();
            var row = changedRows[e.Row.Table.Rows.IndexOf(e.Row)];
            // ReadOnly is cleared so the key column accepts the assigned id.
            key.ReadOnly = false;
            row[key] = e.Command.LastInsertedId;
        }

        private void GridDataTableRowChanged(object sender, DataRowChangeEventArgs e)
        {
        }

        private void GridDataTableRowDeleted(object sender, DataRowChangeEventArgs e)
        {
        }

        #endregion

        #region 데이터 정리 및 확인

        private void GV_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// 선택된 행들을 (선택이 없으면 초점 행을) 삭제하고 원본에 반영
        /// </summary>
        /// <param name="askQuestion">삭제 전에 묻는다</param>
        public void DeleteGridRow(bool askQuestion)
        {
            // Selected rows are used, or the focused row when nothing is selected and the focus is
            // on a real row (handle 0 or above).
            var rows = GV.GetSelectedRows();
            if (rows.Length == 0 && GV.FocusedRowHandle >= 0) rows = new[] { GV.FocusedRowHandle };
            if (!DataCanDelete || rows.Length == 0) return;
            if (askQuestion && MessageBox.Show("선택한 행을 삭제하시겠습니까?", "Welrotor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // Rows are deleted from the highest handle down so each removal does not shift handles
            // still waiting. With rows 2 and 5 selected, 5 goes first; deleting 2 first would move
            // 5 to 4.
            foreach (var rowHandle in rows.OrderByDescending(r => r))
            {
                GV.DeleteRow(rowHandle);
            }

            // GetChanges() also carries any other unsaved edits, so those are sent in the same
            // Update as the deletions.
            if (GridBaseAdapter != null && GridBaseAdapter.DeleteCommand != null && GridDataTable.GetChanges() != null)
            {
                GridBaseAdapter.Update(GridDataTable.GetChanges());
                GridDataTable.AcceptChanges();
            }
            RefreshParentTabCountText();
        }

        /// <summary>
        /// 그리드가 바인딩한 데이터 원본이 가진 행 총계
        /// </summary>
        public int DataSourceRowCount
        {
            get
            {
                // Counts every row in the table, including rows the view filters out and deleted
                // rows not yet accepted.
                return GridDataTable.Rows.Count;
            }
        }

        /// <summary>
        /// 현재 선택된 행의 수
        /// </summary>
        public int SelectedDataRowsCount
        {
            get
            {
                // A focused row that is not selected is not counted.
                return GV.GetSelectedRows().Length;
            }
        }

        /// <summary>
        /// 그리드의 모든 행을 선택
        /// </summary>
        public void SelectAllRows()
        {
            // Focus is cleared first. Begin and EndSelection group the per-row selections into one
            // selection change.
            GV.FocusedRowHandle = -1;
            GV.BeginSelection();

            for (int i = 0; i < GV.RowCount; i++)
            {
                GV.SelectRow(i);
            }

            GV.EndSelection();
        }

        /// <summary>
        /// 그리드에서 주어진 데이터로 행을 찾아서 초점을 둠
        /// </summary>
        /// <param name="FindColName">비교 대상열 이름</param>
        /// <param name="FindColValue">비교 대상열 값</param>
        public void FindAndFocusGridRow(string FindColName, string FindColValue)
        {
            // The compare uses trimmed strings. The loop does not stop at a match, so the last
            // matching row keeps the focus. With no match, focus is unchanged.
            foreach (DataRow dr in GridDataTable.Rows)
            {
                if (dr[FindColName].ToString().Trim() == FindColValue.Trim())
                {
                    GV.FocusedRowHandle = GV.GetRowHandle(GridDataTable.Rows.IndexOf(dr));
                }
            }
        }

        #endregion

        #region 정렬순서 변경 모드

        private void SortModeToggle_Click(object sender, System.EventArgs e)
        {
        }

        private void FixSortChange_Click(object sender, System.EventArgs e)
        {
        }

        private void CancelSortChange_Click(object sender, System.EventArgs e)
        {
        }

        private void RecalcOrderBtn_Click(object sender, System.EventArgs e)
        {
        }

        public void RecalcOrder()
        {
        }

        #endregion

        #region 기타 컨트롤 이벤트

        /// <summary>
        /// The levels are restored from 0 to 4 in order, so each layout found overrides the ones
        /// before it and the System level wins when present. Missing levels return false and are
        /// ignored.
        /// </summary>
        private void CL_DataGrid_ParentChanged(object sender, CancelEventArgs e)
        {
            if (this.ParentForm != null && ((SysFormBase)this.ParentForm).DataGridFormName != "Unknown")
            {
                this.RestoreGridView(0);
                this.RestoreGridView(1);
                this.RestoreGridView(2);
                this.RestoreGridView(3);
                this.RestoreGridView(4);
            }
        }

        private void FormClosingEvent(object sender, System.EventArgs e)
        {
            // Only the User-level layout is saved, and only when the first row of the user's grant
            // table for this form has IsCanEdit equal to "1".
            if (FormMain.Grant != null && this.ParentForm != null && FormMain.Grant.UserGrant[((SysFormBase)this.ParentForm).DataGridFormName].Rows[0]["IsCanEdit"].ToString() == "1")
            {
                SaveGridView(1);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 부모와 연결하는 조건식 (1..3) 과 부모 ID
        /// </summary>
        public string LinkParentWhereField1 = "", LinkParentWhereField2 = "", LinkParentWhereField3 = "";
        public uint LinkParentWhereID1, LinkParentWhereID2, LinkParentWhereID3;

        /// <summary>
        /// 열 이름, 값 쌍으로 데이터 원본에 새 행을 추가
        /// </summary>
        public void AddDataRow(object[] fieldValues)
        {
            // Values come in name/value pairs. An odd trailing element is ignored, so
            // {"Name","A","Qty",3} sets two columns while {"Name","A","Qty"} sets only Name.
            DataRow row = GridDataTable.NewRow();
            for (int i = 0; i + 1 < fieldValues.Length; i += 2) row[fieldValues[i].ToString()] = fieldValues[i + 1];
            GridDataTable.Rows.Add(row);
        }

        /// <summary>
        /// 디자이너의 초기화 묶음 (그리드는 따로 할 일이 없다)
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }

        #region 그리드 스타일 - 보기 모드

        /// <summary>
        /// 그리드 스타일 1: 행 모양, 도킹, 열 너비 맞춤, 편집 가능 여부. 내장 탐색기는 카탈로그 폼의 것이라 숨긴다
        /// </summary>
        public void DataGrid_Style1(AppearanceObject rowStyle, DockStyle dock, bool columnAutoWidth, bool editable)
        {
            // Only the font is taken from rowStyle; its colours are not applied. Dock applies to
            // this whole control, not to the inner grid.
            GV.Appearance.Row.Font = rowStyle.Font;
            Dock = dock;
            GC.UseEmbeddedNavigator = false;
            GV.OptionsView.ColumnAutoWidth = columnAutoWidth;
            GV.OptionsBehavior.Editable = editable;
        }

        /// <summary>
        /// 그리드 보기 모드 변경
        /// </summary>
        public void ChangeViewMode(DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 그리드 갱신 (보기 설정 다시 계산 후 저장)
        /// </summary>
        public void RefreshGrid(int layoutLevel)
        {
        }

        #endregion
    }
}
