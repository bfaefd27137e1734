using System;
using System.Windows.Forms;

namespace ValvoTix
{
    public partial class SysFormBase : BaseMDIChild
    {
        static SysFormBase()
        {
            OneRowSelect = "";
            SearchModeLastResultValue = "";
        }

        private void BaseMDIChild_Load(object sender, EventArgs e)
        {}

        private void BaseMDIChild_FormClosing(object sender, FormClosingEventArgs e)
        {}

        private void barButtonFind_ItemClick(object sender, EventArgs e)
        {}

        private void barButtonAdd_ItemClick(object sender, EventArgs e)
        {}

        private void barButtonEdit_ItemClick(object sender, EventArgs e)
        {}


        protected override void Dispose(bool disposing)
        {}

        private void InitializeComponent()
        {}
    }
}
