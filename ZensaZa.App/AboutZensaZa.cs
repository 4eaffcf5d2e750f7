using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using ZensaZa.App.Properties;

namespace ZensaZa.App
{
    internal partial class AboutZensaZa : Form
    {
        /// <summary>
        /// The product name and version come from the assembly, the edition from the registration
        /// check that ran at start-up.
        /// </summary>
        internal AboutZensaZa()
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblEdition.Text = FeaturesControl.EditionName;
            lnkZensaZa.Text = Resources.url_ZensaZa;
        }

        private void lnkZensaZa_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Resources.url_ZensaZa);
        }
    }
}
