using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ValvoTix;
using Xunit;

namespace Program.Tests
{
    /// <summary>The remaining screens (price updates, picture viewer, camera image, constructors of trees and reports), opened from the main window's navigation tree.</summary>
    public class ScreensTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Starts the main window as Program.Main does and runs the steps on it once it is shown; then closes it (the user's rights go back as they were).</summary>
        static void WithMainWindow(Action<Sys_MainForm> steps)
        {
            var grant = FormMain.Grant;
            Ui.Run(() =>
            {
                Application.DoEvents(); // the thread's message queue first: Mono keeps no timer of a thread that has none
                Assert.True(Ui.WhenShown<Sys_MainForm>(main =>
                {
                    steps(main);
                    main.Close();
                }, () => Sys_Methods.Launch_App(ConfigurationManager.ConnectionStrings["ValvoTix"].ConnectionString, ConfigurationManager.AppSettings["UserCode"])));
                FormMain.Grant = grant;
            });
        }

        /// <summary>A click on the navigation node of that name; returns the window it made active.</summary>
        static Form Click(Sys_MainForm main, string name)
        {
            var tree = Field<CL_TreeListControl>(main, "navigationTreeList").TreeList;
            var bounds = tree.FindNode(n => n.Text == name).Bounds;
            var click = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 2, bounds.Y + 2, 0);
            foreach (var method in new[] { "OnMouseDown", "OnMouseClick" })
                typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { click });
            Application.DoEvents();
            return main.ActiveMdiChild;
        }

        [Fact]
        public void EachScreenOpensFromTheTreeAsATabThePictureViewerAsAWindow()
        {
            WithMainWindow(main =>
            {
                foreach (var name in new[] { "Config_Forms_UpdatePriceFromFile", "CameraImageForm", "Config_Forms_UpdateServicesPriceFromFile", "Sys_Constructor_Trees", "Sys_Constructor_Reports" })
                {
                    var form = Click(main, name);
                    Assert.Equal(name, form.GetType().Name);
                    Assert.Same(form, main.TabbedMdiManager.SelectedPage.MdiChild);
                    Assert.True(form.Visible);
                    // the price update and camera forms build nothing: they open empty
                    if (name == "Config_Forms_UpdatePriceFromFile" || name == "CameraImageForm") Assert.Empty(form.Controls);
                }
                Assert.True(Ui.WhenShown<PictureViewer>(viewer =>
                {
                    Assert.True(viewer.Modal);
                    Assert.Empty(viewer.Controls);
                    viewer.Close();
                }, () => Click(main, "PictureViewer")));
                Assert.Equal(5, main.TabbedMdiManager.Pages.Count);
            });
        }

        [Fact]
        public void ReportsConstructorShowsItsButtonsItsStyledGridsAndOnlyTheReportTab()
        {
            WithMainWindow(main =>
            {
                var form = Click(main, "Sys_Constructor_Reports");
                var bar = Field<DevExpress.XtraBars.Bar>(form, "toolsBar");
                Assert.True(bar.Visible);
                Assert.Equal(new[] { "复制", "删除", "报表结构" }, bar.Items.OfType<ToolStripMenuItem>().Select(i => i.Text));
                foreach (var name in new[] { "gridReports", "gridParameters" })
                {
                    var grid = Field<CL_DataGrid>(form, name);
                    Assert.Equal(DockStyle.Fill, grid.Dock);
                    Assert.Equal(Temp._3dUiuZbw1g.Font, grid.GV.Appearance.Row.Font);
                    Assert.False(grid.GV.OptionsBehavior.Editable);
                }
                var reports = Field<CL_DataGrid>(form, "gridReports");
                Assert.True(reports.Visible && reports.GC.UseEmbeddedNavigator);
                Assert.Equal(Field<SplitContainerControl>(form, "splitContainerMain").ClientSize, reports.Size);
                Assert.Equal(new[] { "报表" }, Field<XtraTabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal(SplitPanelVisibility.Panel1, Field<SplitContainerControl>(form, "splitContainerDetail").PanelVisibility);
            });
        }

        [Fact]
        public void ServicesPriceUpdateShowsItsPreparedGridCaptionStatusAndProgressBar()
        {
            WithMainWindow(main =>
            {
                var form = Click(main, "Config_Forms_UpdateServicesPriceFromFile");
                var grid = Field<CL_DataGrid>(form, "dataGrid");
                var caption = Field<LabelControl>(form, "labelCaption");
                var status = Field<LabelControl>(form, "labelStatus");
                var progress = Field<ProgressBarControl>(form, "progressBar");
                Assert.True(grid.Visible && caption.Visible && status.Visible && progress.Visible);
                Assert.Equal(Temp._3dUiuZbw1g.Font, grid.GV.Appearance.Row.Font);
                Assert.Equal(caption.Bottom, grid.Top);
                Assert.Equal(Field<PanelControl>(form, "panelProgress").Top, grid.Bottom);
                Assert.Equal("Оновлення вартості послуг з файлу", caption.Text);
                Assert.Equal("Готово", status.Text);
                Assert.True(progress.Width > status.Width);
            });
        }

        [Fact]
        public void TreesConstructorShowsItsTabWithTheTreeEditorAndTheEditTabs()
        {
            WithMainWindow(main =>
            {
                var form = Click(main, "Sys_Constructor_Trees");
                Assert.Same(Field<XtraTabPage>(form, "constructorTabPage"), Field<XtraTabControl>(form, "mainTabControl").SelectedTabPage);
                var tree = Field<CL_TreeEdit>(form, "constructorTreeEdit");
                Assert.True(tree.Visible);
                Assert.Same(Field<SplitContainerControl>(form, "splitContainer").Panel1, tree.Parent);
                Assert.Equal(120, tree.MinWidth);
                var edit = Field<XtraTabControl>(form, "editTabControl");
                Assert.True(edit.Visible);
                Assert.Same(Field<XtraTabPage>(form, "editTabPage"), edit.SelectedTabPage);
                // its grid handlers have no grid to raise them
                Assert.Null(Field<CL_DataGrid>(form, "dataGrid"));
            });
        }
    }
}
