/*
 * Shows a small, always-on-top dialog that reports the progress of a two-stage image job: first
 * the main-image analysis, then matching. The caller calls SetStatus with a start action, then
 * repeated AnalyzedSection or MatchedSection calls, then the matching end action. Each start
 * action shows its progress panel and each end action hides it. StartTime is set at MainImageStart
 * and read by SetDuration to show elapsed time. Pressing Cancel raises CancelRequest for the
 * caller to handle.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using ZensaZa.App.Properties;

#endregion

namespace ZensaZa.App
{
    internal partial class ImageProcess : Form
    {
        private DateTime StartTime;
        private int lastSecCount;

        internal ImageProcess()
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            // Makes the window 50 pixels shorter than its designed height.
            Height -= 50;
        }

        /// <summary>
        /// Cancel has been pressed - must stop processing.
        /// </summary>
        internal event EventHandler CancelRequest;

        /// <summary>
        /// Update the status message.
        /// </summary>
        internal void SetStatus(ProcessActionType action, int items)
        {
            switch (action)
            {
                case ProcessActionType.MainImageStart:
                    StartTime = DateTime.Now;
                    lblStartTime.Text = string.Format(Resources.cap_StartTime, StartTime);
                    lblMainImage.Font = new Font(lblMainImage.Font, FontStyle.Bold);
                    lblMainImage.Text = Resources.cap_Processing;
                    // The maximum is one step more than the item count: with 10 items it is 11, so
                    // ten AnalyzedSection calls leave the bar one step short of full.
                    pbAnalysis.Maximum = items + 1;
                    panStep1a.Visible = true;
                    break;
                case ProcessActionType.MainImageDone:
                    lblMainImage.Font = new Font(lblMainImage.Font, FontStyle.Regular);
                    lblMainImage.Text = Resources.cap_Done;
                    panStep1a.Visible = false;
                    break;
                case ProcessActionType.MatchProcessStart:
                    pbMatches.Maximum = items;
                    lblMatch.Font = new Font(lblMatch.Font, FontStyle.Bold);
                    lblMatch.Text = Resources.cap_Processing;
                    panStep2a.Visible = true;
                    break;
                case ProcessActionType.MatchProcessEnd:
                    lblMatch.Font = new Font(lblMatch.Font, FontStyle.Regular);
                    lblMatch.Text = Resources.cap_Done;
                    panStep2a.Visible = false;
                    break;
            }
            // Processes pending window messages so the labels repaint and a Cancel click can be
            // handled between status calls.
            Application.DoEvents();
        }

        /// <summary>
        /// Update the send pass status message for the next action.
        /// </summary>
        /// <param name="loc"></param>
        /// <param name="totalSections"></param>
        internal void AnalyzedSection(int loc, int totalSections)
        {
            SetDuration();
            lblStep1Message.Text = string.Format(Resources.cap_AnalyzingLocation, loc, totalSections);
            pbAnalysis.Increment(1);
            Application.DoEvents();
        }

        /// <summary>
        /// Update the status message for the next action.
        /// </summary>
        internal void MatchedSection()
        {
            SetDuration();
            pbMatches.Increment(1);
            // Value is read after the increment, so the third call against a maximum of 40 shows 3
            // and 40.
            lblMatchDetails.Text = string.Format(Resources.cap_Formatter5, pbMatches.Value, pbMatches.Maximum);
            Application.DoEvents();
        }

        /// <summary>
        /// Refresh the duration counter on the screen.
        /// </summary>
        private void SetDuration()
        {
            TimeSpan TimeDiff = DateTime.Now.Subtract(StartTime);
            // Only the seconds component (0 to 59) is compared, so the label changes at most once
            // per second. Because lastSecCount starts at 0, nothing is shown during the first
            // second.
            if (TimeDiff.Seconds == lastSecCount)
                return;
            lastSecCount = TimeDiff.Seconds;
            lblDuration.Text = string.Format(Resources.cap_Duration, TimeDiff.Hours, TimeDiff.Minutes, TimeDiff.Seconds);
        }

        /// <summary>
        /// Raises CancelRequest; stopping the work is left to its handlers.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) { CancelRequest(this, EventArgs.Empty); }
    }
}
