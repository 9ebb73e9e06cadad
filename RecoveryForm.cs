using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Picks a saved draft; OK hands its text to the editor through the file that LoadDraft reads.
/// </summary>
public class RecoveryForm : System.Windows.Forms.Form
{
    private TextBox draftTextBox = new TextBox();

    public RecoveryForm()
    {
        this.Text = "Load draft";
        this.ClientSize = new Size(420, 90);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.draftTextBox.SetBounds(12, 12, 300, 24);
        Button browseButton = new Button();
        browseButton.Text = "&Browse...";
        browseButton.SetBounds(320, 10, 88, 28);
        browseButton.Click += new EventHandler(this.BrowseClick);
        Button okButton = new Button();
        okButton.Text = "OK";
        okButton.SetBounds(232, 52, 80, 28);
        okButton.Click += new EventHandler(this.OkClick);
        Button cancelButton = new Button();
        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.SetBounds(328, 52, 80, 28);
        this.AcceptButton = okButton;
        this.CancelButton = cancelButton;
        this.Controls.AddRange(new Control[] { this.draftTextBox, browseButton, okButton, cancelButton });
    }

    private void BrowseClick(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = "Open a saved draft";
        dialog.Filter = "TXT - Text File|*.txt|All files|*.*";
        if (dialog.ShowDialog() != DialogResult.Cancel) this.draftTextBox.Text = dialog.FileName;
    }

    private void OkClick(object sender, EventArgs e)
    {
        if (!File.Exists(this.draftTextBox.Text)) return;

        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Final-Document.txt",
            File.ReadAllText(this.draftTextBox.Text));
        this.DialogResult = DialogResult.OK;
    }
}
