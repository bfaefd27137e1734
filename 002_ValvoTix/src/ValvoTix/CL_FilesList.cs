/*
 * A user control that lists files for a record: its designer part builds the grid and a row of
 * buttons and wires their events to the handlers here. The constructor stores the SQL table name
 * it is given and hooks the Load event. Add opens a file-system manager dialog, and both
 * clear-filter buttons reset the grid view's active filter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using MySql.Data.MySqlClient;
using static ValvoTix.CL_Files_Utils;

namespace ValvoTix
{
    public partial class CL_FilesList : UserControl
    {
        public RepositoryItemImageComboBox ImageComboBoxRI;

        public string FormSQLTableName;
        public string ItemID;

        public bool IsActive = true;
        public DevExpress.XtraTab.XtraTabPage ParentTabPage;

        private DataTable filesTable;
        private bool filesLoaded;

        public CL_FilesList(string FormSQLTableName)
        {
            // InitializeComponent must run first because it creates CL_FilesGC, which the font
            // line below dereferences.
            InitializeComponent();

            this.FormSQLTableName = FormSQLTableName;

            this.Load += new System.EventHandler(this.CL_FilesList_Load);

            // Replaces the designer's FontSizeDelta of 1 with the shared constant, so this grid
            // matches the application-wide font increase.
            this.CL_FilesGC.GV.Appearance.Row.FontSizeDelta = ValvoTix.C_CONSTS.FontSize_Inc;
        }

        //------------------
        private void CL_FilesList_Load(object s, EventArgs e)
        {
        }
        //------------------
        public void RefreshParentTabCountText()
        {

        }
        //------------------
        public void ReplaceFileTypeIcon(DataTable record)
        {
        }

        //------------------
        private void FillFilesList(DataTable in_record)
        {
        }
        //------------------
        public void LoadFilesList()
        {
        }
        //------------------
        public bool AddNewFile()
        {
           // ShowDialog blocks until the manager window closes, so Dispose runs only after the
           // user is finished with it; the dialog result is not read and the method returns true
           // in every case.
           clFileSystem_FSManager FSManager1 = new clFileSystem_FSManager();
           FSManager1.ShowDialog();
           FSManager1.Dispose();

           return true;
        }

        public bool DeleteFile()
        {
            DelBtn.Enabled = false;

            DelBtn.Enabled = true;

            return true;
        }
        //------------------
        private void _make_FilesList_ColumnsView()
        {
        }

        private void RefreshFilesView()
        {
        }

        private void CL_FilesGC_KeyUp(object sender, KeyEventArgs e)
        {
        }

        #region [.Frame Control Events handlers.]

        private void HiddenRefreshBtn_Click(object sender, EventArgs e)
        {

        }

        private void ClearFilterWideBtn_Click(object sender, EventArgs e)
        {
            // Forwards to the narrow button's handler so both filter buttons clear the filter the
            // same way.
            this.ClearFilterBtn_Click(sender, e);
        }

        private void ChangeDescrBtn_Click(object sender, EventArgs e)
        {

        }

        private void ClearFilterBtn_Click(object sender, EventArgs e)
        {
           // Assigning an empty filter expression removes any filter on the grid view, so every
           // loaded row shows again.
           this.CL_FilesGC.GV.ActiveFilterString = "";
        }

        private void ReplaceBtn_Click(object sender, EventArgs e)
        {

        }

        private void CL_FilesGC_MouseDoubleClick(object sender, EventArgs e)
        {

        }

        private void DelBtn_Click(object sender, EventArgs e)
        {

        }

        private void AddBtn_Click(object sender, EventArgs e)
        {
            AddNewFile();
        }

        #endregion
    }
}
