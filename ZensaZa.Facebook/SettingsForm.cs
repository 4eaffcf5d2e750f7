using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ZensaZa.Facebook
{
#pragma warning disable 1591
    /// <summary>
    /// Settings dialog. It loads the saved values and exposes the user's choices through
    /// properties, but never writes them back; the caller reads the properties after an OK result.
    /// </summary>
    internal class SettingsForm : Form
    {
        #region Member Variables
        /// <summary>
        /// Starts from the saved setting, or the Pictures fallback, and changes only when the
        /// folder browser returns OK.
        /// </summary>
        private string cacheFolder;
        private IContainer components;
        private TabControl Options;
        private TabPage tpOptions;
        private CheckBox chkCopyrights;
        private Button btnOK;
        private Button btnCancel;
        private TabPage tpConnection;
        private NumericUpDown nudConnection;
        private Label nudConnectionTitle;
        private Label lblDownloadImageTitle;
        private NumericUpDown nudDownloadThumbnail;
        private Label lblDownloadThumbnailTitle;
        private NumericUpDown nudDownloadImage;
        private Label lblInfoTitle;
        private Label lblCacheFolderTitle;
        private Button btnCacheFolder;
        private TextBox txtCacheFolder;
        private TabPage tpAppKey;
        private TextBox txtCode;
        private Label txtCodeTitle;
        private TextBox txtKey;
        private Label txtKeyTitle;
        private LinkLabel lnkAppKey;
        #endregion

        public SettingsForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so every control exists when its "..." text is
            // replaced by the "txt_" resource named after it.
            Helper.SetCaptions(this);

            cacheFolder = Properties.Settings.Default.CacheFolder;
            // An unset or empty setting falls back to MyPictures\Download\Facebook; the folder is
            // not created here.
            if (string.IsNullOrEmpty(cacheFolder)) cacheFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Download", "Facebook");

            // Only the display is shortened; cacheFolder keeps the full path that CachePath
            // returns.
            txtCacheFolder.Text = GetShortenedFileName(cacheFolder, txtCacheFolder, '\\');
            chkCopyrights.Checked = !Properties.Settings.Default.ShowCopyrightsAlert;
            // NumericUpDown throws if Value is outside Minimum..Maximum (1..60), so saved timeouts
            // must stay in that range.
            nudConnection.Value = Properties.Settings.Default.ConnectionTimeout;
            nudDownloadThumbnail.Value = Properties.Settings.Default.DownloadThumbnailTimeout;
            nudDownloadImage.Value = Properties.Settings.Default.DownloadImageTimeout;
            // Surrounding whitespace in the saved key and code is dropped before display.
            txtKey.Text = Properties.Settings.Default.ApplicationKey.Trim();
            txtCode.Text = Properties.Settings.Default.ApplicationCode.Trim();
        }

        #region Buttons Events
        private void btnCacheFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Properties.Resources.cap_SelectDownloadFolder;
                // Opens the browser at the current folder; Cancel leaves both the path and its
                // shortened display unchanged.
                dialog.SelectedPath = cacheFolder;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    cacheFolder = dialog.SelectedPath;
                    txtCacheFolder.Text = GetShortenedFileName(cacheFolder, txtCacheFolder, '\\');
                }
            }
        }
        #endregion

        #region Links Events
        private void lnkAppKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the resource URL to the shell, which opens it with the default handler for
            // that address.
            System.Diagnostics.Process.Start(Properties.Resources.url_FacebookDev);
        }
        #endregion

        #region Properties
        internal string CachePath
        {
            get
            {
                return cacheFolder;
            }
        }
        internal bool CopyrightAlerts
        {
            get
            {
                return !chkCopyrights.Checked;
            }
        }
        internal int ConnectionTimeout
        {
            get
            {
                // The decimal-to-int cast truncates any fraction; the allowed range is 1 to 60 as
                // set in InitializeComponent.
                return (int)nudConnection.Value;
            }
        }
        internal int DownloadThumbnailTimeout
        {
            get
            {
                return (int)nudDownloadThumbnail.Value;
            }
        }
        internal int DownloadImageTimeout
        {
            get
            {
                return (int)nudDownloadImage.Value;
            }
        }
        internal string ApplicationKey
        {
            get
            {
                // Returned as typed; only the values loaded in the constructor are trimmed.
                return txtKey.Text;
            }
        }
        internal string ApplicationCode
        {
            get
            {
                return txtCode.Text;
            }
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Fits a path into the control's width by keeping the first segment and as many trailing
        /// segments as fit, with "..." in between. For example, "C:\a\b\c" with room only for "c"
        /// gives "C:\...\c". A path that fits is returned unchanged.
        /// </summary>
        private static string GetShortenedFileName(string filename, Control dest, char delimiter)
        {
            int destWidth = dest.Width;

            // test complete filename
            int fileNameSize = MeasureString(filename, dest);
            if (fileNameSize <= destWidth) return filename;

            string[] parts = filename.Split(delimiter);
            int count = parts.Length;
            // The first and last segments are always kept, so their combined width starts the
            // tally and displayParts starts at 1 for the last segment.
            int testSize = MeasureString(parts[0] + parts[count -1], dest);
            int displayParts = 1;

            // Walks backwards from the segment before the last and stops at the first one that no
            // longer fits, so only trailing segments are kept.
            for (int i = count - 2; i > 0; i--)
            {
                if (testSize + MeasureString(parts[i], dest) > destWidth) break;
                displayParts++;
                testSize += MeasureString(parts[i] + delimiter, dest);
            }

            string newFilename = parts[0] + delimiter + "..." + delimiter;
            // Takes the last displayParts segments; for parts {"C:","a","b","c"} with displayParts
            // 2 the start index is 2, giving "C:\...\b\c".
            newFilename += string.Join(new string(delimiter, 1), parts, count - displayParts, displayParts);

            return newFilename;
        }
        private static int MeasureString(string str, Control dest)
        {
            int width = 0;
            
            // Reading Handle creates the window handle if it does not exist yet, so this also
            // works from the constructor.
            using (Graphics g = Graphics.FromHwnd(dest.Handle))
            using (Font font = new Font(dest.Font, dest.Font.Style))
            {
                // ToSize truncates the measured width to whole pixels.
                width = g.MeasureString(str, font).ToSize().Width;
            }

            return width;
        }
        #endregion

        #region Windows Forms Destructor & Initialization
        /// <summary>
        /// Designer components are released only on an explicit dispose; the base call then
        /// disposes the form and its child controls.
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
        /// Builds three tab pages whose texts are "..." placeholders until SetCaptions replaces
        /// them. btnOK and btnCancel carry DialogResult values and are the accept and cancel
        /// buttons, so Enter and Esc close the dialog with OK or Cancel. The three timeout spinners
        /// allow 1 to 60 and start at 5, 9 and 12 before the constructor loads the saved values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZensaZa.Facebook.SettingsForm));
            this.Options = new System.Windows.Forms.TabControl();
            this.tpOptions = new System.Windows.Forms.TabPage();
            this.lblCacheFolderTitle = new System.Windows.Forms.Label();
            this.btnCacheFolder = new System.Windows.Forms.Button();
            this.txtCacheFolder = new System.Windows.Forms.TextBox();
            this.chkCopyrights = new System.Windows.Forms.CheckBox();
            this.tpConnection = new System.Windows.Forms.TabPage();
            this.lblInfoTitle = new System.Windows.Forms.Label();
            this.lblDownloadImageTitle = new System.Windows.Forms.Label();
            this.nudDownloadImage = new System.Windows.Forms.NumericUpDown();
            this.lblDownloadThumbnailTitle = new System.Windows.Forms.Label();
            this.nudDownloadThumbnail = new System.Windows.Forms.NumericUpDown();
            this.nudConnectionTitle = new System.Windows.Forms.Label();
            this.nudConnection = new System.Windows.Forms.NumericUpDown();
            this.tpAppKey = new System.Windows.Forms.TabPage();
            this.lnkAppKey = new System.Windows.Forms.LinkLabel();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtCodeTitle = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.txtKeyTitle = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.Options.SuspendLayout();
            this.tpOptions.SuspendLayout();
            this.tpConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDownloadImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDownloadThumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudConnection)).BeginInit();
            this.tpAppKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // Options
            // 
            this.Options.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Options.Controls.Add(this.tpOptions);
            this.Options.Controls.Add(this.tpConnection);
            this.Options.Controls.Add(this.tpAppKey);
            this.Options.Location = new System.Drawing.Point(12, 12);
            this.Options.MaximumSize = new System.Drawing.Size(0, 132);
            this.Options.MinimumSize = new System.Drawing.Size(386, 132);
            this.Options.Name = "Options";
            this.Options.SelectedIndex = 0;
            this.Options.Size = new System.Drawing.Size(386, 132);
            this.Options.TabIndex = 0;
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.lblCacheFolderTitle);
            this.tpOptions.Controls.Add(this.btnCacheFolder);
            this.tpOptions.Controls.Add(this.txtCacheFolder);
            this.tpOptions.Controls.Add(this.chkCopyrights);
            this.tpOptions.Location = new System.Drawing.Point(4, 22);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpOptions.Size = new System.Drawing.Size(378, 106);
            this.tpOptions.TabIndex = 1;
            this.tpOptions.Text = "...";
            this.tpOptions.UseVisualStyleBackColor = true;
            // 
            // lblCacheFolderTitle
            // 
            this.lblCacheFolderTitle.AutoSize = true;
            this.lblCacheFolderTitle.Location = new System.Drawing.Point(6, 8);
            this.lblCacheFolderTitle.Name = "lblCacheFolderTitle";
            this.lblCacheFolderTitle.Size = new System.Drawing.Size(16, 13);
            this.lblCacheFolderTitle.TabIndex = 0;
            this.lblCacheFolderTitle.Text = "...";
            // 
            // btnCacheFolder
            // 
            this.btnCacheFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCacheFolder.Location = new System.Drawing.Point(343, 3);
            this.btnCacheFolder.Name = "btnCacheFolder";
            this.btnCacheFolder.Size = new System.Drawing.Size(29, 23);
            this.btnCacheFolder.TabIndex = 2;
            this.btnCacheFolder.Text = "...";
            this.btnCacheFolder.UseVisualStyleBackColor = true;
            this.btnCacheFolder.Click += new System.EventHandler(this.btnCacheFolder_Click);
            // 
            // txtCacheFolder
            // 
            this.txtCacheFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCacheFolder.Location = new System.Drawing.Point(85, 5);
            this.txtCacheFolder.Name = "txtCacheFolder";
            this.txtCacheFolder.ReadOnly = true;
            this.txtCacheFolder.Size = new System.Drawing.Size(252, 20);
            this.txtCacheFolder.TabIndex = 1;
            // 
            // chkCopyrights
            // 
            this.chkCopyrights.Location = new System.Drawing.Point(9, 56);
            this.chkCopyrights.Name = "chkCopyrights";
            this.chkCopyrights.Size = new System.Drawing.Size(363, 44);
            this.chkCopyrights.TabIndex = 3;
            this.chkCopyrights.Text = "...";
            this.chkCopyrights.UseVisualStyleBackColor = true;
            // 
            // tpConnection
            // 
            this.tpConnection.Controls.Add(this.lblInfoTitle);
            this.tpConnection.Controls.Add(this.lblDownloadImageTitle);
            this.tpConnection.Controls.Add(this.nudDownloadImage);
            this.tpConnection.Controls.Add(this.lblDownloadThumbnailTitle);
            this.tpConnection.Controls.Add(this.nudDownloadThumbnail);
            this.tpConnection.Controls.Add(this.nudConnectionTitle);
            this.tpConnection.Controls.Add(this.nudConnection);
            this.tpConnection.Location = new System.Drawing.Point(4, 22);
            this.tpConnection.Name = "tpConnection";
            this.tpConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tpConnection.Size = new System.Drawing.Size(378, 106);
            this.tpConnection.TabIndex = 2;
            this.tpConnection.Text = "...";
            this.tpConnection.UseVisualStyleBackColor = true;
            // 
            // lblInfoTitle
            // 
            this.lblInfoTitle.AutoSize = true;
            this.lblInfoTitle.Location = new System.Drawing.Point(6, 90);
            this.lblInfoTitle.Name = "lblInfoTitle";
            this.lblInfoTitle.Size = new System.Drawing.Size(16, 13);
            this.lblInfoTitle.TabIndex = 6;
            this.lblInfoTitle.Text = "...";
            // 
            // lblDownloadImageTitle
            // 
            this.lblDownloadImageTitle.AutoSize = true;
            this.lblDownloadImageTitle.Location = new System.Drawing.Point(6, 62);
            this.lblDownloadImageTitle.Name = "lblDownloadImageTitle";
            this.lblDownloadImageTitle.Size = new System.Drawing.Size(16, 13);
            this.lblDownloadImageTitle.TabIndex = 4;
            this.lblDownloadImageTitle.Text = "...";
            // 
            // nudDownloadImage
            // 
            this.nudDownloadImage.Location = new System.Drawing.Point(157, 60);
            this.nudDownloadImage.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudDownloadImage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDownloadImage.Name = "nudDownloadImage";
            this.nudDownloadImage.Size = new System.Drawing.Size(62, 20);
            this.nudDownloadImage.TabIndex = 5;
            this.nudDownloadImage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDownloadImage.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // lblDownloadThumbnailTitle
            // 
            this.lblDownloadThumbnailTitle.AutoSize = true;
            this.lblDownloadThumbnailTitle.Location = new System.Drawing.Point(6, 34);
            this.lblDownloadThumbnailTitle.Name = "lblDownloadThumbnailTitle";
            this.lblDownloadThumbnailTitle.Size = new System.Drawing.Size(16, 13);
            this.lblDownloadThumbnailTitle.TabIndex = 2;
            this.lblDownloadThumbnailTitle.Text = "...";
            // 
            // nudDownloadThumbnail
            // 
            this.nudDownloadThumbnail.Location = new System.Drawing.Point(157, 34);
            this.nudDownloadThumbnail.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudDownloadThumbnail.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDownloadThumbnail.Name = "nudDownloadThumbnail";
            this.nudDownloadThumbnail.Size = new System.Drawing.Size(62, 20);
            this.nudDownloadThumbnail.TabIndex = 3;
            this.nudDownloadThumbnail.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDownloadThumbnail.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // nudConnectionTitle
            // 
            this.nudConnectionTitle.AutoSize = true;
            this.nudConnectionTitle.Location = new System.Drawing.Point(6, 8);
            this.nudConnectionTitle.Name = "nudConnectionTitle";
            this.nudConnectionTitle.Size = new System.Drawing.Size(16, 13);
            this.nudConnectionTitle.TabIndex = 0;
            this.nudConnectionTitle.Text = "...";
            // 
            // nudConnection
            // 
            this.nudConnection.Location = new System.Drawing.Point(157, 6);
            this.nudConnection.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudConnection.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudConnection.Name = "nudConnection";
            this.nudConnection.Size = new System.Drawing.Size(62, 20);
            this.nudConnection.TabIndex = 1;
            this.nudConnection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudConnection.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // tpAppKey
            // 
            this.tpAppKey.Controls.Add(this.lnkAppKey);
            this.tpAppKey.Controls.Add(this.txtCode);
            this.tpAppKey.Controls.Add(this.txtCodeTitle);
            this.tpAppKey.Controls.Add(this.txtKey);
            this.tpAppKey.Controls.Add(this.txtKeyTitle);
            this.tpAppKey.Location = new System.Drawing.Point(4, 22);
            this.tpAppKey.Name = "tpAppKey";
            this.tpAppKey.Padding = new System.Windows.Forms.Padding(3);
            this.tpAppKey.Size = new System.Drawing.Size(378, 106);
            this.tpAppKey.TabIndex = 3;
            this.tpAppKey.Text = "...";
            this.tpAppKey.UseVisualStyleBackColor = true;
            // 
            // lnkAppKey
            // 
            this.lnkAppKey.AutoSize = true;
            this.lnkAppKey.Location = new System.Drawing.Point(89, 55);
            this.lnkAppKey.Name = "lnkAppKey";
            this.lnkAppKey.Size = new System.Drawing.Size(16, 13);
            this.lnkAppKey.TabIndex = 4;
            this.lnkAppKey.TabStop = true;
            this.lnkAppKey.Text = "...";
            this.lnkAppKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAppKey_LinkClicked);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(92, 32);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(280, 20);
            this.txtCode.TabIndex = 3;
            // 
            // txtCodeTitle
            // 
            this.txtCodeTitle.AutoSize = true;
            this.txtCodeTitle.Location = new System.Drawing.Point(6, 34);
            this.txtCodeTitle.Name = "txtCodeTitle";
            this.txtCodeTitle.Size = new System.Drawing.Size(16, 13);
            this.txtCodeTitle.TabIndex = 2;
            this.txtCodeTitle.Text = "...";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(92, 6);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(280, 20);
            this.txtKey.TabIndex = 1;
            // 
            // txtKeyTitle
            // 
            this.txtKeyTitle.AutoSize = true;
            this.txtKeyTitle.Location = new System.Drawing.Point(6, 8);
            this.txtKeyTitle.Name = "txtKeyTitle";
            this.txtKeyTitle.Size = new System.Drawing.Size(16, 13);
            this.txtKeyTitle.TabIndex = 0;
            this.txtKeyTitle.Text = "...";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(236, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "...";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "...";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 185);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.Options);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 221);
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.Options.ResumeLayout(false);
            this.tpOptions.ResumeLayout(false);
            this.tpOptions.PerformLayout();
            this.tpConnection.ResumeLayout(false);
            this.tpConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDownloadImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDownloadThumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudConnection)).EndInit();
            this.tpAppKey.ResumeLayout(false);
            this.tpAppKey.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
#pragma warning restore
}
