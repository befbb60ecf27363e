using EvraVel;
using EvraVel.Anticheat;
using StandIn;
using System.Diagnostics;
using System.IO;
using Xunit;

/// <summary>The jobs that talk to the game server and the update server, against the server stand-in.</summary>
public class ServerTests : GameTest
{
    static string text(string reply)
    {
        // Comms hands on the whole 1000-byte receive buffer.
        return reply.TrimEnd('\0');
    }

    [Fact]
    public void NewsStatusAndNotificationComeFromTheServer()
    {
        onUi(() =>
        {
            File.WriteAllLines(data, new[] { "News=Season two starts today.", "Status=Online", "Notification=Maintenance at noon." });

            Assert.Equal("Season two starts today.", text(result(Comms.fetchNews())));
            Assert.Equal("Online", text(result(Comms.fetchServerStatus())));
            Assert.Equal("Maintenance at noon.", text(result(Comms.fetchNotification())));
        });
    }

    [Fact]
    public void AnEmptyNotificationIsNotShown()
    {
        onUi(() =>
        {
            File.WriteAllLines(data, new[] { "Notification=" });

            Assert.Equal("", result(Comms.fetchNotification()));
        });
    }

    [Fact]
    public void ServerChecksumsLetTheEngineStart()
    {
        onUi(() =>
        {
            Assert.Equal(Checksum.getLocalEngineExeChecksum(), text(result(Comms.fetchEngineChecksum())));
            Assert.Equal(Checksum.getLocalWindowerChecksum(), text(result(Comms.fetchWindowerChecksum())));

            Checksum.cacheEngineChecksum();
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

            Assert.True(Checksum.validateFilesForFullscreenMode());
        });
    }

    [Fact]
    public void HeartbeatTickIsAnswered()
    {
        onUi(() =>
        {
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
            File.Copy(engine, cheat);
            Process.Start(cheat);
            waitFor(() => AntiProgramRun.hasBlacklistedProgramRunning() == "Cheat Engine");
            ServerStandIn.verdict = "shutdown";
            Checksum.remoteEngineChecksumCached = Checksum.getLocalEngineExeChecksum();
            AntiCheat.bypass = false;

            Programmic.StartGame(false, 1);

            // The watcher looks every 10 seconds.
            waitFor(() => ServerStandIn.received.Contains("hack;;program_run_ce"), 30);
            waitFor(() => Programmic.isLauncherInIdleState());
        });
    }

    [Fact]
    public void NewerVersionReplacesTheLauncher()
    {
        onUi(() =>
        {
            string served = Path.Combine(updates, "client", "updater");
            Directory.CreateDirectory(served);
            File.WriteAllText(Path.Combine(served, "update.xml"),
                "<update><version>3.0.2</version><url>http://updates.game.example/client/updater/new.exe</url></update>");
            // A small managed program that exits at once stands in for the new launcher build.
            File.Copy(typeof(ServerStandIn).Assembly.Location, Path.Combine(served, "new.exe"), true);
            string launcher = Path.Combine(folder, "SPGENS Launcher.exe");
            File.WriteAllText(launcher, "the present launcher");

            SelfUpdater.initializeSelfUpdater();

            Assert.Equal("the present launcher", File.ReadAllText(launcher + ".bak"));
            Assert.Equal(File.ReadAllBytes(Path.Combine(served, "new.exe")), File.ReadAllBytes(launcher));
            Assert.True(File.Exists(Path.Combine(folder, "config", "u.txt")));
        });
    }
}
