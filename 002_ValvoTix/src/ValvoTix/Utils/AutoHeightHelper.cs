/*
 * Keeps a DevExpress GridView's column header row tall enough for every visible column's caption
 * once wrapped to that column's width. The constructor sets the height at once and subscribes to
 * column width changes, grid control resizes and the end of sorting, and each of these recomputes
 * it. The height is the largest header height among visible columns, measured through a temporary
 * graphics cache. DisableColumnPanelAutoHeight detaches those handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Drawing;

namespace ValvoTix
{
    public class AutoHeightHelper
    {
        public GridView view;
        public AutoHeightHelper(GridView gridView)
        {
            view = gridView; 
            EnableColumnPanelAutoHeight();
        }

        public void EnableColumnPanelAutoHeight()
        {
            SetColumnPanelHeight();
            SubscribeEvents();
        }
        #region EnableColumnPanelAutoHeight
        private void SubscribeEvents()
        {
            view.ColumnWidthChanged += OnColumnWidthChanged;
            view.GridControl.Resize += OnGridControlResize;
            view.EndSorting += OnEndSorting;
        }

        private void OnEndSorting(object sender, EventArgs e)
        {
            // Queued on the control's message loop, so the height is computed after the EndSorting
            // handler has returned rather than during it.
            view.GridControl.BeginInvoke(new MethodInvoker(SetColumnPanelHeight));
        }

        private void OnGridControlResize(object sender, EventArgs e)
        {
            SetColumnPanelHeight();
        }

        private void OnColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            SetColumnPanelHeight();
        }

        public void SetColumnPanelHeight()
        {            
            GridViewInfo viewInfo = view.GetViewInfo() as GridViewInfo;
            // Starts at 0, so with no visible columns, or no GridViewInfo, the row height is set
            // to 0.
            int height = 0;
            for (int i = 0; i < view.VisibleColumns.Count; i++)
                height = Math.Max(height, CalcDefaultHeight(viewInfo, view.VisibleColumns[i]));
            view.ColumnPanelRowHeight = height;
        }

        private int CalcDefaultHeight(GridViewInfo viewInfo, GridColumn column)
        {
            if (viewInfo == null || column == null) return 0;
            GridColumnInfoArgs info = viewInfo.ColumnsInfo[column];
            // A column without header info returns 0 and cannot raise the maximum.
            if (info == null) return 0;
            GraphicsInfo graphicsInfo = new GraphicsInfo();
            graphicsInfo.AddGraphics(null);
            // The graphics cache is released in the finally block even if measuring throws.
            try
            {
                info.Cache = graphicsInfo.Cache;
                bool canDrawMore = true;
                Size captionSize = MeasureHeaderHeight(graphicsInfo.Cache, info, column.GetCaption());
                Size size = info.InnerElements.CalcMinSize(graphicsInfo.Graphics, ref canDrawMore);
                // Caption and inner elements such as a sort glyph sit side by side, so heights
                // take the maximum and widths add. For example, a 30-pixel caption and a 16-pixel
                // glyph give 30.
                size.Height = Math.Max(size.Height, captionSize.Height);
                size.Width += captionSize.Width;
                // Wraps the content size in the header painter's borders and padding. Only the
                // resulting height is used.
                Rectangle bounds = viewInfo.Painter.ElementsPainter.Column.CalcBoundsByClientRectangle(info, new Rectangle(Point.Empty, size));
                return bounds.Height;
            }
            finally
            {
                graphicsInfo.ReleaseGraphics();
            }
        }

        private Size MeasureHeaderHeight(GraphicsCache cache, HeaderObjectInfoArgs info, string caption)
        {
            // Wrapping at CaptionRect.Width makes a long caption in a narrow column grow taller.
            // Size.Ceiling rounds up, for example 17.2 to 18, so text is not clipped.
            SizeF size = info.Appearance.CalcTextSize(cache, caption, info.CaptionRect.Width);
            return Size.Ceiling(size);
        }
        #endregion
        #region DisableColumnPanelAutoHeight
        /// <summary>
        /// Only detaches the handlers and leaves the current ColumnPanelRowHeight as it is.
        /// </summary>
        public void DisableColumnPanelAutoHeight()
        {
            UnsubscribeEvents();
        }

        private void UnsubscribeEvents()
        {
            view.ColumnWidthChanged -= OnColumnWidthChanged;
            view.GridControl.Resize -= OnGridControlResize;
            view.EndSorting -= OnEndSorting;
        }
        #endregion
    }
}
