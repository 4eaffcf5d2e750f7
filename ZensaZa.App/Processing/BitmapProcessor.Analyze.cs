/*
 * Averages the pixels under a rectangle of a bitmap and adds a base colour to the mean. The
 * fractional region is widened to whole pixels and clamped to the bitmap. The pixels are then
 * locked as 32-bit ARGB, each row is copied out and summed, and the lock is released before
 * dividing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ZensaZa.Cache;

namespace ZensaZa.App.Processing
{
    internal static partial class BitmapProcessor
    {
        /// <summary>
        /// The mean colour of the pixels the region touches, with the match base colour added to
        /// each channel (capped at 255), so a base of black gives the plain mean.
        /// </summary>
        internal static RGB Analyze(Bitmap bmp, RectangleF region, RGB colorBase)
        {
            // Floor and ceiling take in every pixel the region touches, and left + 1 keeps at
            // least one column. For example, X = Right = 2.3 gives columns 2 to 3.
            int left = Math.Max(0, (int)Math.Floor(region.X));
            int top = Math.Max(0, (int)Math.Floor(region.Y));
            int right = Math.Min(bmp.Width, Math.Max(left + 1, (int)Math.Ceiling(region.Right)));
            int bottom = Math.Min(bmp.Height, Math.Max(top + 1, (int)Math.Ceiling(region.Bottom)));
            var rect = new Rectangle(left, top, right - left, bottom - top);

            long red = 0, green = 0, blue = 0;
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                // In this format each pixel is stored as blue, green, red, alpha bytes, so alpha
                // is never summed.
                var row = new byte[rect.Width * 4];
                for (int y = 0; y < rect.Height; y++)
                {
                    // Rows start Stride bytes apart, which can include padding, so each row is
                    // copied on its own.
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, row.Length);
                    for (int x = 0; x < row.Length; x += 4)
                    {
                        blue += row[x];
                        green += row[x + 1];
                        red += row[x + 2];
                    }
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }

            // Integer division truncates the mean before the base is added. For example, 1000 over
            // 3 pixels gives 333.
            long count = (long)rect.Width * rect.Height;
            return new RGB(
                (byte)Math.Min(255, red / count + colorBase.Red),
                (byte)Math.Min(255, green / count + colorBase.Green),
                (byte)Math.Min(255, blue / count + colorBase.Blue));
        }
    }
}
