/*
 * Test helpers that drive WinForms instruments both inside this process and as separate programs.
 * Ui runs each test body on its own STA thread and pumps messages while it waits. It fakes mouse,
 * key and wheel input by calling Control's protected On handlers through reflection. Listener
 * binds a loopback UDP socket and reads datagrams as ASCII text, with Ui.Until keeping the UI
 * pumping meanwhile. Suite fills the static instrument settings and the shared-memory blocks,
 * writes ini entries under the output folder and starts built programs under mono; tests call
 * Suite.Panel before creating a form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Xunit;

// The forms share static settings and shared memory, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the forms the way a person would, on a UI thread of their own.</summary>
static class Ui
{
    /// <summary>Runs body on a new STA thread and rethrows what it threw.</summary>
    public static void Run(Action body)
    {
        // The thread lambda writes this, and Join below makes that write visible here before it is
        // read.
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            try { body(); }
            catch (Exception e) { error = e; }
            finally
            {
                // This disposes every form the body left open, even after a failure, so no window
                // or its timers outlives the thread. ToList copies the collection first because
                // disposing a form removes it from OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    open.Dispose();
            }
        });
        // WinForms controls and modal dialogs need a single-threaded apartment, and the test
        // runner's own thread need not be one.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // This blocks until the body and the cleanup have both finished, so UI work from one test
        // never overlaps the next.
        thread.Join();
        // Wrapping keeps the original exception, with its stack trace, as the InnerException.
        if (error != null)
            throw new Exception("UI thread failed", error);
    }

    /// <summary>Pumps messages until done holds or the time is up; says whether it held.</summary>
    public static bool Until(Func<bool> done, int milliseconds = 3000)
    {
        Stopwatch clock = Stopwatch.StartNew();
        // done is checked before the first pump, so a condition that already holds returns true at
        // once.
        while (!done())
        {
            // Once the time is past, this returns false without checking done again, even if the
            // last pump has just made it true.
            if (clock.ElapsedMilliseconds > milliseconds)
                return false;
            // Pumping runs timer ticks, paints and queued handlers on this thread, which lets
            // forms poll and dialogs appear while a test waits.
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    public static void Wait(int milliseconds)
    {
        // A condition that never holds turns Until into a pumped sleep of the given length.
        Until(() => false, milliseconds);
    }

    public static T Show<T>(T form) where T : Form
    {
        form.Show();
        // This gives the form's load, first paint and first timer ticks a short pumped pause
        // before the test inspects it.
        Wait(100);
        return form;
    }

    public static T Get<T>(object owner, string field)
    {
        // The field is looked up by name on the runtime type, public or not, and the call throws
        // if it is absent or the cast fails.
        return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        // The search covers all nested controls, and Single fails the test when the name is
        // missing or used twice.
        return (T)root.Controls.Find(name, true).Single();
    }

    public static IndicatorWidget Widget(Form form)
    {
        // Only a widget placed directly on the form is found, and there must be exactly one.
        return form.Controls.OfType<IndicatorWidget>().Single();
    }

    public static ToolStripMenuItem Menu(Form form, string name)
    {
        // The menu is reached through the form's one non-public ContextMenuStrip field, whatever
        // its name, and the item is looked up by its Name.
        return (ToolStripMenuItem)Get<ContextMenuStrip>(form, MenuField(form)).Items[name];
    }

    private static string MenuField(Form form)
    {
        // Single throws when the form has no such field or more than one.
        return form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                   .Single(f => f.FieldType == typeof(ContextMenuStrip)).Name;
    }

    /// <summary>The centre of the named element, in widget pixels at the widget's zoom.</summary>
    public static Point Centre(IndicatorWidget widget, string element)
    {
        object found = widget.Instrument.GetObject(element);
        RectangleF bounds = (RectangleF)found.GetType().GetField("bounds", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(found);
        // The private bounds are in model units and are scaled by ZoomScale, with casts that
        // truncate. For example, bounds at (10, 20) sized 40 by 10 at zoom 1.5 give (45, 37).
        return new Point((int)((bounds.X + bounds.Width / 2) * widget.ZoomScale), (int)((bounds.Y + bounds.Height / 2) * widget.ZoomScale));
    }

    public static void Press(Control control, Point at, MouseButtons button = MouseButtons.Left)
    {
        // A press is a down followed by an up at the same point with a click count of one.
        Down(control, at, button);
        Raise(control, "OnMouseUp", new MouseEventArgs(button, 1, at.X, at.Y, 0));
    }

    public static void Down(Control control, Point at, MouseButtons button = MouseButtons.Left)
    {
        Raise(control, "OnMouseDown", new MouseEventArgs(button, 1, at.X, at.Y, 0));
    }

    public static void PressElement(IndicatorWidget widget, string element)
    {
        Press(widget, Centre(widget, element));
    }

    public static void Key(Control control, Keys key)
    {
        Raise(control, "OnKeyDown", new KeyEventArgs(key));
    }

    public static void Wheel(Control control, int delta)
    {
        // The event has no button and zero clicks, at (1, 1); the delta is in wheel units, where
        // 120 is one notch.
        Raise(control, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 1, 1, delta));
    }

    private static void Raise(Control control, string method, EventArgs e)
    {
        // Invoke on the base method still dispatches to an override in the control, so the handler
        // runs synchronously on this thread without going through the message queue.
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }

    /// <summary>
    /// Acts on the next dialog of type T once it is shown (from the dialog's own message loop), so
    /// that a modal ShowDialog can be answered.
    /// </summary>
    public static void OnDialog<T>(Action<T> act) where T : Form
    {
        // A WinForms timer ticks on the thread running the message loop, which during ShowDialog
        // is the dialog's modal loop. That lets this callback act while the caller is still
        // blocked.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            // Only a visible form counts, so a dialog still being built is skipped until a later
            // tick.
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog == null)
                return;
            // The timer is disposed before acting so the callback runs at most once, even though
            // act and the pause below pump messages.
            timer.Dispose();
            // The pause lets the dialog finish loading before act touches its controls.
            Wait(100);
            act(dialog);
        };
        timer.Start();
    }
}

/// <summary>A UDP socket on this machine that collects what the instruments send.</summary>
sealed class Listener : IDisposable
{
    private readonly UdpClient client;
    public readonly int Port;

    public Listener(int port = 0)
    {
        // Port 0 lets the system pick a free loopback port, and the chosen port is read back into
        // Port.
        client = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        Port = ((IPEndPoint)client.Client.LocalEndPoint).Port;
    }

    /// <summary>Two listeners on consecutive ports.</summary>
    public static Listener[] Pair()
    {
        // This retries because another socket can already hold first.Port + 1. The when filter
        // catches up to 20 failures, and the 21st failure escapes to the caller.
        for (int tries = 0; ; tries++)
        {
            Listener first = new Listener();
            // When the second bind fails, the first socket is closed before the next try, so its
            // port is not held.
            try { return new[] { first, new Listener(first.Port + 1) }; }
            catch (SocketException) when (tries < 20) { first.Dispose(); }
        }
    }

    /// <summary>The next message, or null when none comes in time; the UI keeps running meanwhile.</summary>
    public string Next(int milliseconds = 3000)
    {
        string message = null;
        Ui.Until(() =>
        {
            // Available is polled instead of calling a blocking Receive, so the UI thread keeps
            // pumping while it waits.
            if (client.Available > 0)
            {
                IPEndPoint from = null;
                // Receive returns one whole datagram; the sender is ignored and the bytes are read
                // as ASCII.
                message = Encoding.ASCII.GetString(client.Receive(ref from));
            }
            // At most one message is taken per call, and later datagrams stay queued for the next
            // call.
            return message != null;
        }, milliseconds);
        return message;
    }

    public void Dispose()
    {
        client.Close();
    }
}

/// <summary>Settings and shared memory for one test, and programs started as their own process.</summary>
static class Suite
{
    /// <summary>
    /// Trailing separators are removed so that appending a separator and a file name does not
    /// double it.
    /// </summary>
    public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

    /// <summary>Panel settings as a launcher gives them, with a panel name of the test's own.</summary>
    public static string Panel(int interfacePort, string lighting = "", bool locked = false)
    {
        // A fresh name of eight hex digits per call, such as T3f2a9c01, keeps each test's panel
        // ini files apart.
        string panel = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Utility.InstrumentSettings.panelName = panel;
        Utility.InstrumentSettings.instrumentNumber = 1;
        Utility.InstrumentSettings.interfaceIPAddress = "127.0.0.1";
        Utility.InstrumentSettings.interfacePortNumber = interfacePort;
        Utility.InstrumentSettings.lockInstrument = locked;
        Utility.InstrumentSettings.showBezel = true;
        Utility.InstrumentSettings.instrumentLighting = lighting;
        Utility.InstrumentSettings.enableNightMode = true;
        // A 50 ms interval makes polled values appear quickly. Tests that press the switch raise
        // it to 60000 so a poll does not reset the pressed state.
        Utility.InstrumentSettings.valueReadInterval = 50;
        Utility.ApplicationSettings.dataFilePath = Folder;
        Utility.Switches.initializeData();
        // ClearMemory walks the data point lists, so it runs after initializeData.
        ClearMemory();
        return panel;
    }

    public static void ClearMemory()
    {
        // Each block is opened or created, reset and written back, so values left by an earlier
        // test cannot carry over.
        MemoryMap.EnviroData.openOrCreate();
        MemoryMap.EnviroData.initialize();
        MemoryMap.EnviroData.write();
        MemoryMap.CustomData.openOrCreate();
        MemoryMap.CustomData.initialize();
        MemoryMap.CustomData.write();
        // Every switch, slider, momentary and hold point is set to 0, 0 under the id that
        // getSliderSendID gives for its name.
        foreach (string name in Utility.Switches.getAllSwitchDataPoints().Concat(Utility.Switches.getAllSliderDataPoints())
                     .Concat(Utility.Switches.getAllMomentaryDataPoints()).Concat(Utility.Switches.getAllMomentaryHoldDataPoints()))
            Utility.Switches.setCurrentValues(Utility.Switches.getSliderSendID(name), 0, 0);
    }

    public static void SetDark(double isDark)
    {
        MemoryMap.EnviroData.data.IsDark = isDark;
        MemoryMap.EnviroData.write();
    }

    public static void SetCustom(int n, double value, string name = null)
    {
        // The block is read first so Custom and Name slots written elsewhere survive the write.
        MemoryMap.CustomData.read();
        // Field names are built from n, so n = 3 sets Custom3 and, with a name, Name3.
        typeof(MemoryMap.CustomData.Data).GetField("Custom" + n).SetValue(MemoryMap.CustomData.data, value);
        if (name != null)
            typeof(MemoryMap.CustomData.Data).GetField("Name" + n).SetValue(MemoryMap.CustomData.data, name);
        MemoryMap.CustomData.write();
    }

    /// <summary>Writes an ini file under the data folder; entries are section, key, value.</summary>
    public static string Ini(string relativePath, params string[] entries)
    {
        // Backslashes in the relative path are turned into '/' before combining.
        string path = Path.Combine(Folder, relativePath.Replace('\\', '/'));
        // Deleting first leaves the file holding only the entries given here.
        if (File.Exists(path))
            File.Delete(path);
        // WriteInstrumentIni writes to whatever iniPathInstrument names, so the path is pointed
        // here for the writes and then restored.
        string inUse = Utility.ApplicationSettings.iniPathInstrument;
        Utility.ApplicationSettings.iniPathInstrument = path;
        // Entries are read in triples, and a trailing group of one or two strings is ignored. For
        // example, 7 strings write 2 entries.
        for (int i = 0; i + 2 < entries.Length; i += 3)
            Utility.IniFiles.WriteInstrumentIni(entries[i], entries[i + 1], entries[i + 2]);
        Utility.ApplicationSettings.iniPathInstrument = inUse;
        return path;
    }

    /// <summary>Starts a built program under Mono as its own process.</summary>
    public static Process Start(string exe, params string[] args)
    {
        // The exe path is quoted to allow spaces, while the args are joined with single spaces and
        // left unquoted.
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, exe) + "\" " + string.Join(" ", args))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        // MONO_IOMAP=all makes Mono match file paths case-insensitively and accept either slash.
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        return Process.Start(start);
    }

    public static void Stop(Process process)
    {
        // The process is killed only while it is running, and WaitForExit then returns once it is
        // gone either way.
        if (!process.HasExited)
            process.Kill();
        process.WaitForExit();
    }
}
