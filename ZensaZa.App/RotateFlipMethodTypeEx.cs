/*
 * Turns a RotateFlipMethodType into a short display label, joining a left or right turn with
 * mirror by a slash.
 */
namespace ZensaZa.App
{
    public static class RotateFlipMethodTypeEx
    {
        public static string ToText(this RotateFlipMethodType rotateFlipMethodType)
        {
            switch (rotateFlipMethodType)
            {
                case RotateFlipMethodType.Mirror:
                    return "Mirror";
                case RotateFlipMethodType.Left:
                    return "Left";
                case RotateFlipMethodType.LeftMirror:
                    return "Left/Mirror";
                case RotateFlipMethodType.Right:
                    return "Right";
                case RotateFlipMethodType.RightMirror:
                    return "Right/Mirror";
                // Any value not matched above reads as "None".
                default:
                    return "None";
            }
        }
    }
}
