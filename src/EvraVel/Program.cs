using AldaNix._0;
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using System.Management;	

namespace EvraVel
{
    static class Program
    {
        public static bool allowMultiLauncher = false;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }

        public static bool isLauncherRunning()
        {
            string name = "QuateRo";
            Process[] processes = Process.GetProcessesByName(name);
            if (processes.Length == 0)
            {
                //no processes
                //not running
                return false;
            }
            if (processes.Length > 1)
            {
                //2+ processes
                return true;
            }
            return false;
        }
    }
}
