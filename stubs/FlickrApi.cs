namespace ZensaZa.Stubs
{
    internal static class FlickrApi
    {
        internal static void Start(string[] args)
        {
        }
    }
}
