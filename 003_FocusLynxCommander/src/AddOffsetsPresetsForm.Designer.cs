namespace FocusLynx_Commander
{
    partial class AddOffsetsPresetsForm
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
            this.LabelLBL = new System.Windows.Forms.Label();
            this.LabelTB = new System.Windows.Forms.TextBox();
            this.ValueLBL = new System.Windows.Forms.Label();
            this.ValueNUD = new System.Windows.Forms.NumericUpDown();
            this.AddBTN = new System.Windows.Forms.Button();
            this.CancelBTN = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ValueNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelLBL
            // 
            this.LabelLBL.AutoSize = true;
            this.LabelLBL.Location = new System.Drawing.Point(12, 15);
            this.LabelLBL.Name = "LabelLBL";
            this.LabelLBL.Size = new System.Drawing.Size(36, 13);
            this.LabelLBL.Text = "Label:";
            // 
            // LabelTB
            // 
            this.LabelTB.Location = new System.Drawing.Point(110, 12);
            this.LabelTB.Name = "LabelTB";
            this.LabelTB.Size = new System.Drawing.Size(150, 20);
            this.LabelTB.TabIndex = 0;
            // 
            // ValueLBL
            // 
            this.ValueLBL.AutoSize = true;
            this.ValueLBL.Location = new System.Drawing.Point(12, 43);
            this.ValueLBL.Name = "ValueLBL";
            this.ValueLBL.Size = new System.Drawing.Size(80, 13);
            this.ValueLBL.Text = "Value (steps):";
            // 
            // ValueNUD
            // 
            this.ValueNUD.Location = new System.Drawing.Point(110, 40);
            this.ValueNUD.Name = "ValueNUD";
            this.ValueNUD.Size = new System.Drawing.Size(150, 20);
            this.ValueNUD.TabIndex = 1;
            // 
            // AddBTN
            // 
            this.AddBTN.Location = new System.Drawing.Point(104, 72);
            this.AddBTN.Name = "AddBTN";
            this.AddBTN.Size = new System.Drawing.Size(75, 23);
            this.AddBTN.TabIndex = 2;
            this.AddBTN.Text = "Add";
            this.AddBTN.UseVisualStyleBackColor = true;
            this.AddBTN.Click += new System.EventHandler(this.AddBTN_Click);
            // 
            // CancelBTN
            // 
            this.CancelBTN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBTN.Location = new System.Drawing.Point(185, 72);
            this.CancelBTN.Name = "CancelBTN";
            this.CancelBTN.Size = new System.Drawing.Size(75, 23);
            this.CancelBTN.TabIndex = 3;
            this.CancelBTN.Text = "Cancel";
            this.CancelBTN.UseVisualStyleBackColor = true;
            // 
            // AddOffsetsPresetsForm
            // 
            this.AcceptButton = this.AddBTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBTN;
            this.ClientSize = new System.Drawing.Size(274, 107);
            this.Controls.Add(this.CancelBTN);
            this.Controls.Add(this.AddBTN);
            this.Controls.Add(this.ValueNUD);
            this.Controls.Add(this.ValueLBL);
            this.Controls.Add(this.LabelTB);
            this.Controls.Add(this.LabelLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOffsetsPresetsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Focus Offset";
            ((System.ComponentModel.ISupportInitialize)(this.ValueNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LabelLBL;
        private System.Windows.Forms.TextBox LabelTB;
        private System.Windows.Forms.Label ValueLBL;
        private System.Windows.Forms.NumericUpDown ValueNUD;
        private System.Windows.Forms.Button AddBTN;
        private System.Windows.Forms.Button CancelBTN;
    }
}
