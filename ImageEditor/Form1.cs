/*
 * Runs a TIFF page viewer and editor around a hidden ListBox of page bitmaps. Opening a file
 * splits it into pages, and ShowPage displays the page at curcounter and makes it bmp. Filters,
 * zoom and rotation work on bmp and push the result into the picture box. In-place changes also
 * alter the stored page, but handlers that assign a new bitmap to bmp leave the list entry as it
 * was. Deleting a page asks where to write the remaining pages through MultiFrame. On load, a
 * clipboard bitmap becomes the first page and the UI culture comes from a "User Lang=" line in a
 * settings file; closing asks before discarding an unsaved bmp.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Tpsc.Controls;
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using System.IO;
using VistaTaskDialog;

namespace ImageEditor
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ListBox pages;
        /// <summary>
        /// Path picked in the last open, merge or print dialog; the print handlers overwrite it
        /// too.
        /// </summary>
        public string filelocation;
        /// <summary>
        /// Working image that every filter, zoom, rotate and save acts on. It is null until an
        /// open, a merge or a clipboard bitmap at load sets it; after ShowPage it is the same
        /// object as the current entry in pages.
        /// </summary>
        public Bitmap bmp;
        /// <summary>
        /// Zero-based index into pages of the shown page; ShowPage writes it one-based in the
        /// counter box.
        /// </summary>
        private int curcounter = 0;
        /// <summary>
        /// Text after the '=' of the last "User Lang" line read from the settings file in
        /// Form1_Load, or null if no such line was read.
        /// </summary>
        public string lang;
        /// <summary>
        /// Path of the temporary JPEG made from a single-page source, built from the source's base
        /// name in the temp folder.
        /// </summary>
        private string newName;
        private ToolStrip toolStrip1;
        private PictureBoxEx pictureBoxEx;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openFileToolStripMenuItem;
        private ToolStripMenuItem saveFileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem FiltersToolStripMenuItem;
        private ToolStripMenuItem insertFileToolStripMenuItem;
        private ToolStripMenuItem deletePictureToolStripMenuItem;
        private ToolStripMenuItem medianfilterToolStripMenuItem;
        private ToolStripMenuItem deskewToolStripMenuItem;
        private ToolStripMenuItem sharpenToolStripMenuItem;
        private ToolStripMenuItem adaptiveSmoothToolStripMenuItem;
        private ToolStripMenuItem conservativeSmoothToolStripMenuItem;
        private ToolStripMenuItem gammaCorrectionToolStripMenuItem;
        private ToolStripMenuItem gaussianSharpenToolStripMenuItem;
        private ToolStripMenuItem grayscaleToolStripMenuItem;
        private ToolStripMenuItem yCbCrLinearToolStripMenuItem;
        private ToolStripLabel pageToolStripLabel;
        private ToolStripTextBox pageCounterToolStripTextBox;
        private ToolStripButton previousPageToolStripButton;
        private ToolStripButton nextPageToolStripButton;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton helpToolStripButton;
        private ToolStripMenuItem HelpStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton zoomInToolStripButton;
        private ToolStripButton zoomOutToolStripButton;
        private ToolStripMenuItem saveFromClipboardToolStripMenuItem;
        private ToolStripMenuItem OptionsStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton deletePictureToolStripButton;
        private Troschuetz.UICultureChanger uiCultureChanger1;
        private ToolStripMenuItem mergeStripMenuItem1;
        private ToolStripMenuItem printFileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton rotateLeftToolStripButton;
        private ToolStripButton rotateRightToolStripButton;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// These four hold screen coordinates, because the mouse handlers read Cursor.Position
        /// rather than the control-relative e.X and e.Y.
        /// </summary>
        public int initialx = 0;
        public int initialy = 0 ;
        public int finalx = 0;
        public int finaly = 0 ;
        /// <summary>
        /// Set to true whenever a save dialog for bmp is confirmed; Form1_FormClosing reads it to
        /// decide whether to ask before closing.
        /// </summary>
        private bool saved = false;
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			
			//
			// Required for Windows Form Designer support
			//
            pages = new ListBox();
            // pages is never added to the form's controls. It serves only as the in-memory
            // ordered list of page images that the navigation, delete and multi-page save code
            // index into.
            pages.DrawMode = DrawMode.OwnerDrawVariable;
			// Builds the menus and toolbar and wires every Click handler. pages already exists at
			// this point, so no handler can find it null.
			InitializeComponent();

		}
        public void ResizePictureBox()
        {

        }


        private void pictureBoxEx_MouseMove(object sender, MouseEventArgs e)
        {
           
        }


        /// <summary>
        /// Copies the width by height region whose top-left corner is (x, y) in the image file into
        /// a new 24-bit bitmap. For example, Crop(path, 100, 50, 10, 20) takes source columns 10 to
        /// 109 and rows 20 to 69. Any failure shows the exception message and returns null, so
        /// callers must check the result.
        /// </summary>
        public Image Crop(string img, int width, int height, int x, int y)
        {

            try
            {
                // An image loaded from a path keeps the file open until it is disposed, which
                // happens once the region has been drawn.
                Image image = Image.FromFile(img);
                Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                // Only the resolution metadata changes; the pixel size stays width by height.
                bitmap.SetResolution(80, 60);

                Graphics g = Graphics.FromImage(bitmap);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                // The source and destination rectangles have the same size, so pixels are copied
                // one to one with no scaling.
                g.DrawImage(image, new Rectangle(0, 0, width, height), x, y, width, height, GraphicsUnit.Pixel);

                image.Dispose();
                g.Dispose();

                return bitmap;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        private void pictureBoxEx_MouseDown(object sender, MouseEventArgs e)
        {
            // The press position is stored in screen coordinates for use together with the release
            // position below.
            initialx = Cursor.Position.X;
            initialy = Cursor.Position.Y;
        }

        private void pictureBoxEx_MouseUp(object sender, MouseEventArgs e)
        {
            finalx = Cursor.Position.X;
            finaly = Cursor.Position.Y;
        }

		/// <summary>
		/// The toolbar's open button is wired to this handler as well. The handler loads a TIFF and
		/// replaces every page in the list with the pages of that file.
		/// </summary>
		private void openFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Open Image File";
            dlg.Filter = "TIFF Files|*.tif";
            dlg.DefaultExt = "tif";
            dlg.FilterIndex = 1;
            dlg.FileName = "";
            // The dialog result is not read. A cancel shows up as FileName staying empty, which is
            // why it is cleared beforehand.
            dlg.ShowDialog();
            
            if (dlg.FileName == "") return;
            
            filelocation = dlg.FileName;         
                         
            // A Bitmap built from a path keeps that file open for as long as the bitmap lives.
            bmp = new Bitmap(filelocation);

  
            // Only a single-page file is re-encoded. A multi-page file keeps its original frames.
            if (bmp.GetFrameCount(FrameDimension.Page) > 1)
            {
            }
            else
            {
                  
                // For example, C:\scans\doc.tif becomes doc here and then doc.jpg in the user's
                // temp folder.
                newName = Path.GetFileNameWithoutExtension(filelocation);

                string tempdir = Path.GetTempPath();

                newName = Path.Combine(tempdir, newName + ".jpg");

                // The temp file is rewritten on every open, so a source that shares the base name
                // of an earlier one shows its own pages.
                bmp.Save(newName, ImageFormat.Jpeg);


                bmp = null;
                // From here on, bmp is the decoded JPEG rather than the TIFF, and ShowPage below
                // puts it in the picture box. Later filters and saves work on this re-encoded copy.
                // The JPEG is read into memory, so the temp file is not kept locked and the next
                // open or merge of the same name can rewrite it.
                bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(newName)));
            }

            // The list is emptied so that the new file replaces the old pages instead of being
            // added to them, as merge does.
            if (pages.Items.Count > 0) pages.Items.Clear();

            if (bmp.GetFrameCount(FrameDimension.Page) > 1)
            {
                // Each frame is made active and drawn onto its own bitmap, so every page can be
                // shown and edited without touching the active-frame state of the source. The
                // copies have the 32bpp ARGB format that new Bitmap(w, h) gives, whatever the
                // source format was.
                for (int i = 0; i < bmp.GetFrameCount(FrameDimension.Page); i++)
                {
                    bmp.SelectActiveFrame(FrameDimension.Page, i);
                    Bitmap bmp2 = new Bitmap(bmp.Width, bmp.Height);
                    Graphics gr = Graphics.FromImage(bmp2);
                    gr.InterpolationMode = InterpolationMode.NearestNeighbor;
                    gr.DrawImageUnscaled(bmp, 0, 0);
                    gr.Dispose();
                    // A position of -1 appends, which keeps the pages in file order.
                    AddFrameToList(bmp2, -1);
                }
            }
            else
                AddFrameToList(bmp, 0);

            // The first page is shown and becomes bmp. A three-page file starts at "1 in 3".
            curcounter = 0;
            ShowPage();
		}
        

        /// <summary>
        /// Writes only bmp, the shown page, as a single-image TIFF; the other pages in the list are
        /// not saved. Once the dialog is confirmed, saved becomes true even when bmp is null.
        /// </summary>
        private void saveFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
                  SaveFileDialog aSaveFileDialog = new SaveFileDialog();
                  aSaveFileDialog.Title = "Specify Destination Filename";
                  aSaveFileDialog.Filter = "Tiff files|*.tif";
                  aSaveFileDialog.FilterIndex = 1;
                  aSaveFileDialog.OverwritePrompt = true;
                  if (aSaveFileDialog.ShowDialog() != DialogResult.Cancel)
                  {
                
                     if (bmp != null)
                     bmp.Save(aSaveFileDialog.FileName, ImageFormat.Tiff);
                     saved = true;
                  }
           
        }

        /// <summary>
        /// The median filter changes bmp in place. Because bmp is the current list entry after
        /// ShowPage, the stored page keeps the change when the user pages away.
        /// </summary>
        private void medianfilterToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
           
            try
            {
                if (bmp != null)
                {
                    Median mf = new Median();
                    mf.ApplyInPlace(bmp);

                    pictureBoxEx.Image = bmp;
                }
            }
            catch (Exception ex)
            {
                // Only the unsupported-pixel-format error produces a dialog here; any other
                // exception shows nothing.
                if (ex.ToString().Contains("Source pixel format is not supported"))
                {
                    TaskDialog td = new TaskDialog("Source pixel format is not supported", "", TaskDialog.IconType.Question);
                    // The dialog's yes button is labelled OK, and its result changes nothing.
                    td.SetButtonYesText("OK", "");
                    if (td.ShowDialog() == DialogResult.Yes)
                    {
                    }
                }
            }
            
        }

        /// <summary>
        /// Measures the skew of the 8-bit copy that b.To8bpp returns and rotates that copy by the
        /// opposite angle. A measured angle of 2.5 degrees gives a rotation of -2.5. The rotated
        /// result replaces bmp and the picture, but the entry in pages stays as it was.
        /// </summary>
        private void deskewToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            try
            {
                if (bmp != null)
                {
                    _8bitmap b = new _8bitmap();
                    Bitmap gray = b.To8bpp(bmp);
                    // lock image
                    Rectangle rect = new Rectangle(0, 0, gray.Width, gray.Height);
                    // The skew checker and the rotate filter both read from this locked pixel
                    // data, not from the Bitmap object.
                    System.Drawing.Imaging.BitmapData grayData =
                        gray.LockBits(rect, ImageLockMode.ReadWrite, gray.PixelFormat);
                
                    // create instance of skew checker
                    DocumentSkewChecker skewChecker = new DocumentSkewChecker();
                    // get documents skew angle
                    double angle = skewChecker.GetSkewAngle(grayData);

                    RotateBilinear filter = new RotateBilinear(-angle);

                    Bitmap dstImage = filter.Apply(grayData);

                    pictureBoxEx.Image = dstImage;
                    bmp = dstImage;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void sharpenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            
            try
            {
                if (bmp != null)
                {
                    // Changes bmp in place, so the current stored page is sharpened as well.
                    Sharpen s = new Sharpen();
                    s.ApplyInPlace(bmp);
                    pictureBoxEx.Image = bmp;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Smooths an 8-bit copy of bmp, not bmp itself. The copy replaces bmp and the picture,
        /// while pages keeps the unfiltered page.
        /// </summary>
        private void adaptiveSmoothToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            try
            {
                if (bmp != null)
                {
                    _8bitmap b = new _8bitmap();

                    Bitmap gray = b.To8bpp(bmp);

                    AdaptiveSmoothing asf = new AdaptiveSmoothing();
                    asf.ApplyInPlace(gray);
                    pictureBoxEx.Image = gray;

                    bmp = gray;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void conservativeSmoothToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
           
            try
            {
                if (bmp != null)
                {
                    // Changes bmp in place, so the current stored page is smoothed as well.
                    ConservativeSmoothing cs = new ConservativeSmoothing();
                    cs.ApplyInPlace(bmp);
                    pictureBoxEx.Image = bmp;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Applies gamma 0.5 to an 8-bit copy of bmp. As with adaptive smoothing, the copy replaces
        /// bmp but not the entry in pages.
        /// </summary>
        private void gammaCorrectionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
           
            try
            {
                if (bmp != null)
                {

                    _8bitmap b = new _8bitmap();

                    Bitmap gray = b.To8bpp(bmp);

                    GammaCorrection gc = new GammaCorrection(0.5);
                    gc.ApplyInPlace(gray);
                    pictureBoxEx.Image = gray;
                    bmp = gray;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void gaussianSharpenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            
            try
            {
                if (bmp != null)
                {
                    // The arguments are sigma 4 and kernel size 11. The filter changes bmp in
                    // place, so the pixel format must be one the filter accepts, otherwise the
                    // error is shown below.
                    GaussianSharpen s = new GaussianSharpen(4, 11);
                    s.ApplyInPlace(bmp);
                    pictureBoxEx.Image = bmp;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Builds a new 8-bit gray image whose value per pixel is 0.2125 R + 0.7154 G + 0.0721 B.
        /// The pixel (200, 100, 50) gives 42.5 + 71.54 + 3.605, about 117. The new image replaces
        /// bmp and the picture but not the list entry.
        /// </summary>
        private void grayscaleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            
            try
            {
                if (bmp != null)
                {
                    Grayscale s = new Grayscale(0.2125, 0.7154, 0.0721);
                    Bitmap img = s.Apply(bmp);
                    pictureBoxEx.Image = img;
                    bmp = img;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        private void yCbCrLinearToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            
            try
            {
                if (bmp != null)
                {
                    // Stretches the given Cb and Cr input ranges linearly onto the default output
                    // ranges and clamps values that fall outside them. The middle of the Cb range,
                    // -0.0565, maps to 0. The filter works in place on bmp.
                    YCbCrLinear s = new YCbCrLinear();
                    s.InCb = new DoubleRange(-0.276, 0.163);
                    s.InCr = new DoubleRange(-0.202, 0.500);
                    s.ApplyInPlace(bmp);
                    pictureBoxEx.Image = bmp;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }

        /// <summary>
        /// Paints the shown image over with the control's back color. When that image is the
        /// current page, as it is after ShowPage, the stored page is blanked too.
        /// Graphics.FromImage throws on indexed pixel formats, such as the 8-bit result of the
        /// grayscale filter.
        /// </summary>
        private void newToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (pictureBoxEx.Image != null)
            {
                Graphics g = System.Drawing.Graphics.FromImage(pictureBoxEx.Image);
                g.Clear(pictureBoxEx.BackColor);
            }
        }

        /// <summary>
        /// Same steps as the menu open handler. The single-page test is written as an equality here
        /// instead of an empty branch.
        /// </summary>
        private void openToolStripButton_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Open Image File";
            dlg.Filter = "TIFF Files|*.tif";
            dlg.DefaultExt = "tif";
            dlg.FilterIndex = 1;
            dlg.FileName = "";
            dlg.ShowDialog();
            

            if (dlg.FileName == "") return;

            filelocation = dlg.FileName;

            bmp = new Bitmap(filelocation);

            // As in the menu open, only a single-page file goes the JPEG route, which holds one
            // frame; a multi-page file is left as loaded.
            if (bmp.GetFrameCount(FrameDimension.Page) == 1)
            {
                newName = Path.GetFileNameWithoutExtension(filelocation);


                // The JPEG goes to the temp folder, as in the menu open, and is rewritten on
                // every open.
                newName = Path.Combine(Path.GetTempPath(), newName + ".jpg");

                bmp.Save(newName, ImageFormat.Jpeg);


                bmp = null;
                bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(newName)));
            }

            if (pages.Items.Count > 0) pages.Items.Clear();

            if (bmp.GetFrameCount(FrameDimension.Page) > 1)
            {
                for (int i = 0; i < bmp.GetFrameCount(FrameDimension.Page); i++)
                {
                    bmp.SelectActiveFrame(FrameDimension.Page, i);
                    Bitmap bmp2 = new Bitmap(bmp.Width, bmp.Height);
                    Graphics gr = Graphics.FromImage(bmp2);
                    gr.InterpolationMode = InterpolationMode.NearestNeighbor;
                    gr.DrawImageUnscaled(bmp, 0, 0);
                    gr.Dispose();
                    AddFrameToList(bmp2, -1);
                }
            }
            else
                AddFrameToList(bmp, 0);

            curcounter = 0;
            ShowPage();
        }

        /// <summary>
        /// Same as the menu save: only bmp is written, and saved becomes true once the dialog is
        /// confirmed.
        /// </summary>
        private void saveToolStripButton_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog aSaveFileDialog = new SaveFileDialog();
            aSaveFileDialog.Title = "Specify Destination Filename";
            aSaveFileDialog.Filter = "Tiff files|*.tif";
            aSaveFileDialog.FilterIndex = 1;
            aSaveFileDialog.OverwritePrompt = true;
            if (aSaveFileDialog.ShowDialog() != DialogResult.Cancel)
            {

                if (bmp != null)
                    bmp.Save(aSaveFileDialog.FileName, ImageFormat.Tiff);
                saved = true;
            }
        }

        /// <summary>
        /// Asks for an existing TIFF file and hands it to the shell's "Print" verb. What prints is
        /// the file on disk, not bmp or any unsaved edit, and filelocation is overwritten as a side
        /// effect.
        /// </summary>
        private void printToolStripButton_Click(object sender, System.EventArgs e)
        {
            
            OpenFileDialog aOpenFileDialog = new OpenFileDialog();
            aOpenFileDialog.Title = "Specify Destination Filename";
            aOpenFileDialog.Filter = "Tiff files|*.tif";
            aOpenFileDialog.FilterIndex = 1;
            if (aOpenFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                filelocation = aOpenFileDialog.FileName;
            }
            else return;

            if (filelocation != null)
            { 
            System.Diagnostics.Process processObj = new System.Diagnostics.Process();
            processObj.StartInfo.FileName = filelocation;
            processObj.StartInfo.Verb = "Print";
            processObj.StartInfo.CreateNoWindow = true;
            processObj.Start();
            }
            
        }

        private void cutToolStripButton_Click(object sender, System.EventArgs e)
        {
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, so exiting from the menu also gets the unsaved-changes
            // prompt.
            Close();
        }

        private void insertFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens MultiFrame as a modal dialog; the pages list and bmp are not touched here.
            MultiFrame f = new MultiFrame();
            f.ShowDialog();
        }

        private void previousPageToolStripButton_Click(object sender, System.EventArgs e)
        {
            // The guard already ensures curcounter is above 0, so the decrement below never goes
            // negative. On the first page nothing happens.
            if (pages.Items.Count > 0 && curcounter > 0)
            {
                if (--curcounter >= 0)
                {
                    ShowPage();
                }
            }
            
        }

        private void nextPageToolStripButton_Click(object sender, System.EventArgs e)
        {

            // With 3 pages and curcounter at 2 the guard fails and the view stays on page 3; from
            // 1 it moves to 2 and shows "3 in 3".
            if (pages.Items.Count > 0 && curcounter < pages.Items.Count -1)
            {
                if (++curcounter <  pages.Items.Count)
                {

                    ShowPage();
                }
            }
        }

        /// <summary>
        /// Resamples the pixels themselves, not just the view, so a later save writes the enlarged
        /// image. For example, 1000 by 800 becomes 1100 by 880. A zoom out then gives about 990 by
        /// 792, so the two steps do not cancel. The new bitmap replaces bmp but not the entry in
        /// pages.
        /// </summary>
        private void zoomInToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (bmp != null)
            {
                Bitmap aBitmap = new Bitmap((int)(1.1f * bmp.Width), (int)(1.1f * bmp.Height));
                
                Graphics graph = Graphics.FromImage(aBitmap);

                // Scale image to appropriate size
                graph.InterpolationMode = InterpolationMode.High;
                graph.CompositingQuality = CompositingQuality.HighQuality;
                graph.SmoothingMode = SmoothingMode.AntiAlias;
                graph.DrawImage(bmp, new Rectangle(0, 0, aBitmap.Width, aBitmap.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel);
                graph.Dispose();

                pictureBoxEx.Image = aBitmap;
                bmp = aBitmap;
            }
        }

        private void zoomOutToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (bmp != null)
            {
                
                // Shrinks by a tenth with the fraction dropped. Once a side comes to 0, the Bitmap
                // constructor throws, because a width and height of at least 1 are required.
                Bitmap aBitmap = new Bitmap((int)(0.9f * bmp.Width), (int)(0.9f * bmp.Height));
                Graphics graph = Graphics.FromImage(aBitmap);

                // Scale image to appropriate size
                graph.InterpolationMode = InterpolationMode.High;
                graph.CompositingQuality = CompositingQuality.HighQuality;
                graph.SmoothingMode = SmoothingMode.AntiAlias;
                graph.DrawImage(bmp, new Rectangle(0, 0, aBitmap.Width, aBitmap.Height), 0, 0,  bmp.Width, bmp.Height, GraphicsUnit.Pixel);
                graph.Dispose();

                pictureBoxEx.Image = aBitmap;
                bmp = aBitmap;
            }
        }

        /// <summary>
        /// Saves whatever bitmap the clipboard holds straight to a TIFF file. The local bmp hides
        /// the field, so the editor's image, the pages list and saved are left alone. If the
        /// clipboard holds no bitmap, nothing is written and no message is shown.
        /// </summary>
        private void saveFromClipboardToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog aSaveFileDialog = new SaveFileDialog();
            aSaveFileDialog.Title = "Specify Destination Filename";
            aSaveFileDialog.Filter = "Tiff files|*.tif";
            aSaveFileDialog.FilterIndex = 1;
            aSaveFileDialog.OverwritePrompt = true;
            if (aSaveFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                if (Clipboard.GetDataObject() != null)
                {
                    IDataObject data = Clipboard.GetDataObject();

                    // Check for image.
                    if (data.GetDataPresent(DataFormats.Bitmap))
                    {
                        Bitmap bmp = (Bitmap)data.GetData(DataFormats.Bitmap, true);
                        bmp.Save(aSaveFileDialog.FileName, ImageFormat.Tiff);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the current page, shows the page that takes its place, and then asks where to
        /// write the remaining pages as one multi-page TIFF. A cancel leaves the list shortened but
        /// writes nothing. Deleting the only page skips ShowPage, so the picture box and bmp keep
        /// the removed image. For example, at page 3 of 3, a delete leaves "2 in 2".
        /// </summary>
        private void deletePictureToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (pages.Items.Count > 0)
            {

                string resultName = "";
                pages.Items.RemoveAt(curcounter);
                // The page now at curcounter is shown, one back when the last page went.
                if (curcounter > 0 && curcounter == pages.Items.Count) curcounter--;
                if (pages.Items.Count > 0) ShowPage();

                SaveFileDialog aSaveFileDialog = new SaveFileDialog();
                aSaveFileDialog.Title = "You must save the new MultiFrame File";
                aSaveFileDialog.Filter = "Tiff files|*.tif";
                aSaveFileDialog.FilterIndex = 1;
                aSaveFileDialog.OverwritePrompt = true;
                if (aSaveFileDialog.ShowDialog() != DialogResult.Cancel)
                    resultName = aSaveFileDialog.FileName;

                MultiFrame m = new MultiFrame();
                // Only a confirmed dialog gives a name, so a cancel skips the write.
                if (resultName != "") m.ConvertToMultiPageTiff(pages, resultName);
            }
        }

        /// <summary>
        /// Loads any clipboard bitmap as the starting page list and then applies the UI culture
        /// from the settings file. If that file does not exist, English is used.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            if (Clipboard.GetDataObject() != null)
            {
                IDataObject data = Clipboard.GetDataObject();                

                // Check for image.
                if (data.GetDataPresent(DataFormats.Bitmap))
                {
                    Bitmap bmp0 = (Bitmap)data.GetData(DataFormats.Bitmap, true);
                    
                    pictureBoxEx.Image = bmp0;

                    bmp = bmp0;              
                    
                    
                    if (pages.Items.Count > 0) pages.Items.Clear();

                    // A clipboard bitmap normally has one frame and goes to the else branch.
                    // curcounter stays 0 here, which matches the "1 in N" text set below.
                    if (bmp.GetFrameCount(FrameDimension.Page) > 1)
                    {
                        for (int i = 0; i < bmp.GetFrameCount(FrameDimension.Page); i++)
                        {
                            bmp.SelectActiveFrame(FrameDimension.Page, i);
                            Bitmap bmp2 = new Bitmap(bmp.Width, bmp.Height);
                            Graphics gr = Graphics.FromImage(bmp2);
                            gr.InterpolationMode = InterpolationMode.NearestNeighbor;
                            gr.DrawImageUnscaled(bmp, 0, 0);
                            gr.Dispose();
                            AddFrameToList(bmp2, -1);
                        }
                    }
                    else
                        AddFrameToList(bmp, 0);

                    pageCounterToolStripTextBox.Text = "1 in " + pages.Items.Count;
                }

                
            }

            // The settings file sits in a fixed subfolder of the user's roaming application-data
            // folder.
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cyclop\\settings.conf"))
            {
                System.IO.StreamReader file = new System.IO.StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cyclop\\settings.conf");

                string line;

                while ((line = file.ReadLine()) != null)
                {
                    // Each matching line is split on '=' and the second piece is taken, so the
                    // last matching line wins. "User Lang=romanian" gives "romanian", while "User
                    // Lang = romanian" gives " romanian", which matches none of the checks below,
                    // so no culture is applied. A matching line without '=' makes values[1] throw.
                    if (line.Contains("User Lang"))
                    {
                        char[] splitchar = { '=' };
                        string[] values = line.Split(splitchar);
                        
                        lang = values[1];
                       
                    }
                }
                file.Close();

                // A known value selects English or Romanian. An unknown value, or a file with no
                // "User Lang" line, applies no culture and leaves the form as InitializeComponent
                // built it.
                if (!string.IsNullOrEmpty(lang))
                {
                    if (lang.Equals("default"))
                    {
                        uiCultureChanger1.ApplyCulture(new CultureInfo("en"));
                    }

                    if (lang.Equals("english"))
                    {
                        uiCultureChanger1.ApplyCulture(new CultureInfo("en"));
                    }
                    if (lang.Equals("romanian"))
                    {
                        uiCultureChanger1.ApplyCulture(new CultureInfo("ro"));
                    }
                }
            }
            else
            {
                uiCultureChanger1.ApplyCulture(new CultureInfo("en"));
            }
             
        }

        /// <summary>
        /// A pos of -1 appends; any other value inserts at that index, which must lie between 0 and
        /// the current count, or the list throws.
        /// </summary>
        private void AddFrameToList(Image i, int pos)
        {
            if (pos == -1)
                pages.Items.Add(i);
            else
                pages.Items.Insert(pos, i);
        }

        /// <summary>
        /// Shows the page at curcounter, makes it bmp, and writes the counter as "current in total".
        /// </summary>
        private void ShowPage()
        {
            // curcounter must be a valid index here. Every caller either sets it to 0 after
            // filling the list or keeps it within bounds first.
            pictureBoxEx.Image = (Image)pages.Items[curcounter];
            // From here on, bmp and the list entry are the same object, so in-place filters and
            // rotations also change the stored page.
            bmp = (Bitmap)pages.Items[curcounter];
            pageCounterToolStripTextBox.Text = (curcounter+1) + " in " + pages.Items.Count;
        }

        /// <summary>
        /// Same steps as the delete menu item: remove the current page, move back when the last one
        /// went, show the page, then offer to write the rest.
        /// </summary>
        private void deletePictureToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (pages.Items.Count > 0)
            {

                string resultName = "";
                pages.Items.RemoveAt(curcounter);
                // The page now at curcounter is shown, one back when the last page went.
                if (curcounter > 0 && curcounter == pages.Items.Count) curcounter--;
                if (pages.Items.Count > 0) ShowPage();

                SaveFileDialog aSaveFileDialog = new SaveFileDialog();
                aSaveFileDialog.Title = "You must save the new MultiFrame File";
                aSaveFileDialog.Filter = "Tiff files|*.tif";
                aSaveFileDialog.FilterIndex = 1;
                aSaveFileDialog.OverwritePrompt = true;
                if (aSaveFileDialog.ShowDialog() != DialogResult.Cancel)
                    resultName = aSaveFileDialog.FileName;

                MultiFrame m = new MultiFrame();
                if (resultName != "") m.ConvertToMultiPageTiff(pages, resultName);
            }
        }

        /// <summary>
        /// Appends the pages of another TIFF to the current list without clearing it, so 3 pages
        /// plus a 2-page file give 5. bmp becomes the merged file's image. The counter text is
        /// reset to "1 in N", but curcounter keeps its old value.
        /// </summary>
        private void mergeStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Open Image File";
            dlg.Filter = "TIFF Files|*.tif";
            dlg.DefaultExt = "tif";
            dlg.FilterIndex = 1;
            dlg.FileName = "";
            dlg.ShowDialog();

            // As in open, a cancel is detected by the file name staying empty.
            if (dlg.FileName == "") return;

            filelocation = dlg.FileName;

            bmp = new Bitmap(filelocation);

            if (bmp.GetFrameCount(FrameDimension.Page) > 1)
            {
               
            }
            else
            {

              

                newName = Path.GetFileNameWithoutExtension(filelocation);

                string tempdir = Path.GetTempPath();

                newName = Path.Combine(tempdir, newName + ".jpg");

                bmp.Save(newName, ImageFormat.Jpeg);


                pictureBoxEx.Image = null;
                // The picture box gets its own decode of the JPEG, a separate object from the one
                // bmp receives two lines below.
                pictureBoxEx.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(newName)));

                bmp = null;
                bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(newName)));


            }
           
            if (bmp.GetFrameCount(FrameDimension.Page) > 1)
            {
                for (int i = 0; i < bmp.GetFrameCount(FrameDimension.Page); i++)
                {
                    bmp.SelectActiveFrame(FrameDimension.Page, i);
                    Bitmap bmp2 = new Bitmap(bmp.Width, bmp.Height);
                    Graphics gr = Graphics.FromImage(bmp2);
                    gr.InterpolationMode = InterpolationMode.NearestNeighbor;
                    gr.DrawImageUnscaled(bmp, 0, 0);
                    gr.Dispose();
                    AddFrameToList(bmp2, -1);
                }
            }
            else
                AddFrameToList(bmp, -1);

            pageCounterToolStripTextBox.Text = "1 in " + pages.Items.Count;
        }

        private void toolStripComboBox1_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Same parsing as Form1_Load: the text after the first '=' of the last line containing
        /// "User Lang". It returns an empty string when the file is missing or holds no such line.
        /// </summary>
        public string ReturnLang(string file)
        {
            string mylang = "";

            if (File.Exists(file))
            {
                System.IO.StreamReader filein = new System.IO.StreamReader(file);

                string line;

                while ((line = filein.ReadLine()) != null)
                {
                    if (line.Contains("User Lang"))
                    {
                        char[] splitchar = { '=' };
                        string[] values = line.Split(splitchar);

                        mylang = values[1];
                    }
                }
                filein.Close();
            }

            return mylang;
        }

        /// <summary>
        /// Same steps as the print toolbar button: the chosen file on disk is sent to the shell's
        /// "Print" verb.
        /// </summary>
        private void printFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog aOpenFileDialog = new OpenFileDialog();
            aOpenFileDialog.Title = "Specify Destination Filename";
            aOpenFileDialog.Filter = "Tiff files|*.tif";
            aOpenFileDialog.FilterIndex = 1;
            if (aOpenFileDialog.ShowDialog() != DialogResult.Cancel)
            {
                filelocation = aOpenFileDialog.FileName;
            }
            else return;

            if (filelocation != null)
            {
                System.Diagnostics.Process processObj = new System.Diagnostics.Process();
                processObj.StartInfo.FileName = filelocation;
                processObj.StartInfo.Verb = "Print";
                processObj.StartInfo.CreateNoWindow = true;
                processObj.Start();
            }
        }

        /// <summary>
        /// Asks only when bmp is set and saved is false. Answering No sets e.Cancel, which keeps
        /// the form open. saved is only ever set to true, so after one confirmed save the question
        /// no longer appears. A bitmap taken from the clipboard at load counts as unsaved.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bmp != null)
            {
                if (saved) { }
                else
                {
                    TaskDialog td = new TaskDialog("Do you want to exit without saving?", "", TaskDialog.IconType.Question);
                    td.SetButtonYesText("Yes", "");
                    td.SetButtonNoText("No", "");
                    if (td.ShowDialog() == DialogResult.Yes)
                    {

                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// RotateFlip turns the pixels of bmp itself, which is also the shown image and, after
        /// ShowPage, the stored page. Rotate270 is a quarter turn counterclockwise, and it swaps
        /// the sides, so 1000 by 800 becomes 800 by 1000.
        /// </summary>
        private void rotateLeftToolStripButton_Click(object sender, EventArgs e)
        {
            if (bmp != null)
            {
                pictureBoxEx.Image = bmp;
                pictureBoxEx.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);


                // Assigning the same image object again does not show the changed pixels, so the
                // form is repainted explicitly.
                this.Refresh();


              
            }
        }

        private void rotateRightToolStripButton_Click(object sender, EventArgs e)
        {
            if (bmp != null)
            {
                pictureBoxEx.Image = bmp;
                // A quarter turn clockwise, applied in place like rotate left; the Refresh below
                // repaints the changed pixels.
                pictureBoxEx.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);


                this.Refresh();
            }
        }

        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog waits for the choice, so the settings read below hold the new value.
            ChooseUILang c = new ChooseUILang();
            c.ShowDialog();

            string mylang = "";
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cyclop\\settings.conf"))
            {
                ChooseUILang lang = new ChooseUILang();
                // The language is read back through ChooseUILang's own ReturnLang, not through the
                // method of the same name on this form.
                mylang = lang.ReturnLang(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cyclop\\settings.conf");
            }

            // An empty or unknown value leaves the current culture as it is.
            if (mylang != "")
            {
                if (mylang.Equals("default"))
                {
                    uiCultureChanger1.ApplyCulture(new CultureInfo("en"));
                }

                if (mylang.Equals("english"))
                {
                    uiCultureChanger1.ApplyCulture(new CultureInfo("en"));
                }
                if (mylang.Equals("romanian"))
                {
                    uiCultureChanger1.ApplyCulture(new CultureInfo("ro"));
                }
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About form is shown modally; nothing returns from it.
            About a = new About();
            a.ShowDialog();
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            
            // Opens the .chm help file in the application folder through the shell. If that file
            // is missing, Process.Start throws.
            System.Diagnostics.Process.Start(Application.StartupPath +"\\Cyclop.chm");
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath + "\\Cyclop.chm");
        }
      
	}
}
