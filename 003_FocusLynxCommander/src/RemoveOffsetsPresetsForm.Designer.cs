namespace FocusLynx_Commander
{
    partial class RemoveOffsetsPresetsForm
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
            this.EntriesLB = new System.Windows.Forms.ListBox();
            this.RemoveBTN = new System.Windows.Forms.Button();
            this.CloseBTN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // EntriesLB
            // 
            this.EntriesLB.FormattingEnabled = true;
            this.EntriesLB.Location = new System.Drawing.Point(12, 12);
            this.EntriesLB.Name = "EntriesLB";
            this.EntriesLB.Size = new System.Drawing.Size(250, 134);
            this.EntriesLB.TabIndex = 0;
            // 
            // RemoveBTN
            // 
            this.RemoveBTN.Location = new System.Drawing.Point(106, 154);
            this.RemoveBTN.Name = "RemoveBTN";
            this.RemoveBTN.Size = new System.Drawing.Size(75, 23);
            this.RemoveBTN.TabIndex = 1;
            this.RemoveBTN.Text = "Remove";
            this.RemoveBTN.UseVisualStyleBackColor = true;
            this.RemoveBTN.Click += new System.EventHandler(this.RemoveBTN_Click);
            // 
            // CloseBTN
            // 
            this.CloseBTN.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBTN.Location = new System.Drawing.Point(187, 154);
            this.CloseBTN.Name = "CloseBTN";
            this.CloseBTN.Size = new System.Drawing.Size(75, 23);
            this.CloseBTN.TabIndex = 2;
            this.CloseBTN.Text = "Close";
            this.CloseBTN.UseVisualStyleBackColor = true;
            // 
            // RemoveOffsetsPresetsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBTN;
            this.ClientSize = new System.Drawing.Size(274, 189);
            this.Controls.Add(this.CloseBTN);
            this.Controls.Add(this.RemoveBTN);
            this.Controls.Add(this.EntriesLB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveOffsetsPresetsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remove Focus Offsets";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox EntriesLB;
        private System.Windows.Forms.Button RemoveBTN;
        private System.Windows.Forms.Button CloseBTN;
    }
}
