/*
 * Scales a bitmap to fit inside a width-by-height box while keeping its aspect ratio; a null
 * source yields a blank bitmap of the requested size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Finanzplaner {
    public class BitmapHelper
    {

        public static Bitmap ReSizeImage(Bitmap source, int width, int height)
        {
            if (source == null)
                return new Bitmap(width, height);

            // Example: a 400x200 source in a 100x100 box gives fact 2, which exceeds 1, so height
            // becomes 50 and the result is 100x50.
            double fact = (double)source.Width/source.Height;
            if (fact > (double)width / height)
                height = (int)(width / fact);
            else
                width = (int)(height * fact);

            Bitmap result = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(result);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(source, 0, 0, width, height);
            return result;
        }
    }
}
