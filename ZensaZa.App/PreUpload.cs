using System;
using System.Windows.Forms;
using ZensaZa.App.Properties;

namespace ZensaZa.App
{
    /// <summary>
    /// Asks for the e-mail address the print order is sent under before the upload starts. OK
    /// stays disabled until an address is typed.
    /// </summary>
    internal partial class PreUpload : Form
    {
        internal PreUpload(string email)
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            txtEmailAddress.Text = email;
            chkReuseAddress.Checked = Settings.Default.ReuseUploadAddress;
            SetOkButton();
        }

        internal string EmailAddress
        {
            get { return txtEmailAddress.Text.Trim(); }
        }

        /// <summary>
        /// When set, later uploads use the address without asking again.
        /// </summary>
        internal bool ReuseAddress
        {
            get { return chkReuseAddress.Checked; }
        }

        private void SetOkButton()
        {
            btnOK.Enabled = EmailAddress.Length > 0;
        }

        private void txtEmailAddress_TextChanged(object sender, EventArgs e)
        {
            SetOkButton();
        }
    }
}
