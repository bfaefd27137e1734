/*
 * Runs the application's main window, a tabbed MDI host with a navigation tree, a status bar and a
 * grid that shows the key log of the active tab. On load it reads the company record for the
 * window title, then builds the tree from one large UNION query over the user's form permissions,
 * plus the day's open work orders. Clicking a tree node opens a matching Form type from this
 * assembly, found by reflection, or else a CRM, table-editor or generic form opened by name. A 5 s
 * timer refreshes bar items while another window is active, and a tab becoming visible refreshes
 * the key log grid.
 */
namespace ValvoTix
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTab;
    using DevExpress.XtraTabbedMdi;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using MySql.Data.MySqlClient;

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Media;
    using System.Security;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public partial class Sys_MainForm : Form
    {

        /// <summary>
        /// Com_CoInfo rows for the factory group, loaded in Sys_MainForm_Load; InitializeTabbedMdi
        /// reads its first row for the title, so it must be loaded first and hold at least one row.
        /// </summary>
        private DataTable companyInfoTable;

        public static DataTable RemindLogDT;
        /// <summary>
        /// Created with new Timer() rather than through components, which is why Dispose frees it
        /// explicitly; it ticks every 5000 ms.
        /// </summary>
        private Timer refreshTimer;
        private Timer statusTimer;
        /// <summary>
        /// Shows the table returned by LoadDataView.CurrentKeysLog for the selected tab;
        /// UpdateKeysLog replaces its table on each refresh.
        /// </summary>
        private CL_DataGrid keysLogGrid;
        /// <summary>
        /// Set to today on load; RefreshNavigationTree uses it both for the work-order date window
        /// and for the WorkDate column.
        /// </summary>
        private DateTime workDate;
        private ToolTipController toolTipController;
        private IContainer components;
        private CL_TreeListControl navigationTreeList;
        private DockManager dockManager;
        private ControlContainer navigationContainer;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarManager mainBarManager;
        private Bar statusBar;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarSubItem barSubItem2;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem10;
        private BarButtonItem barButtonItem11;
        private BarStaticItem accountStaticItem;
        private BarStaticItem factoryStaticItem;
        private BarStaticItem macStaticItem;
        private BarStaticItem barStaticItem4;
        private BarStaticItem barStaticItem5;
        private BarButtonItem barButtonItem12;
        private BarButtonItem barButtonItem13;
        private BarButtonItem barButtonItem14;
        private BarButtonItem barButtonItem15;
        private BarSubItem barSubItem3;
        private BarButtonItem barButtonItem16;
        private BarEditItem progressEditItem;
        private RepositoryItemProgressBar repositoryItemProgressBar;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private BarStaticItem barStaticItem6;
        private BarButtonItem controlPanelButtonItem;
        private Timer flashTimer;
        /// <summary>
        /// Public because other code reaches the tabs through AppGlobals.MainForm, as UpdateKeysLog
        /// does.
        /// </summary>
        public XtraTabbedMdiManager TabbedMdiManager;
        private BarButtonItem barButtonItem18;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        /// <summary>
        /// Its width and position are restored from saved settings in the constructor.
        /// </summary>
        public DockPanel MainNavigationDockPanel;
        public Bar MainMenuBar;
        private BarButtonItem barButtonItem22;
        private BarButtonItem barButtonItem23;
        private BarButtonItem barButtonItem24;
        private ControlContainer notesContainer;
        public DockPanel NotesDockPanel;
        private BarButtonItem barButtonItem25;
        private LabelControl notesLabel;
        private BarDockControl barDockControl5;
        private BarDockControl barDockControl6;
        private BarDockControl barDockControl7;
        private BarDockControl barDockControl8;
        private BarManager notesBarManager;
        /// <summary>
        /// One connection object per form instance, opened and closed around each
        /// ExecuteEncryptedCommand call, with its database switched per call.
        /// </summary>
        private MySqlConnectionEx MySQLConnection = new MySqlConnectionEx(Data.GetDBConnectionStr());
        /// <summary>
        /// Used by the DataTableEx queries, which take a connection string rather than the shared
        /// connection object.
        /// </summary>
        private string connectionString = Data.GetDBConnectionStr();
        /// <summary>
        /// Last name passed to OpenFormByName; UpdateKeysLog opens it again when the selected tab
        /// is the 临时窗体 page.
        /// </summary>
        private string lastFormName = "";

        public Sys_MainForm()
        {

            this.InitializeComponent();

            base.MinimumSize = new Size(800, 600);
            base.ShowInTaskbar = true;
            // The timer is enabled only at the end of the constructor, after the dock panel layout
            // has been restored.
            this.refreshTimer = new Timer();
            this.refreshTimer.Interval = 5000;
            this.refreshTimer.Tick += new EventHandler(this.RefreshBarItems);
            this.navigationContainer.Size = AppGlobals.MainNaiYueBiao_Size;

            // The saved width is always applied; the location is applied only when a saved X value
            // exists.
            this.MainNavigationDockPanel.Width = AppGlobals._BaoCunSet.MainNaiYueBiao_Width;
            if (AppGlobals._BaoCunSet.MainNaiYueBiao_X != "")
            {
                // int.Parse throws if either saved value is not an integer, and Y is parsed
                // whenever X is non-empty, so both must be saved together.
                this.MainNavigationDockPanel.Location = new Point(int.Parse(AppGlobals._BaoCunSet.MainNaiYueBiao_X), int.Parse(AppGlobals._BaoCunSet.MainNaiYueBiao_Y));
            }
            this.refreshTimer.Enabled = true;
        }
     

        /// <summary>
        /// Must run after companyInfoTable is loaded: the title is "CL" followed by the company
        /// name from its first row, e.g. a name ABC gives CLABC. The MdiChildActivate handler shows
        /// the first custom header button only while the tab collection holds at least one page,
        /// re-checking on each activation.
        /// </summary>
        private void InitializeTabbedMdi()
        {
            this.TabbedMdiManager.PageVisibilityChanging += new TabFormVisibilityChangingEventHandler(this.TabbedMdiManager_PageVisibilityChanging);
            base.Text = "CL" + this.companyInfoTable.Rows[0]["RL_QiYemingcheng"];
            this.MdiChildActivate += new EventHandler((sender, e) => {
                this.TabbedMdiManager.CustomHeaderButtons[0].Visible = this.TabbedMdiManager.Pages.Count > 0;
            });
        }

        /// <summary>
        /// Timer handler; both conditions are tested on every pass, so refreshing stops as soon as
        /// the main window becomes the active form, and nothing is refreshed while it already is.
        /// </summary>
        private void RefreshBarItems(object sender, EventArgs e)
        {
            for (int i = 0; (i < this.mainBarManager.Items.Count) & (Form.ActiveForm != this); i++)
            {
                this.UpdateBarItem(this.mainBarManager.Items[i]);
            }
        }
        /// <summary>
        /// Walks from the node registered under formName up through its parents, expanding each, so
        /// the node is visible before it is focused; a name with no node skips the loop.
        /// </summary>
        private void FocusNavigationNode(string formName)
        {
            TreeListNode focusedNode = this.navigationTreeList.nodes[formName];
            while (focusedNode != null)
            {
                focusedNode.Expanded = true;
                focusedNode = focusedNode.ParentNode;
            }
            this.navigationTreeList.SetFocusedNode(this.navigationTreeList.nodes[formName]);
        }


        /// <summary>
        /// Decrypts the SQL text and runs it with ExecuteNonQuery in its own transaction. Returns
        /// "1" after commit, or the exception message after rollback, so callers compare the result
        /// with "1" instead of catching exceptions. Errors from Open or BeginTransaction occur
        /// before the try block and reach the caller unhandled.
        /// </summary>
        private string ExecuteEncryptedCommand(string encryptedSql)
        {
            string str = new DESCryptoServiceProvider().DecryptString(encryptedSql, "<ENCRYPTION_KEY>");
            // The database is chosen before opening, so the command runs against the current
            // factory group's database.
            this.MySQLConnection.Database = UseValue.GetDB(AppGlobals.FactoryGroupID);
            if ((this.MySQLConnection.State == ConnectionState.Closed) || (this.MySQLConnection.State == ConnectionState.Broken))
            {
                this.MySQLConnection.Open();
            }
            // The command is bound to this transaction, so Commit or Rollback decides all of its
            // effect.
            MySqlTransaction transaction = this.MySQLConnection.BeginTransaction();
            MySqlCommand command = new MySqlCommand(str, this.MySQLConnection, transaction);
            string str2 = "";
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                str2 = "1";
            }
            catch (Exception exception)
            {
                transaction.Rollback();
                str2 = exception.Message;
            }
            finally
            {
                // The connection is closed again whether the command succeeded or not, so the next
                // call starts from Closed.
                if (this.MySQLConnection.State == ConnectionState.Open)
                {
                    this.MySQLConnection.Close();
                }
            }
            return str2;
        }


        /// <summary>
        /// Encodes one byte per character with ASCII; characters outside 0–127 become '?', e.g.
        /// "ab" gives 97, 98.
        /// </summary>
        public static byte[] SCV(string text)
        {
            return new ASCIIEncoding().GetBytes(text);
        }



        /// <summary>
        /// Decodes with the code page given by the number below; the array is sized by GetCharCount
        /// first so GetChars fills it exactly, and an empty input yields an empty array.
        /// </summary>
        public static char[] GCV(byte[] bytes)
        {
            Encoding encoding = Encoding.GetEncoding(0x4e3b);
            char[] chars = new char[encoding.GetCharCount(bytes, 0, bytes.Length)];
            encoding.GetChars(bytes, 0, bytes.Length, chars, 0);
            return chars;
        }


        public string SSCV(string sInputString)
        {
            return null;
        }

        /// <summary>
        /// Rebuilds the navigation tree: fills a 24-part UNION query, stamps each row with
        /// workDate, appends one row per open work order due that day, binds the result, then
        /// closes a trailing 临时窗体 tab and refreshes the key log and control-panel caption.
        /// </summary>
        private void RefreshNavigationTree(object sender, EventArgs e)
        {
            CL_InputForm.Dispose();
            // Six item types, each queried at four levels: level 1 joins on ItemClassFirId, level
            // 2 on ItemClassSecId, level 3 on ItemClassThirId (Material joins Sys_CLForm there),
            // and level 4 takes ItemClassFourId and its name straight from Connect. Every block
            // ends with the user filter, then a {n} placeholder; UNION drops identical rows.
            string sql = @"
SELECT
    'Material-BuyerMaterial' AS ItemType, Sys_UserItems.UserID, 1 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, Sys_Form.FormID, Sys_Form.FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassFirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE (Connect.DisItemClassType = 'Material' AND Connect.NowItemFromType = 'BuyerMaterial')" + this.GetUserFilter() + @"

{0}

  UNION
SELECT 'Material-BuyerMaterial' AS ItemType, 
    Sys_UserItems.UserID, 2 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassSecId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE (Connect.DisItemClassType = 'Material' AND Connect.NowItemFromType = 'BuyerMaterial')" + this.GetUserFilter() + @"

{1}

  UNION
SELECT 'Material-BuyerMaterial' AS ItemType, Sys_UserItems.UserID, 3 AS ItemLevel, Sys_CLForm.ItemClassThirId, Sys_CLForm.Name, Sys_CLForm.FormID, Sys_CLForm.FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_CLForm ON Connect.ItemClassThirId = Sys_CLForm.ItemClassThirId 
    INNER JOIN Sys_UserItems ON Sys_CLForm.FormID = Sys_UserItems.BaseID
WHERE (Connect.DisItemClassType = 'Material' AND Connect.NowItemFromType = 'BuyerMaterial')" + this.GetUserFilter() + @"

{2}

UNION
SELECT
    'Material-BuyerMaterial' AS ItemType, Sys_UserItems.UserID, 4 AS ItemLevel, Connect.ItemClassFourId AS GroupID, Connect.ItemClassFourName AS GroupName, 0 AS FormID, Connect.ItemClassFourName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_Form ON Connect.ItemClassThirId = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE (Connect.DisItemClassType = 'Material' AND Connect.NowItemFromType = 'BuyerMaterial')" + this.GetUserFilter() + @"

{3}

UNION
SELECT
    'Product-ProductOrder' AS ItemType, Sys_UserItems.UserID, 1 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, Sys_Form.FormID, Sys_Form.FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassFirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE (Connect.DisItemClassType = 'Product' AND Connect.NowItemFromType = 'ProductOrder')" + this.GetUserFilter() + @"

{4}

UNION
SELECT
    'Product-ProductOrder' AS ItemType, Sys_UserItems.UserID, 2 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassSecId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE (Connect.DisItemClassType = 'Product' AND Connect.NowItemFromType = 'ProductOrder')" + this.GetUserFilter() + @"

{5}

UNION
SELECT
    'Product-ProductOrder' AS ItemType, Sys_UserItems.UserID, 3 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassThirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE (Connect.DisItemClassType = 'Product' AND Connect.NowItemFromType = 'ProductOrder')" + this.GetUserFilter() + @"

{6}

UNION
SELECT
    'Product-ProductOrder' AS ItemType, Sys_UserItems.UserID, 4 AS ItemLevel, Connect.ItemClassFourId AS GroupID, Connect.ItemClassFourName AS GroupName, 0 AS FormID, Connect.ItemClassFourName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_Form ON Connect.ItemClassThirId = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE  (Connect.DisItemClassType = 'Product' AND Connect.NowItemFromType = 'ProductOrder')" + this.GetUserFilter() + @"

{7}

UNION
SELECT
    'Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 1 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, Sys_Form.FormID, Sys_Form.FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassFirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE   (Connect.DisItemClassType = 'Locate' AND Connect.NowItemFromType = 'CompOrder')" + this.GetUserFilter() + @"

{8}

UNION
SELECT
    'Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 2 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassSecId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE    (Connect.DisItemClassType = 'Locate' AND Connect.NowItemFromType = 'CompOrder')" + this.GetUserFilter() + @"

{9}

UNION
SELECT
    'Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 3 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassThirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE  (Connect.DisItemClassType = 'Locate' AND Connect.NowItemFromType = 'CompOrder')" + this.GetUserFilter() + @"

{10}

UNION
SELECT
    'Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 4 AS ItemLevel, Connect.ItemClassFourId AS GroupID, Connect.ItemClassFourName AS GroupName, 0 AS FormID, Connect.ItemClassFourName AS FormName, Connect.PassDays 
FROM
    Connect 
    INNER JOIN Sys_Form ON Connect.ItemClassThirId = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE   (Connect.DisItemClassType = 'Locate' AND Connect.NowItemFromType = 'CompOrder')" + this.GetUserFilter() + @"

{11}

UNION
SELECT
    'ProByJob-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 1 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, Sys_Form.FormID, Sys_Form.FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassFirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE   (Connect.DisItemClassType = 'ProByJob' AND Connect.NowItemFromType = 'Locate-CompOrder')" + this.GetUserFilter() + @"

{12}

UNION
SELECT
    'ProByJob-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 2 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassSecId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE    (Connect.DisItemClassType = 'ProByJob' AND Connect.NowItemFromType = 'Locate-CompOrder')" + this.GetUserFilter() + @"

{13}

UNION
SELECT
    'ProByJob-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 3 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassThirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE    (Connect.DisItemClassType = 'ProByJob' AND Connect.NowItemFromType = 'Locate-CompOrder')" + this.GetUserFilter() + @"

{14}

UNION
SELECT
    'ProByJob-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 4 AS ItemLevel, Connect.ItemClassFourId AS GroupID, Connect.ItemClassFourName AS GroupName, 0 AS FormID, Connect.ItemClassFourName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_Form ON Connect.ItemClassThirId = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE   (Connect.DisItemClassType = 'ProByJob' AND Connect.NowItemFromType = 'Locate-CompOrder')" + this.GetUserFilter() + @"

{15}

UNION
SELECT
    'ScopeByJob-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 1 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, Sys_Form.FormID, Sys_Form.FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassFirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE    (Connect.DisItemClassType = 'ScopeByJob' AND Connect.NowItemFromType = 'Locate-CompOrder')" + this.GetUserFilter() + @"

{16}

UNION
SELECT
    'ScopeByJob-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 2 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassSecId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE   (Connect.DisItemClassType = 'ScopeByJob' AND Connect.NowItemFromType = 'Locate-CompOrder')" + this.GetUserFilter() + @"

{17}

UNION
SELECT
    'ScopeByJob-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 3 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassThirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE    (Connect.DisItemClassType = 'ScopeByJob' AND Connect.NowItemFromType = 'Locate-CompOrder')" + this.GetUserFilter() + @"

{18}

UNION
SELECT
    'ScopeByJob-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 4 AS ItemLevel, Connect.ItemClassFourId AS GroupID, Connect.ItemClassFourName AS GroupName, 0 AS FormID, Connect.ItemClassFourName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_Form ON Connect.ItemClassThirId = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE   (Connect.DisItemClassType = 'ScopeByJob' AND Connect.NowItemFromType = 'Locate-CompOrder')" + this.GetUserFilter() + @"

{19}

UNION
SELECT
    'Asset-Device-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 1 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, Sys_Form.FormID, Sys_Form.FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassFirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE    (Connect.DisItemClassType = 'Asset' AND Connect.NowItemFromType = 'Device-Locate-CompOrder')" + this.GetUserFilter() + @"

{20}

UNION
SELECT
    'Asset-Device-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 2 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassSecId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE   (Connect.DisItemClassType = 'Asset' AND Connect.NowItemFromType = 'Device-Locate-CompOrder')" + this.GetUserFilter() + @"

{21}

UNION
SELECT
    'Asset-Device-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 3 AS ItemLevel, Sys_FormGroup.GroupID, Sys_FormGroup.GroupName, 0 AS FormID, Sys_FormGroup.GroupName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_FormGroup ON Connect.ItemClassThirId = Sys_FormGroup.GroupID 
    INNER JOIN Sys_Form ON Sys_FormGroup.GroupID = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE   (Connect.DisItemClassType = 'Asset' AND Connect.NowItemFromType = 'Device-Locate-CompOrder')" + this.GetUserFilter() + @"

{22}

UNION
SELECT
    'Asset-Device-Locate-CompOrder' AS ItemType, Sys_UserItems.UserID, 4 AS ItemLevel, Connect.ItemClassFourId AS GroupID, Connect.ItemClassFourName AS GroupName, 0 AS FormID, Connect.ItemClassFourName AS FormName, Connect.PassDays
FROM
    Connect 
    INNER JOIN Sys_Form ON Connect.ItemClassThirId = Sys_Form.GroupID 
    INNER JOIN Sys_UserItems ON Sys_Form.FormID = Sys_UserItems.BaseID
WHERE    (Connect.DisItemClassType = 'Asset' AND Connect.NowItemFromType = 'Device-Locate-CompOrder')" + this.GetUserFilter() + @"

{23}
";
            // Placeholder n belongs to block n/4 (integer division) at level n%4+1, so the array
            // must keep the block order of the SQL. Example: 16 is block 4,
            // ScopeByJob-Locate-CompOrder, level 1, which gets the f85001 form filter.
            string[] filters = new string[24];
            // Level-1 filters pin each type to one form; levels 2 to 4 only require the class id
            // for that level to be present.
            filters[0] = "AND Sys_Form.FormID = 'f12001'";
            filters[1] = this.GetSecondLevelFilter();
            filters[2] = this.GetThirdLevelFilter();
            filters[3] = this.GetFourthLevelFilter();
            filters[4] = "AND Sys_Form.FormID = 'f14001'";
            filters[5] = this.GetSecondLevelFilter();
            filters[6] = this.GetThirdLevelFilter();
            filters[7] = this.GetFourthLevelFilter();
            filters[8] = "AND Sys_Form.FormID = 'f97002'";
            filters[9] = this.GetSecondLevelFilter();
            filters[10] = this.GetThirdLevelFilter();
            filters[11] = this.GetFourthLevelFilter();
            filters[12] = "AND Sys_Form.FormID = 'f93002'";
            filters[13] = this.GetSecondLevelFilter();
            filters[14] = this.GetThirdLevelFilter();
            filters[15] = this.GetFourthLevelFilter();
            filters[16] = "AND Sys_Form.FormID = 'f85001'";
            filters[17] = this.GetSecondLevelFilter();
            filters[18] = this.GetThirdLevelFilter();
            filters[19] = this.GetFourthLevelFilter();
            filters[20] = "AND Sys_Form.FormID = 'f92001'";
            filters[21] = this.GetSecondLevelFilter();
            filters[22] = this.GetThirdLevelFilter();
            filters[23] = this.GetFourthLevelFilter();
            // The filters are format arguments, not format text, and the SQL has no braces besides
            // the 24 placeholders.
            sql = string.Format(sql, filters);
            DataTable dataTable = DataTableEx.GetTable(this.connectionString, sql, null);
            // Runs before the work-order rows are appended, so those rows keep a null WorkDate.
            this.ApplyDateToTable(dataTable, this.workDate);
            // Covers the whole day of workDate, 00:00:00 to 23:59:59, for lines with Closed and
            // OtherSend both 'False'; GROUP BY gives one row per ProduceKey, ascending.
            sql = "SELECT Inv_WorkOrderDetails.ProduceKey, 'CompOrder' AS DocType FROM Inv_WorkOrderDetails WHERE ((Closed = 'False') AND (OtherSend = 'False')) AND (Inv_WorkOrderDetails.YaoQiuWanGongRiQi BETWEEN '" + this.workDate.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + this.workDate.ToString("yyyy-MM-dd 23:59:59") + "') group by ProduceKey order by ProduceKey ASC";
            DataTable workOrders = DataTableEx.GetTable(this.connectionString, sql, null);
            // BeginUpdate and EndUpdate hold redraws while rows are added and the tree is rebound
            // and expanded.
            this.navigationTreeList.BeginUpdate();
            for (int i = 0; i < workOrders.Rows.Count; i++)
            {
                // Appended rows set only ItemType, ItemLevel and FormName, here the ProduceKey;
                // UserID, GroupID, FormID and the other columns stay DBNull.
                DataRow row = dataTable.NewRow();
                row["ItemType"] = workOrders.Rows[i]["DocType"];
                row["ItemLevel"] = 1;
                row["FormName"] = workOrders.Rows[i]["ProduceKey"];
                dataTable.Rows.Add(row);
            }
            this.navigationTreeList.DataSource = dataTable;
            this.navigationTreeList.ExpandAll();
            this.navigationTreeList.EndUpdate();
            // Only the last tab is checked; if its title is 临时窗体 it is closed after the rebuild.
            if ((this.TabbedMdiManager.PageCollection.Count > 0) && (this.TabbedMdiManager.PageCollection.ItemsArray[this.TabbedMdiManager.PageCollection.Count - 1].Text == "临时窗体"))
            {
                this.TabbedMdiManager.PageCollection.ItemsArray[this.TabbedMdiManager.PageCollection.Count - 1].Close();
            }
            // Both follow-up steps read the newly bound tree, so they must come after the binding.
            this.UpdateKeysLog();
            this.UpdateNavigationState();
        }

        /// <summary>
        /// Sets the control-panel button caption to the first iterated node whose FormName equals
        /// 系统-控制面板, i.e. that same text, or to an empty string when no node matches.
        /// </summary>
        private void UpdateControlPanelCaption()
        {
            string name = string.Empty;
            foreach (TreeListNode node in this.navigationTreeList.Nodes)
            {
                if (node.GetValue("FormName").ToString() == "系统-控制面板")
                {
                    name = node.GetValue("FormName").ToString();
                    break;
                }
            }
            this.controlPanelButtonItem.Caption = name;
        }

        /// <summary>
        /// Rebuilds the three status captions on each tick, issuing two lookups against Com_CoInfo,
        /// one for the account's company group and one for the factory group. The account caption
        /// appends the trimmed user name and the current time in the " /yyyy/MM/dd HH:mm:ss "
        /// pattern.
        /// </summary>
        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            this.accountStaticItem.Caption = "账套:" + UseValue.GetValue("SELECT Com_CoInfo.RL_QiYemingcheng FROM Com_CoInfo WHERE Com_CoInfo.CompanyGroupID = " + AppGlobals._CompanyGroupID) + "/" + AppGlobals.CurrentUser.UserName.Trim() + now.ToString(" /yyyy/MM/dd HH:mm:ss ");
            this.factoryStaticItem.Caption = "工厂:" + UseValue.GetValue("SELECT Com_CoInfo.RL_QiYemingcheng FROM Com_CoInfo WHERE Com_CoInfo.CompanyGroupID = " + AppGlobals.FactoryGroupID);
            this.macStaticItem.Caption = AppGlobals.CurrentUser.Mac;
        }

        /// <summary>
        /// Loads the key log of the selected tab into keysLogGrid; with no selected tab the grid
        /// gets an empty DataTable. When the selected tab is the 临时窗体 page, the last opened name is
        /// opened again before the log is read.
        /// </summary>
        private void UpdateKeysLog()
        {
            string[] strArray = new string[2];
            if (this.TabbedMdiManager.SelectedPage == null)
            {
                strArray[0] = AppGlobals.MainForm.TabbedMdiManager.PageHeader.Text;
                // Skips the "->" marker plus one more character: for "A-> B" IndexOf is 1, start
                // is 1+2+1 = 4 and the result is "B"; with no marker IndexOf is -1 and start is 2.
                int startIndex = (AppGlobals.MainForm.TabbedMdiManager.PageHeader.Text.IndexOf("->") + "->".Length) + 1;
                strArray[1] = AppGlobals.MainForm.TabbedMdiManager.PageHeader.Text.Substring(startIndex);
            }
            else
            {
                strArray[0] = this.TabbedMdiManager.SelectedPage.Text;
                if (this.TabbedMdiManager.SelectedPage.Text == "临时窗体")
                {
                    this.OpenFormByName(this.lastFormName);
                    strArray[0] = this.lastFormName;
                }
            }
            // In both branches this entry ends as the tree's selected node value, which is what
            // CurrentKeysLog receives.
            strArray[1] = this.navigationTreeList.GetSelectNodeValue();
            DataTable dataTable = new DataTable();
            if (this.TabbedMdiManager.SelectedPage != null)
            {
                dataTable = LoadDataView.CurrentKeysLog(this.TabbedMdiManager.SelectedPage.MdiChild, strArray[1]);
            }
            this.keysLogGrid.UseDataTable = dataTable;
        }

        /// <summary>
        /// Order matters: workDate and companyInfoTable must be set before InitializeTabbedMdi uses
        /// the company name and RefreshNavigationTree uses the date.
        /// </summary>
        private void Sys_MainForm_Load(object sender, EventArgs e)
        {
            this.workDate = DateTime.Today;
            this.companyInfoTable = DataTableEx.GetTable(this.connectionString, "SELECT * FROM Com_CoInfo WHERE CompanyGroupID = " + AppGlobals.FactoryGroupID, null);
            this.InitializeTabbedMdi();
            this.RefreshNavigationTree(sender, e);
        }

        // выбор узла навигации открывает его окно
        private void NavigationTreeList_MouseClick(object sender, MouseEventArgs e)
        {
            // The tree's focused node decides what opens; with none focused the click does
            // nothing.
            TreeListNode node = this.navigationTreeList.TreeList.FocusedNode;
            if (node == null)
            {
                return;
            }
            // The node text serves both as the name to open and as the key for refocusing the
            // tree.
            this.OpenFormByName(node.Text);
            this.FocusNavigationNode(node.Text);
        }

        // окно по имени: форма программы с этим именем (вкладкой, простая форма - диалогом), иначе каталог
        private void OpenFormByName(string name)
        {
            // Recorded before any lookup, so even a name that opens nothing becomes the one
            // UpdateKeysLog reopens.
            this.lastFormName = name;
            // Compares the short type name with every Form-derived type in this assembly; if names
            // repeat across namespaces the first match is used.
            Type type = typeof(Sys_MainForm).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Form).IsAssignableFrom(t));
            if (type == null)
            {
                // Single quotes are doubled to fit the name into the SQL string literal; any count
                // other than "0" sends it to Open_CRM.
                if (UseValue.GetValue("SELECT COUNT(*) FROM form_list WHERE CODE = '" + name.Replace("'", "''") + "'") != "0")
                {
                    Sys_Methods.Open_CRM(name, "", "", ""); // код формы CRM
                    return;
                }
                // редактор структуры таблицы без имени таблицы: «Применить» создаёт новую таблицу
                if (name == typeof(CL_DBTableEdit).Name)
                {
                    CL_DBTableEdit tableEdit = new CL_DBTableEdit { DBTableName = null };
                    tableEdit.LoadDBTableFields(tableEdit.DBTableName);
                    // The control is closed as soon as ShowDialogControl returns.
                    CL_Script.Helpers.CL_Script.ShowDialogControl(tableEdit, name);
                    CL_Script.Helpers.CL_Script.CloseDialogControl(tableEdit);
                    return;
                }
                // Any other name goes to Sys_Methods.Open_Form with default arguments.
                Sys_Methods.Open_Form(name, 0, "", "", "", true);
                return;
            }
            // Exact type comparison, so an open child of a derived type does not count; an already
            // open form of this type is brought forward instead of duplicated.
            Form form = this.MdiChildren.FirstOrDefault(f => f.GetType() == type);
            if (form != null)
            {
                form.Activate();
                return;
            }
            // Activator needs a public parameterless constructor and throws without one.
            form = (Form)Activator.CreateInstance(type);
            // Windows that are not XtraForm are shown modally and disposed once closed; XtraForm
            // windows become MDI children of this window.
            if (!(form is XtraForm))
            {
                form.ShowDialog(this);
                form.Dispose();
                return;
            }
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Appended directly after each WHERE condition in the navigation query; the leading space
        /// separates it from the closing parenthesis.
        /// </summary>
        private string GetUserFilter()
        {
            return " AND Sys_UserItems.UserID = '" + FormMain.Grant.PK + "'";
        }

        /// <summary>
        /// These level filters start without a space; they follow a line break in the SQL, so the
        /// words still separate.
        /// </summary>
        private string GetSecondLevelFilter()
        {
            return "AND Connect.ItemClassSecId IS NOT NULL";
        }

        private string GetThirdLevelFilter()
        {
            return "AND Connect.ItemClassThirId IS NOT NULL";
        }

        private string GetFourthLevelFilter()
        {
            return "AND Connect.ItemClassFourId IS NOT NULL";
        }

        // рабочая дата в каждой строке навигации
        private void ApplyDateToTable(DataTable table, DateTime date)
        {
            // Adds the column only if absent, then overwrites every row, so previously stamped
            // rows get the new date; an empty table just gains the column.
            if (!table.Columns.Contains("WorkDate"))
            {
                table.Columns.Add("WorkDate", typeof(DateTime));
            }
            foreach (DataRow row in table.Rows)
            {
                row["WorkDate"] = date;
            }
        }

        /// <summary>
        /// Called per bar item by RefreshBarItems.
        /// </summary>
        private void UpdateBarItem(BarItem item)
        {
            item.Refresh();
        }

        /// <summary>
        /// Runs after each tree rebuild; its one step is the control-panel caption.
        /// </summary>
        private void UpdateNavigationState()
        {
            this.UpdateControlPanelCaption();
        }

        // показанная страница: журнал ключей для неё, когда она станет активной
        private void TabbedMdiManager_PageVisibilityChanging(object sender, TabFormVisibilityChangingEventArgs e)
        {
            // Only pages turning visible trigger a refresh. BeginInvoke posts the update to the
            // message queue, so it runs after the change completes and SelectedPage already
            // reflects it.
            if (e.Visible)
            {
                this.BeginInvoke(new Action(this.UpdateKeysLog));
            }
        }

        private void ShowKeysLogFindPanel()
        {
            // Opens the search panel of the key log grid's main view.
            this.keysLogGrid.MainView.ShowFindPanel();
        }

        /// <summary>
        /// refreshTimer is not held in components, so it is disposed here explicitly; components is
        /// checked for null before disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.refreshTimer.Dispose();
                if (this.components != null) this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs InitializeComponent, then applies the shared application icon and the taskbar
        /// setting.
        /// </summary>
        private void InitializeMainWindow()
        {

            this.InitializeComponent();
            base.Icon = AppGlobals.MainIcon;
            base.ShowInTaskbar = true;
        }


    }
}
