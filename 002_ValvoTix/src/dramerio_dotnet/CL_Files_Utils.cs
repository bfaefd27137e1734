using System;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace ValvoTix
{
    public static class CL_Files_Utils
    {
        public struct AnyFile
        {
            public string FileID;

            public string FormName;

            public string ItemID;

            public int FileType;

            public string FileName;

            public decimal FileSize;

            public string FileDescr;

            public byte[] FileData;

            public byte[] FileSmallData;

            public string MainImage;

            public DateTime CreateDate;

            public string CreateUser;
        }
    }
}
