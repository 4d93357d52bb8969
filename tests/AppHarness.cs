using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Runs the program's main window under Xvfb as App.Main starts it, and drives its modal dialogs.
static class AppHarness
{
    public static readonly string Folder = Path.Combine(Path.GetTempPath(), "alv-tests-" + Guid.NewGuid().ToString("N"));

    static AppHarness()
    {
        // The program's settings go to a throw-away application-data folder.
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
        Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
    }

    // A log file written by the test.
    public static string WriteLog(string name, params string[] lines)
    {
        string path = Path.Combine(Folder, name);
        File.WriteAllLines(path, lines);
        return path;
    }

    // App.Main's steps for the given file arguments, then the window is shown and its Load has run.
    // The import dialog that each access log brings up is answered with the preset choice.
    public static MainForm Start(params string[] files)
    {
        AppSettings.FilePaths = files.Length == 0 ? null : files.ToList();
        GARVEDEX.Parser.Prefs.CreateDataFolder();
        var form = new MainForm();
        if (files.Length > 0) // a waiting answer would otherwise take a later test's dialog
            OnDialog("LogImportDialog", d => Click(d, "btnCancel")); // the dialog's one button, wired to btnOK_Click
        form.Show();
        Pump(1500);
        return form;
    }

    public static void Pump(int ms)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static bool PumpUntil(Func<bool> done, int ms = 15000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            if (done()) return true;
            Thread.Sleep(10);
        }
        return done();
    }

    // The open windows as they stand: report windows open and close on their own threads, so a walk
    // of Application.OpenForms that such a change breaks is walked again.
    public static List<Form> OpenForms()
    {
        while (true)
        {
            try { return Application.OpenForms.Cast<Form>().Where(f => f != null).ToList(); }
            catch (InvalidOperationException) { }
            catch (ArgumentException) { }
        }
    }

    // Once a form of the named type is shown (a modal dialog included), runs the action on it.
    public static void OnDialog(string typeName, Action<Form> action)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form dialog = OpenForms().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
            if (dialog == null) return;
            timer.Stop();
            timer.Dispose();
            action(dialog);
        };
        timer.Start();
    }

    public static T Field<T>(object target, string name)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(target);
        }
        throw new MissingFieldException(target.GetType().Name, name);
    }

    // Runs a handler as the Designer wires it: (sender, EventArgs).
    public static object Handler(object target, string name)
    {
        return Call(target, name, null, EventArgs.Empty);
    }

    public static object Call(object target, string name, params object[] args)
    {
        MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .First(x => x.Name == name && x.GetParameters().Length == args.Length);
        return m.Invoke(target, args);
    }

    public static void Click(Form form, string buttonField)
    {
        Field<Button>(form, buttonField).PerformClick();
    }
}

// While it lives, closes each message box as it shows and keeps its text (Mono's MessageBoxForm).
sealed class MessageBoxes : IDisposable
{
    public readonly List<string> Texts = new List<string>();
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

    public MessageBoxes()
    {
        timer.Tick += (s, e) =>
        {
            foreach (Form f in AppHarness.OpenForms().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                Texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f) ?? "");
                f.Close();
            }
        };
        timer.Start();
    }

    public void Dispose() { timer.Dispose(); }
}

// Answers the next open/save file dialog (Mono's CommonDialog.DialogForm) with the given files, or cancels it when none.
static class FileDialogs
{
    public static void Answer(params string[] files)
    {
        AppHarness.OnDialog("DialogForm", d =>
        {
            object dialog = AppHarness.Field<object>(d, "owner");
            if (files.Length == 0) { AppHarness.Field<Button>(dialog, "cancelButton").PerformClick(); return; }
            AppHarness.Field<ComboBox>(dialog, "fileNameComboBox").Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
            AppHarness.Field<Button>(dialog, "openSaveButton").PerformClick();
            if (d.DialogResult != DialogResult.OK) AppHarness.Field<Button>(dialog, "cancelButton").PerformClick(); // the dialog refused the name
        });
    }
}
