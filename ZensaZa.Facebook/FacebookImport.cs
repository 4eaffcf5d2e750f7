/*
 * When the form is first shown, ConnectAndShow resets all state and Connect fetches a token and
 * the user's albums. Every later Graph request goes through Get, which appends that token. Photo
 * lists are fetched once per album and cached. The selected dictionary, keyed by photo id and
 * limited by capacity, is shared by the list checks and the album buttons, and the filling flag
 * keeps changes made by code out of it. Import runs DownloadSelected on a BackgroundWorker; once
 * at least one file is written, ImportedImages is set and the form closes with OK.
 */
#region Residing Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

#endregion

namespace ZensaZa.Facebook
{
    /// <summary>
    /// Import dialog. It connects to the Graph API with the application key and code of the
    /// settings, lists the user's albums (and, on request, the friends' albums), lets the user
    /// check photos or whole albums up to the capacity, and downloads the checked photos into the
    /// cache folder. The tree holds users (NodeType.User), albums (NodeType.Album, named by their
    /// Graph id) and other nodes (NodeType.Other: the friends root and the "loading" placeholder).
    /// </summary>
    internal class FacebookImport : Form
    {
        #region Member Variables
        /// <summary>
        /// Upper bound on the selection: Select refuses a new photo once selected.Count reaches it,
        /// so with 0 nothing can be selected.
        /// </summary>
        private readonly int capacity;
        /// <summary>
        /// Null until Connect succeeds and again after a failed connection; the friends button and
        /// the settings reconnect test both check it.
        /// </summary>
        private string token;
        // The albums by id, the photos of the albums read so far, and the checked photos by id.
        private readonly Dictionary<string, GraphAlbum> albums = new Dictionary<string, GraphAlbum>();
        /// <summary>
        /// Filled only by GetPhotos, so every selected photo's album is in here, which ClearAlbum
        /// relies on.
        /// </summary>
        private readonly Dictionary<string, List<GraphPhoto>> albumPhotos = new Dictionary<string, List<GraphPhoto>>();
        /// <summary>
        /// Keyed by photo id, so a photo checked from the list and again through its album counts
        /// once; the download writes exactly these values.
        /// </summary>
        private readonly Dictionary<string, GraphPhoto> selected = new Dictionary<string, GraphPhoto>();
        // Set while the list is filled or its checks are set from the selection, so that
        // lvPhotos_ItemCheck does not take those changes for the user's.
        private bool filling;
        /// <summary>
        /// Written by the worker thread during DownloadSelected and read on the UI thread in
        /// RunWorkerCompleted, after the worker has ended.
        /// </summary>
        private int downloaded;

        private IContainer components;
        private TreeView tvAlbums;
        private ListView lvPhotos;
        private ColumnHeader chTitle;
        private ColumnHeader chBy;
        private ColumnHeader chDate;
        private ImageList ilThumbnails;
        private Button btnLoadFriendsList;
        private Button btnOpenAlbum;
        private Button btnSelectAlbum;
        private Button btnClearAlbum;
        private Button btnClearAll;
        private Button btnSettings;
        private Button btnImport;
        private Button btnStop;
        private Button btnClose;
        private CheckBox chkDetails;
        private Label lblImageCount;
        private Label lblSelected;
        private Label lblStatus;
        private Label lblDownloadProgress;
        private ProgressBar pbDownload;
        private PictureBox picHelpGeneral;
        private BackgroundWorker bwDownload;
        #endregion

        /// <summary>
        /// InitializeComponent must come first, because the following lines use the controls it
        /// creates.
        /// </summary>
        public FacebookImport(int capacity)
        {
            InitializeComponent();

            this.capacity = capacity;
            Helper.SetCaptions(this);
            Helper.SetToolTips(this);
            chTitle.Text = Properties.Resources.cap_Title;
            chBy.Text = Properties.Resources.cap_By;
            chDate.Text = Properties.Resources.cap_Date;
            // Shows zero of the capacity until something is checked.
            ShowSelectedCount();
        }

        /// <summary>True once at least one image has been downloaded into the cache folder.</summary>
        public bool ImportedImages { get; private set; }

