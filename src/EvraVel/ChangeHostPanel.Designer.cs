namespace EvraVel
{
    partial class ChangeHostPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeHostPanel));
            this.hostAddress = new System.Windows.Forms.TextBox();
            this.serverPort = new System.Windows.Forms.TextBox();
            this.authPort = new System.Windows.Forms.TextBox();
            this.okayButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // hostAddress
            // 
            this.hostAddress.Location = new System.Drawing.Point(12, 12);
            this.hostAddress.MaxLength = 50;
            this.hostAddress.Name = "hostAddress";
            this.hostAddress.Size = new System.Drawing.Size(250, 20);
            this.hostAddress.TabIndex = 0;
            this.hostAddress.Text = "Server Host Address (DNS or IP)";
            // 
            // serverPort
            // 
            this.serverPort.Location = new System.Drawing.Point(12, 38);
            this.serverPort.MaxLength = 5;
            this.serverPort.Name = "serverPort";
            this.serverPort.Size = new System.Drawing.Size(250, 20);
            this.serverPort.TabIndex = 1;
            this.serverPort.Text = "Server Port";
            // 
            // authPort
            // 
            this.authPort.Location = new System.Drawing.Point(12, 64);
            this.authPort.MaxLength = 5;
            this.authPort.Name = "authPort";
            this.authPort.Size = new System.Drawing.Size(250, 20);
            this.authPort.TabIndex = 2;
            this.authPort.Text = "Auth Port";
            // 
            // okayButton
            // 
            this.okayButton.Location = new System.Drawing.Point(12, 100);
            this.okayButton.Name = "okayButton";
            this.okayButton.Size = new System.Drawing.Size(250, 23);
            this.okayButton.TabIndex = 3;
            this.okayButton.Text = "Set";
            this.okayButton.UseVisualStyleBackColor = true;
            this.okayButton.Click += new System.EventHandler(this.okayButton_Click);
            // 
            // ChangeHostPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 135);
            this.Controls.Add(this.okayButton);
            this.Controls.Add(this.authPort);
            this.Controls.Add(this.serverPort);
            this.Controls.Add(this.hostAddress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChangeHostPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Server & Ports";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onExitEvent);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox hostAddress;
        private System.Windows.Forms.TextBox serverPort;
        private System.Windows.Forms.TextBox authPort;
        private System.Windows.Forms.Button okayButton;
    }
}
