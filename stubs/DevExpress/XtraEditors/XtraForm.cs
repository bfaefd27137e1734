// Stand-in for DevExpress.XtraEditors.XtraForm (DevExpress WinForms is not served here): a plain Windows Forms form.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None, Shadow, Glow }

    public class FormIconOptions
    {
        private readonly Form form;
        public FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get { return form.Icon; } set { form.Icon = value; } }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
        public FormBorderEffect FormBorderEffect { get; set; }
    }
}
