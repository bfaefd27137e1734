/*
 * Tests CL_ImagesList, the images tab for one client item. It covers adding files through the file
 * dialog; viewing, turning and flipping a stored picture; making a picture the main one; deleting
 * with a confirmation; refusing non-pictures and files over 32 MB; and showing Add and Delete
 * according to the user's rights. xUnit builds a new instance for each test, so the constructor
 * gives every test its own temporary folder as the file store, plus a Grant with both image
 * rights. Dispose clears that Grant and removes the item's database rows and the folder. Dialogs
 * are answered from WinForms timer ticks, found through private fields of Mono's forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ValvoTix;
using Xunit;

namespace Program.Tests
{
    public class ImagesListTests : IDisposable
    {
        /// <summary>
        /// Every row the tests create uses this ItemID, which is what Dispose deletes by.
        /// </summary>
        const string Item = "images-test";
        readonly string dir = Path.Combine(Path.GetTempPath(), "images-test-" + Guid.NewGuid().ToString("N"));

        public ImagesListTests()
        {
            Db.Use();
            Directory.CreateDirectory(dir);
            // Stored copies go under dir/store, so one recursive delete removes them along with
            // the source pictures.
            CL_Files_Utils.FilesPath = Path.Combine(dir, "store");
            FormMain.Grant = new Grant { ActionRights = { CL_Rights_Utils.ActionRight_Right_AddImageAllowed, CL_Rights_Utils.ActionRight_Right_DelImageAllowed } };
        }

        public void Dispose()
        {
            // Resets the static Grant so the rights set here do not carry into other tests.
            FormMain.Grant = null;
            Db.Scalar("DELETE FROM Clients_Image WHERE ItemID = '" + Item + "'");
            Db.Scalar("DELETE FROM Files WHERE FormName = 'Clients' AND ItemID = '" + Item + "'");
            Directory.Delete(dir, true);
        }

        /// <summary>The images tab of a client, as SysFormBase hosts it.</summary>
        static CL_ImagesList Show()
        {
            // ParentTabPage is the tab whose title the list updates with its picture count.
            var page = new XtraTabPage();
            var tabs = new XtraTabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(page);
            var list = new CL_ImagesList("Clients") { ParentTabPage = page, IsActive = true, ItemID = Item };
            page.Controls.Add(list);
            var form = new Form { Size = new Size(1000, 400) };
            form.Controls.Add(tabs);
            form.Show();
            list.LoadImagesList();
            return list;
        }

        static T Field<T>(CL_ImagesList list, string name)
        {
            // Finds the field by name, public or not, and casts it to T.
            return (T)typeof(CL_ImagesList).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(list);
        }

        static void Click(CL_ImagesList list, string button)
        {
            Field<SimpleButton>(list, button).PerformClick();
        }

        static List<CL_ImageFile> Pictures(CL_ImagesList list)
        {
            // The thumbnails are the CL_ImageFile controls inside imagesFlowPanel.
            return Field<FlowLayoutPanel>(list, "imagesFlowPanel").Controls.OfType<CL_ImageFile>().ToList();
        }

        /// <summary>Presses Add and picks the file in its dialog.</summary>
        static void Add(CL_ImagesList list, string file)
        {
            PickFile(file, () => Click(list, "AddBtn"));
        }

        /// <summary>Runs the action and, in the Mono file dialog it shows, types the file's full name and presses Open, as the user does; cancels the dialog if it stays open.</summary>
        internal static void PickFile(string file, Action action)
        {
            // Mono's file dialog falls back to the desktop folder when the last one is gone, and fails when that is missing too
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // Once the name has been typed, any file dialog still visible on a later tick is
            // cancelled, so a dialog that stays open cannot block the action forever.
            bool typed = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // Mono's file dialog form keeps its FileDialog in a private owner field. Forms
                    // without that field, and hidden ones, are skipped.
                    var owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    var dialog = owner == null || !form.Visible ? null : owner.GetValue(form) as FileDialog;
                    if (dialog == null) continue;
                    if (typed) { form.DialogResult = DialogResult.Cancel; continue; }
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                    typed = true;
                }
            };
            timer.Start();
            // The action blocks while its dialog is modal; the timer is disposed whether it
            // returns or throws.
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Runs the action and answers each message box it shows.</summary>
        static void Answer(DialogResult answer, Action action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // Each visible form with a private msgbox_text field is treated as a message
                    // box and answered.
                    if (form.Visible && form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) != null) form.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>A 2×1 picture: red on the left, blue on the right.</summary>
        string Picture(string name)
        {
            string file = Path.Combine(dir, name);
            using (var bitmap = new Bitmap(2, 1, PixelFormat.Format24bppRgb))
            {
                bitmap.SetPixel(0, 0, Color.Red);
                bitmap.SetPixel(1, 0, Color.Blue);
                // Written as a PNG file, so Add picks it up from disk.
                bitmap.Save(file, ImageFormat.Png);
            }
            return file;
        }

        static Bitmap Stored(CL_ImageFile picture)
        {
            // The file is read into memory so the Bitmap holds no lock on the stored copy.
            return new Bitmap(new MemoryStream(File.ReadAllBytes(picture.FileName)));
        }

        [Fact]
        public void PicturesAreAddedViewedTurnedMadeMainAndDeleted()
        {
            Ui.Run(() =>
            {
                var list = Show();
                // The tab title shows the count, starting at 0.
                Assert.Equal("Картинки (0)", list.ParentTabPage.Text);
                Add(list, Picture("first.png"));
                Add(list, Picture("second.png"));
                Assert.Equal("Картинки (2)", list.ParentTabPage.Text);
                // Each added picture also gets a row in Files.
                Assert.Equal(2L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Files WHERE FormName = 'Clients' AND ItemID = '" + Item + "'")));
                var second = Pictures(list).Single(p => p.FileName.Contains("second"));
                // The copy is kept under the store folder for the Clients form, not at its source
                // path.
                Assert.StartsWith(Path.Combine(dir, "store", "Clients"), second.FileName);

                // view the second picture, turn it right and flip it: its stored file changes
                second.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(second, new object[] { EventArgs.Empty });
                Click(list, "viewBtn");
                Assert.True(Field<Control>(list, "viewerPanel").Visible);
                Click(list, "rotateRightBtn");
                using (var turned = Stored(second))
                {
                    // The stored file itself was rewritten: it is now 1×2 with red on top.
                    Assert.Equal(new Size(1, 2), turned.Size);
                    Assert.Equal(Color.Red.ToArgb(), turned.GetPixel(0, 0).ToArgb());
                }
                Click(list, "flipBtn");
                // The flip puts blue on top in the stored file.
                using (var flipped = Stored(second)) Assert.Equal(Color.Blue.ToArgb(), flipped.GetPixel(0, 0).ToArgb());
                Click(list, "explorerBtn");
                // Explorer hides the viewer again.
                Assert.False(Field<Control>(list, "viewerPanel").Visible);

                // make it the main picture
                second = Pictures(list).Single(p => p.FileName.Contains("second"));
                second.Selected = true;
                list.MakeMainPicture();
                Assert.True(Pictures(list).Single(p => p.FileName.Contains("second")).MainPicture);
                // Main is 1 in the picture's Clients_Image row, found by its DBID.
                Assert.Equal("1", Db.Scalar("SELECT Main FROM Clients_Image WHERE ID = " + second.DBID).ToString());

                // delete it: "No" keeps it, "Yes" deletes it
                Pictures(list).Single(p => p.FileName.Contains("second")).Selected = true;
                // Answering No keeps the count at 2.
                Answer(DialogResult.No, () => Click(list, "DelBtn"));
                Assert.Equal("Картинки (2)", list.ParentTabPage.Text);
                Answer(DialogResult.Yes, () => Click(list, "DelBtn"));
                Assert.Equal("Картинки (1)", list.ParentTabPage.Text);
                // The one picture left is the first one.
                Assert.Contains("first", Pictures(list).Single().FileName);
            });
        }

        [Fact]
        public void ViewerShowsThePictureItself()
        {
            Ui.Run(() =>
            {
                var list = Show();
                Add(list, Picture("viewed.png"));
                Click(list, "viewBtn");   // the only picture
                var shown = (Bitmap)Field<PictureEdit>(list, "viewerPictureEdit").Image;
                Assert.Equal(new Size(2, 1), shown.Size);
                Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(1, 0).ToArgb());
                // The viewer shows the full 2×1 picture, while the thumbnail's image is 90×90.
                Assert.Equal(new Size(90, 90), Pictures(list).Single().Image.Size);
            });
        }

        [Fact]
        public void NonPictureIsRefusedWithTheMessage()
        {
            // A .txt file and a .jpg that holds only text: the extension alone does not get a file
            // accepted.
            string text = Path.Combine(dir, "notes.txt"), fake = Path.Combine(dir, "notes.jpg");
            File.WriteAllText(text, "not a picture");
            File.WriteAllText(fake, "not a picture either");
            Ui.Run(() =>
            {
                var list = Show();
                // The message quotes the full path of the refused file.
                Assert.Equal("Недостаточно данных: Файл '" + text + "' не является картинкой.\n", Ui.Messages(() => Add(list, text)));
                Assert.Equal("Недостаточно данных: Файл '" + fake + "' не является картинкой.\n", Ui.Messages(() => Add(list, fake)));
                Assert.Equal("Картинки (0)", list.ParentTabPage.Text);
            });
            // Nothing refused reaches Clients_Image.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Clients_Image WHERE ItemID = '" + Item + "'")));
        }

        [Fact]
        public void FileOver32MbIsRefused()
        {
            string file = Path.Combine(dir, "big.png");
            // 33 × 1024 × 1024 = 34,603,008 bytes, just over 32 MB (33,554,432 bytes), made
            // without writing any data.
            using (var stream = new FileStream(file, FileMode.Create)) stream.SetLength(33L * 1024 * 1024);   // sparse: no data written
            Ui.Run(() =>
            {
                var list = Show();
                Assert.Contains("32 МБ", Ui.Messages(() => Add(list, file)));
                Assert.Equal("Картинки (0)", list.ParentTabPage.Text);
            });
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Clients_Image WHERE ItemID = '" + Item + "'")));
        }

        [Fact]
        public void AddAndDeleteFollowTheRights()
        {
            Ui.Run(() =>
            {
                var list = Show();
                Assert.True(list.AddBtn.Visible && list.DelBtn.Visible);
                // Each call to Show builds a new list, which shows the buttons for the Grant in
                // force at that time: Add only here, and neither when Grant is null.
                FormMain.Grant = new Grant { ActionRights = { CL_Rights_Utils.ActionRight_Right_AddImageAllowed } };
                list = Show();
                Assert.True(list.AddBtn.Visible);
                Assert.False(list.DelBtn.Visible);
                FormMain.Grant = null;
                list = Show();
                Assert.False(list.AddBtn.Visible || list.DelBtn.Visible);
            });
        }
    }
}
