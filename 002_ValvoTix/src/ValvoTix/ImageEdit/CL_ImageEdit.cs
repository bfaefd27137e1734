/*
 * A WinForms user control that shows one image in a DevExpress PictureEdit, with a top bar of
 * buttons to rotate, mirror, clear, load from a file, load a stored image, and write the image
 * back to a database row. Rotations and mirrors change the displayed Image in place through
 * RotateImage. Saving encodes the image as PNG and runs a parameterized UPDATE built from the four
 * public string fields, so the host must fill them in before the save button can work. EditValue
 * gives the image as BMP bytes and shows any bytes assigned to it. Most handlers catch their
 * errors and show them with UtilsSistem.ShowMessage.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValvoTix;
using ValvoTix.Utils;
using DevExpress.XtraEditors;
namespace ValvoTix
{
    /// <summary>
    /// User interface for the PictureEdit editor. It can be used to browse and edit pictures.
    /// </summary>
    public class CL_ImageEdit : UserControl
    {
        /// <summary>
        /// Table name, key column, key value and image column used to build the UPDATE in
        /// simpleButton1_Click. They start empty, so a save made before they are set builds
        /// unusable SQL.
        /// </summary>
        public string ImageSQLTable = "";
        public string ImageSQLTableKeyFieldName = "";
        public string ImageSQLTableKeyFieldValue = "";
        public string ImageField = "";
        /// <summary>
        /// When false, simpleButton1_Click writes nothing and shows no message. DoReadOnly does not
        /// change this flag.
        /// </summary>
        public bool CanDoEditValue = true;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton sbtnRotateLeft;
        private DevExpress.XtraEditors.SimpleButton sbtnRotateRight;
        private DevExpress.XtraEditors.SimpleButton sbtnMirrorHorizontal;
        private DevExpress.XtraEditors.SimpleButton sbtnMirrorVertical;
        /// <summary>
        /// Public so host forms can reach the editor directly. Every image operation here reads or
        /// replaces its Image.
        /// </summary>
        public DevExpress.XtraEditors.PictureEdit PictureEdit1;
        private DevExpress.XtraEditors.SimpleButton sbtnClearImage;
        private DevExpress.XtraEditors.SimpleButton sbtnLoadLastImage;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;


        /// <summary>
        /// Initializes a new instance of the CL_ImageEdit class.
        /// </summary>
        public CL_ImageEdit()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Copy the PictureEdit image file
        /// </summary>
        protected virtual void CopyImage()
        {
            // Does nothing when no image is shown or when the dialog returns an empty string.
            try
            {
                if (PictureEdit1.Image != null)
                {

                    string sFile = CL_Classes.Classes.Open_OpenFileDialog("Seleccione carpeta y nombre de imagen", "Imagenes (*.jpg)|*.jpg|Imagenes (*.png)|*.png|Imagenes (*.bmp)|*.bmp", "Guardar");
                   
                    if (sFile != "")
                    {
                        // The format follows the lowercased extension: .jpg or .jpeg gives JPEG,
                        // .bmp gives BMP, and anything else, including .png, gives PNG. For
                        // example, "Foto.JPG" becomes ".jpg" and is saved as JPEG.
                        string sExt = Path.GetExtension(sFile).ToLowerInvariant();
                        // The file is saved from a new Bitmap drawn from the displayed image, so
                        // the PictureEdit's own Image is never touched. The using block disposes
                        // the copy after the save.
                        using (Image newImage = new Bitmap(PictureEdit1.Image))
                        {
                            newImage.Save(sFile, sExt == ".jpg" || sExt == ".jpeg" ? System.Drawing.Imaging.ImageFormat.Jpeg : sExt == ".bmp" ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var result = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Warning, Utils.MsgButtons.Ok);
               
            }
        }
        /// <summary>
        /// Rotate270FlipNone turns the image 90 degrees counterclockwise. A ErrorControlado shows
        /// its own Titulo as the caption, and other exceptions get a fixed caption.
        /// </summary>
        private void sbtnRotateLeft_Click(object sender, EventArgs e)
        {
            try
            {
                RotateImage(RotateFlipType.Rotate270FlipNone);
            }
            catch (CL_Error.ErrorControlado ex)
            {
                _ = UtilsSistem.ShowMessage(ex.Message, ex.Titulo, Utils.MsgType.Information, Utils.MsgButtons.Ok);

            }
            catch (Exception ex)
            {
                _ = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Information, Utils.MsgButtons.Ok);

            }

        }

        /// <summary>
        /// Rotate90FlipNone turns the image 90 degrees clockwise.
        /// </summary>
        private void sbtnRotateRight_Click(object sender, EventArgs e)
        {
            try
            {
                RotateImage(RotateFlipType.Rotate90FlipNone);
            }
            catch (CL_Error.ErrorControlado ex)
            {
                _ = UtilsSistem.ShowMessage(ex.Message, ex.Titulo, Utils.MsgType.Information, Utils.MsgButtons.Ok);

            }
            catch (Exception ex)
            {
                _ = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Information, Utils.MsgButtons.Ok);

            }

        }

        /// <summary>
        /// RotateNoneFlipX mirrors the image left to right.
        /// </summary>
        private void sbtnMirrorHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                RotateImage(RotateFlipType.RotateNoneFlipX);
            }
            catch (CL_Error.ErrorControlado ex)
            {
                _ = UtilsSistem.ShowMessage(ex.Message, ex.Titulo, Utils.MsgType.Information, Utils.MsgButtons.Ok);

            }
            catch (Exception ex)
            {
                _ = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Information, Utils.MsgButtons.Ok);

            }

        }

        /// <summary>
        /// RotateNoneFlipY mirrors the image top to bottom. Unlike the other three handlers, its
        /// general catch shows a fixed text instead of the exception message.
        /// </summary>
        private void sbtnMirrorVertical_Click(object sender, EventArgs e)
        {
            try
            {
                RotateImage(RotateFlipType.RotateNoneFlipY);
            }
            catch (CL_Error.ErrorControlado ex)
            {
                _ = UtilsSistem.ShowMessage(ex.Message, ex.Titulo, Utils.MsgType.Information, Utils.MsgButtons.Ok);

            }
            catch
            {
                _ = UtilsSistem.ShowMessage("No hay imagen paar para Rotar.");
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written when CanDoEditValue is false or no image is shown.
                if (this.CanDoEditValue)
                {
                    using (var stream = new MemoryStream())
                    {
                        if (PictureEdit1.Image != null)
                        {
                            // The image is always re-encoded as PNG in memory, whatever format it
                            // was loaded from, so the stored bytes are PNG.
                            PictureEdit1.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                            // The SQL text is set first, then the image and key parameters
                            // matching @image and @key are added, and Execute_NonQuery runs last.
                            CL_DataAccess.CL_SQL.Execute_Query("UPDATE " + ImageSQLTable + " set " + ImageField + "=@image where " + ImageSQLTableKeyFieldName + "=@key");
                            CL_DataAccess.CL_SQL.Set_Add_Parameter("image", stream.ToArray(), System.Data.OleDb.OleDbType.Binary, stream.ToArray().Length);
                            // A null key value is sent as an empty VarChar of length 0.
                            CL_DataAccess.CL_SQL.Set_Add_Parameter("key", ImageSQLTableKeyFieldValue ?? "", System.Data.OleDb.OleDbType.VarChar, (ImageSQLTableKeyFieldValue ?? "").Length);

                            _ = CL_DataAccess.CL_SQL.Execute_NonQuery();

                            var MsgResult = UtilsSistem.ShowMessage("Imagen editada correctamente.", "Empresa Ejemplo, C.A.", Utils.MsgType.Information, Utils.MsgButtons.Ok);

                            // CL_Master's view refresh runs after the success message is shown.
                            ValvoTix.CL_Master.Perform_View_Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var result = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Warning, Utils.MsgButtons.Ok);
            }

        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog imageOpenFileDialog = new OpenFileDialog())
            {
                imageOpenFileDialog.Title = "Seleccionar Imagen";

                imageOpenFileDialog.Filter = "Imagenes (*.png)|*.png|Imagenes (*.jpg)|*.jpg|Imagenes(*.bmp)|*.bmp";
                imageOpenFileDialog.CheckFileExists = true;

                // Obtener información del TAG del PictureEdit.
                string[] tag = (PictureEdit1.Tag ?? "").ToString().Split('|');

                // The Tag is read as text split on '|', and the second part, if present,
                // preselects that file. For example, a Tag of "x|a.png" gives two parts and
                // preselects a.png. A Tag with no '|' gives one part and no preselection.
                imageOpenFileDialog.FileName = tag.Length > 1 ? tag[1] : string.Empty;
                // If no path was found, or the file no longer exists, the dialog opens in the
                // process's current directory with an empty file name.
                if (imageOpenFileDialog.FileName == string.Empty || !System.IO.File.Exists(imageOpenFileDialog.FileName))
                {
                    imageOpenFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                    imageOpenFileDialog.FileName = "";
                }

                if (imageOpenFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {

                    try
                    {

                        Image oldImage = this.PictureEdit1.Image;
                        // The whole file is read into memory and decoded from a MemoryStream, so
                        // the file on disk is not held open by the Image.
                        this.PictureEdit1.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imageOpenFileDialog.FileName)));
                        // The previous image is disposed only after the new one is assigned, so
                        // the control never shows a disposed image. If decoding throws, the old
                        // image stays in place.
                        oldImage?.Dispose();
                    }
                    catch (Exception ex)
                    {
                        ValvoTix.CL_Classes.MsgBox.ErrorMessage(ex.Message);
                    }

                }
            }


        }

        private void simpleButton9_Click(object sender, EventArgs e)
        {
            try
            {


                // Reads the ImgImage column of the Img_Images row whose ImgID is '1' and shows it.
                string SelectStr = "SELECT * FROM Img_Images WHERE ImgID = '1'";
                CL_DataAccess.CL_SQL.Clear_Parameters();
                CL_DataAccess.CL_SQL.Execute_Query(SelectStr);

                // The column value is cast directly to byte[]. A NULL value fails the cast and
                // ends up in the warning message.
                byte[] buffer = (byte[])CL_DataAccess.CL_SQL.dbReaderDataAccess.dbDataReader["ImgImage"];
                MemoryStream ms = new MemoryStream(buffer);
                PictureEdit1.Image = Image.FromStream(ms);

            }
            catch (Exception ex)
            {
                var result = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Warning, Utils.MsgButtons.Ok);
            }
            finally
            {
                // Close is in finally, so the data access is closed on both success and failure.
                CL_DataAccess.CL_SQL.Close();
            }
        }
        /// <summary>
        /// Rotates the image in the PictureEdit control.
        /// </summary>
        /// <param name="rotateType">Type of the rotation.</param>
        private void RotateImage(RotateFlipType rotateType)
        {
            try
            {
                // With no image the call does nothing. RotateFlip changes the existing Image
                // object without replacing the reference, so Refresh is called to repaint the
                // editor.
                if (PictureEdit1.Image != null)
                {
                    PictureEdit1.Image.RotateFlip(rotateType);
                    PictureEdit1.Refresh();
                }
            }
            catch (Exception ex)
            {
                var result = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Warning, Utils.MsgButtons.Ok);
            }
        }
        /// <summary>
        /// Disables only the PictureEdit. The buttons stay enabled and still act on its image.
        /// </summary>
        public void DoReadOnly()
        {
            PictureEdit1.Enabled = false;
        }

        private void PictureEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
        }

        private void PictureEdit1_Validated(object sender, EventArgs e)
        {
        }

        private void cmdSaveRowPDFEdit_Click(object sender, EventArgs e)
        {
            
        }


        
        /// <summary>
        /// Gets or sets PictureEdit1 EditValue
        /// </summary>
        
        public object EditValue
        {
            get
            {
                
                // The getter returns an empty array, never null, when no image is shown. Otherwise
                // it returns the image encoded as BMP, which differs from the PNG bytes that the
                // save button stores.
                MemoryStream ms = new MemoryStream();
                Image bmp;

                if (PictureEdit1.Image != null)
                {
                    // A clone is encoded and then disposed, so the displayed Image is left
                    // untouched.
                    bmp = (Image)PictureEdit1.Image.Clone();
                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    bmp.Dispose();
                }

                return ms.ToArray();
            }
            set
            {

                // The value is cast to byte[], so a value of any other type throws here. Null or a
                // zero-length array clears the image.
                byte[] by = (byte[])value;
                if (by == null || by.Length == 0)
                {
                    PictureEdit1.Image = null;
                    return;
                }
                // The bytes are copied into a new stream and rewound to position 0 before
                // decoding. The stream is not closed, because GDI+ images made with FromStream
                // need their stream to stay open.
                MemoryStream mse = new MemoryStream();
                mse.Write(by, 0, by.Length);
                mse.Position = 0;
                PictureEdit1.Image = Image.FromStream(mse);
            }
        }
        /// <summary>
        /// Quitar la imagen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtnClearImage_Click(object sender, EventArgs e)
        {
            try
            {
                // This changes the display only. A later save writes nothing, because
                // simpleButton1_Click skips an empty image.
                PictureEdit1.Image = null;
            }
            catch (Exception ex)
            {
                var result = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Warning, Utils.MsgButtons.Ok);
            }


        }

        private Image CurrentImage
        {
            get
            {
                return PictureEdit1.Image;
            }
            set
            {
                PictureEdit1.Image = value;
            }
        }

        private void selectLastRecordImage()
        {
            // The inner join on host name limits the choice to images whose ImgHostName has a
            // Sis_Host row, and the highest ImgID is taken.
            var query = "select * from Img_Images INNER JOIN Sis_Host on Sis_Host.SisHostNombre = Img_Images.ImgHostName order by ImgID desc Limit 1";

            CL_DataAccess.CL_SQL.Execute_Query(query, 0);
                var dt = CL_DataAccess.CL_SQL.dbReaderDataAccess.Datos;
                // The ImgImage of the first result row is assigned to the PictureEdit's own
                // EditValue, not to this control's EditValue property. Exceptions reach
                // sbtnLoadLastImage_Click, which shows them.
                PictureEdit1.EditValue = dt.CL_Datarow2Linq().firstOrDefault().ImgImage;
            
            

        }

        private void sbtnLoadLastImage_Click(object sender, EventArgs e)
        {
            try
            {
                selectLastRecordImage();
            }
            catch (Exception ex)
            {
                var result = UtilsSistem.ShowMessage(ex.Message, "Empresa Ejemplo, C.A.", Utils.MsgType.Warning, Utils.MsgButtons.Ok);
            }

            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Child controls such as the buttons and PictureEdit1 are released by
                // base.Dispose, not here.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 40-pixel docked top panel with eight 32x32 icon buttons and fills the rest with
        /// the PictureEdit in Zoom mode. The buttons sit 37 pixels apart starting at x=5, so the
        /// eighth is at 5 + 37 × 7 = 264. Button icons come from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CL_ImageEdit));
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.sbtnRotateLeft = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnRotateRight = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnMirrorHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnMirrorVertical = new DevExpress.XtraEditors.SimpleButton();
            this.PictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.sbtnClearImage = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnLoadLastImage = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.sbtnRotateLeft);
            this.pnlButtons.Controls.Add(this.sbtnRotateRight);
            this.pnlButtons.Controls.Add(this.sbtnMirrorHorizontal);
            this.pnlButtons.Controls.Add(this.sbtnMirrorVertical);
            this.pnlButtons.Controls.Add(this.sbtnClearImage);
            this.pnlButtons.Controls.Add(this.sbtnLoadLastImage);
            this.pnlButtons.Controls.Add(this.simpleButton1);
            this.pnlButtons.Controls.Add(this.simpleButton2);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(400, 40);
            this.pnlButtons.TabIndex = 0;
            // 
            // sbtnRotateLeft
            // 
            this.sbtnRotateLeft.Image = ((System.Drawing.Image)(resources.GetObject("sbtnRotateLeft.Image")));
            this.sbtnRotateLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtnRotateLeft.Location = new System.Drawing.Point(5, 4);
            this.sbtnRotateLeft.Name = "sbtnRotateLeft";
            this.sbtnRotateLeft.Size = new System.Drawing.Size(32, 32);
            this.sbtnRotateLeft.TabIndex = 0;
            this.sbtnRotateLeft.Click += new System.EventHandler(this.sbtnRotateLeft_Click);
            // 
            // sbtnRotateRight
            // 
            this.sbtnRotateRight.Image = ((System.Drawing.Image)(resources.GetObject("sbtnRotateRight.Image")));
            this.sbtnRotateRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtnRotateRight.Location = new System.Drawing.Point(42, 4);
            this.sbtnRotateRight.Name = "sbtnRotateRight";
            this.sbtnRotateRight.Size = new System.Drawing.Size(32, 32);
            this.sbtnRotateRight.TabIndex = 1;
            this.sbtnRotateRight.Click += new System.EventHandler(this.sbtnRotateRight_Click);
            // 
            // sbtnMirrorHorizontal
            // 
            this.sbtnMirrorHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("sbtnMirrorHorizontal.Image")));
            this.sbtnMirrorHorizontal.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtnMirrorHorizontal.Location = new System.Drawing.Point(79, 4);
            this.sbtnMirrorHorizontal.Name = "sbtnMirrorHorizontal";
            this.sbtnMirrorHorizontal.Size = new System.Drawing.Size(32, 32);
            this.sbtnMirrorHorizontal.TabIndex = 2;
            this.sbtnMirrorHorizontal.Click += new System.EventHandler(this.sbtnMirrorHorizontal_Click);
            // 
            // sbtnMirrorVertical
            // 
            this.sbtnMirrorVertical.Image = ((System.Drawing.Image)(resources.GetObject("sbtnMirrorVertical.Image")));
            this.sbtnMirrorVertical.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtnMirrorVertical.Location = new System.Drawing.Point(116, 4);
            this.sbtnMirrorVertical.Name = "sbtnMirrorVertical";
            this.sbtnMirrorVertical.Size = new System.Drawing.Size(32, 32);
            this.sbtnMirrorVertical.TabIndex = 3;
            this.sbtnMirrorVertical.Click += new System.EventHandler(this.sbtnMirrorVertical_Click);
            // 
            // sbtnClearImage
            // 
            this.sbtnClearImage.Image = ((System.Drawing.Image)(resources.GetObject("sbtnClearImage.Image")));
            this.sbtnClearImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtnClearImage.Location = new System.Drawing.Point(153, 4);
            this.sbtnClearImage.Name = "sbtnClearImage";
            this.sbtnClearImage.Size = new System.Drawing.Size(32, 32);
            this.sbtnClearImage.TabIndex = 4;
            this.sbtnClearImage.Click += new System.EventHandler(this.sbtnClearImage_Click);
            // 
            // sbtnLoadLastImage
            // 
            this.sbtnLoadLastImage.Image = ((System.Drawing.Image)(resources.GetObject("sbtnLoadLastImage.Image")));
            this.sbtnLoadLastImage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbtnLoadLastImage.Location = new System.Drawing.Point(190, 4);
            this.sbtnLoadLastImage.Name = "sbtnLoadLastImage";
            this.sbtnLoadLastImage.Size = new System.Drawing.Size(32, 32);
            this.sbtnLoadLastImage.TabIndex = 5;
            this.sbtnLoadLastImage.Click += new System.EventHandler(this.sbtnLoadLastImage_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(227, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(32, 32);
            this.simpleButton1.TabIndex = 6;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.Image")));
            this.simpleButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton2.Location = new System.Drawing.Point(264, 4);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(32, 32);
            this.simpleButton2.TabIndex = 7;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // PictureEdit1
            // 
            this.PictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureEdit1.Location = new System.Drawing.Point(0, 40);
            this.PictureEdit1.Name = "PictureEdit1";
            this.PictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.PictureEdit1.Size = new System.Drawing.Size(400, 260);
            this.PictureEdit1.TabIndex = 1;
            this.PictureEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.PictureEdit1_EditValueChanging);
            this.PictureEdit1.Validated += new System.EventHandler(this.PictureEdit1_Validated);
            // 
            // CL_ImageEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PictureEdit1);
            this.Controls.Add(this.pnlButtons);
            this.Name = "CL_ImageEdit";
            this.Size = new System.Drawing.Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
  
    }

}
