// Stand-in for DevExpress.XtraTab (DevExpress WinForms is not served here): tab pages on Windows Forms TabPage.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }
}
