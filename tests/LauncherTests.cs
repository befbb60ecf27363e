/*
 * Drives Form1, Programmic, AntiCheat, Checksum and the debug panels on the UI thread through
 * GameTest's helpers. field and call reach private controls and handlers by name, waitFor polls
 * until a condition holds, and result waits on a task. The engine file writes its arguments to
 * engine + ".log", which the start tests read back. AntiCheat.bypass, Form1.udpVersion and
 * Checksum.remoteEngineChecksumCached are static and outlive each test, so tests set them before
 * use.
 */
using AldaNix._0;
using EvraVel;
using EvraVel.Anticheat;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>The launcher's own jobs: its flags, the game's start, watch and stop, the debug tools and the clock.</summary>
public class LauncherTests : GameTest
{
    [Fact]
    public void DebugFlagShowsTheDebugToolsAndUdpTwoAndNoAntiAreTaken()
    {
        onUi(() =>
        {
            // Reset first, because a previous test may have left bypass set.
            AntiCheat.bypass = false;
            // "-noanti" sits third here; the next test shows it has no effect elsewhere.
            Form1 form = new Form1(new[] { "-777", "-udp2", "-noanti" });
            form.Show();

            Assert.True(field<Button>(form, "debugChecksums").Visible);
            Assert.True(field<CheckBox>(form, "toggleTestServer").Visible);
            Assert.True(DebugPanel.getDebugPanel().Visible);
            Assert.Equal(2, Form1.udpVersion);
            Assert.True(AntiCheat.bypass);
            Assert.True(Program.allowMultiLauncher);
        });
    }

    [Fact]
    public void NoAntiCountsOnlyAsThirdArgumentAndTheLastUdpFlagWins()
    {
        onUi(() =>
        {
            AntiCheat.bypass = false;
            // As the only argument, "-noanti" leaves bypass false.
            new Form1(new[] { "-noanti" });
            Assert.False(AntiCheat.bypass);

            // Flags are read in order, so "-udp2" then "-udp1" ends at 1; without "-777" the debug
            // button stays hidden.
            Form1 form = new Form1(new[] { "-udp2", "-udp1" });
            form.Show();
            Assert.Equal(1, Form1.udpVersion);
            Assert.False(field<Button>(form, "debugChecksums").Visible);
        });
    }

    [Fact]
    public void StartWindowedRunsTheWindowerAndTheEngineWithServerAndUdpVersion()
    {
        onUi(() =>
        {
            // As the server's answer would, so that the engine passes its check.
            Checksum.remoteEngineChecksumCached = Checksum.getLocalEngineExeChecksum();
            Form1 form = new Form1(new[] { "-udp2" });

            call(form, "startGameWindowed_Click", null, EventArgs.Empty);

            waitFor(() => File.Exists(engine + ".log"));
            // The engine gets host, two ports and the UDP version, which is 2 from "-udp2".
            Assert.Equal("127.0.0.1 21000 21100 2", File.ReadAllText(engine + ".log").Trim());
            Assert.True(running("dxwnd"));
            Assert.True(Programmic.isGameClientRunning());
        });
    }

    [Fact]
    public void StartFullscreenRunsTheEngineAlone()
    {
        onUi(() =>
        {
            Checksum.remoteEngineChecksumCached = Checksum.getLocalEngineExeChecksum();
            Form1 form = new Form1(new string[0]);

            call(form, "startGameFullscreen_Click", null, EventArgs.Empty);

            waitFor(() => File.Exists(engine + ".log"));
            // With no flag the UDP version is 1, even if an earlier test left 2, so the
            // constructor sets the default.
            Assert.Equal("127.0.0.1 21000 21100 1", File.ReadAllText(engine + ".log").Trim());
            Assert.False(running("dxwnd"));
        });
    }

    [Fact]
    public void GameWatchShowsWhetherTheGameRuns()
    {
        onUi(() =>
        {
            // Before any form exists the check finishes at once.
            Assert.True(Programmic.gameWatchCheck().IsCompleted);

            Form1 form = new Form1(new string[0]);
            // ContinueWith runs whether the check succeeds or fails, giving a Task<int> that
            // result can wait on either way.
            result(Programmic.gameWatchCheck().ContinueWith(_ => 0));
            Assert.Equal("Launcher Status: Ready", form.launcherStatus.Text);

            Process.Start(engine);
            waitFor(() => Programmic.isGameClientRunning());
            result(Programmic.gameWatchCheck().ContinueWith(_ => 0));
            // The label may update after the check returns, so it is polled.
            waitFor(() => form.launcherStatus.Text == "Launcher Status: Game running");
        });
    }

