#region using
using System;
using ZensaZa.App;
using System.Windows.Forms;
using System.Reflection;
using ZensaZa.Flickr.Properties;
#endregion

namespace ZensaZa.Flickr
{
    /// <summary>
    /// Flickr module entry point.
    /// </summary>
    public class Manager : IImportAddin
    {
        public string ImportFolder()
        {
            return Settings.Default.CacheFolder;
        }

        public int Capacity
        {
            get;
            set;
        }

        public ImportResultType Import()
        {
            return this.Import(Capacity);
        }

        /// <summary>
        /// Stores the capacity first, so a later parameterless Import reuses the same limit.
        /// </summary>
        public ImportResultType Import(int capacity)
        {
            this.Capacity = capacity;
            if (Settings.Default.ShowCopyrightsAlert &&
                MessageBox.Show(Resources.msg_Copyright, Resources.cap_FlickrAddIn, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation)
                == DialogResult.Cancel)
                return ImportResultType.Cancel;


            using (FlickrImportForm f = new FlickrImportForm(capacity))
            {
                f.ShowDialog();

                // Closing the dialog reports Cancel unless the form flagged that images were
                // imported, so the dialog result itself is not consulted.
                if (f.ImportedImages)
                    return ImportResultType.Success;
                else
                    return ImportResultType.Cancel;
            }
        }

        /// <summary>
        /// Reads the cache folder from Options, while ImportFolder reads it from Settings, so the
        /// two can differ.
        /// </summary>
        public string GetLastImportPath()
        {
            return Options.Instance.CacheFolder;
        }

        /// <summary>
        /// Get add-in category (eg. Import, Export, Theme). 
        /// </summary>
        public string AddinCategory()
        {
            return Resources.cap_Import;
        }


        /// <summary>
        /// Get add-in name as will be displayed in the interface.
        /// </summary>
        /// <returns>Add-in name</returns>
        public string AddinName()
        {
            return Resources.cap_Flickr;
        }


        /// <summary>
        /// Get add-in version number.
        /// </summary>
        /// <returns>Version number</returns>
        public string Version()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
