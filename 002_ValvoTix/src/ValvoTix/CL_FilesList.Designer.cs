namespace ValvoTix {
    partial class CL_FilesList {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CL_FilesList));
            this.MainPanel = new DevExpress.XtraEditors.PanelControl();
            this.ClearFilterBtn = new DevExpress.XtraEditors.SimpleButton();
            this.CL_FilesGC = new ValvoTix.CL_DataGrid();
            this.AddBtn = new DevExpress.XtraEditors.SimpleButton();
            this.DelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.ReplaceBtn = new DevExpress.XtraEditors.SimpleButton();
            this.RefreshBtn = new DevExpress.XtraEditors.SimpleButton();
            this.ChangeDescrBtn = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonImages = new System.Windows.Forms.ImageList(this.components);
            this.HiddenRefreshBtn = new DevExpress.XtraEditors.SimpleButton();
            this.ClearFilterWideBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.ClearFilterBtn);
            this.MainPanel.Controls.Add(this.CL_FilesGC);
            this.MainPanel.Controls.Add(this.AddBtn);
            this.MainPanel.Controls.Add(this.DelBtn);
            this.MainPanel.Controls.Add(this.ReplaceBtn);
            this.MainPanel.Controls.Add(this.RefreshBtn);
            this.MainPanel.Controls.Add(this.ChangeDescrBtn);
            this.MainPanel.Controls.Add(this.HiddenRefreshBtn);
            this.MainPanel.Controls.Add(this.ClearFilterWideBtn);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(646, 457);
            this.MainPanel.TabIndex = 0;
            // 
            // ClearFilterBtn
            // 
            this.ClearFilterBtn.ImageList = this.ButtonImages;
            this.ClearFilterBtn.ImageIndex = 0;
            this.ClearFilterBtn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ClearFilterBtn.Location = new System.Drawing.Point(267, 38);
            this.ClearFilterBtn.Name = "ClearFilterBtn";
            this.ClearFilterBtn.Size = new System.Drawing.Size(27, 22);
            this.ClearFilterBtn.TabIndex = 13;
            this.ClearFilterBtn.ToolTip = "Удалить фильтр";
            this.ClearFilterBtn.Click += new System.EventHandler(this.ClearFilterBtn_Click);
            // 
            // CL_FilesGC
            // 
            this.CL_FilesGC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CL_FilesGC.GV.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.CL_FilesGC.GV.Appearance.Row.FontSizeDelta = 1;
            this.CL_FilesGC.GV.FocusedRowHandle = DevExpress.XtraGrid.GridControl.InvalidRowHandle;
            this.CL_FilesGC.Location = new System.Drawing.Point(3, 68);
            this.CL_FilesGC.GC.MainView = this.CL_FilesGC.GV;
            this.CL_FilesGC.Margin = new System.Windows.Forms.Padding(0);
            this.CL_FilesGC.Name = "CL_FilesGC";
            this.CL_FilesGC.Size = new System.Drawing.Size(634, 384);
            this.CL_FilesGC.TabIndex = 12;
            this.CL_FilesGC.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CL_FilesGC_MouseDoubleClick);
            this.CL_FilesGC.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CL_FilesGC_KeyUp);
            // 
            // AddBtn
            // 
            this.AddBtn.LookAndFeel.SkinName = "Alchemy";
            this.AddBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.AddBtn.Location = new System.Drawing.Point(3, 4);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(60, 30);
            this.AddBtn.TabIndex = 7;
            this.AddBtn.Text = "Добавить";
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // DelBtn
            // 
            this.DelBtn.LookAndFeel.SkinName = "Alchemy";
            this.DelBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DelBtn.Location = new System.Drawing.Point(134, 4);
            this.DelBtn.Name = "DelBtn";
            this.DelBtn.Size = new System.Drawing.Size(60, 30);
            this.DelBtn.TabIndex = 9;
            this.DelBtn.Text = "Удалить";
            this.DelBtn.Click += new System.EventHandler(this.DelBtn_Click);
            // 
            // ReplaceBtn
            // 
            this.ReplaceBtn.LookAndFeel.SkinName = "Alchemy";
            this.ReplaceBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ReplaceBtn.Location = new System.Drawing.Point(65, 4);
            this.ReplaceBtn.Name = "ReplaceBtn";
            this.ReplaceBtn.Size = new System.Drawing.Size(69, 30);
            this.ReplaceBtn.TabIndex = 8;
            this.ReplaceBtn.Text = "Заменить";
            this.ReplaceBtn.Click += new System.EventHandler(this.ReplaceBtn_Click);
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.LookAndFeel.SkinName = "Alchemy";
            this.RefreshBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.RefreshBtn.Location = new System.Drawing.Point(567, 4);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(70, 30);
            this.RefreshBtn.TabIndex = 12;
            this.RefreshBtn.Text = "Обновить";
            // 
            // ChangeDescrBtn
            // 
            this.ChangeDescrBtn.LookAndFeel.SkinName = "Alchemy";
            this.ChangeDescrBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChangeDescrBtn.Location = new System.Drawing.Point(195, 4);
            this.ChangeDescrBtn.Name = "ChangeDescrBtn";
            this.ChangeDescrBtn.Size = new System.Drawing.Size(367, 30);
            this.ChangeDescrBtn.TabIndex = 10;
            this.ChangeDescrBtn.Text = "Изменить описание";
            this.ChangeDescrBtn.Click += new System.EventHandler(this.ChangeDescrBtn_Click);
            // 
            // ButtonImages
            // 
            this.ButtonImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImages.ImageStream")));
            this.ButtonImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ButtonImages.Images.SetKeyName(0, "CLFilesList_Filter_del");
            // 
            // HiddenRefreshBtn
            // 
            this.HiddenRefreshBtn.ImageList = this.ButtonImages;
            this.HiddenRefreshBtn.ImageIndex = 0;
            this.HiddenRefreshBtn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.HiddenRefreshBtn.Location = new System.Drawing.Point(640, 4);
            this.HiddenRefreshBtn.Name = "HiddenRefreshBtn";
            this.HiddenRefreshBtn.Size = new System.Drawing.Size(0, 30);
            this.HiddenRefreshBtn.TabIndex = 11;
            this.HiddenRefreshBtn.ToolTip = "Обновить";
            this.HiddenRefreshBtn.Click += new System.EventHandler(this.HiddenRefreshBtn_Click);
            // 
            // ClearFilterWideBtn
            // 
            this.ClearFilterWideBtn.ImageList = this.ButtonImages;
            this.ClearFilterWideBtn.ImageIndex = 0;
            this.ClearFilterWideBtn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.ClearFilterWideBtn.Location = new System.Drawing.Point(298, 38);
            this.ClearFilterWideBtn.Name = "ClearFilterWideBtn";
            this.ClearFilterWideBtn.Size = new System.Drawing.Size(72, 22);
            this.ClearFilterWideBtn.TabIndex = 13;
            this.ClearFilterWideBtn.ToolTip = "Удалить фильтр";
            this.ClearFilterWideBtn.Click += new System.EventHandler(this.ClearFilterWideBtn_Click);
            // 
            // CL_FilesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainPanel);
            this.Name = "CL_FilesList";
            this.Size = new System.Drawing.Size(646, 457);
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl MainPanel;
        public DevExpress.XtraEditors.SimpleButton ChangeDescrBtn;
        public DevExpress.XtraEditors.SimpleButton RefreshBtn;
        public DevExpress.XtraEditors.SimpleButton ReplaceBtn;
        public DevExpress.XtraEditors.SimpleButton DelBtn;
        public DevExpress.XtraEditors.SimpleButton AddBtn;
        public CL_DataGrid CL_FilesGC;
        private DevExpress.XtraEditors.SimpleButton ClearFilterBtn;
        private System.Windows.Forms.ImageList ButtonImages;
        private DevExpress.XtraEditors.SimpleButton HiddenRefreshBtn;
        private DevExpress.XtraEditors.SimpleButton ClearFilterWideBtn;
    }
}