        #region Graph API
        /// <summary>
        /// Gets an access token for the application key and code, then reads the user and lists
        /// the user's albums under a "me" node, which it returns.
        /// </summary>
        internal TreeNode Connect()
        {
            Properties.Settings settings = Properties.Settings.Default;
            // The address is concatenated directly with the path, so GraphApiAddress has to end
            // with a slash; key and code are trimmed and escaped.
            token = GetJson<GraphToken>(settings.GraphApiAddress + "oauth/access_token?client_id=" + Uri.EscapeDataString(settings.ApplicationKey.Trim())
                + "&client_secret=" + Uri.EscapeDataString(settings.ApplicationCode.Trim()) + "&grant_type=client_credentials", settings.ConnectionTimeout).AccessToken;

            // Get already appends the token just read, so this request runs as the application.
            GraphUser me = Get<GraphUser>("me");
            // The node's name is the Graph id, which LoadAlbums uses as the request path.
            TreeNode node = AddUserNode(tvAlbums.Nodes, me.Id, string.Format(Properties.Resources.cap_Me, me.Name));
            // The user's own albums are read at once, while friends' albums wait until their node
            // is expanded.
            LoadAlbums(node);
            node.Expand();
            return node;
        }

        /// <summary>
        /// Adds the friends under a "Friends" node; their albums are read when a friend's node is
        /// first expanded (LoadAlbums). Returns the "Friends" node.
        /// </summary>
        internal TreeNode LoadFriends()
        {
            // Only the Data of the answer is read.
            GraphList<GraphUser> friends = Get<GraphList<GraphUser>>("me/friends");
            // An empty key and the Other tag keep this root out of SelectedAlbumNode and the lazy
            // loading in BeforeExpand.
            TreeNode root = tvAlbums.Nodes.Add("", Properties.Resources.cap_Friends);
            root.Tag = NodeType.Other;
            foreach (GraphUser friend in friends.Data)
            {
                TreeNode node = AddUserNode(root.Nodes, friend.Id, friend.Name);
                // The placeholder makes the friend expandable and, being of type Other, marks the
                // albums as not yet read.
                TreeNode placeholder = node.Nodes.Add("", Properties.Resources.cap_LoadingAlbums);
                placeholder.Tag = NodeType.Other;
            }
            // Each call adds another Friends root, which is why the button is disabled after a
            // successful call.
            root.Expand();
            return root;
        }

        /// <summary>Lists the albums of a user node as its children, with their photo counts.</summary>
        internal void LoadAlbums(TreeNode userNode)
        {
            // The request comes before Clear, so on failure the friend's placeholder remains and
            // BeforeExpand can relabel it.
            GraphList<GraphAlbum> list = Get<GraphList<GraphAlbum>>(userNode.Name + "/albums");
            userNode.Nodes.Clear();
            foreach (GraphAlbum album in list.Data)
            {
                // The indexer overwrites rather than throws when an album id is seen again.
                albums[album.Id] = album;
                // The album id is the node key; OpenAlbum, SelectAlbum and ClearAlbum pass it on
                // as albumNode.Name.
                TreeNode node = userNode.Nodes.Add(album.Id, string.Format(Properties.Resources.cap_PhotosCount, album.Name, album.Count));
                node.Tag = NodeType.Album;
            }
        }

