/*
 * Starts the desktop application and keeps its shared static state. Launch_App parses a MySQL
 * connection string and hands its parts to Data. It then loads the user row for the given code,
 * fills AppGlobals and FormMain.Grant from it, and blocks in Application.Run on the main form.
 * Open_Form and Open_CRM keep one live window per key in static dictionaries and reuse it while it
 * is not disposed. New windows become MDI children of MainFormRef, which Launch_App sets, so these
 * calls rely on it having run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UserDesigner;

using MySql.Data;
using MySql.Data.MySqlClient;


namespace ValvoTix
{
	public static class Sys_Methods
    {
        #region "Пулы DataTable системы"
        /// <summary>
        /// Each pool starts as an empty DataTable rather than null, so code that reads one before
        /// anything fills it sees zero rows instead of a null reference.
        /// </summary>
        public static DataTable DT_Sys_General_Reference = new DataTable(), DT_Sys_Forms = new DataTable(), DT_Sys_Forms_Fields = new DataTable(),
                                DT_Sys_Forms_Links = new DataTable(), DT_Sys_Forms_Conditions = new DataTable(), DT_Sys_Forms_Reports = new DataTable(),
                                DT_Sys_Forms_Menus = new DataTable(), DT_Sys_Forms_Menus_Groups = new DataTable(), DT_Sys_Forms_Menus_Actions = new DataTable(),
                                DT_Sys_Forms_Params = new DataTable(), DT_Sys_Forms_CategorysParams = new DataTable(), DT_Sys_Forms_CategorysTreeParams = new DataTable(),
                                DT_Sys_Forms_Triggers = new DataTable(), DT_Sys_Forms_Reminders = new DataTable(),
                                DT_Sys_CRM = new DataTable(), DT_Sys_CRM_Fields_Base = new DataTable(), DT_Sys_CRM_Fields_Custom = new DataTable(),
                                DT_Sys_Reports = new DataTable(), DT_Sys_Reports_Actions = new DataTable(), DT_Sys_Reports_Params = new DataTable(), DT_Sys_Reports_Conditions = new DataTable(), DT_Sys_Reports_Charts = new DataTable(), DT_Sys_Reports_Charts_Series = new DataTable(),
                                DT_Sys_Procedures = new DataTable(),
                                DT_Sys_Roles_Access_Settings = new DataTable(), DT_Sys_Roles_Access_Forms = new DataTable(), DT_Sys_Roles_Access_Forms_Fields = new DataTable(),
                                DT_Sys_Roles_Access_Forms_Reports = new DataTable(), DT_Sys_Roles_Access_Forms_Menus_Items = new DataTable(), DT_Sys_Roles_Access_Forms_Menus_Groups = new DataTable(),
                                DT_DB_Table_List_All = new DataTable(), DT_DB_Table_List_Sys = new DataTable(), DT_DB_Table_List_User = new DataTable(),
                                DT_DB_Columns_List_All = new DataTable(),
                                DT_DB_Primary_Keys_List_All = new DataTable();
        #endregion


        #region "Глобальный контекст"
        /// <summary>
        /// Set by Launch_App just before Application.Run; Open_Form and Open_CRM use it as
        /// MdiParent, so forms opened before that point get a null parent.
        /// </summary>
        public static Sys_MainForm MainFormRef = null;
        /// <summary>
        /// Keyed by the form name passed to Open_Form; holds the last form created for that name,
        /// and a disposed entry stays until the next Open_Form call for that name overwrites it.
        /// </summary>
        public static Dictionary<string, SysFormBase> Cache_SysBaseForms = new Dictionary<string, SysFormBase>();
        /// <summary>
        /// Same scheme as the base-form cache, keyed by the code passed to Open_CRM.
        /// </summary>
        public static Dictionary<string, SysFormCRM> Cache_SysCRMForms = new Dictionary<string, SysFormCRM>();
        public static Dictionary<string, SysFormBase> Cache_SysSearchForms = new Dictionary<string, SysFormBase>();
        #endregion


        #region "Стартер приложения"
        /// <summary>
        /// Order matters: the connection string must be registered before either query, and the
        /// user and grants must be loaded before the main form is created and run.
        /// </summary>
        public static void Launch_App(string connection_string, string user_current_email_code)
        {
            // The builder parses key=value pairs; a malformed string makes the constructor throw
            // before any state is set.
            MySqlConnectionStringBuilder connection = new MySqlConnectionStringBuilder(connection_string);
            // Only server, database, user and password come from the parsed string; the other
            // arguments are fixed literals here.
            Data.SetDBConnectionStr(1, "", "", "", false, "", "", connection.Server, connection.Database, connection.UserID, connection.Password);

            // текущий пользователь по его коду
            DataTable users = DataTableEx.GetTable(Data.GetDBConnectionStr(), "SELECT * FROM Sys_User WHERE UserCode = @code",
                                           new[] { new MySqlParameter("@code", user_current_email_code) });
            // An unknown code ends the method before Application.Run, so no main window is created
            // and the globals keep their previous values.
            if (users.Rows.Count == 0)
            {
                XtraMessageBox.Show("Пользователь с кодом \"" + user_current_email_code + "\" не найден.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // If several rows share the code, the first returned row is used.
            DataRow user = users.Rows[0];
            AppGlobals.CurrentUser = new AppGlobals.UserInfo { UserName = user["UserName"].ToString(), Mac = GetMacAddress() };
            // Convert.ToInt32 throws on a DBNull column, so a user row without a company or
            // factory group stops the launch here.
            AppGlobals._CompanyGroupID = Convert.ToInt32(user["CompanyGroupID"]);
            AppGlobals.FactoryGroupID = Convert.ToInt32(user["FactoryGroupID"]);

            // права: ключи пользователя, его строки Sys_UserItems - действия и формы с правом правки
            FormMain.Grant = new Grant { PK = user["UserID"].ToString(), DaPK = user["DepartmentID"].ToString(), CoPK = user["CompanyGroupID"].ToString() };
            // Both catalog tables are LEFT JOINed on BaseID, and COALESCE prefers the Sys_CLForm
            // name. Example: BaseID 15 found only in Sys_Form yields that form's name, while a
            // BaseID found in neither table yields NULL.
            DataTable items = DataTableEx.GetTable(Data.GetDBConnectionStr(),
                "SELECT Sys_UserItems.BaseID, Sys_UserItems.IsCanEdit, COALESCE(Sys_CLForm.FormName, Sys_Form.FormName) AS FormName FROM Sys_UserItems " +
                "LEFT JOIN Sys_CLForm ON Sys_CLForm.FormID = Sys_UserItems.BaseID LEFT JOIN Sys_Form ON Sys_Form.FormID = Sys_UserItems.BaseID WHERE Sys_UserItems.UserID = @id",
                new[] { new MySqlParameter("@id", user["UserID"]) });
            foreach (DataRow item in items.Rows)
            {
                // Every granted BaseID becomes an action right, whether or not it matched a form.
                FormMain.Grant.ActionRights.Add(item["BaseID"].ToString());
                // Only rows that resolved to a form name update the edit flag, stored as an
                // integer string; an IsCanEdit of true becomes "1".
                if (item["FormName"] != DBNull.Value) FormMain.Grant.UserGrant[item["FormName"].ToString()].Rows[0]["IsCanEdit"] = Convert.ToInt32(item["IsCanEdit"]).ToString();
            }

            // The reference is stored before Run so forms opened from the main window can attach
            // to it as MDI children.
            MainFormRef = new Sys_MainForm();
            AppGlobals.MainForm = MainFormRef;
            // Blocks until the main form closes; Launch_App returns only after the UI loop ends.
            Application.Run(MainFormRef);
        }

        // MAC-адрес первого сетевого интерфейса этой машины
        private static string GetMacAddress()
        {
            // Interfaces are checked in the order GetAllNetworkInterfaces returns them.
            foreach (System.Net.NetworkInformation.NetworkInterface adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                string mac = adapter.GetPhysicalAddress().ToString();
                // Trimming zeros skips empty and all-zero addresses, as on loopback;
                // "00155D01A2B3" is returned, while "000000000000" trims to "" and is skipped.
                if (mac.Trim('0') != "") return mac;
            }
            // An empty string means no interface had a usable address; it is stored as-is in
            // CurrentUser.Mac.
            return "";
        }

        public static void Load_DB_Table_List()
        {
        }

        public static void Load_Sys_Objects()
        {
        }
        #endregion


        #region "Утилиты навигации в системе"
        public static object Get_Sys_Forms_Value(string branch_select, string key_words)
        {
            return null;
        }

        public static object Get_Sys_Forms_Fields_Value(string branch_select, string form_key_words, string form_type)
        {
            return null;
        }

        public static object Get_Sys_CRM_Value(string branch_select, string key_words)
        {
            return null;
        }
        
        public static object Get_Sys_Reports_Value(string branch_select, string key_words)
        {
            return null;
        }
        
        public static bool Get_Sys_Role_Access_Settings_Value(string branch_select)
        {
            return true;
        }
        
        public static bool Get_Sys_Role_Access_Forms_Value(string branch_select, string form_key_words)
        {
            return true;
        }
        
        public static int Get_Sys_Role_Access_Forms_Fields_Value(string branch_select, string form_key_words)
        {
            return 0;
        }

        public static bool Get_Sys_Role_Access_Forms_Reports_Value(string branch_select, string form_key_words)
        {
            return true;
        }
        
        public static bool Get_Sys_Role_Access_Forms_Menus_Items_Value(string branch_select)
        {
            return true;
        }

        public static bool Get_Sys_Role_Access_Forms_Menus_Groups_Value(string branch_select)
        {
            return true;
        }
        #endregion


        #region "Утишуовщик"
        public static void GCCollect()
        {
        }
        #endregion


        #region "Панель управления на форме"
        public static BarSubItem Menu_Add_Group(Bar BarItemsControll, string key_words, string first_caption, byte[] image)
        {
            return null;
        }

        public static BarItem Menu_Add_Item(Bar BarItemsControll, string key_words, string first_caption)
        {
            return null;
        }

        public static BarItem Menu_Add_Item(Bar BarItemsControll, string key_words, string first_caption, string type, int keyID, Keys shc)
        {
            return null;
        }

        public static BarItem Menu_Add_Item(Bar BarItemsControll, string key_words, string first_caption, string type_1, string type_2, string date_to, bool use_settings, byte[] image, int keyID, Keys shc)
        {
            return null;
        }

        public static BarItem Menu_Get_Item(Bar barItems, string item_tag)
        {
            return null;
        }
        #endregion


        #region "Раздежчик активных форм"

        /// <summary>
        /// Opens a catalog window by its FormName, reusing a cached one or building it from its
        /// Sys_CLForm row.
        /// </summary>
        public static SysFormBase Open_Form(string key_words, int form_sett_id, string researcher_form_id, string a3_value, string a3_tag, bool show_all_records)
        {
            SysFormBase form;
            // A closed MDI child is disposed, so closing a window lets the next call build a fresh
            // one instead of activating a dead form.
            if (Cache_SysBaseForms.TryGetValue(key_words, out form) && !form.IsDisposed)
            {
                form.Activate();
                return form;
            }
            // каталог: таблица, ключ и вкладки записи из его строки Sys_CLForm
            DataTable settings = DataTableEx.GetTable(Data.GetDBConnectionStr(), "SELECT * FROM Sys_CLForm WHERE FormName = @name AND TableName IS NOT NULL",
                                                 new[] { new MySqlParameter("@name", key_words) });
            // Null means no catalog row with that name has a TableName; callers must handle it,
            // and nothing is cached.
            if (settings.Rows.Count == 0)
            {
                return null;
            }
            // If several catalog rows match, the first is used.
            DataRow row = settings.Rows[0];
            // Convert.ToBoolean maps numeric flags such as 0 and 1 to false and true, but throws
            // if a Has… column is NULL.
            form = new SysFormBase(key_words, 0, row["TableName"].ToString(), "", "", false, false, true, false, false)
            {
                FormName = key_words,
                BaseMainKeyFieldName = row["KeyFieldName"].ToString(),
                HasCommentsList = Convert.ToBoolean(row["HasCommentsList"]),
                HasImagesList = Convert.ToBoolean(row["HasImagesList"]),
                HasFilesList = Convert.ToBoolean(row["HasFilesList"]),
                HasHistoryList = Convert.ToBoolean(row["HasHistoryList"]),
                MdiParent = MainFormRef,
            };
            // Caching before Show means a later call for the same name finds this instance even
            // while it is still opening, and it replaces any disposed entry.
            Cache_SysBaseForms[key_words] = form;
            form.Show();
            return form;
        }

        public static SysFormBase Open_Form(string key_words, int form_sett_id, string researcher_form_id, string a3_value, string a3_tag, CL_DataGrid key_words_grid, bool is_value_header, int max_width, int max_height, bool is_modal_dialog)
        {
            return null;
        }

        /// <summary>
        /// Opens or reactivates the CRM window for a code without a database lookup here; the
        /// cached instance is reused while it is not disposed.
        /// </summary>
        public static SysFormCRM Open_CRM(string key_words, string sys_forms_kwors, string researcher_form_id, string value_object)
        {
            SysFormCRM form;
            if (Cache_SysCRMForms.TryGetValue(key_words, out form) && !form.IsDisposed)
            {
                form.Activate();
                return form;
            }
            // форма CRM по коду её строки form_list - вкладкой главного окна
            form = new SysFormCRM(key_words) { MdiParent = MainFormRef };
            // Overwrites any disposed form cached under the same code.
            Cache_SysCRMForms[key_words] = form;
            form.Show();
            return form;
        }
        #endregion


        #region "Менеджер печатных отчётов"
        public static void Open_Report(string sys_reports_key_words, string branch_select, DataRow researh_header, bool is_designer_only, bool setfi, bool is_dialog, bool is_database_report, bool is_preview_only)
        {
        }

        public static void Clear_System_Cache()
        {
        }

        public static System.Drawing.Bitmap GetScreenshot()
        {
            return null;
        }

        public static void PrintBitmap(Bitmap m_CurrentBitmap)
        {
        }
        #endregion


        public class SaveCommandHandler : ICommandHandler
        {
            private XRDesignPanel panel;
            private XRDesignFormEx form;
            private ReportCommand PrevComman;

            public SaveCommandHandler(XRDesignPanel panel, XRDesignFormEx _form)
            {
            }

            public virtual void HandleCommand(ReportCommand command, object[] args)
            {
            }

            public virtual bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                return true;
            }

            private void Save()
            {
            }
        }
    }
}
