using EvraVel.Anticheat;
using EvraVel.Properties;

namespace AldaNix._0
{

    partial class Form1
    {
        #region attributes
        
        private System.Windows.Forms.Button startGameFullscreen;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button startGameWindowed;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button minimizeButton;
        private System.Windows.Forms.Button registerButton;
        private System.Windows.Forms.Button discordCommunityButton;
        private System.Windows.Forms.Button latestNewsButton;
        private System.Windows.Forms.Button serverWiki;
        private System.Windows.Forms.Button donateButton;
        private System.Windows.Forms.Button verifyButton;
        private System.Windows.Forms.Button downloadsButton;
        private System.Windows.Forms.PictureBox versionPicture;
        private System.Windows.Forms.PictureBox bgPicture;
        private System.Windows.Forms.Label timeBox;
        private System.Windows.Forms.Label newsBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button debugChecksums;
        private System.Windows.Forms.Button showDebugPanel;
        private System.Windows.Forms.CheckBox toggleTestServer;
        private System.Windows.Forms.Button changeHostButton;
        private System.Windows.Forms.Timer gameWatchTimer;
        private System.Windows.Forms.Label debugVersion;
        private System.Windows.Forms.Label serverStatusLabel;
        private System.Windows.Forms.Button showPackages;
        private System.Windows.Forms.Label revisionVersion;
        private System.Windows.Forms.Button checkUpdates;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button heartbeatBtn;
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.startGameFullscreen = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.startGameWindowed = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.registerButton = new System.Windows.Forms.Button();
            this.discordCommunityButton = new System.Windows.Forms.Button();
            this.latestNewsButton = new System.Windows.Forms.Button();
            this.serverWiki = new System.Windows.Forms.Button();
            this.donateButton = new System.Windows.Forms.Button();
            this.verifyButton = new System.Windows.Forms.Button();
            this.downloadsButton = new System.Windows.Forms.Button();
            this.versionPicture = new System.Windows.Forms.PictureBox();
            this.minimizeButton = new System.Windows.Forms.Button();
            this.bgPicture = new System.Windows.Forms.PictureBox();
            this.timeBox = new System.Windows.Forms.Label();
            this.newsBox = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.debugChecksums = new System.Windows.Forms.Button();
            this.showDebugPanel = new System.Windows.Forms.Button();
            this.toggleTestServer = new System.Windows.Forms.CheckBox();
            this.changeHostButton = new System.Windows.Forms.Button();
            this.gameWatchTimer = new System.Windows.Forms.Timer(this.components);
            this.debugVersion = new System.Windows.Forms.Label();
            this.serverStatusLabel = new System.Windows.Forms.Label();
            this.launcherStatus = new System.Windows.Forms.Label();
            this.showPackages = new System.Windows.Forms.Button();
            this.revisionVersion = new System.Windows.Forms.Label();
            this.checkUpdates = new System.Windows.Forms.Button();
            this.heartbeatBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.versionPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // startGameFullscreen
            // 
            this.startGameFullscreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.startGameFullscreen.BackgroundImage = global::EvraVel.Properties.Resources.start_game_fullscreen3;
            resources.ApplyResources(this.startGameFullscreen, "startGameFullscreen");
            this.startGameFullscreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startGameFullscreen.ForeColor = System.Drawing.Color.Black;
            this.startGameFullscreen.Name = "startGameFullscreen";
            this.startGameFullscreen.UseVisualStyleBackColor = false;
            this.startGameFullscreen.Click += new System.EventHandler(this.startGameFullscreen_Click);
            this.startGameFullscreen.MouseLeave += new System.EventHandler(this.startGameFullscreen_LeaveHover);
            this.startGameFullscreen.MouseHover += new System.EventHandler(this.startGameFullscreen_Hover);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            // 
            // startGameWindowed
            // 
            this.startGameWindowed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.startGameWindowed.BackgroundImage = global::EvraVel.Properties.Resources.start_game_windowed4;
            resources.ApplyResources(this.startGameWindowed, "startGameWindowed");
            this.startGameWindowed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startGameWindowed.ForeColor = System.Drawing.Color.Black;
            this.startGameWindowed.Name = "startGameWindowed";
            this.startGameWindowed.UseVisualStyleBackColor = false;
            this.startGameWindowed.Click += new System.EventHandler(this.startGameWindowed_Click);
            this.startGameWindowed.MouseLeave += new System.EventHandler(this.startGameWindowed_LeaveHover);
            this.startGameWindowed.MouseHover += new System.EventHandler(this.startGameWindowed_Hover);
            // 
            // exitButton
            // 
            this.exitButton.BackgroundImage = global::EvraVel.Properties.Resources.x_button_main;
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.Name = "exitButton";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exit_Click);
            this.exitButton.MouseLeave += new System.EventHandler(this.exit_LeaveHover);
            this.exitButton.MouseHover += new System.EventHandler(this.exit_Hover);
            // 
            // registerButton
            // 
            this.registerButton.BackgroundImage = global::EvraVel.Properties.Resources.registerAccount;
            resources.ApplyResources(this.registerButton, "registerButton");
            this.registerButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.registerButton.Name = "registerButton";
            this.registerButton.UseVisualStyleBackColor = true;
            this.registerButton.Click += new System.EventHandler(this.register_Click);
            this.registerButton.MouseLeave += new System.EventHandler(this.register_LeaveHover);
            this.registerButton.MouseHover += new System.EventHandler(this.register_Hover);
            // 
            // discordCommunityButton
            // 
            this.discordCommunityButton.BackgroundImage = global::EvraVel.Properties.Resources.discordCommunity;
            resources.ApplyResources(this.discordCommunityButton, "discordCommunityButton");
            this.discordCommunityButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.discordCommunityButton.Name = "discordCommunityButton";
            this.discordCommunityButton.UseVisualStyleBackColor = true;
            this.discordCommunityButton.Click += new System.EventHandler(this.discordCommunity_Click);
            this.discordCommunityButton.MouseLeave += new System.EventHandler(this.discordCommunity_LeaveHover);
            this.discordCommunityButton.MouseHover += new System.EventHandler(this.discordCommunity_Hover);
            // 
            // latestNewsButton
            // 
            this.latestNewsButton.BackgroundImage = global::EvraVel.Properties.Resources.latestNews2;
            resources.ApplyResources(this.latestNewsButton, "latestNewsButton");
            this.latestNewsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.latestNewsButton.Name = "latestNewsButton";
            this.latestNewsButton.UseVisualStyleBackColor = true;
            this.latestNewsButton.Click += new System.EventHandler(this.news_Click);
            this.latestNewsButton.MouseLeave += new System.EventHandler(this.news_LeaveHover);
            this.latestNewsButton.MouseHover += new System.EventHandler(this.news_Hover);
            // 
            // serverWiki
            // 
            this.serverWiki.BackgroundImage = global::EvraVel.Properties.Resources.serverWiki;
            resources.ApplyResources(this.serverWiki, "serverWiki");
            this.serverWiki.Cursor = System.Windows.Forms.Cursors.Hand;
            this.serverWiki.Name = "serverWiki";
            this.serverWiki.UseVisualStyleBackColor = true;
            this.serverWiki.Click += new System.EventHandler(this.serverWiki_Click);
            this.serverWiki.MouseLeave += new System.EventHandler(this.serverWiki_LeaveHover);
            this.serverWiki.MouseHover += new System.EventHandler(this.serverWiki_Hover);
            // 
            // donateButton
            // 
            this.donateButton.BackgroundImage = global::EvraVel.Properties.Resources.store_static;
            resources.ApplyResources(this.donateButton, "donateButton");
            this.donateButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.donateButton.Name = "donateButton";
            this.donateButton.UseVisualStyleBackColor = true;
            this.donateButton.Click += new System.EventHandler(this.donate_Click);
            this.donateButton.MouseLeave += new System.EventHandler(this.donate_LeaveHover);
            this.donateButton.MouseHover += new System.EventHandler(this.donate_Hover);
            // 
            // verifyButton
            // 
            this.verifyButton.BackgroundImage = global::EvraVel.Properties.Resources.verifyAccount;
            resources.ApplyResources(this.verifyButton, "verifyButton");
            this.verifyButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.verifyButton.Name = "verifyButton";
            this.verifyButton.UseVisualStyleBackColor = true;
            this.verifyButton.Click += new System.EventHandler(this.verify_Click);
            this.verifyButton.MouseLeave += new System.EventHandler(this.verify_LeaveHover);
            this.verifyButton.MouseHover += new System.EventHandler(this.verify_Hover);
            // 
            // downloadsButton
            // 
            this.downloadsButton.BackgroundImage = global::EvraVel.Properties.Resources.forgot_pw_static;
            resources.ApplyResources(this.downloadsButton, "downloadsButton");
            this.downloadsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.downloadsButton.Name = "downloadsButton";
            this.downloadsButton.UseVisualStyleBackColor = true;
            this.downloadsButton.Click += new System.EventHandler(this.downloads_Click);
            this.downloadsButton.MouseLeave += new System.EventHandler(this.downloads_LeaveHover);
            this.downloadsButton.MouseHover += new System.EventHandler(this.downloads_Hover);
            // 
            // versionPicture
            // 
            this.versionPicture.BackColor = System.Drawing.Color.Transparent;
            this.versionPicture.BackgroundImage = global::EvraVel.Properties.Resources.versioncode5;
            resources.ApplyResources(this.versionPicture, "versionPicture");
            this.versionPicture.Name = "versionPicture";
            this.versionPicture.TabStop = false;
            this.versionPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.versionPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.versionPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            // 
            // minimizeButton
            // 
            resources.ApplyResources(this.minimizeButton, "minimizeButton");
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.UseVisualStyleBackColor = true;
            this.minimizeButton.Click += new System.EventHandler(this.minimize_Click);
            this.minimizeButton.MouseLeave += new System.EventHandler(this.minimize_leaveHover);
            this.minimizeButton.MouseHover += new System.EventHandler(this.minimize_Hover);
            // 
            // bgPicture
            // 
            resources.ApplyResources(this.bgPicture, "bgPicture");
            this.bgPicture.Image = global::EvraVel.Properties.Resources.bg_full3;
            this.bgPicture.Name = "bgPicture";
            this.bgPicture.TabStop = false;
            this.bgPicture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.bgPicture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.bgPicture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            // 
            // timeBox
            // 
            resources.ApplyResources(this.timeBox, "timeBox");
            this.timeBox.ForeColor = System.Drawing.Color.Black;
            this.timeBox.Name = "timeBox";
            this.timeBox.Click += new System.EventHandler(this.timeBox_Click);
            this.timeBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.timeBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.timeBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            // 
            // newsBox
            // 
            resources.ApplyResources(this.newsBox, "newsBox");
            this.newsBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.newsBox.Name = "newsBox";
            this.newsBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.newsBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.newsBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // debugChecksums
            // 
            resources.ApplyResources(this.debugChecksums, "debugChecksums");
            this.debugChecksums.Name = "debugChecksums";
            this.debugChecksums.UseVisualStyleBackColor = true;
            this.debugChecksums.Click += new System.EventHandler(this.debugChecksums_Click);
            // 
            // showDebugPanel
            // 
            resources.ApplyResources(this.showDebugPanel, "showDebugPanel");
            this.showDebugPanel.Name = "showDebugPanel";
            this.showDebugPanel.UseVisualStyleBackColor = true;
            this.showDebugPanel.Click += new System.EventHandler(this.showDebugPanel_Click);
            // 
            // toggleTestServer
            // 
            resources.ApplyResources(this.toggleTestServer, "toggleTestServer");
            this.toggleTestServer.Name = "toggleTestServer";
            this.toggleTestServer.UseVisualStyleBackColor = true;
            this.toggleTestServer.CheckedChanged += new System.EventHandler(this.toggleTestServer_Toggle);
            // 
            // changeHostButton
            // 
            resources.ApplyResources(this.changeHostButton, "changeHostButton");
            this.changeHostButton.Name = "changeHostButton";
            this.changeHostButton.UseVisualStyleBackColor = true;
            this.changeHostButton.Click += new System.EventHandler(this.showChangeHostPanel_Click);
            // 
            // gameWatchTimer
            // 
            this.gameWatchTimer.Enabled = true;
            this.gameWatchTimer.Interval = 2000;
            this.gameWatchTimer.Tick += new System.EventHandler(this.gameWatchTimer_Tick);
            // 
            // debugVersion
            // 
            resources.ApplyResources(this.debugVersion, "debugVersion");
            this.debugVersion.Name = "debugVersion";
            // 
            // serverStatusLabel
            // 
            resources.ApplyResources(this.serverStatusLabel, "serverStatusLabel");
            this.serverStatusLabel.ForeColor = System.Drawing.Color.Black;
            this.serverStatusLabel.Name = "serverStatusLabel";
            // 
            // launcherStatus
            // 
            resources.ApplyResources(this.launcherStatus, "launcherStatus");
            this.launcherStatus.ForeColor = System.Drawing.Color.Black;
            this.launcherStatus.Name = "launcherStatus";
            // 
            // showPackages
            // 
            resources.ApplyResources(this.showPackages, "showPackages");
            this.showPackages.Name = "showPackages";
            this.showPackages.UseVisualStyleBackColor = true;
            // 
            // revisionVersion
            // 
            resources.ApplyResources(this.revisionVersion, "revisionVersion");
            this.revisionVersion.ForeColor = System.Drawing.Color.White;
            this.revisionVersion.Name = "revisionVersion";
            // 
            // checkUpdates
            // 
            resources.ApplyResources(this.checkUpdates, "checkUpdates");
            this.checkUpdates.Name = "checkUpdates";
            this.checkUpdates.UseVisualStyleBackColor = true;
            this.checkUpdates.Click += new System.EventHandler(this.checkUpdates_Click);
            // 
            // heartbeatBtn
            // 
            resources.ApplyResources(this.heartbeatBtn, "heartbeatBtn");
            this.heartbeatBtn.Name = "heartbeatBtn";
            this.heartbeatBtn.UseVisualStyleBackColor = true;
            this.heartbeatBtn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.heartbeatBtn_MouseClick);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::EvraVel.Properties.Resources.bg_full_1100x600_3;
            this.Controls.Add(this.heartbeatBtn);
            this.Controls.Add(this.checkUpdates);
            this.Controls.Add(this.revisionVersion);
            this.Controls.Add(this.showPackages);
            this.Controls.Add(this.launcherStatus);
            this.Controls.Add(this.serverStatusLabel);
            this.Controls.Add(this.debugVersion);
            this.Controls.Add(this.changeHostButton);
            this.Controls.Add(this.toggleTestServer);
            this.Controls.Add(this.showDebugPanel);
            this.Controls.Add(this.debugChecksums);
            this.Controls.Add(this.newsBox);
            this.Controls.Add(this.timeBox);
            this.Controls.Add(this.versionPicture);
            this.Controls.Add(this.downloadsButton);
            this.Controls.Add(this.verifyButton);
            this.Controls.Add(this.donateButton);
            this.Controls.Add(this.serverWiki);
            this.Controls.Add(this.latestNewsButton);
            this.Controls.Add(this.discordCommunityButton);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.minimizeButton);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.startGameWindowed);
            this.Controls.Add(this.startGameFullscreen);
            this.Controls.Add(this.bgPicture);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Shown += new System.EventHandler(this.Form1_ShownAsync);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.versionPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
