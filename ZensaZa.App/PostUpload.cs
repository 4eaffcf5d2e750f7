using System.Windows.Forms;

namespace ZensaZa.App
{
    /// <summary>
    /// Tells the user that the prints were uploaded. The session code is in a read-only box so
    /// it can be copied.
    /// </summary>
    internal partial class PostUpload : Form
    {
        internal PostUpload(string sessionCode, string email)
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            txtSessionCode.Text = sessionCode;
            lblEmailAddress.Text = email;
        }
    }
}
