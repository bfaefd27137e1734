/*
 * Builds a modal DevExpress input form. Callers create it with a title, place editors into cells
 * of LayoutPanel1 using the Add helpers, show it, and then read values back using the matching Get
 * helpers. Every helper addresses a cell by row and column, and the Get, AddValidation and
 * RemoveValidation calls only find a control that was already added at that position. The OK and
 * Cancel buttons set DialogResult. When the form closes with OK, the not-blank rule is checked on
 * every registered control, and the form stays open if any check fails.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace ValvoTix
{
    public class InputDialog : XtraForm
    {
        /// <summary>
        /// Created by InitValidation, which both constructors call, so it is set before any Add or
        /// validation helper runs.
        /// </summary>
        public DXValidationProvider Base_DxValidation;
        /// <summary>
        /// One rule instance is shared by every cell passed to AddValidation, so changing its
        /// settings changes all of them at once.
        /// </summary>
        public ConditionValidationRule notEmptyValidationRule = new ConditionValidationRule();
        public int FocusControlIndex = -1;
        public string FormID = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.PanelControl panel3;
        public System.Windows.Forms.Panel panel1;
        public DevExpress.XtraEditors.SimpleButton CancelBtn;
        public DevExpress.XtraEditors.SimpleButton OKBtn;
        public System.Windows.Forms.TableLayoutPanel LayoutPanel1;
        #region Constructor
        /// <summary>
        /// Calling this again replaces the provider, which drops every rule attached so far.
        /// </summary>
        public void InitValidation()
        {
            Base_DxValidation = new DXValidationProvider();
            Base_DxValidation.ValidationFailed += new ValidationFailedEventHandler(this.Base_DxValidation_ValidationFailed);            
            notEmptyValidationRule.ConditionOperator = ConditionOperator.IsNotBlank;
        }
        public InputDialog(string title, string DBName)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            Text = title;
            MaximizeBox = false;
            MinimizeBox = false;
            // Starting as Cancel means InputDialog_FormClosing skips validation unless OKBtn has
            // set the result to OK.
            DialogResult = DialogResult.Cancel;
            InitValidation();
            FormClosing += new FormClosingEventHandler(InputDialog_FormClosing);
        }
        public InputDialog(string title, int width, int height)
        {
            InitializeComponent();
            // Overrides the designer's 617x583 client size. The other constructor keeps that
            // default size.
            ClientSize = new Size(width, height);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            Text = title;
            MaximizeBox = false;
            MinimizeBox = false;
            DialogResult = DialogResult.Cancel;
            InitValidation();
            FormClosing += new FormClosingEventHandler(InputDialog_FormClosing);
        }
        #endregion
        #region Event
        /// <summary>
        /// Only writes an empty line to the console. The provider itself marks the failing
        /// controls.
        /// </summary>
        private void Base_DxValidation_ValidationFailed(object sender, EventArgs e)
        {
            Console.WriteLine("");
        }
        #endregion
        #region Custom Function
        /// <summary>
        /// GetControlFromPosition takes column first and row second, which is the reverse of this
        /// method's parameters. The cell should already hold a control from an Add call.
        /// </summary>
        public void AddValidation(int RowIndex, int ColumnIndex)
        {            
            Base_DxValidation.SetValidationRule(LayoutPanel1.GetControlFromPosition(ColumnIndex, RowIndex), notEmptyValidationRule);
        }
        /// <summary>
        /// Clears the rule and also removes an error mark that is already shown, so the cell does
        /// not keep a stale mark.
        /// </summary>
        public void RemoveValidation(int RowIndex, int ColumnIndex)
        {
            Base_DxValidation.SetValidationRule(LayoutPanel1.GetControlFromPosition(ColumnIndex, RowIndex), null);
            Base_DxValidation.RemoveControlError(LayoutPanel1.GetControlFromPosition(ColumnIndex, RowIndex));
        }
        /// <summary>
        /// Dock Fill stretches the control over its whole cell. The same instance is returned so
        /// callers can keep configuring it.
        /// </summary>
        public Control AddControl(Control control, int RowIndex, int ColumnIndex)
        {
            control.Dock = DockStyle.Fill;
            LayoutPanel1.Controls.Add(control, ColumnIndex, RowIndex);
            LayoutPanel1.Refresh();
            return control;
        }
        /// <summary>
        /// Returns null for an empty cell. The typed Get helpers cast this result, so they throw if
        /// the cell holds a different control type.
        /// </summary>
        public Control GetControl(int RowIndex, int ColumnIndex)
        {
            return LayoutPanel1.GetControlFromPosition(ColumnIndex, RowIndex);
        }
        /// <summary>
        /// Vertical auto-size lets long text grow the label's height. The tooltip still shows the
        /// full text when it is cut off with an ellipsis.
        /// </summary>
        public LabelControl AddLabel(string text, int RowIndex, int ColumnIndex)
        {
            var label = new LabelControl();
            label.Text = text;
            label.AutoEllipsis = true;
            label.AutoSizeMode = LabelAutoSizeMode.Vertical;            
            label.LineVisible = false;
            label.ToolTip = text;            
            label.Font = new System.Drawing.Font("Arial", 9, FontStyle.Regular);
            AddControl(label, RowIndex, ColumnIndex);
            return label;
        }
        /// <summary>
        /// Unlike the overload above, this one leaves AutoSizeMode at its default.
        /// </summary>
        public LabelControl AddLabel(string text, int RowIndex, int ColumnIndex, FontStyle style)
        {
            var label = new LabelControl();
            label.Text = text;
            label.AutoEllipsis = true;
            label.LineVisible = false;
            label.ToolTip = text;
            label.Font = new System.Drawing.Font("Arial", 9, style);
            AddControl(label, RowIndex, ColumnIndex);
            return label;
        }
        public LabelControl GetLabel(int RowIndex, int ColumnIndex)
        {
            return (LabelControl)GetControl(RowIndex, ColumnIndex);
        }
        /// <summary>
        /// The visible text is the edit value, and the link is kept only in AccessibleDescription.
        /// Nothing here opens it.
        /// </summary>
        public HyperLinkEdit AddHyperLink(string text,string link, int RowIndex, int ColumnIndex)
        {
            var hyperlink = new HyperLinkEdit();
            hyperlink.EditValue = text;
            hyperlink.AccessibleDescription = link;
            hyperlink.BorderStyle = BorderStyles.NoBorder;                                    
            hyperlink.ToolTip = text;
            AddControl(hyperlink, RowIndex, ColumnIndex);
            return hyperlink;
        }
        /// <summary>
        /// This overload stores no link. It shows the text in the given style and in light blue.
        /// </summary>
        public HyperLinkEdit AddHyperLink(string text,  int RowIndex, int ColumnIndex, FontStyle style)
        {
            var hyperlink = new HyperLinkEdit();
            hyperlink.EditValue = text;            
            hyperlink.BorderStyle = BorderStyles.NoBorder;            
            hyperlink.ToolTip = text;
            hyperlink.Properties.Appearance.FontStyleDelta = style;
            hyperlink.Properties.Appearance.ForeColor = Color.LightBlue;
            AddControl(hyperlink, RowIndex, ColumnIndex);
            return hyperlink;
        }
        public HyperLinkEdit GetHyperLink(int RowIndex, int ColumnIndex)
        {
            return (HyperLinkEdit)GetControl(RowIndex, ColumnIndex);
        }
        /// <summary>
        /// The caption becomes the control's Name and is not displayed.
        /// </summary>
        public TextEdit AddTextEdit(string caption, string Text, int RowIndex, int ColumnIndex)
        {
            var te = new TextEdit();
            te.Name = caption;
            te.Text = Text;
            AddControl(te, RowIndex, ColumnIndex);
            return te;
        }
        public TextEdit GetTextEdit(int RowIndex, int ColumnIndex)
        {
            return (TextEdit)GetControl(RowIndex, ColumnIndex);
        }
        /// <summary>
        /// A numeric mask of "f0" allows no decimal places, so only whole numbers can be entered.
        /// </summary>
        public TextEdit AddNumericEdit(string caption, int RowIndex, int ColumnIndex)
        {
            var te = new TextEdit();
            te.Name = caption;
            te.Properties.Mask.EditMask = "f0";
            te.Properties.Mask.MaskType = MaskType.Numeric;
            AddControl(te, RowIndex, ColumnIndex);
            return te;
        }
        public TextEdit GetNumericEdit(int RowIndex, int ColumnIndex)
        {
            return (TextEdit)GetControl(RowIndex, ColumnIndex);
        }
        /// <summary>
        /// RowNumber is the row span. For example, RowIndex 2 with RowNumber 3 covers rows 2, 3 and
        /// 4. The control is read back from its cell before the span is set, and the null check
        /// skips that step for an empty cell.
        /// </summary>
        public MemoEdit AddMemoEdit(string caption,int RowIndex, int ColumnIndex,int RowNumber)
        {
            var te = new MemoEdit();
            te.Name = caption;
            te.Properties.WordWrap = true;

            AddControl(te, RowIndex, ColumnIndex);
            var control = LayoutPanel1.GetControlFromPosition(ColumnIndex, RowIndex);
            if (control != null)
            {
                LayoutPanel1.SetRowSpan(control, RowNumber);                
            }
            return te;
        }
        public MemoEdit GetMemoEdit(int RowIndex, int ColumnIndex)
        {
            return (MemoEdit)GetControl(RowIndex, ColumnIndex);
        }
        /// <summary>
        /// The date parameter comes first here, unlike the other Add helpers. The caption becomes
        /// the Name.
        /// </summary>
        public DateEdit AddDateEdit(DateTime DT,string caption,int RowIndex, int ColumnIndex)
        {
            var date = new DateEdit();            
            date.EditValue = DT;
            date.Name = caption;         
            AddControl(date,  RowIndex, ColumnIndex);
            return date;
        }
        public DateEdit GetDateEdit(int RowIndex, int ColumnIndex)
        {
            return (DateEdit)GetControl(RowIndex, ColumnIndex);
        }
        public CheckEdit AddCheckEdit(string caption, bool Checked,int RowIndex, int ColumnIndex)
        {
            var cb = new CheckEdit();
            cb.Text = caption;
            cb.Checked = Checked;

            AddControl(cb, RowIndex, ColumnIndex);
            return cb;
        }
        public CheckEdit AddCheckEdit(string caption, bool Checked, int RowIndex, int ColumnIndex,FontStyle style)
        {
            var cb = new CheckEdit();
            cb.Text = caption;         
            cb.Checked = Checked;            
            cb.Font = new System.Drawing.Font("Arial", 9, style);
            cb.ToolTip = caption;
            AddControl(cb, RowIndex, ColumnIndex);
            return cb;
        }
        public CheckEdit GetCheckEdit(int RowIndex, int ColumnIndex)
        {
            return (CheckEdit)GetControl(RowIndex, ColumnIndex);
        }
        /// <summary>
        /// This is a WinForms RadioButton, and all of these share LayoutPanel1 as their container.
        /// Checking one therefore unchecks every other radio button added to the dialog.
        /// </summary>
        public RadioButton AddRadioButton(string caption, bool Checked, int RowIndex, int ColumnIndex)
        {
            var rb = new RadioButton();
            rb.Text = caption;
            rb.Checked = Checked;

            AddControl(rb, RowIndex, ColumnIndex);
            return rb;
        }
        public RadioButton GetRadioButton (int RowIndex, int ColumnIndex)
        {
            return (RadioButton)GetControl(RowIndex, ColumnIndex);
        }
        /// <summary>
        /// With a null table the lookup gets no view or members at all. DisplayMember must name a
        /// column of dt, because its column is indexed directly.
        /// </summary>
        public GridLookUpEdit AddGridLookUpEdit(DataTable dt,string DisplayMember, string ValueMember, int RowIndex, int ColumnIndex)
        {
            var LookUp = new GridLookUpEdit();
            if (dt != null)
            {
                DevGrid DG = new DevGrid();
                LookUp.Properties.View = DG.MakeGridView(dt, false);
                LookUp.Properties.TextEditStyle = TextEditStyles.Standard;
                LookUp.Properties.DisplayMember = DisplayMember;
                LookUp.Properties.ValueMember = ValueMember;
                LookUp.Properties.BestFitMode = BestFitMode.BestFit;
                // LookUp.Width is its width before docking, so the display column and the popup
                // are sized from that width. The popup is 300 pixels wider than the editor.
                LookUp.Properties.View.Columns[DisplayMember].Width = LookUp.Width;                
                LookUp.Properties.PopupWidth = 300 + LookUp.Width;

                // Only the DisplayMember column stays visible in the popup. ValueMember still
                // supplies the edit value even when its column is hidden.
                var columns = LookUp.Properties.View.Columns;
                foreach(GridColumn column in columns)
                {
                    if(column.FieldName != DisplayMember)
                    {
                        column.Visible = false;
                    }
                }
            }
            

            AddControl(LookUp, RowIndex, ColumnIndex);
            return LookUp;
        }
        public GridLookUpEdit GetGridLookUpEdit(int RowIndex, int ColumnIndex)
        {
            return (GridLookUpEdit)GetControl(RowIndex, ColumnIndex);
        }
        /// <summary>
        /// Spans RowNumber rows in the same way as AddMemoEdit.
        /// </summary>
        public GridControl AddGrid(DataTable dt, int RowIndex, int ColumnIndex,int RowNumber)
        {
            DevGrid DG = new DevGrid();
            GridControl grid = DG.MakeGrid(dt);
            AddControl(grid, RowIndex, ColumnIndex);            
            var control = LayoutPanel1.GetControlFromPosition(ColumnIndex, RowIndex);
            if (control != null)
            {
                LayoutPanel1.SetRowSpan(control, RowNumber);                
            }
            return grid;
        }        
        public GridControl GetGrid(int RowIndex, int ColumnIndex)
        {
            return (GridControl)GetControl(RowIndex, ColumnIndex);
        }

        
        /// <summary>
        /// A Cancel result closes the form at once. Any other result keeps it open unless the
        /// result is OK and every registered control passes the not-blank rule. For example,
        /// clicking OK with a required text edit left empty makes Validate return false, so the
        /// dialog stays open.
        /// </summary>
        private void InputDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel) return;

            e.Cancel = !Base_DxValidation.Validate() || DialogResult !=DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// Frees the designer container's components before the base form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the button panel (panel1) to the bottom, and panel2 fills the rest with
        /// LayoutPanel1 and a 2-pixel separator (panel3). panel2 is added before panel1, so it is
        /// docked last and fills only the space left above panel1. LayoutPanel1 gets no rows or
        /// columns here, so its cells come from the positions given to AddControl.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new DevExpress.XtraEditors.PanelControl();
            panel1 = new System.Windows.Forms.Panel();
            CancelBtn = new DevExpress.XtraEditors.SimpleButton();
            OKBtn = new DevExpress.XtraEditors.SimpleButton();
            LayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panel3)).BeginInit();
            panel3.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(CancelBtn);
            panel1.Controls.Add(OKBtn);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 444);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(617, 57);
            panel1.TabIndex = 1;
            CancelBtn.Dock = DockStyle.Bottom;
            CancelBtn.Location = new Point(294, 22);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new Size(75, 29);
            CancelBtn.TabIndex = 1;
            CancelBtn.Text = "Cancel";
            CancelBtn.DialogResult = DialogResult.Cancel;
            OKBtn.Dock = DockStyle.Bottom;
            OKBtn.Location = new Point(528, 22);
            OKBtn.Name = "OKBtn";
            OKBtn.Size = new Size(75, 29);
            OKBtn.TabIndex = 0;
            OKBtn.Text = "OK";
            OKBtn.DialogResult = DialogResult.OK;
            // Panel
            panel2.Controls.Add(LayoutPanel1);
            panel2.Controls.Add(panel3);
            panel2.Dock = DockStyle.Fill;            
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(617, 583);
            panel2.TabIndex = 0;
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(617, 2);
            panel3.TabIndex = 1;
            // LayoutPanel
            LayoutPanel1.Dock = DockStyle.Fill;
            LayoutPanel1.Location = new Point(0, 529);
            LayoutPanel1.Name = "LayoutPanel1";
            LayoutPanel1.Size = new Size(617, 512);
            LayoutPanel1.TabIndex = 1;
            // Form
            AutoScaleDimensions = new SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(617, 583);
            Controls.Add(panel2);
            Controls.Add(panel1);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panel3)).EndInit();
            panel3.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
