/*
 * Builds a report-setup MDI child window whose constructor prepares all of its layout. It first
 * creates the controls, then sets the toolbar captions. It then sizes two split containers to the
 * screen DPI and shows only their first panels. It styles each grid with either the list style or
 * the detail style from Temp, and leaves only the report page in the tab control. The remaining
 * state is a set of report fields and a report table, which start empty or null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Data.OleDb;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
namespace ValvoTix
{
    /// <summary>
    /// 报表构造
    /// </summary>
    public partial class Sys_Constructor_Reports : BaseMDIChild
    {
        private string reportNo;
        private string reportTitle;
        private string sqlText;
        private string dllFile;
        private string entityClassName;
        private string classLibrary;
        private string functionName;
        /// <summary>
        /// Starts as null (set again at the end of the constructor), so any code that reads it must
        /// expect null.
        /// </summary>
        private DataTable reportTable;
        private System.ComponentModel.IContainer components;
        private SplitContainerControl splitContainerMain;
        private CL_DataGrid gridReports;
        private CL_DataGrid gridParameters;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageReport;
        private DevExpress.XtraTab.XtraTabPage tabPageDatabase;
        private CL_DataGrid gridDatabases;
        private DevExpress.XtraTab.XtraTabPage tabPageWindow;
        private CL_DataGrid gridWindow;
        private DevExpress.XtraTab.XtraTabPage tabPagePanel;
        private SplitContainerControl splitContainerDetail;
        private CL_DataGrid gridDetail;
        private CL_DataGrid gridColumns;
        private Label labelTitle;

        /// <summary>
        /// 构造报表
        /// </summary>
        public Sys_Constructor_Reports()
        {
            // Must run first: every statement below uses controls that this call creates, and
            // before it those fields are null.
            InitializeComponent();

            //按钮
            this.barButtonCopy.Caption = "复制";
            this.barButtonDelete.Caption = "删除";
            this.barButtonReportStructure.Caption = "报表结构";

            this.splitContainerMain.Dock = DockStyle.Fill;
            // Scales a base of 80 pixels at 96 DPI to the current DPI; for example, at 144 DPI, 80
            // * 144 / 96 gives 120, and the int cast drops any fraction.
            this.splitContainerMain.SplitterPosition = (int)(80 * Temp.Dpi / 96);
            // Only the first panel is shown, so the second stays hidden until PanelVisibility is
            // changed.
            this.splitContainerMain.PanelVisibility = SplitPanelVisibility.Panel1;

            // The report and parameter grids both use the list style and differ only in the third
            // argument.
            this.gridReports.DataGrid_Style1(Temp.GridListStyle, DockStyle.Fill, true, false);
            this.gridParameters.DataGrid_Style1(Temp.GridListStyle, DockStyle.Fill, false, false);

            // Clearing the pages and adding back only the report page keeps the database, window
            // and panel pages out of the tab strip, though their fields still hold them.
            this.tabControl.TabPages.Clear();
            this.tabControl.TabPages.Add(this.tabPageReport);

            // Existing columns are removed before the detail style is applied, so the grid has no
            // columns at this point.
            this.gridDatabases.GV.Columns.Clear();
            this.gridDatabases.DataGrid_Style1(Temp.GridDetailStyle, DockStyle.Fill, false, false);

            // Uses the same DPI scaling as the main splitter; for example, at 120 DPI this gives
            // 100 pixels.
            this.splitContainerDetail.SplitterPosition = (int)(80 * Temp.Dpi / 96);
            this.splitContainerDetail.Dock = DockStyle.Fill;
            // The detail split also shows only its first panel, holding gridDetail, while
            // gridColumns sits in the hidden second panel.
            this.splitContainerDetail.PanelVisibility = SplitPanelVisibility.Panel1;
            this.gridDetail.GV.Columns.Clear();
            this.gridDetail.DataGrid_Style1(Temp.GridDetailStyle, DockStyle.Fill, false, false);

            this.gridColumns.DataGrid_Style1(Temp.GridListStyle, DockStyle.Fill, false, false);

            this.reportTable = null;
        }

        private void Form_Load(object sender, EventArgs e)
        {
        }

        private void gridReports_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void navigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
        }

        private void Save_Click(object sender, EventArgs e)
        {
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
        }

        private void Apply_Click(object sender, EventArgs e)
        {
        }

        private void LoadDatabases(object sender, EventArgs e)
        {
        }

        private void RefreshParameters(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 表格选中行发生变化时
        /// </summary>
        private void gridDetail_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// 复制报表
        /// </summary>
        public static string CopyReport(string currentReportPath, string saveReportPath)
        {
            return null;
        }

        private void Design_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void Designer_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposal is passed on to the base form, which releases the child controls.
            base.Dispose(disposing);
        }

        private void ReleaseReport()
        {
        }
    }
}
