/*
 * Builds the panel for exporting a project as printed photos: the constructor fetches the
 * available photo sizes from a remote processing service and turns each size into a list of
 * candidate configurations. BindPhotoConfigurations binds sorted copies of that list to the combo
 * box. Changing the selection or the exclude-partial box redraws the layout preview and the
 * statistics through ShowExportInfo. Export reads the chosen configuration and runs ExportHelper's
 * resize, split, combine and upload steps in that order, then shows the session result and removes
 * temporary files. The `layout` bitmap is redrawn on each refresh, shown in picLayout and disposed
 * in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZensaZa.App.PhotoFinishProcessingService;
using ZensaZa.App.Processing;
using ZensaZa.Cache;
using WP = ZensaZa.App.Properties;

namespace ZensaZa.App.Controls
{
	internal partial class PhotoFinishExport: ExportBase
	{
		/// <summary>
		/// Photo sizes returned by the service; each entry's Width, Height and Price drive the
		/// configurations, the preview and the cost.
		/// </summary>
		private PhotoInfo[] photosInfo;
		/// <summary>
		/// Filled once in the constructor and kept in insertion order; sorting always binds a new
		/// list built from it.
		/// </summary>
		private List<PhotoFinishExportConfiguration> ExportConfigurations;
		/// <summary>
		/// One bitmap with picLayout's size, cleared and repainted by every ShowExportInfo call
		/// rather than reallocated.
		/// </summary>
		private Image layout;

		internal PhotoFinishExport(Project project, System.Drawing.Imaging.ColorMatrix transformationMatrix, int mainImageWidth, int mainImageHeight): base(project, transformationMatrix, mainImageWidth, mainImageHeight)
		{
			this.InitializeComponent();
			Helper.SetCaptions(this);
			Helper.SetToolTips(this);
			Helper.SetMenu(mnuSort);

			this.csJpegCompression.TextLeft = WP.Resources.cap_None;
			this.csJpegCompression.TextCenter = WP.Resources.cap_Modorate;
			this.csJpegCompression.TextRight = WP.Resources.cap_High;

			// DoEvents lets the wait cursor appear before the blocking service call.
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();

			var service = new PhotoFinishProcessingClient();

			try
			{
				this.photosInfo = service.GetPhotosInfo(1, 1);
			}
			catch(Exception)
			{
				// Abort closes the client without a graceful close, which a faulted channel would
				// reject. The error is shown and then rethrown, so the control is never
				// constructed without photo data.
				service.Abort();
				MessageBox.Show(this, WP.Resources.msg_ErrorUploadingAccess, WP.Resources.msg_ErrorUploading, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				throw;
			}
			service.Close();

			Cursor.Current = Cursors.Default;

			// Width follows from height and AspectRatio and is truncated, e.g. height 208 with
			// ratio 1.5 gives 138.
			this.picLayout.Width = (Int32)(this.picLayout.Height / this.AspectRatio);
			this.layout = new Bitmap(this.picLayout.Width, this.picLayout.Height);

			// Index 3 selects "300" from the designer's DPI list.
			this.cboDpi.SelectedIndex = 3;

			this.ExportConfigurations = new List<PhotoFinishExportConfiguration>();

			// For each photo size, i is the number of grid sections per photo side, and
			// printsPerSide is the number of photos per side needed to cover the grid. For
			// example, GridSections 10 and i = 3 give ceil(3.33) = 4, so a photo width of 6 gives
			// an export width of 24.
			for(var j = 0; j < this.photosInfo.Length; j++)
			{
				Int32 i = 1;
				Int32 curKey = 0;
				Int32 lastKey = 0;

				while(i <= 30)
				{
					// Stops once i is larger than the photo width, because Width / i then drops
					// below 1.
					if(this.photosInfo[j].Width / i < 1) break;

					var printsPerSide = (Int32)Math.Ceiling((decimal)this.Project.GridSections / i);

					var exportWidth = printsPerSide * this.photosInfo[j].Width;
					var exportHeight = printsPerSide * this.photosInfo[j].Height;

					// Only configurations whose export width is at most 120 are offered.
					if(exportWidth <= 120)
					{
						var c = new PhotoFinishExportConfiguration(exportWidth, exportHeight, i, printsPerSide, this.photosInfo[j]);
						// Duplicates are detected through
						// PhotoFinishExportConfiguration.GetHashCode. A run of equal hashes keeps
						// only its first entry, while a repeat that is not consecutive is still
						// added. lastKey restarts at 0 for each photo.
						curKey = c.GetHashCode();
						if(curKey != lastKey)
						{
							this.ExportConfigurations.Add(c);
							lastKey = curKey;
						}
					}

					i++;
				}
			}

			// The list starts sorted by price, ascending.
			this.BindPhotoConfigurations("PA");

			service.Close();
		}

		/// <summary>
		/// Each sort code binds a fresh list, with the second key breaking ties. "" binds the
		/// unsorted list itself, and an unknown code leaves the current binding in place. Replacing
		/// DataSource normally changes the selection, which refreshes the preview through
		/// SelectedIndexChanged.
		/// </summary>
		private void BindPhotoConfigurations(String sortCode)
		{
			switch(sortCode)
			{
				case "PA": // price ascending
					this.cboPhotoConfiguration.DataSource = (from ex in this.ExportConfigurations
							orderby ex.ExportPrice, ex.ExportWidth
							select ex).ToList();
					break;
				case "PD": // price descending
					this.cboPhotoConfiguration.DataSource = (from ex in this.ExportConfigurations
							orderby ex.ExportPrice descending, ex.ExportWidth descending
							select ex).ToList();
					break;
				case "EXA": // export size ascending
					this.cboPhotoConfiguration.DataSource = (from ex in this.ExportConfigurations
							orderby ex.ExportWidth, ex.ExportPrice
							select ex).ToList();
					break;
				case "EXD": // export size descending
					this.cboPhotoConfiguration.DataSource = (from ex in this.ExportConfigurations
							orderby ex.ExportWidth descending, ex.ExportPrice descending
							select ex).ToList();
					break;
				case "PHA": // photo size ascending
					this.cboPhotoConfiguration.DataSource = (from ex in this.ExportConfigurations
							orderby ex.PhotoInfo.Width, ex.ExportPrice
							select ex).ToList();
					break;
				case "PHD": // photo size descending
					this.cboPhotoConfiguration.DataSource = (from ex in this.ExportConfigurations
							orderby ex.PhotoInfo.Width descending, ex.ExportPrice descending
							select ex).ToList();
					break;
				case "":
					this.cboPhotoConfiguration.DataSource = this.ExportConfigurations;
					break;
				default:
					break;
			}

			// Runs on every call, including calls with an unknown code.
			this.cboPhotoConfiguration.SetAutoTabStops(3);
		}

		/// <summary>
		/// Any return or exception still reaches the finally block, so the progress display is
		/// always finished.
		/// </summary>
		internal override void Export(String exportFolderName, ThreadAbort abortExport)
		{
			String tempExportFolder = "";

			try
			{
				ExportProgress("");
				SetProgressRange(0, 1);

				var email = Properties.Settings.Default.DefaultEmailAddress;

				// Asks for an email address when the stored one is invalid or reuse is turned off.
				// Cancelling the dialog ends the export before any image work starts.
				if (!Helper.ValidEmailAddress(email) || Properties.Settings.Default.ReuseUploadAddress == false)
				{
					using (var preUpload = new PreUpload(email))
					{
						if(preUpload.ShowDialog(this) != DialogResult.OK) return;
						email = preUpload.EmailAddress;

						Properties.Settings.Default.ReuseUploadAddress = preUpload.ReuseAddress;
						Properties.Settings.Default.DefaultEmailAddress = email;
					}
				}

				this.ExportFileName = exportFolderName;
				var pfec = (PhotoFinishExportConfiguration)this.cboPhotoConfiguration.SelectedItem;

				tempExportFolder = ExportHelper.GetTempExportFolder(this.ExportFileName);

				Int32 edgeImages = 0;
				Int32 innerImages;

				if(this.chkExcludePartial.Checked)
				{
					// innerImages counts the unused cells in the last photo of a row. With
					// GridSections 10 and ImagesPerPhoto 3, 10 % 3 = 1, so innerImages = 2 and one
					// edge row and column are dropped. With GridSections 9, the result equals
					// ImagesPerPhoto and is reset to 0.
					innerImages = pfec.ImagesPerPhoto - (this.Project.GridSections % pfec.ImagesPerPhoto);
					if(innerImages == pfec.ImagesPerPhoto) innerImages = 0;
					if(innerImages > 0) edgeImages = 1;
				}

				this.ExportFileName = exportFolderName;
				Int32 partsPerImageHeight = pfec.PhotosPerExport;

				var sections = this.Project.GridSections;
				var exportCount = sections * sections;

				var cDpi = Int32.Parse(this.cboDpi.SelectedItem.ToString());

				// Cell pixel size is the photo dimension times the DPI, divided by the cells per
				// side, with integer truncation. For example, 6 × 300 / 3 = 600.
				Int32 expW = (pfec.PhotoInfo.Width * cDpi) / pfec.ImagesPerPhoto;
				Int32 expH = (pfec.PhotoInfo.Height * cDpi) / pfec.ImagesPerPhoto;

				var exportSize = new Size(expW, expH);
				// The slider gives compression, so quality is its complement: a value of 50 gives
				// quality 50, and 0 gives 100.
				var exportQuality = 100 - this.csJpegCompression.Value;

				// first we resize the initial cell images
				SetProgressRange(0, exportCount);
				ExportHelper.CreateCellImages(tempExportFolder, this, exportSize, exportCount, 1, 4, exportQuality, abortExport);

				// now we split the cells to smaller images
				SetProgressRange(0, exportCount);
				// SplitCells returns a map from rectangle to file path; CombineCells consumes it
				// with the same cell and photo pixel sizes.
				Dictionary <Rectangle, String> photoFiles = ExportHelper.SplitCells(tempExportFolder, this, sections, expW, expH, expW * pfec.ImagesPerPhoto, expH * pfec.ImagesPerPhoto, 2, 4, exportQuality, abortExport);

				// now we do the actual conversion
				SetProgressRange(0, exportCount);
				// Excluding partial cells removes one row and one column of photos. For example, 4
				// per side becomes 3, so 9 images are uploaded.
				partsPerImageHeight -= edgeImages;
				ExportHelper.CombineCells(this.ExportFileName, this, photoFiles, this.chkWatermark.Checked, sections, expW, expH, expW * pfec.ImagesPerPhoto, expH * pfec.ImagesPerPhoto, partsPerImageHeight, 3, 4, exportQuality, abortExport);

				// last but not least the images need to be uploaded
				SetProgressRange(0, partsPerImageHeight * partsPerImageHeight);
				var sessionCode = ExportHelper.UploadImages(this.ExportFileName, this, email, partsPerImageHeight, pfec.PhotoInfo.Width, pfec.PhotoInfo.Height, 4, 4, abortExport);

				ExportProgressFinish();

				// An empty session code is treated as a failed upload.
				if (!String.IsNullOrEmpty(sessionCode))
				{
					using (var postUpload = new PostUpload(sessionCode, email))
						postUpload.ShowDialog(this);
				}
				else
				{
					MessageBox.Show(this, WP.Resources.msg_ErrorUploadingAccess, WP.Resources.msg_ErrorUploading, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			catch(AbortRequestException)
			{
				// nothing to do here. we just catch this because we don't want a message box
			}
			catch(Exception ex)
			{
				// Service exceptions are recognised by their type name prefix and get the upload
				// message; anything else is reported as an image-creation error.
				if (ex.GetType().ToString().StartsWith("System.ServiceModel."))
					MessageBox.Show(this, WP.Resources.msg_ErrorUploadingAccess, WP.Resources.msg_ErrorUploading, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				else 
					MessageBox.Show(this, WP.Resources.msg_ErrorCreatingImage, WP.Resources.msg_ErrorExporting, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
			finally
			{
				// Cleanup errors are swallowed so they cannot replace the message already shown.
				try
				{
					ExportProgress(WP.Resources.msg_RemoveTempFiles, true);
					if(!String.IsNullOrEmpty(tempExportFolder) && Directory.Exists(tempExportFolder))
						Directory.Delete(this.ExportFileName, true);
				}
				catch {}
				ExportProgressFinish();
			}
		}

		/// <summary>
		/// Draws PhotosPerExport × PhotosPerExport photo tiles, each split into ImagesPerPhoto ×
		/// ImagesPerPhoto cells. Cells beyond the grid in the last column and row are blacked out,
		/// and excluded photos are shaded grey. The statistics labels are refilled from the same
		/// configuration.
		/// </summary>
		private void ShowExportInfo()
		{
			Image autoOrientationTemplate;
			var s = this.picLayout.Size;

			var cExportConfig = (PhotoFinishExportConfiguration)this.cboPhotoConfiguration.SelectedItem;

			// Index of the last column or row of photos, the only place where cells can be left
			// unused.
			var exportOuterEdge = cExportConfig.PhotosPerExport - 1;
			var innerImages = cExportConfig.ImagesPerPhoto - (this.Project.GridSections % cExportConfig.ImagesPerPhoto);

			if(innerImages == cExportConfig.ImagesPerPhoto) innerImages = 0;

			var removeCount = 0;

			// Excluding is only offered when there is a remainder. When it is checked, removeCount
			// removes one row and one column from the sizes and counts.
			if(innerImages > 0)
			{
				this.chkExcludePartial.Enabled = true;
				if(this.chkExcludePartial.Checked) removeCount = 1;
			}
			else this.chkExcludePartial.Enabled = false;

			if(this.Orientation == ImageOrientationType.Landscape)
			{
				// For example, an export width of 24 with a photo width of 6 and removeCount 1
				// shows 18.
				this.lblTotalSize.Text = String.Format(WP.Resources.cap_Formatter2, ((Decimal)cExportConfig.ExportWidth - (removeCount * cExportConfig.PhotoInfo.Width)).ToDistance(), ((Decimal)cExportConfig.ExportHeight - (removeCount * cExportConfig.PhotoInfo.Height)).ToDistance());
				this.lblImageSize.Text = String.Format(WP.Resources.cap_Formatter2, ((Decimal)cExportConfig.PhotoInfo.Width/cExportConfig.ImagesPerPhoto).ToDistance(), ((Decimal)cExportConfig.PhotoInfo.Height/cExportConfig.ImagesPerPhoto).ToDistance());
				autoOrientationTemplate = WP.Resources.LandscapeTemplate;
			}
			else
			{
				this.lblTotalSize.Text = String.Format(WP.Resources.cap_Formatter3, ((Decimal)cExportConfig.ExportWidth - (removeCount * cExportConfig.PhotoInfo.Width)).ToDistance(), ((Decimal)cExportConfig.ExportHeight - (removeCount * cExportConfig.PhotoInfo.Height)).ToDistance());
				this.lblImageSize.Text = String.Format(WP.Resources.cap_Formatter3, ((Decimal)cExportConfig.PhotoInfo.Width/cExportConfig.ImagesPerPhoto).ToDistance(), ((Decimal)cExportConfig.PhotoInfo.Height/cExportConfig.ImagesPerPhoto).ToDistance());
				autoOrientationTemplate = WP.Resources.PortraitTemplate;
			}

			// s becomes one tile, e.g. a height of 208 split over 4 photos gives 52.
			s.Width /= cExportConfig.PhotosPerExport;
			s.Height /= cExportConfig.PhotosPerExport;

			Decimal stepSizeW, stepSizeH;

			// Grid line spacing inside a tile. For example, 52 / 3 = 17.33 puts lines at 17 and
			// 34, inset 4 pixels from the tile edges.
			stepSizeW = (Decimal)s.Width / (Decimal)cExportConfig.ImagesPerPhoto;
			stepSizeH = (Decimal)s.Height / (Decimal)cExportConfig.ImagesPerPhoto;

			Int32 curX, curY;
			Image prevIm = BitmapProcessor.ResizeImage(autoOrientationTemplate, s);

			using (Graphics g2 = Graphics.FromImage(prevIm))
			using (Pen p = new Pen(Color.Black))
			{

				for (Int32 i = 1; i <= cExportConfig.ImagesPerPhoto - 1; i++)
				{
					curX = (Int32)(i * stepSizeW);
					curY = (Int32)(i * stepSizeH);

					g2.DrawLine(p, 4, curY, s.Width - 4, curY);
					g2.DrawLine(p, curX, 4, curX, s.Height - 4);
				}
			}

			using (Graphics g = Graphics.FromImage(this.layout))
			{
				using (SolidBrush brBG = new SolidBrush(Color.FromArgb(255, 255, 255, 255)))
				{
					g.FillRectangle(brBG, 0, 0, this.layout.Width, this.layout.Height);
				}

				for (int i = 0; i < cExportConfig.PhotosPerExport; i++)
				{
						var curPX = i * s.Width;

					for(Int32 j = 0; j < cExportConfig.PhotosPerExport; j++)
					{
						var curPY = j * s.Height;

						var p = new Point(curPX, curPY);
						g.DrawImage(prevIm, p);

						if(innerImages > 0)
						{
							// The black strip starts after the used cells, at (ImagesPerPhoto -
							// innerImages) steps: with 3 cells and 2 unused, that is one step in.
							// The grey overlay skips the corner here because the row branch below
							// shades it.
							if(i == exportOuterEdge)
							{
								var r = new Rectangle((Int32)(((cExportConfig.ImagesPerPhoto - innerImages) * stepSizeW) + curPX),
													curPY + 1,
													(Int32)(innerImages * stepSizeW),
													s.Height - 2);

								using(var brush = new SolidBrush(Color.Black))g.FillRectangle(brush, r);

								if (this.chkExcludePartial.Checked && j != exportOuterEdge)
								{
									using(var brush = new SolidBrush(Color.FromArgb(160, 128, 128, 128))) g.FillRectangle(brush, p.X, p.Y, s.Width, s.Height);
								}
							}

							if(j == exportOuterEdge)
							{
								var r = new Rectangle(curPX + 1,
													(Int32)(((cExportConfig.ImagesPerPhoto - innerImages) * stepSizeH) + curPY),
													s.Width - 2,
													(Int32)(innerImages * stepSizeH));

								using(var brush = new SolidBrush(Color.Black)) g.FillRectangle(brush, r);

								if (this.chkExcludePartial.Checked)
								{
									using(var brush = new SolidBrush(Color.FromArgb(160, 128, 128, 128))) g.FillRectangle(brush, p.X, p.Y, s.Width, s.Height);
								}
							}
						}
					}
				}
			}

			prevIm.Dispose();
			autoOrientationTemplate.Dispose();

			this.picLayout.Image = this.layout;

			this.lblPrintSize.Text = String.Format(WP.Resources.cap_Formatter2, ((Decimal)cExportConfig.PhotoInfo.Height).ToDistance(), ((Decimal)cExportConfig.PhotoInfo.Width).ToDistance());

			// Prints per export, e.g. (4 - 1)² = 9, and the estimated cost is the price times this
			// count.
			var count = (cExportConfig.PhotosPerExport - removeCount) * (cExportConfig.PhotosPerExport - removeCount);
			this.lblPrints.Text = count.ToString(WP.Resources.cap_Formatter4);
			this.lblPriceEach.Text = cExportConfig.PhotoInfo.Price.ToString("C");
			this.lblEstCost.Text = String.Format("{0:C}*", cExportConfig.PhotoInfo.Price * count);
			this.lblTotalImages.Text = (this.Project.GridSections * this.Project.GridSections).ToString(WP.Resources.cap_Formatter4);
			this.lblImagesPerPhoto.Text = (cExportConfig.ImagesPerPhoto * cExportConfig.ImagesPerPhoto).ToString();

			// The watermark cannot be changed for a single print, and each refresh resets it to
			// checked only above 9 prints.
			this.chkWatermark.Enabled = count != 1;
			this.lnkWatermark.Enabled = count != 1;
			this.chkWatermark.Checked = count > 9;
		}

		private void mnuSort_Click(Object sender, EventArgs e)
		{
			// The Tag holds the sort code passed to BindPhotoConfigurations; "X" only closes the
			// menu.
			var sortMode = ((ToolStripMenuItem)sender).Tag.ToString();
			if(sortMode != "X") this.BindPhotoConfigurations(sortMode);
		}

		private void picSortMenu_MouseDown(Object sender, MouseEventArgs e)
		{
			// Converts the click from picture-box coordinates to screen coordinates so the menu
			// opens at the pointer.
			var p = this.picSortMenu.PointToScreen(e.Location);
			this.mnuSort.Show(p);
		}

		private void lnkPriceCalc_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void lnkWatermark_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shown modally; the result is not read.
			using (var popup = new WatermarkPopup())
				popup.ShowDialog(this);
		}

		private void cboPhotoConfiguration_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Any selection change recomputes the whole preview and every statistic.
			this.ShowExportInfo();
		}

		private void chkExcludePartial_CheckedChanged(Object sender, EventArgs e)
		{
			// Toggling exclusion changes removeCount, so the preview, sizes and cost are
			// recomputed.
			this.ShowExportInfo();
		}
	}
}
