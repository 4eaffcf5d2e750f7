using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.Controls
{
    /// <summary>
    /// Combo box whose item texts hold columns separated by '\t'. With an owner draw mode it
    /// draws each column at its tab stop, so the columns line up.
    /// </summary>
    public class TabbedComboBox : ComboBox
    {
        #region Fields

        /// <summary>
        /// Left edge of each column, in pixels from the item's left edge. Columns past the last
        /// stop follow the previous column after a default gap.
        /// </summary>
        private int[] tabStops = new int[0];

        private const TextFormatFlags ColumnFlags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter |
            TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Sets the tab stops from the current items: each column starts after the widest text
        /// of the column before it plus a gap of <paramref name="padding"/> character widths
        /// (the width of "0"). The drop-down widens to show every column.
        /// Example: a widest first column of 80 pixels and a padding of 3 with a 6 pixel "0"
        /// start the second column at 98.
        /// </summary>
        public void SetAutoTabStops(int padding)
        {
            int gap = padding * this.MeasureColumn("0");
            var widths = new List<int>();
            for (int i = 0; i < this.Items.Count; i++)
            {
                string[] columns = this.GetItemText(this.Items[i]).Split('\t');
                for (int c = 0; c < columns.Length; c++)
                {
                    int width = this.MeasureColumn(columns[c]);
                    if (c == widths.Count) widths.Add(width);
                    else if (width > widths[c]) widths[c] = width;
                }
            }

            this.tabStops = new int[widths.Count];
            int x = 0;
            for (int c = 0; c < widths.Count; c++)
            {
                this.tabStops[c] = x;
                x += widths[c] + gap;
            }

            int fullWidth = x - gap + 4 + SystemInformation.VerticalScrollBarWidth;
            this.DropDownWidth = Math.Max(this.Width, fullWidth);
            this.Invalidate();
        }

        private int MeasureColumn(string text)
        {
            return TextRenderer.MeasureText(text, this.Font, Size.Empty, ColumnFlags).Width;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                string[] columns = this.GetItemText(this.Items[e.Index]).Split('\t');
                int left = e.Bounds.X + 2;
                int x = left;
                for (int c = 0; c < columns.Length; c++)
                {
                    if (c < this.tabStops.Length)
                    {
                        x = Math.Max(x, left + this.tabStops[c]);
                    }
                    if (x >= e.Bounds.Right) break;

                    var bounds = new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height);
                    TextRenderer.DrawText(e.Graphics, columns[c], e.Font, bounds, e.ForeColor, ColumnFlags);
                    x += this.MeasureColumn(columns[c]) + this.MeasureColumn("0");
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        #endregion Methods
    }
}
