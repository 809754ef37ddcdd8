namespace FocusLynx_Commander
{
    partial class StepSizeWizard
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
            this.FocuserNameLBL = new System.Windows.Forms.Label();
            this.InstrLBL = new System.Windows.Forms.Label();
            this.StepsLBL = new System.Windows.Forms.Label();
            this.StepsNUD = new System.Windows.Forms.NumericUpDown();
            this.MoveBTN = new System.Windows.Forms.Button();
            this.TravelLBL = new System.Windows.Forms.Label();
            this.TravelNUD = new System.Windows.Forms.NumericUpDown();
            this.SetBTN = new System.Windows.Forms.Button();
            this.CurrentLBL = new System.Windows.Forms.Label();
            this.CloseBTN = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.StepsNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TravelNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // FocuserNameLBL
            // 
            this.FocuserNameLBL.AutoSize = true;
            this.FocuserNameLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.FocuserNameLBL.Location = new System.Drawing.Point(12, 9);
            this.FocuserNameLBL.Name = "FocuserNameLBL";
            this.FocuserNameLBL.Size = new System.Drawing.Size(100, 16);
            this.FocuserNameLBL.Text = "Focuser Name";
            // 
            // InstrLBL
            // 
            this.InstrLBL.Location = new System.Drawing.Point(12, 32);
            this.InstrLBL.Name = "InstrLBL";
            this.InstrLBL.Size = new System.Drawing.Size(330, 56);
            this.InstrLBL.Text = "1. Enter a number of steps and click 'Move Out'.\r\n2. Measure how far the focuser tr" +
    "avelled and enter it in microns.\r\n3. Click 'Set Step Size'.";
            // 
            // StepsLBL
            // 
            this.StepsLBL.AutoSize = true;
            this.StepsLBL.Location = new System.Drawing.Point(12, 98);
            this.StepsLBL.Name = "StepsLBL";
            this.StepsLBL.Size = new System.Drawing.Size(71, 13);
            this.StepsLBL.Text = "Steps to move:";
            // 
            // StepsNUD
            // 
            this.StepsNUD.Location = new System.Drawing.Point(130, 96);
            this.StepsNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.StepsNUD.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.StepsNUD.Name = "StepsNUD";
            this.StepsNUD.Size = new System.Drawing.Size(100, 20);
            this.StepsNUD.TabIndex = 0;
            this.StepsNUD.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // MoveBTN
            // 
            this.MoveBTN.Location = new System.Drawing.Point(242, 94);
            this.MoveBTN.Name = "MoveBTN";
            this.MoveBTN.Size = new System.Drawing.Size(100, 23);
            this.MoveBTN.TabIndex = 1;
            this.MoveBTN.Text = "Move Out";
            this.MoveBTN.UseVisualStyleBackColor = true;
            this.MoveBTN.Click += new System.EventHandler(this.MoveBTN_Click);
            // 
            // TravelLBL
            // 
            this.TravelLBL.AutoSize = true;
            this.TravelLBL.Location = new System.Drawing.Point(12, 128);
            this.TravelLBL.Name = "TravelLBL";
            this.TravelLBL.Size = new System.Drawing.Size(110, 13);
            this.TravelLBL.Text = "Measured travel (um):";
            // 
            // TravelNUD
            // 
            this.TravelNUD.DecimalPlaces = 2;
            this.TravelNUD.Location = new System.Drawing.Point(130, 126);
            this.TravelNUD.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.TravelNUD.Name = "TravelNUD";
            this.TravelNUD.Size = new System.Drawing.Size(100, 20);
            this.TravelNUD.TabIndex = 2;
            // 
            // SetBTN
            // 
            this.SetBTN.Location = new System.Drawing.Point(242, 124);
            this.SetBTN.Name = "SetBTN";
            this.SetBTN.Size = new System.Drawing.Size(100, 23);
            this.SetBTN.TabIndex = 3;
            this.SetBTN.Text = "Set Step Size";
            this.SetBTN.UseVisualStyleBackColor = true;
            this.SetBTN.Click += new System.EventHandler(this.SetBTN_Click);
            // 
            // CurrentLBL
            // 
            this.CurrentLBL.AutoSize = true;
            this.CurrentLBL.Location = new System.Drawing.Point(12, 162);
            this.CurrentLBL.Name = "CurrentLBL";
            this.CurrentLBL.Size = new System.Drawing.Size(100, 13);
            this.CurrentLBL.Text = "Current step size:";
            // 
            // CloseBTN
            // 
            this.CloseBTN.Location = new System.Drawing.Point(267, 186);
            this.CloseBTN.Name = "CloseBTN";
            this.CloseBTN.Size = new System.Drawing.Size(75, 23);
            this.CloseBTN.TabIndex = 4;
            this.CloseBTN.Text = "Close";
            this.CloseBTN.UseVisualStyleBackColor = true;
            this.CloseBTN.Click += new System.EventHandler(this.CloseBTN_Click);
            // 
            // StepSizeWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 221);
            this.Controls.Add(this.CloseBTN);
            this.Controls.Add(this.CurrentLBL);
            this.Controls.Add(this.SetBTN);
            this.Controls.Add(this.TravelNUD);
            this.Controls.Add(this.TravelLBL);
            this.Controls.Add(this.MoveBTN);
            this.Controls.Add(this.StepsNUD);
            this.Controls.Add(this.StepsLBL);
            this.Controls.Add(this.InstrLBL);
            this.Controls.Add(this.FocuserNameLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StepSizeWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Step Size Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.StepsNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TravelNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label FocuserNameLBL;
        private System.Windows.Forms.Label InstrLBL;
        private System.Windows.Forms.Label StepsLBL;
        private System.Windows.Forms.NumericUpDown StepsNUD;
        private System.Windows.Forms.Button MoveBTN;
        private System.Windows.Forms.Label TravelLBL;
        private System.Windows.Forms.NumericUpDown TravelNUD;
        private System.Windows.Forms.Button SetBTN;
        private System.Windows.Forms.Label CurrentLBL;
        private System.Windows.Forms.Button CloseBTN;
    }
}
