using System;
using System.Windows.Forms;

namespace AutoService
{
    static class Program
    {
        public static car f2;
        public static server serv;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            serv = new server();
            Application.Run(serv);
        }
    }
}
