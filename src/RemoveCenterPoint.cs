/*
 * Blackens pixels whose four side neighbours include two bright ones meeting at a corner, or three
 * bright ones, editing and returning the passed bitmap. Reads and writes share one bitmap, so a
 * pixel blackened earlier counts as dark for later checks.
 */
using DllFastBitmap;
using System.Drawing;

namespace DllRemoveCenterPoint
{
    public class RemoveCenterPoint
    {
        public static Bitmap removeCenterPoint(Bitmap img) {
            int w = img.Width;
            int h = img.Height;
            FastBitmap f = new FastBitmap(img);
            f.Lock();
            
            for (int i = 0 ; i < w ; i++) {
                for (int j = 0; j < h; j++) {  
                  
                    int l = hasPoint(i - 1, j, f);
                    int u = hasPoint(i, j - 1, f);
                    int r = hasPoint(i + 1, j, f);
                    int d = hasPoint(i, j + 1, f);
                    int brightNeighbours = r + u + l + d;

                    if (brightNeighbours == 3) {
                        f.SetPixel(i, j, Color.Black);
                    }
                    // Only the neighbours decide, and the pixel's own colour is never read. For
                    // example, r=1 with u=1 turns it black, but l=1 with r=1 alone does not.
                    if ((r == 1 && u == 1) ||
                        (u == 1 && l == 1) ||
                        (l == 1 && d == 1) ||
                        (r == 1 && d == 1))
                    {
                        f.SetPixel(i, j, Color.Black);
                    }
                }
            }

            f.Unlock();
            return img;
        }

        /// <summary>
        /// Returns 1 or 0 so the four results can be summed, and coordinates outside the image
        /// count as dark.
        /// </summary>
        private static int hasPoint(int x, int y, FastBitmap img)
        {
            if (x >= img.Width || x < 0)
            {
                return 0;
            }
            else
            {
                if (y >= img.Height || y < 0)
                {
                    return 0;
                }
                else
                {
                    Color c = img.GetPixel(x, y);
                    // Grey 101,101,101 sums to 303 and counts as bright, while 100,100,100 sums to
                    // exactly 300 and does not.
                    if (c.R + c.B + c.G > 300)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
    }
}
