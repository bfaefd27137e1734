/*
 * Tests CL_ImageEdit's picture tools on a 2×1 red and blue PNG: rotating and mirroring it, saving
 * it to an Img_Images row, clearing it, loading it back, copying it to files, and the error shown
 * when the table does not exist. The buttons are non-public fields, so Click reads them by name
 * through reflection and presses them. CopyingImageEdit calls CopyImage from a subclass, and the
 * copy test reuses ImagesListTests.PickFile to answer the file dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvoTix;
using Xunit;

namespace Program.Tests
{
    public class ImageEditTests
    {
        /// <summary>
        /// Looks up the named non-public button field and presses it.
        /// </summary>
        static void Click(CL_ImageEdit edit, string button)
        {
            ((SimpleButton)typeof(CL_ImageEdit).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(edit)).PerformClick();
        }

        /// <summary>An editor whose host copies its picture to a file, as CopyImage is there for.</summary>
        class CopyingImageEdit : CL_ImageEdit
        {
            public void Copy() { CopyImage(); }
        }

        /// <summary>A 2×1 picture in 24 bits: red on the left, blue on the right.</summary>
        static byte[] Picture()
        {
            var bitmap = new Bitmap(2, 1, PixelFormat.Format24bppRgb);
            bitmap.SetPixel(0, 0, Color.Red);
            bitmap.SetPixel(1, 0, Color.Blue);
            var stream = new MemoryStream();
            bitmap.Save(stream, ImageFormat.Png);
            // Returns the picture as PNG bytes, the form that EditValue is given here.
            return stream.ToArray();
        }

        [Fact]
        public void EditedPictureIsSavedAndLoadedBack()
        {
            Db.Use();
            // INSERT IGNORE lets the host row already exist without failing.
            Db.Scalar("INSERT IGNORE INTO Sis_Host (SisHostNombre) VALUES ('image-test')");
            Db.Scalar("INSERT INTO Img_Images (ImgHostName) VALUES ('image-test')");
            // The newest ImgID is taken as the key of the row just inserted.
            string id = Db.Scalar("SELECT MAX(ImgID) FROM Img_Images").ToString();
            Ui.Run(() =>
            {
                // Binds the editor to that one Img_Images row through its ImgID key.
                var edit = new CL_ImageEdit { ImageSQLTable = "Img_Images", ImageField = "ImgImage", ImageSQLTableKeyFieldName = "ImgID", ImageSQLTableKeyFieldValue = id };
                var form = new Form();
                form.Controls.Add(edit);
                form.Show();
                edit.EditValue = Picture();
                // Pumps messages so the picture set through EditValue is displayed before Image is
                // read.
                Application.DoEvents();
                Assert.Equal(new Size(2, 1), edit.PictureEdit1.Image.Size);

                Click(edit, "sbtnRotateRight");
                // Rotating right turns 2×1 into 1×2, and the left pixel (red) moves to the top.
                Assert.Equal(new Size(1, 2), edit.PictureEdit1.Image.Size);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)edit.PictureEdit1.Image).GetPixel(0, 0).ToArgb());
                Click(edit, "sbtnMirrorVertical");
                // The vertical mirror swaps top and bottom, so blue is now at the top.
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)edit.PictureEdit1.Image).GetPixel(0, 0).ToArgb());
                // The horizontal mirror changes nothing on a one-pixel-wide picture. Rotating left
                // then gives 2×1 with blue on the left, and rotating right gives 1×2 again, with
                // blue on top and red below.
                Click(edit, "sbtnMirrorHorizontal");
                Click(edit, "sbtnRotateLeft");
                Assert.Equal(new Size(2, 1), edit.PictureEdit1.Image.Size);
                Click(edit, "sbtnRotateRight");

                // simpleButton1 saves the edited picture to the bound row.
                Assert.Contains("Imagen editada correctamente.", Ui.Messages(() => Click(edit, "simpleButton1")));
                Click(edit, "sbtnClearImage");
                Assert.Null(edit.PictureEdit1.Image);
                // Clearing leaves no image and an empty byte array in EditValue.
                Assert.Empty((byte[])edit.EditValue);

                // Reloads the saved row, which must be the last state: 1×2 with blue on top and
                // red below.
                Click(edit, "sbtnLoadLastImage");
                var loaded = (Bitmap)edit.PictureEdit1.Image;
                Assert.Equal(new Size(1, 2), loaded.Size);
                Assert.Equal(Color.Blue.ToArgb(), loaded.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), loaded.GetPixel(0, 1).ToArgb());

                // EditValue gives the picture's bytes back
                edit.EditValue = edit.EditValue;
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)edit.PictureEdit1.Image).GetPixel(0, 1).ToArgb());
            });
            Db.Scalar("DELETE FROM Img_Images WHERE ImgHostName = 'image-test'");
        }

        [Fact]
        public void CopiedPictureIsWrittenInTheFormatItsNameAsksFor()
        {
            // A fresh folder per run, removed in finally.
            string dir = Path.Combine(Path.GetTempPath(), "image-edit-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Ui.Run(() =>
                {
                    var edit = new CopyingImageEdit { EditValue = Picture() };
                    foreach (var format in new[] { ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Png })
                    {
                        // ImageFormat.Jpeg prints as "Jpeg", so its extension is set to jpg by
                        // hand; Bmp and Png print as bmp and png.
                        string file = Path.Combine(dir, "copy." + (format.Guid == ImageFormat.Jpeg.Guid ? "jpg" : format.ToString().ToLowerInvariant()));
                        ImagesListTests.PickFile(file, edit.Copy);
                        using (var copy = new Bitmap(new MemoryStream(File.ReadAllBytes(file))))
                        {
                            // The bytes are read first so the Bitmap holds no lock on the file.
                            // The check is whether the written file's format Guid matches the one
                            // its extension asked for.
                            Assert.Equal(format.Guid, copy.RawFormat.Guid);
                            Assert.Equal(new Size(2, 1), copy.Size);
                        }
                    }
                    // Copying leaves the picture in the editor unchanged.
                    Assert.Equal(Color.Red.ToArgb(), ((Bitmap)edit.PictureEdit1.Image).GetPixel(0, 0).ToArgb());
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SavingWithoutTheTableShowsTheError()
        {
            Db.Use();
            Ui.Run(() =>
            {
                var edit = new CL_ImageEdit { ImageSQLTable = "NoSuchTable", ImageField = "ImgImage", ImageSQLTableKeyFieldName = "ImgID", ImageSQLTableKeyFieldValue = "1" };
                edit.EditValue = Picture();
                // The error message names the missing table.
                Assert.Contains("NoSuchTable", Ui.Messages(() => Click(edit, "simpleButton1")));
            });
        }
    }
}
