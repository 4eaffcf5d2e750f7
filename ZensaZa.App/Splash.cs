using System.Windows.Forms;

namespace ZensaZa.App
{
    /// <summary>
    /// The picture shown while the program starts. Program runs it on its own thread and closes
    /// it, so the window has no border and nothing to click.
    /// </summary>
    internal partial class Splash : Form
    {
        internal Splash()
        {
            InitializeComponent();
            Helper.SetCaptions(this);
        }
    }
}
