namespace ValvoTix
{
    partial class CL_ToothCard
    {
        /// <summary>
        /// The 32 teeth, upper jaw then lower jaw
        /// </summary>
        private CL_Tooth[] Teeth;

        private void InitializeComponent()
        {
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.ToothStateLUE = new DevExpress.XtraEditors.GridLookUpEdit();
            this.Teeth = new CL_Tooth[] {
                this.cL_Tooth18 = new CL_Tooth(),
                this.cL_Tooth17 = new CL_Tooth(),
                this.cL_Tooth16 = new CL_Tooth(),
                this.cL_Tooth15 = new CL_Tooth(),
                this.cL_Tooth14 = new CL_Tooth(),
                this.cL_Tooth13 = new CL_Tooth(),
                this.cL_Tooth12 = new CL_Tooth(),
                this.cL_Tooth11 = new CL_Tooth(),
                this.cL_Tooth21 = new CL_Tooth(),
                this.cL_Tooth22 = new CL_Tooth(),
                this.cL_Tooth23 = new CL_Tooth(),
                this.cL_Tooth24 = new CL_Tooth(),
                this.cL_Tooth25 = new CL_Tooth(),
                this.cL_Tooth26 = new CL_Tooth(),
                this.cL_Tooth27 = new CL_Tooth(),
                this.cL_Tooth28 = new CL_Tooth(),
                this.cL_Tooth48 = new CL_Tooth(),
                this.cL_Tooth47 = new CL_Tooth(),
                this.cL_Tooth46 = new CL_Tooth(),
                this.cL_Tooth45 = new CL_Tooth(),
                this.cL_Tooth44 = new CL_Tooth(),
                this.cL_Tooth43 = new CL_Tooth(),
                this.cL_Tooth42 = new CL_Tooth(),
                this.cL_Tooth41 = new CL_Tooth(),
                this.cL_Tooth31 = new CL_Tooth(),
                this.cL_Tooth32 = new CL_Tooth(),
                this.cL_Tooth33 = new CL_Tooth(),
                this.cL_Tooth34 = new CL_Tooth(),
                this.cL_Tooth35 = new CL_Tooth(),
                this.cL_Tooth36 = new CL_Tooth(),
                this.cL_Tooth37 = new CL_Tooth(),
                this.cL_Tooth38 = new CL_Tooth() };
            this.SuspendLayout();
            // 
            // teeth: upper jaw in panel1, lower jaw in panel2
            // 
            for (int i = 0; i < this.Teeth.Length; i++)
            {
                int[] numbers = { 18, 17, 16, 15, 14, 13, 12, 11, 21, 22, 23, 24, 25, 26, 27, 28, 48, 47, 46, 45, 44, 43, 42, 41, 31, 32, 33, 34, 35, 36, 37, 38 };
                this.Teeth[i].SetToothNo(numbers[i]);
                this.Teeth[i].Name = "cL_Tooth" + numbers[i];
                this.Teeth[i].Location = new System.Drawing.Point(4 + (i % 16) * 64, 4);
                (i < 16 ? this.panel1 : this.panel2).Controls.Add(this.Teeth[i]);
                this.Teeth[i].BringToFront(); // a tooth its font makes wider than its place goes under its right neighbour
            }
            this.panel1.AutoSize = true; // the teeth grow with the font
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1032, 120);
            this.panel2.AutoSize = true;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1032, 120);
            // 
            // SelectedNav: the selected tooth and its state
            // 
            this.label1.Text = "Зуб";
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.SelectedToothNoTB.Location = new System.Drawing.Point(40, 3);
            this.SelectedToothNoTB.Size = new System.Drawing.Size(50, 20);
            this.SelectedToothNoTB.Properties.ReadOnly = true;
            this.ToothStateLUE.Location = new System.Drawing.Point(96, 3);
            this.ToothStateLUE.Name = "ToothStateLUE";
            this.ToothStateLUE.Properties.View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ToothStateLUE.Properties.DisplayMember = "Name";
            this.ToothStateLUE.Properties.ValueMember = "Code";
            this.ToothStateLUE.Size = new System.Drawing.Size(736, 24);
            this.ClearStateBtn.Location = new System.Drawing.Point(838, 2);
            this.ClearStateBtn.Size = new System.Drawing.Size(90, 24);
            this.ClearStateBtn.Text = "Очистить";
            this.ShowAllToothStateCB.Location = new System.Drawing.Point(934, 4);
            this.ShowAllToothStateCB.Size = new System.Drawing.Size(120, 20);
            this.ShowAllToothStateCB.Text = "Все состояния";
            this.SelectedNav.Controls.Add(this.label1);
            this.SelectedNav.Controls.Add(this.SelectedToothNoTB);
            this.SelectedNav.Controls.Add(this.ToothStateLUE);
            this.SelectedNav.Controls.Add(this.ClearStateBtn);
            this.SelectedNav.Controls.Add(this.ShowAllToothStateCB);
            this.SelectedNav.Size = new System.Drawing.Size(1060, 30);
            this.panel_Bottom.Size = new System.Drawing.Size(1032, 15);
            // 
            // flowLayoutPanel1: the jaws and the selected tooth
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel_Bottom);
            this.flowLayoutPanel1.Controls.Add(this.SelectedNav);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1100, 435);
            this.flowLayoutPanel1.Resize += new System.EventHandler(this.flowLayoutPanel1_Resize);
            // 
            // panel3: the card's order and type
            // 
            this.TopStatusLabel.Location = new System.Drawing.Point(5, 6);
            this.ToothCardTypeL.Location = new System.Drawing.Point(400, 6);
            this.ToothCardTypeL.Text = "Карта зубов";
            this.panel3.Controls.Add(this.TopStatusLabel);
            this.panel3.Controls.Add(this.ToothCardTypeL);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Size = new System.Drawing.Size(1100, 28);
            // 
            // panel6: the history buttons
            // 
            this.SelectCurrentOrderBtn.Location = new System.Drawing.Point(0, 0);
            this.SelectCurrentOrderBtn.Name = "SelectCurrentOrderBtn";
            this.SelectCurrentOrderBtn.Size = new System.Drawing.Size(120, 22);
            this.SelectCurrentOrderBtn.Text = "Выбрать";
            this.SelectCurrentOrderBtn.Click += new System.EventHandler(this.SelectCurrentOrderBtn_Click);
            this.CopyToCurrentOrderBtn.Location = new System.Drawing.Point(126, 0);
            this.CopyToCurrentOrderBtn.Name = "CopyToCurrentOrderBtn";
            this.CopyToCurrentOrderBtn.Size = new System.Drawing.Size(220, 22);
            this.CopyToCurrentOrderBtn.Text = "Копировать в текущий заказ";
            this.CopyToCurrentOrderBtn.Click += new System.EventHandler(this.CopyToCurrentOrderBtn_Click);
            this.panel6.Controls.Add(this.SelectCurrentOrderBtn);
            this.panel6.Controls.Add(this.CopyToCurrentOrderBtn);
            this.panel6.Location = new System.Drawing.Point(5, 465);
            this.panel6.Size = new System.Drawing.Size(600, 22); // Mono leaves out the caption of a button under 22 pixels
            // 
            // CL_HistoryGC: the orders of the client
            // 
            this.CL_HistoryGC.Location = new System.Drawing.Point(5, 485);
            this.CL_HistoryGC.Name = "CL_HistoryGC";
            this.CL_HistoryGC.Size = new System.Drawing.Size(1090, 575);
            this.CL_HistoryGC.GV.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.CL_HistoryGCV_FocusedRowChanged);
            this.CL_HistoryGC.GV.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.CL_HistoryGridView_RowStyle);
            // 
            // CL_ToothCard
            // 
            this.AutoScroll = true;
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPanel1_Resize); // the teeth follow the font size
            this.Controls.Add(this.CL_HistoryGC);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel3);
            this.Name = "CL_ToothCard";
            this.Size = new System.Drawing.Size(1100, 1080);
            this.ResumeLayout(false);
        }
    }
}
