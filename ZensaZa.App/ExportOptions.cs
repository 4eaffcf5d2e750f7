/*
 * Shows an export dialog in which the user picks an output format, sets its options and runs the
 * export. Each format radio button records its choice in activeSection, and all but XML build a
 * fresh options control in panExportHost through SetupExportControl. btnExport_Click then asks for
 * a target file or folder, or makes a temporary folder, and hands it to that control together with
 * a new ThreadAbort. The control reports back through the Progress and ProgressRange events, which
 * drive the progress bar. XML output skips the options control and is written directly from
 * CreateZensaZaXml.
 */
using ZensaZa.App.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class ExportOptions : Form
    {
        #region ExportSectionType enum

        /// <summary>
        /// Names the chosen format; None stays in place until a radio button is checked, and
        /// btnExport starts disabled until then.
        /// </summary>
        private enum ExportSectionType
        {
            None,
            PhotoFinish,
            DeepZoom,
            Html,
            Jpg,
            Xml
        }

        #endregion

        #region fields

        /// <summary>
        /// Replaced at the start of each export run, so btnAbort_Click always signals the run that
        /// is currently in progress.
        /// </summary>
        private ThreadAbort abortExport = new ThreadAbort();
        /// <summary>
        /// Holds the single options control hosted in panExportHost; SetupExportControl disposes it
        /// before building the next one.
        /// </summary>
        private ExportBase exportControl;
        private ExportSectionType activeSection;

        /// <summary>
        /// The source image size, passed to every export control and written into the XML.
        /// </summary>
        private int mainImageWidth;
        private int mainImageHeight;

        /// <summary>
        /// The last accepted target for each format, starting empty so the first dialog opens in
        /// the default export folder; later dialogs open in the folder chosen last time.
        /// </summary>
        private string htmFile = "";
        private string jpgFile = "";
        private string xmlFile = "";
        private string dzprjFile = "";
        private string photoFinishPath = "";

        private Project project;
        private ColorMatrix transformationMatrix;

        #endregion

        internal ExportOptions(Project project, ColorMatrix transformationMatrix, int mainImageWidth, int mainImageHeight)
        {
            InitializeComponent(); Helper.SetCaptions(this);

            this.mainImageWidth = mainImageWidth;
            this.mainImageHeight = mainImageHeight;

            this.project = project;
            this.transformationMatrix = transformationMatrix;

            // JPEG and Deep Zoom availability depend on the project's grid size, while HTML and
            // XML depend on feature flags alone; the XML option and its preview button are shown
            // or hidden together.
            optJpg.Enabled = FeaturesControl.JpegExport(project.GridSections);
            optDeepZoom.Enabled = FeaturesControl.DeepZoomExport(project.GridSections);
            optHtml.Enabled = FeaturesControl.HtmlExport;
            optXml.Visible = FeaturesControl.XmlExport;
            btnXmlPreview.Visible = FeaturesControl.XmlExport;
        }

        #region Events

        #region Control Events

        private void btnXmlPreview_Click(object sender, EventArgs e)
        {
            // The preview shows the same text that ExportXml writes to disk.
            using (XmlPreview frm = new XmlPreview())
            {
                frm.SetText(CreateZensaZaXml());
                frm.ShowDialog(this);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // panMain is disabled for the whole run, while btnAbort sits outside it on the
                // form, in the same place as btnExport, so it is the only control left usable.
                this.abortExport = new ThreadAbort();

                panMain.Enabled = false;
                btnAbort.Visible = true;

                string fileName;

                switch (activeSection)
                {
                    case ExportSectionType.Html:
                        fileName = GetFileName(htmFile, "htm", "Html", Properties.Resources.dlg_html);
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            htmFile = fileName;
                            panProgress.Visible = true;
                            exportControl.Export(htmFile, this.abortExport);
                        }
                        break;

                    case ExportSectionType.Jpg:
                        // In multi-image mode the JPEG export targets a folder instead of a single
                        // file.
                        if (((JpegExport)exportControl).MultiImage)
                        {
                            fileName = GetFolder(jpgFile, Properties.Resources.cap_SelectJpegPath, "Jpeg");
                            // A folder that already holds files needs confirmation; the default
                            // answer is No, and any answer other than Yes clears fileName, so
                            // nothing is exported.
                            if (!string.IsNullOrEmpty(fileName) && System.IO.Directory.GetFiles(fileName).Length > 0)
                            {
                                if (MessageBox.Show(this, string.Format(Properties.Resources.msg_FolderNotEmpty, fileName), Properties.Resources.msg_ZensaZaExport, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                    fileName = "";
                            }
                        }
                        else
                        {
                            fileName = GetFileName(jpgFile, "jpg", "Jpeg", Properties.Resources.dlg_jpeg);
                        }
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // jpgFile can hold either a folder or a .jpg path, which is why
                            // GetFolder strips a .jpg name before using it.
                            jpgFile = fileName;
                            panProgress.Visible = true;
                            exportControl.Export(jpgFile, this.abortExport);
                        }
                        break;

                    case ExportSectionType.DeepZoom:
                        fileName = GetFileName(dzprjFile, "html", "Deep Zoom", Properties.Resources.dlg_html);
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            dzprjFile = fileName;
                            panProgress.Visible = true;
                            exportControl.Export(dzprjFile, this.abortExport);
                        }
                        break;

                    case ExportSectionType.Xml:
                        fileName = GetFileName(xmlFile, "xml", "Xml", Properties.Resources.dlg_xml);
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            xmlFile = fileName;
                            // XML is written synchronously with no options control, so the
                            // progress panel is never shown for it.
                            ExportXml(xmlFile);
                        }
                        break;

                    case ExportSectionType.PhotoFinish:
                        // Photo Finish shows no save dialog; each run gets a new, empty folder
                        // under the temp path.
                        fileName = GetTempFolder();
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            photoFinishPath = fileName;
                            panProgress.Visible = true;
                            exportControl.Export(photoFinishPath, this.abortExport);
                        }
                        break;
                }
            }
            catch (AbortRequestException)
            {
                //nichts aendern
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // A failed export still makes the form usable again before its error goes on.
                btnAbort.Visible = false;
                panProgress.Visible = false;
                panMain.Enabled = true;
            }
        }

        /// <summary>
        /// Each event that is not a finish step advances the bar by one; a finish event fills it
        /// completely.
        /// </summary>
        private void exportControl_Progress(object sender, ProgressEventArgs e)
        {
            if (e.ApplyMessage)
            {
                lblAction.Text = e.Message;
            }
            if (e.Finish)
            {
                pbExportProgress.Value = pbExportProgress.Maximum;
            }
            else
            {
                pbExportProgress.Increment(1);
            }
            // Lets waiting window messages, such as a click on btnAbort, be handled while the
            // export reports progress.
            Application.DoEvents();
        }

        /// <summary>
        /// The value is reset to the new minimum so a second run starts from an empty bar.
        /// </summary>
        private void exportControl_ProgressRange(object sender, ProgressRangeEventArgs e)
        {
            pbExportProgress.Minimum = e.Minimum;
            pbExportProgress.Maximum = e.Maximum;
            pbExportProgress.Value = pbExportProgress.Minimum;
        }

        #endregion

        #region RadioButtons

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so each handler acts only for
        /// the newly checked button.
        /// </summary>
        private void optHtml_CheckedChanged(object sender, EventArgs e)
        {
            if (optHtml.Checked)
            {
                activeSection = ExportSectionType.Html;
                SetupExportControl();
            }
        }

        private void optJpg_CheckedChanged(object sender, EventArgs e)
        {
            if (optJpg.Checked)
            {
                activeSection = ExportSectionType.Jpg;
                SetupExportControl();
            }
        }

        private void optXml_CheckedChanged(object sender, EventArgs e)
        {
            if (optXml.Checked)
            {
                // XML has no options control, so the host is emptied and Export is enabled
                // directly.
                panExportHost.Controls.Clear();
                activeSection = ExportSectionType.Xml;
                btnExport.Enabled = true;
            }
        }

        private void optPhotoFinish_CheckedChanged(object sender, EventArgs e)
        {
            if (optPhotoFinish.Checked)
            {
                activeSection = ExportSectionType.PhotoFinish;
                SetupExportControl();
            }
        }

        private void optDeepZoom_CheckedChanged(object sender, EventArgs e)
        {
            if (optDeepZoom.Checked)
            {
                activeSection = ExportSectionType.DeepZoom;
                SetupExportControl();
            }
        }

        #endregion

        private void btnAbort_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Properties.Resources.msg_StopExport, Properties.Resources.msg_ZensaZaExport, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.abortExport.Abort();
            }
        }

        private void picHelpExport_Click(object sender, EventArgs e)
        {
            // The help key is built from the enum name, for example hlp_ExportJpg, or
            // hlp_ExportNone before any format is chosen.
            string tag = "hlp_Export" + activeSection;
            HelpForm.Show(this, tag);
        }

        #endregion

        #region private methods

        #region ExportControl (XML)

        /// <summary>
        /// Writes the file first, then offers to open it; answering Yes passes the path to
        /// Process.Start.
        /// </summary>
        void ExportXml(string xmlFile)
        {
            //write
            System.IO.File.WriteAllText(xmlFile, CreateZensaZaXml());

            //continue?
            if (MessageBox.Show(this, Properties.Resources.msg_XmlExportSuccess, Properties.Resources.msg_ZensaZaExport, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(xmlFile);
            }
        }

        /// <summary>
        /// Builds the XML by string formatting, with file names escaped through
        /// SecurityElement.Escape; lines end with CRLF, and the closing root tag has no trailing
        /// line break.
        /// </summary>
        internal string CreateZensaZaXml()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<ZensaZaExport Version=\"1.0\">\r\n");
            // Both the X and Y attributes take project.GridSections.
            sb.AppendFormat(" <Sections X=\"{0}\" Y=\"{0}\"/>\r\n", project.GridSections);
            sb.AppendFormat(" <SourceFile>\r\n");
            sb.AppendFormat("  <Name>{0}</Name>\r\n", System.Security.SecurityElement.Escape(project.MainImageName));
            sb.AppendFormat("  <Width>{0}</Width>\r\n", mainImageWidth);
            sb.AppendFormat("  <Height>{0}</Height>\r\n", mainImageHeight);
            sb.AppendFormat(" </SourceFile>\r\n");
            sb.AppendFormat(" <Files>\r\n");
            // Entries are sorted by X, then by Y; keys (1,0), (0,1) and (0,0) come out as (0,0),
            // (0,1), (1,0).
            foreach (KeyValuePair<Point, ImageInfo> kpv in project.ImageLocation.OrderBy(kpv => kpv.Key.X).ThenBy(kpv => kpv.Key.Y))
            {
                sb.AppendFormat("  <File X=\"{0}\" Y=\"{1}\" Name=\"{2}\" RotateFlip=\"{3}\" />\r\n", kpv.Key.X, kpv.Key.Y, System.Security.SecurityElement.Escape(kpv.Value.FileName), RotateFlipMethodTypeEx.ToText(kpv.Value.RotateFlipMethodType));
            }
            sb.AppendFormat(" </Files>\r\n");
            sb.AppendFormat("</ZensaZaExport>");
            return sb.ToString();
        }

        #endregion

        private void SetupExportControl()
        {
            // The old control is removed from the host and disposed before its replacement is
            // built, so at most one options control is hosted at a time.
            panExportHost.Controls.Clear();
            if (this.exportControl != null)
                this.exportControl.Dispose();

            switch (activeSection)
            {
                case ExportSectionType.Html:
                    this.exportControl = new HtmlExport(project, this.transformationMatrix, this.mainImageWidth, this.mainImageHeight);
                    break;
                case ExportSectionType.DeepZoom:
                    this.exportControl = new DeepZoomExport(project, this.transformationMatrix, this.mainImageWidth, this.mainImageHeight);
                    break;
                case ExportSectionType.Jpg:
                    this.exportControl = new JpegExport(project, this.transformationMatrix, this.mainImageWidth, this.mainImageHeight);
                    break;
                case ExportSectionType.PhotoFinish:
                    try
                    {
                        this.exportControl = new PhotoFinishExport(project, this.transformationMatrix, this.mainImageWidth, this.mainImageHeight);
                    }
                    catch (Exception ex)
                    {
                        // A failure to build the Photo Finish control is written to the Windows
                        // Application event log, under a source named after the executing
                        // assembly's full name.
                        EventLog log = new EventLog("Application");
                        log.Source = System.Reflection.Assembly.GetExecutingAssembly().ToString();
                        log.WriteEntry(ex.ToString(), EventLogEntryType.Error);

                        // The previous format's control is still held; Export must not run it.
                        btnExport.Enabled = false;
                        return;
                    }
                    break;
                default:
                    break;
            }

            this.exportControl.Location = new Point(0, 0);
            // The progress handlers are attached to each newly built control, so progress from the
            // current control reaches the form.
            this.exportControl.Progress += new ExportBase.ProgressHandler(exportControl_Progress);
            this.exportControl.ProgressRange += new ExportBase.ProgressRangeHandler(exportControl_ProgressRange);
            panExportHost.Controls.Add(this.exportControl);

            btnExport.Enabled = true;
        }

        /// <summary>
        /// Turns the 16 GUID bytes into 32 hexadecimal characters (for example, byte 0x0A becomes
        /// "0A") and tries again until no directory of that name exists.
        /// </summary>
        private static string GetTempFolder()
        {
            string fullPath;
            do
            {
                byte[] gb = Guid.NewGuid().ToByteArray();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < gb.Length; i++)
                {
                    sb.Append(gb[i].ToString("X2"));
                }
                fullPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), sb.ToString());
            } while (System.IO.Directory.Exists(fullPath));

            System.IO.Directory.CreateDirectory(fullPath);
            return fullPath;
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled, which callers treat as "do
        /// nothing".
        /// </summary>
        private static string GetFolder(string lastPath, string title, string subFolder)
        {
            string iniPath;
            if (string.IsNullOrEmpty(lastPath))
            {
                iniPath = Helper.GetDefaultPath(@"Exports\" + subFolder);
            }
            else
            {
                iniPath = lastPath;
                // The comparison ignores case, so a.jpg and A.JPG both reduce to their directory.
                if (iniPath.ToUpper().EndsWith(".JPG"))
                    iniPath = System.IO.Path.GetDirectoryName(iniPath);
            }

            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = title;
                fbd.ShowNewFolderButton = true;
                // A remembered path that no longer exists is skipped, leaving the dialog's own
                // default selection.
                if (System.IO.Directory.Exists(iniPath))
                    fbd.SelectedPath = iniPath;

                if (fbd.ShowDialog() == DialogResult.OK) return fbd.SelectedPath;
            }
            return "";
        }

        /// <summary>
        /// The title serves both as the default subfolder name under Exports and as the argument to
        /// the dialog caption; a cancelled dialog returns an empty string.
        /// </summary>
        private static string GetFileName(string lastPath, string defaultExtention, string title, string filter)
        {
            string iniPath;
            if (string.IsNullOrEmpty(lastPath))
            {
                iniPath = Helper.GetDefaultPath(@"Exports\" + title);
            }
            else
            {
                // Only the folder of the previous file is reused; the file name itself is not
                // offered again.
                iniPath = System.IO.Path.GetDirectoryName(lastPath);
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.InitialDirectory = iniPath;
                sfd.Filter = filter;
                sfd.DefaultExt = defaultExtention;
                sfd.AddExtension = true;
                sfd.CheckPathExists = true;
                // Overwriting an existing file requires the dialog's confirmation.
                sfd.OverwritePrompt = true;
                sfd.Title = string.Format(Properties.Resources.cap_SaveFile, title);

                if (sfd.ShowDialog() == DialogResult.OK)
                    return sfd.FileName;
            }

            return "";
        }

        #endregion
    }
}
