using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// The tests share one program folder and one FTP port: one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a piece of the program on its own UI thread as a user would: each form that shows is handed to
/// OnForm, and each message box is recorded and answered.
/// </summary>
public class UiRunner
{
    public readonly List<string> Messages = new List<string>();
    /// <summary>The button pressed on a message box, from its text.</summary>
    public Func<string, DialogResult> Answer = text => DialogResult.OK;
    /// <summary>Called for each form each time it shows, on the UI thread.</summary>
    public Action<Form> OnForm = form => { };

    private readonly HashSet<Form> m_seen = new HashSet<Form>();
    private static readonly List<Exception> m_errors = new List<Exception>();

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
        if (error == null && m_errors.Count > 0) error = m_errors[0];
        m_errors.Clear();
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
            else if (!form.Visible)
            {
                m_seen.Remove(form);
            }
            else if (m_seen.Add(form))
            {
                Form shown = form;
                WhenReady(() => true, () => OnForm(shown));
            }
        }
    }

    /// <summary>A field of an object, or a control of a form by its name.</summary>
    public static T Field<T>(object owner, string name)
    {
        Type type = owner.GetType();
        while (type != null)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null) return (T)field.GetValue(owner);
            type = type.BaseType;
        }
        Control[] found = owner is Control ? ((Control)owner).Controls.Find(name, true) : new Control[0];
        if (found.Length > 0) return (T)(object)found[0];
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>Presses a button later, from the message loop, so that its dialogs can be answered.</summary>
    public static void Click(Form form, string buttonName)
    {
        Button button = Field<Button>(form, buttonName);
        WhenReady(() => true, () => Press(button));
    }

    /// <summary>Presses an enabled button now (a button that is not yet focusable still takes the click).</summary>
    public static void Press(Button button)
    {
        if (!button.Enabled) throw new InvalidOperationException(button.Name + " is disabled");
        typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Answers a file or folder dialog (Mono's DialogForm) with a path. The file dialog is answered after a
    /// pause: pressing it while Mono's thumbnail thread still runs deadlocks.
    /// </summary>
    public static void Choose(Form dialogForm, string path)
    {
        CommonDialog dialog = Field<CommonDialog>(dialogForm, "owner");
        if (dialog is FolderBrowserDialog)
        {
            ((FolderBrowserDialog)dialog).SelectedPath = path;
            dialogForm.DialogResult = DialogResult.OK;
            return;
        }
        DateTime at = DateTime.Now.AddSeconds(3);
        WhenReady(() => DateTime.Now > at, () =>
        {
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Press(Field<Button>(dialog, "openSaveButton"));
        });
    }

    /// <summary>
    /// Runs then, from the message loop (a timer: invokes posted during a modal loop can be lost under Mono),
    /// once ready is true.
    /// </summary>
    public static void WhenReady(Func<bool> ready, Action then)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            if (!ready()) return;
            timer.Stop();
            timer.Dispose();
            try { then(); }
            catch (Exception ex) { m_errors.Add(ex); Console.WriteLine(ex); }
        };
        timer.Start();
    }
}
