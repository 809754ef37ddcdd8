namespace ASCOM.FocusLynx.SetupDialog
{
    partial class WiFiScannerForm
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Designer generated layout of the form.</summary>
        private void InitializeComponent()
        {
            this.labelNetworks = new System.Windows.Forms.Label();
            this.NetworksLB = new System.Windows.Forms.ListBox();
            this.ScanBTN = new System.Windows.Forms.Button();
            this.SelectBTN = new System.Windows.Forms.Button();
            this.CancelBTN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNetworks
            // 
            this.labelNetworks.AutoSize = true;
            this.labelNetworks.Location = new System.Drawing.Point(12, 9);
            this.labelNetworks.Name = "labelNetworks";
            this.labelNetworks.Size = new System.Drawing.Size(139, 13);
            this.labelNetworks.TabIndex = 0;
            this.labelNetworks.Text = "Networks seen by the hub:";
            // 
            // NetworksLB
            // 
            this.NetworksLB.FormattingEnabled = true;
            this.NetworksLB.Location = new System.Drawing.Point(12, 28);
            this.NetworksLB.Name = "NetworksLB";
            this.NetworksLB.Size = new System.Drawing.Size(280, 160);
            this.NetworksLB.TabIndex = 1;
            this.NetworksLB.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.NetworksLB_Format);
            this.NetworksLB.DoubleClick += new System.EventHandler(this.SelectBTN_Click);
            // 
            // ScanBTN
            // 
            this.ScanBTN.Location = new System.Drawing.Point(12, 197);
            this.ScanBTN.Name = "ScanBTN";
            this.ScanBTN.Size = new System.Drawing.Size(75, 23);
            this.ScanBTN.TabIndex = 2;
            this.ScanBTN.Text = "Scan Again";
            this.ScanBTN.UseVisualStyleBackColor = true;
            this.ScanBTN.Click += new System.EventHandler(this.ScanBTN_Click);
            // 
            // SelectBTN
            // 
            this.SelectBTN.Location = new System.Drawing.Point(136, 197);
            this.SelectBTN.Name = "SelectBTN";
            this.SelectBTN.Size = new System.Drawing.Size(75, 23);
            this.SelectBTN.TabIndex = 3;
            this.SelectBTN.Text = "Select";
            this.SelectBTN.UseVisualStyleBackColor = true;
            this.SelectBTN.Click += new System.EventHandler(this.SelectBTN_Click);
            // 
            // CancelBTN
            // 
            this.CancelBTN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBTN.Location = new System.Drawing.Point(217, 197);
            this.CancelBTN.Name = "CancelBTN";
            this.CancelBTN.Size = new System.Drawing.Size(75, 23);
            this.CancelBTN.TabIndex = 4;
            this.CancelBTN.Text = "Cancel";
            this.CancelBTN.UseVisualStyleBackColor = true;
            // 
            // WiFiScannerForm
            // 
            this.AcceptButton = this.SelectBTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBTN;
            this.ClientSize = new System.Drawing.Size(304, 232);
            this.Controls.Add(this.CancelBTN);
            this.Controls.Add(this.SelectBTN);
            this.Controls.Add(this.ScanBTN);
            this.Controls.Add(this.NetworksLB);
            this.Controls.Add(this.labelNetworks);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WiFiScannerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WiFi Network Scanner";
            this.Load += new System.EventHandler(this.WiFiScannerForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelNetworks;
        private System.Windows.Forms.ListBox NetworksLB;
        private System.Windows.Forms.Button ScanBTN;
        private System.Windows.Forms.Button SelectBTN;
        private System.Windows.Forms.Button CancelBTN;
    }
}
