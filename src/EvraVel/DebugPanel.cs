using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;
using RedCell.Diagnostics.Update;

namespace EvraVel
{
    public partial class DebugPanel : Form
    {
        private static DebugPanel form = null;
        private List<string> pendingLines = new List<string>();
        private static object pendingLinesLock = new object();
        delegate void SetTextCallback(string text);

        public DebugPanel()
        {
            InitializeComponent();
            debugTxtBox.Clear();
        }

        public static DebugPanel getDebugPanel()
        {
            if (form == null)
            {
                form = new DebugPanel();
            }
            return form;
        }

        public void updateText(bool clearPanel)
        {
            if (clearPanel == true)
            {
                debugTxtBox.Clear();
            }

            // The anti-cheat threads log here too: pendingLinesLock keeps their lines apart, and
            // SetText hands them to the panel's own thread.
            lock (pendingLinesLock)
            {
                foreach (string s in pendingLines)
                {
                    SetText(s);
                }
                pendingLines.Clear();
            }
        }

        private void SetText(string text)
        {
           
            if (this.debugTxtBox.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.BeginInvoke(d, new object[] { text });
            }
            else
            {
                this.debugTxtBox.AppendText(text);
                debugTxtBox.AppendText(Environment.NewLine);
            }
        }

        public void clear()
        {
            debugTxtBox.Clear();
        }

        public void addText(string s, bool showWithoutDebugOn)
        {
            lock (pendingLinesLock)
            {
                if (showWithoutDebugOn == false)
                {
                    if (AldaNix._0.Form1.sevenSevenSevenFlag == true)
                    {
                        pendingLines.Add(s);
                    }
                }
                else
                {
                    pendingLines.Add(s);
                }
            }
        }

        public void addTextAndUpdate(string s, bool showWithoutDebugOn = false)
        {
            lock (pendingLinesLock)
            {
                if (showWithoutDebugOn == false)
                {
                    if (AldaNix._0.Form1.sevenSevenSevenFlag == true)
                    {
                        pendingLines.Add(s);
                        updateText(false);
                    }
                }
                else
                {
                    pendingLines.Add(s);
                    updateText(false);
                }
            }
        }

        public static void changeServerAndPorts(string host, int port, int authPort)
        {
            if (AldaNix._0.Form1.sevenSevenSevenFlag == true)
            {
                Programmic.authServerPort = authPort;
                Programmic.serverPort = port;
                Programmic.host = host;

                DebugPanel debugPanel = DebugPanel.getDebugPanel();
                debugPanel.Show();
                debugPanel.addText("Connecting to " + Programmic.host + " @ " +
                    Programmic.serverPort + ", Auth Server Port: " + Programmic.authServerPort, false);
                debugPanel.updateText(false);
            }
        }

        public void onExitEvent(object sender, FormClosingEventArgs e)
        {
            DebugPanel.form = null;
        }
    }
}
