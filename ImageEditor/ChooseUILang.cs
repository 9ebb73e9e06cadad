using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImageEditor
{
    /// <summary>
    /// Lets the user pick the interface language and writes it to the settings file that Form1 reads.
    /// </summary>
    public class ChooseUILang : System.Windows.Forms.Form
    {
        private RadioButton defaultRadioButton = new RadioButton();
        private RadioButton englishRadioButton = new RadioButton();
        private RadioButton romanianRadioButton = new RadioButton();
        private Button okButton = new Button();

        public ChooseUILang()
        {
            Text = "Language";
            ClientSize = new Size(220, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            defaultRadioButton.Text = "default";
            defaultRadioButton.SetBounds(16, 12, 180, 24);
            defaultRadioButton.Checked = true;
            englishRadioButton.Text = "english";
            englishRadioButton.SetBounds(16, 40, 180, 24);
            romanianRadioButton.Text = "romanian";
            romanianRadioButton.SetBounds(16, 68, 180, 24);
            okButton.Text = "OK";
            okButton.SetBounds(128, 110, 80, 28);
            okButton.Click += new EventHandler(okButton_Click);
            AcceptButton = okButton;
            Controls.AddRange(new Control[] { defaultRadioButton, englishRadioButton, romanianRadioButton, okButton });
        }

        /// <summary>
        /// The radio buttons share one parent, so at most one is checked; "default" stays when
        /// neither of the other two is.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            string choice = "default";
            if (englishRadioButton.Checked) choice = "english";
            if (romanianRadioButton.Checked) choice = "romanian";

            // CreateDirectory does nothing when the folder exists, and it must run first or
            // WriteAllText throws for the missing folder.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cyclop");
            // Overwrites the whole file with this one line, so any other settings in it are lost.
            File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cyclop\\settings.conf",
                "User Lang=" + choice + Environment.NewLine);
            // Setting DialogResult closes the modal form; an exception above leaves it open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The text after the first '=' of the last "User Lang" line, or "" when the file is absent or
        /// has no such line.
        /// </summary>
        public string ReturnLang(string file)
        {
            string mylang = "";
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    // Contains matches the text anywhere in the line, and a later match replaces
                    // an earlier one. A matching line with no '=' throws IndexOutOfRangeException,
                    // and a second '=' cuts the value there.
                    if (line.Contains("User Lang")) mylang = line.Split('=')[1];
                }
            }
            return mylang;
        }
    }
}
