using System;
using System.Drawing;

namespace ZensaZa.Flickr
{
    /// <summary>
    /// One photo of a flickr.photos.search answer.
    /// </summary>
    internal class FlickrPhoto
    {
        internal string Id { get; set; }
        internal string Title { get; set; }
        internal string OwnerName { get; set; }
        internal DateTime DateUpload { get; set; }
        internal string ThumbnailUrl { get; set; }
        /// <summary>The URL of the size chosen at search time.</summary>
        internal string ImageUrl { get; set; }
        internal Bitmap Thumbnail { get; set; }
    }

    /// <summary>
    /// A search the add-in refuses, or an error answer ("stat": "fail") of the Flickr API.
    /// </summary>
    internal class FlickrException : Exception
    {
        internal FlickrException(int code, string message)
            : base(message)
        {
            Code = code;
        }

        internal int Code { get; private set; }
    }
}
