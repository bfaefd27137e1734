// Stand-in for DevExpress.XtraBars (DevExpress WinForms is not served here): bars and menus on ToolStrip and MenuStrip.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
    }
}
