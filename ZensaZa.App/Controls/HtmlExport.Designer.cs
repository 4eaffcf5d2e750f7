namespace ZensaZa.App.Controls
{
    using System.ComponentModel;
    using ZensaZa.Controls;

    partial class HtmlExport
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.csHtmlSectionSizeTitle = new System.Windows.Forms.Label();
            this.csHtmlSectionSize = new TextSlider();
            this.csHtmlZoomSizeTitle = new System.Windows.Forms.Label();
            this.csHtmlZoomSize = new TextSlider();
            this.csJpegCompressionTitle = new System.Windows.Forms.Label();
            this.csJpegCompression = new TextSlider();
            this.lblHtmlSectionlSizeTitle = new System.Windows.Forms.Label();
            this.lblHtmlSectionSize = new System.Windows.Forms.Label();
            this.lblHtmlZoomSizeTitle1 = new System.Windows.Forms.Label();
            this.lblHtmlZoomSize = new System.Windows.Forms.Label();
            this.lblTileSize = new System.Windows.Forms.Label();
            this.lblTileSizeTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // csHtmlSectionSizeTitle
            // 
            this.csHtmlSectionSizeTitle.AutoSize = true;
            this.csHtmlSectionSizeTitle.Location = new System.Drawing.Point(8, 30);
            this.csHtmlSectionSizeTitle.Name = "csHtmlSectionSizeTitle";
            this.csHtmlSectionSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.csHtmlSectionSizeTitle.TabIndex = 0;
            this.csHtmlSectionSizeTitle.Text = "...";
            // 
            // csHtmlSectionSize
            // 
            this.csHtmlSectionSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csHtmlSectionSize.LargeChange = 10;
            this.csHtmlSectionSize.Location = new System.Drawing.Point(96, 12);
            this.csHtmlSectionSize.Maximum = 60;
            this.csHtmlSectionSize.Minimum = 10;
            this.csHtmlSectionSize.Name = "csHtmlSectionSize";
            this.csHtmlSectionSize.Size = new System.Drawing.Size(369, 54);
            this.csHtmlSectionSize.SmallChange = 1;
            this.csHtmlSectionSize.TabIndex = 1;
            this.csHtmlSectionSize.TextCenter = "...";
            this.csHtmlSectionSize.TextLeft = "...";
            this.csHtmlSectionSize.TextRight = "...";
            this.csHtmlSectionSize.TickFrequency = 5;
            this.csHtmlSectionSize.Value = 30;
            this.csHtmlSectionSize.Scroll += new System.EventHandler(this.csHtmlSectionSize_Scroll);
            // 
            // csHtmlZoomSizeTitle
            // 
            this.csHtmlZoomSizeTitle.AutoSize = true;
            this.csHtmlZoomSizeTitle.Location = new System.Drawing.Point(8, 90);
            this.csHtmlZoomSizeTitle.Name = "csHtmlZoomSizeTitle";
            this.csHtmlZoomSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.csHtmlZoomSizeTitle.TabIndex = 2;
            this.csHtmlZoomSizeTitle.Text = "...";
            // 
            // csHtmlZoomSize
            // 
            this.csHtmlZoomSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csHtmlZoomSize.LargeChange = 10;
            this.csHtmlZoomSize.Location = new System.Drawing.Point(96, 72);
            this.csHtmlZoomSize.Maximum = 1200;
            this.csHtmlZoomSize.Minimum = 240;
            this.csHtmlZoomSize.Name = "csHtmlZoomSize";
            this.csHtmlZoomSize.Size = new System.Drawing.Size(369, 54);
            this.csHtmlZoomSize.SmallChange = 1;
            this.csHtmlZoomSize.TabIndex = 3;
            this.csHtmlZoomSize.TextCenter = "...";
            this.csHtmlZoomSize.TextLeft = "...";
            this.csHtmlZoomSize.TextRight = "...";
            this.csHtmlZoomSize.TickFrequency = 100;
            this.csHtmlZoomSize.Value = 600;
            this.csHtmlZoomSize.Scroll += new System.EventHandler(this.csHtmlZoomSize_Scroll);
            // 
            // csJpegCompressionTitle
            // 
            this.csJpegCompressionTitle.AutoSize = true;
            this.csJpegCompressionTitle.Location = new System.Drawing.Point(8, 150);
            this.csJpegCompressionTitle.Name = "csJpegCompressionTitle";
            this.csJpegCompressionTitle.Size = new System.Drawing.Size(16, 13);
            this.csJpegCompressionTitle.TabIndex = 4;
            this.csJpegCompressionTitle.Text = "...";
            // 
            // csJpegCompression
            // 
            this.csJpegCompression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csJpegCompression.LargeChange = 5;
            this.csJpegCompression.Location = new System.Drawing.Point(96, 132);
            this.csJpegCompression.Maximum = 100;
            this.csJpegCompression.Minimum = 0;
            this.csJpegCompression.Name = "csJpegCompression";
            this.csJpegCompression.Size = new System.Drawing.Size(369, 54);
            this.csJpegCompression.SmallChange = 1;
            this.csJpegCompression.TabIndex = 5;
            this.csJpegCompression.TextCenter = "...";
            this.csJpegCompression.TextLeft = "...";
            this.csJpegCompression.TextRight = "...";
            this.csJpegCompression.TickFrequency = 10;
            this.csJpegCompression.Value = 50;
            // 
            // lblHtmlSectionlSizeTitle
            // 
            this.lblHtmlSectionlSizeTitle.AutoSize = true;
            this.lblHtmlSectionlSizeTitle.Location = new System.Drawing.Point(8, 198);
            this.lblHtmlSectionlSizeTitle.Name = "lblHtmlSectionlSizeTitle";
            this.lblHtmlSectionlSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblHtmlSectionlSizeTitle.TabIndex = 6;
            this.lblHtmlSectionlSizeTitle.Text = "...";
            // 
            // lblHtmlSectionSize
            // 
            this.lblHtmlSectionSize.AutoSize = true;
            this.lblHtmlSectionSize.Location = new System.Drawing.Point(98, 198);
            this.lblHtmlSectionSize.Name = "lblHtmlSectionSize";
            this.lblHtmlSectionSize.Size = new System.Drawing.Size(16, 13);
            this.lblHtmlSectionSize.TabIndex = 7;
            this.lblHtmlSectionSize.Text = "...";
            // 
            // lblHtmlZoomSizeTitle1
            // 
            this.lblHtmlZoomSizeTitle1.AutoSize = true;
            this.lblHtmlZoomSizeTitle1.Location = new System.Drawing.Point(340, 198);
            this.lblHtmlZoomSizeTitle1.Name = "lblHtmlZoomSizeTitle1";
            this.lblHtmlZoomSizeTitle1.Size = new System.Drawing.Size(16, 13);
            this.lblHtmlZoomSizeTitle1.TabIndex = 8;
            this.lblHtmlZoomSizeTitle1.Text = "...";
            // 
            // lblHtmlZoomSize
            // 
            this.lblHtmlZoomSize.AutoSize = true;
            this.lblHtmlZoomSize.Location = new System.Drawing.Point(406, 198);
            this.lblHtmlZoomSize.Name = "lblHtmlZoomSize";
            this.lblHtmlZoomSize.Size = new System.Drawing.Size(16, 13);
            this.lblHtmlZoomSize.TabIndex = 9;
            this.lblHtmlZoomSize.Text = "...";
            // 
            // lblTileSize
            // 
            this.lblTileSize.AutoSize = true;
            this.lblTileSize.Location = new System.Drawing.Point(254, 198);
            this.lblTileSize.Name = "lblTileSize";
            this.lblTileSize.Size = new System.Drawing.Size(16, 13);
            this.lblTileSize.TabIndex = 11;
            this.lblTileSize.Text = "...";
            // 
            // lblTileSizeTitle
            // 
            this.lblTileSizeTitle.AutoSize = true;
            this.lblTileSizeTitle.Location = new System.Drawing.Point(208, 198);
            this.lblTileSizeTitle.Name = "lblTileSizeTitle";
            this.lblTileSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblTileSizeTitle.TabIndex = 10;
            this.lblTileSizeTitle.Text = "...";
            // 
            // HtmlExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTileSize);
            this.Controls.Add(this.lblTileSizeTitle);
            this.Controls.Add(this.lblHtmlZoomSize);
            this.Controls.Add(this.lblHtmlZoomSizeTitle1);
            this.Controls.Add(this.lblHtmlSectionSize);
            this.Controls.Add(this.lblHtmlSectionlSizeTitle);
            this.Controls.Add(this.csJpegCompression);
            this.Controls.Add(this.csJpegCompressionTitle);
            this.Controls.Add(this.csHtmlZoomSize);
            this.Controls.Add(this.csHtmlZoomSizeTitle);
            this.Controls.Add(this.csHtmlSectionSize);
            this.Controls.Add(this.csHtmlSectionSizeTitle);
            this.Name = "HtmlExport";
            this.Size = new System.Drawing.Size(472, 223);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label csHtmlSectionSizeTitle;
        private TextSlider csHtmlSectionSize;
        private System.Windows.Forms.Label csHtmlZoomSizeTitle;
        private TextSlider csHtmlZoomSize;
        private System.Windows.Forms.Label csJpegCompressionTitle;
        private TextSlider csJpegCompression;
        private System.Windows.Forms.Label lblHtmlSectionlSizeTitle;
        private System.Windows.Forms.Label lblHtmlSectionSize;
        private System.Windows.Forms.Label lblHtmlZoomSizeTitle1;
        private System.Windows.Forms.Label lblHtmlZoomSize;
        private System.Windows.Forms.Label lblTileSize;
        private System.Windows.Forms.Label lblTileSizeTitle;
    }
}
