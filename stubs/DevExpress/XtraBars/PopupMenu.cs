// Stand-in for DevExpress.XtraBars.PopupMenu (DevExpress WinForms is not served here): a Windows Forms context menu.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A plain ContextMenuStrip here, without DevExpress's item links or ShowPopup.
    /// </summary>
    public class PopupMenu : ContextMenuStrip
    {
    }
}
