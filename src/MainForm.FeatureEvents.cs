/*
 * Event handlers for the main form that copy edits from its controls into the shared Profile and
 * usually set Profile.Modified. Profile_ModifiedStateChanged reacts to that flag and updates the
 * window title. In the constant-lumen grid, CellValidating checks each edit against CLMList,
 * writes accepted changes back with UpdateToProfile, and then CellValidated redraws the grid from
 * CLMList. UpdateDriverFirmwareVersion reads version bytes through comPort from the addresses the
 * selected model (OTSelected) defines, and DriverFirmwareIsCompatible relies on that read.
 * LoadProfile loads an XML profile into a separate object and maps its ID. It may then switch the
 * selected model through the combo box before copying the result into Profile and applying it.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using OTProgramTool.utils;
using OTProgramTool.Properties;
using System.Diagnostics;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        #region OTProfile Events
        /// <summary>
        /// Builds the caption from Profile's file name, or the localized Empty word in angle
        /// brackets when there is none, then the title and minor_version. An asterisk is added
        /// after the name only while the sender's Modified flag is set.
        /// </summary>
        private void Profile_ModifiedStateChanged(object sender, EventArgs e)
        {
            OTConfigProfile p = sender as OTConfigProfile;
            if (p == null)
                return;
            string fn = Profile.FileName == null ? $"<{StringRes.Empty}>" : Profile.FileName;
            if (p.Modified)
                Text = $"{fn}* - {StringRes.MainForm_Title}{minor_version}";
            else Text = $"{fn} - {StringRes.MainForm_Title}{minor_version}";
        }
        #endregion

        #region GUI Event Handlers

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the About dialog as soon as ShowDialog returns.
            using (FormAbout f = new FormAbout(this, null))
                f.ShowDialog();
        }

        private void tboxDimmingMinLevel_Validated(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t == null)
                return;
            // The old value is kept so Modified is only set when the parsed number really differs.
            // Leaving the box without changing it does not mark the profile. The chart is redrawn
            // in every case.
            double oldValue = Profile.DimmingMinLevel;
            Profile.DimmingMinLevel = Convert.ToDouble(t.Text);
            if(Profile.DimmingMinLevel != oldValue)
                Profile.Modified = true;
            UpdateDimmingChart();
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // opened stays false when the manual file is missing and also when Process.Start
            // throws, because the exception is swallowed. Both cases lead to the same error box.
            bool opened = false;
            if (File.Exists(Str_ManualFileName)) 
            {
                try
                {
                    // Mono tries to run the PDF itself; other hosts hand it to the desktop opener.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        Process.Start(Str_ManualFileName);
                    else
                        Process.Start("xdg-open", Str_ManualFileName);
                    opened = true;
                }
                catch(Exception) { }
            }

            if (!opened)
                MessageBox.Show(StringRes.Msg_OpenManualError, StringRes.String_ProgramName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            
        }

        private void SetCloudStatusToolTip()
        {
            // Returns without touching the LED when there is no saved cloud token or cloud use is
            // switched off.
            if (Properties.Settings.Default.cloudAuthToken == "" || !Properties.Settings.Default.enableCloud)
                return;
            // Waits before querying the cloud. A status code of 0 shows the red LED, any other code
            // the green one.
            Thread.Sleep(5000);
            // The five-second sleep blocks whichever thread calls this method. The try below
            // covers only the image assignment, so anything thrown by get_company_id reaches the
            // caller.
            RestCommunicator rest = new RestCommunicator();
            int status_code = rest.get_company_id(Properties.Settings.Default.cloudAuthToken);
            try
            {
                if (status_code == 0)
                    statusLabelCloudStatus.Image = imageListLED.Images[(int)LEDColors.Red];
                else statusLabelCloudStatus.Image = imageListLED.Images[(int)LEDColors.Green];
            }
            catch (Exception e) { Console.WriteLine(e); }

        }
        private void CloudBackup()
        {
            // A new RestCommunicator is created for each backup, and the result of profile_backup
            // is not checked here.
            RestCommunicator rest = new RestCommunicator();
            rest.profile_backup();
        }
        private void SetToolTips()
        {
            toolTip.RemoveAll();
            toolTip.SetToolTip(btnBarcode, StringRes.Tip_BtnBarcode);
            toolTip.SetToolTip(btnAutoProgram, StringRes.Tip_BtnAutoProgram);
            toolTip.SetToolTip(btnRead, StringRes.Tip_BtnRead);
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            statusLabelVersion.Text = string.Format(StringRes.Version + " {0}", version.ToString());
        }
        #endregion

        #region Dimming Driver and Firmware

        private bool DriverFirmwareIsCompatible()
        {
            // A model with no listed firmware versions is never compatible, and the device is not
            // read at all in that case.
            if (OTSelected.SupportedFirmwareVersions == null || OTSelected.SupportedFirmwareVersions.Length == 0)
                return false;
            // This refreshes FirmwareVersion from the device before the check, and it also updates
            // DriverFirmwareVersion as a side effect. If the read fails, FirmwareVersion stays 0,
            // so the result is true only when 0 is in the list.
            UpdateDriverFirmwareVersion();
            return OTSelected.SupportedFirmwareVersions.Contains(OTSelected.FirmwareVersion);
        }
        public void UpdateDriverFirmwareVersion()
        {
            Console.WriteLine("UpdateDriverFirmwareVersion");
            // Resetting to 0 first means a failed read leaves 0 rather than the previous device's
            // version.
            OTSelected.FirmwareVersion = 0;
            byte part1,part2,part3;
            if (comPort.GetByte(OTSelected.FirmwareVersionAddress, out part1))
            {
                OTSelected.FirmwareVersion = part1;
                OTSelected.DriverFirmwareVersion = part1.ToString();
            }
            // Parts two and three start at 0, so an address of -1, which is skipped below, counts
            // as 0. The return values of those two GetByte calls are ignored, and whatever they
            // leave in their out arguments is used.
            part2 = 0; part3 = 0;
            string version_text = "";
            if(OTSelected.FirmwareVersionAddress2 != -1)
            {
                comPort.GetByte(OTSelected.FirmwareVersionAddress2, out part2);
            }
            if(OTSelected.FirmwareVersionAddress3 != -1)
            {
                comPort.GetByte(OTSelected.FirmwareVersionAddress3, out part3);
            }

            // Worked case: part1=5, part2=2, part3=0 with both extra addresses set. part2 is not
            // 0, so the text becomes "5 - 2" and then "5 - 2 - 0". When both extra parts are 0,
            // the text is just "5".
            if (part2 != 0 || part3 != 0){
                if(OTSelected.FirmwareVersionAddress2 != -1){
                    version_text = part1.ToString()+" - "+part2.ToString();
                    OTSelected.DriverFirmwareVersion = version_text;
                }
                    
                if (OTSelected.FirmwareVersionAddress3 != -1){
                    version_text = version_text+" - "+part3.ToString();
                    OTSelected.DriverFirmwareVersion = version_text;
                }
                    
            }
            else if (part2 == 0 && part3 == 0 ) {
                OTSelected.DriverFirmwareVersion = part1.ToString();
            }

        }

        private void btnView0_10VDimChart_Click(object sender, EventArgs e)
        {
            // The chart forms below each receive this form and are shown modally, and the using
            // blocks dispose them on close.
            using (Form0_10VDimChart f = new Form0_10VDimChart(this))
                f.ShowDialog();
        }

        private void btnViewNAEDtoCI_Click(object sender, EventArgs e)
        {
            using (FormNAEDtoCI f = new FormNAEDtoCI(this))
                f.ShowDialog();
        }

        private void btnViewNTCDeratingCurve_Click(object sender, EventArgs e)
        {
            using (FormNTC_Chart f = new FormNTC_Chart(this))
                f.ShowDialog();
        }

        #endregion

        #region Constant Lumen Feature

        /// <summary>
        /// Columns map one to one onto CLMList.Items by index, and only the Hours and Brightness
        /// rows are checked. Every early return leaves e.Cancel false, so the typed value is
        /// accepted by the grid.
        /// </summary>
        private void dataGridViewConstLumen_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e == null)
                return;

            // FillingGrid is set while the list itself writes into the grid, so those programmatic
            // writes are not checked as user edits.
            if (CLMList.FillingGrid)
                return;

            bool change = false;

            if (e.RowIndex == (int)CLMRows.Hours)
            {
                // kHours row validation
                if (string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {
                    // Empty string, remove cell
                    if (dataGridViewConstLumen.Rows[(int)CLMRows.Brightness].Cells[e.ColumnIndex].Value == null ||
                        string.IsNullOrWhiteSpace(dataGridViewConstLumen.Rows[(int)CLMRows.Brightness].Cells[e.ColumnIndex].Value.ToString()))
                        // Don't remove when the brightness (% cell) is also empty
                        return;
                    // Clearing the hours of a filled column deletes that entry. The profile is
                    // updated here because the method returns before the shared update at the end.
                    CLMList.Items.RemoveAt(e.ColumnIndex);
                    change = true;
                    CLMList.UpdateToProfile(Profile);
                    Profile.Modified = true;
                    return;
                }

                // Check value range
                int Hours;
                // Non-numeric text, or a value outside ConstLumenMinkHours to ConstLumenMaxkHours,
                // cancels the edit so focus stays in the cell. A tooltip is then shown under the
                // cell.
                if (!int.TryParse(e.FormattedValue.ToString(), out Hours) || Hours < OTConfigProfile.ConstLumenMinkHours || Hours > OTConfigProfile.ConstLumenMaxkHours)
                {
                    e.Cancel = true;
                    ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_kHourWrong);
                    return;
                }

                // If brightness is empty, new kHour will be added
                if (dataGridViewConstLumen.Rows[(int)CLMRows.Brightness].Cells[e.ColumnIndex].Value == null ||
                    string.IsNullOrWhiteSpace(dataGridViewConstLumen.Rows[(int)CLMRows.Brightness].Cells[e.ColumnIndex].Value.ToString()))
                {
                    if (CLMList.kHoursExist(Hours))
                    {
                        // Duplicated not allowed
                        e.Cancel = true;
                        ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_kHourExists);
                        return;
                    }
                    // New kHours will be added with 100% brightness, and will be sorted by kHours
                    CLMList.Add(Hours);
                    change = true;
                }
                else // If brightness is not empty, kHour will be edited, will store original value before change
                {
                    // Re-entering the entry's own hours returns early. Without this check, the
                    // duplicate test below would find the entry itself and reject the edit.
                    if(Hours == CLMList.Items[e.ColumnIndex].kHours)
                    {
                        // No need to change
                        return;
                    }
                    if (CLMList.kHoursExist(Hours))
                    {
                        // Duplicated not allowed
                        e.Cancel = true;
                        ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_kHourExists);
                        return;
                    }
                    // The entry is edited in place at its column index.
                    CLMList.Items[e.ColumnIndex].kHours = Hours;
                    change = true;
                }
            }
            else if (e.RowIndex == (int)CLMRows.Brightness)
            {
                // Brightness row validation
                if (e.ColumnIndex >= CLMList.Items.Count)
                    return;

                // If brightness is empty, remove this kHour
                if (string.IsNullOrWhiteSpace(e.FormattedValue.ToString()))
                {

                    // Clearing a brightness deletes the whole entry, including its hours.
                    CLMList.Items.RemoveAt(e.ColumnIndex);
                    change = true;
                    CLMList.UpdateToProfile(Profile);
                    Profile.Modified = true;
                    return;
                }

                // Check value range
                int Brightness;
                if (!int.TryParse(e.FormattedValue.ToString(), out Brightness) || Brightness < OTConfigProfile.ConstLumenMinPercent || Brightness > OTConfigProfile.ConstLumenMaxPercent)
                {
                    e.Cancel = true;
                    ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_PercentWrong);
                    return;
                }

                // DALI requires the brightness not to drop below the previous entry
                if (OTSelected.Name.Contains("DALI") && e.ColumnIndex > 0 &&
                    Brightness < CLMList.Items[e.ColumnIndex - 1].Percent)
                {
                    e.Cancel = true;
                    ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, "DALI restriction: Need bigger %");
                    return;
                }

                // An unchanged percentage returns without marking the profile modified.
                if (Brightness == CLMList.Items[e.ColumnIndex].Percent)
                {
                    return;
                }

                // The cast to double keeps the fraction. With SetCurrent 700 and CurrentMax 1050,
                // 150% gives 1050, which is allowed, while 151% gives 1057, which is rejected.
                if ((double)Brightness * Profile.SetCurrent / 100 > OTSelected.CurrentMax)
                {
                    // Current = Set Current * (% Output) > Max Output Current
                    e.Cancel = true;
                    ConstLumenGridShowMessage(e.RowIndex, e.ColumnIndex, StringRes.Msg_CLM_OutputExceed);
                    return;
                }

                // Value changed
                CLMList.Items[e.ColumnIndex].Percent = Brightness;
                change = true;
            }
            else
                return;        // No valid cell is validated

            // This is the single point where accepted kHours additions, hours edits and brightness
            // edits reach Profile.
            if(change)
            {
                CLMList.UpdateToProfile(Profile);
                Profile.Modified = true;
            }
        }

        private void ckboxConstLumen_CheckedChanged(object sender, EventArgs e)
        {
            // Panel visibility always follows the box. Modified is only set when the box differs
            // from the profile, so setting the box to the value the profile already holds leaves
            // the flag alone.
            panelConstLumen.Visible = ckboxConstLumen.Checked;
            if (Profile.ConstLumenEnabled != ckboxConstLumen.Checked)
            {
                Profile.ConstLumenEnabled = ckboxConstLumen.Checked;
                Profile.Modified = true;
            }
        }

        private void ckboxEndOfLife_CheckedChanged(object sender, EventArgs e)
        {
            panelEndOfLife.Visible = ckboxEndOfLife.Checked;
            if (Profile.EndOfLifeEnabled != ckboxEndOfLife.Checked)
            {
                Profile.EndOfLifeEnabled = ckboxEndOfLife.Checked;
                Profile.Modified = true;
            }
        }

        private void dataGridViewConstLumen_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Redraws the grid from CLMList after each validated cell, so the cells show what the
            // list holds after the edit.
            CLMList.FillDataGrid(dataGridViewConstLumen);
        }

        private void ConstLumenGridShowMessage(int Row, int Column, string msg, ToolTipIcon icon = ToolTipIcon.Error)
        {
            // Out-of-range cell coordinates or a null message show nothing.
            if (Row < 0 || Row >= dataGridViewConstLumen.RowCount ||
                Column < 0 || Column >= dataGridViewConstLumen.ColumnCount ||
                msg == null)
                return;

            int pt_left, pt_top;
            // The tooltip is shown relative to btnViewGraphCLM, so the grid's offset from that
            // button is added to the cell rectangle. For example, grid Left 10, button Left 200
            // and cell Left 50 give pt_left = -140. Using the cell's bottom edge places the tip
            // just below the cell.
            pt_left = dataGridViewConstLumen.Left - btnViewGraphCLM.Left; // Relative to "View Const Lumen Graph" button
            pt_top = dataGridViewConstLumen.Top - btnViewGraphCLM.Top;    // Relative to "View Const Lumen Graph" button
            Rectangle r = dataGridViewConstLumen.GetCellDisplayRectangle(Column, Row, true);
            pt_left += r.Left;
            pt_top += r.Top + r.Height;

            // The title depends on the icon: Error gives the invalid-value title, Info gives the
            // value-adjusted title, and any other icon gets an empty title. The tip disappears
            // after 3000 ms.
            if (icon == ToolTipIcon.Error)
                tpError.ToolTipTitle = StringRes.Tip_InvalidValue;
            else if (icon == ToolTipIcon.Info)
                tpError.ToolTipTitle = StringRes.Tip_ValueAdjusted;
            else
                tpError.ToolTipTitle = "";

            tpError.ToolTipIcon = icon;
            tpError.Show(msg, btnViewGraphCLM, pt_left, pt_top, 3000);
        }

        private void btnViewGraphCLM_Click(object sender, EventArgs e)
        {
            using (FormCLMChart f = new FormCLMChart(this))
                f.ShowDialog();
        }

        private void dataGridViewConstLumen_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes only the column of the first selected cell. It acts only if that
            // column holds an entry and is not the EOL column.
            if (e.KeyCode == Keys.Delete && 
                dataGridViewConstLumen.SelectedCells.Count > 0 &&
                dataGridViewConstLumen.SelectedCells[0].ColumnIndex < CLMList.Items.Count &&
                dataGridViewConstLumen.SelectedCells[0].ColumnIndex != (int)CLMIndx.EOL)
            {
                CLMList.Items.RemoveAt(dataGridViewConstLumen.SelectedCells[0].ColumnIndex);
                // No validation event runs for a key press, so the profile update and the grid
                // redraw are done here directly.
                CLMList.UpdateToProfile(Profile);
                Profile.Modified = true;
                CLMList.FillDataGrid(dataGridViewConstLumen);
            }
        }

        private void ckboxLEDSET_CheckedChanged(object sender, EventArgs e)
        {
            // Checking LEDSET hides the output-current panel and the 100% label. It also unchecks
            // the LED temperature box, which raises that box's own CheckedChanged handler.
            // Modified is set every time.
            panelOutputCurrent.Visible = labelConstLumen100Per.Visible = !ckboxLEDSET.Checked;
            Profile.UseLEDSET = ckboxLEDSET.Checked;
            if (ckboxLEDSET.Checked)
                ckboxEnableLEDTemp.Checked = !ckboxLEDSET.Checked;
            if (Profile.UseLEDSET != ckboxLEDSET.Checked)
            {
                Profile.UseLEDSET = ckboxLEDSET.Checked;
            }
            Profile.Modified = true;
        }
        #endregion

        #region Dimming Method Event Handlers

        private void rbtDALItype_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise this handler when the selection moves, and Modified is set
            // on both calls. Only the button that became checked stores the DALI type.
            Profile.Modified = true;
            RadioButton r = sender as RadioButton;
            if (r.Checked)
            {
                if (r == radioDaliLinear)
                {
                    Profile.DALIdefaultType = (int) DALItype.Linear;
                }
                else if (r == radioDaliLog)
                {
                    Profile.DALIdefaultType = (int) DALItype.Log;
                }
            }
        }

        private void rbtnDimmingMode_CheckedChanged(object sender, EventArgs e)
        {
            // A selection change raises this twice, once for the unchecked button and once for the
            // checked one. Only the checked call changes the mode.
            Profile.Modified = true;
            RadioButton r = sender as RadioButton;
            if (r == null) return;
            if (r.Checked)
            {
                if (r == rbtnUse0_10VDimming)
                {
                    // Each branch sets the three Use flags together (DALI clears all of them) and
                    // shows exactly one panel, docked at the bottom. last_dimming_option records
                    // the choice.
                    Profile.Use0_10VDimming = true;
                    Profile.UseAstroDIM = false;
                    Profile.UseSensorDIM = false;
                    panelAstroDIM.Visible = false;
                    panelDALI.Visible = false;
                    panel0_10VDimming.Visible = true;
                    panel0_10VDimming.Dock = DockStyle.Bottom;
                    last_dimming_option = DimOptions.Zero2Ten;
                }
                else if (r == rbtnUseSensorDIM)
                {
                    Profile.Use0_10VDimming = false;
                    Profile.UseAstroDIM = false;
                    Profile.UseSensorDIM = true;
                    panel0_10VDimming.Visible = false;
                    panelDALI.Visible = false;
                    // Sensor and Astro dimming share panelAstroDIM and differ only in the
                    // configure button's text.
                    panelAstroDIM.Visible = true;
                    panelAstroDIM.Dock = DockStyle.Bottom;
                    btnConfigAstroDIM.Text = StringRes.Config_Sensor_Dim;
                    last_dimming_option= DimOptions.SensorDIM;
                }
                else if (r == rbtnUseAstroDim)
                {
                    Profile.Use0_10VDimming = false;
                    Profile.UseSensorDIM = false;
                    Profile.UseAstroDIM = true;
                    panel0_10VDimming.Visible = false;
                    panelDALI.Visible = false;
                    panelAstroDIM.Visible = true;
                    panelAstroDIM.Dock = DockStyle.Bottom;                  
                    btnConfigAstroDIM.Text = StringRes.Config_Astro_Dim;
                    last_dimming_option= DimOptions.AstroDIM;
                    // Choosing Astro dimming disables dim-to-off, unchecks it and stores 0, unless
                    // HasDimToOff is -1. Unchecking the box also runs its own handler.
                    if (Profile.HasDimToOff != -1)
                    {
                        checkBox_dim_to_off.Enabled = false;
                        checkBox_dim_to_off.Checked = false;
                        HideDimToOffWarning();
                        Profile.HasDimToOff = 0;
                    }
                }
                else if (r == rbtnUseDALI)
                {
                    Profile.Use0_10VDimming = false;
                    Profile.UseAstroDIM = false;
                    Profile.UseSensorDIM = false;
                    panel0_10VDimming.Visible = false;
                    panelAstroDIM.Visible = false;
                    panelDALI.Visible = true;
                    panelDALI.Dock = DockStyle.Bottom;
                    last_dimming_option= DimOptions.DALI;
                }

            }
        }

        private void rbtnVaux_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton r = sender as RadioButton;
            if (r == null)
                return;

            // The button's Tag must be a boxed int used as the selection index. Buttons without
            // one are ignored.
            if (!(r.Tag is int))
                return;

            if (OTSelected == null || OTSelected.VauxVoltages == null || OTSelected.VauxVoltages.Length == 0)
                return;

            int Selection = (int) r.Tag;
            if (Selection > OTSelected.VauxVoltages.Length || Selection < 0)
                return;

            // The profile is only changed, and only marked modified, when a different selection is
            // made.
            if (Selection == Profile.VauxSelection)
                return;

            Profile.VauxSelection = Selection;
            Profile.Modified = true;
            return;
        }
        #endregion

        #region OTF, TWIN Driver Event Handlers

        private void tboxEndOfLifekHours_Validated(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t == null)
                return;
            // The stored hours and Modified change only when the parsed value differs from the
            // profile.
            int temp = Int32.Parse(t.Text);
            if (Profile.EndOfLifekHours != temp)
            {
                Profile.EndOfLifekHours = temp;
                Profile.Modified = true;
            }
        }

        #endregion

        private void SetCurrentChanged()
        {
            // Output PWM Mode
            labelOutputPWMMode.Visible = Profile.SetCurrent < OTSelected.CurrentUnderPWM;
            labelOutputPWMMode_2.Visible = false;
            // Dimming Level Min
            if (Profile.SetCurrent < OTSelected.CurrentUnderPWM)
            {
                numboxDimMinLevel.Min = OTSelected.MinDimmingUnderPWM;
                if(Profile.DimmingMinLevel < OTSelected.MinDimmingUnderPWM)
                {
                    Profile.DimmingMinLevel = OTSelected.MinDimmingUnderPWM;
                    tboxDimmingMinLevel.Text = Profile.DimmingMinLevel.ToString();
                }
            }
            else
                numboxDimMinLevel.Min = OTSelected.MinDimmingLimit;
            // The DALI minimum always uses MinDimmingLimit, whatever the set current.
            numBoxDALIValue.Min = OTSelected.MinDimmingLimit;
            // Const Lumen label
            if (OTSelected.HasConstLumen && OTSelected.EnableBitTW < 0 ) // OTF/OTFC Twin Driver
            {
                labelConstLumen100Per.Text = "100% = " + Profile.SetCurrent.ToString() + "mA";
                // Check Const Lumen List for validity
                int maxvalidOutput = OTSelected.CurrentMax * 100 / Profile.SetCurrent;
                int invalidIndex = -1;
                for (int idx = 0; idx < CLMList.Items.Count; idx++)
                {
                    if(CLMList.Items[idx].Percent > maxvalidOutput)
                    {
                        // Only the first clamped column is remembered, and it is where the
                        // adjusted-value tip is shown, on row 0.
                        if (invalidIndex < 0)
                            invalidIndex = idx;
                        CLMList.Items[idx].Percent = maxvalidOutput;
                    } 
                }
                if(invalidIndex >= 0)
                {
                    CLMList.UpdateToProfile(Profile);
                    CLMList.FillDataGrid(dataGridViewConstLumen);
                    ConstLumenGridShowMessage(0, invalidIndex, StringRes.Msg_CLM_PercentAdjusted, ToolTipIcon.Info);
                }


            }
            else
                labelConstLumen100Per.Text = "";
        }

        public void LoadProfile(string sFileName) 
        {
           

            // The three print settings are cleared and saved before the load is attempted, so they
            // are reset even when loading fails.
            Properties.Settings.Default.print_var1 = "";
            Properties.Settings.Default.print_var2 = 0;
            Properties.Settings.Default.print_var2_running = 0;
            Properties.Settings.Default.Save();

            OTConfigProfile newProfile = new OTConfigProfile();

            bool profile_exists = false;
            // The || operator stops at the first call that succeeds. Order 0 tries the (false,
            // false) call first and order 1 tries the cloud-flag call first, and both end with
            // (false, true). Any other order value leaves profile_exists false.
            if (Properties.Settings.Default.load_profile_order == 0)
                profile_exists = newProfile.LoadFromXMLFile(sFileName, false, false) || newProfile.LoadFromXMLFile(sFileName, Properties.Settings.Default.enableCloud, false) || newProfile.LoadFromXMLFile(sFileName, false, true);
            else if(Properties.Settings.Default.load_profile_order == 1)
                profile_exists = newProfile.LoadFromXMLFile(sFileName, Properties.Settings.Default.enableCloud, false)  || newProfile.LoadFromXMLFile(sFileName, false, false) || newProfile.LoadFromXMLFile(sFileName, false, true);

            if (profile_exists)
            {
                if(LastModelSwitch.Item1 != -1)
                {
                    //Undo Last Model Switch (from lower lumen to higher lumen) to prevent inheritance of C
                    Console.WriteLine("Undo Switch {0} before profile load", LastModelSwitch);
                    SwitchItems(LastModelSwitch.Item1, LastModelSwitch.Item2);
                    // Resetting to (-1, -1) means the switch is undone only once.
                    LastModelSwitch = new Tuple<int, int>(-1, -1);
                }
                // An ID from the model's compatible list is treated as the selected model's own
                // ID. Otherwise, UpgradeDict can map an older ID to its newer one.
                if (OTSelected.ProfileUpgrade.CompatibleIDList.Contains(newProfile.OT_ID))
                {
                    // Given ID is in the Supported ID list, treated same as its ID
                    newProfile.OT_ID = OTSelected.IDValue;
                }
                else if (OTList.UpgradeDict.ContainsKey(newProfile.OT_ID)){
                    
                    newProfile.OT_ID = OTList.UpgradeDict[newProfile.OT_ID];
                }
                var index = OTList.GetIndexFromID(newProfile.OT_ID);

                // An unknown ID, or a profile that fails validation against its model, stops the
                // load and leaves Profile unchanged.
                if (index < 0 || !newProfile.ValidateProfile(OTList.Items[index]))
                {
                    MessageBox.Show(StringRes.Msg_ProfileInvalid, StringRes.String_ProgramName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Console.WriteLine("OT_Index < 0");
                    return;
                }
                
                // A different model ID or firmware minor version needs a model switch. While a
                // device is connected, outside production mode and auto-programming, the load is
                // refused instead so the connected model stays selected.
                if (newProfile.OT_ID != OTSelected.IDValue || newProfile.FirmMinorVersion != OTSelected.FirmMinorVersion)
                {
                    Console.WriteLine("newProfile.OT_ID != OTSelected.IDValue and AutoProgram:{0}",IsAutoProgramming);
                    if (OTConnected && !ProductionMode&& !IsAutoProgramming)
                    {
                        MessageBox.Show(StringRes.Msg_ProfileNoMatch, StringRes.String_ProgramName,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        Profile.Modified = false;
                        
                        // For this DALI model with firmware minor version 4 or later, the next
                        // list entry is selected instead. For example, index 7 becomes 8.
                        if (newProfile.OT_ID == OTList.ItemIDs.LEDset_4000K_DALI && newProfile.FirmMinorVersion >= 4)
                        {
                            index += 1;
                        }
                        cbboxOTModels.SelectedIndex = index;  // Will call cbboxOTModels_SelectedIndexChanged() and Load extra files
                    }
                }

                // Auto-turn off the NTC Derate feature of Petit
                if ((OTSelected.Families.Contains("OT50_G1") ||
                    OTSelected.Families.Contains("OT50_G1_5") ||
                    OTSelected.Families.Contains("OT50_G2")) &&
                    (newProfile.LEDDerateEnabled &&
                    newProfile.LEDDerateEndR == OTSelected.NTCDerateEndR &&
                    newProfile.LEDDerateStartR == OTSelected.NTCDerateStartR &&
                    newProfile.LEDDerateMinLevel == OTSelected.NTCDerateMinLevel))
                    newProfile.LEDDerateEnabled = OTSelected.NTCDefaultState == 1;

                // The new profile is copied into the existing Profile object before ApplyProfile
                // runs. The file name is recorded only after that.
                Profile.InitProfile(newProfile);
                ApplyProfile();
                // A name starting with "<" is not treated as a path. It gets a fixed label, and
                // the last-used folder is left as it was.
                if (sFileName.StartsWith("<"))
                {
                    Profile.FileFullName = "Dynamically Created";
                }
                else
                {
                    Profile.FileFullName = sFileName;
                    Settings.LastUsedFolderName = new FileInfo(sFileName).DirectoryName;
                }
            }
            else
                MessageBox.Show(StringRes.Msg_ProfileInvalid, StringRes.String_ProgramName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            
        }

        private void printSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The print settings dialog is disposed explicitly after it closes.
            Form_Printing p = new Form_Printing();
            p.ShowDialog();
            p.Dispose();

           
        }

        private void checkBox_soft_start_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkboxes store 1 or 0 as an int and set Modified on every change.
            Profile.HasSoftStart = checkBox_soft_start.Checked ? 1 : 0;
            Profile.Modified = true;
        }

        private void checkBox_dim_to_off_CheckedChanged(object sender, EventArgs e)
        {
            Profile.HasDimToOff = checkBox_dim_to_off.Checked ? 1 : 0;
            Profile.Modified = true;
        }

        private void temperatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // formTemp is one shared instance, shown modally each time and not disposed here.
            formTemp.ShowDialog();
        }

        private void dashboardSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormDashboardSettings f = new FormDashboardSettings())
            {
                f.ShowDialog();
                // Once the dialog closes, the LED shows red if either the dialog reports no cloud
                // connection or cloud use is off in settings, and green otherwise.
                bool cloudStatus = f.get_cloud_status();
                if (!cloudStatus || !Properties.Settings.Default.enableCloud)
                    statusLabelCloudStatus.Image = imageListLED.Images[(int)LEDColors.Red];
                else statusLabelCloudStatus.Image = imageListLED.Images[(int)LEDColors.Green];
            }

        }

        private void driver_thermap_protection_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checkbox state in UseOTP without touching Modified.
            Profile.UseOTP = driver_thermap_protection_checkBox.Checked;
        }

        private void btnViewDALIDimChart_Click(object sender, EventArgs e)
        {
            using (FormDALIDimChart f = new FormDALIDimChart(this))
                f.ShowDialog();
        }

        private void textBoxDaliInput_TextChanged(object sender, EventArgs e)
        {

            int value;
            // Runs on every text change. Text that does not parse as an integer, including an
            // empty box, leaves the previous DALI value in place.
            if (!Int32.TryParse(textBoxDaliInput.Text, out value))
                return;
            Profile.DALIdefaultValue = value;
            Profile.Modified = true;
        }
        private void debugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes fixed values to the device, then prints a CRC-32 of a fixed eight-byte array,
            // the date code and one byte read from a fixed address.
            comPort.WriteWord(0x02, 0x19);
            comPort.WriteByte(0x01, 0x02);
            comPort.WriteByte(0x00, 0x04);

            OTProgramTool.utils.Crc32 crc32 = new OTProgramTool.utils.Crc32();
            String crc_value = string.Empty;
            byte[] test_array = { 0x04, 0x00, 0x11, 0x22, 0x33, 0x44, 0x00, 0x00 };

            foreach (byte x in crc32.ComputeHash(test_array))
            {
                // Each hash byte becomes two lowercase hex digits, so the printed CRC is eight
                // characters long.
                crc_value += x.ToString("x2").ToLower();
            }
            Console.WriteLine("CRC-32 is {0}", crc_value);
            var serial = OTProgramTool.utils.DataCode.GetDateCode(this, OTSelected.DateCodeAddress);
            Console.WriteLine("serial: " + serial);

            byte ch_test;

            comPort.GetByte(134, out ch_test);
            Console.WriteLine((int)ch_test);
            
            
        }

        private void btnAstroDimConfig_click(object sender, EventArgs e)
        {
            // Models with sensor dimming open the sensor form, but only while sensor dimming is
            // selected. Other models open the Astro form.
            if (OTSelected.HasSensorDIM)
            {
                if (Profile.UseSensorDIM)
                {
                    FormSensorDIMConfig f = new FormSensorDIMConfig(this, driver_changed);
                    // driver_changed is passed to the form and then cleared, so only the first
                    // configure call after a driver change receives true.
                    driver_changed = false;
                    f.ShowDialog();
                    f.Dispose();
                }
            }
            else
            {

                FormAstroDimConfig f = new FormAstroDimConfig(Profile, driver_changed, astro_config_change, OTSelected.MinDimmingLimit);
                f.ShowDialog();
                driver_changed = false;
                // handling astrodim changes
                if (f.get_apply_status()) //if apply button pressed
                {
                    Profile.as_levnom = f.get_as_levnom();
                    Profile.as_lev1 = f.get_as_lev1();
                    Profile.as_lev2 = f.get_as_lev2();
                    Profile.as_lev3 = f.get_as_lev3();
                    Profile.as_lev4 = f.get_as_lev4();
                    Profile.as_DIMStart = f.get_as_DIMStart();
                    Profile.as_DIMDur1 = f.get_as_DIMDur1();
                    Profile.as_DIMDur2 = f.get_as_DIMDur2();
                    Profile.as_DIMDur3 = f.get_as_DIMDur3();
                    Profile.as_Location = f.get_as_Location();
                    Profile.Modified = true;
                    astro_config_change = true;
                }
                f.Dispose();
            }

        }

        #region Custom Address Section ------------------------------------------------------------------

        private void textBoxCustomHex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only accept 0-9 A-F hex key
            if (!(sender is TextBox tb))
                return;

            char ch = e.KeyChar;
            // Every key is blocked by default, and only hex digits in either case and Backspace
            // are let through.
            e.Handled = true;

            if ((ch >= '0' && ch <= '9') || 
                (ch >= 'A' && ch <= 'F') ||
                (ch >= 'a' && ch <= 'f') ||
                ch == (char)Keys.Back)
            {
                e.Handled = false;
            }
        }

        private void textBoxCustomHex_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox t = sender as TextBox;
            if (t == null)
                return;
            // Selecting all the text makes it easy to retype after a failed check.
            t.SelectAll();

            int maxHexValue = 0xFF;
            // The short address accepts at most 0x3F and every other box accepts at most 0xFF. For
            // example, "40" is 64 and fails for the short address, while "3F" passes.
            if (t.Name == textBoxCustomHexShortAddress.Name)
                maxHexValue = 0x3F;

            // Valid [00, 0xFF], if empty [00] will be default in the profile
            if (t.Text != "" && (!GeneralUtils.HexCheck(t.Text) ||
                Convert.ToInt32(t.Text, 16) > maxHexValue))
            {
                // Invalid hex value
                string msg = string.Format(StringRes.Tip_HexValueBetweenMinMax, 0x00, maxHexValue.ToString("X"));
                Point pos = new Point(0, t.Height);
                tpError.ToolTipTitle = StringRes.Tip_InvalidValue;
                tpError.ToolTipIcon = ToolTipIcon.Error;
                tpError.Show(msg, t, pos, 3000);
                // Cancelling keeps focus in the box while the tooltip below it shows the allowed
                // range for 3000 ms.
                e.Cancel = true;
                return;
            }

            int val;
            // An empty box is stored as 0.
            if (t.Text == "")
                val = 0;
            else
                val = int.Parse(t.Text, System.Globalization.NumberStyles.HexNumber);
            // Decimal value should be in performed in the function once
            // validating has passed
            if (t.Name == textBoxCustomHex1.Name && Profile.CustomHexValue1 != val)
            {
                Profile.CustomHexValue1 = val;
                Profile.Modified = true;
            }
            else if (t.Name == textBoxCustomHex2.Name && Profile.CustomHexValue2 != val)
            {
                Profile.CustomHexValue2 = val;
                Profile.Modified = true;
            }
            else if (t.Name == textBoxCustomHex3.Name && Profile.CustomHexValue3 != val)
            {
                Profile.CustomHexValue3 = val;
                Profile.Modified = true;
            }

            else if (t.Name == textBoxCustomHexShortAddress.Name && Profile.CustomHexValueShortAddress != val)
            {
                Profile.CustomHexValueShortAddress = val;
                Profile.Modified = true;
            }

            tpError.Hide(t);
            e.Cancel = false;
        }

        private void checkBox_enable_vaux_CheckedChanged(object sender, EventArgs e)
        {

            // The panel follows the box. A model whose VauxEnable is -1 forces -1 into the profile
            // without marking it modified.
            panelVaux.Visible = checkBox_enable_vaux.Checked;
            if (OTSelected.VauxEnable == -1)
            {
                Profile.VauxEnable = -1;
                return;
            }
            int checked_val_checkbox = checkBox_enable_vaux.Checked ? 1 : 0;
            // Otherwise the state is stored as 1 or 0 and Modified is set only on a real change.
            if (Profile.VauxEnable != checked_val_checkbox)
            {
                Profile.VauxEnable = checked_val_checkbox;
                Profile.Modified = true;
            }

        }

        private void em_current_textBox_TextChanged(object sender, EventArgs e)
        {
            int current;
            // Non-integer text is ignored. A valid value is stored and the EM power is
            // recalculated without setting Modified.
            if (!Int32.TryParse(em_current_textBox.Text, out current))
                return;
            Profile.EMCurrent = current;
            calculate_em_power();
        }
        #endregion

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tboxSetVoltageCh1_Validated(object sender, EventArgs e)
        {
            // Leaving either voltage box recalculates the two-channel power.
            calculate_2ch_power();
        }

        private void tboxSetVoltageCh2_Validated(object sender, EventArgs e)
        {
            calculate_2ch_power();
        }

        private void tboxSetCurrentCh1_Validated(object sender, EventArgs e)
        {
            // The power is recalculated first. The channel current is then stored, and Modified
            // set, only when it differs from SetCurrent.
            calculate_2ch_power();
            if(Int32.Parse(tboxSetCurrentCh1.Text) != Profile.SetCurrent)
            {
                Profile.SetCurrent = Int32.Parse(tboxSetCurrentCh1.Text);
                Profile.Modified = true;
            }
            
        }

        private void tboxSetCurrentCh2_Validated(object sender, EventArgs e)
        {
            // Channel 2 follows the same steps but stores into SetCurrent2.
            calculate_2ch_power();
            if (Int32.Parse(tboxSetCurrentCh2.Text) != Profile.SetCurrent2)
            {
                Profile.SetCurrent2 = Int32.Parse(tboxSetCurrentCh2.Text);
                Profile.Modified = true;
            }
        }
    }
}
