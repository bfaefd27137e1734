/*
 * A fixed-size vehicle form: the brand box is read-only, the "..." button opens the brands dialog
 * as a modal child of this form, and the model list starts disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoService
{
    public class car : DevExpress.XtraEditors.XtraForm
    {
        public car()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void chooseBrand_Click(object sender, EventArgs e)
        {
            new brands().ShowDialog(this);
        }

        private void InitializeComponent()
        {
            this.marka = new System.Windows.Forms.TextBox();
            this.model = new System.Windows.Forms.ComboBox();
            this.chooseBrand = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "Марка", Location = new Point(12, 15), Size = new Size(70, 20) });
            this.Controls.Add(new Label { Text = "Модель", Location = new Point(12, 45), Size = new Size(70, 20) });
            // 
            // marka
            // 
            this.marka.Location = new System.Drawing.Point(90, 12);
            this.marka.Name = "marka";
            this.marka.ReadOnly = true;
            this.marka.Size = new System.Drawing.Size(200, 20);
            this.marka.TabIndex = 0;
            // 
            // model
            // 
            this.model.Enabled = false;
            this.model.Location = new System.Drawing.Point(90, 42);
            this.model.Name = "model";
            this.model.Size = new System.Drawing.Size(240, 21);
            this.model.TabIndex = 2;
            // 
            // chooseBrand
            // 
            this.chooseBrand.Location = new System.Drawing.Point(296, 10);
            this.chooseBrand.Name = "chooseBrand";
            this.chooseBrand.Size = new System.Drawing.Size(34, 24);
            this.chooseBrand.TabIndex = 1;
            this.chooseBrand.Text = "...";
            this.chooseBrand.UseVisualStyleBackColor = true;
            this.chooseBrand.Click += new System.EventHandler(this.chooseBrand_Click);
            // 
            // car
            // 
            this.ClientSize = new System.Drawing.Size(345, 80);
            this.Controls.Add(this.marka);
            this.Controls.Add(this.model);
            this.Controls.Add(this.chooseBrand);
            this.Name = "car";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Автомобіль";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox marka;
        public System.Windows.Forms.ComboBox model;
        public System.Windows.Forms.Button chooseBrand;
    }
}
