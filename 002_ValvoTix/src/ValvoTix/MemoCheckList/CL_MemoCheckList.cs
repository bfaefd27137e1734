/*
 * A panel holding a memo editor that works as a bullet checklist: pressing Enter trims the memo
 * and appends a " ▫ " marker, then puts the caret after it. The constructor builds the layout,
 * then stores the list type, and the key handler uses two flags to pace and guard marker
 * insertion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Text;

namespace ValvoTix
{
    public class CL_MemoCheckList : UserControl
    {
        #region Private Field
        public int ListType; //0 - Combo, 1- Search Form
        public string FormSQLTableName; //Search Form RefTable 
        public string ItemID; //SearchForm.ItemID
        public string OpenFormName; //SearchForm.DefaultOpenForm
        public string SearchFormValueField;  //SearchForm.ValueField
        public string TextList;
        public string MemoCaption;
        
        /// <summary>
        /// Set while the Enter handler edits the memo, so a second Enter arriving during that edit
        /// is ignored.
        /// </summary>
        public bool IsActive;
        /// <summary>
        /// Starts false, so the first marker is added on the current line; after that each marker
        /// begins on a new line.
        /// </summary>
        public bool AddFromNewLine;

        public XtraTabPage ParentTabPage;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList listIconImage;
        public DevExpress.XtraEditors.SimpleButton AddBtn;
        public DevExpress.XtraEditors.MemoEdit MemoCheckListEdit;
        public DevExpress.XtraEditors.SimpleButton EditTextListBtn;
        private System.Windows.Forms.Panel panelControl1;

        #endregion

        #region Contructor

        public CL_MemoCheckList(int listtype)
        {
            InitializeComponent();
            ListType = listtype;
        }

        #endregion
        #region Private Method
        #region Event
        /// <summary>
        /// Example: "abc" becomes "abc ▫ "; the next Enter trims it to "abc ▫" and appends a
        /// newline plus " ▫ ".
        /// </summary>
        private void MemoCheckListEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                if (IsActive) return;
                try
                {
                    IsActive = true;
                    MemoCheckListEdit.Visible = true;
                    MemoCheckListEdit.Dock = DockStyle.Fill;
                    MemoCheckListEdit.Text = MemoCheckListEdit.Text.Trim();
                    // An empty or all-whitespace memo is left empty and gets no marker.
                    if (MemoCheckListEdit.Text != "")
                    {

                        if (this.AddFromNewLine) MemoCheckListEdit.Text = MemoCheckListEdit.Text + StringHelper.NewLine;
                        MemoCheckListEdit.Text += " ▫ ";

                        this.AddFromNewLine = true;
                        // Moves the caret to the end so typing continues right after the new
                        // marker.
                        MemoCheckListEdit.SelectionStart = MemoCheckListEdit.Text.Length;
                    }
                }
                catch { }
                // Cleared whether or not the edit threw, so later Enter presses still work.
                IsActive = false;
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the panel left, with the memo at its bottom and the edit-list button on its right,
        /// and wires the memo's KeyUp and the button's Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CL_MemoCheckList));
            this.MemoCheckListEdit = new DevExpress.XtraEditors.MemoEdit();
            this.listIconImage = new System.Windows.Forms.ImageList(this.components);
            this.AddBtn = new DevExpress.XtraEditors.SimpleButton();
            this.EditTextListBtn = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.MemoCheckListEdit.Properties)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MemoCheckListEdit
            // 
            this.MemoCheckListEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.MemoCheckListEdit.Location = new System.Drawing.Point(0, 28);
            this.MemoCheckListEdit.Margin = new System.Windows.Forms.Padding(30, 30, 30, 30);
            this.MemoCheckListEdit.Name = "MemoCheckListEdit";
            this.MemoCheckListEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.MemoCheckListEdit.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 9F);
            this.MemoCheckListEdit.Size = new System.Drawing.Size(203, 28);
            this.MemoCheckListEdit.TabIndex = 0;
            this.MemoCheckListEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MemoCheckListEdit_KeyUp);
            // 
            // listIconImage
            // 
            this.listIconImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listIconImage.ImageStream")));
            this.listIconImage.TransparentColor = System.Drawing.Color.MediumPurple;
            this.listIconImage.Images.SetKeyName(0, "History Filled-50.png");
            this.listIconImage.Images.SetKeyName(1, "Available Updates-50.png");
            // 
            // AddBtn
            // 
            this.AddBtn.Appearance.BackColor = System.Drawing.Color.BurlyWood;
            this.AddBtn.Appearance.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.AddBtn.AppearanceHovered.BackColor = System.Drawing.Color.Sienna;
            this.AddBtn.AppearanceHovered.FontSizeDelta = 2;
            this.AddBtn.AppearanceHovered.Options.UseBackColor = true;
            this.AddBtn.AppearanceHovered.Options.UseFont = true;
            this.AddBtn.AppearancePressed.BackColor = System.Drawing.Color.BurlyWood;
            this.AddBtn.AppearancePressed.FontSizeDelta = 2;
            this.AddBtn.AppearancePressed.Options.UseBackColor = true;
            this.AddBtn.AppearancePressed.Options.UseFont = true;
            this.AddBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddBtn.Image")));
            this.AddBtn.Location = new System.Drawing.Point(0, 0);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(203, 24);
            this.AddBtn.TabIndex = 4;
            this.AddBtn.Text = "Description";
            // 
            // EditTextListBtn
            // 
            this.EditTextListBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.EditTextListBtn.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditTextListBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditTextListBtn.Image")));
            this.EditTextListBtn.Location = new System.Drawing.Point(203, 0);
            this.EditTextListBtn.Name = "EditTextListBtn";
            this.EditTextListBtn.Size = new System.Drawing.Size(24, 56);
            this.EditTextListBtn.TabIndex = 5;
            this.EditTextListBtn.ToolTip = "Edit Text List";
            this.EditTextListBtn.Click += new System.EventHandler(this.EditTextListBtn_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.AddBtn);
            this.panelControl1.Controls.Add(this.MemoCheckListEdit);
            this.panelControl1.Controls.Add(this.EditTextListBtn);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(227, 56);
            this.panelControl1.TabIndex = 6;
            // 
            // CL_MemoCheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CL_MemoCheckList";
            this.Size = new System.Drawing.Size(256, 56);
            this.VisibleChanged += new System.EventHandler(this.CL_MemoCheckList_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.MemoCheckListEdit.Properties)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public object EditValue
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        private void CL_MemoCheckList_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void EditTextListBtn_Click(object sender, EventArgs e)
        {

        }

        private void AddBtn_Click(object sender, ItemClickEventArgs e)
        {

        }
    }
}
