using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class XmlPreview
    {
        private IContainer components;
        private TextBox txtXml;
        private Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtXml = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // txtXml
            // 
            this.txtXml.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtXml.BackColor = SystemColors.Window;
            this.txtXml.Font = new Font("Courier New", 9F);
            this.txtXml.Location = new Point(12, 12);
            this.txtXml.MaxLength = 0;
            this.txtXml.Multiline = true;
            this.txtXml.Name = "txtXml";
            this.txtXml.ReadOnly = true;
            this.txtXml.ScrollBars = ScrollBars.Both;
            this.txtXml.Size = new Size(576, 408);
            this.txtXml.TabIndex = 0;
            this.txtXml.WordWrap = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(513, 430);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "...";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // XmlPreview
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(600, 465);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtXml);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 200);
            this.Name = "XmlPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.FormClosing += new FormClosingEventHandler(this.XmlPreview_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
