using System.Drawing;
using System.Drawing.Imaging;
using AForge.Imaging.Filters;

namespace ImageEditor
{
    /// <summary>
    /// Makes the 8bpp grayscale copies that the skew checker and the gray filters work on.
    /// </summary>
    public class _8bitmap
    {
        /// <summary>
        /// Returns an 8bpp indexed copy with a 256-level gray palette of a bitmap in any format. The
        /// source is first drawn into a 24bpp RGB bitmap, so indexed and ARGB pages are read alike.
        /// </summary>
        public Bitmap To8bpp(Bitmap bmp)
        {
            Bitmap rgb = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(rgb);
            g.Clear(Color.White);
            g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel);
            g.Dispose();

            Bitmap gray = new Grayscale(0.299, 0.587, 0.114).Apply(rgb);
            rgb.Dispose();
            return gray;
        }
    }
}
