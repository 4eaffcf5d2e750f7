using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZensaZa.App;
using ZensaZa.Facebook;
using ZensaZa.Stubs;

namespace ZensaZa.Tests
{
    /// <summary>
    /// The Facebook import against the Graph API stand-in, started in-process on a free port
    /// over a temp folder of made JPEGs: Ann (me) with the albums Beach (5) and Family (2), and
    /// her friend Bob with Trip (1).
    /// </summary>
    public class FacebookImportTests : IDisposable
    {
        /// <summary>
        /// Photos and cache are kept in separate folders, so the downloaded-file count sees only
        /// the cache.
        /// </summary>
        private readonly string photos = Path.Combine(Path.GetTempPath(), "zz-fb-photos-" + Guid.NewGuid().ToString("N"));
        private readonly string cache = Path.Combine(Path.GetTempPath(), "zz-fb-cache-" + Guid.NewGuid().ToString("N"));

        public FacebookImportTests()
        {
            MakeAlbum("Ann", "Beach", 5);
            MakeAlbum("Ann", "Family", 2);
            MakeAlbum("Bob", "Trip", 1);
            // The port is one the OS just reported free, so the server assumes no fixed one.
            int port = FreePort();
            GraphApi.Start(new[] { "--photos", photos, "--graph-port", port.ToString() });

            // Settings.Default is one shared instance. This constructor runs before every test and
            // resets the three values, so a test that blanks one does not carry that into the
            // next.
            var settings = ZensaZa.Facebook.Properties.Settings.Default;
            settings.GraphApiAddress = "http://127.0.0.1:" + port + "/";
            settings.ApplicationKey = "zensaza";
            settings.CacheFolder = cache;
        }

        public void Dispose()
        {
            // Each test starts the server again on a new port, so it is stopped each time.
            GraphApi.Stop();
            Directory.Delete(photos, true);
            // The cache folder exists only after a download has run.
            if (Directory.Exists(cache)) Directory.Delete(cache, true);
        }

        [Fact]
        public void AlbumsOfMeAndFriendsAreListedWithTheirPhotoCounts()
        {
            using (var form = new FacebookImport(10))
            {
                TreeNode me = form.Connect();
                Assert.Equal("Me (Ann)", me.Text);
                Assert.Equal(NodeType.User, me.Tag);
                Assert.Equal(new[] { "Beach (5 photos)", "Family (2 photos)" }, me.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(me.Nodes.Cast<TreeNode>(), n => Assert.Equal(NodeType.Album, n.Tag));

                // Friends' albums are not loaded with the friend; they arrive only through
                // LoadAlbums.
                TreeNode bob = form.LoadFriends().Nodes[0];
                Assert.Equal("Bob", bob.Text);
                form.LoadAlbums(bob);
                Assert.Equal("Trip (1 photos)", bob.Nodes[0].Text);
            }
        }

        [Fact]
        public void SelectedPhotosAreDownloadedIntoTheCacheFolderUpToTheCapacity()
        {
            // Created as the program does: the type by name from the add-in's assembly.
            var addin = (IImportAddin)Activator.CreateInstance(Assembly.LoadFrom(typeof(Manager).Assembly.Location).GetType("ZensaZa.Facebook.Manager"));
            // A capacity of 3 against the 7 photos of both albums makes the download stop at 3.
            using (var form = new FacebookImport(3))
            {
                TreeNode me = form.Connect();
                form.SelectAlbum(me.Nodes[0]);
                form.SelectAlbum(me.Nodes[1]);

                Assert.Equal(3, form.DownloadSelected(null));
            }
            // The add-in reports the cache folder set in the constructor as its last import path.
            Assert.Equal(cache, addin.GetLastImportPath());
            string[] files = Directory.GetFiles(cache);
            Assert.Equal(3, files.Length);
            using (var image = Image.FromFile(files[0]))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                // The downloaded files keep the 64x48 JPEG as made.
                Assert.Equal(new Size(64, 48), image.Size);
            }
        }

        [Fact]
        public void ConnectingFailsWhenNothingListens()
        {
            // A port freed just now has no listener, which gives ConnectFailure rather than an
            // HTTP error.
            ZensaZa.Facebook.Properties.Settings.Default.GraphApiAddress = "http://127.0.0.1:" + FreePort() + "/";
            using (var form = new FacebookImport(10))
            {
                var error = Assert.Throws<WebException>(() => form.Connect());
                Assert.Equal(WebExceptionStatus.ConnectFailure, error.Status);
            }
        }

        [Fact]
        public void ConnectingWithoutAnApplicationKeyGivesGraphsError()
        {
            // With no key, the server's error names client_id, and the error surfaces as the
            // WebException's message.
            ZensaZa.Facebook.Properties.Settings.Default.ApplicationKey = "";
            using (var form = new FacebookImport(10))
            {
                var error = Assert.Throws<WebException>(() => form.Connect());
                Assert.Contains("client_id", error.Message);
            }
        }

        [Fact]
        public void SettingsOfferTheFolderTheImportWritesToByDefault()
        {
            // An empty cache folder makes the dialog offer the default under My Pictures.
            ZensaZa.Facebook.Properties.Settings.Default.CacheFolder = "";
            using (var dialog = new SettingsForm())
            {
                Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Download", "Facebook"), dialog.CachePath);
            }
        }

        private void MakeAlbum(string user, string album, int count)
        {
            string folder = Directory.CreateDirectory(Path.Combine(photos, user, album)).FullName;
            for (int i = 0; i < count; i++)
            {
                using (var bitmap = new Bitmap(64, 48))
                {
                    // A red of 40 * i stays within 0..255 only while count is at most 7 (40 x 6 =
                    // 240).
                    using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.FromArgb(40 * i, 100, 200));
                    bitmap.Save(Path.Combine(folder, "photo" + i + ".jpg"), ImageFormat.Jpeg);
                }
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
