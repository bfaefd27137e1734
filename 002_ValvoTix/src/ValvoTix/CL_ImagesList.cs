/*
 * Shows the images attached to one database item as a strip of thumbnails, with a larger viewer
 * and buttons to add, delete, rotate, flip and mark a main picture. The image rows come from the
 * table named by FormSQLTableName plus "_Image", filtered by ItemID. LoadImagesList rebuilds the
 * whole strip from the database, and each editing action ends by calling it again, so the
 * thumbnails always follow the database. The explorer panel and the viewer panel share one area,
 * and ShowExplorer and ShowViewer switch between them. The viewer keeps its shown CL_ImageFile in
 * its Tag, and the rotate and flip actions read it from there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ValvoTix;
using ValvoTix.CL_DataAccess;
using CL_Forms = ValvoTix.CL_Forms;
using System.Data.Common;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.Utils;
using System.Data;

namespace ValvoTix
{
    public class CL_ImagesList : UserControl
    {
        private IContainer components;
        private PanelControl explorerPanel;
        private FlowLayoutPanel imagesFlowPanel;
        private PanelControl viewerPanel;
        private SimpleButton toggleViewBtn;
        private ZoomTrackBarControl zoomTrackBar;
        private SimpleButton explorerBtn;
        private Label fileNameLabel;
        private SimpleButton rotate180Btn;
        public SimpleButton DelBtn;
        public SimpleButton AddBtn;
        public SimpleButton RefreshBtn;
        private SimpleButton flipBtn;
        private SimpleButton rotateLeftBtn;
        public SimpleButton ChangeDescrBtn;
        private SimpleButton rotateRightBtn;
        public SimpleButton MakeMainBtn;
        private PictureEdit viewerPictureEdit;
        private SimpleButton viewBtn;
        /// <summary>
        /// Set when a load finishes and cleared by ClearAllImages; nothing in this class reads it.
        /// </summary>
        private bool imagesLoaded;
        /// <summary>
        /// Prefix of the "_Image" table used in every query; each thumbnail and each AnyFile also
        /// gets this name.
        /// </summary>
        public string FormSQLTableName;
        /// <summary>
        /// Key of the item whose images are listed; a null value is queried as an empty string.
        /// </summary>
        public string ItemID;
        /// <summary>
        /// Every button handler does nothing unless this is true, so the host can freeze the
        /// control.
        /// </summary>
        public bool IsActive;
        /// <summary>
        /// Must be assigned before ClearAllImages or LoadImagesList runs, because both rewrite its
        /// caption.
        /// </summary>
        public XtraTabPage ParentTabPage;

        public CL_ImagesList(string FormSQLTableName)
        {
            InitializeComponent();
            this.FormSQLTableName = FormSQLTableName;

            CL_Forms.CL_UserControl.FormToUserControl(this);

            // Hides the add and delete buttons for users without the matching action right; the
            // methods behind them can still be called directly.
            if (!CL_Rights_Utils.Do_UserHasActionRight(CL_Rights_Utils.ActionRight_Right_AddImageAllowed)) this.AddBtn.Visible = false;
            if (!CL_Rights_Utils.Do_UserHasActionRight(CL_Rights_Utils.ActionRight_Right_DelImageAllowed)) this.DelBtn.Visible = false;
        }

        public void RefreshParentTabCountText()
        {
            string w2TabText = CL_Localization_Utils.getString("loadFiles_Tabtext");
            // The caption shows the number of thumbnails, e.g. "Images (3)" for three controls in
            // the strip.
            ParentTabPage.Text = w2TabText + " (" + imagesFlowPanel.Controls.Count + ")";
        }

        public void ClearAllImages()
        {
            // Copies the children first, because disposing a WinForms control also removes it from
            // its parent and would change the collection being iterated.
            List<CL_ImageFile> w2CL_ImageFile_List = new List<CL_ImageFile>();
            foreach (CL_ImageFile w2ImageFile in imagesFlowPanel.Controls)
            {
                w2CL_ImageFile_List.Add(w2ImageFile);
            }
            imagesFlowPanel.Controls.Clear();
            foreach (CL_ImageFile w2ImageFile in w2CL_ImageFile_List)
            {
                w2ImageFile.Dispose();
            }
            RefreshParentTabCountText();
            imagesLoaded = false;
        }

        /// <summary>
        /// Returns null when the name is not an image, so callers must check the result; the new
        /// control is not added to any panel here.
        /// </summary>
        private CL_ImageFile CreateImageFile(AnyFile anyFile)
        {
            if (CL_ImageFile.IsImageFile(anyFile.Name) == false)
            {
                // not an image
                return null;
            }

            CL_ImageFile NewPicture = new CL_ImageFile();
            NewPicture.MaximumSize = new Size(90,90);
            NewPicture.NewFile = anyFile.IsNewFile(this.FormSQLTableName);

            NewPicture.SQLTableName = this.FormSQLTableName;
            NewPicture.ItemID = this.ItemID;

            // Disposes the full-size image once the 90x90 thumbnail exists, so only the thumbnail
            // stays in memory.
            using (Image w2Image = anyFile.ReadImage())
            {
                NewPicture.Image = w2Image.GetThumbnailImage(90, 90, null, IntPtr.Zero);
            }
            NewPicture.FileName = anyFile.ReadFullFileName();
            NewPicture.FileID = anyFile.ReadSimpleFileName();

            FileInfo w2FileInfo = anyFile.FileInfos();
            // Joins FileID with the whole seconds between the Unix epoch and the file's last UTC
            // write time, so the value changes when the file is rewritten.
            NewPicture.FileID_DB = NewPicture.FileID + (int)(w2FileInfo.LastWriteTimeUtc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            // A Remove event from a thumbnail goes through the same path as the delete button.
            NewPicture.Remove += new EventHandler(OnDeleteClick);
            CL_ToolTip.CL_ToolTip_Utils.ActivateOnControl(NewPicture, CL_Localization_Utils.getString("ImageManip_Click") + " (" + System.IO.Path.GetFileName(NewPicture.FileName) + ")");
            return NewPicture;
        }

        public void LoadImagesList()
        {
            // Disposes every existing thumbnail before the query, so a reload never duplicates
            // entries.
            ClearAllImages();

            DataSet w2DataSet = CL_SQL.ExecuteDataSetRequest("select `" + FormSQLTableName + "_Image`.`ID`, `File`, `Main`, `Description` " +
                "from `" + FormSQLTableName + "_Image` " +
                "where `" + FormSQLTableName + "_Image`.`ItemID` = '" + MySqlHelper.EscapeString(ItemID ?? "") + "'");
            foreach(DataRow w2Row in w2DataSet.Tables[0].Rows)
            {
                AnyFile new_file = new AnyFile(FormSQLTableName, Convert.ToInt32(w2Row["File"].ToString()));
                // Rows whose file cannot be found are skipped without any message, so the count
                // can be lower than the number of rows.
                if (!new_file.Exist(true))
                {
                    continue;
                }

                CL_ImageFile w2ImageFile = CreateImageFile(new_file);
                if (w2ImageFile != null)
                {
                    w2ImageFile.DBID = Convert.ToInt32(w2Row["ID"].ToString());
                    imagesFlowPanel.Controls.Add(w2ImageFile);
                    w2ImageFile.MainPicture = (w2Row["Main"].ToString() == "1");
                    // A picture marked as main is never shown as new.
                    if (w2ImageFile.MainPicture) w2ImageFile.NewFile = false;
                    w2ImageFile.IsEmpty = (w2Row["Description"].ToString() == "");
                }
            }
            w2DataSet.Dispose();

            // re-order the pictures
            List <CL_ImageFile> w2CL_ImageFile_List = new List<CL_ImageFile>();
            foreach (CL_ImageFile w2ImageFile in imagesFlowPanel.Controls)
            {
                w2CL_ImageFile_List.Add(w2ImageFile);
            }
            // Moving each control to index 0 in turn reverses the order: A,B,C becomes B,A,C and
            // then C,B,A, so the last row returned comes first.
            foreach (CL_ImageFile w2ImageFile in w2CL_ImageFile_List)
            {
                imagesFlowPanel.Controls.SetChildIndex(w2ImageFile, 0);
            }
            w2CL_ImageFile_List.Clear();
            imagesLoaded = true;
            // Lets pending UI messages run so the new thumbnails paint before the tab caption is
            // updated.
            ValvoTix.CL_App_Utils.DoEvents();

            RefreshParentTabCountText();

            return;
        }

        private int GetImagesPerLine()
        {
            // From zoom level 3 up, the hidden viewer panel's width also counts toward the space.
            int w2Width = explorerPanel.Width 
                        + (CL_App_Data.ImagesZoomLevel > 2 ? viewerPanel.Width : 0);

            // A zero width (e.g. before the control has a size) falls back to five per line.
            if (w2Width == 0) return 5;
            // Subtracts 24 pixels of margin and divides by the tile width for the zoom level; at
            // width 945 and level 0, (945-24)/95 = 9.69, so 9.
            if (CL_App_Data.ImagesZoomLevel == 0) return (int)Math.Floor((double)(w2Width - 24) / 95);
            if (CL_App_Data.ImagesZoomLevel == 1) return (int)Math.Floor((double)(w2Width - 24) / 155);
            if (CL_App_Data.ImagesZoomLevel == 2) return (int)Math.Floor((double)(w2Width - 24) / 205);
            else return (int)Math.Floor((double)(w2Width - 24) / 255);
        }

        /// <summary>
        /// Returns false when the dialog is cancelled or the database is off service, and true
        /// otherwise, even if each chosen file was rejected.
        /// </summary>
        public bool AddNewPicture()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Title = CL_Localization_Utils.getString("ImageManip_AddItem");
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "txt";
            openFileDialog.Filter = CL_Localization_Utils.getString("ImageManip_FilterPics") + " (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.ShowReadOnly = false;
            openFileDialog.SupportMultiDottedExtensions = true;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = true;

            if (CL_SQL.NotOffService())
            {
                DialogResult NewDialogResult = openFileDialog.ShowDialog();
                if (NewDialogResult != DialogResult.OK)
                {
                    return false;
                }

                foreach (String w2FileName in openFileDialog.FileNames)
                {
                    FileInfo w2FileInfo = new FileInfo(w2FileName);
                    // The limit is 32 MiB, 33,554,432 bytes; larger files get a warning and the
                    // loop moves on to the next one.
                    if (w2FileInfo.Length > 32 * 1024 * 1024)
                    {
                        MessageBox.Show(CL_Localization_Utils.getString("ImageMani_SizeErrMsg"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }
                    // Each file is handled by itself, so one bad file does not stop the others.
                    AnyFile w2picFile = new AnyFile(w2FileName, new TextBox());

                    CL_ImageFile NewPicture = CreateImageFile(w2picFile);
                    if (NewPicture == null)
                    {
                        MessageBox.Show(CL_Localization_Utils.getString("file_Err1") + " '" + w2FileName + "' " + CL_Localization_Utils.getString("file_Err2"), CL_Dialogs_Utils.dialogTitle_Missing_Info
                                                                                 , MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        continue;
                    }
                    imagesFlowPanel.Controls.Remove(NewPicture); // will be added by loadImagesList below
                    NewPicture.Dispose();
                    // The list is reloaded once per accepted file, not once at the end.
                    this.LoadImagesList();
                }
            }
            else
            {
                MessageBox.Show(CL_Dialogs_Utils.dialogText_OffService, CL_Dialogs_Utils.dialogTitle_OffService, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void ShowExplorer()
        {
            explorerBtn.Enabled = false;
            toggleViewBtn.Enabled = false;
            viewerPanel.Visible = false;
            imagesFlowPanel.Dock = DockStyle.Fill;
            // Both panels share the same bounds and anchors, so giving the explorer the viewer's
            // parent puts it back in the shared area.
            explorerPanel.Parent = viewerPanel.Parent;
            viewerPanel.ToolTip = CL_Localization_Utils.getString("images_Control_Plus_MouseWheel_ZoomInOut");
            fileNameLabel.Text = "";
        }

        private void ShowViewer(CL_ImageFile w2ImageFile)
        {
            explorerBtn.Enabled = true;
            toggleViewBtn.Enabled = true;
            imagesFlowPanel.Dock = DockStyle.Left;
            // Uses 145 pixels per image on the current line count, e.g. 9 per line gives a strip
            // 1305 pixels wide.
            imagesFlowPanel.Width = GetImagesPerLine() * 145;
            viewerPanel.Visible = true;
            // Frees the previously shown bitmap before replacing it.
            if (this.viewerPictureEdit.Image != null) this.viewerPictureEdit.Image.Dispose();
            // Loading from a copy of the bytes in memory keeps the file unlocked, so
            // TransformImage can rewrite it while it is shown.
            this.viewerPictureEdit.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(w2ImageFile.FileName)));
            // TransformImage reads this Tag to find which file to change.
            this.viewerPictureEdit.Tag = w2ImageFile;
            this.viewerPictureEdit.Parent = viewerPanel;
            this.viewerPictureEdit.Properties.ZoomPercent = -1;
            // The right and bottom padding equal the panel size minus the image size minus 20; a
            // 600-pixel-wide image in a 945-pixel panel gets 325 on the right.
            this.viewerPictureEdit.Padding = new Padding(20, 20, viewerPanel.Width - this.viewerPictureEdit.Image.Width - 20, viewerPanel.Height - this.viewerPictureEdit.Image.Height - 20);
            viewerPanel.ToolTip = CL_Localization_Utils.getString("images_Control_Plus_MouseWheel_ZoomInOut");
            fileNameLabel.Text = w2ImageFile.FileName;
        }

        private void OnFlowPanelClick(object sender, EventArgs e)
        {
            OnExplorerClick(imagesFlowPanel, e);
        }

        private void OnExplorerClick(object sender, EventArgs w2event)
        {
            explorerPanel.Parent = viewerPanel.Parent;
            ShowExplorer();
        }

        /// <summary>
        /// Only the first selected picture is handled: after confirmation its row is deleted, the
        /// list is reloaded and true is returned. Any answer other than Yes returns false at once.
        /// </summary>
        public bool DeletePicture()
        {
            foreach (Control w2pictBox in imagesFlowPanel.Controls)
            {
                CL_ImageFile w2pFilePictBox = w2pictBox as CL_ImageFile;
                if (!w2pFilePictBox.Selected) continue;
                if (CL_SQL.NotOffService())
                {
                    if (MessageBox.Show(CL_Localization_Utils.getString("ImageMani_DeleteItem_Msg1") + " - '" + w2pFilePictBox.FileName + "'?\n\n" + CL_Localization_Utils.getString("ImageMani_DeleteItem_Msg2", true),
                        CL_Localization_Utils.getString("ImageMani_DeleteItem"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return false;
                    }
                    CL_SQL.ExecuteSQLRequest("delete from " + w2pFilePictBox.SQLTableName + "_Image where " + w2pFilePictBox.SQLTableName + "_Image.ID = " + w2pFilePictBox.DBID);
                    LoadImagesList();
                    return true;
                }
                else
                {
                    MessageBox.Show(CL_Dialogs_Utils.dialogText_OffService, CL_Dialogs_Utils.dialogTitle_OffService, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return false;
        }

        /// <summary>
        /// Sets Main to 1 for each selected picture and to 0 for all others, so several selected
        /// pictures can all become main.
        /// </summary>
        public void MakeMainPicture()
        {
            if (CL_SQL.NotOffService())
            {
                string w2SQLCmd = "";
                foreach (CL_ImageFile w2ImageFile in imagesFlowPanel.Controls)
                {
                    if (w2SQLCmd != "") w2SQLCmd += " ; ";
                    // Builds one batch of updates separated by " ; ", one per thumbnail; with
                    // three pictures and the second selected, the IDs get 0, 1 and 0.
                    w2SQLCmd += "update " + w2ImageFile.SQLTableName + "_Image set " + w2ImageFile.SQLTableName + "_Image.Main = " + (w2ImageFile.Selected == true ? " 1 " : " 0 ")
                                + " where " + w2ImageFile.SQLTableName + "_Image.ID = " + w2ImageFile.DBID;
                }

                CL_SQL.ExecuteSQLRequest(w2SQLCmd);
                foreach (CL_ImageFile w2ImageFile in imagesFlowPanel.Controls)
                {
                    w2ImageFile.MainPicture = w2ImageFile.Selected;
                }
                // The reload replaces the flags just set in memory with the values read back from
                // the database.
                LoadImagesList();
            }
            else
            {
                MessageBox.Show(CL_Dialogs_Utils.dialogText_OffService, CL_Dialogs_Utils.dialogTitle_OffService, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return;
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (IsActive) DeletePicture();
        }

        private void OnMakeMainClick(object sender, EventArgs e)
        {
            if (IsActive) MakeMainPicture();
        }

        private void OnViewClick(object sender, EventArgs e)
        {
            if (IsActive)
            {
                // With just one picture it is shown even when it is not selected; otherwise the
                // first selected one is shown, and nothing opens when none is selected.
                if (this.imagesFlowPanel.Controls.Count == 1)
                {
                    ShowViewer((CL_ImageFile)(imagesFlowPanel.Controls[0]));
                }
                else
                {
                    foreach (CL_ImageFile w2ImageFile in this.imagesFlowPanel.Controls)
                    {
                        if (w2ImageFile.Selected)
                        {
                            ShowViewer(w2ImageFile);
                            break;
                        }
                    }
                }
            }
        }

        private void OnToggleViewClick(object sender, EventArgs e)
        {
            if (IsActive)
            {
                // The button stays disabled while the dock style and parent layout change and is
                // turned back on afterwards.
                this.toggleViewBtn.Enabled = false;
                // Switches between a filling strip (icon 11, explorer button shown) and an
                // undocked strip (icon 5, explorer button hidden).
                if (this.imagesFlowPanel.Dock == DockStyle.Fill)
                {
                    this.toggleViewBtn.ImageIndex = 5;
                    this.imagesFlowPanel.Dock = DockStyle.None;
                    this.explorerBtn.Visible = false;
                }
                else
                {
                    this.toggleViewBtn.ImageIndex = 11;
                    this.imagesFlowPanel.Dock = DockStyle.Fill;
                    this.explorerBtn.Visible = true;
                }
                if (this.Parent != null) this.Parent.PerformLayout();
                this.toggleViewBtn.Enabled = true;
            }
        }

        private void OnRotateLeftClick(object sender, EventArgs e)
        {
            if (IsActive) RotateAntiClockwise(sender, e);
        }

        private void OnRotateRightClick(object sender, EventArgs e)
        {
            if (IsActive) this.RotateClockwise(sender, e);
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            if (IsActive) this.LoadImagesList();
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            if (IsActive) this.AddNewPicture();
        }

        private void OnRotate180Click(object sender, EventArgs e)
        {
            if (IsActive) Rotate180(this, e);
        }

        private void OnExplorerBtnClick(object sender, EventArgs e)
        {
            if (IsActive) ShowExplorer();
        }

        /// <summary>
        /// Works only on the picture in the viewer; it does nothing if the viewer was never opened.
        /// </summary>
        private void TransformImage(RotateFlipType w2transform)
        {
            if (viewerPictureEdit.Tag != null)
            {
                CL_ImageFile w2image = viewerPictureEdit.Tag as CL_ImageFile;
                try
                {
                    CL_Files_Utils.ImageFlip(w2image.FileName, w2transform);
                }
                catch (Exception w2Exc)
                {
                    // A failed transform is reported without throwing, and the list is still
                    // reloaded below.
                    CL_Error_Utils.StaticDataShow("ImageFlip Failed - " + w2Exc.ToString() + "\r\n" +
                                                 "script was: " + viewerPictureEdit.Tag, false, false);
                }
                // Reloading rebuilds every thumbnail, so the changed file appears with its new
                // orientation.
                LoadImagesList();
            }
        }

        private void RotateClockwise(object sender, EventArgs e)
        {
            TransformImage(RotateFlipType.Rotate90FlipNone);
        }

        private void Rotate180(object sender, EventArgs e)
        {
            TransformImage(RotateFlipType.Rotate180FlipNone);
        }

        private void RotateAntiClockwise(object sender, EventArgs e)
        {
            // Rotate270 turns the image 90 degrees anticlockwise.
            TransformImage(RotateFlipType.Rotate270FlipNone);
        }

        private void FlipVertical(object sender, EventArgs e)
        {
            // RotateNoneFlipY mirrors the image top to bottom.
            TransformImage(RotateFlipType.RotateNoneFlipY);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer panel gets the explorer panel's bounds and anchors and starts hidden, so the
        /// two panels occupy one area and only one is visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            this.viewBtn = new DevExpress.XtraEditors.SimpleButton();
            this.explorerPanel = new DevExpress.XtraEditors.PanelControl();
            this.imagesFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.viewerPanel = new DevExpress.XtraEditors.PanelControl();
            this.toggleViewBtn = new DevExpress.XtraEditors.SimpleButton();
            this.zoomTrackBar = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.explorerBtn = new DevExpress.XtraEditors.SimpleButton();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.rotate180Btn = new DevExpress.XtraEditors.SimpleButton();
            this.DelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.AddBtn = new DevExpress.XtraEditors.SimpleButton();
            this.RefreshBtn = new DevExpress.XtraEditors.SimpleButton();
            this.flipBtn = new DevExpress.XtraEditors.SimpleButton();
            this.rotateLeftBtn = new DevExpress.XtraEditors.SimpleButton();
            this.ChangeDescrBtn = new DevExpress.XtraEditors.SimpleButton();
            this.rotateRightBtn = new DevExpress.XtraEditors.SimpleButton();
            this.MakeMainBtn = new DevExpress.XtraEditors.SimpleButton();
            this.viewerPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerPanel)).BeginInit();
            this.explorerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewerPanel)).BeginInit();
            this.viewerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewerPictureEdit.Properties)).BeginInit();
            base.SuspendLayout();
            this.viewBtn.AutoWidthInLayoutControl = true;
            this.viewBtn.ImageIndex = 13;
            this.viewBtn.Location = new System.Drawing.Point(243, 1);
            this.viewBtn.Margin = new System.Windows.Forms.Padding(0);
            this.viewBtn.MaximumSize = new System.Drawing.Size(35, 35);
            this.viewBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.viewBtn.Name = "viewBtn";
            this.viewBtn.Size = new System.Drawing.Size(35, 35);
            this.viewBtn.Click += new System.EventHandler(OnViewClick);
            this.explorerPanel.Controls.Add(this.imagesFlowPanel);
            this.explorerPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.explorerPanel.Bounds = new System.Drawing.Rectangle(0, 37, 945, 198);
            this.viewerPanel.Anchor = this.explorerPanel.Anchor;
            this.viewerPanel.Bounds = this.explorerPanel.Bounds;
            this.viewerPanel.Visible = false;
            this.imagesFlowPanel.Location = new System.Drawing.Point(11, 7);
            this.imagesFlowPanel.Name = "imagesFlowPanel";
            this.imagesFlowPanel.Size = new System.Drawing.Size(926, 215);
            this.imagesFlowPanel.TabIndex = 100;
            this.imagesFlowPanel.Click += new System.EventHandler(OnFlowPanelClick);
            this.viewerPanel.Controls.Add(this.viewerPictureEdit);
            this.viewerPanel.Controls.Add(this.toggleViewBtn);
            this.viewerPanel.Controls.Add(this.zoomTrackBar);
            this.viewerPanel.Controls.Add(this.explorerBtn);
            this.viewerPanel.Controls.Add(this.fileNameLabel);
            this.toggleViewBtn.AutoWidthInLayoutControl = true;
            this.toggleViewBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.toggleViewBtn.ImageIndex = 5;
            this.toggleViewBtn.Location = new System.Drawing.Point(72, 1);
            this.toggleViewBtn.Margin = new System.Windows.Forms.Padding(0);
            this.toggleViewBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.toggleViewBtn.Name = "toggleViewBtn";
            this.toggleViewBtn.Size = new System.Drawing.Size(35, 35);
            this.toggleViewBtn.Click += new System.EventHandler(OnToggleViewClick);
            this.zoomTrackBar.Cursor = System.Windows.Forms.Cursors.Default;
            this.zoomTrackBar.EditValue = 10;
            this.zoomTrackBar.Location = new System.Drawing.Point(1, 115);
            this.zoomTrackBar.MaximumSize = new System.Drawing.Size(70, 20);
            this.zoomTrackBar.MinimumSize = new System.Drawing.Size(70, 20);
            this.zoomTrackBar.Name = "zoomTrackBar";
            this.explorerBtn.AutoWidthInLayoutControl = true;
            this.explorerBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.explorerBtn.ImageIndex = 6;
            this.explorerBtn.Location = new System.Drawing.Point(36, 1);
            this.explorerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.explorerBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.explorerBtn.Name = "explorerBtn";
            this.explorerBtn.Size = new System.Drawing.Size(35, 35);
            this.explorerBtn.Click += new System.EventHandler(OnExplorerBtnClick);
            this.fileNameLabel.BackColor = System.Drawing.Color.White;
            this.fileNameLabel.Location = new System.Drawing.Point(73, 116);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(579, 18);
            this.fileNameLabel.TabIndex = 75;
            this.rotate180Btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rotate180Btn.ImageIndex = 7;
            this.rotate180Btn.Location = new System.Drawing.Point(0, 1);
            this.rotate180Btn.Margin = new System.Windows.Forms.Padding(0);
            this.rotate180Btn.MinimumSize = new System.Drawing.Size(35, 35);
            this.rotate180Btn.Name = "rotate180Btn";
            this.rotate180Btn.Size = new System.Drawing.Size(35, 35);
            this.rotate180Btn.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Warning;
            this.rotate180Btn.Click += new System.EventHandler(OnRotate180Click);
            this.DelBtn.AutoWidthInLayoutControl = true;
            this.DelBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.DelBtn.ImageIndex = 8;
            this.DelBtn.Location = new System.Drawing.Point(172, 1);
            this.DelBtn.Margin = new System.Windows.Forms.Padding(0);
            this.DelBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.DelBtn.Name = "DelBtn";
            this.DelBtn.Size = new System.Drawing.Size(35, 35);
            this.DelBtn.Click += new System.EventHandler(OnDeleteClick);
            this.AddBtn.AutoWidthInLayoutControl = true;
            this.AddBtn.ImageIndex = 17;
            this.AddBtn.Location = new System.Drawing.Point(143, 1);
            this.AddBtn.Margin = new System.Windows.Forms.Padding(0);
            this.AddBtn.MaximumSize = new System.Drawing.Size(35, 35);
            this.AddBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(35, 35);
            this.AddBtn.Click += new System.EventHandler(OnAddClick);
            this.RefreshBtn.ImageIndex = 2;
            this.RefreshBtn.Location = new System.Drawing.Point(101, 1);
            this.RefreshBtn.Margin = new System.Windows.Forms.Padding(0);
            this.RefreshBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(35, 35);
            this.RefreshBtn.Click += new System.EventHandler(OnRefreshClick);
            this.flipBtn.AutoWidthInLayoutControl = true;
            this.flipBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.flipBtn.Location = new System.Drawing.Point(278, 1);
            this.flipBtn.Margin = new System.Windows.Forms.Padding(0);
            this.flipBtn.MaximumSize = new System.Drawing.Size(35, 35);
            this.flipBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.flipBtn.Name = "flipBtn";
            this.flipBtn.Size = new System.Drawing.Size(35, 35);
            this.flipBtn.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.flipBtn.Click += new System.EventHandler(FlipVertical);
            this.rotateLeftBtn.AutoWidthInLayoutControl = true;
            this.rotateLeftBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rotateLeftBtn.ImageIndex = 15;
            this.rotateLeftBtn.Location = new System.Drawing.Point(387, 1);
            this.rotateLeftBtn.Margin = new System.Windows.Forms.Padding(0);
            this.rotateLeftBtn.MaximumSize = new System.Drawing.Size(35, 35);
            this.rotateLeftBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.rotateLeftBtn.Name = "rotateLeftBtn";
            this.rotateLeftBtn.Size = new System.Drawing.Size(35, 35);
            this.rotateLeftBtn.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.rotateLeftBtn.Click += new System.EventHandler(OnRotateLeftClick);
            // 
            // ChangeDescrBtn
            // 
            this.ChangeDescrBtn.AutoWidthInLayoutControl = true;
            this.ChangeDescrBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ChangeDescrBtn.ImageIndex = 19;
            this.ChangeDescrBtn.Location = new System.Drawing.Point(449, 1);
            this.ChangeDescrBtn.Margin = new System.Windows.Forms.Padding(0);
            this.ChangeDescrBtn.MaximumSize = new System.Drawing.Size(35, 35);
            this.ChangeDescrBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.ChangeDescrBtn.Name = "ChangeDescrBtn";
            this.ChangeDescrBtn.Size = new System.Drawing.Size(35, 35);
            this.rotateRightBtn.AutoWidthInLayoutControl = true;
            this.rotateRightBtn.ImageIndex = 9;
            this.rotateRightBtn.Location = new System.Drawing.Point(208, 1);
            this.rotateRightBtn.Margin = new System.Windows.Forms.Padding(0);
            this.rotateRightBtn.MinimumSize = new System.Drawing.Size(35, 35);
            this.rotateRightBtn.Name = "rotateRightBtn";
            this.rotateRightBtn.Size = new System.Drawing.Size(35, 35);
            this.rotateRightBtn.Click += new System.EventHandler(OnRotateRightClick);
            this.MakeMainBtn.AutoWidthInLayoutControl = true;
            this.MakeMainBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MakeMainBtn.ImageIndex = 10;
            this.MakeMainBtn.Location = new System.Drawing.Point(106, 116);
            this.MakeMainBtn.Margin = new System.Windows.Forms.Padding(0);
            this.MakeMainBtn.MaximumSize = new System.Drawing.Size(20, 20);
            this.MakeMainBtn.MinimumSize = new System.Drawing.Size(20, 20);
            this.MakeMainBtn.Name = "MakeMainBtn";
            this.MakeMainBtn.Size = new System.Drawing.Size(20, 20);
            this.MakeMainBtn.Visible = false;
            this.MakeMainBtn.Click += new System.EventHandler(OnMakeMainClick);
            this.viewerPictureEdit.Location = new System.Drawing.Point(0, 0);
            this.viewerPictureEdit.Margin = new System.Windows.Forms.Padding(0);
            this.viewerPictureEdit.Name = "viewerPictureEdit";
            this.viewerPictureEdit.Properties.ZoomPercent = 40;
            this.Controls.Add(this.viewerPanel);
            this.Controls.Add(this.explorerPanel);
            this.Controls.Add(this.viewBtn);
            this.Controls.Add(this.rotate180Btn);
            this.Controls.Add(this.DelBtn);
            this.Controls.Add(this.AddBtn);
            this.Controls.Add(this.RefreshBtn);
            this.Controls.Add(this.flipBtn);
            this.Controls.Add(this.rotateLeftBtn);
            this.Controls.Add(this.ChangeDescrBtn);
            this.Controls.Add(this.rotateRightBtn);
            this.Controls.Add(this.MakeMainBtn);
            base.Name = "CL_ImagesList";
            base.Size = new System.Drawing.Size(945, 235);
            this.explorerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewerPanel)).EndInit();
            this.viewerPanel.ResumeLayout(false);
            this.viewerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewerPictureEdit.Properties)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
