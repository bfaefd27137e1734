/*
 * Windows Forms control that draws one tooth: its number above or below, and a bordered label
 * inside a panel whose background colour marks the tooth's state, with a tooltip naming that
 * state. SetToothNo sets the number and which number label shows. SetToothState sets the colour,
 * code and tooltip. Both only assign fields and child controls, so they can be called in any order
 * after construction.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoTix
{
    /// <summary>
    /// Summary description for CL_Tooth.
    /// </summary>
    public class CL_Tooth : UserControl
    {
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds the last number passed to SetToothNo.
        /// </summary>
        public int ToothNo;
        public string CurrStateCode;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.LinkLabel TopNumberLabel;
        public System.Windows.Forms.LinkLabel BottomNumberLabel;
        public System.Windows.Forms.LinkLabel ToothLabel;
        public System.Windows.Forms.Panel ToothStatePNL;
        private System.Windows.Forms.ImageList imageList1;

        public CL_Tooth()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public void SetToothNo(int n)
        {
            ToothNo = n;
            TopNumberLabel.Text = n.ToString();
            BottomNumberLabel.Text = n.ToString();
            // номер у верхних зубов сверху, у нижних снизу
            TopNumberLabel.Visible = n < 30;
            BottomNumberLabel.Visible = n >= 30;
        }

        public void SetToothSelect(bool v)
        {
        }

        /// <summary>
        /// Состояние зуба: f - цвет, c - код состояния, s - наименование
        /// </summary>
        public void SetToothState(string f, string c, string s)
        {
            // The code is kept so callers can read the tooth's current state back.
            CurrStateCode = c;
            ToothLabel.Text = c;
            // An empty colour name restores the default ButtonFace background; any other value is
            // resolved by its known colour name.
            ToothStatePNL.BackColor = f == "" ? SystemColors.ButtonFace : Color.FromName(f);
            // The tooltip is attached to ToothLabel, the control that fills the panel.
            toolTip1.SetToolTip(ToothLabel, s);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and image list created in InitializeComponent, so
            // disposing it releases both.
            if (disposing && components != null) components.Dispose();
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
            this.TopNumberLabel = new System.Windows.Forms.LinkLabel();
            this.BottomNumberLabel = new System.Windows.Forms.LinkLabel();
            this.ToothLabel = new System.Windows.Forms.LinkLabel();
            this.ToothStatePNL = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // TopNumberLabel
            // 
            this.TopNumberLabel.AutoSize = true;
            this.TopNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TopNumberLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.TopNumberLabel.Location = new System.Drawing.Point(16, 0);
            this.TopNumberLabel.Name = "TopNumberLabel";
            this.TopNumberLabel.Size = new System.Drawing.Size(24, 14);
            this.TopNumberLabel.TabIndex = 6;
            this.TopNumberLabel.TabStop = true;
            this.TopNumberLabel.Text = "#0";
            // 
            // BottomNumberLabel
            // 
            this.BottomNumberLabel.AutoSize = true;
            this.BottomNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BottomNumberLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.BottomNumberLabel.Location = new System.Drawing.Point(16, 95);
            this.BottomNumberLabel.Name = "BottomNumberLabel";
            this.BottomNumberLabel.Size = new System.Drawing.Size(24, 14);
            this.BottomNumberLabel.TabIndex = 7;
            this.BottomNumberLabel.TabStop = true;
            this.BottomNumberLabel.Text = "#0";
            // 
            // ToothLabel
            // 
            this.ToothLabel.ActiveLinkColor = System.Drawing.SystemColors.ButtonFace;
            this.ToothLabel.AutoSize = true;
            this.ToothLabel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToothLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ToothLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ToothLabel.LinkColor = System.Drawing.Color.Black;
            this.ToothLabel.Location = new System.Drawing.Point(-1, 14);
            this.ToothLabel.Name = "ToothLabel";
            this.ToothLabel.Size = new System.Drawing.Size(67, 83);
            this.ToothLabel.TabIndex = 8;
            this.ToothLabel.TabStop = true;
            this.ToothLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ToothLabel.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // ToothStatePNL
            // 
            this.ToothStatePNL.Controls.Add(this.ToothLabel);
            this.ToothStatePNL.Location = new System.Drawing.Point(0, 14);
            this.ToothStatePNL.Name = "ToothStatePNL";
            this.ToothStatePNL.Size = new System.Drawing.Size(36, 53);
            // 
            // imageList1
            // 
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CL_Tooth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.TopNumberLabel);
            this.Controls.Add(this.BottomNumberLabel);
            this.Controls.Add(this.ToothStatePNL);
            this.Name = "CL_Tooth";
            this.Size = new System.Drawing.Size(64, 112);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
