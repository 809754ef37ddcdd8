namespace FocusLynx_Commander
{
    partial class KeyPad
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
            this.components = new System.ComponentModel.Container();
            this.PositionLBL = new System.Windows.Forms.Label();
            this.OutBTN = new System.Windows.Forms.Button();
            this.HaltBTN = new System.Windows.Forms.Button();
            this.InBTN = new System.Windows.Forms.Button();
            this.IncrementLBL = new System.Windows.Forms.Label();
            this.IncrementNUD = new System.Windows.Forms.NumericUpDown();
            this.PositionTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.IncrementNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // PositionLBL
            // 
            this.PositionLBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.PositionLBL.Location = new System.Drawing.Point(12, 9);
            this.PositionLBL.Name = "PositionLBL";
            this.PositionLBL.Size = new System.Drawing.Size(210, 26);
            this.PositionLBL.Text = "-----";
            this.PositionLBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OutBTN
            // 
            this.OutBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.OutBTN.Location = new System.Drawing.Point(67, 42);
            this.OutBTN.Name = "OutBTN";
            this.OutBTN.Size = new System.Drawing.Size(100, 40);
            this.OutBTN.TabIndex = 0;
            this.OutBTN.Text = "OUT";
            this.OutBTN.UseVisualStyleBackColor = true;
            this.OutBTN.Click += new System.EventHandler(this.OutBTN_Click);
            // 
            // HaltBTN
            // 
            this.HaltBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.HaltBTN.Location = new System.Drawing.Point(67, 88);
            this.HaltBTN.Name = "HaltBTN";
            this.HaltBTN.Size = new System.Drawing.Size(100, 40);
            this.HaltBTN.TabIndex = 1;
            this.HaltBTN.Text = "HALT";
            this.HaltBTN.UseVisualStyleBackColor = true;
            this.HaltBTN.Click += new System.EventHandler(this.HaltBTN_Click);
            // 
            // InBTN
            // 
            this.InBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.InBTN.Location = new System.Drawing.Point(67, 134);
            this.InBTN.Name = "InBTN";
            this.InBTN.Size = new System.Drawing.Size(100, 40);
            this.InBTN.TabIndex = 2;
            this.InBTN.Text = "IN";
            this.InBTN.UseVisualStyleBackColor = true;
            this.InBTN.Click += new System.EventHandler(this.InBTN_Click);
            // 
            // IncrementLBL
            // 
            this.IncrementLBL.AutoSize = true;
            this.IncrementLBL.Location = new System.Drawing.Point(12, 186);
            this.IncrementLBL.Name = "IncrementLBL";
            this.IncrementLBL.Size = new System.Drawing.Size(90, 13);
            this.IncrementLBL.Text = "Increment (steps):";
            // 
            // IncrementNUD
            // 
            this.IncrementNUD.Location = new System.Drawing.Point(122, 184);
            this.IncrementNUD.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.IncrementNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.IncrementNUD.Name = "IncrementNUD";
            this.IncrementNUD.Size = new System.Drawing.Size(100, 20);
            this.IncrementNUD.TabIndex = 3;
            this.IncrementNUD.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // PositionTimer
            // 
            this.PositionTimer.Enabled = true;
            this.PositionTimer.Interval = 500;
            this.PositionTimer.Tick += new System.EventHandler(this.PositionTimer_Tick);
            // 
            // KeyPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 216);
            this.Controls.Add(this.IncrementNUD);
            this.Controls.Add(this.IncrementLBL);
            this.Controls.Add(this.InBTN);
            this.Controls.Add(this.HaltBTN);
            this.Controls.Add(this.OutBTN);
            this.Controls.Add(this.PositionLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KeyPad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KeyPad";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KeyPad_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.IncrementNUD)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label PositionLBL;
        private System.Windows.Forms.Button OutBTN;
        private System.Windows.Forms.Button HaltBTN;
        private System.Windows.Forms.Button InBTN;
        private System.Windows.Forms.Label IncrementLBL;
        private System.Windows.Forms.NumericUpDown IncrementNUD;
        private System.Windows.Forms.Timer PositionTimer;
    }
}