        /// <summary>Shows the photos of an album node with their thumbnails, checking the selected ones.</summary>
        internal void OpenAlbum(TreeNode albumNode)
        {
            // Taken from the cache when the album was read before, otherwise one Graph request.
            List<GraphPhoto> photos = GetPhotos(albumNode.Name);
            int timeout = Properties.Settings.Default.DownloadThumbnailTimeout;

            // Set before items are added already checked, so lvPhotos_ItemCheck does not run
            // Select for them; btnOpenAlbum_Click resets it if this method throws.
            filling = true;
            lvPhotos.BeginUpdate();
            // Items and thumbnails are cleared together so that each item's image index equals its
            // position.
            lvPhotos.Items.Clear();
            ilThumbnails.Images.Clear();
            foreach (GraphPhoto photo in photos)
            {
                // Each thumbnail is a separate blocking request on the UI thread; the decoded
                // image is disposed once FitImage has drawn its own copy.
                using (Image thumbnail = Image.FromStream(new MemoryStream(GetBytes(photo.Picture, timeout))))
                {
                    // FitImage returns a new bitmap sized to the image list, here 96 by 96.
                    ilThumbnails.Images.Add(FitImage(thumbnail, ilThumbnails.ImageSize));
                }
                // Graph gives UTC times with a "+0000" offset.
                DateTime created = DateTime.ParseExact(photo.CreatedTime.Substring(0, 19), "yyyy-MM-ddTHH:mm:ss",
                    CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                // With AssumeUniversal the parsed value is converted to local time, so "g" prints
                // the local short date and time; the image index is the thumbnail just added.
                ListViewItem item = new ListViewItem(new string[] { photo.Name ?? "", photo.From.Name, created.ToString("g") }, ilThumbnails.Images.Count - 1);
                item.Tag = photo;
                // Restores checks for photos selected on an earlier visit to this album.
                item.Checked = selected.ContainsKey(photo.Id);
                lvPhotos.Items.Add(item);
            }
            lvPhotos.EndUpdate();
            filling = false;

            // The album is known here because LoadAlbums registered it under the same id as the
            // node.
            lblImageCount.Text = string.Format(Properties.Resources.cap_AlbumInfo, albums[albumNode.Name].Name, photos.Count);
        }

        /// <summary>Adds the photos of an album node to the selection until the capacity is reached.</summary>
        internal void SelectAlbum(TreeNode albumNode)
        {
            // Photos are taken in album order. For example, with capacity 50 and 45 selected, an
            // album of 10 new photos adds the first 5 and stops at the sixth.
            foreach (GraphPhoto photo in GetPhotos(albumNode.Name))
            {
                // Photos already selected return true and do not stop the loop.
                if (!Select(photo)) break;
            }
            // Refreshes the checks of whatever album the list shows, which may be a different one.
            ShowChecks();
        }

        internal void ClearAlbum(TreeNode albumNode)
        {
            List<GraphPhoto> photos;
            // An album never read cannot hold selected photos, so a cache miss has nothing to
            // remove.
            if (albumPhotos.TryGetValue(albumNode.Name, out photos))
            {
                foreach (GraphPhoto photo in photos) selected.Remove(photo.Id);
            }
            ShowChecks();
        }

        internal void ClearAll()
        {
            // Empties the selection, and ShowChecks then unchecks every listed item.
            selected.Clear();
            ShowChecks();
        }

        /// <summary>
        /// Downloads the selected photos into the cache folder, which becomes Options'
        /// CacheFolder. With a worker, reports each image and stops when cancelled. Returns the
        /// number of images written.
        /// </summary>
        internal int DownloadSelected(BackgroundWorker worker)
        {
            // Runs on the worker thread when called from bwDownload_DoWork.
            string folder = Properties.Settings.Default.CacheFolder;
            // With no folder in the settings, it falls back to Download\Facebook under My
            // Pictures.
            if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Download", "Facebook");
            // Does nothing when the folder already exists.
            Directory.CreateDirectory(folder);
            // Set before any file is written, so the folder is recorded even when the download
            // stops early.
            Options.Instance.CacheFolder = folder;

            int timeout = Properties.Settings.Default.DownloadImageTimeout;
            // A copy, so checks changed in the list during the download do not disturb the loop;
            // it writes the photos selected when the loop started.
            List<GraphPhoto> photos = new List<GraphPhoto>(selected.Values);
            downloaded = 0;
            foreach (GraphPhoto photo in photos)
            {
                if (worker != null)
                {
                    // Cancellation is checked only between photos, so a photo already being
                    // fetched is still written.
                    if (worker.CancellationPending) break;
                    // The percentage argument carries the count done and the state carries the
                    // total; with 10 photos, the third reports 2 and 10.
                    worker.ReportProgress(downloaded, photos.Count);
                }
                // Files are named by photo id with a .jpg extension and overwrite any earlier file
                // of that name; an exception here ends the loop and reaches RunWorkerCompleted as
                // e.Error.
                File.WriteAllBytes(Path.Combine(folder, photo.Id + ".jpg"), GetBytes(photo.Source, timeout));
                downloaded++;
            }
            // bwDownload_DoWork ignores this; the completion handler reads the downloaded field
            // instead.
            return downloaded;
        }

        /// <summary>Adds a photo to the selection; false when the capacity is reached.</summary>
        private bool Select(GraphPhoto photo)
        {
            // An already selected photo counts as a success and takes no capacity.
            if (selected.ContainsKey(photo.Id)) return true;
            // With capacity 3 and 3 photos selected, the fourth is refused.
            if (selected.Count >= capacity) return false;
            selected.Add(photo.Id, photo);
            return true;
        }

        private List<GraphPhoto> GetPhotos(string albumId)
        {
            List<GraphPhoto> photos;
            // A failed request adds nothing, so the next call asks Graph again.
            if (!albumPhotos.TryGetValue(albumId, out photos))
            {
                // Only the Data of the answer is cached.
                photos = Get<GraphList<GraphPhoto>>(albumId + "/photos").Data;
                albumPhotos.Add(albumId, photos);
            }
            return photos;
        }

        private T Get<T>(string path)
        {
            // The token is added as a query string, so path must not carry its own; for example
            // "me/friends" becomes the address plus "me/friends?access_token=" and the escaped
            // token.
            return GetJson<T>(Properties.Settings.Default.GraphApiAddress + path + "?access_token=" + Uri.EscapeDataString(token),
                Properties.Settings.Default.ConnectionTimeout);
        }

        /// <summary>Reads a Graph API answer; a Graph error is thrown as a WebException with Graph's message.</summary>
        private static T GetJson<T>(string url, int timeoutSeconds)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Settings give seconds and HttpWebRequest takes milliseconds: 30 becomes 30000.
            request.Timeout = timeoutSeconds * 1000;
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    // Deserializes the whole response body into T with the data contract
                    // serializer.
                    return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(response.GetResponseStream());
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // Only WebExceptions that carry a response reach here; timeouts and failures
                // without a response pass on unchanged, and a body that is not Graph's error JSON
                // makes ReadObject throw instead.
                GraphError error = (GraphError)new DataContractJsonSerializer(typeof(GraphError)).ReadObject(ex.Response.GetResponseStream());
                // Keeps the original exception as inner exception, along with its status and
                // response.
                throw new WebException(error.Error.Message, ex, ex.Status, ex.Response);
            }
        }

