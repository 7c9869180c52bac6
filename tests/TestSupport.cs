using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// The forms share one UI thread's state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// An ExportContext that records its messages instead of showing them; ShowMessage answers Answer.
/// </summary>
internal sealed class RecordingContext : ExportContext
{
    public readonly List<string> Errors = new List<string>();
    public readonly List<string> Warnings = new List<string>();
    public readonly List<string> Questions = new List<string>();
    public DialogResult Answer = DialogResult.Yes;

    public RecordingContext(string configPath) : base(configPath)
    {
    }

    public override void ShowError(string message)
    {
        Errors.Add(message);
    }

    public override void ShowWarning(string message)
    {
        Warnings.Add(message);
    }

    public override DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        Questions.Add(text);
        return Answer;
    }
}

/// <summary>
/// A copy of the sample configuration, its settings INI and host data in a folder of its own,
/// with the tools folder pointing at build/tools and the work folder inside the copy.
/// </summary>
internal sealed class TestSetup : IDisposable
{
    public static readonly string RepositoryFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
    public static readonly string ToolsFolder = Path.Combine(RepositoryFolder, "build", "tools");

    public readonly string Folder = Path.Combine(Path.GetTempPath(), "invoice-import-test-" + Guid.NewGuid().ToString("N"));
    public readonly string ConfigPath;
    public readonly RecordingContext Context;

    public TestSetup(params string[] configReplacements)
    {
        Directory.CreateDirectory(Folder);
        foreach (string file in Directory.GetFiles(Path.Combine(RepositoryFolder, "src", "sample")))
        {
            File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
        }
        ConfigPath = Path.Combine(Folder, "Program.cfg");
        string config = File.ReadAllText(ConfigPath).Replace("../../build/tools", ToolsFolder).Replace("../../build/work", "work");
        for (int i = 0; i + 1 < configReplacements.Length; i += 2)
        {
            config = config.Replace(configReplacements[i], configReplacements[i + 1]);
        }
        File.WriteAllText(ConfigPath, config);
        Context = new RecordingContext(ConfigPath);
        Context.Initialize();
        Assert.True(Context.LoadConfig(ConfigPath));
    }

    public string WriteFile(string name, string text)
    {
        string path = Path.Combine(Folder, name);
        File.WriteAllText(path, text);
        return path;
    }

    public void Dispose()
    {
        try { Directory.Delete(Folder, true); } catch (IOException) { }
    }

    /// <summary>
    /// Calls a method of the object, private ones too, as the program's own code would.
    /// </summary>
    public static object Call(object target, string method, params object[] args)
    {
        try
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
        catch (TargetInvocationException ex)
        {
            ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            throw;
        }
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>
    /// Runs action; when it opens a modal form, drive gets that form as a user would.
    /// </summary>
    public static void WithDialog(Action<Form> drive, Action action)
    {
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal && form.Visible)
                {
                    timer.Stop();
                    drive(form);
                    return;
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
    }
}
