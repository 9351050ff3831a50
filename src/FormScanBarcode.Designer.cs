namespace OTProgramTool {
    partial class FormScanBarcode {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelScanBarcode = new System.Windows.Forms.Label();
            this.tboxScanBarcode = new System.Windows.Forms.TextBox();
            this.btnLoadProfile = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelScanBarcode
            // 
            this.labelScanBarcode.AutoSize = true;
            this.labelScanBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScanBarcode.Location = new System.Drawing.Point(42, 9);
            this.labelScanBarcode.Name = "labelScanBarcode";
            this.labelScanBarcode.Size = new System.Drawing.Size(226, 20);
            this.labelScanBarcode.TabIndex = 0;
            this.labelScanBarcode.Text = "Scan barcode for profile name:";
            // 
            // tboxScanBarcode
            // 
            this.tboxScanBarcode.AcceptsReturn = true;
            this.tboxScanBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tboxScanBarcode.Location = new System.Drawing.Point(46, 32);
            this.tboxScanBarcode.Name = "tboxScanBarcode";
            this.tboxScanBarcode.Size = new System.Drawing.Size(270, 26);
            this.tboxScanBarcode.TabIndex = 2;
            // 
            // btnLoadProfile
            // 
            this.btnLoadProfile.Location = new System.Drawing.Point(78, 90);
            this.btnLoadProfile.Name = "btnLoadProfile";
            this.btnLoadProfile.Size = new System.Drawing.Size(75, 23);
            this.btnLoadProfile.TabIndex = 4;
            this.btnLoadProfile.Text = "&Load Profile";
            this.btnLoadProfile.UseVisualStyleBackColor = true;
            this.btnLoadProfile.Click += new System.EventHandler(this.btnLoadProfile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormScanBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 124);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLoadProfile);
            this.Controls.Add(this.tboxScanBarcode);
            this.Controls.Add(this.labelScanBarcode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScanBarcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scan Barcode to Load Profile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormScanBarcode_FormClosing);
            this.Load += new System.EventHandler(this.FormScanBarcode_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormScanBarcode_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelScanBarcode;
        private System.Windows.Forms.TextBox tboxScanBarcode;
        private System.Windows.Forms.Button btnLoadProfile;
        private System.Windows.Forms.Button btnCancel;
    }
}
