namespace ValvoTix
{
    partial class CL_TreeListControl
    {
        private System.Windows.Forms.ContextMenuStrip treeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem AddToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExpandAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CollapseAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CollapseOtherNodesToolStripMenuItem;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TreeList = new DevExpress.XtraTreeList.TreeList();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treePanel = new System.Windows.Forms.Panel();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.expandAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.collapseAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.collapseOtherNodesButton = new DevExpress.XtraEditors.SimpleButton();
            this.TopPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExpandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CollapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CollapseOtherNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treePanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.treeContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // TreeList
            // 
            this.TreeList.ContextMenuStrip = this.treeContextMenu;
            this.TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeList.ImageList = this.imageList;
            this.TreeList.Name = "TreeList";
            this.TreeList.TabIndex = 0;
            this.TreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.CursorNode);
            this.TreeList.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.ExpandNode);
            this.TreeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectNode);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddToolStripMenuItem,
            this.ExpandAllToolStripMenuItem,
            this.CollapseAllToolStripMenuItem,
            this.CollapseOtherNodesToolStripMenuItem});
            this.treeContextMenu.Name = "treeContextMenu";
            this.AddToolStripMenuItem.Name = "AddToolStripMenuItem";
            this.AddToolStripMenuItem.Text = "Добавить";
            this.AddToolStripMenuItem.Click += new System.EventHandler(this.AddToolStripMenuItem_Click);
            this.ExpandAllToolStripMenuItem.Name = "ExpandAllToolStripMenuItem";
            this.ExpandAllToolStripMenuItem.Text = "Развернуть все";
            this.ExpandAllToolStripMenuItem.Click += new System.EventHandler(this.ExpandAllToolStripMenuItem_Click);
            this.CollapseAllToolStripMenuItem.Name = "CollapseAllToolStripMenuItem";
            this.CollapseAllToolStripMenuItem.Text = "Свернуть все";
            this.CollapseAllToolStripMenuItem.Click += new System.EventHandler(this.CollapseAllToolStripMenuItem_Click);
            this.CollapseOtherNodesToolStripMenuItem.Name = "CollapseOtherNodesToolStripMenuItem";
            this.CollapseOtherNodesToolStripMenuItem.Text = "Свернуть остальные узлы";
            this.CollapseOtherNodesToolStripMenuItem.Click += new System.EventHandler(this.CollapseOtherNodesToolStripMenuItem_Click);
            // 
            // expandAllButton
            // 
            this.expandAllButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandAllButton.Name = "expandAllButton";
            this.expandAllButton.Size = new System.Drawing.Size(24, 24);
            this.expandAllButton.Text = "+";
            this.expandAllButton.ToolTip = "Развернуть все";
            this.expandAllButton.Click += new System.EventHandler(this.ExpandAllToolStripMenuItem_Click);
            // 
            // collapseAllButton
            // 
            this.collapseAllButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.collapseAllButton.Name = "collapseAllButton";
            this.collapseAllButton.Size = new System.Drawing.Size(24, 24);
            this.collapseAllButton.Text = "−";
            this.collapseAllButton.ToolTip = "Свернуть все";
            this.collapseAllButton.Click += new System.EventHandler(this.CollapseAllToolStripMenuItem_Click);
            // 
            // collapseOtherNodesButton
            // 
            this.collapseOtherNodesButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.collapseOtherNodesButton.Name = "collapseOtherNodesButton";
            this.collapseOtherNodesButton.Size = new System.Drawing.Size(24, 24);
            this.collapseOtherNodesButton.Text = "◦";
            this.collapseOtherNodesButton.ToolTip = "Свернуть остальные узлы";
            this.collapseOtherNodesButton.Click += new System.EventHandler(this.CollapseOtherNodesToolStripMenuItem_Click);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.collapseOtherNodesButton);
            this.buttonsPanel.Controls.Add(this.collapseAllButton);
            this.buttonsPanel.Controls.Add(this.expandAllButton);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(200, 24);
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.TreeList);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePanel.Name = "treePanel";
            // 
            // TopPanelControl
            // 
            this.TopPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanelControl.Name = "TopPanelControl";
            this.TopPanelControl.Size = new System.Drawing.Size(200, 0);
            // 
            // CL_TreeListControl
            // 
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.buttonsPanel);
            this.Controls.Add(this.TopPanelControl);
            this.Name = "CL_TreeListControl";
            this.Size = new System.Drawing.Size(200, 300);
            this.treePanel.ResumeLayout(false);
            this.buttonsPanel.ResumeLayout(false);
            this.treeContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
