// Stand-in for DevExpress.XtraEditors buttons, labels, panels and message box (DevExpress WinForms is not served here), on the nearest Windows Forms controls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Buttons, labels, panels, the zoom slider and the message box sit on standard Windows Forms
    /// controls. Appearance is applied only as back color, fore color and font, and no DevExpress
    /// skin is drawn.
    /// </summary>
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class PrintOptions
    {
        public DefaultBoolean UsePrintAppearance { get; set; }
    }

    public class SimpleButton : Button
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = "";
        private ImageLocation imageLocation;

        public SimpleButton()
        {
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
                if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
                if (Appearance.Options.UseFont) Font = Appearance.GetFont();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AppearanceHovered and AppearancePressed are never applied, unlike DevExpress, which uses
        /// them on hover and press.
        /// </summary>
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public PrintOptions OptionsPrint { get; } = new PrintOptions();
        /// <summary>
        /// SkinName and UseDefaultLookAndFeel are stored but never read.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AutoWidthInLayoutControl { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }

        /// <summary>NoBorder: a flat button without a border.</summary>
        public DevExpress.XtraEditors.Controls.BorderStyles ButtonStyle
        {
            // Only NoBorder changes the button. Any other style gives a standard button and reads
            // back as Default; Flat set here, for example, returns Default.
            get { return FlatStyle == FlatStyle.Flat ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Default; }
            set
            {
                FlatStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? 0 : 1;
            }
        }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                // Only five locations are mapped. The rest, TopLeft for example, centre the image,
                // unlike DevExpress.
                ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight
                    : value == ImageLocation.TopCenter ? ContentAlignment.TopCenter : value == ImageLocation.BottomCenter ? ContentAlignment.BottomCenter : ContentAlignment.MiddleCenter;
            }
        }

        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }
    }

    public class LabelControl : Label
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = "";
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseForeColor) ForeColor = Appearance.ForeColor;
                if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
                if (Appearance.Options.UseFont) Font = Appearance.GetFont();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool LineVisible { get; set; }

        /// <summary>None: fixed size; otherwise the size follows the text (a label in a layout's auto-size column keeps its text's width).</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = "";

        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }

    /// <summary>A zoom slider: EditValue is its position.</summary>
    public class ZoomTrackBarControl : TrackBar
    {
        public ZoomTrackBarControl()
        {
            Minimum = 1;
            Maximum = 50;
            TickStyle = TickStyle.None;
        }

        public DevExpress.XtraEditors.Repository.RepositoryItem Properties { get; } = new DevExpress.XtraEditors.Repository.RepositoryItem();

        public object EditValue
        {
            get { return Value; }
            set { Value = System.Math.Max(Minimum, System.Math.Min(Maximum, System.Convert.ToInt32(value))); }
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
