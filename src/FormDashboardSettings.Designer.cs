namespace OTProgramTool
{
    partial class FormDashboardSettings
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
            this.groupBoxCloud = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableCloud = new System.Windows.Forms.CheckBox();
            this.labelAuthToken = new System.Windows.Forms.Label();
            this.textBoxAuthToken = new System.Windows.Forms.TextBox();
            this.labelLoadOrder = new System.Windows.Forms.Label();
            this.comboBoxLoadOrder = new System.Windows.Forms.ComboBox();
            this.checkBoxWebApi = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxCloud.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCloud
            // 
            this.groupBoxCloud.Controls.Add(this.checkBoxEnableCloud);
            this.groupBoxCloud.Controls.Add(this.labelAuthToken);
            this.groupBoxCloud.Controls.Add(this.textBoxAuthToken);
            this.groupBoxCloud.Controls.Add(this.labelLoadOrder);
            this.groupBoxCloud.Controls.Add(this.comboBoxLoadOrder);
            this.groupBoxCloud.Location = new System.Drawing.Point(12, 12);
            this.groupBoxCloud.Name = "groupBoxCloud";
            this.groupBoxCloud.Size = new System.Drawing.Size(310, 106);
            this.groupBoxCloud.TabIndex = 0;
            this.groupBoxCloud.TabStop = false;
            this.groupBoxCloud.Text = "Cloud Services";
            // 
            // checkBoxEnableCloud
            // 
            this.checkBoxEnableCloud.AutoSize = true;
            this.checkBoxEnableCloud.Location = new System.Drawing.Point(6, 19);
            this.checkBoxEnableCloud.Name = "checkBoxEnableCloud";
            this.checkBoxEnableCloud.Size = new System.Drawing.Size(59, 17);
            this.checkBoxEnableCloud.TabIndex = 0;
            this.checkBoxEnableCloud.Text = "Enable";
            this.checkBoxEnableCloud.UseVisualStyleBackColor = true;
            // 
            // labelAuthToken
            // 
            this.labelAuthToken.AutoSize = true;
            this.labelAuthToken.Location = new System.Drawing.Point(6, 45);
            this.labelAuthToken.Name = "labelAuthToken";
            this.labelAuthToken.Size = new System.Drawing.Size(64, 13);
            this.labelAuthToken.TabIndex = 1;
            this.labelAuthToken.Text = "Auth Token:";
            // 
            // textBoxAuthToken
            // 
            this.textBoxAuthToken.Location = new System.Drawing.Point(110, 42);
            this.textBoxAuthToken.Name = "textBoxAuthToken";
            this.textBoxAuthToken.Size = new System.Drawing.Size(194, 20);
            this.textBoxAuthToken.TabIndex = 2;
            // 
            // labelLoadOrder
            // 
            this.labelLoadOrder.AutoSize = true;
            this.labelLoadOrder.Location = new System.Drawing.Point(6, 75);
            this.labelLoadOrder.Name = "labelLoadOrder";
            this.labelLoadOrder.Size = new System.Drawing.Size(96, 13);
            this.labelLoadOrder.TabIndex = 3;
            this.labelLoadOrder.Text = "Load profiles from:";
            // 
            // comboBoxLoadOrder
            // 
            this.comboBoxLoadOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLoadOrder.Items.AddRange(new object[] {
            "Local first, then cloud",
            "Cloud first, then local"});
            this.comboBoxLoadOrder.Location = new System.Drawing.Point(110, 72);
            this.comboBoxLoadOrder.Name = "comboBoxLoadOrder";
            this.comboBoxLoadOrder.Size = new System.Drawing.Size(194, 21);
            this.comboBoxLoadOrder.TabIndex = 4;
            // 
            // checkBoxWebApi
            // 
            this.checkBoxWebApi.AutoSize = true;
            this.checkBoxWebApi.Location = new System.Drawing.Point(18, 128);
            this.checkBoxWebApi.Name = "checkBoxWebApi";
            this.checkBoxWebApi.Size = new System.Drawing.Size(250, 17);
            this.checkBoxWebApi.TabIndex = 1;
            this.checkBoxWebApi.Text = "Web API on http://localhost:8000/ (after restart)";
            this.checkBoxWebApi.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(166, 160);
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
            this.btnCancel.Location = new System.Drawing.Point(247, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormDashboardSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 195);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkBoxWebApi);
            this.Controls.Add(this.groupBoxCloud);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDashboardSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cloud Settings";
            this.groupBoxCloud.ResumeLayout(false);
            this.groupBoxCloud.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxCloud;
        private System.Windows.Forms.CheckBox checkBoxEnableCloud;
        private System.Windows.Forms.Label labelAuthToken;
        private System.Windows.Forms.TextBox textBoxAuthToken;
        private System.Windows.Forms.Label labelLoadOrder;
        private System.Windows.Forms.ComboBox comboBoxLoadOrder;
        private System.Windows.Forms.CheckBox checkBoxWebApi;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
