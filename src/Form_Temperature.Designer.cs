namespace OTProgramTool
{
    partial class Form_Temperature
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
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelLog1 = new System.Windows.Forms.Label();
            this.labelLog1Value = new System.Windows.Forms.Label();
            this.labelLog2 = new System.Windows.Forms.Label();
            this.labelLog2Value = new System.Windows.Forms.Label();
            this.labelLog3 = new System.Windows.Forms.Label();
            this.labelLog3Value = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 12);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 13);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "";
            // 
            // labelLog1
            // 
            this.labelLog1.AutoSize = true;
            this.labelLog1.Location = new System.Drawing.Point(12, 40);
            this.labelLog1.Name = "labelLog1";
            this.labelLog1.Size = new System.Drawing.Size(103, 13);
            this.labelLog1.TabIndex = 1;
            this.labelLog1.Text = "Temperature Log 1:";
            // 
            // labelLog1Value
            // 
            this.labelLog1Value.AutoSize = true;
            this.labelLog1Value.Location = new System.Drawing.Point(140, 40);
            this.labelLog1Value.Name = "labelLog1Value";
            this.labelLog1Value.Size = new System.Drawing.Size(0, 13);
            this.labelLog1Value.TabIndex = 2;
            this.labelLog1Value.Text = "";
            // 
            // labelLog2
            // 
            this.labelLog2.AutoSize = true;
            this.labelLog2.Location = new System.Drawing.Point(12, 64);
            this.labelLog2.Name = "labelLog2";
            this.labelLog2.Size = new System.Drawing.Size(103, 13);
            this.labelLog2.TabIndex = 3;
            this.labelLog2.Text = "Temperature Log 2:";
            // 
            // labelLog2Value
            // 
            this.labelLog2Value.AutoSize = true;
            this.labelLog2Value.Location = new System.Drawing.Point(140, 64);
            this.labelLog2Value.Name = "labelLog2Value";
            this.labelLog2Value.Size = new System.Drawing.Size(0, 13);
            this.labelLog2Value.TabIndex = 4;
            this.labelLog2Value.Text = "";
            // 
            // labelLog3
            // 
            this.labelLog3.AutoSize = true;
            this.labelLog3.Location = new System.Drawing.Point(12, 88);
            this.labelLog3.Name = "labelLog3";
            this.labelLog3.Size = new System.Drawing.Size(103, 13);
            this.labelLog3.TabIndex = 5;
            this.labelLog3.Text = "Temperature Log 3:";
            // 
            // labelLog3Value
            // 
            this.labelLog3Value.AutoSize = true;
            this.labelLog3Value.Location = new System.Drawing.Point(140, 88);
            this.labelLog3Value.Name = "labelLog3Value";
            this.labelLog3Value.Size = new System.Drawing.Size(0, 13);
            this.labelLog3Value.TabIndex = 6;
            this.labelLog3Value.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(147, 120);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // Form_Temperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(234, 155);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelLog3Value);
            this.Controls.Add(this.labelLog3);
            this.Controls.Add(this.labelLog2Value);
            this.Controls.Add(this.labelLog2);
            this.Controls.Add(this.labelLog1Value);
            this.Controls.Add(this.labelLog1);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Temperature";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Temperature";
            this.VisibleChanged += new System.EventHandler(this.Form_Temperature_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelLog1;
        private System.Windows.Forms.Label labelLog1Value;
        private System.Windows.Forms.Label labelLog2;
        private System.Windows.Forms.Label labelLog2Value;
        private System.Windows.Forms.Label labelLog3;
        private System.Windows.Forms.Label labelLog3Value;
        private System.Windows.Forms.Button btnClose;
    }
}
