/*
 * Shows a dialog announcing that a newer version is available, with release notes and a choice
 * between automatic and manual upgrade. The constructor fills in the current and new version
 * numbers from SysConfig, loads the notes page from the application path, and builds the upgrade
 * package link. The caller reads NeedAutoUpdate once the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace ValvoTix
{
	public class CheckForUpdateForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to true by the auto-update button and to false by Cancel. If the dialog is closed
		/// any other way, it keeps its default of false.
		/// </summary>
		public bool NeedAutoUpdate;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraEditors.LabelControl lblUpdateGuide;
		private System.Windows.Forms.GroupBox groupBoxMethods;
		private DevExpress.XtraEditors.PanelControl panelMethods;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.WebBrowser WebBrowser1;
		private System.Windows.Forms.Label lblVersionInfo;
		private DevExpress.XtraEditors.SimpleButton btnAutoUpdate;
		private DevExpress.XtraEditors.HyperLinkEdit linkDownloadFile;
		public CheckForUpdateForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.btnAutoUpdate.Click += new System.EventHandler(this.btnAutoUpdate_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			// InitializeComponent must run before this line, because it sets the template text
			// with the {0} and {1} placeholders.
			this.lblVersionInfo.Text = string.Format(this.lblVersionInfo.Text, ValvoTix.SysConfig.SoftwareVersion, ValvoTix.SysConfig.UpdateVersion);
			this.WebBrowser1.Navigate(
				string.Format("{0}/Files/{1}.htm", SysConfig.ApplicationPath, ValvoTix.SysConfig.UpdateVersion), 
                        false);
            // For example, SoftwareVersion "1.0" and UpdateVersion "1.1" give
            // "<ApplicationPath>/Files/update/1.0_1.1.zip".
            this.linkDownloadFile.Text = string.Format("{0}/Files/update/{1}_{2}.zip", SysConfig.ApplicationPath, SysConfig.SoftwareVersion, SysConfig.UpdateVersion);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAutoUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.lblUpdateGuide = new DevExpress.XtraEditors.LabelControl();
			this.linkDownloadFile = new DevExpress.XtraEditors.HyperLinkEdit();
			this.groupBoxMethods = new System.Windows.Forms.GroupBox();
			this.panelMethods = new DevExpress.XtraEditors.PanelControl();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.WebBrowser1 = new System.Windows.Forms.WebBrowser();
			this.lblVersionInfo = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBoxMethods.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(760, 506);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "取消";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblUpdateGuide);
			this.groupBox1.Controls.Add(this.linkDownloadFile);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(256, 368);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(832, 128);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "手工升级";
			// 
			// btnAutoUpdate
			// 
			this.btnAutoUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnAutoUpdate.Location = new System.Drawing.Point(472, 512);
			this.btnAutoUpdate.Name = "btnAutoUpdate";
			this.btnAutoUpdate.OptionsPrint.UsePrintAppearance = DevExpress.Utils.DefaultBoolean.Default;
			this.btnAutoUpdate.Size = new System.Drawing.Size(128, 24);
			this.btnAutoUpdate.TabIndex = 2;
			this.btnAutoUpdate.Text = "自动升级并关闭软件";
			// 
			// lblUpdateGuide
			// 
			this.lblUpdateGuide.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.lblUpdateGuide.Appearance.Options.UseForeColor = true;
			this.lblUpdateGuide.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.lblUpdateGuide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblUpdateGuide.Location = new System.Drawing.Point(16, 56);
			this.lblUpdateGuide.Name = "lblUpdateGuide";
			this.lblUpdateGuide.Size = new System.Drawing.Size(784, 64);
			this.lblUpdateGuide.TabIndex = 2;
			this.lblUpdateGuide.Text = "升级的意义首先是方便客户，其次是为了系统以后的统一，这里可以指导您如何升级" + "，首先把述要升级的包下载到您的电脑上，然后点击上面的按钮进行安装，安装过程中会自动解压再进" + "行安装，安装好以后最好再把备份的数据文件拷到当前目录的data目录中，以便与新系统的顺利衔接，" + "注意此过程会自动关闭系统并开启安装进程。安装准备大约需要1-2分钟时间，安装程序大约需要1-2分" + "钟。";
			// 
			// linkDownloadFile
			// 
			this.linkDownloadFile.EditValue = "C:\\Users\\user\\Desktop\\以太英语训练系统V1.0.0.1.zip";
			this.linkDownloadFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.linkDownloadFile.Location = new System.Drawing.Point(112, 24);
			this.linkDownloadFile.Name = "linkDownloadFile";
			this.linkDownloadFile.Size = new System.Drawing.Size(432, 18);
			this.linkDownloadFile.TabIndex = 9;
			// 
			// groupBoxMethods
			// 
			this.groupBoxMethods.Controls.Add(this.panelMethods);
			this.groupBoxMethods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxMethods.Location = new System.Drawing.Point(256, 32);
			this.groupBoxMethods.Name = "groupBoxMethods";
			this.groupBoxMethods.Size = new System.Drawing.Size(832, 64);
			this.groupBoxMethods.TabIndex = 8;
			this.groupBoxMethods.TabStop = false;
			this.groupBoxMethods.Text = "升级请选用下面提供的方式";
			// 
			// panelMethods
			// 
			this.panelMethods.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMethods.Location = new System.Drawing.Point(3, 19);
			this.panelMethods.Name = "panelMethods";
			this.panelMethods.Size = new System.Drawing.Size(826, 42);
			this.panelMethods.TabIndex = 3;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.WebBrowser1);
			this.groupBox2.Controls.Add(this.lblVersionInfo);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox2.Location = new System.Drawing.Point(256, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(832, 256);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "升级详情";
			// 
			// WebBrowser1
			// 
			this.WebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WebBrowser1.Location = new System.Drawing.Point(3, 40);
			this.WebBrowser1.Name = "WebBrowser1";
			this.WebBrowser1.Size = new System.Drawing.Size(826, 213);
			this.WebBrowser1.TabIndex = 0;
			// 
			// lblVersionInfo
			// 
			this.lblVersionInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblVersionInfo.Location = new System.Drawing.Point(3, 16);
			this.lblVersionInfo.Name = "lblVersionInfo";
			this.lblVersionInfo.Size = new System.Drawing.Size(826, 24);
			this.lblVersionInfo.TabIndex = 25;
			this.lblVersionInfo.Text = "当前系统({0})的新版本已经可以升级({1})，请点击本窗口右下角升级按钮进行升级";
			// 
			// CheckForUpdateForm
			// 
			this.AcceptButton = this.btnAutoUpdate;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1120, 545);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnAutoUpdate);
			this.Controls.Add(this.groupBoxMethods);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckForUpdateForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "发现新版本";
			this.groupBox1.ResumeLayout(false);
			this.groupBoxMethods.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        #region message handler
        private void btnAutoUpdate_Click(object sender, EventArgs e)
        {
            // Each button's DialogResult closes the modal dialog, and this flag is set before the
            // caller reads it.
            this.NeedAutoUpdate = true;
                }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.NeedAutoUpdate = false;
                    }
        #endregion
	}
}
