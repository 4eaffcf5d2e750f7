// Stands in for the Flickr API (api.flickr.com REST methods and the photo servers) that the
// Flickr import add-in (ZensaZa.Flickr) searches and downloads from. It serves the JPEGs of a folder:
// each sub-folder is a user (the folder itself too, for the photos at its top), a photo's tags
// are the words of its file name, its title the file name, its upload date the file's date.
// Thumbnails and the other sizes are scaled from the file here.
// Usage: --photos <folder> [--flickr-port 8734]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;

namespace ZensaZa.Stubs
{
    internal static class FlickrApi
    {
        #region Member Variables
        // The extras name, the letter of the photo URL and the longest side of each size
        // (0: the original).
        private static readonly string[,] sizes =
        {
            { "url_t", "t", "100" }, { "url_s", "m", "240" }, { "url_n", "n", "320" },
            { "url_m", "", "500" }, { "url_z", "z", "640" }, { "url_c", "c", "800" },
            { "url_l", "b", "1024" }, { "url_o", "o", "0" }
        };
        private static HttpListener listener;
        private static string photosFolder;
        private static string prefix;
        #endregion

        private class Photo
        {
            public string Id, Owner, OwnerName, Title, Path;
            public string[] Tags;
            public DateTime Uploaded;
        }

        internal static void Start(string[] args)
        {
            photosFolder = Program.Arg(args, "--photos", null);
            if (photosFolder == null) return;
            prefix = "http://127.0.0.1:" + Program.Arg(args, "--flickr-port", "8734") + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start(listener);
        }

        internal static void Stop()
        {
            listener.Close();
        }

        private static void Listen(object state)
        {
            var server = (HttpListener)state;
            while (server.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = server.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(Answer, context);
            }
        }

        private static void Answer(object state)
        {
            var context = (HttpListenerContext)state;
            var path = context.Request.Url.AbsolutePath;
            try
            {
                if (path == "/services/rest/")
                {
                    var query = context.Request.QueryString;
                    var json = new JavaScriptSerializer().Serialize(CallMethod(query));
                    // Without nojsoncallback=1 Flickr wraps the answer in a JavaScript call.
                    if (query["nojsoncallback"] != "1") json = "jsonFlickrApi(" + json + ")";
                    Send(context, "application/json", Encoding.UTF8.GetBytes(json));
                }
                else if (path.StartsWith("/photos/"))
                {
                    SendPhoto(context, Path.GetFileNameWithoutExtension(path));
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
            }
            finally
            {
                context.Response.Close();
            }
        }

        private static void Send(HttpListenerContext context, string contentType, byte[] data)
        {
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }

        #region REST Methods
        private static object CallMethod(System.Collections.Specialized.NameValueCollection query)
        {
            // Any non-empty key is accepted here, whereas Flickr answers error 100 for a key it
            // has not issued.
            if (string.IsNullOrEmpty(query["api_key"])) return Fail(100, "Invalid API Key (Key has invalid format)");

            switch (query["method"])
            {
                case "flickr.people.findByUsername":
                    var user = LoadPhotos().FirstOrDefault(p => string.Equals(p.OwnerName, query["username"], StringComparison.OrdinalIgnoreCase));
                    if (user == null) return Fail(1, "User not found");
                    return new Dictionary<string, object>
                    {
                        { "user", new Dictionary<string, object> { { "id", user.Owner }, { "nsid", user.Owner }, { "username", new Dictionary<string, object> { { "_content", user.OwnerName } } } } },
                        { "stat", "ok" }
                    };
                case "flickr.photos.search":
                    return Search(query);
                default:
                    return Fail(112, "Method \"" + query["method"] + "\" not found");
            }
        }

        private static object Search(System.Collections.Specialized.NameValueCollection query)
        {
            var tags = (query["tags"] ?? "").ToLowerInvariant().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).ToArray();
            var userId = query["user_id"];
            // Only tags and user_id count as search criteria in this stub, so a search with just
            // text gets error 3, whereas Flickr runs a text-only search. Other filter parameters
            // are ignored.
            if (tags.Length == 0 && string.IsNullOrEmpty(userId))
                return Fail(3, "Parameterless searches have been disabled. Please use flickr.photos.getRecent instead.");

            IEnumerable<Photo> photos = LoadPhotos();
            if (tags.Length > 0)
            {
                if (query["tag_mode"] == "all")
                    photos = photos.Where(p => tags.All(t => p.Tags.Contains(t)));
                else
                    photos = photos.Where(p => tags.Any(t => p.Tags.Contains(t)));
            }
            if (!string.IsNullOrEmpty(userId)) photos = photos.Where(p => p.Owner == userId);
            if (!string.IsNullOrEmpty(query["min_upload_date"]))
            {
                var min = FromUnixTime(query["min_upload_date"]);
                photos = photos.Where(p => p.Uploaded >= min);
            }
            if (!string.IsNullOrEmpty(query["max_upload_date"]))
            {
                var max = FromUnixTime(query["max_upload_date"]);
                photos = photos.Where(p => p.Uploaded <= max);
            }
            // The sort parameter is ignored and results always come newest upload first, which is
            // only Flickr's default order (date-posted-desc).
            var found = photos.OrderByDescending(p => p.Uploaded).ToList();

            // Flickr's defaults and limit: 100 a page, at most 500.
            int perPage = Math.Min(500, int.Parse(query["per_page"] ?? "100"));
            int page = int.Parse(query["page"] ?? "1");
            var extras = (query["extras"] ?? "").Split(',');
            var list = new List<object>();
            foreach (var photo in found.Skip((page - 1) * perPage).Take(perPage))
            {
                // The secret is the first six digits of the id, and server and farm are fixed,
                // whereas Flickr gives each photo its own secret, server and farm, which its image
                // URLs need.
                var item = new Dictionary<string, object>
                {
                    { "id", photo.Id }, { "owner", photo.Owner }, { "secret", photo.Id.Substring(0, 6) },
                    { "server", "1" }, { "farm", 1 }, { "title", photo.Title },
                    { "ispublic", 1 }, { "isfriend", 0 }, { "isfamily", 0 }
                };
                if (extras.Contains("owner_name")) item["ownername"] = photo.OwnerName;
                if (extras.Contains("date_upload")) item["dateupload"] = ToUnixTime(photo.Uploaded).ToString();
                for (int i = 0; i < sizes.GetLength(0); i++)
                {
                    if (!extras.Contains(sizes[i, 0])) continue;
                    var size = ScaledSize(photo.Path, int.Parse(sizes[i, 2]));
                    var letter = sizes[i, 1];
                    // Size URLs point at this listener as /photos/{id}_{letter}.jpg and leave out
                    // the server and secret that a Flickr static photo URL carries.
                    item[sizes[i, 0]] = prefix + "photos/" + photo.Id + (letter.Length > 0 ? "_" + letter : "") + ".jpg";
                    item["width" + sizes[i, 0].Substring(3)] = size.Width;
                    item["height" + sizes[i, 0].Substring(3)] = size.Height;
                }
                list.Add(item);
            }

            return new Dictionary<string, object>
            {
                { "photos", new Dictionary<string, object>
                    {
                        { "page", page }, { "pages", (found.Count + perPage - 1) / perPage },
                        { "perpage", perPage }, { "total", found.Count.ToString() }, { "photo", list }
                    } },
                { "stat", "ok" }
            };
        }

