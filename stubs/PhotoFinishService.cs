namespace ZensaZa.Stubs
{
    internal static class PhotoFinishService
    {
        internal static void Start(string[] args)
        {
        }
    }
}