    [Fact]
    public void KillGameStopsTheEngineAndTheWindower()
    {
        onUi(() =>
        {
            Checksum.remoteEngineChecksumCached = Checksum.getLocalEngineExeChecksum();
            // true asks for windowed mode, which is why the wait also covers dxwnd.
            Programmic.StartGame(true, 1);
            waitFor(() => Programmic.isGameClientRunning() && running("dxwnd"));

            AntiCheat.killGame();

            // Idle state means killGame stopped the engine, and dxwnd must be gone too.
            waitFor(() => Programmic.isLauncherInIdleState() && !running("dxwnd"));
        });
    }

    [Fact]
    public void ClosingTheLauncherStopsALeftoverWindowerOnlyWhenNoGameRuns()
    {
        onUi(() =>
        {
            Checksum.remoteEngineChecksumCached = Checksum.getLocalEngineExeChecksum();
            Form1 form = new Form1(new string[0]);
            form.Show();
            Programmic.StartGame(true, 1);
            waitFor(() => Programmic.isGameClientRunning() && running("dxwnd"));

            form.Close();
            // Closing while the game runs leaves the windower alive.
            Assert.True(running("dxwnd"));

            Process.GetProcessesByName("spg_engine")[0].Kill();
            waitFor(() => Programmic.isLauncherInIdleState());
            form = new Form1(new string[0]);
            form.Show();
            // A fresh form closed with no game stops the leftover windower and clears Form1.form.
            form.Close();

            waitFor(() => !running("dxwnd"));
            Assert.Null(Form1.form);
        });
    }

    [Fact]
    public void ChangeHostPanelSetsServerAndPortsUnderDebugFlag()
    {
        onUi(() =>
        {
            // "-777" allows host changes through the panel.
            new Form1(new[] { "-777" });
            ChangeHostPanel panel = ChangeHostPanel.getPanel();
            field<TextBox>(panel, "hostAddress").Text = "127.0.0.1";
            field<TextBox>(panel, "serverPort").Text = "21001";
            field<TextBox>(panel, "authPort").Text = "21101";

            // The handler parses the three text boxes into Programmic's host and ports and logs
            // the new target.
            call(panel, "okayButton_Click", null, EventArgs.Empty);

            Assert.Equal(21001, Programmic.serverPort);
            Assert.Equal(21101, Programmic.authServerPort);
            Assert.Contains("Connecting to 127.0.0.1 @ 21001, Auth Server Port: 21101", debugText());
        });
    }

    [Fact]
    public void ServerAndPortsStayWithoutDebugFlag()
    {
        onUi(() =>
        {
            new Form1(new string[0]);

            // Without "-777" the change is ignored and the defaults stay.
            DebugPanel.changeServerAndPorts("127.0.0.2", 1, 2);

            Assert.Equal("127.0.0.1", Programmic.host);
            Assert.Equal(21000, Programmic.serverPort);
        });
    }

    [Fact]
    public void DebugChecksumsWritesMissingFilesAndShowsTheirHashes()
    {
        onUi(() =>
        {
            Form1 form = new Form1(new[] { "-777" });
            File.Delete(engine);
            File.Delete(windower);

            // The click rewrites the deleted files from embedded resources, then logs local and
            // remote hashes.
            form.debugChecksums_Click(null, EventArgs.Empty);

            Assert.Equal(EvraVel.Properties.Resources.spg_engine, File.ReadAllBytes(engine));
            Assert.Equal(EvraVel.Properties.Resources.dxwnd, File.ReadAllBytes(windower));
            // The remote hash arrives asynchronously, so it is polled; it equals the local hash
            // because the server answers with it.
            waitFor(() => debugText().Contains("Remote spg_engine.exe MD5 Hash: " + Checksum.getLocalEngineExeChecksum()));
            Assert.Contains("Local spg_engine.exe MD5 Hash: " + Checksum.getLocalEngineExeChecksum(), debugText());
            Assert.Contains("Local dxwnd.exe MD5 Hash: " + Checksum.getLocalWindowerChecksum(), debugText());
            Assert.Contains("Remote window_mode_production.exe MD5 Hash: " + Checksum.getLocalWindowerChecksum(), debugText());
        });
    }

    [Fact]
    public void ServerClockShowsTheTimeInTheServerZone()
    {
        onUi(() =>
        {
            Form1 form = new Form1(new string[0]);
            // GMT-4 is UTC less four hours.
            DateTime serverTime = DateTime.UtcNow.AddHours(-4);

            call(form, "startServerClock");

            string shown = field<Label>(form, "timeBox").Text;
            // Either minute is accepted, since the clock may roll over between computing
            // serverTime and setting the label.
            Assert.Contains(shown, new[] { serverTime, serverTime.AddMinutes(1) }.Select(
                time => "Server Time (GMT-4): " + time.ToString("MMM. dd, yyyy - hh:mm tt")));
        });
    }
}
