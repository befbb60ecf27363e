namespace EvraVel
{
    partial class Notifications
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Notifications));
            this.notificationText = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // notificationText
            // 
            this.notificationText.AutoSize = true;
            this.notificationText.Location = new System.Drawing.Point(12, 28);
            this.notificationText.Margin = new System.Windows.Forms.Padding(10);
            this.notificationText.Name = "notificationText";
            this.notificationText.Padding = new System.Windows.Forms.Padding(10);
            this.notificationText.Size = new System.Drawing.Size(98, 33);
            this.notificationText.TabIndex = 0;
            this.notificationText.Text = "Loading data...";
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.closeButton.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.closeButton.Location = new System.Drawing.Point(0, 243);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(400, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeWindow_Click);
            // 
            // Notifications
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(400, 266);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.notificationText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1024, 1024);
            this.MinimizeBox = false;
            this.Name = "Notifications";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notifications";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Notifications_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Notifications_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Notifications_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label notificationText;
        private System.Windows.Forms.Button closeButton;
    }
}
