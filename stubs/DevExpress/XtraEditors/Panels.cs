// Stand-in for DevExpress progress bar, radio group, scrollable control and split panel visibility (DevExpress WinForms is not served here), on Windows Forms.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The panels of a split container that are shown.</summary>
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>A progress bar; its empty track is white, as the editors' boxes are.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { BackColor = System.Drawing.SystemColors.Window; }
    }

    /// <summary>
    /// A plain GroupBox here, without DevExpress's items and EditValue.
    /// </summary>
    public class RadioGroup : GroupBox
    {
    }

    public class XtraScrollableControl : ScrollableControl
    {
    }
}
