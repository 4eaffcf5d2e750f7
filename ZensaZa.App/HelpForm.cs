/*
 * Shows a help text, stored as RTF in the application resources under a help id, in a modal dialog
 * sized to fit that text. Both Show overloads look the text up, build the form and show it
 * modally; one centres it on a parent form, the other places it at a screen point. Both
 * constructors share InitHelpForm, which loads the text, resizes the text box to its wrapped line
 * count and moves the button and link by the same amount. Any exception during lookup, layout or
 * display is swallowed by Show, so a missing or bad help id shows nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZensaZa.App.Properties;
using System.Diagnostics;

namespace ZensaZa.App
{
    internal class HelpForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox txtContent;
        private System.Windows.Forms.LinkLabel lnkForum;
        private System.Windows.Forms.Button btnClose;

        private string helpId;
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.txtContent = new System.Windows.Forms.RichTextBox();
            this.lnkForum = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtContent
            // 
            this.txtContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtContent.ForeColor = System.Drawing.Color.White;
            this.txtContent.Location = new System.Drawing.Point(12, 12);
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.Size = new System.Drawing.Size(570, 424);
            this.txtContent.TabIndex = 2;
            this.txtContent.TabStop = false;
            this.txtContent.Text = "...";
            // 
            // lnkForum
            // 
            this.lnkForum.AutoSize = true;
            this.lnkForum.LinkColor = System.Drawing.Color.White;
            this.lnkForum.Location = new System.Drawing.Point(12, 447);
            this.lnkForum.Name = "lnkForum";
            this.lnkForum.Size = new System.Drawing.Size(16, 13);
            this.lnkForum.TabIndex = 3;
            this.lnkForum.TabStop = true;
            this.lnkForum.Text = "...";
            this.lnkForum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkForum_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(507, 442);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 3, 10, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "...";
            // 
            // HelpForm
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(657, 532);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lnkForum);
            this.Controls.Add(this.txtContent);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
        internal HelpForm(string content, string helpId)
        {
            InitHelpForm(content, helpId);
            // Set after InitializeComponent so it replaces the designer's Manual position and
            // ShowDialog(parent) centres the form; the point-based constructor keeps Manual so its
            // Location is used.
            StartPosition = FormStartPosition.CenterParent;
        }

        private void InitHelpForm(string content, string helpId)
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            txtContent.Rtf = content;
            this.helpId = helpId;

            // One spare line is added so the last line is not clipped. Reading Handle creates the
            // box, which lays the text out in its wrapped lines before they are counted.
            int linesNeeded = (txtContent.Handle == IntPtr.Zero ? 0 : txtContent.GetLineFromCharIndex(txtContent.TextLength)) + 2;
            // If the box has no text, Lines is empty and Lines[0] below throws; the Show methods
            // swallow that.
            int currentHeight = txtContent.Height;
            using (Graphics g = this.CreateGraphics())
            {
                // The height of one line, measured from the first line, times the line count.
                // Example: text ending on line index 9 with 20-pixel lines gives 11 × 20 = 220.
                txtContent.Height =(int)( g.MeasureString(txtContent.Lines[0], txtContent.Font).Height * linesNeeded);
            }
            // dh is positive when the box shrank. Example: 424 − 220 = 204, so the button moves
            // from 442 up to 238 and the form, auto-sized with GrowAndShrink, closes up around it.
            int dh = currentHeight - txtContent.Height;
            btnClose.Top -= dh;
            lnkForum.Top -= dh;
        }
        internal HelpForm(Point location, string content, string helpId)
        {
            InitHelpForm(content, helpId);

            Rectangle workingArea = System.Windows.Forms.Screen.FromPoint(location).WorkingArea;
            // Only the right and bottom edges are clamped. Example: working area right edge 1920,
            // width 400, X 1700 gives X = 1520.
            if (location.X + Width > workingArea.Right)
                location.X = workingArea.Right - Width;
            if (location.Y + Height > workingArea.Bottom)
                location.Y = workingArea.Bottom - Height;

            Location = location;
        }
        public static void Show(string helpId, Point location)
        {
            try
            {
                string helpContent = Resources.ResourceManager.GetString(helpId);
                using (HelpForm helpForm = new HelpForm(location, helpContent, helpId))
                    helpForm.ShowDialog();
            }
            catch { }
        }
        public static void Show(Form parentForm, string helpId)
        {
            try
            {
                string helpContent = Resources.ResourceManager.GetString(helpId);
                using (HelpForm helpForm = new HelpForm(helpContent, helpId))
                    helpForm.ShowDialog(parentForm);
            }
            catch { }
        }
        private void lnkForum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help URL resource is a format string, and the help id fills its {0} slot.
            Process.Start(string.Format(Resources.url_help, helpId));
        }
    }
}
