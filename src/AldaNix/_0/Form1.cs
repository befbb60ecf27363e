/*
 * Runs the launcher's main window. The constructor reads up to three command-line switches into
 * static settings, builds the designer layout and, when the debug switch is present, shows the
 * hidden debug controls. Once the window is first shown, it handles update leftovers, allows only
 * one launcher unless exempted, caches checksums, and starts the clock, the server status, news
 * and notification fetches and a game-watch check. The remaining handlers open web pages, start
 * the game with the chosen UDP version, swap hover images, run debug tools, or share mouseDown and
 * lastLocation to let the borderless window be dragged.
 */
using EvraVel;
using EvraVel.Anticheat;
using EvraVel.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AldaNix._0
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set as the last step of the constructor and reset to null in Form1_FormClosing, so code
        /// holding this reference must expect null before construction finishes and after the
        /// window starts closing.
        /// </summary>
        public static Form1 form = null;

        /// <summary>
        /// Set by the "-777" argument. It turns on Program.allowMultiLauncher and reveals the debug
        /// buttons, labels and the debug panel in the constructor.
        /// </summary>
        public static bool sevenSevenSevenFlag = false;

        /// <summary>
        /// Passed to Programmic.StartGame by both start buttons; it stays 1 unless an argument
        /// "-udp2" is given.
        /// </summary>
        public static int udpVersion = 1;

        /// <summary>
        /// True between a mouse press and release on the form or one of the controls that share the
        /// drag handlers; Form1_MouseMove only moves the window while it is set.
        /// </summary>
        private bool mouseDown;

        /// <summary>
        /// Press position in the coordinates of whichever control received the MouseDown, used as
        /// the fixed grab offset while dragging.
        /// </summary>
        private Point lastLocation;

        private Notifications notifications;

        private Timer clockTimer = null;

        private Timer statusTimer = null;

        /// <summary>
        /// Arguments are matched exactly and case-sensitively, and later ones override earlier
        /// ones: "-udp2 -udp1" ends with udpVersion 1. With zero or more than three arguments, none
        /// of them is read.
        /// </summary>
        public Form1(string[] args)
        {
            //Enable debug if requested
            if (args.Length == 1)
            {
                // With one argument, only "-777", "-udp1" and "-udp2" are recognised; anything
                // else is ignored.
                var enabledLauncherFlag = args[0];
                if (enabledLauncherFlag != null)
                {
                    if (enabledLauncherFlag.Equals("-777")) sevenSevenSevenFlag = true;
                    else if (enabledLauncherFlag.Equals("-udp1")) udpVersion = 1;
                    else if (enabledLauncherFlag.Equals("-udp2")) udpVersion = 2;
                }
            }
            else if (args.Length == 2)
            {
                var enabledLauncherFlag = args[0];
                if (enabledLauncherFlag != null)
                {
                    if (enabledLauncherFlag.Equals("-777")) sevenSevenSevenFlag = true;
                    else if (enabledLauncherFlag.Equals("-udp1")) udpVersion = 1;
                    else if (enabledLauncherFlag.Equals("-udp2")) udpVersion = 2;
                }
                // The second argument is checked the same way, so "-udp1 -777" sets both the UDP
                // version and the debug flag.
                var enabledLauncherFlag2 = args[1];
                if (enabledLauncherFlag2 != null)
                {
                    if (enabledLauncherFlag2.Equals("-777")) sevenSevenSevenFlag = true;
                    else if (enabledLauncherFlag2.Equals("-udp1")) udpVersion = 1;
                    else if (enabledLauncherFlag2.Equals("-udp2")) udpVersion = 2;
                }
            }
            else if (args.Length == 3)
            {
                var enabledLauncherFlag = args[0];
                if (enabledLauncherFlag != null)
                {
                    if (enabledLauncherFlag.Equals("-777")) sevenSevenSevenFlag = true;
                    else if (enabledLauncherFlag.Equals("-udp1")) udpVersion = 1;
                    else if (enabledLauncherFlag.Equals("-udp2")) udpVersion = 2;
                }
                var enabledLauncherFlag2 = args[1];
                if (enabledLauncherFlag2 != null)
                {
                    if (enabledLauncherFlag2.Equals("-777")) sevenSevenSevenFlag = true;
                    else if (enabledLauncherFlag2.Equals("-udp1")) udpVersion = 1;
                    else if (enabledLauncherFlag2.Equals("-udp2")) udpVersion = 2;
                }
                // Only in this branch, the third of exactly three arguments, can "-noanti" set
                // AntiCheat.bypass. Because the chain is else-if, "-noanti" is not tested when the
                // argument matched an earlier option.
                var enabledLauncherFlag3 = args[2];
                if (enabledLauncherFlag3 != null)
                {
                    if (enabledLauncherFlag3.Equals("-777")) sevenSevenSevenFlag = true;
                    else if (enabledLauncherFlag3.Equals("-udp1")) udpVersion = 1;
                    else if (enabledLauncherFlag3.Equals("-udp2")) udpVersion = 2;
                    else if (enabledLauncherFlag3.Equals("-noanti")) AntiCheat.bypass = true;
                }
            }

            // The debug flag exempts the launcher from the single-instance check in
            // Form1_ShownAsync.
            if (sevenSevenSevenFlag)
                Program.allowMultiLauncher = true;

            // Must run before any control is touched below, because it creates every control
            // field.
            InitializeComponent();

            // Closing is wired here instead of in the designer.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form1_FormClosing);

            // Making the picture the label's parent means the Transparent back color shows the
            // background picture behind the label rather than the form's own background. The same
            // is done for the other four labels below.
            timeBox.Parent = bgPicture;
            timeBox.BackColor = System.Drawing.Color.Transparent;

            newsBox.Parent = bgPicture;
            newsBox.BackColor = System.Drawing.Color.Transparent;

            serverStatusLabel.Parent = bgPicture;
            serverStatusLabel.BackColor = System.Drawing.Color.Transparent;

            launcherStatus.Parent = bgPicture;
            launcherStatus.BackColor = System.Drawing.Color.Transparent;

            revisionVersion.Parent = bgPicture;
            revisionVersion.BackColor = System.Drawing.Color.Transparent;

            // Visibility is changed only when the flag is set; without it, these controls keep the
            // state from the designer resources.
            if (sevenSevenSevenFlag)
            {
                this.debugChecksums.Visible = true;
                this.showDebugPanel.Visible = true;
                this.heartbeatBtn.Visible = true;
                this.toggleTestServer.Visible = true;
                this.changeHostButton.Visible = true;
                this.debugVersion.Visible = true;
                this.showPackages.Visible = true;

                //Show debug panel
                DebugPanel.getDebugPanel().Show();
            }

            // Assigned last, so the static reference points only to a fully built form.
            form = this;
        }

        /// <summary>
        /// Programmic.flush runs only when the game client is not running, so closing the launcher
        /// while the game is running leaves its state alone. The static form reference is cleared
        /// either way.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Programmic.isGameClientRunning())
            {
                //nothing
            }
            else
            {
                Programmic.flush();
            }
            form = null;
        }

        /// <summary>
        /// The steps run in order on the UI thread: update-marker cleanup, the single-instance
        /// check, checksum caching, then the background fetches. The three async void calls below
        /// are not awaited, so clock setup, status, news and notifications run alongside the final
        /// gameWatchCheck.
        /// </summary>
        private async void Form1_ShownAsync(object sender, EventArgs e)
        {

            //Update the file flags if we can
            if (Directory.GetCurrentDirectory() != null)
            {
                var multiFlagFile = Directory.GetCurrentDirectory() + "\\config\\u.txt";
                if (File.Exists(multiFlagFile))
                {
                    MessageBox.Show("Successfully updated!", "SPGENS Client Update");
                    Program.allowMultiLauncher = true;
                    File.Delete(multiFlagFile);
                }

                //delete backup file
                var quateRoBackup = Directory.GetCurrentDirectory() + "\\SPGENS Launcher.exe.bak";
                // The launcher executable's .bak copy in the working directory is removed on each
                // start when it exists.
                if (File.Exists(quateRoBackup))
                {
                    File.Delete(quateRoBackup);
                }
            }

            //Only allow one instance of the launcher
            if (Program.isLauncherRunning() && !Program.allowMultiLauncher)
            {
                // The window closes and the method returns before checksums, timers or fetches are
                // started.
                MessageBox.Show($"Another instance of SPGENS Launcher is running. Only one instance of the launcher can be run at a time.", "Error");
                this.Close();
                return;
            }

            //create hash in cache
            Checksum.cacheEngineChecksum();
            // Both checksums are cached before any game start can be clicked from a fully set-up
            // window.
            Checksum.cacheWindowerChecksum();

            //Start the server clock
            startServerClock();

            // Started without being awaited; the status label fills in when the first fetch
            // returns.
            startServerStatusMonitor();

            //seyup news async box
            updateNews();

            //Setup notifications if we can
            processNotifications();

            //revert cursor to arrow
            Cursor = Cursors.Arrow;

            // Runs one check right away. The designer's gameWatchTimer, enabled with a 2000 ms
            // interval, repeats the same check about every two seconds.
            await Programmic.gameWatchCheck();
        }

        /*
         * This function starts a timer that ticks every minute to update the server clock.
         */
        private void startServerClock()
        {
            // Uses a Windows time zone ID, so the clock depends on that zone existing in the
            // system registry. The label is filled immediately so it is not blank until the first
            // tick.
            TimeZoneInfo timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Central Brazilian Standard Time");

            var convertedTime = TimeZoneInfo.ConvertTime(DateTime.Now, timeZoneInfo);

            timeBox.Text = $"Server Time (GMT-4): {convertedTime.ToString("MMM. dd, yyyy - hh:mm tt")}";

            clockTimer = new Timer();
            // A Windows Forms timer ticks on the UI thread, so tickClock can set timeBox.Text
            // directly.
            clockTimer.Interval = 60000; // 1 minute
            clockTimer.Tick += new EventHandler(tickClock);
            clockTimer.Enabled = true;
        }

        /*
         * This function tics on every minute and updates the time display in the launcher.
         */
        private void tickClock(object sender, EventArgs e)
        {
            // Repeats the conversion in startServerClock. The format gives a three-letter month,
            // day, four-digit year and 12-hour time with AM/PM.
            TimeZoneInfo timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Central Brazilian Standard Time");

            var convertedTime = TimeZoneInfo.ConvertTime(DateTime.Now, timeZoneInfo);

            timeBox.Text = $"Server Time (GMT-4): {convertedTime.ToString("MMM. dd, yyyy - hh:mm tt")}";
        }

        /// <summary>
        /// The repeating timer is created only after the first fetch returns, so ticks begin about
        /// a minute after the first status is shown.
        /// </summary>
        private async void startServerStatusMonitor()
        {
            //set the server status
            var statusResult = await Comms.fetchServerStatus();
            this.serverStatusLabel.Text = $"Server Status: {statusResult}";

            // Logged after the label is set, only on the first fetch; the periodic ticks do not
            // log.
            DebugPanel.getDebugPanel().addTextAndUpdate("Async Task: Fetch Server Status - Success", false);

            // Refreshes the status once a minute, like the clock.
            statusTimer = new Timer();
            statusTimer.Interval = 60000;
            statusTimer.Tick += new EventHandler(tickServerStatusMonitor);
            statusTimer.Enabled = true;
        }

        /// <summary>
        /// Each tick starts a new fetch without waiting for the last one. A slow fetch can overlap
        /// the next tick, and whichever finishes last sets the label.
        /// </summary>
        private async void tickServerStatusMonitor(object sender, EventArgs e)
        {
            //set the server status
            var statusResult = await Comms.fetchServerStatus();
            this.serverStatusLabel.Text = $"Server Status: {statusResult}";
        }

        #region register
        /// <summary>
        /// Each link handler passes a web address to Process.Start, which opens it with the
        /// system's default handler.
        /// </summary>
        private void register_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.game-community.example/register");
        }

        /// <summary>
        /// The pair of hover handlers swap between the hover image and the static one. Every button
        /// below follows the same pattern, restoring the same image the designer set.
        /// </summary>
        private void register_Hover(object sender, EventArgs e)
        {
            registerButton.BackgroundImage = Resources.registerAccountHover;
        }

        private void register_LeaveHover(object sender, EventArgs e)
        {
            registerButton.BackgroundImage = Resources.registerAccount;
        }
        #endregion

        #region news
        private void news_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.game-community.example/");
        }

        private void news_Hover(object sender, EventArgs e)
        {
            latestNewsButton.BackgroundImage = Resources.latestNewsHover2;
        }

        private void news_LeaveHover(object sender, EventArgs e)
        {
            latestNewsButton.BackgroundImage = Resources.latestNews2;
        }
        #endregion

        #region discordCommunity
        private void discordCommunity_Click(object sender, EventArgs e)
        {
            Process.Start("https://discord.com/invite/INVITE_CODE");
        }
        private void discordCommunity_Hover(object sender, EventArgs e)
        {
            discordCommunityButton.BackgroundImage = Resources.discordCommunityHover;
        }

        private void discordCommunity_LeaveHover(object sender, EventArgs e)
        {
            discordCommunityButton.BackgroundImage = Resources.discordCommunity;
        }
        #endregion

        #region serverWiki
        private void serverWiki_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.game-community.example/wiki");
        }

        private void serverWiki_Hover(object sender, EventArgs e)
        {
            serverWiki.BackgroundImage = Resources.serverWikiHover;
        }

        private void serverWiki_LeaveHover(object sender, EventArgs e)
        {
            serverWiki.BackgroundImage = Resources.serverWiki;
        }
        #endregion

        #region donate

        private void donate_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.game-community.example/?page=donate");
        }

        private void donate_Hover(object sender, EventArgs e)
        {
            donateButton.BackgroundImage = Resources.store_hover;
        }

        private void donate_LeaveHover(object sender, EventArgs e)
        {
            donateButton.BackgroundImage = Resources.store_static;
        }
        #endregion

        #region verify
        private void verify_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.game-community.example/verify");
        }
        private void verify_Hover(object sender, EventArgs e)
        {
            verifyButton.BackgroundImage = Resources.verifyAccountHover;
        }

        private void verify_LeaveHover(object sender, EventArgs e)
        {
            verifyButton.BackgroundImage = Resources.verifyAccount;
        }
        #endregion

        #region downloads
        private void downloads_Click(object sender, EventArgs e)
        {
            // Despite the downloads name, this button opens the password-reset page, and its
            // images are the forgot-password set.
            Process.Start("https://www.game-community.example/?page=resetpw");
        }

        private void downloads_Hover(object sender, EventArgs e)
        {
            downloadsButton.BackgroundImage = Resources.forgot_pw_hover;
        }

        private void downloads_LeaveHover(object sender, EventArgs e)
        {
            downloadsButton.BackgroundImage = Resources.forgot_pw_static;
        }
        #endregion

        #region start-game-windowed
        private void startGameWindowed_Click(object sender, EventArgs e)
        {
            // true asks Programmic.StartGame for windowed mode; the fullscreen button passes
            // false. Both pass the udpVersion chosen from the arguments.
            Programmic.StartGame(true, udpVersion);
        }

        private void startGameWindowed_Hover(object sender, EventArgs e)
        {
            startGameWindowed.BackgroundImage = Resources.start_game_windowed_hover4;
        }

        private void startGameWindowed_LeaveHover(object sender, EventArgs e)
        {
            startGameWindowed.BackgroundImage = Resources.start_game_windowed4;
        }
        #endregion

        #region start-game-fullscreen
        private void startGameFullscreen_Click(object sender, EventArgs e)
        {
            Programmic.StartGame(false, udpVersion);
        }

        private void startGameFullscreen_Hover(object sender, EventArgs e)
        {
            startGameFullscreen.BackgroundImage = Resources.start_game_fullscreen_hover3;
        }

        private void startGameFullscreen_LeaveHover(object sender, EventArgs e)
        {
            startGameFullscreen.BackgroundImage = Resources.start_game_fullscreen3;
        }
        #endregion

        #region exitButton
        private void exit_Click(object sender, EventArgs e)
        {
            // The static image is restored before Close, which raises FormClosing and its flush
            // check.
            this.exitButton.BackgroundImage = Resources.x_button_main;
            this.Close();
        }

        private void exit_Hover(object sender, EventArgs e)
        {
            this.exitButton.BackgroundImage = Resources.x_button_hover;
        }

        private void exit_LeaveHover(object sender, EventArgs e)
        {
            this.exitButton.BackgroundImage = Resources.x_button_main;
        }
        #endregion

        #region minimizeButton

        private void minimize_Click(object sender, EventArgs e)
        {
            // The static image is set back before the window is minimized.
            this.minimizeButton.BackgroundImage = Resources.minimize_button;
            this.WindowState = FormWindowState.Minimized;
        }

        private void minimize_Hover(object sender, EventArgs e)
        {
            this.minimizeButton.BackgroundImage = Resources.minimize_button_hover;
        }

        private void minimize_leaveHover(object sender, EventArgs e)
        {
            this.minimizeButton.BackgroundImage = Resources.minimize_button;
        }
        #endregion

        #region clickmenu

        /// <summary>
        /// Also wired to bgPicture, versionPicture, timeBox and newsBox, so the window can be
        /// dragged from those controls.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            // Make sure your form's border is FormBorderStyle.None in Property panel

            // When mouse button is pressed , set the flag to true 
            mouseDown = true;

            // get current location.
            lastLocation = e.Location;
           
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {

                // The new position keeps the grab point under the pointer. Example: window at
                // (100, 50), pressed at (10, 20), pointer now at (15, 22): the window moves to
                // (100 - 10 + 15, 50 - 20 + 22) = (105, 52).
                this.Location = new Point(
                  (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                // Repaints right away so the window does not lag behind the pointer while being
                // moved.
                this.Update();
            }
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            // when mouse button is released set flag to false .
            mouseDown = false;
        }

        #endregion


        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to timeBox.Click in the designer; clicking the clock does nothing.
        /// </summary>
        private void timeBox_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The buttons from here to showChangeHostPanel_Click are among those made visible only by
        /// the "-777" flag.
        /// </summary>
        public void debugChecksums_Click(object sender, EventArgs e)
        {
            Checksum.debugChecksumsButton();
        }

        public void showDebugPanel_Click(object sender, EventArgs e)
        {
            DebugPanel.getDebugPanel().Show();
        }

        public void toggleTestServer_Toggle(object sender, EventArgs e)
        {
            // Checked selects the test host and port pair, unchecked goes back to the live host
            // and ports; both go through DebugPanel.changeServerAndPorts.
            if (toggleTestServer.Checked)
            {
                DebugPanel.changeServerAndPorts("192.168.1.61", 22000, 22100);
            }
            else
            {
                DebugPanel.changeServerAndPorts("server.game-community.example", 21000, 21100);
            }
        }

        public void showChangeHostPanel_Click(object sender, EventArgs e)
        {
            ChangeHostPanel.getPanel().Show();
        }

        /// <summary>
        /// Runs without being awaited by Form1_ShownAsync; the fetched text replaces the news
        /// label's contents as is.
        /// </summary>
        public async void updateNews()
        {
            var newsResult = await Comms.fetchNews();

            this.newsBox.Text = newsResult;

            DebugPanel.getDebugPanel().addTextAndUpdate("Async Task: Fetch News - Success", false);
        }

        /// <summary>
        /// The notification window is created every time but shown only when the fetched text is
        /// longer than three characters: a reply such as "ok" (length 2) leaves it hidden. The
        /// success line is logged in both cases.
        /// </summary>
        private async void processNotifications()
        {
            //Create borderless form
            notifications = new Notifications(this);

            //Replace text displayed in the notification window
            var notifTxt = await Comms.fetchNotification();
            if (notifTxt.Length > 3)
            {
                notifications.updateText(notifTxt);
                notifications.Show();
            }

            DebugPanel.getDebugPanel().addTextAndUpdate("Async Task: Fetch Notification - Success", false);
        }

        private void button1_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Declared here rather than with the designer fields; InitializeComponent creates it and
        /// parents it to bgPicture. Being public, any code holding Form1.form can set its text.
        /// </summary>
        public Label launcherStatus;

        /// <summary>
        /// Repeats the startup check on each timer tick. A new call starts on every tick whether or
        /// not the previous await has finished.
        /// </summary>
        private async void gameWatchTimer_Tick(object sender, EventArgs e)
        {
            await Programmic.gameWatchCheck();
        }

        private void debugVersion_Click(object sender, EventArgs e)
        {

        }

        private void checkUpdates_Click(object sender, EventArgs e)
        {
            // Starts the self-updater on demand, outside the startup sequence.
            SelfUpdater.initializeSelfUpdater();
        }

        /// <summary>
        /// Shown only under the "-777" flag. It logs the press to the debug panel, then calls
        /// AntiCheat.startAllThreads on each click.
        /// </summary>
        private void heartbeatBtn_MouseClick(object sender, MouseEventArgs e)
        {
            DebugPanel.getDebugPanel().addText("heartbeat btn press", false);
            AntiCheat.startAllThreads();
        }
    }
}
