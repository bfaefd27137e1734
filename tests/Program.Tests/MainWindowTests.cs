/*
 * Tests the program's start and main window against the configured database. Each test calls
 * Launch, which starts the program for a user and runs the lambda on the shown main window, then
 * closes it, so every assertion on the tree, status bar and tabs sits inside that lambda. Rows a
 * test needs are inserted first and deleted in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using ValvoTix;
using Xunit;
using static Program.Tests.MainWindow;

namespace Program.Tests
{
    /// <summary>The program's start: Launch_App with App.config's connection runs the main window for a user of the schema.</summary>
    public class MainWindowTests
    {
        static TreeList Tree(Sys_MainForm main)
        {
            return Field<CL_TreeListControl>(main, "navigationTreeList").TreeList;
        }

        [Fact]
        public void StartOpensTheMainWindowForTheUserWithItsRights()
        {
            Launch(main =>
            {
                Assert.Equal("CL示例厂", main.Text);
                // Launch sets MainFormRef to null before starting, so this proves the start itself
                // registered the shown window.
                Assert.Same(main, Sys_Methods.MainFormRef);
                Assert.Equal("管理员", AppGlobals.CurrentUser.UserName);
                // Grant is set back to null once Launch returns, so rights can only be checked
                // inside the step; IsCanEdit holds the strings "1" and "0", so this user may edit
                // Clients but not server.
                Assert.Equal("1", FormMain.Grant.UserGrant["Clients"].Rows[0]["IsCanEdit"]);
                Assert.Equal("0", FormMain.Grant.UserGrant["server"].Rows[0]["IsCanEdit"]);
                Assert.True(CL_Rights_Utils.Do_UserHasActionRight(CL_Rights_Utils.ActionRight_Right_AddImageAllowed));
            });
        }

        [Fact]
        public void NavigationTreeShowsTheUsersScreensAndTodaysOpenWorkOrders()
        {
            // Removes rows left by an earlier run so the inserts below cannot clash with them.
            Db.Scalar("DELETE FROM Inv_WorkOrderDetails WHERE ProduceKey LIKE 'WO-test%'");
            // Three work orders: open and due today, closed and due today, open and due in two
            // days. Only the first is expected among the tree's nodes.
            Db.Scalar("INSERT INTO Inv_WorkOrderDetails (ProduceKey, Closed, YaoQiuWanGongRiQi) VALUES ('WO-test-open', 'False', NOW()), ('WO-test-closed', 'True', NOW()), ('WO-test-later', 'False', NOW() + INTERVAL 2 DAY)");
            try
            {
                Launch(main =>
                {
                    var texts = Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                    // The node texts are the superset, so every listed name must appear, while the
                    // tree may hold other nodes too.
                    Assert.Subset(texts.ToHashSet(), new[] { "系统-控制面板", "目录", "Clients", "CardOrders", "CheckForUpdateForm", "server", "WO-test-open" }.ToHashSet());
                    Assert.DoesNotContain("WO-test-closed", texts);
                    Assert.DoesNotContain("WO-test-later", texts);
                    Assert.Equal("系统-控制面板", Field<BarButtonItem>(main, "controlPanelButtonItem").Caption);

                    // refreshing closes a leftover temporary page
                    var temporary = new Form { Text = "临时窗体", MdiParent = main };
                    temporary.Show();
                    Field<BarButtonItem>(main, "barButtonItem1").PerformClick();
                    Assert.False(temporary.Visible);
                    // The refresh rebuilds the tree with as many nodes as before, so it adds no
                    // duplicates.
                    Assert.Equal(texts.Count, Tree(main).Nodes.Count);
                });
            }
            finally
            {
                Db.Scalar("DELETE FROM Inv_WorkOrderDetails WHERE ProduceKey LIKE 'WO-test%'");
            }
        }

        [Fact]
        public void StatusBarShowsTheCompanyTheUserAndTheFactory()
        {
            Launch(main =>
            {
                var account = Field<BarStaticItem>(main, "accountStaticItem");
                // Polls up to 30 times at 100 ms, about three seconds, pumping messages each time,
                // until the caption is filled. If it stays empty, the assertion below fails.
                for (int i = 0; i < 30 && string.IsNullOrEmpty(account.Caption); i++)
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                }
                // Only the start of the caption is matched: fixed text, the user name and today's
                // date as yyyy/MM/dd.
                Assert.StartsWith("账套:示例厂/管理员 /" + DateTime.Now.ToString("yyyy/MM/dd"), account.Caption);
                Assert.Equal("工厂:示例厂", Field<BarStaticItem>(main, "factoryStaticItem").Caption);
                Assert.Equal(AppGlobals.CurrentUser.Mac, Field<BarStaticItem>(main, "macStaticItem").Caption);
                Assert.IsType<ToolStripProgressBar>(Field<BarEditItem>(main, "progressEditItem").Item);
            });
        }

        [Fact]
        public void ChosenScreensOpenAsTabsAndTheKeysLogFollowsThem()
        {
            // Declared outside the step because the disposal check runs after Launch has closed
            // the main window.
            SysFormBase clients = null;
            SysFormCRM crm = null;
            Launch(main =>
            {
                ClickNode(main, "Clients");
                clients = main.MdiChildren.OfType<SysFormBase>().Single();
                Assert.Equal("Clients", clients.Text);
                // The grid shows every row of the Clients table: its row count equals a fresh
                // COUNT(*).
                Assert.Equal(Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Clients")), clients.MainDataGrid.GV.RowCount);
                Assert.NotNull(clients.CommentsList);
                Assert.Equal("Clients", main.TabbedMdiManager.SelectedPage.Text);

                // the keys log shows the page's keys; its find panel filters them
                var keysLog = Field<CL_DataGrid>(main, "keysLogGrid");
                Assert.Equal("Clients", keysLog.GV.GetRowCellValue(0, "Key"));
                Field<BarButtonItem>(main, "barButtonItem2").PerformClick();
                Assert.True(keysLog.GC.FindPanel.Visible);
                // A text that matches no key leaves zero visible rows.
                keysLog.GC.FindPanel.Text = "no such key";
                Assert.Equal(0, keysLog.GV.RowCount);

                // again: the same tab; the tooth card's catalog; the update notice as a dialog
                ClickNode(main, "Clients");
                // Clicking the node of an open page reuses its form and builds no second one.
                Assert.Same(clients, main.MdiChildren.OfType<SysFormBase>().Single());
                ClickNode(main, "CardOrders");
                Assert.NotNull(main.MdiChildren.OfType<SysFormBase>().Single(f => f.Text == "CardOrders").ToothCard);
                // The update notice opens as a dialog, not a tab. WhenShown closes it and returns
                // true only if it was seen, so the next line counts only Clients and CardOrders.
                Assert.True(Ui.WhenShown<CheckForUpdateForm>(notice => notice.Close(), () => ClickNode(main, "CheckForUpdateForm")));
                Assert.Equal(2, main.TabbedMdiManager.Pages.Count);

                // activating an open page, from the tree or its tab, shows that page's keys
                keysLog.GC.FindPanel.Text = "";
                // Joins the distinct Page values of all rows, so a single name means every row
                // belongs to that page.
                Func<string> pages = () => string.Join(",", Enumerable.Range(0, keysLog.GV.RowCount).Select(i => keysLog.GV.GetRowCellValue(i, "Page")).Distinct());
                Assert.Equal("CardOrders", pages());
                ClickNode(main, "Clients");
                Assert.Equal("Clients", pages());
                var strip = main.Controls.OfType<TabControl>().Single();
                // Index 1 is the second page opened, CardOrders. Selecting its tab directly must
                // switch the log too.
                strip.SelectedIndex = 1;
                Application.DoEvents();
                Assert.Equal("CardOrders", pages());
                crm = (SysFormCRM)ClickNode(main, "crm_schedule");
            });
            // closing the main window disposes the find bars the screens built, the CRM form's catalog form's too
            Assert.True(clients.barDockControlTop.IsDisposed && crm.barDockControlTop.IsDisposed && crm.Sys_Base_Form.barDockControlTop.IsDisposed);
        }

        [Fact]
        public void ServerFormFromTheTreeLeadsToTheCarForm()
        {
            Launch(main =>
            {
                ClickNode(main, "server");
                var serv = main.MdiChildren.OfType<AutoService.server>().Single();
                Assert.Same(serv, AutoService.Program.serv);
                serv.txtServer.Text = "127.0.0.1,14330";
                serv.txtBase.Text = "AutoService";
                serv.txtLogin.Text = "sa";
                serv.txtPassword.Text = "Autoservice_1";
                // Messages returns the empty string only when the connect click shows no message
                // box; f2 is then visible.
                Assert.Equal("", Ui.Messages(() => Field<Button>(serv, "connect").PerformClick()));
                Assert.True(AutoService.Program.f2.Visible);
            });
        }

        [Fact]
        public void UserWithoutNavigationRowsGetsAnEmptyTree()
        {
            // INSERT IGNORE keeps a leftover user 99 from failing the setup; this user has no
            // navigation rows.
            Db.Scalar("INSERT IGNORE INTO Sys_User (UserID, UserCode, UserName, CompanyGroupID, FactoryGroupID) VALUES (99, 'nobody@test', 'nobody', 1, 1)");
            try
            {
                Launch(main =>
                {
                    // With no navigation rows, the tree has no nodes and the control panel button
                    // gets an empty caption.
                    Assert.Equal(0, Tree(main).Nodes.Count);
                    Assert.Equal("", Field<BarButtonItem>(main, "controlPanelButtonItem").Caption);
                }, "nobody@test");
            }
            finally
            {
                Db.Scalar("DELETE FROM Sys_User WHERE UserID = 99");
            }
        }
    }
}
