namespace ZensaZa.Stubs
{
    internal static class GraphApi
    {
        internal static void Start(string[] args)
        {
        }
    }
}
