using System.IO;
using System.Windows.Forms;
using ZensaZa.Cache;

namespace ZensaZa.App
{
    /// <summary>
    /// Shows how far the library load has come: the folder reached and the number of images
    /// found. The main form creates, shows, feeds and closes it on the UI thread while that
    /// thread loads, so the window's own DoEvents calls let it paint.
    /// </summary>
    internal partial class LibraryLoader : Form
    {
        internal LibraryLoader()
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            lblFolder.Text = "";
            lblImageCount.Text = "0";
        }

        /// <summary>
        /// The window appears in a screen corner while the user works elsewhere, so showing it
        /// does not take the focus.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Called for every image added to the cache, and once with no item before the scan for
        /// new images starts. cacheSize is the number of images in the cache so far.
        /// </summary>
        internal void NewCacheItem(CacheItem cacheItem, int cacheSize)
        {
            if (IsDisposed)
            {
                return;
            }

            if (cacheItem != null && !string.IsNullOrEmpty(cacheItem.FileName))
            {
                ShowFolder(Path.GetDirectoryName(cacheItem.FileName));
            }
            lblImageCount.Text = cacheSize.ToString();
            // The calling thread is busy loading, so pending messages are handled here to let the
            // window paint.
            Application.DoEvents();
        }

        /// <summary>
        /// Called for each folder searched for a saved cache. relation tells whether it is the
        /// library folder itself ("main"), a folder above it ("parent") or below it ("child");
        /// only the folder is shown.
        /// </summary>
        internal void CacheFolderAction(string relation, string folderName)
        {
            if (IsDisposed)
            {
                return;
            }

            ShowFolder(folderName);
            Application.DoEvents();
        }

        private void ShowFolder(string folderName)
        {
            if (folderName != null && lblFolder.Text != folderName)
            {
                lblFolder.Text = folderName;
            }
        }
    }
}
