// Stand-in for DevExpress.XtraBars (DevExpress WinForms is not served here): bars and menus on ToolStrip and MenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command of a bar: shown by one Windows Forms tool strip item, whichever bar or sub-item links it.</summary>
    public abstract class BarItem : Component
    {
        private ToolStripItem item;
        private BarItemVisibility visibility;

        public event ItemClickEventHandler ItemClick;

        /// <summary>The tool strip item that shows it.</summary>
        public ToolStripItem Item
        {
            get
            {
                if (item == null)
                {
                    item = CreateItem();
                    item.Click += (s, e) => OnClick();
                }
                return item;
            }
        }

        protected abstract ToolStripItem CreateItem();

        /// <summary>Shows the item by a new tool strip item, in the place of the one made before.</summary>
        protected void RecreateItem()
        {
            var old = item;
            if (old == null) return;
            item = null;
            if (old.Owner != null) old.Owner.Items.Insert(old.Owner.Items.IndexOf(old), Item);
            old.Dispose();
        }

        public int Id { get; set; }
        public string Name { get { return Item.Name; } set { Item.Name = value; } }
        public string Caption { get { return Item.Text; } set { Item.Text = value; } }
        public bool Enabled { get { return Item.Enabled; } set { Item.Enabled = value; } }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Item.Visible = value == BarItemVisibility.Always || value == BarItemVisibility.OnlyInRuntime; }
        }

        public void PerformClick() { OnClick(); }

        /// <summary>Draws the item again (its caption may have changed).</summary>
        public void Refresh() { Item.Invalidate(); }

        protected virtual void OnClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        public System.Drawing.Image Image { get { return Item.Image; } set { Item.Image = value; } }
        public bool VisibleInCustomizing { get; set; }
    }

    public class BarButtonItem : BarItem
    {
        protected override ToolStripItem CreateItem() { return new ToolStripMenuItem(); }
    }

    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem CreateItem() { return new ToolStripLabel(); }
    }

    /// <summary>A menu of the items it links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo = new LinksInfo(((ToolStripMenuItem)Item).DropDownItems); }
        protected override ToolStripItem CreateItem() { return new ToolStripMenuItem(); }
        public LinksInfo LinksPersistInfo { get; }
    }

    /// <summary>An editor on a bar: a progress bar for a progress bar item, else a text box.</summary>
    public class BarEditItem : BarItem
    {
        private RepositoryItem edit;

        /// <summary>The editor's settings; the item shown follows them.</summary>
        public RepositoryItem Edit
        {
            get { return edit; }
            set { edit = value; RecreateItem(); }
        }

        protected override ToolStripItem CreateItem()
        {
            return Edit is RepositoryItemProgressBar ? (ToolStripItem)new ToolStripProgressBar() : new ToolStripTextBox();
        }

        public int Width { get { return Item.Width; } set { Item.AutoSize = false; Item.Width = value; } }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The items a bar or a sub-item shows, in order.</summary>
    public class LinksInfo
    {
        private readonly ToolStripItemCollection items;
        internal LinksInfo(ToolStripItemCollection items) { this.items = items; }

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (var link in links)
            {
                if (link.BeginGroup) items.Add(new ToolStripSeparator());
                items.Add(link.Item.Item);
            }
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A tool bar, main menu or status bar: a ToolStrip in the bar dock control of its side.</summary>
    public class Bar : ToolStrip
    {
        private BarDockStyle dockStyle = BarDockStyle.Top;
        private BarDockControl standaloneBarDockControl;

        public Bar()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            LinksPersistInfo = new LinksInfo(Items);
        }

        internal BarManager Manager { get; set; }
        public string BarName { get; set; } = "";
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }

        public BarDockStyle DockStyle
        {
            get { return dockStyle; }
            set { dockStyle = value; Manager?.Arrange(); }
        }

        public BarDockControl StandaloneBarDockControl
        {
            get { return standaloneBarDockControl; }
            set { standaloneBarDockControl = value; Manager?.Arrange(); }
        }
    }

    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; }
        public Guid Guid { get; }
    }

    public class BarCollection : List<Bar>
    {
        private readonly BarManager manager;
        internal BarCollection(BarManager manager) { this.manager = manager; }

        public new void AddRange(IEnumerable<Bar> bars)
        {
            foreach (var bar in bars) bar.Manager = manager;
            base.AddRange(bars);
            manager.Arrange();
        }
    }

    public class BarDockControlCollection : List<BarDockControl>
    {
        private readonly BarManager manager;
        internal BarDockControlCollection(BarManager manager) { this.manager = manager; }

        public new void Add(BarDockControl control)
        {
            base.Add(control);
            manager.Arrange();
        }
    }

    /// <summary>Owns the bars and items of a form and puts each bar into the dock control of its side.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Bars = new BarCollection(this); DockControls = new BarDockControlCollection(this); }
        public BarManager(IContainer container) : this() { container.Add(this); }

        public BarCollection Bars { get; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public BarDockControlCollection DockControls { get; }
        private Control form;

        /// <summary>The form whose bars these are; what the manager builds is disposed with it.</summary>
        public Control Form
        {
            get { return form; }
            set { form = value; value.Disposed += (s, e) => Dispose(); }
        }

        public int MaxItemId { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }

        internal void Arrange()
        {
            foreach (var bar in Bars)
            {
                var side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                var target = bar.StandaloneBarDockControl ?? DockControls.FirstOrDefault(d => d.Dock == side);
                if (target == null || bar.Parent == target) continue;
                bar.Dock = side == DockStyle.Left || side == DockStyle.Right ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.Top;
                target.Controls.Add(bar);
            }
        }

        public void BeginInit() { }
        public void EndInit() { Arrange(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var control in DockControls) control.Dispose();
                foreach (var bar in Bars) bar.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>The popup menu the control shows on a right click.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control != null) control.ContextMenuStrip = menu;
        }
    }

    /// <summary>The strip along a side of the form that holds the bars docked there; it takes the height (or width) of its bars.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public BarManager Manager { get; set; }
    }
}
