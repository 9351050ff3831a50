namespace OTProgramTool
{
    partial class Form_Printing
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
            this.groupBoxPrinter = new System.Windows.Forms.GroupBox();
            this.checkBoxEnablePrint = new System.Windows.Forms.CheckBox();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.comboBoxPrinter = new System.Windows.Forms.ComboBox();
            this.labelLabelWidth = new System.Windows.Forms.Label();
            this.comboBoxLabelWidth = new System.Windows.Forms.ComboBox();
            this.labelLeftOffset = new System.Windows.Forms.Label();
            this.numericLeftOffset = new System.Windows.Forms.NumericUpDown();
            this.labelCopies = new System.Windows.Forms.Label();
            this.numericCopies = new System.Windows.Forms.NumericUpDown();
            this.checkBoxFailLabel = new System.Windows.Forms.CheckBox();
            this.groupBoxFields = new System.Windows.Forms.GroupBox();
            this.checkBoxProfile = new System.Windows.Forms.CheckBox();
            this.checkBoxOutput = new System.Windows.Forms.CheckBox();
            this.checkBoxDate = new System.Windows.Forms.CheckBox();
            this.checkBoxMinDim = new System.Windows.Forms.CheckBox();
            this.checkBoxHex = new System.Windows.Forms.CheckBox();
            this.checkBoxCct = new System.Windows.Forms.CheckBox();
            this.checkBoxCustomText = new System.Windows.Forms.CheckBox();
            this.textBoxCustomText = new System.Windows.Forms.TextBox();
            this.groupBoxBatch = new System.Windows.Forms.GroupBox();
            this.labelVar1 = new System.Windows.Forms.Label();
            this.textBoxVar1 = new System.Windows.Forms.TextBox();
            this.labelVar2 = new System.Windows.Forms.Label();
            this.numericVar2 = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCustomZpl = new System.Windows.Forms.GroupBox();
            this.checkBoxUseCustomZpl = new System.Windows.Forms.CheckBox();
            this.textBoxCustomZpl = new System.Windows.Forms.TextBox();
            this.labelPlaceholders = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxPrinter.SuspendLayout();
            this.groupBoxFields.SuspendLayout();
            this.groupBoxBatch.SuspendLayout();
            this.groupBoxCustomZpl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVar2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPrinter
            // 
            this.groupBoxPrinter.Controls.Add(this.checkBoxEnablePrint);
            this.groupBoxPrinter.Controls.Add(this.labelPrinter);
            this.groupBoxPrinter.Controls.Add(this.comboBoxPrinter);
            this.groupBoxPrinter.Controls.Add(this.labelLabelWidth);
            this.groupBoxPrinter.Controls.Add(this.comboBoxLabelWidth);
            this.groupBoxPrinter.Controls.Add(this.labelLeftOffset);
            this.groupBoxPrinter.Controls.Add(this.numericLeftOffset);
            this.groupBoxPrinter.Controls.Add(this.labelCopies);
            this.groupBoxPrinter.Controls.Add(this.numericCopies);
            this.groupBoxPrinter.Controls.Add(this.checkBoxFailLabel);
            this.groupBoxPrinter.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPrinter.Name = "groupBoxPrinter";
            this.groupBoxPrinter.Size = new System.Drawing.Size(280, 176);
            this.groupBoxPrinter.TabIndex = 0;
            this.groupBoxPrinter.TabStop = false;
            this.groupBoxPrinter.Text = "Printer";
            // 
            // checkBoxEnablePrint
            // 
            this.checkBoxEnablePrint.AutoSize = true;
            this.checkBoxEnablePrint.Location = new System.Drawing.Point(6, 19);
            this.checkBoxEnablePrint.Name = "checkBoxEnablePrint";
            this.checkBoxEnablePrint.TabIndex = 0;
            this.checkBoxEnablePrint.Text = "Enable";
            this.checkBoxEnablePrint.UseVisualStyleBackColor = true;
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(6, 48);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.TabIndex = 1;
            this.labelPrinter.Text = "Printer:";
            // 
            // comboBoxPrinter
            // 
            this.comboBoxPrinter.Location = new System.Drawing.Point(100, 45);
            this.comboBoxPrinter.Name = "comboBoxPrinter";
            this.comboBoxPrinter.Size = new System.Drawing.Size(174, 21);
            this.comboBoxPrinter.TabIndex = 2;
            // 
            // labelLabelWidth
            // 
            this.labelLabelWidth.AutoSize = true;
            this.labelLabelWidth.Location = new System.Drawing.Point(6, 75);
            this.labelLabelWidth.Name = "labelLabelWidth";
            this.labelLabelWidth.TabIndex = 3;
            this.labelLabelWidth.Text = "Label width (dots):";
            // 
            // comboBoxLabelWidth
            // 
            this.comboBoxLabelWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabelWidth.Items.AddRange(new object[] {
            "300",
            "600"});
            this.comboBoxLabelWidth.Location = new System.Drawing.Point(100, 72);
            this.comboBoxLabelWidth.Name = "comboBoxLabelWidth";
            this.comboBoxLabelWidth.Size = new System.Drawing.Size(80, 21);
            this.comboBoxLabelWidth.TabIndex = 4;
            // 
            // labelLeftOffset
            // 
            this.labelLeftOffset.AutoSize = true;
            this.labelLeftOffset.Location = new System.Drawing.Point(6, 102);
            this.labelLeftOffset.Name = "labelLeftOffset";
            this.labelLeftOffset.TabIndex = 5;
            this.labelLeftOffset.Text = "Left offset (dots):";
            // 
            // numericLeftOffset
            // 
            this.numericLeftOffset.Location = new System.Drawing.Point(100, 100);
            this.numericLeftOffset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericLeftOffset.Name = "numericLeftOffset";
            this.numericLeftOffset.Size = new System.Drawing.Size(80, 20);
            this.numericLeftOffset.TabIndex = 6;
            // 
            // labelCopies
            // 
            this.labelCopies.AutoSize = true;
            this.labelCopies.Location = new System.Drawing.Point(6, 129);
            this.labelCopies.Name = "labelCopies";
            this.labelCopies.TabIndex = 7;
            this.labelCopies.Text = "Copies:";
            // 
            // numericCopies
            // 
            this.numericCopies.Location = new System.Drawing.Point(100, 127);
            this.numericCopies.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericCopies.Name = "numericCopies";
            this.numericCopies.Size = new System.Drawing.Size(80, 20);
            this.numericCopies.TabIndex = 8;
            this.numericCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxFailLabel
            // 
            this.checkBoxFailLabel.AutoSize = true;
            this.checkBoxFailLabel.Location = new System.Drawing.Point(6, 153);
            this.checkBoxFailLabel.Name = "checkBoxFailLabel";
            this.checkBoxFailLabel.TabIndex = 9;
            this.checkBoxFailLabel.Text = "Print a label for failed units";
            this.checkBoxFailLabel.UseVisualStyleBackColor = true;
            // 
            // groupBoxFields
            // 
            this.groupBoxFields.Controls.Add(this.checkBoxProfile);
            this.groupBoxFields.Controls.Add(this.checkBoxOutput);
            this.groupBoxFields.Controls.Add(this.checkBoxDate);
            this.groupBoxFields.Controls.Add(this.checkBoxMinDim);
            this.groupBoxFields.Controls.Add(this.checkBoxHex);
            this.groupBoxFields.Controls.Add(this.checkBoxCct);
            this.groupBoxFields.Controls.Add(this.checkBoxCustomText);
            this.groupBoxFields.Controls.Add(this.textBoxCustomText);
            this.groupBoxFields.Location = new System.Drawing.Point(12, 194);
            this.groupBoxFields.Name = "groupBoxFields";
            this.groupBoxFields.Size = new System.Drawing.Size(280, 190);
            this.groupBoxFields.TabIndex = 1;
            this.groupBoxFields.TabStop = false;
            this.groupBoxFields.Text = "Label Fields";
            // 
            // checkBoxProfile
            // 
            this.checkBoxProfile.AutoSize = true;
            this.checkBoxProfile.Location = new System.Drawing.Point(6, 19);
            this.checkBoxProfile.Name = "checkBoxProfile";
            this.checkBoxProfile.TabIndex = 0;
            this.checkBoxProfile.Text = "Profile name";
            this.checkBoxProfile.UseVisualStyleBackColor = true;
            // 
            // checkBoxOutput
            // 
            this.checkBoxOutput.AutoSize = true;
            this.checkBoxOutput.Location = new System.Drawing.Point(6, 42);
            this.checkBoxOutput.Name = "checkBoxOutput";
            this.checkBoxOutput.TabIndex = 1;
            this.checkBoxOutput.Text = "Output current";
            this.checkBoxOutput.UseVisualStyleBackColor = true;
            // 
            // checkBoxDate
            // 
            this.checkBoxDate.AutoSize = true;
            this.checkBoxDate.Location = new System.Drawing.Point(6, 65);
            this.checkBoxDate.Name = "checkBoxDate";
            this.checkBoxDate.TabIndex = 2;
            this.checkBoxDate.Text = "Date";
            this.checkBoxDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxMinDim
            // 
            this.checkBoxMinDim.AutoSize = true;
            this.checkBoxMinDim.Location = new System.Drawing.Point(6, 88);
            this.checkBoxMinDim.Name = "checkBoxMinDim";
            this.checkBoxMinDim.TabIndex = 3;
            this.checkBoxMinDim.Text = "Minimum dim level";
            this.checkBoxMinDim.UseVisualStyleBackColor = true;
            // 
            // checkBoxHex
            // 
            this.checkBoxHex.AutoSize = true;
            this.checkBoxHex.Location = new System.Drawing.Point(6, 111);
            this.checkBoxHex.Name = "checkBoxHex";
            this.checkBoxHex.TabIndex = 4;
            this.checkBoxHex.Text = "HEX codes";
            this.checkBoxHex.UseVisualStyleBackColor = true;
            // 
            // checkBoxCct
            // 
            this.checkBoxCct.AutoSize = true;
            this.checkBoxCct.Location = new System.Drawing.Point(6, 134);
            this.checkBoxCct.Name = "checkBoxCct";
            this.checkBoxCct.TabIndex = 5;
            this.checkBoxCct.Text = "CCT min-max";
            this.checkBoxCct.UseVisualStyleBackColor = true;
            // 
            // checkBoxCustomText
            // 
            this.checkBoxCustomText.AutoSize = true;
            this.checkBoxCustomText.Location = new System.Drawing.Point(6, 159);
            this.checkBoxCustomText.Name = "checkBoxCustomText";
            this.checkBoxCustomText.TabIndex = 6;
            this.checkBoxCustomText.Text = "Custom text:";
            this.checkBoxCustomText.UseVisualStyleBackColor = true;
            // 
            // textBoxCustomText
            // 
            this.textBoxCustomText.Location = new System.Drawing.Point(110, 157);
            this.textBoxCustomText.Name = "textBoxCustomText";
            this.textBoxCustomText.Size = new System.Drawing.Size(164, 20);
            this.textBoxCustomText.TabIndex = 7;
            // 
            // groupBoxBatch
            // 
            this.groupBoxBatch.Controls.Add(this.labelVar1);
            this.groupBoxBatch.Controls.Add(this.textBoxVar1);
            this.groupBoxBatch.Controls.Add(this.labelVar2);
            this.groupBoxBatch.Controls.Add(this.numericVar2);
            this.groupBoxBatch.Location = new System.Drawing.Point(12, 390);
            this.groupBoxBatch.Name = "groupBoxBatch";
            this.groupBoxBatch.Size = new System.Drawing.Size(280, 76);
            this.groupBoxBatch.TabIndex = 2;
            this.groupBoxBatch.TabStop = false;
            this.groupBoxBatch.Text = "Batch (600-dot labels)";
            // 
            // labelVar1
            // 
            this.labelVar1.AutoSize = true;
            this.labelVar1.Location = new System.Drawing.Point(6, 22);
            this.labelVar1.Name = "labelVar1";
            this.labelVar1.TabIndex = 0;
            this.labelVar1.Text = "Batch text:";
            // 
            // textBoxVar1
            // 
            this.textBoxVar1.Location = new System.Drawing.Point(110, 19);
            this.textBoxVar1.Name = "textBoxVar1";
            this.textBoxVar1.Size = new System.Drawing.Size(164, 20);
            this.textBoxVar1.TabIndex = 1;
            // 
            // labelVar2
            // 
            this.labelVar2.AutoSize = true;
            this.labelVar2.Location = new System.Drawing.Point(6, 49);
            this.labelVar2.Name = "labelVar2";
            this.labelVar2.TabIndex = 2;
            this.labelVar2.Text = "Drivers (0 = off):";
            // 
            // numericVar2
            // 
            this.numericVar2.Location = new System.Drawing.Point(110, 47);
            this.numericVar2.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericVar2.Name = "numericVar2";
            this.numericVar2.Size = new System.Drawing.Size(80, 20);
            this.numericVar2.TabIndex = 3;
            // 
            // groupBoxCustomZpl
            // 
            this.groupBoxCustomZpl.Controls.Add(this.checkBoxUseCustomZpl);
            this.groupBoxCustomZpl.Controls.Add(this.textBoxCustomZpl);
            this.groupBoxCustomZpl.Controls.Add(this.labelPlaceholders);
            this.groupBoxCustomZpl.Location = new System.Drawing.Point(304, 12);
            this.groupBoxCustomZpl.Name = "groupBoxCustomZpl";
            this.groupBoxCustomZpl.Size = new System.Drawing.Size(300, 454);
            this.groupBoxCustomZpl.TabIndex = 3;
            this.groupBoxCustomZpl.TabStop = false;
            this.groupBoxCustomZpl.Text = "Custom ZPL";
            // 
            // checkBoxUseCustomZpl
            // 
            this.checkBoxUseCustomZpl.AutoSize = true;
            this.checkBoxUseCustomZpl.Location = new System.Drawing.Point(6, 19);
            this.checkBoxUseCustomZpl.Name = "checkBoxUseCustomZpl";
            this.checkBoxUseCustomZpl.TabIndex = 0;
            this.checkBoxUseCustomZpl.Text = "Use custom ZPL template";
            this.checkBoxUseCustomZpl.UseVisualStyleBackColor = true;
            // 
            // textBoxCustomZpl
            // 
            this.textBoxCustomZpl.AcceptsReturn = true;
            this.textBoxCustomZpl.Location = new System.Drawing.Point(6, 42);
            this.textBoxCustomZpl.Multiline = true;
            this.textBoxCustomZpl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCustomZpl.Name = "textBoxCustomZpl";
            this.textBoxCustomZpl.Size = new System.Drawing.Size(288, 150);
            this.textBoxCustomZpl.TabIndex = 1;
            // 
            // labelPlaceholders
            // 
            this.labelPlaceholders.Location = new System.Drawing.Point(6, 200);
            this.labelPlaceholders.Name = "labelPlaceholders";
            this.labelPlaceholders.Size = new System.Drawing.Size(288, 246);
            this.labelPlaceholders.TabIndex = 2;
            this.labelPlaceholders.Text = "Placeholders:\r\n{0} custom text\r\n{1} item no.\r\n{2} year\r\n{3} julian day\r\n{4} serial no.\r\n{5} line code\r\n{6} site code\r\n{7} device name\r\n{8} PO info\r\n{9} fixture info\r\n{10} profile name\r\n{11} output current\r\n{12} min dim level\r\n{13} date\r\nWrite a literal brace twice: {{ }}";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(448, 478);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(529, 478);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Form_Printing
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(616, 513);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxCustomZpl);
            this.Controls.Add(this.groupBoxBatch);
            this.Controls.Add(this.groupBoxFields);
            this.Controls.Add(this.groupBoxPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Printing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numericLeftOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVar2)).EndInit();
            this.groupBoxPrinter.ResumeLayout(false);
            this.groupBoxPrinter.PerformLayout();
            this.groupBoxFields.ResumeLayout(false);
            this.groupBoxFields.PerformLayout();
            this.groupBoxBatch.ResumeLayout(false);
            this.groupBoxBatch.PerformLayout();
            this.groupBoxCustomZpl.ResumeLayout(false);
            this.groupBoxCustomZpl.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxPrinter;
        private System.Windows.Forms.CheckBox checkBoxEnablePrint;
        private System.Windows.Forms.Label labelPrinter;
        private System.Windows.Forms.ComboBox comboBoxPrinter;
        private System.Windows.Forms.Label labelLabelWidth;
        private System.Windows.Forms.ComboBox comboBoxLabelWidth;
        private System.Windows.Forms.Label labelLeftOffset;
        private System.Windows.Forms.NumericUpDown numericLeftOffset;
        private System.Windows.Forms.Label labelCopies;
        private System.Windows.Forms.NumericUpDown numericCopies;
        private System.Windows.Forms.CheckBox checkBoxFailLabel;
        private System.Windows.Forms.GroupBox groupBoxFields;
        private System.Windows.Forms.CheckBox checkBoxProfile;
        private System.Windows.Forms.CheckBox checkBoxOutput;
        private System.Windows.Forms.CheckBox checkBoxDate;
        private System.Windows.Forms.CheckBox checkBoxMinDim;
        private System.Windows.Forms.CheckBox checkBoxHex;
        private System.Windows.Forms.CheckBox checkBoxCct;
        private System.Windows.Forms.CheckBox checkBoxCustomText;
        private System.Windows.Forms.TextBox textBoxCustomText;
        private System.Windows.Forms.GroupBox groupBoxBatch;
        private System.Windows.Forms.Label labelVar1;
        private System.Windows.Forms.TextBox textBoxVar1;
        private System.Windows.Forms.Label labelVar2;
        private System.Windows.Forms.NumericUpDown numericVar2;
        private System.Windows.Forms.GroupBox groupBoxCustomZpl;
        private System.Windows.Forms.CheckBox checkBoxUseCustomZpl;
        private System.Windows.Forms.TextBox textBoxCustomZpl;
        private System.Windows.Forms.Label labelPlaceholders;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
