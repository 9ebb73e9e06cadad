using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Presses the forms' own buttons and answers their modal dialogs from a WinForms Timer.</summary>
static class Ui
{
    private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
    private static readonly HashSet<Form> answered = new HashSet<Form>();
    private static readonly Timer timer = new Timer();

    static Ui()
    {
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        timer.Interval = 50;
        timer.Tick += delegate
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (top == null || answered.Contains(top) || answers.Count == 0) return;
            answered.Add(top);
            Action<Form> answer = answers.Dequeue();
            top.BeginInvoke(new Action(() => answer(top)));
        };
        timer.Start();
    }

    public static T Field<T>(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
            if (field != null) return (T)field.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>PerformClick on the button or tool-strip item in the named field.</summary>
    public static void Click(object owner, string name)
    {
        object control = Field<object>(owner, name);
        control.GetType().GetMethod("PerformClick").Invoke(control, null);
    }

    /// <summary>Calls the protected On… method that raises an event, such as OnDropDownClosed.</summary>
    public static void Raise(object control, string method, EventArgs e = null)
    {
        control.GetType().GetMethod(method, Any).Invoke(control, new object[] { e ?? EventArgs.Empty });
    }

    /// <summary>The next modal form that opens is handed to answer, once.</summary>
    public static void Answer(Action<Form> answer)
    {
        answers.Enqueue(answer);
    }

    /// <summary>Answers the next file dialog with the path.</summary>
    public static void AnswerFile(string path)
    {
        Answer(form =>
        {
            object dialog = Field<object>(form, "owner");
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        });
    }

    /// <summary>Answers the next modal form by clicking its button with that text.</summary>
    public static void AnswerButton(string text)
    {
        Answer(form => Buttons(form).First(b => b.Text.Replace("&", "") == text).PerformClick());
    }

    /// <summary>Answers the next message box, keeping its text.</summary>
    public static void AnswerMessage(List<string> shown)
    {
        Answer(form =>
        {
            shown.Add(Field<string>(form, "msgbox_text"));
            form.Close();
        });
    }

    public static IEnumerable<Button> Buttons(Control control)
    {
        foreach (Control child in control.Controls)
        {
            if (child is Button) yield return (Button)child;
            foreach (Button button in Buttons(child)) yield return button;
        }
    }

    /// <summary>How many queued answers no dialog has used yet; a test that expected its dialogs ends at 0.</summary>
    public static int Pending
    {
        get
        {
            int pending = answers.Count;
            answers.Clear();
            return pending;
        }
    }
}
