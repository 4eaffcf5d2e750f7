/*
 * Builds the JPEG export panel and writes the project out as one or more JPEG files. The
 * constructor sets the size slider's range from the project's margin, border and grid, then calls
 * SetJpegSize. SetJpegSize turns the slider value into section and whole-image pixel sizes, stores
 * them in ImageActualWidth and ImageActualHeight, and decides which split choices are shown.
 * Export reads those stored sizes and the checked split choice, so SetJpegSize must have run
 * first. Export then renders cell images into a temp folder, splits them into parcels and combines
 * those into the output, reporting progress and honouring the abort at each stage.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using ZensaZa.Controls;
using ZensaZa.Cache;
using System.Collections.Generic;
using ZensaZa.App.Properties;
using System.Diagnostics;

namespace ZensaZa.App.Controls
{
    internal partial class JpegExport : ExportBase
    {


        /// <summary>
        /// Constructor
        /// </summary>
        internal JpegExport(Project project, ColorMatrix transformationMatrix, int mainImageWidth, int mainImageHeight)
            : base(project, transformationMatrix, mainImageWidth, mainImageHeight)
        {
            InitializeComponent();

            // apply basic translations
            Helper.SetCaptions(this);
            Helper.SetToolTips(this);

            csJpegSize.TextLeft = Resources.cap_Small;
            csJpegSize.TextCenter = Resources.cap_Medium;
            csJpegSize.TextRight = Resources.cap_Large;

            csJpegCompression.TextLeft = Resources.cap_None;
            csJpegCompression.TextCenter = Resources.cap_Modorate;
            csJpegCompression.TextRight = Resources.cap_High;

            // initialize
            this.csJpegSizeTitle.Text = this.lblJpegActualSizeTitle.Text = Resources.txt_ImageSize;
            this.lblJpegSectionSizeTitle.Text = Resources.txt_TileSize;
            this.lblJpegActualSize.Text = "";
            this.lblJpegSectionSize.Text = "";


            // The lower bound grows with the project spacing, for example margin 5 and border 2
            // give 7 * 3 + 12 = 33 pixels.
            csJpegSize.Minimum = (project.MarginThickness + project.BorderThickness) * 3 + 12;
            csJpegSize.Maximum = FeaturesControl.MaxSectionSize(this.Project.GridSections, 1.0f);
            // The slider starts halfway up its range, and ticks mark tenths of the range. Integer
            // division truncates both values.
            csJpegSize.Value = (csJpegSize.Maximum / 2);
            csJpegSize.TickFrequency = (csJpegSize.Maximum - csJpegSize.Minimum) / 10;
            // Running this here fills the size labels and split choices for the starting value,
            // and sets the sizes that Export reads.
            SetJpegSize();
        }


        /// <summary>
        /// ExportOptions calls this on the UI thread; its progress events let the abort through.
        /// </summary>
        /// <param name="exportFileName"></param>
        internal override void Export(string exportFileName, ThreadAbort abortExport)
        {

            try
            {
                this.ExportFileName = exportFileName;

                int parts;

                // Option 4 is the fallback, so it is used whenever none of options 1 to 3 is
                // checked.
                if (optSplit1.Checked)
                    parts = 1;
                else if (optSplit2.Checked)
                    parts = 2;
                else if (optSplit3.Checked)
                    parts = 3;
                else
                    parts = 4;

                int dim = this.Project.GridSections;
                int numCells = dim * dim;
                // Integer division drops leftover pixels. For example, a width of 5000 on a 3 x 3
                // grid gives cells 1666 wide, and with 2 parts each output is 1666 * 3 / 2 = 2499
                // wide.
                int cellWidth = ImageActualWidth / dim;
                int cellHeight = ImageActualHeight / dim;
                int actualWidth = cellWidth * dim / parts;
                int actualHeight = cellHeight * dim / parts;

                Size sizeOfCell = new Size(cellWidth, cellHeight);
                string folder = ExportHelper.GetTempExportFolder(exportFileName);
                // The slider measures compression, so quality is its inverse: compression 30 gives
                // quality 70.
                int quality = (100 - csJpegCompression.Value);

                //
                // 1. build each individual content picture
                SetProgressRange(0, numCells);
                ExportHelper.CreateCellImages(folder, this, sizeOfCell, numCells, 1, 3, quality, abortExport);


                //
                // 2. split cell into parts
                SetProgressRange(0, numCells);
                Dictionary<Rectangle, string> parcels = ExportHelper.SplitCells(folder, this, dim, cellWidth, cellHeight, actualWidth, actualHeight, 2, 3, quality, abortExport);


                //
                // 3. merge cells
                SetProgressRange(0, numCells + (parts * this.Project.GridSections * 2));

                ExportHelper.CombineCells(exportFileName, this, parcels, false, dim, cellWidth, cellHeight, actualWidth, actualHeight, parts, 3, 3, quality, abortExport);

                ExportProgressFinish();

                if (chkDeleteTemp.Checked)
                {
                    try
                    {
                        ExportProgress(Resources.msg_RemoveTempFiles, true);
                        // The temp folder is deleted recursively. Its parent is then deleted only
                        // if the export file exists, using a non-recursive delete, which throws if
                        // the parent is not empty. Any such failure only shows an error message
                        // and does not stop the export.
                        Directory.Delete(folder, true);

                        if (File.Exists(exportFileName))
                            Directory.Delete(Directory.GetParent(folder).FullName);
                    }
                    catch
                    {
                        MessageBox.Show(this, Resources.msg_DeleteError, Resources.msg_ErrorExporting, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }


                string msg = (parts == 1 ? Resources.msg_JpegExport1Success : Resources.msg_JpegExport2Success);
                ExportProgressFinish();

                // If the user answers Yes, the file for section 0,0 is opened. The last argument
                // selects the multi-part file name when the image was split.
                if (MessageBox.Show(this, msg, Resources.msg_ZensaZaExport, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    Process.Start(ExportHelper.GetSectionFileName(this.ExportFileName, 0, 0, (parts > 1)));


            }
            catch(AbortRequestException)
            // just swallow the oprtation aborted exception
            {     }
            catch (Exception)
            {
                // Any failure other than an abort shows a generic error. An AbortRequestException
                // ends the export silently.
                MessageBox.Show(this, Resources.msg_JpegExportFail, Resources.msg_ErrorExporting, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Progress is finished on every path, including an abort or an error.
                ExportProgressFinish();
            }
        }


        private void SetJpegSize()
        {
            // determine actual jpeg size
            //
            if (Orientation == ImageOrientationType.Landscape)
            {
                // AspectRatio is height over width here. For example, a value of 1000 with ratio
                // 0.75 gives a 1000 x 750 section, while portrait divides instead.
                ImageSectionWidth = csJpegSize.Value;
                ImageSectionHeight = ImageSectionWidth * AspectRatio;
            }
            else
            {
                ImageSectionHeight = csJpegSize.Value;
                ImageSectionWidth = ImageSectionHeight / AspectRatio;
            }

            int spacing = (this.Project.BorderThickness + this.Project.MarginThickness);
            // Each section adds the spacing once per grid step. For example, a 1000 x 750 section
            // with spacing 7 on a 3 x 3 grid gives 3021 x 2271.
            ImageActualWidth = (int)((ImageSectionWidth + spacing) * this.Project.GridSections);
            ImageActualHeight = (int)((ImageSectionHeight + spacing) * this.Project.GridSections);

            lblJpegActualSize.Text = string.Format(Resources.cap_Formatter1, ImageActualWidth, ImageActualHeight);
            lblJpegSectionSize.Text = string.Format(Resources.cap_Formatter1, ImageSectionWidth, ImageSectionHeight);

            /*
             * 16,384 x 16,384	High-Color (16-bit)
             * 12,000 x 12,000	True Color (24-bit) & Grayscale (8-bit)
             * 8,192 x 8,192    1-bit Black and White & 4-bit
             * 4,096 x 4,096    Safety size for size to all image video cards
             */

            if (ImageActualWidth >= 16384 || ImageActualHeight > 16384)
                optSplit4.Visible = true;
            else
            {
                // Before an option is hidden, its check moves one level down. The blocks run from
                // 4 down to 1, so a check can fall through several levels to a visible option, or
                // to option 1.
                if (optSplit4.Checked)
                    optSplit3.Checked = true;

                optSplit4.Visible = false;
            }

            if (ImageActualWidth >= 8192 || ImageActualHeight > 8192)
                optSplit3.Visible = true;
            else
            {
                if (optSplit3.Checked)
                    optSplit2.Checked = true;

                optSplit3.Visible = false;
            }

            // Options 1 and 2 appear together, so whenever splitting is offered, a single image
            // also stays selectable. Below this size all options are hidden and option 1 stays
            // checked.
            if (ImageActualWidth >= 4096 || ImageActualHeight > 4096)
            {
                optSplit1.Visible = true;
                optSplit2.Visible = true;
            }
            else
            {
                if (optSplit2.Checked)
                    optSplit1.Checked = true;

                optSplit2.Visible = false;
                optSplit1.Visible = false;
            }

        }


        /// <summary>
        /// Value change
        /// </summary>
        internal void csJpegSize_Scroll(object sender, EventArgs e)
        {
            SetJpegSize();
        }


        /// <summary>
        /// Value Plus
        /// </summary>
        private void btnPlus_Click(object sender, EventArgs e)
        {
            // The step is one pixel, clamped to the slider range, and the sizes are recomputed for
            // the new value.
            if (csJpegSize.Value < csJpegSize.Maximum)
            {
                csJpegSize.Value = csJpegSize.Value + 1;
                SetJpegSize();
            }
        }

        /// <summary>
        /// Value Minus
        /// </summary>
        private void btnMinus_Click(object sender, EventArgs e)
        {
            if (csJpegSize.Value > csJpegSize.Minimum)
            {
                csJpegSize.Value = csJpegSize.Value - 1;
                SetJpegSize();
            }
        }


        /// <summary>
        /// Multi image export
        /// </summary>
        public bool MultiImage
        {
            // Any checked option other than the single-image one means the export writes several
            // files.
            get { return (optSplit1.Checked == false); }
        }
    }
}
