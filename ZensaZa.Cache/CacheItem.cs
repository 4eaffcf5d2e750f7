/*
 * Holds one cached image's file name, RGB pixel grid, orientation, size and aspect ratio, plus a
 * bucketed ratio category. Setting AspectRatio recomputes that category through
 * GetAspectRatioType, which is the only place the category field is written, so the two stay in
 * step.
 */
using System.Drawing;
using System;

namespace ZensaZa.Cache
{
    [Serializable]
    public class CacheItem
    {
        public string FileName { get; set; }
        public RGB[,] RgbValues { get; set; }
        public ImageOrientationType Orientation { get; set; }

        /// <summary>
        /// A public field rather than a property, so the Width and Height setters change this
        /// struct in place instead of a returned copy.
        /// </summary>
        public Size Size;

        private float aspectRatio;
        public float AspectRatio
        {
            get
            {
                return this.aspectRatio;
            }
            set
            {
                this.aspectRatio = value;
                this.aspectRatioType = GetAspectRatioType(this.aspectRatio);
            }
        }

        private AspectRatioType aspectRatioType;
        public AspectRatioType AspectRatioType
        {
            get
            {
                return this.aspectRatioType;
            }
        }

        public int Width
        {
            get
            {
                return this.Size.Width;
            }
            set
            {
                this.Size.Width = value;
            }
        }
        public int Height
        {
            get
            {
                return this.Size.Height;
            }
            set
            {
                this.Size.Height = value;
            }
        }
        /// <summary>
        /// Values below 0.5, at or above 1.65, or NaN fall through to Aspect_Unknown; for example
        /// 0.75 lands in Aspect_4_3 and 1.5 in Aspect2_3.
        /// </summary>
        public static AspectRatioType GetAspectRatioType(float aspectRatio)
        {
            if (aspectRatio >= 0.5)
            {
                if (aspectRatio < 0.7083333) return AspectRatioType.Aspect_3_2;
                if (aspectRatio < 0.875) return AspectRatioType.Aspect_4_3;
                if (aspectRatio < 1.1666667) return AspectRatioType.Aspect_1_1;
                if (aspectRatio < 1.4166667) return AspectRatioType.Aspect_3_4;
                if (aspectRatio < 1.65) return AspectRatioType.Aspect2_3;
            }
            return AspectRatioType.Aspect_Unknown;
        }
    }
}
