using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>Runs test code on a UI thread of its own, as the program runs its forms, and reads the message boxes it shows.</summary>
    static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    foreach (Form form in new System.Collections.ArrayList(Application.OpenForms)) form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Shows the dialog modally and runs each step on a tick of its message loop; closes it if it is still open after the steps.</summary>
        public static DialogResult Modal(Form dialog, params Action[] steps)
        {
            Exception error = null;
            int next = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (next < steps.Length && error == null)
                {
                    try { steps[next](); }
                    catch (Exception ex) { error = ex; }
                }
                else if (dialog.Visible) dialog.Close();
                next++;
            };
            timer.Start();
            DialogResult result;
            try { result = dialog.ShowDialog(); }
            finally { timer.Dispose(); }
            if (error != null) throw new Exception(error.Message, error);
            Assert.True(next <= steps.Length, "the dialog stayed open after its steps");
            return result;
        }

        /// <summary>Runs the action, which shows a dialog of type T, and runs the step on that dialog once it is shown; true when it was.</summary>
        public static bool WhenShown<T>(Action<T> step, Action action) where T : Form
        {
            Exception error = null;
            bool shown = false;
            using (var window = new Form()) { var handle = window.Handle; } // Mono may drop a timer started on a thread that has no window yet
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (!(form is T) || !form.Visible || shown) continue;
                    shown = true;
                    try { step((T)form); }
                    catch (Exception ex) { error = ex; form.Close(); }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            if (error != null) throw new Exception(error.Message, error);
            return shown;
        }

        /// <summary>Runs the action and closes each message box it shows; returns their captions and texts, one line each.</summary>
        public static string Messages(Action action)
        {
            string seen = "";
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text == null || !form.Visible) continue;
                    seen += form.Text + ": " + text.GetValue(form) + "\n";
                    form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }
    }
}
