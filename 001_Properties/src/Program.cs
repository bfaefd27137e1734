/*
 * Starts the program with visual styles on and passes the ValvoTix connection string and the
 * UserCode setting from the config file to Launch_App; the fields hold forms that server sets.
 */
using System;
using System.Configuration;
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
            ValvoTix.Sys_Methods.Launch_App(ConfigurationManager.ConnectionStrings["ValvoTix"].ConnectionString, ConfigurationManager.AppSettings["UserCode"]);
        }
    }
}
