using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.Controls
{
    /// <summary>
    /// Track bar with three captions beneath it, at the left end, the centre and the right end.
    /// The range and value properties pass through to the track bar. Scroll is raised only when
    /// the user moves the track bar; setting Value in code does not raise it.
    /// </summary>
    public class TextSlider : UserControl
    {
        #region Fields

        private readonly TrackBar trackBar;
        private string textLeft = "";
        private string textCenter = "";
        private string textRight = "";

        #endregion Fields

        #region Events

        /// <summary>
        /// Raised when the user moves the track bar. Hides the ScrollEventHandler event of
        /// ScrollableControl.
        /// </summary>
        public new event EventHandler Scroll;

        #endregion Events

        #region Methods

        public TextSlider()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.trackBar = new TrackBar();
            this.trackBar.AutoSize = false;
            this.trackBar.TickStyle = TickStyle.BottomRight;
            this.trackBar.Scroll += this.trackBar_Scroll;
            this.Controls.Add(this.trackBar);
            this.LayoutTrackBar();
        }

        public int Minimum
        {
            get { return this.trackBar.Minimum; }
            set { this.trackBar.Minimum = value; }
        }

        public int Maximum
        {
            get { return this.trackBar.Maximum; }
            set { this.trackBar.Maximum = value; }
        }

        public int Value
        {
            get { return this.trackBar.Value; }
            set { this.trackBar.Value = value; }
        }

        public int TickFrequency
        {
            get { return this.trackBar.TickFrequency; }
            set { this.trackBar.TickFrequency = value; }
        }

        public int LargeChange
        {
            get { return this.trackBar.LargeChange; }
            set { this.trackBar.LargeChange = value; }
        }

        public int SmallChange
        {
            get { return this.trackBar.SmallChange; }
            set { this.trackBar.SmallChange = value; }
        }

        public string TextLeft
        {
            get { return this.textLeft; }
            set
            {
                this.textLeft = value ?? "";
                this.Invalidate();
            }
        }

        public string TextCenter
        {
            get { return this.textCenter; }
            set
            {
                this.textCenter = value ?? "";
                this.Invalidate();
            }
        }

        public string TextRight
        {
            get { return this.textRight; }
            set
            {
                this.textRight = value ?? "";
                this.Invalidate();
            }
        }

        /// <summary>
        /// The track bar fills the client area above one line of caption text.
        /// </summary>
        private void LayoutTrackBar()
        {
            Size client = this.ClientSize;
            this.trackBar.SetBounds(0, 0, client.Width, Math.Max(0, client.Height - this.Font.Height - 2));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            this.LayoutTrackBar();
            base.OnLayout(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.LayoutTrackBar();
        }

        /// <summary>
        /// Draws the three captions in the line below the track bar.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int top = this.trackBar.Bottom;
            var line = new Rectangle(4, top, Math.Max(0, this.ClientSize.Width - 8), this.ClientSize.Height - top);
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.Top | TextFormatFlags.NoPrefix;
            TextRenderer.DrawText(e.Graphics, this.textLeft, this.Font, line, this.ForeColor, flags | TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, this.textCenter, this.Font, line, this.ForeColor, flags | TextFormatFlags.HorizontalCenter);
            TextRenderer.DrawText(e.Graphics, this.textRight, this.Font, line, this.ForeColor, flags | TextFormatFlags.Right);
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            this.Scroll?.Invoke(this, e);
        }

        #endregion Methods
    }
}
