using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZensaZa.Controls
{
    /// <summary>
    /// Panel with a title bar. Clicking the title bar folds the panel to the bar's height or
    /// unfolds it to <see cref="ExpandedHeight"/>; the optional help button raises
    /// <see cref="Control.HelpRequested"/> with the panel as sender. Child controls are placed
    /// by their own Location, below the title bar.
    /// </summary>
    public class FoldingPanel : Panel
    {
        #region Fields

        /// <summary>
        /// Height of the title bar in client pixels. A folded panel shows just this bar.
        /// </summary>
        private const int TitleHeight = 26;

        /// <summary>
        /// Side of the square fold and help buttons.
        /// </summary>
        private const int ButtonSize = 16;

        private bool expanded = true;
        private int expandedHeight;
        private bool helpButton;
        private string title = "";
        private bool titleBold;

        #endregion Fields

        #region Methods

        public FoldingPanel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Folding sets the height to the title bar plus the border; unfolding sets ExpandedHeight.
        /// </summary>
        public bool Expanded
        {
            get { return this.expanded; }
            set
            {
                if (this.expanded == value) return;
                this.expanded = value;
                this.Height = value ? this.expandedHeight : TitleHeight + this.Height - this.ClientSize.Height;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Outer height of the unfolded panel. Setting it resizes the panel when unfolded.
        /// </summary>
        public int ExpandedHeight
        {
            get { return this.expandedHeight; }
            set
            {
                this.expandedHeight = value;
                if (this.expanded) this.Height = value;
            }
        }

        /// <summary>
        /// Shows a help button on the title bar.
        /// </summary>
        public bool HelpButton
        {
            get { return this.helpButton; }
            set
            {
                this.helpButton = value;
                this.Invalidate();
            }
        }

        public string Title
        {
            get { return this.title; }
            set
            {
                this.title = value ?? "";
                this.Invalidate();
            }
        }

        public bool TitleBold
        {
            get { return this.titleBold; }
            set
            {
                this.titleBold = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The fold button sits at the right end of the title bar.
        /// </summary>
        private Rectangle FoldButtonBounds
        {
            get
            {
                return new Rectangle(this.ClientSize.Width - ButtonSize - 5, (TitleHeight - ButtonSize) / 2, ButtonSize, ButtonSize);
            }
        }

        /// <summary>
        /// The help button sits left of the fold button.
        /// </summary>
        private Rectangle HelpButtonBounds
        {
            get
            {
                Rectangle fold = this.FoldButtonBounds;
                return new Rectangle(fold.X - ButtonSize - 4, fold.Y, ButtonSize, ButtonSize);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            var bar = new Rectangle(0, 0, this.ClientSize.Width, TitleHeight);
            if (bar.Width <= 0) return;

            using (var brush = new LinearGradientBrush(bar, SystemColors.ControlLightLight, SystemColors.ControlDark, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, bar);
            }
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                g.DrawLine(pen, 0, TitleHeight - 1, bar.Width, TitleHeight - 1);
            }

            int textRight = (this.helpButton ? this.HelpButtonBounds.X : this.FoldButtonBounds.X) - 2;
            var textBounds = new Rectangle(4, 0, Math.Max(0, textRight - 4), TitleHeight);
            using (var font = new Font(this.Font, this.titleBold ? FontStyle.Bold : FontStyle.Regular))
            {
                TextRenderer.DrawText(g, this.title, font, textBounds, SystemColors.ControlText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                    TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // A triangle pointing up folds the panel; pointing down unfolds it.
            Rectangle fold = this.FoldButtonBounds;
            int cx = fold.X + fold.Width / 2;
            int cy = fold.Y + fold.Height / 2;
            Point[] arrow = this.expanded
                ? new[] { new Point(cx - 5, cy + 3), new Point(cx + 5, cy + 3), new Point(cx, cy - 3) }
                : new[] { new Point(cx - 5, cy - 3), new Point(cx + 5, cy - 3), new Point(cx, cy + 3) };
            using (var pen = new Pen(SystemColors.ControlDarkDark))
            {
                g.DrawEllipse(pen, fold.X, fold.Y, fold.Width - 1, fold.Height - 1);
            }
            using (var brush = new SolidBrush(SystemColors.ControlText))
            {
                g.FillPolygon(brush, arrow);
            }

            if (this.helpButton)
            {
                Rectangle help = this.HelpButtonBounds;
                using (var pen = new Pen(SystemColors.ControlDarkDark))
                {
                    g.DrawEllipse(pen, help.X, help.Y, help.Width - 1, help.Height - 1);
                }
                using (var font = new Font(this.Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(g, "?", font, help, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter |
                        TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
                }
            }
        }

        /// <summary>
        /// A click on the help button asks for help; any other click on the title bar folds or
        /// unfolds the panel.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || e.Y >= TitleHeight) return;
            if (this.helpButton && this.HelpButtonBounds.Contains(e.Location))
            {
                this.OnHelpRequested(new HelpEventArgs(this.PointToScreen(e.Location)));
            }
            else
            {
                this.Expanded = !this.expanded;
            }
        }

        #endregion Methods
    }
}
