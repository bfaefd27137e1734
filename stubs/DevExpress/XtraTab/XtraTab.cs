// Stand-in for DevExpress.XtraTab (DevExpress WinForms is not served here): tab pages on Windows Forms TabControl and TabPage.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl
    {
        private XtraTabPage shown;

        public XtraTabControl()
        {
            SelectedIndexChanged += (s, e) =>
            {
                var previous = shown;
                shown = SelectedTabPage;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, shown));
            };
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        /// <summary>The pages: after a removal the selected page is the one shown (Mono leaves hidden the page that takes a removed selected page's place).</summary>
        private class PageCollection : TabControl.ControlCollection
        {
            public PageCollection(TabControl owner) : base(owner) { }

            public override void Remove(Control value)
            {
                base.Remove(value);
                var tabs = (TabControl)Owner;
                foreach (TabPage page in tabs.TabPages) ((Control)page).Visible = page == tabs.SelectedTab;
            }
        }
    }
}
