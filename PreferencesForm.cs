using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// The print preferences of the open document: the printer to print the text editor's document on.
/// </summary>
public class PreferencesForm : System.Windows.Forms.Form
{
    private ComboBox printerComboBox = new ComboBox();

    public PreferencesForm()
    {
        this.Text = "Print preferences";
        this.ClientSize = new Size(360, 100);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        Label printerLabel = new Label();
        printerLabel.Text = "Printer:";
        printerLabel.SetBounds(12, 16, 60, 24);
        this.printerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.printerComboBox.SetBounds(76, 12, 272, 24);
        foreach (string printer in PrinterSettings.InstalledPrinters)
        {
            this.printerComboBox.Items.Add(printer);
        }
        this.printerComboBox.SelectedItem = new PrinterSettings().PrinterName;
        Button printButton = new Button();
        printButton.Text = "&Print";
        printButton.SetBounds(176, 60, 80, 28);
        printButton.Click += new EventHandler(this.PrintClick);
        Button cancelButton = new Button();
        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.SetBounds(268, 60, 80, 28);
        this.AcceptButton = printButton;
        this.CancelButton = cancelButton;
        this.Controls.AddRange(new Control[] { printerLabel, this.printerComboBox, printButton, cancelButton });
    }

    private void PrintClick(object sender, EventArgs e)
    {
        if (this.printerComboBox.SelectedItem == null) return;

        foreach (Form form in Application.OpenForms)
        {
            MainForm editor = form as MainForm;
            if (editor != null)
            {
                new TextExporter().PrintText(editor.editorTextBox.Text, this.printerComboBox.SelectedItem.ToString());
                break;
            }
        }
        this.DialogResult = DialogResult.OK;
    }
}
