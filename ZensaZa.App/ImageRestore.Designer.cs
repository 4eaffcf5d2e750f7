using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class ImageRestore
    {
        private IContainer components;
        private Panel panRestore;
        private ProgressBar pbRestore;
        private Label lblRestoreDetailsTitle;
        private Label lblRestoreDetails;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ImageRestore));
            this.panRestore = new Panel();
            this.lblRestoreDetailsTitle = new Label();
            this.lblRestoreDetails = new Label();
            this.pbRestore = new ProgressBar();
            this.btnCancel = new Button();
            this.panRestore.SuspendLayout();
            this.SuspendLayout();
            // 
            // panRestore
            // 
            this.panRestore.BackColor = Color.White;
            this.panRestore.BorderStyle = BorderStyle.FixedSingle;
            this.panRestore.Controls.Add(this.lblRestoreDetailsTitle);
            this.panRestore.Controls.Add(this.lblRestoreDetails);
            this.panRestore.Controls.Add(this.pbRestore);
            this.panRestore.ForeColor = SystemColors.WindowText;
            this.panRestore.Location = new Point(9, 9);
            this.panRestore.Margin = new Padding(0);
            this.panRestore.Name = "panRestore";
            this.panRestore.Size = new Size(487, 54);
            this.panRestore.TabIndex = 3;
            // 
            // lblRestoreDetailsTitle
            // 
            this.lblRestoreDetailsTitle.AutoSize = true;
            this.lblRestoreDetailsTitle.Location = new Point(3, 19);
            this.lblRestoreDetailsTitle.Name = "lblRestoreDetailsTitle";
            this.lblRestoreDetailsTitle.Size = new Size(59, 13);
            this.lblRestoreDetailsTitle.TabIndex = 0;
            this.lblRestoreDetailsTitle.Text = "...";
            // 
            // lblRestoreDetails
            // 
            this.lblRestoreDetails.AutoSize = true;
            this.lblRestoreDetails.Location = new Point(68, 19);
            this.lblRestoreDetails.Name = "lblRestoreDetails";
            this.lblRestoreDetails.Size = new Size(46, 13);
            this.lblRestoreDetails.TabIndex = 1;
            this.lblRestoreDetails.Text = "...";
            // 
            // pbRestore
            // 
            this.pbRestore.Location = new Point(177, 16);
            this.pbRestore.MarqueeAnimationSpeed = 0;
            this.pbRestore.Name = "pbRestore";
            this.pbRestore.Size = new Size(301, 19);
            this.pbRestore.Style = ProgressBarStyle.Continuous;
            this.pbRestore.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(421, 75);
            this.btnCancel.Margin = new Padding(3, 3, 10, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "...";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ImageRestore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ClientSize = new Size(532, 147);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panRestore);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageRestore";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "...";
            this.TopMost = true;
            this.panRestore.ResumeLayout(false);
            this.panRestore.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
