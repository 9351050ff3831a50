namespace OTProgramTool {
    partial class PartListEditorForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle currentStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartListEditorForm));
            this.dataGridViewPartList = new System.Windows.Forms.DataGridView();
            this.PartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Current = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbboxOTModels = new System.Windows.Forms.ComboBox();
            this.tboxMaxCurrent = new System.Windows.Forms.TextBox();
            this.labelShowMaxCurrent = new System.Windows.Forms.Label();
            this.tboxMinCurrent = new System.Windows.Forms.TextBox();
            this.labelShowMinCurrent = new System.Windows.Forms.Label();
            this.labelSelectModel = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPartList)).BeginInit();
            this.contextMenuGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewPartList
            // 
            this.dataGridViewPartList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPartList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewPartList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPartList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PartNumber,
            this.Current});
            this.dataGridViewPartList.ContextMenuStrip = this.contextMenuGrid;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPartList.DefaultCellStyle = cellStyle;
            this.dataGridViewPartList.Location = new System.Drawing.Point(27, 147);
            this.dataGridViewPartList.Name = "dataGridViewPartList";
            this.dataGridViewPartList.Size = new System.Drawing.Size(361, 284);
            this.dataGridViewPartList.TabIndex = 3;
            this.dataGridViewPartList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewPartList_CellBeginEdit);
            this.dataGridViewPartList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPartList_CellEndEdit);
            this.dataGridViewPartList.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPartList_CellValidated);
            this.dataGridViewPartList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewPartList_CellValidating);
            this.dataGridViewPartList.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewPartList_RowValidating);
            this.dataGridViewPartList.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewPartList_UserDeletedRow);
            // 
            // PartNumber
            // 
            this.PartNumber.HeaderText = "Part Number";
            this.PartNumber.MaxInputLength = 250;
            this.PartNumber.Name = "PartNumber";
            this.PartNumber.Width = 200;
            // 
            // Current
            // 
            currentStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Current.DefaultCellStyle = currentStyle;
            this.Current.HeaderText = "Current (mA)";
            this.Current.MaxInputLength = 8;
            this.Current.Name = "Current";
            this.Current.Width = 90;
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowsToolStripMenuItem});
            this.contextMenuGrid.Name = "contextMenuGrid";
            this.contextMenuGrid.Size = new System.Drawing.Size(139, 26);
            // 
            // deleteRowsToolStripMenuItem
            // 
            this.deleteRowsToolStripMenuItem.Name = "deleteRowsToolStripMenuItem";
            this.deleteRowsToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.deleteRowsToolStripMenuItem.Text = "&Delete Rows";
            this.deleteRowsToolStripMenuItem.Click += new System.EventHandler(this.deleteRowsToolStripMenuItem_Click);
            // 
            // cbboxOTModels
            // 
            this.cbboxOTModels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbboxOTModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbboxOTModels.FormattingEnabled = true;
            this.cbboxOTModels.Location = new System.Drawing.Point(27, 39);
            this.cbboxOTModels.Name = "cbboxOTModels";
            this.cbboxOTModels.Size = new System.Drawing.Size(361, 21);
            this.cbboxOTModels.TabIndex = 0;
            // 
            // tboxMaxCurrent
            // 
            this.tboxMaxCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tboxMaxCurrent.Location = new System.Drawing.Point(152, 109);
            this.tboxMaxCurrent.Name = "tboxMaxCurrent";
            this.tboxMaxCurrent.ReadOnly = true;
            this.tboxMaxCurrent.Size = new System.Drawing.Size(236, 20);
            this.tboxMaxCurrent.TabIndex = 2;
            this.tboxMaxCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelShowMaxCurrent
            // 
            this.labelShowMaxCurrent.AutoSize = true;
            this.labelShowMaxCurrent.Location = new System.Drawing.Point(24, 112);
            this.labelShowMaxCurrent.Name = "labelShowMaxCurrent";
            this.labelShowMaxCurrent.Size = new System.Drawing.Size(91, 13);
            this.labelShowMaxCurrent.TabIndex = 11;
            this.labelShowMaxCurrent.Text = "Maximum Current:";
            // 
            // tboxMinCurrent
            // 
            this.tboxMinCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tboxMinCurrent.Location = new System.Drawing.Point(152, 76);
            this.tboxMinCurrent.Name = "tboxMinCurrent";
            this.tboxMinCurrent.ReadOnly = true;
            this.tboxMinCurrent.Size = new System.Drawing.Size(236, 20);
            this.tboxMinCurrent.TabIndex = 1;
            this.tboxMinCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelShowMinCurrent
            // 
            this.labelShowMinCurrent.AutoSize = true;
            this.labelShowMinCurrent.Location = new System.Drawing.Point(24, 79);
            this.labelShowMinCurrent.Name = "labelShowMinCurrent";
            this.labelShowMinCurrent.Size = new System.Drawing.Size(88, 13);
            this.labelShowMinCurrent.TabIndex = 9;
            this.labelShowMinCurrent.Text = "Minimum Current:";
            // 
            // labelSelectModel
            // 
            this.labelSelectModel.AutoSize = true;
            this.labelSelectModel.Location = new System.Drawing.Point(24, 21);
            this.labelSelectModel.Name = "labelSelectModel";
            this.labelSelectModel.Size = new System.Drawing.Size(103, 13);
            this.labelSelectModel.TabIndex = 15;
            this.labelSelectModel.Text = "Select Driver Model:";
            this.labelSelectModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(329, 452);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(248, 452);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PartListEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 487);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelSelectModel);
            this.Controls.Add(this.tboxMaxCurrent);
            this.Controls.Add(this.labelShowMaxCurrent);
            this.Controls.Add(this.tboxMinCurrent);
            this.Controls.Add(this.labelShowMinCurrent);
            this.Controls.Add(this.cbboxOTModels);
            this.Controls.Add(this.dataGridViewPartList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(306, 463);
            this.Name = "PartListEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editing Part List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PartListEditorForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPartList)).EndInit();
            this.contextMenuGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewPartList;
        private System.Windows.Forms.ComboBox cbboxOTModels;
        private System.Windows.Forms.TextBox tboxMaxCurrent;
        private System.Windows.Forms.Label labelShowMaxCurrent;
        private System.Windows.Forms.TextBox tboxMinCurrent;
        private System.Windows.Forms.Label labelShowMinCurrent;
        private System.Windows.Forms.Label labelSelectModel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Current;
        private System.Windows.Forms.ContextMenuStrip contextMenuGrid;
        private System.Windows.Forms.ToolStripMenuItem deleteRowsToolStripMenuItem;
    }
}
