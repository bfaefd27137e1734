// Stand-in for DevExpress.XtraGrid view infos and painters (DevExpress WinForms is not served here): header bounds measured from the real captions, fonts and column widths.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>
    /// Header and indicator layout is worked out here from plain sizes, not from a skin. A column
    /// header takes its font from the grid's header cell style, else the grid's font, else the
    /// view's header appearance. Its caption room is the column width less a fixed margin on each
    /// side.
    /// </summary>
    public class GridColumnInfoArgs : HeaderObjectInfoArgs
    {
        public GridColumnInfoArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
    }

    /// <summary>Draws column headers: a caption inside a padding and a border.</summary>
    public class GridColumnPainter
    {
        /// <summary>Padding plus border around a header caption, on each side.</summary>
        public const int Margin = 4;

        public Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs info, Rectangle client)
        {
            // The margin is a fixed number here, where DevExpress takes the header's padding and
            // border from its skin; with 4, a 100 by 20 client at (10,10) gives 108 by 28 at
            // (6,6).
            return Rectangle.Inflate(client, Margin, Margin);
        }
    }

    public class GridElementsPainter
    {
        public GridColumnPainter Column { get; } = new GridColumnPainter();
    }

    public class GridPainter
    {
        public GridElementsPainter ElementsPainter { get; } = new GridElementsPainter();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridColumnsInfo
    {
        private readonly GridView view;
        internal GridColumnsInfo(GridView view) { this.view = view; }

        /// <summary>The header of a visible column: its appearance and the room its caption has.</summary>
        public GridColumnInfoArgs this[GridColumn column]
        {
            get
            {
                if (column == null || column.View != view || !column.Visible) return null;
                var info = new GridColumnInfoArgs(column);
                info.Appearance.Font = view.GridControl != null ? view.GridControl.Grid.ColumnHeadersDefaultCellStyle.Font ?? view.GridControl.Font : view.Appearance.HeaderPanel.Font;
                info.CaptionRect = new Rectangle(GridColumnPainter.Margin, GridColumnPainter.Margin, column.Width - 2 * GridColumnPainter.Margin, 0);
                info.Bounds = new Rectangle(0, 0, column.Width, view.ColumnPanelRowHeight);
                return info;
            }
        }
    }

    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridView view)
        {
            ColumnsInfo = new GridColumnsInfo(view);
        }

        public GridColumnsInfo ColumnsInfo { get; }
        public GridPainter Painter { get; } = new GridPainter();
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Draws a row indicator: its text inside its display rectangle.</summary>
    public class IndicatorObjectPainter
    {
        public void DrawObject(ObjectInfoArgs info)
        {
            var indicator = (IndicatorObjectInfoArgs)info;
            if (indicator.Graphics == null || string.IsNullOrEmpty(indicator.DisplayText)) return;
            // Only the text is drawn, right-aligned and vertically centred, with no background and
            // no focused-row arrow for ImageIndex 0, unlike DevExpress.
            TextRenderer.DrawText(indicator.Graphics, indicator.DisplayText, indicator.Appearance.GetFont(), indicator.DisplayRectangle, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }

    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public IndicatorObjectInfoArgs(Rectangle bounds, int imageIndex)
        {
            Bounds = bounds;
            DisplayRectangle = bounds;
            ImageIndex = imageIndex;
        }

        /// <summary>0: the focused row's arrow; -1: none.</summary>
        public int ImageIndex { get; set; }
        public Rectangle DisplayRectangle { get; set; }
        public string DisplayText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public IndicatorObjectPainter Painter { get; } = new IndicatorObjectPainter();
        internal Graphics Graphics { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, IndicatorObjectInfoArgs info)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Info = info;
            info.Graphics = graphics;
            Cache = new GraphicsCache(graphics);
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public GraphicsCache Cache { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
}
