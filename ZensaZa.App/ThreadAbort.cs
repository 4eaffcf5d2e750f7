/*
 * Holds a one-way abort request: either Abort overload sets AbortPending and stores Data, and
 * nothing here clears the flag again.
 */
namespace ZensaZa.App
{
    class ThreadAbort
    {
        internal ThreadAbort()
        {
            AbortPending = false;
        }

        internal void Abort()
        {
            Data = "";
            AbortPending = true;
        }

        internal void Abort(string data)
        {
            Data = data;
            AbortPending = true;
        }

        internal bool AbortPending { get; private set; }
        internal string Data { get; private set; }
    }
}
