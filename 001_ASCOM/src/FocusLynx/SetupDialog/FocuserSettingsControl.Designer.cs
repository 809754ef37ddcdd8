namespace ASCOM.FocusLynx.SetupDialog
{
    partial class FocuserSettingsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxFocuser = new System.Windows.Forms.GroupBox();
            this.labelNickname = new System.Windows.Forms.Label();
            this.NicknameTB = new System.Windows.Forms.TextBox();
            this.labelDeviceType = new System.Windows.Forms.Label();
            this.DeviceTypeTB = new System.Windows.Forms.TextBox();
            this.labelStepSize = new System.Windows.Forms.Label();
            this.StepSizeNUD = new System.Windows.Forms.NumericUpDown();
            this.ApplyBTN = new System.Windows.Forms.Button();
            this.TempCompBTN = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxFocuser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepSizeNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFocuser
            // 
            this.groupBoxFocuser.Controls.Add(this.labelNickname);
            this.groupBoxFocuser.Controls.Add(this.NicknameTB);
            this.groupBoxFocuser.Controls.Add(this.labelDeviceType);
            this.groupBoxFocuser.Controls.Add(this.DeviceTypeTB);
            this.groupBoxFocuser.Controls.Add(this.labelStepSize);
            this.groupBoxFocuser.Controls.Add(this.StepSizeNUD);
            this.groupBoxFocuser.Controls.Add(this.ApplyBTN);
            this.groupBoxFocuser.Controls.Add(this.TempCompBTN);
            this.groupBoxFocuser.Enabled = false;
            this.groupBoxFocuser.Location = new System.Drawing.Point(6, 6);
            this.groupBoxFocuser.Name = "groupBoxFocuser";
            this.groupBoxFocuser.Size = new System.Drawing.Size(505, 140);
            this.groupBoxFocuser.TabIndex = 0;
            this.groupBoxFocuser.TabStop = false;
            this.groupBoxFocuser.Text = "Focuser Settings";
            // 
            // labelNickname
            // 
            this.labelNickname.AutoSize = true;
            this.labelNickname.Location = new System.Drawing.Point(6, 24);
            this.labelNickname.Name = "labelNickname";
            this.labelNickname.Size = new System.Drawing.Size(58, 13);
            this.labelNickname.TabIndex = 0;
            this.labelNickname.Text = "Nickname:";
            // 
            // NicknameTB
            // 
            this.NicknameTB.Location = new System.Drawing.Point(120, 21);
            this.NicknameTB.Name = "NicknameTB";
            this.NicknameTB.Size = new System.Drawing.Size(200, 20);
            this.NicknameTB.TabIndex = 1;
            this.toolTip.SetToolTip(this.NicknameTB, "The name the hub keeps for this focuser");
            // 
            // labelDeviceType
            // 
            this.labelDeviceType.AutoSize = true;
            this.labelDeviceType.Location = new System.Drawing.Point(6, 51);
            this.labelDeviceType.Name = "labelDeviceType";
            this.labelDeviceType.Size = new System.Drawing.Size(71, 13);
            this.labelDeviceType.TabIndex = 2;
            this.labelDeviceType.Text = "Device Type:";
            // 
            // DeviceTypeTB
            // 
            this.DeviceTypeTB.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.DeviceTypeTB.Location = new System.Drawing.Point(120, 48);
            this.DeviceTypeTB.MaxLength = 2;
            this.DeviceTypeTB.Name = "DeviceTypeTB";
            this.DeviceTypeTB.Size = new System.Drawing.Size(40, 20);
            this.DeviceTypeTB.TabIndex = 3;
            this.toolTip.SetToolTip(this.DeviceTypeTB, "The two-letter code of the focuser type attached to this channel of the hub (ZZ: none)");
            // 
            // labelStepSize
            // 
            this.labelStepSize.AutoSize = true;
            this.labelStepSize.Location = new System.Drawing.Point(6, 78);
            this.labelStepSize.Name = "labelStepSize";
            this.labelStepSize.Size = new System.Drawing.Size(105, 13);
            this.labelStepSize.TabIndex = 4;
            this.labelStepSize.Text = "Step Size (microns):";
            // 
            // StepSizeNUD
            // 
            this.StepSizeNUD.DecimalPlaces = 2;
            this.StepSizeNUD.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.StepSizeNUD.Location = new System.Drawing.Point(120, 76);
            this.StepSizeNUD.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.StepSizeNUD.Name = "StepSizeNUD";
            this.StepSizeNUD.Size = new System.Drawing.Size(80, 20);
            this.StepSizeNUD.TabIndex = 5;
            this.toolTip.SetToolTip(this.StepSizeNUD, "Microns moved per step");
            // 
            // ApplyBTN
            // 
            this.ApplyBTN.Location = new System.Drawing.Point(245, 104);
            this.ApplyBTN.Name = "ApplyBTN";
            this.ApplyBTN.Size = new System.Drawing.Size(75, 23);
            this.ApplyBTN.TabIndex = 6;
            this.ApplyBTN.Text = "Apply";
            this.toolTip.SetToolTip(this.ApplyBTN, "Write these settings to the hub");
            this.ApplyBTN.UseVisualStyleBackColor = true;
            this.ApplyBTN.Click += new System.EventHandler(this.ApplyBTN_Click);
            // 
            // TempCompBTN
            // 
            this.TempCompBTN.Location = new System.Drawing.Point(350, 19);
            this.TempCompBTN.Name = "TempCompBTN";
            this.TempCompBTN.Size = new System.Drawing.Size(140, 23);
            this.TempCompBTN.TabIndex = 7;
            this.TempCompBTN.Text = "Temp Comp Setup...";
            this.toolTip.SetToolTip(this.TempCompBTN, "Edit the temperature compensation presets");
            this.TempCompBTN.UseVisualStyleBackColor = true;
            this.TempCompBTN.Click += new System.EventHandler(this.TempCompBTN_Click);
            // 
            // FocuserSettingsControl
            // 
            this.Controls.Add(this.groupBoxFocuser);
            this.Name = "FocuserSettingsControl";
            this.Size = new System.Drawing.Size(521, 420);
            this.groupBoxFocuser.ResumeLayout(false);
            this.groupBoxFocuser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepSizeNUD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFocuser;
        private System.Windows.Forms.Label labelNickname;
        private System.Windows.Forms.TextBox NicknameTB;
        private System.Windows.Forms.Label labelDeviceType;
        private System.Windows.Forms.TextBox DeviceTypeTB;
        private System.Windows.Forms.Label labelStepSize;
        private System.Windows.Forms.NumericUpDown StepSizeNUD;
        private System.Windows.Forms.Button ApplyBTN;
        private System.Windows.Forms.Button TempCompBTN;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
