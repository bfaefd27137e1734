using System;
using System.Reflection;
using System.Windows.Forms;
using ValvoTix;

namespace Program.Tests
{
    /// <summary>The program's main window as Program.Main starts it, and a click on its navigation tree.</summary>
    static class MainWindow
    {
        public const string Admin = "admin@valvotix.local";

        /// <summary>
        /// Reads an instance field, public or not, by name from the runtime type. Private fields
        /// declared on a base class are not found. A missing field makes GetField return null, so
        /// the call throws.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Starts the program for the user and runs the step on its main window once shown, then closes it; the rights go back to none
        /// (the step runs on the loop's idle: Mono ticks no timer made before Application.Run on a second thread).</summary>
        public static void Launch(Action<Sys_MainForm> step, string userCode = Admin)
        {
            Exception error = null;
            try
            {
                Ui.Run(() =>
                {
                    EventHandler idle = null;
                    idle = (sender, e) =>
                    {
                        // Idle is raised many times before the main form exists or is shown. Each
                        // of those calls just returns until the form is visible.
                        var main = Sys_Methods.MainFormRef;
                        if (main == null || !main.Visible) return;
                        // Unhook before the step, so it runs only once. Steps that call DoEvents
                        // raise Idle again.
                        Application.Idle -= idle;
                        try { step(main); }
                        catch (Exception ex) { error = ex; }
                        finally { main.Close(); }
                    };
                    // Clears the form left by an earlier launch. Without this, the first idle
                    // would run the step on that old, closed form.
                    Sys_Methods.MainFormRef = null;
                    Application.Idle += idle;
                    Sys_Methods.Launch_App(Db.Settings.ConnectionString, userCode);
                    // Unhooks even when the window never became visible and the step never ran.
                    Application.Idle -= idle;
                });
            }
            finally
            {
                // Grant is static, so the next test would otherwise start with this user's rights.
                FormMain.Grant = null;
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Clicks the navigation node with that text, as the user does; returns the active tab's window.</summary>
        public static Form ClickNode(Sys_MainForm main, string text)
        {
            var tree = Field<CL_TreeListControl>(main, "navigationTreeList").TreeList;
            var node = tree.FindNode(n => n.Text == text);
            // A point 2 pixels inside the node's bounds, so the tree's hit test lands on the node.
            var click = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
            // Down and then click, the order a real left click raises them.
            foreach (var method in new[] { "OnMouseDown", "OnMouseClick" })
                typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { click });
            // Handles the messages the click posted, so the new tab is active before it is read.
            Application.DoEvents();
            return main.ActiveMdiChild;
        }
    }
}
