namespace ValvoTix
{
    partial class Sys_Constructor_Reports
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolsBar = new DevExpress.XtraBars.Bar();
            this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonReportStructure = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageReport = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridReports = new ValvoTix.CL_DataGrid();
            this.gridParameters = new ValvoTix.CL_DataGrid();
            this.tabPageDatabase = new DevExpress.XtraTab.XtraTabPage();
            this.gridDatabases = new ValvoTix.CL_DataGrid();
            this.tabPageWindow = new DevExpress.XtraTab.XtraTabPage();
            this.gridWindow = new ValvoTix.CL_DataGrid();
            this.tabPagePanel = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerDetail = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridDetail = new ValvoTix.CL_DataGrid();
            this.gridColumns = new ValvoTix.CL_DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageReport.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            this.tabPageWindow.SuspendLayout();
            this.tabPagePanel.SuspendLayout();
            this.splitContainerDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolsBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonCopy,
            this.barButtonDelete,
            this.barButtonReportStructure});
            this.barManager.MaxItemId = 3;
            // 
            // toolsBar
            // 
            this.toolsBar.BarName = "Tools";
            this.toolsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonReportStructure, true)});
            this.toolsBar.Text = "Tools";
            // 
            // barButtonCopy
            // 
            this.barButtonCopy.Id = 0;
            this.barButtonCopy.Name = "barButtonCopy";
            // 
            // barButtonDelete
            // 
            this.barButtonDelete.Id = 1;
            this.barButtonDelete.Name = "barButtonDelete";
            // 
            // barButtonReportStructure
            // 
            this.barButtonReportStructure.Id = 2;
            this.barButtonReportStructure.Name = "barButtonReportStructure";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(900, 24);
            this.labelTitle.Text = "报表构造";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageReport,
            this.tabPageDatabase,
            this.tabPageWindow,
            this.tabPagePanel});
            // 
            // tabPageReport
            // 
            this.tabPageReport.Controls.Add(this.splitContainerMain);
            this.tabPageReport.Name = "tabPageReport";
            this.tabPageReport.Text = "报表";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Panel1.Controls.Add(this.gridReports);
            this.splitContainerMain.Panel2.Controls.Add(this.gridParameters);
            // 
            // gridReports
            // 
            this.gridReports.Name = "gridReports";
            // 
            // gridParameters
            // 
            this.gridParameters.Name = "gridParameters";
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.gridDatabases);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Text = "数据库";
            // 
            // gridDatabases
            // 
            this.gridDatabases.Name = "gridDatabases";
            // 
            // tabPageWindow
            // 
            this.tabPageWindow.Controls.Add(this.gridWindow);
            this.tabPageWindow.Name = "tabPageWindow";
            this.tabPageWindow.Text = "窗口";
            // 
            // gridWindow
            // 
            this.gridWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWindow.Name = "gridWindow";
            // 
            // tabPagePanel
            // 
            this.tabPagePanel.Controls.Add(this.splitContainerDetail);
            this.tabPagePanel.Name = "tabPagePanel";
            this.tabPagePanel.Text = "面板";
            // 
            // splitContainerDetail
            // 
            this.splitContainerDetail.Name = "splitContainerDetail";
            this.splitContainerDetail.Panel1.Controls.Add(this.gridDetail);
            this.splitContainerDetail.Panel2.Controls.Add(this.gridColumns);
            // 
            // gridDetail
            // 
            this.gridDetail.Name = "gridDetail";
            // 
            // gridColumns
            // 
            this.gridColumns.Name = "gridColumns";
            // 
            // Sys_Constructor_Reports
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "Sys_Constructor_Reports";
            this.Text = "报表构造";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageReport.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.tabPageDatabase.ResumeLayout(false);
            this.tabPageWindow.ResumeLayout(false);
            this.tabPagePanel.ResumeLayout(false);
            this.splitContainerDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar toolsBar;
        private DevExpress.XtraBars.BarButtonItem barButtonCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonReportStructure;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
    }
}
