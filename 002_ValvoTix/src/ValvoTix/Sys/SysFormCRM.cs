/*
 * Shows database rows as appointments in a DevExpress scheduler, configured per form from the
 * form_list row whose CODE equals the form code and whose database_name equals the current alias.
 * The constructor reads those settings once and sets up the refresh timer. The Shown event and
 * each timer tick call RefreshAllData, which rebinds the storage to a fresh query result, adds one
 * extra appointment per stored display date and writes each caption back to
 * form_date_setting_date_data. RefreshOneAppointment reloads the single selected appointment from
 * its database row, and FormClosing writes the view settings back through SaveData. Deleting is
 * refused in three places: the context menu item, the control's AllowAppointmentDelete event and
 * the storage's AppointmentDeleting event. The two links export a month of rows to xls, or the
 * rendered scheduler to xlsx or rtf.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Xml.Serialization;
using DevExpress.XtraScheduler;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using MySql.Data.MySqlClient;


namespace ValvoTix
{
    public partial class SysFormCRM : BaseMDIChild
    {
        /// <summary>
        /// Passed by reference to RefreshData on each full refresh to load the appointment table
        /// that becomes the storage's data source.
        /// </summary>
        private System.Data.Common.DbDataAdapter mainDataAdapter;
        private System.Windows.Forms.BindingSource mainBindingSource;
        private DataTable mainTable;
        /// <summary>
        /// Form code; it is used as the form_list CODE, as the appointment table name under
        /// SchemaPrefix, and as FORM_NAME in the date-setting tables.
        /// </summary>
        public string FormName;
        public string FormCaption;
        DataTable settingsTable;
        DateTime lastIntervalStart;
        DateTime lastIntervalEnd;
        DateTime visibleStart;
        DateTime visibleEnd;
        DateTime selectedDate;
        Rectangle headerBounds;
        Rectangle imageBounds;
        Rectangle textBounds;
        bool isMouseDown;
        System.DateTime lastRefreshTime = DateTime.Now;
        System.DateTime lastChangeTime = DateTime.Now;
        string yesText = "Yes";
        string noText = "No";
        /// <summary>
        /// Length in minutes of each appointment built from a stored display date in
        /// RefreshAllData; a DATE_SET of 09:30 gives an appointment ending at 10:30.
        /// </summary>
        public int TimeScale = 60;  // minutes
        // Ограничить отображаемые часы рабочим временем
        public TimeSpan WorkTimeStart = new TimeSpan(8, 0, 0);
        /// <summary>
        /// Upper bound used by the storage filter when ShowWorkTimeOnly is set. The constructor
        /// overwrites both bounds: the start is the stored hour exactly, while this one is the
        /// stored hour plus 23 minutes and 59 seconds, so a stored 17 gives 17:23:59.
        /// </summary>
        public TimeSpan WorkTimeEnd = new TimeSpan(17, 0, 0);
        /// <summary>
        /// When true, schedulerControl1_FilterAppointment also hides appointments whose start or
        /// end time of day falls outside WorkTimeStart..WorkTimeEnd.
        /// </summary>
        public bool ShowWorkTimeOnly = false;
        public bool ShowResourceImage = false;
        public bool MoveRecords = false;
        public bool AskForChange = true;
        public bool ShowAddShiftMenu = true;
        public bool ShowFindMenu = true;
        public bool ShowPeriodInHeaders = true;
        public bool ShowIDInHeaders = true;
        public bool ShowCaptionsInHeaders = true;
        public bool UseSemicolonSeparator = true;
        public bool OneRecordForPeriod = true;
        public int ResourcesHeaderHeight;
        public int ResourcesHeaderWidth;
        public int CRMFontSize;
        /// <summary>
        /// Refresh period in seconds, read from AUTO_REFRESH_TIME; zero or a negative value leaves
        /// AutoRefreshTimer disabled.
        /// </summary>
        public int AutoRefreshPeriod;
        public string ResBaseSQL;
        public DataTable ResDT;
        /// <summary>
        /// Created in the constructor and disposed in Dispose; only its dropDownMenu is used here,
        /// as the context menu of dockPanel_Viewer.
        /// </summary>
        public SysFormBase Sys_Base_Form;
        /// <summary>
        /// Set true while RefreshAllData clears and rebuilds the appointment data, and set back to
        /// false once the stored display dates have been added.
        /// </summary>
        public bool IsDataRefreshing = false;
        public bool CanDoFetchChanged = true;
        public bool CanDoVisibleIntervalChanged = true;
        public bool ShowClientIcon = false;
        public string ID_Field;
        /// <summary>
        /// Raw OneRowSelect setting. The values "0" and "1" choose the plain mode, in which ROW_ID
        /// is selected again as ADDITIONAL1. Any other text is placed verbatim as a column
        /// expression in the form_date_setting query, and its result becomes the subject and unique
        /// ID of each date appointment.
        /// </summary>
        public string OneRowSelect;
        public System.Collections.Generic.Dictionary<string, string> CustomFieldsItems;

        DevExpress.XtraBars.BarEditItem barEditItem_FormColor;
        DevExpress.XtraBars.BarEditItem barEditItem_ViewType;
        DevExpress.XtraBars.BarEditItem barEditItem_TimelineScales;
        DevExpress.XtraBars.BarEditItem barEditItem_TimelineDateFormat;
        DevExpress.XtraBars.BarEditItem barEditItem_ShowClientIcon;
        DevExpress.XtraBars.BarEditItem barEditItem_GroupType;
        DevExpress.XtraBars.BarEditItem barEditItem_UseSemicolonSeparator;
        DevExpress.XtraBars.BarEditItem barEditItem_OneRowSelect;

        /// <summary>
        /// Rows with a non-null DATE_SET from the latest settings query. The array is reassigned
        /// only when that query returns rows, so an empty result keeps the previous array;
        /// RefreshAllData then skips the date appointments because it also checks dtSetting.
        /// </summary>
        DataRow[] DrSettingRows;

        public int CRMViewType, CRMGroupType;
        public String CRMTimelineScales, CRMDayFormat;
        public int CRMDayFormatNo;
        /// <summary>
        /// Base appointment query. Callers append " AND ..." conditions, and RefreshOneAppointment
        /// filters on d.row_id, so the text must already end inside a WHERE clause and must alias
        /// the form table as d.
        /// </summary>
        public String MainCRMQuery;
        /// <summary>
        /// Schedule export query. Import2Schedule appends its own " WHERE d.database_name=..."
        /// clause, so this text must not contain a WHERE and must alias the table as d.
        /// </summary>
        string strQuery;
        string strQueryIntervals;
        /// <summary>
        /// Quoted, escaped copy of OneRowSelect that SaveData writes into the OneRowSelect column
        /// without adding quotes of its own.
        /// </summary>
        string OneRowSelect_Setting;
        /// <summary>
        /// Raw ShowClientIcon setting text. SaveData writes it back unquoted, so it has to remain a
        /// literal SQL accepts, such as 0 or 1.
        /// </summary>
        string ShowClientIcon_Setting;

        float[] DashArray;
        Image newAppointmentImage; // картинка пункта "Добавить" контекстного меню, загружается один раз
        System.Drawing.Pen custompen;
        private SysFormBase _Sys_Base_Form;
        private CL_DataGrid CRMDataGrid;
        /// <summary>
        /// Column names from CRM_FIELDS, split on ';' with empty entries dropped, so "A_B;;C" gives
        /// A_B and C. Each name must be a column of the MainCRMQuery result, because
        /// RefreshOneAppointment reads it from the reloaded row.
        /// </summary>
        public List<string> CRMFieldsList;

        /// <summary>
        /// Owns the dock manager, scheduler storage, tooltip controller and AutoRefreshTimer
        /// created in InitializeComponent; Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DockManager dockManager1;
        private DockPanel dockPanel_DateNavigator;
        private ControlContainer dockPanel_DateNavigator_Container;

        public DevExpress.XtraScheduler.DateNavigator dateNavigator1;
        private DockPanel dockPanel_Viewer;
        private ControlContainer dockPanel_Viewer_Container;
        private Panel panel3;
        private LinkLabel Import2Schedule;
        private LinkLabel Export2Xlsx;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DockPanel dockPanel_Filter;
        private DockPanel dockPanel_Resource;
        private ControlContainer dockPanel_Resource_Container;
        private PanelControl panelControl2;
        /// <summary>
        /// Bound to schedulerStorage1; its PopupMenuShowing, EditAppointmentFormShowing and
        /// AllowAppointmentDelete events are handled below.
        /// </summary>
        public DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
        public DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl resourcesCheckedListBoxControl1;
        /// <summary>
        /// Created in InitializeComponent. Its Tick calls RefreshAllData, and the constructor sets
        /// its interval and enabled state from AutoRefreshPeriod.
        /// </summary>
        private Timer AutoRefreshTimer;
        /// <summary>
        /// Maps START_DATE, END_DATE, SUBJECT, ID_STATUS and POINT_NAME of the bound table to
        /// appointment fields, and maps row_id to the ROW_ID custom field; its FilterAppointment
        /// and AppointmentDeleting events are handled below.
        /// </summary>
        public DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        #region Класс SysFormCRM расширение
        /// <summary>
        /// Takes the form code and reads the caption and every setting with a separate form_list
        /// query, passing the form code, "0", "1" or "" as the second argument of each read.
        /// InitializeComponent must run before anything that touches schedulerStorage1,
        /// AutoRefreshTimer, the bar items or the dock panels, because those fields are created
        /// there. No appointment data is loaded here; the first load happens in the Shown handler.
        /// </summary>
        public SysFormCRM(string _FormName)
        {
            this.FormName = _FormName;
            // The same caption is kept as FormCaption, which is later passed to SysFormBase and
            // std.CR.
            this.MDI_FormBaseTitle = this.FormCaption = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT NAME FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", this.FormName);
            this.InitializeComponent();
            // события хранилища - события CRM
            this.schedulerStorage1.SetAppointmentFactory(new CustomAppointmentFactory());

            // The base form receives the caption, the form code and ShowFindMenu. ShowFindMenu is
            // never read from the settings here, so it passes its field value of true.
            this.Sys_Base_Form = new SysFormBase(this.FormCaption, 0, this.FormName, "", "", false, false, this.ShowFindMenu, false, false);
            // Attaches the base form's drop-down menu to dockPanel_Viewer through this form's bar
            // manager.
            this.barManager1.SetPopupContextMenu(this.dockPanel_Viewer, this.Sys_Base_Form.dropDownMenu);

            this.Sys_FormType = 100;
            // Work hours are stored as whole hours; a stored 8 gives 08:00:00.
            this.WorkTimeStart = new TimeSpan(IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT WORK_TIME_START FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                                   " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0")), 0, 0);
            this.WorkTimeEnd = (new TimeSpan(IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT WORK_TIME_END FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                                  " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0")), 23, 59));
            // Each flag is true only when its column reads exactly "1"; "0" or any other text
            // gives false.
            this.ShowWorkTimeOnly = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT SET_SHOW_WORK_DAY_ONLY FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                  " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.ShowResourceImage = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT SET_SHOW_INMAGE_RESIDENCE FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                  " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.MoveRecords = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT CAN_MANUAL_MOVE_RECORD FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                  " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.AskForChange = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT ASK_FOR_CHANGE FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.ShowAddShiftMenu = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT SHOW_ADD_SHIFT_MENU FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.ShowPeriodInHeaders = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT SHOW_PERIOD_IN_HEADERS FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.ShowIDInHeaders = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT SHOW_ID_IN_HEADERS FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.ShowCaptionsInHeaders = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT SHOW_CAPTIONS_IN_HEADERS FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.UseSemicolonSeparator = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT USE_SEMICOLON_SEPARATOR FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            this.OneRecordForPeriod = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT ONLY_ONE_RECORD_FOR_PERIOD FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1" ? true : false;
            // Header sizes, font size and refresh period are parsed with IntParse from the stored
            // text.
            this.ResourcesHeaderHeight = IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT RESOURCES_HEADER_HEIGHT FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                                " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0"));
            this.ResourcesHeaderWidth = IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT RESOURCES_HEADER_WIDTH FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                               " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0"));
            this.CRMFontSize = IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT CRMFontSize FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                       " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0"));
            this.AutoRefreshPeriod = IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT AUTO_REFRESH_TIME FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                            " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0"));
            // период автообновления в секундах (0 - без автообновления)
            this.AutoRefreshTimer.Interval = Math.Max(this.AutoRefreshPeriod, 1) * 1000;
            // Interval is in milliseconds and is clamped to at least one second, because a Windows
            // Forms timer rejects an interval below 1. A period of 30 gives 30000 ms; a period of
            // 0 still sets 1000 ms but leaves the timer off.
            this.AutoRefreshTimer.Enabled = this.AutoRefreshPeriod > 0;
            // запросы событий и выгрузки расписания, вид и поля событий
            this.MainCRMQuery = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT MAIN_CRM_QUERY FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "");
            this.strQuery = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT STR_QUERY FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "");
            // RefreshAllData uses CRMViewType to set the grouping or the view: 1 groups by date, 2
            // groups by resource, and 3 switches to the Timeline view.
            this.CRMViewType = IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT CRMViewType FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0"));
            this.CRMGroupType = IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT CRMGroupType FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0"));
            // Kept as text because SaveData writes it back exactly as read.
            this.CRMTimelineScales = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT CRMTimelineScales FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0");
            this.CRMDayFormatNo = IntParse(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT CRMDayFormatNo FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0"));
            this.ShowClientIcon_Setting = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT ShowClientIcon FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0");
            // Read raw here and re-encoded on the next line for SaveData.
            this.OneRowSelect = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT OneRowSelect FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0");
            // Doubles single quotes, passes the result through AddSlashes and wraps it in quotes,
            // so a stored 0 becomes '0' in the UPDATE.
            this.OneRowSelect_Setting = "'" + AddSlashes(this.OneRowSelect.Replace("'", "''")) + "'";
            // An empty CRM_FIELDS value gives an empty list, and RefreshOneAppointment then builds
            // an empty dictionary.
            this.CRMFieldsList = new List<string>(ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT CRM_FIELDS FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            // Only "1" turns on the base sheet's refresh-on-open rule.
            this.MDISheet.OpenRule.OpenMethod = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT CALL_REFRESH_ON_OPEN FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                                              " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "0") == "1";
            // The find combo is visible when SHOW_FIND_POINT reads "1" and hidden for any other
            // text. This read passes "1" rather than the "0" passed by the flag reads above.
            this.BarFindCombo.Visibility = ProgramVars.sys_Settings.DefaultValueSQLQuery("SELECT SHOW_FIND_POINT FROM " + ProgramVars.SchemaPrefix + ".form_list where  CODE = '" + this.FormName + "'" +
                                                                                          " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "1") == "1" ? BarItemVisibility.Always : BarItemVisibility.Never;
            this.BarFindCombo.VisibleInCustomizing = true;
            this.BarFindEdit.VisibleInCustomizing = true;
            this.BarFindButton.VisibleInCustomizing = true;
            this.bar14.OptionsBar.DrawDragBorder = false;
            // The control name gets a DEFAULT_ prefix, so form ORD is named DEFAULT_ORD.
            this.Name = "DEFAULT_" + this.FormName;
            // The print button and its separator are hidden for this form.
            this.BarPRN.Visibility = BarItemVisibility.Never;
            this.BarSeparator1.Visibility = BarItemVisibility.Never;
            // Runs last, after every bar item's visibility has been set.
            this.InterfaceLanguage();
        }
        /// <summary>
        /// Rebuilds all scheduler data in this order: it reads the display-date settings, drops the
        /// cached tables from Sys_DataSet, reloads DATE_DATA and the appointment table, and rebinds
        /// the storage. It then adds one appointment per stored date, upserts that appointment's
        /// caption, and applies the stored view type. Any error stops the refresh, turns the timer
        /// off and shows the message. BeginUpdate is matched by EndUpdate in finally, so the
        /// control redraws once in either case.
        /// </summary>
        public void RefreshAllData(bool ClearCacheFirst)
        {
            this.schedulerControl1.BeginUpdate();
            this.IsDataRefreshing = true;
            try
            {
                DataTable dtSetting;
                //загружаем настройки для ДАТЫ показа
                if (this.OneRowSelect != "0" && this.OneRowSelect != "1")
                    dtSetting = ProgramVars.sys_Settings.GetTable(
                       "SELECT DATE_SET, ROW_ID, " + this.OneRowSelect + " AS ADDITIONAL1 FROM " + ProgramVars.SchemaPrefix + ".form_date_setting fd WHERE FORM_NAME = '" + this.FormName +
                       "'  AND database_name='" + ProgramVars.CurrentDBAlias + "'", "DATE_DATA");
                else
                    dtSetting = ProgramVars.sys_Settings.GetTable(
                        "SELECT DATE_SET, ROW_ID, ROW_ID AS ADDITIONAL1 FROM " + ProgramVars.SchemaPrefix + ".form_date_setting fd WHERE FORM_NAME = '" + this.FormName +
                        "'   AND database_name='" + ProgramVars.CurrentDBAlias + "'", "DATE_DATA");
                //запоминаем настройки
                if (dtSetting != null && dtSetting.Rows.Count > 0)
                    this.DrSettingRows = dtSetting.Select("DATE_SET IS NOT NULL");
                // заполняем таблицу Appointments
                schedulerStorage1.Appointments.DataSource = null;
                settingsTable = null;
                System.GC.Collect();
                // Tables from the previous refresh are disposed and removed from Sys_DataSet
                // before RefreshData loads new ones.
                if (Sys_DataSet.Tables.Contains(this.FormName))
                {
                    Sys_DataSet.Tables[this.FormName].Dispose();
                    Sys_DataSet.Tables.Remove(this.FormName);
                }
                if (Sys_DataSet.Tables.Contains("DATE_DATA"))
                {
                    Sys_DataSet.Tables["DATE_DATA"].Dispose();
                    Sys_DataSet.Tables.Remove("DATE_DATA");
                }
                // строки данных дат показа формы, по ROW_ID
                System.Data.Common.DbDataAdapter dateDataAdapter = new MySqlDataAdapter();
                // Loads this form's existing ROW_ID and ROW_CAPTION rows into Sys_DataSet as
                // DATE_DATA; the loop looks rows up there to choose between INSERT and UPDATE.
                this.RefreshData(ref dateDataAdapter, "SELECT ROW_ID, ROW_CAPTION FROM " + ProgramVars.SchemaPrefix + ".form_date_setting_date_data WHERE FORM_NAME = '" + this.FormName + "'",
                                 "DATE_DATA", ref this.Sys_DataSet, true);
                // Both modes run MainCRMQuery with the alias filter appended. The returned data
                // becomes the storage source and is mapped to appointment fields as set in
                // InitializeComponent.
                if (this.OneRowSelect != "0" && this.OneRowSelect != "1")
                    this.schedulerStorage1.Appointments.DataSource = this.RefreshData(ref this.mainDataAdapter,
                    this.MainCRMQuery + " AND database_name='" + ProgramVars.CurrentDBAlias + "'", ProgramVars.SchemaPrefix + "." + this.FormName + "", ref this.Sys_DataSet, false);
                else
                    this.schedulerStorage1.Appointments.DataSource = this.RefreshData(ref this.mainDataAdapter,
                    this.MainCRMQuery + " AND database_name='" + ProgramVars.CurrentDBAlias + "'", ProgramVars.SchemaPrefix + "." + this.FormName + "", ref this.Sys_DataSet, false);
                //Сохранение настроек для ДАТЫ показа
                if (this.schedulerStorage1.Appointments.Count > 0 && dtSetting != null && dtSetting.Rows.Count > 0 && this.DrSettingRows != null && this.DrSettingRows.Length > 0)
                {
                    // l counts INSERT statements and k indexes the setting rows; both values go
                    // only into the ExecQuery tag.
                    int l = 0;
                    String EXSQL;
                    for (int k = 0; k < this.DrSettingRows.Length; k++)
                    {
                        // Column 0 is DATE_SET, which the Select above guarantees is not null.
                        // Convert.ToDateTime throws on a value it cannot convert, which ends the
                        // refresh through the outer catch.
                        System.DateTime tempDate = Convert.ToDateTime(this.DrSettingRows[k].ItemArray[0]);
                        if (this.OneRowSelect != "0" && this.OneRowSelect != "1")
                        {
                            // The appointment is added straight into the storage with no resource,
                            // spans TimeScale minutes from DATE_SET, and takes the ADDITIONAL1
                            // text as its subject.
                            Appointment tempApp = schedulerStorage1.Appointments.Add(tempDate, tempDate.AddMinutes(this.TimeScale), this.DrSettingRows[k].ItemArray[2].ToString());
                            // Status comes from the setting row, and the leading slots are left as
                            // empty strings or MinValue. ROW_ID fills both the row and table
                            // slots, and ADDITIONAL1 fills both unique-ID slots. The (Int32) casts
                            // require ROW_ID to arrive boxed as Int32; any other type throws
                            // InvalidCastException outside the inner try, so the whole refresh
                            // stops.
                            OneRowCustomField Cf2Set = new OneRowCustomField(
                                std.tmr_Status(this.DrSettingRows[k]),
                                /*  0  */ "",     //Номер позиции
                                /*  1  */ DateTime.MinValue, //Дата действующего периода скидки
                                /*  2  */ DateTime.MinValue, //Дата окончания действующего периода 
                                /*  3  */ "",     //ID каталога
                                /*  4  */ "", "", "", "",
                                /*  5  */ "",
                                /*  6  */ "", "", "", "", "", "", "", "", "", "", "", "",
                                (Int32)this.DrSettingRows[k].ItemArray[1], (Int32)this.DrSettingRows[k].ItemArray[1], //ID строки и таблица
                                this.DrSettingRows[k].ItemArray[2].ToString(),          //Это уникальный ID
                                this.DrSettingRows[k].ItemArray[2].ToString(),          //Это уникальный ID
                                this.FormName, 1
                            );
                            // Replaces the appointment's custom fields with the object just built.
                            tempApp.CustomFields = Cf2Set;

                            try
                            {
                                // Rows.Find looks up DATE_DATA by primary key using the
                                // ADDITIONAL1 text, so it works only if the loaded table has a
                                // key; any exception here lands in the empty catch, and that row
                                // is not written. A miss inserts a new caption row, and a hit
                                // updates ROW_CAPTION.
                                if (Sys_DataSet.Tables["DATE_DATA"].Rows.Find(this.DrSettingRows[k].ItemArray[2].ToString()) == null)
                                {
                                    // In custom mode the insert also stores ADDITIONAL1. Every
                                    // text value has its quotes doubled and then passes through
                                    // AddSlashes.
                                    EXSQL = "INSERT INTO " + ProgramVars.SchemaPrefix + ".form_date_setting_date_data (ROW_ID, FORM_NAME, ROW_CAPTION, ADDITIONAL1) VALUES ('" +
                                    AddSlashes(this.DrSettingRows[k].ItemArray[2].ToString().Replace("'", "''")) + "','" + this.FormName + "','" + AddSlashes(tempApp.Subject.Replace("'", "''")) + "','" + AddSlashes(this.DrSettingRows[k].ItemArray[2].ToString().Replace("'", "''")) + "')";
                                    l++;
                                }
                                else
                                {
                                    // The update matches on ROW_ID alone and sets the caption to
                                    // the appointment's subject.
                                    EXSQL = "UPDATE " + ProgramVars.SchemaPrefix + ".form_date_setting_date_data SET ROW_CAPTION = '" + AddSlashes(tempApp.Subject.Replace("'", "''")) +
                                        "' WHERE ROW_ID = '" + AddSlashes(this.DrSettingRows[k].ItemArray[2].ToString().Replace("'", "''")) + "'";
                                }
                                // Runs the statement under a tag built from l, k, OneRowSelect and
                                // the form code; for example, l=2, k=5, mode "1" and form ORD give
                                // DATE_APPOINTMENT_FILLING_2_5_1_ORD. The empty catch lets the
                                // loop continue with the next row after a failure.
                                this.Sys_Settings.ExecQuery(EXSQL,
                                    "DATE_APPOINTMENT_FILLING_" + l.ToString() + "_" + k.ToString() + "_" + this.OneRowSelect + "_" + this.FormName, true);
                            }
                            catch { }
                        }

                        else
                        {
                            // Plain mode: ADDITIONAL1 equals ROW_ID, so the subject is the ROW_ID
                            // text passed through std.tmr_UpperCase.
                            Appointment tempApp = schedulerStorage1.Appointments.Add(tempDate, tempDate.AddMinutes(this.TimeScale), std.tmr_UpperCase(this.DrSettingRows[k].ItemArray[2].ToString()));
                            OneRowCustomField Cf2Set = new OneRowCustomField(
                                std.tmr_Status(this.DrSettingRows[k]),
                                /*  0  */ "",     //Номер позиции
                                /*  1  */ DateTime.MinValue, //Дата действующего периода скидки
                                /*  2  */ DateTime.MinValue, //Дата окончания действующего периода
                                /*  3  */ "",     //ID каталога
                                /*  4  */ "", "", "", "",
                                /*  5  */ "",
                                /*  6  */ "", "", "", "", "", "", "", "", "", "", "", "",
                                (Int32)this.DrSettingRows[k].ItemArray[1], (Int32)this.DrSettingRows[k].ItemArray[1], //ID строки и таблица
                                this.DrSettingRows[k].ItemArray[2].ToString(),          //Это уникальный ID
                                this.DrSettingRows[k].ItemArray[2].ToString(),          //Это уникальный ID
                                this.FormName, 1
                            );
                            tempApp.CustomFields = Cf2Set;
                            try
                            {
                                if (Sys_DataSet.Tables["DATE_DATA"].Rows.Find(this.DrSettingRows[k].ItemArray[2].ToString()) == null)
                                {
                                    // The plain-mode insert writes no ADDITIONAL1 column.
                                    EXSQL = "INSERT INTO " + ProgramVars.SchemaPrefix + ".form_date_setting_date_data (ROW_ID, FORM_NAME, ROW_CAPTION) VALUES ('" +
                                    AddSlashes(this.DrSettingRows[k].ItemArray[2].ToString().Replace("'", "''")) + "','" + this.FormName + "','" + AddSlashes(tempApp.Subject.Replace("'", "''")) + "')";
                                    l++;
                                }
                                else
                                {
                                    EXSQL = "UPDATE " + ProgramVars.SchemaPrefix + ".form_date_setting_date_data SET ROW_CAPTION = '" + AddSlashes(tempApp.Subject.Replace("'", "''")) +
                                        "' WHERE ROW_ID = '" + AddSlashes(this.DrSettingRows[k].ItemArray[2].ToString().Replace("'", "''")) + "'";
                                }
                                this.Sys_Settings.ExecQuery(EXSQL,
                                    "DATE_APPOINTMENT_FILLING_" + l.ToString() + "_" + k.ToString() + "_" + this.OneRowSelect + "_" + this.FormName, true);
                            }
                            catch { }
                        }
                    }
                }
                // Cleared once the date appointments are in place.
                this.IsDataRefreshing = false;
                // Forces the active view to lay out again so the appointments added by hand are
                // shown.
                schedulerControl1.ActiveView.LayoutChanged();

                // Values 1 and 2 change only the grouping, and 3 switches the view to Timeline.
                // Any other value keeps the grouping and view the control already has, which start
                // as WorkWeek grouped by date.
                if (this.CRMViewType == 1)
                    this.schedulerControl1.GroupType = SchedulerGroupType.Date;
                if (this.CRMViewType == 2)
                    this.schedulerControl1.GroupType = SchedulerGroupType.Resource;
                if (this.CRMViewType == 3)
                    this.schedulerControl1.ActiveViewType = SchedulerViewType.Timeline;
            }
            catch (Exception ex)
            {
                // The timer is turned off so the same error does not reappear on every tick;
                // nothing in this class turns it back on.
                this.AutoRefreshTimer.Enabled = false;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs even after an error, so every BeginUpdate is balanced.
                this.schedulerControl1.EndUpdate();
            }
        }
        /// <summary>
        /// Reloads the one selected appointment from the database row named by RowID; with no
        /// selection, or several appointments selected, nothing happens. The loaded values are
        /// written onto whichever appointment is selected, so RowID has to name that appointment's
        /// row for the two to match. Description, custom fields, subject, status, times and
        /// resource are all replaced inside BeginUpdate/EndUpdate, and any error is shown as a
        /// message.
        /// </summary>
        public void RefreshOneAppointment(string RowID)
        {
            if (this.schedulerControl1.SelectedAppointments.Count == 1)
            {
                Appointment tempApp = this.schedulerControl1.SelectedAppointments[0];
                this.schedulerControl1.BeginUpdate();
                try
                {
                    // IntParse turns RowID into a number before it goes into the SQL. If no row
                    // matches, dt.Rows[0] throws and the catch shows the message.
                    DataTable dt = this.Sys_Settings.GetTable(this.MainCRMQuery + " AND d.row_id = " + IntParse(RowID) + " AND database_name='" + ProgramVars.CurrentDBAlias + "'", "1_PREFILL_APPOINTMENT_CF_ROW");
                    System.Collections.Generic.Dictionary<string, string> TempIssueCustomFields = new System.Collections.Generic.Dictionary<string, string>();
                    // Keys are the column names lowercased with underscores turned into spaces, so
                    // CLIENT_NAME becomes "client name"; two names that map to the same key make
                    // Dictionary.Add throw.
                    foreach (string ss in this.CRMFieldsList)
                    {
                        TempIssueCustomFields.Add(ss.Replace("_", " ").ToLower(), dt.Rows[0][ss].ToString());
                    }
                    // std.CR receives the appointment and these values by reference, and its
                    // return value becomes the description.
                    tempApp.Description = std.CR(this.FormName,
                                                this.FormCaption,
                                                ref tempApp,
                                                ref TempIssueCustomFields,
                                                RowID,
                                                ""
                                            );
                    // Columns "02" to "86" fill the 84 text slots in order, except that "72" is
                    // not read, so slot 69 takes "71" and slot 70 takes "73". Each named column
                    // must exist in the result, or the indexer throws. row_id fills both id slots
                    // and must be an Int32 for the casts; UNIQUE_ORDER_ID fills both unique-ID
                    // slots.
                    tempApp.CustomFields = new OneRowCustomField(
                                /*  0  */ dt.Rows[0]["02"].ToString(), /*  1  */ dt.Rows[0]["03"].ToString(), /*  2  */ dt.Rows[0]["04"].ToString(), /*  3  */ dt.Rows[0]["05"].ToString(), /*  4  */ dt.Rows[0]["06"].ToString(), /*  5  */ dt.Rows[0]["07"].ToString(),
                                /*  6  */ dt.Rows[0]["08"].ToString(), /*  7  */ dt.Rows[0]["09"].ToString(), /*  8  */ dt.Rows[0]["10"].ToString(), /*  9  */ dt.Rows[0]["11"].ToString(), /* 10 */ dt.Rows[0]["12"].ToString(), /* 11 */ dt.Rows[0]["13"].ToString(),
                                /* 12 */ dt.Rows[0]["14"].ToString(), /* 13 */ dt.Rows[0]["15"].ToString(), /* 14 */ dt.Rows[0]["16"].ToString(), /* 15 */ dt.Rows[0]["17"].ToString(), /* 16 */ dt.Rows[0]["18"].ToString(), /* 17 */ dt.Rows[0]["19"].ToString(),
                                /* 18 */ dt.Rows[0]["20"].ToString(), /* 19 */ dt.Rows[0]["21"].ToString(), /* 20 */ dt.Rows[0]["22"].ToString(), /* 21 */ dt.Rows[0]["23"].ToString(), /* 22 */ dt.Rows[0]["24"].ToString(), /* 23 */ dt.Rows[0]["25"].ToString(),
                                /* 24 */ dt.Rows[0]["26"].ToString(), /* 25 */ dt.Rows[0]["27"].ToString(), /* 26 */ dt.Rows[0]["28"].ToString(), /* 27 */ dt.Rows[0]["29"].ToString(), /* 28 */ dt.Rows[0]["30"].ToString(), /* 29 */ dt.Rows[0]["31"].ToString(),
                                /* 30 */ dt.Rows[0]["32"].ToString(), /* 31 */ dt.Rows[0]["33"].ToString(), /* 32 */ dt.Rows[0]["34"].ToString(), /* 33 */ dt.Rows[0]["35"].ToString(), /* 34 */ dt.Rows[0]["36"].ToString(), /* 35 */ dt.Rows[0]["37"].ToString(),
                                /* 36 */ dt.Rows[0]["38"].ToString(), /* 37 */ dt.Rows[0]["39"].ToString(), /* 38 */ dt.Rows[0]["40"].ToString(), /* 39 */ dt.Rows[0]["41"].ToString(), /* 40 */ dt.Rows[0]["42"].ToString(), /* 41 */ dt.Rows[0]["43"].ToString(),
                                /* 42 */ dt.Rows[0]["44"].ToString(), /* 43 */ dt.Rows[0]["45"].ToString(), /* 44 */ dt.Rows[0]["46"].ToString(), /* 45 */ dt.Rows[0]["47"].ToString(), /* 46 */ dt.Rows[0]["48"].ToString(), /* 47 */ dt.Rows[0]["49"].ToString(),
                                /* 48 */ dt.Rows[0]["50"].ToString(), /* 49 */ dt.Rows[0]["51"].ToString(), /* 50 */ dt.Rows[0]["52"].ToString(), /* 51 */ dt.Rows[0]["53"].ToString(), /* 52 */ dt.Rows[0]["54"].ToString(), /* 53 */ dt.Rows[0]["55"].ToString(),
                                /* 54 */ dt.Rows[0]["56"].ToString(), /* 55 */ dt.Rows[0]["57"].ToString(), /* 56 */ dt.Rows[0]["58"].ToString(), /* 57 */ dt.Rows[0]["59"].ToString(), /* 58 */ dt.Rows[0]["60"].ToString(), /* 59 */ dt.Rows[0]["61"].ToString(),
                                /* 60 */ dt.Rows[0]["62"].ToString(), /* 61 */ dt.Rows[0]["63"].ToString(), /* 62 */ dt.Rows[0]["64"].ToString(), /* 63 */ dt.Rows[0]["65"].ToString(), /* 64 */ dt.Rows[0]["66"].ToString(), /* 65 */ dt.Rows[0]["67"].ToString(),
                                /* 66 */ dt.Rows[0]["68"].ToString(), /* 67 */ dt.Rows[0]["69"].ToString(), /* 68 */ dt.Rows[0]["70"].ToString(), /* 69 */ dt.Rows[0]["71"].ToString(), /* 70 */ dt.Rows[0]["73"].ToString(), /* 71 */ dt.Rows[0]["74"].ToString(),
                                /*72  */ dt.Rows[0]["75"].ToString(), /* 73 */ dt.Rows[0]["76"].ToString(), /* 74 */ dt.Rows[0]["77"].ToString(), /* 75 */ dt.Rows[0]["78"].ToString(), /* 76 */ dt.Rows[0]["79"].ToString(), /* 77 */ dt.Rows[0]["80"].ToString(),
                                /*78  */ dt.Rows[0]["81"].ToString(), /* 79 */ dt.Rows[0]["82"].ToString(), /* 80 */ dt.Rows[0]["83"].ToString(), /* 81 */ dt.Rows[0]["84"].ToString(), /* 82 */ dt.Rows[0]["85"].ToString(), /* 83 */ dt.Rows[0]["86"].ToString(),
                                (Int32)dt.Rows[0]["row_id"], (Int32)dt.Rows[0]["row_id"],        // ID строки и таблица
                                dt.Rows[0]["UNIQUE_ORDER_ID"].ToString(), dt.Rows[0]["UNIQUE_ORDER_ID"].ToString(),          //Это уникальный ID
                                this.FormName, 1);
                    // Applies the same uppercase conversion that RefreshAllData uses in plain
                    // mode. Subject, status and times are read from the same columns the storage
                    // maps.
                    tempApp.Subject = std.tmr_UpperCase(dt.Rows[0]["SUBJECT"].ToString());
                    tempApp.Status = std.tmr_Status(dt, "ID_STATUS");
                    tempApp.StartTime = Convert.ToDateTime(dt.Rows[0]["START_DATE"]);
                    tempApp.EndTime = Convert.ToDateTime(dt.Rows[0]["END_DATE"]);
                    // A separate DataSet keeps this lookup out of Sys_DataSet.
                    System.Data.DataSet RefreshDS1 = new System.Data.DataSet();
                    System.Data.Common.DbDataAdapter refreshAdapter = new MySqlDataAdapter();
                    // Finds the point name for the row: it joins the form table to crm_point on
                    // RESOURCE_ID, then to the crm_point_names row with the highest row_id for
                    // that point.
                    this.RefreshData(ref refreshAdapter,
                        "SELECT d.row_id, wpn.WLC_POINT_NAME_1 AS POINT_NAME FROM " + ProgramVars.SchemaPrefix + "." + this.FormName + " d" +
                        " INNER JOIN " + ProgramVars.SchemaPrefix + ".crm_point wp ON d.RESOURCE_ID = wp.crm_point_id" +
                        " INNER JOIN " + ProgramVars.SchemaPrefix + ".crm_point_names wpn on wpn.crm_point_id = wp.crm_point_id AND wpn.row_id = (Select MAX(i_ldec.row_id) FROM " + ProgramVars.SchemaPrefix + ".crm_point_names i_ldec where i_ldec.crm_point_id = wp.crm_point_id)" +
                        " WHERE d.row_id = " + IntParse(RowID) + " AND database_name='" + ProgramVars.CurrentDBAlias + "'" + " ORDER BY 1", ProgramVars.SchemaPrefix + "." + this.FormName, ref RefreshDS1, false);
                    // Column 1 is POINT_NAME, the column the storage maps to ResourceId; if no
                    // point is found, Rows[0] throws into the catch.
                    tempApp.ResourceId = RefreshDS1.Tables[0].Rows[0][1];
                    this.schedulerControl1.ActiveView.LayoutChanged();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                finally
                {
                    this.schedulerControl1.EndUpdate();
                }
            }
        }
        /// <summary>
        /// Writes the current view settings back to this form's form_list row. Numbers are
        /// concatenated through ToString, and CRMTimelineScales and ShowClientIcon_Setting go in as
        /// stored text. UseSemicolonSeparator becomes the bool text True or False, which MySQL
        /// reads as 1 or 0, and OneRowSelect arrives already quoted.
        /// </summary>
        public void SaveData()
        {
            ProgramVars.sys_Settings.ExecQuery("update " + ProgramVars.SchemaPrefix + ".form_list set CRMViewType = " + this.CRMViewType.ToString() +
                                               ", CRMGroupType = " + this.CRMGroupType.ToString() + ", CRMTimelineScales = " + this.CRMTimelineScales +
                                               ", CRMDayFormatNo = " + this.CRMDayFormatNo.ToString() + ", ShowClientIcon = " + this.ShowClientIcon_Setting + ", USE_SEMICOLON_SEPARATOR = " + this.UseSemicolonSeparator +
                                               "," +
                                               " OneRowSelect = " + this.OneRowSelect_Setting +
                                               " WHERE CODE = '" + this.FormName + "'" +
                                               " AND database_name='" + ProgramVars.CurrentDBAlias + "'",
                                              "UPDATE_FORM_SETTING");
        }
        #endregion
        #region События формы

        /// <summary>
        /// Saves on every FormClosing, whether or not the close is later cancelled.
        /// </summary>
        private void SysFormCRM_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveData();
        }
        #endregion
        #region Меню и обработчики
        /// <summary>
        /// Skipped while the form is minimized, so a minimized form sends no queries. The catch
        /// covers exceptions RefreshAllData does not handle itself, such as one from BeginUpdate,
        /// and turns the timer off in the same way.
        /// </summary>
        private void AutoRefreshTimer_Tick(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                try
                {
                    RefreshAllData(false);
                }
                catch (Exception ex)
                {
                    this.AutoRefreshTimer.Enabled = false;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion
        #region Функции приложения
        /// <summary>
        /// Writes schedule rows to a chosen .xls file. It switches to the Month view and checks
        /// with strQuery whether any rows touch the window around the visible month. If some do, it
        /// loads the form table's rows for the month after the visible start's month and exports
        /// them through a grid that is never shown. The cursor and scheduler update are restored in
        /// finally, and errors are shown as a message.
        /// </summary>
        private void Import2Schedule_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.schedulerControl1.BeginUpdate();
            try
            {
                if (this.schedulerControl1.ActiveViewType != SchedulerViewType.Month)
                    this.schedulerControl1.ActiveViewType = SchedulerViewType.Month;
                // tempLowerDate is the first day of the month that contains the start of the
                // visible interval.
                DateTime tempLowerDate = new DateTime(this.schedulerControl1.ActiveView.GetVisibleIntervals().Start.Year, this.schedulerControl1.ActiveView.GetVisibleIntervals().Start.Month, 1, 0, 0, 0);
                string DateRangeSql, SqlText;
                DateTime StartDate;
                DateTime FinishDate;
                // After the switch above, the Month branch applies: if the visible start falls in
                // month M, the window runs from the 1st of M-1 up to, but not including, the 1st
                // of M+1. The other branch covers month M only.
                if (this.schedulerControl1.ActiveViewType == SchedulerViewType.Month)
                {
                    StartDate = tempLowerDate.AddMonths(-1);
                    FinishDate = StartDate.AddMonths(2);
                    // A row matches when its start or its end falls inside the window; rows that
                    // span the whole window are added by the third condition in m_qSQL. Dates are
                    // written as year-month-day without zero padding.
                    DateRangeSql = "((START_DATE >= date'" + StartDate.Year.ToString() + "-" + StartDate.Month.ToString() + "-" + StartDate.Day.ToString() + "' AND START_DATE < date'" + FinishDate.Year.ToString() + "-" + FinishDate.Month.ToString() + "-" + FinishDate.Day.ToString() + "') OR" +
                                 " (END_DATE >= date'" + StartDate.Year.ToString() + "-" + StartDate.Month.ToString() + "-" + StartDate.Day.ToString() + "' AND END_DATE < date'" + FinishDate.Year.ToString() + "-" + FinishDate.Month.ToString() + "-" + FinishDate.Day.ToString() + "'))";
                }
                else
                {
                    StartDate = tempLowerDate;
                    FinishDate = StartDate.AddMonths(1);
                    DateRangeSql = "((START_DATE >= date'" + StartDate.Year.ToString() + "-" + StartDate.Month.ToString() + "-" + StartDate.Day.ToString() + "' AND START_DATE < date'" + FinishDate.Year.ToString() + "-" + FinishDate.Month.ToString() + "-" + FinishDate.Day.ToString() + "') OR" +
                                 " (END_DATE >= date'" + StartDate.Year.ToString() + "-" + StartDate.Month.ToString() + "-" + StartDate.Day.ToString() + "' AND END_DATE < date'" + FinishDate.Year.ToString() + "-" + FinishDate.Month.ToString() + "-" + FinishDate.Day.ToString() + "'))";
                }
                DataSet tempDS = new DataSet();
                System.Data.Common.DbDataAdapter exportAdapter = new MySqlDataAdapter();
                string m_qSQL;
                // strQuery gets the alias filter and the window test appended; this result only
                // decides whether anything is exported.
                m_qSQL = this.strQuery + " WHERE d.database_name='" + ProgramVars.CurrentDBAlias + "' AND (" + DateRangeSql + " OR (START_DATE < date'" + StartDate.Year.ToString() + "-" + StartDate.Month.ToString() + "-" + StartDate.Day.ToString() +
                       "' AND END_DATE >= date'" + FinishDate.Year.ToString() + "-" + FinishDate.Month.ToString() + "-" + FinishDate.Day.ToString() + "'))";
                this.RefreshData(ref exportAdapter, m_qSQL, ProgramVars.SchemaPrefix + "." + this.FormName, ref tempDS, false);
                // DoEvents lets the UI process pending messages between the queries and before the
                // dialog opens.
                System.Windows.Forms.Application.DoEvents();
                if (tempDS.Tables[0].Rows.Count > 0)
                {
                    // The exported range is month M+1 alone, starting one month after
                    // tempLowerDate, tested with the same three overlap conditions and read with
                    // SELECT * from the form table.
                    StartDate = tempLowerDate.AddMonths(1);
                    FinishDate = StartDate.AddMonths(1);
                    SqlText = "SELECT * FROM " + ProgramVars.SchemaPrefix + "." + this.FormName + " WHERE database_name='" + ProgramVars.CurrentDBAlias + "' AND " + "((START_DATE >= date'" + StartDate.Year.ToString() + "-" + StartDate.Month.ToString() + "-" + StartDate.Day.ToString() + "' AND START_DATE < date'" + FinishDate.Year.ToString() + "-" + FinishDate.Month.ToString() + "-" + FinishDate.Day.ToString() + "') OR" +
                                 " (END_DATE >= date'" + StartDate.Year.ToString() + "-" + StartDate.Month.ToString() + "-" + StartDate.Day.ToString() + "' AND END_DATE < date'" + FinishDate.Year.ToString() + "-" + FinishDate.Month.ToString() + "-" + FinishDate.Day.ToString() + "') OR" +
                                 " (START_DATE < date'" + StartDate.Year.ToString() + "-" + StartDate.Month.ToString() + "-" + StartDate.Day.ToString() + "'" +
                                 " AND END_DATE >= date'" + FinishDate.Year.ToString() + "-" + FinishDate.Month.ToString() + "-" + FinishDate.Day.ToString() + "'))";
                    // Loaded into the same tempDS under the same table name; the grid binds to
                    // Tables[0].
                    this.RefreshData(ref exportAdapter, SqlText, ProgramVars.SchemaPrefix + "." + this.FormName, ref tempDS, false);
                    System.Windows.Forms.Application.DoEvents();
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Filter = "XLS files (*.xls)|*.xls";
                    dialog.Title = "Save an Excel File";
                    string tempWbookStr;
                    // Cancelling returns early; the finally block still restores the cursor and
                    // ends the scheduler update.
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        tempWbookStr = dialog.FileName;
                    else
                    {
                        dialog.Dispose();
                        return;
                    }
                    dialog.Dispose();
                    // ForceInitialize creates the columns from the bound table so they can be
                    // addressed by index before the export.
                    GridControl gridControl1 = new GridControl();
                    gridControl1.DataSource = tempDS.Tables[0];
                    gridControl1.BeginUpdate();
                    gridControl1.ForceInitialize();
                    // For each grid view the settings query uses grid_id = view index + 1, so the
                    // main view reads grid_id 1. Each result row is read by position: 1 is the
                    // column index, 2 the caption, 3 the width, 4 the visible flag and 5 the
                    // display order.
                    for (int viewIndex = 0; viewIndex < gridControl1.ViewCollection.Count; viewIndex++)
                    {
                        DataTable dtGrid = ProgramVars.sys_Settings.GetTable("select grid_id, field_ID, caption_for_user, width, visible, colIndex from " + ProgramVars.SchemaPrefix + ".form_grid WHERE grid_id = " + (viewIndex + 1) + " ORDER BY grid_id, colIndex",
                                                                            "GRID_PARAM_EL");
                        for (int i = 0; i < dtGrid.Rows.Count; i++)
                        {
                            ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.ViewCollection[viewIndex]).Columns[Convert.ToInt32(dtGrid.Rows[i][1])].VisibleIndex = Convert.ToInt32(dtGrid.Rows[i][5]);
                            ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.ViewCollection[viewIndex]).Columns[Convert.ToInt32(dtGrid.Rows[i][1])].Caption = dtGrid.Rows[i][2].ToString();
                            ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.ViewCollection[viewIndex]).Columns[Convert.ToInt32(dtGrid.Rows[i][1])].Width = IntParse(dtGrid.Rows[i][3].ToString());
                            // A visible flag of 0 hides the column; any other number shows it.
                            if (Convert.ToInt16(dtGrid.Rows[i][4]) == 0)
                                ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.ViewCollection[viewIndex]).Columns[Convert.ToInt32(dtGrid.Rows[i][1])].Visible = false;
                            else
                            {
                                ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.ViewCollection[viewIndex]).Columns[Convert.ToInt32(dtGrid.Rows[i][1])].Visible = true;
                            }
                        }
                    }
                    ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.DefaultView).Columns[0].Width = 5;
                    // Exported after the first column's width has been set to 5.
                    gridControl1.MainView.ExportToXls(tempWbookStr);
                    gridControl1.EndUpdate();
                    gridControl1.DataSource = null;
                    // The grid is unbound and disposed once the file is written.
                    gridControl1.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.schedulerControl1.EndUpdate();
            }
        }

        /// <summary>
        /// Renders the scheduler control through a PrintableComponentLink and saves the result as
        /// xlsx or rtf. The suggested file name is the form code followed by the scheduler start
        /// date as yyyy-MM-dd.
        /// </summary>
        private void Export2Xlsx_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.exportDialog.Filter = "xlsx Files (*.xlsx)|*.xlsx|Rich Text Format (*.rtf)|*.rtf";
            this.exportDialog.FileName = this.FormName + this.schedulerControl1.Start.Date.ToString("yyyy-MM-dd");
            if (this.exportDialog.ShowDialog() == DialogResult.OK)
            {

                Cursor currentCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                // The menu export item stays disabled while exporting. The catch does not rethrow,
                // so the cursor and this item are restored after both success and failure.
                commandBarItem_FileExportToXLS.Enabled = false;
                // If exportDialog is not a SaveFileDialog, the cast gives null and nothing is
                // written.
                SaveFileDialog saveFileDialog = this.exportDialog as SaveFileDialog;
                try
                {
                    if (saveFileDialog != null)
                    {
                        DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
                        link.Component = this.schedulerControl1;
                        try
                        {
                            link.CreateDocument();
                            // FilterIndex counts from 1: 1 is the xlsx filter and 2 is the rtf
                            // filter.
                            if (saveFileDialog.FilterIndex == 1)
                            {
                                link.PrintingSystem.ExportToXlsx(saveFileDialog.FileName);
                            }
                            else
                            {
                                link.PrintingSystem.ExportToRtf(saveFileDialog.FileName);
                            }
                        }
                        finally
                        {
                            // The printing system and the link are disposed even when the export
                            // throws.
                            link.PrintingSystem.Dispose();
                            link.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = currentCursor;
                    XtraMessageBox.Show("Не удалось выполнить операцию экспорта по следующей причине: " +
                                        ex.Message + ".", "Экспорт файла", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Cursor = currentCursor;
                commandBarItem_FileExportToXLS.Enabled = true;
            }
        }

        /// <summary>
        /// Adjusts the scheduler's context menu before it opens. The loop over e.Menu.Items
        /// disables delete and restore-occurrence, hides open and edit-series, and renames
        /// new-appointment and gives it an icon; it also renames the switch-view submenu. The
        /// all-day and recurring entries are looked up by id afterwards and hidden, and the null
        /// checks skip them when the menu does not contain them.
        /// </summary>
        private void schedulerControl1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            int i_Indexer;
            DXMenuItem tempItem;
            for (i_Indexer = 0; i_Indexer < e.Menu.Items.Count; i_Indexer++)
            {
                tempItem = e.Menu.Items[i_Indexer];
                if (tempItem is SchedulerMenuItem)
                {
                    switch (((SchedulerMenuItem)tempItem).Id)
                    {
                        case SchedulerMenuItemId.DeleteAppointment:
                            tempItem.Enabled = false;
                            break;
                        case SchedulerMenuItemId.OpenAppointment:
                        case SchedulerMenuItemId.EditSeries:
                            tempItem.Enabled = false;
                            tempItem.Visible = false;
                            break;
                        case SchedulerMenuItemId.NewAppointment:
                            tempItem.Caption = "Добавить";
                            // The icon is loaded from iMagEs\1.ico under the install path on first
                            // use and kept in newAppointmentImage, which Dispose releases;
                            // Image.FromFile throws if the file is missing.
                            tempItem.Image = this.newAppointmentImage ?? (this.newAppointmentImage = Image.FromFile(Path.Combine(ProgramVars.InstallPath, "iMagEs", "1.ico")));
                            break;
                        case SchedulerMenuItemId.RestoreOccurrence:
                            tempItem.Enabled = false;
                            break;
                    }
                }
                // Submenus are matched separately because their Id is read through
                // SchedulerPopupMenu.
                if (tempItem is SchedulerPopupMenu)
                {
                    switch (((SchedulerPopupMenu)tempItem).Id)
                    {
                        case SchedulerMenuItemId.SwitchViewMenu:
                            tempItem.Caption = "Отображение";
                            break;
                    }
                }
            }

            if (e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAllDayEvent) != null)
                e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAllDayEvent).Visible = false;
            if (e.Menu.GetMenuItemById(SchedulerMenuItemId.NewRecurringAppointment) != null)
                e.Menu.GetMenuItemById(SchedulerMenuItemId.NewRecurringAppointment).Visible = false;
        }

        /// Обработчик для ПРОВЕРКИ интервалов
        private void schedulerControl1_FilterAppointment(object sender, PersistentObjectCancelEventArgs e)
        {
            // Storage filter in which setting e.Cancel hides the appointment; objects that are not
            // CustomAppointment pass unfiltered.
            if (!(e.Object is CustomAppointment))
                return;
            // The start day, taken at midnight, must lie within the selection interval, so a
            // one-day selection shows only appointments that start on that day. If the selection
            // starts later than midnight, that day's appointments are hidden.
            System.DateTime dt = ((CustomAppointment)e.Object).StartTime.Date;
            if (!((dt >= schedulerControl1.SelectionInterval.Start) && (dt < schedulerControl1.SelectionInterval.End)))
            {
                e.Cancel = true;
                return;
            }
            // With ShowWorkTimeOnly, both times of day must lie within WorkTimeStart..WorkTimeEnd,
            // and the start time must not be later than the end time, so an appointment that
            // crosses midnight is hidden. With hours 8 to 17:23:59, an appointment from 16:00 to
            // 18:00 is hidden because of its end.
            if (this.ShowWorkTimeOnly)
            {
                if (((CustomAppointment)e.Object).StartTime.TimeOfDay < this.WorkTimeStart || ((CustomAppointment)e.Object).StartTime.TimeOfDay > this.WorkTimeEnd)
                    e.Cancel = true;
                if (((CustomAppointment)e.Object).EndTime.TimeOfDay < this.WorkTimeStart || ((CustomAppointment)e.Object).EndTime.TimeOfDay > this.WorkTimeEnd)
                    e.Cancel = true;
                if (((CustomAppointment)e.Object).StartTime.TimeOfDay > ((CustomAppointment)e.Object).EndTime.TimeOfDay)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds a display text. An all-day appointment on one date gives the long date, and one
        /// over several dates gives both dates in month-day form. A timed appointment on one date
        /// gives the long date plus a line with start and end times, and one over several dates
        /// gives full date and time for both ends.
        /// </summary>
        private string getRecurrenceDescription(DateTime Start, DateTime End, bool AllDay)
        {
            string d;
            // all-day appointment
            if (AllDay)
            {
                if (End.Date == Start.Date)
                {
                    d = Start.Date.ToLongDateString();
                }
                else
                {
                    d = Start.Date.ToString("m") + " - " + End.Date.ToString("m"); ;
                }
            }
            // same day appointment
            else if (End.Date == Start.Date)
            {
                d = Start.Date.ToLongDateString() + "\r\n" + Start.ToShortTimeString() + "-" + End.ToShortTimeString();
            }
            // multi-day appointment
            else
            {
                d = Start.ToShortDateString() + " " + Start.ToShortTimeString() +
                " - " +
                End.ToShortDateString() + " " + End.ToShortTimeString();
            }

            return d;
        }
        #endregion
        #region Обработчики Appointments
        /// <summary>
        /// Refuses every storage deletion: it shows the ROW_ID custom field, the form code and the
        /// subject, then cancels. A null ROW_ID field would make ToString throw here.
        /// </summary>
        private void schedulerStorage1_AppointmentDeleting(object sender, PersistentObjectCancelEventArgs e)
        {
            MessageBox.Show("Вы пытаетесь удалить Событие" + ": (" + ((Appointment)e.Object).CustomFields["ROW_ID"].ToString() + ":" + this.FormName + ") " + ((Appointment)e.Object).Subject, "Уничтожение записи",
        MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
        }
        #endregion
        #region Обработчики EVENT
        /// <summary>
        /// Marking the event handled suppresses the built-in appointment editor.
        /// </summary>
        private void schedulerControl1_AppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Denies every deletion request at control level; AllowAppointmentDelete is set to Custom
        /// in InitializeComponent, so this event decides.
        /// </summary>
        private void schedulerControl1_AppointmentDeleting(object sender, AppointmentOperationEventArgs e)
        {
            e.Allow = false;
        }



        /// <summary>
        /// The first data load happens when the form is shown, unless it is shown minimized; errors
        /// turn off the timer, as in the tick handler.
        /// </summary>
        private void SysFormCRM_Shown(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                try
                {
                    RefreshAllData(false);
                }
                catch (Exception ex)
                {
                    this.AutoRefreshTimer.Enabled = false;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        #endregion
    }
}
