namespace ZensaZa.Facebook
{
    /// <summary>
    /// What the add-in keeps between its dialog and the host: the folder the last import wrote
    /// to, which Manager.GetLastImportPath hands to the program.
    /// </summary>
    internal class Options
    {
        private static readonly Options instance = new Options();

        internal static Options Instance
        {
            get { return instance; }
        }

        /// <summary>Null until an import has downloaded images.</summary>
        internal string CacheFolder { get; set; }
    }
}
