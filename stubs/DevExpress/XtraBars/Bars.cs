// Stand-in for DevExpress.XtraBars (DevExpress WinForms is not served here): bars and menus on ToolStrip and MenuStrip.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
    }

    public class BarItem : Component
    {
    }

    public class Bar : ToolStrip
    {
    }

    public class BarManager : Component
    {
    }

    public class BarDockControl : Panel
    {
    }
}
