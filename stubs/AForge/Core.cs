// Stand-in for the AForge.NET imaging library (no registry serves it): a small working replacement,
// own code, with only the members that Form1 calls. Pixel work shared by the filters lives here.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge
{
    public class DoubleRange
    {
        public double Min, Max;

        public DoubleRange(double min, double max)
        {
            Min = min;
            Max = max;
        }
    }
}

namespace AForge.Imaging
{
    /// <summary>The bytes of a locked bitmap: 1 (8 bpp gray), 3 (BGR) or 4 (BGRA) bytes a pixel.</summary>
    internal sealed class PixelBuffer
    {
        public readonly int Width, Height, Stride, Channels;
        public readonly byte[] Data;

        public PixelBuffer(BitmapData data)
        {
            Width = data.Width;
            Height = data.Height;
            Stride = data.Stride;
            Channels = ChannelsOf(data.PixelFormat, false);
            Data = new byte[Stride * Height];
            Marshal.Copy(data.Scan0, Data, 0, Data.Length);
        }

        public static int ChannelsOf(PixelFormat format, bool colourOnly)
        {
            switch (format)
            {
                case PixelFormat.Format8bppIndexed:
                    if (!colourOnly) return 1;
                    break;
                case PixelFormat.Format24bppRgb:
                    return 3;
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppArgb:
                    return 4;
            }
            throw new ArgumentException("Source pixel format is not supported by the filter: " + format);
        }

        public void WriteTo(BitmapData data)
        {
            Marshal.Copy(Data, 0, data.Scan0, Data.Length);
        }

        /// <summary>The value of channel c at (x, y), the coordinates clamped to the image.</summary>
        public int At(int x, int y, int c)
        {
            x = Math.Min(Math.Max(x, 0), Width - 1);
            y = Math.Min(Math.Max(y, 0), Height - 1);
            return Data[y * Stride + x * Channels + c];
        }

        /// <summary>The colour channels of a pixel; the alpha byte of 32 bpp is left alone.</summary>
        public int ColourChannels
        {
            get { return Math.Min(Channels, 3); }
        }

        public static byte Clamp(double value)
        {
            return (byte)Math.Max(0, Math.Min(255, Math.Round(value)));
        }

        public static Bitmap NewGray(int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = bitmap.Palette;
            for (int i = 0; i < 256; i++) palette.Entries[i] = Color.FromArgb(i, i, i);
            bitmap.Palette = palette;
            return bitmap;
        }
    }
}

namespace AForge.Imaging.Filters
{
    /// <summary>A filter that changes a bitmap's pixels in place, channel by channel.</summary>
    public abstract class InPlaceFilter
    {
        internal virtual bool ColourOnly
        {
            get { return false; }
        }

        public void ApplyInPlace(Bitmap bitmap)
        {
            PixelBuffer.ChannelsOf(bitmap.PixelFormat, ColourOnly);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.ReadWrite, bitmap.PixelFormat);
            try
            {
                PixelBuffer source = new PixelBuffer(data);
                PixelBuffer target = new PixelBuffer(data);
                for (int y = 0; y < source.Height; y++)
                    for (int x = 0; x < source.Width; x++)
                        Process(source, target.Data, x, y, y * source.Stride + x * source.Channels);
                target.WriteTo(data);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }

        /// <summary>Writes the new value of pixel (x, y), which starts at offset in target.</summary>
        internal abstract void Process(PixelBuffer source, byte[] target, int x, int y, int offset);
    }

    /// <summary>A filter that works on each colour channel of a 3×3 neighbourhood.</summary>
    public abstract class NeighbourhoodFilter : InPlaceFilter
    {
        internal override void Process(PixelBuffer source, byte[] target, int x, int y, int offset)
        {
            int[] window = new int[9];
            for (int c = 0; c < source.ColourChannels; c++)
            {
                for (int i = 0; i < 9; i++) window[i] = source.At(x + i % 3 - 1, y + i / 3 - 1, c);
                target[offset + c] = PixelBuffer.Clamp(Combine(window));
            }
        }

        /// <summary>The new value of the centre, window[4], from its 3×3 window in rows.</summary>
        internal abstract double Combine(int[] window);
    }
}