        private static object Fail(int code, string message)
        {
            return new Dictionary<string, object> { { "stat", "fail" }, { "code", code }, { "message", message } };
        }
        #endregion

        #region Photos
        private static List<Photo> LoadPhotos()
        {
            var photos = new List<Photo>();
            foreach (var file in Directory.GetFiles(photosFolder, "*.jp*g", SearchOption.AllDirectories))
            {
                var folder = Path.GetDirectoryName(file);
                var title = Path.GetFileNameWithoutExtension(file);
                photos.Add(new Photo
                {
                    Id = NumericId(file),
                    Owner = NumericId(folder) + "@N01",
                    OwnerName = Path.GetFileName(folder),
                    Title = title,
                    Tags = Regex.Split(title.ToLowerInvariant(), @"[^\p{L}\p{N}]+").Where(t => t.Length > 0).ToArray(),
                    Path = file,
                    Uploaded = File.GetLastWriteTimeUtc(file)
                });
            }
            return photos;
        }

        /// <summary>A steady number made of the path, in the way Flickr's ids are numbers.</summary>
        private static string NumericId(string path)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Path.GetFullPath(path)));
                return (BitConverter.ToUInt64(hash, 0) % 100000000000UL).ToString("00000000000");
            }
        }

        /// <summary>Answers /photos/{id}_{letter}.jpg (no letter: 500 pixels).</summary>
        private static void SendPhoto(HttpListenerContext context, string name)
        {
            var parts = name.Split('_');
            var letter = parts.Length > 1 ? parts[1] : "";
            var photo = LoadPhotos().FirstOrDefault(p => p.Id == parts[0]);
            int size = -1;
            for (int i = 0; i < sizes.GetLength(0); i++)
                if (sizes[i, 1] == letter) size = int.Parse(sizes[i, 2]);
            if (photo == null || size < 0)
            {
                context.Response.StatusCode = 404;
                return;
            }
            if (size == 0)
            {
                Send(context, "image/jpeg", File.ReadAllBytes(photo.Path));
                return;
            }

            Send(context, "image/jpeg", Program.ScaledJpeg(photo.Path, size));
        }

        private static Size ScaledSize(string path, int longestSide)
        {
            using (var image = Image.FromFile(path))
                return Program.ScaledSize(image.Size, longestSide);
        }
        #endregion

        #region Dates
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private static long ToUnixTime(DateTime date)
        {
            return (long)(date - epoch).TotalSeconds;
        }

        /// <summary>Flickr takes a unix timestamp or a MySQL datetime.</summary>
        private static DateTime FromUnixTime(string value)
        {
            long seconds;
            if (long.TryParse(value, out seconds)) return epoch.AddSeconds(seconds);
            return DateTime.SpecifyKind(DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
        }
        #endregion
    }
}
