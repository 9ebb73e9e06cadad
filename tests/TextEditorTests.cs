/*
 * Checks the text editor's mail, draft-recovery and options dialogs by filling their controls
 * through Ui's answer queue. Mail goes to a local netDumbster SMTP server, and the message box
 * that follows is captured so its text can be checked. The options test writes the language to an
 * ini file in ApplicationData and checks that a newly shown MainForm switches the thread's UI
 * culture from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using netDumbster.smtp;
using Xunit;

public class TextEditorTests : IDisposable
{
    private readonly MainForm form = new MainForm();
    private readonly string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

    public void Dispose()
    {
        form.Dispose();
    }

    /// <summary>
    /// Two answers are queued in order: the mail window, then the message box that its send button
    /// opens. The four text boxes are filled by index as sender, recipient, subject and body.
    /// </summary>
    private void Send(string to, List<string> shown)
    {
        Ui.Answer(mail =>
        {
            TextBox[] boxes = mail.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = "writer@example.com";
            boxes[1].Text = to;
            boxes[2].Text = "Draft";
            boxes[3].Text = "The body";
            Ui.Buttons(mail).Single().PerformClick();
            mail.Close();
        });
        Ui.AnswerMessage(shown);
        Ui.Click(form, "mailButton");
        Assert.Equal(0, Ui.Pending);
    }

    [Fact]
    public void MailIsSentThroughTheConfiguredServer()
    {
        // The local server listens on port 2525 and records what it receives, so the test can
        // inspect the sent message.
        using (SimpleSmtpServer server = SimpleSmtpServer.Start(2525))
        {
            List<string> shown = new List<string>();
            Send("reader@example.com", shown);
            Assert.Equal("The message was sent.", shown.Single());
            SmtpMessage message = server.ReceivedEmail.Single();
            Assert.Equal("reader@example.com", message.ToAddresses.Single().ToString());
            Assert.Equal("Draft", message.Subject);
            Assert.Contains("The body", message.MessageParts[0].BodyData);

            shown.Clear();
            // An empty recipient must be reported as a failure, and the server's count must stay
            // at one.
            Send(string.Empty, shown);
            Assert.StartsWith("The message was not sent: ", shown.Single());
            Assert.Equal(1, server.ReceivedEmailCount);
        }
    }

    [Fact]
    public void LoadDraftAppendsTheChosenDraftInRteModeOnly()
    {
        string draft = Path.GetTempFileName();
        File.WriteAllLines(draft, new[] { "Draft one", "Draft two" });
        // Outside RTE mode no dialog opens, so this answer stays queued; reading Pending both
        // checks that and clears the queue.
        Ui.Answer(recovery => { });
        Ui.Click(form, "loadDraftButton");
        Assert.Equal(1, Ui.Pending);

        Ui.Field<RadioButton>(form, "rteRadioButton").Checked = true;
        form.editorTextBox.Text = "Start. ";
        Ui.Answer(recovery =>
        {
            recovery.Controls.OfType<TextBox>().Single().Text = draft;
            Ui.Buttons(recovery).Single(b => b.Text == "OK").PerformClick();
        });
        Ui.Click(form, "loadDraftButton");
        // Each line of the draft is appended after the existing text with a "\n".
        Assert.Equal("Start. Draft one\nDraft two\n", form.editorTextBox.Text);
        Assert.False(File.Exists(appData + "/Final-Document.txt"));
        File.Delete(draft);
    }

    [Fact]
    public void OptionsWritesTheLanguageThatTheNextStartReads()
    {
        string ini = appData + "/Final-Outputs.ini";
        try
        {
            Ui.Answer(options =>
            {
                // Spanish must be written as "Language=Spanish".
                options.Controls.OfType<ComboBox>().Single().SelectedItem = "Spanish";
                Ui.Buttons(options).Single(b => b.Text == "OK").PerformClick();
            });
            Ui.Click(form, "optionsButton");
            Assert.Equal("Language=Spanish", File.ReadAllText(ini).Trim());

            // The culture is set to "ro" first, so "es" afterwards can only come from showing the
            // new form, which reads the ini.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ro");
            using (MainForm next = new MainForm())
            {
                next.Show();
                Assert.Equal("es", Thread.CurrentThread.CurrentUICulture.Name);
            }
        }
        finally
        {
            File.Delete(ini);
        }
    }
}
