using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class LibraryLoader
    {
        private IContainer components;
        private Label lblFolderTitle;
        private Label lblFolder;
        private Label lblImageCountTitle;
        private Label lblImageCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFolderTitle = new Label();
            this.lblFolder = new Label();
            this.lblImageCountTitle = new Label();
            this.lblImageCount = new Label();
            this.SuspendLayout();
            // 
            // lblFolderTitle
            // 
            this.lblFolderTitle.AutoSize = true;
            this.lblFolderTitle.Location = new Point(12, 12);
            this.lblFolderTitle.Name = "lblFolderTitle";
            this.lblFolderTitle.Size = new Size(16, 13);
            this.lblFolderTitle.TabIndex = 0;
            this.lblFolderTitle.Text = "...";
            // 
            // lblFolder
            // 
            this.lblFolder.AutoEllipsis = true;
            this.lblFolder.Location = new Point(12, 30);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new Size(320, 13);
            this.lblFolder.TabIndex = 1;
            this.lblFolder.Text = "...";
            // 
            // lblImageCountTitle
            // 
            this.lblImageCountTitle.AutoSize = true;
            this.lblImageCountTitle.Location = new Point(12, 54);
            this.lblImageCountTitle.Name = "lblImageCountTitle";
            this.lblImageCountTitle.Size = new Size(16, 13);
            this.lblImageCountTitle.TabIndex = 2;
            this.lblImageCountTitle.Text = "...";
            // 
            // lblImageCount
            // 
            this.lblImageCount.AutoSize = true;
            this.lblImageCount.Location = new Point(120, 54);
            this.lblImageCount.Name = "lblImageCount";
            this.lblImageCount.Size = new Size(16, 13);
            this.lblImageCount.TabIndex = 3;
            this.lblImageCount.Text = "...";
            // 
            // LibraryLoader
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(344, 78);
            this.ControlBox = false;
            this.Controls.Add(this.lblImageCount);
            this.Controls.Add(this.lblImageCountTitle);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.lblFolderTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LibraryLoader";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "...";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
