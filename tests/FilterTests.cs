/*
 * Each test builds a small synthetic bitmap, puts it into the public bmp field of a new
 * ImageEditor.Form1 and clicks one named Filters menu item. It then checks pixels of whatever
 * bitmap is left in bmp. Most pictures are two flat halves, so the only edge lies at the middle
 * column and pixels away from it show the filter's effect on flat areas. Several filters are
 * expected to return 8bpp indexed bitmaps, and one test checks the notice for an unsupported pixel
 * format.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class FilterTests
{
    /// <summary>Presses the Filters menu item on Form1 with bmp set to the picture, and returns bmp.</summary>
    private static Bitmap Filter(string menuItem, Bitmap picture)
    {
        using (ImageEditor.Form1 form = new ImageEditor.Form1())
        {
            form.bmp = picture;
            Ui.Click(form, menuItem);
            // Assert.Same compares references, so the picture box must show the very bitmap now in
            // bmp, not a copy.
            Assert.Same(form.bmp, Ui.Field<PictureBox>(form, "pictureBoxEx").Image);
            return form.bmp;
        }
    }

    private static Bitmap Fill(Color left, Color right, int width = 8, int height = 8)
    {
        Bitmap picture = new Bitmap(width, height, PixelFormat.Format24bppRgb);
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
                picture.SetPixel(x, y, x < width / 2 ? left : right);
        return picture;
    }

    private static Color Gray(int level)
    {
        return Color.FromArgb(level, level, level);
    }

    [Fact]
    public void MedianRemovesALoneNoisyPixel()
    {
        Bitmap picture = Fill(Color.White, Color.White);
        picture.SetPixel(2, 2, Color.Black);
        // A single black pixel with eight white neighbours has a white 3×3 median, so it must come
        // back as 255.
        Assert.Equal(255, Filter("medianfilterToolStripMenuItem", picture).GetPixel(2, 2).R);
    }

    [Fact]
    public void MedianOnAnUnsupportedFormatShowsTheNotice()
    {
        string notice = null;
        Ui.Answer(form =>
        {
            // The dialog's caption is recorded, and Single fails the test if the dialog has more
            // than one button.
            notice = form.Text;
            Ui.Buttons(form).Single().PerformClick();
        });
        using (ImageEditor.Form1 form = new ImageEditor.Form1())
        {
            // A 16 bpp RGB565 bitmap is expected to be refused with the notice below rather than
            // filtered.
            form.bmp = new Bitmap(4, 4, PixelFormat.Format16bppRgb565);
            Ui.Click(form, "medianfilterToolStripMenuItem");
        }
        Assert.Equal("Source pixel format is not supported", notice);
    }

    [Theory]
    [InlineData("sharpenToolStripMenuItem")]
    [InlineData("gaussianSharpenToolStripMenuItem")]
    public void SharpeningMakesAnEdgeSteeper(string menuItem)
    {
        Bitmap result = Filter(menuItem, Fill(Gray(100), Gray(150), 16, 16));
        // In a 16-pixel-wide picture the edge lies between column 7 (100) and column 8 (150).
        // Sharpening must overshoot on both sides, while column 1, far from the edge, stays at
        // 100.
        Assert.True(result.GetPixel(7, 8).R < 100 && result.GetPixel(8, 8).R > 150);
        Assert.Equal(100, result.GetPixel(1, 8).R);
    }

    [Fact]
    public void AdaptiveSmoothingSmoothsNoiseAndKeepsTheEdge()
    {
        Bitmap picture = Fill(Gray(50), Gray(200));
        // The noisy pixel is 12 above the dark half's 50. It must come back within 50–58, while
        // columns 3 and 4, input 50 and 200, must still differ by more than 100.
        picture.SetPixel(1, 4, Gray(62));
        Bitmap result = Filter("adaptiveSmoothToolStripMenuItem", picture);
        Assert.Equal(PixelFormat.Format8bppIndexed, result.PixelFormat);
        Assert.InRange(result.GetPixel(1, 4).R, 50, 58);
        Assert.True(result.GetPixel(4, 4).R - result.GetPixel(3, 4).R > 100);
    }

    [Fact]
    public void ConservativeSmoothingClampsASpikeToItsNeighbours()
    {
        Bitmap picture = Fill(Gray(100), Gray(120));
        // The white spike sits among neighbours of 100, so clamping to the neighbours' range gives
        // exactly 100; the flat bright half must stay at 120.
        picture.SetPixel(1, 1, Color.White);
        Bitmap result = Filter("conservativeSmoothToolStripMenuItem", picture);
        Assert.Equal(100, result.GetPixel(1, 1).R);
        Assert.Equal(120, result.GetPixel(6, 6).R);
    }

    [Fact]
    public void GammaCorrectionDarkensTheMidTones()
    {
        Bitmap result = Filter("gammaCorrectionToolStripMenuItem", Fill(Gray(128), Color.White));
        Assert.Equal(PixelFormat.Format8bppIndexed, result.PixelFormat);
        Assert.InRange(result.GetPixel(1, 1).R, 62, 66);
        // White is 255 and must stay 255, so the correction moves only tones below full white, as
        // the 128 half shows.
        Assert.Equal(255, result.GetPixel(6, 1).R);
    }

    [Fact]
    public void GrayscaleGivesGrayLevels()
    {
        // The three-argument FromArgb gives pure blue (0, 0, 255).
        Bitmap result = Filter("grayscaleToolStripMenuItem", Fill(Color.Red, Color.FromArgb(0, 0, 255)));
        Assert.Equal(PixelFormat.Format8bppIndexed, result.PixelFormat);
        Assert.Equal(Gray(54), result.GetPixel(1, 1));
        // Pure red and pure blue give different levels, 54 and 18, so the channels are weighted
        // unequally; a plain average would give 85 for both.
        Assert.Equal(Gray(18), result.GetPixel(6, 1));
    }

    [Fact]
    public void YCbCrLinearStretchesTheChroma()
    {
        Color bluish = Color.FromArgb(100, 100, 120);
        Color result = Filter("yCbCrLinearToolStripMenuItem", Fill(bluish, bluish)).GetPixel(1, 1);
        // The input has B − R = 20, so the filtered B − R must exceed 40, more than twice the
        // input difference.
        Assert.True(result.B - result.R > 20 + bluish.B - bluish.R);
    }

    [Fact]
    public void DeskewLevelsTheTextLines()
    {
        Bitmap page = new Bitmap(220, 180, PixelFormat.Format24bppRgb);
        double angle = 6 * Math.PI / 180;
        using (Graphics g = Graphics.FromImage(page))
        using (Pen pen = new Pen(Color.Black, 3))
        {
            g.Clear(Color.White);
            for (int i = 0; i < 4; i++)
                g.DrawLine(pen, 40, 70 + 25 * i, 40 + (int)(140 * Math.Cos(angle)), 70 + 25 * i - (int)(140 * Math.Sin(angle)));
        }
        // While the lines slope, no row catches more than a short piece of a line (under 60 dark
        // pixels). Once levelled, one row must hold more than 125, close to the full width.
        Assert.True(LongestDarkRow(page) < 60);
        Bitmap result = Filter("deskewToolStripMenuItem", page);
        Assert.Equal(PixelFormat.Format8bppIndexed, result.PixelFormat);
        Assert.True(LongestDarkRow(result) > 125);
    }

    private static int LongestDarkRow(Bitmap picture)
    {
        int longest = 0;
        for (int y = 0; y < picture.Height; y++)
        {
            int dark = 0;
            for (int x = 0; x < picture.Width; x++)
                if (picture.GetPixel(x, y).R < 128) dark++;
            longest = Math.Max(longest, dark);
        }
        return longest;
    }
}
