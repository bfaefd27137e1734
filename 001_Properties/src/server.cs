/*
 * A fixed-size connection form that stores itself in Program.serv when it is built. Its button,
 * also fired by Enter, opens and closes a DataBase connection as a test. A failure shows the error
 * message and stops; a success opens a new car form kept in Program.f2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoService
{
    public class server : DevExpress.XtraEditors.XtraForm
    {
        public server()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            Program.serv = this;
        }

        private void connect_Click(object sender, EventArgs e)
        {
            try
            {
                DataBase dataBase = new DataBase();
                dataBase.openConnection();
                dataBase.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Помилка підключення", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each success makes another car form and overwrites Program.f2; Show is modeless, so
            // earlier car forms stay open.
            Program.f2 = new car();
            Program.f2.Show();
        }

        private void InitializeComponent()
        {
            this.txtServer = new System.Windows.Forms.TextBox();
            this.txtBase = new System.Windows.Forms.TextBox();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.connect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] captions = { "Сервер", "База даних", "Логін", "Пароль" };
            TextBox[] boxes = { this.txtServer, this.txtBase, this.txtLogin, this.txtPassword };
            for (int i = 0; i < boxes.Length; i++)
            {
                this.Controls.Add(new Label { Text = captions[i], Location = new Point(12, 15 + i * 30), Size = new Size(90, 20) });
                boxes[i].Location = new Point(110, 12 + i * 30);
                boxes[i].Size = new Size(220, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
            this.txtServer.Name = "txtServer";
            this.txtBase.Name = "txtBase";
            this.txtLogin.Name = "txtLogin";
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // connect
            // 
            this.connect.Location = new System.Drawing.Point(110, 135);
            this.connect.Name = "connect";
            this.connect.Size = new System.Drawing.Size(220, 30);
            this.connect.TabIndex = 4;
            this.connect.Text = "Підключитися";
            this.connect.UseVisualStyleBackColor = true;
            this.connect.Click += new System.EventHandler(this.connect_Click);
            // 
            // server
            // 
            this.AcceptButton = this.connect;
            this.ClientSize = new System.Drawing.Size(345, 180);
            this.Controls.Add(this.connect);
            this.MaximizeBox = false;
            this.Name = "server";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Підключення до сервера";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox txtServer;
        public System.Windows.Forms.TextBox txtBase;
        public System.Windows.Forms.TextBox txtLogin;
        public System.Windows.Forms.TextBox txtPassword;
        public System.Windows.Forms.Button connect;
    }
}
