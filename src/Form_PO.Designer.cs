namespace OTProgramTool
{
    partial class Form_PO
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
            this.labelPO = new System.Windows.Forms.Label();
            this.tboxPO = new System.Windows.Forms.TextBox();
            this.labelFixture = new System.Windows.Forms.Label();
            this.tboxFixture = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPO
            // 
            this.labelPO.AutoSize = true;
            this.labelPO.Location = new System.Drawing.Point(12, 15);
            this.labelPO.Name = "labelPO";
            this.labelPO.Size = new System.Drawing.Size(25, 13);
            this.labelPO.TabIndex = 0;
            this.labelPO.Text = "PO:";
            // 
            // tboxPO
            // 
            this.tboxPO.Location = new System.Drawing.Point(70, 12);
            this.tboxPO.Name = "tboxPO";
            this.tboxPO.Size = new System.Drawing.Size(200, 20);
            this.tboxPO.TabIndex = 1;
            // 
            // labelFixture
            // 
            this.labelFixture.AutoSize = true;
            this.labelFixture.Location = new System.Drawing.Point(12, 41);
            this.labelFixture.Name = "labelFixture";
            this.labelFixture.Size = new System.Drawing.Size(41, 13);
            this.labelFixture.TabIndex = 2;
            this.labelFixture.Text = "Fixture:";
            // 
            // tboxFixture
            // 
            this.tboxFixture.Location = new System.Drawing.Point(70, 38);
            this.tboxFixture.Name = "tboxFixture";
            this.tboxFixture.Size = new System.Drawing.Size(200, 20);
            this.tboxFixture.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(70, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(165, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Form_PO
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 107);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tboxFixture);
            this.Controls.Add(this.labelFixture);
            this.Controls.Add(this.tboxPO);
            this.Controls.Add(this.labelPO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PO";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PO Information";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_PO_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelPO;
        private System.Windows.Forms.TextBox tboxPO;
        private System.Windows.Forms.Label labelFixture;
        private System.Windows.Forms.TextBox tboxFixture;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
