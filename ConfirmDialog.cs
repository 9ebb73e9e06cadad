using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A question with Yes and No buttons; ShowDialog returns DialogResult.Yes or DialogResult.No.
/// </summary>
public class ConfirmDialog : System.Windows.Forms.Form
{
    public enum ButtonSet
    {
        two_buttons
    }

    private Label messageLabel = new Label();
    private Label questionLabel = new Label();

    /// <summary>
    /// The buttons value is not read here; the dialog always shows Yes and No, and text fills only
    /// the first label until SetMessage sets both.
    /// </summary>
    public ConfirmDialog(string title, string text, ButtonSet buttons)
    {
        this.Text = title;
        this.ClientSize = new Size(360, 120);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.messageLabel.Text = text;
        this.messageLabel.SetBounds(12, 12, 336, 24);
        this.questionLabel.SetBounds(12, 40, 336, 24);
        Button yesButton = new Button();
        yesButton.Text = "&Yes";
        yesButton.DialogResult = DialogResult.Yes;
        yesButton.SetBounds(176, 80, 80, 28);
        Button noButton = new Button();
        noButton.Text = "&No";
        noButton.DialogResult = DialogResult.No;
        noButton.SetBounds(268, 80, 80, 28);
        // Esc clicks No, so ShowDialog returns No; the title-bar close box returns Cancel. Callers
        // testing for Yes treat both as a refusal.
        this.CancelButton = noButton;
        this.Controls.AddRange(new Control[] { this.messageLabel, this.questionLabel, yesButton, noButton });
    }

    /// <summary>
    /// Replaces both lines; an empty string leaves that label blank.
    /// </summary>
    public void SetMessage(string message, string question)
    {
        this.messageLabel.Text = message;
        this.questionLabel.Text = question;
    }
}
