using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageEditor
{
    /// <summary>
    /// The about box: the program's name and version.
    /// </summary>
    public class About : System.Windows.Forms.Form
    {
        public About()
        {
            Text = "About";
            ClientSize = new Size(300, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Label label = new Label();
            // ProductVersion comes from the assembly's version attributes, so the shown number
            // follows the build with no edit here.
            label.Text = "Cyclop Image Editor" + Environment.NewLine + "Version " + Application.ProductVersion;
            label.SetBounds(16, 16, 268, 40);
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(204, 72, 80, 28);
            // Enter also clicks OK, and the button's DialogResult ends ShowDialog without a click
            // handler.
            AcceptButton = okButton;
            Controls.AddRange(new Control[] { label, okButton });
        }
    }
}
