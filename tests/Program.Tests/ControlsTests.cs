/*
 * Builds shared controls in code inside Ui.Run and checks how they behave. It covers InputDialog,
 * whose editors are placed and read back by row and column, the memo check list, the update
 * notice, AutoHeightHelper on grid headers, and the tree list's context menu. Private members are
 * reached through Field. User input goes through Raise, which calls Control's protected On…
 * methods by reflection. Modal dialogs run through Ui.Modal: its steps act while the dialog is
 * open, and the test compares the DialogResult it returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using ValvoTix;
using Xunit;

namespace Program.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// The field is looked up on the runtime type, public or not. The cast fails if the field
        /// holds another type than T.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Raises a control's protected On… method, as Windows Forms does when the user acts.</summary>
        static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control itself, but MethodInfo.Invoke still dispatches to
            // any override in the control's class.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        static DataTable Clients()
        {
            // The lookup test relies on these two rows: EditValue 2 must show "Петров".
            var table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "Іванов");
            table.Rows.Add(2, "Петров");
            return table;
        }

        [Fact]
        public void InputDialogRowsGiveTheirValuesBack()
        {
            Ui.Run(() =>
            {
                var dialog = new InputDialog("Клиент", "");
                dialog.AddLabel("Имя", 0, 0);
                dialog.AddTextEdit("Name", "Іванов", 0, 1);
                // The text "42" comes back from EditValue as the decimal 42m.
                dialog.AddNumericEdit("Age", 1, 1).Text = "42";
                dialog.AddMemoEdit("Notes", 2, 1, 3).Text = "notes";
                dialog.AddDateEdit(new DateTime(2026, 12, 1), "Date", 3, 1);
                dialog.AddCheckEdit("VIP", true, 4, 1);
                dialog.AddRadioButton("Cash", true, 5, 1);
                dialog.AddGridLookUpEdit(Clients(), "Name", "ID", 6, 1);
                dialog.AddGrid(Clients(), 7, 1, 2);
                dialog.AddHyperLink("site", "http://127.0.0.1/", 8, 1);
                dialog.Show();
                // EditValue is set after Show, and the editor then displays the Name of the row
                // whose ID is 2.
                dialog.GetGridLookUpEdit(6, 1).EditValue = 2;

                Assert.Equal("Имя", dialog.GetLabel(0, 0).Text);
                Assert.True(dialog.GetLabel(0, 0).Width >= dialog.GetLabel(0, 0).PreferredWidth, "the caption shows at its text's width");
                Assert.Equal("Іванов", dialog.GetTextEdit(0, 1).EditValue);
                Assert.Equal(42m, dialog.GetNumericEdit(1, 1).EditValue);
                Assert.Equal("notes", dialog.GetMemoEdit(2, 1).Text);
                Assert.Equal(new DateTime(2026, 12, 1), dialog.GetDateEdit(3, 1).EditValue);
                Assert.True(dialog.GetCheckEdit(4, 1).Checked);
                Assert.True(dialog.GetRadioButton(5, 1).Checked);
                Assert.Equal("Петров", dialog.GetGridLookUpEdit(6, 1).Text);
                Assert.Equal(2, ((DataTable)dialog.GetGrid(7, 1).DataSource).Rows.Count);
                Assert.Equal("site", dialog.GetHyperLink(8, 1).EditValue);

                // a memo and a grid span the rows asked for
                dialog = new InputDialog("Клиент", "");
                // The last argument of AddMemoEdit and AddGrid is the row span, which GetRowSpan
                // reads back as 2 and 3.
                var memo = dialog.AddMemoEdit("Notes", 0, 1, 2);
                var grid = dialog.AddGrid(Clients(), 2, 1, 3);
                Assert.Equal(new[] { 2, 3 }, new Control[] { memo, grid }.Select(dialog.LayoutPanel1.GetRowSpan));
            });
        }

        [Fact]
        public void InputDialogOkNeedsTheRequiredFieldAndCancelCloses()
        {
            Ui.Run(() =>
            {
                var dialog = new InputDialog("Клиент", "");
                var name = dialog.AddTextEdit("Name", "", 0, 1);
                // AddValidation marks the editor at row 0, column 1 as required.
                dialog.AddValidation(0, 1);
                Assert.Equal(DialogResult.OK, Ui.Modal(dialog,
                    () => dialog.OKBtn.PerformClick(),     // the required field is empty: the dialog stays
                    () => { Assert.True(dialog.Visible); name.Text = "Іванов"; dialog.OKBtn.PerformClick(); }));

                dialog = new InputDialog("Клиент", "");
                Assert.Equal(DialogResult.Cancel, Ui.Modal(dialog, () => dialog.CancelBtn.PerformClick()));

                // the dialog of a given size checks its required field too; a field no longer required lets OK close
                dialog = new InputDialog("Клиент", 300, 200);
                dialog.AddTextEdit("Name", "", 0, 1);
                dialog.AddValidation(0, 1);
                bool removed = false;
                // The third step sets Cancel so the dialog still closes if the step before left it
                // open. In that case the assertion on OK fails instead of the test hanging.
                Assert.Equal(DialogResult.OK, Ui.Modal(dialog,
                    () => dialog.OKBtn.PerformClick(),
                    () => { removed = dialog.Visible; dialog.RemoveValidation(0, 1); dialog.OKBtn.PerformClick(); },
                    () => dialog.DialogResult = DialogResult.Cancel));
                Assert.True(removed);
            });
        }

        [Fact]
        public void MemoCheckListEnterAddsAnItem()
        {
            Ui.Run(() =>
            {
                var list = new CL_MemoCheckList(0);
                var form = new Form();
                form.Controls.Add(list);
                form.Show();
                // Enter after "wash " appends the item mark, giving "wash ▫ ". Enter after "dry"
                // starts a new line that begins " ▫ ".
                list.MemoCheckListEdit.Text = "wash ";
                Raise(list.MemoCheckListEdit.Controls[0], "OnKeyUp", new KeyEventArgs(Keys.Enter));
                Assert.Equal("wash ▫ ", list.MemoCheckListEdit.Text);
                list.MemoCheckListEdit.Text += "dry";
                Raise(list.MemoCheckListEdit.Controls[0], "OnKeyUp", new KeyEventArgs(Keys.Enter));
                Assert.Equal("wash ▫ dry" + StringHelper.NewLine + " ▫ ", list.MemoCheckListEdit.Text);
            });
        }

        [Fact]
        public void UpdateNoticeShowsTheVersionsAndAnswers()
        {
            Ui.Run(() =>
            {
                var notice = new CheckForUpdateForm();
                // The message and the link are both built from SoftwareVersion and UpdateVersion.
                // The link is ApplicationPath + "/Files/update/" + software version + "_" + update
                // version + ".zip".
                Assert.Equal("当前系统(" + SysConfig.SoftwareVersion + ")的新版本已经可以升级(" + SysConfig.UpdateVersion + ")，请点击本窗口右下角升级按钮进行升级", Field<Label>(notice, "lblVersionInfo").Text);
                Assert.Equal(SysConfig.ApplicationPath + "/Files/update/" + SysConfig.SoftwareVersion + "_" + SysConfig.UpdateVersion + ".zip", Field<HyperLinkEdit>(notice, "linkDownloadFile").Text);
                // A non-empty UpdateVersion makes the two text checks above meaningful.
                Assert.NotEqual("", SysConfig.UpdateVersion);

                // The auto-update button closes with OK and sets NeedAutoUpdate. Cancel closes
                // with Cancel and leaves it false.
                Assert.Equal(DialogResult.OK, Ui.Modal(notice, () => Field<SimpleButton>(notice, "btnAutoUpdate").PerformClick()));
                Assert.True(notice.NeedAutoUpdate);

                notice = new CheckForUpdateForm();
                Assert.Equal(DialogResult.Cancel, Ui.Modal(notice, () => Field<Button>(notice, "btnCancel").PerformClick()));
                Assert.False(notice.NeedAutoUpdate);
            });
        }

        [Fact]
        public void ColumnHeadersGrowWithTheirCaptions()
        {
            Ui.Run(() =>
            {
                var table = new DataTable();
                table.Columns.Add("Short");
                table.Columns.Add("A rather long caption that has to wrap onto several lines");
                var grid = new GridControl { Dock = DockStyle.Fill, DataSource = table };
                var form = new Form { ClientSize = new Size(600, 300) };
                form.Controls.Add(grid);
                form.Show();
                var view = grid.MainView;
                view.Columns[1].Width = 200;

                // The helper is attached while the long column is 200 wide. Narrowing it to 60
                // wraps the caption onto more lines, so the header row grows, and the inner grid's
                // ColumnHeadersHeight follows.
                var helper = new AutoHeightHelper(view);
                int wide = view.ColumnPanelRowHeight;
                view.Columns[1].Width = 60;
                int narrow = view.ColumnPanelRowHeight;
                Assert.True(narrow > wide, narrow + " > " + wide);
                Assert.Equal(narrow, grid.Grid.ColumnHeadersHeight);

                // Once auto height is off, widening the column to 300 leaves the header height
                // where it was.
                helper.DisableColumnPanelAutoHeight();
                view.Columns[1].Width = 300;
                Assert.Equal(narrow, view.ColumnPanelRowHeight);
            });
        }

        [Fact]
        public void TreeListMenuExpandsAndCollapsesTheNodes()
        {
            Ui.Run(() =>
            {
                // The tree is A with children A1 (A11) and A2 (A21), plus B with child B1. Every
                // node has children, so each can expand.
                var control = new CL_TreeListControl();
                var a = new TreeListNode("A");
                var a1 = new TreeListNode("A1");
                a1.Nodes.Add(new TreeListNode("A11"));
                a.Nodes.Add(a1);
                var a2 = new TreeListNode("A2");
                a2.Nodes.Add(new TreeListNode("A21"));
                a.Nodes.Add(a2);
                var b = new TreeListNode("B");
                b.Nodes.Add(new TreeListNode("B1"));
                control.TreeList.Nodes.AddRange(new TreeNode[] { a, b });
                var form = new Form();
                form.Controls.Add(control);
                form.Show();

                Field<ToolStripMenuItem>(control, "ExpandAllToolStripMenuItem").PerformClick();
                Assert.True(a.Expanded && a1.Expanded && b.Expanded);
                Field<ToolStripMenuItem>(control, "CollapseAllToolStripMenuItem").PerformClick();
                Assert.False(a.Expanded || b.Expanded);

                Field<ToolStripMenuItem>(control, "ExpandAllToolStripMenuItem").PerformClick();
                control.TreeList.FocusedNode = a1;
                // Collapse-others keeps the path to the focused A1 open, so A and A1 stay expanded
                // while A2 and B collapse.
                Field<ToolStripMenuItem>(control, "CollapseOtherNodesToolStripMenuItem").PerformClick();
                Assert.True(a.Expanded && a1.Expanded);
                Assert.False(b.Expanded || a2.Expanded);

                // a click on a collapsed node expands that node, not the one focused before
                Field<ToolStripMenuItem>(control, "CollapseAllToolStripMenuItem").PerformClick();
                control.TreeList.FocusedNode = a;
                // The click lands 2 pixels inside B's bounds and is raised as MouseDown then
                // MouseClick, as in a real click.
                var click = new MouseEventArgs(MouseButtons.Left, 1, b.Bounds.X + 2, b.Bounds.Y + 2, 0);
                Raise(control.TreeList, "OnMouseDown", click);
                Raise(control.TreeList, "OnMouseClick", click);
                Assert.True(b.Expanded);
                Assert.False(a.Expanded);
            });
        }
    }
}
