/*
 * DevExpress editor control made of a ButtonEdit with a combo drop button and a read-only
 * TextEdit, both docked to fill the same 128x21 area. Clicks on the drop button go to
 * TreeCategoryButtonEdit_ButtonClick.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ValvoTix
{
    /// <summary>
    /// A generic edit control that allows you to select a tree.
    /// </summary>
    public class CL_TreeCategoryEdit : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, so the host form can reach the editor's properties and events directly.
        /// </summary>
        public DevExpress.XtraEditors.ButtonEdit TreeCategoryButtonEdit;
        /// <summary>
        /// With CausesValidation false, moving focus onto this box does not validate the control
        /// that loses focus.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit FieldTextEdit;
        public string TreeListName;
        public string ValueField;
        public string SQLTableName;

        public CL_TreeCategoryEdit()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        private void TreeCategoryButtonEdit_ButtonClick(object sender, EventArgs e)
        {
        }

        public object EditValue
        {
            get
            {
                // The getter yields null whatever the editors contain.
                return null;
            }

            set
            {
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TreeCategoryButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.FieldTextEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeCategoryButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // TreeCategoryButtonEdit
            // 
            this.TreeCategoryButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeCategoryButtonEdit.EditValue = "";
            this.TreeCategoryButtonEdit.Location = new System.Drawing.Point(0, 0);
            this.TreeCategoryButtonEdit.Name = "TreeCategoryButtonEdit";
            this.TreeCategoryButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TreeCategoryButtonEdit.Size = new System.Drawing.Size(128, 21);
            this.TreeCategoryButtonEdit.TabIndex = 3;
            this.TreeCategoryButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TreeCategoryButtonEdit_ButtonClick);
            // 
            // FieldTextEdit
            // 
            this.FieldTextEdit.AutoSize = false;
            this.FieldTextEdit.CausesValidation = false;
            this.FieldTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldTextEdit.Location = new System.Drawing.Point(0, 0);
            this.FieldTextEdit.Name = "FieldTextEdit";
            this.FieldTextEdit.Properties.ReadOnly = true;
            this.FieldTextEdit.Size = new System.Drawing.Size(128, 21);
            this.FieldTextEdit.TabIndex = 5;
            // 
            // CL_TreeCategoryEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FieldTextEdit);
            this.Controls.Add(this.TreeCategoryButtonEdit);
            this.Name = "CL_TreeCategoryEdit";
            this.Size = new System.Drawing.Size(128, 21);
            ((System.ComponentModel.ISupportInitialize)(this.TreeCategoryButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
