using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class WatermarkPopup
    {
        private IContainer components;
        private Label lblWatermarkInfo;
        private Button btnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblWatermarkInfo = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblWatermarkInfo
            // 
            this.lblWatermarkInfo.Location = new Point(12, 12);
            this.lblWatermarkInfo.Name = "lblWatermarkInfo";
            this.lblWatermarkInfo.Size = new Size(340, 120);
            this.lblWatermarkInfo.TabIndex = 1;
            this.lblWatermarkInfo.Text = "...";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(277, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "...";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // WatermarkPopup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(364, 175);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblWatermarkInfo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WatermarkPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
