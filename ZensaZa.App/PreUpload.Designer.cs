using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class PreUpload
    {
        private IContainer components;
        private Label lblPreUploadInfo;
        private Label lblEmailAddressTitle;
        private TextBox txtEmailAddress;
        private CheckBox chkReuseAddress;
        private Button btnOK;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPreUploadInfo = new Label();
            this.lblEmailAddressTitle = new Label();
            this.txtEmailAddress = new TextBox();
            this.chkReuseAddress = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPreUploadInfo
            // 
            this.lblPreUploadInfo.Location = new Point(12, 12);
            this.lblPreUploadInfo.Name = "lblPreUploadInfo";
            this.lblPreUploadInfo.Size = new Size(340, 45);
            this.lblPreUploadInfo.TabIndex = 0;
            this.lblPreUploadInfo.Text = "...";
            // 
            // lblEmailAddressTitle
            // 
            this.lblEmailAddressTitle.AutoSize = true;
            this.lblEmailAddressTitle.Location = new Point(12, 66);
            this.lblEmailAddressTitle.Name = "lblEmailAddressTitle";
            this.lblEmailAddressTitle.Size = new Size(16, 13);
            this.lblEmailAddressTitle.TabIndex = 1;
            this.lblEmailAddressTitle.Text = "...";
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new Point(12, 84);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new Size(340, 20);
            this.txtEmailAddress.TabIndex = 2;
            this.txtEmailAddress.TextChanged += new System.EventHandler(this.txtEmailAddress_TextChanged);
            // 
            // chkReuseAddress
            // 
            this.chkReuseAddress.AutoSize = true;
            this.chkReuseAddress.Location = new Point(12, 112);
            this.chkReuseAddress.Name = "chkReuseAddress";
            this.chkReuseAddress.Size = new Size(35, 17);
            this.chkReuseAddress.TabIndex = 3;
            this.chkReuseAddress.Text = "...";
            this.chkReuseAddress.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(196, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "...";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(277, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "...";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PreUpload
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(364, 177);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkReuseAddress);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblEmailAddressTitle);
            this.Controls.Add(this.lblPreUploadInfo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreUpload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
