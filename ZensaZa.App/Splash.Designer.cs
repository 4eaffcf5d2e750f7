using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class Splash
    {
        private IContainer components;
        private PictureBox picSplash;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picSplash = new PictureBox();
            ((ISupportInitialize)(this.picSplash)).BeginInit();
            this.SuspendLayout();
            // 
            // picSplash
            // 
            this.picSplash.Dock = DockStyle.Fill;
            this.picSplash.Image = Properties.Resources.Splash;
            this.picSplash.Location = new Point(0, 0);
            this.picSplash.Name = "picSplash";
            this.picSplash.Size = new Size(450, 300);
            this.picSplash.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picSplash.TabIndex = 0;
            this.picSplash.TabStop = false;
            // 
            // Splash
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(450, 300);
            this.ControlBox = false;
            this.Controls.Add(this.picSplash);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Splash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "...";
            ((ISupportInitialize)(this.picSplash)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
