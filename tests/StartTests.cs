/*
 * Builds both windows and checks that their resource-driven texts and lists are loaded, and that
 * the program's entry point opens both windows. Closing one window must not end the program.
 * Closing a window that holds unsaved work asks first, and the "keep working" answers leave it
 * open. Reapplying a culture restores localized texts.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void BothWindowsHaveTheirResources()
    {
        using (ImageEditor.Form1 image = new ImageEditor.Form1())
        using (MainForm text = new MainForm())
        {
            Assert.Equal("&File", Ui.Field<ToolStripMenuItem>(image, "fileToolStripMenuItem").Text);
            Assert.Equal(DockStyle.Fill, Ui.Field<Control>(image, "pictureBoxEx").Dock);
            ToolStripComboBox sizes = Ui.Field<ToolStripComboBox>(text, "fontSizeComboBox");
            // The size list needs exactly 29 items, each parsable as an integer.
            Assert.Equal(29, sizes.Items.Count);
            Assert.All(sizes.Items.Cast<string>(), item => int.Parse(item));
            string[] exports = Ui.Field<ToolStripComboBox>(text, "exportComboBox").Items.Cast<string>().ToArray();
            // Each export keyword must match exactly one item, so no format is listed twice.
            foreach (string keyword in new[] { "PDF", "RTF", "Microsoft Word", "Microsoft Excel", "TXT", "HTML", "XML", "To Print" })
                Assert.Single(exports, item => item.Contains(keyword));
        }
    }

    [Fact]
    public void TheProgramOpensBothWindowsAndEndsWhenBothAreGone()
    {
        // A WinForms Timer ticks inside the message loop that the entry point runs. On the first
        // tick it records the open windows and exits the image editor; on the second it disposes
        // itself and the text window.
        Timer timer = new Timer();
        string[] seen = null;
        bool runningAfterExit = false;
        timer.Tick += delegate
        {
            Form[] windows = Application.OpenForms.Cast<Form>().ToArray();
            if (seen == null)
            {
                seen = windows.Select(w => w.GetType().Name).OrderBy(n => n).ToArray();
                Ui.Click(windows.OfType<ImageEditor.Form1>().Single(), "exitToolStripMenuItem");
                return;
            }
            timer.Dispose();
            runningAfterExit = true;
            // MainForm's load pastes the clipboard, so its "close the editor" answer, Dispose, ends it here.
            windows.OfType<MainForm>().Single().Dispose();
        };
        timer.Start();
        // The call blocks until the program's message loop ends; the entry point is invoked with
        // no arguments.
        typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
        Assert.Equal(new[] { "Form1", "MainForm" }, seen);
        // This flag is true only if a tick ran after the image editor's exit, so the program kept
        // running with one window left.
        Assert.True(runningAfterExit);
    }

    [Fact]
    public void ClosingWithUnsavedWorkAsksAndNoKeepsTheWindow()
    {
        using (MainForm text = new MainForm())
        using (ImageEditor.Form1 image = new ImageEditor.Form1())
        {
            text.Show();
            text.editorTextBox.Text = "draft";
            // Typed text counts as unsaved work, so Close asks, and "Continue Work" must keep the
            // window alive.
            Ui.AnswerButton("Continue Work");
            text.Close();
            Assert.False(text.IsDisposed);

            image.Show();
            // Setting a bitmap gives the image editor unsaved work; "No" must keep it open for
            // both Close and the exit menu item.
            image.bmp = new Bitmap(4, 4);
            Ui.AnswerButton("No");
            image.Close();
            Assert.False(image.IsDisposed);
            Ui.AnswerButton("No");
            Ui.Click(image, "exitToolStripMenuItem");
            Assert.False(image.IsDisposed);
            Assert.Equal(0, Ui.Pending);
        }
    }

    [Fact]
    public void ApplyCultureReappliesTheTexts()
    {
        using (ImageEditor.Form1 image = new ImageEditor.Form1())
        {
            ToolStripMenuItem file = Ui.Field<ToolStripMenuItem>(image, "fileToolStripMenuItem");
            file.Text = "changed";
            // Applying "en" must overwrite the changed text with the resource value.
            Ui.Field<Troschuetz.UICultureChanger>(image, "uiCultureChanger1").ApplyCulture(new CultureInfo("en"));
            Assert.Equal("&File", file.Text);
        }
    }
}
