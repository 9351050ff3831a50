/*
 * Handles the form's LED driver settings: the two-channel power check, LumiDIM options, internal
 * and LED NTC temperature derating limits, dimming threshold presets, and tunable-white mode with
 * its custom table of CCT and warm-white and cool-white currents. The handlers share the Profile
 * object, which holds the settings and a Modified flag, and OTSelected, which holds the selected
 * driver's limits. They also share driverSettingsAreValid and the enabled state of btnAutoProgram,
 * which decide whether the driver can be programmed. Turning tunable white on or off resets that
 * validity. A successful CLE_Validated run sets it again and writes the table, its coefficients
 * and its end points into Profile.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Adds channel 1 and channel 2 power as current divided by 1000 times voltage and shows
        /// the total in tboxTotalP. If the total is over the driver's TotalPow, the text turns red
        /// and gets an extra warning line. Example: 700 and 40 give 28 W, 350 and 36 give 12.6 W,
        /// for a total of 40.6 W. int.Parse throws on an empty or non-numeric box, so all four
        /// boxes must hold whole numbers before this is called.
        /// </summary>
        private void calculate_2ch_power()
        {
            //Calculate power for 2 channel LED driver
            double Total_power = (((int.Parse(tboxSetCurrentCh1.Text)) / 1000.0) * int.Parse(tboxSetVoltageCh1.Text)) + (((int.Parse(tboxSetCurrentCh2.Text)) / 1000.0) * (int.Parse(tboxSetVoltageCh2.Text)));

            // The text is replaced, not appended, so a warning line from an earlier over-limit
            // result disappears once the power is back within range.
            tboxTotalP.Clear();
            tboxTotalP.Text = StringRes.TotalOutputPower + ": " + Total_power.ToString() + " W";

            // The test is strictly greater, so a total exactly equal to TotalPow is accepted and
            // shown in the normal colour.
            if (Total_power > OTSelected.TotalPow)
            {
                this.tboxTotalP.Text = this.tboxTotalP.Text + System.Environment.NewLine + StringRes.Msg_TotalPowerExceeded;
                tboxTotalP.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                // The colour is reset here because the red set by an earlier over-limit call would
                // otherwise remain after the value drops.
                tboxTotalP.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }


        /// <summary>
        /// Wrapper that lets boxes use the parameterless CLE_Validated below as an event handler;
        /// the sender and event args are ignored.
        /// </summary>
        private void CLE_Validated(object sender, EventArgs e)
        {
            CLE_Validated();
        }

        /// <summary>
        /// Puts the six CCT boxes and the six WW and CW current boxes into the CCT_CLE,
        /// CurrentWW_CLE and CurrentCW_CLE arrays so they can be reached by row index. Each array
        /// must already have room for six entries, or these assignments throw.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //CLE COLOR
            this.CCT_CLE[0] = this.tboxCCT1;
            this.CCT_CLE[1] = this.tboxCCT2;
            this.CCT_CLE[2] = this.tboxCCT3;
            this.CCT_CLE[3] = this.tboxCCT4;
            this.CCT_CLE[4] = this.tboxCCT5;
            this.CCT_CLE[5] = this.tboxCCT6;
            //WW CLE CURRENTS
            this.CurrentWW_CLE[0] = this.tboxCurrentWW1;
            this.CurrentWW_CLE[1] = this.tboxCurrentWW2;
            this.CurrentWW_CLE[2] = this.tboxCurrentWW3;
            this.CurrentWW_CLE[3] = this.tboxCurrentWW4;
            this.CurrentWW_CLE[4] = this.tboxCurrentWW5;
            this.CurrentWW_CLE[5] = this.tboxCurrentWW6;
            //CW CLE CURRENTS
            this.CurrentCW_CLE[0] = this.tboxCurrentCW1;
            this.CurrentCW_CLE[1] = this.tboxCurrentCW2;
            this.CurrentCW_CLE[2] = this.tboxCurrentCW3;
            this.CurrentCW_CLE[3] = this.tboxCurrentCW4;
            this.CurrentCW_CLE[4] = this.tboxCurrentCW5;
            this.CurrentCW_CLE[5] = this.tboxCurrentCW6;
        }

        /// <summary>
        /// One assignment both enables the configure button and records the checkbox state in the
        /// profile, and the profile is then marked as changed.
        /// </summary>
        private void checkBoxLumi_CheckedChanged(object sender, EventArgs e)
        {
            //Enable LumiDIM
            Profile.UseLumiDIM = (btnConfigLumiDIM.Enabled = checkBoxLumi.Checked);
            Profile.Modified = true;
        }

        private void btnConfigLumiDIM_Click(object sender, EventArgs e)
        {
            // The configuration dialog opens only for a driver that supports LumiDIM; for any
            // other driver the click does nothing.
            if (OTSelected.HasLumiDIM == true)
            {
                // The current driver_changed value goes to the dialog and is then cleared, so only
                // the first opening after a driver change receives true.
                FormLumiDIMConfig formLumiDIMConfig = new FormLumiDIMConfig(this, driver_changed);
                driver_changed = false;
                formLumiDIMConfig.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                formLumiDIMConfig.Dispose();
            }
        }

        private void EnableDEXAL_CheckedChanged(object sender, EventArgs e)
        {
            // The profile stores the checkbox as an integer flag: 1 when checked, 0 when not.
            Profile.DALIdefaultPower = (EnableDEXAL.Checked ? 1 : 0);
            Profile.Modified = true;
        }

        /// <summary>
        /// Validates edits to the three internal NTC derating boxes: start temperature, end
        /// temperature and minimum level. An accepted value is stored in the profile; then the
        /// allowed ranges of the start and end number boxes are recomputed and the derating chart
        /// is redrawn. A rejected value restores the box from the profile, shows a message and
        /// returns before the ranges or chart are touched. The method is also called directly with
        /// a box as sender and null event args.
        /// </summary>
        private void InternalNTCDerateTextBox_Validated(object sender, EventArgs e)
        {
            // `as` gives null when the sender is not a TextBox.
            TextBox tbox = sender as TextBox;

            if (sender != null)
            {
                // The box must hold a number here; double.Parse throws on anything else, and this
                // method has no handler for it.
                double input = double.Parse(tbox.Text);

                // Each branch runs only when the value actually changed. An unchanged value falls
                // through to the final else and returns without setting Modified or recomputing
                // the ranges.
                if (tbox == tboxInternalNTCStartT && Profile.InternalNTCDerateStartT != input)
                {
                    // The start must stay at least 5 degrees below the current end and must not be
                    // below the driver's minimum. Example: with end 90 and minimum 20, values from
                    // 20 to 85 are accepted and 86 is rejected.
                    if (input <= (Profile.InternalNTCDerateEndT - 5) && input >= OTSelected.InternalNTCDerateMinT)
                    {
                        Profile.InternalNTCDerateStartT = input;
                        // The end box's lower limit follows the new start plus 5, capped at the
                        // end box's current maximum so that Min never exceeds Max; a start of 60
                        // gives a minimum of 65.
                        numboxInternalNTCEndT.Min = Math.Min(Profile.InternalNTCDerateStartT + 5, numboxInternalNTCEndT.Max);
                        numboxInternalNTCEndT.Max = OTSelected.InternalNTCDerateMaxT;
                    }
                    else
                    {
                        // Restores the last accepted value so the box and the profile agree after
                        // a rejection.
                        tboxInternalNTCStartT.Text = Profile.InternalNTCDerateStartT.ToString();
                        MessageBox.Show("Expected < " + (Profile.InternalNTCDerateEndT - 5) + "°C (Temperature Derating End - 5°C)",
                                        "Temperature Derating Start");
                        return;
                    }
                }
                else if (tbox == tboxInternalNTCEndT && Profile.InternalNTCDerateEndT != input)
                {
                    // the short derate range does not want to go to the maximum limits of the OTxxx
                    if (OTSelected.HasShortDeratingRange)
                    {
                        // This overwrites the selected driver's maximum rather than a local value,
                        // so 97 also governs the check just below and the range calculation at the
                        // end of this method.
                        OTSelected.InternalNTCDerateMaxT = 97;
                    }

                    // Mirrors the start rule: the end must be at least 5 above the current start
                    // and must not exceed the driver's maximum. Example: with start 60 and maximum
                    // 97, values from 65 to 97 are accepted.
                    if (input >= (Profile.InternalNTCDerateStartT + 5) && input <= OTSelected.InternalNTCDerateMaxT)
                    {
                        Profile.InternalNTCDerateEndT = input;
                        numboxInternalNTCStartT.Min = OTSelected.InternalNTCDerateMinT;
                        // The start box's maximum is the end minus 5, but never below its own
                        // minimum; an end of 90 gives 85.
                        numboxInternalNTCStartT.Max = Math.Max(Profile.InternalNTCDerateEndT - 5, numboxInternalNTCStartT.Min);
                    }
                    else
                    {
                        tboxInternalNTCEndT.Text = Profile.InternalNTCDerateEndT.ToString();
                        MessageBox.Show("Expected > " + (Profile.InternalNTCDerateStartT + 5) + "°C (Temperature Derating Start + 5°C) and < " + OTSelected.InternalNTCDerateMaxT + "°C",
                                        "Temperature Derating End");
                        return;
                    }
                }
                else if (tbox == tboxNTCDerateMinLevel && Profile.InternalNTCDerateMinLevel != input)
                {
                    // The minimum level is stored as a whole number, so a fractional entry is
                    // truncated toward zero (30.7 becomes 30); no range check is made on it here.
                    Profile.InternalNTCDerateMinLevel = (int)input;
                }
                else
                    return;

                // Reached only after an accepted change in one of the three branches.
                Profile.Modified = true;
            }

            // After any accepted change these bounds are recomputed from the profile, overriding
            // what the branches set. Example: with a driver range of 20 to 100, start 60 and end
            // 90, the start box allows 20 to 85 (the smaller of 95 and 85), and the end box allows
            // 65 (the larger of 25 and 65) to 100.
            numboxInternalNTCStartT.Min = OTSelected.InternalNTCDerateMinT;
            numboxInternalNTCStartT.Max = Math.Min(OTSelected.InternalNTCDerateMaxT - 5, Profile.InternalNTCDerateEndT - 5);

            numboxInternalNTCEndT.Min = Math.Max(OTSelected.InternalNTCDerateMinT + 5, Profile.InternalNTCDerateStartT + 5);
            numboxInternalNTCEndT.Max = OTSelected.InternalNTCDerateMaxT;

            // The chart is redrawn only after the profile holds the new values.
            UpdateNTCDerateChart();

        }

        /// <summary>
        /// Switches the derating source between the internal NTC and the LED NTC. Exactly one of
        /// the two profile enable flags is set true, the boxes for the chosen source are reloaded
        /// from the profile, and the profile is marked modified.
        /// </summary>
        private void rbtnUseInternalValues_CheckedChanged(object sender, EventArgs e)
        {
            panelInternalDerate.Visible = rbtnUseInternalValues.Checked;
            // This panel follows the separate LED temperature checkbox, not the radio button, so
            // it can be visible alongside the internal panel.
            panelLEDDerate.Visible = ckboxEnableLEDTemp.Checked;

            if (rbtnUseLEDNTCValues.Checked)
            {
                // Choosing the LED NTC source always unticks the LED set checkbox.
                ckboxLEDSET.Checked = false;
                Profile.LEDDerateEnabled = true;
                Profile.InternalNTCDerateEnabled = false;

                // The boxes are refilled from the profile so the values shown belong to the newly
                // chosen source.
                tboxResistanceStart.Text = Profile.LEDDerateStartR.ToString();
                tboxResistanceEnd.Text = Profile.LEDDerateEndR.ToString();
                tboxLEDDerateMinLevel.Text = Profile.LEDDerateMinLevel.ToString();
            }
            else
            {
                Profile.LEDDerateEnabled = false;
                Profile.InternalNTCDerateEnabled = true;

                tboxInternalNTCStartT.Text = Profile.InternalNTCDerateStartT.ToString();
                tboxInternalNTCEndT.Text = Profile.InternalNTCDerateEndT.ToString();
                tboxNTCDerateMinLevel.Text = Profile.InternalNTCDerateMinLevel.ToString();

                // Each internal box goes through the same validation handler a user edit would,
                // with the box passed as the sender.
                InternalNTCDerateTextBox_Validated(tboxInternalNTCStartT, null);
                InternalNTCDerateTextBox_Validated(tboxInternalNTCEndT, null);
                InternalNTCDerateTextBox_Validated(tboxNTCDerateMinLevel, null);
            }

            Profile.Modified = true;
        }




        /// <summary>
        /// Validates the custom tunable-white table and, if it passes, stores it in the profile; it
        /// acts only when both the custom-table and tunable-white checkboxes are ticked. The table
        /// has four fixed rows plus optional rows 5 and 6. The CCT column is read first, then the
        /// WW currents, then the CW currents, and each column must pass its duplicate and order
        /// checks before the next is read. The first failed check shows a message and stops the
        /// chain. On success the total power is checked, coefficients are computed, and the
        /// settings are marked valid.
        /// </summary>
        private void CLE_Validated()
        {
            if (this.ckboxTW_CustomLE.Checked == true && this.ckboxTunableWhite.Checked == true)
            {
                // These arrays are replaced below by new ones sized to the number of enabled rows:
                // 4, 5 or 6.
                int[] CLE_CCT = new int[4]; int[] CLE_CurrentsWW = new int[6]; int[] CLE_CurrentsCW = new int[6];
                ushort[] outputs_CurrentWW = new ushort[6]; ushort[] outputs_CurrentCW = new ushort[6];

                // Settings start out invalid with the button disabled, and only the full success
                // path below turns them back on. A rejection, a power excess or an exception
                // therefore leaves programming blocked.
                this.btnAutoProgram.Enabled = false;
                driverSettingsAreValid = false;
                // Any exception inside, such as int.Parse on an empty box, jumps to the empty
                // catch; the Modified flags are then not set and the settings stay invalid.
                try //try to parse the inputs to avoid crash. 
                {
                    //Verify if table contains data for 4, 5 or 6 points
                    if ((this.ckboxEnCLE_Curr5.Checked == true) && (this.ckboxEnCLE_Curr6.Checked == true))  //6 points
                    {
                        // Four row combinations are handled. Both optional rows ticked gives six
                        // points; exactly one ticked gives five, with that row's values as the
                        // fifth entry; neither gives four. The boxes of an unticked row are
                        // disabled at the same time.
                        this.tboxCCT5.Enabled = true;
                        this.tboxCurrentWW5.Enabled = true;
                        this.tboxCurrentCW5.Enabled = true;

                        this.tboxCCT6.Enabled = true;
                        this.tboxCurrentWW6.Enabled = true;
                        this.tboxCurrentCW6.Enabled = true;

                        CLE_CCT = new int[6];
                        CLE_CCT[0] = (int.Parse(this.tboxCCT1.Text));
                        CLE_CCT[1] = (int.Parse(this.tboxCCT2.Text));
                        CLE_CCT[2] = (int.Parse(this.tboxCCT3.Text));
                        CLE_CCT[3] = (int.Parse(this.tboxCCT4.Text));
                        CLE_CCT[4] = (int.Parse(this.tboxCCT5.Text));
                        CLE_CCT[5] = (int.Parse(this.tboxCCT6.Text));
                    }
                    else if ((this.ckboxEnCLE_Curr5.Checked == true) && (this.ckboxEnCLE_Curr6.Checked == false))  //5 points
                    {
                        this.tboxCCT5.Enabled = true;
                        this.tboxCurrentWW5.Enabled = true;
                        this.tboxCurrentCW5.Enabled = true;

                        this.tboxCCT6.Enabled = false;
                        this.tboxCurrentWW6.Enabled = false;
                        this.tboxCurrentCW6.Enabled = false;

                        CLE_CCT = new int[5];
                        CLE_CCT[0] = (int.Parse(this.tboxCCT1.Text));
                        CLE_CCT[1] = (int.Parse(this.tboxCCT2.Text));
                        CLE_CCT[2] = (int.Parse(this.tboxCCT3.Text));
                        CLE_CCT[3] = (int.Parse(this.tboxCCT4.Text));
                        CLE_CCT[4] = (int.Parse(this.tboxCCT5.Text));
                    }
                    else if ((this.ckboxEnCLE_Curr5.Checked == false) && (this.ckboxEnCLE_Curr6.Checked == true))  //5 points
                    {
                        this.tboxCCT5.Enabled = false;
                        this.tboxCurrentWW5.Enabled = false;
                        this.tboxCurrentCW5.Enabled = false;

                        this.tboxCCT6.Enabled = true;
                        this.tboxCurrentWW6.Enabled = true;
                        this.tboxCurrentCW6.Enabled = true;

                        CLE_CCT = new int[5];
                        CLE_CCT[0] = (int.Parse(this.tboxCCT1.Text));
                        CLE_CCT[1] = (int.Parse(this.tboxCCT2.Text));
                        CLE_CCT[2] = (int.Parse(this.tboxCCT3.Text));
                        CLE_CCT[3] = (int.Parse(this.tboxCCT4.Text));
                        // With only row 6 ticked, its CCT fills index 4, which is why the TcPhC
                        // step below reads index 4 for either five-point case.
                        CLE_CCT[4] = (int.Parse(this.tboxCCT6.Text));
                    }
                    else
                    {
                        this.tboxCCT5.Enabled = false;
                        this.tboxCurrentWW5.Enabled = false;
                        this.tboxCurrentCW5.Enabled = false;

                        this.tboxCCT6.Enabled = false;
                        this.tboxCurrentWW6.Enabled = false;
                        this.tboxCurrentCW6.Enabled = false;

                        CLE_CCT = new int[4];
                        CLE_CCT[0] = (int.Parse(this.tboxCCT1.Text));
                        CLE_CCT[1] = (int.Parse(this.tboxCCT2.Text));
                        CLE_CCT[2] = (int.Parse(this.tboxCCT3.Text));
                        CLE_CCT[3] = (int.Parse(this.tboxCCT4.Text));
                    }

                    //Prevent the user from using wrong values
                    if (!ContainsDuplicates(CLE_CCT))
                    {
                        // CCT values must rise from row to row. The 'i' code goes with the
                        // increasing-order message below, and 'd' with the decreasing-order
                        // message for the WW currents.
                        if (!inWrongOrder(CLE_CCT, 'i'))
                        {
                            // The same row selection is repeated for each current column, so all
                            // three arrays have the same length.
                            if ((this.ckboxEnCLE_Curr5.Checked == true) && (this.ckboxEnCLE_Curr6.Checked == true))  //6 points
                            {
                                this.tboxCCT5.Enabled = true;
                                this.tboxCurrentWW5.Enabled = true;
                                this.tboxCurrentCW5.Enabled = true;

                                this.tboxCCT6.Enabled = true;
                                this.tboxCurrentWW6.Enabled = true;
                                this.tboxCurrentCW6.Enabled = true;

                                CLE_CurrentsWW = new int[6];
                                CLE_CurrentsWW[0] = (int.Parse(this.tboxCurrentWW1.Text));
                                CLE_CurrentsWW[1] = (int.Parse(this.tboxCurrentWW2.Text));
                                CLE_CurrentsWW[2] = (int.Parse(this.tboxCurrentWW3.Text));
                                CLE_CurrentsWW[3] = (int.Parse(this.tboxCurrentWW4.Text));
                                CLE_CurrentsWW[4] = (int.Parse(this.tboxCurrentWW5.Text));
                                CLE_CurrentsWW[5] = (int.Parse(this.tboxCurrentWW6.Text));
                            }
                            else if ((this.ckboxEnCLE_Curr5.Checked == true) && (this.ckboxEnCLE_Curr6.Checked == false))  //5 points
                            {
                                this.tboxCCT5.Enabled = true;
                                this.tboxCurrentWW5.Enabled = true;
                                this.tboxCurrentCW5.Enabled = true;

                                this.tboxCCT6.Enabled = false;
                                this.tboxCurrentWW6.Enabled = false;
                                this.tboxCurrentCW6.Enabled = false;

                                CLE_CurrentsWW = new int[5];
                                CLE_CurrentsWW[0] = (int.Parse(this.tboxCurrentWW1.Text));
                                CLE_CurrentsWW[1] = (int.Parse(this.tboxCurrentWW2.Text));
                                CLE_CurrentsWW[2] = (int.Parse(this.tboxCurrentWW3.Text));
                                CLE_CurrentsWW[3] = (int.Parse(this.tboxCurrentWW4.Text));
                                CLE_CurrentsWW[4] = (int.Parse(this.tboxCurrentWW5.Text));

                            }
                            else if ((this.ckboxEnCLE_Curr5.Checked == false) && (this.ckboxEnCLE_Curr6.Checked == true))  //5 points
                            {
                                this.tboxCCT5.Enabled = false;
                                this.tboxCurrentWW5.Enabled = false;
                                this.tboxCurrentCW5.Enabled = false;

                                this.tboxCCT6.Enabled = true;
                                this.tboxCurrentWW6.Enabled = true;
                                this.tboxCurrentCW6.Enabled = true;

                                CLE_CurrentsWW = new int[5];
                                CLE_CurrentsWW[0] = (int.Parse(this.tboxCurrentWW1.Text));
                                CLE_CurrentsWW[1] = (int.Parse(this.tboxCurrentWW2.Text));
                                CLE_CurrentsWW[2] = (int.Parse(this.tboxCurrentWW3.Text));
                                CLE_CurrentsWW[3] = (int.Parse(this.tboxCurrentWW4.Text));
                                CLE_CurrentsWW[4] = (int.Parse(this.tboxCurrentWW6.Text));
                            }
                            else
                            {
                                this.tboxCCT5.Enabled = false;
                                this.tboxCurrentWW5.Enabled = false;
                                this.tboxCurrentCW5.Enabled = false;

                                this.tboxCCT6.Enabled = false;
                                this.tboxCurrentWW6.Enabled = false;
                                this.tboxCurrentCW6.Enabled = false;

                                CLE_CurrentsWW = new int[4];
                                CLE_CurrentsWW[0] = (int.Parse(this.tboxCurrentWW1.Text));
                                CLE_CurrentsWW[1] = (int.Parse(this.tboxCurrentWW2.Text));
                                CLE_CurrentsWW[2] = (int.Parse(this.tboxCurrentWW3.Text));
                                CLE_CurrentsWW[3] = (int.Parse(this.tboxCurrentWW4.Text));
                            }

                            //Prevent the user from using wrong values
                            if (!ContainsDuplicates(CLE_CurrentsWW))
                            {
                                // WW currents must fall as CCT rises, and CW currents below must
                                // rise. Example: CCT 2700, 3500, 4000, 5000 with WW 900, 600, 400,
                                // 100 and CW 100, 400, 600, 900 passes every check.
                                if (!inWrongOrder(CLE_CurrentsWW, 'd'))
                                {
                                    if ((this.ckboxEnCLE_Curr5.Checked == true) && (this.ckboxEnCLE_Curr6.Checked == true))  //6 points
                                    {
                                        this.tboxCCT5.Enabled = true;
                                        this.tboxCurrentWW5.Enabled = true;
                                        this.tboxCurrentCW5.Enabled = true;

                                        this.tboxCCT6.Enabled = true;
                                        this.tboxCurrentWW6.Enabled = true;
                                        this.tboxCurrentCW6.Enabled = true;

                                        CLE_CurrentsCW = new int[6];
                                        CLE_CurrentsCW[0] = (int.Parse(this.tboxCurrentCW1.Text));
                                        CLE_CurrentsCW[1] = (int.Parse(this.tboxCurrentCW2.Text));
                                        CLE_CurrentsCW[2] = (int.Parse(this.tboxCurrentCW3.Text));
                                        CLE_CurrentsCW[3] = (int.Parse(this.tboxCurrentCW4.Text));
                                        CLE_CurrentsCW[4] = (int.Parse(this.tboxCurrentCW5.Text));
                                        CLE_CurrentsCW[5] = (int.Parse(this.tboxCurrentCW6.Text));
                                    }
                                    else if ((this.ckboxEnCLE_Curr5.Checked == true) && (this.ckboxEnCLE_Curr6.Checked == false))  //5 points
                                    {
                                        this.tboxCCT5.Enabled = true;
                                        this.tboxCurrentWW5.Enabled = true;
                                        this.tboxCurrentCW5.Enabled = true;

                                        this.tboxCCT6.Enabled = false;
                                        this.tboxCurrentWW6.Enabled = false;
                                        this.tboxCurrentCW6.Enabled = false;

                                        CLE_CurrentsCW = new int[5];
                                        CLE_CurrentsCW[0] = (int.Parse(this.tboxCurrentCW1.Text));
                                        CLE_CurrentsCW[1] = (int.Parse(this.tboxCurrentCW2.Text));
                                        CLE_CurrentsCW[2] = (int.Parse(this.tboxCurrentCW3.Text));
                                        CLE_CurrentsCW[3] = (int.Parse(this.tboxCurrentCW4.Text));
                                        CLE_CurrentsCW[4] = (int.Parse(this.tboxCurrentCW5.Text));
                                    }
                                    else if ((this.ckboxEnCLE_Curr5.Checked == false) && (this.ckboxEnCLE_Curr6.Checked == true))  //5 points
                                    {
                                        this.tboxCCT5.Enabled = false;
                                        this.tboxCurrentWW5.Enabled = false;
                                        this.tboxCurrentCW5.Enabled = false;

                                        this.tboxCCT6.Enabled = true;
                                        this.tboxCurrentWW6.Enabled = true;
                                        this.tboxCurrentCW6.Enabled = true;

                                        CLE_CurrentsCW = new int[5];
                                        CLE_CurrentsCW[0] = (int.Parse(this.tboxCurrentCW1.Text));
                                        CLE_CurrentsCW[1] = (int.Parse(this.tboxCurrentCW2.Text));
                                        CLE_CurrentsCW[2] = (int.Parse(this.tboxCurrentCW3.Text));
                                        CLE_CurrentsCW[3] = (int.Parse(this.tboxCurrentCW4.Text));
                                        CLE_CurrentsCW[4] = (int.Parse(this.tboxCurrentCW6.Text));
                                    }
                                    else
                                    {
                                        this.tboxCCT5.Enabled = false;
                                        this.tboxCurrentWW5.Enabled = false;
                                        this.tboxCurrentCW5.Enabled = false;

                                        this.tboxCCT6.Enabled = false;
                                        this.tboxCurrentWW6.Enabled = false;
                                        this.tboxCurrentCW6.Enabled = false;

                                        CLE_CurrentsCW = new int[4];
                                        CLE_CurrentsCW[0] = (int.Parse(this.tboxCurrentCW1.Text));
                                        CLE_CurrentsCW[1] = (int.Parse(this.tboxCurrentCW2.Text));
                                        CLE_CurrentsCW[2] = (int.Parse(this.tboxCurrentCW3.Text));
                                        CLE_CurrentsCW[3] = (int.Parse(this.tboxCurrentCW4.Text));
                                    }

                                    //Prevent the user from using wrong values
                                    if (!ContainsDuplicates(CLE_CurrentsCW))
                                    {
                                        if (!inWrongOrder(CLE_CurrentsCW, 'i'))
                                        {
                                            // Rows 5 and 6 get their final enabled state, each
                                            // from its own checkbox.
                                            if (this.ckboxEnCLE_Curr5.Checked == true)
                                            {
                                                this.tboxCCT5.Enabled = true;
                                                this.tboxCurrentWW5.Enabled = true;
                                                this.tboxCurrentCW5.Enabled = true;
                                            }
                                            else
                                            {
                                                this.tboxCCT5.Enabled = false;
                                                this.tboxCurrentWW5.Enabled = false;
                                                this.tboxCurrentCW5.Enabled = false;
                                            }
                                            if (this.ckboxEnCLE_Curr6.Checked == true)
                                            {
                                                this.tboxCCT6.Enabled = true;
                                                this.tboxCurrentWW6.Enabled = true;
                                                this.tboxCurrentCW6.Enabled = true;
                                            }
                                            else
                                            {
                                                this.tboxCCT6.Enabled = false;
                                                this.tboxCurrentWW6.Enabled = false;
                                                this.tboxCurrentCW6.Enabled = false;
                                            }

                                            //Check maximum expected power with current selection
                                            if (!PowerCLE(CLE_CurrentsWW, CLE_CurrentsCW, int.Parse(this.tbVoltageCLE_WW.Text), int.Parse(this.tbVoltageCLE_CW.Text), OTSelected.TotalPow))
                                            {
                                                // PowerCLE receives both current columns, the WW and
                                                // CW voltages, and the driver's TotalPow. When it
                                                // returns false, the error box shows the power
                                                // message in red and programming stays blocked.
                                                this.btnAutoProgram.Enabled = false;
                                                driverSettingsAreValid = false;
                                                this.tBoxLumenError.Clear();
                                                this.tBoxLumenError.ForeColor = Color.Red;
                                                this.tBoxLumenError.Text = StringRes.Msg_TotalPowerExceeded;

                                            }
                                            else
                                            {
                                                //CLE OK

                                                this.tBoxLumenError.Clear();

                                                // calculamos los coeficientes
                                                outputs_CurrentWW = process_CLE_table(CLE_CCT, CLE_CurrentsWW, 3);
                                                // Both current columns are processed against the
                                                // same CCT column with the argument 3. The first
                                                // four values of each result become K0 to K3 below.
                                                outputs_CurrentCW = process_CLE_table(CLE_CCT, CLE_CurrentsCW, 3);

                                                //calculo de K1
                                                ushort K1_CLE = CLE.ud2q6(CLE.mean(CLE.K2M(CLE_CCT)));

                                                //calculo de S1
                                                ushort S1_CLE = CLE.ud2q6(CLE.std(CLE.K2M(CLE_CCT)));

                                                // The profile receives its own copies of the arrays,
                                                // not references to these locals.
                                                Profile.TW_CCT_CLE = (int[])CLE_CCT.Clone();
                                                Profile.TW_CurrentWW_CLE = (int[])CLE_CurrentsWW.Clone();
                                                Profile.TW_CurrentCW_CLE = (int[])CLE_CurrentsCW.Clone();

                                                // The voltages are parsed again from the same text
                                                // that already parsed for the power check, so these
                                                // parses do not throw.
                                                Profile.TW_VoltWW_CLE = int.Parse(this.tbVoltageCLE_WW.Text);
                                                Profile.TW_VoltCW_CLE = int.Parse(this.tbVoltageCLE_CW.Text);

                                                // K1_CLE and S1_CLE are the mean and standard
                                                // deviation of the CCT column after CLE.K2M, each
                                                // converted with CLE.ud2q6.
                                                Profile.TW_Mean_CLE = K1_CLE;
                                                Profile.TW_Std_CLE = S1_CLE;

                                                Profile.TW_K0_WW_CLE = outputs_CurrentWW[0];
                                                Profile.TW_K1_WW_CLE = outputs_CurrentWW[1];
                                                Profile.TW_K2_WW_CLE = outputs_CurrentWW[2];
                                                Profile.TW_K3_WW_CLE = outputs_CurrentWW[3];

                                                Profile.TW_K0_CW_CLE = outputs_CurrentCW[0];
                                                Profile.TW_K1_CW_CLE = outputs_CurrentCW[1];
                                                Profile.TW_K2_CW_CLE = outputs_CurrentCW[2];
                                                Profile.TW_K3_CW_CLE = outputs_CurrentCW[3];

                                                // The states of the two optional rows are saved as 1
                                                // or 0 alongside the arrays.
                                                Profile.EnCLE_Curr5 = Convert.ToInt32(this.ckboxEnCLE_Curr5.Checked);
                                                Profile.EnCLE_Curr6 = Convert.ToInt32(this.ckboxEnCLE_Curr6.Checked);

                                                // TcPhW is 1000000 divided by the first, lowest CCT
                                                // using integer division, so 2700 gives 370. TcPhC
                                                // uses the last entry, which after the order check
                                                // is the highest: index 5 for six points, 4 for
                                                // five, 3 for four. A last CCT of 5000 gives 200.
                                                Profile.TW_TcPhW = 1000000 / CLE_CCT[0];
                                                if ((this.ckboxEnCLE_Curr5.Checked == true) && (this.ckboxEnCLE_Curr6.Checked == true))
                                                {
                                                    Profile.TW_TcPhC = 1000000 / CLE_CCT[5];
                                                }
                                                else
                                                {
                                                    if ((this.ckboxEnCLE_Curr5.Checked == true) || (this.ckboxEnCLE_Curr6.Checked == true))
                                                    {
                                                        Profile.TW_TcPhC = 1000000 / CLE_CCT[4];
                                                    }
                                                    else
                                                    {
                                                        Profile.TW_TcPhC = 1000000 / CLE_CCT[3];
                                                    }
                                                }

                                                // The settings become valid here, but the button is
                                                // enabled only when comPort.isComboxReady is true.
                                                driverSettingsAreValid = true;
                                                this.btnAutoProgram.Enabled = comPort.isComboxReady;
                                                // CLE OK
                                            }
                                        }
                                        else
                                        {
                                            // Each failed check ends with its own message; these
                                            // branches leave the invalid state set at the top
                                            // unchanged.
                                            MessageBox.Show("CW current values must be in increasing order", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("CW current values cannot be duplicated", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("WW current values must be in decreasing order", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show("WW current values cannot be duplicated", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("CCT values must be in increasing order", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("CCT values cannot be duplicated", "Error Input", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }


                    // These flags are set after a validation message as well as after success, but
                    // an exception that jumps to the catch skips them.
                    Profile.Modified = true;
                    Profile.CLE_Modified = true;



                }
                catch
                {

                }
            }
            // This runs even when the table is inactive or parsing failed, so an unticked optional
            // row always ends disabled; a ticked row is not re-enabled here.
            if (!ckboxEnCLE_Curr5.Checked)
            {
                this.tboxCCT5.Enabled = false;
                this.tboxCurrentWW5.Enabled = false;
                this.tboxCurrentCW5.Enabled = false;
            }
            if (!ckboxEnCLE_Curr6.Checked)
            {
                this.tboxCCT6.Enabled = false;
                this.tboxCurrentWW6.Enabled = false;
                this.tboxCurrentCW6.Enabled = false;
            }
        }


        /// <summary>
        /// Applies one of two dimming presets when a radio button changes. Each preset sets the two
        /// driver flags, four threshold voltages stored as thousandths of a volt (as the inline
        /// comments show), and the X points of the 0-10 V curve. If neither button is checked, only
        /// Modified is set.
        /// </summary>
        private void OT_Dim_Limits_CheckedChanged(object sender, EventArgs e)
        {
            Profile.Modified = true;


            // DALI Dimming Curve Option   
            if (radioButton_OT_Dim.Checked == true)
            {
                OTSelected.OT_Dim = true;
                OTSelected.eldoLED_Dim = false;
                // Example of the scale: 1000 means 1.0 V.
                Profile.DimThresholdMinVoltage = 1000;  //1.0*1000
                Profile.DimThresholdMaxVoltage = 8000;  //8.0*1000
                Profile.DimToOffThresholdOffVoltage = 850;  //0.85*1000
                Profile.DimToOffThresholdOnVoltage = 950;   //0.95*1000
                // Replaces the whole X array; the other preset below uses 1.5 and 9.1 in place of
                // 1 and 8.
                OTSelected.Dimming0_10VCurveX = new double[] { 0, 1, 8, 10 }; //This is derated
            }
            else if (radioButton_eldoLED_Dim.Checked == true)
            {
                OTSelected.OT_Dim = false;
                OTSelected.eldoLED_Dim = true;
                Profile.DimThresholdMinVoltage = 1500;  //1.5*1000
                Profile.DimThresholdMaxVoltage = 9000;  //9*1000
                Profile.DimToOffThresholdOffVoltage = 500;  //0.50*1000
                Profile.DimToOffThresholdOnVoltage = 600;   //0.6*1000
                OTSelected.Dimming0_10VCurveX = new double[] { 0, 1.5, 9.1, 10 }; //This is derated
            }

        }

        /// <summary>
        /// Sets the same flags and thresholds as the second branch of the handler above but leaves
        /// Dimming0_10VCurveX unchanged. When that radio button is not checked, it only sets
        /// Modified.
        /// </summary>
        private void eldo_Dim_Limits_CheckedChanged(object sender, EventArgs e)
        {
            Profile.Modified = true;

            // DALI Dimming Curve Option   
            if (radioButton_eldoLED_Dim.Checked == true)
            {
                OTSelected.OT_Dim = false;
                OTSelected.eldoLED_Dim = true;
                Profile.DimThresholdMinVoltage = 1500;  //1.5*1000
                Profile.DimThresholdMaxVoltage = 9000;  //9*1000
                Profile.DimToOffThresholdOffVoltage = 500;  //0.50*1000
                Profile.DimToOffThresholdOnVoltage = 600;   //0.6*1000
            }
        }

        /// <summary>
        /// This handler and the two below have empty bodies, so these clicks have no effect.
        /// </summary>
        private void label25_Click(object sender, EventArgs e)
        {

        }


        private void statusLabelVersion_Click(object sender, EventArgs e)
        {

        }

        private void statusStripMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Any typed text is replaced at once with the selected board's naed value, so the combo
        /// box cannot take typed input.
        /// </summary>
        private void comboBox_tw_TextUpdate(object sender, EventArgs e)
        {
            //Disable text editing on the dropdown
            this.cbbox_TW_SyrovioLE_NAED.Text = selected_board.naed.ToString();

        }



        /// <summary>
        /// An empty box, or text that is not a whole number (pasted text can be), is skipped so
        /// that it does not throw.
        /// </summary>
        private void em_voltage_textBox_TextChanged(object sender, EventArgs e)
        {
            int voltage;
            if (!int.TryParse(em_voltage_textBox.Text, out voltage))
                return;

            // Only a value that parsed as a whole number reaches the profile, and the power figure
            // is then recalculated from it.
            Profile.EMOutputVoltage = voltage;
            calculate_em_power();
        }

        private void rbtnDimFloorCheckedChanged(object sender, EventArgs e)
        {
            // The first line sets Standart from True1, and the second sets True1 from that result,
            // which leaves True1 at its own value. True1's state therefore decides both buttons.
            // The profile stores 0 for the standard floor and 1 otherwise.
            rbtnDimFloorStandart.Checked = !rbtnDimFloorTrue1.Checked;
            rbtnDimFloorTrue1.Checked = !rbtnDimFloorStandart.Checked;

            Profile.AbsMinCurrentMode = rbtnDimFloorStandart.Checked ? 0 : 1;
        }


        /// <summary>
        /// Toggles tunable-white mode. It first resets to the non-TW state: the custom table is
        /// hidden and unticked, and programming is allowed. With the box ticked, it shows the TW
        /// panels, forces log DALI dimming, restores the board, lumens and board count from the
        /// profile (using defaults where those are zero), copies the board's TcPhW and TcPhC, and
        /// runs evalTWform. Otherwise it clears TWmode and recomputes the two-channel power.
        /// </summary>
        private void checkBox_tw_CheckedChanged(object sender, EventArgs e)
        {
            this.ckboxTW_CustomLE.Visible = false;
            this.panelTW_CustomLE.Visible = false;
            // With this box unticked, CLE_Validated does nothing until the user ticks it again.
            this.ckboxTW_CustomLE.Checked = false;
            this.btnAutoProgram.Enabled = true;
            driverSettingsAreValid = true;
            this.panelLumenError.Visible = false;

            if (ckboxTunableWhite.Checked == true)
            {
                Profile.TWmode = 1;

                this.panelTW_SyrovioLE.Visible = true;
                this.ckboxTW_CustomLE.Visible = true;
                this.panelLumenError.Visible = true;

                // TW is always with log dimming.
                radioDaliLinear.Enabled = false;
                // Linear is disabled and log is checked, and the profile is set to the Log value
                // to match.
                radioDaliLog.Checked = true;
                Profile.DALIdefaultType = (int)DALItype.Log;
                gboxOutputCurrent.Visible = false;


                // A zero NAED means none has been chosen yet, so the first list item is selected
                // and parsed back into the profile. Otherwise the stored value is looked up by its
                // text. If it is not in the list, IndexOf returns -1, which clears the selection.
                if (Profile.TWSelectedBoardNaed == 0)
                {
                    this.cbbox_TW_SyrovioLE_NAED.SelectedIndex = 0;
                    Profile.TWSelectedBoardNaed = int.Parse(cbbox_TW_SyrovioLE_NAED.SelectedItem.ToString());
                }
                else
                {
                    this.cbbox_TW_SyrovioLE_NAED.SelectedIndex = this.cbbox_TW_SyrovioLE_NAED.Items.IndexOf(Profile.TWSelectedBoardNaed.ToString());
                }

                // A zero in the profile falls back to 4000 lumens here and 2 boards below; any
                // stored value is shown as it is.
                if (Profile.TWmaxLumens == 0)
                {
                    this.tbox_TW_MaxLumens.Text = "4000";
                }
                else
                {
                    this.tbox_TW_MaxLumens.Text = Profile.TWmaxLumens.ToString();
                    this.tbox_TW_MaxLumens.Update();
                }

                if (Profile.TWnumBoards == 0)
                {
                    this.tbox_TW_NumBoards.Text = "2";
                }
                else
                {
                    this.tbox_TW_NumBoards.Text = Profile.TWnumBoards.ToString();
                    this.tbox_TW_NumBoards.Update();
                }
                // The TW end points start from the selected board's values; a later successful
                // CLE_Validated run overwrites them from the custom CCT table.
                Profile.TW_TcPhW = selected_board.TcPhW;
                Profile.TW_TcPhC = selected_board.TcPhC;

                evalTWform();
            }
            else
            {
                Profile.TWmode = 0;
                // calculate_2ch_power parses the four channel boxes without a guard, so they must
                // hold whole numbers at this point.
                calculate_2ch_power();
                this.panelTW_SyrovioLE.Visible = false;
                this.panelLumenError.Visible = false;
                gboxOutputCurrent.Visible = true;

                // Leaving TW mode re-enables linear DALI but keeps the DALI type that was stored
                // when TW was turned on.
                radioDaliLinear.Enabled = true;
                driverSettingsAreValid = true;
                this.btnAutoProgram.Enabled = true;

            }

        }






    }
}
