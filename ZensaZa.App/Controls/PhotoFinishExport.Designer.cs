namespace ZensaZa.App.Controls
{
	partial class PhotoFinishExport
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
			if (layout != null)
				layout.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cboPhotoConfigurationTitle = new System.Windows.Forms.Label();
			this.csJpegCompressionTitle = new System.Windows.Forms.Label();
			this.csJpegCompression = new ZensaZa.Controls.TextSlider();
			this.cboPhotoConfiguration = new ZensaZa.Controls.TabbedComboBox();
			this.mnuSort = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuSortPriceLowToHigh = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSortPriceHighToLow = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSortSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSortExportSizeSmallToLarge = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSortExportSizeLargeToSmall = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSortSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSortPhotoSizeSmallToLarge = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSortPhotoSizeLargeToSmall = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSortSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSortCancel = new System.Windows.Forms.ToolStripMenuItem();
			this.picLayout = new System.Windows.Forms.PictureBox();
			this.chkWatermark = new System.Windows.Forms.CheckBox();
			this.lblPrintsTitle = new System.Windows.Forms.Label();
			this.lblPrints = new System.Windows.Forms.Label();
			this.lblEstCost = new System.Windows.Forms.Label();
			this.lblPrintSizeTitle = new System.Windows.Forms.Label();
			this.lblPrintSize = new System.Windows.Forms.Label();
			this.lblTotalSizeTitle = new System.Windows.Forms.Label();
			this.lblTotalSize = new System.Windows.Forms.Label();
			this.lblEstCostTitle = new System.Windows.Forms.Label();
			this.panStats = new System.Windows.Forms.Panel();
			this.lblImagesPerPhotoTitle = new System.Windows.Forms.Label();
			this.lblImagesPerPhoto = new System.Windows.Forms.Label();
			this.lblImageSizeTitle = new System.Windows.Forms.Label();
			this.lblTotalImagesTitle = new System.Windows.Forms.Label();
			this.lblImageSize = new System.Windows.Forms.Label();
			this.lblPriceEach = new System.Windows.Forms.Label();
			this.lblTotalImages = new System.Windows.Forms.Label();
			this.lblPriceEachTitle = new System.Windows.Forms.Label();
			this.lnkWatermark = new System.Windows.Forms.LinkLabel();
			this.picSortMenu = new System.Windows.Forms.PictureBox();
			this.chkExcludePartial = new System.Windows.Forms.CheckBox();
			this.cboDpiTitle = new System.Windows.Forms.Label();
			this.cboDpi = new System.Windows.Forms.ComboBox();
			this.mnuSort.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLayout)).BeginInit();
			this.panStats.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSortMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// cboPhotoConfigurationTitle
			// 
			this.cboPhotoConfigurationTitle.AutoSize = true;
			this.cboPhotoConfigurationTitle.Location = new System.Drawing.Point(8, 15);
			this.cboPhotoConfigurationTitle.Name = "cboPhotoConfigurationTitle";
			this.cboPhotoConfigurationTitle.Size = new System.Drawing.Size(16, 13);
			this.cboPhotoConfigurationTitle.TabIndex = 0;
			this.cboPhotoConfigurationTitle.Text = "...";
			// 
			// csJpegCompressionTitle
			// 
			this.csJpegCompressionTitle.AutoSize = true;
			this.csJpegCompressionTitle.Location = new System.Drawing.Point(8, 92);
			this.csJpegCompressionTitle.Name = "csJpegCompressionTitle";
			this.csJpegCompressionTitle.Size = new System.Drawing.Size(16, 13);
			this.csJpegCompressionTitle.TabIndex = 7;
			this.csJpegCompressionTitle.Text = "...";
			// 
			// csJpegCompression
			// 
			this.csJpegCompression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.csJpegCompression.LargeChange = 5;
			this.csJpegCompression.Location = new System.Drawing.Point(95, 74);
			this.csJpegCompression.Maximum = 100;
			this.csJpegCompression.Minimum = 0;
			this.csJpegCompression.Name = "csJpegCompression";
			this.csJpegCompression.Size = new System.Drawing.Size(369, 54);
			this.csJpegCompression.SmallChange = 1;
			this.csJpegCompression.TabIndex = 8;
			this.csJpegCompression.TextCenter = "...";
			this.csJpegCompression.TextLeft = "...";
			this.csJpegCompression.TextRight = "...";
			this.csJpegCompression.TickFrequency = 10;
			this.csJpegCompression.Value = 50;
			// 
			// cboPhotoConfiguration
			// 
			this.cboPhotoConfiguration.ContextMenuStrip = this.mnuSort;
			this.cboPhotoConfiguration.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboPhotoConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPhotoConfiguration.Location = new System.Drawing.Point(95, 12);
			this.cboPhotoConfiguration.Name = "cboPhotoConfiguration";
			this.cboPhotoConfiguration.Size = new System.Drawing.Size(369, 21);
			this.cboPhotoConfiguration.TabIndex = 1;
			this.cboPhotoConfiguration.SelectedIndexChanged += new System.EventHandler(this.cboPhotoConfiguration_SelectedIndexChanged);
			// 
			// mnuSort
			// 
			this.mnuSort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSortPriceLowToHigh,
            this.mnuSortPriceHighToLow,
            this.mnuSortSep1,
            this.mnuSortExportSizeSmallToLarge,
            this.mnuSortExportSizeLargeToSmall,
            this.mnuSortSep2,
            this.mnuSortPhotoSizeSmallToLarge,
            this.mnuSortPhotoSizeLargeToSmall,
            this.mnuSortSep3,
            this.mnuSortCancel});
			this.mnuSort.Name = "mnuSort";
			this.mnuSort.Size = new System.Drawing.Size(84, 176);
			// 
			// mnuSortPriceLowToHigh
			// 
			this.mnuSortPriceLowToHigh.Name = "mnuSortPriceLowToHigh";
			this.mnuSortPriceLowToHigh.Size = new System.Drawing.Size(83, 22);
			this.mnuSortPriceLowToHigh.Tag = "PA";
			this.mnuSortPriceLowToHigh.Text = "...";
			this.mnuSortPriceLowToHigh.Click += new System.EventHandler(this.mnuSort_Click);
			// 
			// mnuSortPriceHighToLow
			// 
			this.mnuSortPriceHighToLow.Name = "mnuSortPriceHighToLow";
			this.mnuSortPriceHighToLow.Size = new System.Drawing.Size(83, 22);
			this.mnuSortPriceHighToLow.Tag = "PD";
			this.mnuSortPriceHighToLow.Text = "...";
			this.mnuSortPriceHighToLow.Click += new System.EventHandler(this.mnuSort_Click);
			// 
			// mnuSortSep1
			// 
			this.mnuSortSep1.Name = "mnuSortSep1";
			this.mnuSortSep1.Size = new System.Drawing.Size(80, 6);
			// 
			// mnuSortExportSizeSmallToLarge
			// 
			this.mnuSortExportSizeSmallToLarge.Name = "mnuSortExportSizeSmallToLarge";
			this.mnuSortExportSizeSmallToLarge.Size = new System.Drawing.Size(83, 22);
			this.mnuSortExportSizeSmallToLarge.Tag = "EXA";
			this.mnuSortExportSizeSmallToLarge.Text = "...";
			this.mnuSortExportSizeSmallToLarge.Click += new System.EventHandler(this.mnuSort_Click);
			// 
			// mnuSortExportSizeLargeToSmall
			// 
			this.mnuSortExportSizeLargeToSmall.Name = "mnuSortExportSizeLargeToSmall";
			this.mnuSortExportSizeLargeToSmall.Size = new System.Drawing.Size(83, 22);
			this.mnuSortExportSizeLargeToSmall.Tag = "EXD";
			this.mnuSortExportSizeLargeToSmall.Text = "...";
			this.mnuSortExportSizeLargeToSmall.Click += new System.EventHandler(this.mnuSort_Click);
			// 
			// mnuSortSep2
			// 
			this.mnuSortSep2.Name = "mnuSortSep2";
			this.mnuSortSep2.Size = new System.Drawing.Size(80, 6);
			// 
			// mnuSortPhotoSizeSmallToLarge
			// 
			this.mnuSortPhotoSizeSmallToLarge.Name = "mnuSortPhotoSizeSmallToLarge";
			this.mnuSortPhotoSizeSmallToLarge.Size = new System.Drawing.Size(83, 22);
			this.mnuSortPhotoSizeSmallToLarge.Tag = "PHA";
			this.mnuSortPhotoSizeSmallToLarge.Text = "...";
			this.mnuSortPhotoSizeSmallToLarge.Click += new System.EventHandler(this.mnuSort_Click);
			// 
			// mnuSortPhotoSizeLargeToSmall
			// 
			this.mnuSortPhotoSizeLargeToSmall.Name = "mnuSortPhotoSizeLargeToSmall";
			this.mnuSortPhotoSizeLargeToSmall.Size = new System.Drawing.Size(83, 22);
			this.mnuSortPhotoSizeLargeToSmall.Tag = "PHD";
			this.mnuSortPhotoSizeLargeToSmall.Text = "...";
			this.mnuSortPhotoSizeLargeToSmall.Click += new System.EventHandler(this.mnuSort_Click);
			// 
			// mnuSortSep3
			// 
			this.mnuSortSep3.Name = "mnuSortSep3";
			this.mnuSortSep3.Size = new System.Drawing.Size(80, 6);
			// 
			// mnuSortCancel
			// 
			this.mnuSortCancel.Name = "mnuSortCancel";
			this.mnuSortCancel.Size = new System.Drawing.Size(83, 22);
			this.mnuSortCancel.Tag = "X";
			this.mnuSortCancel.Text = "...";
			this.mnuSortCancel.Click += new System.EventHandler(this.mnuSort_Click);
			// 
			// picLayout
			// 
			this.picLayout.Location = new System.Drawing.Point(168, 157);
			this.picLayout.Name = "picLayout";
			this.picLayout.Size = new System.Drawing.Size(317, 208);
			this.picLayout.TabIndex = 7;
			this.picLayout.TabStop = false;
			// 
			// chkWatermark
			// 
			this.chkWatermark.AutoSize = true;
			this.chkWatermark.Checked = true;
			this.chkWatermark.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkWatermark.Location = new System.Drawing.Point(95, 133);
			this.chkWatermark.Name = "chkWatermark";
			this.chkWatermark.Size = new System.Drawing.Size(35, 17);
			this.chkWatermark.TabIndex = 9;
			this.chkWatermark.Text = "...";
			this.chkWatermark.UseVisualStyleBackColor = true;
			// 
			// lblPrintsTitle
			// 
			this.lblPrintsTitle.AutoSize = true;
			this.lblPrintsTitle.Location = new System.Drawing.Point(3, 51);
			this.lblPrintsTitle.Name = "lblPrintsTitle";
			this.lblPrintsTitle.Size = new System.Drawing.Size(16, 13);
			this.lblPrintsTitle.TabIndex = 8;
			this.lblPrintsTitle.Text = "...";
			// 
			// lblPrints
			// 
			this.lblPrints.AutoSize = true;
			this.lblPrints.Location = new System.Drawing.Point(81, 51);
			this.lblPrints.Name = "lblPrints";
			this.lblPrints.Size = new System.Drawing.Size(16, 13);
			this.lblPrints.TabIndex = 9;
			this.lblPrints.Text = "...";
			// 
			// lblEstCost
			// 
			this.lblEstCost.AutoSize = true;
			this.lblEstCost.Location = new System.Drawing.Point(82, 161);
			this.lblEstCost.Name = "lblEstCost";
			this.lblEstCost.Size = new System.Drawing.Size(16, 13);
			this.lblEstCost.TabIndex = 15;
			this.lblEstCost.Text = "...";
			// 
			// lblPrintSizeTitle
			// 
			this.lblPrintSizeTitle.AutoSize = true;
			this.lblPrintSizeTitle.Location = new System.Drawing.Point(4, 73);
			this.lblPrintSizeTitle.Name = "lblPrintSizeTitle";
			this.lblPrintSizeTitle.Size = new System.Drawing.Size(16, 13);
			this.lblPrintSizeTitle.TabIndex = 10;
			this.lblPrintSizeTitle.Text = "...";
			// 
			// lblPrintSize
			// 
			this.lblPrintSize.AutoSize = true;
			this.lblPrintSize.Location = new System.Drawing.Point(82, 73);
			this.lblPrintSize.Name = "lblPrintSize";
			this.lblPrintSize.Size = new System.Drawing.Size(16, 13);
			this.lblPrintSize.TabIndex = 11;
			this.lblPrintSize.Text = "...";
			// 
			// lblTotalSizeTitle
			// 
			this.lblTotalSizeTitle.AutoSize = true;
			this.lblTotalSizeTitle.Location = new System.Drawing.Point(3, 29);
			this.lblTotalSizeTitle.Name = "lblTotalSizeTitle";
			this.lblTotalSizeTitle.Size = new System.Drawing.Size(16, 13);
			this.lblTotalSizeTitle.TabIndex = 0;
			this.lblTotalSizeTitle.Text = "...";
			// 
			// lblTotalSize
			// 
			this.lblTotalSize.AutoSize = true;
			this.lblTotalSize.Location = new System.Drawing.Point(82, 29);
			this.lblTotalSize.Name = "lblTotalSize";
			this.lblTotalSize.Size = new System.Drawing.Size(16, 13);
			this.lblTotalSize.TabIndex = 1;
			this.lblTotalSize.Text = "...";
			// 
			// lblEstCostTitle
			// 
			this.lblEstCostTitle.AutoSize = true;
			this.lblEstCostTitle.Location = new System.Drawing.Point(3, 161);
			this.lblEstCostTitle.Name = "lblEstCostTitle";
			this.lblEstCostTitle.Size = new System.Drawing.Size(16, 13);
			this.lblEstCostTitle.TabIndex = 14;
			this.lblEstCostTitle.Text = "...";
			// 
			// panStats
			// 
			this.panStats.Controls.Add(this.lblPrintSizeTitle);
			this.panStats.Controls.Add(this.lblEstCostTitle);
			this.panStats.Controls.Add(this.lblEstCost);
			this.panStats.Controls.Add(this.lblImagesPerPhotoTitle);
			this.panStats.Controls.Add(this.lblImagesPerPhoto);
			this.panStats.Controls.Add(this.lblImageSizeTitle);
			this.panStats.Controls.Add(this.lblTotalImagesTitle);
			this.panStats.Controls.Add(this.lblTotalSizeTitle);
			this.panStats.Controls.Add(this.lblImageSize);
			this.panStats.Controls.Add(this.lblPriceEach);
			this.panStats.Controls.Add(this.lblPrints);
			this.panStats.Controls.Add(this.lblTotalImages);
			this.panStats.Controls.Add(this.lblPrintSize);
			this.panStats.Controls.Add(this.lblTotalSize);
			this.panStats.Controls.Add(this.lblPriceEachTitle);
			this.panStats.Controls.Add(this.lblPrintsTitle);
			this.panStats.Location = new System.Drawing.Point(11, 157);
			this.panStats.Name = "panStats";
			this.panStats.Size = new System.Drawing.Size(151, 208);
			this.panStats.TabIndex = 12;
			// 
			// lblImagesPerPhotoTitle
			// 
			this.lblImagesPerPhotoTitle.AutoSize = true;
			this.lblImagesPerPhotoTitle.Location = new System.Drawing.Point(3, 95);
			this.lblImagesPerPhotoTitle.Name = "lblImagesPerPhotoTitle";
			this.lblImagesPerPhotoTitle.Size = new System.Drawing.Size(16, 13);
			this.lblImagesPerPhotoTitle.TabIndex = 6;
			this.lblImagesPerPhotoTitle.Text = "...";
			// 
			// lblImagesPerPhoto
			// 
			this.lblImagesPerPhoto.AutoSize = true;
			this.lblImagesPerPhoto.Location = new System.Drawing.Point(82, 95);
			this.lblImagesPerPhoto.Name = "lblImagesPerPhoto";
			this.lblImagesPerPhoto.Size = new System.Drawing.Size(16, 13);
			this.lblImagesPerPhoto.TabIndex = 7;
			this.lblImagesPerPhoto.Text = "...";
			// 
			// lblImageSizeTitle
			// 
			this.lblImageSizeTitle.AutoSize = true;
			this.lblImageSizeTitle.Location = new System.Drawing.Point(3, 117);
			this.lblImageSizeTitle.Name = "lblImageSizeTitle";
			this.lblImageSizeTitle.Size = new System.Drawing.Size(16, 13);
			this.lblImageSizeTitle.TabIndex = 2;
			this.lblImageSizeTitle.Text = "...";
			// 
			// lblTotalImagesTitle
			// 
			this.lblTotalImagesTitle.AutoSize = true;
			this.lblTotalImagesTitle.Location = new System.Drawing.Point(3, 7);
			this.lblTotalImagesTitle.Name = "lblTotalImagesTitle";
			this.lblTotalImagesTitle.Size = new System.Drawing.Size(16, 13);
			this.lblTotalImagesTitle.TabIndex = 4;
			this.lblTotalImagesTitle.Text = "...";
			// 
			// lblImageSize
			// 
			this.lblImageSize.AutoSize = true;
			this.lblImageSize.Location = new System.Drawing.Point(82, 117);
			this.lblImageSize.Name = "lblImageSize";
			this.lblImageSize.Size = new System.Drawing.Size(16, 13);
			this.lblImageSize.TabIndex = 3;
			this.lblImageSize.Text = "...";
			// 
			// lblPriceEach
			// 
			this.lblPriceEach.AutoSize = true;
			this.lblPriceEach.Location = new System.Drawing.Point(82, 139);
			this.lblPriceEach.Name = "lblPriceEach";
			this.lblPriceEach.Size = new System.Drawing.Size(16, 13);
			this.lblPriceEach.TabIndex = 13;
			this.lblPriceEach.Text = "...";
			// 
			// lblTotalImages
			// 
			this.lblTotalImages.AutoSize = true;
			this.lblTotalImages.Location = new System.Drawing.Point(82, 7);
			this.lblTotalImages.Name = "lblTotalImages";
			this.lblTotalImages.Size = new System.Drawing.Size(16, 13);
			this.lblTotalImages.TabIndex = 5;
			this.lblTotalImages.Text = "...";
			// 
			// lblPriceEachTitle
			// 
			this.lblPriceEachTitle.AutoSize = true;
			this.lblPriceEachTitle.Location = new System.Drawing.Point(3, 139);
			this.lblPriceEachTitle.Name = "lblPriceEachTitle";
			this.lblPriceEachTitle.Size = new System.Drawing.Size(16, 13);
			this.lblPriceEachTitle.TabIndex = 12;
			this.lblPriceEachTitle.Text = "...";
			// 
			// lnkWatermark
			// 
			this.lnkWatermark.AutoSize = true;
			this.lnkWatermark.Location = new System.Drawing.Point(373, 134);
			this.lnkWatermark.Name = "lnkWatermark";
			this.lnkWatermark.Size = new System.Drawing.Size(13, 13);
			this.lnkWatermark.TabIndex = 10;
			this.lnkWatermark.TabStop = true;
			this.lnkWatermark.Text = "..";
			this.lnkWatermark.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWatermark_LinkClicked);
			// 
			// picSortMenu
			// 
			this.picSortMenu.Image = global::ZensaZa.App.Properties.Resources.Sort;
			this.picSortMenu.Location = new System.Drawing.Point(470, 10);
			this.picSortMenu.Name = "picSortMenu";
			this.picSortMenu.Size = new System.Drawing.Size(24, 23);
			this.picSortMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picSortMenu.TabIndex = 16;
			this.picSortMenu.TabStop = false;
			this.picSortMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSortMenu_MouseDown);
			// 
			// chkExcludePartial
			// 
			this.chkExcludePartial.AutoSize = true;
			this.chkExcludePartial.Location = new System.Drawing.Point(201, 43);
			this.chkExcludePartial.Name = "chkExcludePartial";
			this.chkExcludePartial.Size = new System.Drawing.Size(35, 17);
			this.chkExcludePartial.TabIndex = 6;
			this.chkExcludePartial.Text = "...";
			this.chkExcludePartial.UseVisualStyleBackColor = true;
			this.chkExcludePartial.CheckedChanged += new System.EventHandler(this.chkExcludePartial_CheckedChanged);
			// 
			// cboDpiTitle
			// 
			this.cboDpiTitle.AutoSize = true;
			this.cboDpiTitle.Location = new System.Drawing.Point(8, 42);
			this.cboDpiTitle.Name = "cboDpiTitle";
			this.cboDpiTitle.Size = new System.Drawing.Size(16, 13);
			this.cboDpiTitle.TabIndex = 4;
			this.cboDpiTitle.Text = "...";
			// 
			// cboDpi
			// 
			this.cboDpi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDpi.Items.AddRange(new object[] {
            "180",
            "200",
            "240",
            "300",
            "320",
            "360",
            "400"});
			this.cboDpi.Location = new System.Drawing.Point(95, 39);
			this.cboDpi.Name = "cboDpi";
			this.cboDpi.Size = new System.Drawing.Size(58, 21);
			this.cboDpi.TabIndex = 5;
			// 
			// PhotoFinishExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboDpiTitle);
			this.Controls.Add(this.cboDpi);
			this.Controls.Add(this.lnkWatermark);
			this.Controls.Add(this.picSortMenu);
			this.Controls.Add(this.chkWatermark);
			this.Controls.Add(this.cboPhotoConfiguration);
			this.Controls.Add(this.cboPhotoConfigurationTitle);
			this.Controls.Add(this.picLayout);
			this.Controls.Add(this.csJpegCompressionTitle);
			this.Controls.Add(this.csJpegCompression);
			this.Controls.Add(this.chkExcludePartial);
			this.Controls.Add(this.panStats);
			this.Name = "PhotoFinishExport";
			this.Size = new System.Drawing.Size(496, 374);
			this.mnuSort.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picLayout)).EndInit();
			this.panStats.ResumeLayout(false);
			this.panStats.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSortMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label cboPhotoConfigurationTitle;
		private System.Windows.Forms.Label csJpegCompressionTitle;
		private ZensaZa.Controls.TextSlider csJpegCompression;
		private ZensaZa.Controls.TabbedComboBox cboPhotoConfiguration;
		private System.Windows.Forms.PictureBox picLayout;
		private System.Windows.Forms.CheckBox chkWatermark;
		private System.Windows.Forms.Label lblPrintsTitle;
		private System.Windows.Forms.Label lblPrints;
		private System.Windows.Forms.Label lblEstCost;
		private System.Windows.Forms.Label lblPrintSizeTitle;
		private System.Windows.Forms.Label lblPrintSize;
		private System.Windows.Forms.Label lblTotalSizeTitle;
		private System.Windows.Forms.Label lblTotalSize;
		private System.Windows.Forms.Label lblEstCostTitle;
		private System.Windows.Forms.Panel panStats;
		private System.Windows.Forms.LinkLabel lnkWatermark;
		private System.Windows.Forms.ContextMenuStrip mnuSort;
		private System.Windows.Forms.ToolStripMenuItem mnuSortPriceLowToHigh;
		private System.Windows.Forms.ToolStripMenuItem mnuSortPriceHighToLow;
		private System.Windows.Forms.ToolStripSeparator mnuSortSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuSortExportSizeSmallToLarge;
		private System.Windows.Forms.ToolStripMenuItem mnuSortExportSizeLargeToSmall;
		private System.Windows.Forms.ToolStripSeparator mnuSortSep2;
		private System.Windows.Forms.ToolStripMenuItem mnuSortPhotoSizeSmallToLarge;
		private System.Windows.Forms.ToolStripMenuItem mnuSortPhotoSizeLargeToSmall;
		private System.Windows.Forms.ToolStripSeparator mnuSortSep3;
		private System.Windows.Forms.ToolStripMenuItem mnuSortCancel;
		private System.Windows.Forms.PictureBox picSortMenu;
		private System.Windows.Forms.Label lblImageSizeTitle;
		private System.Windows.Forms.Label lblImageSize;
		private System.Windows.Forms.Label lblPriceEach;
		private System.Windows.Forms.Label lblPriceEachTitle;
		private System.Windows.Forms.Label lblImagesPerPhotoTitle;
		private System.Windows.Forms.Label lblTotalImagesTitle;
		private System.Windows.Forms.Label lblImagesPerPhoto;
		private System.Windows.Forms.Label lblTotalImages;
		private System.Windows.Forms.CheckBox chkExcludePartial;
		private System.Windows.Forms.Label cboDpiTitle;
		private System.Windows.Forms.ComboBox cboDpi;
	}
}
