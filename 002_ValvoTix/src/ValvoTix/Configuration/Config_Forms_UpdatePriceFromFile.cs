/*
 * Declares a class derived from BaseMDIChild that holds fields for a data grid, three labels, a
 * header panel, a grid lookup editor and a progress bar. Its constructor and its load and
 * item-click handlers have empty bodies.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
namespace ValvoTix
{
	public class Config_Forms_UpdatePriceFromFile : BaseMDIChild
	{
		private IContainer components;

		private CL_DataGrid priceGrid;

		private LabelControl titleLabel;

		private LabelControl warningsLabel;

		private LabelControl totalLabel;

		private PanelControl headerPanel;

		private GridLookUpEdit sourceLookUp;

		private ProgressBarControl importProgressBar;

		public Config_Forms_UpdatePriceFromFile()
		{
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
		}

		private void OnImportItemClick(object sender, ItemClickEventArgs e)
		{
		}

		/// <summary>
		/// Hands disposal to BaseMDIChild, passing the same disposing flag.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
	}
}
