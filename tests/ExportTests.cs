/*
 * Each test gets a fresh MainForm whose editor holds two lines mixing bracket tags with a literal
 * angle-bracket tag, and its own temporary folder. Tests choose an export by keyword from the
 * form's private exportComboBox, then read the written file back with a reader that does not
 * belong to the form: pdftotext, a RichTextBox, an EPPlus package or XDocument. The results are
 * compared with the editor's text. The print test instead polls $HOME/PDF for a new PDF whose text
 * holds a marker, and the last test checks the question asked when the editor is empty.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

public class ExportTests : IDisposable
{
    private readonly MainForm form = new MainForm();
    /// <summary>
    /// A GUID in "N" format gives 32 hex digits without hyphens, so each test instance writes to
    /// its own folder; the constructor creates it and Dispose deletes it recursively.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public ExportTests()
    {
        Directory.CreateDirectory(folder);
        // The editor line break is "\n", and the tags plus the angle-bracket text show whether an
        // export copies the text verbatim or converts and escapes it.
        form.editorTextBox.Text = "First line [B]bold[/B] <tag>\nSecond line";
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(folder, true);
    }

    /// <summary>Chooses the export item with the keyword, answers the save dialog and returns the file.</summary>
    private string Export(string keyword, string extension)
    {
        string path = Path.Combine(folder, "export." + extension);
        Ui.AnswerFile(path);
        Choose(keyword);
        // The export must leave Ui.Pending at zero and set the form's private documentSaved flag;
        // checking both here fails a broken export before any file is read.
        Assert.Equal(0, Ui.Pending);
        Assert.True(Ui.Field<bool>(form, "documentSaved"));
        return path;
    }

    private void Choose(string keyword)
    {
        ToolStripComboBox exports = Ui.Field<ToolStripComboBox>(form, "exportComboBox");
        // Single throws unless exactly one item contains the keyword, so each keyword must be a
        // unique substring of the export item names.
        exports.SelectedItem = exports.Items.Cast<string>().Single(item => item.Contains(keyword));
        // The selection alone is not what the tests count on; the export is started by raising the
        // drop-down's closing after the item is set.
        Ui.Raise(exports, "OnDropDownClosed");
    }

    /// <summary>
    /// Redirecting standard output needs UseShellExecute set to false. The output is read to the
    /// end before WaitForExit, so a full pipe cannot block the child process.
    /// </summary>
    private static string Run(string program, string arguments)
    {
        ProcessStartInfo start = new ProcessStartInfo(program, arguments);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        using (Process process = Process.Start(start))
        {
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    /// <summary>Waits for the printer stand-in to write a PDF holding the text into ~/PDF.</summary>
    private static string AssertPrinted(string text, DateTime since)
    {
        // If HOME is unset, GetEnvironmentVariable returns null and Path.Combine throws.
        string pdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
        // The folder is polled up to 100 times with 200 ms sleeps, about 20 seconds plus the
        // pdftotext runs, before the test fails.
        for (int i = 0; i < 100; i++)
        {
            // A PDF stamped up to one second before since still counts, so a timestamp rounded
            // down is not missed. The first PDF whose extracted text holds the marker is returned.
            string printed = !Directory.Exists(pdfFolder) ? null : new DirectoryInfo(pdfFolder).GetFiles("*.pdf")
                .Where(f => f.LastWriteTimeUtc >= since.AddSeconds(-1))
                .Select(f => Run("pdftotext", "\"" + f.FullName + "\" -")).FirstOrDefault(t => t.Contains(text));
            if (printed != null) return printed;
            System.Threading.Thread.Sleep(200);
        }
        throw new Xunit.Sdk.XunitException("no PDF holding \"" + text + "\" was printed");
    }

    [Fact]
    public void PdfHoldsTheEditorsText()
    {
        // With "-" as the output file, pdftotext writes the text to standard output. The path is
        // quoted so that spaces in it survive.
        string text = Run("pdftotext", "\"" + Export("PDF", "pdf") + "\" -");
        Assert.Contains("First line [B]bold[/B] <tag>", text);
        Assert.Contains("Second line", text);
    }

    [Theory]
    [InlineData("RTF")]
    [InlineData("Microsoft Word")]
    public void RtfAndWordHoldTheEditorsText(string keyword)
    {
        using (RichTextBox box = new RichTextBox())
        {
            box.LoadFile(Export(keyword, "rtf"), RichTextBoxStreamType.RichText);
            // Both the RTF and the Word export are written as .rtf and loaded as rich text.
            // Trailing line breaks added by the box are trimmed before the comparison.
            Assert.Equal(form.editorTextBox.Text, box.Text.TrimEnd('\n'));
        }
    }

    [Fact]
    public void ExcelHasALineARow()
    {
        // EPPlus cells are 1-based, so [1, 1] is the first line and [2, 1] the second.
        using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage(new FileInfo(Export("Microsoft Excel", "xlsx"))))
        {
            OfficeOpenXml.ExcelWorksheet sheet = package.Workbook.Worksheets.First();
            Assert.Equal("First line [B]bold[/B] <tag>", sheet.Cells[1, 1].Text);
            Assert.Equal("Second line", sheet.Cells[2, 1].Text);
        }
    }

    [Fact]
    public void TxtIsPlainTextAndACancelLeavesItUnsaved()
    {
        // The lambda closes the first dialog without choosing a file, so documentSaved must stay
        // false. The second choice, made through Export, must write the editor text byte for byte
        // with its tags unchanged.
        Ui.Answer(dialog => dialog.Close());
        Choose("TXT");
        Assert.False(Ui.Field<bool>(form, "documentSaved"));
        Assert.Equal(form.editorTextBox.Text, File.ReadAllText(Export("TXT", "txt")));
    }

    [Fact]
    public void HtmlTurnsTheTagsIntoHtml()
    {
        // Expected mapping: {C}…[_CNT_] becomes a centred paragraph followed by <br>.
        // [F:Arial:12:darkblue]…[_] becomes a span with the family, the size in pt and the named
        // colour. r=10-20-30 becomes rgb(10,20,30), [U] becomes <u>, <tag> becomes &lt;tag&gt;,
        // and [IMG]path[/IMG] becomes an img element.
        form.editorTextBox.Text = "{C}[I]centred[/I][_CNT_]\n[F:Arial:12:darkblue]blue[_] [F:Arial:9:r=10-20-30]rgb[_] [U]u[/U] <tag>\n[IMG]/tmp/a.png[/IMG]";
        string html = File.ReadAllText(Export("HTML", "html"));
        Assert.Contains("<title>HTML</title>", html);
        Assert.Contains("<p style=\"text-align:center\"><i>centred</i></p><br>", html);
        Assert.Contains("<span style=\"font-family:Arial;font-size:12pt;color:darkblue\">blue</span>", html);
        Assert.Contains("<span style=\"font-family:Arial;font-size:9pt;color:rgb(10,20,30)\">rgb</span> <u>u</u> &lt;tag&gt;", html);
        Assert.Contains("<img src=\"/tmp/a.png\">", html);
    }

    [Fact]
    public void XmlHasALineAnElement()
    {
        XDocument document = XDocument.Load(Export("XML", "xml"));
        // There is one line element per editor line, in order; XDocument decodes the escaped angle
        // brackets, so the values equal the raw editor text.
        Assert.Equal(new[] { "First line [B]bold[/B] <tag>", "Second line" }, document.Root.Elements("line").Select(e => e.Value));
    }

    [Fact]
    public void ToPrintAndPrintFilePutThePagesOnThePrinter()
    {
        // since.Ticks makes each printed text unique, so a PDF left by an earlier run cannot
        // satisfy the search.
        DateTime since = DateTime.UtcNow;
        form.Show();
        form.editorTextBox.Text = "Printed from the editor " + since.Ticks;
        Ui.AnswerButton("Print");
        Choose("To Print");
        AssertPrinted("Printed from the editor " + since.Ticks, since);

        string file = Path.Combine(folder, "print.txt");
        File.WriteAllText(file, "Printed from the disk " + since.Ticks);
        Ui.AnswerFile(file);
        Ui.Click(form, "printFileButton");
        AssertPrinted("Printed from the disk " + since.Ticks, since);

        // An RTF file, which is also what the editor saves as Word, is printed as its text.
        form.editorTextBox.Text = "Printed as RTF " + since.Ticks;
        // The assignment inside the argument repoints file at print.doc, which is saved as RTF
        // despite its extension.
        form.editorTextBox.SaveFile(file = Path.Combine(folder, "print.doc"), RichTextBoxStreamType.RichText);
        Ui.AnswerFile(file);
        Ui.Click(form, "printFileButton");
        // RTF begins with the control word rtf1, so its absence shows that the file was printed as
        // its text rather than as raw RTF.
        Assert.DoesNotContain("rtf1", AssertPrinted("Printed as RTF " + since.Ticks, since));
    }

    [Fact]
    public void ExportingAnEmptyEditorAsksAndNoKeepsTheEditor()
    {
        form.editorTextBox.Text = string.Empty;
        string question = null;
        Ui.Answer(dialog =>
        {
            // All label texts are joined with single spaces to form the expected question.
            question = string.Join(" ", dialog.Controls.OfType<Label>().Select(l => l.Text));
            // In WinForms button text the ampersand marks the access key, so the No button's text
            // is "&No"; after answering No the form must not be disposed.
            Ui.Buttons(dialog).Single(b => b.Text == "&No").PerformClick();
        });
        Choose("PDF");
        Assert.Equal("You did not enter the text in the editor Do you want to close the editor?", question);
        Assert.False(form.IsDisposed);
    }
}
