using System.Linq;
using ZensaZa.App.Properties;
using ZensaZa.App.PhotoFinishProcessingService;

namespace ZensaZa.App.Controls
{
    /// <summary>
    /// Represents an export configuration where the dimensions can be specified independent of the export dpi
    /// provides some convenience for managing configured pricing
    /// </summary>
    class PhotoFinishExportConfiguration
    {
        // size of the export in inches
        public int ExportWidth { get; set; }
        public int ExportHeight { get; set; }

        // size ration of the final photo relative to tile size
        // eg. 100 indicates the slices are 1% of the photo dimension
        public int ImagesPerPhoto { get; set; }

        // the number of slices that you're creating from this image
        // we'll create a x b photos from the resulting final photo
        // where both a and b are equal to photosPerExport
        // this value is used for pricing and the manufacturing configuration service
        // used to describe a tile configuration.
        public int PhotosPerExport { get; set; }

        // the photoInfo represents a predefined photo size and price
        // width and height reflect the final mosaic photo dimensions
        // price is the calculated price to create a single photo at this size
        public PhotoInfo PhotoInfo { get; set; }

        // calculated price information
        public decimal ExportPrice { get; private set; }

        public PhotoFinishExportConfiguration(int exportWidth, int exportHeight, int imagesPerPhoto, int photosPerExport, PhotoInfo photoInfo)
        {
            this.ExportWidth = exportWidth;
            this.ExportHeight = exportHeight;

            this.ImagesPerPhoto = imagesPerPhoto;
            this.PhotosPerExport = photosPerExport;
            this.PhotoInfo = photoInfo;

            this.ExportPrice = photoInfo.Price * photosPerExport * photosPerExport;
        }

        public string Description
        {
            get
            {
                return this.ToString();
            }
        }

        public override string ToString()
        {
            return string.Format(Resources.msg_ExportToString,
                ((decimal)ExportWidth).ToDistance(), ((decimal)ExportHeight).ToDistance(),
                PhotoInfo.Height, PhotoInfo.Width,
                this.ExportPrice);
        }

        public override int GetHashCode()
        {
            return ExportWidth.GetHashCode() ^ ExportHeight.GetHashCode() ^  
                PhotoInfo.Width.GetHashCode() ^ PhotoInfo.Height.GetHashCode() ^ PhotoInfo.Price.GetHashCode();
        }
    }

    public static class DecimalExtender
    {
        static public string ToFraction(this decimal value)
        {
            int whole = (int)value;
            decimal f = value - whole;
            string fr = "";

            // 0-1/16, 1/16-3/16, 3/16-5/16, 5/16-7/16, 7/16-9/16, 9/16-11/16, 11/16-13/16, 13/16-15/16, 15/16+
            fr = (f < 0.0625M) ? ""
                : (f < 0.1875M) ? " 1/8"
                : (f < 0.3125M) ? " 1/4"
                : (f < 0.4375M) ? " 3/8"
                : (f < 0.5625M) ? " 1/2"
                : (f < 0.6875M) ? " 5/8"
                : (f < 0.8125M) ? " 3/4"
                : (f < 0.9375M) ? " 7/8"
                : "";
            // 15/16 and over rounds up to the next whole number.
            if (f >= 0.9375M) whole++;
            
            return (whole > 0) ? whole.ToString() + fr : fr;
        }

        static public string ToDistance(this decimal value)
        {
            if (value <= 36M) return value.ToFraction() + "\"";
            int feet = (int)(value / 12M);
            decimal inches = value % 12M;
            return string.Format("{0}' {1}\"", feet, inches);
        }
    }
}
