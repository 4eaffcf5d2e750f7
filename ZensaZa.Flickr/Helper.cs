/*
 * Localizes a Windows Forms control tree from the project's resource strings. Captions come from
 * "txt_" keys, tooltips from "tt_" keys and menu texts from "mnu_" keys, each key being the prefix
 * plus the control's or item's Name. Each public method walks depth-first through child controls
 * or drop-down items, and a missing or empty resource leaves the current text as it is.
 */
using System.Text;
using System.Windows.Forms;
using ZensaZa.Flickr.Properties;

namespace ZensaZa.Flickr
{
    internal class Helper
    {
        public static void SetToolTips(Control ctl)
        {
            var tt = new ToolTip();
            tt.IsBalloon = true;
            tt.UseAnimation = true;
            tt.UseFading = true;
            tt.ShowAlways = true;
            tt.AutomaticDelay = 3000;
            // AutomaticDelay resets the other delays, so ReshowDelay and InitialDelay must be set
            // after it: 3000 gives a 30000 ms AutoPopDelay, then InitialDelay drops from 3000 to 25.
            tt.ReshowDelay = 100;
            tt.InitialDelay = 25;
            Helper.SetToolTips(ctl, tt);
        }

        /// <summary>
        /// One ToolTip instance is passed down the recursion, so every control in the tree
        /// registers with the same balloon settings.
        /// </summary>
        private static void SetToolTips(Control ctl, ToolTip ttControl)
        {
            var ttText = Resources.ResourceManager.GetString("tt_" + ctl.Name, Resources.Culture);
            if (!string.IsNullOrEmpty(ttText))
            {
                ttControl.SetToolTip(ctl, ttText);
            }

            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                SetToolTips(ctl.Controls[i], ttControl);
            }
        }

        public static void SetCaptions(Control ctl)
        {
            var caption = Resources.ResourceManager.GetString("txt_" + ctl.Name, Resources.Culture);
            if (!string.IsNullOrEmpty(caption))
            {
                ctl.Text = caption;
            }

            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                SetCaptions(ctl.Controls[i]);
            }
        }

        /// <summary>
        /// Several menu strips can be passed at once; with none, nothing happens.
        /// </summary>
        internal static void SetMenu(params MenuStrip[] mnu)
        {
            for (int i = 0; i < mnu.Length; i++)
            {
                SetMenu(mnu[i].Items);
            }
        }

        private static void SetMenu(ToolStripItemCollection items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                var caption = Resources.ResourceManager.GetString("mnu_" + items[i].Name, Resources.Culture);
                if (!string.IsNullOrEmpty(caption))
                {
                    items[i].Text = caption;
                }
                // Items of other kinds still get a caption lookup above but are not descended
                // into.
                var menuItem = items[i] as ToolStripMenuItem;
                if (menuItem != null)
                {
                    SetMenu(menuItem.DropDown.Items);
                }
            }
        }
    }
}
