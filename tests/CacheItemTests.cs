using Xunit;
using ZensaZa.Cache;

namespace ZensaZa.Tests
{
    public class CacheItemTests
    {
        /// <summary>
        /// The cases sit on the cut-offs. 0.49 and 1.66 fall outside every known band, and NaN
        /// fails every comparison, so all three give Aspect_Unknown.
        /// </summary>
        [Theory]
        [InlineData(0.49f, AspectRatioType.Aspect_Unknown)]
        [InlineData(0.5f, AspectRatioType.Aspect_3_2)]
        [InlineData(0.7083333f, AspectRatioType.Aspect_4_3)]
        [InlineData(0.875f, AspectRatioType.Aspect_1_1)]
        [InlineData(1.1666667f, AspectRatioType.Aspect_3_4)]
        [InlineData(1.4166667f, AspectRatioType.Aspect2_3)]
        [InlineData(1.66f, AspectRatioType.Aspect_Unknown)]
        [InlineData(float.NaN, AspectRatioType.Aspect_Unknown)]
        public void AspectRatioTypeFollowsTheCutOffs(float ratio, AspectRatioType expected)
        {
            var item = new CacheItem { AspectRatio = ratio };
            Assert.Equal(expected, item.AspectRatioType);
        }
    }
}
