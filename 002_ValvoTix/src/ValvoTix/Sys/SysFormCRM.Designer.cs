namespace ValvoTix
{
    public partial class SysFormCRM
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) Sys_Base_Form?.Dispose(); // форма каталога из конструктора не показывается
            if (disposing) newAppointmentImage?.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel_DateNavigator = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel_DateNavigator_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
            this.dockPanel_Resource = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel_Resource_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
            this.resourcesCheckedListBoxControl1 = new DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.Import2Schedule = new System.Windows.Forms.LinkLabel();
            this.Export2Xlsx = new System.Windows.Forms.LinkLabel();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.dockPanel_Filter = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel_Viewer_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.AutoRefreshTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel_DateNavigator.SuspendLayout();
            this.dockPanel_DateNavigator_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).BeginInit();
            this.dockPanel_Resource.SuspendLayout();
            this.dockPanel_Resource_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).BeginInit();
            this.panel3.SuspendLayout();
            this.dockPanel_Filter.SuspendLayout();
            this.dockPanel_Viewer_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // BarFindEdit
            // 
            this.BarFindEdit.Edit.AutoHeight = false;
            // 
            // BarFindButton
            // 
            this.BarFindButton.Image = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_DateNavigator,
            this.dockPanel_Resource,
            this.dockPanel_Filter});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel_DateNavigator
            // 
            this.dockPanel_DateNavigator.Controls.Add(this.dockPanel_DateNavigator_Container);
            this.dockPanel_DateNavigator.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel_DateNavigator.ID = new System.Guid("5f8ed398-e5a9-4af5-9285-d81e6f586196");
            this.dockPanel_DateNavigator.Location = new System.Drawing.Point(902, 0);
            this.dockPanel_DateNavigator.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.dockPanel_DateNavigator.Name = "dockPanel_DateNavigator";
            this.dockPanel_DateNavigator.Options.ShowCloseButton = false;
            this.dockPanel_DateNavigator.OriginalSize = new System.Drawing.Size(246, 262);
            this.dockPanel_DateNavigator.Size = new System.Drawing.Size(246, 356);
            this.dockPanel_DateNavigator.Text = "Календарь";
            // 
            // dockPanel_DateNavigator_Container
            // 
            this.dockPanel_DateNavigator_Container.Controls.Add(this.dateNavigator1);
            this.dockPanel_DateNavigator_Container.Location = new System.Drawing.Point(3, 29);
            this.dockPanel_DateNavigator_Container.Name = "dockPanel_DateNavigator_Container";
            this.dockPanel_DateNavigator_Container.Padding = new System.Windows.Forms.Padding(1);
            this.dockPanel_DateNavigator_Container.Size = new System.Drawing.Size(240, 324);
            this.dockPanel_DateNavigator_Container.TabIndex = 0;
            // 
            // dateNavigator1
            // 
            this.dateNavigator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dateNavigator1.Location = new System.Drawing.Point(1, 1);
            this.dateNavigator1.MaximumSize = new System.Drawing.Size(0, 200);
            this.dateNavigator1.MinimumSize = new System.Drawing.Size(0, 200);
            this.dateNavigator1.Name = "dateNavigator1";
            this.dateNavigator1.Size = new System.Drawing.Size(238, 200);
            this.dateNavigator1.TabIndex = 6;
            // 
            // dockPanel_Resource
            // 
            this.dockPanel_Resource.Controls.Add(this.dockPanel_Resource_Container);
            this.dockPanel_Resource.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel_Resource.ID = new System.Guid("9d71faf1-be0b-434b-a516-c51de9af69d3");
            this.dockPanel_Resource.Location = new System.Drawing.Point(902, 356);
            this.dockPanel_Resource.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.dockPanel_Resource.Name = "dockPanel_Resource";
            this.dockPanel_Resource.Options.ShowCloseButton = false;
            this.dockPanel_Resource.OriginalSize = new System.Drawing.Size(246, 200);
            this.dockPanel_Resource.Size = new System.Drawing.Size(246, 336);
            this.dockPanel_Resource.Text = "Выбор точек";
            this.dockPanel_Resource.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            // 
            // dockPanel_Resource_Container
            // 
            this.dockPanel_Resource_Container.Controls.Add(this.schedulerControl1);
            this.dockPanel_Resource_Container.Controls.Add(this.resourcesCheckedListBoxControl1);
            this.dockPanel_Resource_Container.Location = new System.Drawing.Point(3, 29);
            this.dockPanel_Resource_Container.Name = "dockPanel_Resource_Container";
            this.dockPanel_Resource_Container.Padding = new System.Windows.Forms.Padding(1);
            this.dockPanel_Resource_Container.Size = new System.Drawing.Size(240, 304);
            this.dockPanel_Resource_Container.TabIndex = 0;
            // 
            // schedulerControl1
            // 
            this.schedulerControl1.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.WorkWeek;
            this.schedulerControl1.Appearance.ResourceHeader.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.schedulerControl1.Appearance.ResourceHeader.Options.UseFont = true;
            this.schedulerControl1.GroupType = DevExpress.XtraScheduler.SchedulerGroupType.Date;
            this.schedulerControl1.Location = new System.Drawing.Point(1, 73);
            this.schedulerControl1.Name = "schedulerControl1";
            this.schedulerControl1.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.All;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.All;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.Custom;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.All;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.All;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.All;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentMultiSelect = true;
            this.schedulerControl1.OptionsCustomization.AllowAppointmentResize = DevExpress.XtraScheduler.UsedAppointmentType.All;
            this.schedulerControl1.OptionsCustomization.AllowDisplayAppointmentForm = DevExpress.XtraScheduler.AllowDisplayAppointmentForm.Never;
            this.schedulerControl1.OptionsView.NavigationButtons.Visibility = DevExpress.XtraScheduler.NavigationButtonVisibility.Never;
            this.schedulerControl1.ResourceNavigator.Visibility = DevExpress.XtraScheduler.ResourceNavigatorVisibility.Always;
            this.schedulerControl1.Size = new System.Drawing.Size(238, 231);
            this.schedulerControl1.Start = new System.DateTime(2008, 4, 29, 0, 0, 0, 0);
            this.schedulerControl1.Storage = this.schedulerStorage1;
            this.schedulerControl1.TabIndex = 2;
            this.schedulerControl1.Text = "schedulerControl1";
            this.schedulerControl1.ToolTipController = this.toolTipController1;
            this.schedulerControl1.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.schedulerControl1_PopupMenuShowing);
            this.schedulerControl1.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.schedulerControl1_AppointmentFormShowing);
            this.schedulerControl1.AllowAppointmentDelete += new DevExpress.XtraScheduler.AppointmentOperationEventHandler(this.schedulerControl1_AppointmentDeleting);
            // 
            // resourcesCheckedListBoxControl1
            // 
            this.resourcesCheckedListBoxControl1.CheckOnClick = false;
            this.resourcesCheckedListBoxControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.resourcesCheckedListBoxControl1.Location = new System.Drawing.Point(1, 1);
            this.resourcesCheckedListBoxControl1.Name = "resourcesCheckedListBoxControl1";
            this.resourcesCheckedListBoxControl1.SchedulerControl = this.schedulerControl1;
            this.resourcesCheckedListBoxControl1.Size = new System.Drawing.Size(238, 72);
            this.resourcesCheckedListBoxControl1.TabIndex = 2;
            this.resourcesCheckedListBoxControl1.ToolTipController = this.toolTipController1;
            // 
            // schedulerStorage1
            // 
            this.schedulerStorage1.Appointments.Mappings.Start = "START_DATE";
            this.schedulerStorage1.Appointments.Mappings.End = "END_DATE";
            this.schedulerStorage1.Appointments.Mappings.Subject = "SUBJECT";
            this.schedulerStorage1.Appointments.Mappings.Status = "ID_STATUS";
            this.schedulerStorage1.Appointments.Mappings.ResourceId = "POINT_NAME";
            this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("ROW_ID", "row_id"));
            this.schedulerStorage1.Resources.Mappings.Caption = "display_name";
            this.schedulerStorage1.Resources.Mappings.Id = "RESIDENCE_ID";
            this.schedulerStorage1.Resources.Mappings.Image = "POINT_LOGO";
            this.schedulerStorage1.FilterAppointment += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.schedulerControl1_FilterAppointment);
            this.schedulerStorage1.AppointmentDeleting += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.schedulerStorage1_AppointmentDeleting);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.Export2Xlsx);
            this.panel3.Controls.Add(this.Import2Schedule);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(1);
            this.panel3.Size = new System.Drawing.Size(246, 304);
            this.panel3.TabIndex = 0;
            // 
            // Import2Schedule
            // 
            this.Import2Schedule.AutoSize = true;
            this.Import2Schedule.Location = new System.Drawing.Point(6, 252);
            this.Import2Schedule.Name = "Import2Schedule";
            this.Import2Schedule.Size = new System.Drawing.Size(177, 13);
            this.Import2Schedule.TabIndex = 0;
            this.Import2Schedule.TabStop = true;
            this.Import2Schedule.Text = "Выгрузить расписание в файл...";
            this.Import2Schedule.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Import2Schedule_LinkClicked);
            // 
            // Export2Xlsx
            // 
            this.Export2Xlsx.AutoSize = true;
            this.Export2Xlsx.Location = new System.Drawing.Point(6, 270);
            this.Export2Xlsx.Name = "Export2Xlsx";
            this.Export2Xlsx.Size = new System.Drawing.Size(95, 13);
            this.Export2Xlsx.TabIndex = 1;
            this.Export2Xlsx.TabStop = true;
            this.Export2Xlsx.Text = "Экспорт в Xslx...";
            this.Export2Xlsx.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Export2Xlsx_LinkClicked);
            // 
            // dockPanel_Filter
            // 
            this.dockPanel_Filter.Controls.Add(this.dockPanel_Viewer_Container);
            this.dockPanel_Filter.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel_Filter.ID = new System.Guid("eb732a70-c063-4cc2-8440-2c67f478eb7a");
            this.dockPanel_Filter.Location = new System.Drawing.Point(902, 0);
            this.dockPanel_Filter.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.dockPanel_Filter.Name = "dockPanel_Filter";
            this.dockPanel_Filter.Options.ShowCloseButton = false;
            this.dockPanel_Filter.OriginalSize = new System.Drawing.Size(246, 200);
            this.dockPanel_Filter.Size = new System.Drawing.Size(246, 692);
            this.dockPanel_Filter.Text = "Контроллы";
            // 
            // dockPanel_Viewer_Container
            // 
            this.dockPanel_Viewer_Container.Controls.Add(this.panel3);
            this.dockPanel_Viewer_Container.Location = new System.Drawing.Point(3, 29);
            this.dockPanel_Viewer_Container.Name = "dockPanel_Viewer_Container";
            this.dockPanel_Viewer_Container.Size = new System.Drawing.Size(246, 304);
            this.dockPanel_Viewer_Container.TabIndex = 0;
            // 
            // AutoRefreshTimer
            // 
            this.AutoRefreshTimer.Tick += new System.EventHandler(this.AutoRefreshTimer_Tick);
            // 
            // SysFormCRM
            // 
            this.ClientSize = new System.Drawing.Size(1067, 505);
            this.ControlBox = false;
            this.Controls.Add(this.dockPanel_DateNavigator);
            this.Controls.Add(this.dockPanel_Filter);
            this.Controls.Add(this.dockPanel_Resource);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "SysFormCRM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SysFormCRM_FormClosing);
            this.Shown += new System.EventHandler(this.SysFormCRM_Shown);
            this.Controls.SetChildIndex(this.dockPanel_Resource, 0);
            this.Controls.SetChildIndex(this.dockPanel_Filter, 0);
            this.Controls.SetChildIndex(this.dockPanel_DateNavigator, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel_DateNavigator.ResumeLayout(false);
            this.dockPanel_DateNavigator_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).EndInit();
            this.dockPanel_Resource.ResumeLayout(false);
            this.dockPanel_Resource_Container.ResumeLayout(false);
            this.dockPanel_Resource_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.dockPanel_Filter.ResumeLayout(false);
            this.dockPanel_Viewer_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
