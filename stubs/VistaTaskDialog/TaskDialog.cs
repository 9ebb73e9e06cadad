// Stand-in for VistaTaskDialog.TaskDialog (no registry serves it): a small working replacement, a plain
// modal form with the members that the forms call. A button shows only when its text was set.
using System.Drawing;
using System.Windows.Forms;

namespace VistaTaskDialog
{
    public class TaskDialog : Form
    {
        public enum IconType { Question }

        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        /// <summary>
        /// The icon argument is ignored in this stub, so no icon shows, unlike a Windows task
        /// dialog, which displays the chosen icon.
        /// </summary>
        public TaskDialog(string instruction, string content, IconType icon)
        {
            Text = instruction;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 110);
            Label label = new Label();
            label.Text = instruction + "\n" + content;
            label.Dock = DockStyle.Fill;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 35;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            Controls.Add(label);
            Controls.Add(buttons);
        }

        public void SetButtonYesText(string text, string description)
        {
            AddButton(text, description, DialogResult.Yes);
        }

        public void SetButtonNoText(string text, string description)
        {
            AddButton(text, description, DialogResult.No);
        }

        private void AddButton(string text, string description, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.DialogResult = result;
            new ToolTip().SetToolTip(button, description);
            buttons.Controls.Add(button);
        }
    }
}
