namespace FocusLynx_Commander
{
    partial class AboutBox1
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
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.labelFtdiDriver = new System.Windows.Forms.Label();
            this.labelFtdiLibrary = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProductName
            // 
            this.labelProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelProductName.Location = new System.Drawing.Point(12, 12);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(300, 20);
            this.labelProductName.Text = "Product Name";
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(12, 38);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(300, 17);
            this.labelVersion.Text = "Version";
            // 
            // labelFirmware
            // 
            this.labelFirmware.Location = new System.Drawing.Point(12, 64);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(300, 17);
            this.labelFirmware.Text = "Hub Firmware Version";
            // 
            // labelFtdiDriver
            // 
            this.labelFtdiDriver.Location = new System.Drawing.Point(12, 87);
            this.labelFtdiDriver.Name = "labelFtdiDriver";
            this.labelFtdiDriver.Size = new System.Drawing.Size(300, 17);
            this.labelFtdiDriver.Text = "FTDI Driver Version";
            // 
            // labelFtdiLibrary
            // 
            this.labelFtdiLibrary.Location = new System.Drawing.Point(12, 110);
            this.labelFtdiLibrary.Name = "labelFtdiLibrary";
            this.labelFtdiLibrary.Size = new System.Drawing.Size(300, 17);
            this.labelFtdiLibrary.Text = "FTDI Library Version";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(237, 138);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "&OK";
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(324, 173);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.labelFtdiLibrary);
            this.Controls.Add(this.labelFtdiDriver);
            this.Controls.Add(this.labelFirmware);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.Label labelFtdiDriver;
        private System.Windows.Forms.Label labelFtdiLibrary;
        private System.Windows.Forms.Button okButton;
    }
}
