/*
 * Renders a photo mosaic to image files in stages that hand data to each other as files on disk,
 * named by grid coordinates, and as dictionaries that map rectangles to file names.
 * CreateCellImages draws each placed photo into its own cell file. SplitCells cuts those cells
 * along export-section lines into clips keyed by absolute rectangles. CombineCells pastes the
 * clips back, either into one image or into a grid of section files. The dictionary-returning
 * CombineCells and CombineLevelCells also build tiles whose returned keys are half scale.
 * UploadImages sends the finished section files to a web service, and each per-image loop reports
 * progress through ctl.ExportProgress and throws AbortRequestException once an abort is pending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ZensaZa.App.Controls;
using ZensaZa.Cache;
using ZensaZa.App.Processing;
using ZensaZa.App.PhotoFinishProcessingService;

namespace ZensaZa.App {
    /// <summary>
    /// Apart from the metadata template, which is read once on first use and shared by every save,
    /// no state is kept between calls. All other data travels as files and as the
    /// rectangle-to-filename maps passed in and returned.
    /// </summary>
    internal static class ExportHelper {
        /// <summary>
        /// Metadata items are read once from the template resource, and SaveCompressedImage stamps
        /// items 0, 1 and 8 on every saved file. Under Mono none can be had: libgdiplus reads no
        /// EXIF from a JPEG loaded from a stream (as resources are), refuses SetPropertyItem on a
        /// new Bitmap and writes no EXIF when it saves a JPEG. The list is then empty and the files
        /// are saved unstamped.
        /// </summary>
        private static PropertyItem[] template = Properties.Resources.PropertyTemplate.PropertyItems;

        // Compress to the specified quality. Valid values are 0 to 100.
        internal static void SaveCompressedImage(string fileName, Image image, int quality) {
            // The items are set on the caller's own image, so that image carries them afterwards.
            // Index 8 is the highest one read, so a template of eight or fewer items stamps
            // nothing rather than a partial set.
            if (template.Length > 8) {
                image.SetPropertyItem(template[0]);
                image.SetPropertyItem(template[1]);
                image.SetPropertyItem(template[8]);
            }

            // At 100 the JPEG encoder is bypassed. The one-argument Save picks the format from the
            // image object, not from the file extension, so no quality parameter applies.
            if (quality == 100) {
                image.Save(fileName);
                return;
            }
            // Below 100 the JPEG codec is looked up on every call and given a single Quality
            // parameter; for example, 85 encodes at quality 85.
            ImageCodecInfo myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
            EncoderParameters myEncoderParameters = new EncoderParameters(1);

            // The Quality parameter is built from a long, so the int is widened here; values
            // outside 0 to 100 are passed on unchecked.
            EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, (long)quality);
            myEncoderParameters.Param[0] = myEncoderParameter;
            image.Save(fileName, myImageCodecInfo, myEncoderParameters);
        }

        /// <summary>
        /// Returns the first installed codec whose format ID equals the format's GUID. When none
        /// matches it returns null, and SaveCompressedImage hands that straight to Save.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format) {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageDecoders()) {
                if (codec.FormatID == format.Guid) {
                    return codec;
                }
            }

            return null;
        }

        /// <summary>
        /// With one section, every clip is drawn at its key's top-left onto a canvas of gridSize
        /// cells each way and saved once. With more sections, the mosaic is cut into sections ×
        /// sections tiles of exportWidth × exportHeight, and each tile is saved as "{x}_{y}.jpg"
        /// under exportFileName. Progress counts clips across all tiles against clips.Count.
        /// </summary>
        internal static void CombineCells(string exportFileName, ExportBase ctl, Dictionary<Rectangle, string> clips, bool sectionWatermark, int gridSize, int cellWidth, int cellHeight, int exportWidth, int exportHeight, int sections, int pass, int passes, int quality, ThreadAbort abortExport) {
            int progress = 0;
            int total = clips.Count;

            if (sections == 1) {
                using (Bitmap result = new Bitmap(cellWidth * gridSize, cellHeight * gridSize)) {
                    using (Graphics g = Graphics.FromImage(result)) {
                        foreach (KeyValuePair<Rectangle, string> kvp in clips) {
                            using (Image tmp = Image.FromFile(kvp.Value)) {
                                g.DrawImage(tmp, kvp.Key.Left, kvp.Key.Top);
                            }

                            progress++;
                            // The abort check follows the draw and the count, so an abort leaves
                            // the canvas unsaved. The exception unwinds the using blocks, which
                            // dispose the bitmap and graphics.
                            if (abortExport != null && abortExport.AbortPending) throw new AbortRequestException();
                            ctl.ExportProgress(string.Format(Properties.Resources.cap_TileProcessProgress, progress, total, pass, passes), true);
                        }
                    }

                    // When the target is an existing folder rather than a file path, the single
                    // image is written inside it as "0_0.jpg", the same name tile (0,0) gets in
                    // the multi-section branch.
                    if (Directory.Exists(exportFileName)) {
                        exportFileName = GetFileBySectionXY(exportFileName, 0, 0);
                    }

                    SaveCompressedImage(exportFileName, result, quality);
                }
            } else {
                for (int y = 0; y < sections; y++) {
                    for (int x = 0; x < sections; x++) {
                        int startX = x * exportWidth;
                        int startY = y * exportHeight;

                        Rectangle rect = new Rectangle(startX, startY, exportWidth, exportHeight);

                        // Contains needs the clip to lie wholly inside the tile, which holds for
                        // exactly one tile when SplitCells cut the clips with the same export
                        // size. The query is lazy and scans all clips again for Last and again for
                        // the foreach.
                        IEnumerable<KeyValuePair<Rectangle, string>> clipsInRect = clips.Where(c => rect.Contains(c.Key));

                        // If no clip lies wholly inside a tile, Last throws
                        // InvalidOperationException and the export stops here.
                        Size sizeLast = clipsInRect.Last().Key.Size;

                        // Only the last column and last row differ from the full export size. For
                        // example, exportWidth 1000, cellWidth 300 and a final clip 100 wide give
                        // 1000 − 300 + 100 = 800.
                        int newWidth = x + 1 == sections ? exportWidth - cellWidth + sizeLast.Width : exportWidth;
                        int newHeight = y + 1 == sections ? exportHeight - cellHeight + sizeLast.Height : exportHeight;

                        using (Bitmap result = new Bitmap(newWidth, newHeight)) {
                            using (Graphics g = Graphics.FromImage(result)) {
                                foreach (KeyValuePair<Rectangle, string> kvp in clipsInRect) {
                                    using (Image tmp = Image.FromFile(kvp.Value)) {
                                        g.DrawImage(tmp, kvp.Key.Left - startX, kvp.Key.Top - startY);
                                    }

                                    progress++;
                                    if (abortExport != null && abortExport.AbortPending) throw new AbortRequestException();
                                    ctl.ExportProgress(string.Format(Properties.Resources.cap_TileProcessProgress, progress, total, pass, passes), true);
                                }
                            }

                            if (sectionWatermark) {
                                // The label is the 1-based row, then the column, so the tile at y
                                // = 1, x = 2 is labelled "2-3". The watermarked copy is what gets
                                // saved; result itself is only disposed.
                                string waterMarkText = string.Format("{0}-{1}", y + 1, x + 1);
                                using (Image waterMarkApplied = Watermark.AddWaterMark(result, waterMarkText, 0.5, Color.White, WaterMarkAlignmentType.BottomRight)) {
                                    SaveCompressedImage(GetFileBySectionXY(exportFileName, x, y), waterMarkApplied, quality);
                                }
                            } else {
                                SaveCompressedImage(GetFileBySectionXY(exportFileName, x, y), result, quality);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Area information: Key -> image rectangle, Value -> image filename
        /// </summary>
        internal static Dictionary<Rectangle, string> CombineCells(string exportFolder, ExportBase ctl, Dictionary<Rectangle, string> clips, int gridSize, int exportWidth, int exportHeight, int sectionsTileX, int sectionsTileY, int pass, int passes, int quality, ThreadAbort abortExport) {
            int progress = 0;
            int total = clips.Count;

            // For each saved tile this holds its rectangle at half scale and its file name, the
            // same key-and-file form that this method and CombineLevelCells take as clips.
            Dictionary<Rectangle, string> resultClips = new Dictionary<Rectangle, string>();

            // Tiles go row by row, and sectionsTileX and sectionsTileY may differ, unlike the
            // square sections count of the other overload.
            for (int y = 0; y < sectionsTileY; y++) {
                for (int x = 0; x < sectionsTileX; x++) {
                    int startX = x * exportWidth;
                    int startY = y * exportHeight;

                    Rectangle rect = new Rectangle(startX, startY, exportWidth, exportHeight);

                    IEnumerable<KeyValuePair<Rectangle, string>> clipsInRect = clips.Where(c => rect.Contains(c.Key));

                    Rectangle lastClip = clipsInRect.Last().Key;

                    // In the last column or row, the tile ends at the final clip's right or bottom
                    // edge: its offset from the tile's edge plus its size, as in CombineLevelCells.
                    int exportCellWidth = x + 1 == sectionsTileX ? lastClip.Width + (lastClip.Left % exportWidth) : exportWidth;
                    // The bottom row follows the same rule. With exportHeight 256, a final clip at
                    // Top 640 with Height 100 gives 640 % 256 + 100 = 228 rows.
                    int exportCellHeight = y + 1 == sectionsTileY ? lastClip.Height + (lastClip.Top % exportHeight) : exportHeight;

                    using (Bitmap result = new Bitmap(exportCellWidth, exportCellHeight)) {
                        using (Graphics g = Graphics.FromImage(result)) {
                            foreach (KeyValuePair<Rectangle, string> kvp in clipsInRect) {
                                using (Image tmp = Image.FromFile(kvp.Value)) {
                                    g.DrawImage(tmp, kvp.Key.Left - startX, kvp.Key.Top - startY);
                                }

                                progress++;
                                if (abortExport != null && abortExport.AbortPending) throw new AbortRequestException();
                                ctl.ExportProgress(string.Format(Properties.Resources.cap_TileProcessProgress, progress, total, pass, passes), true);
                            }
                        }

                        string filename = ExportHelper.GetFileBySectionXY(exportFolder, x, y);
                        // Example key: with exportWidth 256, the tile at x = 2 that is 228 wide
                        // becomes X 256, width 114. Integer division drops an odd pixel, so a
                        // 229-wide tile also maps to width 114.
                        resultClips.Add(
                            new Rectangle(x * exportWidth / 2, y * exportHeight / 2, exportCellWidth / 2, exportCellHeight / 2),
                            filename
                        );

                        // The file is written at full tile size; only the rectangle recorded in
                        // the map is halved.
                        ExportHelper.SaveCompressedImage(filename, result, quality);
                    }
                }
            }

            return resultClips;
        }

        /// <summary>
        /// This uses the same tiling as the dictionary-returning CombineCells, but each source file
        /// is first resized to its key's size. Keys produced by those methods are half the size of
        /// the files they name, so each file shrinks to fit its key, and the rectangles returned
        /// here are halved once more.
        /// </summary>
        internal static Dictionary<Rectangle, string> CombineLevelCells(string exportFolder, ExportBase ctl, Dictionary<Rectangle, string> clips, int gridSize, int exportWidth, int exportHeight, int sectionsTileX, int sectionsTileY, int pass, int passes, int quality, ThreadAbort abortExport) {
            int progress = 0;
            int total = clips.Count;

            Dictionary<Rectangle, string> resultClips = new Dictionary<Rectangle, string>();

            for (int y = 0; y < sectionsTileY; y++) {
                for (int x = 0; x < sectionsTileX; x++) {
                    int startX = x * exportWidth;
                    int startY = y * exportHeight;

                    Rectangle rect = new Rectangle(startX, startY, exportWidth, exportHeight);

                    IEnumerable<KeyValuePair<Rectangle, string>> clipsInRect = clips.Where(c => rect.Contains(c.Key));

                    Rectangle lastClip = clipsInRect.Last().Key;

                    // Because keys here are already halved, a clip keyed at Left 300 with Width 57
                    // and exportWidth 256 makes the last column 300 % 256 + 57 = 101 wide.
                    int exportCellWidth = x + 1 == sectionsTileX ? lastClip.Width + (lastClip.Left % exportWidth) : exportWidth;
                    int exportCellHeight = y + 1 == sectionsTileY ? lastClip.Height + (lastClip.Top % exportHeight) : exportHeight;

                    using (Bitmap result = new Bitmap(exportCellWidth, exportCellHeight)) {
                        using (Graphics g = Graphics.FromImage(result)) {
                            foreach (KeyValuePair<Rectangle, string> kvp in clipsInRect) {
                                using (Image tmp = Image.FromFile(kvp.Value)) {
                                    // The resized copy is disposed right after drawing, so only
                                    // one source image and its copy are in memory at a time.
                                    using (Image sizedImage = BitmapProcessor.ResizeImage(tmp, new Size(kvp.Key.Width, kvp.Key.Height))) {
                                        g.DrawImage(sizedImage, kvp.Key.Left - startX, kvp.Key.Top - startY);
                                    }
                                }

                                progress++;
                                if (abortExport != null && abortExport.AbortPending) throw new AbortRequestException();
                                ctl.ExportProgress(string.Format(Properties.Resources.cap_TileProcessProgress, progress, total, pass, passes), true);
                            }
                        }

                        string filename = ExportHelper.GetFileBySectionXY(exportFolder, x, y);
                        resultClips.Add(
                            new Rectangle(x * exportWidth / 2, y * exportHeight / 2, exportCellWidth / 2, exportCellHeight / 2),
                            filename
                        );

                        ExportHelper.SaveCompressedImage(filename, result, quality);
                    }
                }
            }

            return resultClips;
        }

        /// <summary>
        /// 2014-03-12; V2.0 support multiple section tile mosaic image; For MosaicImage stream, need detect all clips that intersect current cell; 
        /// </summary>
        internal static Dictionary<Rectangle, string> SplitCells(string tempPath, ExportBase ctl, int gridSize, int cellWidth, int cellHeight, int exportWidth, int exportHeight, int pass, int passes, int quality, ThreadAbort abortExport) {
            int progress = 0;

            // tempPath is temporary folder
            // + (gridSize * gridSize) full images at this stage, one for each grid square
            // + each cell image will be cut to one or more clip images, one for each export section it intersects
            // + the K: Rectangle, V: string keypair shows all clips and their jpg filename

            // 2014-03-14; V2.0; one image clip width could be > export image width; use loop to detect ALL image clips that intersect with cell image; 

            int total = gridSize * gridSize;
            // Keys are in absolute mosaic pixels. A value is either the cell's own file, when one
            // export section covers the whole cell, or a cropped piece named with sub-section
            // indices.
            Dictionary<Rectangle, string> clips = new Dictionary<Rectangle, string>();

            // rect walks the grid. It starts on the top-left cell, moves one cell right after each
            // cell, and returns to column 0 one cell down after each row.
            Rectangle rect = new Rectangle(0, 0, cellWidth, cellHeight);

            // The clip start is always snapped to a multiple of the export size, so each tested
            // rectangle is an exact export section. The section counters restart at 0 for each
            // cell and become the sub-indices in clip file names.
            int clipStartX = 0;
            int clipStartY = 0;
            int clipSectionX = 0;
            int clipSectionY = 0;

            for (int y = 0; y < gridSize; y++) {
                for (int x = 0; x < gridSize; x++) {
                    string currentCell = ExportHelper.GetFileBySectionXY(tempPath, x, y);
                    // A cell the mosaic left unfilled has no image yet; it goes out blank.
                    if (!File.Exists(currentCell)) {
                        // The blank has the cell size, so it is split exactly like a rendered
                        // cell.
                        using (Bitmap blank = new Bitmap(cellWidth, cellHeight)) {
                            ExportHelper.SaveCompressedImage(currentCell, blank, quality);
                        }
                    }
                    using (Image tmp = Image.FromFile(currentCell)) {
                        // Export sections are visited row by row until one starts at or below the
                        // cell's bottom edge. Example: cellWidth 300, exportWidth 256 and a cell
                        // at x = 1 spanning 300 to 600. Sections start at 256 and 512, giving
                        // clips 212 and 88 wide, and the section at 768 ends the row.
                        while (clipStartY < rect.Bottom) {
                            // The <= lets one section that starts exactly on the right edge be
                            // tested. IntersectsWith is false for rectangles that only touch, so
                            // that section adds no clip.
                            while (clipStartX <= rect.Right) {
                                Rectangle rectangle_ClipRectangle = new Rectangle(clipStartX, clipStartY, exportWidth, exportHeight);

                                if (rect.IntersectsWith(rectangle_ClipRectangle)) {
                                    // optimize the size of the section-tile image; crop off uneeded blank margins

                                    Rectangle intersect_ClipWithRect = Rectangle.Intersect(rect, rectangle_ClipRectangle);

                                    // The comparison is against the loaded file's size. A clip as
                                    // large as the whole image reuses the cell file without a
                                    // copy; a smaller one is cropped to a new file, as with
                                    // "1_0_{y}_0.jpg" and "1_1_{y}_0.jpg" in the example above.
                                    if (intersect_ClipWithRect.Width != tmp.Width || intersect_ClipWithRect.Height != tmp.Height) { // = if rect clips a sub area of tmp, else use full tmp
                                        string filename = ExportHelper.GetFileBySectionXY(tempPath, x, y, clipSectionX, clipSectionY);
                                        
                                        // The key keeps the absolute rectangle and is added before
                                        // the clip file is written. Only the copy shifted below is
                                        // made relative for cropping.
                                        clips.Add(intersect_ClipWithRect, filename);

                                        // Example: absolute X 512 in a cell whose left edge is at
                                        // 300 becomes X 212 inside the cell image.
                                        intersect_ClipWithRect.Offset(-rect.Left, -rect.Top); // Crop uses relative coordinates; subtract rect top left offset

                                        using (Image tmpClip = BitmapProcessor.CropImage(tmp, intersect_ClipWithRect)) {
                                            ExportHelper.SaveCompressedImage(filename, tmpClip, quality);
                                        }
                                    } else {
                                        clips.Add(intersect_ClipWithRect, currentCell);
                                    }
                                }

                                clipStartX += exportWidth;
                                clipSectionX++;
                            }

                            // After each row of sections, X snaps back to the section holding the
                            // cell's left edge, e.g. 300 becomes 256 with exportWidth 256.
                            clipStartX = (rect.Left / exportWidth) * exportWidth;
                            clipStartY += exportHeight;
                            clipSectionX = 0;
                            clipSectionY++;
                        }

                        // This resets the row counter so the next cell's sub-indices start at 0.
                        // The column counter was already reset in the loop above.
                        clipSectionY = 0;
                    }

                    progress++;
                    if (abortExport != null && abortExport.AbortPending) throw new AbortRequestException();
                    ctl.ExportProgress(string.Format(Properties.Resources.cap_TileProcessProgress, progress, total, pass, passes), true);

                    // After the shift both starts snap to the section holding the new cell's
                    // top-left; for example, a left edge of 600 with exportWidth 256 snaps to 512.
                    rect.Offset(cellWidth, 0);

                    // moving right; snap the clip start to the export section that holds the new cell
                    // change to absolute coordinate
                    clipStartX = (rect.Left / exportWidth) * exportWidth;
                    clipStartY = (rect.Top / exportHeight) * exportHeight;
                }

                // At the end of a row, rect returns to X 0 and moves down one cell, and the starts
                // snap again. With cellHeight 300 and exportHeight 256, the second row's top of
                // 300 snaps clipStartY to 256.
                rect.Offset(-rect.Left, cellHeight);
                clipStartX = (rect.Left / exportWidth) * exportWidth;
                clipStartY = (rect.Top / exportHeight) * exportHeight;
            }

            return clips;
        }

        /// <summary>
        /// Each placed photo is rendered into its own cell bitmap, saved in tempPath as
        /// "{X}_{Y}.jpg" under its grid point, the names SplitCells reads. The layers go in this
        /// order: background, then the photo drawn through the control's color matrix, then the
        /// optional border outline. total comes from the caller and is used only in the progress
        /// text.
        /// </summary>
        internal static void CreateCellImages(string tempPath, ExportBase ctl, Size cellSize, int total, int pass, int passes, int quality, ThreadAbort abortExport) {
            Project prj = ctl.Project;

            // This is the margin on each side. For example, MarginThickness 4 and BorderThickness
            // 2 give 6 per side, so 12 comes off each dimension of the photo.
            int margin = prj.MarginThickness + prj.BorderThickness;
            int marginTotal = margin * 2;

            int progress = 0;
            ImageAttributes ia = new ImageAttributes();
            ia.SetColorMatrix(ctl.TransformationMatrix);

            Image backgroundImage = null;
            Size bgSectionSize = new Size(0, 0);

            // A background is painted only for a positive MarginThickness or a RenderOpacity under
            // 100. The main image is loaded once here, not per cell, and the finally block
            // disposes it.
            if (prj.MarginThickness > 0 || prj.RenderOpacity < 100) {
                if (!prj.SolidBackground) {
                    backgroundImage = Image.FromFile(prj.MainImageName);
                    // The main image is split into GridSections slices per axis with integer
                    // division. A 1000-pixel-wide image with 3 sections gives 333-pixel slices,
                    // and the cell at X = 2 takes columns 666 to 998, stretched over the whole
                    // cell.
                    bgSectionSize = new Size(backgroundImage.Width / ctl.Project.GridSections, backgroundImage.Height / ctl.Project.GridSections);
                }
            }

            try {
                RectangleF rectangle = new RectangleF(margin, margin, cellSize.Width, cellSize.Height);
                PointF p = rectangle.Location;
                // DrawImage treats these points as the upper-left, upper-right and lower-left
                // corners of a parallelogram. Here they form an unskewed area at (margin, margin)
                // with the cell's width and height.
                PointF[] destPara = new PointF[] {
                        new PointF(p.X, p.Y),
                        new PointF(p.X + rectangle.Width, p.Y),
                        new PointF(p.X, p.Y + rectangle.Height)
                    };

                RectangleF cellRectangle = new RectangleF(0, 0, cellSize.Width, cellSize.Height);
                Size photoCellSize = new Size(cellSize.Width - marginTotal, cellSize.Height - marginTotal);
                // The outline is inset by one and a half margins. MarginThickness 4 on a 200-pixel
                // cell puts it at 6,6 with a width of 188.
                Rectangle borderRectangle = new Rectangle((int)(prj.MarginThickness * 1.5f), (int)(prj.MarginThickness * 1.5f),
                    (int)(cellSize.Width - prj.MarginThickness * 3f), (int)(cellSize.Height - prj.MarginThickness * 3f));

                // Each placed image yields one cell that is rendered, saved and disposed in turn.
                // Grid points with no entry get no file here, and SplitCells fills them with
                // blanks.
                foreach (KeyValuePair<Point, ImageInfo> kvp in ctl.Project.ImageLocation) {
                    using (Bitmap result = new Bitmap(cellSize.Width, cellSize.Height)) {
                        using (Graphics g = Graphics.FromImage(result)) {
                            if (prj.MarginThickness > 0 || prj.RenderOpacity < 100) {
                                if (prj.SolidBackground) {
                                    using (SolidBrush brush = new SolidBrush(prj.BackgroundColor)) {
                                        g.FillRectangle(brush, 0, 0, cellSize.Width, cellSize.Height);
                                    }
                                } else {
                                    Rectangle bgRect = new Rectangle(kvp.Key.X * bgSectionSize.Width, kvp.Key.Y * bgSectionSize.Height, bgSectionSize.Width, bgSectionSize.Height);
                                    g.DrawImage(backgroundImage, cellRectangle, bgRect, GraphicsUnit.Pixel);
                                }
                            }

                            using (Image tmp = Image.FromFile(kvp.Value.FileName)) {
                                BitmapProcessor.RotateFlipImage(tmp, kvp.Value.RotateFlipMethodType);
                                using (Image resizedImage = BitmapProcessor.ResizeImage(tmp, photoCellSize)) {
                                    // The color matrix in ia affects only the photo; the
                                    // background and border are drawn without it.
                                    g.DrawImage(resizedImage, destPara, cellRectangle, GraphicsUnit.Pixel, ia);
                                }
                            }

                            if (prj.BorderThickness != 0) {
                                using (Pen p1 = new Pen(prj.BorderColor, prj.BorderThickness)) {
                                    g.DrawRectangle(p1, borderRectangle);
                                }
                            }
                            
                            SaveCompressedImage(GetFileBySectionXY(tempPath, kvp.Key.X, kvp.Key.Y), result, quality);
                        }
                    }

                    progress++;
                    // Abort is checked after the save, so the current cell is already on disk. The
                    // finally block still disposes the background image when the abort exception
                    // leaves the loop.
                    if (abortExport != null && abortExport.AbortPending) throw new AbortRequestException();
                    ctl.ExportProgress(string.Format(Properties.Resources.cap_TileProcessProgress, progress, total, pass, passes), true);
                }
            } finally {
                if (backgroundImage != null) {
                    backgroundImage.Dispose();
                }
            }
        }

        /// <summary>
        /// All section files are sent in one service session. The session code is returned only
        /// when the session opens, every upload is accepted and FinishUpload succeeds. On the first
        /// failure it returns "", sends no later files and never calls FinishUpload.
        /// </summary>
        internal static string UploadImages(string exportPath, ExportBase ctl, string emailAddress, int sections, int photoWidth, int photoHeight, int pass, int passes, ThreadAbort abortExport) {
            int progress = 0;
            int total = sections * sections;

            PhotoFinishProcessingClient proxy = new PhotoFinishProcessingClient();

            string sessionCode = proxy.GetUploadSessionCode(emailAddress, sections, photoWidth, photoHeight);

            // An empty or null code means no session was opened, so no file is read or sent.
            if (string.IsNullOrEmpty(sessionCode)) {
                return "";
            }

            for (int y = 0; y < sections; y++) {
                for (int x = 0; x < sections; x++) {
                    // The row is passed first, and the name comes out "{x}_{y}.jpg". This matches
                    // what CombineCells saved through GetFileBySectionXY. The call also creates the
                    // folder if it is missing.
                    string sectionName = GetSectionFileName(exportPath, y, x, true);

                    byte[] array;
                    // The whole file is read into memory in one call, with its length taken as an
                    // int.
                    using (FileStream fs = new FileStream(sectionName, FileMode.Open, FileAccess.Read)) {
                        using (BinaryReader br = new BinaryReader(fs)) {
                            array = br.ReadBytes((int)fs.Length);

                            br.Close();
                            fs.Close();
                        }
                    }

                    // Progress and the abort check come before the upload, so the count reflects
                    // files read, not files accepted by the service.
                    progress++;
                    if (abortExport != null && abortExport.AbortPending) throw new AbortRequestException();
                    ctl.ExportProgress(string.Format(Properties.Resources.cap_ImageUploadProgress, progress, total, pass, passes), true);

                    if (proxy.UploadImage(sessionCode, y, x, array) == false) {
                        return "";
                    }
                }
            }

            if (proxy.FinishUpload(sessionCode)) {
                return sessionCode;
            } else {
                return "";
            }
        }

        /// <summary>
        /// Single-section exports use exportName as the file itself. With multiSections it is
        /// treated as a folder and created if missing; sectionX 2 and sectionY 1 give "2_1.jpg"
        /// inside it.
        /// </summary>
        internal static string GetSectionFileName(string exportName, int sectionY, int sectionX, bool multiSections) {
            if (!multiSections) return exportName;

            if (!Directory.Exists(exportName)) {
                Directory.CreateDirectory(exportName);
            }

            string fileName = string.Format("{0}_{1}.jpg", sectionX, sectionY);
            return Path.Combine(exportName, fileName);
        }

        /// <summary>
        /// For example, 2,1 gives "2_1.jpg". Temp cells, section tiles and level tiles all use this
        /// scheme, so only their folders keep them apart.
        /// </summary>
        internal static string GetFileBySectionXY(string path, int secX, int secY) {
            return Path.Combine(path, string.Format("{0}_{1}.jpg", secX, secY));
        }

        /// <summary>
        /// The order is cell X, sub X, cell Y, sub Y, so cell (1,0) with sub-section (1,0) gives
        /// "1_1_0_0.jpg". With four parts, these names never clash with the two-part cell names in
        /// the same folder.
        /// </summary>
        internal static string GetFileBySectionXY(string path, int secX, int secY, int subSecX, int subSecY) {
            return Path.Combine(path, string.Format("{0}_{1}_{2}_{3}.jpg", secX, subSecX, secY, subSecY));
        }

        /// <summary>
        /// For example, "out/mosaic.jpg" gives "out/mosaic/temp", which CreateDirectory makes along
        /// with any missing parent folders.
        /// </summary>
        internal static string GetTempExportFolder(string exportFileName) {
            string exportPath = Path.GetDirectoryName(exportFileName);
            string exportName = Path.GetFileNameWithoutExtension(exportFileName);

            string tempPath = Path.Combine(exportPath, exportName, "temp");

            if (!Directory.Exists(tempPath)) {
                Directory.CreateDirectory(tempPath);
            }

            return tempPath;
        }
    }
}
