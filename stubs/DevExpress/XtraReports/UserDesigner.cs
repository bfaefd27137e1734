// Stand-in for DevExpress.XtraReports.UserDesigner (DevExpress WinForms is not served here): the report designer's types that the project names; the designer itself is not rebuilt.
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand { None, SaveFile, SaveFileAs, Closing }

    /// <summary>Handles the commands of a report designer panel.</summary>
    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }

    public class XRDesignPanel : Panel
    {
    }

    public class XRDesignFormEx : Form
    {
    }
}
