using System;
using System.Collections.Generic;
using ZensaZa.Cache;

namespace ZensaZa.App
{
    /// <summary>
    /// Thrown when a ThreadAbort request is seen; the library scan hands on the cache it had
    /// built so far and the folder it was working on.
    /// </summary>
    internal class AbortRequestException : Exception
    {
        public AbortRequestException()
        {
        }

        public AbortRequestException(Dictionary<string, CacheItem> imageCache, string libraryFolder)
        {
            this.ImageCache = imageCache;
            this.LibraryFolder = libraryFolder;
        }

        public Dictionary<string, CacheItem> ImageCache { get; private set; }

        public string LibraryFolder { get; private set; }
    }
}
