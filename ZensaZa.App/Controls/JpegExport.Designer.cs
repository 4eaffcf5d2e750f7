using ZensaZa.Controls;

namespace ZensaZa.App.Controls
{
    partial class JpegExport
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.csJpegSizeTitle = new System.Windows.Forms.Label();
            this.csJpegCompressionTitle = new System.Windows.Forms.Label();
            this.lblJpegActualSizeTitle = new System.Windows.Forms.Label();
            this.lblJpegActualSize = new System.Windows.Forms.Label();
            this.lblJpegSectionSizeTitle = new System.Windows.Forms.Label();
            this.lblJpegSectionSize = new System.Windows.Forms.Label();
            this.btnMinus = new System.Windows.Forms.Button();
            this.btnPlus = new System.Windows.Forms.Button();
            this.csJpegSize = new ZensaZa.Controls.TextSlider();
            this.csJpegCompression = new ZensaZa.Controls.TextSlider();
            this.optSplit1 = new System.Windows.Forms.RadioButton();
            this.optSplit2 = new System.Windows.Forms.RadioButton();
            this.optSplit3 = new System.Windows.Forms.RadioButton();
            this.optSplit4 = new System.Windows.Forms.RadioButton();
            this.chkDeleteTemp = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // csJpegSizeTitle
            // 
            this.csJpegSizeTitle.AutoSize = true;
            this.csJpegSizeTitle.Location = new System.Drawing.Point(8, 30);
            this.csJpegSizeTitle.Name = "csJpegSizeTitle";
            this.csJpegSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.csJpegSizeTitle.TabIndex = 0;
            this.csJpegSizeTitle.Text = "...";
            // 
            // csJpegCompressionTitle
            // 
            this.csJpegCompressionTitle.AutoSize = true;
            this.csJpegCompressionTitle.Location = new System.Drawing.Point(8, 90);
            this.csJpegCompressionTitle.Name = "csJpegCompressionTitle";
            this.csJpegCompressionTitle.Size = new System.Drawing.Size(16, 13);
            this.csJpegCompressionTitle.TabIndex = 2;
            this.csJpegCompressionTitle.Text = "...";
            // 
            // lblJpegActualSizeTitle
            // 
            this.lblJpegActualSizeTitle.AutoSize = true;
            this.lblJpegActualSizeTitle.Location = new System.Drawing.Point(8, 140);
            this.lblJpegActualSizeTitle.Name = "lblJpegActualSizeTitle";
            this.lblJpegActualSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblJpegActualSizeTitle.TabIndex = 4;
            this.lblJpegActualSizeTitle.Text = "...";
            // 
            // lblJpegActualSize
            // 
            this.lblJpegActualSize.AutoSize = true;
            this.lblJpegActualSize.Location = new System.Drawing.Point(98, 140);
            this.lblJpegActualSize.Name = "lblJpegActualSize";
            this.lblJpegActualSize.Size = new System.Drawing.Size(16, 13);
            this.lblJpegActualSize.TabIndex = 5;
            this.lblJpegActualSize.Text = "...";
            // 
            // lblJpegSectionSizeTitle
            // 
            this.lblJpegSectionSizeTitle.AutoSize = true;
            this.lblJpegSectionSizeTitle.Location = new System.Drawing.Point(210, 140);
            this.lblJpegSectionSizeTitle.Name = "lblJpegSectionSizeTitle";
            this.lblJpegSectionSizeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblJpegSectionSizeTitle.TabIndex = 6;
            this.lblJpegSectionSizeTitle.Text = "...";
            // 
            // lblJpegSectionSize
            // 
            this.lblJpegSectionSize.AutoSize = true;
            this.lblJpegSectionSize.Location = new System.Drawing.Point(285, 140);
            this.lblJpegSectionSize.Name = "lblJpegSectionSize";
            this.lblJpegSectionSize.Size = new System.Drawing.Size(16, 13);
            this.lblJpegSectionSize.TabIndex = 7;
            this.lblJpegSectionSize.Text = "...";
            // 
            // btnMinus
            // 
            this.btnMinus.Location = new System.Drawing.Point(412, 132);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Size = new System.Drawing.Size(23, 23);
            this.btnMinus.TabIndex = 8;
            this.btnMinus.Text = "-";
            this.btnMinus.UseVisualStyleBackColor = true;
            this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
            // 
            // btnPlus
            // 
            this.btnPlus.Location = new System.Drawing.Point(441, 132);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(23, 23);
            this.btnPlus.TabIndex = 9;
            this.btnPlus.Text = "+";
            this.btnPlus.UseVisualStyleBackColor = true;
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // csJpegSize
            // 
            this.csJpegSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csJpegSize.LargeChange = 10;
            this.csJpegSize.Location = new System.Drawing.Point(96, 12);
            this.csJpegSize.Maximum = 4800;
            this.csJpegSize.Minimum = 400; 
            this.csJpegSize.Name = "csJpegSize";
            this.csJpegSize.Size = new System.Drawing.Size(369, 54);
            this.csJpegSize.SmallChange = 1;
            this.csJpegSize.TabIndex = 1;
            this.csJpegSize.TextCenter = "...";
            this.csJpegSize.TextLeft = "...";
            this.csJpegSize.TextRight = "..."; 
            this.csJpegSize.TickFrequency = 200;
            this.csJpegSize.Value = 1000; 
            this.csJpegSize.Scroll += new System.EventHandler(this.csJpegSize_Scroll);
            // 
            // csJpegCompression
            // 
            this.csJpegCompression.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csJpegCompression.LargeChange = 5;
            this.csJpegCompression.Location = new System.Drawing.Point(96, 72);
            this.csJpegCompression.Maximum = 100;
            this.csJpegCompression.Minimum = 0;
            this.csJpegCompression.Name = "csJpegCompression";
            this.csJpegCompression.Size = new System.Drawing.Size(369, 54);
            this.csJpegCompression.SmallChange = 1;
            this.csJpegCompression.TabIndex = 3;
            this.csJpegCompression.TextCenter = "...";
            this.csJpegCompression.TextLeft = "...";
            this.csJpegCompression.TextRight = "...";
            this.csJpegCompression.TickFrequency = 10;
            this.csJpegCompression.Value = 50;
            // 
            // optSplit1
            // 
            this.optSplit1.AutoSize = true;
            this.optSplit1.Checked = true;
            this.optSplit1.Location = new System.Drawing.Point(15, 187);
            this.optSplit1.Name = "optSplit1";
            this.optSplit1.Size = new System.Drawing.Size(34, 17);
            this.optSplit1.TabIndex = 11;
            this.optSplit1.TabStop = true;
            this.optSplit1.Text = "...";
            this.optSplit1.UseVisualStyleBackColor = true;
            this.optSplit1.Visible = false;
            // 
            // optSplit2
            // 
            this.optSplit2.AutoSize = true;
            this.optSplit2.Location = new System.Drawing.Point(115, 187);
            this.optSplit2.Name = "optSplit2";
            this.optSplit2.Size = new System.Drawing.Size(34, 17);
            this.optSplit2.TabIndex = 12;
            this.optSplit2.TabStop = true;
            this.optSplit2.Text = "...";
            this.optSplit2.UseVisualStyleBackColor = true;
            this.optSplit2.Visible = false;
            // 
            // optSplit3
            // 
            this.optSplit3.AutoSize = true;
            this.optSplit3.Location = new System.Drawing.Point(234, 187);
            this.optSplit3.Name = "optSplit3";
            this.optSplit3.Size = new System.Drawing.Size(34, 17);
            this.optSplit3.TabIndex = 13;
            this.optSplit3.Text = "...";
            this.optSplit3.UseVisualStyleBackColor = true;
            this.optSplit3.Visible = false;
            // 
            // optSplit4
            // 
            this.optSplit4.AutoSize = true;
            this.optSplit4.Location = new System.Drawing.Point(353, 187);
            this.optSplit4.Name = "optSplit4";
            this.optSplit4.Size = new System.Drawing.Size(34, 17);
            this.optSplit4.TabIndex = 14;
            this.optSplit4.Text = "...";
            this.optSplit4.UseVisualStyleBackColor = true;
            this.optSplit4.Visible = false;
            // 
            // chkDeleteTemp
            // 
            this.chkDeleteTemp.AutoSize = true;
            this.chkDeleteTemp.Checked = true;
            this.chkDeleteTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeleteTemp.Location = new System.Drawing.Point(15, 164);
            this.chkDeleteTemp.Name = "chkDeleteTemp";
            this.chkDeleteTemp.Size = new System.Drawing.Size(35, 17);
            this.chkDeleteTemp.TabIndex = 10;
            this.chkDeleteTemp.Text = "...";
            this.chkDeleteTemp.UseVisualStyleBackColor = true;
            // 
            // JpegExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDeleteTemp);
            this.Controls.Add(this.optSplit4);
            this.Controls.Add(this.optSplit3);
            this.Controls.Add(this.optSplit2);
            this.Controls.Add(this.optSplit1);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.btnMinus);
            this.Controls.Add(this.csJpegSizeTitle);
            this.Controls.Add(this.csJpegSize);
            this.Controls.Add(this.csJpegCompressionTitle);
            this.Controls.Add(this.csJpegCompression);
            this.Controls.Add(this.lblJpegActualSizeTitle);
            this.Controls.Add(this.lblJpegActualSize);
            this.Controls.Add(this.lblJpegSectionSizeTitle);
            this.Controls.Add(this.lblJpegSectionSize);
            this.Name = "JpegExport";
            this.Size = new System.Drawing.Size(472, 216);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label csJpegSizeTitle;
        private TextSlider csJpegSize;
        private System.Windows.Forms.Label csJpegCompressionTitle;
        private TextSlider csJpegCompression;
        private System.Windows.Forms.Label lblJpegActualSizeTitle;
        private System.Windows.Forms.Label lblJpegActualSize;
        private System.Windows.Forms.Label lblJpegSectionSizeTitle;
        private System.Windows.Forms.Label lblJpegSectionSize;
        private System.Windows.Forms.Button btnMinus;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.RadioButton optSplit1;
        private System.Windows.Forms.RadioButton optSplit2;
        private System.Windows.Forms.RadioButton optSplit3;
        private System.Windows.Forms.RadioButton optSplit4;
        private System.Windows.Forms.CheckBox chkDeleteTemp;
    }
}
