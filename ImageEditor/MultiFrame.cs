using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;

namespace ImageEditor
{
    /// <summary>
    /// Builds a multi-page TIFF: the user adds image files to the list and saves the list as one file.
    /// </summary>
    public class MultiFrame : System.Windows.Forms.Form
    {
        // Like Form1's pages, this list is never shown: it holds the page images in order, and
        // fileList shows their file names.
        private ListBox pages = new ListBox();
        private ListBox fileList = new ListBox();
        private Button addButton = new Button();
        private Button saveButton = new Button();

        public MultiFrame()
        {
            Text = "Insert file";
            ClientSize = new Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;
            fileList.SetBounds(8, 8, 404, 244);
            fileList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            addButton.Text = "&Add files...";
            addButton.SetBounds(8, 264, 120, 28);
            addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            addButton.Click += new EventHandler(addButton_Click);
            saveButton.Text = "&Save as TIFF...";
            saveButton.SetBounds(292, 264, 120, 28);
            saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveButton.Click += new EventHandler(saveButton_Click);
            Controls.AddRange(new Control[] { fileList, addButton, saveButton });
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Add Image Files";
            dlg.Filter = "Image files|*.tif;*.tiff;*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            dlg.Multiselect = true;
            // The close box also returns Cancel; any other result adds the chosen files.
            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            foreach (string file in dlg.FileNames)
            {
                // Each Bitmap keeps its file locked until it is disposed. An unreadable file
                // throws here, and the files before it in the selection stay added.
                pages.Items.Add(new Bitmap(file));
                // Both lists grow together, so fileList entry i names pages entry i.
                fileList.Items.Add(Path.GetFileName(file));
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // With no pages, nothing is saved and no dialog appears.
            if (pages.Items.Count == 0) return;

            SaveFileDialog aSaveFileDialog = new SaveFileDialog();
            aSaveFileDialog.Title = "Save the MultiFrame File";
            aSaveFileDialog.Filter = "Tiff files|*.tif";
            aSaveFileDialog.OverwritePrompt = true;
            if (aSaveFileDialog.ShowDialog() == DialogResult.Cancel) return;

            ConvertToMultiPageTiff(pages, aSaveFileDialog.FileName);
            // Setting DialogResult closes the form only after the file has been written; a write
            // failure leaves it open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes every Image in listBox.Items, in order, as the 24bpp RGB pages of one TIFF.
        /// </summary>
        public void ConvertToMultiPageTiff(ListBox listBox, string fileName)
        {
            // Mode "w" creates the file or truncates an existing one; pages are appended in list
            // order.
            using (Tiff tiff = Tiff.Open(fileName, "w"))
            {
                for (int page = 0; page < listBox.Items.Count; page++)
                {
                    Image image = (Image)listBox.Items[page];
                    // Redrawing into 24bpp RGB turns any source format (indexed, 16-bit, 32bpp
                    // with alpha) into 3 bytes per pixel, which matches SAMPLESPERPIXEL 3 and
                    // BITSPERSAMPLE 8. Alpha is not kept.
                    Bitmap rgb = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                    Graphics g = Graphics.FromImage(rgb);
                    // The explicit pixel rectangles draw at 1:1; the simpler DrawImage(image, 0,
                    // 0) would rescale by the source's DPI.
                    g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                    g.Dispose();

                    tiff.SetField(TiffTag.IMAGEWIDTH, rgb.Width);
                    tiff.SetField(TiffTag.IMAGELENGTH, rgb.Height);
                    tiff.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                    tiff.SetField(TiffTag.BITSPERSAMPLE, 8);
                    tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                    tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
                    // One strip holds the whole page.
                    tiff.SetField(TiffTag.ROWSPERSTRIP, rgb.Height);
                    tiff.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
                    // PAGENUMBER takes the zero-based index and the total count; for example, the
                    // third of five pages is written as 2, 5.
                    tiff.SetField(TiffTag.PAGENUMBER, page, listBox.Items.Count);

                    // GDI+ pads each row to a multiple of 4 bytes. For example, width 5 gives 15
                    // pixel bytes but a Stride of 16, so rows are copied one at a time and not as
                    // one block.
                    BitmapData data = rgb.LockBits(new Rectangle(0, 0, rgb.Width, rgb.Height), ImageLockMode.ReadOnly, rgb.PixelFormat);
                    byte[] row = new byte[rgb.Width * 3];
                    for (int y = 0; y < rgb.Height; y++)
                    {
                        // The long arithmetic keeps y * Stride from overflowing int on very large
                        // images.
                        System.Runtime.InteropServices.Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, row.Length);
                        // GDI+ keeps the bytes as blue, green, red; TIFF wants red, green, blue.
                        for (int x = 0; x < row.Length; x += 3)
                        {
                            byte blue = row[x];
                            row[x] = row[x + 2];
                            row[x + 2] = blue;
                        }
                        // Rows go out in increasing y, which LibTiff requires for compressed
                        // strips.
                        tiff.WriteScanline(row, y);
                    }
                    rgb.UnlockBits(data);
                    rgb.Dispose();
                    // WriteDirectory closes this page's directory and starts the next one, so
                    // every tag above must be set again for each page.
                    tiff.WriteDirectory();
                }
            }
        }
    }
}
