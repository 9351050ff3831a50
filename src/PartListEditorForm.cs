/*
 * Shows a dialog for editing, per driver model, a list of part numbers and their currents. Picking
 * a model in the combo box loads that model's entry from formMain.OTPartList into the grid and
 * shows its current limits. Cell and row validation keep part numbers non-blank and currents
 * within the model's limits. CellBeginEdit and CellEndEdit share the CellEditing fields to decide
 * when an edit changed a value, which sets PartListModified. Changing model or closing the form
 * asks whether to save; saving copies the grid back into the shared list and writes it with
 * SaveToXMLFile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OTProgramTool {
    public partial class PartListEditorForm : System.Windows.Forms.Form {
        MainForm formMain;
        private OTModel OTSelected;
        private ToolTip tpMessage;
        /// <summary>
        /// True only while FillPartListGrid clears the rows, so CellValidating skips its checks and
        /// cannot cancel the clear.
        /// </summary>
        private bool ReadyToClearGrid = false;
        /// <summary>
        /// Becomes true once grid contents have been copied into the part list, and is never reset
        /// here.
        /// </summary>
        public bool PartListSaved = false;

        private bool _PartListModified = false;
        /// <summary>
        /// The setter also turns the Save button on or off, so the button always follows this flag.
        /// </summary>
        public bool PartListModified {
            get { return _PartListModified; }
            set {
                _PartListModified = value;
                btnSave.Enabled = _PartListModified;
            }
        }

        /// <summary>
        /// Row, column and text of the cell when editing began; -1 and null before any edit.
        /// </summary>
        private int CellEditing_Row = -1;
        private int CellEditing_Column = -1;
        private String CellEditing_String = null;
        private ComboBoxChanging cbbcOTModels;

        /// <summary>
        /// Indices follow the column order set in the designer: PartNumber first, then Current.
        /// </summary>
        private enum Grid_Column : int {
            Part = 0,
            Current = 1,
        }

        public PartListEditorForm()
            : this(null) {
        }

        /// <summary>
        /// On a null form the constructor returns before InitializeComponent, so the form has no
        /// controls and formMain stays null.
        /// </summary>
        public PartListEditorForm(MainForm form) {
            if (form == null) {
                MessageBox.Show("Critical Error: MainForm not found for PartListEditorForm");
                return;
            }
            InitializeComponent();
            this.Icon = form.Icon;
 
            // formMain is assigned before the combo is filled, so any selection made during the
            // fill reaches the changed handler with formMain already set.
            cbbcOTModels = new ComboBoxChanging(cbboxOTModels);
            cbbcOTModels.SelectedIndex_Changed += cbboxOTModels_SelectedIndexChanged;
            cbbcOTModels.SelectedIndex_Changing += cbbcOTModels_SelectedIndex_Changing;

            formMain = form;
            formMain.OTList.FillModelComboList(cbboxOTModels);
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            tpMessage = new ToolTip();
            tpMessage.ToolTipIcon = ToolTipIcon.Error;
            tpMessage.ToolTipTitle = StringRes.Tip_InvalidValue;

            this.Text = StringRes.FormPartList_Title;
            labelSelectModel.Text = StringRes.Label_SelectDriverModel;
            labelShowMinCurrent.Text = StringRes.Label_Min_Current;
            labelShowMaxCurrent.Text = StringRes.Label_Max_Current;

            btnClose.Text = StringRes.Close;
            btnSave.Text = StringRes.Save;

            dataGridViewPartList.Columns[(int)Grid_Column.Part].HeaderText = StringRes.Grid_PartNumber;
            dataGridViewPartList.Columns[(int)Grid_Column.Current].HeaderText = StringRes.Grid_Current;

            contextMenuGrid.Show(new Point(0, 0));
            contextMenuGrid.Hide();
        }

        /// <summary>
        /// With no previous selection there is nothing to save, so the change goes ahead unasked;
        /// otherwise Cancel in the save prompt vetoes the change.
        /// </summary>
        private void cbbcOTModels_SelectedIndex_Changing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (cbbcOTModels.Previous_SelectedIndex == -1) {
                return;
            }
            e.Cancel = AskToSavePartList() == System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// The combo index is used directly as an index into OTList.Items, so the combo order must
        /// match that list; the third entry reads Items[2].
        /// </summary>
        private void cbboxOTModels_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbboxOTModels.SelectedIndex < 0) {
                OTSelected = null;
                return;
            }
            this.OTSelected = formMain.OTList.Items[cbboxOTModels.SelectedIndex];
            this.tboxMinCurrent.Text = OTSelected.CurrentMin.ToString() + " mA";
            this.tboxMaxCurrent.Text = OTSelected.CurrentMax.ToString() + " mA";
            FillPartListGrid();
        }

        /// <summary>
        /// If no model or part list exists it returns before clearing, so old rows stay. Clearing
        /// CurrentCell first ends any edit in progress.
        /// </summary>
        private void FillPartListGrid() {
            if (this.OTSelected == null) {
                return;
            }
            if (formMain.OTPartList == null) {
                return;
            }

            ReadyToClearGrid = true;
            dataGridViewPartList.CurrentCell = null;
            dataGridViewPartList.Rows.Clear();
            ReadyToClearGrid = false;

            // Only the first entry whose ID matches is used; rows pair Currents[i] with
            // PartNumbers[i], so PartNumbers needs at least as many items as Currents. No match
            // leaves the grid empty.
            foreach (OTCustomPart ps in formMain.OTPartList.Items) {
                if (ps.ID == OTSelected.IDValue) {
                    for (int i = 0; i < ps.Currents.Count; i++) {
                        dataGridViewPartList.Rows.Add(ps.PartNumbers[i], ps.Currents[i]);
                    }
                    break;
                }
            }
            // Loaded rows are the saved state, so the modified flag is cleared after filling.
            PartListModified = false;
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// The last row is the grid's empty new-row, so it is never validated.
        /// </summary>
        private void dataGridViewPartList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            if (ReadyToClearGrid) {
                return;
            }
            if (e == null) {
                return;
            }
            if (e.RowIndex >= dataGridViewPartList.Rows.Count - 1) {
                return;
            }

            if (e.ColumnIndex == (int)Grid_Column.Part) {
                if (String.IsNullOrWhiteSpace(e.FormattedValue.ToString())) {
                    DisplayToolTipForCell(StringRes.Tip_NoEmptyPartNumbers, e.ColumnIndex, e.RowIndex);
                    e.Cancel = true;
                }
                return;
            }

            // Is int?
            int temp;
            // Limits are inclusive: with min 100 and max 700, "350" passes while "750", "3.5" or
            // "abc" are rejected with a tooltip.
            if (e.ColumnIndex == (int)Grid_Column.Current && int.TryParse(e.FormattedValue.ToString(), out temp) && temp <= OTSelected.CurrentMax && temp >= OTSelected.CurrentMin) {
                // Writes the parsed number back so the cell holds an int.
                dataGridViewPartList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = temp;
                return;
            }

            e.Cancel = true;
            DisplayToolTipForCell(String.Format(StringRes.Tip_ValueBetweenMinMax, OTSelected.CurrentMin, OTSelected.CurrentMax), e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// Position is grid offset minus btnClose offset plus the cell rectangle, with Y at the
        /// cell's bottom edge. Example: grid at (27,147), btnClose at (329,452), cell at (40,22)
        /// with height 22 gives X = 27-329+40 = -262 and Y = 147-452+22+22 = -261. The tip
        /// disappears after 3000 ms.
        /// </summary>
        private void DisplayToolTipForCell(String s, int ColumnIndex, int RowIndex) {
            // (0,0) pt of tooltip is at btnClose
            int Message_X = dataGridViewPartList.Left;
            Message_X -= btnClose.Left;
            int Message_Y = dataGridViewPartList.Top;
            Message_Y -= btnClose.Top;

            Rectangle rect = dataGridViewPartList.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            Message_X += rect.Left;
            Message_Y += rect.Top + rect.Height;

            tpMessage.Show(s, btnClose, Message_X, Message_Y, 3000);
        }

        /// <summary>
        /// Blocks leaving a row while any cell is null or blank: the first such cell becomes
        /// current, editing starts, and a tooltip points to it.
        /// </summary>
        private void dataGridViewPartList_RowValidating(object sender, DataGridViewCellCancelEventArgs e) {
            if (e == null) {
                return;
            }
            if (e.RowIndex >= dataGridViewPartList.Rows.Count - 1) {
                return;
            }

            for (int i = 0; i < dataGridViewPartList.Rows[e.RowIndex].Cells.Count; i++) {
                if (dataGridViewPartList.Rows[e.RowIndex].Cells[i].Value == null
                    || String.IsNullOrWhiteSpace(dataGridViewPartList.Rows[e.RowIndex].Cells[i].Value.ToString())) {
                    dataGridViewPartList.CurrentCell = dataGridViewPartList.Rows[e.RowIndex].Cells[i];
                    dataGridViewPartList.BeginEdit(true);
                    DisplayToolTipForCell(StringRes.Tip_NoEmtpyValues, i, e.RowIndex);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// After validation the Current cell is re-parsed so it stores an int rather than the typed
        /// text.
        /// </summary>
        private void dataGridViewPartList_CellValidated(object sender, DataGridViewCellEventArgs e) {
            if (e == null) {
                return;
            }
            if (e.RowIndex >= dataGridViewPartList.Rows.Count - 1) {
                return;
            }

            if (e.ColumnIndex == (int)Grid_Column.Current) {
                dataGridViewPartList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = int.Parse(dataGridViewPartList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            }

        }

        /// <summary>
        /// A null value is recorded as an empty string so CellEndEdit can compare text.
        /// </summary>
        private void dataGridViewPartList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            Console.WriteLine("Cell begin edit");
            CellEditing_Column = e.ColumnIndex;
            CellEditing_Row = e.RowIndex;
            Object Value = dataGridViewPartList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
 
            if (Value == null) {
                CellEditing_String = "";
                return;
            }

            CellEditing_String = Value.ToString();
        }

        /// <summary>
        /// A row or column mismatch only shows a message; the comparison still runs on the ending
        /// cell.
        /// </summary>
        private void dataGridViewPartList_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            Console.WriteLine("Cell end edit");
            if (CellEditing_Row != e.RowIndex || CellEditing_Column != e.ColumnIndex) {
                MessageBox.Show("Editing cells are not the same!");
            }


            Object Value = dataGridViewPartList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
  
            // A cell that ends up null does not mark the list as modified.
            if (Value == null) {
                return;
            }

            if (CellEditing_String != Value.ToString()) {
                Console.WriteLine("cell is different!!!");
                PartListModified = true;
            }
        }

        /// <summary>
        /// Unchanged lists return No so callers go on without a prompt. Yes copies the grid and
        /// writes the file before returning; callers treat only Cancel as a veto.
        /// </summary>
        private System.Windows.Forms.DialogResult AskToSavePartList() {
            if (!this.PartListModified) {
                return DialogResult.No;
            }

            DialogResult drSave = MessageBox.Show(StringRes.Msg_PartChangedAskSave, StringRes.String_ProgramName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (drSave == DialogResult.Yes) {
                UpdatePartListFromGrid();
                formMain.OTPartList.SaveToXMLFile(formMain.OTCustomPartFileName);
            }

            return drSave;
        }

        /// <summary>
        /// Runs for both the Close button and closing the window; answering Cancel keeps the form
        /// open.
        /// </summary>
        private void PartListEditorForm_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = AskToSavePartList() == DialogResult.Cancel;
        }

        private void UpdatePartListFromGrid() {
            if (OTSelected == null) {
                return;
            }

            if (formMain.OTPartList == null) {
                return;
            }

            // An existing entry for the model is reused with its lists emptied; otherwise a new
            // entry with the model's ID is appended.
            OTCustomPart part = null;
            foreach (OTCustomPart ps in formMain.OTPartList.Items) {
                if (ps.ID == OTSelected.IDValue) {
                    ps.PartNumbers.Clear();
                    ps.Currents.Clear();
                    part = ps;
                    break;
                }
            }

            if (part == null) {
                part = new OTCustomPart();
                part.ID = OTSelected.IDValue;
                formMain.OTPartList.Items.Add(part);
            }

            // Stops before the new-row and skips rows with a null cell.
            for (int i = 0; i < dataGridViewPartList.Rows.Count - 1; i++) {
                Object partNumber = dataGridViewPartList.Rows[i].Cells[(int)Grid_Column.Part].Value;
                Object current = dataGridViewPartList.Rows[i].Cells[(int)Grid_Column.Current].Value;


                if (partNumber != null && current != null) {
                    part.PartNumbers.Add(partNumber.ToString());
                    // Loaded rows hold an int from Currents; an edited cell may still hold the
                    // typed text, which CellValidating has already checked as a number.
                    part.Currents.Add(Convert.ToInt32(current));
                }
            }
            PartListModified = false;
            PartListSaved = true;
        }

        /// <summary>
        /// Copies the grid into the list, then writes the whole list to the file.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            UpdatePartListFromGrid();
            formMain.OTPartList.SaveToXMLFile(formMain.OTCustomPartFileName);
        }

        private void deleteRowsToolStripMenuItem_Click(object sender, EventArgs e) {
            bool Has_Selected = false;
            // Rows with any selected cell are promoted to full row selection; the new-row is
            // excluded.
            for (int j = 0; j < dataGridViewPartList.RowCount - 1; j++) {

                Has_Selected |= dataGridViewPartList.Rows[j].Selected;
                if (dataGridViewPartList.Rows[j].Selected == false)
                    if (dataGridViewPartList.Rows[j].Cells[(int)Grid_Column.Part].Selected || dataGridViewPartList.Rows[j].Cells[(int)Grid_Column.Current].Selected) {
                        dataGridViewPartList.Rows[j].Selected = true;
                        Has_Selected = true;
                    }
            }

            // Confirmation is asked only when something is selected.
            if (Has_Selected && MessageBox.Show(StringRes.Msg_DeleteRows, StringRes.String_ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Deletes from the bottom up so removing a row does not shift the indices still to
            // visit; starting at Count-2 skips the new-row.
            for (int i = dataGridViewPartList.Rows.Count - 2; i >= 0; i--) {
                if (dataGridViewPartList.Rows[i].Selected) {
                    dataGridViewPartList.Rows.RemoveAt(i);
                    PartListModified = true;
                }
            }
        }

        /// <summary>
        /// Rows removed with the Delete key also mark the list modified; the new-row is ignored.
        /// </summary>
        private void dataGridViewPartList_UserDeletedRow(object sender, DataGridViewRowEventArgs e) {
            if (e.Row.IsNewRow) return;

            PartListModified = true;
        }
    }
}
