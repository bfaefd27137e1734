// Stand-in for DevExpress split containers, layout controls, track bars and style conditions (DevExpress WinForms is not served here), on Windows Forms.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer
    {
        /// <summary>True: the panels side by side; false: one above the other.</summary>
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = value; }
        }

        /// <summary>The panels shown: both, or one of them filling the control.</summary>
        public SplitPanelVisibility PanelVisibility
        {
            get { return Panel1Collapsed ? SplitPanelVisibility.Panel2 : Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both; }
            set { Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
    }
}

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem
    {
    }

    public class LayoutControlItem : BaseLayoutItem
    {
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
    }

    /// <summary>
    /// A plain Panel here, without the items, groups and layout of DevExpress's LayoutControl.
    /// </summary>
    public class LayoutControl : Panel
    {
    }
}

namespace DevExpress.XtraGrid
{
    public class StyleFormatCondition
    {
    }
}
