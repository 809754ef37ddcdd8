namespace FocusLynx_Commander
{
    partial class ThirdLynxFirmwareTool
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
            this.PortLBL = new System.Windows.Forms.Label();
            this.FileTB = new System.Windows.Forms.TextBox();
            this.BrowseBTN = new System.Windows.Forms.Button();
            this.UploadBTN = new System.Windows.Forms.Button();
            this.OutputLB = new System.Windows.Forms.ListBox();
            this.ResultLBL = new System.Windows.Forms.Label();
            this.CloseBTN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PortLBL
            // 
            this.PortLBL.AutoSize = true;
            this.PortLBL.Location = new System.Drawing.Point(12, 9);
            this.PortLBL.Name = "PortLBL";
            this.PortLBL.Size = new System.Drawing.Size(29, 13);
            this.PortLBL.Text = "Port:";
            // 
            // FileTB
            // 
            this.FileTB.Location = new System.Drawing.Point(12, 30);
            this.FileTB.Name = "FileTB";
            this.FileTB.Size = new System.Drawing.Size(330, 20);
            this.FileTB.TabIndex = 0;
            // 
            // BrowseBTN
            // 
            this.BrowseBTN.Location = new System.Drawing.Point(348, 28);
            this.BrowseBTN.Name = "BrowseBTN";
            this.BrowseBTN.Size = new System.Drawing.Size(75, 23);
            this.BrowseBTN.TabIndex = 1;
            this.BrowseBTN.Text = "Browse...";
            this.BrowseBTN.UseVisualStyleBackColor = true;
            this.BrowseBTN.Click += new System.EventHandler(this.BrowseBTN_Click);
            // 
            // UploadBTN
            // 
            this.UploadBTN.Location = new System.Drawing.Point(12, 58);
            this.UploadBTN.Name = "UploadBTN";
            this.UploadBTN.Size = new System.Drawing.Size(120, 23);
            this.UploadBTN.TabIndex = 2;
            this.UploadBTN.Text = "Upload Firmware";
            this.UploadBTN.UseVisualStyleBackColor = true;
            this.UploadBTN.Click += new System.EventHandler(this.UploadBTN_Click);
            // 
            // OutputLB
            // 
            this.OutputLB.FormattingEnabled = true;
            this.OutputLB.HorizontalScrollbar = true;
            this.OutputLB.Location = new System.Drawing.Point(12, 88);
            this.OutputLB.Name = "OutputLB";
            this.OutputLB.Size = new System.Drawing.Size(411, 160);
            this.OutputLB.TabIndex = 3;
            // 
            // ResultLBL
            // 
            this.ResultLBL.Location = new System.Drawing.Point(12, 256);
            this.ResultLBL.Name = "ResultLBL";
            this.ResultLBL.Size = new System.Drawing.Size(330, 30);
            this.ResultLBL.Text = "Select the firmware file and click 'Upload Firmware'.";
            // 
            // CloseBTN
            // 
            this.CloseBTN.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBTN.Location = new System.Drawing.Point(348, 256);
            this.CloseBTN.Name = "CloseBTN";
            this.CloseBTN.Size = new System.Drawing.Size(75, 23);
            this.CloseBTN.TabIndex = 4;
            this.CloseBTN.Text = "Close";
            this.CloseBTN.UseVisualStyleBackColor = true;
            // 
            // ThirdLynxFirmwareTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 291);
            this.Controls.Add(this.CloseBTN);
            this.Controls.Add(this.ResultLBL);
            this.Controls.Add(this.OutputLB);
            this.Controls.Add(this.UploadBTN);
            this.Controls.Add(this.BrowseBTN);
            this.Controls.Add(this.FileTB);
            this.Controls.Add(this.PortLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThirdLynxFirmwareTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ThirdLynx Firmware Tool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ThirdLynxFirmwareTool_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label PortLBL;
        private System.Windows.Forms.TextBox FileTB;
        private System.Windows.Forms.Button BrowseBTN;
        private System.Windows.Forms.Button UploadBTN;
        private System.Windows.Forms.ListBox OutputLB;
        private System.Windows.Forms.Label ResultLBL;
        private System.Windows.Forms.Button CloseBTN;
    }
}
