/*
 * Drives the AutoService forms through the static fields of AutoService.Program inside Ui.Run. A
 * brand click on the brands form fills the car form held in Program.f2. The server form's connect
 * button either opens that car form or leaves Program.f2 null and shows a login error. ServerForm
 * sets Program.f2 to null before each connect, so the null check after a failed login shows that
 * connect created no car form.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoService;
using Xunit;

namespace Program.Tests
{
    public class AutoServiceTests
    {
        // The SQL Server login stand-in as the README's test script starts it.
        const string Server = "127.0.0.1,14330", Base = "AutoService", Login = "sa", Password = "Autoservice_1";

        /// <summary>
        /// Click reads the button from a public or non-public instance field with that name, so
        /// private designer fields can be pressed. A misspelt name makes GetField return null, and
        /// the test fails with an exception.
        /// </summary>
        static void Click(Form form, string button)
        {
            ((Button)form.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form)).PerformClick();
        }

        [Fact]
        public void ChoosingABrandFillsTheCarForm()
        {
            Ui.Run(() =>
            {
                // The brands form writes into Program.f2, so the car form must be assigned and
                // shown before any brand is clicked.
                AutoService.Program.f2 = new car();
                AutoService.Program.f2.Show();
                var brands = new brands();
                brands.Show();
                // every brand button shows its logo
                Assert.Equal(57, brands.Controls[0].Controls.OfType<Button>().Count(b => b.Image != null));
                Click(brands, "audi");
                Assert.Equal("Audi", AutoService.Program.f2.marka.Text);
                var models = AutoService.Program.f2.model.Items.Cast<string>().ToList();
                Assert.Contains("A4", models);
                Assert.Equal("Інша модель", models.Last());
                Assert.True(AutoService.Program.f2.model.Enabled);
                Assert.False(brands.Visible);

                // A new brands form is needed here because the first one is hidden after its
                // click, as asserted above.
                brands = new brands();
                brands.Show();
                Click(brands, "other");
                Assert.Equal("Інша марка", AutoService.Program.f2.marka.Text);
                Assert.Equal(new[] { "Інша модель" }, AutoService.Program.f2.model.Items.Cast<string>());
            });
        }

        /// <summary>
        /// The form is stored in Program.serv and Program.f2 is cleared, so each connect test
        /// starts from the same static state.
        /// </summary>
        static server ServerForm(string password)
        {
            var serv = new server();
            AutoService.Program.serv = serv;
            AutoService.Program.f2 = null;
            serv.txtServer.Text = Server;
            serv.txtBase.Text = Base;
            serv.txtLogin.Text = Login;
            serv.txtPassword.Text = password;
            serv.Show();
            return serv;
        }

        [Fact]
        public void ConnectOpensTheCarFormWithTheRightSettings()
        {
            Ui.Run(() =>
            {
                var serv = ServerForm(Password);
                // An empty string from Ui.Messages means the connect click showed no message at
                // all.
                Assert.Equal("", Ui.Messages(() => Click(serv, "connect")));
                Assert.True(AutoService.Program.f2.Visible);
                Assert.False(AutoService.Program.f2.model.Enabled);
            });
        }

        [Fact]
        public void ConnectShowsTheLoginErrorWithAWrongPassword()
        {
            Ui.Run(() =>
            {
                var serv = ServerForm("wrong");
                Assert.Contains("Login failed", Ui.Messages(() => Click(serv, "connect")));
                Assert.Null(AutoService.Program.f2);
                Assert.True(serv.Visible);
            });
        }
    }
}
