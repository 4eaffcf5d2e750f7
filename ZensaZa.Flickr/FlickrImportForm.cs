/*
 * A modal Windows Forms dialog that searches Flickr's REST API, lists one page of matching photos
 * with square thumbnails and downloads the checked ones to a cache folder. Searching and importing
 * both run on the UI thread through RunWork, which locks the controls and turns service errors
 * into message boxes. ReportProgress pumps messages with Application.DoEvents so the Stop button
 * can set stopRequested, which the download loops read as their signal to break. The photos list
 * and the list view items share one order, and the selected list, capped at capacity, is what
 * ShowSelection draws the check marks from.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using ZensaZa.Flickr.Properties;
#endregion

namespace ZensaZa.Flickr
{
#pragma warning disable 1591
    /// <summary>
    /// Searches Flickr (flickr.photos.search), shows the matches with their thumbnails, lets the
    /// user select up to the import capacity and downloads the selected photos into the cache
    /// folder. The work is in the internal methods Search, SelectAll, UnselectAll and
    /// ImportSelected; the button handlers call them.
    /// </summary>
    internal class FlickrImportForm : Form
    {
        #region Member Variables
        // Sent while the settings hold no key of the user's own.
        private const string ZensaZaApiKey = "3f8ab7b313150289985a3eea4f792624";
        /// <summary>
        /// The Unix epoch in UTC: Flickr's dateupload values count seconds from it, and ToUnixTime
        /// measures the date filters from it.
        /// </summary>
        private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // The flickr.photos.search extras of the sizes offered, by longest side.
        private static readonly string[] sizeExtras = { "url_s", "url_n", "url_m", "url_z", "url_c", "url_l" };
        /// <summary>
        /// Captions for cboSize, parallel to sizeExtras: the combo box index picks the extra, so
        /// both arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] sizeTexts = { "240 px", "320 px", "500 px", "640 px", "800 px", "1024 px" };

        /// <summary>
        /// Most photos that may be selected at once; the check handler and SelectAll both stop
        /// adding at this count.
        /// </summary>
        private readonly int capacity;
        /// <summary>
        /// The listed page in list order; index i here is item i of lvPhotos, which
        /// DownloadThumbnails relies on.
        /// </summary>
        private readonly List<FlickrPhoto> photos = new List<FlickrPhoto>();
        /// <summary>
        /// The checked photos in the order they were chosen, which is also the download order.
        /// </summary>
        private readonly List<FlickrPhoto> selected = new List<FlickrPhoto>();
        /// <summary>
        /// Set by Stop and read by ReportProgress; Search and ImportSelected clear it before their
        /// loops.
        /// </summary>
        private bool stopRequested;
        /// <summary>
        /// True while ShowSelection sets check marks, so lvPhotos_ItemChecked ignores the events
        /// that raises.
        /// </summary>
        private bool updatingChecks;

        private IContainer components;
        private TabControl tcSearch;
        private TabPage tpSearch;
        private Label lblKeywordsTitle;
        private TextBox txtKeywords;
        private PictureBox picHelpGeneral;
        private RadioButton optAllKeywords;
        private RadioButton optAnyKeyword;
        private Label lblUserTitle;
        private TextBox txtUser;
        private Label lblStartDateTitle;
        private DateTimePicker dtpStartDate;
        private Label lblEndDateTitle;
        private DateTimePicker dtpEndDate;
        private Label lblPageSizeTitle;
        private NumericUpDown nudPageSize;
        private Label lblSizeTitle;
        private ComboBox cboSize;
        private Button btnSearch;
        private Label lblInfoTitle;
        private Label lblMatches;
        private ListView lvPhotos;
        private ColumnHeader chTitle;
        private ColumnHeader chBy;
        private ColumnHeader chDate;
        private ImageList imlThumbnails;
        private CheckBox chkDetails;
        private Label lblSelected;
        private Button btnSelect;
        private Button btnUnselect;
        private Label lblDownloadProgress;
        private Label lblStatus;
        private ProgressBar pbProgress;
        private Button btnStop;
        private Button btnSettings;
        private Button btnImport;
        private Button btnClose;
        #endregion

        public FlickrImportForm(int capacity)
        {
            InitializeComponent();

            Helper.SetCaptions(this);
            Helper.SetToolTips(this);
            picHelpGeneral.Image = Resources.Help;
            chTitle.Text = Resources.cap_Title;
            chBy.Text = Resources.cap_By;
            chDate.Text = Resources.cap_Date;
            cboSize.Items.AddRange(sizeTexts);
            // Index 2 is "500 px", the url_m extra.
            cboSize.SelectedIndex = 2;

            this.capacity = capacity;
        }

        internal bool ImportedImages { get; private set; }

        #region Buttons Events
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search drops the selection, so the user is asked first only when something is
            // selected.
            if (selected.Count > 0 &&
                MessageBox.Show(Resources.msg_ResetSelection, Resources.cap_FlickrAddIn, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // The end date moves to midnight of the next day so photos uploaded on that day still
            // match; e.g. an end of 5 May sends 6 May 00:00 local time.
            RunWork(() => Search(txtKeywords.Text, optAllKeywords.Checked, txtUser.Text,
                dtpStartDate.Checked ? dtpStartDate.Value.Date : (DateTime?)null,
                dtpEndDate.Checked ? dtpEndDate.Value.Date.AddDays(1) : (DateTime?)null,
                (int)nudPageSize.Value, sizeExtras[cboSize.SelectedIndex]));
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void btnUnselect_Click(object sender, EventArgs e)
        {
            UnselectAll();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // RunWork returns only after the import ends; ImportedImages is set once any file was
            // written, so a stopped or failed import that saved some photos also closes the dialog
            // with OK.
            RunWork(() => ImportSelected());
            if (ImportedImages)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            stopRequested = true;
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (var settings = new SettingsForm())
            {
                // Settings change only when the dialog is accepted.
                if (settings.ShowDialog(this) != DialogResult.OK) return;

                Settings.Default.CacheFolder = settings.CachePath;
                Settings.Default.ShowCopyrightsAlert = settings.CopyrightAlerts;
                Settings.Default.ConnectionTimeout = settings.ConnectionTimeout;
                Settings.Default.DownloadThumbnailTimeout = settings.DownloadThumbnailTimeout;
                Settings.Default.DownloadImageTimeout = settings.DownloadImageTimeout;
                // Trimmed so a key of only spaces reads as blank and CallMethod falls back to the
                // built-in key.
                Settings.Default.ApplicationKey = settings.ApplicationKey.Trim();
                Settings.Default.Save();
            }
        }
        #endregion

        #region List Events
        private void lvPhotos_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Changes made by ShowSelection itself must not edit the selection.
            if (updatingChecks) return;
            var photo = (FlickrPhoto)e.Item.Tag;
            // A check past the capacity, or of a photo already selected, leaves the list
            // unchanged.
            if (!e.Item.Checked)
                selected.Remove(photo);
            else if (!selected.Contains(photo) && selected.Count < capacity)
                selected.Add(photo);
            // ShowSelection takes back a check past the capacity.
            ShowSelection();
        }

        private void chkDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Thumbnails show in LargeIcon view only, since imlThumbnails is the list's large
            // image list.
            lvPhotos.View = chkDetails.Checked ? View.Details : View.LargeIcon;
        }
        #endregion

        #region Search
        /// <summary>
        /// Finds the user (when one is given), searches the photos with the keywords as tags and
        /// lists the first page of matches with their thumbnails. The previous matches and the
        /// selection are dropped. Returns the number of matches on Flickr.
        /// </summary>
        /// <exception cref="FlickrException">A blank search, an unknown user or an error answer.</exception>
        /// <exception cref="WebException">The service can't be reached.</exception>
        internal int Search(string keywords, bool allKeywords, string userName, DateTime? startDate, DateTime? endDate, int pageSize, string sizeExtra)
        {
            // Keywords are split on spaces and commas and joined with commas; e.g. "red  car, sky"
            // becomes "red,car,sky", and a text of only separators becomes empty.
            var tags = string.Join(",", keywords.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));
            userName = userName.Trim();
            // Tags or a user name is needed; dates alone do not make a search.
            if (tags.Length == 0 && userName.Length == 0)
                throw new FlickrException(0, Resources.msg_BlankSearch);

            // The old page is dropped before any request, so a failed search leaves an empty list
            // and no selection.
            stopRequested = false;
            photos.Clear();
            selected.Clear();
            lvPhotos.Items.Clear();
            imlThumbnails.Images.Clear();
            ShowSelection();

            string userId = null;
            if (userName.Length > 0)
            {
                ReportProgress(Resources.cap_GettingUser, 0, 1);
                userId = FindUserId(userName);
            }

            // user_id and the date bounds are null when unused and drop out of the URL; extras
            // asks for the owner name, upload time, the thumbnail address url_t and the chosen
            // size's address.
            var answer = CallMethod("flickr.photos.search",
                "tags", tags,
                "tag_mode", allKeywords ? "all" : "any",
                "user_id", userId,
                "min_upload_date", startDate.HasValue ? ToUnixTime(startDate.Value).ToString() : null,
                "max_upload_date", endDate.HasValue ? ToUnixTime(endDate.Value).ToString() : null,
                "per_page", pageSize.ToString(),
                "page", "1",
                "extras", "owner_name,date_upload,url_t," + sizeExtra);
            var page = (Dictionary<string, object>)answer["photos"];
            // Convert takes the total whether the JSON holds it as a number or as a string.
            int total = Convert.ToInt32(page["total"]);
            lblMatches.Text = string.Format(Resources.cap_MatchCount, total);

            // JavaScriptSerializer returns JSON arrays as object[] and JSON objects as
            // Dictionary<string, object>.
            foreach (Dictionary<string, object> item in (object[])page["photo"])
            {
                // dateupload is seconds since the epoch; e.g. 86400 gives 2 Jan 1970 00:00 UTC
                // before the shift to local time.
                var photo = new FlickrPhoto
                {
                    Id = (string)item["id"],
                    Title = (string)item["title"],
                    OwnerName = (string)item["ownername"],
                    DateUpload = epoch.AddSeconds(Convert.ToInt64(item["dateupload"])).ToLocalTime(),
                    ThumbnailUrl = (string)item["url_t"],
                    ImageUrl = (string)item[sizeExtra]
                };
                photos.Add(photo);
                // The item's Tag points back to its photo, which is how check events and
                // ShowSelection find it.
                lvPhotos.Items.Add(new ListViewItem(new[] { photo.Title, photo.OwnerName, photo.DateUpload.ToShortDateString() }) { Tag = photo });
            }

            // Thumbnails load after every item is listed, so the list is complete even when Stop
            // cuts the downloads short.
            DownloadThumbnails();
            return total;
        }

        /// <summary>The NSID of the user, by flickr.people.findByUsername.</summary>
        private string FindUserId(string userName)
        {
            try
            {
                var answer = CallMethod("flickr.people.findByUsername", "username", userName);
                // The answer's user object carries the NSID that flickr.photos.search takes as
                // user_id.
                return (string)((Dictionary<string, object>)answer["user"])["nsid"];
            }
            catch (FlickrException ex)
            {
                // Flickr's code 1: user not found.
                if (ex.Code == 1) throw new FlickrException(ex.Code, Resources.msg_InvalidUserName);
                // Other codes go up unchanged, keeping the original stack.
                throw;
            }
        }

        private void DownloadThumbnails()
        {
            for (int i = 0; i < photos.Count; i++)
            {
                // Stop ends the loop; items not yet reached keep no image.
                if (!ReportProgress(Resources.cap_DownladingThumbnails, i, photos.Count)) break;

                using (var response = CreateRequest(photos[i].ThumbnailUrl, Settings.Default.DownloadThumbnailTimeout).GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    // The thumbnail at its own size stays on the photo; the list gets a squared
                    // copy.
                    photos[i].Thumbnail = new Bitmap(stream);
                }
                imlThumbnails.Images.Add(FitInSquare(photos[i].Thumbnail, imlThumbnails.ImageSize.Width));
                // The image just added is the last in the list, and item i belongs to photos[i].
                lvPhotos.Items[i].ImageIndex = imlThumbnails.Images.Count - 1;
            }
            // Clears the status caption and empties the bar.
            ReportProgress(string.Empty, 0, 1);
        }

        /// <summary>
        /// Calls a method of the REST API with name/value pairs (a null or blank value is left
        /// out) and returns the JSON answer.
        /// </summary>
        private static Dictionary<string, object> CallMethod(string method, params string[] parameters)
        {
            var apiKey = Settings.Default.ApplicationKey.Trim();
            // A blank key in the settings falls back to the built-in key.
            if (apiKey.Length == 0) apiKey = ZensaZaApiKey;

            var url = Settings.Default.ApiUrl.TrimEnd('/') + "/services/rest/?method=" + method + "&api_key=" + Uri.EscapeDataString(apiKey);
            // parameters alternates names and values and is read two at a time, so its length must
            // be even; e.g. ("page", "1") appends &page=1.
            for (int i = 0; i < parameters.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(parameters[i + 1]))
                    url += "&" + parameters[i] + "=" + Uri.EscapeDataString(parameters[i + 1]);
            }
            // Asks for plain JSON rather than a JSONP function wrapper, so the text deserializes
            // directly.
            url += "&format=json&nojsoncallback=1";

            string json;
            using (var response = CreateRequest(url, Settings.Default.ConnectionTimeout).GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                json = reader.ReadToEnd();
            }

            var answer = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(json);
            // Any stat other than "ok" carries Flickr's error code and message, which go on in a
            // FlickrException.
            if ((string)answer["stat"] != "ok")
                throw new FlickrException(Convert.ToInt32(answer["code"]), Resources.msg_ErrorConnecting + answer["message"]);
            return answer;
        }

        private static WebRequest CreateRequest(string url, int timeoutSeconds)
        {
            var request = WebRequest.Create(url);
            // Settings hold seconds and WebRequest.Timeout takes milliseconds; e.g. 30 becomes
            // 30000.
            request.Timeout = timeoutSeconds * 1000;
            return request;
        }

        private static long ToUnixTime(DateTime date)
        {
            // A date without a kind is taken as local time; e.g. 1970-01-02 00:00 UTC gives 86400.
            return (long)(date.ToUniversalTime() - epoch).TotalSeconds;
        }

        /// <summary>The thumbnail centred on a white square, so the image list does not stretch it.</summary>
        private static Bitmap FitInSquare(Image image, int side)
        {
            var square = new Bitmap(side, side);
            using (var g = Graphics.FromImage(square))
            {
                g.Clear(Color.White);
                // Scaling only shrinks: with side 100 a 240x160 image scales by 100/240 to 100x66
                // and is drawn at (0, 17), while a 75x75 image stays 75x75 at (12, 12).
                float scale = Math.Min(1f, (float)side / Math.Max(image.Width, image.Height));
                int width = (int)(image.Width * scale), height = (int)(image.Height * scale);
                g.DrawImage(image, (side - width) / 2, (side - height) / 2, width, height);
            }
            return square;
        }
        #endregion

        #region Selection
        /// <summary>Selects the listed photos in order until the capacity is reached.</summary>
        internal void SelectAll()
        {
            // Walks in list order and skips photos already chosen; e.g. with capacity 3 and photo
            // 4 of 5 already selected, photos 1 and 2 are added and the loop stops.
            foreach (var photo in photos)
            {
                if (selected.Count >= capacity) break;
                if (!selected.Contains(photo)) selected.Add(photo);
            }
            ShowSelection();
        }

        internal void UnselectAll()
        {
            selected.Clear();
            ShowSelection();
        }

        /// <summary>Checks the selected photos in the list and shows their count.</summary>
        private void ShowSelection()
        {
            updatingChecks = true;
            foreach (ListViewItem item in lvPhotos.Items)
            {
                // Each check mark is rebuilt from the selection, which also removes a check the
                // handler refused to record.
                item.Checked = selected.Contains((FlickrPhoto)item.Tag);
            }
            updatingChecks = false;
            lblSelected.Text = string.Format(Resources.cap_SelectedCount, selected.Count);
            // RunWork leaves the Import button to this line, so it is enabled exactly when
            // something is selected.
            btnImport.Enabled = selected.Count > 0;
        }
        #endregion

        #region Import
        /// <summary>
        /// Downloads the selected photos into the cache folder as {id}.jpg until all are done or
        /// Stop is pressed. Returns how many were written.
        /// </summary>
        /// <exception cref="WebException">The service can't be reached.</exception>
        internal int ImportSelected()
        {
            var folder = Options.SettingsCacheFolder;
            // Creates the folder when it is missing and leaves an existing one as it is.
            Directory.CreateDirectory(folder);
            stopRequested = false;

            int count = 0;
            foreach (var photo in selected)
            {
                // Progress counts the files written so far against the whole selection; Stop
                // breaks before the next download.
                if (!ReportProgress(Resources.cap_DownloadingImage, count, selected.Count)) break;

                using (var response = CreateRequest(photo.ImageUrl, Settings.Default.DownloadImageTimeout).GetResponse())
                using (var stream = response.GetResponseStream())
                using (var file = File.Create(Path.Combine(folder, photo.Id + ".jpg")))
                {
                    stream.CopyTo(file);
                }
                count++;
                // Set after each written file, so photos saved before a Stop or a failure still
                // count as imported.
                ImportedImages = true;
                // The folder is recorded only once a file is in it.
                Options.Instance.CacheFolder = folder;
            }
            ReportProgress(string.Empty, 0, 1);
            return count;
        }
        #endregion

        #region Progress
        /// <summary>
        /// Runs a search or an import from a button: the search page and buttons are disabled but
        /// Stop, and the errors are shown as messages.
        /// </summary>
        private void RunWork(Action work)
        {
            // Every control that could start other work is disabled, leaving Stop as the only one
            // to press.
            tcSearch.Enabled = btnSelect.Enabled = btnUnselect.Enabled = btnImport.Enabled = btnSettings.Enabled = btnClose.Enabled = false;
            btnStop.Enabled = true;
            try
            {
                // The work runs on the UI thread; the ReportProgress calls inside it keep the form
                // responsive.
                work();
            }
            catch (FlickrException ex)
            {
                MessageBox.Show(ex.Message, Resources.cap_FlickrAddIn, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (WebException ex)
            {
                MessageBox.Show(Resources.msg_ErrorConnecting + ex.Message, Resources.cap_FlickrAddIn, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after success, error or Stop alike: the bar is reset, the controls come
                // back and ShowSelection sets Import from the selection.
                ReportProgress(string.Empty, 0, 1);
                tcSearch.Enabled = btnSelect.Enabled = btnUnselect.Enabled = btnSettings.Enabled = btnClose.Enabled = true;
                btnStop.Enabled = false;
                ShowSelection();
            }
        }

        /// <summary>
        /// Shows the step and lets the form handle its events (Stop among them) while it is shown.
        /// Returns false once Stop was pressed.
        /// </summary>
        private bool ReportProgress(string caption, int value, int maximum)
        {
            lblStatus.Text = caption;
            // Maximum is set before Value so the value falls inside the new range.
            pbProgress.Maximum = maximum;
            pbProgress.Value = value;
            // DoEvents lets a Stop click run btnStop_Click before the next download; it is skipped
            // while the form is hidden.
            if (Visible) Application.DoEvents();
            return !stopRequested;
        }
        #endregion

        #region Windows Forms Destructor & Initialization
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls: Enter starts a search, Escape and Close end the dialog with Cancel,
        /// the page size ranges from 1 to 500 with 100 as the default, and cboSize accepts only its
        /// listed items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcSearch = new System.Windows.Forms.TabControl();
            this.tpSearch = new System.Windows.Forms.TabPage();
            this.lblKeywordsTitle = new System.Windows.Forms.Label();
            this.txtKeywords = new System.Windows.Forms.TextBox();
            this.picHelpGeneral = new System.Windows.Forms.PictureBox();
            this.optAllKeywords = new System.Windows.Forms.RadioButton();
            this.optAnyKeyword = new System.Windows.Forms.RadioButton();
            this.lblUserTitle = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblStartDateTitle = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDateTitle = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblPageSizeTitle = new System.Windows.Forms.Label();
            this.nudPageSize = new System.Windows.Forms.NumericUpDown();
            this.lblSizeTitle = new System.Windows.Forms.Label();
            this.cboSize = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblInfoTitle = new System.Windows.Forms.Label();
            this.lblMatches = new System.Windows.Forms.Label();
            this.lvPhotos = new System.Windows.Forms.ListView();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chBy = new System.Windows.Forms.ColumnHeader();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.imlThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.chkDetails = new System.Windows.Forms.CheckBox();
            this.lblSelected = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnUnselect = new System.Windows.Forms.Button();
            this.lblDownloadProgress = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tcSearch.SuspendLayout();
            this.tpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelpGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageSize)).BeginInit();
            this.SuspendLayout();
            // 
            // tcSearch
            // 
            this.tcSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tcSearch.Controls.Add(this.tpSearch);
            this.tcSearch.Location = new System.Drawing.Point(12, 12);
            this.tcSearch.Name = "tcSearch";
            this.tcSearch.SelectedIndex = 0;
            this.tcSearch.Size = new System.Drawing.Size(250, 417);
            this.tcSearch.TabIndex = 0;
            // 
            // tpSearch
            // 
            this.tpSearch.Controls.Add(this.lblKeywordsTitle);
            this.tpSearch.Controls.Add(this.txtKeywords);
            this.tpSearch.Controls.Add(this.picHelpGeneral);
            this.tpSearch.Controls.Add(this.optAllKeywords);
            this.tpSearch.Controls.Add(this.optAnyKeyword);
            this.tpSearch.Controls.Add(this.lblUserTitle);
            this.tpSearch.Controls.Add(this.txtUser);
            this.tpSearch.Controls.Add(this.lblStartDateTitle);
            this.tpSearch.Controls.Add(this.dtpStartDate);
            this.tpSearch.Controls.Add(this.lblEndDateTitle);
            this.tpSearch.Controls.Add(this.dtpEndDate);
            this.tpSearch.Controls.Add(this.lblPageSizeTitle);
            this.tpSearch.Controls.Add(this.nudPageSize);
            this.tpSearch.Controls.Add(this.lblSizeTitle);
            this.tpSearch.Controls.Add(this.cboSize);
            this.tpSearch.Controls.Add(this.btnSearch);
            this.tpSearch.Location = new System.Drawing.Point(4, 22);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tpSearch.Size = new System.Drawing.Size(242, 391);
            this.tpSearch.TabIndex = 0;
            this.tpSearch.Text = "...";
            this.tpSearch.UseVisualStyleBackColor = true;
            // 
            // lblKeywordsTitle
            // 
            this.lblKeywordsTitle.AutoSize = true;
            this.lblKeywordsTitle.Location = new System.Drawing.Point(6, 8);
            this.lblKeywordsTitle.Name = "lblKeywordsTitle";
            this.lblKeywordsTitle.Size = new System.Drawing.Size(16, 13);
            this.lblKeywordsTitle.TabIndex = 0;
            this.lblKeywordsTitle.Text = "...";
            // 
            // txtKeywords
            // 
            this.txtKeywords.Location = new System.Drawing.Point(9, 24);
            this.txtKeywords.Name = "txtKeywords";
            this.txtKeywords.Size = new System.Drawing.Size(200, 20);
            this.txtKeywords.TabIndex = 1;
            // 
            // picHelpGeneral
            // 
            this.picHelpGeneral.Location = new System.Drawing.Point(215, 26);
            this.picHelpGeneral.Name = "picHelpGeneral";
            this.picHelpGeneral.Size = new System.Drawing.Size(16, 16);
            this.picHelpGeneral.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHelpGeneral.TabIndex = 2;
            this.picHelpGeneral.TabStop = false;
            // 
            // optAllKeywords
            // 
            this.optAllKeywords.AutoSize = true;
            this.optAllKeywords.Checked = true;
            this.optAllKeywords.Location = new System.Drawing.Point(9, 50);
            this.optAllKeywords.Name = "optAllKeywords";
            this.optAllKeywords.Size = new System.Drawing.Size(34, 17);
            this.optAllKeywords.TabIndex = 3;
            this.optAllKeywords.TabStop = true;
            this.optAllKeywords.Text = "...";
            this.optAllKeywords.UseVisualStyleBackColor = true;
            // 
            // optAnyKeyword
            // 
            this.optAnyKeyword.AutoSize = true;
            this.optAnyKeyword.Location = new System.Drawing.Point(100, 50);
            this.optAnyKeyword.Name = "optAnyKeyword";
            this.optAnyKeyword.Size = new System.Drawing.Size(34, 17);
            this.optAnyKeyword.TabIndex = 4;
            this.optAnyKeyword.Text = "...";
            this.optAnyKeyword.UseVisualStyleBackColor = true;
            // 
            // lblUserTitle
            // 
            this.lblUserTitle.AutoSize = true;
            this.lblUserTitle.Location = new System.Drawing.Point(6, 80);
            this.lblUserTitle.Name = "lblUserTitle";
            this.lblUserTitle.Size = new System.Drawing.Size(16, 13);
            this.lblUserTitle.TabIndex = 5;
            this.lblUserTitle.Text = "...";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(9, 96);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(222, 20);
            this.txtUser.TabIndex = 6;
            // 
            // lblStartDateTitle
            // 
            this.lblStartDateTitle.AutoSize = true;
            this.lblStartDateTitle.Location = new System.Drawing.Point(6, 126);
            this.lblStartDateTitle.Name = "lblStartDateTitle";
            this.lblStartDateTitle.Size = new System.Drawing.Size(16, 13);
            this.lblStartDateTitle.TabIndex = 7;
            this.lblStartDateTitle.Text = "...";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Checked = false;
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(9, 142);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.ShowCheckBox = true;
            this.dtpStartDate.Size = new System.Drawing.Size(222, 20);
            this.dtpStartDate.TabIndex = 8;
            // 
            // lblEndDateTitle
            // 
            this.lblEndDateTitle.AutoSize = true;
            this.lblEndDateTitle.Location = new System.Drawing.Point(6, 172);
            this.lblEndDateTitle.Name = "lblEndDateTitle";
            this.lblEndDateTitle.Size = new System.Drawing.Size(16, 13);
            this.lblEndDateTitle.TabIndex = 9;
            this.lblEndDateTitle.Text = "...";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Checked = false;
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new System.Drawing.Point(9, 188);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.ShowCheckBox = true;
            this.dtpEndDate.Size = new System.Drawing.Size(222, 20);
            this.dtpEndDate.TabIndex = 10;
            // 
            // lblPageSizeTitle
            // 
            this.lblPageSizeTitle.AutoSize = true;
            this.lblPageSizeTitle.Location = new System.Drawing.Point(6, 222);
            this.lblPageSizeTitle.Name = "lblPageSizeTitle";
            this.lblPageSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblPageSizeTitle.TabIndex = 11;
            this.lblPageSizeTitle.Text = "...";
            // 
            // nudPageSize
            // 
            this.nudPageSize.Location = new System.Drawing.Point(150, 220);
            this.nudPageSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudPageSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPageSize.Name = "nudPageSize";
            this.nudPageSize.Size = new System.Drawing.Size(81, 20);
            this.nudPageSize.TabIndex = 12;
            this.nudPageSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblSizeTitle
            // 
            this.lblSizeTitle.AutoSize = true;
            this.lblSizeTitle.Location = new System.Drawing.Point(6, 250);
            this.lblSizeTitle.Name = "lblSizeTitle";
            this.lblSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblSizeTitle.TabIndex = 13;
            this.lblSizeTitle.Text = "...";
            // 
            // cboSize
            // 
            this.cboSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSize.Location = new System.Drawing.Point(150, 247);
            this.cboSize.Name = "cboSize";
            this.cboSize.Size = new System.Drawing.Size(81, 21);
            this.cboSize.TabIndex = 14;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(156, 282);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "...";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblInfoTitle
            // 
            this.lblInfoTitle.AutoSize = true;
            this.lblInfoTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInfoTitle.Location = new System.Drawing.Point(270, 14);
            this.lblInfoTitle.Name = "lblInfoTitle";
            this.lblInfoTitle.Size = new System.Drawing.Size(16, 13);
            this.lblInfoTitle.TabIndex = 1;
            this.lblInfoTitle.Text = "...";
            // 
            // lblMatches
            // 
            this.lblMatches.AutoSize = true;
            this.lblMatches.Location = new System.Drawing.Point(270, 32);
            this.lblMatches.Name = "lblMatches";
            this.lblMatches.Size = new System.Drawing.Size(16, 13);
            this.lblMatches.TabIndex = 2;
            this.lblMatches.Text = "...";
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
            this.lvPhotos.LargeImageList = this.imlThumbnails;
            this.lvPhotos.Location = new System.Drawing.Point(273, 50);
            this.lvPhotos.Name = "lvPhotos";
            this.lvPhotos.Size = new System.Drawing.Size(475, 325);
            this.lvPhotos.TabIndex = 3;
            this.lvPhotos.UseCompatibleStateImageBehavior = false;
            this.lvPhotos.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvPhotos_ItemChecked);
            // 
            // chTitle
            // 
            this.chTitle.Width = 220;
            // 
            // chBy
            // 
            this.chBy.Width = 120;
            // 
            // chDate
            // 
            this.chDate.Width = 100;
            // 
            // imlThumbnails
            // 
            this.imlThumbnails.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imlThumbnails.ImageSize = new System.Drawing.Size(100, 100);
            // 
            // chkDetails
            // 
            this.chkDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDetails.AutoSize = true;
            this.chkDetails.Location = new System.Drawing.Point(273, 381);
            this.chkDetails.Name = "chkDetails";
            this.chkDetails.Size = new System.Drawing.Size(34, 17);
            this.chkDetails.TabIndex = 4;
            this.chkDetails.Text = "...";
            this.chkDetails.UseVisualStyleBackColor = true;
            this.chkDetails.CheckedChanged += new System.EventHandler(this.chkDetails_CheckedChanged);
            // 
            // lblSelected
            // 
            this.lblSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelected.AutoSize = true;
            this.lblSelected.Location = new System.Drawing.Point(270, 410);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(16, 13);
            this.lblSelected.TabIndex = 5;
            this.lblSelected.Text = "...";
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(592, 405);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnUnselect
            // 
            this.btnUnselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnselect.Location = new System.Drawing.Point(673, 405);
            this.btnUnselect.Name = "btnUnselect";
            this.btnUnselect.Size = new System.Drawing.Size(75, 23);
            this.btnUnselect.TabIndex = 7;
            this.btnUnselect.Text = "...";
            this.btnUnselect.UseVisualStyleBackColor = true;
            this.btnUnselect.Click += new System.EventHandler(this.btnUnselect_Click);
            // 
            // lblDownloadProgress
            // 
            this.lblDownloadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDownloadProgress.AutoSize = true;
            this.lblDownloadProgress.Location = new System.Drawing.Point(12, 445);
            this.lblDownloadProgress.Name = "lblDownloadProgress";
            this.lblDownloadProgress.Size = new System.Drawing.Size(16, 13);
            this.lblDownloadProgress.TabIndex = 8;
            this.lblDownloadProgress.Text = "...";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.Location = new System.Drawing.Point(70, 445);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(195, 13);
            this.lblStatus.TabIndex = 9;
            // 
            // pbProgress
            // 
            this.pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbProgress.Location = new System.Drawing.Point(273, 440);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(394, 23);
            this.pbProgress.TabIndex = 10;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(673, 440);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "...";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.Location = new System.Drawing.Point(12, 480);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(110, 23);
            this.btnSettings.TabIndex = 12;
            this.btnSettings.Text = "...";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Enabled = false;
            this.btnImport.Location = new System.Drawing.Point(592, 480);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 13;
            this.btnImport.Text = "...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(673, 480);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "...";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FlickrImportForm
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 515);
            this.Controls.Add(this.tcSearch);
            this.Controls.Add(this.lblInfoTitle);
            this.Controls.Add(this.lblMatches);
            this.Controls.Add(this.lvPhotos);
            this.Controls.Add(this.chkDetails);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnUnselect);
            this.Controls.Add(this.lblDownloadProgress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(776, 553);
            this.Name = "FlickrImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.tcSearch.ResumeLayout(false);
            this.tpSearch.ResumeLayout(false);
            this.tpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelpGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
#pragma warning restore
}
