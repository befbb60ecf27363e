using AldaNix._0;
using EvraVel;
using EvraVel.Anticheat;
using StandIn;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The launcher keeps its state in static fields, binds fixed ports and reads the current folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test runs in a new game folder holding the native stand-ins for the engine and the
/// windower, against the server stand-in that runs in this process on 127.0.0.1.
/// </summary>
public class GameTest : IDisposable
{
    static Control ui;
    protected static readonly string repo = findRepo();
    protected static readonly string data = Path.Combine(Path.GetTempPath(), "launcher-server-data.txt");
    protected static readonly string updates = Path.Combine(Path.GetTempPath(), "launcher-updates");
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "launcher-game-" + Guid.NewGuid().ToString("N"));
    protected readonly string engine;
    protected readonly string windower;

    static GameTest()
    {
        // The update server is reached through the proxy, as the start command does.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:21600");
        // Mono resumes every await of a window's thread on the thread that made the first control.
        // In the launcher that is its UI thread; here this pumping thread, on which the test bodies
        // run too (onUi). It may not touch this class's fields before this initializer ends.
        Control control = null;
        Exception failure = null;
        ManualResetEventSlim made = new ManualResetEventSlim();
        Thread pump = new Thread(() =>
        {
            try
            {
                control = new Control();
                control.CreateControl();
            }
            catch (Exception e)
            {
                failure = e;
            }
            made.Set();
            Application.Run();
        });
        pump.IsBackground = true;
        pump.Start();
        made.Wait();
        ui = control ?? throw new InvalidOperationException("No window thread: the display did not open.", failure);
        File.WriteAllText(data, "");
        ServerStandIn.start(data, null, updates, 21600);
    }

    public GameTest()
    {
        Directory.CreateDirectory(folder);
        engine = Path.Combine(folder, "spg_engine.exe");
        windower = Path.Combine(folder, "dxwnd.exe");
        File.Copy(Path.Combine(repo, "build", "spg_engine.exe"), engine);
        File.Copy(Path.Combine(repo, "build", "dxwnd.exe"), windower);
        Directory.SetCurrentDirectory(folder);
        ServerStandIn.gameFolder = folder;
        AntiCheat.bypass = true;
    }

    public void Dispose()
    {
        onUi(cleanUp);
    }

    void cleanUp()
    {
        foreach (string name in new[] { "spg_engine", "dxwnd", "cheat engine" })
        {
            foreach (Process process in Process.GetProcessesByName(name))
            {
                process.Kill();
                process.WaitForExit();
            }
        }
        Form1.form?.Dispose();
        ChangeHostPanel.form?.Dispose();
        Form1.form = null;
        ChangeHostPanel.form = null;
        // The panel stays: the anti-cheat threads of an earlier test may ask for it at any time.
        DebugPanel.getDebugPanel().Hide();
        DebugPanel.getDebugPanel().clear();
        Form1.sevenSevenSevenFlag = false;
        Form1.udpVersion = 1;
        Program.allowMultiLauncher = false;
        Checksum.remoteEngineChecksumCached = "";
        Programmic.serverPort = 21000;
        Programmic.authServerPort = 21100;
        ServerStandIn.verdict = "recorded";
        Directory.SetCurrentDirectory(repo);
        Directory.Delete(folder, true);
    }

    static string findRepo()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs")))
        {
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        }
        return dir;
    }

    protected static void onUi(Action body)
    {
        Exception failure = null;
        ui.Invoke(new MethodInvoker(() =>
        {
            try
            {
                body();
            }
            catch (Exception e)
            {
                failure = e;
            }
        }));
        if (failure != null)
        {
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }

    /// <summary>Pumps this thread's messages, where the launcher's awaits go on, until the condition holds.</summary>
    protected static void waitFor(Func<bool> condition, int seconds = 15)
    {
        for (DateTime end = DateTime.Now.AddSeconds(seconds); !condition() && DateTime.Now < end;)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
        Assert.True(condition());
    }

    protected static T result<T>(System.Threading.Tasks.Task<T> task)
    {
        waitFor(() => task.IsCompleted);
        return task.Result;
    }

    protected static T field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    protected static void call(object owner, string name, params object[] args)
    {
        owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
    }

    protected static string debugText()
    {
        return field<TextBox>(DebugPanel.getDebugPanel(), "debugTxtBox").Text;
    }

    protected static bool running(string name)
    {
        return Process.GetProcessesByName(name).Length != 0;
    }
}
