/*
 * Handles the server's text replies and starts the anti-cheat watchers. processServerMessage
 * writes "recorded" and "disconnect" to the debug panel, and only "shutdown" leads to killGame,
 * which stops the windower, engine and game processes by name. startAllThreads runs the heartbeat
 * and the program-run watcher on their own threads, and each call starts a new pair.
 */
using System.Threading;

namespace EvraVel.Anticheat
{
    class AntiCheat
    {
        public static bool bypass = false;

        public static void processServerMessage(string response)
        {
            // Matching is exact and case-sensitive, and any other text is ignored without a log
            // line.
            if (response.Equals("recorded"))
            {
                DebugPanel.getDebugPanel().addTextAndUpdate("[Anticheat] Server indicated it recorded the issue, do nothing else");
                // Do nothing and allow user to keep playing
            }
            else if (response.Equals("disconnect"))
            {
                DebugPanel.getDebugPanel().addTextAndUpdate("[Anticheat] Server indicated it disconnected the player, do nothing else");
            }
            else if (response.Equals("shutdown"))
            {
                DebugPanel.getDebugPanel().addTextAndUpdate("[Anticheat] Server indicated to shutdown game");
                killGame();
            }
        }

        public static void killGame()
        {
            // dxwnd
            var procDx = System.Diagnostics.Process.GetProcessesByName("dxwnd");
            // Only the first process found under each name is killed, so a second copy keeps
            // running.
            if (procDx.Length != 0)
            {
                procDx[0].Kill();
            }

            // spgens engine
            var procEngine = System.Diagnostics.Process.GetProcessesByName("spg_engine");
            if (procEngine.Length != 0)
            {
                procEngine[0].Kill();
            }

            // sp2
            var procSP2 = System.Diagnostics.Process.GetProcessesByName("sp2");
            if (procSP2.Length != 0)
            {
                procSP2[0].Kill();
            }
        }

        public static void startAllThreads()
        {
            // Start heartbeat
            Thread hbThread = new Thread(Heartbeat.startHeartbeatTick);
            // Background threads do not keep the process alive once the launcher's foreground
            // threads end.
            hbThread.IsBackground = true;
            hbThread.Name = "Heartbeat Thread";
            hbThread.Start();

            // Start program run detection (CE)
            Thread prThread = new Thread(AntiProgramRun.startWatcher);
            prThread.IsBackground = true;
            prThread.Name = "AntiRun Thread";
            prThread.Start();
        }
    }
}
