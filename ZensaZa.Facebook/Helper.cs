/*
 * Localizes a WinForms control tree. Each method builds a resource key from a prefix and a
 * control's Name, and applies any string found as a tooltip, caption or menu text. Each public
 * entry point walks the tree recursively: controls through Controls, and menus through each
 * ToolStripMenuItem's DropDown items. A missing or empty string leaves the current value as it is.
 */
#region Residing Namespaces

using System.Windows.Forms;
using System.Drawing.Drawing2D;

#endregion

namespace ZensaZa.Facebook
{
    class Helper
    {
        #region SetToolTips

        public static void SetToolTips(Control ctl)
        {
            ToolTip ttControl = new ToolTip();
            ttControl.IsBalloon = true;
            ttControl.UseAnimation = true;
            ttControl.UseFading = true;
            ttControl.ShowAlways = true;
            // Setting AutomaticDelay also resets the other delays, so it has to come first. The
            // next two lines then override InitialDelay and ReshowDelay, while AutoPopDelay stays
            // at ten times 3000, that is 30000 ms.
            ttControl.AutomaticDelay = 3000;
            ttControl.ReshowDelay = 100;
            ttControl.InitialDelay = 25;
            SetToolTips(ctl, ttControl);
        }

        /// <summary>
        /// The whole tree shares one ToolTip instance, so every matching control registers with the
        /// same component.
        /// </summary>
        static void SetToolTips(Control ctl, ToolTip ttControl)
        {
            string ToolTip = Properties.Resources.ResourceManager.GetString("tt_" + ctl.Name, Properties.Resources.Culture);
            if (!string.IsNullOrEmpty(ToolTip)) { ttControl.SetToolTip(ctl, ToolTip); }
            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                SetToolTips(ctl.Controls[i], ttControl);
            }
        }

        #endregion

        #region SetCaptions

        public static void SetCaptions(Control ctl)
        {
            string caption = Properties.Resources.ResourceManager.GetString("txt_" + ctl.Name, Properties.Resources.Culture);
            if (!string.IsNullOrEmpty(caption)) { ctl.Text = caption; }
            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                SetCaptions(ctl.Controls[i]);
            }
        }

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
                string text = Properties.Resources.ResourceManager.GetString("mnu_" + items[i].Name, Properties.Resources.Culture);
                if (!string.IsNullOrEmpty(text)) { items[i].Text = text; }
                ToolStripMenuItem menuItem = items[i] as ToolStripMenuItem;
                if (menuItem != null) { SetMenu(menuItem.DropDown.Items); }
            }
        }
        #endregion
    }
}
