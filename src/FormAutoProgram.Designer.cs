namespace OTProgramTool
{
    partial class FormAutoProgram
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.labelSuccessCount = new System.Windows.Forms.Label();
            this.labelFailure = new System.Windows.Forms.Label();
            this.labelFailureCount = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(420, 110);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Connect a driver to program";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSuccess
            // 
            this.labelSuccess.AutoSize = true;
            this.labelSuccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSuccess.Location = new System.Drawing.Point(12, 135);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(72, 20);
            this.labelSuccess.TabIndex = 1;
            this.labelSuccess.Text = "Success:";
            // 
            // labelSuccessCount
            // 
            this.labelSuccessCount.AutoSize = true;
            this.labelSuccessCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSuccessCount.ForeColor = System.Drawing.Color.Green;
            this.labelSuccessCount.Location = new System.Drawing.Point(90, 135);
            this.labelSuccessCount.Name = "labelSuccessCount";
            this.labelSuccessCount.Size = new System.Drawing.Size(19, 20);
            this.labelSuccessCount.TabIndex = 2;
            this.labelSuccessCount.Text = "0";
            // 
            // labelFailure
            // 
            this.labelFailure.AutoSize = true;
            this.labelFailure.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFailure.Location = new System.Drawing.Point(150, 135);
            this.labelFailure.Name = "labelFailure";
            this.labelFailure.Size = new System.Drawing.Size(66, 20);
            this.labelFailure.TabIndex = 3;
            this.labelFailure.Text = "Failure:";
            // 
            // labelFailureCount
            // 
            this.labelFailureCount.AutoSize = true;
            this.labelFailureCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFailureCount.ForeColor = System.Drawing.Color.Red;
            this.labelFailureCount.Location = new System.Drawing.Point(222, 135);
            this.labelFailureCount.Name = "labelFailureCount";
            this.labelFailureCount.Size = new System.Drawing.Size(19, 20);
            this.labelFailureCount.TabIndex = 4;
            this.labelFailureCount.Text = "0";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(347, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormAutoProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 170);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labelFailureCount);
            this.Controls.Add(this.labelFailure);
            this.Controls.Add(this.labelSuccessCount);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutoProgram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Program";
            this.Shown += new System.EventHandler(this.FormAutoProgram_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Label labelSuccessCount;
        private System.Windows.Forms.Label labelFailure;
        private System.Windows.Forms.Label labelFailureCount;
        private System.Windows.Forms.Button btnCancel;
    }
}
