/*
 * Drives the table-structure editor CL_DBTableEdit through its buttons and grid against real
 * MariaDB tables, then reads INFORMATION_SCHEMA to see what reached the database. Open recreates a
 * three-column table and shows the editor in a form. AddField and Delete answer the modal dialogs
 * that Add and Delete open by polling from a WinForms timer; because the timer is created on the
 * UI thread, its ticks run inside the dialog's own message loop. Each test drops its table after
 * Ui.Run returns, and the last test reads the name of the table it created from the messages
 * shown.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvoTix;
using Xunit;
using Script = CL_Script.Helpers.CL_Script;

namespace Program.Tests
{
    /// <summary>The table-structure editor against MariaDB, on tables of its own (dbtableedit_*).</summary>
    public class DBTableEditTests
    {
        /// <summary>
        /// Drops and recreates the table so every run starts from the same three fields, then hosts
        /// the editor in a visible 800×400 form before loading the fields. DoEvents pumps pending
        /// messages once so the grid reflects the rows before the caller reads it.
        /// </summary>
        static CL_DBTableEdit Open(string table)
        {
            Db.Use();
            Db.Scalar("DROP TABLE IF EXISTS " + table);
            // Each column carries different attributes for the later checks: ID is an
            // auto-increment primary key, Name has the default 'x' and a comment, and Qty is NOT
            // NULL with neither a default nor a comment.
            Db.Scalar("CREATE TABLE " + table + " (ID int(11) NOT NULL AUTO_INCREMENT PRIMARY KEY, Name varchar(20) DEFAULT 'x' COMMENT 'имя', Qty int(11) NOT NULL)");
            Script.DefaultCollection("DialogYesNo", null);
            var edit = new CL_DBTableEdit { DBTableName = table, Dock = DockStyle.Fill };
            var host = new Form { Width = 800, Height = 400 };
            host.Controls.Add(edit);
            host.Show();
            edit.LoadDBTableFields(table);
            Application.DoEvents();
            return edit;
        }

        /// <summary>
        /// Returns one comma-joined string with "name type nullable comment" for each column, in
        /// ordinal order. An empty comment leaves a trailing space, as in "Qty int(11) NO ".
        /// </summary>
        static string Fields(string table)
        {
            return (string)Db.Scalar("SELECT GROUP_CONCAT(CONCAT(COLUMN_NAME, ' ', COLUMN_TYPE, ' ', IS_NULLABLE, ' ', COLUMN_COMMENT) ORDER BY ORDINAL_POSITION) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = '" + table + "'");
        }

        /// <summary>Add field: fills the field dialog and presses OK (or Cancel).</summary>
        static void AddField(CL_DBTableEdit edit, string name, string type, int length, string comment, bool ok = true)
        {
            // btAdd's PerformClick blocks while the field dialog is open, so the form is filled
            // from Tick. Each tick looks for a visible form that holds a CL_DBTableField and
            // returns early until that form appears.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                var field = Application.OpenForms.Cast<Form>().Where(f => f.Visible).SelectMany(f => f.Controls.OfType<CL_DBTableField>()).FirstOrDefault();
                if (field == null) return;
                field.tbFieldName.Text = name;
                field.cbTextType.Text = type;
                field.nudTextTypeLen.Value = length;
                field.tbTextComment.Text = comment;
                (ok ? field.btOK : field.btCancel).PerformClick();
            };
            timer.Start();
            // The finally block disposes the timer even if the click throws, so it cannot keep
            // firing into later dialogs.
            try { edit.btAdd.PerformClick(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Selects the grid row of that field and presses Delete, answering a question with the answer.</summary>
        static string Delete(CL_DBTableEdit edit, string field, DialogResult answer = DialogResult.Yes)
        {
            // Clearing the selection first means only the named field's row is selected when
            // Delete is pressed.
            var grid = edit.DBTableFieldsDataGrid;
            grid.GC.Grid.ClearSelection();
            grid.FindAndFocusGridRow("Field", field);
            grid.GV.SelectRow(grid.GV.FocusedRowHandle);
            // Collects the text of every message box the timer answers, one line each, so the
            // caller can check what was asked; it stays empty if no box appears.
            string seen = "";
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Iterates over a copy, because a form that closes after its DialogResult is set
                // can leave OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only forms with a private msgbox_text field count as message boxes; that
                    // field's value is the question shown.
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text == null || !form.Visible) continue;
                    seen += text.GetValue(form) + "\n";
                    // Setting DialogResult on the modal box closes it with that answer.
                    form.DialogResult = answer;
                }
            };
            timer.Start();
            try { edit.btDelete.PerformClick(); }
            finally { timer.Dispose(); }
            return seen;
        }

        [Fact]
        public void LoadsTheTableFieldsIntoTheGrid()
        {
            Ui.Run(() =>
            {
                var gv = Open("dbtableedit_load").DBTableFieldsDataGrid.GV;
                // Three rows, one for each column of the table Open created.
                Assert.Equal(3, gv.RowCount);
                // Row 0 is ID: Null is false, and Extra reads auto_increment.
                Assert.Equal(new object[] { "ID", "int(11)", false, "auto_increment" }, new[] { "Field", "Type", "Null", "Extra" }.Select(c => gv.GetRowCellValue(0, c)));
                Assert.Equal(new object[] { "Name", "varchar(20)", true, "x", "имя" }, new[] { "Field", "Type", "Null", "Default", "Comment" }.Select(c => gv.GetRowCellValue(1, c)));
            });
            Db.Scalar("DROP TABLE dbtableedit_load");
        }

        [Fact]
        public void AddsAFieldAndDeletesRows()
        {
            Ui.Run(() =>
            {
                var edit = Open("dbtableedit_rows");
                var gv = edit.DBTableFieldsDataGrid.GV;
                // Pressing Cancel adds nothing, so the grid still has three rows.
                AddField(edit, "Note", "varchar", 30, "заметка", ok: false);
                Assert.Equal(3, gv.RowCount);
                AddField(edit, "Note", "varchar", 30, "заметка");
                // The new field becomes row 3. Its type is built from the type and the length
                // ("varchar" and 30 give "varchar(30)"), and its Insert flag is set.
                Assert.Equal(new object[] { "Note", "varchar(30)", false, "заметка", true }, new[] { "Field", "Type", "Null", "Comment", "Insert" }.Select(c => gv.GetRowCellValue(3, c)));

                // a new row goes without a question; an existing one is asked about and marked Delete
                Assert.Equal("", Delete(edit, "Note"));
                Assert.Equal(3, gv.RowCount);
                Assert.Contains("Вы действительно хотите удалить поле \"Name\" (имя)?", Delete(edit, "Name"));
                // The existing field is marked with Delete instead of being removed, so the row
                // count stays at 3.
                Assert.Equal(true, gv.GetRowCellValue(1, "Delete"));
                Assert.Equal(3, gv.RowCount);
            });
            // The drop runs after Ui.Run, outside the UI work.
            Db.Scalar("DROP TABLE dbtableedit_rows");
        }

        [Fact]
        public void ApplyAddsDropsAndRenamesFieldsThenHides()
        {
            Ui.Run(() =>
            {
                var edit = Open("dbtableedit_apply");
                AddField(edit, "Note", "varchar", 30, "заметка");
                Delete(edit, "Qty");
                var gv = edit.DBTableFieldsDataGrid.GV;
                // Renames Name (row 1) to Title and changes ID's type (row 0) directly in the
                // grid, without the field dialog.
                gv.SetRowCellValue(1, gv.Columns["Field"], "Title");
                gv.SetRowCellValue(0, gv.Columns["Type"], "bigint(20)");
                edit.btApply.PerformClick();
                Assert.False(edit.Visible);
            });
            // The results are read and the table is dropped before any assertion runs, so a
            // failing assertion still leaves no table behind.
            string fields = Fields("dbtableedit_apply");
            // a renamed or changed field keeps its default, auto_increment and comment
            string kept = (string)Db.Scalar("SELECT GROUP_CONCAT(CONCAT(COLUMN_NAME, ' ', IFNULL(COLUMN_DEFAULT, ''), ' ', EXTRA) ORDER BY ORDINAL_POSITION) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'dbtableedit_apply'");
            Db.Scalar("DROP TABLE dbtableedit_apply");
            // Qty is gone and Note comes last. Title keeps Name's varchar(20), its nullability and
            // its comment, while ID becomes bigint(20).
            Assert.Equal("ID bigint(20) NO ,Title varchar(20) YES имя,Note varchar(30) NO ", fields);
            // Each column contributes "name default extra", with NULL defaults shown as empty. ID
            // keeps auto_increment, and Title keeps its default, which COLUMN_DEFAULT reports with
            // quotes. StartsWith leaves Note's part unchecked.
            Assert.StartsWith("ID  auto_increment,Title 'x' ,", kept);
        }

        [Fact]
        public void ApplyWithoutATableNameCreatesANewTable()
        {
            string messages = "";
            Ui.Run(() =>
            {
                Db.Use();
                Script.DefaultCollection("DialogYesNo", null);
                // The editor has no DBTableName set, so the fields load for whatever that property
                // holds by default.
                var edit = new CL_DBTableEdit();
                edit.LoadDBTableFields(edit.DBTableName);
                // WhenShown runs the checks while ShowDialogControl shows the editor, and the test
                // requires it to return true.
                Assert.True(Ui.WhenShown<XtraForm>(dialog =>
                {
                    // With no row selected, Delete only shows a message. Spaces, colons and
                    // newlines are trimmed before the comparison.
                    Assert.Equal("Select row for begin operation", Ui.Messages(() => edit.btDelete.PerformClick()).Trim(' ', ':', '\n'));
                    AddField(edit, "Title", "varchar", 40, "");
                    // An int given length 0 ends up as int(11) in the created table, as the final
                    // assertion shows.
                    AddField(edit, "Amount", "int", 0, "сумма");
                    messages = Ui.Messages(() => edit.btApply.PerformClick());
                }, () => Script.ShowDialogControl(edit, "CL_DBTableEdit")));
            });
            // The name is NoName followed by optional digits, taken from the creation message. An
            // empty group means no such message was shown, which the next assertion rejects.
            string table = Regex.Match(messages, "Таблица \"(NoName\\d*)\" создана").Groups[1].Value;
            Assert.NotEqual("", table);
            string fields = Fields(table);
            Db.Scalar("DROP TABLE " + table);
            // ID int(11) comes first, although only Title and Amount were added.
            Assert.Equal("ID int(11) NO ,Title varchar(40) NO ,Amount int(11) NO ", fields);
        }
    }
}
