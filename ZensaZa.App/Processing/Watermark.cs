using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZensaZa.App.Processing
{
    /// <summary>
    /// Watermark library to add watermarks to images
    /// </summary>
    public static class Watermark
    {
        /// <summary>
        /// Watermarks with no alignment given go to the bottom-right corner.
        /// </summary>
        private const WaterMarkAlignmentType DEFAULT_WATER_MARK_ALIGN = WaterMarkAlignmentType.BottomRight;
        /// <summary>
        /// Used when no opacity is given, which gives an alpha of 229.
        /// </summary>
        private const double DEFAULT_OPACITY = 0.9;
        /// <summary>
        /// Color is a struct and cannot be declared const, so this default is a static field.
        /// </summary>
        private static Color DEFAULT_COLOR = Color.Black;

        #region Public Methods

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="font">Watermark font</param>
        /// <param name="color">Watermark color</param>
        /// <param name="align">Alignment</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, Font font, Color color, WaterMarkAlignmentType align)
        {
            // Every other overload ends up here. The Font passed in is not disposed, so its owner
            // stays responsible for it.
            int nWidth = image.Width;
            int nHeight = image.Height;

            // Drawing goes onto this new bitmap of the same size, so the input image is never
            // modified. The caller owns both the input and the returned bitmap.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image, nWidth, nHeight);

            // Values above 1.0 are capped so the computed alpha stays within a byte.
            if (opacity > 1.0) opacity = 1.0;

            // Alpha is opacity times 255, truncated by the cast. The default 0.9 gives 229.5,
            // which is stored as 229, and 0.5 gives 127.
            byte nAlpha = (byte)(opacity * 255);

            // The Graphics is disposed before the bitmap is returned, once all drawing is done.
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(nAlpha, color)))
                {
                    // Placement uses the measured text size and a 4-pixel margin from each edge.
                    // For an 800x600 image and text measuring 200x20, BottomRight draws at (596,
                    // 576) and MiddleCenter at (300, 290).
                    SizeF textSize = graphics.MeasureString(text, font);

                    float x, y;

                    switch (align)
                    {
                        case WaterMarkAlignmentType.TopLeft:
                            y = 4; x = 4; 
                            break;
                        case WaterMarkAlignmentType.TopCenter:
                            y = 4; x = (nWidth - textSize.Width) / 2;
                            break;
                        case WaterMarkAlignmentType.TopRight:
                            y = 4; x = nWidth - textSize.Width - 4;
                            break;

                        case WaterMarkAlignmentType.MiddleLeft:
                            y = (nHeight - textSize.Height) / 2; x = 4; 
                            break;
                        case WaterMarkAlignmentType.MiddleCenter:
                            y = (nHeight - textSize.Height) / 2; 
                            x = (nWidth - textSize.Width) / 2; 
                            break;
                        case WaterMarkAlignmentType.MiddleRight:
                            y = (nHeight - textSize.Height) / 2; 
                            x = nWidth - textSize.Width - 4; 
                            break;

                        case WaterMarkAlignmentType.BottomLeft:
                            y = nHeight - textSize.Height - 4; 
                            x = 4; 
                            break;
                        case WaterMarkAlignmentType.BottomCenter:
                            y = nHeight - textSize.Height - 4; 
                            x = (nWidth - textSize.Width) / 2; 
                            break;
                        case WaterMarkAlignmentType.BottomRight:
                            y = nHeight - textSize.Height - 4; 
                            x = nWidth - textSize.Width - 4; 
                            break;
                        // Values outside the named alignments fall back to the top-left position.
                        default:
                            y = 4; x = 4; 
                            break;
                    }

                    // Text larger than the image gives a negative x or y, and the part outside the
                    // bitmap is clipped.
                    graphics.DrawString(text, font, textBrush, x, y);
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="font">Watermark font</param>
        /// <param name="color">Watermark color</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, Font font, Color color)
        {
            // Overloads that receive a Font pass it through and leave disposing it to their
            // caller.
            return AddWaterMark(image, text, opacity, font, color, DEFAULT_WATER_MARK_ALIGN);
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="font">Watermark font</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, Font font)
        {
            return AddWaterMark(image, text, opacity, font, DEFAULT_COLOR, DEFAULT_WATER_MARK_ALIGN);
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="color">Watermark color</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, Color color)
        {
            // The default font is created for this call and disposed after drawing returns. The
            // returned bitmap does not depend on it afterwards.
            using (Font font = GetDefaultFont())
            {
                return AddWaterMark(image, text, opacity, font, color, DEFAULT_WATER_MARK_ALIGN);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity)
        {
            // The default font is created and disposed per call, as in the other overloads without
            // a Font.
            using (Font font = GetDefaultFont())
            {
                return AddWaterMark(image, text, opacity, font, DEFAULT_COLOR, DEFAULT_WATER_MARK_ALIGN);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="color">Watermark color</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, Color color)
        {
            using (Font font = GetDefaultFont())
            {
                return AddWaterMark(image, text, DEFAULT_OPACITY, font, color, DEFAULT_WATER_MARK_ALIGN);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text)
        {
            using (Font font = GetDefaultFont())
            {
                return AddWaterMark(image, text, DEFAULT_OPACITY, font, DEFAULT_COLOR, DEFAULT_WATER_MARK_ALIGN);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="font">Watermark font</param>
        /// <param name="align">Alignment</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, Font font, WaterMarkAlignmentType align)
        {
            return AddWaterMark(image, text, opacity, font, DEFAULT_COLOR, align);
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="color">Watermark color</param>
        /// <param name="align">Alignment</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, Color color, WaterMarkAlignmentType align)
        {
            using (Font font = GetDefaultFont())
            {
                return AddWaterMark(image, text, opacity, font, color, align);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="align">Alignment</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, WaterMarkAlignmentType align)
        {
            using (Font font = GetDefaultFont())
            {
                return AddWaterMark(image, text, opacity, font, DEFAULT_COLOR, align);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="color">Watermark color</param>
        /// <param name="align">Alignment</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, Color color, WaterMarkAlignmentType align)
        {
            using (Font font = GetDefaultFont())
            {
                return AddWaterMark(image, text, DEFAULT_OPACITY, font, color, align);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="align">Alignment</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, WaterMarkAlignmentType align)
        {
            using (Font font = GetDefaultFont())
            {
                return AddWaterMark(image, text, DEFAULT_OPACITY, font, DEFAULT_COLOR, align);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="fontName">Font family name</param>
        /// <param name="fontSize">Font size (in pixels)</param>
        /// <param name="color">Watermark color</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, string fontName, float fontSize, Color color)
        {
            // The font built from the given name and size is disposed after drawing, the same way
            // as the default font.
            using (Font font = GetFont(fontName, fontSize))
            {
                return AddWaterMark(image, text, opacity, font, color, DEFAULT_WATER_MARK_ALIGN);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="fontName">Font family name</param>
        /// <param name="fontSize">Font size (in pixels)</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, string fontName, float fontSize)
        {
            using (Font font = GetFont(fontName, fontSize))
            {
                return AddWaterMark(image, text, opacity, font, DEFAULT_COLOR, DEFAULT_WATER_MARK_ALIGN);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="fontName">Font family name</param>
        /// <param name="fontSize">Font size (in pixels)</param>
        /// <param name="align">Alignment</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, string fontName, float fontSize, WaterMarkAlignmentType align)
        {
            using (Font font = GetFont(fontName, fontSize))
            {
                return AddWaterMark(image, text, opacity, font, DEFAULT_COLOR, align);
            }
        }

        /// <summary>
        /// Returns a bitmap of the applied watermark.
        /// </summary>
        /// <param name="text">Watermark text</param>
        /// <param name="opacity">Double from 0.0 to 1.0</param>
        /// <param name="fontName">Font family name</param>
        /// <param name="fontSize">Font size (in pixels)</param>
        /// <param name="color">Watermark color</param>
        /// <param name="align">Alignment</param>
        /// <returns>Bitmap watermark applied image.</returns>
        public static System.Drawing.Image AddWaterMark(System.Drawing.Image image, string text, double opacity, string fontName, float fontSize, Color color, WaterMarkAlignmentType align)
        {
            using (Font font = GetFont(fontName, fontSize))
            {
                return AddWaterMark(image, text, opacity, font, color, align);
            }
        }

        #endregion

        #region Private Methods

        private static Font GetFont(string fontName, float fontSize)
        {
            // Returns a new Font on every call, and the caller must dispose it. Every caller here
            // does so with a using block.
            return new Font(fontName, fontSize);
        }

        private static Font GetDefaultFont()
        {
            // The default is Arial at size 12. Each call allocates a fresh instance, so overloads
            // never share one font object.
            return new Font("Arial", 12f);
        }

        #endregion
    }
}
