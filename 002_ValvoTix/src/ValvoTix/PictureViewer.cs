/*
 * A Windows Forms window that groups a picture editor, a scrollable preview, a view-mode radio
 * group, a data grid and action buttons, with public string fields a caller can set before showing
 * it. Construction runs InitializeComponent, and Dispose releases the components container
 * together with the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace ValvoTix
{
	public class PictureViewer : Form
	{
		public string FormName;

		public string ItemID;

		public string FileID;

		public string FileName;

		private int lastMouseX;

		private int lastMouseY;

		private bool isLoaded;

		private DataTable fileTable;

		/// <summary>
		/// Container for designer-created components; it may be null, which Dispose checks before
		/// using it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private PanelControl pnlButtons;

		public PictureEdit pictureEdit1;

		private RadioGroup rdoView;

		private XtraScrollableControl pnlPreview;

		private SimpleButton btnAdd;

		private Panel pnlList;

		private TableLayoutPanel tableLayoutPanel1;

		private SimpleButton btnExcel;

		private SimpleButton btnDown;

		private Label label1;

		private CL_DataGrid grdList;

		private SimpleButton btnSave;

		public PictureViewer()
		{
			this.InitializeComponent();
		}

		private void ViewMode_Changed(object sender, EventArgs e)
		{
		}

		private void Preview_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void Grid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
		}

		private void PictureViewer_Load(object sender, EventArgs e)
		{
		}

		private void PictureViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void ShowFirstImage()
		{
		}

		private void HideButtons(object sender, EventArgs e)
		{
		}

		private void Grid_DataChanged(object sender, EventArgs e)
		{
		}

		private void Grid_PrintRender(object sender, CreateAreaEventArgs e)
		{
		}

		private void SaveImage_Click(object sender, EventArgs e)
		{
		}

		private void SaveOriginal_Click(object sender, EventArgs e)
		{
		}

		private void ApplyLayout()
		{
		}

		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit Dispose call, because a finalizer must
			// not touch other managed objects.
			if (disposing && components != null) components.Dispose();
			// Runs whether or not disposing is true, so the base Form finishes its own cleanup on
			// both the explicit and the finalizer path.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}
