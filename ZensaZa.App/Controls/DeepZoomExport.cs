/*
 * Builds a WinForms panel where the user picks a section size and a JPEG compression, then exports
 * the project as a Deep Zoom tile pyramid with a viewer page. The constructor and the size
 * controls keep ImageSectionWidth/Height and ImageActualWidth/Height current through
 * SetDeepZoomSize, and Export reads those values. Export has ExportHelper cut the image into grid
 * cells under a temp folder and split them into 256-pixel tiles. It then combines those tiles into
 * the full-resolution level folder and builds each coarser folder from the one before. Last, it
 * writes the HTML page, the mm.xml manifest and the viewer files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ZensaZa.Cache;
using ZensaZa.Controls;

namespace ZensaZa.App.Controls
{
    internal class DeepZoomExport : ExportBase
    {
        /// <summary>
        /// Slider captions and limits are set after InitializeComponent because the designer leaves
        /// "..." placeholders and a fixed 400..4800 range, which the project-based limits below
        /// replace.
        /// </summary>
        internal DeepZoomExport(Project project, ColorMatrix transformationMatrix, int mainImageWidth, int mainImageHeight)
            : base(project, transformationMatrix, mainImageWidth, mainImageHeight)
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            Helper.SetToolTips(this);
            this.csDeepZoomSize.TextLeft = Properties.Resources.cap_Small;
            this.csDeepZoomSize.TextCenter = Properties.Resources.cap_Medium;
            this.csDeepZoomSize.TextRight = Properties.Resources.cap_Large;

            this.csJpegCompression.TextLeft = Properties.Resources.cap_None;
            this.csJpegCompression.TextCenter = Properties.Resources.cap_Modorate;
            this.csJpegCompression.TextRight = Properties.Resources.cap_High;

            this.csDeepZoomSizeTitle.Text = this.lblDeepZoomActualSizeTitle.Text = Properties.Resources.txt_ImageSize;
            this.lblDeepZoomSectionSizeTitle.Text = Properties.Resources.txt_TileSize;

            this.lblDeepZoomActualSize.Text = "";
            this.lblDeepZoomSectionSize.Text = "";

            // Keeps a section larger than three times margin plus border. Example: margin 4 and
            // border 2 give a minimum of 30.
            this.csDeepZoomSize.Minimum = (project.MarginThickness + project.BorderThickness) * 3 + 12;
            // The upper limit comes from FeaturesControl.MaxSectionSize for the project's grid
            // count.
            this.csDeepZoomSize.Maximum = FeaturesControl.MaxSectionSize(this.Project.GridSections, 1.5f);
            // Starts at half of Maximum, not at the midpoint between Minimum and Maximum.
            this.csDeepZoomSize.Value = this.csDeepZoomSize.Maximum / 2;
            // Ten ticks across the range. This is 0 when the range is under 10.
            this.csDeepZoomSize.TickFrequency = (csDeepZoomSize.Maximum - csDeepZoomSize.Minimum) / 10;
            // Runs once here so the size fields and labels match the starting value even if the
            // user never touches the controls.
            SetDeepZoomSize();

        }

        /// <summary>
        /// Passes run in a fixed order, and each pass consumes the previous pass's output. The
        /// cells feed the split, the split's rectangle map feeds the first combine, and each
        /// combine's result feeds the next level.
        /// </summary>
        internal override void Export(string exportFileName, ThreadAbort abortExport)
        {
            // Kept for writing the page and for opening it at the end.
            this.ExportFileName = exportFileName;

            //Split the image into cells
            int GridCounts = this.Project.GridSections;
            // Integer division drops leftover pixels. Example: 5000 / 12 gives 416, leaving 8
            // pixels unused.
            int SectionWidth = this.ImageActualWidth / GridCounts;
            int SectionHeight = this.ImageActualHeight / GridCounts;
            Size CellSize = new Size(SectionWidth, SectionHeight);


            // Layout: the page sits beside "<name>_files". Tiles go under
            // "<name>_files/mm_files/<level number>", and temporary cells go to a folder chosen by
            // ExportHelper.GetTempExportFolder.
            string Folder = Path.GetDirectoryName(exportFileName);
            string RootImagesName = Path.GetFileNameWithoutExtension(exportFileName) + "_files";
            string RootPath = Path.Combine(Folder, RootImagesName);
            string ImagesPath = Path.Combine(RootPath, "mm_files");
            string TempPath = ExportHelper.GetTempExportFolder(ImagesPath);
            if (!Directory.Exists(ImagesPath)) Directory.CreateDirectory(ImagesPath);
            // The slider runs 0..100, so no compression gives quality 100.
            int JpegQuality = 100 - csJpegCompression.Value;

            //Create Cell Jpegs
            int TotalCells = GridCounts * GridCounts;
            // Each pass resets the progress range to its own item count.
            SetProgressRange(0, TotalCells);
            int Level = 1;
            // Level count for the first two passes. Example: a largest side of 5000 gives
            // ceil(log2 5000) = 13, so 2 + 13 - 8 = 7. It is recomputed once the real tile grid is
            // known.
            int Levels = 2 + (int)Math.Ceiling(Math.Log(Math.Max(this.ImageActualWidth, this.ImageActualHeight), 2)) - 8;
            // First pass, Level 1: whole grid cells written under TempPath at the chosen JPEG
            // quality.
            ExportHelper.CreateCellImages(TempPath, this, CellSize, TotalCells, Level, Levels, JpegQuality, abortExport);

            //Split cells into 256x256 jpegs
            Level++;
            SetProgressRange(0, TotalCells);
            // Second pass: cells are cut into 256x256 tiles. The returned map, from rectangle to
            // file, drives the combine passes.
            Dictionary<Rectangle, string> CellInfo = ExportHelper.SplitCells(TempPath, this, GridCounts, SectionWidth, SectionHeight, 256, 256, Level, Levels, JpegQuality, abortExport);

            //Combine 256x256 jpegs that form one cell, at last level
            var Last = CellInfo.Last().Key;
            // Uses the last entry's right and bottom edges as the full-resolution extent. Example:
            // Right 5000 gives ceil(19.53) = 20 tile columns.
            int Cols = (int)Math.Ceiling(Last.Right / 256f);
            int Rows = (int)Math.Ceiling(Last.Bottom / 256f);
            // Folder number of the full-resolution tiles. Because 256 = 2^8, this is log2 of the
            // tile count plus 8. Example: 20 columns gives ceil(4.32) + 8 = 13, written to folder
            // "13".
            int SegmentLevels = (int)Math.Ceiling(Math.Log(Math.Max(Cols, Rows), 2)) + 8;
            // Makes Levels equal the final value of Level. Level is 3 at the next combine, and the
            // loop adds one per folder from SegmentLevels - 1 down to 9. Example: 13 gives Level
            // 3..7 and Levels 7.
            Levels = (SegmentLevels - 6);
            // Ensures the image folder exists again before level folders are created inside it.
            if (!Directory.Exists(ImagesPath)) Directory.CreateDirectory(ImagesPath);
            Level++;
            // Progress now counts entries in the tile map instead of grid cells.
            SetProgressRange(0, CellInfo.Count);
            // Writes the full-resolution tiles into folder SegmentLevels and returns the map for
            // the next, coarser level.
            CellInfo = ExportHelper.CombineCells(GetLevelPath(ImagesPath, SegmentLevels), this, CellInfo, GridCounts, 256, 256, Cols, Rows, Level, Levels, JpegQuality, abortExport);
            // Steps down so the loop starts one level coarser than the tiles just written.
            SegmentLevels--;

            //Combine cells that form level, till last level and top
            for (; SegmentLevels > 8; SegmentLevels--)
            {
                // Each pass sizes its tile grid from the previous level's last rectangle. Example:
                // starting from 13, the combine writes folder 13, and this loop writes 12, 11, 10
                // and 9, then stops.
                var LastLevel = CellInfo.Last().Key;
                Cols = (int)Math.Ceiling(LastLevel.Right / 256f);
                Rows = (int)Math.Ceiling(LastLevel.Bottom / 256f);
                Level++;
                SetProgressRange(0, CellInfo.Count);
                CellInfo = ExportHelper.CombineLevelCells(GetLevelPath(ImagesPath, SegmentLevels), this, CellInfo, GridCounts, 256, 256, Cols, Rows, Level, Levels, JpegQuality, abortExport);
            }

            // Reports the cleanup step before the temp folder is removed.
            ExportProgress(Properties.Resources.msg_RemoveTempFiles, true);
            // Temporary cell images stay on disk unless the box is checked.
            if (this.chkDeleteTemp.Checked)
            {
                if (Directory.Exists(TempPath)) Directory.Delete(TempPath, true);
            }

            // The page refers to the tile folder by name only, so the page and the "_files" folder
            // must stay side by side.
            File.WriteAllText(this.ExportFileName, Properties.Resources.DeepZoomHtmlTemplate.Replace("%path%", RootImagesName));
            // Size comes from the full-resolution split, not from ImageActualWidth/Height.
            // TileSize and Overlap must match the 256-pixel, non-overlapping tiles cut above.
            string manifest = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Image TileSize=\"256\" Overlap=\"0\" Format=\"jpg\" xmlns=\"http://schemas.microsoft.com/deepzoom/2008\"><Size Width=\"" + Last.Right + "\" Height=\"" + Last.Bottom + "\" /></Image>";

            // The viewer files go in RootPath, next to mm_files. Deep Zoom pairs the manifest
            // "mm.xml" with the tile folder "mm_files" by name, so these two names must change
            // together.
            File.WriteAllBytes(Path.Combine(RootPath, "zensaza.xap"), Properties.Resources.ZensaZaXap);
            File.WriteAllText(Path.Combine(RootPath, "Silverlight.js"), Properties.Resources.SilverlightScript);
            File.WriteAllText(Path.Combine(RootPath, "mm.xml"), manifest);

            ExportProgress(Properties.Resources.msg_ProcessingLevelCompleted, true);
            ExportProgressFinish();

            //after exiting ask to open the file
            if (MessageBox.Show(this, Properties.Resources.msg_DeepZoomExportSuccess, Properties.Resources.msg_ZensaZaExport, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                // Opens the page in whatever program the system associates with its extension.
                Process.Start(this.ExportFileName);
            }
        }




        #region Methods

        /// <summary>
        /// Returns the folder for one pyramid level, named by its number, and creates it on first
        /// use so the combine helpers can write into it directly.
        /// </summary>
        private string GetLevelPath(string imagesPath, int level)
        {
            string LevelPath = Path.Combine(imagesPath, level.ToString());
            if (!Directory.Exists(LevelPath)) Directory.CreateDirectory(LevelPath);
            return LevelPath;
        }

        #endregion







        #region Deep Zoom Section control Events

        /// <summary>
        /// Fixes the longer side to the slider value and derives the other side from AspectRatio.
        /// The total size adds border and margin to every grid section.
        /// </summary>
        private void SetDeepZoomSize()
        {
            // Landscape fixes the width. Example: value 1000 with AspectRatio 0.75 gives a 1000 x
            // 750 section, and portrait with the same ratio gives about 1333 x 1000.
            if (this.Orientation == ImageOrientationType.Landscape)
            {
                this.ImageSectionWidth = csDeepZoomSize.Value;
                this.ImageSectionHeight = this.ImageSectionWidth * this.AspectRatio;
            }
            else
            {
                this.ImageSectionHeight = csDeepZoomSize.Value;
                this.ImageSectionWidth = this.ImageSectionHeight / this.AspectRatio;
            }
            // Each section carries its border and margin. Example: a 1000 x 750 section, offset 6
            // and 4 grid sections give 4024 x 3024.
            int Offset = this.Project.BorderThickness + this.Project.MarginThickness;
            // Casting truncates the fraction of the scaled total.
            this.ImageActualWidth = (int)((this.ImageSectionWidth + Offset) * this.Project.GridSections);
            this.ImageActualHeight = (int)((this.ImageSectionHeight + Offset) * this.Project.GridSections);
            // Shows the total image size and the per-section size, both through the same format
            // resource.
            this.lblDeepZoomActualSize.Text = string.Format(Properties.Resources.cap_Formatter1, this.ImageActualWidth, this.ImageActualHeight);
            this.lblDeepZoomSectionSize.Text = string.Format(Properties.Resources.cap_Formatter1, this.ImageSectionWidth, this.ImageSectionHeight);
        }

        /// <summary>
        /// Recomputes sizes whenever the user drags the slider.
        /// </summary>
        private void csDeepZoomSize_Scroll(object sender, EventArgs e)
        {
            SetDeepZoomSize();
        }

        private void btnPlus_Click(object sender, EventArgs e)
        {
            // Programmatic value changes do not go through the Scroll handler, so the buttons
            // refresh the size labels themselves.
            if (this.csDeepZoomSize.Value < this.csDeepZoomSize.Maximum)
            {
                this.csDeepZoomSize.Value = this.csDeepZoomSize.Value + 1;
                this.SetDeepZoomSize();
            }
        }

        /// <summary>
        /// Mirrors btnPlus. It steps down by one and stops at Minimum.
        /// </summary>
        private void btnMinus_Click(object sender, EventArgs e)
        {
            if (this.csDeepZoomSize.Value > this.csDeepZoomSize.Minimum)
            {
                this.csDeepZoomSize.Value = this.csDeepZoomSize.Value - 1;
                this.SetDeepZoomSize();
            }
        }

        #endregion


        #region Designer

        /// <summary>
        /// Disposes the designer container only when disposing managed resources and when it
        /// exists, then lets the base control clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The size slider's range, value and tick spacing, and every "..." text
        /// here, are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.csDeepZoomSizeTitle = new System.Windows.Forms.Label();
            this.csDeepZoomSize = new ZensaZa.Controls.TextSlider();
            this.csJpegCompressionTitle = new System.Windows.Forms.Label();
            this.csJpegCompression = new ZensaZa.Controls.TextSlider();
            this.lblDeepZoomActualSizeTitle = new System.Windows.Forms.Label();
            this.lblDeepZoomActualSize = new System.Windows.Forms.Label();
            this.lblDeepZoomSectionSizeTitle = new System.Windows.Forms.Label();
            this.lblDeepZoomSectionSize = new System.Windows.Forms.Label();
            this.btnPlus = new System.Windows.Forms.Button();
            this.btnMinus = new System.Windows.Forms.Button();
            this.chkDeleteTemp = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // csDeepZoomSizeTitle
            // 
            this.csDeepZoomSizeTitle.AutoSize = true;
            this.csDeepZoomSizeTitle.Location = new System.Drawing.Point(8, 30);
            this.csDeepZoomSizeTitle.Name = "csDeepZoomSizeTitle";
            this.csDeepZoomSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.csDeepZoomSizeTitle.TabIndex = 0;
            this.csDeepZoomSizeTitle.Text = "...";
            // 
            // csDeepZoomSize
            // 
            this.csDeepZoomSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csDeepZoomSize.LargeChange = 10;
            this.csDeepZoomSize.Location = new System.Drawing.Point(96, 12);
            this.csDeepZoomSize.Maximum = 4800;
            this.csDeepZoomSize.Minimum = 400;
            this.csDeepZoomSize.Name = "csDeepZoomSize";
            this.csDeepZoomSize.Size = new System.Drawing.Size(369, 54);
            this.csDeepZoomSize.SmallChange = 1;
            this.csDeepZoomSize.TabIndex = 1;
            this.csDeepZoomSize.TextCenter = "...";
            this.csDeepZoomSize.TextLeft = "...";
            this.csDeepZoomSize.TextRight = "...";
            this.csDeepZoomSize.TickFrequency = 200;
            this.csDeepZoomSize.Value = 1000;
            this.csDeepZoomSize.Scroll += new System.EventHandler(this.csDeepZoomSize_Scroll);
            // 
            // csJpegCompressionTitle
            // 
            this.csJpegCompressionTitle.AutoSize = true;
            this.csJpegCompressionTitle.Location = new System.Drawing.Point(8, 90);
            this.csJpegCompressionTitle.Name = "csJpegCompressionTitle";
            this.csJpegCompressionTitle.Size = new System.Drawing.Size(16, 13);
            this.csJpegCompressionTitle.TabIndex = 2;
            this.csJpegCompressionTitle.Text = "...";
            // 
            // csJpegCompression
            // 
            this.csJpegCompression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csJpegCompression.LargeChange = 5;
            this.csJpegCompression.Location = new System.Drawing.Point(96, 72);
            this.csJpegCompression.Maximum = 100;
            this.csJpegCompression.Minimum = 0;
            this.csJpegCompression.Name = "csJpegCompression";
            this.csJpegCompression.Size = new System.Drawing.Size(369, 54);
            this.csJpegCompression.SmallChange = 1;
            this.csJpegCompression.TabIndex = 3;
            this.csJpegCompression.TextCenter = "...";
            this.csJpegCompression.TextLeft = "...";
            this.csJpegCompression.TextRight = "...";
            this.csJpegCompression.TickFrequency = 10;
            this.csJpegCompression.Value = 50;
            // 
            // lblDeepZoomActualSizeTitle
            // 
            this.lblDeepZoomActualSizeTitle.AutoSize = true;
            this.lblDeepZoomActualSizeTitle.Location = new System.Drawing.Point(8, 140);
            this.lblDeepZoomActualSizeTitle.Name = "lblDeepZoomActualSizeTitle";
            this.lblDeepZoomActualSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblDeepZoomActualSizeTitle.TabIndex = 4;
            this.lblDeepZoomActualSizeTitle.Text = "...";
            // 
            // lblDeepZoomActualSize
            // 
            this.lblDeepZoomActualSize.AutoSize = true;
            this.lblDeepZoomActualSize.Location = new System.Drawing.Point(98, 140);
            this.lblDeepZoomActualSize.Name = "lblDeepZoomActualSize";
            this.lblDeepZoomActualSize.Size = new System.Drawing.Size(16, 13);
            this.lblDeepZoomActualSize.TabIndex = 5;
            this.lblDeepZoomActualSize.Text = "...";
            // 
            // lblDeepZoomSectionSizeTitle
            // 
            this.lblDeepZoomSectionSizeTitle.AutoSize = true;
            this.lblDeepZoomSectionSizeTitle.Location = new System.Drawing.Point(210, 140);
            this.lblDeepZoomSectionSizeTitle.Name = "lblDeepZoomSectionSizeTitle";
            this.lblDeepZoomSectionSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblDeepZoomSectionSizeTitle.TabIndex = 6;
            this.lblDeepZoomSectionSizeTitle.Text = "...";
            // 
            // lblDeepZoomSectionSize
            // 
            this.lblDeepZoomSectionSize.AutoSize = true;
            this.lblDeepZoomSectionSize.Location = new System.Drawing.Point(285, 140);
            this.lblDeepZoomSectionSize.Name = "lblDeepZoomSectionSize";
            this.lblDeepZoomSectionSize.Size = new System.Drawing.Size(16, 13);
            this.lblDeepZoomSectionSize.TabIndex = 7;
            this.lblDeepZoomSectionSize.Text = "...";
            // 
            // btnPlus
            // 
            this.btnPlus.Location = new System.Drawing.Point(441, 132);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(23, 23);
            this.btnPlus.TabIndex = 9;
            this.btnPlus.Text = "+";
            this.btnPlus.UseVisualStyleBackColor = true;
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // btnMinus
            // 
            this.btnMinus.Location = new System.Drawing.Point(412, 132);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Size = new System.Drawing.Size(23, 23);
            this.btnMinus.TabIndex = 8;
            this.btnMinus.Text = "-";
            this.btnMinus.UseVisualStyleBackColor = true;
            this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
            // 
            // chkDeleteTemp
            // 
            this.chkDeleteTemp.AutoSize = true;
            this.chkDeleteTemp.Checked = true;
            this.chkDeleteTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeleteTemp.Location = new System.Drawing.Point(15, 164);
            this.chkDeleteTemp.Name = "chkDeleteTemp";
            this.chkDeleteTemp.Size = new System.Drawing.Size(35, 17);
            this.chkDeleteTemp.TabIndex = 10;
            this.chkDeleteTemp.Text = "...";
            this.chkDeleteTemp.UseVisualStyleBackColor = true;
            // 
            // DeepZoomExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDeleteTemp);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.btnMinus);
            this.Controls.Add(this.csDeepZoomSizeTitle);
            this.Controls.Add(this.csDeepZoomSize);
            this.Controls.Add(this.csJpegCompressionTitle);
            this.Controls.Add(this.csJpegCompression);
            this.Controls.Add(this.lblDeepZoomActualSizeTitle);
            this.Controls.Add(this.lblDeepZoomActualSize);
            this.Controls.Add(this.lblDeepZoomSectionSizeTitle);
            this.Controls.Add(this.lblDeepZoomSectionSize);
            this.Name = "DeepZoomExport";
            this.Size = new System.Drawing.Size(472, 191);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        #region Designer Fields

        /// <summary>
        /// Designer container. Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label csDeepZoomSizeTitle;
        /// <summary>
        /// Section size slider. Its value is the longer side of one section in pixels.
        /// </summary>
        private TextSlider csDeepZoomSize;
        private System.Windows.Forms.Label csJpegCompressionTitle;
        /// <summary>
        /// Compression slider, 0..100. Export turns it into JPEG quality 100 minus its value.
        /// </summary>
        private TextSlider csJpegCompression;
        private System.Windows.Forms.Label lblDeepZoomActualSizeTitle;
        private System.Windows.Forms.Label lblDeepZoomActualSize;
        private System.Windows.Forms.Label lblDeepZoomSectionSizeTitle;
        private System.Windows.Forms.Label lblDeepZoomSectionSize;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.Button btnMinus;
        /// <summary>
        /// Checked by default. When checked, Export deletes the temporary cell folder.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDeleteTemp;
        #endregion
    }
}
