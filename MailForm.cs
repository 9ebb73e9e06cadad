using System;
using System.Configuration;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;

/// <summary>
/// Composes an e-mail and sends it through the SMTP host and port of the program's settings.
/// </summary>
public class MailForm : System.Windows.Forms.Form
{
    private TextBox fromTextBox = new TextBox();
    private TextBox toTextBox = new TextBox();
    private TextBox subjectTextBox = new TextBox();
    private TextBox bodyTextBox = new TextBox();

    public MailForm()
    {
        this.Text = "Send e-mail";
        this.ClientSize = new Size(420, 320);
        this.StartPosition = FormStartPosition.CenterParent;
        string[] captions = { "From:", "To:", "Subject:" };
        TextBox[] boxes = { this.fromTextBox, this.toTextBox, this.subjectTextBox };
        for (int i = 0; i < boxes.Length; i++)
        {
            Label label = new Label();
            label.Text = captions[i];
            // Labels sit 3 pixels below their boxes so the caption text lines up with the box
            // text. Rows are 30 pixels apart, e.g. Subject: label at y 75 and box at y 72.
            label.SetBounds(12, 15 + i * 30, 60, 24);
            boxes[i].SetBounds(76, 12 + i * 30, 332, 24);
            boxes[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(label);
            this.Controls.Add(boxes[i]);
        }
        this.bodyTextBox.Multiline = true;
        this.bodyTextBox.ScrollBars = ScrollBars.Vertical;
        this.bodyTextBox.SetBounds(12, 104, 396, 164);
        this.bodyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        Button sendButton = new Button();
        sendButton.Text = "&Send";
        sendButton.SetBounds(328, 280, 80, 28);
        sendButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        sendButton.Click += new EventHandler(this.SendClick);
        this.Controls.Add(this.bodyTextBox);
        this.Controls.Add(sendButton);
    }

    private void SendClick(object sender, EventArgs e)
    {
        try
        {
            // MailMessage throws for an empty or malformed From or To address; the catch below
            // reports that the same way as a failed send.
            using (MailMessage message = new MailMessage(this.fromTextBox.Text, this.toTextBox.Text,
                this.subjectTextBox.Text, this.bodyTextBox.Text))
            using (SmtpClient client = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"],
                int.Parse(ConfigurationManager.AppSettings["SmtpPort"])))
            {
                // Send blocks the UI thread until the server answers or the client's timeout
                // passes.
                client.Send(message);
            }
            MessageBox.Show("The message was sent.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            MessageBox.Show("The message was not sent: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
