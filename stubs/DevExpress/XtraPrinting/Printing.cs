// Stand-in for DevExpress.XtraPrinting (DevExpress WinForms is not served here): the event arguments of a printed area that the project names.
using System;

namespace DevExpress.XtraPrinting
{
    public class CreateAreaEventArgs : EventArgs
    {
    }
}
