/*
 * Shows a MySQL table's column list in a grid and turns the user's edits into ALTER TABLE
 * statements. LoadDBTableFields reads SHOW FULL FIELDS into a DataTable that also has flag columns
 * (Insert, Delete, Change, Rename) and SrcField, then binds it to the grid. While the user works,
 * the ColumnChanged handler sets Rename or Change, btAdd appends rows flagged Insert, and btDelete
 * removes unsaved rows or flags existing ones. BtApply walks the bound rows and sends each flagged
 * row to one of the static DDL helpers. Dialog answers pass through the shared
 * CL_Script.DefaultCollection entries rather than through return values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CL_Script.Components;
using DevExpress.XtraEditors.Repository;
using MySql.Data.MySqlClient;

namespace ValvoTix
{
    public class CL_DBTableEdit : UserControl
    {
        /// <summary>
        /// Target table for every statement built in BtApply. When it is empty, BtApply creates a
        /// new table and stores that table's name here.
        /// </summary>
        public String DBTableName = "";
        /// <summary>
        /// Built by LoadDBTableFields and bound to the grid. BtApply reads the same rows back
        /// through UseDataTable.
        /// </summary>
        public DataTable DBTableFieldsDT;
        public String PrimaryKeyField = "";
        /// <summary>
        /// Reference list with the same six schema columns (Field, Type, Null, Default, Extra,
        /// Comment). It is read only by the second branch of LoadDBTableFields.
        /// </summary>
        private DataTable DefaultFieldsDT;
        private RepositoryItemGridLookUpEdit GridLookUpEditItem;
        /// <summary>
        /// Static, so every instance shares it. An empty value makes LoadDBTableFields load every
        /// server column; any other value switches it to matching the columns against
        /// DefaultFieldsDT.
        /// </summary>
        private static String SQLFilterDefault = "";
        private static String DefaultString1 = "";
        private static String DefaultString2 = "";
        private static String DefaultString3 = "";

        public CL_DBTableEdit()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Code by Designer

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        public CL_DataGrid DBTableFieldsDataGrid;
        public DevExpress.XtraBars.BarButtonItem btAdd;
        public DevExpress.XtraBars.BarButtonItem btDelete;
        public DevExpress.XtraBars.BarButtonItem btApply;

        /// <summary>
        /// Puts the three buttons on the bottom status bar, wires their ItemClick handlers and
        /// docks the grid to fill the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.DBTableFieldsDataGrid = new ValvoTix.CL_DataGrid();
            this.btAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btApply = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBTableFieldsDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Main", new System.Guid("4bc15fee-d2d5-4077-bbf1-3b60f716c4f9"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btAdd,
            this.btDelete,
            this.btApply});
            this.barManager1.MaxItemId = 2;
            this.barManager1.StatusBar = this.bar2;
            // 
            // bar2
            // 
            this.bar2.BarName = "Status bar";
            this.bar2.CanDockStyle = ((DevExpress.XtraBars.BarCanDockStyle)((DevExpress.XtraBars.BarCanDockStyle.Bottom | DevExpress.XtraBars.BarCanDockStyle.Right)));
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btApply, true)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.barDockControlBottom;
            this.bar2.Text = "Status bar";
            // 
            // btAdd
            // 
            this.btAdd.Caption = "Добавить поле";
            this.btAdd.Name = "btAdd";
            this.btAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAdd_ItemClick);
            // 
            // btDelete
            // 
            this.btDelete.Caption = "Удалить поле";
            this.btDelete.Name = "btDelete";
            this.btDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDelete_ItemClick);
            // 
            // btApply
            // 
            this.btApply.Caption = "Применить";
            this.btApply.Name = "btApply";
            this.btApply.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtApply_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(668, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 293);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(668, 19);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 293);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(668, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 293);
            // 
            // DBTableFieldsDataGrid
            // 
            this.DBTableFieldsDataGrid.BaseSQLTable = null;
            this.DBTableFieldsDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBTableFieldsDataGrid.GC.UseEmbeddedNavigator = false;
            this.DBTableFieldsDataGrid.LinkParentWhereID1 = ((uint)(0u));
            this.DBTableFieldsDataGrid.LinkParentWhereID2 = ((uint)(0u));
            this.DBTableFieldsDataGrid.LinkParentWhereID3 = ((uint)(0u));
            this.DBTableFieldsDataGrid.Location = new System.Drawing.Point(0, 0);
            this.DBTableFieldsDataGrid.Name = "DBTableFieldsDataGrid";
            this.DBTableFieldsDataGrid.Size = new System.Drawing.Size(668, 293);
            this.DBTableFieldsDataGrid.TabIndex = 8;
            // 
            // CL_DBTableEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.DBTableFieldsDataGrid);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CL_DBTableEdit";
            this.Size = new System.Drawing.Size(668, 312);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBTableFieldsDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Acts on the first selected row only and refuses to run when nothing is selected.
        /// </summary>
        void btDelete_ItemClick(object sender, System.EventArgs e)
        {
            if (DBTableFieldsDataGrid.SelectedDataRowsCount==0)
            {
                CL_Script.Helpers.CL_Script.MBox("Select row for begin operation");
                return;
            }
            DataRow r = DBTableFieldsDataGrid.MainView.GetDataRow(DBTableFieldsDataGrid.MainView.GetSelectedRows()[0]);

            // A row flagged Insert exists only in the grid, so it can be discarded without asking
            // and without any SQL.
            if (r["Insert"] != DBNull.Value && (bool)r["Insert"]==true)
            {
                // Calling Delete on a row that was never accepted removes it from the table
                // outright. LayoutChanged then redraws the grid.
                r.Delete();
                DBTableFieldsDataGrid.MainView.LayoutChanged();
                return;
            }

            // The message box appears only when the "DialogYesNo" entry is null, and its answer is
            // stored there. An answer already present in the entry is used without showing the
            // prompt.
            if (CL_Script.Helpers.CL_Script.DefaultCollection("DialogYesNo") == null)
            {
                // The comment is added in parentheses only when it is non-empty. For example,
                // Field "price" with Comment "" asks about "price" with no parenthesis.
                CL_Script.Helpers.CL_Script.DefaultCollection("DialogYesNo",
                    CL_Script.Helpers.CL_Script.MBoxRU("Вы действительно хотите удалить поле \"" + r["Field"] + "\"" + (r["Comment"].ToString().Length > 0 ? " (" + r["Comment"] + ")" : "") + "?",
                    "Удаление поля", MessageBoxButtons.YesNo, MessageBoxIcon.Warning));
            }
            if ((DialogResult)CL_Script.Helpers.CL_Script.DefaultCollection("DialogYesNo") == DialogResult.Yes)
            {
                // The column is only flagged here. The row stays in the grid until BtApply issues
                // the DROP.
                r["Delete"] = true;
                DBTableFieldsDataGrid.MainView.LayoutChanged();
            }
        }

        /// <summary>
        /// Converts user edits into the flags that BtApply reads. Editing the name sets Rename, and
        /// editing Type or Null sets Change. Edits to Default, Extra or Comment set no flag, so
        /// they reach the server only when one of the other flags is also set.
        /// </summary>
        void DBTableFieldsDT_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Skips rows that are not yet in a table, so values filled in before a row is added
            // raise no flags. Setting Rename or Change raises this event again, but those column
            // names match no test, so it does not recurse.
            if (e.Row.RowState == DataRowState.Detached) { return; }
            if (e.Column.ColumnName == "Field") { e.Row["Rename"] = true; }
            if (e.Column.ColumnName == "Type" || e.Column.ColumnName == "Null") { e.Row["Change"] = true; }
        }

        /// <summary>
        /// DBTableFieldKeep holds a fresh field object whose TextType and TextComment are the
        /// baseline for the loop's exit test.
        /// </summary>
        void btAdd_ItemClick(object sender, System.EventArgs e)
        {
            CL_DBTableField DBTableFieldKeep = new CL_DBTableField();

            CL_DBTableField DBTableFieldTemp = DBTableFieldKeep;
            // The shared "Dialog" dictionary carries DialogResult and DialogValue between this
            // method and the ShowDialogControl helper. It is created on first use.
            if (CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") == null)
            {
                CL_Script.Helpers.CL_Script.DefaultCollection("Dialog", new Dictionary<string, object>());
            }
            (CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogResult"] = DialogResult.Yes;
            (CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] = DBTableFieldKeep;
            // The loop runs until the result is Cancel, or until it is OK and the dialog value's
            // TextType and TextComment match those of DBTableFieldKeep. The result is seeded with
            // Yes, which is neither Cancel nor OK, so the dialog is shown at least once.
            while ((DialogResult)(CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogResult"] != DialogResult.Cancel && (CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>) != null && !(
               ((CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogResult"].ToString() == DialogResult.OK.ToString() &&
                ((CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] as CL_DBTableField).TextType.ToString() == DBTableFieldKeep.TextType.ToString() &&
                ((CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] as CL_DBTableField).TextComment.ToString() == DBTableFieldKeep.TextComment.ToString())))
            {
                (CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogResult"] = DialogResult.Yes;
                (CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] = DBTableFieldTemp;

                ((CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] as Control).KeepTextProperties();
                // Each pass calls KeepTextProperties, shows the control, reads it back with
                // GetControlProperties and then closes it, in that order.
                CL_Script.Helpers.CL_Script.ShowDialogControl((CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] as Control, "Добавление поля");
                DBTableFieldTemp = ((CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] as Control).GetControlProperties() as CL_DBTableField;
                CL_Script.Helpers.CL_Script.CloseDialogControl((CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] as Control);
            }
            DBTableFieldTemp = (CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogValue"] as CL_DBTableField;

            // A Cancel result adds nothing to the grid.
            if ((DialogResult)(CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>)["DialogResult"] != DialogResult.Cancel && (CL_Script.Helpers.CL_Script.DefaultCollection("Dialog") as Dictionary<string, object>) != null)
            {
                // Builds Type from TextType plus the length in parentheses when it is positive.
                // For example, "varchar" with 50 gives "varchar(50)", and "int" with 0 stays
                // "int". Null is false, so BtApply adds NOT NULL, and the Insert flag marks the
                // row for an ADD.
                DBTableFieldsDataGrid.AddDataRow(new object[] {
                    "Field", DBTableFieldTemp.FieldName,
                    "Type", DBTableFieldTemp.TextType + (DBTableFieldTemp.TextTypeLen > 0 ? "(" + DBTableFieldTemp.TextTypeLen.ToString() + ")" : ""),
                    "Null", false, "Default", "",
                    "Extra", (DBTableFieldTemp.AutoIncrement ? "auto_increment" : ""),
                    "Comment", DBTableFieldTemp.TextComment, "Insert", true});
            }
        }

        #region Methods

        /// <summary>
        /// Every load builds a new table and replaces DBTableFieldsDT, which discards any flags
        /// still pending on the previous rows.
        /// </summary>
        public void LoadDBTableFields(String DBTableName1)
        {
            DataTable DT = new DataTable();

            DT.Columns.Add("Field");
            DT.Columns.Add("Type");
            DT.Columns.Add("Null", typeof(bool));
            DT.Columns.Add("Default");
            DT.Columns.Add("Extra");
            DT.Columns.Add("Comment");
            // SrcField keeps the name as read from the server, so a rename can CHANGE the column
            // from its old name to its new one.
            DT.Columns.Add("SrcField");
            DT.Columns.Add("New", typeof(bool));
            DT.Columns.Add("Change", typeof(bool));
            DT.Columns.Add("Rename", typeof(bool));
            DT.Columns.Add("Delete", typeof(bool));
            DT.Columns.Add("Insert", typeof(bool));

            String SQLFilter = "";
            // Joins the grid's up to three parent-link conditions with AND and skips empty ones.
            // For example, "a=1" and "b=2" give "a=1\n     AND b=2", which becomes the WHERE
            // clause of SHOW FULL FIELDS.
            for (UInt32 I = 1; I <= 3; I++)
            {
                String LinkParentWhereField = "";
                switch (I)
                {
                    case 1: LinkParentWhereField = DBTableFieldsDataGrid.LinkParentWhereField1; break;
                    case 2: LinkParentWhereField = DBTableFieldsDataGrid.LinkParentWhereField2; break;
                    case 3: LinkParentWhereField = DBTableFieldsDataGrid.LinkParentWhereField3; break;
                }

                if (LinkParentWhereField.Length > 0)
                {
                    if (SQLFilter.Length > 0) { SQLFilter += "\n     AND "; }
                    SQLFilter += LinkParentWhereField;
                }
            }

            MySqlDataReader DR;
            if (SQLFilterDefault.Length==0)
            {
                // The table name is quoted as a MySQL identifier, with each backtick inside it
                // doubled.
                DR = CL_Script.Helpers.CL_Script.DBExecuteReader("Show Full Fields From `" + ("" + DBTableName1).Replace("`", "``") + "`" + (SQLFilter.Length > 0 ? " WHERE " + SQLFilter : "") + "");
                if (DR != null)
                {
                    while (DR.Read())
                    {
                        DataRow Row = DT.NewRow();
                        Row["Field"] = DR["Field"];
                        Row["Type"] = DR["Type"];
                        // Only the server value "YES" gives true. "NO" or DBNull gives false.
                        Row["Null"] = ((DR["Null"] != DBNull.Value) && (DR["Null"].ToString() == "YES") ? true : false);
                        Row["Default"] = DR["Default"];
                        Row["Extra"] = DR["Extra"];
                        Row["Comment"] = DR["Comment"];
                        Row["SrcField"] = Row["Field"];

                        Row["New"] = false;
                        Row["Change"] = false;
                        Row["Rename"] = false;
                        Row["Delete"] = false;
                        Row["Insert"] = false;

                        DT.Rows.Add(Row);
                    }
                    DR.Close();
                }
                DBTableFieldsDT = DT;
            }
            else
            {
                // In this branch a server column is kept only if its name matches a
                // DefaultFieldsDT row. The match is checked per reference row, so a name listed
                // twice there yields two grid rows.
                DR = CL_Script.Helpers.CL_Script.DBExecuteReader("Show Full Fields From `" + ("" + DBTableName1).Replace("`", "``") + "`" + (SQLFilter.Length > 0 ? " WHERE " + SQLFilter : "") + "");
                if (DR != null)
                {
                    while (DR.Read())
                    {
                        if (DefaultFieldsDT != null)
                        {
                            foreach (DataRow R in DefaultFieldsDT.Rows)
                            {
                                if (R["Field"].ToString() == DR["Field"].ToString())
                                {
                                    DataRow Row = DT.NewRow();
                                    Row["Field"] = DR["Field"];
                                    Row["Type"] = DR["Type"];
                                    Row["Null"] = ((DR["Null"] != DBNull.Value) && (DR["Null"].ToString() == "YES") ? true : false);
                                    Row["Default"] = DR["Default"];
                                    Row["Extra"] = DR["Extra"];
                                    Row["Comment"] = DR["Comment"];
                                    Row["SrcField"] = Row["Field"];

                                    Row["New"] = false;
                                    Row["Change"] = false;
                                    Row["Rename"] = false;
                                    Row["Delete"] = false;
                                    Row["Insert"] = false;

                                    DT.Rows.Add(Row);
                                }
                            }
                        }
                    }
                    DR.Close();
                }

                // Appends every reference row that has no row equal to it on all six schema
                // columns. A column whose server definition differs from the reference therefore
                // appears twice, once as read from the server and once as the reference defines
                // it.
                foreach (DataRow i in DefaultFieldsDT.Rows)
                {
                    bool fl = false;
                    foreach (DataRow j in DT.Rows)
                    {
                        if (Equals(i["Field"], j["Field"]) && Equals(i["Type"], j["Type"]) && Equals(i["Null"], j["Null"]) && Equals(i["Default"], j["Default"]) && Equals(i["Extra"], j["Extra"]) && Equals(i["Comment"], j["Comment"]))
                        {
                            fl = true;
                            break;
                        }
                    }
                    if (!fl)
                    {
                        DataRow Row = DT.NewRow();
                        Row["Field"] = i["Field"];
                        Row["Type"] = i["Type"];
                        Row["Null"] = i["Null"];
                        Row["Default"] = i["Default"];
                        Row["Extra"] = i["Extra"];
                        Row["Comment"] = i["Comment"];
                        Row["SrcField"] = Row["Field"];

                        Row["New"] = false;
                        Row["Change"] = false;
                        Row["Rename"] = false;
                        Row["Delete"] = false;
                        Row["Insert"] = false;
                        
                        DT.Rows.Add(Row);
                    }
                }

                DBTableFieldsDT = DT;
            }
            // The handler is attached only after all rows are filled, so loading itself sets no
            // Change or Rename flags.
            DBTableFieldsDT.ColumnChanged += DBTableFieldsDT_ColumnChanged;
            DBTableFieldsDataGrid.UseDataTable = DBTableFieldsDT;
        }

        public static String GetSQLDataTypeByTextType(String s)
        {
            return "String";
        }

        /// <summary>
        /// Looks up the name in INFORMATION_SCHEMA.TABLES and appends an increasing counter until
        /// the helper returns DBNull.Value. For example, with "NoName" and "NoName1" both taken,
        /// the result is "NoName2".
        /// </summary>
        public static String DBCreateTable(String T)
        {
            UInt32 J = 0;
            String DBTableNameCheck = T;
            // In the string literal, backslashes are doubled before quotes, so the quote-doubling
            // step is not itself undone.
            while (CL_Script.Helpers.CL_Script.DBExecuteScalar("SELECT True From INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + ("" + DBTableNameCheck).Replace("\\", "\\\\").Replace("'", "''") + "'", "Server") != DBNull.Value)
            {
                J++;
                DBTableNameCheck = T + J;
            }
            T = DBTableNameCheck;

            String SQLCommands = "Create Table `" + ("" + T).Replace("`", "``") + "`";
            SQLCommands += " ( ";
            // The new table starts with only an auto-increment ID column as its primary key. All
            // other columns come from the grid rows applied afterwards.
            SQLCommands += " `ID` int(11) NOT NULL AUTO_INCREMENT";
            SQLCommands += " , PRIMARY KEY (`ID`)";
            SQLCommands += " ) ENGINE=InnoDB DEFAULT CHARSET=cp1251 COMMENT 'TableComment'";

            CL_Script.Helpers.CL_Script.DBExecuteNonQuery(SQLCommands);
            // On failure the stored exception is cleared and no message is shown. The chosen name
            // is returned in both cases.
            if (CL_Script.Helpers.CL_Script.DBCommandException == null)
            {
                CL_Script.Helpers.CL_Script.MBox("Таблица \"" + T + "\" создана");
            }
            else
            {
                CL_Script.Helpers.CL_Script.DBCommandException = null;
            }
            return T;
        }

        /// <summary>
        /// Fields is the column definition and defaults to the field name when null. For example, T
        /// "t", name "qty", Fields "int(11) NOT NULL" and Extra true give ALTER TABLE `t` ADD `qty`
        /// int(11) NOT NULL auto_increment. With Change set to true, a CHANGE statement that keeps
        /// the same name is built instead.
        /// </summary>
        public static void DBTableAddField(String T, String NewFieldName, String Fields = null, bool Extra = false, bool Change = false)
        {
            if (Fields == null) { Fields = NewFieldName; }
            if (Extra) { Fields += " auto_increment"; }

            String SQLecho;
            if (!Change)
            {
                SQLecho = "ALTER TABLE `" + ("" + T).Replace("`", "``") + "` ADD `" + ("" + NewFieldName).Replace("`", "``") + "` " + Fields;
            }
            else
            {
                SQLecho = "ALTER TABLE `" + ("" + T).Replace("`", "``") + "` CHANGE `" + ("" + NewFieldName).Replace("`", "``") + "` `" + ("" + NewFieldName).Replace("`", "``") + "` " + Fields;
            }

            CL_Script.Helpers.CL_Script.DBExecuteNonQuery(SQLecho);
        }

        /// <summary>
        /// CHANGE uses the same name on both sides, so the column is redefined in place without
        /// being renamed.
        /// </summary>
        public static void DBTableChangeField(String T, String NewFieldName, String Fields)
        {
            String SQLecho = "ALTER TABLE `" + ("" + T).Replace("`", "``") + "` CHANGE `" + ("" + NewFieldName).Replace("`", "``") + "` `" + ("" + NewFieldName).Replace("`", "``") + "` " + Fields;
            CL_Script.Helpers.CL_Script.DBExecuteNonQuery(SQLecho);
        }

        public static void DBTableRenameField(String T, String FieldName, String NewFieldName, String Fields)
        {
            // The old name comes first and the new name second. The full definition must follow
            // because CHANGE replaces the whole column definition.
            String SQLecho = "ALTER TABLE `" + ("" + T).Replace("`", "``") + "` CHANGE `" + ("" + FieldName).Replace("`", "``") + "` `" + ("" + NewFieldName).Replace("`", "``") + "` " + Fields;
            CL_Script.Helpers.CL_Script.DBExecuteNonQuery(SQLecho);
        }

        // CHANGE задаёт поле заново: значение по умолчанию, auto_increment и комментарий поля из строки грида
        static String FieldAttributes(DataRow r)
        {
            // A default that ends in ")" is emitted unquoted as an expression; any other default
            // is quoted as a literal, so an empty string becomes DEFAULT ''. From Extra, only
            // auto_increment is carried over.
            return (r["Default"] != DBNull.Value ? " DEFAULT " + (r["Default"].ToString().EndsWith(")") ? r["Default"].ToString() : "'" + r["Default"].ToString().Replace("\\", "\\\\").Replace("'", "''") + "'") : "")
                + (r["Extra"] != DBNull.Value && r["Extra"].ToString().Contains("auto_increment") ? " auto_increment" : "")
                + (r["Comment"] != DBNull.Value && r["Comment"].ToString().Length > 0 ? " COMMENT '" + r["Comment"].ToString().Replace("\\", "\\\\").Replace("'", "''") + "'" : "");
        }

        public static void DBDelField(String T, String FieldName)
        {
            String SQLecho = "ALTER TABLE `" + ("" + T).Replace("`", "``") + "` DROP `" + ("" + FieldName).Replace("`", "``") + "`";
            CL_Script.Helpers.CL_Script.DBExecuteNonQuery(SQLecho);
        }
        #endregion

        /// <summary>
        /// When no table name is set, a table based on "NoName" is created first, and the returned
        /// name is used for every row that follows.
        /// </summary>
        void BtApply_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (String.IsNullOrEmpty(DBTableName))
            {
                DBTableName = "NoName";
                DBTableName = DBCreateTable(DBTableName);
            }

            foreach (DataRow r in DBTableFieldsDataGrid.UseDataTable.Rows)
            {
                // Checks run in this order: Insert, then Delete, then the Change and Rename flags.
                // The first match wins, so a newly added row that was edited afterwards is still
                // added, not renamed. An ADD carries only the type, NOT NULL and auto_increment.
                if ((r["Insert"] != DBNull.Value && (bool)r["Insert"]==true))
                {
                    DBTableAddField(DBTableName,
                        r["Field"].ToString(),
                        r["Type"] + (r["Null"] != DBNull.Value && (bool)r["Null"] == false ? " NOT NULL" : ""),
                        r["Extra"] != DBNull.Value && r["Extra"].ToString().Contains("auto_increment"));
                }
                else if ((r["Delete"] != DBNull.Value && (bool)r["Delete"]==true))
                {
                    DBDelField(DBTableName, r["Field"].ToString());
                }
                else
                {
                    // A row with both flags goes through the rename path. It sends the full new
                    // definition, so a single CHANGE covers both the new name and the new type.
                    if ((r["Change"] != DBNull.Value && (bool)r["Change"]==true) &&
                        (r["Rename"] != DBNull.Value && (bool)r["Rename"]==true))
                    {
                        DBTableRenameField(DBTableName, r["SrcField"].ToString(),
                        r["Field"].ToString(),
                        r["Type"] + (r["Null"] != DBNull.Value && (bool)r["Null"] == false ? " NOT NULL" : "") + FieldAttributes(r));
                    }
                    else
                    {
                        // With Change alone, Field is used as both the old and the new name. This
                        // is valid because editing the name would also have set Rename.
                        if ((r["Change"] != DBNull.Value && (bool)r["Change"] == true))
                        {
                            DBTableChangeField(DBTableName,
                            r["Field"].ToString(),
                            r["Type"] + (r["Null"] != DBNull.Value && (bool)r["Null"] == false ? " NOT NULL" : "") + FieldAttributes(r));
                        }
                        else if ((r["Rename"] != DBNull.Value && (bool)r["Rename"]==true))
                        {
                            DBTableRenameField(DBTableName, r["SrcField"].ToString(),
                            r["Field"].ToString(),
                            r["Type"] + (r["Null"] != DBNull.Value && (bool)r["Null"] == false ? " NOT NULL" : "") + FieldAttributes(r));
                        }
                    }
                }
            }
            // Hides the control once every row has been processed. Rows without any flag produce
            // no statement.
            Hide();
        }
    }
}
