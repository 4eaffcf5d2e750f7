/*
 * Shared enums and callback delegates for render colour modes, processing patterns, processing
 * stages, rotate and flip options, and progress and cache notifications.
 */
using System;

namespace ZensaZa.App
{
    public enum RenderModeType
    {
        Color,
        Gray,
        Sepia
    }

    public enum ProcessPatternType
    {
        Random,
        Circle,
        TopToBottom,
        LeftToRight
    }

    internal enum ProcessActionType
    {
        MainImageStart,
        MainImageDone,
        MatchProcessStart,
        MatchProcessEnd
    }

    /// <summary>
    /// Each member is a separate bit so options can be combined; None is 0x01 rather than zero, so
    /// it can be set together with Mirror, as in the Project default value of 3.
    /// </summary>
    [Flags]
    public enum RotateFlipMethodType
    {
        None = 0X01,
        Mirror = 0X02,
        Left = 0x04,
        LeftMirror = 0x08,
        Right = 0X10,
        RightMirror = 0x20
    }

}

namespace ZensaZa.App
{
    internal delegate void ProgressDelegate(string message, bool applyMessage);
    internal delegate void AnalyzeProgress(int location, int totalSections);
    internal delegate void DrawImageMatched(ImageInfo cacheItem, int locationX, int locationY);
    internal delegate void ProgressImageMatched();
    internal delegate void NewCacheItem(Cache.CacheItem cacheItem, int cacheSize);
    internal delegate void CacheFolderAction(string relation, string folderName);
    internal delegate bool StartupAction(string Action, string filename);
}
