using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Chooses the interface language, which MainFormLoad reads from Final-Outputs.ini at the next start.
/// </summary>
public class OptionsForm : System.Windows.Forms.Form
{
    private ComboBox languageComboBox = new ComboBox();

    public OptionsForm()
    {
        this.Text = "Options";
        this.ClientSize = new Size(300, 90);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        Label languageLabel = new Label();
        languageLabel.Text = "Language:";
        languageLabel.SetBounds(12, 16, 70, 24);
        this.languageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.languageComboBox.Items.AddRange(new object[] { "English", "Spanish", "Portuguese" });
        this.languageComboBox.SelectedIndex = 0;
        this.languageComboBox.SetBounds(88, 12, 200, 24);
        Button okButton = new Button();
        okButton.Text = "OK";
        okButton.SetBounds(116, 52, 80, 28);
        okButton.Click += new EventHandler(this.OkClick);
        Button cancelButton = new Button();
        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.SetBounds(208, 52, 80, 28);
        this.AcceptButton = okButton;
        this.CancelButton = cancelButton;
        this.Controls.AddRange(new Control[] { languageLabel, this.languageComboBox, okButton, cancelButton });
    }

    private void OkClick(object sender, EventArgs e)
    {
        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Final-Outputs.ini",
            "Language=" + this.languageComboBox.SelectedItem + Environment.NewLine);
        this.DialogResult = DialogResult.OK;
    }
}
