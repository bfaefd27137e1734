/*
 * A control docked to fill its parent that lists the comments attached to one record of another
 * table, using a CL_DataGrid whose base table is "Comments". The constructor stores the owning
 * table name, and callers set ItemID before calling LoadCommentsList. Adding or deleting opens a
 * modal dialog on the grid and reloads the list only when that dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraBars;

namespace ValvoTix
{
    public class CL_CommentsList : UserControl
    {
        public string FormSQLTableName;

        private bool ItemsLoaded;

        private IContainer components;

        public CL_DataGrid CL_CommentsGC;

        private ImageList CommentsImageList;

        public CL_CommentsList(String _tableName)
        {
            InitializeComponent();

            this.FormSQLTableName = _tableName;

            base.Dock = DockStyle.Fill;

            this.CL_CommentsGC.BaseSQLTable = "Comments";

            ValvoTix_Common.CreateLocalizationFromItem(this.CL_CommentsGC.GV.Columns["LocalizationString"], CL_CommentsGC.GV);

            //====================================================
            ValvoTix_Common.CreatePopupMenu(CL_CommentsGC);
        }

        /// <summary>
        /// Starts empty, so a load before ItemID is set sends the table name followed by
        /// "&amp;&amp;" and nothing after it.
        /// </summary>
        public string ItemID = "";

        private void OnItemsLoaded(DataTable Table)
        {
        }

        public void RefreshParentTabCountText()
        {
            
        }

        DataTable CommentsDT;

        public void LoadCommentsList()
        {
            // Key columns and key values are matched by position around "&&". For example, with
            // table "Orders" and ItemID "15", the values are "Orders&&15", paired with
            // "TableName&&ItemID".
            CL_CommentsGC.LoadGridEditData(FormSQLTableName, "Comments", "Comments", true, true, true, "TableName&&ItemID", FormSQLTableName + "&&" + ItemID);                      
        }

        public bool AddNewComment()
        {
            NewRecordDetailForm NwForm = new NewRecordDetailForm(this.CL_CommentsGC);

            if (NwForm.ShowDialog() == DialogResult.OK)
            {
                LoadCommentsList();
                return true;
            }

            return false;
        }

        /// <summary>
        /// The dialog works on the grid passed in, but the reload afterwards always refreshes this
        /// control's own grid.
        /// </summary>
        public bool DelComment(ValvoTix.CL_DataGrid gc)
        {
            DelRecordDetailForm NwForm = new DelRecordDetailForm(gc);

            if (NwForm.ShowDialog() == DialogResult.OK)
            {
                LoadCommentsList();
                return true;
            }

            return false;
        }

        public bool DeleteComment()
        {
            DelRecordDetailForm NwForm = new DelRecordDetailForm(CL_CommentsGC);

            if (NwForm.ShowDialog() == DialogResult.OK)
            {
                LoadCommentsList();
                return true;
            }

            return false;
        }

        public bool IsActive = false;

        public DevExpress.XtraTab.XtraTabPage ParentTabPage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CL_CommentsGC = new ValvoTix.CL_DataGrid();
            this.CommentsImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // CL_CommentsGC
            // 
            this.CL_CommentsGC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CL_CommentsGC.Name = "CL_CommentsGC";
            // 
            // CommentsImageList
            // 
            this.CommentsImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CL_CommentsList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CL_CommentsGC);
            this.Name = "CL_CommentsList";
            this.ResumeLayout(false);
        }
    }
}
