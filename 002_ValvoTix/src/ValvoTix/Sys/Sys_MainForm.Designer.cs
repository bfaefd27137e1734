namespace ValvoTix
{
    public partial class Sys_MainForm
    {
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFormName;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenuBar = new DevExpress.XtraBars.Bar();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.controlPanelButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.accountStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.factoryStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.macStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.progressEditItem = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.MainNavigationDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.navigationContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.navigationTreeList = new ValvoTix.CL_TreeListControl();
            this.colFormName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.NotesDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.notesContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.notesLabel = new DevExpress.XtraEditors.LabelControl();
            this.keysLogGrid = new ValvoTix.CL_DataGrid();
            this.TabbedMdiManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.statusTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mainBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.MainNavigationDockPanel.SuspendLayout();
            this.navigationContainer.SuspendLayout();
            this.NotesDockPanel.SuspendLayout();
            this.notesContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainBarManager
            // 
            this.mainBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenuBar,
            this.statusBar});
            this.mainBarManager.DockControls.Add(this.barDockControl1);
            this.mainBarManager.DockControls.Add(this.barDockControl2);
            this.mainBarManager.DockControls.Add(this.barDockControl3);
            this.mainBarManager.DockControls.Add(this.barDockControl4);
            this.mainBarManager.Form = this;
            this.mainBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barButtonItem1,
            this.barButtonItem2,
            this.controlPanelButtonItem,
            this.accountStaticItem,
            this.factoryStaticItem,
            this.macStaticItem,
            this.progressEditItem});
            this.mainBarManager.MainMenu = this.MainMenuBar;
            this.mainBarManager.MaxItemId = 8;
            this.mainBarManager.StatusBar = this.statusBar;
            // 
            // MainMenuBar
            // 
            this.MainMenuBar.BarName = "Main menu";
            this.MainMenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainMenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.controlPanelButtonItem)});
            this.MainMenuBar.OptionsBar.UseWholeRow = true;
            this.MainMenuBar.Text = "Main menu";
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Status bar";
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.accountStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.factoryStaticItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.macStaticItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.progressEditItem, true)});
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "Status bar";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "系统";
            this.barSubItem1.Id = 0;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "刷新导航";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RefreshNavigationTree);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "查找日志";
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += (sender, e) => this.ShowKeysLogFindPanel();
            // 
            // controlPanelButtonItem
            // 
            this.controlPanelButtonItem.Id = 3;
            this.controlPanelButtonItem.Name = "controlPanelButtonItem";
            // 
            // accountStaticItem
            // 
            this.accountStaticItem.Id = 4;
            this.accountStaticItem.Name = "accountStaticItem";
            // 
            // factoryStaticItem
            // 
            this.factoryStaticItem.Id = 5;
            this.factoryStaticItem.Name = "factoryStaticItem";
            // 
            // macStaticItem
            // 
            this.macStaticItem.Id = 6;
            this.macStaticItem.Name = "macStaticItem";
            // 
            // progressEditItem
            // 
            this.progressEditItem.Edit = this.repositoryItemProgressBar;
            this.progressEditItem.Id = 7;
            this.progressEditItem.Name = "progressEditItem";
            this.progressEditItem.Width = 150;
            // 
            // barDockControl1..4
            // 
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Manager = this.mainBarManager;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Manager = this.mainBarManager;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Manager = this.mainBarManager;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Manager = this.mainBarManager;
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.MainNavigationDockPanel,
            this.NotesDockPanel});
            // 
            // MainNavigationDockPanel
            // 
            this.MainNavigationDockPanel.Controls.Add(this.navigationContainer);
            this.MainNavigationDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.MainNavigationDockPanel.Name = "MainNavigationDockPanel";
            this.MainNavigationDockPanel.Text = "导航";
            // 
            // navigationContainer
            // 
            this.navigationContainer.Controls.Add(this.navigationTreeList);
            this.navigationContainer.Name = "navigationContainer";
            // 
            // navigationTreeList
            // 
            this.navigationTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationTreeList.IsNavigatorTree = true;
            this.navigationTreeList.Name = "navigationTreeList";
            this.navigationTreeList.TreeList.Columns.Add(this.colFormName);
            this.navigationTreeList.TreeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NavigationTreeList_MouseClick);
            // 
            // colFormName
            // 
            this.colFormName.Caption = "窗体";
            this.colFormName.FieldName = "FormName";
            this.colFormName.Visible = true;
            // 
            // NotesDockPanel
            // 
            this.NotesDockPanel.Controls.Add(this.notesContainer);
            this.NotesDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.NotesDockPanel.Height = 180;
            this.NotesDockPanel.Name = "NotesDockPanel";
            this.NotesDockPanel.Text = "备注";
            // 
            // notesContainer
            // 
            this.notesContainer.Controls.Add(this.keysLogGrid);
            this.notesContainer.Controls.Add(this.notesLabel);
            this.notesContainer.Name = "notesContainer";
            // 
            // notesLabel
            // 
            this.notesLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.Text = "按键日志";
            // 
            // keysLogGrid
            // 
            this.keysLogGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keysLogGrid.GC.UseEmbeddedNavigator = false;
            this.keysLogGrid.Name = "keysLogGrid";
            // 
            // TabbedMdiManager
            // 
            this.TabbedMdiManager.CustomHeaderButtons.Add(new DevExpress.XtraTabbedMdi.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close));
            this.TabbedMdiManager.PageHeader.Text = "（示例厂）进销存-> 首页";
            // 
            // statusTimer
            // 
            this.statusTimer.Enabled = true;
            this.statusTimer.Interval = 1000;
            this.statusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
            // 
            // Sys_MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.MainNavigationDockPanel);
            this.Controls.Add(this.NotesDockPanel);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.IsMdiContainer = true;
            this.Name = "Sys_MainForm";
            this.Text = "CL";
            this.Load += new System.EventHandler(this.Sys_MainForm_Load);
            this.TabbedMdiManager.MdiParent = this;
            ((System.ComponentModel.ISupportInitialize)(this.mainBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.MainNavigationDockPanel.ResumeLayout(false);
            this.navigationContainer.ResumeLayout(false);
            this.NotesDockPanel.ResumeLayout(false);
            this.notesContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
