using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Form[] windows = { new ImageEditor.Form1(), new MainForm() };
        int open = windows.Length;
        foreach (Form window in windows)
        {
            // File > Exit closes (and so disposes) the image editor and the editor's "close?" answer calls Dispose,
            // so the last window gone ends the program.
            window.Disposed += delegate { if (--open == 0) Application.ExitThread(); };
            window.Show();
        }
        Application.Run();
    }
}
