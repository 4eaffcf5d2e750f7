using System;
using System.IO;

namespace ZensaZa.Flickr
{
    /// <summary>
    /// What the add-in keeps while the program runs: the folder the last import wrote to, which
    /// Manager.GetLastImportPath hands to the program.
    /// </summary>
    internal sealed class Options
    {
        private static readonly Options instance = new Options();

        private Options()
        {
        }

        internal static Options Instance
        {
            get { return instance; }
        }

        internal string CacheFolder { get; set; }

        /// <summary>
        /// The folder imports write to: the one of the settings, or Pictures/Download/Flickr
        /// while none is set.
        /// </summary>
        internal static string SettingsCacheFolder
        {
            get
            {
                var folder = Properties.Settings.Default.CacheFolder;
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Download", "Flickr");
                return folder;
            }
        }
    }
}
