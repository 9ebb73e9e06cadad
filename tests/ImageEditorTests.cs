/*
 * Drives the image editor window through its own menu items and toolbar buttons, then checks the
 * page counter, the pixels shown and the files written. Most inputs are TIFFs built in a temporary
 * folder for each test instance, and every page of them is one solid colour, so a single pixel
 * tells which page is shown. File dialogs and other modal windows are answered from Ui's queue.
 * Each answer must be queued before the click that opens its dialog, because PerformClick does not
 * return until that dialog closes. Private fields are read by reflection, and Dispose closes the
 * form and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ImageEditorTests : IDisposable
{
    private readonly ImageEditor.Form1 form = new ImageEditor.Form1();
    /// <summary>
    /// A new GUID name for each test instance keeps the instances from sharing files, and Dispose
    /// deletes the whole folder recursively.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public ImageEditorTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(folder, true);
    }

    /// <summary>A TIFF with one 6×4 page of each colour, written by the editor's own MultiFrame.</summary>
    private string Tiff(params Color[] pages)
    {
        // The ListBox is only a container here, because ConvertToMultiPageTiff takes the pages
        // from a ListBox's items.
        ListBox list = new ListBox();
        foreach (Color colour in pages)
        {
            Bitmap page = new Bitmap(6, 4);
            using (Graphics g = Graphics.FromImage(page)) g.Clear(colour);
            list.Items.Add(page);
        }
        // A fresh name on every call lets one test build several TIFFs without overwriting them,
        // except where a test copies over one on purpose.
        string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".tif");
        new ImageEditor.MultiFrame().ConvertToMultiPageTiff(list, path);
        return path;
    }

    private static int Pages(string path)
    {
        // Disposing releases the file handle that a Bitmap loaded from a file keeps, so the folder
        // can still be deleted in Dispose.
        using (Bitmap tiff = new Bitmap(path)) return tiff.GetFrameCount(FrameDimension.Page);
    }

    /// <summary>
    /// The file answer is queued first; the click then blocks inside the dialog until Ui's timer
    /// hands it the path.
    /// </summary>
    private void Open(string path, string button = "openFileToolStripMenuItem")
    {
        Ui.AnswerFile(path);
        Ui.Click(form, button);
    }

    private string Counter
    {
        get { return Ui.Field<ToolStripTextBox>(form, "pageCounterToolStripTextBox").Text; }
    }

    private Color Shown
    {
        // Pages are uniform, so the pixel at (1,1) stands for the whole page.
        get { return ((Bitmap)Ui.Field<PictureBox>(form, "pictureBoxEx").Image).GetPixel(1, 1); }
    }

    [Fact]
    public void OpenShowsTheFirstPageAndPagesThroughTheFile()
    {
        Open(Tiff(Color.Red, Color.Lime, Color.Blue), "openToolStripButton");
        Assert.Equal("1 in 3", Counter);
        Assert.Equal(Color.Red.ToArgb(), Shown.ToArgb());
        Ui.Click(form, "nextPageToolStripButton");
        Ui.Click(form, "nextPageToolStripButton");
        Assert.Equal("3 in 3", Counter);
        Assert.Equal(Color.Blue.ToArgb(), Shown.ToArgb());
        Ui.Click(form, "previousPageToolStripButton");
        Assert.Equal("2 in 3", Counter);

        // Opening another file shows its first page and counts from it.
        Open(Tiff(Color.Black, Color.White, Color.Lime));
        Assert.Equal(Color.Black.ToArgb(), Shown.ToArgb());
        Ui.Click(form, "nextPageToolStripButton");
        Assert.Equal("2 in 3", Counter);

        Open(Tiff(Color.White));
        Assert.Equal("1 in 1", Counter);
        // After a one-page file is opened, the working bitmap must be 24 bits per pixel.
        Assert.Equal(PixelFormat.Format24bppRgb, form.bmp.PixelFormat);

        // A file opened again after a change shows as it is now, not its earlier JPEG copy.
        string path = Tiff(Color.Red);
        Open(path);
        // The file at the same path is overwritten with a blue page between the two opens.
        File.Copy(Tiff(Color.Blue), path, true);
        Open(path);
        // Ranges are used instead of exact colours because a JPEG copy is lossy.
        Assert.True(Shown.B > 240 && Shown.R < 16, "the changed file is shown");
        // Zero pending answers proves that every Open really showed a file dialog and used its
        // path.
        Assert.Equal(0, Ui.Pending);
    }

    [Fact]
    public void SaveWritesTheImageAndOnlyThenCountsAsSaved()
    {
        Open(Tiff(Color.White));
        // Closing the save dialog without a path must leave the saved flag false.
        Ui.Answer(dialog => dialog.Close());
        Ui.Click(form, "saveFileToolStripMenuItem");
        Assert.False(Ui.Field<bool>(form, "saved"));

        string path = Path.Combine(folder, "saved.tif");
        Ui.AnswerFile(path);
        Ui.Click(form, "saveToolStripButton");
        Assert.True(Ui.Field<bool>(form, "saved"));
        Assert.Equal(1, Pages(path));

        // Save and the filters work on the page shown.
        Open(Tiff(Color.Red, Color.Lime, Color.Blue));
        Ui.Click(form, "nextPageToolStripButton");
        path = Path.Combine(folder, "page 2.tif");
        Ui.AnswerFile(path);
        Ui.Click(form, "saveFileToolStripMenuItem");
        // The saved file must hold page 2 (lime), not page 1, because the next button was clicked
        // first.
        using (Bitmap saved = new Bitmap(path)) Assert.Equal(Color.Lime.ToArgb(), saved.GetPixel(1, 1).ToArgb());
        Ui.Click(form, "grayscaleToolStripMenuItem");
        // The source page is pure lime with G 255, so 182 shows the grayscale filter changed the
        // page that is shown.
        Assert.Equal(182, Shown.G);
    }

    [Fact]
    public void MergeAppendsThePages()
    {
        Open(Tiff(Color.Red, Color.Lime));
        // Passing the merge menu item as the button opens the file dialog through it; two pages
        // plus one give "1 in 3".
        Open(Tiff(Color.Blue), "mergeStripMenuItem1");
        Assert.Equal("1 in 3", Counter);
        Ui.Click(form, "nextPageToolStripButton");
        Ui.Click(form, "nextPageToolStripButton");
        Assert.True(Shown.B > 240 && Shown.R < 16, "the merged page, through its JPEG copy, is last");
    }

    [Fact]
    public void DeletePageWritesTheFileWithOnePageLess()
    {
        Open(Tiff(Color.Red, Color.Lime, Color.Blue));
        string path = Path.Combine(folder, "deleted.tif");
        Ui.AnswerFile(path);
        // Deleting asks for a file path and writes the remaining pages there, so page 1 (red) goes
        // and lime becomes the first page.
        Ui.Click(form, "deletePictureToolStripMenuItem");
        Assert.Equal(2, Pages(path));
        using (Bitmap first = new Bitmap(path)) Assert.Equal(Color.Lime.ToArgb(), first.GetPixel(1, 1).ToArgb());
        Assert.Equal("1 in 2", Counter);
        Assert.Equal(Color.Lime.ToArgb(), Shown.ToArgb());

        // At the last page, the page before is shown.
        Open(Tiff(Color.Red, Color.Lime, Color.Blue));
        Ui.Click(form, "nextPageToolStripButton");
        Ui.Click(form, "nextPageToolStripButton");
        path = Path.Combine(folder, "deleted last.tif");
        Ui.AnswerFile(path);
        // When page 3 of 3 is deleted, the counter drops to "2 in 2" and the lime page before it
        // is shown.
        Ui.Click(form, "deletePictureToolStripMenuItem");
        Assert.Equal(2, Pages(path));
        Assert.Equal("2 in 2", Counter);
        Assert.Equal(Color.Lime.ToArgb(), Shown.ToArgb());

        path = Path.Combine(folder, "deleted again.tif");
        Ui.AnswerFile(path);
        // The toolbar button deletes the lime page shown, leaving only the red one.
        Ui.Click(form, "deletePictureToolStripButton");
        Assert.Equal(1, Pages(path));
        Assert.Equal("1 in 1", Counter);
        Assert.Equal(Color.Red.ToArgb(), form.bmp.GetPixel(1, 1).ToArgb());
    }

    [Fact]
    public void InsertFileBuildsAMultiPageTiff()
    {
        string page = Tiff(Color.Red);
        string path = Path.Combine(folder, "inserted.tif");
        // Answers are used in queue order: this one goes to the MultiFrame window, whose two Add
        // clicks and one Save click each open a file dialog, answered by the three AnswerFile
        // calls below.
        Ui.Answer(multiFrame =>
        {
            Assert.IsType<ImageEditor.MultiFrame>(multiFrame);
            Ui.Buttons(multiFrame).First(b => b.Text.Contains("Add")).PerformClick();
            Ui.Buttons(multiFrame).First(b => b.Text.Contains("Add")).PerformClick();
            Ui.Buttons(multiFrame).First(b => b.Text.Contains("Save")).PerformClick();
        });
        Ui.AnswerFile(page);
        Ui.AnswerFile(page);
        Ui.AnswerFile(path);
        Ui.Click(form, "insertFileToolStripMenuItem");
        // The same one-page file is added twice, so the result has two pages.
        Assert.Equal(2, Pages(path));
        Assert.Equal(0, Ui.Pending);
    }

    [Fact]
    public void NewZoomAndRotateChangeTheImage()
    {
        // Zoom steps do not cancel: 100×50 goes to 110×55, and then to 99×49 rather than back to
        // 100×50.
        form.bmp = new Bitmap(100, 50, PixelFormat.Format24bppRgb);
        Ui.Click(form, "zoomInToolStripButton");
        Assert.Equal(new Size(110, 55), form.bmp.Size);
        Ui.Click(form, "zoomOutToolStripButton");
        Assert.Equal(new Size(99, 49), form.bmp.Size);

        form.bmp = new Bitmap(4, 2);
        // Red marks the top-right corner of a 4×2 image; rotating left brings it to (0,0) of a 2×4
        // image.
        form.bmp.SetPixel(3, 0, Color.Red);
        Ui.Click(form, "rotateLeftToolStripButton");
        Assert.Equal(Color.Red.ToArgb(), form.bmp.GetPixel(0, 0).ToArgb());
        // Two right turns make a half turn of the 2×4 image, moving (0,0) to the opposite corner
        // (1,3).
        Ui.Click(form, "rotateRightToolStripButton");
        Ui.Click(form, "rotateRightToolStripButton");
        Assert.Equal(new Size(2, 4), form.bmp.Size);
        Assert.Equal(Color.Red.ToArgb(), form.bmp.GetPixel(1, 3).ToArgb());

        // A new image is filled with the form's background colour.
        Ui.Click(form, "newToolStripButton");
        Assert.Equal(form.BackColor.ToArgb(), form.bmp.GetPixel(1, 3).ToArgb());
    }

    [Fact]
    public void CropCopiesTheBlockOrReportsTheError()
    {
        Bitmap picture = new Bitmap(6, 4);
        picture.SetPixel(3, 2, Color.Red);
        string path = Path.Combine(folder, "crop.png");
        picture.Save(path, ImageFormat.Png);
        // The block's corner is at (2,1), given by the last two arguments, so the red pixel at
        // (3,2) lands at (1,1).
        Bitmap block = (Bitmap)form.Crop(path, 2, 2, 2, 1);
        Assert.Equal(new Size(2, 2), block.Size);
        Assert.Equal(Color.Red.ToArgb(), block.GetPixel(1, 1).ToArgb());

        List<string> shown = new List<string>();
        Ui.AnswerMessage(shown);
        // A missing file gives null and shows exactly one message.
        Assert.Null(form.Crop(Path.Combine(folder, "missing.png"), 2, 2, 0, 0));
        Assert.Single(shown);
    }

    [Fact]
    public void PrintWithTheDialogCancelledPrintsNothing()
    {
        // The path points to no file, and both print dialogs are closed unanswered; zero pending
        // answers proves each click opened one.
        form.filelocation = Path.Combine(folder, "never.tif");
        Ui.Answer(dialog => dialog.Close());
        Ui.Click(form, "printToolStripButton");
        Ui.Answer(dialog => dialog.Close());
        Ui.Click(form, "printFileToolStripMenuItem");
        Assert.Equal(0, Ui.Pending);
    }

    [Fact]
    public void LanguageIsWrittenAndApplied()
    {
        // This is the real settings file in the user's ApplicationData, so the finally block
        // deletes it.
        string settings = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Cyclop/settings.conf";
        try
        {
            Ui.Answer(choose =>
            {
                choose.Controls.OfType<RadioButton>().Single(r => r.Text == "romanian").Checked = true;
                Ui.Buttons(choose).Single().PerformClick();
            });
            Ui.Click(form, "languageToolStripMenuItem");
            Assert.Equal("User Lang=romanian", File.ReadAllLines(settings).Single());
            Assert.Equal("&Fișier", Ui.Field<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
        }
        finally
        {
            File.Delete(settings);
            // The UI culture is reset so that texts checked elsewhere, such as "&File", are read
            // in English.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
        }
    }

    [Fact]
    public void AboutOpens()
    {
        Type shown = null;
        string text = null;
        Ui.Answer(about =>
        {
            shown = about.GetType();
            text = about.Controls.OfType<Label>().Single().Text;
            Ui.Buttons(about).Single().PerformClick();
        });
        Ui.Click(form, "aboutToolStripMenuItem");
        Assert.Equal(typeof(ImageEditor.About), shown);
        // ToString(3) keeps major.minor.build of the assembly version, which the label's text must
        // end with.
        Assert.EndsWith("Version " + typeof(ImageEditor.About).Assembly.GetName().Version.ToString(3), text);
    }
}
