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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CL_HistoryList(string sqlTableName)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshParentTabCountText()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindHistoryTable(DataTable table)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadHistoryList()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
