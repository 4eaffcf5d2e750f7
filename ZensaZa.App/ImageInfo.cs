/*
 * Builds and holds per-image data for the cache. GetItemInfo opens a file, records its size, takes
 * the embedded thumbnail or makes a 240x160 one, and samples colours from it into a CacheItem.
 * FromCacheItem turns such an item into an ImageInfo with no rotation. GetCachedImage keeps one
 * scaled image per instance and reuses or rescales it across calls. Usage, the cached image and
 * the rotate/flip setting are NonSerialized, so they are kept only in memory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ZensaZa.App.Processing;
using ZensaZa.App.Properties;
using ZensaZa.Cache;
using ZensaZa.Controls;

namespace ZensaZa.App
{
	public class ImageInfo : CacheItem
	{
		/// <summary>
		/// Section count passed to AnalyzeThumbnail when sampling the thumbnail's colours.
		/// </summary>
		internal const int SECTIONS = 4;

		private const int THUMB_NAIL_WIDTH = 240;
		private const int THUMB_NAIL_HEIGHT = 160;

		// in-memory initialization
		[NonSerialized]
		private int usage;
		[NonSerialized]
		private Image cachedImage;
		[NonSerialized]
		private Size cachedImageSize;

		[NonSerialized]
		private RotateFlipMethodType rotateFlipMethodType;

		internal static CacheItem GetItemInfo(string fileName)
		{
			CacheItem item = new CacheItem();
			item.FileName = fileName;

			Image thumbImage = null;

			using (Stream s = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				// Embedded colour management is used and image data validation is skipped while
				// reading dimensions and tags.
				Image ori = Image.FromStream(s, true, false);

				item.Size = ori.Size;

				// figure out scale 
				for (int i = 0; i < ori.PropertyItems.Length; ++i)
					switch ((TagNameType)ori.PropertyItems[i].Id)
					{
						case TagNameType.ThumbnailData:
							// The image reads its stream while it lives, so the stream is left open.
							thumbImage = Image.FromStream(new MemoryStream(ori.PropertyItems[i].Value));
							break;
						case TagNameType.ImageWidth: item.Size.Width = ori.Width; break;
						case TagNameType.ImageHeight: item.Size.Height = ori.Height; break;
					}
				ori.Dispose();
			}

			// load the Image
			if (thumbImage == null)
			{
				using (Image fullImage = Image.FromFile(item.FileName))
					thumbImage = fullImage.GetThumbnailImage(ImageInfo.THUMB_NAIL_WIDTH, ImageInfo.THUMB_NAIL_HEIGHT, null, IntPtr.Zero);
			}

			item.Orientation = BitmapProcessor.GetOrientation(item.Size);
			item.AspectRatio = BitmapProcessor.GetAspectRatio(item.Size);

			RGB BackColor = new RGB(0, 0, 0);
			// Black is passed as the background colour, and the thumbnail must be a Bitmap for the
			// cast to succeed.
			item.RgbValues = BitmapProcessor.AnalyzeThumbnail((Bitmap)thumbImage, SECTIONS, BackColor);
			thumbImage.Dispose();

			return item;
		}

		internal ImageInfo(string fileName, int width, int height, ImageOrientationType orientation, float aspectRatio, RotateFlipMethodType rotateFlipMethodType)
		{
			this.FileName = fileName;
			this.Size = new Size(width, height);
			this.Orientation = orientation;
			this.AspectRatio = aspectRatio;
			this.rotateFlipMethodType = rotateFlipMethodType;
		}

		private ImageInfo(string fileName, int width, int height, ImageOrientationType orientation, float aspectRatio, RotateFlipMethodType rotateFlipMethodType, RGB[,] RgbValues) :
			this(fileName, width, height, orientation, aspectRatio, rotateFlipMethodType)
		{
			base.RgbValues = RgbValues;
		}

		internal Image GetCachedImage(int width, int height)
		{
			return GetCachedImage(new Size(width, height));
		}

		private Image GetCachedImage(Size imageSize)
		{
			// On an exact size match the shared cached instance itself is returned, so disposing
			// it would affect later calls.
			if (this.cachedImageSize == imageSize)
				return this.cachedImage;

			// Example: cached width 240 and requested 300 gives 384 > 300, so the cached image is
			// rescaled without replacing the cache. Before the first load the size is 0x0, so any
			// positive width fails this test.
			if (this.cachedImageSize.Width * 1.6 > imageSize.Width)
				return BitmapProcessor.ResizeImage(this.cachedImage, imageSize);

			// since we are using a thumb nail this images will appear blurry or of poor quality
			// this is why we use the thumb nail only if the images are small enough
			if (imageSize.Width <= THUMB_NAIL_WIDTH || imageSize.Height <= THUMB_NAIL_HEIGHT)
			{
				using (Image fullImage = Image.FromFile(this.FileName))
					this.cachedImage = fullImage.GetThumbnailImage(ImageInfo.THUMB_NAIL_WIDTH, ImageInfo.THUMB_NAIL_HEIGHT, null, IntPtr.Zero);
				this.cachedImageSize = new Size(ImageInfo.THUMB_NAIL_WIDTH, ImageInfo.THUMB_NAIL_HEIGHT);

				return BitmapProcessor.ResizeImage(this.cachedImage, imageSize);
			}

			// Larger requests decode the full file and cache the result at exactly the requested
			// size, so repeated requests hit the first check.
			using (Image fullImage = Image.FromFile(this.FileName))
				this.cachedImage = BitmapProcessor.ResizeImage(fullImage, imageSize);
			this.cachedImageSize = imageSize;

			return this.cachedImage;
		}

		internal ImageInfo ResetUsage()
		{
			this.usage = 0;// we use zero here instead of Remix.DefaultQuantityPerImage 
			return this;
		}

		internal int Usage
		{
			get { return usage; }
			set { usage = value; }
		}

		internal RotateFlipMethodType RotateFlipMethodType
		{
			get { return rotateFlipMethodType; }
			set { rotateFlipMethodType = value; }
		}

		#region static methods
		/// <summary>
		/// Rotation starts as None, and the sampled colour grid is carried over.
		/// </summary>
		public static ImageInfo FromCacheItem(CacheItem cacheItem)
		{
			return new ImageInfo(cacheItem.FileName, cacheItem.Width, cacheItem.Height, cacheItem.Orientation, cacheItem.AspectRatio, RotateFlipMethodType.None, cacheItem.RgbValues);
		}
		#endregion
		#region methods
		public ImageInfo SetRotateFlipMethod(RotateFlipMethodType rotateFlipMethodType)
		{
			this.RotateFlipMethodType = rotateFlipMethodType;
			return this;
		}

		public ImageInfo Clone()
		{
			// The copy is shallow, so it shares the cached image and the colour array with the
			// original.
			return (ImageInfo)this.MemberwiseClone();
		}
		#endregion 
	}
}
