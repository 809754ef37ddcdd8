namespace ASCOM.FocusLynx.SetupDialog
{
    partial class WiredIPSettings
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
            this.DHCPCB = new System.Windows.Forms.CheckBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.IPAddressTB = new System.Windows.Forms.TextBox();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.SubnetMaskTB = new System.Windows.Forms.TextBox();
            this.labelGateway = new System.Windows.Forms.Label();
            this.GatewayTB = new System.Windows.Forms.TextBox();
            this.ApplyBTN = new System.Windows.Forms.Button();
            this.CancelBTN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DHCPCB
            // 
            this.DHCPCB.AutoSize = true;
            this.DHCPCB.Location = new System.Drawing.Point(15, 12);
            this.DHCPCB.Name = "DHCPCB";
            this.DHCPCB.Size = new System.Drawing.Size(185, 17);
            this.DHCPCB.TabIndex = 0;
            this.DHCPCB.Text = "Obtain an IP address automatically (DHCP)";
            this.DHCPCB.UseVisualStyleBackColor = true;
            this.DHCPCB.CheckedChanged += new System.EventHandler(this.DHCPCB_CheckedChanged);
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(12, 42);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(61, 13);
            this.labelIPAddress.TabIndex = 1;
            this.labelIPAddress.Text = "IP Address:";
            // 
            // IPAddressTB
            // 
            this.IPAddressTB.Location = new System.Drawing.Point(110, 39);
            this.IPAddressTB.Name = "IPAddressTB";
            this.IPAddressTB.Size = new System.Drawing.Size(140, 20);
            this.IPAddressTB.TabIndex = 2;
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Location = new System.Drawing.Point(12, 68);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(73, 13);
            this.labelSubnetMask.TabIndex = 3;
            this.labelSubnetMask.Text = "Subnet Mask:";
            // 
            // SubnetMaskTB
            // 
            this.SubnetMaskTB.Location = new System.Drawing.Point(110, 65);
            this.SubnetMaskTB.Name = "SubnetMaskTB";
            this.SubnetMaskTB.Size = new System.Drawing.Size(140, 20);
            this.SubnetMaskTB.TabIndex = 4;
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Location = new System.Drawing.Point(12, 94);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(52, 13);
            this.labelGateway.TabIndex = 5;
            this.labelGateway.Text = "Gateway:";
            // 
            // GatewayTB
            // 
            this.GatewayTB.Location = new System.Drawing.Point(110, 91);
            this.GatewayTB.Name = "GatewayTB";
            this.GatewayTB.Size = new System.Drawing.Size(140, 20);
            this.GatewayTB.TabIndex = 6;
            // 
            // ApplyBTN
            // 
            this.ApplyBTN.Location = new System.Drawing.Point(94, 124);
            this.ApplyBTN.Name = "ApplyBTN";
            this.ApplyBTN.Size = new System.Drawing.Size(75, 23);
            this.ApplyBTN.TabIndex = 7;
            this.ApplyBTN.Text = "Apply";
            this.ApplyBTN.UseVisualStyleBackColor = true;
            this.ApplyBTN.Click += new System.EventHandler(this.ApplyBTN_Click);
            // 
            // CancelBTN
            // 
            this.CancelBTN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBTN.Location = new System.Drawing.Point(175, 124);
            this.CancelBTN.Name = "CancelBTN";
            this.CancelBTN.Size = new System.Drawing.Size(75, 23);
            this.CancelBTN.TabIndex = 8;
            this.CancelBTN.Text = "Cancel";
            this.CancelBTN.UseVisualStyleBackColor = true;
            // 
            // WiredIPSettings
            // 
            this.AcceptButton = this.ApplyBTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBTN;
            this.ClientSize = new System.Drawing.Size(264, 159);
            this.Controls.Add(this.CancelBTN);
            this.Controls.Add(this.ApplyBTN);
            this.Controls.Add(this.GatewayTB);
            this.Controls.Add(this.labelGateway);
            this.Controls.Add(this.SubnetMaskTB);
            this.Controls.Add(this.labelSubnetMask);
            this.Controls.Add(this.IPAddressTB);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.DHCPCB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WiredIPSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wired IP Settings";
            this.Load += new System.EventHandler(this.WiredIPSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox DHCPCB;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.TextBox IPAddressTB;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.TextBox SubnetMaskTB;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.TextBox GatewayTB;
        private System.Windows.Forms.Button ApplyBTN;
        private System.Windows.Forms.Button CancelBTN;
    }
}
