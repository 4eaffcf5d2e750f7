namespace ZensaZa.Stubs
{
    internal static class VersionService
    {
        internal static void Start(string[] args)
        {
        }
    }
}
