/*
 * Runs a multi-step dialog that fills one Project: source folder, main image and grid size, copies
 * and spacing, and fill pattern. Each step is a panel in panels. SetState shows one panel by
 * index, moves the preview box picMain into that step's picture panel, redraws the preview on the
 * image steps and enables Next only while readyState reaches the step. DrawBlankGrid replaces
 * picMain's image with a resized copy of mainImage, draws the grid lines and sets the cell size.
 * DrawSquare then uses that cell size for the overlays of SetCopies and SetPattern. Finish returns
 * OK only after the image-count check passes, and every close saves the checkbox settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZensaZa.Cache;
using ZensaZa.Controls;
using ZensaZa.App.Processing;

namespace ZensaZa.App
{
    /// <summary>
    /// Every step's controls write straight into the one project instance, which callers read
    /// through the Project property.
    /// </summary>
    internal class ProjectWizard : Form
    {
        #region - Members -

        /// <summary>
        /// Index in this list is the state number used by SetState; panStep4 is not in it, so index
        /// 4 is panStep5 and the last index is panFinished.
        /// </summary>
        private List<Panel> panels = new List<Panel>();

        /// <summary>
        /// Index into panels of the visible step; SetState uses its old value to hide the previous
        /// panel before overwriting it.
        /// </summary>
        private int currentState = 0;
        /// <summary>
        /// Highest step that Next may lead from: on step s, Next is enabled while readyState &gt;=
        /// s. It is 0 at start, 1 once a source folder is applied, and 7 once an image is loaded.
        /// </summary>
        private int readyState = 0;
        /// <summary>
        /// Index of panFinished, fixed once all panels are added; reaching it turns the cancel
        /// button into Finish.
        /// </summary>
        private readonly int lastPanel;

        /// <summary>
        /// Bounding box for picMain when an image is loaded; one side is filled and the other
        /// follows the image's aspect ratio.
        /// </summary>
        private Size maxPicSize;
        /// <summary>
        /// Set by DrawBlankGrid; DrawSquare and click mapping use them, so they are 0 until the
        /// first grid is drawn.
        /// </summary>
        private float cellWidth = 0f;
        private float cellHeight = 0f;

        /// <summary>
        /// Image drawn under every grid preview; it starts as a built-in resource so the previews
        /// work before the user picks a file.
        /// </summary>
        private Image mainImage;
        private Project project;

        private ToolTip tt;

        /// <summary>
        /// Used to start loading the source images and, at Finish, to count how many are available.
        /// </summary>
        private MainForm mainForm;
        #endregion

        #region - Constructor -

        internal ProjectWizard(MainForm mainForm)
        {
            // Must run first, because every control field below is null until it does.
            InitializeComponent();
            Helper.SetCaptions(this);

            // The item order comes from the comma-separated resource, and the selected index is
            // later cast straight to ProcessPatternType.
            cboProcessType.Items.AddRange(Properties.Resources.cap_ProcessPattern.Split(','));

            this.mainForm = mainForm;
            // Mono's default font is larger than the designer's (6x13), so InitializeComponent
            // scaled the layout up; the panels set below are scaled alike (by 1 on Windows) and
            // the form holds the scaled buttons with the designer's 12 pixel gap.
            SizeF scale = new SizeF(CurrentAutoScaleDimensions.Width / 6F, CurrentAutoScaleDimensions.Height / 13F);
            this.ClientSize = new Size(btnCancel.Right + 12, btnCancel.Bottom + 12);
            // The project starts with the last saved source folder, which ApplySourceFolder
            // applies further down.
            project = new Project(Properties.Settings.Default.SourceFolder);

            // Clears the designer's placeholder text until a folder or image is chosen.
            lblImageName.Text = "";
            lblPath.Text = "";

            mainImage = Properties.Resources.Gypsy;

            // Insertion order defines the state numbers, and each Tag holds the header label that
            // SetState turns white or silver.
            panels.Add(panStepIntro);
            panStepIntro.Tag = lblStepIntro;

            panels.Add(panStep1);
            panStep1.Tag = lblStep1;

            panels.Add(panStep2);
            panStep2.Tag = lblStep2;

            panels.Add(panStep3);
            panStep3.Tag = lblStep3;
            
            // panStep4 gets a tag but is never added to panels, so SetState never shows it;
            // panStep5 shares lblStep4 so the header numbering stays continuous.
            panStep4.Tag = lblStep4;

            panels.Add(panStep5);
            panStep5.Tag = lblStep4;

            panels.Add(panFinished);
            panFinished.Tag = lblStep5;

            txtIntro.Text = Properties.Resources.pw_InstructionsIntro;
            txtStep1.Text = Properties.Resources.pw_Instructions1;
            txtStep2.Text = Properties.Resources.pw_Instructions2;
            txtStep3.Text = Properties.Resources.pw_Instructions3;
            txtStep4.Text = Properties.Resources.pw_Instructions4;
            txtStep5.Text = Properties.Resources.pw_Instructions5;
            txtFinished.Text = Properties.Resources.pw_InstructionsFinished;

            // The panels reach down to 685 pixels in the designer while the buttons sit at 662, so
            // the buttons are raised above the panels to stay visible and clickable.
            btnBack.BringToFront();
            btnNext.BringToFront();
            btnCancel.BringToFront();

            // Taken from the designer size before LoadImage resizes picMain; it is the bound for
            // every later image.
            maxPicSize = picMain.Size;
            // Designer coordinates of a step panel, multiplied by the font scale so the panels
            // line up with the scaled layout.
            Point panelLocation = Point.Round(new PointF(12 * scale.Width, 36 * scale.Height));
            Size panelSize = Size.Round(new SizeF(536 * scale.Width, 649 * scale.Height));

            #region ### Default Values ###

            nudGridSections.Value = 32;
            // mainImage and project must already be set, because moving SelectedIndex from -1 to 0
            // raises SelectedIndexChanged, which draws the pattern preview.
            cboProcessType.SelectedIndex = 0;

            #endregion

            #region ### Tool Tips ###
            // Balloon tooltip with no reshow delay, so hints appear at once when moving between
            // controls.
            tt = new ToolTip();
            tt.IsBalloon = true;
            tt.ReshowDelay = 0;
            tt.UseAnimation = true;
            tt.UseFading = true;
            #endregion


            // Needs mainForm and project set above; with a saved folder it starts loading and
            // enables Next on the first steps.
            ApplySourceFolder();


            // Replaces the designer's upper limit of 72; SetGridLimit lowers it further once it
            // knows the image size.
            nudGridSections.Maximum = FeaturesControl.MaxSections;


            #region ### Format Panels ###

            // All panels start hidden, so that only the one chosen by SetState becomes visible;
            // panStep4 is not in the list and keeps its designer visibility.
            foreach (Panel panel in panels)
            {
                panel.Visible = false;
                panel.Location = panelLocation;
                panel.Size = panelSize;

                // Overrides each panel's designer background with the form's dark grey.
                panel.BackColor = Color.FromArgb(64, 64, 64);
            }

            // The checkbox means the opposite of the setting, so the stored flag is inverted here
            // and inverted back when the form closes.
            chkNoWizard.Checked = !Properties.Settings.Default.NewProjectWizard;

            #endregion

            // Must run after every panel is added; SetState and btnCancel_Click compare against
            // it.
            this.lastPanel = panels.Count - 1;
            // The saved setting decides whether the wizard opens on the intro or skips straight to
            // the folder step.
            if (Properties.Settings.Default.WizardIntroStep)
            {
                SetState(0);
            }
            else
            {
                // Ticking the box keeps the setting as it is: the form-closing handler would
                // otherwise store the intro as wanted again.
                chkNoIntroStep.Checked = true;
                SetState(1);                
            }
        }

        #endregion

        #region - Events -

        /// <summary>
        /// This one button is Cancel on every step except the last, where SetState relabels it
        /// Finish and removes its automatic dialog result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (currentState == lastPanel)
            {
                // Compares the images this configuration needs with the images the main form
                // reports; on failure the form stays open.
                if (!Helper.VerifyRequiredImageCount(this, CalcReqImages(), mainForm.GetAvailableImagesCount(true)))
                {
                    // Not enough source images, so go back to the copies/distance step, where the
                    // requirement can be lowered.
                    SetState(3);
                    return;
                }
                // Closing with OK lets the caller use the project; every other path closes with
                // Cancel.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// No bounds check is needed here; SetState ignores indices past the last panel.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            SetState(currentState + 1);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            SetState(currentState - 1);
        }

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends, after its file name has been handed to
            // LoadImage.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                string mainImagePath = Properties.Settings.Default.MainImagePath;
                // Falls back to My Pictures when no saved folder exists.
                if (string.IsNullOrEmpty(mainImagePath) || !System.IO.Directory.Exists(mainImagePath))
                {
                    ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                }
                else
                {
                    ofd.InitialDirectory = mainImagePath;
                }

                // The file filter comes from a resource string.
                ofd.Filter = Properties.Resources.dlg_jpeg;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // LoadImage runs only on OK, so a cancelled dialog leaves the current image
                    // and grid untouched.
                    LoadImage(ofd.FileName);
                }
            }
        }

        private void nudGridSections_ValueChanged(object sender, EventArgs e)
        {
            // Stores the new size before anything redraws, because DrawBlankGrid and SetGridLimit
            // read GridSections.
            project.GridSections = (int)nudGridSections.Value;
            // A new grid size resets the selected cell to the centre, e.g. 32 gives cell 16,16.
            project.SelectedCellX = project.GridSections / 2;
            project.SelectedCellY = project.SelectedCellX;
            // The distance must stay below the grid size.
            nudMinDistance.Maximum = project.GridSections - 1;
            SetCordsLabel();
            // Recomputes the limit for the current image and redraws a blank grid with the new
            // cell count.
            SetGridLimit();

            if (!string.IsNullOrEmpty(project.MainImageName)) // If we made it this far then it means they've loaded a main image and selected the grid setting.
            {
                // Loading an image already raised readyState to 7, so this only repeats that;
                // SetReadyState ignores lower or equal values.
                SetReadyState(7);
            }
        }

        

        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.ShowNewFolderButton = false;
                // A saved folder that no longer exists is not preselected, so the browser opens at
                // its default.
                if (System.IO.Directory.Exists(project.SourceFolder))
                {
                    fbd.SelectedPath = project.SourceFolder;
                }
                fbd.Description = Properties.Resources.cap_SelectFolder;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // Reselecting the same folder does not restart loading the source images.
                    if (project.SourceFolder != fbd.SelectedPath)
                    {
                        project.SourceFolder = fbd.SelectedPath;
                        ApplySourceFolder();
                    }
                }
            }
        }

        /// <summary>
        /// Copies and distance share one handler path, since both change the same preview and the
        /// required image count.
        /// </summary>
        private void nudMaxCopies_ValueChanged(object sender, EventArgs e)
        {
            SetCopies();
        }

        private void nudMinDistance_ValueChanged(object sender, EventArgs e)
        {
            SetCopies();
        }

        
        
        /// <summary>
        /// Places up to MaxCopies squares of one colour on free cells in random order. inUseGlobal
        /// is shared by all colours, while inUseColor blocks a square neighbourhood of MinDistance
        /// cells around each square of this colour. Example: distance 10 blocks a 21 by 21 block,
        /// clipped at the left and right edges.
        /// </summary>
        private void DrawSquares(Dictionary<int, bool> inUseGlobal, Dictionary<int, bool> inUseColor, Color color)
        {
            int sectionCount = project.GridSections * project.GridSections;

            // The loop reads sectionCount entries, so the array must hold at least GridSections
            // squared cell indices.
            int[] randomArray = Helper.RandomArray(project.GridSections);

            int y;
            int x;
            int squaresDrawn = 0;

            for (int s = 0; s < sectionCount; s++)
            {
                // Flat index decodes as idx / n = row, idx % n = column; DrawSquare takes (column,
                // row). Example: n = 32, idx = 70 gives row 2, column 6.
                x = randomArray[s] / project.GridSections;
                y = randomArray[s] % project.GridSections;

                // A cell is skipped if any colour already holds it (global) or it is too close to
                // an earlier square of this colour.
                if (!inUseGlobal.ContainsKey(randomArray[s]) && !inUseColor.ContainsKey(randomArray[s]))
                {
                    DrawSquare(y, x, color);
                    squaresDrawn++;
                    inUseGlobal[randomArray[s]] = true;
                    // Marks the cells around the placed square in this colour's set, so later
                    // copies of the same colour keep MinDistance apart.
                    for (int jj = Math.Max(0, y - project.MinDistance); jj <= Math.Min(project.GridSections - 1, y + project.MinDistance); jj++)
                    {
                        // Rows are not clamped; keys outside 0 to n*n-1 never match a real cell,
                        // so they only add unused entries. Columns are clamped because an
                        // unclamped column would wrap into the neighbouring row's key.
                        for (int ii = x - project.MinDistance; ii <= x + project.MinDistance; ii++)
                        {
                            // The key uses the same row * n + column encoding as the random
                            // indices, so later lookups match.
                            inUseColor[ii * project.GridSections + jj] = true;
                        }
                    }
                }
                // Each colour stands for one tile, so at most MaxCopies squares of it are drawn.
                if (squaresDrawn >= project.MaxCopies) { break; }
            }
        }
        
        private void cboProcessType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast relies on the resource list order matching ProcessPatternType.
            project.ProcessPattern = (ProcessPatternType)cboProcessType.SelectedIndex;
            // Only the circle pattern uses a chosen centre cell, so the click instructions and
            // coordinates are shown only for it.
            bool isCircle = project.ProcessPattern == ProcessPatternType.Circle;
            lblImageClickCordsInstruction.Visible = isCircle;
            lblImageClickCordsTitle.Visible = isCircle;
            lblImageClickCords.Visible = isCircle;
            SetPattern();
        }
        #endregion

        #region - Methods -

        /// <summary>
        /// Shows the panel at newState, hides the previous one and updates the header colours, the
        /// button roles and Next's enabled state. Steps 2 to 4 also take picMain and redraw its
        /// preview for that step.
        /// </summary>
        private void SetState(int newState)
        {
            // Out-of-range moves (Back on step 0, Next on the last step) change nothing except
            // refreshing Next.
            if (newState < 0 || newState > lastPanel)
            {
                btnNext.Enabled = (readyState >= newState);
                return;
            }

            // picMain can have only one parent, so it is moved into the picture panel of the step
            // being shown. Each case redraws it because the previous step's overlay is still on
            // the image.
            switch (newState)
            {
                case 2:
                    picMain.Parent = panPicStep2;
                    // On the image step the preview is a blank grid; SetGridLimit draws it after
                    // re-limiting the grid size.
                    SetGridLimit();
                    break;
                case 3:
                    picMain.Parent = panPicStep3;
                    // Redraws a new random copies preview and updates the required image count.
                    SetCopies();
                    break;
                case 4:
                    // Index 4 is panStep5 (see panels), so the shared preview box moves into
                    // panStep5's picture panel.
                    picMain.Parent = panPicStep5;
                    SetPattern();
                    break;
            }

            // The Tag cast depends on the constructor setting a Label as every panel's Tag.
            panels[newState].Visible = true;
            ((Label)panels[newState].Tag).ForeColor = Color.White;

            // When SetState(0) runs from the constructor, currentState is already 0; without this
            // check the panel just shown would be hidden again.
            if (currentState != newState)
            {
                panels[currentState].Visible = false;
                ((Label)panels[currentState].Tag).ForeColor = Color.Silver;
            }

            if (newState == lastPanel)
            {
                // On the last step the button means Finish: with no CancelButton and
                // DialogResult.None, neither Escape nor the click closes the form before
                // btnCancel_Click runs the image-count check.
                this.CancelButton = null;
                btnCancel.DialogResult = DialogResult.None;
                btnCancel.Text = Properties.Resources.txt_btnFinish;
                btnNext.Enabled = false;
            }
            else
            {
                this.CancelButton = btnCancel;
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Text = Properties.Resources.txt_btnCancel;
                // On the first steps Next stays enabled once a folder is applied, but step 2 waits
                // for an image, because only loading an image raises readyState past 1.
                btnNext.Enabled = readyState >= newState;
            }

            if (newState == 0) // Intro step
            { btnBack.Enabled = false; }
            else { btnBack.Enabled = true; }

            if (newState == 1)
            {
                // The warning appears exactly when Next is blocked, that is, when no source folder
                // has been applied yet.
                lblStep1Warn.Visible = !btnNext.Enabled;
            }

            if (newState == 2)
            {
                lblStep2Warn.Visible = !btnNext.Enabled;
            }
            // Updated last, because the hide step above still needs the previous index.
            currentState = newState;
        }

        /// <summary>
        /// Caps the grid-section control to the smaller of the image-based limit and
        /// FeaturesControl.MaxSections, then redraws the blank grid.
        /// </summary>
        private void SetGridLimit()
        {
            int maxSections = 0;
            if (mainImage != null)
            {
                // Limits the grid so each cell spans at least 8 pixels of the image's shorter
                // side. Example: 1200x800 gives 100, then capped by MaxSections.
                maxSections = (mainImage.Width > mainImage.Height) ? mainImage.Height : mainImage.Width;
                maxSections /= 8;
            }
            // The application-wide ceiling; the image-based limit can only lower the maximum below
            // it.
            int menuSetting = FeaturesControl.MaxSections;
            // Lowering Maximum below the current Value makes NumericUpDown clamp Value and raise
            // ValueChanged.
            nudGridSections.Maximum = (maxSections > menuSetting) ? menuSetting : maxSections;
            // Always redraws, so callers get a fresh grid even when the limit does not change.
            DrawBlankGrid();
        }

        private void LoadImage(string fileName)
        {
            // The file is read first, so a file that is no readable image changes nothing.
            Image image = Image.FromFile(fileName);
            // The previous image is disposed only after the new one loads, so mainImage is never
            // left disposed.
            if (mainImage != null)
                mainImage.Dispose();
            mainImage = image;
            project.MainImageName = fileName;
            lblImageName.Text = project.MainImageName;
            // Layout is suspended while picMain's width and height change one after the other, and
            // resumed at the end.
            this.SuspendLayout();

            // Landscape images fill the maximum width; all others fill the maximum height, with
            // the other side derived from the aspect ratio.
            if (BitmapProcessor.GetOrientation(mainImage.Size) == ImageOrientationType.Landscape)
            {
                picMain.Width = maxPicSize.Width;
                picMain.Height = (int)(picMain.Width * BitmapProcessor.GetAdjustedAspectRatio(mainImage.Size));
            }
            else
            {
                picMain.Height = maxPicSize.Height;
                picMain.Width = (int)(picMain.Height * BitmapProcessor.GetAdjustedAspectRatio(mainImage.Size));
            }
            // StretchImage shows the whole bitmap inside the new box size.
            picMain.SizeMode = PictureBoxSizeMode.StretchImage;
            // Must follow the resize, because DrawBlankGrid resizes mainImage to picMain's current
            // size.
            SetGridLimit();

            // MainImageName was set from the chosen file just above, so this is true whenever the
            // dialog returned a non-empty name.
            if (!string.IsNullOrEmpty(project.MainImageName)) // If we made it this far then it means they've loaded a main image and selected the grid setting.
            {
                SetReadyState(7);
            }

            // The grid-size control stays hidden until Next is enabled, which here means an image
            // has been loaded.
            bool buttonEnabled = btnNext.Enabled;
            lblStep2Warn.Visible = !buttonEnabled;
            lblGridSectionsTitle.Visible = buttonEnabled;
            nudGridSections.Visible = buttonEnabled;
            this.ResumeLayout();
        }

        private void ApplySourceFolder()
        {
            // With no folder, readyState stays 0 and Next stays disabled on step 1.
            if (!string.IsNullOrEmpty(project.SourceFolder))
            {
                lblPath.Text = project.SourceFolder;
                // Loading is handed to the main form; the wizard does not wait for it and enables
                // the next step straight away.
                mainForm.StartLoadSourceImages(project.SourceFolder);
                SetReadyState(1); // Source folder step complete.
            }
        }

        /// <summary>
        /// Stores the copies and distance settings, redraws three random copy layouts over a blank
        /// grid and shows the resulting image requirement.
        /// </summary>
        private void SetCopies()
        {
            project.MaxCopies = (int)nudMaxCopies.Value;
            // With a single copy there is no second placement to keep apart, so the distance
            // control is disabled.
            nudMinDistance.Enabled = (project.MaxCopies != 1);
            lblMinDistanceTitle.Enabled = (project.MaxCopies != 1);

            // Read even when the distance control is disabled, so with one copy the stored
            // distance keeps its last value.
            project.MinDistance = (int)nudMinDistance.Value;

            // New sets on every call, so each change of copies or distance draws a fresh random
            // layout.
            Dictionary<int, bool> inUsedGlobal = new Dictionary<int, bool>();
            Dictionary<int, bool> inUseRed = new Dictionary<int,bool>();
            Dictionary<int, bool> inUseBlue = new Dictionary<int,bool>();
            Dictionary<int, bool> inUseWhite = new Dictionary<int,bool>();

            // Erases the previous overlays; without it, squares from earlier layouts would remain.
            DrawBlankGrid();

            // Three colours preview where three different tiles could land; they share
            // inUsedGlobal so they never overlap.
            DrawSquares(inUsedGlobal, inUseRed, Color.FromArgb(128, Color.Red));
            DrawSquares(inUsedGlobal, inUseBlue, Color.FromArgb(128, Color.Blue));
            DrawSquares(inUsedGlobal, inUseWhite, Color.FromArgb(128, Color.White));

            

            lblPicReq.Text = CalcReqImages().ToString();
        }

        private int CalcReqImages()
        {
            // Integer division; MaxCopies is at least 1 from the control's Minimum. Example: 32x32
            // grid, MaxCopies 2 gives 512; MinDistance 10 gives 100, so 512 is returned.
            int neededPlacements = (project.GridSections * project.GridSections) / project.MaxCopies;

            int neededMinDistance = (project.MinDistance * project.MinDistance);

            // The larger of the two counts wins, so a large distance can raise the requirement
            // above the grid-based count.
            return (neededPlacements < neededMinDistance) ? neededMinDistance : neededPlacements;
        }

        /// <summary>
        /// Fills one cell at column x and row y directly on picMain's image; it needs cellWidth and
        /// cellHeight set by DrawBlankGrid, or every rectangle has zero size.
        /// </summary>
        private void DrawSquare(int x, int y, Color color)
        {
            using (Graphics g = Graphics.FromImage(picMain.Image))
            {
                // The 1-pixel inset on every side keeps the grid lines visible around each filled
                // cell.
                float xStart = (x * cellWidth) + 1;
                float yStart = (y * cellHeight) + 1;

                using (SolidBrush brush = new SolidBrush(color))
                    g.FillRectangle(brush, xStart, yStart, cellWidth - 2, cellHeight - 2);
            }
        }

        private void SetReadyState(int state)
        {
            // readyState only ever rises. 7 is above the last index (5), so once an image is
            // loaded, Next works on every step.
            if (readyState < state)
            {
                readyState = state;
                // Recomputed at once, so a folder or image chosen while a step is shown enables
                // Next on that step.
                btnNext.Enabled = readyState >= currentState;
            }
        }

        /// <summary>
        /// Draws GridSections lines in each direction over a resized copy of mainImage and stores
        /// the cell size for DrawSquare and for click mapping.
        /// </summary>
        private void DrawBlankGrid()
        {
            // Replaces the preview with a fresh resized copy, which erases earlier overlays. Cell
            // size is a float, e.g. 536 px / 32 = 16.75.
            Image oldImage = picMain.Image;
            // The new image is assigned before the old one is disposed, so picMain never points at
            // a disposed image.
            picMain.Image = BitmapProcessor.ResizeImage(mainImage, picMain.Size);
            if (oldImage != null)
                oldImage.Dispose();
            float width = picMain.Image.Width;
            float height = picMain.Image.Height;

            this.cellWidth = width / project.GridSections;
            this.cellHeight = height / project.GridSections;

            float row;
            float col;

            using (Graphics g = Graphics.FromImage(picMain.Image))
            {
                using (Pen p = new Pen(Properties.Settings.Default.GridColor))
                {
                    // The line at x = n falls on the far edge of the image.
                    for (int x = 1; x <= project.GridSections; x++)
                    {
                        // One index serves both directions, because the grid has the same number
                        // of rows and columns.
                        col = x * cellWidth;
                        row = x * cellHeight;

                        g.DrawLine(p, 0, row, width, row); // Horzontal
                        g.DrawLine(p, col, 0, col, height); // Vertical
                    }
                }
            }
        }

        /// <summary>
        /// Builds the cell fill order for the chosen pattern, then shades every cell from black to
        /// light grey in that order over a blank grid.
        /// </summary>
        private void SetPattern()
        {
            int[] randomArray;
            
            int sectionCount = project.GridSections * project.GridSections;
            
            switch (project.ProcessPattern)
            {
                // Only the circle case uses the selected cell; the other patterns ignore it.
                case ProcessPatternType.Circle:
                    // SelectedCellX/Y are 1-based, so one is subtracted before passing them.
                    randomArray = Helper.CircleArray(project.GridSections, project.SelectedCellX - 1, project.SelectedCellY - 1);
                    SetCordsLabel();
                    break;
                case ProcessPatternType.TopToBottom:
                    randomArray = Helper.SequenceXY(project.GridSections);
                    break;
                case ProcessPatternType.LeftToRight:
                    randomArray = Helper.SequenceYX(project.GridSections);
                    break;
                case ProcessPatternType.Random:
                default:
                    randomArray = Helper.RandomArray(project.GridSections);
                    break;
            }

            DrawBlankGrid();

            int y;
            int x;
            // Shade rises with fill order. Example: 32x32 gives 1024 cells and a step of about
            // 0.249, so the first cell is black and the last is about 254.
            float step = 255 / (float)sectionCount;
            // Each of the GridSections squared entries is drawn once, so a later cell covers
            // nothing drawn earlier.
            for (int s = 0; s < sectionCount; s++)
            {
                x = randomArray[s] / project.GridSections;
                y = randomArray[s] % project.GridSections;
                // The shade is truncated, so the first cell is 0 and the last stays just below
                // 255.
                int shade = (int)(s * step);
                DrawSquare(y, x, Color.FromArgb(212, shade, shade, shade));
            }
        }

        private void SetCordsLabel()
        {
            // Fills the resource format with the 1-based column and row of the selected cell.
            lblImageClickCords.Text = string.Format(Properties.Resources.cap_Formatter6, project.SelectedCellX, project.SelectedCellY);
        }

        /// <summary>
        /// Converts the current cursor position, not the click's own coordinates, into a 1-based
        /// grid cell over picMain.
        /// </summary>
        private void SetSelectedCell()
        {
            // PointToClient of the screen origin gives minus picMain's screen position; adding it
            // to the cursor gives client coordinates.
            Point picOffset = picMain.PointToClient(new Point());
            // Read when the handler runs, so it is the position when the Click event is handled.
            Point cursor = Cursor.Position;

            int xCursor = cursor.X + picOffset.X;
            int yCursor = cursor.Y + picOffset.Y;
            // Cells are 1-based. Example: client x 100 with cellWidth 16.75 gives 5 + 1 = 6.
            project.SelectedCellX = (int)(xCursor / cellWidth) + 1;
            project.SelectedCellY = (int)(yCursor / cellHeight) + 1;
        }

        #endregion

        #region - Properties -
        /// <summary>
        /// Read-only view of the wizard's one project; the caller reads it after an OK result.
        /// </summary>
        internal Project Project
        {
            get { return project; }
        }

        #endregion

        private void picMain_Click(object sender, EventArgs e)
        {
            // The selection is stored and shown on every step, but only the fill-order step
            // redraws for it.
            SetSelectedCell();
            SetCordsLabel();
            // The pattern is redrawn only on the fill-order step; elsewhere the click only records
            // the cell.
            if (currentState == 4)
            {
                SetPattern();
            }
        }

        /// <summary>
        /// Runs for OK, Cancel and any other close, so both checkbox choices are always saved.
        /// </summary>
        private void ProjectWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The checkboxes are "don't" options, so they are stored inverted. Settings are saved
            // on every close, including Cancel.
            Properties.Settings.Default.NewProjectWizard = chkNoWizard.Checked != true;
            Properties.Settings.Default.WizardIntroStep = chkNoIntroStep.Checked != true;
            Properties.Settings.Default.Save();
        }

        #region - Windows Form Designer generated code -

        private IContainer components = null;
        private Label lblStepIntro;
        private Label lblStep1;
        private Label lblStep2;
        private Label lblStep3;
        private Button btnCancel;
        private Button btnNext;
        private Button btnBack;
        private Panel panStep1;
        private Panel panStep2;
        private Panel panStep3;
        private Panel panStep4;
        private Panel panStep5;
        private Label lblStep4;
        private PictureBox picMain;
        private Button btnSelectPath;
        private Label lblPath;
        private Label lblMaxCopiesTitle;
        private NumericUpDown nudMaxCopies;
        private Label lblMinDistanceTitle;
        private NumericUpDown nudMinDistance;
        private Label lblStep5;
        private Panel panStepIntro;
        private Label lblIntroTitle;
        private CheckBox chkNoIntroStep;
        private CheckBox chkNoWizard;
        private Label lblStep1Title;
        private Label lblStep2Title;
        private PictureBox picIntro;
        private PictureBox picStep1;
        private Panel panStep2Options;
        private Button btnSelectImage;
        private Label lblGridSectionsTitle;
        private NumericUpDown nudGridSections;
        private Label lblImageName;
        private Panel panIntroOptions;
        private Panel panStep1Options;
        private Label lblStep1Spacer;
        private Label lblStep2Spacer;
        private Label lblIntroSpacer;
        private Panel panStep3Options;
        private Label lblStep3Spacer;
        private Label lblStep3Title;
        private Label lblStep4Title;
        private Panel panStep4Options;
        private Label lblStep4Spacer;
        private PictureBox picStep4;
        private TextBox txtStep4;
        private TextBox txtStep3;
        private TextBox txtIntro;
        private TextBox txtStep1;
        private TextBox txtStep2;
        private Label lblStep6;
        private TextBox txtStep5;
        private Panel panStep5Options;
        private Label lblStep5Spacer;
        private Label lblStep5Title;
        private Panel panFinished;
        private TextBox txtFinished;
        private Panel panFinishedOptions;
        private Label lblFinishedSpacer;
        private PictureBox picFinished;
        private Label lblFinishedTitle;
        private Panel panPicStep2;
        private Panel panPicStep3;
        private Label lblPicReq;
        private Label lblPicReqTitle;
        private Panel panPicStep5;
        private Label lblProcessTypeTitle;
        private ComboBox cboProcessType;
        private Label lblImageClickCordsTitle;
        private Label lblImageClickCords;
        private Label lblImageClickCordsInstruction;
        private Label lblStep2Warn;
        private Label lblStep1Warn;

        /// <summary>
        /// Disposes the designer component container when disposing; the base Form disposes the
        /// child controls.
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
        /// Designer layout at 6x13 font units. Each step panel adds its text box (Fill) first and
        /// its title last; docking starts from the last added control, so the title docks topmost,
        /// then the picture and spacer, options dock at the bottom, and the text fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStepIntro = new Label();
            this.lblStep1 = new Label();
            this.lblStep2 = new Label();
            this.lblStep3 = new Label();
            this.btnCancel = new Button();
            this.btnNext = new Button();
            this.btnBack = new Button();
            this.panStep1 = new Panel();
            this.txtStep1 = new TextBox();
            this.panStep1Options = new Panel();
            this.lblStep1Warn = new Label();
            this.btnSelectPath = new Button();
            this.lblPath = new Label();
            this.lblStep1Spacer = new Label();
            this.picStep1 = new PictureBox();
            this.lblStep1Title = new Label();
            this.panStep2 = new Panel();
            this.txtStep2 = new TextBox();
            this.panStep2Options = new Panel();
            this.lblStep2Warn = new Label();
            this.btnSelectImage = new Button();
            this.lblGridSectionsTitle = new Label();
            this.nudGridSections = new NumericUpDown();
            this.lblImageName = new Label();
            this.lblStep2Spacer = new Label();
            this.panPicStep2 = new Panel();
            this.picMain = new PictureBox();
            this.lblStep2Title = new Label();
            this.panStep3 = new Panel();
            this.txtStep3 = new TextBox();
            this.panStep3Options = new Panel();
            this.lblPicReq = new Label();
            this.lblPicReqTitle = new Label();
            this.lblMaxCopiesTitle = new Label();
            this.nudMinDistance = new NumericUpDown();
            this.lblMinDistanceTitle = new Label();
            this.nudMaxCopies = new NumericUpDown();
            this.lblStep3Spacer = new Label();
            this.panPicStep3 = new Panel();
            this.lblStep3Title = new Label();
            this.panStep4 = new Panel();
            this.txtStep4 = new TextBox();
            this.panStep4Options = new Panel();
            this.lblStep4Spacer = new Label();
            this.picStep4 = new PictureBox();
            this.lblStep4Title = new Label();
            this.panStep5 = new Panel();
            this.txtStep5 = new TextBox();
            this.panStep5Options = new Panel();
            this.lblProcessTypeTitle = new Label();
            this.cboProcessType = new ComboBox();
            this.lblImageClickCordsInstruction = new Label();
            this.lblImageClickCordsTitle = new Label();
            this.lblImageClickCords = new Label();
            this.lblStep5Spacer = new Label();
            this.panPicStep5 = new Panel();
            this.lblStep5Title = new Label();
            this.lblStep4 = new Label();
            this.lblStep5 = new Label();
            this.panStepIntro = new Panel();
            this.txtIntro = new TextBox();
            this.panIntroOptions = new Panel();
            this.chkNoWizard = new CheckBox();
            this.chkNoIntroStep = new CheckBox();
            this.lblIntroSpacer = new Label();
            this.picIntro = new PictureBox();
            this.lblIntroTitle = new Label();
            this.lblStep6 = new Label();
            this.panFinished = new Panel();
            this.txtFinished = new TextBox();
            this.panFinishedOptions = new Panel();
            this.lblFinishedSpacer = new Label();
            this.picFinished = new PictureBox();
            this.lblFinishedTitle = new Label();
            this.panStep1.SuspendLayout();
            this.panStep1Options.SuspendLayout();
            ((ISupportInitialize)(this.picStep1)).BeginInit();
            this.panStep2.SuspendLayout();
            this.panStep2Options.SuspendLayout();
            ((ISupportInitialize)(this.nudGridSections)).BeginInit();
            this.panPicStep2.SuspendLayout();
            ((ISupportInitialize)(this.picMain)).BeginInit();
            this.panStep3.SuspendLayout();
            this.panStep3Options.SuspendLayout();
            ((ISupportInitialize)(this.nudMinDistance)).BeginInit();
            ((ISupportInitialize)(this.nudMaxCopies)).BeginInit();
            this.panStep4.SuspendLayout();
            ((ISupportInitialize)(this.picStep4)).BeginInit();
            this.panStep5.SuspendLayout();
            this.panStep5Options.SuspendLayout();
            this.panStepIntro.SuspendLayout();
            this.panIntroOptions.SuspendLayout();
            ((ISupportInitialize)(this.picIntro)).BeginInit();
            this.panFinished.SuspendLayout();
            ((ISupportInitialize)(this.picFinished)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStepIntro
            // 
            this.lblStepIntro.AutoSize = true;
            this.lblStepIntro.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStepIntro.ForeColor = Color.Silver;
            this.lblStepIntro.Location = new Point(12, 9);
            this.lblStepIntro.Name = "lblStepIntro";
            this.lblStepIntro.Size = new Size(21, 24);
            this.lblStepIntro.TabIndex = 0;
            this.lblStepIntro.Text = "1";
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStep1.ForeColor = Color.Silver;
            this.lblStep1.Location = new Point(38, 9);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new Size(21, 24);
            this.lblStep1.TabIndex = 0;
            this.lblStep1.Text = "2";
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStep2.ForeColor = Color.Silver;
            this.lblStep2.Location = new Point(64, 9);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new Size(21, 24);
            this.lblStep2.TabIndex = 0;
            this.lblStep2.Text = "3";
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStep3.ForeColor = Color.Silver;
            this.lblStep3.Location = new Point(90, 9);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new Size(21, 24);
            this.lblStep3.TabIndex = 0;
            this.lblStep3.Text = "4";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(469, 662);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "...";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Location = new Point(388, 662);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "...";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Location = new Point(307, 662);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "...";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // panStep1
            // 
            this.panStep1.BackColor = Color.RosyBrown;
            this.panStep1.Controls.Add(this.txtStep1);
            this.panStep1.Controls.Add(this.panStep1Options);
            this.panStep1.Controls.Add(this.lblStep1Spacer);
            this.panStep1.Controls.Add(this.picStep1);
            this.panStep1.Controls.Add(this.lblStep1Title);
            this.panStep1.Location = new Point(12, 36);
            this.panStep1.Name = "panStep1";
            this.panStep1.Size = new Size(536, 649);
            this.panStep1.TabIndex = 0;
            this.panStep1.Visible = false;
            // 
            // txtStep1
            // 
            this.txtStep1.BackColor = Color.FromArgb(64, 64, 64);
            this.txtStep1.BorderStyle = BorderStyle.None;
            this.txtStep1.Dock = DockStyle.Fill;
            this.txtStep1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtStep1.ForeColor = Color.White;
            this.txtStep1.Location = new Point(0, 362);
            this.txtStep1.Multiline = true;
            this.txtStep1.Name = "txtStep1";
            this.txtStep1.ReadOnly = true;
            this.txtStep1.ShortcutsEnabled = false;
            this.txtStep1.Size = new Size(536, 162);
            this.txtStep1.TabIndex = 0;
            this.txtStep1.TabStop = false;
            this.txtStep1.Text = "...";
            // 
            // panStep1Options
            // 
            this.panStep1Options.Controls.Add(this.lblStep1Warn);
            this.panStep1Options.Controls.Add(this.btnSelectPath);
            this.panStep1Options.Controls.Add(this.lblPath);
            this.panStep1Options.Dock = DockStyle.Bottom;
            this.panStep1Options.Location = new Point(0, 524);
            this.panStep1Options.Name = "panStep1Options";
            this.panStep1Options.Size = new Size(536, 125);
            this.panStep1Options.TabIndex = 0;
            // 
            // lblStep1Warn
            // 
            this.lblStep1Warn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblStep1Warn.AutoSize = true;
            this.lblStep1Warn.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStep1Warn.ForeColor = Color.Red;
            this.lblStep1Warn.Location = new Point(5, 102);
            this.lblStep1Warn.Name = "lblStep1Warn";
            this.lblStep1Warn.Size = new Size(23, 17);
            this.lblStep1Warn.TabIndex = 2;
            this.lblStep1Warn.Text = "...";
            this.lblStep1Warn.Visible = false;
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSelectPath.FlatStyle = FlatStyle.Flat;
            this.btnSelectPath.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSelectPath.Location = new Point(0, 8);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new Size(532, 41);
            this.btnSelectPath.TabIndex = 0;
            this.btnSelectPath.Text = "...";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new EventHandler(this.btnSelectPath_Click);
            // 
            // lblPath
            // 
            this.lblPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new Point(0, 62);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(16, 13);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "...";
            // 
            // lblStep1Spacer
            // 
            this.lblStep1Spacer.Dock = DockStyle.Top;
            this.lblStep1Spacer.Location = new Point(0, 358);
            this.lblStep1Spacer.Name = "lblStep1Spacer";
            this.lblStep1Spacer.Size = new Size(536, 4);
            this.lblStep1Spacer.TabIndex = 0;
            // 
            // picStep1
            // 
            this.picStep1.Dock = DockStyle.Top;
            this.picStep1.Image = Properties.Resources.Splash;
            this.picStep1.Location = new Point(0, 50);
            this.picStep1.Name = "picStep1";
            this.picStep1.Size = new Size(536, 308);
            this.picStep1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picStep1.TabIndex = 0;
            this.picStep1.TabStop = false;
            // 
            // lblStep1Title
            // 
            this.lblStep1Title.Dock = DockStyle.Top;
            this.lblStep1Title.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStep1Title.Location = new Point(0, 0);
            this.lblStep1Title.Name = "lblStep1Title";
            this.lblStep1Title.Size = new Size(536, 50);
            this.lblStep1Title.TabIndex = 0;
            this.lblStep1Title.Text = "...";
            this.lblStep1Title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panStep2
            // 
            this.panStep2.BackColor = Color.Blue;
            this.panStep2.Controls.Add(this.txtStep2);
            this.panStep2.Controls.Add(this.panStep2Options);
            this.panStep2.Controls.Add(this.lblStep2Spacer);
            this.panStep2.Controls.Add(this.panPicStep2);
            this.panStep2.Controls.Add(this.lblStep2Title);
            this.panStep2.Location = new Point(12, 36);
            this.panStep2.Name = "panStep2";
            this.panStep2.Size = new Size(536, 649);
            this.panStep2.TabIndex = 0;
            this.panStep2.Visible = false;
            // 
            // txtStep2
            // 
            this.txtStep2.BackColor = Color.FromArgb(64, 64, 64);
            this.txtStep2.BorderStyle = BorderStyle.None;
            this.txtStep2.Dock = DockStyle.Fill;
            this.txtStep2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtStep2.ForeColor = Color.White;
            this.txtStep2.Location = new Point(0, 362);
            this.txtStep2.Multiline = true;
            this.txtStep2.Name = "txtStep2";
            this.txtStep2.ShortcutsEnabled = false;
            this.txtStep2.Size = new Size(536, 162);
            this.txtStep2.TabIndex = 0;
            this.txtStep2.TabStop = false;
            this.txtStep2.Text = "Step2";
            // 
            // panStep2Options
            // 
            this.panStep2Options.Controls.Add(this.lblStep2Warn);
            this.panStep2Options.Controls.Add(this.btnSelectImage);
            this.panStep2Options.Controls.Add(this.lblGridSectionsTitle);
            this.panStep2Options.Controls.Add(this.nudGridSections);
            this.panStep2Options.Controls.Add(this.lblImageName);
            this.panStep2Options.Dock = DockStyle.Bottom;
            this.panStep2Options.Location = new Point(0, 524);
            this.panStep2Options.Name = "panStep2Options";
            this.panStep2Options.Size = new Size(536, 125);
            this.panStep2Options.TabIndex = 0;
            // 
            // lblStep2Warn
            // 
            this.lblStep2Warn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblStep2Warn.AutoSize = true;
            this.lblStep2Warn.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStep2Warn.ForeColor = Color.Red;
            this.lblStep2Warn.Location = new Point(0, 104);
            this.lblStep2Warn.Name = "lblStep2Warn";
            this.lblStep2Warn.Size = new Size(23, 17);
            this.lblStep2Warn.TabIndex = 1;
            this.lblStep2Warn.Text = "...";
            this.lblStep2Warn.Visible = false;
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSelectImage.FlatStyle = FlatStyle.Flat;
            this.btnSelectImage.Font = new Font("Microsoft Sans Serif", 12F);
            this.btnSelectImage.Location = new Point(0, 8);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Size = new Size(532, 41);
            this.btnSelectImage.TabIndex = 0;
            this.btnSelectImage.Text = "...";
            this.btnSelectImage.UseVisualStyleBackColor = true;
            this.btnSelectImage.Click += new EventHandler(this.btnSelectImage_Click);
            // 
            // lblGridSectionsTitle
            // 
            this.lblGridSectionsTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblGridSectionsTitle.AutoSize = true;
            this.lblGridSectionsTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblGridSectionsTitle.Location = new Point(0, 104);
            this.lblGridSectionsTitle.Name = "lblGridSectionsTitle";
            this.lblGridSectionsTitle.Size = new Size(23, 17);
            this.lblGridSectionsTitle.TabIndex = 0;
            this.lblGridSectionsTitle.Text = "...";
            this.lblGridSectionsTitle.Visible = false;
            // 
            // nudGridSections
            // 
            this.nudGridSections.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.nudGridSections.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.nudGridSections.Location = new Point(108, 102);
            this.nudGridSections.Maximum = new decimal(new int[] { 72, 0, 0, 0 });
            this.nudGridSections.Minimum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudGridSections.Name = "nudGridSections";
            this.nudGridSections.Size = new Size(44, 23);
            this.nudGridSections.TabIndex = 0;
            this.nudGridSections.TextAlign = HorizontalAlignment.Right;
            this.nudGridSections.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.nudGridSections.Visible = false;
            this.nudGridSections.ValueChanged += new EventHandler(this.nudGridSections_ValueChanged);
            // 
            // lblImageName
            // 
            this.lblImageName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblImageName.AutoSize = true;
            this.lblImageName.Location = new Point(0, 62);
            this.lblImageName.Name = "lblImageName";
            this.lblImageName.Size = new Size(16, 13);
            this.lblImageName.TabIndex = 0;
            this.lblImageName.Text = "...";
            // 
            // lblStep2Spacer
            // 
            this.lblStep2Spacer.Dock = DockStyle.Top;
            this.lblStep2Spacer.Location = new Point(0, 358);
            this.lblStep2Spacer.Name = "lblStep2Spacer";
            this.lblStep2Spacer.Size = new Size(536, 4);
            this.lblStep2Spacer.TabIndex = 0;
            // 
            // panPicStep2
            // 
            this.panPicStep2.Controls.Add(this.picMain);
            this.panPicStep2.Dock = DockStyle.Top;
            this.panPicStep2.Location = new Point(0, 50);
            this.panPicStep2.Name = "panPicStep2";
            this.panPicStep2.Size = new Size(536, 308);
            this.panPicStep2.TabIndex = 1;
            // 
            // picMain
            // 
            this.picMain.Location = new Point(0, 0);
            this.picMain.Name = "picMain";
            this.picMain.Size = new Size(536, 308);
            this.picMain.TabIndex = 0;
            this.picMain.TabStop = false;
            this.picMain.Click += new EventHandler(this.picMain_Click);
            // 
            // lblStep2Title
            // 
            this.lblStep2Title.Dock = DockStyle.Top;
            this.lblStep2Title.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStep2Title.Location = new Point(0, 0);
            this.lblStep2Title.Name = "lblStep2Title";
            this.lblStep2Title.Size = new Size(536, 50);
            this.lblStep2Title.TabIndex = 0;
            this.lblStep2Title.Text = "...";
            this.lblStep2Title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panStep3
            // 
            this.panStep3.BackColor = Color.Red;
            this.panStep3.Controls.Add(this.txtStep3);
            this.panStep3.Controls.Add(this.panStep3Options);
            this.panStep3.Controls.Add(this.lblStep3Spacer);
            this.panStep3.Controls.Add(this.panPicStep3);
            this.panStep3.Controls.Add(this.lblStep3Title);
            this.panStep3.Location = new Point(12, 36);
            this.panStep3.Name = "panStep3";
            this.panStep3.Size = new Size(536, 649);
            this.panStep3.TabIndex = 0;
            this.panStep3.Visible = false;
            // 
            // txtStep3
            // 
            this.txtStep3.BackColor = Color.FromArgb(64, 64, 64);
            this.txtStep3.BorderStyle = BorderStyle.None;
            this.txtStep3.Dock = DockStyle.Fill;
            this.txtStep3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtStep3.ForeColor = Color.White;
            this.txtStep3.Location = new Point(0, 362);
            this.txtStep3.Multiline = true;
            this.txtStep3.Name = "txtStep3";
            this.txtStep3.ReadOnly = true;
            this.txtStep3.ShortcutsEnabled = false;
            this.txtStep3.Size = new Size(536, 162);
            this.txtStep3.TabIndex = 0;
            this.txtStep3.TabStop = false;
            this.txtStep3.Text = "Step3";
            // 
            // panStep3Options
            // 
            this.panStep3Options.Controls.Add(this.lblPicReq);
            this.panStep3Options.Controls.Add(this.lblPicReqTitle);
            this.panStep3Options.Controls.Add(this.lblMaxCopiesTitle);
            this.panStep3Options.Controls.Add(this.nudMinDistance);
            this.panStep3Options.Controls.Add(this.lblMinDistanceTitle);
            this.panStep3Options.Controls.Add(this.nudMaxCopies);
            this.panStep3Options.Dock = DockStyle.Bottom;
            this.panStep3Options.Location = new Point(0, 524);
            this.panStep3Options.Name = "panStep3Options";
            this.panStep3Options.Size = new Size(536, 125);
            this.panStep3Options.TabIndex = 0;
            // 
            // lblPicReq
            // 
            this.lblPicReq.AutoSize = true;
            this.lblPicReq.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblPicReq.Location = new Point(220, 102);
            this.lblPicReq.Name = "lblPicReq";
            this.lblPicReq.Size = new Size(17, 17);
            this.lblPicReq.TabIndex = 0;
            this.lblPicReq.Text = "0";
            // 
            // lblPicReqTitle
            // 
            this.lblPicReqTitle.AutoSize = true;
            this.lblPicReqTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblPicReqTitle.Location = new Point(0, 104);
            this.lblPicReqTitle.Name = "lblPicReqTitle";
            this.lblPicReqTitle.Size = new Size(23, 17);
            this.lblPicReqTitle.TabIndex = 0;
            this.lblPicReqTitle.Text = "...";
            // 
            // lblMaxCopiesTitle
            // 
            this.lblMaxCopiesTitle.AutoSize = true;
            this.lblMaxCopiesTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblMaxCopiesTitle.Location = new Point(0, 8);
            this.lblMaxCopiesTitle.Name = "lblMaxCopiesTitle";
            this.lblMaxCopiesTitle.Size = new Size(23, 17);
            this.lblMaxCopiesTitle.TabIndex = 0;
            this.lblMaxCopiesTitle.Text = "...";
            // 
            // nudMinDistance
            // 
            this.nudMinDistance.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nudMinDistance.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.nudMinDistance.Location = new Point(223, 35);
            this.nudMinDistance.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.nudMinDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMinDistance.Name = "nudMinDistance";
            this.nudMinDistance.Size = new Size(44, 23);
            this.nudMinDistance.TabIndex = 0;
            this.nudMinDistance.TextAlign = HorizontalAlignment.Right;
            this.nudMinDistance.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudMinDistance.ValueChanged += new EventHandler(this.nudMinDistance_ValueChanged);
            // 
            // lblMinDistanceTitle
            // 
            this.lblMinDistanceTitle.AutoSize = true;
            this.lblMinDistanceTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblMinDistanceTitle.Location = new Point(0, 37);
            this.lblMinDistanceTitle.Name = "lblMinDistanceTitle";
            this.lblMinDistanceTitle.Size = new Size(23, 17);
            this.lblMinDistanceTitle.TabIndex = 0;
            this.lblMinDistanceTitle.Text = "...";
            // 
            // nudMaxCopies
            // 
            this.nudMaxCopies.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nudMaxCopies.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.nudMaxCopies.Location = new Point(223, 6);
            this.nudMaxCopies.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudMaxCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxCopies.Name = "nudMaxCopies";
            this.nudMaxCopies.Size = new Size(44, 23);
            this.nudMaxCopies.TabIndex = 0;
            this.nudMaxCopies.TextAlign = HorizontalAlignment.Right;
            this.nudMaxCopies.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudMaxCopies.ValueChanged += new EventHandler(this.nudMaxCopies_ValueChanged);
            // 
            // lblStep3Spacer
            // 
            this.lblStep3Spacer.Dock = DockStyle.Top;
            this.lblStep3Spacer.Location = new Point(0, 358);
            this.lblStep3Spacer.Name = "lblStep3Spacer";
            this.lblStep3Spacer.Size = new Size(536, 4);
            this.lblStep3Spacer.TabIndex = 0;
            // 
            // panPicStep3
            // 
            this.panPicStep3.Dock = DockStyle.Top;
            this.panPicStep3.Location = new Point(0, 50);
            this.panPicStep3.Name = "panPicStep3";
            this.panPicStep3.Size = new Size(536, 308);
            this.panPicStep3.TabIndex = 2;
            // 
            // lblStep3Title
            // 
            this.lblStep3Title.Dock = DockStyle.Top;
            this.lblStep3Title.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStep3Title.Location = new Point(0, 0);
            this.lblStep3Title.Name = "lblStep3Title";
            this.lblStep3Title.Size = new Size(536, 50);
            this.lblStep3Title.TabIndex = 0;
            this.lblStep3Title.Text = "...";
            this.lblStep3Title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panStep4
            // 
            this.panStep4.BackColor = Color.HotPink;
            this.panStep4.Controls.Add(this.txtStep4);
            this.panStep4.Controls.Add(this.panStep4Options);
            this.panStep4.Controls.Add(this.lblStep4Spacer);
            this.panStep4.Controls.Add(this.picStep4);
            this.panStep4.Controls.Add(this.lblStep4Title);
            this.panStep4.Location = new Point(12, 36);
            this.panStep4.Name = "panStep4";
            this.panStep4.Size = new Size(536, 649);
            this.panStep4.TabIndex = 0;
            this.panStep4.Tag = Properties.Resources.pw_Instructions4;
            this.panStep4.Visible = false;
            // 
            // txtStep4
            // 
            this.txtStep4.BackColor = Color.FromArgb(64, 64, 64);
            this.txtStep4.BorderStyle = BorderStyle.None;
            this.txtStep4.Dock = DockStyle.Fill;
            this.txtStep4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtStep4.ForeColor = Color.White;
            this.txtStep4.Location = new Point(0, 362);
            this.txtStep4.Multiline = true;
            this.txtStep4.Name = "txtStep4";
            this.txtStep4.ShortcutsEnabled = false;
            this.txtStep4.Size = new Size(536, 162);
            this.txtStep4.TabIndex = 0;
            this.txtStep4.TabStop = false;
            this.txtStep4.Text = "Step4";
            // 
            // panStep4Options
            // 
            this.panStep4Options.Dock = DockStyle.Bottom;
            this.panStep4Options.Location = new Point(0, 524);
            this.panStep4Options.Name = "panStep4Options";
            this.panStep4Options.Size = new Size(536, 125);
            this.panStep4Options.TabIndex = 0;
            // 
            // lblStep4Spacer
            // 
            this.lblStep4Spacer.Dock = DockStyle.Top;
            this.lblStep4Spacer.Location = new Point(0, 358);
            this.lblStep4Spacer.Name = "lblStep4Spacer";
            this.lblStep4Spacer.Size = new Size(536, 4);
            this.lblStep4Spacer.TabIndex = 0;
            // 
            // picStep4
            // 
            this.picStep4.Dock = DockStyle.Top;
            this.picStep4.Image = Properties.Resources.Gypsy;
            this.picStep4.Location = new Point(0, 50);
            this.picStep4.Name = "picStep4";
            this.picStep4.Size = new Size(536, 308);
            this.picStep4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picStep4.TabIndex = 0;
            this.picStep4.TabStop = false;
            // 
            // lblStep4Title
            // 
            this.lblStep4Title.Dock = DockStyle.Top;
            this.lblStep4Title.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStep4Title.Location = new Point(0, 0);
            this.lblStep4Title.Name = "lblStep4Title";
            this.lblStep4Title.Size = new Size(536, 50);
            this.lblStep4Title.TabIndex = 0;
            this.lblStep4Title.Text = "...";
            this.lblStep4Title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panStep5
            // 
            this.panStep5.BackColor = Color.Maroon;
            this.panStep5.Controls.Add(this.txtStep5);
            this.panStep5.Controls.Add(this.panStep5Options);
            this.panStep5.Controls.Add(this.lblStep5Spacer);
            this.panStep5.Controls.Add(this.panPicStep5);
            this.panStep5.Controls.Add(this.lblStep5Title);
            this.panStep5.Location = new Point(12, 36);
            this.panStep5.Name = "panStep5";
            this.panStep5.Size = new Size(536, 649);
            this.panStep5.TabIndex = 0;
            this.panStep5.Tag = Properties.Resources.pw_Instructions4;
            this.panStep5.Visible = false;
            // 
            // txtStep5
            // 
            this.txtStep5.BackColor = Color.FromArgb(64, 64, 64);
            this.txtStep5.BorderStyle = BorderStyle.None;
            this.txtStep5.Dock = DockStyle.Fill;
            this.txtStep5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtStep5.ForeColor = Color.White;
            this.txtStep5.Location = new Point(0, 362);
            this.txtStep5.Multiline = true;
            this.txtStep5.Name = "txtStep5";
            this.txtStep5.ReadOnly = true;
            this.txtStep5.ShortcutsEnabled = false;
            this.txtStep5.Size = new Size(536, 162);
            this.txtStep5.TabIndex = 0;
            this.txtStep5.TabStop = false;
            this.txtStep5.Text = "Step5";
            // 
            // panStep5Options
            // 
            this.panStep5Options.Controls.Add(this.lblProcessTypeTitle);
            this.panStep5Options.Controls.Add(this.cboProcessType);
            this.panStep5Options.Controls.Add(this.lblImageClickCordsInstruction);
            this.panStep5Options.Controls.Add(this.lblImageClickCordsTitle);
            this.panStep5Options.Controls.Add(this.lblImageClickCords);
            this.panStep5Options.Dock = DockStyle.Bottom;
            this.panStep5Options.Location = new Point(0, 524);
            this.panStep5Options.Name = "panStep5Options";
            this.panStep5Options.Size = new Size(536, 125);
            this.panStep5Options.TabIndex = 0;
            // 
            // lblProcessTypeTitle
            // 
            this.lblProcessTypeTitle.AutoSize = true;
            this.lblProcessTypeTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblProcessTypeTitle.Location = new Point(0, 8);
            this.lblProcessTypeTitle.Name = "lblProcessTypeTitle";
            this.lblProcessTypeTitle.Size = new Size(23, 17);
            this.lblProcessTypeTitle.TabIndex = 4;
            this.lblProcessTypeTitle.Text = "...";
            // 
            // cboProcessType
            // 
            this.cboProcessType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cboProcessType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboProcessType.FlatStyle = FlatStyle.Flat;
            this.cboProcessType.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.cboProcessType.FormattingEnabled = true;
            this.cboProcessType.Location = new Point(217, 5);
            this.cboProcessType.Name = "cboProcessType";
            this.cboProcessType.Size = new Size(153, 24);
            this.cboProcessType.TabIndex = 5;
            this.cboProcessType.SelectedIndexChanged += new EventHandler(this.cboProcessType_SelectedIndexChanged);
            // 
            // lblImageClickCordsInstruction
            // 
            this.lblImageClickCordsInstruction.AutoSize = true;
            this.lblImageClickCordsInstruction.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblImageClickCordsInstruction.Location = new Point(214, 66);
            this.lblImageClickCordsInstruction.Name = "lblImageClickCordsInstruction";
            this.lblImageClickCordsInstruction.Size = new Size(23, 17);
            this.lblImageClickCordsInstruction.TabIndex = 6;
            this.lblImageClickCordsInstruction.Text = "...";
            this.lblImageClickCordsInstruction.Visible = false;
            // 
            // lblImageClickCordsTitle
            // 
            this.lblImageClickCordsTitle.AutoSize = true;
            this.lblImageClickCordsTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblImageClickCordsTitle.Location = new Point(0, 37);
            this.lblImageClickCordsTitle.Name = "lblImageClickCordsTitle";
            this.lblImageClickCordsTitle.Size = new Size(23, 17);
            this.lblImageClickCordsTitle.TabIndex = 6;
            this.lblImageClickCordsTitle.Text = "...";
            this.lblImageClickCordsTitle.Visible = false;
            // 
            // lblImageClickCords
            // 
            this.lblImageClickCords.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblImageClickCords.AutoSize = true;
            this.lblImageClickCords.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblImageClickCords.Location = new Point(214, 37);
            this.lblImageClickCords.Name = "lblImageClickCords";
            this.lblImageClickCords.Size = new Size(23, 17);
            this.lblImageClickCords.TabIndex = 7;
            this.lblImageClickCords.Text = "...";
            this.lblImageClickCords.Visible = false;
            // 
            // lblStep5Spacer
            // 
            this.lblStep5Spacer.Dock = DockStyle.Top;
            this.lblStep5Spacer.Location = new Point(0, 358);
            this.lblStep5Spacer.Name = "lblStep5Spacer";
            this.lblStep5Spacer.Size = new Size(536, 4);
            this.lblStep5Spacer.TabIndex = 0;
            // 
            // panPicStep5
            // 
            this.panPicStep5.Dock = DockStyle.Top;
            this.panPicStep5.Location = new Point(0, 50);
            this.panPicStep5.Name = "panPicStep5";
            this.panPicStep5.Size = new Size(536, 308);
            this.panPicStep5.TabIndex = 3;
            // 
            // lblStep5Title
            // 
            this.lblStep5Title.Dock = DockStyle.Top;
            this.lblStep5Title.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblStep5Title.Location = new Point(0, 0);
            this.lblStep5Title.Name = "lblStep5Title";
            this.lblStep5Title.Size = new Size(536, 50);
            this.lblStep5Title.TabIndex = 0;
            this.lblStep5Title.Text = "...";
            this.lblStep5Title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblStep4
            // 
            this.lblStep4.AutoSize = true;
            this.lblStep4.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStep4.ForeColor = Color.Silver;
            this.lblStep4.Location = new Point(116, 9);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new Size(21, 24);
            this.lblStep4.TabIndex = 0;
            this.lblStep4.Text = "5";
            // 
            // lblStep5
            // 
            this.lblStep5.AutoSize = true;
            this.lblStep5.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStep5.ForeColor = Color.Silver;
            this.lblStep5.Location = new Point(143, 9);
            this.lblStep5.Name = "lblStep5";
            this.lblStep5.Size = new Size(21, 24);
            this.lblStep5.TabIndex = 0;
            this.lblStep5.Text = "6";
            // 
            // panStepIntro
            // 
            this.panStepIntro.BackColor = Color.Gray;
            this.panStepIntro.Controls.Add(this.txtIntro);
            this.panStepIntro.Controls.Add(this.panIntroOptions);
            this.panStepIntro.Controls.Add(this.lblIntroSpacer);
            this.panStepIntro.Controls.Add(this.picIntro);
            this.panStepIntro.Controls.Add(this.lblIntroTitle);
            this.panStepIntro.Location = new Point(12, 36);
            this.panStepIntro.Name = "panStepIntro";
            this.panStepIntro.Size = new Size(536, 649);
            this.panStepIntro.TabIndex = 0;
            this.panStepIntro.Visible = false;
            // 
            // txtIntro
            // 
            this.txtIntro.BackColor = Color.FromArgb(64, 64, 64);
            this.txtIntro.BorderStyle = BorderStyle.None;
            this.txtIntro.Dock = DockStyle.Fill;
            this.txtIntro.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtIntro.ForeColor = Color.White;
            this.txtIntro.Location = new Point(0, 362);
            this.txtIntro.Multiline = true;
            this.txtIntro.Name = "txtIntro";
            this.txtIntro.ReadOnly = true;
            this.txtIntro.ShortcutsEnabled = false;
            this.txtIntro.Size = new Size(536, 162);
            this.txtIntro.TabIndex = 0;
            this.txtIntro.TabStop = false;
            this.txtIntro.Text = "...";
            // 
            // panIntroOptions
            // 
            this.panIntroOptions.Controls.Add(this.chkNoWizard);
            this.panIntroOptions.Controls.Add(this.chkNoIntroStep);
            this.panIntroOptions.Dock = DockStyle.Bottom;
            this.panIntroOptions.Location = new Point(0, 524);
            this.panIntroOptions.Name = "panIntroOptions";
            this.panIntroOptions.Size = new Size(536, 125);
            this.panIntroOptions.TabIndex = 0;
            // 
            // chkNoWizard
            // 
            this.chkNoWizard.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkNoWizard.AutoSize = true;
            this.chkNoWizard.Location = new Point(3, 82);
            this.chkNoWizard.Name = "chkNoWizard";
            this.chkNoWizard.Size = new Size(35, 17);
            this.chkNoWizard.TabIndex = 0;
            this.chkNoWizard.Text = "...";
            this.chkNoWizard.UseVisualStyleBackColor = true;
            // 
            // chkNoIntroStep
            // 
            this.chkNoIntroStep.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkNoIntroStep.AutoSize = true;
            this.chkNoIntroStep.Location = new Point(4, 105);
            this.chkNoIntroStep.Name = "chkNoIntroStep";
            this.chkNoIntroStep.Size = new Size(35, 17);
            this.chkNoIntroStep.TabIndex = 0;
            this.chkNoIntroStep.Text = "...";
            this.chkNoIntroStep.UseVisualStyleBackColor = true;
            // 
            // lblIntroSpacer
            // 
            this.lblIntroSpacer.Dock = DockStyle.Top;
            this.lblIntroSpacer.Location = new Point(0, 358);
            this.lblIntroSpacer.Name = "lblIntroSpacer";
            this.lblIntroSpacer.Size = new Size(536, 4);
            this.lblIntroSpacer.TabIndex = 0;
            // 
            // picIntro
            // 
            this.picIntro.Dock = DockStyle.Top;
            this.picIntro.Image = Properties.Resources.Splash;
            this.picIntro.Location = new Point(0, 50);
            this.picIntro.Name = "picIntro";
            this.picIntro.Size = new Size(536, 308);
            this.picIntro.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picIntro.TabIndex = 0;
            this.picIntro.TabStop = false;
            // 
            // lblIntroTitle
            // 
            this.lblIntroTitle.Dock = DockStyle.Top;
            this.lblIntroTitle.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIntroTitle.Location = new Point(0, 0);
            this.lblIntroTitle.Name = "lblIntroTitle";
            this.lblIntroTitle.Size = new Size(536, 50);
            this.lblIntroTitle.TabIndex = 0;
            this.lblIntroTitle.Text = "...";
            this.lblIntroTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblStep6
            // 
            this.lblStep6.AutoSize = true;
            this.lblStep6.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblStep6.ForeColor = Color.Silver;
            this.lblStep6.Location = new Point(170, 9);
            this.lblStep6.Name = "lblStep6";
            this.lblStep6.Size = new Size(21, 24);
            this.lblStep6.TabIndex = 0;
            this.lblStep6.Text = "7";
            this.lblStep6.Visible = false;
            // 
            // panFinished
            // 
            this.panFinished.BackColor = Color.Gold;
            this.panFinished.Controls.Add(this.txtFinished);
            this.panFinished.Controls.Add(this.panFinishedOptions);
            this.panFinished.Controls.Add(this.lblFinishedSpacer);
            this.panFinished.Controls.Add(this.picFinished);
            this.panFinished.Controls.Add(this.lblFinishedTitle);
            this.panFinished.Location = new Point(12, 36);
            this.panFinished.Name = "panFinished";
            this.panFinished.Size = new Size(536, 649);
            this.panFinished.TabIndex = 0;
            this.panFinished.Tag = Properties.Resources.pw_Instructions4;
            this.panFinished.Visible = false;
            // 
            // txtFinished
            // 
            this.txtFinished.BackColor = Color.FromArgb(64, 64, 64);
            this.txtFinished.BorderStyle = BorderStyle.None;
            this.txtFinished.Dock = DockStyle.Fill;
            this.txtFinished.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtFinished.ForeColor = Color.White;
            this.txtFinished.Location = new Point(0, 362);
            this.txtFinished.Multiline = true;
            this.txtFinished.Name = "txtFinished";
            this.txtFinished.ReadOnly = true;
            this.txtFinished.ShortcutsEnabled = false;
            this.txtFinished.Size = new Size(536, 162);
            this.txtFinished.TabIndex = 0;
            this.txtFinished.TabStop = false;
            this.txtFinished.Text = "Done";
            // 
            // panFinishedOptions
            // 
            this.panFinishedOptions.Dock = DockStyle.Bottom;
            this.panFinishedOptions.Location = new Point(0, 524);
            this.panFinishedOptions.Name = "panFinishedOptions";
            this.panFinishedOptions.Size = new Size(536, 125);
            this.panFinishedOptions.TabIndex = 0;
            // 
            // lblFinishedSpacer
            // 
            this.lblFinishedSpacer.Dock = DockStyle.Top;
            this.lblFinishedSpacer.Location = new Point(0, 358);
            this.lblFinishedSpacer.Name = "lblFinishedSpacer";
            this.lblFinishedSpacer.Size = new Size(536, 4);
            this.lblFinishedSpacer.TabIndex = 0;
            // 
            // picFinished
            // 
            this.picFinished.Dock = DockStyle.Top;
            this.picFinished.Image = Properties.Resources.Splash;
            this.picFinished.Location = new Point(0, 50);
            this.picFinished.Name = "picFinished";
            this.picFinished.Size = new Size(536, 308);
            this.picFinished.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picFinished.TabIndex = 0;
            this.picFinished.TabStop = false;
            // 
            // lblFinishedTitle
            // 
            this.lblFinishedTitle.Dock = DockStyle.Top;
            this.lblFinishedTitle.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFinishedTitle.Location = new Point(0, 0);
            this.lblFinishedTitle.Name = "lblFinishedTitle";
            this.lblFinishedTitle.Size = new Size(536, 50);
            this.lblFinishedTitle.TabIndex = 0;
            this.lblFinishedTitle.Text = "...";
            this.lblFinishedTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ProjectWizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ClientSize = new Size(823, 710);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panFinished);
            this.Controls.Add(this.panStep5);
            this.Controls.Add(this.panStep4);
            this.Controls.Add(this.panStep3);
            this.Controls.Add(this.panStep2);
            this.Controls.Add(this.panStep1);
            this.Controls.Add(this.panStepIntro);
            this.Controls.Add(this.lblStep6);
            this.Controls.Add(this.lblStep5);
            this.Controls.Add(this.lblStep4);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblStepIntro);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ProjectWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.ProjectWizard_FormClosing);
            this.panStep1.ResumeLayout(false);
            this.panStep1.PerformLayout();
            this.panStep1Options.ResumeLayout(false);
            this.panStep1Options.PerformLayout();
            ((ISupportInitialize)(this.picStep1)).EndInit();
            this.panStep2.ResumeLayout(false);
            this.panStep2.PerformLayout();
            this.panStep2Options.ResumeLayout(false);
            this.panStep2Options.PerformLayout();
            ((ISupportInitialize)(this.nudGridSections)).EndInit();
            this.panPicStep2.ResumeLayout(false);
            ((ISupportInitialize)(this.picMain)).EndInit();
            this.panStep3.ResumeLayout(false);
            this.panStep3.PerformLayout();
            this.panStep3Options.ResumeLayout(false);
            this.panStep3Options.PerformLayout();
            ((ISupportInitialize)(this.nudMinDistance)).EndInit();
            ((ISupportInitialize)(this.nudMaxCopies)).EndInit();
            this.panStep4.ResumeLayout(false);
            this.panStep4.PerformLayout();
            ((ISupportInitialize)(this.picStep4)).EndInit();
            this.panStep5.ResumeLayout(false);
            this.panStep5.PerformLayout();
            this.panStep5Options.ResumeLayout(false);
            this.panStep5Options.PerformLayout();
            this.panStepIntro.ResumeLayout(false);
            this.panStepIntro.PerformLayout();
            this.panIntroOptions.ResumeLayout(false);
            this.panIntroOptions.PerformLayout();
            ((ISupportInitialize)(this.picIntro)).EndInit();
            this.panFinished.ResumeLayout(false);
            this.panFinished.PerformLayout();
            ((ISupportInitialize)(this.picFinished)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
