using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class PostUpload
    {
        private IContainer components;
        private Label lblPostUploadInfo;
        private Label lblSessionCodeTitle;
        private TextBox txtSessionCode;
        private Label lblEmailAddressTitle;
        private Label lblEmailAddress;
        private Button btnOK;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPostUploadInfo = new Label();
            this.lblSessionCodeTitle = new Label();
            this.txtSessionCode = new TextBox();
            this.lblEmailAddressTitle = new Label();
            this.lblEmailAddress = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblPostUploadInfo
            // 
            this.lblPostUploadInfo.Location = new Point(12, 12);
            this.lblPostUploadInfo.Name = "lblPostUploadInfo";
            this.lblPostUploadInfo.Size = new Size(340, 45);
            this.lblPostUploadInfo.TabIndex = 0;
            this.lblPostUploadInfo.Text = "...";
            // 
            // lblSessionCodeTitle
            // 
            this.lblSessionCodeTitle.AutoSize = true;
            this.lblSessionCodeTitle.Location = new Point(12, 69);
            this.lblSessionCodeTitle.Name = "lblSessionCodeTitle";
            this.lblSessionCodeTitle.Size = new Size(16, 13);
            this.lblSessionCodeTitle.TabIndex = 1;
            this.lblSessionCodeTitle.Text = "...";
            // 
            // txtSessionCode
            // 
            this.txtSessionCode.BackColor = SystemColors.Window;
            this.txtSessionCode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.txtSessionCode.Location = new Point(120, 66);
            this.txtSessionCode.Name = "txtSessionCode";
            this.txtSessionCode.ReadOnly = true;
            this.txtSessionCode.Size = new Size(232, 20);
            this.txtSessionCode.TabIndex = 2;
            // 
            // lblEmailAddressTitle
            // 
            this.lblEmailAddressTitle.AutoSize = true;
            this.lblEmailAddressTitle.Location = new Point(12, 96);
            this.lblEmailAddressTitle.Name = "lblEmailAddressTitle";
            this.lblEmailAddressTitle.Size = new Size(16, 13);
            this.lblEmailAddressTitle.TabIndex = 3;
            this.lblEmailAddressTitle.Text = "...";
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoEllipsis = true;
            this.lblEmailAddress.Location = new Point(120, 96);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new Size(232, 13);
            this.lblEmailAddress.TabIndex = 4;
            this.lblEmailAddress.Text = "...";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(277, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "...";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // PostUpload
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(364, 159);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.lblEmailAddressTitle);
            this.Controls.Add(this.txtSessionCode);
            this.Controls.Add(this.lblSessionCodeTitle);
            this.Controls.Add(this.lblPostUploadInfo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PostUpload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
