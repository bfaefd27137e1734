// Stand-in for the DevExpress.XtraEditors editors (DevExpress WinForms is not served here): each is a Windows Forms control inside an edit base with Properties and EditValue.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor: the Windows Forms control that does the work (Inner), its settings (Properties) and its value (EditValue).</summary>
    public class BaseEdit : Control
    {
        /// <summary>
        /// Each editor wraps one plain Windows Forms control and keeps EditValue in step with it
        /// through SetEditValue. Its look therefore follows Windows Forms, not DevExpress painting
        /// or skins. Only back color, fore color, font and a few listed properties reach the inner
        /// control.
        /// </summary>
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = "";
        private object editValue;

        protected BaseEdit(Control inner, RepositoryItem properties)
        {
            Inner = inner;
            RepositoryProperties = properties;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            Size = new Size(100, 20);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            properties.Appearance.Changed += (s, e) => ApplyProperties();
        }

        protected Control Inner { get; }
        protected RepositoryItem RepositoryProperties { get; }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        /// <summary>Raises EditValueChanging (which may cancel) and EditValueChanged; true when the value was taken.</summary>
        protected bool SetEditValue(object value)
        {
            if (Equals(editValue, value)) return true;
            var changing = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, changing);
            if (changing.Cancel) return false;
            editValue = changing.NewValue;
            ShowEditValue(editValue);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Puts the value into the inner control.</summary>
        protected virtual void ShowEditValue(object value)
        {
            Inner.Text = Convert.ToString(value);
        }

        public override string Text
        {
            get { return Inner == null ? base.Text : Inner.Text; }
            set { if (Inner == null) base.Text = value; else Inner.Text = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; if (Inner != null) Inner.Font = value; }
        }

        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(Inner, value); }
        }

        /// <summary>
        /// This is only stored; no editor changes its border, unlike DevExpress.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        protected virtual void ApplyProperties()
        {
            var appearance = RepositoryProperties.Appearance;
            if (appearance.Options.UseBackColor) Inner.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) Inner.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont || appearance.FontStyleDelta != FontStyle.Regular || appearance.FontSizeDelta != 0) Inner.Font = appearance.GetFont();
        }
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(new TextBox(), new RepositoryItemTextEdit()) { }

        protected TextEdit(TextBox textBox, RepositoryItemTextEdit properties) : base(textBox, properties)
        {
            textBox.TextChanged += (s, e) => { if (!showing) SetEditValue(EditValueOfText(textBox.Text)); };
            // Only a Numeric mask has any effect here, and only as a key filter: EditMask is never
            // read and other mask types do nothing. DevExpress enforces and formats the text by
            // the mask.
            textBox.KeyPress += (s, e) =>
            {
                // a numeric mask takes digits, the sign and the decimal separator only
                if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.' && e.KeyChar != ',')
                    e.Handled = true;
            };
        }

        private bool showing;

        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)RepositoryProperties; } }

        protected TextBox TextBox { get { return (TextBox)Inner; } }

        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }

        private object EditValueOfText(string text)
        {
            decimal number;
            if (Properties.Mask.MaskType == MaskType.Numeric && decimal.TryParse(text, out number)) return number;
            return text;
        }

        protected override void ShowEditValue(object value)
        {
            showing = true;
            try { TextBox.Text = Convert.ToString(value); }
            finally { showing = false; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox.ReadOnly = Properties.ReadOnly;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }, new RepositoryItemMemoEdit())
        {
            Size = new Size(100, 96);
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)RepositoryProperties; } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox.WordWrap = Properties.WordWrap;
        }
    }

    /// <summary>A text box with buttons at its right.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }

        protected ButtonEdit(RepositoryItemButtonEdit properties) : base(new TextBox(), properties)
        {
            Controls.Add(buttonsPanel);
            properties.Buttons.CollectionChanged += (s, e) => CreateButtons();
        }

        /// <summary>
        /// TextEditStyle is never read, so the text stays editable under DisableTextEditor or
        /// HideTextEditor, unlike DevExpress.
        /// </summary>
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)RepositoryProperties; } }

        public event ButtonPressedEventHandler ButtonClick;

        private void CreateButtons()
        {
            buttonsPanel.Controls.Clear();
            foreach (EditorButton button in Properties.Buttons)
            {
                var pressed = button;
                // Only Combo gets an arrow; every other kind, such as Delete, Plus or Search,
                // shows the same "…" where DevExpress draws a glyph for each kind.
                var control = new Button { Text = button.Kind == ButtonPredefines.Combo ? "▾" : "…", Width = 20, Dock = DockStyle.Right, Margin = Padding.Empty };
                control.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(pressed));
                buttonsPanel.Controls.Add(control);
            }
        }
    }

    public class CheckEdit : BaseEdit
    {
        /// <summary>
        /// Properties.ReadOnly is not applied, so the user can still toggle the box, unlike a
        /// read-only DevExpress CheckEdit.
        /// </summary>
        public CheckEdit() : base(new CheckBox(), new RepositoryItem())
        {
            CheckBox.CheckedChanged += (s, e) => SetEditValue(CheckBox.Checked);
            EditValue = false;
        }

        private CheckBox CheckBox { get { return (CheckBox)Inner; } }

        public RepositoryItem Properties { get { return RepositoryProperties; } }

        public bool Checked { get { return CheckBox.Checked; } set { CheckBox.Checked = value; } }

        protected override void ShowEditValue(object value)
        {
            CheckBox.Checked = value is bool ? (bool)value : Convert.ToInt32(value ?? 0) != 0;
        }
    }

    public class DateEdit : BaseEdit
    {
        public DateEdit() : base(new DateTimePicker { Format = DateTimePickerFormat.Short }, new RepositoryItem())
        {
            Picker.ValueChanged += (s, e) => SetEditValue(Picker.Value);
        }

        private DateTimePicker Picker { get { return (DateTimePicker)Inner; } }

        public RepositoryItem Properties { get { return RepositoryProperties; } }

        public DateTime DateTime { get { return Picker.Value; } set { EditValue = value; } }

        /// <summary>
        /// A null or non-DateTime value leaves the picker on its previous date, whereas DevExpress
        /// shows an empty box for null.
        /// </summary>
        protected override void ShowEditValue(object value)
        {
            if (value is DateTime) Picker.Value = (DateTime)value;
        }
    }

    public class HyperLinkEdit : BaseEdit
    {
        /// <summary>
        /// A LinkLabel cannot be typed into and opens nothing when clicked. DevExpress edits the
        /// link as text and opens it on click.
        /// </summary>
        public HyperLinkEdit() : base(new LinkLabel { AutoEllipsis = true }, new RepositoryItemHyperLinkEdit())
        {
            Inner.TextChanged += (s, e) => SetEditValue(Inner.Text);
        }

        public RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)RepositoryProperties; } }

        public FlatStyle FlatStyle { get; set; }
    }

    public class PictureEdit : BaseEdit
    {
        private Image picture;

        public PictureEdit() : base(new PictureBox(), new RepositoryItemPictureEdit())
        {
        }

        private PictureBox PictureBox { get { return (PictureBox)Inner; } }

        public RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)RepositoryProperties; } }

        /// <summary>The picture: the one EditValue holds, or read from the image bytes it holds.</summary>
        public Image Image
        {
            get { return picture; }
            set { EditValue = value; }
        }

        protected override void ShowEditValue(object value)
        {
            var bytes = value as byte[];
            picture = bytes != null && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
            ShowCopy();
        }

        /// <summary>The box shows a copy: Mono's libgdiplus no longer rotates or flips a picture once it has been drawn.</summary>
        private void ShowCopy()
        {
            if (picture == null)
            {
                PictureBox.Image = null;
                return;
            }
            var stream = new MemoryStream();
            picture.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            PictureBox.Image = Image.FromStream(stream);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            // Squeeze maps to Zoom, which also enlarges small pictures, whereas DevExpress Squeeze
            // keeps a picture that fits at its own size. StretchHorizontal and StretchVertical
            // stretch both ways here.
            PictureBox.SizeMode = Properties.SizeMode == PictureSizeMode.Zoom || Properties.SizeMode == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom
                : Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
        }

        public override void Refresh()
        {
            ShowCopy();
            base.Refresh();
        }
    }

    /// <summary>A drop-down list of the rows of its View's data source: shows DisplayMember, EditValue is ValueMember.</summary>
    public class GridLookUpEdit : BaseEdit
    {
        /// <summary>
        /// A plain drop-down list of DisplayMember values stands in for the DevExpress grid popup;
        /// PopupWidth and BestFitMode are ignored.
        /// </summary>
        public GridLookUpEdit() : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, new RepositoryItemGridLookUpEdit())
        {
            ComboBox.SelectedIndexChanged += (s, e) => { if (ComboBox.SelectedIndex >= 0) SetEditValue(ComboBox.SelectedValue); };
        }

        private ComboBox ComboBox { get { return (ComboBox)Inner; } }

        public RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)RepositoryProperties; } }

        protected override void ShowEditValue(object value)
        {
            if (ComboBox.DataSource != null) ComboBox.SelectedValue = value ?? DBNull.Value;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var table = Properties.View == null ? null : Properties.View.DataSource as DataTable;
            if (table == null || Properties.DisplayMember == "" || Properties.ValueMember == "") return;
            if (ComboBox.DataSource != table) ComboBox.DataSource = table;
            ComboBox.DisplayMember = Properties.DisplayMember;
            ComboBox.ValueMember = Properties.ValueMember;
            ComboBox.SelectedIndex = -1;
        }
    }
}
