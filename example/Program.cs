using System.Drawing;
using DllRemoveCenterPoint;

namespace Example
{
    public class Program
    {
        /// <summary>
        /// Loads the image file args[0], runs removeCenterPoint on it and saves the result to args[1].
        /// </summary>
        public static void Main(string[] args)
        {
            Bitmap img = new Bitmap(args[0]);
            RemoveCenterPoint.removeCenterPoint(img).Save(args[1]);
        }
    }
}
