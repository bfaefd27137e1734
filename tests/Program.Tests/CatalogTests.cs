/*
 * Exercises the SysFormBase catalog form and its CL_DataGrid against the Db database. Each form is
 * opened inside Ui.Run as an MDI child of a plain container, and the tests use navigator buttons,
 * key presses and mouse events to reach the grid's own handlers. Grid contents are checked against
 * COUNT queries on the same table, so rows inserted by SQL need a navigator Refresh before the
 * grid shows them. Tests remove their 'grid-test', 'catalog-test' and 'comments-test' rows before
 * or after running. The layout test swaps FormMain's static LayoutPath and Grant and restores them
 * in finally.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvoTix;
using Xunit;

namespace Program.Tests
{
    /// <summary>The catalog form on the Clients table, with its main data grid and its record tabs.</summary>
    public class CatalogTests
    {
        static SysFormBase OpenClients(bool search = false)
        {
            return OpenCatalog("Clients", search);
        }

        static SysFormBase OpenCatalog(string table, bool search = false)
        {
            Db.Use();
            // The container exists only to act as MdiParent, which the later IsMdiChild assertion
            // relies on.
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 800 };
            main.Show();
            // The key field name follows the pattern table + "ID", so Clients uses ClientsID and
            // GridOrder uses GridOrderID. Tables used here must have that column.
            var form = new SysFormBase(table, 0, table, "", "", false, search, true, false, false)
            {
                FormName = table, BaseMainFormName = table, BaseMainSQLTable = table, BaseMainKeyFieldName = table + "ID",
                HasCommentsList = true, HasImagesList = true, HasFilesList = true, HasHistoryList = true, MdiParent = main,
            };
            form.Show();
            // DoEvents runs the window messages queued by Show before the caller reads the grid.
            Application.DoEvents();
            return form;
        }

        static void Navigator(CL_DataGrid grid, NavigatorButtonType type)
        {
            // Clicking the embedded navigator button runs the same append, save, cancel or refresh
            // code as a mouse click. First picks the first button of that type and throws if there
            // is none.
            grid.GC.EmbeddedNavigator.DoClick(grid.GC.EmbeddedNavigator.Buttons.First(b => b.ButtonType == type));
        }

        static int Focus(CL_DataGrid grid, string name)
        {
            // The focused handle is returned so callers can pass it straight to SetRowCellValue or
            // compare it.
            grid.FindAndFocusGridRow("Name", name);
            return grid.GV.FocusedRowHandle;
        }

        /// <summary>Presses and releases Delete on the grid's row of that name.</summary>
        static void PressDelete(CL_DataGrid grid, string name)
        {
            Focus(grid, name);
            // OnKeyDown and OnKeyUp are protected on Control, so they are invoked by reflection on
            // the inner grid. Together they make one full key press.
            foreach (var method in new[] { "OnKeyDown", "OnKeyUp" })
                typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.GC.Grid, new object[] { new KeyEventArgs(Keys.Delete) });
        }

        [Fact]
        public void DataGridAddsEditsAndDeletesRows()
        {
            // Rows left by an earlier failed run are removed first so that the counts below start
            // from a known state.
            Db.Scalar("DELETE FROM Clients WHERE Name LIKE 'grid-test%'");
            Ui.Run(() =>
            {
                var grid = OpenClients().MainDataGrid;
                // COUNT(*) comes back as a long, which is why the other checks compare with 1L.
                // RowCount is an int, hence the conversion.
                Assert.Equal(Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Clients")), grid.GV.RowCount);

                Navigator(grid, NavigatorButtonType.Append);
                int row = grid.GV.FocusedRowHandle;
                Assert.True(grid.GV.IsNewItemRow(row));
                // A new row's ClientsCode starts with today's date as yyyyMMdd, so a row appended
                // on 5 March 2026 starts with "20260305".
                Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd"), grid.GV.GetRowCellValue(row, "ClientsCode").ToString());
                Assert.Equal(false, grid.GV.GetRowCellValue(row, "IsSys"));
                grid.GV.SetRowCellValue(row, grid.GV.Columns["Name"], "grid-test");
                Assert.Contains("저장되었습니다.", Ui.Messages(() => Navigator(grid, NavigatorButtonType.EndEdit)));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Clients WHERE Name = 'grid-test' AND IsSys = 0"));

                grid.GV.SetRowCellValue(Focus(grid, "grid-test"), grid.GV.Columns["Name"], "grid-test-edited");
                Ui.Messages(() => Navigator(grid, NavigatorButtonType.EndEdit));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Clients WHERE Name = 'grid-test-edited'"));

                // one Delete key press removes the focused row only; without the right to delete it removes nothing
                Db.Scalar("INSERT INTO Clients (Name) VALUES ('grid-test-next')");
                Navigator(grid, NavigatorButtonType.Refresh);
                PressDelete(grid, "grid-test-edited");
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Clients WHERE Name = 'grid-test-edited'"));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Clients WHERE Name = 'grid-test-next'"));
                // With DataCanDelete off, the same key press leaves the row focused in the grid
                // and present in the table.
                grid.DataCanDelete = false;
                PressDelete(grid, "grid-test-next");
                Assert.Equal("grid-test-next", grid.GV.GetFocusedRowCellValue("Name"));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Clients WHERE Name = 'grid-test-next'"));

                // with the right to update but not to insert, an edit is still saved
                grid.LoadGridEditData("Clients", "Clients", "Clients", false, true, false, "", "");
                grid.GV.SetRowCellValue(Focus(grid, "grid-test-next"), grid.GV.Columns["Name"], "grid-test-updated");
                Assert.Contains("저장되었습니다.", Ui.Messages(() => Navigator(grid, NavigatorButtonType.EndEdit)));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Clients WHERE Name = 'grid-test-updated'"));
                // Cleanup runs inside the UI block, so a failed assertion skips it. The DELETE at
                // the start of the test covers that case.
                Db.Scalar("DELETE FROM Clients WHERE Name LIKE 'grid-test%'");
            });
        }

        [Fact]
        public void DataGridGivesNewRowsTheirPlaceInTheOrderColumn()
        {
            // GridOrder has the ID, Code and Name columns a catalog table uses, plus an "Ordered"
            // column. 'first' starts at position 0.
            Db.Scalar("DROP TABLE IF EXISTS GridOrder; CREATE TABLE GridOrder (GridOrderID int NOT NULL AUTO_INCREMENT PRIMARY KEY, GridOrderCode varchar(20), Name varchar(20), GridOrderOrdered int)");
            Db.Scalar("INSERT INTO GridOrder (Name, GridOrderOrdered) VALUES ('first', 0)");
            try
            {
                Ui.Run(() =>
                {
                    var grid = OpenCatalog("GridOrder").MainDataGrid;
                    // Both rows are appended before a single save, so the order numbers must be
                    // handed out one after another: second gets 1 and third gets 2.
                    foreach (var name in new[] { "second", "third" })
                    {
                        Navigator(grid, NavigatorButtonType.Append);
                        grid.GV.SetRowCellValue(grid.GV.FocusedRowHandle, grid.GV.Columns["Name"], name);
                    }
                    Assert.Contains("저장되었습니다.", Ui.Messages(() => Navigator(grid, NavigatorButtonType.EndEdit)));
                    // Handle 2 is the third row. IFNULL writes '-' for a missing order, so a row
                    // that got none would read, for example, "second=-".
                    Assert.Equal(2, grid.GV.GetRowCellValue(2, "GridOrderOrdered"));
                    Assert.Equal("first=0,second=1,third=2", Db.Scalar("SELECT GROUP_CONCAT(Name, '=', IFNULL(GridOrderOrdered, '-') ORDER BY GridOrderID) FROM GridOrder"));
                });
            }
            finally
            {
                // The table is dropped in finally so a failed assertion does not leave it behind.
                Db.Scalar("DROP TABLE GridOrder");
            }
        }

        [Fact]
        public void DataGridKeepsARowWithoutItsRequiredColumnAndCancelsIt()
        {
            Ui.Run(() =>
            {
                var grid = OpenClients().MainDataGrid;
                int rows = grid.GV.RowCount;
                Navigator(grid, NavigatorButtonType.Append);
                // Saving an appended row with an empty required column keeps it as the new-item
                // row instead of dropping it.
                Assert.Contains("필수 입력 항목이 비어 있습니다.", Ui.Messages(() => Navigator(grid, NavigatorButtonType.EndEdit)));
                Assert.True(grid.GV.IsNewItemRow(grid.GV.FocusedRowHandle));
                Navigator(grid, NavigatorButtonType.CancelEdit);
                Assert.Equal(rows, grid.GV.RowCount);
                // After the cancel, both the grid and the table are back at the starting count, so
                // the empty row was never written.
                Assert.Equal(Convert.ToInt64(rows), Db.Scalar("SELECT COUNT(*) FROM Clients"));

                // refresh shows what others saved; select all selects every row
                Db.Scalar("INSERT INTO Clients (Name) VALUES ('grid-test-other')");
                Navigator(grid, NavigatorButtonType.Refresh);
                Assert.Equal(rows + 1, grid.GV.RowCount);
                grid.SelectAllRows();
                Assert.Equal(rows + 1, grid.SelectedDataRowsCount);

                // copy column puts the focused column's values on the clipboard; the indicator fits the row count
                // (a click on the Name cell, then a right click on the first row's cell)
                grid.GC.Grid.CurrentCell = grid.GC.Grid.Rows[Focus(grid, "grid-test-other")].Cells["Name"];
                // The right click lands 2 pixels inside the ClientsCode cell of row 0, so it moves
                // focus to that row.
                var cell = grid.GC.Grid.GetCellDisplayRectangle(grid.GC.Grid.Columns["ClientsCode"].Index, 0, false);
                var rightClick = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0);
                foreach (var method in new[] { "OnMouseClick", "OnMouseUp" })
                    typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.GC.Grid, new object[] { rightClick });
                Assert.Equal(0, grid.GV.FocusedRowHandle);
                // The first context-menu item is used for the copy. Closing the menu afterwards
                // keeps it from staying open over later steps.
                grid.contextMenuStrip1.Items[0].PerformClick();
                grid.contextMenuStrip1.Close();
                Assert.Contains("grid-test-other", Clipboard.GetText());
                Assert.Equal(50, grid.GV.IndicatorWidth);
                Db.Scalar("DELETE FROM Clients WHERE Name = 'grid-test-other'");
            });
        }

        [Fact]
        public void DataGridLayoutIsSavedOnCloseAndRestoredOnOpen()
        {
            // A unique temporary folder per run keeps a layout file from an earlier run from being
            // restored.
            FormMain.LayoutPath = Path.Combine(Path.GetTempPath(), "layout-test-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            // The grant is set before the form opens, with IsCanEdit "1" on the first Clients row.
            // Finally sets it back to null for other tests.
            FormMain.Grant = new Grant { PK = "7" };
            FormMain.Grant.UserGrant["Clients"].Rows[0]["IsCanEdit"] = "1";
            try
            {
                Ui.Run(() =>
                {
                    var form = OpenClients();
                    form.MainDataGrid.GV.Columns["Name"].Width = 222;
                    // Closing writes the layout file, and a second form opened on the same table
                    // reads it back with the width of 222.
                    form.Close();
                    Assert.NotEmpty(Directory.GetFiles(FormMain.LayoutPath));
                    Assert.Equal(222, OpenClients().MainDataGrid.GV.Columns["Name"].Width);
                });
            }
            finally
            {
                FormMain.Grant = null;
                Directory.Delete(FormMain.LayoutPath, true);
            }
        }

        [Fact]
        public void CatalogShowsTheFocusedRecordsCommentsAndOpensItsSearchCard()
        {
            Db.Scalar("DELETE FROM Comments WHERE TableName = 'Clients'; DELETE FROM Clients WHERE Name LIKE 'catalog-test%'");
            Db.Scalar("INSERT INTO Clients (Name) VALUES ('catalog-test first'), ('catalog-test')");
            // MAX(ClientsID) is the later insert, 'catalog-test', so the comment belongs to that
            // row and not to 'catalog-test first'.
            string id = Db.Scalar("SELECT MAX(ClientsID) FROM Clients").ToString();
            Db.Scalar("INSERT INTO Comments (TableName, ItemID, LocalizationString) VALUES ('Clients', '" + id + "', 'catalog-test comment')");
            Ui.Run(() =>
            {
                var form = OpenClients();
                Assert.True(form.IsMdiChild);
                // a press on the row's indicator focuses the row: its comments show
                var view = form.MainDataGrid.GV;
                // Single throws unless exactly one grid row has that name.
                int row = Enumerable.Range(0, view.RowCount).Single(i => "catalog-test".Equals(view.GetRowCellValue(i, "Name")));
                // The row must not be focused yet, otherwise the mouse press below would prove
                // nothing.
                Assert.NotEqual(row, view.FocusedRowHandle);
                var bounds = form.MainDataGrid.GC.Grid.GetRowDisplayRectangle(row, false);
                // The press lands 5 pixels inside the row's display rectangle.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                               .Invoke(form.MainDataGrid.GC.Grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 5, bounds.Y + 5, 0) });
                Assert.Equal(row, view.FocusedRowHandle);
                Assert.Equal("catalog-test comment", form.CommentsList.CL_CommentsGC.GV.GetRowCellValue(0, "LocalizationString"));

                // a comment edited and saved in its tab is saved; the catalog's grid keeps its rows
                var comments = form.CommentsList.CL_CommentsGC;
                // The inner grid is given the tab page of its list before saving.
                comments.ParentTabPage = form.CommentsList.ParentTabPage;
                comments.GV.FocusedRowHandle = 0;
                comments.GV.SetRowCellValue(0, comments.GV.Columns["LocalizationString"], "catalog-test edited");
                Assert.Contains("저장되었습니다.", Ui.Messages(() => Navigator(comments, NavigatorButtonType.EndEdit)));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Comments WHERE LocalizationString = 'catalog-test edited'"));
                // After the comment is saved, the catalog grid still holds every Clients row and
                // keeps its focused record.
                Assert.Equal(Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Clients")), view.RowCount);
                Assert.Equal("catalog-test", view.GetFocusedRowCellValue("Name"));

                // tabControlCard is private, so it is read by reflection. Selecting the images tab
                // gives ImagesList the focused record's ID.
                var tabs = (DevExpress.XtraTab.XtraTabControl)typeof(SysFormBase).GetField("tabControlCard", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                tabs.SelectedTabPage = tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().First(p => p.Name == "tabPageImages");
                Assert.Equal(id, form.ImagesList.ItemID);

                // the search card opens on the catalog's table with its rows; closing closes it
                var card = new SysFormBase("Clients", 0, "Clients", "", "", false, true, true, false, false).sc_card;
                Assert.Equal("Clients - Полнотекстовый поиск", card.Text);
                Assert.Equal(Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Clients")), card.MainDataGrid.GV.RowCount);
                card.Close();
                Assert.False(card.Visible);
            });
            Db.Scalar("DELETE FROM Comments WHERE TableName = 'Clients'");
            Db.Scalar("DELETE FROM Clients WHERE Name LIKE 'catalog-test%'");
        }

        [Fact]
        public void CommentsAreAddedAndDeletedThroughTheirDialogs()
        {
            Db.Scalar("DELETE FROM Comments WHERE TableName = 'Clients'");
            Db.Scalar("INSERT INTO Clients (Name) VALUES ('comments-test')");
            // The ID of 'comments-test' is taken as the highest ClientsID, so this must run
            // straight after the insert above.
            string id = Db.Scalar("SELECT MAX(ClientsID) FROM Clients").ToString();
            Ui.Run(() =>
            {
                var form = OpenClients();
                Focus(form.MainDataGrid, "comments-test");
                var comments = form.CommentsList;

                // WhenShown answers the dialog and reports whether it appeared. After a cancel,
                // AddNewComment returns false.
                Assert.True(Ui.WhenShown<NewRecordDetailForm>(d => d.CancelBtn.PerformClick(), () => Assert.False(comments.AddNewComment())));
                // GetTextEdit(0, 1) is the editor in row 0, column 1 of the dialog.
                Assert.True(Ui.WhenShown<NewRecordDetailForm>(d => { d.GetTextEdit(0, 1).Text = "a comment"; d.OKBtn.PerformClick(); }, () => Assert.True(comments.AddNewComment())));
                Assert.Equal("a comment", comments.CL_CommentsGC.GV.GetRowCellValue(0, "LocalizationString"));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Comments WHERE TableName = 'Clients' AND ItemID = '" + id + "' AND LocalizationString = 'a comment'"));

                // Confirming the delete dialog empties both the comments grid and the Comments
                // rows for Clients.
                Assert.True(Ui.WhenShown<DelRecordDetailForm>(d => d.OKBtn.PerformClick(), () => Assert.True(comments.DeleteComment())));
                Assert.Equal(0, comments.CL_CommentsGC.GV.RowCount);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Comments WHERE TableName = 'Clients'"));
            });
            Db.Scalar("DELETE FROM Clients WHERE Name = 'comments-test'");
        }

        [Fact]
        public void FilesAddOpensTheFileManagerAndClearFilterShowsAllTheRows()
        {
            Ui.Run(() =>
            {
                // The list is fed a hand-built two-row table instead of database rows.
                var files = new CL_FilesList("Clients") { Dock = DockStyle.Fill };
                var form = new Form();
                form.Controls.Add(files);
                form.Show();
                var shown = new DataTable();
                shown.Columns.Add("FileName");
                shown.Rows.Add("a.txt");
                shown.Rows.Add("b.txt");
                files.CL_FilesGC.GC.DataSource = shown;
                // The find panel text "b." filters the grid down to b.txt only.
                files.CL_FilesGC.GC.FindPanel.Text = "b.";
                Assert.Equal(1, files.CL_FilesGC.GV.RowCount);
                Assert.True(Ui.WhenShown<clFileSystem_FSManager>(d => d.CloseBtn.PerformClick(), () => files.AddBtn.PerformClick()));
                ((SimpleButton)typeof(CL_FilesList).GetField("ClearFilterBtn", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(files)).PerformClick();
                Assert.Same(shown, files.CL_FilesGC.GC.DataSource);
                Assert.Equal(2, files.CL_FilesGC.GV.RowCount);
            });
        }
    }
}
