namespace ValvoTix
{
    partial class CL_DataGrid
    {
        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GC = new ValvoTix.CL_GridCommon();
            this.GV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RunAsAdministratorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SortChangePanel = new DevExpress.XtraEditors.PanelControl();
            this.FixSortChangeBtn = new DevExpress.XtraEditors.SimpleButton();
            this.CancelSortChangeBtn = new DevExpress.XtraEditors.SimpleButton();
            this.RecalcOrderBtn = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SortChangePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // GC
            // 
            this.GC.ContextMenuStrip = this.contextMenuStrip1;
            this.GC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC.MainView = this.GV;
            this.GC.Name = "GC";
            this.GC.UseEmbeddedNavigator = true;
            this.GC.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.GridNavButtonClicked);
            this.GC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridMouseClick);
            this.GC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GridKeyUp);
            // 
            // GV
            // 
            this.GV.Name = "GV";
            this.GV.IndicatorWidth = 50;
            this.GV.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GV_CustomDrawRowIndicator);
            this.GV.RowCountChanged += new System.EventHandler(this.GridIndicatorOnGV);
            this.GV.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.GV_InitNewRow);
            this.GV.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.GV_InvalidValueException);
            this.GV.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GV_ValidateRow);
            this.GV.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GV_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyColumnMenuItem,
            this.ToExcelMenuItem,
            this.PrintPreviewMenuItem,
            this.PrintMenuItem,
            this.RunAsAdministratorMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.CopyColumnMenuItem.Name = "CopyColumnMenuItem";
            this.CopyColumnMenuItem.Text = "열 복사";
            this.CopyColumnMenuItem.Click += new System.EventHandler(this.GridCopyColumn);
            this.ToExcelMenuItem.Name = "ToExcelMenuItem";
            this.ToExcelMenuItem.Text = "엑셀로 내보내기";
            this.PrintPreviewMenuItem.Name = "PrintPreviewMenuItem";
            this.PrintPreviewMenuItem.Text = "인쇄 미리보기";
            this.PrintMenuItem.Name = "PrintMenuItem";
            this.PrintMenuItem.Text = "인쇄";
            this.RunAsAdministratorMenu.Name = "RunAsAdministratorMenu";
            this.RunAsAdministratorMenu.Text = "관리자 권한으로 실행";
            // 
            // SortChangePanel
            // 
            this.SortChangePanel.Controls.Add(this.FixSortChangeBtn);
            this.SortChangePanel.Controls.Add(this.CancelSortChangeBtn);
            this.SortChangePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SortChangePanel.Name = "SortChangePanel";
            this.SortChangePanel.Size = new System.Drawing.Size(400, 30);
            this.SortChangePanel.Visible = false;
            this.FixSortChangeBtn.Location = new System.Drawing.Point(3, 3);
            this.FixSortChangeBtn.Name = "FixSortChangeBtn";
            this.FixSortChangeBtn.Size = new System.Drawing.Size(90, 24);
            this.FixSortChangeBtn.Text = "순서 저장";
            this.FixSortChangeBtn.Click += new System.EventHandler(this.FixSortChange_Click);
            this.CancelSortChangeBtn.Location = new System.Drawing.Point(96, 3);
            this.CancelSortChangeBtn.Name = "CancelSortChangeBtn";
            this.CancelSortChangeBtn.Size = new System.Drawing.Size(90, 24);
            this.CancelSortChangeBtn.Text = "취소";
            this.CancelSortChangeBtn.Click += new System.EventHandler(this.CancelSortChange_Click);
            // 
            // RecalcOrderBtn
            // 
            this.RecalcOrderBtn.Name = "RecalcOrderBtn";
            this.RecalcOrderBtn.Text = "순서 재계산";
            this.RecalcOrderBtn.Visible = false;
            this.RecalcOrderBtn.Click += new System.EventHandler(this.RecalcOrderBtn_Click);
            // 
            // CL_DataGrid
            // 
            this.Controls.Add(this.GC);
            this.Controls.Add(this.SortChangePanel);
            this.Controls.Add(this.RecalcOrderBtn);
            this.Name = "CL_DataGrid";
            this.Size = new System.Drawing.Size(400, 300);
            bool layoutRestored = false;
            this.VisibleChanged += (sender, e) =>
            {
                // 카탈로그 폼이 처음 보이면 데이터를 불러온 뒤에 레이아웃을 복원하고, 닫힐 때 저장한다
                if (layoutRestored || !this.Visible || !(this.ParentForm is SysFormBase)) return;
                layoutRestored = true;
                // 한 폼의 그리드마다 레이아웃 파일이 따로 있도록 뷰 이름은 그리드 이름
                this.GV.Name = this.Name;
                this.ParentForm.FormClosing += this.FormClosingEvent;
                this.ParentForm.BeginInvoke(new System.Action(() => this.CL_DataGrid_ParentChanged(sender, new System.ComponentModel.CancelEventArgs())));
            };
            this.contextMenuStrip1.ResumeLayout(false);
            this.SortChangePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
