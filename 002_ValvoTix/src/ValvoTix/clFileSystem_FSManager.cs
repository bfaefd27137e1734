/*
 * A fixed dialog that browses folders, starting in the user's Personal folder. ShowFolder lists
 * folder names in brackets, then file names, and puts the path in the read-only box; both
 * navigation handlers read that box, and the brackets are how a double-click tells folders from
 * files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValvoTix
{
    /// <summary>
    /// Менеджер файлов: папки и файлы выбранной папки; двойной щелчок по папке открывает её
    /// </summary>
    public class clFileSystem_FSManager : XtraForm
    {
        public TextEdit PathEdit;
        public ListBox FilesListBox;
        public SimpleButton UpBtn;
        public SimpleButton CloseBtn;

        public clFileSystem_FSManager()
        {
            InitializeComponent();
            ShowFolder(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        /// <summary>
        /// Показать содержимое папки: сначала папки (в квадратных скобках), затем файлы
        /// </summary>
        public void ShowFolder(string path)
        {
            string[] folders, files;
            // Both lists are read before anything is shown, so a folder without access leaves the
            // old listing.
            try { folders = Directory.GetDirectories(path); files = Directory.GetFiles(path); }
            catch (UnauthorizedAccessException ex) { XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); return; } // папка без доступа: остаётся прежняя
            PathEdit.Text = path;
            FilesListBox.Items.Clear();
            foreach (string folder in folders) FilesListBox.Items.Add("[" + Path.GetFileName(folder) + "]");
            foreach (string file in files) FilesListBox.Items.Add(Path.GetFileName(file));
        }

        private void FilesListBox_DoubleClick(object sender, EventArgs e)
        {
            string item = Convert.ToString(FilesListBox.SelectedItem);
            // "[Docs]" becomes Docs joined to the shown path; no selection gives "" and no match.
            string folder = item.StartsWith("[") && item.EndsWith("]") ? Path.Combine(PathEdit.Text, item.Substring(1, item.Length - 2)) : null;
            if (folder != null && Directory.Exists(folder)) ShowFolder(folder);
        }

        private void UpBtn_Click(object sender, EventArgs e)
        {
            // At a drive root GetParent returns null and nothing changes.
            DirectoryInfo parent = Directory.GetParent(PathEdit.Text);
            if (parent != null) ShowFolder(parent.FullName);
        }

        private void InitializeComponent()
        {
            this.PathEdit = new DevExpress.XtraEditors.TextEdit();
            this.FilesListBox = new System.Windows.Forms.ListBox();
            this.UpBtn = new DevExpress.XtraEditors.SimpleButton();
            this.CloseBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.PathEdit.Location = new Point(8, 8);
            this.PathEdit.Name = "PathEdit";
            this.PathEdit.Properties.ReadOnly = true;
            this.PathEdit.Size = new Size(420, 20);
            this.UpBtn.Location = new Point(432, 6);
            this.UpBtn.Name = "UpBtn";
            this.UpBtn.Size = new Size(60, 24);
            this.UpBtn.Text = "Вверх";
            this.UpBtn.Click += new EventHandler(this.UpBtn_Click);
            this.FilesListBox.Location = new Point(8, 36);
            this.FilesListBox.Name = "FilesListBox";
            this.FilesListBox.Size = new Size(484, 300);
            this.FilesListBox.DoubleClick += new EventHandler(this.FilesListBox_DoubleClick);
            this.CloseBtn.DialogResult = DialogResult.Cancel;
            this.CloseBtn.Location = new Point(412, 344);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new Size(80, 26);
            this.CloseBtn.Text = "Закрыть";
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new Size(500, 378);
            this.Controls.Add(this.PathEdit);
            this.Controls.Add(this.UpBtn);
            this.Controls.Add(this.FilesListBox);
            this.Controls.Add(this.CloseBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "clFileSystem_FSManager";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Менеджер файлов";
            this.ResumeLayout(false);
        }
    }
}
