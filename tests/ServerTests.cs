/*
 * Runs Comms, Checksum, Heartbeat, AntiCheat, AntiProgramRun and SelfUpdater against
 * ServerStandIn. As the tests use it, it answers fetches from key=value lines in the data file,
 * records each message in received, and replies to hack reports with its verdict. The update files
 * it serves are written under updates. Tests set data and verdict before calling and read received
 * afterwards. Heartbeat.serverAddress is redirected once and restored in a finally block.
 */
using EvraVel;
using EvraVel.Anticheat;
using StandIn;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

/// <summary>The jobs that talk to the game server and the update server, against the server stand-in.</summary>
public class ServerTests : GameTest
{
    [Fact]
    public void NewsStatusAndNotificationComeFromTheServer()
    {
        onUi(() =>
        {
            File.WriteAllLines(data, new[] { "News=Season two starts today.", "Status=Online", "Notification=Maintenance at noon." });

            Assert.Equal("Season two starts today.", result(Comms.fetchNews()));
            Assert.Equal("Online", result(Comms.fetchServerStatus()));
            Assert.Equal("Maintenance at noon.", result(Comms.fetchNotification()));
        });
    }

    [Fact]
    public void AnEmptyNotificationIsNotShown()
    {
        onUi(() =>
        {
            File.WriteAllLines(data, new[] { "Notification=" });

            // An empty value comes back as an empty string, not null.
            Assert.Equal("", result(Comms.fetchNotification()));
        });
    }

    [Fact]
    public void ServerChecksumsLetTheEngineStart()
    {
        onUi(() =>
        {
            Assert.Equal(Checksum.getLocalEngineExeChecksum(), result(Comms.fetchEngineChecksum()));
            Assert.Equal(Checksum.getLocalWindowerChecksum(), result(Comms.fetchWindowerChecksum()));

            Checksum.cacheEngineChecksum();
            // An empty cache means the background fetch has not finished.
            waitFor(() => Checksum.remoteEngineChecksumCached != "");
            Assert.True(Checksum.validateFilesForWindowedMode());
        });
    }

    [Fact]
    public void AFailedChecksumFetchStillLetsTheGameStart()
    {
        onUi(() =>
        {
            Checksum.remoteEngineChecksumCached = "Failed to validate engine checksum.";

            // A failed fetch leaves this text in the cache, and fullscreen start still passes.
            Assert.True(Checksum.validateFilesForFullscreenMode());
        });
    }

    [Fact]
    public void HeartbeatTickIsAnswered()
    {
        onUi(() =>
        {
            // Messages go out as type;;payload, and a good reply keeps consecutiveFails at 0.
            Assert.Equal("alive", Heartbeat.sendMessageAndReceive("heartbeat", "tick"));
            Assert.Contains("heartbeat;;tick", ServerStandIn.received);
            Assert.Equal(0, Heartbeat.consecutiveFails);
        });
    }

    [Fact]
    public void RecordedVerdictLeavesTheGameAndShutdownStopsIt()
    {
        onUi(() =>
        {
            Process.Start(engine);
            waitFor(() => Programmic.isGameClientRunning());

            AntiCheat.processServerMessage(Heartbeat.sendMessageAndReceive("hack", "test"));
            // The default verdict leaves the game running; only "shutdown" stops it.
            Assert.True(Programmic.isGameClientRunning());

            ServerStandIn.verdict = "shutdown";
            AntiCheat.processServerMessage(Heartbeat.sendMessageAndReceive("hack", "test"));
            waitFor(() => Programmic.isLauncherInIdleState());
        });
    }

    [Fact]
    public void ProgramRunWatcherReportsCheatEngineAndTheVerdictStopsTheGame()
    {
        onUi(() =>
        {
            string cheat = Path.Combine(folder, "cheat engine");
            // A process named "cheat engine" is what the scan reports as "Cheat Engine".
            File.Copy(engine, cheat);
            Process.Start(cheat);
            waitFor(() => AntiProgramRun.hasBlacklistedProgramRunning() == "Cheat Engine");
            ServerStandIn.verdict = "shutdown";
            Checksum.remoteEngineChecksumCached = Checksum.getLocalEngineExeChecksum();
            // bypass must be false, or the watcher would not run.
            AntiCheat.bypass = false;

            Programmic.StartGame(false, 1);

            // The watcher looks every 10 seconds.
            waitFor(() => ServerStandIn.received.Contains("hack;;program_run_ce"), 30);
            // The report is sent as "hack;;program_run_ce", and the shutdown verdict returns the
            // launcher to idle.
            waitFor(() => Programmic.isLauncherInIdleState());
        });
    }

