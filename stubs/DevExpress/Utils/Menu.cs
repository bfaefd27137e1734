// Stand-in for DevExpress.Utils.Menu (DevExpress WinForms is not served here): menu items that a control turns into a Windows Forms context menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption) { Caption = caption; }

        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Image Image { get; set; }
        public event EventHandler Click;

        /// <summary>The tool strip item that shows it, with its caption, image, state and sub-items.</summary>
        public virtual ToolStripMenuItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible };
            item.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            return item;
        }
    }

    public class DXMenuItemCollection : List<DXMenuItem>
    {
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        public override ToolStripMenuItem CreateToolStripItem()
        {
            var item = base.CreateToolStripItem();
            foreach (var sub in Items) item.DropDownItems.Add(sub.CreateToolStripItem());
            return item;
        }
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() : base("") { }

        public ContextMenuStrip CreateContextMenu()
        {
            var menu = new ContextMenuStrip();
            foreach (var item in Items) menu.Items.Add(item.CreateToolStripItem());
            return menu;
        }
    }
}
