using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program through its own Main on a UI thread of its own, finds its main window and
/// runs the test's steps on that thread; disposing closes the window and ends the program.
/// </summary>
public sealed class ProgramRun : IDisposable
{
    private readonly Thread thread;
    public Form Window { get; private set; }

    public ProgramRun()
    {
        MethodInfo main = typeof(多级参数放大.Tb1).Assembly.EntryPoint;
        thread = new Thread(() => main.Invoke(null, null));
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        Window = WaitFor(() => FindOpen("Tb1"), 20000);
        Assert.NotNull(Window);
        // Form1_Load enables timer1 last.
        Assert.True(WaitUntil(() => Field<System.Windows.Forms.Timer>("timer1").Enabled));
    }

    private static Form FindOpen(string name)
    {
        foreach (Form form in Application.OpenForms)
        {
            if (form.Name == name && form.IsHandleCreated) return form;
        }
        return null;
    }

    public static T WaitFor<T>(Func<T> probe, int milliseconds = 10000) where T : class
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (true)
        {
            T value = probe();
            if (value != null || DateTime.Now > end) return value;
            Thread.Sleep(50);
        }
    }

    public static bool WaitUntil(Func<bool> condition, int milliseconds = 10000)
    {
        return WaitFor(() => condition() ? "" : null, milliseconds) != null;
    }

    /// <summary>
    /// Runs the step on the program's UI thread.
    /// </summary>
    public T Ui<T>(Func<T> step)
    {
        return (T)Window.Invoke(step);
    }

    public void Ui(Action step)
    {
        Window.Invoke(step);
    }

    /// <summary>
    /// A window of the program that is open now, found by its Name, or null.
    /// </summary>
    public Form Open(string name)
    {
        return Ui(() => FindOpen(name));
    }

    /// <summary>
    /// A field of the main window, private or not.
    /// </summary>
    public T Field<T>(string name)
    {
        return Ui(() => (T)Window.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Window));
    }

    public void SetField(string name, object value)
    {
        Ui(() => Window.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Window, value));
    }

    /// <summary>
    /// Calls a method of the main window, private or not, on the UI thread.
    /// </summary>
    public object Call(string name, params object[] args)
    {
        return Ui(() => Window.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Window, args));
    }

    public string Text(string control)
    {
        return Ui(() => Field<Control>(control).Text);
    }

    public void Dispose()
    {
        try
        {
            Ui(() => Window.Close());
        }
        catch (InvalidOperationException)
        {
        }
        thread.Join(10000);
        if (多级参数放大.SerialPort.serialPort1.IsOpen) 多级参数放大.SerialPort.serialPort1.Close();
    }
}
