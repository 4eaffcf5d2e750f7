using System.Drawing;
using System.Windows.Forms;
using ZensaZa.App.Properties;

namespace ZensaZa.App
{
    /// <summary>
    /// Shows the XML the export would write. The window keeps its last size and place in the
    /// settings; a size of 0x0 and a place of -100,-100 mean none was saved yet.
    /// </summary>
    internal partial class XmlPreview : Form
    {
        private static readonly Point UnsetLocation = new Point(-100, -100);

        internal XmlPreview()
        {
            InitializeComponent();
            Helper.SetCaptions(this);

            var size = Settings.Default.XmlPreviewSize;
            if (size.Width > 0 && size.Height > 0)
            {
                Size = size;
            }
            var location = Settings.Default.XmlPreviewLocation;
            if (location != UnsetLocation)
            {
                StartPosition = FormStartPosition.Manual;
                Location = location;
            }
        }

        internal void SetText(string text)
        {
            txtXml.Text = text;
            txtXml.Select(0, 0);
        }

        /// <summary>
        /// A minimised or maximised window has no size worth keeping, so only a normal one is
        /// saved. The main form writes the settings to disk when it closes.
        /// </summary>
        private void XmlPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                Settings.Default.XmlPreviewSize = Size;
                Settings.Default.XmlPreviewLocation = Location;
            }
        }
    }
}
