namespace EvraVel
{
    partial class DebugPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugPanel));
            this.debugTxtBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // debugTxtBox
            // 
            this.debugTxtBox.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.debugTxtBox.Location = new System.Drawing.Point(12, 12);
            this.debugTxtBox.Multiline = true;
            this.debugTxtBox.Name = "debugTxtBox";
            this.debugTxtBox.ReadOnly = true;
            this.debugTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.debugTxtBox.Size = new System.Drawing.Size(760, 337);
            this.debugTxtBox.TabIndex = 0;
            this.debugTxtBox.Text = ":D";
            // 
            // DebugPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.debugTxtBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DebugPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Debug Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onExitEvent);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox debugTxtBox;
    }
}
