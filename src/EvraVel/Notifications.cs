using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;
using RedCell.Diagnostics.Update;

namespace EvraVel
{
    public partial class Notifications : Form
    {
        AldaNix._0.Form1 frm1;

        public Notifications(AldaNix._0.Form1 parent)
        {
            InitializeComponent();
            frm1 = parent;
        }

        public void updateText(String s)
        {
            notificationText.Text = s;
        }

        public void closeWindow_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool mouseDown;
        private Point lastLocation;
        private void Notifications_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }
        private void Notifications_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                this.Location = new Point(
                    (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                this.Update();
            }
        }
        private void Notifications_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }
    }
}
