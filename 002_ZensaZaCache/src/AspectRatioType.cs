using System;

namespace ZensaZa.Cache
{
    /// <summary>
    /// Each format is its own bit; the LandscapeWide/PortraitTall names stand for the same values
    /// as the Aspect_ names.
    /// </summary>
    [Flags]
    public enum AspectRatioType
    {
        Aspect_Unknown = 0x00,
        Aspect_3_2 = 0x01,
        Aspect_4_3 = 0x02,
        Aspect_1_1 = 0x04,
        Aspect_3_4 = 0x08,
        Aspect2_3 = 0x10,

        LandscapeWide16_9 = Aspect_3_2,
        LandscapeWide4_3 = Aspect_4_3,
        PortraitTall4_3 = Aspect_3_4,
        PortraitTall16_9 = Aspect2_3
    }
}
