/*
 * Turns an aspect ratio category into a width-to-height label for display, and offers matching of
 * two categories as an extension method that defers entirely to Helper, so both share one rule.
 */
using ZensaZa.Cache;

namespace ZensaZa.App
{
    public static class AspectRatioTypeEx
    {
        /// <summary>
        /// Width to height, as the cut-offs in CacheItem.GetAspectRatioType sort them.
        /// </summary>
        public static string ToText(this AspectRatioType aspectRatioType)
        {
            switch (aspectRatioType)
            {
                case AspectRatioType.Aspect_3_2:
                    return "3:2";
                case AspectRatioType.Aspect_4_3:
                    return "4:3";
                case AspectRatioType.Aspect_1_1:
                    return "1:1";
                case AspectRatioType.Aspect_3_4:
                    return "3:4";
                case AspectRatioType.Aspect2_3:
                    return "2:3";
                // Any value without its own case, including ones added to the enum later, shows as
                // "Unknown" instead of throwing.
                default:
                    return "Unknown";
            }
        }

        public static bool IsMatchingAspectRatio(this AspectRatioType aspectRatioType, AspectRatioType other)
        {
            // The matching rule lives in Helper.IsMatchingAspectRatio, so changing it there
            // changes this method too.
            return Helper.IsMatchingAspectRatio(aspectRatioType, other);
        }
    }
}
