using System;
using System.Windows.Forms;

namespace ValvoTix
{
    // Добавляемое поле таблицы: имя, тип, длина, комментарий, автоувеличение; OK/Отмена закрывают его диалог
    public class CL_DBTableField : UserControl
    {
        public TextBox tbFieldName = new TextBox();
        public ComboBox cbTextType = new ComboBox();
        public NumericUpDown nudTextTypeLen = new NumericUpDown { Maximum = 65535 };
        public TextBox tbTextComment = new TextBox();
        public CheckBox chAutoIncrement = new CheckBox { Text = "Автоувеличение (auto_increment)", AutoSize = true };
        /// <summary>
        /// Clicking OK or Отмена sets the host form's DialogResult, which closes it when the form
        /// is shown as a dialog.
        /// </summary>
        public Button btOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        public Button btCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };

        public String FieldName { get { return tbFieldName.Text; } }
        public String TextType { get { return cbTextType.Text; } }
        /// <summary>
        /// Only whole numbers from 0 to 65535 can be entered, so the cast to Int32 never overflows.
        /// </summary>
        public Int32 TextTypeLen { get { return (Int32)nudTextTypeLen.Value; } }
        public String TextComment { get { return tbTextComment.Text; } }
        public bool AutoIncrement { get { return chAutoIncrement.Checked; } }

        public CL_DBTableField()
        {
            cbTextType.Items.AddRange(new Object[] { "int", "bigint", "tinyint", "decimal", "double", "varchar", "char", "text", "date", "datetime" });
            // Defaults to varchar(50). The combo also accepts typed text, so TextType may be a
            // value that is not in the list.
            cbTextType.Text = "varchar";
            nudTextTypeLen.Value = 50;
            TableLayoutPanel P = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            // The last caption is empty because the checkbox shows its own text.
            String[] Captions = { "Имя поля", "Тип", "Длина", "Комментарий", "" };
            Control[] Editors = { tbFieldName, cbTextType, nudTextTypeLen, tbTextComment, chAutoIncrement };
            for (int I = 0; I < Editors.Length; I++)
            {
                P.Controls.Add(new Label { Text = Captions[I], AutoSize = true, Anchor = AnchorStyles.Left }, 0, I);
                Editors[I].Dock = DockStyle.Fill;
                P.Controls.Add(Editors[I], 1, I);
            }
            FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // With right-to-left flow, the first control added (Отмена) ends up rightmost and OK
            // sits to its left.
            Buttons.Controls.AddRange(new Control[] { btCancel, btOK });
            // The button row goes at index 5, just below the five editor rows.
            P.Controls.Add(Buttons, 0, Editors.Length);
            P.SetColumnSpan(Buttons, 2);
            Controls.Add(P);
            Size = new System.Drawing.Size(380, 220);
        }
    }
}
