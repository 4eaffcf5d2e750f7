namespace ZensaZa.App
{
    internal partial class ImageProcess
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageProcess));
            this.lblMainImageTitle = new System.Windows.Forms.Label();
            this.lblMainImage = new System.Windows.Forms.Label();
            this.panStep1 = new System.Windows.Forms.Panel();
            this.panProcess = new System.Windows.Forms.FlowLayoutPanel();
            this.panStep1a = new System.Windows.Forms.Panel();
            this.lblStep1Message = new System.Windows.Forms.Label();
            this.pbAnalysis = new System.Windows.Forms.ProgressBar();
            this.panStep2 = new System.Windows.Forms.Panel();
            this.lblMatchTitle = new System.Windows.Forms.Label();
            this.lblMatch = new System.Windows.Forms.Label();
            this.panStep2a = new System.Windows.Forms.Panel();
            this.lblMatchTitle3 = new System.Windows.Forms.Label();
            this.lblMatchDetails = new System.Windows.Forms.Label();
            this.pbMatches = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.panStep1.SuspendLayout();
            this.panProcess.SuspendLayout();
            this.panStep1a.SuspendLayout();
            this.panStep2.SuspendLayout();
            this.panStep2a.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMainImageTitle
            // 
            this.lblMainImageTitle.AutoSize = true;
            this.lblMainImageTitle.Location = new System.Drawing.Point(3, 5);
            this.lblMainImageTitle.Name = "lblMainImageTitle";
            this.lblMainImageTitle.Size = new System.Drawing.Size(16, 13);
            this.lblMainImageTitle.TabIndex = 0;
            this.lblMainImageTitle.Text = "...";
            // 
            // lblMainImage
            // 
            this.lblMainImage.AutoSize = true;
            this.lblMainImage.Location = new System.Drawing.Point(97, 5);
            this.lblMainImage.Name = "lblMainImage";
            this.lblMainImage.Size = new System.Drawing.Size(16, 13);
            this.lblMainImage.TabIndex = 1;
            this.lblMainImage.Text = "...";
            // 
            // panStep1
            // 
            this.panStep1.Controls.Add(this.lblMainImageTitle);
            this.panStep1.Controls.Add(this.lblMainImage);
            this.panStep1.Location = new System.Drawing.Point(0, 0);
            this.panStep1.Margin = new System.Windows.Forms.Padding(0);
            this.panStep1.Name = "panStep1";
            this.panStep1.Size = new System.Drawing.Size(487, 27);
            this.panStep1.TabIndex = 0;
            // 
            // panProcess
            // 
            this.panProcess.Controls.Add(this.panStep1);
            this.panProcess.Controls.Add(this.panStep1a);
            this.panProcess.Controls.Add(this.panStep2);
            this.panProcess.Controls.Add(this.panStep2a);
            this.panProcess.Location = new System.Drawing.Point(12, 12);
            this.panProcess.Name = "panProcess";
            this.panProcess.Size = new System.Drawing.Size(490, 170);
            this.panProcess.TabIndex = 3;
            // 
            // panStep1a
            // 
            this.panStep1a.BackColor = System.Drawing.Color.White;
            this.panStep1a.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panStep1a.Controls.Add(this.lblStep1Message);
            this.panStep1a.Controls.Add(this.pbAnalysis);
            this.panStep1a.ForeColor = System.Drawing.SystemColors.WindowText;
            this.panStep1a.Location = new System.Drawing.Point(0, 27);
            this.panStep1a.Margin = new System.Windows.Forms.Padding(0);
            this.panStep1a.Name = "panStep1a";
            this.panStep1a.Size = new System.Drawing.Size(487, 54);
            this.panStep1a.TabIndex = 1;
            this.panStep1a.Visible = false;
            // 
            // lblStep1Message
            // 
            this.lblStep1Message.AutoSize = true;
            this.lblStep1Message.Location = new System.Drawing.Point(3, 19);
            this.lblStep1Message.Name = "lblStep1Message";
            this.lblStep1Message.Size = new System.Drawing.Size(16, 13);
            this.lblStep1Message.TabIndex = 0;
            this.lblStep1Message.Text = "...";
            // 
            // pbAnalysis
            // 
            this.pbAnalysis.Location = new System.Drawing.Point(177, 16);
            this.pbAnalysis.MarqueeAnimationSpeed = 0;
            this.pbAnalysis.Name = "pbAnalysis";
            this.pbAnalysis.Size = new System.Drawing.Size(301, 19);
            this.pbAnalysis.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbAnalysis.TabIndex = 1;
            // 
            // panStep2
            // 
            this.panStep2.Controls.Add(this.lblMatchTitle);
            this.panStep2.Controls.Add(this.lblMatch);
            this.panStep2.Location = new System.Drawing.Point(0, 81);
            this.panStep2.Margin = new System.Windows.Forms.Padding(0);
            this.panStep2.Name = "panStep2";
            this.panStep2.Size = new System.Drawing.Size(487, 27);
            this.panStep2.TabIndex = 2;
            // 
            // lblMatchTitle
            // 
            this.lblMatchTitle.AutoSize = true;
            this.lblMatchTitle.Location = new System.Drawing.Point(3, 5);
            this.lblMatchTitle.Name = "lblMatchTitle";
            this.lblMatchTitle.Size = new System.Drawing.Size(16, 13);
            this.lblMatchTitle.TabIndex = 0;
            this.lblMatchTitle.Text = "...";
            // 
            // lblMatch
            // 
            this.lblMatch.AutoSize = true;
            this.lblMatch.Location = new System.Drawing.Point(97, 5);
            this.lblMatch.Name = "lblMatch";
            this.lblMatch.Size = new System.Drawing.Size(16, 13);
            this.lblMatch.TabIndex = 1;
            this.lblMatch.Text = "...";
            // 
            // panStep2a
            // 
            this.panStep2a.BackColor = System.Drawing.Color.White;
            this.panStep2a.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panStep2a.Controls.Add(this.lblMatchTitle3);
            this.panStep2a.Controls.Add(this.lblMatchDetails);
            this.panStep2a.Controls.Add(this.pbMatches);
            this.panStep2a.ForeColor = System.Drawing.SystemColors.WindowText;
            this.panStep2a.Location = new System.Drawing.Point(0, 108);
            this.panStep2a.Margin = new System.Windows.Forms.Padding(0);
            this.panStep2a.Name = "panStep2a";
            this.panStep2a.Size = new System.Drawing.Size(487, 54);
            this.panStep2a.TabIndex = 3;
            this.panStep2a.Visible = false;
            // 
            // lblMatchTitle3
            // 
            this.lblMatchTitle3.AutoSize = true;
            this.lblMatchTitle3.Location = new System.Drawing.Point(3, 19);
            this.lblMatchTitle3.Name = "lblMatchTitle3";
            this.lblMatchTitle3.Size = new System.Drawing.Size(16, 13);
            this.lblMatchTitle3.TabIndex = 0;
            this.lblMatchTitle3.Text = "...";
            // 
            // lblMatchDetails
            // 
            this.lblMatchDetails.AutoSize = true;
            this.lblMatchDetails.Location = new System.Drawing.Point(60, 19);
            this.lblMatchDetails.Name = "lblMatchDetails";
            this.lblMatchDetails.Size = new System.Drawing.Size(16, 13);
            this.lblMatchDetails.TabIndex = 1;
            this.lblMatchDetails.Text = "...";
            // 
            // pbMatches
            // 
            this.pbMatches.Location = new System.Drawing.Point(177, 16);
            this.pbMatches.MarqueeAnimationSpeed = 0;
            this.pbMatches.Name = "pbMatches";
            this.pbMatches.Size = new System.Drawing.Size(301, 19);
            this.pbMatches.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbMatches.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(428, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "...";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStartTime
            // 
            this.lblStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(12, 203);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(16, 13);
            this.lblStartTime.TabIndex = 2;
            this.lblStartTime.Text = "...";
            // 
            // lblDuration
            // 
            this.lblDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(187, 203);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(16, 13);
            this.lblDuration.TabIndex = 1;
            this.lblDuration.Text = "...";
            // 
            // ImageProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(512, 229);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.panProcess);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "...";
            this.TopMost = true;
            this.panStep1.ResumeLayout(false);
            this.panStep1.PerformLayout();
            this.panProcess.ResumeLayout(false);
            this.panStep1a.ResumeLayout(false);
            this.panStep1a.PerformLayout();
            this.panStep2.ResumeLayout(false);
            this.panStep2.PerformLayout();
            this.panStep2a.ResumeLayout(false);
            this.panStep2a.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMainImageTitle;
        private System.Windows.Forms.Label lblMainImage;
        private System.Windows.Forms.Panel panStep1;
        private System.Windows.Forms.FlowLayoutPanel panProcess;
        private System.Windows.Forms.Panel panStep1a;
        private System.Windows.Forms.Label lblStep1Message;
        private System.Windows.Forms.Panel panStep2;
        private System.Windows.Forms.Label lblMatch;
        private System.Windows.Forms.Label lblMatchTitle;
        private System.Windows.Forms.Panel panStep2a;
        private System.Windows.Forms.ProgressBar pbMatches;
        private System.Windows.Forms.Label lblMatchTitle3;
        private System.Windows.Forms.Label lblMatchDetails;
        private System.Windows.Forms.ProgressBar pbAnalysis;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblDuration;
    }
}
