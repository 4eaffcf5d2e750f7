/*
 * Four named image orientations, including keeping the original shape.
 */
namespace ZensaZa.Cache
{
    public enum ImageOrientationType
    {
        Landscape,
        Portrait,
        Squared,
        Original
    }
}
