/*
 * Tests the SysFormCRM scheduler form on MariaDB. One test opens the seeded crm_schedule form from
 * the main window's tree. The others build a crm_test form by copying crm_schedule's form_list row
 * with changed settings and filling a crm_test table. Prepare runs before each test's Ui.Run, Open
 * opens the form through Sys_Methods.Open_CRM, and Dispose, which xUnit calls after each test,
 * drops the table and deletes the crm_test rows from the settings tables and from grid 9101.
 * Appointments are read from the scheduler's List. Exports go through Save, which answers the file
 * dialog from a timer, and NPOI reads the files back.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraScheduler;
using NPOI.SS.UserModel;
using ValvoTix;
using Xunit;
using static Program.Tests.MainWindow;

namespace Program.Tests
{
    /// <summary>The CRM scheduler form: the seeded crm_schedule form from the tree, and a crm_test form (its table and form_list row copied from crm_schedule's) against MariaDB.</summary>
    public class CrmTests : IDisposable
    {
        /// <summary>
        /// Rows are tagged with this database name. The appointment tagged 'other' in one test
        /// shows that rows under another name are left out.
        /// </summary>
        static readonly string Alias = Db.Settings.Database;

        static void Raise(Control control, string method, EventArgs e)
        {
            // Unlike the Raise in ControlsTests, this one searches the control's own type with e's
            // exact type. That finds protected handlers such as OnLinkClicked, which take a
            // derived event args type.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        static string Row(string subject, string start, string end, string alias = null)
        {
            // For example, Row("Alpha", "04-29 10:00", "04-29 11:00") gives a tuple with the
            // alias, '2008-04-29 10:00', '2008-04-29 11:00', 'Alpha', status 1, resource 1 and
            // order 'T-Alpha'.
            return "('" + (alias ?? Alias) + "', '2008-" + start + "', '2008-" + end + "', '" + subject + "', 1, 1, 'T-" + subject + "')";
        }

        /// <summary>The crm_test form: crm_schedule's form_list row with these settings, and these appointments.</summary>
        static void Prepare(string settings, params string[] rows)
        {
            Db.Use();
            // settings is appended to the UPDATE's SET list, so it must be empty or start with a
            // comma. MySQL applies single-table SET assignments left to right, so a later
            // AUTO_REFRESH_TIME = 1 overrides the 0 set here. At least one row is required, or the
            // INSERT has no VALUES.
            Db.Scalar("CREATE TABLE IF NOT EXISTS crm_test LIKE crm_schedule; DELETE FROM crm_test; CREATE TEMPORARY TABLE crm_t AS SELECT * FROM form_list WHERE CODE = 'crm_schedule';" +
                      " UPDATE crm_t SET CODE = 'crm_test', NAME = 'CRM test', AUTO_REFRESH_TIME = 0, MAIN_CRM_QUERY = REPLACE(MAIN_CRM_QUERY, 'crm_schedule', 'crm_test')," +
                      " STR_QUERY = REPLACE(STR_QUERY, 'crm_schedule', 'crm_test')" + settings + "; INSERT INTO form_list SELECT * FROM crm_t; DROP TEMPORARY TABLE crm_t;" +
                      " INSERT INTO crm_test (database_name, START_DATE, END_DATE, SUBJECT, ID_STATUS, RESOURCE_ID, UNIQUE_ORDER_ID) VALUES " + string.Join(", ", rows));
        }

        public void Dispose()
        {
            Db.Scalar("DROP TABLE IF EXISTS crm_test; DELETE FROM form_list WHERE CODE = 'crm_test'; DELETE FROM form_date_setting WHERE FORM_NAME = 'crm_test';" +
                      " DELETE FROM form_date_setting_date_data WHERE FORM_NAME = 'crm_test'; DELETE FROM form_grid WHERE grid_id = 9101");
        }

        static SysFormCRM Open()
        {
            // The second Open_CRM call must return the already open form instead of creating
            // another one.
            Sys_Methods.MainFormRef = null;
            var form = Sys_Methods.Open_CRM("crm_test", "", "", "");
            Application.DoEvents();
            Assert.Same(form, Sys_Methods.Open_CRM("crm_test", "", "", ""));
            return form;
        }

        static string[] Subjects(SysFormCRM form)
        {
            return form.schedulerControl1.List.Items.Cast<Appointment>().Select(a => a.Subject).ToArray();
        }

        static void Wait(int milliseconds)
        {
            // Messages are pumped every 20 ms so that form timers fire on this thread during the
            // wait.
            for (var end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; System.Threading.Thread.Sleep(20)) Application.DoEvents();
        }

        /// <summary>Clicks the link and, in Mono's save dialog, chooses the file type, types the file's name and presses Save.</summary>
        static void Save(SysFormCRM form, string link, string file, int filterIndex = 1)
        {
            // The link click blocks in a modal dialog, so the answer comes from a timer that ticks
            // every 100 ms while the dialog is open. OpenForms is copied to an ArrayList because
            // it can change while the loop runs.
            bool typed = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form dialogForm in new ArrayList(Application.OpenForms))
                {
                    var owner = dialogForm.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    var dialog = owner == null || !dialogForm.Visible ? null : owner.GetValue(dialogForm) as FileDialog;
                    if (dialog == null) continue;
                    // Once the name has been typed, any further file dialog is cancelled, so an
                    // extra prompt cannot block the test.
                    if (typed) { dialogForm.DialogResult = DialogResult.Cancel; continue; }
                    Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    ((ComboBox)part("fileTypeComboBox")).SelectedIndex = filterIndex - 1;
                    ((ComboBox)part("fileNameComboBox")).Text = file;
                    ((Button)part("openSaveButton")).PerformClick();
                    typed = true;
                }
            };
            timer.Start();
            var label = Field<LinkLabel>(form, link);
            // The timer is disposed even if the click throws, so it cannot act on later dialogs.
            try { Raise(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0])); }
            finally { timer.Dispose(); }
        }

        static string[][] Cells(IWorkbook book)
        {
            var sheet = book.GetSheetAt(0);
            // LastRowNum is zero-based, so + 1 covers every row. Every cell is read as a string.
            return Enumerable.Range(0, sheet.LastRowNum + 1).Select(r => sheet.GetRow(r).Cells.Select(c => c.StringCellValue).ToArray()).ToArray();
        }

        [Fact]
        public void OpensFromTheTreeWithItsFormListSettings()
        {
            Launch(main =>
            {
                MainWindow.ClickNode(main, "crm_schedule");
                // The second click on the same node must not open a second form, as the Single
                // check below requires.
                MainWindow.ClickNode(main, "crm_schedule");
                var crm = main.MdiChildren.OfType<SysFormCRM>().Single();
                Assert.Equal("Расписание CRM", crm.Text);
                Assert.Equal(new TimeSpan(8, 0, 0), crm.WorkTimeStart);
                Assert.Equal(new TimeSpan(17, 23, 59), crm.WorkTimeEnd);
                Assert.Equal(new[] { false, true, false, true, true }, new[] { crm.ShowWorkTimeOnly, crm.AskForChange, crm.MoveRecords, crm.ShowPeriodInHeaders, crm.UseSemicolonSeparator });
                Assert.Equal(new[] { 40, 120, 10, 60 }, new[] { crm.ResourcesHeaderHeight, crm.ResourcesHeaderWidth, crm.CRMFontSize, crm.AutoRefreshPeriod });
                var timer = Field<Timer>(crm, "AutoRefreshTimer");
                Assert.True(timer.Enabled);
                // AutoRefreshPeriod 60 becomes an interval of 60000 ms.
                Assert.Equal(60000, timer.Interval);
                Assert.Equal(BarItemVisibility.Always, crm.BarFindCombo.Visibility);
                Assert.Contains("Осмотр автомобиля", Subjects(crm));
            });
        }

        [Fact]
        public void ShownAndTimerFillTheSchedulerWithTheAliasAppointmentsAndDateSettings()
        {
            // AUTO_REFRESH_TIME 1 gives a one-second refresh. Bravo is inserted before Alpha but
            // listed after it, and 'Foreign' has another alias and is not listed.
            Prepare(", CRMViewType = 2, AUTO_REFRESH_TIME = 1", Row("Bravo", "04-29 12:00", "04-29 13:00"), Row("Alpha", "04-29 10:00", "04-29 11:00"),
                    Row("Foreign", "04-29 10:00", "04-29 11:00", "other"));
            Db.Scalar("INSERT INTO form_date_setting (FORM_NAME, database_name, DATE_SET) VALUES ('crm_test', '" + Alias + "', '2008-04-29 08:00:00')");
            // The date-setting row appears as an extra entry named "Смена " plus its ROW_ID,
            // listed first at 08:00.
            string shift = "Смена " + Db.Scalar("SELECT MAX(ROW_ID) FROM form_date_setting WHERE FORM_NAME = 'crm_test'");
            Ui.Run(() =>
            {
                var form = Open();
                Assert.Equal(new[] { shift, "Alpha", "Bravo" }, Subjects(form));
                Assert.Equal(SchedulerGroupType.Resource, form.schedulerControl1.GroupType);
                Assert.Equal(shift, Db.Scalar("SELECT ROW_CAPTION FROM form_date_setting_date_data WHERE FORM_NAME = 'crm_test'"));

                Db.Scalar("INSERT INTO crm_test (database_name, START_DATE, END_DATE, SUBJECT, RESOURCE_ID) VALUES ('" + Alias + "', '2008-04-29 14:00', '2008-04-29 15:00', 'Charlie', 1);" +
                          " UPDATE form_date_setting_date_data SET ROW_CAPTION = 'old' WHERE FORM_NAME = 'crm_test'");
                // 1600 ms covers at least one one-second tick. That tick picks up Charlie and
                // rewrites the altered caption without adding a second row.
                Wait(1600);
                Assert.Equal(new[] { shift, "Alpha", "Bravo", "Charlie" }, Subjects(form));
                Assert.Equal(shift, Db.Scalar("SELECT ROW_CAPTION FROM form_date_setting_date_data WHERE FORM_NAME = 'crm_test'"));
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM form_date_setting_date_data WHERE FORM_NAME = 'crm_test'"));
            });
        }

        [Fact]
        public void FailedAutoRefreshShowsOneMessageAndStopsTheTimer()
        {
            Prepare(", AUTO_REFRESH_TIME = 1", Row("Alpha", "04-29 10:00", "04-29 11:00"));
            Ui.Run(() =>
            {
                var form = Open();
                Assert.Equal(new[] { "Alpha" }, Subjects(form));
                Db.Scalar("DROP TABLE crm_test");
                // 3500 ms spans more than three ticks, yet only one message is expected because
                // the failing refresh stops the timer.
                Assert.Equal(": Table '" + Alias + ".crm_test' doesn't exist\n", Ui.Messages(() => Wait(3500)));
                Assert.False(Field<Timer>(form, "AutoRefreshTimer").Enabled);
            });
        }

        [Fact]
        public void DateSettingsWithoutOneRowSelectAreNamedByTheirRowId()
        {
            // With OneRowSelect '0', the entry is named by its bare ROW_ID. The stored row holds
            // that ID as both ROW_ID and ROW_CAPTION, for example "15 15".
            Prepare(", OneRowSelect = '0'", Row("Alpha", "04-29 10:00", "04-29 11:00"));
            Db.Scalar("INSERT INTO form_date_setting (FORM_NAME, database_name, DATE_SET) VALUES ('crm_test', '" + Alias + "', '2008-04-29 08:00:00')");
            string id = Db.Scalar("SELECT MAX(ROW_ID) FROM form_date_setting WHERE FORM_NAME = 'crm_test'").ToString();
            Ui.Run(() => Assert.Equal(new[] { id, "Alpha" }, Subjects(Open())));
            Assert.Equal(id + " " + id, Db.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(' ', ROW_ID, ROW_CAPTION)) FROM form_date_setting_date_data WHERE FORM_NAME = 'crm_test'"));
        }

        [Fact]
        public void RefreshOneAppointmentUpdatesTheSelectedAppointmentFromItsRow()
        {
            Prepare("", Row("Alpha", "04-29 10:00", "04-29 11:00"), Row("Bravo", "04-29 12:00", "04-29 13:00"));
            Ui.Run(() =>
            {
                var form = Open();
                var list = form.schedulerControl1.List;
                list.SelectedIndex = 0;
                // The ROW_ID custom field holds the appointment's row_id in crm_test.
                var rowId = form.schedulerControl1.SelectedAppointments[0].CustomFields["ROW_ID"].ToString();
                Db.Scalar("UPDATE crm_test SET SUBJECT = 'beta', ID_STATUS = 2, START_DATE = '2008-04-29 14:00', END_DATE = '2008-04-29 15:30', RESOURCE_ID = 2 WHERE row_id = " + rowId);
                form.RefreshOneAppointment(rowId);
                var apt = form.schedulerControl1.SelectedAppointments.Single();
                // The refreshed appointment shows its subject in upper case and resource 2 as
                // "Пост 2". Its 14:00 start moves it after Bravo in the list.
                Assert.Equal(new object[] { "BETA", 2, new DateTime(2008, 4, 29, 14, 0, 0), new DateTime(2008, 4, 29, 15, 30, 0), "Пост 2" },
                             new object[] { apt.Subject, apt.Status, apt.StartTime, apt.EndTime, apt.ResourceId });
                Assert.Contains("subject: beta", apt.Description);
                Assert.Equal("29.04 14:00-15:30 BETA (Пост 2)", list.GetItemText(list.SelectedItem));
                Assert.Equal(new[] { "Bravo", "BETA" }, Subjects(form));
            });
        }

        [Fact]
        public void ClosingSavesTheViewSettingsToFormList()
        {
            Prepare(", CRMViewType = 3, CRMGroupType = 1, CRMTimelineScales = 2, CRMDayFormatNo = 1, ShowClientIcon = 1, USE_SEMICOLON_SEPARATOR = 0", Row("Alpha", "04-29 10:00", "04-29 11:00"));
            Ui.Run(() =>
            {
                var form = Open();
                Assert.Equal(SchedulerViewType.Timeline, form.schedulerControl1.ActiveViewType);
                form.CRMGroupType = 2;
                form.CRMDayFormatNo = 3;
                form.UseSemicolonSeparator = true;
                form.Close();
            });
            // The values are read back in this order: view 3, group 2, scales 2, day format 3,
            // icon 1, semicolon 1, then OneRowSelect as copied from crm_schedule.
            Assert.Equal("3 2 2 3 1 1 CONCAT('Смена ', fd.ROW_ID)", Db.Scalar("SELECT CONCAT_WS(' ', CRMViewType, CRMGroupType, CRMTimelineScales, CRMDayFormatNo," +
                                                                             " ShowClientIcon, USE_SEMICOLON_SEPARATOR, OneRowSelect) FROM form_list WHERE CODE = 'crm_test'"));
        }

        [Fact]
        public void ExportsWriteTheMonthsRowsAndTheScheduler()
        {
            Prepare("", Row("Alpha", "04-29 10:00", "04-29 11:00"), Row("May-1", "05-06 10:00", "05-06 11:00"), Row("May-2", "05-14 14:00", "05-14 15:00"),
                    Row("June", "06-01 10:00", "06-01 11:00"));
            string dir = Path.Combine(Path.GetTempPath(), "crm-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Ui.Run(() =>
                {
                    var form = Open();
                    Save(form, "Export2Xlsx", Path.Combine(dir, "s.xlsx"));
                    Save(form, "Export2Xlsx", Path.Combine(dir, "s.rtf"), 2);
                    Save(form, "Import2Schedule", Path.Combine(dir, "m.xls"));
                });
                using (var file = File.OpenRead(Path.Combine(dir, "s.xlsx")))
                    Assert.Equal(new[] { new[] { "Start", "End", "Subject", "Resource" }, new[] { "29.04.2008 10:00", "29.04.2008 11:00", "Alpha", "Пост 1" } },
                                 Cells(new NPOI.XSSF.UserModel.XSSFWorkbook(file)));
                // The RTF export separates columns with \tab, and the resource's Cyrillic name is
                // written as an RTF Unicode escape.
                Assert.Contains(@"29.04.2008 10:00\tab 29.04.2008 11:00\tab Alpha\tab \u1055?", File.ReadAllText(Path.Combine(dir, "s.rtf")));
                using (var file = File.OpenRead(Path.Combine(dir, "m.xls")))
                {
                    var book = new NPOI.HSSF.UserModel.HSSFWorkbook(file);
                    var cells = Cells(book);
                    Assert.Equal(new[] { "№", "Начало", "Окончание", "Тема", "Статус", "Точка", "Заказ" }, cells[0]);
                    Assert.Equal(new[] { "May-1", "May-2" }, cells.Skip(1).Select(r => r[3]));
                    // NPOI column widths are in 1/256 of a character, so this expects 220 / 7 + 1
                    // = 31 + 1 = 32 characters.
                    Assert.Equal(220 / 7 + 1, book.GetSheetAt(0).GetColumnWidth(3) / 256);
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void ScheduleExportTakesOnlyItsOwnGridSettings()
        {
            Prepare("", Row("Alpha", "04-29 10:00", "04-29 11:00"), Row("May-1", "05-06 10:00", "05-06 11:00"));
            // Two form_grid rows for grid 9101 with caption 'other' must not change the export's
            // headers or its rows.
            Db.Scalar("INSERT INTO form_grid (grid_id, field_ID, caption_for_user, width, visible, colIndex) VALUES (9101, 0, 'other', 10, 1, 0), (9101, 8, 'other', 10, 1, 8)");
            string file = Path.Combine(Path.GetTempPath(), "crm-grid-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                Ui.Run(() => Assert.Equal("", Ui.Messages(() => Save(Open(), "Import2Schedule", file))));
                using (var stream = File.OpenRead(file))
                {
                    var cells = Cells(new NPOI.HSSF.UserModel.HSSFWorkbook(stream));
                    Assert.Equal(new[] { "№", "Начало", "Окончание", "Тема", "Статус", "Точка", "Заказ" }, cells[0]);
                    Assert.Equal(new[] { "May-1" }, cells.Skip(1).Select(r => r[3]));
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void PopupMenuFilterAndRefusedDelete()
        {
            // With work-day-only display, 29.04 lists only Alpha. After ShowWorkTimeOnly is turned
            // off and the day is chosen again, the day's four appointments appear in start order,
            // including Overnight, which ends on 30.04.
            Prepare(", SET_SHOW_WORK_DAY_ONLY = 1", Row("Alpha", "04-29 10:00", "04-29 11:00"), Row("Evening", "04-29 19:00", "04-29 20:00"),
                    Row("Late", "04-29 16:00", "04-29 18:00"), Row("Overnight", "04-29 16:00", "04-30 09:00"), Row("Next day", "04-30 10:00", "04-30 11:00"));
            Ui.Run(() =>
            {
                var form = Open();
                var scheduler = form.schedulerControl1;
                Assert.Equal(new[] { "Alpha" }, Subjects(form));
                var days = scheduler.Controls.OfType<ToolStrip>().Single();
                // Days are chosen from a ToolStrip inside the scheduler, by the button whose text
                // ends with the date.
                days.Items.Cast<ToolStripItem>().Single(i => i.Text.EndsWith("30.04")).PerformClick();
                Assert.Equal(new[] { "Next day" }, Subjects(form));
                form.ShowWorkTimeOnly = false;
                days.Items.Cast<ToolStripItem>().Single(i => i.Text.EndsWith("29.04")).PerformClick();
                Assert.Equal(new[] { "Alpha", "Late", "Overnight", "Evening" }, Subjects(form));

                // The right click lands 5 pixels above the list's bottom edge, away from its
                // single item, so the menu offers only adding and display.
                Raise(scheduler.List, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, scheduler.List.Height - 5, 0));
                var items = scheduler.ShownMenu.Items.Cast<ToolStripItem>().ToArray();
                Assert.Equal(new[] { "Добавить", "Отображение" }, items.Where(i => i.Available).Select(i => i.Text));
                Assert.NotNull(items[0].Image);
                scheduler.ShownMenu.Close();

                var bounds = scheduler.List.GetItemRectangle(0);
                // A right click on the item offers only Delete, and that item is disabled.
                Raise(scheduler.List, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + 2, 0));
                items = scheduler.ShownMenu.Items.Cast<ToolStripItem>().ToArray();
                Assert.Equal(new[] { "Delete" }, items.Where(i => i.Available).Select(i => i.Text));
                Assert.False(items.Single(i => i.Available).Enabled);
                scheduler.ShownMenu.Close();

                var alpha = scheduler.SelectedAppointments.Single();
                // The Delete key shows no message. Deleting the appointment directly shows the
                // refusal text with its ROW_ID and table, and Alpha stays in the list.
                Assert.Equal("", Ui.Messages(() => Raise(scheduler.List, "OnKeyDown", new KeyEventArgs(Keys.Delete))));
                Assert.Equal("Уничтожение записи: Вы пытаетесь удалить Событие: (" + alpha.CustomFields["ROW_ID"] + ":crm_test) Alpha\n", Ui.Messages(() => alpha.Delete()));
                Assert.Contains("Alpha", Subjects(form));
            });
        }
    }
}
