namespace FocusLynx_Commander
{
    partial class Firmware_Upgrade_Assistant
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.InstrLBL = new System.Windows.Forms.Label();
            this.FileTB = new System.Windows.Forms.TextBox();
            this.BrowseBTN = new System.Windows.Forms.Button();
            this.UpgradeBTN = new System.Windows.Forms.Button();
            this.UpgradeProgressBar = new System.Windows.Forms.ProgressBar();
            this.ResultLBL = new System.Windows.Forms.Label();
            this.CloseBTN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InstrLBL
            // 
            this.InstrLBL.Location = new System.Drawing.Point(12, 9);
            this.InstrLBL.Name = "InstrLBL";
            this.InstrLBL.Size = new System.Drawing.Size(411, 30);
            this.InstrLBL.Text = "Select the firmware file (.hex) for your hub and click 'Upgrade Firmware'. Do not " +
    "unplug the hub while the upgrade runs.";
            // 
            // FileTB
            // 
            this.FileTB.Location = new System.Drawing.Point(12, 44);
            this.FileTB.Name = "FileTB";
            this.FileTB.Size = new System.Drawing.Size(330, 20);
            this.FileTB.TabIndex = 0;
            // 
            // BrowseBTN
            // 
            this.BrowseBTN.Location = new System.Drawing.Point(348, 42);
            this.BrowseBTN.Name = "BrowseBTN";
            this.BrowseBTN.Size = new System.Drawing.Size(75, 23);
            this.BrowseBTN.TabIndex = 1;
            this.BrowseBTN.Text = "Browse...";
            this.BrowseBTN.UseVisualStyleBackColor = true;
            this.BrowseBTN.Click += new System.EventHandler(this.BrowseBTN_Click);
            // 
            // UpgradeBTN
            // 
            this.UpgradeBTN.Location = new System.Drawing.Point(12, 72);
            this.UpgradeBTN.Name = "UpgradeBTN";
            this.UpgradeBTN.Size = new System.Drawing.Size(120, 23);
            this.UpgradeBTN.TabIndex = 2;
            this.UpgradeBTN.Text = "Upgrade Firmware";
            this.UpgradeBTN.UseVisualStyleBackColor = true;
            this.UpgradeBTN.Click += new System.EventHandler(this.UpgradeBTN_Click);
            // 
            // UpgradeProgressBar
            // 
            this.UpgradeProgressBar.Location = new System.Drawing.Point(138, 72);
            this.UpgradeProgressBar.Name = "UpgradeProgressBar";
            this.UpgradeProgressBar.Size = new System.Drawing.Size(285, 23);
            // 
            // ResultLBL
            // 
            this.ResultLBL.Location = new System.Drawing.Point(12, 104);
            this.ResultLBL.Name = "ResultLBL";
            this.ResultLBL.Size = new System.Drawing.Size(330, 30);
            // 
            // CloseBTN
            // 
            this.CloseBTN.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBTN.Location = new System.Drawing.Point(348, 104);
            this.CloseBTN.Name = "CloseBTN";
            this.CloseBTN.Size = new System.Drawing.Size(75, 23);
            this.CloseBTN.TabIndex = 3;
            this.CloseBTN.Text = "Close";
            this.CloseBTN.UseVisualStyleBackColor = true;
            // 
            // Firmware_Upgrade_Assistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 141);
            this.Controls.Add(this.CloseBTN);
            this.Controls.Add(this.ResultLBL);
            this.Controls.Add(this.UpgradeProgressBar);
            this.Controls.Add(this.UpgradeBTN);
            this.Controls.Add(this.BrowseBTN);
            this.Controls.Add(this.FileTB);
            this.Controls.Add(this.InstrLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Firmware_Upgrade_Assistant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware Upgrade Assistant";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label InstrLBL;
        private System.Windows.Forms.TextBox FileTB;
        private System.Windows.Forms.Button BrowseBTN;
        private System.Windows.Forms.Button UpgradeBTN;
        private System.Windows.Forms.ProgressBar UpgradeProgressBar;
        private System.Windows.Forms.Label ResultLBL;
        private System.Windows.Forms.Button CloseBTN;
    }
}
