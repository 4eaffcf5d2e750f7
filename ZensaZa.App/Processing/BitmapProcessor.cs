/*
 * Turns bitmaps into grids of RGB values and scores how alike two grids are. AnalyzeImage shrinks
 * a bitmap to a square of 16-pixel cells and passes each cell to AnalyzeThumbnail, which splits it
 * into ImageInfo.SECTIONS regions per side and fills one RGB per region from Analyze. Compare then
 * sums per-channel differences between two equally sized square grids, trying the straight layout
 * and rotated or mirrored layouts allowed by a flag mask and orientation and aspect checks, and
 * keeps the lowest score with its transform. RotateFlipImage applies such a transform to an image
 * in place.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZensaZa.Cache;

namespace ZensaZa.App.Processing
{
    internal static partial class BitmapProcessor
    {
        #region Image resizing
        /// <summary>
        /// Scales to exactly the requested size without keeping the aspect ratio; the caller owns
        /// and must dispose the returned bitmap.
        /// </summary>
        internal static Bitmap ResizeImage(Image sourceImage, Size size)
        {
            Bitmap destBmp = new Bitmap(size.Width, size.Height);

            using (Graphics g = Graphics.FromImage(destBmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(sourceImage, 0, 0, size.Width, size.Height);
            }

            return destBmp;
        }

        /// <summary>
        /// The cropped intermediate is disposed once the resize has drawn from it; only the resized
        /// bitmap is returned.
        /// </summary>
        internal static Bitmap ResizeImage(Image sourceImage, Size size, System.Drawing.Rectangle section)
        {
            using (Bitmap croppedImg = CropImage(sourceImage, section))
                return ResizeImage(croppedImg, size);
        }

        /// <summary>
        /// The cast throws InvalidCastException for an Image that is not a Bitmap, and the section
        /// must lie inside the image; the copy keeps the source pixel format.
        /// </summary>
        internal static Bitmap CropImage(Image sourceImage, Rectangle section)
        {
            return ((Bitmap)sourceImage).Clone(section, sourceImage.PixelFormat);
        }
        #endregion

        #region Size math
        /// <summary>
        /// Always divides the shorter side by the longer, so the result is at most 1: 800x600 and
        /// 600x800 both give 0.75, and a square gives 1.
        /// </summary>
        internal static float GetAdjustedAspectRatio(Size size)
        {
            if (GetOrientation(size) == ImageOrientationType.Landscape)
            {
                return ((float)size.Height / (float)size.Width);
            }
            else
            {
                return ((float)size.Width / (float)size.Height);
            }
        }

        /// <summary>
        /// Only a strictly wider size is Landscape, so a square counts as Portrait.
        /// </summary>
        public static ImageOrientationType GetOrientation(Size size)
        {
            if (size.Width > size.Height)
            {
                return ImageOrientationType.Landscape;
            }
            else
            {
                return ImageOrientationType.Portrait;
            }
        }

        /// <summary>
        /// Unlike GetAdjustedAspectRatio, this is always height over width: 800x600 gives 0.75,
        /// 600x800 gives about 1.333.
        /// </summary>
        internal static float GetAspectRatio(Size size)
        {
            return ((float)size.Height / (float)size.Width);
        }
        #endregion

        #region Image analysis logic
        /// <summary>
        /// The source is stretched to a square of sections*16 pixels whatever its shape, e.g.
        /// sections 4 gives 64x64 and 16 cells with progress reported as 0..15 of 16.
        /// analyzeProgress is called without a null check, so it must be supplied.
        /// </summary>
        internal static RGB[,][,] AnalyzeImage(Bitmap srcBmp, int sections, RGB colorBase, AnalyzeProgress analyzeProgress, ThreadAbort threadAbort)
        {
            var totalCount = sections * sections;

            Bitmap resizedImg = ResizeImage(srcBmp, new Size(sections * 16, sections * 16));
            RGB[,][,] rgbReturn = new RGB[sections, sections][,];

            for (int vertIndex = 0; vertIndex < sections; vertIndex++)
            {
                for (int horzIndex = 0; horzIndex < sections; horzIndex++)
                {
                    analyzeProgress(horzIndex + (vertIndex * sections), totalCount);
                    // The x offset comes from vertIndex and the y offset from horzIndex, so the
                    // first index of the result is the cell's column and the second its row,
                    // matching the [x, y] order AnalyzeThumbnail uses.
                    using (Bitmap cellImg = BitmapProcessor.CropImage(resizedImg, new Rectangle(vertIndex * 16, horzIndex * 16, 16, 16)))
                        rgbReturn[vertIndex, horzIndex] = AnalyzeThumbnail(cellImg, ImageInfo.SECTIONS, colorBase);

                    // Abort is checked after each cell; the resized bitmap is disposed before
                    // AbortRequestException leaves the method.
                    if (threadAbort != null && threadAbort.AbortPending)
                    {
                        resizedImg.Dispose();
                        throw new AbortRequestException();
                    }
                }
            }

            resizedImg.Dispose();
            return rgbReturn;
        }

        /// <summary>
        /// Regions use float sizes, e.g. a 16-pixel side with 3 sections gives 5.333, starting at
        /// 0, 5.333 and 10.667. Zero sections or more sections than pixels per side throws
        /// ArgumentException.
        /// </summary>
        internal static RGB[,] AnalyzeThumbnail(Bitmap bmp, int sections, RGB colorBase)
        {
            float bmpWidth = bmp.Width;
            float bmpHeight = bmp.Height;

            if ((sections > bmpWidth) || (sections > bmpHeight) || (sections == 0))
            {
                throw new ArgumentException("Tiles must be larger than width or height");
            }

            float sectionWidth = bmpWidth / sections;
            float sectionHeight = bmpHeight / sections;

            RGB[,] rgbReturn = new RGB[sections, sections];

            float xPos = 0, yPos = 0;
            int i = 0, j = 0;
            // From here sections holds the last index, so the outer loop visits every row while
            // the inner loop stops one column short.
            sections--;
            while (j <= sections)
            {
                xPos = 0;
                i = 0;

                while (i < sections)
                {

                    rgbReturn[i, j] = Analyze(bmp, new System.Drawing.RectangleF(xPos, yPos, sectionWidth, sectionHeight), colorBase);
                    xPos += sectionWidth;
                    i++;
                }

                // The last column takes whatever width remains after the others, so float rounding
                // cannot leave pixels at the right edge uncovered.
                rgbReturn[i, j] = Analyze(bmp, new System.Drawing.RectangleF(xPos, yPos, bmpWidth - (xPos), sectionHeight), colorBase);

                yPos += sectionHeight;
                j++;

                // Once the next row is the last one, its height becomes the remaining height so
                // the bottom edge is fully covered; with one section this never triggers and the
                // full height is used.
                if (j == sections)
                {
                    sectionHeight = bmpHeight - yPos;
                }
            }

            return rgbReturn;
        }
        #endregion

        #region Image rgb comparison logic

        /// <summary>
        /// Sum of absolute channel differences, e.g. (10,20,30) against (13,15,30) gives 3+5+0 = 8.
        /// </summary>
        private static int Compare(RGB rightRgb, RGB leftRgb)
        {
            int redc = Math.Abs(rightRgb.Red - leftRgb.Red);
            int greenc = Math.Abs(rightRgb.Green - leftRgb.Green);
            int bluec = Math.Abs(rightRgb.Blue - leftRgb.Blue);

            return redc + greenc + bluec;
        }

        /// <summary>
        /// GetUpperBound returns last indices, so width and height are counts minus one; both grids
        /// must be square and the same size or ArgumentOutOfRangeException is thrown.
        /// </summary>
        internal static CompareResult Compare(RGB[,] rightRgb, RGB[,] leftRgb, RotateFlipMethodType rotateFlipMethodType, bool matchOrientation, bool matchAspectRatio, AspectRatioType rightAspect, AspectRatioType leftAspect)
        {
            int width = rightRgb.GetUpperBound(0);
            int height = rightRgb.GetUpperBound(1);

            if (width != height)
            {
                throw new ArgumentOutOfRangeException("Cannot compare arrays with mismatching bounds.", (Exception)null);
            }

            if (width != leftRgb.GetUpperBound(0) || height != leftRgb.GetUpperBound(1))
            {
                throw new ArgumentOutOfRangeException("All array bonds must be the same.", (Exception)null);
            }

            // With matchOrientation off both branches run and every enabled transform is tried,
            // and matchAspectRatio is then ignored. With it on, straight needs matching
            // orientation (and aspect ratio when matchAspectRatio is set) while the rotations need
            // differing orientation (and differing aspect ratio when set); if neither holds, Score
            // stays Int32.MaxValue.
            bool doStraight = (!matchOrientation || Helper.IsMatchingOrientation(leftAspect, rightAspect))
                && (!matchOrientation || !matchAspectRatio || Helper.IsMatchingAspectRatio(leftAspect, rightAspect));
            bool doCross = (!matchOrientation || !Helper.IsMatchingOrientation(leftAspect, rightAspect))
                && (!matchOrientation || !matchAspectRatio || !Helper.IsMatchingAspectRatio(leftAspect, rightAspect));

            CompareResult returnCompare = new CompareResult();
            // Starting at the largest int lets any first result win; only strictly lower scores
            // replace it, so ties keep the earlier transform in the order None, Mirror, Left,
            // LeftMirror, Right, RightMirror.
            returnCompare.Score = Int32.MaxValue;

            int t;
            if (doStraight)
            {
                returnCompare.SetResult(CompareNormal(rightRgb, leftRgb, width, height), RotateFlipMethodType.None);

                if ((rotateFlipMethodType & RotateFlipMethodType.Mirror) == RotateFlipMethodType.Mirror)
                {
                    // The current best is passed as a cutoff; a comparer that stops early returns
                    // a value at or above it, which the following test then rejects.
                    t = CompareMirror(rightRgb, leftRgb, width, height, returnCompare.Score);
                    if (t < returnCompare.Score)
                    {
                        returnCompare.SetResult(t, RotateFlipMethodType.Mirror);
                    }
                }
            }

            if (doCross)
            {
                if ((rotateFlipMethodType & RotateFlipMethodType.Left) == RotateFlipMethodType.Left)
                {
                    t = CompareLeft(rightRgb, leftRgb, width, height, returnCompare.Score);
                    if (t < returnCompare.Score)
                    {
                        returnCompare.SetResult(t, RotateFlipMethodType.Left);
                    }
                }

                if ((rotateFlipMethodType & RotateFlipMethodType.LeftMirror) == RotateFlipMethodType.LeftMirror)
                {
                    t = CompareLeftMirror(rightRgb, leftRgb, width, height, returnCompare.Score);
                    if (t < returnCompare.Score)
                    {
                        returnCompare.SetResult(t, RotateFlipMethodType.LeftMirror);
                    }
                }

                if ((rotateFlipMethodType & RotateFlipMethodType.Right) == RotateFlipMethodType.Right)
                {
                    t = CompareRight(rightRgb, leftRgb, width, height, returnCompare.Score);
                    if (t < returnCompare.Score)
                    {
                        returnCompare.SetResult(t, RotateFlipMethodType.Right);
                    }
                }
                if ((rotateFlipMethodType & RotateFlipMethodType.RightMirror) == RotateFlipMethodType.RightMirror)
                {
                    t = CompareRightMirror(rightRgb, leftRgb, width, height, returnCompare.Score);
                    if (t < returnCompare.Score)
                    {
                        returnCompare.SetResult(t, RotateFlipMethodType.RightMirror);
                    }
                }
            }

            return returnCompare;
        }

        /// <summary>
        /// Has no cutoff, so it always sums every cell; loops include the upper bounds.
        /// </summary>
        internal static int CompareNormal(RGB[,] rightRgb, RGB[,] leftRgb, int width, int height)
        {
            int result = 0;
            for (int i = 0; i <= width; i++)
            {
                for (int j = 0; j <= height; j++)
                {
                    result += Compare(rightRgb[i, j], leftRgb[i, j]);
                }
            }
            return result;
        }

        internal static int CompareMirror(RGB[,] rightRgb, RGB[,] leftRgb, int width, int height, int compareStop)
        {
            int result = 0;
            for (int i = 0; i <= width; i++)
            {
                for (int j = 0; j <= height; j++)
                {
                    // The check comes before adding, so an early result can exceed compareStop by
                    // up to one cell's difference.
                    if (result < compareStop)
                    {
                        result += Compare(rightRgb[i, j], leftRgb[width - i, j]);
                    }
                    else
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Pairs right[i, j] with left[width - j, i]; with width 1, right[0,0] meets left[1,0] and
        /// right[0,1] meets left[0,0]. Mixing width and height is valid only because the grids are
        /// square.
        /// </summary>
        internal static int CompareLeft(RGB[,] rightRgb, RGB[,] leftRgb, int width, int height, int compareStop)
        {
            int result = 0;
            for (int i = 0; i <= width; i++)
            {
                for (int j = 0; j <= height; j++)
                {
                    if (result < compareStop)
                    {
                        result += Compare(rightRgb[i, j], leftRgb[width - j, i]);
                    }
                    else
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Pairs right[i, j] with left[j, i], swapping the axes.
        /// </summary>
        internal static int CompareLeftMirror(RGB[,] rightRgb, RGB[,] leftRgb, int width, int height, int compareStop)
        {
            int result = 0;
            for (int i = 0; i <= width; i++)
            {
                for (int j = 0; j <= height; j++)
                {
                    if (result < compareStop)
                    {
                        result += Compare(rightRgb[i, j], leftRgb[j, i]);
                    }
                    else
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Pairs right[i, j] with left[j, height - i].
        /// </summary>
        internal static int CompareRight(RGB[,] rightRgb, RGB[,] leftRgb, int width, int height, int compareStop)
        {
            int result = 0;
            for (int i = 0; i <= width; i++)
            {
                for (int j = 0; j <= height; j++)
                {
                    if (result < compareStop)
                    {
                        result += Compare(rightRgb[i, j], leftRgb[j, height - i]);
                    }
                    else
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Pairs right[i, j] with left[width - j, height - i], swapping the axes and reversing
        /// both.
        /// </summary>
        internal static int CompareRightMirror(RGB[,] rightRgb, RGB[,] leftRgb, int width, int height, int compareStop)
        {
            int result = 0;
            for (int i = 0; i <= width; i++)
            {
                for (int j = 0; j <= height; j++)
                {
                    if (result < compareStop)
                    {
                        result += Compare(rightRgb[i, j], leftRgb[width - j, height - i]);
                    }
                    else
                    {
                        return result;
                    }
                }
            }
            return result;
        }
        #endregion

        #region Image flip rotate logic
        /// <summary>
        /// Changes the image in place; None or any value not listed leaves it untouched.
        /// </summary>
        internal static void RotateFlipImage(Image img, RotateFlipMethodType rotateFlipMethodType)
        {
            switch (rotateFlipMethodType)
            {
                case (RotateFlipMethodType.Mirror): img.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX); break;
                case (RotateFlipMethodType.Left): img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone); break;
                case (RotateFlipMethodType.LeftMirror): img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX); break;
                case (RotateFlipMethodType.Right): img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone); break;
                case (RotateFlipMethodType.RightMirror): img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipX); break;
            }
        }
        #endregion
    }
}
