// Stand-in for DevExpress.XtraTabbedMdi (DevExpress WinForms is not served here): the MDI children of a form as tabs of a Windows Forms TabControl above its MDI client.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>The tab of an MDI child.</summary>
    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form mdiChild) { MdiChild = mdiChild; Tab = new TabPage(mdiChild.Text); }

        internal TabPage Tab { get; }
        public Form MdiChild { get; }
        public string Text { get { return Tab.Text; } }

        public void Close() { MdiChild.Close(); }
    }

    public class XtraMdiTabPageCollection : List<XtraMdiTabPage>
    {
        public XtraMdiTabPage[] ItemsArray { get { return ToArray(); } }
    }

    public class TabFormVisibilityChangingEventArgs : CancelEventArgs
    {
        public TabFormVisibilityChangingEventArgs(XtraMdiTabPage page, bool visible) { Page = page; Visible = visible; }
        public XtraMdiTabPage Page { get; }
        public bool Visible { get; }
    }

    public delegate void TabFormVisibilityChangingEventHandler(object sender, TabFormVisibilityChangingEventArgs e);

    public class CustomHeaderButton
    {
        public CustomHeaderButton(ButtonPredefines kind) { }
        public bool Visible { get; set; } = true;
    }

    public class PageHeaderInfo
    {
        public string Text { get; set; } = "";
    }

    /// <summary>Shows each MDI child of its parent form maximized, with a tab above the MDI client; choosing a tab activates its child, and the activated child's page is shown.</summary>
    public class XtraTabbedMdiManager : Component
    {
        private readonly TabControl strip = new TabControl { Dock = DockStyle.Top, Height = 24, ItemSize = new System.Drawing.Size(0, 20) }; // headers a line of text high, whatever the first title
        private Form mdiParent;
        private XtraMdiTabPage shownPage;

        public XtraTabbedMdiManager() { strip.SelectedIndexChanged += (s, e) => { var page = Pages.FirstOrDefault(p => p.Tab == strip.SelectedTab); if (page != null) page.MdiChild.Activate(); }; }
        public XtraTabbedMdiManager(IContainer container) : this() { container.Add(this); }

        public XtraMdiTabPageCollection Pages { get; } = new XtraMdiTabPageCollection();
        public XtraMdiTabPageCollection PageCollection { get { return Pages; } }
        public List<CustomHeaderButton> CustomHeaderButtons { get; } = new List<CustomHeaderButton>();
        public PageHeaderInfo PageHeader { get; } = new PageHeaderInfo();

        public event TabFormVisibilityChangingEventHandler PageVisibilityChanging;

        /// <summary>The page of the active MDI child.</summary>
        public XtraMdiTabPage SelectedPage
        {
            get { return mdiParent == null ? null : Pages.FirstOrDefault(p => p.MdiChild == mdiParent.ActiveMdiChild); }
            set { if (value != null) value.MdiChild.Activate(); }
        }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                mdiParent = value;
                var client = value.Controls.OfType<MdiClient>().First();
                value.Controls.Add(strip);
                value.Controls.SetChildIndex(client, 0); // the tabs dock right above the MDI client
                value.Controls.SetChildIndex(strip, 1);
                client.ControlAdded += (s, e) => AddPage((Form)e.Control);
                client.ControlRemoved += (s, e) => RemovePage((Form)e.Control);
                value.MdiChildActivate += (s, e) =>
                {
                    var page = SelectedPage;
                    if (page == null) return;
                    if (strip.SelectedTab != page.Tab) strip.SelectedTab = page.Tab;
                    if (page == shownPage) return;
                    shownPage = page; // the activated page is the one shown
                    PageVisibilityChanging?.Invoke(this, new TabFormVisibilityChangingEventArgs(page, true));
                };
            }
        }

        private void AddPage(Form child)
        {
            var page = new XtraMdiTabPage(child);
            Pages.Add(page);
            strip.TabPages.Add(page.Tab);
            child.WindowState = FormWindowState.Maximized;
            child.TextChanged += (s, e) => page.Tab.Text = child.Text;
        }

        private void RemovePage(Form child)
        {
            var page = Pages.FirstOrDefault(p => p.MdiChild == child);
            if (page == null) return;
            Pages.Remove(page);
            strip.TabPages.Remove(page.Tab);
        }
    }
}
