using System.Windows.Forms;

namespace ZensaZa.App
{
    /// <summary>
    /// Explains the watermark check box of the print export: each print gets its row and column
    /// written small in its bottom-right corner, so the prints can be laid out in order.
    /// </summary>
    internal partial class WatermarkPopup : Form
    {
        internal WatermarkPopup()
        {
            InitializeComponent();
            Helper.SetCaptions(this);
        }
    }
}