    [Fact]
    public void TheCheatScanPassesOverProgramsThatEndDuringIt()
    {
        onUi(() =>
        {
            // Short-lived programs end between the scan's list of processes and its look at each.
            Process churn = Process.Start("bash", "-c \"while true; do /bin/true; done\"");
            try
            {
                for (int i = 0; i < 20; i++)
                {
                    // Each of 20 scans must return "" without throwing.
                    Assert.Equal("", AntiProgramRun.hasBlacklistedProgramRunning());
                }
            }
            finally
            {
                churn.Kill();
            }
        });
    }

    [Fact]
    public void AHeartbeatServerThatDropsTheConnectionGivesAnErrorReply()
    {
        onUi(() =>
        {
            // Port 0 lets the system pick a free port, read back below.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Ten connections are reset as soon as they are accepted; the last is closed unanswered.
            Thread server = new Thread(() =>
            {
                // Eleven accepts match ten heartbeats and one hack report.
                for (int i = 0; i < 11; i++)
                {
                    Socket client = listener.AcceptSocket();
                    if (i < 10)
                    {
                        // A zero-timeout linger makes Close send a reset instead of a normal
                        // close, so the client's send or receive fails.
                        client.LingerState = new LingerOption(true, 0);
                    }
                    else
                    {
                        // Shutting down the send side sends end of stream with no reply, and the
                        // loop drains until the client closes.
                        client.Shutdown(SocketShutdown.Send);
                        while (client.Receive(new byte[100]) > 0)
                        {
                        }
                    }
                    client.Close();
                }
                listener.Stop();
            });
            // Heartbeat is pointed at this listener and restored in the finally block.
            Heartbeat.serverAddress = (IPEndPoint)listener.LocalEndpoint;
            // On one core, where this thread yields to any other, the server's thread resets each
            // connection before the heartbeat sends on it.
            string pid = " " + Process.GetCurrentProcess().Id;
            // On Linux the first field of /proc/thread-self/stat is the calling thread's id.
            string tid = " " + File.ReadAllText("/proc/thread-self/stat").Split(' ')[0];
            string cores = "0-" + (System.Environment.ProcessorCount - 1);
            // -a with -c 0 pins every thread of this process to CPU 0.
            Process.Start("taskset", "-a -p -c 0" + pid).WaitForExit();
            // -i puts this thread under SCHED_IDLE, so the server thread runs first whenever both
            // can.
            Process.Start("chrt", "-i -p 0" + tid).WaitForExit();
            server.IsBackground = true;
            server.Start();
            try
            {
                for (int i = 0; i < 10; i++)
                {
                    // A reset connection yields a reply beginning with "ERROR".
                    Assert.StartsWith("ERROR", Heartbeat.sendMessageAndReceive("heartbeat", "tick"));
                }
                string reply = Heartbeat.sendMessageAndReceive("hack", "program_run_ce");
                // An unanswered hack report yields exactly "ERROR", and processServerMessage must
                // accept it without throwing.
                AntiCheat.processServerMessage(reply);
                Assert.Equal("ERROR", reply);
            }
            finally
            {
                // Affinity returns to all cores, e.g. "0-7" on eight, and -o restores SCHED_OTHER.
                Process.Start("taskset", "-a -p -c " + cores + pid).WaitForExit();
                Process.Start("chrt", "-o -p 0" + tid).WaitForExit();
                Heartbeat.serverAddress = new IPEndPoint(Heartbeat.ip, Heartbeat.port);
            }
        });
    }

    [Fact]
    public void NewerVersionReplacesTheLauncher()
    {
        onUi(() =>
        {
            string served = Path.Combine(updates, "client", "updater");
            Directory.CreateDirectory(served);
            // The test expects a swap, so it relies on 3.0.2 being above Constants.version.
            File.WriteAllText(Path.Combine(served, "update.xml"),
                "<update><version>3.0.2</version><url>http://updates.game.example/client/updater/new.exe</url></update>");
            // A small managed program that exits at once stands in for the new launcher build.
            File.Copy(typeof(ServerStandIn).Assembly.Location, Path.Combine(served, "new.exe"), true);
            // SelfUpdater builds its path from the working directory, so this file lies where that
            // directory points.
            string launcher = Path.Combine(folder, "SPGENS Launcher.exe");
            File.WriteAllText(launcher, "the present launcher");

            SelfUpdater.initializeSelfUpdater();

            Assert.Equal("the present launcher", File.ReadAllText(launcher + ".bak"));
            Assert.Equal(File.ReadAllBytes(Path.Combine(served, "new.exe")), File.ReadAllBytes(launcher));
            // The marker holds the new version, "3.0.2".
            Assert.True(File.Exists(Path.Combine(folder, "config", "u.txt")));
        });
    }
}
