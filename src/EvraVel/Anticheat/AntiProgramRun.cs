/*
 * Scans the running processes for Cheat Engine and reports a match to the server. startWatcher
 * repeats the scan every ten seconds while the launcher is not idle. On a match it sends
 * "hack;;program_run_ce" through Heartbeat.sendMessageAndReceive and passes the reply to
 * AntiCheat.processServerMessage. startWatcher loops forever and never returns, so it needs a
 * thread of its own.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace EvraVel.Anticheat
{
    internal class AntiProgramRun
    {

        /// <summary>
        /// Both strings are lowered before the match, so "Cheat Engine" and "CHEAT ENGINE" both
        /// match. The method returns true at the first process whose name or main window title
        /// contains the text. It returns false if none does, including when the process list is
        /// empty.
        /// </summary>
        static bool hasCheatEngineRunning()
        {
            // Grab all processes currently running on user's machine
            Process[] processes = Process.GetProcesses();

            // For each process running on PC
            foreach (Process process in processes)
            {
                string processName;
                string windowTitle;
                try
                {
                    processName = process.ProcessName.ToLower();
                    windowTitle = process.MainWindowTitle.ToLower();
                }
                catch (InvalidOperationException)
                {
                    // The process exited after the snapshot was taken.
                    continue;
                }
                catch (Win32Exception)
                {
                    // Its details cannot be read without more rights.
                    continue;
                }
                finally
                {
                    // Dispose runs on every path, including the two continue paths. Both strings
                    // were copied out before it runs, so the checks below still work after
                    // disposal.
                    process.Dispose();
                }

                // Check if the window title mentions Cheat Engine.
                if (windowTitle.Contains("cheat engine"))
                {
                    // Process found
                    return true;
                }
                if (processName.Contains("cheat engine"))
                {
                    // Process found
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns "Cheat Engine" on a match and an empty string otherwise, so callers test for an
        /// empty result rather than null.
        /// </summary>
        public static string hasBlacklistedProgramRunning()
        {
            if (hasCheatEngineRunning())
            {
                return "Cheat Engine";
            }

            return "";

        }

        public static void startWatcher()
        {
            DebugPanel.getDebugPanel().addTextAndUpdate("Anti run thread started");
            while (true)
            {
                DebugPanel.getDebugPanel().addTextAndUpdate("Anti run thread; game not running.");
                // The scan and report run only while isLauncherInIdleState returns false. In the
                // idle state the loop only logs and sleeps.
                if (!Programmic.isLauncherInIdleState())
                {
                    DebugPanel.getDebugPanel().addTextAndUpdate("Anti run thread; checking...");
                    // Check if blocked process is running
                    if (hasCheatEngineRunning())
                    {
                        string response = Heartbeat.sendMessageAndReceive("hack", "program_run_ce");
                        AntiCheat.processServerMessage(response);
                    }
                }

                // The ten-second pause runs on every pass, idle or not.
                Thread.Sleep(10000);
            }
        }


    }
}
