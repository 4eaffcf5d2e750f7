/*
 * Provides the settings panel and the work for exporting the project image as an HTML page of
 * thumbnail tiles, each with a larger zoom copy. The constructor sets captions and slider ranges
 * and then derives the first tile and zoom sizes. The scroll handlers re-derive those sizes into
 * the cellWidth/cellHeight and zoomWidth/zoomHeight fields, which Export later reads. Export
 * creates a "_files" folder with thumbs and zoom subfolders, renders both image sets through
 * ExportHelper.CreateCellImages, writes the page, and offers to open it.
 */
namespace ZensaZa.App.Controls
{
    using ZensaZa.App.Properties;
    using ZensaZa.Cache;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    internal partial class HtmlExport : ExportBase
    {
        internal HtmlExport(
            Project project,
            ColorMatrix transformationMatrix,
            int mainImageWidth,
            int mainImageHeight)
            : base(project, transformationMatrix, mainImageWidth, mainImageHeight)
        {
            this.InitializeComponent();
            Helper.SetCaptions(this);
            Helper.SetToolTips(this);

            this.csHtmlSectionSize.TextLeft = this.csHtmlZoomSize.TextLeft = Resources.cap_Small;
            this.csHtmlSectionSize.TextCenter = this.csHtmlZoomSize.TextCenter = Resources.cap_Medium;
            this.csHtmlSectionSize.TextRight = this.csHtmlZoomSize.TextRight = Resources.cap_Large;

            this.csJpegCompression.TextLeft = Resources.cap_None;
            this.csJpegCompression.TextCenter = Resources.cap_Modorate;
            this.csJpegCompression.TextRight = Resources.cap_High;

            this.csHtmlSectionSizeTitle.Text = this.lblHtmlSectionlSizeTitle.Text = Resources.txt_ImageSize;
            this.csHtmlZoomSizeTitle.Text = this.lblHtmlZoomSizeTitle1.Text = Resources.txt_ZoomSize;
            this.lblTileSizeTitle.Text = Resources.txt_TileSize;
            this.lblHtmlSectionSize.Text = this.lblHtmlZoomSize.Text = string.Empty;

            // The minimum grows with margin and border: margin 2 and border 1 give (3 * 3) + 12 =
            // 21, so the slider runs 21 to 256, starts at 128, and gets ticks every (256 - 21) /
            // 10 = 23 by integer division.
            this.csHtmlSectionSize.Minimum = ((project.MarginThickness + project.BorderThickness) * 3) + 12;
            this.csHtmlSectionSize.Maximum = 256;
            this.csHtmlSectionSize.Value = this.csHtmlSectionSize.Maximum / 2;
            this.csHtmlSectionSize.TickFrequency = (this.csHtmlSectionSize.Maximum - this.csHtmlSectionSize.Minimum) / 10;
            // Both size setters read the slider values, so they must run after the ranges and
            // Value above are set; they also fill the size labels that were just cleared.
            this.SetHtmlSectionSize();
            this.SetHtmlZoomSize();
        }

        internal override void Export(string exportFileName, ThreadAbort abortExport)
        {
            // The name is stored before any work because the page write and the later
            // Process.Start both read it back from this property.
            this.ExportFileName = exportFileName;
            int sections = this.Project.GridSections;

            string exportDirName = Path.GetDirectoryName(exportFileName);
            // The folder name is relative on purpose: GenerateHtmlPage writes it into each img
            // src, so the links resolve next to the HTML file.
            string imagesPath = Path.GetFileNameWithoutExtension(exportFileName) + "_files";
            string fullimagesPath = Path.Combine(exportDirName, imagesPath);

            //create paths for thumbnail and zoom images
            var thumbPath = Path.Combine(fullimagesPath, "thumbs");
            var zoomPath = Path.Combine(fullimagesPath, "zoom");

            //if path are not exists then create them
            if (!Directory.Exists(thumbPath))
            {
                Directory.CreateDirectory(thumbPath);
            }

            //if path are not exists then create them
            if (!Directory.Exists(zoomPath))
            {
                Directory.CreateDirectory(zoomPath);
            }  

            //jpeg quality

            var jpegQuality = 100 - this.csJpegCompression.Value;
            // One image per grid cell in each set: 4 sections give 16 thumbnails and 16 zoom
            // images.
            var smallImageCount = sections * sections;
            this.SetProgressRange(0, smallImageCount);
            // jpegQuality inverts the compression slider, so compression 0 gives quality 100 and
            // the default 50 gives 50.
            ExportHelper.CreateCellImages(thumbPath, this, new Size(this.cellWidth, this.cellHeight), smallImageCount, 1, 2, jpegQuality, abortExport);

            // The range is set again so the progress bar restarts for the zoom pass.
            this.SetProgressRange(0, smallImageCount);
            ExportHelper.CreateCellImages(zoomPath, this, new Size(this.zoomWidth, this.zoomHeight), smallImageCount, 2, 2, jpegQuality, abortExport);

            File.WriteAllText(this.ExportFileName, this.GenerateHtmlPage(imagesPath, sections, sections));

            this.ExportProgressFinish();
            // Answering Yes hands the written page to Process.Start.
            if (MessageBox.Show(this, Resources.msg_HtmlExportSuccess,
                Resources.msg_ZensaZaExport, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Process.Start(this.ExportFileName);
            }
        }

        /// <summary>
        /// Returns imagesPath joined with the level number, creating that folder first when it does
        /// not exist.
        /// </summary>
        private string GetLevelPath(string imagesPath, int Levels)
        {
            string zoomPath = Path.Combine(imagesPath, Levels.ToString());
            if (!Directory.Exists(zoomPath))
            {
                Directory.CreateDirectory(zoomPath);
            }
            return zoomPath;
        }

        /// <summary>
        /// Rows are the outer loop and columns the inner one, and each cell links its thumbnail as
        /// col_row.jpg, so row 1, column 2 becomes "&lt;path&gt;/thumbs/2_1.jpg". Forward slashes
        /// are used because these are URLs. The zoom images are not named here.
        /// </summary>
        private string GenerateHtmlPage(string path, int sectionsX, int sectionsY)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Resources.HtmlExportTop);

            for (int row = 0; row < sectionsY; row++)
            {
                sb.AppendLine(@"        <tr>");
                for (int col = 0; col < sectionsX; col++)
                {
                    sb.AppendLine(@"         <td><img src=""" + path + "/thumbs/" + col + "_" + row + @".jpg"" onclick=""zoom(this)"" /></td>");
                }
                sb.AppendLine(@"        </tr>");
            }

            sb.AppendLine(Resources.HtmlExportBottom);

            return sb.ToString();
        }

