using AldaNix._0;
using EvraVel.Anticheat;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace EvraVel
{
    /// <summary>
    /// The game server the launcher points at, and the start, watch and stop of the game client.
    /// </summary>
    class Programmic
    {
        // host starts from the launcher's config file; DebugPanel.changeServerAndPorts sets all three.
        public static string host = ConfigurationManager.AppSettings["host"];
        public static int serverPort = 21000;
        public static int authServerPort = 21100;

        /// <summary>
        /// The host as IPv4 address text. A host given as an address comes back as it is.
        /// </summary>
        public static string resolveIp()
        {
            if (IPAddress.TryParse(host, out _))
            {
                return host;
            }

            foreach (IPAddress address in Dns.GetHostAddresses(host))
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }
            return host;
        }

        public static bool isGameClientRunning()
        {
            // The same engine and game names that AntiCheat.killGame stops.
            return Process.GetProcessesByName("spg_engine").Length != 0
                || Process.GetProcessesByName("sp2").Length != 0;
        }

        public static bool isLauncherInIdleState()
        {
            return !isGameClientRunning();
        }

        public static void StartGame(bool windowed, int udpVersion)
        {
            string gameFolder = Directory.GetCurrentDirectory();

            if (windowed)
            {
                if (Checksum.validateFilesForWindowedMode() == false)
                {
                    return;
                }
                // The windower stays running beside the engine; flush stops it when the launcher closes.
                Process.Start(gameFolder + @"\dxwnd.exe");
            }
            else if (Checksum.validateFilesForFullscreenMode() == false)
            {
                return;
            }

            Process.Start(gameFolder + @"\spg_engine.exe", host + " " + serverPort + " " + authServerPort + " " + udpVersion);

            if (!AntiCheat.bypass)
            {
                AntiCheat.startAllThreads();
            }
        }

        public static async Task gameWatchCheck()
        {
            if (Form1.form == null)
            {
                return;
            }

            bool running = await Task.Run(() => isGameClientRunning());
            if (Form1.form != null)
            {
                Form1.form.launcherStatus.Text = running ? "Launcher Status: Game running" : "Launcher Status: Ready";
            }
        }

        public static void flush()
        {
            // Stops the windower that a windowed start leaves running.
            foreach (Process windower in Process.GetProcessesByName("dxwnd"))
            {
                windower.Kill();
            }
        }
    }
}
