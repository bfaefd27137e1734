/*
 * Declares a Windows Forms user control whose state links a history DataTable and a grid to a
 * record, identified by a SQL table name and item ID, and to the DevExpress tab page that hosts
 * it.
 */
namespace ValvoTix
{
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using System.ComponentModel;
    using DevExpress.XtraTab;

    public class CL_HistoryList : System.Windows.Forms.UserControl
    {
        private DataTable historyTable;
        private bool isLoaded;
        public string FormSQLTableName;
        public string ItemID;
        public bool IsActive;
        public XtraTabPage ParentTabPage;
        private IContainer components;
        public CL_DataGrid CL_HistoryGC;

        public CL_HistoryList(string sqlTableName)
        {
        }

        public void RefreshParentTabCountText()
        {
        }

        private void BindHistoryTable(DataTable table)
        {
        }

        public void LoadHistoryList()
        {
        }

        /// <summary>
        /// Under the standard dispose pattern, disposing is true when reached through Dispose and
        /// false when reached from the finalizer, where managed members must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
