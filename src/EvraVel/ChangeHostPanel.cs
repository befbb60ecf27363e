using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;
using RedCell.Diagnostics.Update;
using Microsoft.Win32;

namespace EvraVel
{
    public partial class ChangeHostPanel : Form
    {
        public static ChangeHostPanel form = null;

        public ChangeHostPanel()
        {
            InitializeComponent();
        }

        public static ChangeHostPanel getPanel()
        {
            if (form == null)
            {
                form = new ChangeHostPanel();
            }
            return form;
        }

        private void okayButton_Click(object sender, EventArgs e)
        {
            int portNumber;
            int portAuthNumber;
            // A port box that still holds its placeholder text, or nothing, changes nothing.
            if (!int.TryParse(serverPort.Text, out portNumber) || !int.TryParse(authPort.Text, out portAuthNumber))
            {
                return;
            }
            DebugPanel.changeServerAndPorts(hostAddress.Text, portNumber, portAuthNumber);
        }
        public void onExitEvent(object sender, FormClosingEventArgs e)
        {
            ChangeHostPanel.form = null;
        }
    }
}
