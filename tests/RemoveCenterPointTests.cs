/*
 * Checks removeCenterPoint on uniformly filled 2×2 bitmaps: that it changes and returns the same
 * bitmap, which pixels it blackens, and where the brightness cutoff lies.
 */
using System.Drawing;
using Xunit;

namespace DllRemoveCenterPoint.Tests
{
    public class RemoveCenterPointTests
    {
        private static Bitmap Filled(Color color)
        {
            Bitmap img = new Bitmap(2, 2);
            using (Graphics g = Graphics.FromImage(img))
            {
                g.Clear(color);
            }
            return img;
        }

        [Fact]
        public void BlackensPixelsWithBrightNeighboursOnTwoAdjacentSidesInPlace()
        {
            Bitmap img = Filled(Color.White);

            // Assert.Same requires the same instance back, so the later GetPixel reads on img see
            // changes made in place.
            Assert.Same(img, RemoveCenterPoint.removeCenterPoint(img));
            Assert.Equal(Color.Black.ToArgb(), img.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.White.ToArgb(), img.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.White.ToArgb(), img.GetPixel(0, 1).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), img.GetPixel(1, 1).ToArgb());
        }

        [Theory]
        [InlineData(101, true)]
        [InlineData(100, false)]
        public void NeighboursAreBrightOnlyWhenRPlusGPlusBIsOverThreeHundred(int blue, bool blackened)
        {
            // Channel sums are 100+100+101 = 301, just over 300, and 100+100+100 = 300, exactly at
            // the limit and expected unchanged.
            Bitmap img = Filled(Color.FromArgb(100, 100, blue));

            RemoveCenterPoint.removeCenterPoint(img);

            Assert.Equal(blackened, img.GetPixel(0, 0).ToArgb() == Color.Black.ToArgb());
        }
    }
}
