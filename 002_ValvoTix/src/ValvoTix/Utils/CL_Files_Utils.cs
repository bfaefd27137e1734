/*
 * Keeps the folder path for stored record files, taken from app settings or else a folder under
 * the user's application data. It also rotates or flips an image file in place, and defines a
 * struct that holds one stored file's data and details.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace ValvoTix
{
    public static class CL_Files_Utils
    {
        /// <summary>
        /// Папка хранилища файлов записей (App.config FilesPath)
        /// </summary>
        public static string FilesPath = ConfigurationManager.AppSettings["FilesPath"] ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValvoTix", "Files");

        /// <summary>
        /// Повернуть или отразить картинку в её файле
        /// </summary>
        public static void ImageFlip(string fileName, RotateFlipType transform)
        {
            // The bytes are copied into memory first, so the image does not hold the file open and
            // can be saved back to the same path.
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(fileName))))
            {
                // The format is read before the transform so the save reuses the image's original
                // encoding.
                var format = image.RawFormat;
                image.RotateFlip(transform);
                image.Save(fileName, format);
            }
        }

        public struct AnyFile
        {
            public string FileID;

            public string FormName;

            public string ItemID;

            public int FileType;

            public string FileName;

            public decimal FileSize;

            public string FileDescr;

            public byte[] FileData;

            public byte[] FileSmallData;

            public string MainImage;

            public DateTime CreateDate;

            public string CreateUser;
        }
    }
}
