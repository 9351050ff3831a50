namespace OTProgramTool
{
    partial class FormSensorDIMConfig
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
            this.label1 = new System.Windows.Forms.Label();
            this.tboxOnLevel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tboxOffLevel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tboxActiveFadeTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tboxInactiveHoldTime = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tboxInactiveFadeTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tboxSwitchOffTime = new System.Windows.Forms.TextBox();
            this.checkBoxReversePolarity = new System.Windows.Forms.CheckBox();
            this.checkBoxOutputOff = new System.Windows.Forms.CheckBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Sensor active level (%)";
            // 
            // tboxOnLevel
            // 
            this.tboxOnLevel.Location = new System.Drawing.Point(180, 15);
            this.tboxOnLevel.Name = "tboxOnLevel";
            this.tboxOnLevel.Size = new System.Drawing.Size(60, 20);
            this.tboxOnLevel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Sensor inactive level (%)";
            // 
            // tboxOffLevel
            // 
            this.tboxOffLevel.Location = new System.Drawing.Point(180, 41);
            this.tboxOffLevel.Name = "tboxOffLevel";
            this.tboxOffLevel.Size = new System.Drawing.Size(60, 20);
            this.tboxOffLevel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Active fade time";
            // 
            // tboxActiveFadeTime
            // 
            this.tboxActiveFadeTime.Location = new System.Drawing.Point(180, 67);
            this.tboxActiveFadeTime.Name = "tboxActiveFadeTime";
            this.tboxActiveFadeTime.Size = new System.Drawing.Size(60, 20);
            this.tboxActiveFadeTime.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Inactive hold time";
            // 
            // tboxInactiveHoldTime
            // 
            this.tboxInactiveHoldTime.Location = new System.Drawing.Point(180, 93);
            this.tboxInactiveHoldTime.Name = "tboxInactiveHoldTime";
            this.tboxInactiveHoldTime.Size = new System.Drawing.Size(60, 20);
            this.tboxInactiveHoldTime.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 122);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Inactive fade time";
            // 
            // tboxInactiveFadeTime
            // 
            this.tboxInactiveFadeTime.Location = new System.Drawing.Point(180, 119);
            this.tboxInactiveFadeTime.Name = "tboxInactiveFadeTime";
            this.tboxInactiveFadeTime.Size = new System.Drawing.Size(60, 20);
            this.tboxInactiveFadeTime.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 148);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Switch off time";
            // 
            // tboxSwitchOffTime
            // 
            this.tboxSwitchOffTime.Location = new System.Drawing.Point(180, 145);
            this.tboxSwitchOffTime.Name = "tboxSwitchOffTime";
            this.tboxSwitchOffTime.Size = new System.Drawing.Size(60, 20);
            this.tboxSwitchOffTime.TabIndex = 11;
            // 
            // checkBoxReversePolarity
            // 
            this.checkBoxReversePolarity.AutoSize = true;
            this.checkBoxReversePolarity.Location = new System.Drawing.Point(15, 173);
            this.checkBoxReversePolarity.Name = "checkBoxReversePolarity";
            this.checkBoxReversePolarity.TabIndex = 12;
            this.checkBoxReversePolarity.Text = "Reverse sensor polarity";
            this.checkBoxReversePolarity.UseVisualStyleBackColor = true;
            // 
            // checkBoxOutputOff
            // 
            this.checkBoxOutputOff.AutoSize = true;
            this.checkBoxOutputOff.Location = new System.Drawing.Point(15, 196);
            this.checkBoxOutputOff.Name = "checkBoxOutputOff";
            this.checkBoxOutputOff.TabIndex = 13;
            this.checkBoxOutputOff.Text = "Switch output off";
            this.checkBoxOutputOff.UseVisualStyleBackColor = true;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(92, 229);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 14;
            this.OK.Text = StringRes.OK;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.CausesValidation = false;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(173, 229);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 15;
            this.Cancel.Text = StringRes.Cancel;
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // FormSensorDIMConfig
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(260, 264);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.checkBoxOutputOff);
            this.Controls.Add(this.checkBoxReversePolarity);
            this.Controls.Add(this.tboxSwitchOffTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tboxInactiveFadeTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tboxInactiveHoldTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tboxActiveFadeTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tboxOffLevel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tboxOnLevel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSensorDIMConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringRes.RadioButton_SensorDIM;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tboxOnLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tboxOffLevel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tboxActiveFadeTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tboxInactiveHoldTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tboxInactiveFadeTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tboxSwitchOffTime;
        private System.Windows.Forms.CheckBox checkBoxReversePolarity;
        private System.Windows.Forms.CheckBox checkBoxOutputOff;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
    }
}
