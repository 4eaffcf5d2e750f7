/*
 * Shows progress while a square grid of image sections is restored. Each Progress call counts one
 * finished section and advances the bar and label. The Cancel button raises CancelRequest and
 * leaves the response to the subscriber.
 */
using System;
using System.Windows.Forms;
using ZensaZa.App.Properties;

namespace ZensaZa.App
{
    internal partial class ImageRestore : Form
    {
        private readonly int totalSections;

        #region Variables

        private int current;

        #endregion Variables

        #region Events

        internal event EventHandler CancelRequest;

        #endregion Events

        #region Methods

        internal ImageRestore(int gridSections)
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            // The grid is square, so 4 sections per side gives 16, and the bar fills after 16
            // Progress calls.
            totalSections = gridSections*gridSections;
            pbRestore.Maximum = totalSections;
        }

        // Progress of the image restoring procedure
        internal void Progress()
        {
            // Count completed sections
            current++;

            // Update progress bar
            pbRestore.Increment(1);
            lblRestoreDetails.Text = string.Format(Resources.cap_Formatter5, current, totalSections);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelRequest(this, EventArgs.Empty);
        }

        #endregion Methods
    }
}
