// Test helper: runs the real forms on one UI thread (under Xvfb), answers their modal windows
// and reaches their private members by reflection.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    static readonly Control marshal;

    static Ui()
    {
        var ready = new ManualResetEvent(false);
        Control c = null;
        var t = new Thread(() => { c = new Control(); c.CreateControl(); ready.Set(); Application.Run(); });
        t.IsBackground = true;
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        ready.WaitOne();
        marshal = c;
    }

    public static T Run<T>(Func<T> f) { return (T)marshal.Invoke(f); }
    public static void Run(Action a) { marshal.Invoke(a); }

    public static object Call(object o, string name, params object[] args)
    {
        Type type = o as Type ?? o.GetType();
        MethodInfo m = type.GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
        return Run(() => m.Invoke(o is Type ? null : o, args));
    }

    public static object Get(object o, string name)
    {
        Type type = o.GetType();
        FieldInfo f = type.GetField(name, All);
        return Run(() => f != null ? f.GetValue(o) : type.GetProperty(name, All).GetValue(o));
    }

    public static void Set(object o, string name, object value)
    {
        Run(() => o.GetType().GetField(name, All).SetValue(o, value));
    }

    // The next modal window that opens (a dialog or a message box) is handed to act on the UI thread.
    // Returns the waiting timer; stop it when no window came, or it answers a later one.
    public static System.Windows.Forms.Timer Answer(Action<Form> act)
    {
        var seen = Application.OpenForms.Cast<Form>().ToList();
        return Run(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && !seen.Contains(x) && x.Visible);
                if (f == null) return;
                timer.Stop();
                act(f);
            };
            timer.Start();
            return timer;
        });
    }

    // Answers the next file dialog (under Mono a Form inside the CommonDialog): types the path
    // into its file name box and presses its Open or Save button.
    public static void AnswerFile(string path)
    {
        Answer(f =>
        {
            var all = Descendants(f).ToList();
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        });
    }

    static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
    {
        return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
    }

    // Answers the next modal window by clicking its button with this result.
    public static System.Windows.Forms.Timer Answer(DialogResult result)
    {
        return Answer(f => f.DialogResult = result);
    }
}

// The real main window, shown and closed on the UI thread.
class Lad : IDisposable
{
    public readonly jalrovio.FormLad Form;

    public Lad()
    {
        Form = Ui.Run(() => { var f = new jalrovio.FormLad(); f.Show(); return f; });
    }

    public object Call(string name, params object[] args) { return Ui.Call(Form, name, args); }
    public object Get(string name) { return Ui.Get(Form, name); }

    public void Dispose()
    {
        var answer = Ui.Answer(DialogResult.No);
        Ui.Run(() => Form.Close());
        Ui.Run(() => answer.Stop());
    }
}
