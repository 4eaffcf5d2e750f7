/*
 * Main window of a mosaic tool. It loads a target picture and a library folder of pictures,
 * matches each grid cell of the target to a library picture, and lets the user render, inspect and
 * export the result. The settings panels write straight into the shared Project, and most handlers
 * then call SetProjectDirtyFlag and ApplySettingsToForm, which copies project values back into the
 * controls and labels. DrawImage sizes picMain and sets cellWidth and cellHeight, which the mouse,
 * drawing and preview code all rely on. Processing, rendering and library loading run on the UI
 * thread; they pump messages with DoEvents and stop through ThreadAbort objects that the cancel
 * handlers trip. Recent-file lists, window bounds and exclusions are kept in application settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZensaZa.App.Processing;
using ZensaZa.Cache;

namespace ZensaZa.App {
    partial class MainForm : Form {
        #region Constants, Types and Delegates ***************************************************
        /// <summary>
        /// Chooses which recent list and menu SetMruList updates; any value other than Project or
        /// Folder falls through to the image list.
        /// </summary>
        private enum MruListType { Project, Image, Folder }
        #endregion Constants, Types and Delegates

        #region Members **************************************************************************
        // Settings
        private string libraryFolder;

        // Project being worked on
        private Project project;
        /// <summary>
        /// Folder of the last target picture, used as the start folder of the open dialog; it is
        /// read from settings and updated whenever a target loads.
        /// </summary>
        private string mainImagePath;

        // Image stats
        private Image mainImage;
        /// <summary>
        /// Set once a target picture is in place; ApplySettingsToForm computes matching counts and
        /// grid limits only while it is true.
        /// </summary>
        private bool imageLoaded;
        private float imageWidth;
        private float imageHeight;
        /// <summary>
        /// Ratio from BitmapProcessor.GetAspectRatio. DrawImage treats it as height over width,
        /// since it computes height as width times this value.
        /// </summary>
        private float aspectRatio;
        /// <summary>
        /// Class of the target, used with orientation to filter library pictures in
        /// GetAvailableImagesCount and passed to LoadLocations.
        /// </summary>
        private AspectRatioType aspectRatioType;
        private ImageOrientationType orientation;

        // Process State
        private bool imageIsProcessed;
        /// <summary>
        /// Re-entry guard for GridMouseMove, whose DoEvents call can deliver another mouse move
        /// before the first one has finished.
        /// </summary>
        private bool highlighting;

        // MRU lists
        private StringCollection projectMru;
        /// <summary>
        /// Loaded from settings in Initialize and written back in SaveSettings; SetMruList keeps
        /// each list newest first and at most 24 entries long.
        /// </summary>
        private StringCollection imageMru;
        private StringCollection folderMru;

        // Global (per project) exclusion list
        private StringCollection globalImageExclusion;

        // Required images for current target/settings to be +/- complete
        private int imagesRequired;

        // Collection count of available and total images
        private int imagesTotal;
        /// <summary>
        /// Count of library pictures that pass the current match filters; StartProcessImage
        /// compares it with imagesRequired before it starts.
        /// </summary>
        private int imagesAvailable;

        // Tempes for mouse movement and popup reference
        private Point popupLocation;
        /// <summary>
        /// True while a focus frame is on screen, so MouseLeave knows to repaint and GridMouseMove
        /// redraws on re-entering the same cell.
        /// </summary>
        private bool drawMainPicFocus;
        /// <summary>
        /// Rectangles in picMain pixels framed by the last mouse move; they are invalidated before
        /// new frames are drawn.
        /// </summary>
        private List<RectangleF> lastFocus;
        /// <summary>
        /// Zero-based column and row of the cell under the mouse; the popup menu actions use them
        /// as the key into project.ImageLocation.
        /// </summary>
        private int lastX;
        private int lastY;

        // Actual grid cto pixel sizes
        private float cellWidth;
        /// <summary>
        /// Pixel size of one grid cell inside picMain, set by DrawImage. Mouse mapping, cell
        /// drawing and previews divide or multiply by these, so DrawImage has to run before any of
        /// them.
        /// </summary>
        private float cellHeight;

        // Color transformation matrix during render
        private ColorMatrix transformationMatrix;

        // Save the analysis array on the fly (at target analysis)
        private RGB[,][,] gridAnalysisResults;

        // Image cache - Loaded before analysis
        private List<CacheItem> libraryImages;

        // library cache laoding
        private bool loadingLibraryImages;
        /// <summary>
        /// Progress window of the current library load. A nested load started through DoEvents
        /// replaces it, so LoadSourceImages keeps its own reference.
        /// </summary>
        private LibraryLoader libraryLoaderForm;

        // Process forms
        private ImageProcess imageProcessForm;

        // Rendering forms
        private ImageRestore imageRestoreForm;

        // Abort mechanisms
        private ThreadAbort threadAbortLibraryLoad;
        /// <summary>
        /// Cancel tokens created fresh for each pass; the cancel handlers call Abort and the
        /// running pass checks AbortPending.
        /// </summary>
        private ThreadAbort threadAbortProcess;
        private ThreadAbort threadAbortRender;

        // Graphics
        private Graphics graphics;

        /// <summary>
        /// Screen the form is on when a long task starts; progress windows are placed 24 pixels in
        /// from the bottom right corner of its working area.
        /// </summary>
        private Screen currentScreen;
        #endregion Members    

        #region Construction and Destruction *****************************************************
        /// <summary>
        /// SetResourceStrings must run before Initialize. It fills cboProcessType, and Initialize
        /// then selects index 0.
        /// </summary>
        internal MainForm() {
            InitializeComponent();
            SetResourceStrings();
            // Initialize also starts the library load and runs the registration and update checks,
            // so these can open windows before the form is first shown.
            Initialize();
        }
        #endregion Construction and Destruction    

        #region UI Events ************************************************************************
        private void mnuImageSelectPrimary_Click(object sender, EventArgs e) {
            SelectMainImageFile();
        }

        private void nudGridSections_ValueChanged(object sender, EventArgs e) {
            // The project value is written first because GridSectionsChanged, and DrawImage inside
            // it, read project.GridSections.
            project.GridSections = (int)nudGridSections.Value;
            SetProjectDirtyFlag(true);
            GridSectionsChanged();
            ApplySettingsToForm();
        }

        private void nudMaxCopies_ValueChanged(object sender, EventArgs e) {
            project.MaxCopies = (int)nudMaxCopies.Value;
            SetProjectDirtyFlag(true);
            // MaxCopies is the divisor in CalcReqImages; the designer minimum of 1 keeps it from
            // being zero.
            CalcReqImages();
            ApplySettingsToForm();
        }

        private void mnuImageSelectSourceFolder_Click(object sender, EventArgs e) {
            SelectSourceFolder();
        }

        /// <summary>
        /// When minimised the panel has no usable size, so redrawing is skipped; so is a resize
        /// before a target image is loaded (Mono's font scaling resizes during InitializeComponent).
        /// </summary>
        private void panImage_SizeChanged(object sender, EventArgs e) {
            if (WindowState != FormWindowState.Minimized && mainImage != null) {
                DrawImage(true, false);
            }
        }

        private void btnProcess_Click(object sender, EventArgs e) {
            StartProcessImage();
        }

        private void cboProcessType_SelectedIndexChanged(object sender, EventArgs e) {
            // The index is cast straight to ProcessPatternType, so the item order of
            // cap_ProcessPattern has to follow the enum's values; LoadProject uses the reverse
            // cast.
            project.ProcessPattern = (ProcessPatternType)cboProcessType.SelectedIndex;
            SetProjectDirtyFlag(true);
            ApplySettingsToForm();
        }

        private void btnExport_Click(object sender, EventArgs e) {
            var reload = false;
            // An unregistered user exporting more sections than the trial allows is offered
            // registration first, unless the setting hides that dialog; the export dialog opens
            // either way.
            if (!FeaturesControl.RegisterdUser && project.GridSections > FeaturesControl.MaxTrialExportSections) {
                if (!Properties.Settings.Default.HideRegDialog) {
                    reload = ShowRegistrationDialog(true);
                }
            }
            ShowExportDialog();
            // reload is true only when the user ended the dialog registered; the library folder is
            // then loaded again.
            if (reload) {
                SetSourceFolder(libraryFolder);
            }
        }

        private void btnRender_Click(object sender, EventArgs e) {
            StartRenderImage();
        }

        private void nudMinDistance_ValueChanged(object sender, EventArgs e) {
            project.MinDistance = (int)nudMinDistance.Value;
            CalcReqImages();
            SetProjectDirtyFlag(true);
        }

        private void mnuFileExit_Click(object sender, EventArgs e) {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Closing is cancelled when CanFormClose refuses, which happens when the user cancels
            // the save prompt or a Save As.
            e.Cancel = !CanFormClose();
        }

        private void mnuFileOpenProject_Click(object sender, EventArgs e) {
            OpenProject();
        }

        private void mnuFileNew_Click(object sender, EventArgs e) {
            StartProjectWizard();
        }

        private void mnuFileSaveProject_Click(object sender, EventArgs e) {
            // A project still carrying the placeholder name has no file yet, so Save goes through
            // Save As to pick one.
            if (project.Name == Project.NewName) {
                SaveProjectAs();
                return;
            }

            // A saved project with no changes is not written again.
            if (project.Dirty) {
                SaveProject();
            }
        }

        private void mnuFileSaveProjectAs_Click(object sender, EventArgs e) {
            SaveProjectAs();
        }

        private void chkMatchOrientation_CheckedChanged(object sender, EventArgs e) {
            SetProjectDirtyFlag(true);
            SetOrientationMatch();
        }

        private void chkMatchAspectRatio_CheckedChanged(object sender, EventArgs e) {
            SetProjectDirtyFlag(true);
            SetAspectRatioMatch();
        }

        private void Mru_Click(object sender, EventArgs e) {
            // Shared by every recent-list entry; MruItemClicked decides what to do from the menu
            // that owns the clicked item.
            MruItemClicked((ToolStripMenuItem)sender);
        }

        private void cboMinPicSize_SelectedIndexChanged(object sender, EventArgs e) {
            SetProjectDirtyFlag(true);
            SetMinResolution();
        }

        private void btnBorderColor_Click(object sender, EventArgs e) {
            var pickedColor = Helper.GetColor(project.BorderColor);
            // An unchanged color leaves the project clean and the form as it is.
            if (project.BorderColor == pickedColor) {
                return;
            }

            project.BorderColor = pickedColor;
            SetProjectDirtyFlag(true);
            ApplySettingsToForm();
        }

        private void tbBorderSize_ValueChanged(object sender, EventArgs e) {
            project.BorderThickness = tbBorderSize.Value;
            SetProjectDirtyFlag(true);
            ApplySettingsToForm();
        }

        private void chkSolidBackground_CheckedChanged(object sender, EventArgs e) {
            project.SolidBackground = chkSolidBackground.Checked;
            SetProjectDirtyFlag(true);
            // SetTransformationMatrix marks the project dirty and refreshes the form itself;
            // ApplySettingsToForm then also updates the background color button state.
            SetTransformationMatrix();
            ApplySettingsToForm();
        }

        private void btnBackgroungColor_Click(object sender, EventArgs e) {
            var pickedColor = Helper.GetColor(project.BackgroundColor);
            if (project.BackgroundColor == pickedColor) {
                return;
            }

            project.BackgroundColor = pickedColor;
            SetProjectDirtyFlag(true);
            ApplySettingsToForm();
        }

        private void MainForm_Shown(object sender, EventArgs e) {
            mnuMain.Enabled = false;
            // The menu stays disabled and messages keep flowing until the splash screen is done.
            // CanFormClose clears the flag, so closing the form during the wait ends this loop
            // too.
            while (Program.SplashShowing) {
                Application.DoEvents();
            }

            // The form was closed while waiting, so the startup steps below are skipped.
            if (!Visible) {
                return;
            }

            Activate();
            // The startup form is modal; through its StartupAction callback it can open a project
            // or start the wizard.
            ShowStartupForm();

            mnuMain.Enabled = true;
            // With no library folder and no recent folders, the user is asked for one at once; the
            // same holds below for the target picture.
            if (string.IsNullOrEmpty(libraryFolder) && folderMru.Count == 0) {
                SelectSourceFolder();
            }

            if (string.IsNullOrEmpty(project.MainImageName) && imageMru.Count == 0) {
                SelectMainImageFile();
            }
        }

        private void mnuHelpAbout_Click(object sender, EventArgs e) {
            var about = new AboutZensaZa();
            about.ShowDialog(this);
        }

        private void mnuHelpSite_Click(object sender, EventArgs e) {
            Process.Start(Properties.Resources.url_ZensaZa);
        }

        private void mnuToolsRegister_Click(object sender, EventArgs e) {
            ShowRegistrationDialog(false);
        }

        private void btnColorMatchReset_Click(object sender, EventArgs e) {
            // Nothing to reset; returning here avoids marking the project dirty and dropping the
            // processed state.
            if (project.MatchBaseRed == 0 && project.MatchBaseGreen == 0 && project.MatchBaseBlue == 0) {
                return;
            }

            // Setting slider values from code does not pass the ActiveControl check in
            // tbColorMatch_ValueChanged, so SetMatchBaseColor is called directly afterwards.
            tbColorMatchRed.Value = 0;
            tbColorMatchGreen.Value = 0;
            tbColorMatchBlue.Value = 0;
            SetMatchBaseColor();
        }

        private void picMain_MouseMove(object sender, MouseEventArgs e) {
            GridMouseMove(e.X, e.Y);
        }

        private void picMain_MouseLeave(object sender, EventArgs e) {
            // Only a drawn frame needs removing; the whole picture is repainted and the cell stats
            // are blanked.
            if (drawMainPicFocus) {
                picMain.Invalidate();
                ClearStats();
            }

            drawMainPicFocus = false;
        }

        private void mnuPicPopupProcessCenter_Click(object sender, EventArgs e) {
            // Setting the combo raises cboProcessType_SelectedIndexChanged, which stores the
            // Circle pattern; SetSelectedCell then stores the right-clicked cell as its center.
            cboProcessType.SelectedIndex = (int)ProcessPatternType.Circle;
            SetProjectDirtyFlag(true);
            SetSelectedCell();
        }

        private void tbMargin_ValueChanged(object sender, EventArgs e) {
            project.MarginThickness = tbMargin.Value;
            // A zero margin leaves no area to fill, so solid background is switched off;
            // unchecking raises chkSolidBackground_CheckedChanged, which stores false in the
            // project.
            if (project.MarginThickness == 0) {
                chkSolidBackground.Checked = false;
            }
            SetProjectDirtyFlag(true);
            ApplySettingsToForm();
        }

        private void picMain_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                // Kept in screen coordinates; SetSelectedCell and the cell previews use it later.
                popupLocation = picMain.PointToScreen(e.Location);
                if (imageIsProcessed) {
                    // The cell comes from the last mouse move, not from e.Location; the popup
                    // opens only for cells that received a picture.
                    if (project.ImageLocation[new Point(lastX, lastY)] != null) {
                        mnuPicPopup.Show(popupLocation);
                    }
                }
                else {
                    // Before processing, a right click offers only the choice of a circle center.
                    mnuProcessCenter.Show(popupLocation);
                }
            }
        }

        private void mnuPicPopupViewOriginal_Click(object sender, EventArgs e) {
            // Any failure while opening the preview is ignored and no window appears.
            try {
                var imageInfo = project.ImageLocation[new Point(lastX, lastY)];
                var cellPreview = new CellPreview(imageInfo.FileName, popupLocation, ImageOrientationType.Original, RotateFlipMethodType.None);
                cellPreview.Show();
                cellPreview.Activate();
            }
            catch {
            }
        }

        private void mnuPicPopupViewAsRendered_Click(object sender, EventArgs e) {
            var imageInfo = project.ImageLocation[new Point(lastX, lastY)];
            // Example: with cellWidth 20 and lastX 3 the rectangle starts at 60 and is 18 wide, 2
            // pixels less than the cell.
            var rect = new RectangleF(lastX * cellWidth, lastY * cellHeight, cellWidth - 2, cellHeight - 2);

            // The target is resized to the display size, so the clicked cell's rectangle in
            // picMain pixels crops the matching area.
            using (var resizedImage = BitmapProcessor.ResizeImage(mainImage, picMain.Size)) {
                using (var croppedImage = BitmapProcessor.CropImage(resizedImage, new Rectangle((int)rect.Left, (int)rect.Top, (int)rect.Width, (int)rect.Height))) {
                    var cellPreview = new CellPreview(imageInfo.FileName, popupLocation, croppedImage, transformationMatrix, project, orientation, imageInfo.RotateFlipMethodType);
                    cellPreview.Show();
                    cellPreview.Activate();
                }
            }
        }

        private void mnuPicPopupNoUseAny_Click(object sender, EventArgs e) {
            var imageInfo = project.ImageLocation[new Point(lastX, lastY)];
            // Goes into the global exclusion list kept in settings, which LoadLocations receives
            // on every later processing pass, for any project.
            globalImageExclusion.Add(imageInfo.FileName);
        }

        private void mnuPicPopupOpenFolder_Click(object sender, EventArgs e) {
            var imageInfo = project.ImageLocation[new Point(lastX, lastY)];
            Process.Start(Path.GetDirectoryName(imageInfo.FileName));
        }

        private void mnuPicPopupOpen_Click(object sender, EventArgs e) {
            var imageInfo = project.ImageLocation[new Point(lastX, lastY)];
            Process.Start(imageInfo.FileName);
        }

        private void mnuPicPopupCopyName_Click(object sender, EventArgs e) {
            var imageInfo = project.ImageLocation[new Point(lastX, lastY)];
            Clipboard.SetText(imageInfo.FileName);
        }

        private void mnuPicPopupNoUse1_Click(object sender, EventArgs e) {
            var imageInfo = project.ImageLocation[new Point(lastX, lastY)];
            // Goes only into this project's exclusion list; the current mosaic is unchanged until
            // it is processed again.
            project.ExcludedImages.Add(imageInfo.FileName);
        }

        private void optColor_CheckedChanged(object sender, EventArgs e) {
            // ApplySettingsToForm sets these controls from the project, which raises this event
            // too. Only a change made in the control that holds focus rebuilds the matrix, so the
            // updates from code do not loop back.
            if (ActiveControl == sender && optColor.Checked) {
                SetTransformationMatrix();
            }
        }

        private void optGray_CheckedChanged(object sender, EventArgs e) {
            if (ActiveControl == sender && optGray.Checked) {
                SetTransformationMatrix();
            }
        }

        private void optSepia_CheckedChanged(object sender, EventArgs e) {
            if (ActiveControl == sender && optSepia.Checked) {
                SetTransformationMatrix();
            }
        }

        private void tbTransparency_ValueChanged(object sender, EventArgs e) {
            // Same guard as the render mode options: only a user drag rebuilds the matrix.
            if (ActiveControl == sender) {
                SetTransformationMatrix();
            }
        }

        private void tbColorMatch_ValueChanged(object sender, EventArgs e) {
            // Same guard; slider values set from code are not treated as a new match color.
            if (ActiveControl == sender) {
                SetMatchBaseColor();
            }
        }

        private void tbHue_ValueChanged(object sender, EventArgs e) {
            if (ActiveControl == sender) {
                SetTransformationMatrix();
            }
        }

        private void tbColorRender_ValueChanged(object sender, EventArgs e) {
            if (ActiveControl == sender) {
                SetTransformationMatrix();
            }
        }

        private void btnColorRenderReset_Click(object sender, EventArgs e) {
            // Nothing to reset when all three render offsets are already zero.
            if (project.RenderRed == 0 && project.RenderGreen == 0 && project.RenderBlue == 0) {
                return;
            }

            project.RenderRed = 0;
            project.RenderGreen = 0;
            project.RenderBlue = 0;
            SetProjectDirtyFlag(true);
            ApplySettingsToForm();
            SetTransformationMatrix();
        }

        private void btnRenderEffectsReset_Click(object sender, EventArgs e) {
            if (project.RenderOpacity == 100 && project.RenderHue == 0 && project.RenderMode == RenderModeType.Color) {
                return;
            }

            // Full opacity shows as a transparency slider at 0.
            project.RenderOpacity = 100;
            project.RenderHue = 0;
            project.RenderMode = RenderModeType.Color;
            SetProjectDirtyFlag(true);
            // SetTransformationMatrix reads its inputs from the sliders and options, so
            // ApplySettingsToForm must first move them to the reset values; the opposite order
            // would restore the old values.
            ApplySettingsToForm();
            SetTransformationMatrix();
        }

        private void mnuToolsCheckUpdates_Click(object sender, EventArgs e) {
            CheckForUpdates(false);
        }

        private void Addin_Click(object sender, EventArgs e) {
            try {
                var menuItem = (ToolStripMenuItem)sender;
                var addin = (Addin)menuItem.Tag;
                // The add-in is loaded by reflection from its stored assembly path and type name;
                // Activator.CreateInstance needs a public parameterless constructor on that type.
                var assembly = Assembly.LoadFrom(addin.AssemblyName);
                var type = assembly.GetType(addin.TypeName);
                switch (addin.Category.ToLower()) {
                    case "import":
                        var import = (IImportAddin)Activator.CreateInstance(type);
                        // FeaturesControl.ImportCapacity is passed to the add-in; after a
                        // successful import the library switches to the folder it imported into,
                        // which starts a new load.
                        if (import.Import(FeaturesControl.ImportCapacity) == ImportResultType.Success) {
                            SetSourceFolder(import.GetLastImportPath());
                        }
                        break;
                }
            }
            catch (Exception) {
                throw;
            }
        }

        private void mnuToolsAddins_Click(object sender, EventArgs e) {
            ShowOptionsDialog(OptionsForm.OptionPageType.Addin);
        }

        private void mnuToolsOptions_Click(object sender, EventArgs e) {
            ShowOptionsDialog(OptionsForm.OptionPageType.Misc);
        }
        #endregion UI Events     

        #region Private Methods ******************************************************************
        private void SetResourceStrings() {
            // Frame titles, captions, tooltips and menu texts all come from resources.
            SetFramesTitle();
            Helper.SetCaptions(this);
            Helper.SetToolTips(this);
            Helper.SetMenu(mnuMain);
            Helper.SetMenu(mnuPicPopup, mnuProcessCenter);

            // The pattern names come from one comma-separated resource string, one item per name.
            cboProcessType.Items.AddRange(Properties.Resources.cap_ProcessPattern.Split(new[] { ',' }));
        }

        private void Initialize() {
            // Grid and match options start open and the other panels folded, whatever the designer
            // stored.
            fpGrid.Expanded = true;
            fpReuse.Expanded = false;
            fpPattern.Expanded = false;
            fpMatchOptions.Expanded = true;
            fpEffects.Expanded = false;
            fpMatchColors.Expanded = false;
            fpRenderEffect.Expanded = false;
            fpRenderColor.Expanded = false;

            libraryFolder = Properties.Settings.Default.SourceFolder;
            // The first project uses the library folder from settings.
            project = new Project(libraryFolder);
            mainImagePath = Properties.Settings.Default.MainImagePath;
            projectMru = Properties.Settings.Default.ProjectMru;
            imageMru = Properties.Settings.Default.ImageMru;
            folderMru = Properties.Settings.Default.FolderMru;
            globalImageExclusion = Properties.Settings.Default.GlobalImageExclusion;

            lastFocus = new List<RectangleF>();
            // Missing settings give null collections; empty ones are created so the rest of the
            // form can use them.
            if (globalImageExclusion == null) {
                globalImageExclusion = new StringCollection();
            }

            if (projectMru == null) {
                projectMru = new StringCollection();
            }
            else {
                // Entries whose files or folders no longer exist are dropped before the menus are
                // built.
                ClearOutdatedMruFiles(projectMru);
            }

            if (imageMru == null) {
                imageMru = new StringCollection();
            }
            else {
                ClearOutdatedMruFiles(imageMru);
            }

            if (folderMru == null) {
                folderMru = new StringCollection();
            }
            else {
                ClearOutdatedMruFolders(folderMru);
            }

            ApplyMruList(mnuFileRecentProjects, projectMru);
            ApplyMruList(mnuImageRecentImages, imageMru);
            ApplyMruList(mnuImageRecentFolders, folderMru);

            // project exists by now; the handlers raised by these two selections write into it and
            // mark it dirty, which is undone below.
            cboProcessType.SelectedIndex = 0;
            // Index 2 is "120" in the designer list; its handler parses it into project.MinSize.
            cboMinPicSize.SelectedIndex = 2;


            StartPosition = FormStartPosition.Manual;
            Location = Properties.Settings.Default.MainFormLocation;
            var size = Properties.Settings.Default.MainFormSize;

            // A stored size of zero means no earlier session. Example: a 1920 by 1040 working area
            // gives a 1843 by 998 window at 38, 20.
            if (size.Width > 0 && size.Height > 0) {
                    Size = size;
            }
            else {
                var screenSize = Screen.FromControl(this).WorkingArea.Size;
                Size = new Size((int)(screenSize.Width * 0.96), (int)(screenSize.Height * 0.96));
                Location = new Point((int)(screenSize.Width * 0.02), (int)(screenSize.Height * 0.02));
            }

            // Black is the starting border and background color; ApplySettingsToForm paints the
            // two color buttons from these.
            project.BorderColor = Color.Black;
            project.BackgroundColor = Color.Black;

            // The first matrix is built from the designer values of the sliders, which also fills
            // the render fields of the project.
            SetTransformationMatrix();

            // Upper grid limit from the feature level; ApplySettingsToForm narrows it once a
            // target picture is known.
            nudGridSections.Maximum = FeaturesControl.MaxSections;

            ClearStats();
            StartLoadSourceImages();
            ApplySettingsToForm();
            // The setup above set the dirty flag several times; a fresh project starts clean.
            SetProjectDirtyFlag(false);

            LoadAddins();

            // The Register menu is shown only to unregistered users.
            mnuToolsRegister.Visible = !FeaturesControl.RegisterdUser;

            if (!FeaturesControl.RegisterdUser) {
                RegNudge();
            }

            AutoUpdateCheck();
        }

        private void LoadAddins() {
            var loadErr = false;
            mnuImageImport.DropDownItems.Clear();
            // Helper.GetAddins reports load problems through loadErr; only add-ins in the import
            // category get a menu entry.
            foreach (var addin in Helper.GetAddins(ref loadErr).Where(addin => addin.Category.ToLower() == "import")) {
                try {
                    var menuItem = new ToolStripMenuItem(addin.Name);
                    menuItem.Tag = addin;
                    menuItem.Click += Addin_Click;
                    mnuImageImport.DropDownItems.Add(menuItem);
                }
                catch {
                    loadErr = true;
                }
            }
            // The Import menu is shown only when at least one import add-in was added.
            mnuImageImport.Visible = mnuImageImport.DropDownItems.Count > 0;

            // On add-in errors the user may open the add-in page of the options dialog.
            if (loadErr && MessageBox.Show(this, Properties.Resources.msg_ErrorLoadingAddins, Properties.Resources.msg_ErrorLoadingAddins2, MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                ShowOptionsDialog(OptionsForm.OptionPageType.Addin);
            }
        }

        private void RegNudge() {
            var lastReminder = Properties.Settings.Default.LastRegReminder;
            // This fixed value marks a reminder date that was never set; the first run only
            // records today.
            if (lastReminder == DateTime.Parse("1/1/1900")) {
                Properties.Settings.Default.LastRegReminder = DateTime.Now.Date;
                return;
            }
            DateTime now = DateTime.Now;
            DateTime nudgeDate = now.Date;
            // More than 10 days since the last reminder shows the dialog again; the date moves
            // only when the dialog is shown.
            if (nudgeDate.Subtract(lastReminder).Days > 10) {
                if (!Properties.Settings.Default.HideRegDialog) {
                    ShowRegistrationDialog(true);
                    Properties.Settings.Default.LastRegReminder = DateTime.Now.Date;
                }
            }
        }

        private void SaveSettings() {
            if (!string.IsNullOrEmpty(project.MainImageName)) {
                // Only the folder of the target picture is kept, as the start folder for the next
                // open dialog.
                Properties.Settings.Default.MainImagePath = Path.GetDirectoryName(project.MainImageName);
            }

            Properties.Settings.Default.SourceFolder = libraryFolder;
            Properties.Settings.Default.ProjectMru = projectMru;
            Properties.Settings.Default.ImageMru = imageMru;
            Properties.Settings.Default.FolderMru = folderMru;
            Properties.Settings.Default.GlobalImageExclusion = globalImageExclusion;
            // Bounds are stored only in the normal state, so maximized or minimized bounds do not
            // become the next start size.
            if (WindowState == FormWindowState.Normal) {
                Properties.Settings.Default.MainFormLocation = Location;
                Properties.Settings.Default.MainFormSize = Size;
            }
            Properties.Settings.Default.Save();
        }

        private void SetFramesTitle() {
            fpGrid.Title = Properties.Resources.txt_fpGridTitle;
            fpReuse.Title = Properties.Resources.txt_fpReuseTitle;
            fpPattern.Title = Properties.Resources.txt_fpPatternTitle;
            fpMatchOptions.Title = Properties.Resources.txt_fpMatchOptionsTitle;
            fpEffects.Title = Properties.Resources.txt_fpEffectsTitle;
            fpMatchColors.Title = Properties.Resources.txt_fpMatchColorsTitle;
            fpRenderEffect.Title = Properties.Resources.txt_fpRenderEffectTitle;
            fpRenderColor.Title = Properties.Resources.txt_fpRenderColorTitle;
            fpFlipRotate.Title = Properties.Resources.txt_fpFlipRotate;
        }

        private void DrawImage(bool gridLines, bool solidBackground) {
            // Room inside panImage, keeping picMain's offset as a margin on both sides. Example:
            // an 818 by 518 panel with picMain at 12, 12 gives 794 by 494.
            var targetWidth = panImage.Width - 2 * picMain.Left;
            var targetheight = panImage.Height - 2 * picMain.Top;

            float picWidth;
            float picHeight;
            // Too tall for the width, so height is capped. Example: ratio 0.75 and 794 by 494
            // gives 595.5, more than 494, so width is 494 / 0.75 = 658.67 and height 494.
            if (targetWidth * aspectRatio > targetheight) {
                picWidth = targetheight / aspectRatio;
                picHeight = picWidth * aspectRatio;
            }
            else {
                picWidth = targetWidth;
                picHeight = picWidth * aspectRatio;
            }

            picMain.Size = new Size((int)picWidth, (int)picHeight);
            // Cells are square only when the picture is; each side is divided into GridSections
            // equal parts.
            cellWidth = picWidth / project.GridSections;
            cellHeight = picHeight / project.GridSections;

            if (solidBackground) {
                // The solid background is a new bitmap filled with the project color, drawn
                // instead of the target.
                picMain.Image = new Bitmap(picMain.Width, picMain.Height);
                using (var g = Graphics.FromImage(picMain.Image)) {
                    using (var brush = new SolidBrush(project.BackgroundColor)) {
                        g.FillRectangle(brush, 0, 0, picMain.Image.Width, picMain.Image.Height);
                    }
                }
            }
            else {
                picMain.Image = BitmapProcessor.ResizeImage(mainImage, picMain.Size);
            }

            if (gridLines) {
                using (var g = Graphics.FromImage(picMain.Image)) {
                    using (var pen = new Pen(Properties.Settings.Default.GridColor)) {
                        // Lines run at every multiple of the cell size; the last one falls on the
                        // right and bottom edges.
                        for (var i = 1; i <= project.GridSections; i++) {
                            var widthoffset = i * cellWidth;
                            var heightoffset = i * cellHeight;
                            g.DrawLine(pen, 0, heightoffset, picWidth, heightoffset);
                            g.DrawLine(pen, widthoffset, 0, widthoffset, picHeight);
                        }
                    }
                }
            }

            picMain.Invalidate();
        }

        private bool LoadImage(string imageName) {
            try {
                // The file is read first so a failure leaves the old target and its stats
                // untouched.
                var image = Image.FromFile(imageName);
                // The previous target is released only once the new one has loaded.
                if (mainImage != null) {
                    mainImage.Dispose();
                }
                mainImage = image;
                imageWidth = mainImage.Width;
                imageHeight = mainImage.Height;
                // Ratio, ratio class and orientation of the target feed DrawImage and the library
                // filters.
                aspectRatio = BitmapProcessor.GetAspectRatio(mainImage.Size);
                aspectRatioType = CacheItem.GetAspectRatioType(aspectRatio);
                orientation = BitmapProcessor.GetOrientation(mainImage.Size);
                return true;
            }
            catch {
                // Any failure is reported and false returned; callers then change nothing else.
                MessageBox.Show(this, Properties.Resources.msg_ErrorLoadingImage, Properties.Resources.msg_ErrorLoadingImage2, MessageBoxButtons.OK,
                                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            return false;
        }

        private void SetSelectedCell() {
            // PointToClient of the screen origin gives the negative of picMain's screen position,
            // so adding it turns the stored screen point into picMain coordinates.
            var offset = picMain.PointToClient(new Point(0, 0));
            var X = popupLocation.X + offset.X;
            var Y = popupLocation.Y + offset.Y;

            // Stored one-based. Example: X 100 with cellWidth 20 gives column 6; ProcessImage
            // subtracts 1 again.
            project.SelectedCellX = (int)(X/cellWidth) + 1;
            project.SelectedCellY = (int)(Y/cellHeight) + 1;

            ApplySettingsToForm();
        }

        private void SetWorkSpaceState () {
            if (!string.IsNullOrEmpty(project.MainImageName)) {
                panWorkSpace.Visible = true;
                imageLoaded = true;
                // Dropping the analysis makes the next processing pass analyze the target again.
                gridAnalysisResults = null;
                // Processing needs a library folder and a finished library load.
                btnProcess.Enabled = !string.IsNullOrEmpty(libraryFolder) && !loadingLibraryImages;
                SetProcessingCompleteButtons();
                mnuFileSaveProjectAs.Enabled = true;
            }
        }

        private void ApplySettingsToForm() {
            if (imageWidth > 0) {
                // Zero width means no target has loaded, so the size and ratio captions are
                // blanked.
                lblSize.Text = string.Format(Properties.Resources.cap_Formatter3, imageWidth, imageHeight);
                lblRatio.Text = aspectRatioType.ToText();
            }
            else {
                lblSize.Text = "";
                lblRatio.Text = "";
            }
            lblSourceFolder.Text = libraryFolder;
            if (libraryImages != null && !loadingLibraryImages) {
                imagesTotal = libraryImages.Count;
                if (imageLoaded) {
                    // True when no flag other than None or Mirror is set; only then does
                    // GetAvailableImagesCount apply its orientation filter.
                    var forceNotRotatable = (project.RotateFlipMethodType & ~(RotateFlipMethodType.None | RotateFlipMethodType.Mirror)) == 0;
                    imagesAvailable = GetAvailableImagesCount(forceNotRotatable);
                    lblMatchingImages.Text = imagesAvailable.ToString();
                }
                else {
                    lblMatchingImages.Text = "";
                }
                lblTotalImages.Text = imagesTotal.ToString();
            }

            if (imageLoaded) {
                // Each cell needs at least 8 target pixels along the shorter side. Example: 640 by
                // 480 allows 60 sections, lowered further to FeaturesControl.MaxSections if that
                // is smaller.
                var maxGridBasedOnImage = ((imageWidth > imageHeight) ? (int)imageHeight : (int)imageWidth) / 8;
                var maxGridBySetting = FeaturesControl.MaxSections;
                nudGridSections.Maximum = (maxGridBasedOnImage > maxGridBySetting) ? maxGridBySetting : maxGridBasedOnImage;

                // A minimum distance must be below the number of sections.
                nudMinDistance.Maximum = nudGridSections.Value - 1;
                // With one copy per picture the distance setting has no use, so it is disabled.
                nudMinDistance.Enabled = project.MaxCopies != 1;
                lblMinDistanceTitle.Enabled = nudMinDistance.Enabled;
            }

            lblImageClickCordsTitle.Visible = project.ProcessPattern == ProcessPatternType.Circle;
            lblImageClickCords.Visible = lblImageClickCordsTitle.Visible;
            lblImageClickCords.Text = string.Format(Properties.Resources.cap_CircleCenter, project.SelectedCellX, project.SelectedCellY);

            Helper.SetButtonImage(btnBorderColor, project.BorderColor);
            Helper.SetButtonImage(btnBackgroungColor, project.BackgroundColor);

            // Solid background needs a margin, and its color button needs solid background on.
            chkSolidBackground.Enabled = project.MarginThickness != 0;
            btnBackgroungColor.Enabled = chkSolidBackground.Enabled && project.SolidBackground;
            btnBorderColor.Enabled = project.BorderThickness != 0;
            lblBorderColorTitle.Enabled = btnBorderColor.Enabled;
            lblBorderValue.Text = project.BorderThickness.ToString();
            lblMarginValue.Text = project.MarginThickness.ToString();

            // Match base sliders run 0 to 255 and show as a share. Example: 128 / 255 shows as
            // about 50 %.
            tbColorMatchRed.Value = project.MatchBaseRed;
            lblColorMatchRed.Text = (project.MatchBaseRed/255f).ToString("P0");
            tbColorMatchGreen.Value = project.MatchBaseGreen;
            lblColorMatchGreen.Text = (project.MatchBaseGreen/255f).ToString("P0");
            tbColorMatchBlue.Value = project.MatchBaseBlue;
            lblColorMatchBlue.Text = (project.MatchBaseBlue/255f).ToString("P0");

            // The slider holds transparency, the project holds opacity. Example: opacity 70 puts
            // the slider at 30 and shows 30 %.
            tbTransparency.Value = 100 - project.RenderOpacity;
            lblTransparency.Text = ((100 - project.RenderOpacity) / 100f).ToString("P0");
            tbHue.Value = project.RenderHue;
            lblHue.Text = project.RenderHue.ToString();

            tbRenderRed.Value = project.RenderRed;
            lblRenderRed.Text = project.RenderRed.ToString();
            tbRenderGreen.Value = project.RenderGreen;
            lblRenderGreen.Text = project.RenderGreen.ToString();
            tbRenderBlue.Value = project.RenderBlue;
            lblRenderBlue.Text = project.RenderBlue.ToString();

            // Setting these raises their CheckedChanged handlers, but SetRotateFlipCompare sees no
            // change in the flags and returns without calling back here.
            chkMirror.Checked = (project.RotateFlipMethodType & RotateFlipMethodType.Mirror) == RotateFlipMethodType.Mirror;
            chkLeft.Checked = (project.RotateFlipMethodType & RotateFlipMethodType.Left) == RotateFlipMethodType.Left;
            chkLeftMirror.Checked = (project.RotateFlipMethodType & RotateFlipMethodType.LeftMirror) == RotateFlipMethodType.LeftMirror;
            chkRight.Checked = (project.RotateFlipMethodType & RotateFlipMethodType.Right) == RotateFlipMethodType.Right;
            chkRightMirror.Checked = (project.RotateFlipMethodType & RotateFlipMethodType.RightMirror) == RotateFlipMethodType.RightMirror;

            // Checking an option raises its handler, which the ActiveControl guard ignores; any
            // other mode falls to Color.
            switch (project.RenderMode) {
                case RenderModeType.Gray: {
                    optGray.Checked = true;
                    break;
                }
                case RenderModeType.Sepia: {
                    optSepia.Checked = true;
                    break;
                }
                default: {
                    optColor.Checked = true;
                    break;
                }
            }
        }

        internal int GetAvailableImagesCount(bool noRotation) {
            // With both matches on and rotation not allowed, pictures must share orientation and a
            // matching ratio class. Otherwise the checks fall through, so with rotation allowed
            // only the aspect ratio filter, if any, is applied.
            if (project.MatchOrientation && project.MatchAspectRatio) {
                if (noRotation) {
                    return libraryImages.Count(I => ((I.Height >= project.MinSize || I.Width >= project.MinSize) && I.Orientation == orientation && I.AspectRatioType.IsMatchingAspectRatio(aspectRatioType)));
                }
            }
            
            if (project.MatchOrientation) {
                if (noRotation) {
                    return libraryImages.Count(I => ((I.Height >= project.MinSize || I.Width >= project.MinSize) && I.Orientation == orientation));
                }
            }

            if (project.MatchAspectRatio) {
                return libraryImages.Count(I => ((I.Height >= project.MinSize || I.Width >= project.MinSize) && I.AspectRatioType.IsMatchingAspectRatio(aspectRatioType)));
            }

            // A picture passes the size rule when either side reaches MinSize. Example: MinSize
            // 120 accepts 100 by 150 but not 100 by 110.
            return libraryImages.Count(I => I.Height >= project.MinSize || I.Width >= project.MinSize);
        }

        private void GridSectionsChanged() {
            // A new grid makes the old match result useless, so Render and Export are hidden.
            imageIsProcessed = false;
            SetProcessingCompleteButtons();

            // A circle center now outside the grid moves to the middle. Example: 12 sections with
            // center column 20 gives column 6.
            if (project.GridSections < project.SelectedCellX) {
                project.SelectedCellX = project.GridSections/2;
            }
            if (project.GridSections < project.SelectedCellY) {
                project.SelectedCellY = project.GridSections/2;
            }

            CalcReqImages();
            DrawImage(true, false);
        }

        private void SetProjectDirtyFlag(bool dirty) {
            project.Dirty = dirty;
            mnuFileSaveProject.Enabled = dirty;
            // Title is the product caption plus the project name in brackets, with a star before
            // the closing bracket while there are unsaved changes.
            var title = Properties.Resources.msg_ZensaZa;
            title += " [" + project.Name;
            if (project.Dirty) {
                title += "*]";
            }
            else {
                title += "]";
            }
            Text = title;
        }

        private void SetProcessingCompleteButtons() {
            btnExport.Visible = imageIsProcessed;
            btnRender.Visible = imageIsProcessed;
            // StartProcessImage and StartRenderImage disable the form; this is where it comes
            // back.
            Enabled = true;
        }

        private void ApplyMruList(ToolStripMenuItem menu, StringCollection mru) {
            menu.Visible = mru.Count > 0;
            menu.DropDownItems.Clear();
            var i = 0;
            foreach (string mruItem in mru) {
                i++;
                String prefix;
                // Entries 1 to 9 get their digit as access key, entry 10 uses its 0, and later
                // entries have none.
                if (i < 10) {
                    prefix = "&" + i + " ";
                }
                else if (i == 10) {
                    prefix = "1&0 ";
                }
                else {
                    prefix = i + " ";
                }

                var menuItem = new ToolStripMenuItem();
                // The caption shows a shortened path; Tag keeps the full path for MruItemClicked.
                menuItem.Text = prefix + Helper.GetShortenedFileName(mruItem, 60, '\\');
                menuItem.Tag = mruItem;
                menuItem.Click += Mru_Click;
                menu.DropDownItems.Add(menuItem);
            }
        }

        private void ClearStats() {
            lblStatLocationXY.Text = "";
            lblStatsFileName.Text = "";
            lblStatSize.Text = "";
            lblStatUsage.Text = "";
            lblStatRatio.Text = "";
            lblStatOrientation.Text = "";
            lblStatTransform.Text = "";
        }

        private void SelectMainImageFile() {
            var dlg = new OpenFileDialog();
            dlg.Title = Properties.Resources.cap_SelectMainImage;
            // A missing or unknown start folder falls back to the user's Pictures folder.
            if (string.IsNullOrEmpty(mainImagePath) || !Directory.Exists(mainImagePath)) {
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }
            else {
                dlg.InitialDirectory = mainImagePath;
            }
            dlg.Filter = Properties.Resources.dlg_jpeg;
            if (dlg.ShowDialog() == DialogResult.OK) {
                SelectMainImageFile(dlg.FileName);
            }
        }

        private void SelectMainImageFile(string imageName) {
            // A failed load leaves the project and the form unchanged.
            if (LoadImage(imageName)) {
                // The new target is not processed yet, so Render and Export are hidden first.
                imageIsProcessed = false;
                SetProcessingCompleteButtons();
                project.MainImageName = imageName;
                mainImagePath = Path.GetDirectoryName(project.MainImageName);
                SetProjectDirtyFlag(true);
                SetMruList(MruListType.Image, imageName, false);
                CalcReqImages();
                DrawImage(true, false);
                // SetWorkSpaceState shows the workspace and drops any stored analysis;
                // ApplySettingsToForm then recomputes grid limits from the new size.
                SetWorkSpaceState();
                ApplySettingsToForm();
            }
        }

        private void SelectSourceFolder() {
            var dlg = new FolderBrowserDialog();
            dlg.Description = Properties.Resources.cap_SelectFolder;
            dlg.ShowNewFolderButton = false;

            // The dialog opens at the current library only when it still exists.
            if (Directory.Exists(libraryFolder)) {
                dlg.SelectedPath = libraryFolder;
            }

            if (dlg.ShowDialog() == DialogResult.OK) {
                SetSourceFolder(dlg.SelectedPath);
            }
        }

        private void SetSourceFolder(string newFolder) {
            imageIsProcessed = false;
            libraryFolder = newFolder;
            SetMruList(MruListType.Folder, libraryFolder, false);
            SetWorkSpaceState();
            StartLoadSourceImages();
            ApplySettingsToForm();
            // The folder is part of the saved project only when a target is set, so only then is
            // the change marked.
            if (!string.IsNullOrEmpty(project.MainImageName)) {
                SetProjectDirtyFlag(true);
            }
        }

        private void StartProcessImage() {
            // Helper.VerifyRequiredImageCount decides, with any message to the user, whether the
            // library has enough matching pictures.
            if (!Helper.VerifyRequiredImageCount(this, imagesRequired, imagesAvailable)) {
                return;
            }

            // The screen is recorded before the form is disabled, for placing the progress window.
            currentScreen = Screen.FromControl(this);
            Enabled = false;
            ProcessImage();
        }

        /// <summary>
        /// Runs on the UI thread, as window and drawing work must under Mono; the DoEvents calls
        /// of the progress window and ImageMatched keep its Cancel working. It ends by restoring
        /// the buttons and re-enabling the form, whether it finished, was cancelled or failed.
        /// </summary>
        private void ProcessImage() {
            try {
                threadAbortProcess = new ThreadAbort();
                imageProcessForm = new ImageProcess();
                imageProcessForm.CancelRequest += imageProcessForm_CancelRequest;
                imageProcessForm.Left = currentScreen.WorkingArea.Left + currentScreen.WorkingArea.Width - (imageProcessForm.Width + 24);
                imageProcessForm.Top = currentScreen.WorkingArea.Top + currentScreen.WorkingArea.Height - (imageProcessForm.Height + 24);
                imageProcessForm.Show();
                // The abort object is checked right after Show, whose message processing can
                // already deliver a cancel.
                if (threadAbortProcess != null && threadAbortProcess.AbortPending) {
                    throw new AbortRequestException();
                }

                // The analysis step reports one unit per cell. Example: 32 sections gives 1024.
                imageProcessForm.SetStatus(ProcessActionType.MainImageStart, project.GridSections*project.GridSections);
                // A stored analysis is reused only while the result still counts as processed; a
                // new grid, match color or target clears one of the two conditions.
                if (gridAnalysisResults == null || !imageIsProcessed) {
                    gridAnalysisResults = BitmapProcessor.AnalyzeImage((Bitmap)mainImage, project.GridSections, project.MatchBase, imageProcessForm.AnalyzedSection, threadAbortProcess);
                }
                imageProcessForm.SetStatus(ProcessActionType.MainImageDone, 0);

                imageProcessForm.SetStatus(ProcessActionType.MatchProcessStart, project.GridSections*project.GridSections);
                int[] cellOrder;
                switch (project.ProcessPattern) {
                    case ProcessPatternType.Circle: {
                        // The circle order starts from the one-based center stored by
                        // SetSelectedCell, turned zero-based here.
                        cellOrder = Helper.CircleArray(project.GridSections, project.SelectedCellX - 1, project.SelectedCellY - 1);
                        break;
                    }
                    case ProcessPatternType.TopToBottom: {
                        cellOrder = Helper.SequenceXY(project.GridSections);
                        break;
                    }
                    case ProcessPatternType.LeftToRight: {
                        cellOrder = Helper.SequenceYX(project.GridSections);
                        break;
                    }
                    default: {
                        cellOrder = Helper.RandomArray(project.GridSections);
                        break;
                    }
                }
                // The canvas is the bare target, or the background color when solid background is
                // on with a non-zero margin.
                DrawImage(false, project.SolidBackground && project.MarginThickness > 0);
                // ImageMatched draws through this field, so it must exist before LoadLocations
                // calls it for each matched cell.
                graphics = Graphics.FromImage(picMain.Image);
                // LoadLocations returns the cell to picture map that Render, Export and the mouse
                // code read later.
                project.ImageLocation = Helper.LoadLocations(gridAnalysisResults, libraryImages, cellOrder, globalImageExclusion, orientation, aspectRatioType, project, ImageMatched, imageProcessForm.MatchedSection, threadAbortProcess);
                graphics.Dispose();
                graphics = null;
                imageProcessForm.SetStatus(ProcessActionType.MatchProcessEnd, 0);
                // Reached only when matching finished; a cancel or failure leaves the earlier
                // processed state as it was.
                imageIsProcessed = true;
            }
            catch (AbortRequestException) {}
            catch {}
            // The progress window belongs to the UI thread, so it is closed when the pass ends.
            imageProcessForm.Close();

            SetProcessingCompleteButtons();
            // The project is marked dirty after every pass, whether it finished or not.
            SetProjectDirtyFlag(true);
        }

        private void StartRenderImage() {
            currentScreen = Screen.FromControl(this);
            Enabled = false;
            RenderImage();
        }

        /// <summary>
        /// Runs on the UI thread, as ProcessImage does. It repaints the mosaic from the stored
        /// ImageLocation map, without matching again, and checks for cancel after each cell.
        /// </summary>
        private void RenderImage () {
            try {
                threadAbortRender = new ThreadAbort();
                // The restore window is built for the grid size given here.
                imageRestoreForm = new ImageRestore(project.GridSections);
                imageRestoreForm.CancelRequest += imageRestoreForm_CancelRequest;
                imageRestoreForm.Left = currentScreen.WorkingArea.Left + currentScreen.WorkingArea.Width - (imageRestoreForm.Width + 24);
                imageRestoreForm.Top = currentScreen.WorkingArea.Top + currentScreen.WorkingArea.Height - (imageRestoreForm.Height + 24);
                imageRestoreForm.Show();
                // The canvas is the target, or the background color when solid background is on.
                DrawImage(false, project.SolidBackground);
                // The field is set here as well, as ImageMatched draws through it.
                using (graphics = Graphics.FromImage(picMain.Image)) {
                    // Each stored cell is drawn again with the current matrix, border and margin
                    // settings.
                    foreach (var kvp in project.ImageLocation) {
                        ImageMatched(kvp.Value, kvp.Key.X, kvp.Key.Y);
                        imageRestoreForm.Progress();
                        if (threadAbortRender != null && threadAbortRender.AbortPending) {
                            throw new AbortRequestException();
                        }
                    }
                }
            }
            catch(AbortRequestException) {}
            catch { }
            // As in ProcessImage, the progress window is closed when the pass ends.
            imageRestoreForm.Close();

            SetProcessingCompleteButtons();
        }

        private void ShowExportDialog() {
            // The export dialog receives the project, the current matrix and the target's full
            // pixel size.
            var exportOptions = new ExportOptions(project, transformationMatrix, (int)imageWidth, (int)imageHeight) {StartPosition = FormStartPosition.CenterParent};
            exportOptions.ShowDialog(this);
        }

        /// <summary>
        /// Called when the user cancels processing. The shared graphics is released and the plain
        /// grid view restored before the pass is told to stop. The pass notices at its next
        /// check of the abort object, once the DoEvents call that ran this handler returns.
        /// </summary>
        private void imageProcessForm_CancelRequest(object sender, EventArgs e) {
            if (graphics != null) {
                graphics.Dispose();
            }
            graphics = null;
            // After a processing cancel the buttons and the form are restored here as well, before
            // the pass unwinds.
            SetProcessingCompleteButtons();
            DrawImage(true, false);
            if (threadAbortProcess != null) {
                threadAbortProcess.Abort();
            }
        }

        /// <summary>
        /// Same as the processing cancel, for rendering. The pass checks AbortPending after each
        /// cell it draws.
        /// </summary>
        private void imageRestoreForm_CancelRequest(object sender, EventArgs e) {
            if (graphics != null) {
                graphics.Dispose();
            }
            graphics = null;
            DrawImage(true, false);
            if (threadAbortRender != null) {
                threadAbortRender.Abort();
            }
        }

        private void ImageMatched(ImageInfo imageInfo, int x, int y) {
            using (var image = imageInfo.GetCachedImage((int)cellWidth, (int)cellHeight)) {
                // The inset is margin plus border on each side. Example: a 20 pixel cell with
                // margin 2 and border 1 gets a 14 pixel picture starting 3 pixels in.
                var border = project.MarginThickness + project.BorderThickness;

                var rect = new RectangleF(x * cellWidth + border, y * cellHeight + border, cellWidth - border * 2, cellHeight - border * 2);
                var loc = rect.Location;
                // DrawImage with three points maps the source to upper left, upper right and lower
                // left, which here is the inset rectangle.
                var corners = new[] { new PointF(loc.X, loc.Y), new PointF(loc.X + rect.Width, loc.Y), new PointF(loc.X, loc.Y + rect.Height) };
                // Source area is the whole cell size of the cached picture.
                var crop = new RectangleF(0, 0, cellWidth, cellHeight);

                var attributes = new ImageAttributes();
                // The render matrix sets mode, offsets and opacity for every drawn picture.
                attributes.SetColorMatrix(transformationMatrix);

                if (project.BorderThickness != 0) {
                    using (var pen = new Pen(project.BorderColor, project.BorderThickness)) {
                        // The pen is centered on its path, so the frame is moved out by half the
                        // thickness to sit around the picture.
                        graphics.DrawRectangle(pen, rect.X - project.BorderThickness/2, rect.Y - project.BorderThickness/2, rect.Width + project.BorderThickness, rect.Height + project.BorderThickness);
                    }
                }

                // A width change after RotateFlipImage means the picture was turned a quarter, so
                // it is resized back to the cell size before drawing.
                var originalSize = image.Width;
                BitmapProcessor.RotateFlipImage(image, imageInfo.RotateFlipMethodType);
                if (originalSize == image.Width) {
                    graphics.DrawImage(image, corners, crop, GraphicsUnit.Pixel, attributes);
                }
                else {
                    var resizedImage = BitmapProcessor.ResizeImage(image, crop.Size.ToSize());
                    try {
                        graphics.DrawImage(resizedImage, corners, crop, GraphicsUnit.Pixel, attributes);
                    }
                    finally {
                        resizedImage.Dispose();
                    }
                }
                attributes.Dispose();
            }
            // The whole picture is invalidated: the pass paints after every cell, and under Mono
            // each invalidated part leaves a 1-pixel frame in the double buffer's invalid region,
            // which makes every later cell slower (a 60x60 random pass took ten times as long).
            picMain.Invalidate();
            // Lets the cell paint now, so the mosaic builds up visibly while the pass runs.
            Application.DoEvents();
        }

        private void ShowStartupForm() {
            try {
                // The startup form gets the recent projects and calls StartupAction with the
                // user's choice.
                var startupForm = new StartupForm(projectMru, StartupAction);
                startupForm.ShowDialog(this);
            }
            catch {
            }
        }

        private void SaveProject() {
            Cursor.Current = Cursors.WaitCursor;
            // The current library folder is stored with the project before writing.
            project.SourceFolder = libraryFolder;
            project.Save();
            SetProjectDirtyFlag(false);
            // A saved project moves to the top of the recent projects.
            SetMruList(MruListType.Project, project.Name, false);
            Cursor.Current = Cursors.Default;
        }

        private void SaveProjectAs() {
            // Save As starts in the default Projects folder.
            var projectPath = Helper.GetDefaultPath("Projects");
            var dlg = new SaveFileDialog();
            dlg.InitialDirectory = projectPath;
            dlg.Filter = Properties.Resources.dlg_mwp;
            dlg.DefaultExt = "mwp";
            dlg.AddExtension = true;
            dlg.CheckPathExists = true;
            dlg.OverwritePrompt = true;
            if (dlg.ShowDialog() == DialogResult.OK) {
                project.Name = dlg.FileName;
                SaveProject();
            }
        }

        /// <summary>
        /// A project whose ImageLocation was saved with its cells counts as already processed, so
        /// Render and Export are shown at once.
        /// </summary>
        private bool LoadProject(string projectName) {
            try{
                Cursor.Current = Cursors.WaitCursor;
                // The stored name is replaced by the path it was loaded from.
                project = Project.Load(projectName);
                project.Name = projectName;
                // The overload taking a Project applies the settings to the form and reports its
                // own errors.
                if (!LoadProject(project)) {
                    return false;
                }
                // A project saved before processing loads an empty map.
                if (project.ImageLocation != null && project.ImageLocation.Count > 0) {
                    imageIsProcessed = true;
                    SetProcessingCompleteButtons();
                }
                return true;
            }
            catch {
                MessageBox.Show(this, Properties.Resources.msg_ErrorLoadingProject, Properties.Resources.msg_ErrorLoadingProject2, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
                // A project that cannot be opened is removed from the recent list.
                SetMruList(MruListType.Project, projectName, true);
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
            return false;
        }

        private bool LoadProject(Project newProject) {
            var imageCacheReload = false;
            project = newProject;
            // The new project counts as processed only once it is, or when its stored cells load.
            imageIsProcessed = false;

            try {
                if (string.IsNullOrEmpty(newProject.MainImageName)) {
                    imageLoaded = false;
                }
                else {
                    imageLoaded = LoadImage(newProject.MainImageName);
                }
                // Folders are compared ignoring case; the library loads again only when the folder
                // differs.
                if (libraryFolder.ToLower() != newProject.SourceFolder.ToLower()) {
                    libraryFolder = newProject.SourceFolder;
                    imageCacheReload = true;
                }
                // Each assignment raises its control's change handler, which writes the same value
                // back into the project and marks it dirty; SetProjectDirtyFlag(false) below
                // clears that. A value outside a NumericUpDown range throws and lands in the
                // catch.
                nudGridSections.Value = newProject.GridSections;
                nudMaxCopies.Value = newProject.MaxCopies;
                nudMinDistance.Value = newProject.MinDistance;
                cboProcessType.SelectedIndex = (int)newProject.ProcessPattern;
                chkMatchOrientation.Checked = newProject.MatchOrientation;
                chkMatchAspectRatio.Checked = newProject.MatchAspectRatio;
                cboMinPicSize.SelectedItem = newProject.MinSize.ToString();
                tbBorderSize.Value = newProject.BorderThickness;
                tbMargin.Value = newProject.MarginThickness;
                chkSolidBackground.Checked = newProject.SolidBackground;
                SetTransformationMatrix();
                SetWorkSpaceState();
                if (imageLoaded) {
                    mainImagePath = Path.GetDirectoryName(newProject.MainImageName);
                    DrawImage(true, false);
                    CalcReqImages();
                }
                if (imageCacheReload) {
                    StartLoadSourceImages();
                }
                ApplySettingsToForm();
                // Applying the settings marked the project dirty; a freshly loaded project starts
                // clean.
                SetProjectDirtyFlag(false);
                if (newProject.Name != Project.NewName) {
                    SetMruList(MruListType.Project, newProject.Name, false);
                }
                // The target picture and the library folder of the project go to the top of their
                // recent lists.
                SetMruList(MruListType.Image, newProject.MainImageName, false);
                SetMruList(MruListType.Folder, libraryFolder, false);
                mnuFileSaveProjectAs.Enabled = true;
            }
            catch {
                MessageBox.Show(this, Properties.Resources.msg_ErrorLoadingProject, Properties.Resources.msg_ErrorLoadingProject2, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
                SetMruList(MruListType.Project, newProject.Name, true);
                // The library folder has already changed; its pictures load, so that the library
                // and the folder shown stay one.
                if (imageCacheReload) {
                    StartLoadSourceImages();
                }
                return false;
            }

            return true;
        }

        private void OpenProject() {
            // CheckChangesLoss returns false when the user cancels, or when a wanted save did not
            // happen.
            if (CheckChangesLoss()) {
                var projectPath = Helper.GetDefaultPath("Projects");
                var dlg = new OpenFileDialog();
                dlg.InitialDirectory = projectPath;
                dlg.Filter = Properties.Resources.dlg_mwp;
                dlg.DefaultExt = "mwp";
                dlg.AddExtension = true;
                dlg.CheckPathExists = true;
                if (dlg.ShowDialog() == DialogResult.OK) {
                   LoadProject(dlg.FileName);
                }
            }
        }

        private bool StartProjectWizard() {
            if (CheckChangesLoss()) {
                // Holding Ctrl opens the wizard even when the setting turns it off.
                if (Properties.Settings.Default.NewProjectWizard || ((ModifierKeys & Keys.Control) == Keys.Control)) {
                    var pw = new ProjectWizard(this);
                    pw.StartPosition = FormStartPosition.CenterParent;
                    if (pw.ShowDialog(this) == DialogResult.OK) {
                        // A project that loads from the wizard is processed at once.
                        if (LoadProject(pw.Project)) {
                            StartProcessImage();
                        }
                        // A project from the wizard is unsaved, so it is marked dirty even if
                        // processing failed.
                        SetProjectDirtyFlag(true);
                        return true;
                    }
                }
                else {
                    ResetProject();
                    return true;
                }
            }
            return false;
        }

        private void ResetProject() {
            panWorkSpace.Visible = false;
            lblSize.Text = "";
            lblRatio.Text = "";
            lblMatchingImages.Text = "";
            lblReqImages.Text = "";
            project.Name = "";
            // The new project keeps the current library folder; LoadProject then applies its
            // defaults to the form.
            project = new Project(libraryFolder);
            LoadProject(project);
            SetProjectDirtyFlag(false);
            // An empty project has nothing to save under a new name.
            mnuFileSaveProjectAs.Enabled = false;
        }

        private bool CheckChangesLoss() {
            if (project.Dirty) {
                var text = Properties.Resources.msg_ZensaZa;
                var result = MessageBox.Show(this, Properties.Resources.msg_SaveChanges, text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                switch (result) {
                    case DialogResult.Yes: {
                        // If Save As is cancelled the project stays dirty, and the final check
                        // returns false.
                        if (project.Name == Project.NewName) {
                            SaveProjectAs();
                        }
                        else {
                            SaveProject();
                        }
                        break;
                    }
                    case DialogResult.Cancel: {
                        return false;
                    }
                    case DialogResult.No: {
                        return true;
                    }
                }
            }
            // True when nothing was unsaved, or when the save went through.
            return !project.Dirty;
        }

        private void SetMruList(MruListType mruListType, string fileName, bool removeOnly) {
            try {
                ToolStripMenuItem list;
                StringCollection mru;
                switch (mruListType) {
                    case MruListType.Project: {
                        list = mnuFileRecentProjects;
                        mru = projectMru;
                        break;
                    }
                    case MruListType.Folder: {
                        list = mnuImageRecentFolders;
                        mru = folderMru;
                        break;
                    }
                    default: {
                        list = mnuImageRecentImages;
                        mru = imageMru;
                        break;
                    }
                }
                // Removing and then inserting at the front moves an existing entry to the top
                // instead of adding a duplicate.
                if (mru.Contains(fileName)) {
                    mru.Remove(fileName);
                }
                // With removeOnly, or an empty name, the entry is only dropped.
                if (!removeOnly && !string.IsNullOrEmpty(fileName)) {
                    mru.Insert(0, fileName);
                }
                // Entries past the 24th are cut from the end.
                for (var i = mru.Count - 1; i > 23; i--) {
                    mru.RemoveAt(i);
                }
                ApplyMruList(list, mru);
            }
            catch {}
        }

        private void MruItemClicked(ToolStripMenuItem item) {
            var path = item.Tag.ToString();
            // The owning menu's name tells which recent list the entry came from.
            switch (item.OwnerItem.Name) {
                case "mnuImageRecentImages": {
                    SelectMainImageFile(path);
                    SetMruList(MruListType.Image, path, false);
                    break;
                }
                case "mnuFileRecentProjects": {
                    if (CheckChangesLoss()) {
                        LoadProject(path);
                    }
                    break;
                }
                case "mnuImageRecentFolders": {
                    SetSourceFolder(path);
                    break;
                }
                default: {
                    SelectMainImageFile(path);
                    SetMruList(MruListType.Image, path, false);
                    break;
                }
            }
        }

        private static void ClearOutdatedMruFiles(StringCollection mru) {
            // Walking backwards keeps the indexes of unvisited entries valid while items are
            // removed.
            for (var i = mru.Count - 1; i >= 0; i--) {
                if (!File.Exists(mru[i])) {
                    mru.RemoveAt(i);
                }
            }
        }

        private static void ClearOutdatedMruFolders(StringCollection mru) {
            for (var i = mru.Count - 1; i >= 0; i--) {
                if (!Directory.Exists(mru[i])) {
                    mru.RemoveAt(i);
                }
            }
        }

        internal void StartLoadSourceImages(string libraryFolderName) {
            // Loading again happens only for a different folder.
            if (libraryFolder != libraryFolderName) {
                libraryFolder = libraryFolderName;
                StartLoadSourceImages();
            }
        }

        private string prevLibraryFolder = "";
        private void StartLoadSourceImages() {
            // A running load is aborted first. The previous folder name is passed when it differs
            // from the new folder; otherwise an empty string is passed.
            if (loadingLibraryImages && threadAbortLibraryLoad != null) {
                if (!string.IsNullOrEmpty(prevLibraryFolder) && prevLibraryFolder != libraryFolder) {
                    threadAbortLibraryLoad.Abort(prevLibraryFolder);
                }
                else {
                    threadAbortLibraryLoad.Abort("");
                }
            }

            if (string.IsNullOrEmpty(libraryFolder) || !Directory.Exists(libraryFolder)) {
                return;
            }

            // Remembered for the next call, so a later abort can name the folder of this load.
            prevLibraryFolder = libraryFolder;
            loadingLibraryImages = true;
            SetWorkSpaceState();
            libraryLoaderForm = new LibraryLoader();
            var loading = Properties.Resources.cap_Loading;
            lblMatchingImages.Text = loading;
            lblTotalImages.Text = loading;
            // Let the "loading" captions paint before the load starts.
            Application.DoEvents();
            // The loader window is placed 24 pixels in from the bottom right corner of the working
            // area.
            currentScreen = Screen.FromControl(this);
            // The load runs on the UI thread, as window and drawing work must under Mono; the
            // loader window's DoEvents calls keep the program answering, so a new load or closing
            // the program can abort it.
            LoadSourceImages();
        }

        private void LoadSourceImages() {
            if (string.IsNullOrEmpty(libraryFolder) || !Directory.Exists(libraryFolder)) {
                return;
            }

            // A new load replaces the field before this one's abort is handled.
            var loaderForm = libraryLoaderForm;
            try {
                threadAbortLibraryLoad = new ThreadAbort();
                // 24 pixels in from the bottom right corner of the working area, as for the other
                // progress windows.
                libraryLoaderForm.Left = currentScreen.WorkingArea.Left + currentScreen.WorkingArea.Width - (libraryLoaderForm.Width + 24);
                libraryLoaderForm.Top = currentScreen.WorkingArea.Top + currentScreen.WorkingArea.Height - (libraryLoaderForm.Height + 24);
                libraryLoaderForm.Show();
                // Builds the cache list for the folder, capped at FeaturesControl.MaxCacheSize;
                // the window's callbacks show progress and the abort object can stop it.
                libraryImages = Helper.GetImageCache(libraryFolder, FeaturesControl.MaxCacheSize, libraryLoaderForm.NewCacheItem, libraryLoaderForm.CacheFolderAction, threadAbortLibraryLoad);
                libraryLoaderForm.Close();
                libraryLoaderForm.Dispose();
                // Cleared before ApplySettingsToForm, which counts library pictures only when no
                // load is running.
                loadingLibraryImages = false;
                ApplySettingsToForm();
                SetWorkSpaceState();
                loadingLibraryImages = false;
            }
            catch (AbortRequestException abortException) {
                // An aborted load may carry its partial cache, which is saved under the folder
                // named in the exception.
                if (abortException.ImageCache != null) {
                    Helper.SaveImageCache(abortException.ImageCache, abortException.LibraryFolder);
                }
                // The aborted load's window is closed here; it belongs to the UI thread.
                loaderForm.Close();
                // Closing the program aborts the load from inside its DoEvents; under Mono the
                // message loop then waits for a quit message that never comes, so the program ends
                // here, its settings already saved.
                if (IsDisposed) {
                    Environment.Exit(0);
                }
            }
            catch {
                loaderForm.Close();
            }
            // A load that failed, or was aborted with no new load in its place, ends here too, so
            // Process and the counts no longer wait for it.
            if (loadingLibraryImages) {
                loadingLibraryImages = false;
                lblTotalImages.Text = lblMatchingImages.Text = "";
                ApplySettingsToForm();
                SetWorkSpaceState();
            }
        }

        private bool CanFormClose() {
            // Settings are saved only once the user agrees to close.
            if (CheckChangesLoss()) {
                SaveSettings();
                // A running library load is aborted with the current folder name.
                if (loadingLibraryImages && threadAbortLibraryLoad != null) {
                    threadAbortLibraryLoad.Abort(libraryFolder);
                }
                Program.SplashShowing = false;
                return true;
            }
            return false;
        }

        private void SetOrientationMatch() {
            // Turning off orientation matching also turns off aspect ratio matching; the
            // unchecking raises that box's handler, which stores false.
            project.MatchOrientation = chkMatchOrientation.Checked;
            if (!project.MatchOrientation) {
                chkMatchAspectRatio.Checked = false;
            }
            ApplySettingsToForm();
        }

        private void SetAspectRatioMatch() {
            project.MatchAspectRatio = chkMatchAspectRatio.Checked;
            // Aspect ratio matching needs orientation matching, so that box is checked too. A
            // CheckBox raises CheckedChanged only on a real change, so the two handlers do not
            // loop.
            if (project.MatchAspectRatio) {
                chkMatchOrientation.Checked = true;
            }
            ApplySettingsToForm();
        }

        private void SetMinResolution() {
            // The items are numeric strings. Example: "120" gives MinSize 120.
            project.MinSize = int.Parse((string)cboMinPicSize.SelectedItem);
            ApplySettingsToForm();
        }

        private void CalcReqImages() {
            // The larger of two counts is required. Example: 32 sections, 2 copies and distance 10
            // give 1024 / 2 = 512 against 100, so 512; integer division drops any remainder.
            var byCoverage = project.GridSections * project.GridSections / project.MaxCopies;
            var byDistance = project.MinDistance * project.MinDistance;
            imagesRequired = byCoverage > byDistance ? byCoverage : byDistance;
            lblReqImages.Text = imagesRequired.ToString();
        }

        private bool StartupAction (string action, string file) {
            switch (action) {
                // "Open" loads the named project; any other action starts the wizard.
                case "Open": return LoadProject(file);
                default: return StartProjectWizard();
            }
        }

        private bool ShowRegistrationDialog(bool autoPopup) {
            var registration = new Registration(autoPopup) { StartPosition = FormStartPosition.CenterParent };
            registration.ShowDialog(this);
            // Closing the dialog still unregistered changes nothing.
            if (!FeaturesControl.RegisterdUser) {
                return false;
            }

            mnuToolsRegister.Visible = false;
            // After registering, the library folder is loaded again.
            SetSourceFolder(libraryFolder);
            return true;
        }

        private void SetMatchBaseColor() {
            var color = new RGB();
            color.Red = (byte)tbColorMatchRed.Value;
            color.Green = (byte)tbColorMatchGreen.Value;
            color.Blue = (byte)tbColorMatchBlue.Value;
            // Compared with the stored base before it is replaced, so only a real change counts.
            var change = (color.Red != project.MatchBaseRed || color.Green != project.MatchBaseGreen || color.Blue != project.MatchBaseBlue);
            project.MatchBase = color;

            if (change) {
                SetProjectDirtyFlag(true);
                // A new match color changes the analysis, so the result no longer counts as
                // processed and the next pass analyzes again.
                imageIsProcessed = false;
                SetProcessingCompleteButtons();
            }
            ApplySettingsToForm();
        }

        private void GridMouseMove(int x, int y) {
            if (highlighting) {
                return;
            }

            highlighting = true;
            // Pixels become zero-based cells. Example: x 95 with cellWidth 20 gives column 4.
            x = (int)(x/cellWidth);
            y = (int)(y/cellHeight);
            // Work is done only on entering a new cell, or when no frame is drawn yet.
            if (lastX != x || lastY != y || !drawMainPicFocus) {
                lastX = x;
                lastY = y;

                foreach (var lastFocusItem in lastFocus) {
                    var focusArea = lastFocusItem;
                    // Inflated by 8 pixels so the 5 pixel pen's spill outside the rectangle is
                    // repainted too.
                    focusArea.Inflate(8, 8);
                    var rect = new Rectangle((int)focusArea.X, (int)focusArea.Y, (int)focusArea.Width, (int)focusArea.Height);
                    picMain.Invalidate(rect);
                }
                // Lets the repaint of the old frames happen before the new ones are drawn on top.
                Application.DoEvents();
                lastFocus.Clear();
                drawMainPicFocus = true;

                lblStatLocationXY.Text = string.Format(Properties.Resources.cap_Formatter7, x + 1, y + 1);
                Color focusColor;
                if (imageIsProcessed) {
                    // The map is read as giving null for a cell with no picture; such a cell shows
                    // only its own frame.
                    var imageInfo = project.ImageLocation[new Point(x, y)];
                    if (imageInfo == null) {
                        lblStatsFileName.Text = Properties.Resources.cap_NA;
                        lblStatSize.Text = "";
                        lblStatUsage.Text = "";
                        lblStatRatio.Text = "";
                        lblStatOrientation.Text = "";
                        lblStatTransform.Text = "";
                        lastFocus.Add(new RectangleF(x * cellWidth, y * cellHeight, cellWidth - 2, cellHeight - 2));
                    }
                    else {
                        // Every cell using the same file is framed, and their number becomes the
                        // usage count.
                        var usages = project.ImageLocation.Where(kvp => kvp.Value.FileName == imageInfo.FileName).Select(kvp => kvp.Key);
                        lblStatsFileName.Text = imageInfo.FileName;
                        lblStatSize.Text = string.Format(Properties.Resources.cap_Formatter8, imageInfo.Width, imageInfo.Height);
                        lblStatRatio.Text = imageInfo.AspectRatioType.ToText();
                        lblStatOrientation.Text = imageInfo.Orientation.ToString();
                        lblStatTransform.Text = imageInfo.RotateFlipMethodType.ToText();
                        foreach (var usage in usages) {
                            lastFocus.Add(new RectangleF(usage.X * cellWidth, usage.Y * cellHeight, cellWidth - 2, cellHeight - 2));
                        }
                        lblStatUsage.Text = lastFocus.Count.ToString();

                    }
                }
                else {
                    lastFocus.Add(new RectangleF(x * cellWidth, y * cellHeight, cellWidth - 2, cellHeight - 2));
                }
                    
                focusColor = Properties.Settings.Default.FocusColor;
                foreach (var rect in lastFocus) {
                    // Frames are drawn on the window, not into the image, so the next invalidation
                    // removes them.
                    using (var gfx = Graphics.FromHwnd(picMain.Handle))
                    using (var pen = new Pen(focusColor, 5)) {
                        gfx.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                }
            }
            highlighting = false;
        }

        private void SetTransformationMatrix() {
            // The sliders are the source of these values; the project is filled from them first.
            project.RenderOpacity = 100 - tbTransparency.Value;
            project.RenderHue = tbHue.Value;
            project.RenderRed = tbRenderRed.Value;
            project.RenderGreen = tbRenderGreen.Value;
            project.RenderBlue = tbRenderBlue.Value;
            // Slider values are scaled to fractions. Example: a red slider at 40 adds 0.4 to red.
            var opacity = project.RenderOpacity/100f;
            var hue = project.RenderHue/100f;
            var red = project.RenderRed/100f;
            var green = project.RenderGreen/100f;
            var blue = project.RenderBlue/100f;
            if (optColor.Checked) {

                // Color mode keeps the channels, adds red, green and blue offsets each with the
                // hue value, and scales alpha by opacity.
                transformationMatrix = new ColorMatrix(new[] {new float[] {1, 0, 0, 0, 0},
                    new float[] {0, 1, 0, 0, 0},
                    new float[] {0, 0, 1, 0, 0},
                    new float[] {0, 0, 0, opacity , 0},
                    new float[] {red + hue, green + hue, blue + hue, 0, 1}
                });
                project.RenderMode = RenderModeType.Color;
            }
            else if (optGray.Checked) {

                // Each output channel gets the same weighted sum of red, green and blue, which
                // gives gray; only the hue value is added.
                transformationMatrix = new ColorMatrix(new[] {new float[] {0.299f, 0.299f, 0.299f, 0, 0},
                    new float[] {0.587f, 0.587f, 0.587f, 0, 0},
                    new float[] {0.114f, 0.114f, 0.114f, 0, 0},
                    new float[] {0, 0, 0, opacity , 0},
                    new float[] {hue, hue, hue, 0, 1}
                });
                project.RenderMode = RenderModeType.Gray;
            }
            else if (optSepia.Checked) {

                // Sepia weights mix all three inputs into each channel; as in gray mode the
                // channel sliders are not used.
                transformationMatrix = new ColorMatrix(new[] {new float[] {0.393f, 0.349f, 0.272f, 0, 0},
                    new float[] {0.769f, 0.686f, 0.534f, 0, 0},
                    new float[] {0.189f, 0.168f, 0.131f, 0, 0},
                    new float[] {0, 0, 0, opacity , 0},
                    new float[] {hue, hue, hue, 0, 1}
                });
                project.RenderMode = RenderModeType.Sepia;
            }

            // This always marks the project dirty. Initialize clears the flag again after its own
            // call.
            SetProjectDirtyFlag(true);
            ApplySettingsToForm();
        }

        private void AutoUpdateCheck() {
            try {
                var nextUpdateDate = Properties.Settings.Default.NextUpdateDate;
                // An unset date schedules the first check 14 days ahead.
                if (nextUpdateDate < new DateTime(2000,1,1)) {
                    Properties.Settings.Default.NextUpdateDate = DateTime.Today.AddDays(14);
                }
                else if (nextUpdateDate <= DateTime.Today) {
                    // A due check runs without showing the wait cursor or success messages.
                    CheckForUpdates(silent: true);
                }
            }
            catch {
                // A failure here pushes the next check 14 days ahead.
                Properties.Settings.Default.NextUpdateDate = DateTime.Today.AddDays(14);
            }
        }

        private void CheckForUpdates(bool silent) {
            if (!silent) {
                Cursor.Current = Cursors.WaitCursor;
            }

            var service = new ZensaZa.App.VersionManagerService.VersionManagerClient();
            var currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var message = "";
            var isFree = false;
            ZensaZa.App.VersionManagerService.UpdateMode updateMode;

            try {
                // The service reports how far the running assembly version is behind.
                updateMode = service.GetProductionUpdateStatus(currentVersion);
                service.Close();
            }
            catch (Exception ex) {
                // A failed call is aborted and logged to the Application event log; it counts as
                // NotApplicable.
                service.Abort();
                using (var eventLog = new EventLog("Application"){Source = Assembly.GetExecutingAssembly().ToString()}) {
                    eventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error);
                }
                updateMode = ZensaZa.App.VersionManagerService.UpdateMode.NotApplicable;
            }

            switch (updateMode) {
                case ZensaZa.App.VersionManagerService.UpdateMode.NotApplicable: {
                    message = Properties.Resources.msg_UpdatesCheckFail;
                    // A failed check is retried the next day when silent; a check the user asked
                    // for shows the failure and then, like every other result, sets the next check
                    // 7 days ahead below.
                    Properties.Settings.Default.NextUpdateDate = DateTime.Today.AddDays(1);
                    if (silent) {
                        return;
                    }
                    break;
                }
                case ZensaZa.App.VersionManagerService.UpdateMode.None: {
                    message = Properties.Resources.msg_VersionOK;
                    break;
                }
                case ZensaZa.App.VersionManagerService.UpdateMode.Revision: {
                    message = Properties.Resources.msg_VersionMinorUpdate;
                    break;
                }
                case ZensaZa.App.VersionManagerService.UpdateMode.Build:
                case ZensaZa.App.VersionManagerService.UpdateMode.Minor: {
                    message = Properties.Resources.msg_VersionImportatnUpdate;
                    break;
                }
                case ZensaZa.App.VersionManagerService.UpdateMode.Major: {
                    // For registered users the service is asked about this version and user ID,
                    // and the answer picks one of the two messages.
                    if (FeaturesControl.RegisterdUser && !service.IsCurrentVersionFree(Properties.Settings.Default.UserID)) {
                        isFree = true;
                        message = Properties.Resources.msg_VersionNewFee;
                    }
                    else {
                        message = Properties.Resources.msg_VersionNewFree;
                    }
                    break;
                }
            }

            if (!silent) {
                Cursor.Current = Cursors.Default;
            }
            if (isFree) {
                // Yes opens the upgrade page.
                if (MessageBox.Show(message, Properties.Resources.msg_VersionCheck, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                    DialogResult.Yes) {
                    Process.Start(Properties.Resources.url_Upgrade);
                }
            }
            else {
                switch (updateMode) {
                    case ZensaZa.App.VersionManagerService.UpdateMode.NotApplicable:
                    case ZensaZa.App.VersionManagerService.UpdateMode.None: {
                        if (!silent) {
                            MessageBox.Show(message, Properties.Resources.msg_VersionCheck, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    }
                    default: {
                        // Any available update asks whether to download; Yes opens the download
                        // page and closes the program.
                        message = string.Format(Properties.Resources.msg_UpgradeConfirm, message);
                        if (MessageBox.Show(message, Properties.Resources.msg_VersionCheck, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                            DialogResult.Yes) {
                            Properties.Settings.Default.NextUpdateDate = DateTime.Today.AddDays(14);
                            Process.Start(Properties.Resources.url_Download);
                            Close();
                            return;
                        }
                        break;
                    }
                }
            }

            // Every path that reaches the end schedules the next check 7 days ahead.
            Properties.Settings.Default.NextUpdateDate = DateTime.Today.AddDays(7);
        }

        private void ShowOptionsDialog(OptionsForm.OptionPageType optionPage) {
            var options = new OptionsForm(optionPage);
            if (options.ShowDialog(this) == DialogResult.OK) {
                // The options dialog may have changed add-ins and recent lists, so both are read
                // again from settings.
                LoadAddins();
                projectMru = Properties.Settings.Default.ProjectMru;
                imageMru = Properties.Settings.Default.ImageMru;
                folderMru = Properties.Settings.Default.FolderMru;

                // Each reset flag empties its list in settings and in the menu.
                if ((options.ResetModeFlags & OptionsForm.ResetModeType.Projects) == OptionsForm.ResetModeType.Projects) {
                    Properties.Settings.Default.ProjectMru = projectMru = new StringCollection();
                    ApplyMruList(mnuFileRecentProjects, projectMru);
                }
                if ((options.ResetModeFlags & OptionsForm.ResetModeType.Images) == OptionsForm.ResetModeType.Images) {
                    Properties.Settings.Default.ImageMru = imageMru = new StringCollection();
                    ApplyMruList(mnuImageRecentImages, imageMru);
                }
                if ((options.ResetModeFlags & OptionsForm.ResetModeType.Folders) == OptionsForm.ResetModeType.Folders) {
                    Properties.Settings.Default.FolderMru = folderMru = new StringCollection();
                    ApplyMruList(mnuImageRecentFolders, folderMru);
                }

                // A redraw picks up option changes such as the grid color.
                if (WindowState != FormWindowState.Minimized && mainImage != null) {
                    DrawImage(true, false);
                }
            }
        }

        private void chkOriginal_CheckedChanged(object sender, EventArgs e) {
            // Re-checks itself, so the unrotated orientation cannot be turned off.
            chkOriginal.Checked = true;
        }

        private void chkMirror_CheckedChanged(object sender, EventArgs e) {
            SetRotateFlipCompare(RotateFlipMethodType.Mirror, chkMirror.Checked);
        }

        private void chkLeft_CheckedChanged(object sender, EventArgs e) {
            SetRotateFlipCompare(RotateFlipMethodType.Left, chkLeft.Checked);
        }

        private void chkLeftMirror_CheckedChanged(object sender, EventArgs e) {
            SetRotateFlipCompare(RotateFlipMethodType.LeftMirror, chkLeftMirror.Checked);
        }

        private void chkRight_CheckedChanged(object sender, EventArgs e) {
            SetRotateFlipCompare(RotateFlipMethodType.Right, chkRight.Checked);
        }

        private void chkRightMirror_CheckedChanged(object sender, EventArgs e) {
            SetRotateFlipCompare(RotateFlipMethodType.RightMirror, chkRightMirror.Checked);
        }        
        
        private void SetRotateFlipCompare(RotateFlipMethodType rotateFlipMethodType, bool enableCompare) {
            var initialState = project.RotateFlipMethodType;
            if (enableCompare) {
                // Adds or removes one flag. Example: Mirror with Left set, clearing Left, leaves
                // Mirror.
                project.RotateFlipMethodType = project.RotateFlipMethodType | rotateFlipMethodType;
            }
            else {
                project.RotateFlipMethodType = project.RotateFlipMethodType & ~rotateFlipMethodType;
            }

            // Only a real change marks the project dirty; calls raised by ApplySettingsToForm end
            // here.
            if (initialState != project.RotateFlipMethodType) {
                SetProjectDirtyFlag(true);
                ApplySettingsToForm();
            }
        }

        private void mnuHelpTopic_Click(object sender, EventArgs e) {
            HelpForm.Show(this, "hlp_MainTopic");
        }

        internal void control_HelpRequested(object sender, HelpEventArgs hlpevent) {
            // Help key is "hlp_" plus the control name. Example: the grid panel opens
            // "hlp_fpGrid".
            string help = "hlp_" + ((Control)sender).Name;
            HelpForm.Show(this, help);
        }

        private void picHelpActionsPan_Click(object sender, EventArgs e) {
            HelpForm.Show(this, "hlp_ActionsPan");
        }
        #endregion Private Methods
    }
}
