/*
 * Opens the remaining screens through the main window's navigation tree inside Launch. The checks
 * cover how each screen is shown, either as the selected tab or as a modal dialog, and which
 * controls, captions and layout it builds.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ValvoTix;
using Xunit;
using static Program.Tests.MainWindow;

namespace Program.Tests
{
    /// <summary>The remaining screens (price updates, picture viewer, camera image, constructors of trees and reports), opened from the main window's navigation tree.</summary>
    public class ScreensTests
    {
        [Fact]
        public void EachScreenOpensFromTheTreeAsATabThePictureViewerAsAWindow()
        {
            Launch(main =>
            {
                foreach (var name in new[] { "Config_Forms_UpdatePriceFromFile", "CameraImageForm", "Config_Forms_UpdateServicesPriceFromFile", "Sys_Constructor_Trees", "Sys_Constructor_Reports" })
                {
                    // ClickNode returns the active MDI child, whose type name must equal the
                    // node's text.
                    var form = ClickNode(main, name);
                    Assert.Equal(name, form.GetType().Name);
                    // The new form is the selected tab's child, so every click brings its own
                    // screen to the front.
                    Assert.Same(form, main.TabbedMdiManager.SelectedPage.MdiChild);
                    Assert.True(form.Visible);
                    // the price update and camera forms build nothing: they open empty
                    if (name == "Config_Forms_UpdatePriceFromFile" || name == "CameraImageForm") Assert.Empty(form.Controls);
                }
                PictureViewer shown = null;
                // The picture viewer opens modally, not as a tab; WhenShown runs this step once
                // the dialog is visible.
                Assert.True(Ui.WhenShown<PictureViewer>(viewer =>
                {
                    shown = viewer;
                    Assert.True(viewer.Modal);
                    Assert.Empty(viewer.Controls);
                    viewer.Close();
                }, () => ClickNode(main, "PictureViewer")));
                // The viewer is kept in shown so that its disposal can be checked after it closes.
                Assert.True(shown.IsDisposed, "the closed viewer is released");
                // Five tabs, one per screen in the loop; the viewer added none.
                Assert.Equal(5, main.TabbedMdiManager.Pages.Count);
                // behind the untitled first tab the headers keep a line of text's height
                var strip = main.Controls.OfType<TabControl>().Single();
                // Checked for every tab, the untitled first one included: each header rectangle is
                // taller than one line of the strip's font.
                Assert.All(Enumerable.Range(0, strip.TabCount), i => Assert.True(strip.GetTabRect(i).Height > strip.Font.Height));
            });
        }

        [Fact]
        public void ReportsConstructorShowsItsButtonsItsStyledGridsAndOnlyTheReportTab()
        {
            Launch(main =>
            {
                var form = ClickNode(main, "Sys_Constructor_Reports");
                var bar = Field<DevExpress.XtraBars.Bar>(form, "toolsBar");
                Assert.True(bar.Visible);
                // The bar's items are read as ToolStripMenuItem, and exactly these three texts
                // must appear, in this order.
                Assert.Equal(new[] { "复制", "删除", "报表结构" }, bar.Items.OfType<ToolStripMenuItem>().Select(i => i.Text));
                foreach (var name in new[] { "gridReports", "gridParameters" })
                {
                    // Both grids must fill their space, use the shared list font and refuse
                    // editing.
                    var grid = Field<CL_DataGrid>(form, name);
                    Assert.Equal(DockStyle.Fill, grid.Dock);
                    Assert.Equal(Temp.GridListStyle.Font, grid.GV.Appearance.Row.Font);
                    Assert.False(grid.GV.OptionsBehavior.Editable);
                }
                var reports = Field<CL_DataGrid>(form, "gridReports");
                Assert.True(reports.Visible && reports.GV.OptionsView.ColumnAutoWidth && !reports.GC.UseEmbeddedNavigator);
                // The reports grid takes the whole client area of the main split container.
                Assert.Equal(Field<SplitContainerControl>(form, "splitContainerMain").ClientSize, reports.Size);
                Assert.Equal(new[] { "报表" }, Field<XtraTabControl>(form, "tabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal(SplitPanelVisibility.Panel1, Field<SplitContainerControl>(form, "splitContainerDetail").PanelVisibility);
            });
        }

        [Fact]
        public void ServicesPriceUpdateShowsItsPreparedGridCaptionStatusAndProgressBar()
        {
            Launch(main =>
            {
                // Opening the screen prepares it, so the grid, both labels and the progress bar
                // must already be visible.
                var form = ClickNode(main, "Config_Forms_UpdateServicesPriceFromFile");
                var grid = Field<CL_DataGrid>(form, "dataGrid");
                var caption = Field<LabelControl>(form, "labelCaption");
                var status = Field<LabelControl>(form, "labelStatus");
                var progress = Field<ProgressBarControl>(form, "progressBar");
                Assert.True(grid.Visible && caption.Visible && status.Visible && progress.Visible);
                Assert.Equal(Temp.GridListStyle.Font, grid.GV.Appearance.Row.Font);
                // The grid fits exactly between the caption above it and the progress panel below
                // it, edge to edge.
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
            Launch(main =>
            {
                var form = ClickNode(main, "Sys_Constructor_Trees");
                // The constructor tab is the selected page of the main tab control right after
                // opening.
                Assert.Same(Field<XtraTabPage>(form, "constructorTabPage"), Field<XtraTabControl>(form, "mainTabControl").SelectedTabPage);
                var tree = Field<CL_TreeEdit>(form, "constructorTreeEdit");
                Assert.True(tree.Visible);
                // The tree editor sits in the first panel of the split and keeps a minimum width
                // of 120.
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
