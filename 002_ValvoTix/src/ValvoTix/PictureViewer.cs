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

		private void ViewMode_Changed(object e, EventArgs o)
		{
		}

		private void Preview_MouseMove(object e, MouseEventArgs o)
		{
		}

		private void Grid_FocusedRowChanged(object e, FocusedRowChangedEventArgs o)
		{
		}

		private void PictureViewer_Load(object e, EventArgs o)
		{
		}

		private void PictureViewer_FormClosing(object e, FormClosingEventArgs o)
		{
		}

		private void ShowFirstImage()
		{
		}

		private void HideButtons(object e, EventArgs o)
		{
		}

		private void Grid_DataChanged(object e, EventArgs o)
		{
		}

		private void Grid_PrintRender(object e, CreateAreaEventArgs o)
		{
		}

		private void SaveImage_Click(object e, EventArgs o)
		{
		}

		private void SaveOriginal_Click(object e, EventArgs o)
		{
		}

		private void ApplyLayout()
		{
		}

		protected override void Dispose(bool e)
		{
			if (e && components != null) components.Dispose();
			base.Dispose(e);
		}

		private void InitializeComponent()
		{
		}
	}
}
