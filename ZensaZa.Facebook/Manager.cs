using System;
using System.Windows.Forms;
using ZensaZa.App;

namespace ZensaZa.Facebook
{
    public class Manager : IImportAddin, IAddin
    {
        #region IImportAddin Members

        public string ImportFolder()
        {
            return Properties.Settings.Default.CacheFolder;
        }

        /// <summary>
        /// Stays 0 until it is assigned or passed to Import(int); the parameterless Import forwards
        /// whatever value it holds.
        /// </summary>
        public int Capacity { get; set; }

        public ImportResultType Import()
        {
            return Import(Capacity);
        }

        public ImportResultType Import(int capacity)
        {
            // Stored so that a later parameterless Import reuses this capacity.
            Capacity = capacity;

            // When the alert setting is on, Cancel ends the import with Fail before the import
            // dialog is created, and OK falls through to it.
            if (Properties.Settings.Default.ShowCopyrightsAlert)
                if (MessageBox.Show(Properties.Resources.msg_Copyright,
                    Properties.Resources.cap_FacebookAddIn,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return ZensaZa.App.ImportResultType.Fail;

            using (FacebookImport dialog = new FacebookImport(capacity))
            {
                // Blocks until the form closes, so ImportedImages holds its final value.
                dialog.ShowDialog();
                if (dialog.ImportedImages)
                    return ZensaZa.App.ImportResultType.Success;
                else
                    return ZensaZa.App.ImportResultType.Fail;
            }
        }

        public string GetLastImportPath()
        {
            // Reads the Options singleton rather than the saved setting that ImportFolder returns,
            // so the two can differ, and this one is null until an import has downloaded images.
            return Options.Instance.CacheFolder;
        }

        public string AddinCategory()
        {
            return Properties.Resources.cap_Import;
        }

        public string AddinName()
        {
            return Properties.Resources.cap_Facebook;
        }

        public string Version()
        {
            // This reports the plug-in assembly's version, not the host's.
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        #endregion
    }
}
