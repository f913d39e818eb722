using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// The tests share one program folder and one FTP port: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a piece of the program on its own UI thread as a user would: each form that opens is handed to
/// OnForm once, and each message box is recorded and answered.
/// </summary>
public class UiRunner
{
    public readonly List<string> Messages = new List<string>();
    /// <summary>The button pressed on a message box, from its text.</summary>
    public Func<string, DialogResult> Answer = text => DialogResult.OK;
    /// <summary>Called once for each new form, on the UI thread, after it shows.</summary>
    public Action<Form> OnForm = form => { };

    private readonly HashSet<Form> m_seen = new HashSet<Form>();

    public void Run(Action start, int timeoutSeconds = 120)
    {
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => Poll();
            timer.Start();
            try { start(); }
            catch (Exception ex) { error = ex; }
            finally { timer.Stop(); timer.Dispose(); }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        if (!thread.Join(TimeSpan.FromSeconds(timeoutSeconds)))
            throw new TimeoutException("The program did not finish; messages: " + string.Join(" | ", Messages));
        if (error != null) throw new Exception("The program threw", error);
    }

    private void Poll()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            if (form.GetType().Name == "MessageBoxForm")
            {
                if (!form.Visible || m_seen.Contains(form)) continue;
                m_seen.Add(form);
                string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Messages.Add(text);
                form.DialogResult = Answer(text);
            }
            else if (form.Visible && m_seen.Add(form))
            {
                Form shown = form;
                shown.BeginInvoke(new Action(() => OnForm(shown)));
            }
        }
    }

    /// <summary>A control of a form by its designer name.</summary>
    public static T Field<T>(object owner, string name)
    {
        Type type = owner.GetType();
        while (type != null)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null) return (T)field.GetValue(owner);
            type = type.BaseType;
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>Presses a button later, from the message loop, so that its dialogs can be answered.</summary>
    public static void Click(Form form, string buttonName)
    {
        Button button = Field<Button>(form, buttonName);
        form.BeginInvoke(new Action(button.PerformClick));
    }
}
