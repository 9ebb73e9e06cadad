using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

/// <summary>
/// Writes the editor's text to other formats and prints text files.
/// </summary>
public class TextExporter
{
    public void ToPDF(string textFile, string pdfFile)
    {
        iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
        using (FileStream stream = new FileStream(pdfFile, FileMode.Create))
        {
            iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream);
            document.Open();
            iTextSharp.text.Font font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.HELVETICA, 11);
            document.Add(new iTextSharp.text.Paragraph(File.ReadAllText(textFile), font));
            document.Close();
        }
    }

    public void ToExcel(string text, string fileName, bool unused)
    {
        File.Delete(fileName);
        using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage(new FileInfo(fileName)))
        {
            OfficeOpenXml.ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Document");
            string[] lines = SplitLines(text);
            for (int i = 0; i < lines.Length; i++)
            {
                sheet.Cells[i + 1, 1].Value = lines[i];
            }
            package.Save();
        }
    }

    /// <summary>
    /// An HTML page whose body is the text, escaped, with line breaks kept and the editor's RTE tags
    /// turned into HTML.
    /// </summary>
    public void ToHTML(string text, string fileName, string title)
    {
        string body = System.Net.WebUtility.HtmlEncode(text);
        body = body.Replace("[B]", "<b>").Replace("[/B]", "</b>");
        body = body.Replace("[I]", "<i>").Replace("[/I]", "</i>");
        body = body.Replace("[U]", "<u>").Replace("[/U]", "</u>");
        body = body.Replace("{L}", "<p style=\"text-align:left\">").Replace("{C}", "<p style=\"text-align:center\">");
        body = body.Replace("{R}", "<p style=\"text-align:right\">").Replace("{J}", "<p style=\"text-align:justify\">");
        body = body.Replace("[_LFT_]", "</p>").Replace("[_CNT_]", "</p>");
        body = Regex.Replace(body, @"\[F:([^:\]]*):([0-9]+):r=([0-9]+)-([0-9]+)-([0-9]+)\]",
            "<span style=\"font-family:$1;font-size:$2pt;color:rgb($3,$4,$5)\">");
        body = Regex.Replace(body, @"\[F:([^:\]]*):([0-9]+):([a-z]+)\]",
            "<span style=\"font-family:$1;font-size:$2pt;color:$3\">");
        body = body.Replace("[_]", "</span>");
        body = Regex.Replace(body, @"\[IMG\](.*?)\[/IMG\]", "<img src=\"$1\">");
        body = body.Replace("\r\n", "\n").Replace("\n", "<br>\n");

        File.WriteAllText(fileName, "<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n<title>" +
            System.Net.WebUtility.HtmlEncode(title) + "</title>\n</head>\n<body>\n" + body + "\n</body>\n</html>\n", Encoding.UTF8);
    }

    public void ToXML(string text, string fileName, bool unused)
    {
        XElement document = new XElement("document");
        foreach (string line in SplitLines(text))
        {
            document.Add(new XElement("line", line));
        }
        new XDocument(document).Save(fileName);
    }

    /// <summary>
    /// Prints the file's text on the default printer. An RTF file, which is also what the editor saves as
    /// Word, is printed as its text.
    /// </summary>
    public void ToPrinter(string fileName)
    {
        string text = File.ReadAllText(fileName);
        if (text.StartsWith(@"{\rtf"))
        {
            using (System.Windows.Forms.RichTextBox box = new System.Windows.Forms.RichTextBox())
            {
                box.Rtf = text;
                text = box.Text;
            }
        }
        PrintText(text, null);
    }

    /// <summary>
    /// Prints the text on the named printer, or on the default one when printerName is null, breaking
    /// the pages where the text no longer fits.
    /// </summary>
    public void PrintText(string text, string printerName)
    {
        string remaining = text;
        using (PrintDocument document = new PrintDocument())
        using (System.Drawing.Font font = new System.Drawing.Font(FontFamily.GenericSansSerif, 11))
        {
            if (printerName != null) document.PrinterSettings.PrinterName = printerName;
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                int charactersFitted, linesFilled;
                e.Graphics.MeasureString(remaining, font, e.MarginBounds.Size, StringFormat.GenericTypographic,
                    out charactersFitted, out linesFilled);
                e.Graphics.DrawString(remaining.Substring(0, charactersFitted), font, Brushes.Black, e.MarginBounds,
                    StringFormat.GenericTypographic);
                remaining = remaining.Substring(charactersFitted);
                e.HasMorePages = remaining.Length > 0;
            };
            document.Print();
        }
    }

    private static string[] SplitLines(string text)
    {
        return text.Replace("\r\n", "\n").Split('\n');
    }
}
