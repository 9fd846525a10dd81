using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program through its own Main on the tests' UI thread, finds its main window and
/// runs the test's steps on that thread; disposing closes the window and ends the program.
/// </summary>
public sealed class ProgramRun : IDisposable
{
    // Mono's Windows Forms marshal the background worker's completion to the first thread that
    // ran a message loop, so every run of the program uses that one thread, one after another.
    private static readonly SemaphoreSlim startRequest = new SemaphoreSlim(0);
    private static readonly SemaphoreSlim ended = new SemaphoreSlim(0);
    private static Thread uiThread;

    public Form Window { get; private set; }

    public ProgramRun()
    {
        if (uiThread == null)
        {
            MethodInfo main = typeof(多级参数放大.Tb1).Assembly.EntryPoint;
            uiThread = new Thread(() =>
            {
                while (true)
                {
                    startRequest.Wait();
                    main.Invoke(null, null);
                    ended.Release();
                }
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
        }
        // A new process starts with no port chosen yet and no password kept.
        多级参数放大.Tb1.KnowPortName = false;
        多级参数放大.SerialPort.password = "";
        startRequest.Release();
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
    /// Starts a step on the UI thread without waiting for it, for steps that open a modal box.
    /// </summary>
    public void Post(Action step)
    {
        Window.BeginInvoke(step);
    }

    /// <summary>
    /// Waits for a message box, closes it and gives back its text.
    /// </summary>
    public string CloseMessageBox()
    {
        Form box = WaitFor(() => Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")));
        Assert.NotNull(box);
        string text = string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
        Ui(() => box.Close());
        return text;
    }

    /// <summary>
    /// Clicks a menu item of the main window, found by its field name.
    /// </summary>
    public void Click(string menuItem)
    {
        Post(() => Field<ToolStripItem>(menuItem).PerformClick());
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

    /// <summary>
    /// Chooses a port in the status bar's port menu, as the user does.
    /// </summary>
    public void ChoosePort(string port)
    {
        Ui(() =>
        {
            foreach (ToolStripItem item in Field<ToolStripDropDownButton>("toolStripDropDownButton1").DropDownItems)
            {
                if (item.Text == port) item.PerformClick();
            }
        });
    }

    /// <summary>
    /// Whether the message log holds text.
    /// </summary>
    public bool Logged(string text)
    {
        return Text("Rtbox").Contains(text);
    }

    public void Dispose()
    {
        // The worker would go on using the shared port after the window is gone: it is stopped
        // without the port menu's restart.
        System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)Window.GetType()
            .GetField("backgroundWorker1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window);
        worker.RunWorkerCompleted -= (System.ComponentModel.RunWorkerCompletedEventHandler)Delegate.CreateDelegate(
            typeof(System.ComponentModel.RunWorkerCompletedEventHandler), Window, "backgroundWorker1_RunWorkerCompleted");
        worker.CancelAsync();
        if (!Window.IsDisposed)
        {
            WaitUntil(() => !worker.IsBusy);
            // A box left open by a failed step would keep the program's message loop going.
            Ui(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Window).ToArray()) form.Close();
                Window.Close();
            });
        }
        ended.Wait(10000);
        if (多级参数放大.SerialPort.serialPort1.IsOpen) 多级参数放大.SerialPort.serialPort1.Close();
    }
}
