using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class AboutZensaZa
    {
        private IContainer components;
        private PictureBox picLogo;
        private Label lblProductName;
        private Label lblVersionTitle;
        private Label lblVersion;
        private Label lblEditionTitle;
        private Label lblEdition;
        private LinkLabel lnkZensaZa;
        private Button btnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picLogo = new PictureBox();
            this.lblProductName = new Label();
            this.lblVersionTitle = new Label();
            this.lblVersion = new Label();
            this.lblEditionTitle = new Label();
            this.lblEdition = new Label();
            this.lnkZensaZa = new LinkLabel();
            this.btnOK = new Button();
            ((ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = Properties.Resources.Splash;
            this.picLogo.Location = new Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(330, 220);
            this.picLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblProductName.Location = new Point(12, 242);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new Size(20, 16);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "...";
            // 
            // lblVersionTitle
            // 
            this.lblVersionTitle.AutoSize = true;
            this.lblVersionTitle.Location = new Point(12, 266);
            this.lblVersionTitle.Name = "lblVersionTitle";
            this.lblVersionTitle.Size = new Size(16, 13);
            this.lblVersionTitle.TabIndex = 2;
            this.lblVersionTitle.Text = "...";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(110, 266);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(16, 13);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "...";
            // 
            // lblEditionTitle
            // 
            this.lblEditionTitle.AutoSize = true;
            this.lblEditionTitle.Location = new Point(12, 286);
            this.lblEditionTitle.Name = "lblEditionTitle";
            this.lblEditionTitle.Size = new Size(16, 13);
            this.lblEditionTitle.TabIndex = 4;
            this.lblEditionTitle.Text = "...";
            // 
            // lblEdition
            // 
            this.lblEdition.AutoSize = true;
            this.lblEdition.Location = new Point(110, 286);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.Size = new Size(16, 13);
            this.lblEdition.TabIndex = 5;
            this.lblEdition.Text = "...";
            // 
            // lnkZensaZa
            // 
            this.lnkZensaZa.AutoSize = true;
            this.lnkZensaZa.Location = new Point(12, 310);
            this.lnkZensaZa.Name = "lnkZensaZa";
            this.lnkZensaZa.Size = new Size(16, 13);
            this.lnkZensaZa.TabIndex = 6;
            this.lnkZensaZa.TabStop = true;
            this.lnkZensaZa.Text = "...";
            this.lnkZensaZa.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkZensaZa_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(267, 334);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "...";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // AboutZensaZa
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(354, 369);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lnkZensaZa);
            this.Controls.Add(this.lblEdition);
            this.Controls.Add(this.lblEditionTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblVersionTitle);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.picLogo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutZensaZa";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            ((ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
