namespace OTProgramTool
{
    partial class FormSettings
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
            this.gboxCustomPartNumber = new System.Windows.Forms.GroupBox();
            this.btnDefinePartNumbers = new System.Windows.Forms.Button();
            this.ckboxUseCustomPartNumbers = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gboxProfileFolder = new System.Windows.Forms.GroupBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.tboxProfileFolder = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxLogging = new System.Windows.Forms.CheckBox();
            this.buttonLogging = new System.Windows.Forms.Button();
            this.textBoxLogging = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxStartBarcode = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.check_dr_filter4 = new System.Windows.Forms.CheckBox();
            this.check_dr_filter3 = new System.Windows.Forms.CheckBox();
            this.check_dr_filter2 = new System.Windows.Forms.CheckBox();
            this.check_dr_filter1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxBarcodeInteruption = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox_barcode = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxPOInterruption = new System.Windows.Forms.CheckBox();
            this.gboxCustomPartNumber.SuspendLayout();
            this.gboxProfileFolder.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxCustomPartNumber
            // 
            this.gboxCustomPartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxCustomPartNumber.Controls.Add(this.btnDefinePartNumbers);
            this.gboxCustomPartNumber.Controls.Add(this.ckboxUseCustomPartNumbers);
            this.gboxCustomPartNumber.Location = new System.Drawing.Point(12, 12);
            this.gboxCustomPartNumber.Name = "gboxCustomPartNumber";
            this.gboxCustomPartNumber.Size = new System.Drawing.Size(310, 114);
            this.gboxCustomPartNumber.TabIndex = 0;
            this.gboxCustomPartNumber.TabStop = false;
            this.gboxCustomPartNumber.Text = "Custom Part Numbers";
            // 
            // btnDefinePartNumbers
            // 
            this.btnDefinePartNumbers.AutoSize = true;
            this.btnDefinePartNumbers.Location = new System.Drawing.Point(145, 74);
            this.btnDefinePartNumbers.Name = "btnDefinePartNumbers";
            this.btnDefinePartNumbers.Size = new System.Drawing.Size(159, 23);
            this.btnDefinePartNumbers.TabIndex = 1;
            this.btnDefinePartNumbers.Text = "&Define Part Numbers";
            this.btnDefinePartNumbers.UseVisualStyleBackColor = true;
            this.btnDefinePartNumbers.Click += new System.EventHandler(this.btnDefinePartNumbers_Click);
            // 
            // ckboxUseCustomPartNumbers
            // 
            this.ckboxUseCustomPartNumbers.Location = new System.Drawing.Point(6, 19);
            this.ckboxUseCustomPartNumbers.Name = "ckboxUseCustomPartNumbers";
            this.ckboxUseCustomPartNumbers.Size = new System.Drawing.Size(256, 49);
            this.ckboxUseCustomPartNumbers.TabIndex = 0;
            this.ckboxUseCustomPartNumbers.Text = "Display user-defined custom part numbers instead of output current.";
            this.ckboxUseCustomPartNumbers.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(157, 407);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(247, 407);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gboxProfileFolder
            // 
            this.gboxProfileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxProfileFolder.Controls.Add(this.btnBrowseFolder);
            this.gboxProfileFolder.Controls.Add(this.tboxProfileFolder);
            this.gboxProfileFolder.Location = new System.Drawing.Point(12, 132);
            this.gboxProfileFolder.Name = "gboxProfileFolder";
            this.gboxProfileFolder.Size = new System.Drawing.Size(310, 59);
            this.gboxProfileFolder.TabIndex = 1;
            this.gboxProfileFolder.TabStop = false;
            this.gboxProfileFolder.Text = "Default Profile Folder";
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.AutoSize = true;
            this.btnBrowseFolder.Location = new System.Drawing.Point(243, 17);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(61, 23);
            this.btnBrowseFolder.TabIndex = 1;
            this.btnBrowseFolder.Text = "&Browse...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // tboxProfileFolder
            // 
            this.tboxProfileFolder.Location = new System.Drawing.Point(6, 19);
            this.tboxProfileFolder.Name = "tboxProfileFolder";
            this.tboxProfileFolder.Size = new System.Drawing.Size(231, 20);
            this.tboxProfileFolder.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBoxLogging);
            this.groupBox1.Controls.Add(this.buttonLogging);
            this.groupBox1.Controls.Add(this.textBoxLogging);
            this.groupBox1.Location = new System.Drawing.Point(12, 197);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 66);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Log";
            // 
            // checkBoxLogging
            // 
            this.checkBoxLogging.AutoSize = true;
            this.checkBoxLogging.Location = new System.Drawing.Point(6, 16);
            this.checkBoxLogging.Name = "checkBoxLogging";
            this.checkBoxLogging.Size = new System.Drawing.Size(59, 17);
            this.checkBoxLogging.TabIndex = 2;
            this.checkBoxLogging.Text = "Enable";
            this.checkBoxLogging.UseVisualStyleBackColor = true;
            this.checkBoxLogging.CheckedChanged += new System.EventHandler(this.checkBoxLogging_CheckedChanged);
            // 
            // buttonLogging
            // 
            this.buttonLogging.AutoSize = true;
            this.buttonLogging.Enabled = false;
            this.buttonLogging.Location = new System.Drawing.Point(243, 35);
            this.buttonLogging.Name = "buttonLogging";
            this.buttonLogging.Size = new System.Drawing.Size(61, 23);
            this.buttonLogging.TabIndex = 1;
            this.buttonLogging.Text = "&Browse...";
            this.buttonLogging.UseVisualStyleBackColor = true;
            this.buttonLogging.Click += new System.EventHandler(this.buttonLogging_Click);
            // 
            // textBoxLogging
            // 
            this.textBoxLogging.Enabled = false;
            this.textBoxLogging.Location = new System.Drawing.Point(6, 37);
            this.textBoxLogging.Name = "textBoxLogging";
            this.textBoxLogging.Size = new System.Drawing.Size(231, 20);
            this.textBoxLogging.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.checkBoxStartBarcode);
            this.groupBox2.Location = new System.Drawing.Point(12, 269);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 38);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Start up in Barcode Mode";
            // 
            // checkBoxStartBarcode
            // 
            this.checkBoxStartBarcode.AutoSize = true;
            this.checkBoxStartBarcode.Location = new System.Drawing.Point(6, 16);
            this.checkBoxStartBarcode.Name = "checkBoxStartBarcode";
            this.checkBoxStartBarcode.Size = new System.Drawing.Size(59, 17);
            this.checkBoxStartBarcode.TabIndex = 2;
            this.checkBoxStartBarcode.Text = "Enable";
            this.checkBoxStartBarcode.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.check_dr_filter4);
            this.groupBox3.Controls.Add(this.check_dr_filter3);
            this.groupBox3.Controls.Add(this.check_dr_filter2);
            this.groupBox3.Controls.Add(this.check_dr_filter1);
            this.groupBox3.Location = new System.Drawing.Point(12, 313);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(310, 38);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Driver List Filter";
            // 
            // check_dr_filter4
            // 
            this.check_dr_filter4.AutoSize = true;
            this.check_dr_filter4.Location = new System.Drawing.Point(210, 16);
            this.check_dr_filter4.Name = "check_dr_filter4";
            this.check_dr_filter4.Size = new System.Drawing.Size(50, 17);
            this.check_dr_filter4.TabIndex = 5;
            this.check_dr_filter4.Text = "DALI";
            this.check_dr_filter4.UseVisualStyleBackColor = true;
            this.check_dr_filter4.Visible = false;
            // 
            // check_dr_filter3
            // 
            this.check_dr_filter3.AutoSize = true;
            this.check_dr_filter3.Location = new System.Drawing.Point(140, 16);
            this.check_dr_filter3.Name = "check_dr_filter3";
            this.check_dr_filter3.Size = new System.Drawing.Size(64, 17);
            this.check_dr_filter3.TabIndex = 4;
            this.check_dr_filter3.Text = "Outdoor";
            this.check_dr_filter3.UseVisualStyleBackColor = true;
            // 
            // check_dr_filter2
            // 
            this.check_dr_filter2.AutoSize = true;
            this.check_dr_filter2.Location = new System.Drawing.Point(80, 16);
            this.check_dr_filter2.Name = "check_dr_filter2";
            this.check_dr_filter2.Size = new System.Drawing.Size(55, 17);
            this.check_dr_filter2.TabIndex = 3;
            this.check_dr_filter2.Text = "Linear";
            this.check_dr_filter2.UseVisualStyleBackColor = true;
            // 
            // check_dr_filter1
            // 
            this.check_dr_filter1.AutoSize = true;
            this.check_dr_filter1.Location = new System.Drawing.Point(6, 16);
            this.check_dr_filter1.Name = "check_dr_filter1";
            this.check_dr_filter1.Size = new System.Drawing.Size(68, 17);
            this.check_dr_filter1.TabIndex = 2;
            this.check_dr_filter1.Text = "Compact";
            this.check_dr_filter1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.checkBoxBarcodeInteruption);
            this.groupBox4.Location = new System.Drawing.Point(172, 269);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 38);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Barcode Interruption Mode";
            // 
            // checkBoxBarcodeInteruption
            // 
            this.checkBoxBarcodeInteruption.AutoSize = true;
            this.checkBoxBarcodeInteruption.Location = new System.Drawing.Point(6, 16);
            this.checkBoxBarcodeInteruption.Name = "checkBoxBarcodeInteruption";
            this.checkBoxBarcodeInteruption.Size = new System.Drawing.Size(59, 17);
            this.checkBoxBarcodeInteruption.TabIndex = 2;
            this.checkBoxBarcodeInteruption.Text = "Enable";
            this.checkBoxBarcodeInteruption.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox_barcode);
            this.groupBox5.Location = new System.Drawing.Point(12, 357);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(150, 38);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Save Profile Barcode";
            // 
            // checkBox_barcode
            // 
            this.checkBox_barcode.AutoSize = true;
            this.checkBox_barcode.Location = new System.Drawing.Point(6, 15);
            this.checkBox_barcode.Name = "checkBox_barcode";
            this.checkBox_barcode.Size = new System.Drawing.Size(59, 17);
            this.checkBox_barcode.TabIndex = 6;
            this.checkBox_barcode.Text = "Enable";
            this.checkBox_barcode.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBoxPOInterruption);
            this.groupBox6.Location = new System.Drawing.Point(172, 357);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(150, 38);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "SO Interruption Mode";
            // 
            // checkBoxPOInterruption
            // 
            this.checkBoxPOInterruption.AutoSize = true;
            this.checkBoxPOInterruption.Location = new System.Drawing.Point(6, 15);
            this.checkBoxPOInterruption.Name = "checkBoxPOInterruption";
            this.checkBoxPOInterruption.Size = new System.Drawing.Size(59, 17);
            this.checkBoxPOInterruption.TabIndex = 6;
            this.checkBoxPOInterruption.Text = "Enable";
            this.checkBoxPOInterruption.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 442);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gboxProfileFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxCustomPartNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.gboxCustomPartNumber.ResumeLayout(false);
            this.gboxCustomPartNumber.PerformLayout();
            this.gboxProfileFolder.ResumeLayout(false);
            this.gboxProfileFolder.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gboxCustomPartNumber;
        private System.Windows.Forms.CheckBox ckboxUseCustomPartNumbers;
        private System.Windows.Forms.Button btnDefinePartNumbers;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gboxProfileFolder;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.TextBox tboxProfileFolder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxLogging;
        private System.Windows.Forms.Button buttonLogging;
        private System.Windows.Forms.TextBox textBoxLogging;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxStartBarcode;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox check_dr_filter3;
        private System.Windows.Forms.CheckBox check_dr_filter2;
        private System.Windows.Forms.CheckBox check_dr_filter1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBoxBarcodeInteruption;
        private System.Windows.Forms.CheckBox check_dr_filter4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox_barcode;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBoxPOInterruption;
    }
}
