using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace DllFastBitmap
{
    /// <summary>
    /// Reads and writes a Bitmap's pixels through a copy of its locked 32bpp ARGB bits.
    /// </summary>
    public class FastBitmap
    {
        private readonly Bitmap img;
        private BitmapData data;
        private int[] pixels;

        public FastBitmap(Bitmap img)
        {
            this.img = img;
            Width = img.Width;
            Height = img.Height;
        }

        public int Width { get; }

        public int Height { get; }

        /// <summary>
        /// Locks img's pixels and copies them for GetPixel and SetPixel.
        /// </summary>
        public void Lock()
        {
            data = img.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            pixels = new int[Width * Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
        }

        public Color GetPixel(int x, int y)
        {
            return Color.FromArgb(pixels[y * Width + x]);
        }

        public void SetPixel(int x, int y, Color color)
        {
            pixels[y * Width + x] = color.ToArgb();
        }

        /// <summary>
        /// Writes the changed pixels back into img and unlocks it.
        /// </summary>
        public void Unlock()
        {
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            img.UnlockBits(data);
        }
    }
}
