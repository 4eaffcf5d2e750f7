using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZensaZa.Flickr;
using ZensaZa.Flickr.Properties;
using ZensaZa.Stubs;

namespace ZensaZa.Tests
{
    /// <summary>
    /// The Flickr import form against the Flickr stand-in, started here on a free port over a
    /// folder of three photos: alice/"red car", alice/"blue car", bob/"red flower".
    /// </summary>
    public class FlickrImportTests : IDisposable
    {
        /// <summary>
        /// Photos and cache both live under this root, so Dispose removes everything in one delete.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string cache;

        public FlickrImportTests()
        {
            var photos = Path.Combine(root, "photos");
            cache = Path.Combine(root, "cache");
            SavePhoto(Path.Combine(photos, "alice", "red car.jpg"));
            SavePhoto(Path.Combine(photos, "alice", "blue car.jpg"));
            SavePhoto(Path.Combine(photos, "bob", "red flower.jpg"));

            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            FlickrApi.Start(new[] { "--photos", photos, "--flickr-port", port.ToString() });
            Settings.Default["ApiUrl"] = "http://127.0.0.1:" + port + "/";
            Settings.Default.CacheFolder = cache;
        }

        public void Dispose()
        {
            FlickrApi.Stop();
            Directory.Delete(root, true);
        }

        private static void SavePhoto(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var bitmap = new Bitmap(64, 48))
                bitmap.Save(path, ImageFormat.Jpeg);
        }

        /// <summary>
        /// "red car" with all keywords matches only alice's red car. With any keyword, "car" and
        /// "red" together match all three photos. The user "Bob" finds bob's red flower.
        /// </summary>
        [Theory]
        [InlineData("red car", true, "", 1)]
        [InlineData("red car", false, "", 3)]
        [InlineData("red", false, "Bob", 1)]
        public void SearchMatchesTheTagsAndUser(string keywords, bool allKeywords, string user, int matches)
        {
            using (var form = new FlickrImportForm(10))
            {
                Assert.Equal(matches, form.Search(keywords, allKeywords, user, null, null, 100, "url_m"));
            }
        }

        [Theory]
        [InlineData(" ", "")]
        [InlineData("red", "nobody")]
        public void SearchRefusesABlankSearchAndAnUnknownUser(string keywords, string user)
        {
            using (var form = new FlickrImportForm(10))
            {
                var ex = Assert.Throws<FlickrException>(() => form.Search(keywords, true, user, null, null, 100, "url_m"));
                Assert.Equal(user.Length == 0 ? Resources.msg_BlankSearch : Resources.msg_InvalidUserName, ex.Message);
            }
        }

        [Fact]
        public void ImportDownloadsTheSelectedPhotosUpToTheCapacity()
        {
            // "car flower" with any keyword matches all three photos, but a capacity of 2 stops
            // the import at 2.
            using (var form = new FlickrImportForm(2))
            {
                form.Search("car flower", false, "", null, null, 100, "url_m");
                form.SelectAll();

                Assert.Equal(2, form.ImportSelected());
                Assert.True(form.ImportedImages);
                // Options takes its cache folder from the settings set in the constructor.
                Assert.Equal(cache, Options.Instance.CacheFolder);
                var files = Directory.GetFiles(cache, "*.jpg");
                Assert.Equal(2, files.Length);
                using (var image = Image.FromFile(files[0]))
                    Assert.Equal(new Size(64, 48), image.Size);
            }
        }
    }
}