        /// <summary>
        /// Derived from the sliders by the two setters below and passed as image sizes by Export.
        /// </summary>
        private int cellWidth;
        private int cellHeight;

        private int zoomWidth;
        private int zoomHeight;

        private void SetHtmlSectionSize()
        {
            if (this.Orientation == ImageOrientationType.Portrait)
            {
                this.cellWidth = this.csHtmlSectionSize.Value;
                // Portrait fixes the width and landscape fixes the height, and the other side
                // follows AspectRatio (height over width), truncated: 128 with AspectRatio 1.5
                // gives 128 x 192, and with 0.75 it gives 170 x 128.
                this.cellHeight = (int)(this.cellWidth * this.AspectRatio);
            }
            else
            {
                this.cellHeight = this.csHtmlSectionSize.Value;
                this.cellWidth = (int)(this.cellHeight / this.AspectRatio);
            }
            // The image-size label shows the whole grid: a 128 x 192 tile with 4 sections reads
            // 512 x 768, while the tile label shows 128 x 192.
            var sections = this.Project.GridSections;
            this.lblHtmlSectionSize.Text = string.Format(
                CultureInfo.CurrentCulture,
                Resources.cap_Formatter1, this.cellWidth * sections,
                this.cellHeight * sections);

            this.lblTileSize.Text = string.Format(
                CultureInfo.CurrentCulture, Resources.cap_Formatter1, this.cellWidth,
                this.cellHeight);

        }

        private void SetHtmlZoomSize()
        {
            // Same rule as the tile size: in landscape with AspectRatio 0.75, the default zoom
            // value 600 becomes height 600 and width 800.
            if (this.Orientation == ImageOrientationType.Portrait)
            {
                this.zoomWidth = this.csHtmlZoomSize.Value;
                this.zoomHeight = (int)(this.zoomWidth * this.AspectRatio);
            }
            else
            {
                this.zoomHeight = this.csHtmlZoomSize.Value;
                this.zoomWidth = (int)(this.zoomHeight / this.AspectRatio);
            }

            this.lblHtmlZoomSize.Text = string.Format(
                CultureInfo.CurrentCulture,
                Resources.cap_Formatter1, this.zoomWidth,
                this.zoomHeight);

        }

        /// <summary>
        /// Sizes are re-derived on every scroll so the fields always match the sliders when Export
        /// runs; the compression slider needs no handler because Export reads its Value directly.
        /// </summary>
        private void csHtmlZoomSize_Scroll(object sender, EventArgs e)
        {
            this.SetHtmlZoomSize();
        }

        private void csHtmlSectionSize_Scroll(object sender, EventArgs e)
        {
            this.SetHtmlSectionSize();
        }
    }
}
