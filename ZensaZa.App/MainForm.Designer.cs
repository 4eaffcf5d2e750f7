namespace ZensaZa.App
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSaveProjectAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileRecentProjects = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImageSelectSourceFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImageRecentFolders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImageImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImageSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImageSelectPrimary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImageRecentImages = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsAddins = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToolsCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpTopic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpSite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.panWorkSpace = new System.Windows.Forms.Panel();
            this.panImage = new System.Windows.Forms.Panel();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.panPicStatus = new System.Windows.Forms.Panel();
            this.lblStatTransform = new System.Windows.Forms.Label();
            this.lblStatTransformTitle = new System.Windows.Forms.Label();
            this.lblStatOrientation = new System.Windows.Forms.Label();
            this.lblStatOrientationTitle = new System.Windows.Forms.Label();
            this.lblStatRatio = new System.Windows.Forms.Label();
            this.lblStatRatioTitle = new System.Windows.Forms.Label();
            this.lblStatSize = new System.Windows.Forms.Label();
            this.lblStatSizeTitle = new System.Windows.Forms.Label();
            this.lblStatsFileName = new System.Windows.Forms.Label();
            this.lblStatsFileNameTitle = new System.Windows.Forms.Label();
            this.lblStatLocationXY = new System.Windows.Forms.Label();
            this.lblStatUsage = new System.Windows.Forms.Label();
            this.lblStatUsageTitle = new System.Windows.Forms.Label();
            this.lblStatLocationXYTitle = new System.Windows.Forms.Label();
            this.panSettings = new System.Windows.Forms.Panel();
            this.panActions = new System.Windows.Forms.Panel();
            this.picHelpActionsPan = new System.Windows.Forms.PictureBox();
            this.btnProcess = new System.Windows.Forms.Button();
            this.btnRender = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.panOptions = new System.Windows.Forms.Panel();
            this.fpFlipRotate = new ZensaZa.Controls.FoldingPanel();
            this.chkRightMirror = new System.Windows.Forms.CheckBox();
            this.chkRight = new System.Windows.Forms.CheckBox();
            this.chkLeftMirror = new System.Windows.Forms.CheckBox();
            this.chkLeft = new System.Windows.Forms.CheckBox();
            this.chkOriginal = new System.Windows.Forms.CheckBox();
            this.chkMirror = new System.Windows.Forms.CheckBox();
            this.fpRenderColor = new ZensaZa.Controls.FoldingPanel();
            this.btnColorRenderReset = new System.Windows.Forms.Button();
            this.lblRenderBlue = new System.Windows.Forms.Label();
            this.tbRenderBlue = new System.Windows.Forms.TrackBar();
            this.lblRenderGreen = new System.Windows.Forms.Label();
            this.lblRenderBlueTitle = new System.Windows.Forms.Label();
            this.lblRenderGreenTitle = new System.Windows.Forms.Label();
            this.tbRenderGreen = new System.Windows.Forms.TrackBar();
            this.lblRenderRedTitle = new System.Windows.Forms.Label();
            this.lblRenderRed = new System.Windows.Forms.Label();
            this.tbRenderRed = new System.Windows.Forms.TrackBar();
            this.fpRenderEffect = new ZensaZa.Controls.FoldingPanel();
            this.btnRenderEffectsReset = new System.Windows.Forms.Button();
            this.tbHue = new System.Windows.Forms.TrackBar();
            this.tbTransparency = new System.Windows.Forms.TrackBar();
            this.lblHue = new System.Windows.Forms.Label();
            this.lblTransparency = new System.Windows.Forms.Label();
            this.optSepia = new System.Windows.Forms.RadioButton();
            this.optGray = new System.Windows.Forms.RadioButton();
            this.optColor = new System.Windows.Forms.RadioButton();
            this.lblTransparencyTitle = new System.Windows.Forms.Label();
            this.lblHueTitle = new System.Windows.Forms.Label();
            this.fpMatchColors = new ZensaZa.Controls.FoldingPanel();
            this.lblColorMatchBlue = new System.Windows.Forms.Label();
            this.btnColorMatchReset = new System.Windows.Forms.Button();
            this.lblColorMatchGreen = new System.Windows.Forms.Label();
            this.tbColorMatchBlue = new System.Windows.Forms.TrackBar();
            this.lblColorMatchBlueTitle = new System.Windows.Forms.Label();
            this.lblColorMatchGreenTitle = new System.Windows.Forms.Label();
            this.tbColorMatchGreen = new System.Windows.Forms.TrackBar();
            this.lblColorMatchRed = new System.Windows.Forms.Label();
            this.lblColorMatchRedTitle = new System.Windows.Forms.Label();
            this.tbColorMatchRed = new System.Windows.Forms.TrackBar();
            this.fpEffects = new ZensaZa.Controls.FoldingPanel();
            this.tbBorderSize = new System.Windows.Forms.TrackBar();
            this.lblMarginValue = new System.Windows.Forms.Label();
            this.lblBorderValue = new System.Windows.Forms.Label();
            this.lblMarginTitle = new System.Windows.Forms.Label();
            this.chkSolidBackground = new System.Windows.Forms.CheckBox();
            this.btnBackgroungColor = new System.Windows.Forms.Button();
            this.lblBorderSizeLabel = new System.Windows.Forms.Label();
            this.lblBorderColorTitle = new System.Windows.Forms.Label();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.tbMargin = new System.Windows.Forms.TrackBar();
            this.fpMatchOptions = new ZensaZa.Controls.FoldingPanel();
            this.chkMatchOrientation = new System.Windows.Forms.CheckBox();
            this.chkMatchAspectRatio = new System.Windows.Forms.CheckBox();
            this.lblMinPicSizeLabel = new System.Windows.Forms.Label();
            this.cboMinPicSize = new System.Windows.Forms.ComboBox();
            this.fpPattern = new ZensaZa.Controls.FoldingPanel();
            this.lblProcessTypeTitle = new System.Windows.Forms.Label();
            this.cboProcessType = new System.Windows.Forms.ComboBox();
            this.lblImageClickCordsTitle = new System.Windows.Forms.Label();
            this.lblImageClickCords = new System.Windows.Forms.Label();
            this.fpReuse = new ZensaZa.Controls.FoldingPanel();
            this.lblMaxCopiesTitle = new System.Windows.Forms.Label();
            this.nudMaxCopies = new System.Windows.Forms.NumericUpDown();
            this.lblMinDistanceTitle = new System.Windows.Forms.Label();
            this.nudMinDistance = new System.Windows.Forms.NumericUpDown();
            this.fpGrid = new ZensaZa.Controls.FoldingPanel();
            this.lblGridSectionsTitle = new System.Windows.Forms.Label();
            this.nudGridSections = new System.Windows.Forms.NumericUpDown();
            this.lblSizeTitle = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblSourceFolder = new System.Windows.Forms.Label();
            this.lblSourceFolderTitle = new System.Windows.Forms.Label();
            this.fpanStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBar1 = new System.Windows.Forms.Label();
            this.lblRatioTitle = new System.Windows.Forms.Label();
            this.lblRatio = new System.Windows.Forms.Label();
            this.lblBar2 = new System.Windows.Forms.Label();
            this.lblBar3 = new System.Windows.Forms.Label();
            this.lblTotalImagesTitle = new System.Windows.Forms.Label();
            this.lblTotalImages = new System.Windows.Forms.Label();
            this.lblBar4 = new System.Windows.Forms.Label();
            this.lblMatchingImagesTitle = new System.Windows.Forms.Label();
            this.lblMatchingImages = new System.Windows.Forms.Label();
            this.lblBar5 = new System.Windows.Forms.Label();
            this.lblReqImagesTitle = new System.Windows.Forms.Label();
            this.lblReqImages = new System.Windows.Forms.Label();
            this.mnuPicPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPicPopupViewOriginal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPicPopupViewAsRendered = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPicPopupSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPicPopupNoUse1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPicPopupNoUseAny = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPicPopupSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPicPopupOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPicPopupOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPicPopupCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPicPopupSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPicPopupProcessCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProcessCenter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPicPopupProcessCenterSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain.SuspendLayout();
            this.panWorkSpace.SuspendLayout();
            this.panImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.panPicStatus.SuspendLayout();
            this.panSettings.SuspendLayout();
            this.panActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelpActionsPan)).BeginInit();
            this.panOptions.SuspendLayout();
            this.fpFlipRotate.SuspendLayout();
            this.fpRenderColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenderBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenderGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenderRed)).BeginInit();
            this.fpRenderEffect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbHue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTransparency)).BeginInit();
            this.fpMatchColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorMatchBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorMatchGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorMatchRed)).BeginInit();
            this.fpEffects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBorderSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMargin)).BeginInit();
            this.fpMatchOptions.SuspendLayout();
            this.fpPattern.SuspendLayout();
            this.fpReuse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinDistance)).BeginInit();
            this.fpGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGridSections)).BeginInit();
            this.fpanStatus.SuspendLayout();
            this.mnuPicPopup.SuspendLayout();
            this.mnuProcessCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.Color.Silver;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuImage,
            this.mnuTools,
            this.mnuHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(1098, 24);
            this.mnuMain.TabIndex = 2;
            this.mnuMain.Text = "...";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNewProject,
            this.mnuFileOpenProject,
            this.mnuFileSaveProject,
            this.mnuFileSaveProjectAs,
            this.mnuFileSep1,
            this.mnuFileRecentProjects,
            this.mnuFileExit});
            this.mnuFile.ForeColor = System.Drawing.Color.Black;
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(28, 20);
            this.mnuFile.Text = "&...";
            // 
            // mnuFileNewProject
            // 
            this.mnuFileNewProject.Image = global::ZensaZa.App.Properties.Resources.New;
            this.mnuFileNewProject.Name = "mnuFileNewProject";
            this.mnuFileNewProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuFileNewProject.Size = new System.Drawing.Size(126, 22);
            this.mnuFileNewProject.Text = "&...";
            this.mnuFileNewProject.Click += new System.EventHandler(this.mnuFileNew_Click);
            // 
            // mnuFileOpenProject
            // 
            this.mnuFileOpenProject.Image = global::ZensaZa.App.Properties.Resources.Open;
            this.mnuFileOpenProject.Name = "mnuFileOpenProject";
            this.mnuFileOpenProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuFileOpenProject.Size = new System.Drawing.Size(126, 22);
            this.mnuFileOpenProject.Text = "&...";
            this.mnuFileOpenProject.Click += new System.EventHandler(this.mnuFileOpenProject_Click);
            // 
            // mnuFileSaveProject
            // 
            this.mnuFileSaveProject.Enabled = false;
            this.mnuFileSaveProject.Image = global::ZensaZa.App.Properties.Resources.Save;
            this.mnuFileSaveProject.Name = "mnuFileSaveProject";
            this.mnuFileSaveProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuFileSaveProject.Size = new System.Drawing.Size(126, 22);
            this.mnuFileSaveProject.Text = "&...";
            this.mnuFileSaveProject.Click += new System.EventHandler(this.mnuFileSaveProject_Click);
            // 
            // mnuFileSaveProjectAs
            // 
            this.mnuFileSaveProjectAs.Enabled = false;
            this.mnuFileSaveProjectAs.Name = "mnuFileSaveProjectAs";
            this.mnuFileSaveProjectAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuFileSaveProjectAs.Size = new System.Drawing.Size(126, 22);
            this.mnuFileSaveProjectAs.Text = "...";
            this.mnuFileSaveProjectAs.Click += new System.EventHandler(this.mnuFileSaveProjectAs_Click);
            // 
            // mnuFileSep1
            // 
            this.mnuFileSep1.Name = "mnuFileSep1";
            this.mnuFileSep1.Size = new System.Drawing.Size(123, 6);
            // 
            // mnuFileRecentProjects
            // 
            this.mnuFileRecentProjects.Name = "mnuFileRecentProjects";
            this.mnuFileRecentProjects.Size = new System.Drawing.Size(126, 22);
            this.mnuFileRecentProjects.Text = "...";
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnuFileExit.Size = new System.Drawing.Size(126, 22);
            this.mnuFileExit.Text = "...";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuImage
            // 
            this.mnuImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImageSelectSourceFolder,
            this.mnuImageRecentFolders,
            this.mnuImageImport,
            this.mnuImageSep1,
            this.mnuImageSelectPrimary,
            this.mnuImageRecentImages});
            this.mnuImage.ForeColor = System.Drawing.Color.Black;
            this.mnuImage.Name = "mnuImage";
            this.mnuImage.Size = new System.Drawing.Size(28, 20);
            this.mnuImage.Text = "&...";
            // 
            // mnuImageSelectSourceFolder
            // 
            this.mnuImageSelectSourceFolder.Image = global::ZensaZa.App.Properties.Resources.Folder;
            this.mnuImageSelectSourceFolder.Name = "mnuImageSelectSourceFolder";
            this.mnuImageSelectSourceFolder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.mnuImageSelectSourceFolder.Size = new System.Drawing.Size(124, 22);
            this.mnuImageSelectSourceFolder.Text = "...";
            this.mnuImageSelectSourceFolder.Click += new System.EventHandler(this.mnuImageSelectSourceFolder_Click);
            // 
            // mnuImageRecentFolders
            // 
            this.mnuImageRecentFolders.Name = "mnuImageRecentFolders";
            this.mnuImageRecentFolders.Size = new System.Drawing.Size(124, 22);
            this.mnuImageRecentFolders.Text = "...";
            // 
            // mnuImageImport
            // 
            this.mnuImageImport.Image = global::ZensaZa.App.Properties.Resources.Import;
            this.mnuImageImport.Name = "mnuImageImport";
            this.mnuImageImport.Size = new System.Drawing.Size(124, 22);
            this.mnuImageImport.Text = "...";
            this.mnuImageImport.Visible = false;
            // 
            // mnuImageSep1
            // 
            this.mnuImageSep1.Name = "mnuImageSep1";
            this.mnuImageSep1.Size = new System.Drawing.Size(121, 6);
            // 
            // mnuImageSelectPrimary
            // 
            this.mnuImageSelectPrimary.Image = global::ZensaZa.App.Properties.Resources.Picture;
            this.mnuImageSelectPrimary.Name = "mnuImageSelectPrimary";
            this.mnuImageSelectPrimary.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuImageSelectPrimary.Size = new System.Drawing.Size(124, 22);
            this.mnuImageSelectPrimary.Text = "...";
            this.mnuImageSelectPrimary.Click += new System.EventHandler(this.mnuImageSelectPrimary_Click);
            // 
            // mnuImageRecentImages
            // 
            this.mnuImageRecentImages.Name = "mnuImageRecentImages";
            this.mnuImageRecentImages.Size = new System.Drawing.Size(124, 22);
            this.mnuImageRecentImages.Text = "...";
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolsOptions,
            this.mnuToolsAddins,
            this.mnuToolsRegister,
            this.mnuToolsCheckUpdates});
            this.mnuTools.ForeColor = System.Drawing.Color.Black;
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(28, 20);
            this.mnuTools.Text = "...";
            // 
            // mnuToolsOptions
            // 
            this.mnuToolsOptions.Image = global::ZensaZa.App.Properties.Resources.Options;
            this.mnuToolsOptions.Name = "mnuToolsOptions";
            this.mnuToolsOptions.Size = new System.Drawing.Size(83, 22);
            this.mnuToolsOptions.Text = "...";
            this.mnuToolsOptions.Click += new System.EventHandler(this.mnuToolsOptions_Click);
            // 
            // mnuToolsAddins
            // 
            this.mnuToolsAddins.Name = "mnuToolsAddins";
            this.mnuToolsAddins.Size = new System.Drawing.Size(83, 22);
            this.mnuToolsAddins.Text = "...";
            this.mnuToolsAddins.Click += new System.EventHandler(this.mnuToolsAddins_Click);
            // 
            // mnuToolsRegister
            // 
            this.mnuToolsRegister.Image = global::ZensaZa.App.Properties.Resources.Register;
            this.mnuToolsRegister.Name = "mnuToolsRegister";
            this.mnuToolsRegister.Size = new System.Drawing.Size(83, 22);
            this.mnuToolsRegister.Text = "...";
            this.mnuToolsRegister.Click += new System.EventHandler(this.mnuToolsRegister_Click);
            // 
            // mnuToolsCheckUpdates
            // 
            this.mnuToolsCheckUpdates.Image = global::ZensaZa.App.Properties.Resources.UpdateSearch;
            this.mnuToolsCheckUpdates.Name = "mnuToolsCheckUpdates";
            this.mnuToolsCheckUpdates.Size = new System.Drawing.Size(83, 22);
            this.mnuToolsCheckUpdates.Text = "...";
            this.mnuToolsCheckUpdates.Click += new System.EventHandler(this.mnuToolsCheckUpdates_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpTopic,
            this.mnuHelpSite,
            this.mnuHelpAbout});
            this.mnuHelp.ForeColor = System.Drawing.Color.Black;
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(28, 20);
            this.mnuHelp.Text = "...";
            // 
            // mnuHelpTopic
            // 
            this.mnuHelpTopic.Image = global::ZensaZa.App.Properties.Resources.Help;
            this.mnuHelpTopic.Name = "mnuHelpTopic";
            this.mnuHelpTopic.Size = new System.Drawing.Size(83, 22);
            this.mnuHelpTopic.Text = "...";
            this.mnuHelpTopic.Click += new System.EventHandler(this.mnuHelpTopic_Click);
            // 
            // mnuHelpSite
            // 
            this.mnuHelpSite.Image = global::ZensaZa.App.Properties.Resources.Web;
            this.mnuHelpSite.Name = "mnuHelpSite";
            this.mnuHelpSite.Size = new System.Drawing.Size(83, 22);
            this.mnuHelpSite.Text = "...";
            this.mnuHelpSite.Click += new System.EventHandler(this.mnuHelpSite_Click);
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(83, 22);
            this.mnuHelpAbout.Text = "...";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            // 
            // panWorkSpace
            // 
            this.panWorkSpace.Controls.Add(this.panImage);
            this.panWorkSpace.Controls.Add(this.panPicStatus);
            this.panWorkSpace.Controls.Add(this.panSettings);
            this.panWorkSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panWorkSpace.Location = new System.Drawing.Point(0, 24);
            this.panWorkSpace.Name = "panWorkSpace";
            this.panWorkSpace.Size = new System.Drawing.Size(1098, 568);
            this.panWorkSpace.TabIndex = 0;
            this.panWorkSpace.Visible = false;
            // 
            // panImage
            // 
            this.panImage.Controls.Add(this.picMain);
            this.panImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panImage.Location = new System.Drawing.Point(0, 0);
            this.panImage.Name = "panImage";
            this.panImage.Size = new System.Drawing.Size(818, 518);
            this.panImage.TabIndex = 0;
            this.panImage.Tag = "Grid Folding Frame";
            this.panImage.SizeChanged += new System.EventHandler(this.panImage_SizeChanged);
            // 
            // picMain
            // 
            this.picMain.BackColor = System.Drawing.Color.Gray;
            this.picMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMain.Location = new System.Drawing.Point(12, 12);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(293, 218);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picMain.TabIndex = 3;
            this.picMain.TabStop = false;
            this.picMain.MouseLeave += new System.EventHandler(this.picMain_MouseLeave);
            this.picMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseMove);
            this.picMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMain_MouseUp);
            // 
            // panPicStatus
            // 
            this.panPicStatus.Controls.Add(this.lblStatTransform);
            this.panPicStatus.Controls.Add(this.lblStatTransformTitle);
            this.panPicStatus.Controls.Add(this.lblStatOrientation);
            this.panPicStatus.Controls.Add(this.lblStatOrientationTitle);
            this.panPicStatus.Controls.Add(this.lblStatRatio);
            this.panPicStatus.Controls.Add(this.lblStatRatioTitle);
            this.panPicStatus.Controls.Add(this.lblStatSize);
            this.panPicStatus.Controls.Add(this.lblStatSizeTitle);
            this.panPicStatus.Controls.Add(this.lblStatsFileName);
            this.panPicStatus.Controls.Add(this.lblStatsFileNameTitle);
            this.panPicStatus.Controls.Add(this.lblStatLocationXY);
            this.panPicStatus.Controls.Add(this.lblStatUsage);
            this.panPicStatus.Controls.Add(this.lblStatUsageTitle);
            this.panPicStatus.Controls.Add(this.lblStatLocationXYTitle);
            this.panPicStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPicStatus.Location = new System.Drawing.Point(0, 518);
            this.panPicStatus.Name = "panPicStatus";
            this.panPicStatus.Size = new System.Drawing.Size(818, 50);
            this.panPicStatus.TabIndex = 4;
            // 
            // lblStatTransform
            // 
            this.lblStatTransform.AutoSize = true;
            this.lblStatTransform.Location = new System.Drawing.Point(664, 8);
            this.lblStatTransform.Name = "lblStatTransform";
            this.lblStatTransform.Size = new System.Drawing.Size(16, 13);
            this.lblStatTransform.TabIndex = 20;
            this.lblStatTransform.Text = "...";
            // 
            // lblStatTransformTitle
            // 
            this.lblStatTransformTitle.AutoSize = true;
            this.lblStatTransformTitle.Location = new System.Drawing.Point(578, 8);
            this.lblStatTransformTitle.Name = "lblStatTransformTitle";
            this.lblStatTransformTitle.Size = new System.Drawing.Size(16, 13);
            this.lblStatTransformTitle.TabIndex = 19;
            this.lblStatTransformTitle.Text = "...";
            // 
            // lblStatOrientation
            // 
            this.lblStatOrientation.AutoSize = true;
            this.lblStatOrientation.Location = new System.Drawing.Point(409, 8);
            this.lblStatOrientation.Name = "lblStatOrientation";
            this.lblStatOrientation.Size = new System.Drawing.Size(16, 13);
            this.lblStatOrientation.TabIndex = 18;
            this.lblStatOrientation.Text = "...";
            // 
            // lblStatOrientationTitle
            // 
            this.lblStatOrientationTitle.AutoSize = true;
            this.lblStatOrientationTitle.Location = new System.Drawing.Point(342, 8);
            this.lblStatOrientationTitle.Name = "lblStatOrientationTitle";
            this.lblStatOrientationTitle.Size = new System.Drawing.Size(16, 13);
            this.lblStatOrientationTitle.TabIndex = 17;
            this.lblStatOrientationTitle.Text = "...";
            // 
            // lblStatRatio
            // 
            this.lblStatRatio.AutoSize = true;
            this.lblStatRatio.Location = new System.Drawing.Point(516, 8);
            this.lblStatRatio.Name = "lblStatRatio";
            this.lblStatRatio.Size = new System.Drawing.Size(16, 13);
            this.lblStatRatio.TabIndex = 16;
            this.lblStatRatio.Text = "...";
            // 
            // lblStatRatioTitle
            // 
            this.lblStatRatioTitle.AutoSize = true;
            this.lblStatRatioTitle.Location = new System.Drawing.Point(475, 8);
            this.lblStatRatioTitle.Name = "lblStatRatioTitle";
            this.lblStatRatioTitle.Size = new System.Drawing.Size(16, 13);
            this.lblStatRatioTitle.TabIndex = 15;
            this.lblStatRatioTitle.Text = "...";
            // 
            // lblStatSize
            // 
            this.lblStatSize.AutoSize = true;
            this.lblStatSize.Location = new System.Drawing.Point(256, 8);
            this.lblStatSize.Name = "lblStatSize";
            this.lblStatSize.Size = new System.Drawing.Size(16, 13);
            this.lblStatSize.TabIndex = 14;
            this.lblStatSize.Text = "...";
            // 
            // lblStatSizeTitle
            // 
            this.lblStatSizeTitle.AutoSize = true;
            this.lblStatSizeTitle.Location = new System.Drawing.Point(220, 8);
            this.lblStatSizeTitle.Name = "lblStatSizeTitle";
            this.lblStatSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblStatSizeTitle.TabIndex = 13;
            this.lblStatSizeTitle.Text = "...";
            // 
            // lblStatsFileName
            // 
            this.lblStatsFileName.AutoSize = true;
            this.lblStatsFileName.Location = new System.Drawing.Point(76, 27);
            this.lblStatsFileName.Name = "lblStatsFileName";
            this.lblStatsFileName.Size = new System.Drawing.Size(16, 13);
            this.lblStatsFileName.TabIndex = 12;
            this.lblStatsFileName.Text = "...";
            // 
            // lblStatsFileNameTitle
            // 
            this.lblStatsFileNameTitle.AutoSize = true;
            this.lblStatsFileNameTitle.Location = new System.Drawing.Point(13, 27);
            this.lblStatsFileNameTitle.Name = "lblStatsFileNameTitle";
            this.lblStatsFileNameTitle.Size = new System.Drawing.Size(16, 13);
            this.lblStatsFileNameTitle.TabIndex = 12;
            this.lblStatsFileNameTitle.Text = "...";
            // 
            // lblStatLocationXY
            // 
            this.lblStatLocationXY.AutoSize = true;
            this.lblStatLocationXY.Location = new System.Drawing.Point(76, 8);
            this.lblStatLocationXY.Name = "lblStatLocationXY";
            this.lblStatLocationXY.Size = new System.Drawing.Size(16, 13);
            this.lblStatLocationXY.TabIndex = 10;
            this.lblStatLocationXY.Text = "...";
            // 
            // lblStatUsage
            // 
            this.lblStatUsage.AutoSize = true;
            this.lblStatUsage.Location = new System.Drawing.Point(185, 8);
            this.lblStatUsage.Name = "lblStatUsage";
            this.lblStatUsage.Size = new System.Drawing.Size(16, 13);
            this.lblStatUsage.TabIndex = 5;
            this.lblStatUsage.Text = "...";
            // 
            // lblStatUsageTitle
            // 
            this.lblStatUsageTitle.AutoSize = true;
            this.lblStatUsageTitle.Location = new System.Drawing.Point(138, 8);
            this.lblStatUsageTitle.Name = "lblStatUsageTitle";
            this.lblStatUsageTitle.Size = new System.Drawing.Size(16, 13);
            this.lblStatUsageTitle.TabIndex = 5;
            this.lblStatUsageTitle.Text = "...";
            // 
            // lblStatLocationXYTitle
            // 
            this.lblStatLocationXYTitle.AutoSize = true;
            this.lblStatLocationXYTitle.Location = new System.Drawing.Point(12, 8);
            this.lblStatLocationXYTitle.Name = "lblStatLocationXYTitle";
            this.lblStatLocationXYTitle.Size = new System.Drawing.Size(16, 13);
            this.lblStatLocationXYTitle.TabIndex = 5;
            this.lblStatLocationXYTitle.Text = "...";
            // 
            // panSettings
            // 
            this.panSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.panSettings.Controls.Add(this.panActions);
            this.panSettings.Controls.Add(this.panOptions);
            this.panSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.panSettings.Location = new System.Drawing.Point(818, 0);
            this.panSettings.Name = "panSettings";
            this.panSettings.Size = new System.Drawing.Size(280, 568);
            this.panSettings.TabIndex = 1;
            // 
            // panActions
            // 
            this.panActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panActions.Controls.Add(this.picHelpActionsPan);
            this.panActions.Controls.Add(this.btnProcess);
            this.panActions.Controls.Add(this.btnRender);
            this.panActions.Controls.Add(this.btnExport);
            this.panActions.Location = new System.Drawing.Point(0, 518);
            this.panActions.Name = "panActions";
            this.panActions.Size = new System.Drawing.Size(280, 50);
            this.panActions.TabIndex = 1;
            // 
            // picHelpActionsPan
            // 
            this.picHelpActionsPan.Image = global::ZensaZa.App.Properties.Resources.Help;
            this.picHelpActionsPan.Location = new System.Drawing.Point(257, 24);
            this.picHelpActionsPan.Name = "picHelpActionsPan";
            this.picHelpActionsPan.Size = new System.Drawing.Size(16, 16);
            this.picHelpActionsPan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picHelpActionsPan.TabIndex = 3;
            this.picHelpActionsPan.TabStop = false;
            this.picHelpActionsPan.Click += new System.EventHandler(this.picHelpActionsPan_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcess.Location = new System.Drawing.Point(7, 21);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(75, 23);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "...";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnRender
            // 
            this.btnRender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRender.Location = new System.Drawing.Point(88, 21);
            this.btnRender.Name = "btnRender";
            this.btnRender.Size = new System.Drawing.Size(75, 23);
            this.btnRender.TabIndex = 1;
            this.btnRender.Text = "...";
            this.btnRender.Click += new System.EventHandler(this.btnRender_Click);
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Location = new System.Drawing.Point(169, 21);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "...";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panOptions
            // 
            this.panOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panOptions.AutoScroll = true;
            this.panOptions.Controls.Add(this.fpFlipRotate);
            this.panOptions.Controls.Add(this.fpRenderColor);
            this.panOptions.Controls.Add(this.fpRenderEffect);
            this.panOptions.Controls.Add(this.fpMatchColors);
            this.panOptions.Controls.Add(this.fpEffects);
            this.panOptions.Controls.Add(this.fpMatchOptions);
            this.panOptions.Controls.Add(this.fpPattern);
            this.panOptions.Controls.Add(this.fpReuse);
            this.panOptions.Controls.Add(this.fpGrid);
            this.panOptions.Location = new System.Drawing.Point(0, 0);
            this.panOptions.Name = "panOptions";
            this.panOptions.Size = new System.Drawing.Size(280, 518);
            this.panOptions.TabIndex = 0;
            // 
            // fpFlipRotate
            // 
            this.fpFlipRotate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpFlipRotate.Controls.Add(this.chkRightMirror);
            this.fpFlipRotate.Controls.Add(this.chkRight);
            this.fpFlipRotate.Controls.Add(this.chkLeftMirror);
            this.fpFlipRotate.Controls.Add(this.chkLeft);
            this.fpFlipRotate.Controls.Add(this.chkOriginal);
            this.fpFlipRotate.Controls.Add(this.chkMirror);
            this.fpFlipRotate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpFlipRotate.Expanded = false;
            this.fpFlipRotate.ExpandedHeight = 398;
            this.fpFlipRotate.HelpButton = true;
            this.fpFlipRotate.Location = new System.Drawing.Point(0, 334);
            this.fpFlipRotate.Name = "fpFlipRotate";
            this.fpFlipRotate.Size = new System.Drawing.Size(280, 28);
            this.fpFlipRotate.TabIndex = 9;
            this.fpFlipRotate.Title = "...";
            this.fpFlipRotate.TitleBold = true;
            this.fpFlipRotate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // chkRightMirror
            // 
            this.chkRightMirror.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRightMirror.Image = global::ZensaZa.App.Properties.Resources.right_mirror;
            this.chkRightMirror.Location = new System.Drawing.Point(129, 264);
            this.chkRightMirror.Name = "chkRightMirror";
            this.chkRightMirror.Size = new System.Drawing.Size(129, 131);
            this.chkRightMirror.TabIndex = 13;
            this.chkRightMirror.Text = "...";
            this.chkRightMirror.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkRightMirror.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkRightMirror.UseVisualStyleBackColor = true;
            this.chkRightMirror.CheckedChanged += new System.EventHandler(this.chkRightMirror_CheckedChanged);
            // 
            // chkRight
            // 
            this.chkRight.Image = global::ZensaZa.App.Properties.Resources.right;
            this.chkRight.Location = new System.Drawing.Point(6, 264);
            this.chkRight.Name = "chkRight";
            this.chkRight.Size = new System.Drawing.Size(129, 131);
            this.chkRight.TabIndex = 12;
            this.chkRight.Text = "...";
            this.chkRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkRight.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkRight.UseVisualStyleBackColor = true;
            this.chkRight.CheckedChanged += new System.EventHandler(this.chkRight_CheckedChanged);
            // 
            // chkLeftMirror
            // 
            this.chkLeftMirror.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkLeftMirror.Image = global::ZensaZa.App.Properties.Resources.left_mirror;
            this.chkLeftMirror.Location = new System.Drawing.Point(129, 128);
            this.chkLeftMirror.Name = "chkLeftMirror";
            this.chkLeftMirror.Size = new System.Drawing.Size(129, 131);
            this.chkLeftMirror.TabIndex = 11;
            this.chkLeftMirror.Text = "...";
            this.chkLeftMirror.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkLeftMirror.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkLeftMirror.UseVisualStyleBackColor = true;
            this.chkLeftMirror.CheckedChanged += new System.EventHandler(this.chkLeftMirror_CheckedChanged);
            // 
            // chkLeft
            // 
            this.chkLeft.Image = global::ZensaZa.App.Properties.Resources.left;
            this.chkLeft.Location = new System.Drawing.Point(6, 128);
            this.chkLeft.Name = "chkLeft";
            this.chkLeft.Size = new System.Drawing.Size(129, 131);
            this.chkLeft.TabIndex = 11;
            this.chkLeft.Text = "...";
            this.chkLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkLeft.UseVisualStyleBackColor = true;
            this.chkLeft.CheckedChanged += new System.EventHandler(this.chkLeft_CheckedChanged);
            // 
            // chkOriginal
            // 
            this.chkOriginal.Checked = true;
            this.chkOriginal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOriginal.Image = global::ZensaZa.App.Properties.Resources.original;
            this.chkOriginal.Location = new System.Drawing.Point(6, 36);
            this.chkOriginal.Name = "chkOriginal";
            this.chkOriginal.Size = new System.Drawing.Size(129, 87);
            this.chkOriginal.TabIndex = 10;
            this.chkOriginal.Text = "...";
            this.chkOriginal.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkOriginal.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkOriginal.UseVisualStyleBackColor = true;
            this.chkOriginal.CheckedChanged += new System.EventHandler(this.chkOriginal_CheckedChanged);
            // 
            // chkMirror
            // 
            this.chkMirror.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMirror.Image = global::ZensaZa.App.Properties.Resources.mirror;
            this.chkMirror.Location = new System.Drawing.Point(129, 36);
            this.chkMirror.Name = "chkMirror";
            this.chkMirror.Size = new System.Drawing.Size(129, 87);
            this.chkMirror.TabIndex = 10;
            this.chkMirror.Text = "...";
            this.chkMirror.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chkMirror.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.chkMirror.UseVisualStyleBackColor = true;
            this.chkMirror.CheckedChanged += new System.EventHandler(this.chkMirror_CheckedChanged);
            // 
            // fpRenderColor
            // 
            this.fpRenderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpRenderColor.Controls.Add(this.btnColorRenderReset);
            this.fpRenderColor.Controls.Add(this.lblRenderBlue);
            this.fpRenderColor.Controls.Add(this.tbRenderBlue);
            this.fpRenderColor.Controls.Add(this.lblRenderGreen);
            this.fpRenderColor.Controls.Add(this.lblRenderBlueTitle);
            this.fpRenderColor.Controls.Add(this.lblRenderGreenTitle);
            this.fpRenderColor.Controls.Add(this.tbRenderGreen);
            this.fpRenderColor.Controls.Add(this.lblRenderRedTitle);
            this.fpRenderColor.Controls.Add(this.lblRenderRed);
            this.fpRenderColor.Controls.Add(this.tbRenderRed);
            this.fpRenderColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpRenderColor.Expanded = false;
            this.fpRenderColor.ExpandedHeight = 218;
            this.fpRenderColor.HelpButton = true;
            this.fpRenderColor.Location = new System.Drawing.Point(0, 306);
            this.fpRenderColor.Name = "fpRenderColor";
            this.fpRenderColor.Size = new System.Drawing.Size(280, 28);
            this.fpRenderColor.TabIndex = 8;
            this.fpRenderColor.Title = "...";
            this.fpRenderColor.TitleBold = true;
            this.fpRenderColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // btnColorRenderReset
            // 
            this.btnColorRenderReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColorRenderReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorRenderReset.Location = new System.Drawing.Point(197, 184);
            this.btnColorRenderReset.Name = "btnColorRenderReset";
            this.btnColorRenderReset.Size = new System.Drawing.Size(75, 23);
            this.btnColorRenderReset.TabIndex = 9;
            this.btnColorRenderReset.Text = "...";
            this.btnColorRenderReset.Click += new System.EventHandler(this.btnColorRenderReset_Click);
            // 
            // lblRenderBlue
            // 
            this.lblRenderBlue.AutoSize = true;
            this.lblRenderBlue.Location = new System.Drawing.Point(58, 148);
            this.lblRenderBlue.Name = "lblRenderBlue";
            this.lblRenderBlue.Size = new System.Drawing.Size(13, 13);
            this.lblRenderBlue.TabIndex = 7;
            this.lblRenderBlue.Text = "0";
            // 
            // tbRenderBlue
            // 
            this.tbRenderBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRenderBlue.LargeChange = 16;
            this.tbRenderBlue.Location = new System.Drawing.Point(125, 133);
            this.tbRenderBlue.Maximum = 100;
            this.tbRenderBlue.Minimum = -100;
            this.tbRenderBlue.Name = "tbRenderBlue";
            this.tbRenderBlue.Size = new System.Drawing.Size(151, 45);
            this.tbRenderBlue.TabIndex = 8;
            this.tbRenderBlue.TickFrequency = 20;
            this.tbRenderBlue.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbRenderBlue.ValueChanged += new System.EventHandler(this.tbColorRender_ValueChanged);
            // 
            // lblRenderGreen
            // 
            this.lblRenderGreen.AutoSize = true;
            this.lblRenderGreen.Location = new System.Drawing.Point(58, 96);
            this.lblRenderGreen.Name = "lblRenderGreen";
            this.lblRenderGreen.Size = new System.Drawing.Size(13, 13);
            this.lblRenderGreen.TabIndex = 4;
            this.lblRenderGreen.Text = "0";
            // 
            // lblRenderBlueTitle
            // 
            this.lblRenderBlueTitle.AutoSize = true;
            this.lblRenderBlueTitle.Location = new System.Drawing.Point(3, 148);
            this.lblRenderBlueTitle.Name = "lblRenderBlueTitle";
            this.lblRenderBlueTitle.Size = new System.Drawing.Size(16, 13);
            this.lblRenderBlueTitle.TabIndex = 6;
            this.lblRenderBlueTitle.Text = "...";
            // 
            // lblRenderGreenTitle
            // 
            this.lblRenderGreenTitle.AutoSize = true;
            this.lblRenderGreenTitle.Location = new System.Drawing.Point(3, 96);
            this.lblRenderGreenTitle.Name = "lblRenderGreenTitle";
            this.lblRenderGreenTitle.Size = new System.Drawing.Size(16, 13);
            this.lblRenderGreenTitle.TabIndex = 3;
            this.lblRenderGreenTitle.Text = "...";
            // 
            // tbRenderGreen
            // 
            this.tbRenderGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRenderGreen.LargeChange = 16;
            this.tbRenderGreen.Location = new System.Drawing.Point(125, 82);
            this.tbRenderGreen.Maximum = 100;
            this.tbRenderGreen.Minimum = -100;
            this.tbRenderGreen.Name = "tbRenderGreen";
            this.tbRenderGreen.Size = new System.Drawing.Size(151, 45);
            this.tbRenderGreen.TabIndex = 5;
            this.tbRenderGreen.TickFrequency = 20;
            this.tbRenderGreen.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbRenderGreen.ValueChanged += new System.EventHandler(this.tbColorRender_ValueChanged);
            // 
            // lblRenderRedTitle
            // 
            this.lblRenderRedTitle.AutoSize = true;
            this.lblRenderRedTitle.Location = new System.Drawing.Point(3, 47);
            this.lblRenderRedTitle.Name = "lblRenderRedTitle";
            this.lblRenderRedTitle.Size = new System.Drawing.Size(16, 13);
            this.lblRenderRedTitle.TabIndex = 0;
            this.lblRenderRedTitle.Text = "...";
            // 
            // lblRenderRed
            // 
            this.lblRenderRed.AutoSize = true;
            this.lblRenderRed.Location = new System.Drawing.Point(58, 47);
            this.lblRenderRed.Name = "lblRenderRed";
            this.lblRenderRed.Size = new System.Drawing.Size(13, 13);
            this.lblRenderRed.TabIndex = 1;
            this.lblRenderRed.Text = "0";
            // 
            // tbRenderRed
            // 
            this.tbRenderRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRenderRed.LargeChange = 16;
            this.tbRenderRed.Location = new System.Drawing.Point(125, 31);
            this.tbRenderRed.Maximum = 100;
            this.tbRenderRed.Minimum = -100;
            this.tbRenderRed.Name = "tbRenderRed";
            this.tbRenderRed.Size = new System.Drawing.Size(151, 45);
            this.tbRenderRed.TabIndex = 2;
            this.tbRenderRed.TickFrequency = 20;
            this.tbRenderRed.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbRenderRed.ValueChanged += new System.EventHandler(this.tbColorRender_ValueChanged);
            // 
            // fpRenderEffect
            // 
            this.fpRenderEffect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpRenderEffect.Controls.Add(this.btnRenderEffectsReset);
            this.fpRenderEffect.Controls.Add(this.tbHue);
            this.fpRenderEffect.Controls.Add(this.tbTransparency);
            this.fpRenderEffect.Controls.Add(this.lblHue);
            this.fpRenderEffect.Controls.Add(this.lblTransparency);
            this.fpRenderEffect.Controls.Add(this.optSepia);
            this.fpRenderEffect.Controls.Add(this.optGray);
            this.fpRenderEffect.Controls.Add(this.optColor);
            this.fpRenderEffect.Controls.Add(this.lblTransparencyTitle);
            this.fpRenderEffect.Controls.Add(this.lblHueTitle);
            this.fpRenderEffect.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpRenderEffect.Expanded = false;
            this.fpRenderEffect.ExpandedHeight = 205;
            this.fpRenderEffect.HelpButton = true;
            this.fpRenderEffect.Location = new System.Drawing.Point(0, 278);
            this.fpRenderEffect.Name = "fpRenderEffect";
            this.fpRenderEffect.Size = new System.Drawing.Size(280, 28);
            this.fpRenderEffect.TabIndex = 7;
            this.fpRenderEffect.Title = "...";
            this.fpRenderEffect.TitleBold = true;
            this.fpRenderEffect.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // btnRenderEffectsReset
            // 
            this.btnRenderEffectsReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRenderEffectsReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRenderEffectsReset.Location = new System.Drawing.Point(197, 173);
            this.btnRenderEffectsReset.Name = "btnRenderEffectsReset";
            this.btnRenderEffectsReset.Size = new System.Drawing.Size(75, 23);
            this.btnRenderEffectsReset.TabIndex = 12;
            this.btnRenderEffectsReset.Text = "...";
            this.btnRenderEffectsReset.Click += new System.EventHandler(this.btnRenderEffectsReset_Click);
            // 
            // tbHue
            // 
            this.tbHue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHue.LargeChange = 16;
            this.tbHue.Location = new System.Drawing.Point(125, 82);
            this.tbHue.Maximum = 100;
            this.tbHue.Minimum = -100;
            this.tbHue.Name = "tbHue";
            this.tbHue.Size = new System.Drawing.Size(151, 45);
            this.tbHue.TabIndex = 11;
            this.tbHue.TickFrequency = 20;
            this.tbHue.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbHue.ValueChanged += new System.EventHandler(this.tbHue_ValueChanged);
            // 
            // tbTransparency
            // 
            this.tbTransparency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTransparency.LargeChange = 16;
            this.tbTransparency.Location = new System.Drawing.Point(125, 31);
            this.tbTransparency.Maximum = 90;
            this.tbTransparency.Name = "tbTransparency";
            this.tbTransparency.Size = new System.Drawing.Size(151, 45);
            this.tbTransparency.TabIndex = 9;
            this.tbTransparency.TickFrequency = 10;
            this.tbTransparency.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbTransparency.ValueChanged += new System.EventHandler(this.tbTransparency_ValueChanged);
            // 
            // lblHue
            // 
            this.lblHue.AutoSize = true;
            this.lblHue.Location = new System.Drawing.Point(81, 96);
            this.lblHue.Name = "lblHue";
            this.lblHue.Size = new System.Drawing.Size(13, 13);
            this.lblHue.TabIndex = 10;
            this.lblHue.Text = "0";
            // 
            // lblTransparency
            // 
            this.lblTransparency.AutoSize = true;
            this.lblTransparency.Location = new System.Drawing.Point(81, 47);
            this.lblTransparency.Name = "lblTransparency";
            this.lblTransparency.Size = new System.Drawing.Size(24, 13);
            this.lblTransparency.TabIndex = 8;
            this.lblTransparency.Text = "0 %";
            // 
            // optSepia
            // 
            this.optSepia.AutoSize = true;
            this.optSepia.Location = new System.Drawing.Point(9, 173);
            this.optSepia.Name = "optSepia";
            this.optSepia.Size = new System.Drawing.Size(34, 17);
            this.optSepia.TabIndex = 7;
            this.optSepia.Text = "...";
            this.optSepia.UseVisualStyleBackColor = true;
            this.optSepia.CheckedChanged += new System.EventHandler(this.optSepia_CheckedChanged);
            // 
            // optGray
            // 
            this.optGray.AutoSize = true;
            this.optGray.Location = new System.Drawing.Point(9, 150);
            this.optGray.Name = "optGray";
            this.optGray.Size = new System.Drawing.Size(34, 17);
            this.optGray.TabIndex = 7;
            this.optGray.Text = "...";
            this.optGray.UseVisualStyleBackColor = true;
            this.optGray.CheckedChanged += new System.EventHandler(this.optGray_CheckedChanged);
            // 
            // optColor
            // 
            this.optColor.AutoSize = true;
            this.optColor.Checked = true;
            this.optColor.Location = new System.Drawing.Point(9, 127);
            this.optColor.Name = "optColor";
            this.optColor.Size = new System.Drawing.Size(34, 17);
            this.optColor.TabIndex = 7;
            this.optColor.TabStop = true;
            this.optColor.Text = "...";
            this.optColor.UseVisualStyleBackColor = true;
            this.optColor.CheckedChanged += new System.EventHandler(this.optColor_CheckedChanged);
            // 
            // lblTransparencyTitle
            // 
            this.lblTransparencyTitle.AutoSize = true;
            this.lblTransparencyTitle.Location = new System.Drawing.Point(3, 47);
            this.lblTransparencyTitle.Name = "lblTransparencyTitle";
            this.lblTransparencyTitle.Size = new System.Drawing.Size(16, 13);
            this.lblTransparencyTitle.TabIndex = 0;
            this.lblTransparencyTitle.Text = "...";
            // 
            // lblHueTitle
            // 
            this.lblHueTitle.AutoSize = true;
            this.lblHueTitle.Location = new System.Drawing.Point(6, 96);
            this.lblHueTitle.Name = "lblHueTitle";
            this.lblHueTitle.Size = new System.Drawing.Size(16, 13);
            this.lblHueTitle.TabIndex = 2;
            this.lblHueTitle.Text = "...";
            // 
            // fpMatchColors
            // 
            this.fpMatchColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpMatchColors.Controls.Add(this.lblColorMatchBlue);
            this.fpMatchColors.Controls.Add(this.btnColorMatchReset);
            this.fpMatchColors.Controls.Add(this.lblColorMatchGreen);
            this.fpMatchColors.Controls.Add(this.tbColorMatchBlue);
            this.fpMatchColors.Controls.Add(this.lblColorMatchBlueTitle);
            this.fpMatchColors.Controls.Add(this.lblColorMatchGreenTitle);
            this.fpMatchColors.Controls.Add(this.tbColorMatchGreen);
            this.fpMatchColors.Controls.Add(this.lblColorMatchRed);
            this.fpMatchColors.Controls.Add(this.lblColorMatchRedTitle);
            this.fpMatchColors.Controls.Add(this.tbColorMatchRed);
            this.fpMatchColors.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpMatchColors.Expanded = false;
            this.fpMatchColors.ExpandedHeight = 218;
            this.fpMatchColors.HelpButton = true;
            this.fpMatchColors.Location = new System.Drawing.Point(0, 250);
            this.fpMatchColors.Name = "fpMatchColors";
            this.fpMatchColors.Size = new System.Drawing.Size(280, 28);
            this.fpMatchColors.TabIndex = 6;
            this.fpMatchColors.Title = "...";
            this.fpMatchColors.TitleBold = true;
            this.fpMatchColors.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // lblColorMatchBlue
            // 
            this.lblColorMatchBlue.AutoSize = true;
            this.lblColorMatchBlue.Location = new System.Drawing.Point(59, 148);
            this.lblColorMatchBlue.Name = "lblColorMatchBlue";
            this.lblColorMatchBlue.Size = new System.Drawing.Size(24, 13);
            this.lblColorMatchBlue.TabIndex = 7;
            this.lblColorMatchBlue.Text = "0 %";
            // 
            // btnColorMatchReset
            // 
            this.btnColorMatchReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColorMatchReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorMatchReset.Location = new System.Drawing.Point(197, 184);
            this.btnColorMatchReset.Name = "btnColorMatchReset";
            this.btnColorMatchReset.Size = new System.Drawing.Size(75, 23);
            this.btnColorMatchReset.TabIndex = 9;
            this.btnColorMatchReset.Text = "...";
            this.btnColorMatchReset.Click += new System.EventHandler(this.btnColorMatchReset_Click);
            // 
            // lblColorMatchGreen
            // 
            this.lblColorMatchGreen.AutoSize = true;
            this.lblColorMatchGreen.Location = new System.Drawing.Point(59, 96);
            this.lblColorMatchGreen.Name = "lblColorMatchGreen";
            this.lblColorMatchGreen.Size = new System.Drawing.Size(24, 13);
            this.lblColorMatchGreen.TabIndex = 4;
            this.lblColorMatchGreen.Text = "0 %";
            // 
            // tbColorMatchBlue
            // 
            this.tbColorMatchBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbColorMatchBlue.LargeChange = 16;
            this.tbColorMatchBlue.Location = new System.Drawing.Point(125, 133);
            this.tbColorMatchBlue.Maximum = 255;
            this.tbColorMatchBlue.Name = "tbColorMatchBlue";
            this.tbColorMatchBlue.Size = new System.Drawing.Size(151, 45);
            this.tbColorMatchBlue.TabIndex = 8;
            this.tbColorMatchBlue.TickFrequency = 32;
            this.tbColorMatchBlue.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbColorMatchBlue.ValueChanged += new System.EventHandler(this.tbColorMatch_ValueChanged);
            // 
            // lblColorMatchBlueTitle
            // 
            this.lblColorMatchBlueTitle.AutoSize = true;
            this.lblColorMatchBlueTitle.Location = new System.Drawing.Point(3, 148);
            this.lblColorMatchBlueTitle.Name = "lblColorMatchBlueTitle";
            this.lblColorMatchBlueTitle.Size = new System.Drawing.Size(16, 13);
            this.lblColorMatchBlueTitle.TabIndex = 6;
            this.lblColorMatchBlueTitle.Text = "...";
            // 
            // lblColorMatchGreenTitle
            // 
            this.lblColorMatchGreenTitle.AutoSize = true;
            this.lblColorMatchGreenTitle.Location = new System.Drawing.Point(3, 96);
            this.lblColorMatchGreenTitle.Name = "lblColorMatchGreenTitle";
            this.lblColorMatchGreenTitle.Size = new System.Drawing.Size(16, 13);
            this.lblColorMatchGreenTitle.TabIndex = 3;
            this.lblColorMatchGreenTitle.Text = "...";
            // 
            // tbColorMatchGreen
            // 
            this.tbColorMatchGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbColorMatchGreen.LargeChange = 16;
            this.tbColorMatchGreen.Location = new System.Drawing.Point(125, 82);
            this.tbColorMatchGreen.Maximum = 255;
            this.tbColorMatchGreen.Name = "tbColorMatchGreen";
            this.tbColorMatchGreen.Size = new System.Drawing.Size(151, 45);
            this.tbColorMatchGreen.TabIndex = 5;
            this.tbColorMatchGreen.TickFrequency = 32;
            this.tbColorMatchGreen.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbColorMatchGreen.ValueChanged += new System.EventHandler(this.tbColorMatch_ValueChanged);
            // 
            // lblColorMatchRed
            // 
            this.lblColorMatchRed.AutoSize = true;
            this.lblColorMatchRed.Location = new System.Drawing.Point(58, 47);
            this.lblColorMatchRed.Name = "lblColorMatchRed";
            this.lblColorMatchRed.Size = new System.Drawing.Size(24, 13);
            this.lblColorMatchRed.TabIndex = 1;
            this.lblColorMatchRed.Text = "0 %";
            // 
            // lblColorMatchRedTitle
            // 
            this.lblColorMatchRedTitle.AutoSize = true;
            this.lblColorMatchRedTitle.Location = new System.Drawing.Point(3, 47);
            this.lblColorMatchRedTitle.Name = "lblColorMatchRedTitle";
            this.lblColorMatchRedTitle.Size = new System.Drawing.Size(16, 13);
            this.lblColorMatchRedTitle.TabIndex = 0;
            this.lblColorMatchRedTitle.Text = "...";
            // 
            // tbColorMatchRed
            // 
            this.tbColorMatchRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbColorMatchRed.LargeChange = 16;
            this.tbColorMatchRed.Location = new System.Drawing.Point(125, 31);
            this.tbColorMatchRed.Maximum = 255;
            this.tbColorMatchRed.Name = "tbColorMatchRed";
            this.tbColorMatchRed.Size = new System.Drawing.Size(151, 45);
            this.tbColorMatchRed.TabIndex = 2;
            this.tbColorMatchRed.TickFrequency = 32;
            this.tbColorMatchRed.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbColorMatchRed.ValueChanged += new System.EventHandler(this.tbColorMatch_ValueChanged);
            // 
            // fpEffects
            // 
            this.fpEffects.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpEffects.Controls.Add(this.tbBorderSize);
            this.fpEffects.Controls.Add(this.lblMarginValue);
            this.fpEffects.Controls.Add(this.lblBorderValue);
            this.fpEffects.Controls.Add(this.lblMarginTitle);
            this.fpEffects.Controls.Add(this.chkSolidBackground);
            this.fpEffects.Controls.Add(this.btnBackgroungColor);
            this.fpEffects.Controls.Add(this.lblBorderSizeLabel);
            this.fpEffects.Controls.Add(this.lblBorderColorTitle);
            this.fpEffects.Controls.Add(this.btnBorderColor);
            this.fpEffects.Controls.Add(this.tbMargin);
            this.fpEffects.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpEffects.Expanded = false;
            this.fpEffects.ExpandedHeight = 216;
            this.fpEffects.HelpButton = true;
            this.fpEffects.Location = new System.Drawing.Point(0, 222);
            this.fpEffects.Name = "fpEffects";
            this.fpEffects.Size = new System.Drawing.Size(280, 28);
            this.fpEffects.TabIndex = 5;
            this.fpEffects.Title = "...";
            this.fpEffects.TitleBold = true;
            this.fpEffects.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // tbBorderSize
            // 
            this.tbBorderSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBorderSize.LargeChange = 2;
            this.tbBorderSize.Location = new System.Drawing.Point(125, 122);
            this.tbBorderSize.Maximum = 12;
            this.tbBorderSize.Name = "tbBorderSize";
            this.tbBorderSize.Size = new System.Drawing.Size(151, 45);
            this.tbBorderSize.TabIndex = 8;
            this.tbBorderSize.TickFrequency = 2;
            this.tbBorderSize.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbBorderSize.ValueChanged += new System.EventHandler(this.tbBorderSize_ValueChanged);
            // 
            // lblMarginValue
            // 
            this.lblMarginValue.AutoSize = true;
            this.lblMarginValue.Location = new System.Drawing.Point(77, 46);
            this.lblMarginValue.Name = "lblMarginValue";
            this.lblMarginValue.Size = new System.Drawing.Size(13, 13);
            this.lblMarginValue.TabIndex = 10;
            this.lblMarginValue.Text = "0";
            // 
            // lblBorderValue
            // 
            this.lblBorderValue.AutoSize = true;
            this.lblBorderValue.Location = new System.Drawing.Point(77, 137);
            this.lblBorderValue.Name = "lblBorderValue";
            this.lblBorderValue.Size = new System.Drawing.Size(13, 13);
            this.lblBorderValue.TabIndex = 9;
            this.lblBorderValue.Text = "0";
            // 
            // lblMarginTitle
            // 
            this.lblMarginTitle.AutoSize = true;
            this.lblMarginTitle.Location = new System.Drawing.Point(3, 46);
            this.lblMarginTitle.Name = "lblMarginTitle";
            this.lblMarginTitle.Size = new System.Drawing.Size(16, 13);
            this.lblMarginTitle.TabIndex = 0;
            this.lblMarginTitle.Text = "...";
            // 
            // chkSolidBackground
            // 
            this.chkSolidBackground.AutoSize = true;
            this.chkSolidBackground.Enabled = false;
            this.chkSolidBackground.Location = new System.Drawing.Point(8, 86);
            this.chkSolidBackground.Name = "chkSolidBackground";
            this.chkSolidBackground.Size = new System.Drawing.Size(35, 17);
            this.chkSolidBackground.TabIndex = 2;
            this.chkSolidBackground.Text = "...";
            this.chkSolidBackground.UseVisualStyleBackColor = true;
            this.chkSolidBackground.CheckedChanged += new System.EventHandler(this.chkSolidBackground_CheckedChanged);
            // 
            // btnBackgroungColor
            // 
            this.btnBackgroungColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackgroungColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBackgroungColor.Enabled = false;
            this.btnBackgroungColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackgroungColor.Location = new System.Drawing.Point(219, 82);
            this.btnBackgroungColor.Name = "btnBackgroungColor";
            this.btnBackgroungColor.Size = new System.Drawing.Size(53, 23);
            this.btnBackgroungColor.TabIndex = 3;
            this.btnBackgroungColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBackgroungColor.UseVisualStyleBackColor = true;
            this.btnBackgroungColor.Click += new System.EventHandler(this.btnBackgroungColor_Click);
            // 
            // lblBorderSizeLabel
            // 
            this.lblBorderSizeLabel.AutoSize = true;
            this.lblBorderSizeLabel.Location = new System.Drawing.Point(3, 137);
            this.lblBorderSizeLabel.Name = "lblBorderSizeLabel";
            this.lblBorderSizeLabel.Size = new System.Drawing.Size(16, 13);
            this.lblBorderSizeLabel.TabIndex = 4;
            this.lblBorderSizeLabel.Text = "...";
            // 
            // lblBorderColorTitle
            // 
            this.lblBorderColorTitle.AutoSize = true;
            this.lblBorderColorTitle.Enabled = false;
            this.lblBorderColorTitle.Location = new System.Drawing.Point(4, 178);
            this.lblBorderColorTitle.Name = "lblBorderColorTitle";
            this.lblBorderColorTitle.Size = new System.Drawing.Size(16, 13);
            this.lblBorderColorTitle.TabIndex = 6;
            this.lblBorderColorTitle.Text = "...";
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBorderColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBorderColor.Enabled = false;
            this.btnBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorderColor.Location = new System.Drawing.Point(219, 173);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(53, 23);
            this.btnBorderColor.TabIndex = 7;
            this.btnBorderColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBorderColor.UseVisualStyleBackColor = true;
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            // 
            // tbMargin
            // 
            this.tbMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMargin.LargeChange = 2;
            this.tbMargin.Location = new System.Drawing.Point(125, 31);
            this.tbMargin.Maximum = 16;
            this.tbMargin.Name = "tbMargin";
            this.tbMargin.Size = new System.Drawing.Size(151, 45);
            this.tbMargin.TabIndex = 8;
            this.tbMargin.TickFrequency = 2;
            this.tbMargin.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbMargin.ValueChanged += new System.EventHandler(this.tbMargin_ValueChanged);
            // 
            // fpMatchOptions
            // 
            this.fpMatchOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpMatchOptions.Controls.Add(this.chkMatchOrientation);
            this.fpMatchOptions.Controls.Add(this.chkMatchAspectRatio);
            this.fpMatchOptions.Controls.Add(this.lblMinPicSizeLabel);
            this.fpMatchOptions.Controls.Add(this.cboMinPicSize);
            this.fpMatchOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpMatchOptions.Expanded = true;
            this.fpMatchOptions.ExpandedHeight = 107;
            this.fpMatchOptions.HelpButton = true;
            this.fpMatchOptions.Location = new System.Drawing.Point(0, 115);
            this.fpMatchOptions.Name = "fpMatchOptions";
            this.fpMatchOptions.Size = new System.Drawing.Size(280, 107);
            this.fpMatchOptions.TabIndex = 4;
            this.fpMatchOptions.Title = "...";
            this.fpMatchOptions.TitleBold = true;
            this.fpMatchOptions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // chkMatchOrientation
            // 
            this.chkMatchOrientation.AutoSize = true;
            this.chkMatchOrientation.Checked = true;
            this.chkMatchOrientation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMatchOrientation.Location = new System.Drawing.Point(9, 28);
            this.chkMatchOrientation.Name = "chkMatchOrientation";
            this.chkMatchOrientation.Size = new System.Drawing.Size(35, 17);
            this.chkMatchOrientation.TabIndex = 0;
            this.chkMatchOrientation.Text = "...";
            this.chkMatchOrientation.UseVisualStyleBackColor = true;
            this.chkMatchOrientation.CheckedChanged += new System.EventHandler(this.chkMatchOrientation_CheckedChanged);
            // 
            // chkMatchAspectRatio
            // 
            this.chkMatchAspectRatio.AutoSize = true;
            this.chkMatchAspectRatio.Location = new System.Drawing.Point(31, 51);
            this.chkMatchAspectRatio.Name = "chkMatchAspectRatio";
            this.chkMatchAspectRatio.Size = new System.Drawing.Size(35, 17);
            this.chkMatchAspectRatio.TabIndex = 1;
            this.chkMatchAspectRatio.Text = "...";
            this.chkMatchAspectRatio.UseVisualStyleBackColor = true;
            this.chkMatchAspectRatio.CheckedChanged += new System.EventHandler(this.chkMatchAspectRatio_CheckedChanged);
            // 
            // lblMinPicSizeLabel
            // 
            this.lblMinPicSizeLabel.AutoSize = true;
            this.lblMinPicSizeLabel.Location = new System.Drawing.Point(3, 77);
            this.lblMinPicSizeLabel.Name = "lblMinPicSizeLabel";
            this.lblMinPicSizeLabel.Size = new System.Drawing.Size(16, 13);
            this.lblMinPicSizeLabel.TabIndex = 2;
            this.lblMinPicSizeLabel.Text = "...";
            // 
            // cboMinPicSize
            // 
            this.cboMinPicSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMinPicSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cboMinPicSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMinPicSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboMinPicSize.ForeColor = System.Drawing.Color.White;
            this.cboMinPicSize.FormattingEnabled = true;
            this.cboMinPicSize.Items.AddRange(new object[] {
            "30",
            "60",
            "120",
            "240",
            "360",
            "480",
            "600",
            "800",
            "1024",
            "1536"});
            this.cboMinPicSize.Location = new System.Drawing.Point(191, 74);
            this.cboMinPicSize.Name = "cboMinPicSize";
            this.cboMinPicSize.Size = new System.Drawing.Size(84, 21);
            this.cboMinPicSize.TabIndex = 3;
            this.cboMinPicSize.SelectedIndexChanged += new System.EventHandler(this.cboMinPicSize_SelectedIndexChanged);
            // 
            // fpPattern
            // 
            this.fpPattern.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpPattern.Controls.Add(this.lblProcessTypeTitle);
            this.fpPattern.Controls.Add(this.cboProcessType);
            this.fpPattern.Controls.Add(this.lblImageClickCordsTitle);
            this.fpPattern.Controls.Add(this.lblImageClickCords);
            this.fpPattern.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpPattern.Expanded = false;
            this.fpPattern.ExpandedHeight = 85;
            this.fpPattern.HelpButton = true;
            this.fpPattern.Location = new System.Drawing.Point(0, 87);
            this.fpPattern.Name = "fpPattern";
            this.fpPattern.Size = new System.Drawing.Size(280, 28);
            this.fpPattern.TabIndex = 3;
            this.fpPattern.Title = "...";
            this.fpPattern.TitleBold = true;
            this.fpPattern.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // lblProcessTypeTitle
            // 
            this.lblProcessTypeTitle.AutoSize = true;
            this.lblProcessTypeTitle.Location = new System.Drawing.Point(3, 33);
            this.lblProcessTypeTitle.Name = "lblProcessTypeTitle";
            this.lblProcessTypeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblProcessTypeTitle.TabIndex = 0;
            this.lblProcessTypeTitle.Text = "...";
            // 
            // cboProcessType
            // 
            this.cboProcessType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboProcessType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cboProcessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProcessType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboProcessType.ForeColor = System.Drawing.Color.White;
            this.cboProcessType.FormattingEnabled = true;
            this.cboProcessType.Location = new System.Drawing.Point(155, 30);
            this.cboProcessType.Name = "cboProcessType";
            this.cboProcessType.Size = new System.Drawing.Size(121, 21);
            this.cboProcessType.TabIndex = 1;
            this.cboProcessType.SelectedIndexChanged += new System.EventHandler(this.cboProcessType_SelectedIndexChanged);
            // 
            // lblImageClickCordsTitle
            // 
            this.lblImageClickCordsTitle.AutoSize = true;
            this.lblImageClickCordsTitle.Location = new System.Drawing.Point(3, 59);
            this.lblImageClickCordsTitle.Name = "lblImageClickCordsTitle";
            this.lblImageClickCordsTitle.Size = new System.Drawing.Size(44, 13);
            this.lblImageClickCordsTitle.TabIndex = 2;
            this.lblImageClickCordsTitle.Text = "99 X 99";
            // 
            // lblImageClickCords
            // 
            this.lblImageClickCords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImageClickCords.AutoSize = true;
            this.lblImageClickCords.Location = new System.Drawing.Point(152, 59);
            this.lblImageClickCords.Name = "lblImageClickCords";
            this.lblImageClickCords.Size = new System.Drawing.Size(16, 13);
            this.lblImageClickCords.TabIndex = 3;
            this.lblImageClickCords.Text = "...";
            // 
            // fpReuse
            // 
            this.fpReuse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpReuse.Controls.Add(this.lblMaxCopiesTitle);
            this.fpReuse.Controls.Add(this.nudMaxCopies);
            this.fpReuse.Controls.Add(this.lblMinDistanceTitle);
            this.fpReuse.Controls.Add(this.nudMinDistance);
            this.fpReuse.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpReuse.Expanded = false;
            this.fpReuse.ExpandedHeight = 87;
            this.fpReuse.HelpButton = true;
            this.fpReuse.Location = new System.Drawing.Point(0, 59);
            this.fpReuse.Name = "fpReuse";
            this.fpReuse.Size = new System.Drawing.Size(280, 28);
            this.fpReuse.TabIndex = 1;
            this.fpReuse.Title = "...";
            this.fpReuse.TitleBold = true;
            this.fpReuse.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // lblMaxCopiesTitle
            // 
            this.lblMaxCopiesTitle.AutoSize = true;
            this.lblMaxCopiesTitle.Location = new System.Drawing.Point(3, 33);
            this.lblMaxCopiesTitle.Name = "lblMaxCopiesTitle";
            this.lblMaxCopiesTitle.Size = new System.Drawing.Size(16, 13);
            this.lblMaxCopiesTitle.TabIndex = 0;
            this.lblMaxCopiesTitle.Text = "...";
            // 
            // nudMaxCopies
            // 
            this.nudMaxCopies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMaxCopies.Location = new System.Drawing.Point(223, 31);
            this.nudMaxCopies.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudMaxCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxCopies.Name = "nudMaxCopies";
            this.nudMaxCopies.Size = new System.Drawing.Size(52, 20);
            this.nudMaxCopies.TabIndex = 1;
            this.nudMaxCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMaxCopies.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudMaxCopies.ValueChanged += new System.EventHandler(this.nudMaxCopies_ValueChanged);
            // 
            // lblMinDistanceTitle
            // 
            this.lblMinDistanceTitle.AutoSize = true;
            this.lblMinDistanceTitle.Location = new System.Drawing.Point(3, 59);
            this.lblMinDistanceTitle.Name = "lblMinDistanceTitle";
            this.lblMinDistanceTitle.Size = new System.Drawing.Size(16, 13);
            this.lblMinDistanceTitle.TabIndex = 2;
            this.lblMinDistanceTitle.Text = "...";
            // 
            // nudMinDistance
            // 
            this.nudMinDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMinDistance.Location = new System.Drawing.Point(223, 57);
            this.nudMinDistance.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.nudMinDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMinDistance.Name = "nudMinDistance";
            this.nudMinDistance.Size = new System.Drawing.Size(52, 20);
            this.nudMinDistance.TabIndex = 3;
            this.nudMinDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMinDistance.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMinDistance.ValueChanged += new System.EventHandler(this.nudMinDistance_ValueChanged);
            // 
            // fpGrid
            // 
            this.fpGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpGrid.Controls.Add(this.lblGridSectionsTitle);
            this.fpGrid.Controls.Add(this.nudGridSections);
            this.fpGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.fpGrid.Expanded = true;
            this.fpGrid.ExpandedHeight = 59;
            this.fpGrid.HelpButton = true;
            this.fpGrid.Location = new System.Drawing.Point(0, 0);
            this.fpGrid.Name = "fpGrid";
            this.fpGrid.Size = new System.Drawing.Size(280, 59);
            this.fpGrid.TabIndex = 0;
            this.fpGrid.Title = "...";
            this.fpGrid.TitleBold = true;
            this.fpGrid.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            // 
            // lblGridSectionsTitle
            // 
            this.lblGridSectionsTitle.AutoSize = true;
            this.lblGridSectionsTitle.Location = new System.Drawing.Point(3, 33);
            this.lblGridSectionsTitle.Name = "lblGridSectionsTitle";
            this.lblGridSectionsTitle.Size = new System.Drawing.Size(16, 13);
            this.lblGridSectionsTitle.TabIndex = 0;
            this.lblGridSectionsTitle.Text = "...";
            // 
            // nudGridSections
            // 
            this.nudGridSections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudGridSections.Location = new System.Drawing.Point(224, 31);
            this.nudGridSections.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.nudGridSections.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudGridSections.Name = "nudGridSections";
            this.nudGridSections.Size = new System.Drawing.Size(52, 20);
            this.nudGridSections.TabIndex = 1;
            this.nudGridSections.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudGridSections.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudGridSections.ValueChanged += new System.EventHandler(this.nudGridSections_ValueChanged);
            // 
            // lblSizeTitle
            // 
            this.lblSizeTitle.AutoSize = true;
            this.lblSizeTitle.Location = new System.Drawing.Point(7, 4);
            this.lblSizeTitle.Name = "lblSizeTitle";
            this.lblSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblSizeTitle.TabIndex = 0;
            this.lblSizeTitle.Text = "...";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(29, 4);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(0, 13);
            this.lblSize.TabIndex = 1;
            // 
            // lblSourceFolder
            // 
            this.lblSourceFolder.AutoSize = true;
            this.lblSourceFolder.Location = new System.Drawing.Point(127, 4);
            this.lblSourceFolder.Name = "lblSourceFolder";
            this.lblSourceFolder.Size = new System.Drawing.Size(0, 13);
            this.lblSourceFolder.TabIndex = 7;
            // 
            // lblSourceFolderTitle
            // 
            this.lblSourceFolderTitle.AutoSize = true;
            this.lblSourceFolderTitle.Location = new System.Drawing.Point(105, 4);
            this.lblSourceFolderTitle.Name = "lblSourceFolderTitle";
            this.lblSourceFolderTitle.Size = new System.Drawing.Size(16, 13);
            this.lblSourceFolderTitle.TabIndex = 6;
            this.lblSourceFolderTitle.Text = "...";
            // 
            // fpanStatus
            // 
            this.fpanStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.fpanStatus.Controls.Add(this.lblSizeTitle);
            this.fpanStatus.Controls.Add(this.lblSize);
            this.fpanStatus.Controls.Add(this.lblBar1);
            this.fpanStatus.Controls.Add(this.lblRatioTitle);
            this.fpanStatus.Controls.Add(this.lblRatio);
            this.fpanStatus.Controls.Add(this.lblBar2);
            this.fpanStatus.Controls.Add(this.lblSourceFolderTitle);
            this.fpanStatus.Controls.Add(this.lblSourceFolder);
            this.fpanStatus.Controls.Add(this.lblBar3);
            this.fpanStatus.Controls.Add(this.lblTotalImagesTitle);
            this.fpanStatus.Controls.Add(this.lblTotalImages);
            this.fpanStatus.Controls.Add(this.lblBar4);
            this.fpanStatus.Controls.Add(this.lblMatchingImagesTitle);
            this.fpanStatus.Controls.Add(this.lblMatchingImages);
            this.fpanStatus.Controls.Add(this.lblBar5);
            this.fpanStatus.Controls.Add(this.lblReqImagesTitle);
            this.fpanStatus.Controls.Add(this.lblReqImages);
            this.fpanStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fpanStatus.Location = new System.Drawing.Point(0, 592);
            this.fpanStatus.Name = "fpanStatus";
            this.fpanStatus.Padding = new System.Windows.Forms.Padding(4);
            this.fpanStatus.Size = new System.Drawing.Size(1098, 23);
            this.fpanStatus.TabIndex = 1;
            // 
            // lblBar1
            // 
            this.lblBar1.AutoSize = true;
            this.lblBar1.Location = new System.Drawing.Point(35, 4);
            this.lblBar1.Name = "lblBar1";
            this.lblBar1.Size = new System.Drawing.Size(15, 13);
            this.lblBar1.TabIndex = 2;
            this.lblBar1.Text = " | ";
            // 
            // lblRatioTitle
            // 
            this.lblRatioTitle.AutoSize = true;
            this.lblRatioTitle.Location = new System.Drawing.Point(56, 4);
            this.lblRatioTitle.Name = "lblRatioTitle";
            this.lblRatioTitle.Size = new System.Drawing.Size(16, 13);
            this.lblRatioTitle.TabIndex = 3;
            this.lblRatioTitle.Text = "...";
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(78, 4);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(0, 13);
            this.lblRatio.TabIndex = 4;
            // 
            // lblBar2
            // 
            this.lblBar2.AutoSize = true;
            this.lblBar2.Location = new System.Drawing.Point(84, 4);
            this.lblBar2.Name = "lblBar2";
            this.lblBar2.Size = new System.Drawing.Size(15, 13);
            this.lblBar2.TabIndex = 5;
            this.lblBar2.Text = " | ";
            // 
            // lblBar3
            // 
            this.lblBar3.AutoSize = true;
            this.lblBar3.Location = new System.Drawing.Point(133, 4);
            this.lblBar3.Name = "lblBar3";
            this.lblBar3.Size = new System.Drawing.Size(15, 13);
            this.lblBar3.TabIndex = 8;
            this.lblBar3.Text = " | ";
            // 
            // lblTotalImagesTitle
            // 
            this.lblTotalImagesTitle.AutoSize = true;
            this.lblTotalImagesTitle.Location = new System.Drawing.Point(154, 4);
            this.lblTotalImagesTitle.Name = "lblTotalImagesTitle";
            this.lblTotalImagesTitle.Size = new System.Drawing.Size(16, 13);
            this.lblTotalImagesTitle.TabIndex = 9;
            this.lblTotalImagesTitle.Text = "...";
            // 
            // lblTotalImages
            // 
            this.lblTotalImages.AutoSize = true;
            this.lblTotalImages.Location = new System.Drawing.Point(176, 4);
            this.lblTotalImages.Name = "lblTotalImages";
            this.lblTotalImages.Size = new System.Drawing.Size(0, 13);
            this.lblTotalImages.TabIndex = 10;
            // 
            // lblBar4
            // 
            this.lblBar4.AutoSize = true;
            this.lblBar4.Location = new System.Drawing.Point(182, 4);
            this.lblBar4.Name = "lblBar4";
            this.lblBar4.Size = new System.Drawing.Size(15, 13);
            this.lblBar4.TabIndex = 11;
            this.lblBar4.Text = " | ";
            // 
            // lblMatchingImagesTitle
            // 
            this.lblMatchingImagesTitle.AutoSize = true;
            this.lblMatchingImagesTitle.Location = new System.Drawing.Point(203, 4);
            this.lblMatchingImagesTitle.Name = "lblMatchingImagesTitle";
            this.lblMatchingImagesTitle.Size = new System.Drawing.Size(16, 13);
            this.lblMatchingImagesTitle.TabIndex = 12;
            this.lblMatchingImagesTitle.Text = "...";
            // 
            // lblMatchingImages
            // 
            this.lblMatchingImages.AutoSize = true;
            this.lblMatchingImages.Location = new System.Drawing.Point(225, 4);
            this.lblMatchingImages.Name = "lblMatchingImages";
            this.lblMatchingImages.Size = new System.Drawing.Size(0, 13);
            this.lblMatchingImages.TabIndex = 13;
            // 
            // lblBar5
            // 
            this.lblBar5.AutoSize = true;
            this.lblBar5.Location = new System.Drawing.Point(231, 4);
            this.lblBar5.Name = "lblBar5";
            this.lblBar5.Size = new System.Drawing.Size(15, 13);
            this.lblBar5.TabIndex = 14;
            this.lblBar5.Text = " | ";
            // 
            // lblReqImagesTitle
            // 
            this.lblReqImagesTitle.AutoSize = true;
            this.lblReqImagesTitle.Location = new System.Drawing.Point(252, 4);
            this.lblReqImagesTitle.Name = "lblReqImagesTitle";
            this.lblReqImagesTitle.Size = new System.Drawing.Size(16, 13);
            this.lblReqImagesTitle.TabIndex = 15;
            this.lblReqImagesTitle.Text = "...";
            // 
            // lblReqImages
            // 
            this.lblReqImages.AutoSize = true;
            this.lblReqImages.Location = new System.Drawing.Point(274, 4);
            this.lblReqImages.Name = "lblReqImages";
            this.lblReqImages.Size = new System.Drawing.Size(0, 13);
            this.lblReqImages.TabIndex = 16;
            // 
            // mnuPicPopup
            // 
            this.mnuPicPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPicPopupViewOriginal,
            this.mnuPicPopupViewAsRendered,
            this.mnuPicPopupSep1,
            this.mnuPicPopupNoUse1,
            this.mnuPicPopupNoUseAny,
            this.mnuPicPopupSep2,
            this.mnuPicPopupOpen,
            this.mnuPicPopupOpenFolder,
            this.mnuPicPopupCopyName,
            this.mnuPicPopupSep3,
            this.mnuPicPopupProcessCenter});
            this.mnuPicPopup.Name = "mnuPicPopup";
            this.mnuPicPopup.Size = new System.Drawing.Size(84, 198);
            // 
            // mnuPicPopupViewOriginal
            // 
            this.mnuPicPopupViewOriginal.Name = "mnuPicPopupViewOriginal";
            this.mnuPicPopupViewOriginal.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupViewOriginal.Text = "...";
            this.mnuPicPopupViewOriginal.Click += new System.EventHandler(this.mnuPicPopupViewOriginal_Click);
            // 
            // mnuPicPopupViewAsRendered
            // 
            this.mnuPicPopupViewAsRendered.Name = "mnuPicPopupViewAsRendered";
            this.mnuPicPopupViewAsRendered.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupViewAsRendered.Text = "...";
            this.mnuPicPopupViewAsRendered.Click += new System.EventHandler(this.mnuPicPopupViewAsRendered_Click);
            // 
            // mnuPicPopupSep1
            // 
            this.mnuPicPopupSep1.Name = "mnuPicPopupSep1";
            this.mnuPicPopupSep1.Size = new System.Drawing.Size(80, 6);
            // 
            // mnuPicPopupNoUse1
            // 
            this.mnuPicPopupNoUse1.Name = "mnuPicPopupNoUse1";
            this.mnuPicPopupNoUse1.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupNoUse1.Text = "...";
            this.mnuPicPopupNoUse1.Click += new System.EventHandler(this.mnuPicPopupNoUse1_Click);
            // 
            // mnuPicPopupNoUseAny
            // 
            this.mnuPicPopupNoUseAny.Name = "mnuPicPopupNoUseAny";
            this.mnuPicPopupNoUseAny.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupNoUseAny.Text = "...";
            this.mnuPicPopupNoUseAny.Click += new System.EventHandler(this.mnuPicPopupNoUseAny_Click);
            // 
            // mnuPicPopupSep2
            // 
            this.mnuPicPopupSep2.Name = "mnuPicPopupSep2";
            this.mnuPicPopupSep2.Size = new System.Drawing.Size(80, 6);
            // 
            // mnuPicPopupOpen
            // 
            this.mnuPicPopupOpen.Name = "mnuPicPopupOpen";
            this.mnuPicPopupOpen.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupOpen.Text = "...";
            this.mnuPicPopupOpen.Click += new System.EventHandler(this.mnuPicPopupOpen_Click);
            // 
            // mnuPicPopupOpenFolder
            // 
            this.mnuPicPopupOpenFolder.Name = "mnuPicPopupOpenFolder";
            this.mnuPicPopupOpenFolder.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupOpenFolder.Text = "...";
            this.mnuPicPopupOpenFolder.Click += new System.EventHandler(this.mnuPicPopupOpenFolder_Click);
            // 
            // mnuPicPopupCopyName
            // 
            this.mnuPicPopupCopyName.Name = "mnuPicPopupCopyName";
            this.mnuPicPopupCopyName.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupCopyName.Text = "...";
            this.mnuPicPopupCopyName.Click += new System.EventHandler(this.mnuPicPopupCopyName_Click);
            // 
            // mnuPicPopupSep3
            // 
            this.mnuPicPopupSep3.Name = "mnuPicPopupSep3";
            this.mnuPicPopupSep3.Size = new System.Drawing.Size(80, 6);
            // 
            // mnuPicPopupProcessCenter
            // 
            this.mnuPicPopupProcessCenter.Name = "mnuPicPopupProcessCenter";
            this.mnuPicPopupProcessCenter.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupProcessCenter.Text = "...";
            this.mnuPicPopupProcessCenter.Click += new System.EventHandler(this.mnuPicPopupProcessCenter_Click);
            // 
            // mnuProcessCenter
            // 
            this.mnuProcessCenter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPicPopupProcessCenterSet});
            this.mnuProcessCenter.Name = "mnuProcessCenter";
            this.mnuProcessCenter.Size = new System.Drawing.Size(84, 26);
            // 
            // mnuPicPopupProcessCenterSet
            // 
            this.mnuPicPopupProcessCenterSet.Name = "mnuPicPopupProcessCenterSet";
            this.mnuPicPopupProcessCenterSet.Size = new System.Drawing.Size(83, 22);
            this.mnuPicPopupProcessCenterSet.Text = "...";
            this.mnuPicPopupProcessCenterSet.Click += new System.EventHandler(this.mnuPicPopupProcessCenter_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1098, 615);
            this.Controls.Add(this.panWorkSpace);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.fpanStatus);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(740, 520);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "...";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.panWorkSpace.ResumeLayout(false);
            this.panImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.panPicStatus.ResumeLayout(false);
            this.panPicStatus.PerformLayout();
            this.panSettings.ResumeLayout(false);
            this.panActions.ResumeLayout(false);
            this.panActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelpActionsPan)).EndInit();
            this.panOptions.ResumeLayout(false);
            this.fpFlipRotate.ResumeLayout(false);
            this.fpRenderColor.ResumeLayout(false);
            this.fpRenderColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenderBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenderGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenderRed)).EndInit();
            this.fpRenderEffect.ResumeLayout(false);
            this.fpRenderEffect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbHue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTransparency)).EndInit();
            this.fpMatchColors.ResumeLayout(false);
            this.fpMatchColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorMatchBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorMatchGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorMatchRed)).EndInit();
            this.fpEffects.ResumeLayout(false);
            this.fpEffects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBorderSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMargin)).EndInit();
            this.fpMatchOptions.ResumeLayout(false);
            this.fpMatchOptions.PerformLayout();
            this.fpPattern.ResumeLayout(false);
            this.fpPattern.PerformLayout();
            this.fpReuse.ResumeLayout(false);
            this.fpReuse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinDistance)).EndInit();
            this.fpGrid.ResumeLayout(false);
            this.fpGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGridSections)).EndInit();
            this.fpanStatus.ResumeLayout(false);
            this.fpanStatus.PerformLayout();
            this.mnuPicPopup.ResumeLayout(false);
            this.mnuProcessCenter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNewProject;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpenProject;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveProject;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveProjectAs;
        private System.Windows.Forms.ToolStripSeparator mnuFileSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRecentProjects;
        private System.Windows.Forms.Panel panWorkSpace;
        private System.Windows.Forms.ToolStripMenuItem mnuImage;
        private System.Windows.Forms.ToolStripMenuItem mnuImageSelectPrimary;
        private System.Windows.Forms.Panel panImage;
        private System.Windows.Forms.PictureBox picMain;
        private System.Windows.Forms.ToolStripMenuItem mnuImageSelectSourceFolder;
        private System.Windows.Forms.NumericUpDown nudGridSections;
        private System.Windows.Forms.Label lblGridSectionsTitle;
        private System.Windows.Forms.NumericUpDown nudMinDistance;
        private System.Windows.Forms.Label lblMinDistanceTitle;
        private System.Windows.Forms.NumericUpDown nudMaxCopies;
        private System.Windows.Forms.Label lblMaxCopiesTitle;
        private System.Windows.Forms.Label lblProcessTypeTitle;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.Label lblImageClickCordsTitle;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnRender;
        private System.Windows.Forms.ToolStripMenuItem mnuImageRecentImages;
        private System.Windows.Forms.Panel panSettings;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblSizeTitle;
        private System.Windows.Forms.FlowLayoutPanel fpanStatus;
        private System.Windows.Forms.Label lblBar1;
        private System.Windows.Forms.Label lblSourceFolderTitle;
        private System.Windows.Forms.Label lblSourceFolder;
        private System.Windows.Forms.Label lblBar2;
        private System.Windows.Forms.Label lblTotalImagesTitle;
        private System.Windows.Forms.Label lblTotalImages;
        private System.Windows.Forms.Label lblBar3;
        private System.Windows.Forms.Label lblMatchingImagesTitle;
        private System.Windows.Forms.Label lblMatchingImages;
        private ZensaZa.Controls.FoldingPanel fpGrid;
        private ZensaZa.Controls.FoldingPanel fpReuse;
        private ZensaZa.Controls.FoldingPanel fpPattern;
        private System.Windows.Forms.Label lblImageClickCords;
        private System.Windows.Forms.Panel panActions;
        private ZensaZa.Controls.FoldingPanel fpMatchOptions;
        private System.Windows.Forms.Panel panOptions;
        private System.Windows.Forms.CheckBox chkMatchOrientation;
        private System.Windows.Forms.CheckBox chkMatchAspectRatio;
        private System.Windows.Forms.Label lblRatioTitle;
        private System.Windows.Forms.Label lblRatio;
        private System.Windows.Forms.Label lblBar4;
        private System.Windows.Forms.ComboBox cboProcessType;
        private System.Windows.Forms.Label lblBar5;
        private System.Windows.Forms.Label lblReqImagesTitle;
        private System.Windows.Forms.Label lblReqImages;
        private System.Windows.Forms.ComboBox cboMinPicSize;
        private System.Windows.Forms.Label lblMinPicSizeLabel;
        private ZensaZa.Controls.FoldingPanel fpEffects;
        private System.Windows.Forms.Label lblBorderSizeLabel;
        private System.Windows.Forms.Label lblMarginTitle;
        private System.Windows.Forms.Button btnBorderColor;
        private System.Windows.Forms.Label lblBorderColorTitle;
        private System.Windows.Forms.CheckBox chkSolidBackground;
        private System.Windows.Forms.Button btnBackgroungColor;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpSite;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuImageRecentFolders;
        private System.Windows.Forms.ToolStripSeparator mnuImageSep1;
        private ZensaZa.Controls.FoldingPanel fpRenderEffect;
        private System.Windows.Forms.Label lblTransparencyTitle;
        private System.Windows.Forms.Label lblHueTitle;
        private ZensaZa.Controls.FoldingPanel fpMatchColors;
        private System.Windows.Forms.Label lblColorMatchRedTitle;
        private System.Windows.Forms.Label lblColorMatchGreenTitle;
        private System.Windows.Forms.RadioButton optSepia;
        private System.Windows.Forms.RadioButton optGray;
        private System.Windows.Forms.RadioButton optColor;
        private System.Windows.Forms.TrackBar tbColorMatchRed;
        private System.Windows.Forms.TrackBar tbColorMatchGreen;
        private System.Windows.Forms.TrackBar tbColorMatchBlue;
        private System.Windows.Forms.Label lblColorMatchBlueTitle;
        private System.Windows.Forms.Button btnColorMatchReset;
        private System.Windows.Forms.Label lblColorMatchBlue;
        private System.Windows.Forms.Label lblColorMatchGreen;
        private System.Windows.Forms.Label lblColorMatchRed;
        private System.Windows.Forms.TrackBar tbBorderSize;
        private System.Windows.Forms.Label lblBorderValue;
        private System.Windows.Forms.Label lblMarginValue;
        private System.Windows.Forms.TrackBar tbMargin;
        private ZensaZa.Controls.FoldingPanel fpRenderColor;
        private System.Windows.Forms.Button btnColorRenderReset;
        private System.Windows.Forms.Label lblRenderBlue;
        private System.Windows.Forms.TrackBar tbRenderBlue;
        private System.Windows.Forms.Label lblRenderGreen;
        private System.Windows.Forms.Label lblRenderBlueTitle;
        private System.Windows.Forms.TrackBar tbRenderGreen;
        private System.Windows.Forms.Label lblRenderGreenTitle;
        private System.Windows.Forms.Label lblRenderRed;
        private System.Windows.Forms.TrackBar tbRenderRed;
        private System.Windows.Forms.Label lblRenderRedTitle;
        private System.Windows.Forms.Panel panPicStatus;
        private System.Windows.Forms.Label lblStatLocationXY;
        private System.Windows.Forms.Label lblStatLocationXYTitle;
        private System.Windows.Forms.Label lblStatsFileNameTitle;
        private System.Windows.Forms.Label lblStatsFileName;
        private System.Windows.Forms.Label lblStatUsageTitle;
        private System.Windows.Forms.Label lblStatSize;
        private System.Windows.Forms.Label lblStatSizeTitle;
        private System.Windows.Forms.Label lblStatUsage;
        private System.Windows.Forms.Label lblStatRatio;
        private System.Windows.Forms.Label lblStatRatioTitle;
        private System.Windows.Forms.Label lblStatOrientation;
        private System.Windows.Forms.Label lblStatOrientationTitle;
        private System.Windows.Forms.ContextMenuStrip mnuPicPopup;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupProcessCenter;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupCopyName;
        private System.Windows.Forms.ToolStripSeparator mnuPicPopupSep3;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupViewOriginal;
        private System.Windows.Forms.ToolStripSeparator mnuPicPopupSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupNoUse1;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupNoUseAny;
        private System.Windows.Forms.ToolStripSeparator mnuPicPopupSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupOpen;
        private System.Windows.Forms.ContextMenuStrip mnuProcessCenter;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupProcessCenterSet;
        private System.Windows.Forms.Label lblHue;
        private System.Windows.Forms.TrackBar tbHue;
        private System.Windows.Forms.Label lblTransparency;
        private System.Windows.Forms.TrackBar tbTransparency;
        private System.Windows.Forms.Button btnRenderEffectsReset;
        private System.Windows.Forms.ToolStripMenuItem mnuPicPopupViewAsRendered;
        private System.Windows.Forms.ToolStripMenuItem mnuImageImport;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsAddins;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsRegister;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsCheckUpdates;
        private ZensaZa.Controls.FoldingPanel fpFlipRotate;
        private System.Windows.Forms.CheckBox chkOriginal;
        private System.Windows.Forms.CheckBox chkMirror;
        private System.Windows.Forms.CheckBox chkLeft;
        private System.Windows.Forms.CheckBox chkRightMirror;
        private System.Windows.Forms.CheckBox chkRight;
        private System.Windows.Forms.CheckBox chkLeftMirror;
        private System.Windows.Forms.Label lblStatTransform;
        private System.Windows.Forms.Label lblStatTransformTitle;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpTopic;
        private System.Windows.Forms.PictureBox picHelpActionsPan;
    }
}
