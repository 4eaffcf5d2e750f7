namespace ZensaZa.App
{
    partial class ExportOptions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.optXml = new System.Windows.Forms.RadioButton();
            this.optJpg = new System.Windows.Forms.RadioButton();
            this.optHtml = new System.Windows.Forms.RadioButton();
            this.panProgress = new System.Windows.Forms.Panel();
            this.lblAction = new System.Windows.Forms.Label();
            this.pbExportProgress = new System.Windows.Forms.ProgressBar();
            this.btnXmlPreview = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.panExportHost = new System.Windows.Forms.Panel();
            this.panMain = new System.Windows.Forms.Panel();
            this.picHelpExport = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.optPhotoFinish = new System.Windows.Forms.RadioButton();
            this.optDeepZoom = new System.Windows.Forms.RadioButton();
            this.btnAbort = new System.Windows.Forms.Button();
            this.panProgress.SuspendLayout();
            this.panMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelpExport)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(406, 542);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "...";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // optXml
            // 
            this.optXml.AutoSize = true;
            this.optXml.Location = new System.Drawing.Point(298, 26);
            this.optXml.Name = "optXml";
            this.optXml.Size = new System.Drawing.Size(34, 17);
            this.optXml.TabIndex = 4;
            this.optXml.TabStop = true;
            this.optXml.Tag = Properties.Resources.pw_Instructions4;
            this.optXml.Text = "...";
            this.optXml.UseVisualStyleBackColor = true;
            this.optXml.CheckedChanged += new System.EventHandler(this.optXml_CheckedChanged);
            // 
            // optJpg
            // 
            this.optJpg.AutoSize = true;
            this.optJpg.Location = new System.Drawing.Point(3, 49);
            this.optJpg.Name = "optJpg";
            this.optJpg.Size = new System.Drawing.Size(34, 17);
            this.optJpg.TabIndex = 2;
            this.optJpg.TabStop = true;
            this.optJpg.Tag = Properties.Resources.pw_Instructions4;
            this.optJpg.Text = "...";
            this.optJpg.UseVisualStyleBackColor = true;
            this.optJpg.CheckedChanged += new System.EventHandler(this.optJpg_CheckedChanged);
            // 
            // optHtml
            // 
            this.optHtml.AutoSize = true;
            this.optHtml.Location = new System.Drawing.Point(298, 3);
            this.optHtml.Name = "optHtml";
            this.optHtml.Size = new System.Drawing.Size(34, 17);
            this.optHtml.TabIndex = 3;
            this.optHtml.TabStop = true;
            this.optHtml.Tag = Properties.Resources.pw_Instructions4;
            this.optHtml.Text = "...";
            this.optHtml.UseVisualStyleBackColor = true;
            this.optHtml.CheckedChanged += new System.EventHandler(this.optHtml_CheckedChanged);
            // 
            // panProgress
            // 
            this.panProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panProgress.Controls.Add(this.lblAction);
            this.panProgress.Controls.Add(this.pbExportProgress);
            this.panProgress.Location = new System.Drawing.Point(12, 475);
            this.panProgress.Margin = new System.Windows.Forms.Padding(6);
            this.panProgress.Name = "panProgress";
            this.panProgress.Size = new System.Drawing.Size(497, 58);
            this.panProgress.TabIndex = 3;
            this.panProgress.Tag = Properties.Resources.pw_Instructions4;
            this.panProgress.Visible = false;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAction.AutoEllipsis = true;
            this.lblAction.Location = new System.Drawing.Point(11, 6);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(472, 16);
            this.lblAction.TabIndex = 0;
            // 
            // pbExportProgress
            // 
            this.pbExportProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbExportProgress.Location = new System.Drawing.Point(11, 25);
            this.pbExportProgress.Name = "pbExportProgress";
            this.pbExportProgress.Size = new System.Drawing.Size(472, 23);
            this.pbExportProgress.TabIndex = 1;
            // 
            // btnXmlPreview
            // 
            this.btnXmlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXmlPreview.Location = new System.Drawing.Point(12, 542);
            this.btnXmlPreview.Name = "btnXmlPreview";
            this.btnXmlPreview.Size = new System.Drawing.Size(103, 23);
            this.btnXmlPreview.TabIndex = 2;
            this.btnXmlPreview.Text = "...";
            this.btnXmlPreview.UseVisualStyleBackColor = true;
            this.btnXmlPreview.Click += new System.EventHandler(this.btnXmlPreview_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(325, 542);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "...";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panExportHost
            // 
            this.panExportHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panExportHost.Location = new System.Drawing.Point(13, 87);
            this.panExportHost.MinimumSize = new System.Drawing.Size(480, 280);
            this.panExportHost.Name = "panExportHost";
            this.panExportHost.Size = new System.Drawing.Size(496, 382);
            this.panExportHost.TabIndex = 5;
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.picHelpExport);
            this.panMain.Controls.Add(this.tableLayoutPanel);
            this.panMain.Controls.Add(this.btnCancel);
            this.panMain.Controls.Add(this.panExportHost);
            this.panMain.Controls.Add(this.btnExport);
            this.panMain.Controls.Add(this.btnXmlPreview);
            this.panMain.Controls.Add(this.panProgress);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 0);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(526, 574);
            this.panMain.TabIndex = 0;
            // 
            // picHelpExport
            // 
            this.picHelpExport.Image = Properties.Resources.Help;
            this.picHelpExport.Location = new System.Drawing.Point(492, 546);
            this.picHelpExport.Name = "picHelpExport";
            this.picHelpExport.Size = new System.Drawing.Size(16, 16);
            this.picHelpExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picHelpExport.TabIndex = 6;
            this.picHelpExport.TabStop = false;
            this.picHelpExport.Click += new System.EventHandler(this.picHelpExport_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 295F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 259F));
            this.tableLayoutPanel.Controls.Add(this.optPhotoFinish, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.optDeepZoom, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.optJpg, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.optHtml, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.optXml, 1, 1);
            this.tableLayoutPanel.Location = new System.Drawing.Point(13, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(496, 78);
            this.tableLayoutPanel.TabIndex = 4;
            // 
            // optPhotoFinish
            // 
            this.optPhotoFinish.AutoSize = true;
            this.optPhotoFinish.Location = new System.Drawing.Point(3, 3);
            this.optPhotoFinish.Name = "optPhotoFinish";
            this.optPhotoFinish.Size = new System.Drawing.Size(34, 17);
            this.optPhotoFinish.TabIndex = 0;
            this.optPhotoFinish.TabStop = true;
            this.optPhotoFinish.Tag = Properties.Resources.pw_Instructions4;
            this.optPhotoFinish.Text = "...";
            this.optPhotoFinish.UseVisualStyleBackColor = true;
            this.optPhotoFinish.CheckedChanged += new System.EventHandler(this.optPhotoFinish_CheckedChanged);
            // 
            // optDeepZoom
            // 
            this.optDeepZoom.AutoSize = true;
            this.optDeepZoom.Location = new System.Drawing.Point(3, 26);
            this.optDeepZoom.Name = "optDeepZoom";
            this.optDeepZoom.Size = new System.Drawing.Size(34, 17);
            this.optDeepZoom.TabIndex = 1;
            this.optDeepZoom.TabStop = true;
            this.optDeepZoom.Tag = Properties.Resources.pw_Instructions4;
            this.optDeepZoom.Text = "...";
            this.optDeepZoom.UseVisualStyleBackColor = true;
            this.optDeepZoom.CheckedChanged += new System.EventHandler(this.optDeepZoom_CheckedChanged);
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbort.Location = new System.Drawing.Point(325, 542);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(156, 23);
            this.btnAbort.TabIndex = 1;
            this.btnAbort.Text = "...";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Visible = false;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // ExportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(526, 574);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.panMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.panProgress.ResumeLayout(false);
            this.panMain.ResumeLayout(false);
            this.panMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelpExport)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton optXml;
        private System.Windows.Forms.RadioButton optJpg;
        private System.Windows.Forms.Button btnXmlPreview;
        private System.Windows.Forms.ProgressBar pbExportProgress;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel panProgress;
        private System.Windows.Forms.RadioButton optHtml;
        private System.Windows.Forms.Panel panExportHost;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.RadioButton optDeepZoom;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.RadioButton optPhotoFinish;
        private System.Windows.Forms.PictureBox picHelpExport;
    }
}
