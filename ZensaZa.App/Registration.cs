/*
 * Registration dialog that takes a user name and a 20-character code typed into five 4-character
 * boxes. OK is enabled only when the name has at least 3 characters and all five boxes are full.
 * Typing upper-cases each box and moves focus on when a box fills, and Ctrl+V can spread a pasted
 * code across the boxes. On OK, FeaturesControl checks the code. On success the code and name go
 * to Settings and the dialog closes with OK. On failure the user is asked whether to try again.
 * The checkbox writes HideRegDialog as soon as it changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using ZensaZa.App.Properties;
using System.Threading;

namespace ZensaZa.App
{
    internal class Registration : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnRegLater;
        private System.Windows.Forms.TextBox txtCode1;
        private System.Windows.Forms.Label lblCodeTitle;
        private System.Windows.Forms.Label lblNameTitle;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCode2;
        private System.Windows.Forms.TextBox txtCode3;
        private System.Windows.Forms.TextBox txtCode4;
        private System.Windows.Forms.TextBox txtCode5;
        private System.Windows.Forms.PictureBox logoImageBox;
        private System.Windows.Forms.LinkLabel lnkGetCode;
        private System.Windows.Forms.Label lblRegInfo;
        private System.Windows.Forms.CheckBox chkNoReg;

        internal Registration(bool autoPopup)
        {
            InitializeComponent();
            // The opt-out checkbox is shown only when the dialog was opened automatically.
            chkNoReg.Visible = autoPopup;
            Helper.SetCaptions(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            // Boxes are joined in reverse order, 5 down to 1. Example: boxes 1–5 holding AAAA,
            // BBBB, CCCC, DDDD, EEEE give "EEEE-DDDD-CCCC-BBBB-AAAA".
            string StrNum = txtCode5.Text + "-" + txtCode4.Text + "-" + txtCode3.Text + "-" + txtCode2.Text + "-" + txtCode1.Text;
            FeaturesControl.VerifyRegistration(StrNum, txtName.Text);
            if (FeaturesControl.RegisterdUser)
            {
                Settings.Default.UserID = StrNum;
                Settings.Default.UserName = txtName.Text;
                MessageBox.Show(this, Resources.msg_RegistrationOK, Resources.msg_ZensaZa, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DialogResult = DialogResult.OK;
            }
            else
            {
                Thread.Sleep(2975);
                DialogResult dr = MessageBox.Show(this, Resources.msg_RegistrationFail, Resources.msg_ZensaZa, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                // No closes the dialog as cancelled; Yes sets None below, which keeps the dialog
                // open for another try.
                if (dr == DialogResult.No)
                    DialogResult = DialogResult.Cancel;
                else
                {
                    DialogResult = DialogResult.None;
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            int selPos = txtBox.SelectionStart;

            txtBox.Text = txtBox.Text.ToUpper();
            // Assigning Text moves the caret to the start, so the saved position is put back.
            txtBox.SelectionStart = selPos;
            SetOkBtn();
            // A caret at MaxLength (4) means the box is full, so focus moves to the next box, or
            // to OK after the fifth.
            if (txtBox.SelectionStart == txtBox.MaxLength)
            {
                switch (txtBox.Name)
                {
                    case "txtCode1":
                        txtCode2.Focus();
                        break;
                    case "txtCode2":
                        txtCode3.Focus();
                        break;
                    case "txtCode3":
                        txtCode4.Focus();
                        break;
                    case "txtCode4":
                        txtCode5.Focus();
                        break;
                    case "txtCode5":
                        btnOK.Focus();
                        break;
                    default:
                        break;
                }
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            SetOkBtn();
        }

        private void SetOkBtn()
        {
            // Example: a two-letter name keeps OK disabled even when all five boxes hold 20
            // characters.
            btnOK.Enabled = txtName.Text.Length >= 3 && ((txtCode1.Text + txtCode2.Text + txtCode3.Text + txtCode4.Text + txtCode5.Text).Length == 20);
        }

        private void txtCode_Enter(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            // Puts the caret at the end when a box gains focus, so typing appends to what is
            // already there.
            txtBox.SelectionStart = txtBox.Text.Length;
        }

        private void lnkGetCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Resources.url_ZensaZaBuy);
        }

        private void Regisrtation_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees Ctrl+V before the focused
            // box does.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.V)
            {
                string regCode = Clipboard.GetText();
                if (!string.IsNullOrEmpty(regCode))
                {
                    regCode = regCode.Replace("-", "").Replace(" ", "");
                    // Dashes and spaces are stripped first, so "ABCD-EFGH-IJKL-MNOP-QRST" becomes
                    // 20 characters. Other lengths, or focus outside the first box, leave the
                    // paste to the box itself.
                    if ((regCode.Length == 20) && (this.ActiveControl == txtCode1))
                    {
                        txtCode1.Text = "";
                        // Characters 4–7, 8–11, 12–15 and 16–19 go to boxes 2 to 5.
                        txtCode2.Text = regCode.Substring(4,4);
                        txtCode3.Text = regCode.Substring(8, 4);
                        txtCode4.Text = regCode.Substring(12, 4);
                        txtCode5.Text = regCode.Substring(16, 4);
                        e.Handled = true;
                        Application.DoEvents();
                        txtCode1.Focus();
                        txtCode1.SelectionStart = 0;
                    }
                }
            }
        }

        private void chkNoReg_CheckedChanged(object sender, EventArgs e)
        {
            // The setting changes on every toggle, not only when the dialog closes.
            Settings.Default.HideRegDialog = chkNoReg.Checked;
        }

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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnRegLater = new System.Windows.Forms.Button();
            this.txtCode1 = new System.Windows.Forms.TextBox();
            this.lblCodeTitle = new System.Windows.Forms.Label();
            this.lblNameTitle = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode2 = new System.Windows.Forms.TextBox();
            this.txtCode3 = new System.Windows.Forms.TextBox();
            this.txtCode4 = new System.Windows.Forms.TextBox();
            this.txtCode5 = new System.Windows.Forms.TextBox();
            this.logoImageBox = new System.Windows.Forms.PictureBox();
            this.lnkGetCode = new System.Windows.Forms.LinkLabel();
            this.lblRegInfo = new System.Windows.Forms.Label();
            this.chkNoReg = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoImageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(267, 424);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "...";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnRegLater
            // 
            this.btnRegLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRegLater.Location = new System.Drawing.Point(157, 424);
            this.btnRegLater.Name = "btnRegLater";
            this.btnRegLater.Size = new System.Drawing.Size(104, 23);
            this.btnRegLater.TabIndex = 9;
            this.btnRegLater.Text = "...";
            this.btnRegLater.UseVisualStyleBackColor = true;
            // 
            // txtCode1
            // 
            this.txtCode1.Location = new System.Drawing.Point(51, 310);
            this.txtCode1.MaxLength = 4;
            this.txtCode1.Name = "txtCode1";
            this.txtCode1.Size = new System.Drawing.Size(47, 20);
            this.txtCode1.TabIndex = 3;
            this.txtCode1.Tag = global::ZensaZa.App.Properties.Resources.tt_chkExcludePartial;
            this.txtCode1.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode1.Enter += new System.EventHandler(this.txtCode_Enter);
            // 
            // lblCodeTitle
            // 
            this.lblCodeTitle.AutoSize = true;
            this.lblCodeTitle.Location = new System.Drawing.Point(43, 289);
            this.lblCodeTitle.Name = "lblCodeTitle";
            this.lblCodeTitle.Size = new System.Drawing.Size(16, 13);
            this.lblCodeTitle.TabIndex = 2;
            this.lblCodeTitle.Text = "...";
            // 
            // lblNameTitle
            // 
            this.lblNameTitle.AutoSize = true;
            this.lblNameTitle.Location = new System.Drawing.Point(43, 240);
            this.lblNameTitle.Name = "lblNameTitle";
            this.lblNameTitle.Size = new System.Drawing.Size(16, 13);
            this.lblNameTitle.TabIndex = 0;
            this.lblNameTitle.Text = "...";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(51, 261);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(259, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtCode2
            // 
            this.txtCode2.Location = new System.Drawing.Point(104, 310);
            this.txtCode2.MaxLength = 4;
            this.txtCode2.Name = "txtCode2";
            this.txtCode2.Size = new System.Drawing.Size(47, 20);
            this.txtCode2.TabIndex = 4;
            this.txtCode2.Tag = global::ZensaZa.App.Properties.Resources.tt_chkExcludePartial;
            this.txtCode2.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode2.Enter += new System.EventHandler(this.txtCode_Enter);
            // 
            // txtCode3
            // 
            this.txtCode3.Location = new System.Drawing.Point(157, 310);
            this.txtCode3.MaxLength = 4;
            this.txtCode3.Name = "txtCode3";
            this.txtCode3.Size = new System.Drawing.Size(47, 20);
            this.txtCode3.TabIndex = 5;
            this.txtCode3.Tag = global::ZensaZa.App.Properties.Resources.tt_chkExcludePartial;
            this.txtCode3.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode3.Enter += new System.EventHandler(this.txtCode_Enter);
            // 
            // txtCode4
            // 
            this.txtCode4.Location = new System.Drawing.Point(210, 310);
            this.txtCode4.MaxLength = 4;
            this.txtCode4.Name = "txtCode4";
            this.txtCode4.Size = new System.Drawing.Size(47, 20);
            this.txtCode4.TabIndex = 6;
            this.txtCode4.Tag = global::ZensaZa.App.Properties.Resources.tt_chkExcludePartial;
            this.txtCode4.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode4.Enter += new System.EventHandler(this.txtCode_Enter);
            // 
            // txtCode5
            // 
            this.txtCode5.Location = new System.Drawing.Point(263, 310);
            this.txtCode5.MaxLength = 4;
            this.txtCode5.Name = "txtCode5";
            this.txtCode5.Size = new System.Drawing.Size(47, 20);
            this.txtCode5.TabIndex = 7;
            this.txtCode5.Tag = global::ZensaZa.App.Properties.Resources.tt_chkExcludePartial;
            this.txtCode5.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode5.Enter += new System.EventHandler(this.txtCode_Enter);
            // 
            // logoImageBox
            // 
            this.logoImageBox.Image = global::ZensaZa.App.Properties.Resources.Splash;
            this.logoImageBox.Location = new System.Drawing.Point(12, 12);
            this.logoImageBox.Name = "logoImageBox";
            this.logoImageBox.Size = new System.Drawing.Size(330, 220);
            this.logoImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoImageBox.TabIndex = 13;
            this.logoImageBox.TabStop = false;
            // 
            // lnkGetCode
            // 
            this.lnkGetCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkGetCode.AutoSize = true;
            this.lnkGetCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkGetCode.Location = new System.Drawing.Point(12, 429);
            this.lnkGetCode.Name = "lnkGetCode";
            this.lnkGetCode.Size = new System.Drawing.Size(16, 13);
            this.lnkGetCode.TabIndex = 8;
            this.lnkGetCode.TabStop = true;
            this.lnkGetCode.Text = "...";
            this.lnkGetCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGetCode_LinkClicked);
            // 
            // lblRegInfo
            // 
            this.lblRegInfo.Location = new System.Drawing.Point(48, 343);
            this.lblRegInfo.Name = "lblRegInfo";
            this.lblRegInfo.Size = new System.Drawing.Size(267, 49);
            this.lblRegInfo.TabIndex = 14;
            this.lblRegInfo.Text = "...";
            // 
            // chkNoReg
            // 
            this.chkNoReg.AutoSize = true;
            this.chkNoReg.Location = new System.Drawing.Point(51, 395);
            this.chkNoReg.Name = "chkNoReg";
            this.chkNoReg.Size = new System.Drawing.Size(35, 17);
            this.chkNoReg.TabIndex = 15;
            this.chkNoReg.Text = "...";
            this.chkNoReg.UseVisualStyleBackColor = true;
            this.chkNoReg.CheckedChanged += new System.EventHandler(this.chkNoReg_CheckedChanged);
            // 
            // Registration
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnRegLater;
            this.ClientSize = new System.Drawing.Size(353, 459);
            this.Controls.Add(this.chkNoReg);
            this.Controls.Add(this.lblRegInfo);
            this.Controls.Add(this.lnkGetCode);
            this.Controls.Add(this.txtCode5);
            this.Controls.Add(this.txtCode4);
            this.Controls.Add(this.txtCode3);
            this.Controls.Add(this.txtCode2);
            this.Controls.Add(this.lblNameTitle);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblCodeTitle);
            this.Controls.Add(this.txtCode1);
            this.Controls.Add(this.btnRegLater);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.logoImageBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Registration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "...";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Regisrtation_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.logoImageBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