        private static byte[] GetBytes(string url, int timeoutSeconds)
        {
            // Used for thumbnails and full images; unlike GetJson it does not translate Graph
            // errors.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = timeoutSeconds * 1000;
            using (WebResponse response = request.GetResponse())
            using (MemoryStream data = new MemoryStream())
            {
                // The whole body is buffered in memory before the bytes are returned.
                response.GetResponseStream().CopyTo(data);
                return data.ToArray();
            }
        }
        #endregion

        #region Form Events
        private void FacebookImport_Shown(object sender, EventArgs e)
        {
            // Connecting on Shown lets the window appear first and gives the error box a visible
            // owner.
            ConnectAndShow();
        }

        private void FacebookImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes only when the download has ended (btnStop stops it).
            e.Cancel = bwDownload.IsBusy;
        }

        private void tvAlbums_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A friend whose albums are not read yet holds only the placeholder node.
            if ((NodeType)e.Node.Tag != NodeType.User || e.Node.FirstNode == null || (NodeType)e.Node.FirstNode.Tag != NodeType.Other) return;

            // Loads the albums while the expansion waits.
            ShowStatus(string.Format(Properties.Resources.cap_GettingAlbumsList, e.Node.Text));
            try
            {
                // On success the placeholder is replaced by the album nodes.
                LoadAlbums(e.Node);
            }
            catch (Exception)
            {
                // The relabelled placeholder keeps its Other tag, so the next expansion tries
                // again.
                e.Node.FirstNode.Text = Properties.Resources.cap_ErrorLoadingAlbumsList;
            }
            ShowStatus("");
        }

        private void tvAlbums_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only album nodes open; user and other nodes expand as usual.
            if ((NodeType)e.Node.Tag == NodeType.Album) btnOpenAlbum_Click(sender, e);
        }

        private void lvPhotos_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Checks set by OpenAlbum or ShowChecks already match the selection.
            if (filling) return;
            GraphPhoto photo = (GraphPhoto)lvPhotos.Items[e.Index].Tag;
            // ItemCheck fires before the check is applied, so setting e.NewValue here decides the
            // final state.
            if (e.NewValue == CheckState.Checked)
            {
                // When the capacity is full the check is refused and the item stays unchecked.
                if (!Select(photo)) e.NewValue = CheckState.Unchecked;
            }
            else
            {
                // Removing an id that is not selected does nothing.
                selected.Remove(photo.Id);
            }
            ShowSelectedCount();
        }

        private void chkDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Details shows the title, author and date columns; LargeIcon shows the 96-pixel
            // thumbnails.
            lvPhotos.View = chkDetails.Checked ? View.Details : View.LargeIcon;
        }
        #endregion

        #region Buttons Events
        private void btnLoadFriendsList_Click(object sender, EventArgs e)
        {
            // Nothing can be listed without a token.
            if (token == null) return;
            ShowStatus(Properties.Resources.cap_GettingFriendsList);
            try
            {
                LoadFriends();
                // Disabled only after success; ConnectAndShow enables it again, so one Friends
                // root is added per connection.
                btnLoadFriendsList.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Properties.Resources.msg_ErrorGettingFriendsList + ex.Message, Properties.Resources.cap_FacebookAddIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowStatus("");
        }

        private void btnOpenAlbum_Click(object sender, EventArgs e)
        {
            // Null unless an album node is selected.
            TreeNode node = SelectedAlbumNode();
            if (node == null) return;
            ShowStatus(node.Text);
            try
            {
                OpenAlbum(node);
            }
            catch (Exception ex)
            {
                // OpenAlbum may throw after setting filling, which would otherwise ignore the
                // user's checks from then on.
                filling = false;
                MessageBox.Show(this, Properties.Resources.msg_ErrorGettingAlbum + ex.Message, Properties.Resources.cap_FacebookAddIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowStatus("");
        }

        private void btnSelectAlbum_Click(object sender, EventArgs e)
        {
            TreeNode node = SelectedAlbumNode();
            if (node == null) return;
            try
            {
                // A failed photo request throws before any photo is selected.
                SelectAlbum(node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Properties.Resources.msg_ErrorGettingAlbum + ex.Message, Properties.Resources.cap_FacebookAddIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClearAlbum_Click(object sender, EventArgs e)
        {
            TreeNode node = SelectedAlbumNode();
            // Does nothing unless an album node is selected.
            if (node != null) ClearAlbum(node);
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // No confirmation is asked when there is nothing to clear.
            if (selected.Count == 0) return;
            if (MessageBox.Show(this, Properties.Resources.msg_ClearAllSeletions, Properties.Resources.cap_FacebookAddIn,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) ClearAll();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            SettingsForm dialog = new SettingsForm();
            // Cancelling leaves settings and connection as they were.
            if (dialog.ShowDialog(this) != DialogResult.OK) return;

            // A new key or code needs a new token.
            bool reconnect = token == null || dialog.ApplicationKey.Trim() != settings.ApplicationKey.Trim() || dialog.ApplicationCode.Trim() != settings.ApplicationCode.Trim();
            // The reconnect test above reads the old values, so it has to stay before these
            // assignments.
            settings.CacheFolder = dialog.CachePath;
            settings.ShowCopyrightsAlert = dialog.CopyrightAlerts;
            settings.ConnectionTimeout = dialog.ConnectionTimeout;
            settings.DownloadThumbnailTimeout = dialog.DownloadThumbnailTimeout;
            settings.DownloadImageTimeout = dialog.DownloadImageTimeout;
            settings.ApplicationKey = dialog.ApplicationKey;
            settings.ApplicationCode = dialog.ApplicationCode;
            // Mono saves a string setting still at its default as empty; set, it is saved as it is.
            settings.GraphApiAddress = settings.GraphApiAddress;
            settings.Save();
            // Skipped during a download, because ConnectAndShow clears the tree, the list and the
            // selection; reconnecting then waits for another change of key or code.
            if (reconnect && !bwDownload.IsBusy) ConnectAndShow();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (selected.Count == 0) return;
            // Import, Close and Settings stay disabled until RunWorkerCompleted.
            btnImport.Enabled = btnClose.Enabled = btnSettings.Enabled = false;
            btnStop.Enabled = true;
            // The bar counts photos, not percent, matching the counts DownloadSelected reports.
            pbDownload.Maximum = selected.Count;
            pbDownload.Value = 0;
            ShowStatus(Properties.Resources.cap_DownloadingImages);
            // Returns at once; the download runs on the worker thread.
            bwDownload.RunWorkerAsync();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending, which DownloadSelected checks before
            // the next photo.
            bwDownload.CancelAsync();
            btnStop.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // FacebookImport_FormClosing cancels this while the worker is busy.
            Close();
        }
        #endregion

        #region Download Worker
        private void bwDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            // Exceptions thrown here reach RunWorkerCompleted as e.Error.
            DownloadSelected(bwDownload);
        }

        private void bwDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; the value is the count done, within the Maximum set by
            // btnImport_Click.
            pbDownload.Value = e.ProgressPercentage;
            // Reports the photo being fetched: for the third of 10 it passes 3 and 10.
            ShowStatus(string.Format(Properties.Resources.cap_DownloadingImages2, e.ProgressPercentage + 1, e.UserState));
        }

        private void bwDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnImport.Enabled = btnClose.Enabled = btnSettings.Enabled = true;
            btnStop.Enabled = false;
            ShowStatus("");
            // Shows the error, then still handles the files written before it.
            if (e.Error != null)
                MessageBox.Show(this, Properties.Resources.msg_ErrorImportingFromFacebook + e.Error.Message, Properties.Resources.cap_FacebookAddIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Whatever was written before a stop or an error is imported.
            if (downloaded > 0)
            {
                // Set before closing so the caller reads it after the dialog returns.
                ImportedImages = true;
                // Setting DialogResult on a modal form closes it with OK; when nothing was written
                // the dialog stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion

        #region Private Methods
        private void ConnectAndShow()
        {
            // Clears every id and photo of the previous connection, so nothing from an old account
            // mixes with the new one.
            tvAlbums.Nodes.Clear();
            lvPhotos.Items.Clear();
            albums.Clear();
            albumPhotos.Clear();
            selected.Clear();
            ShowSelectedCount();
            // A fresh tree has no Friends root yet.
            btnLoadFriendsList.Enabled = true;
            ShowStatus(Properties.Resources.cap_ConnectingFacebook);
            try
            {
                Connect();
            }
            catch (Exception ex)
            {
                // A token fetched before a later step failed is dropped too, so a new settings
                // save reconnects.
                token = null;
                MessageBox.Show(this, Properties.Resources.msg_ErrorConnectingFacebook + ex.Message, Properties.Resources.cap_FacebookAddIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowStatus("");
        }

        private TreeNode SelectedAlbumNode()
        {
            TreeNode node = tvAlbums.SelectedNode;
            // Every node is given a NodeType tag when created, which this cast relies on.
            return (node != null && (NodeType)node.Tag == NodeType.Album) ? node : null;
        }

        private static TreeNode AddUserNode(TreeNodeCollection nodes, string id, string text)
        {
            // The id becomes the node key, which LoadAlbums uses as the request path.
            TreeNode node = nodes.Add(id, text);
            node.Tag = NodeType.User;
            return node;
        }

        /// <summary>Sets the list's checks from the selection.</summary>
        private void ShowChecks()
        {
            // Without the flag, each changed check would run lvPhotos_ItemCheck and Select again.
            filling = true;
            foreach (ListViewItem item in lvPhotos.Items)
            {
                // Checks follow the selection both ways: ticked when selected, cleared otherwise.
                item.Checked = selected.ContainsKey(((GraphPhoto)item.Tag).Id);
            }
            filling = false;
            ShowSelectedCount();
        }

        private void ShowSelectedCount()
        {
            // Shows the selected count against the capacity.
            lblSelected.Text = string.Format(Properties.Resources.cap_SelectedCount, selected.Count, capacity);
        }

        private void ShowStatus(string text)
        {
            lblStatus.Text = text;
            // Refresh paints the text now, because the calls that follow block the UI thread.
            lblStatus.Refresh();
            // Any non-empty text means work is running, so it shows the wait cursor; an empty
            // string restores the default.
            Cursor = text.Length > 0 ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>Draws an image centred into a white square of the list's image size, keeping its aspect ratio.</summary>
        private static Image FitImage(Image image, Size size)
        {
            // Pixels outside the drawn image stay white after Clear.
            Bitmap fitted = new Bitmap(size.Width, size.Height);
            // The smaller ratio fits the whole image. For example, 200×100 into 96×96 gives
            // min(0.48, 0.96) = 0.48, so 96×48.
            float scale = Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height);
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            using (Graphics g = Graphics.FromImage(fitted))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Centres the image: the 96×48 example is drawn at (0, 24).
                g.DrawImage(image, (size.Width - width) / 2, (size.Height - height) / 2, width, height);
            }
            return fitted;
        }
        #endregion

        #region Windows Forms Destructor & Initialization
        /// <summary>
        /// components holds the image list, so disposing it frees the thumbnails.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and places the controls and wires the handlers above; bwDownload must keep
        /// progress reports and cancellation enabled, since DownloadSelected calls ReportProgress
        /// and btnStop calls CancelAsync, both of which throw otherwise.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvAlbums = new System.Windows.Forms.TreeView();
            this.lvPhotos = new System.Windows.Forms.ListView();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chBy = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.ilThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.btnLoadFriendsList = new System.Windows.Forms.Button();
            this.btnOpenAlbum = new System.Windows.Forms.Button();
            this.btnSelectAlbum = new System.Windows.Forms.Button();
            this.btnClearAlbum = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkDetails = new System.Windows.Forms.CheckBox();
            this.lblImageCount = new System.Windows.Forms.Label();
            this.lblSelected = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblDownloadProgress = new System.Windows.Forms.Label();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.picHelpGeneral = new System.Windows.Forms.PictureBox();
            this.bwDownload = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.picHelpGeneral)).BeginInit();
            this.SuspendLayout();
            // 
            // tvAlbums
            // 
            this.tvAlbums.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvAlbums.HideSelection = false;
            this.tvAlbums.Location = new System.Drawing.Point(12, 12);
            this.tvAlbums.Name = "tvAlbums";
            this.tvAlbums.Size = new System.Drawing.Size(250, 420);
            this.tvAlbums.TabIndex = 0;
            this.tvAlbums.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvAlbums_BeforeExpand);
            this.tvAlbums.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvAlbums_NodeMouseDoubleClick);
            // 
            // lvPhotos
            // 
            this.lvPhotos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPhotos.CheckBoxes = true;
            this.lvPhotos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTitle,
            this.chBy,
            this.chDate});
            this.lvPhotos.LargeImageList = this.ilThumbnails;
            this.lvPhotos.Location = new System.Drawing.Point(274, 40);
            this.lvPhotos.Name = "lvPhotos";
            this.lvPhotos.Size = new System.Drawing.Size(474, 392);
            this.lvPhotos.SmallImageList = this.ilThumbnails;
            this.lvPhotos.TabIndex = 7;
            this.lvPhotos.UseCompatibleStateImageBehavior = false;
            this.lvPhotos.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvPhotos_ItemCheck);
            // 
            // chTitle
            // 
            this.chTitle.Width = 180;
            // 
            // chBy
            // 
            this.chBy.Width = 130;
            // 
            // chDate
            // 
            this.chDate.Width = 130;
            // 
            // ilThumbnails
            // 
            this.ilThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ilThumbnails.ImageSize = new System.Drawing.Size(96, 96);
            // 
            // btnLoadFriendsList
            // 
            this.btnLoadFriendsList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoadFriendsList.Location = new System.Drawing.Point(12, 440);
            this.btnLoadFriendsList.Name = "btnLoadFriendsList";
            this.btnLoadFriendsList.Size = new System.Drawing.Size(122, 23);
            this.btnLoadFriendsList.TabIndex = 1;
            this.btnLoadFriendsList.Text = "...";
            this.btnLoadFriendsList.UseVisualStyleBackColor = true;
            this.btnLoadFriendsList.Click += new System.EventHandler(this.btnLoadFriendsList_Click);
            // 
            // btnOpenAlbum
            // 
            this.btnOpenAlbum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpenAlbum.Location = new System.Drawing.Point(140, 440);
            this.btnOpenAlbum.Name = "btnOpenAlbum";
            this.btnOpenAlbum.Size = new System.Drawing.Size(122, 23);
            this.btnOpenAlbum.TabIndex = 2;
            this.btnOpenAlbum.Text = "...";
            this.btnOpenAlbum.UseVisualStyleBackColor = true;
            this.btnOpenAlbum.Click += new System.EventHandler(this.btnOpenAlbum_Click);
            // 
            // btnSelectAlbum
            // 
            this.btnSelectAlbum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAlbum.Location = new System.Drawing.Point(12, 469);
            this.btnSelectAlbum.Name = "btnSelectAlbum";
            this.btnSelectAlbum.Size = new System.Drawing.Size(122, 23);
            this.btnSelectAlbum.TabIndex = 3;
            this.btnSelectAlbum.Text = "...";
            this.btnSelectAlbum.UseVisualStyleBackColor = true;
            this.btnSelectAlbum.Click += new System.EventHandler(this.btnSelectAlbum_Click);
            // 
            // btnClearAlbum
            // 
            this.btnClearAlbum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearAlbum.Location = new System.Drawing.Point(140, 469);
            this.btnClearAlbum.Name = "btnClearAlbum";
            this.btnClearAlbum.Size = new System.Drawing.Size(122, 23);
            this.btnClearAlbum.TabIndex = 4;
            this.btnClearAlbum.Text = "...";
            this.btnClearAlbum.UseVisualStyleBackColor = true;
            this.btnClearAlbum.Click += new System.EventHandler(this.btnClearAlbum_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearAll.Location = new System.Drawing.Point(648, 440);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(100, 23);
            this.btnClearAll.TabIndex = 9;
            this.btnClearAll.Text = "...";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.Location = new System.Drawing.Point(12, 505);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(90, 23);
            this.btnSettings.TabIndex = 11;
            this.btnSettings.Text = "...";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(511, 505);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 14;
            this.btnImport.Text = "...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(592, 505);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 15;
            this.btnStop.Text = "...";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(673, 505);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "...";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkDetails
            // 
            this.chkDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDetails.Location = new System.Drawing.Point(620, 12);
            this.chkDetails.Name = "chkDetails";
            this.chkDetails.Size = new System.Drawing.Size(100, 24);
            this.chkDetails.TabIndex = 6;
            this.chkDetails.Text = "...";
            this.chkDetails.UseVisualStyleBackColor = true;
            this.chkDetails.CheckedChanged += new System.EventHandler(this.chkDetails_CheckedChanged);
            // 
            // lblImageCount
            // 
            this.lblImageCount.AutoSize = true;
            this.lblImageCount.Location = new System.Drawing.Point(274, 17);
            this.lblImageCount.Name = "lblImageCount";
            this.lblImageCount.Size = new System.Drawing.Size(16, 13);
            this.lblImageCount.TabIndex = 5;
            this.lblImageCount.Text = "...";
            // 
            // lblSelected
            // 
            this.lblSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelected.AutoSize = true;
            this.lblSelected.Location = new System.Drawing.Point(274, 445);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(16, 13);
            this.lblSelected.TabIndex = 8;
            this.lblSelected.Text = "...";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(274, 474);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 10;
            // 
            // lblDownloadProgress
            // 
            this.lblDownloadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDownloadProgress.AutoSize = true;
            this.lblDownloadProgress.Location = new System.Drawing.Point(110, 510);
            this.lblDownloadProgress.Name = "lblDownloadProgress";
            this.lblDownloadProgress.Size = new System.Drawing.Size(16, 13);
            this.lblDownloadProgress.TabIndex = 12;
            this.lblDownloadProgress.Text = "...";
            // 
            // pbDownload
            // 
            this.pbDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDownload.Location = new System.Drawing.Point(170, 505);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(330, 23);
            this.pbDownload.TabIndex = 13;
            // 
            // picHelpGeneral
            // 
            this.picHelpGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picHelpGeneral.Image = global::ZensaZa.Facebook.Properties.Resources.Help;
            this.picHelpGeneral.Location = new System.Drawing.Point(728, 14);
            this.picHelpGeneral.Name = "picHelpGeneral";
            this.picHelpGeneral.Size = new System.Drawing.Size(20, 20);
            this.picHelpGeneral.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picHelpGeneral.TabIndex = 17;
            this.picHelpGeneral.TabStop = false;
            // 
            // bwDownload
            // 
            this.bwDownload.WorkerReportsProgress = true;
            this.bwDownload.WorkerSupportsCancellation = true;
            this.bwDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDownload_DoWork);
            this.bwDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwDownload_ProgressChanged);
            this.bwDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDownload_RunWorkerCompleted);
            // 
            // FacebookImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 540);
            this.Controls.Add(this.picHelpGeneral);
            this.Controls.Add(this.pbDownload);
            this.Controls.Add(this.lblDownloadProgress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.lblImageCount);
            this.Controls.Add(this.chkDetails);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnClearAlbum);
            this.Controls.Add(this.btnSelectAlbum);
            this.Controls.Add(this.btnOpenAlbum);
            this.Controls.Add(this.btnLoadFriendsList);
            this.Controls.Add(this.lvPhotos);
            this.Controls.Add(this.tvAlbums);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 420);
            this.Name = "FacebookImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FacebookImport_FormClosing);
            this.Shown += new System.EventHandler(this.FacebookImport_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picHelpGeneral)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
