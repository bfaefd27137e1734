using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ValvoTix
{
    /// <summary>
    /// A file of a record: one kept in the files store (its row of the Files table), or one picked on disk.
    /// </summary>
    public class AnyFile
    {
        public CL_Files_Utils.AnyFile Record;
        private readonly string path;

        /// <summary>
        /// The stored file with this FileID, in the store of the form.
        /// </summary>
        public AnyFile(string formName, int fileID)
        {
            // fileID is an int, so only digits are joined into the query.
            DataTable table = Data.DBRequest("SELECT FileID, FormName, ItemID, FileName, FileSize FROM Files WHERE FileID = " + fileID, false);
            // FormName is kept even when no row matches. path then stays null, so Exist returns
            // false and Name gives "".
            Record.FormName = formName;
            if (table.Rows.Count == 0) return;
            Record.FileID = table.Rows[0]["FileID"].ToString();
            Record.ItemID = table.Rows[0]["ItemID"].ToString();
            Record.FileName = table.Rows[0]["FileName"].ToString();
            Record.FileSize = Convert.ToDecimal(table.Rows[0]["FileSize"]);
            // A stored file lies in FilesPath under a folder named after the form, e.g.
            // FilesPath\<form>\<FileName>.
            path = Path.Combine(CL_Files_Utils.FilesPath, formName, Record.FileName);
        }

        /// <summary>
        /// A file picked on disk, not stored yet.
        /// </summary>
        public AnyFile(string fileName, TextBox statusBox)
        {
            path = fileName;
            Record.FileName = Path.GetFileName(fileName);
            // The file must exist here, because FileInfo.Length throws FileNotFoundException
            // otherwise.
            Record.FileSize = new FileInfo(fileName).Length;
            statusBox.Text = fileName;
        }

        /// <summary>
        /// The file's name with its folder.
        /// </summary>
        public string Name
        {
            get { return path ?? ""; }
        }

        /// <summary>
        /// The file has its record (when stored) and is on disk.
        /// </summary>
        public bool Exist(bool onDisk)
        {
            // With onDisk false this only tells whether a path was found: the Files row existed or
            // a file was picked.
            return path != null && (!onDisk || File.Exists(path));
        }

        /// <summary>
        /// The file is not stored for this form yet.
        /// </summary>
        public bool IsNewFile(string formName)
        {
            // A picked file has no FileID. A file stored for another form counts as new for this
            // one.
            return Record.FileID == null || Record.FormName != formName;
        }

        public Image ReadImage()
        {
            // Reading the bytes first leaves the file unlocked. The MemoryStream stays open
            // because the image keeps reading from it.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }

        public string ReadFullFileName()
        {
            return path;
        }

        public string ReadSimpleFileName()
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        public FileInfo FileInfos()
        {
            return new FileInfo(path);
        }
    }

    /// <summary>
    /// A picture of a record in the images list: its thumbnail; a click selects it. A new picture is stored for its record
    /// (the files store, Files and the table's _Image row) once it has its store name (FileID_DB).
    /// </summary>
    public class CL_ImageFile : PictureBox
    {
        private bool selected;
        private bool mainPicture;
        private string fileIDDB;

        public bool NewFile;
        public string SQLTableName;
        public string ItemID;
        public string FileName;
        public string FileID;
        public int DBID;
        public bool IsEmpty;

        public event EventHandler Remove;

        public CL_ImageFile()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            Size = new Size(90, 90);
            Margin = new Padding(3);
            Padding = new Padding(3);
            Click += (s, e) => Selected = true;
            PreviewKeyDown += (s, e) => { if (e.KeyCode == Keys.Delete) Remove?.Invoke(this, EventArgs.Empty); };
        }

        /// <summary>
        /// The thumbnail is the picture's own: it goes with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The thumbnail is made for this picture alone, so it must not be shared with another
            // control.
            if (disposing && Image != null) Image.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The file has a picture's extension and reads as a picture.
        /// </summary>
        public static bool IsImageFile(string fileName)
        {
            // The extension test comes first so other files are never read. A null name gives an
            // empty extension and fails.
            if (!new[] { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff" }.Contains(Path.GetExtension(fileName ?? "").ToLowerInvariant())) return false;
            try
            {
                // Undecodable data raises ArgumentException or OutOfMemoryException. Other read
                // errors, such as a missing file, still propagate.
                using (Image.FromStream(new MemoryStream(File.ReadAllBytes(fileName)))) return true;
            }
            catch (ArgumentException) { return false; }
            catch (OutOfMemoryException) { return false; }
        }

        /// <summary>
        /// Selecting a picture unselects the others of its list.
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (value && Parent != null)
                {
                    // Siblings are set to false, which skips this loop, so there is no recursion.
                    // This picture is cleared here too, then set just below.
                    foreach (var other in Parent.Controls.OfType<CL_ImageFile>()) other.Selected = false;
                }
                selected = value;
                UpdateBackColor();
            }
        }

        public bool MainPicture
        {
            get { return mainPicture; }
            set { mainPicture = value; UpdateBackColor(); }
        }

        public string FileID_DB
        {
            get { return fileIDDB; }
            set
            {
                // On a new file this copies and records it at once, so SQLTableName, ItemID and
                // FileName must be set first.
                fileIDDB = value;
                if (NewFile) Store();
            }
        }

        private void UpdateBackColor()
        {
            // The selection colour wins over the main-picture colour.
            BackColor = selected ? SystemColors.Highlight : mainPicture ? Color.Gold : SystemColors.Control;
        }

        private void Store()
        {
            // The stored name is FileID_DB plus the original extension, e.g. "photo1700000000"
            // with "C:\pics\photo.JPG" gives "photo1700000000.JPG".
            string storedName = FileID_DB + Path.GetExtension(FileName);
            string folder = Path.Combine(CL_Files_Utils.FilesPath, SQLTableName);
            Directory.CreateDirectory(folder);
            // An existing file with the same stored name is overwritten.
            File.Copy(FileName, Path.Combine(folder, storedName), true);

            using (var connection = new MySqlConnection(Data.GetDBConnectionStr()))
            {
                connection.Open();
                var insertFile = new MySqlCommand("INSERT INTO Files (FormName, ItemID, FileType, FileName, FileSize, CreateDate, CreateUser) VALUES (@form, @item, 1, @name, @size, NOW(), @user)", connection);
                insertFile.Parameters.AddWithValue("@form", SQLTableName);
                insertFile.Parameters.AddWithValue("@item", ItemID ?? "");
                insertFile.Parameters.AddWithValue("@name", storedName);
                insertFile.Parameters.AddWithValue("@size", new FileInfo(FileName).Length);
                insertFile.Parameters.AddWithValue("@user", Environment.UserName);
                insertFile.ExecuteNonQuery();
                var insertImage = new MySqlCommand("INSERT INTO `" + SQLTableName + "_Image` (ItemID, `File`, Main, Description) VALUES (@item, @file, 0, '')", connection);
                insertImage.Parameters.AddWithValue("@item", ItemID ?? "");
                // Read from the first command, this is the id of the Files row just inserted,
                // which links the _Image row to it.
                insertImage.Parameters.AddWithValue("@file", insertFile.LastInsertedId);
                insertImage.ExecuteNonQuery();
                // The new _Image row's id, used later to delete the row or mark it main.
                DBID = (int)insertImage.LastInsertedId;
            }
            // Cleared only after both inserts, so a throw above leaves NewFile true and a later
            // FileID_DB set tries again.
            NewFile = false;
        }
    }
}
