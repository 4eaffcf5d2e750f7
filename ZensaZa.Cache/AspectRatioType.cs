namespace ZensaZa.Cache
{
    /// <summary>
    /// The LandscapeWide/PortraitTall names stand for the same values as the Aspect_ names. The
    /// values suit the XOR tests of Helper.IsMatchingOrientation and IsMatchingAspectRatio: 3:2 ^ 4:3
    /// and 3:4 ^ 2:3 both give 3 (same orientation), 3:2 ^ 2:3 and 4:3 ^ 3:4 both give 7 (same
    /// aspect ratio turned on its side), and no other pair of different values gives 3 or 7.
    /// </summary>
    public enum AspectRatioType
    {
        Aspect_Unknown = 0,
        Aspect_3_2 = 1,
        Aspect_4_3 = 2,
        Aspect_1_1 = 8,
        Aspect_3_4 = 5,
        Aspect2_3 = 6,

        LandscapeWide16_9 = Aspect_3_2,
        LandscapeWide4_3 = Aspect_4_3,
        PortraitTall4_3 = Aspect_3_4,
        PortraitTall16_9 = Aspect2_3
    }
}
