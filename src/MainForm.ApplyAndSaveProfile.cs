/*
 * Loads a profile into the driver-settings form, computes emergency-mode power with its warranty
 * label, and writes profiles to disk. ApplyProfile reads the capabilities in OTSelected to decide
 * which controls are shown and reads Profile to fill them. Where the profile holds no usable value
 * it writes a default back into Profile, so later steps see the filled-in value. It calls the
 * warning helpers and calculate_em_power along the way and ends by clearing Profile.Modified.
 * SaveProfile, SaveProfileAs and AskToSaveProfile form the save path: the prompt leads to
 * SaveProfile, which falls back to the file dialog when the profile has no stored path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace OTProgramTool
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Reads the emergency current and voltage as integers and rounds the power from
        /// get_em_power to one decimal, with halves going away from zero (12.25 becomes 12.3). It
        /// shows the power, picks the warranty label from OTSelected's thresholds and sets or drops
        /// the Vaux warning. Any parse failure, such as empty or non-numeric text, is swallowed by
        /// the empty catch, so the power box and labels keep their previous contents.
        /// </summary>
        void calculate_em_power()
        {
            try
            {
                int cur = Int32.Parse(em_current_textBox.Text);
                int vol = Int32.Parse(em_voltage_textBox.Text);
                double power = Math.Round(OTProgramTool.utils.GeneralUtils.get_em_power(cur, vol), 1, MidpointRounding.AwayFromZero);
                em_power_textBox.Text = power.ToString();
                // Update maximum power label if it is the case for the warranty
                if (power <= OTSelected.EM_5YearWarrantyMaxPwr)
                {
                    // At or below the 5-year limit the 5-year label wins. The 3-year label is used
                    // only when the product has a 3-year warranty and the power falls between the
                    // two limits. Anything else gets the default label.
                    em_warranty_label.Text = StringRes.Emergency_warranty_label_3;
                }
                else if (power <= OTSelected.EM_3YearWarrantyMaxPwr && power > OTSelected.EM_5YearWarrantyMaxPwr && OTSelected.EM_Has3YearWarranty)
                {
                    em_warranty_label.Text = StringRes.Emergency_warranty_label_2;
                }
                else
                {
                    em_warranty_label.Text = StringRes.Emergency_warranty_label_1;
                }
                // Show warning on Vaux if 5 years or 3 years warranty configured.
                bool power_limit_hit = power == OTSelected.EM_5YearWarrantyMaxPwr || (power == OTSelected.EM_3YearWarrantyMaxPwr && OTSelected.EM_Has3YearWarranty);
                // The warning needs an exact match between the rounded power and one of the
                // limits, so a power just below a limit shows no warning. It also needs a product
                // with Vaux.
                if (OTSelected.HasVaux && power_limit_hit)
                {
                    // Show error message...
                    errorProvider_em_warranty.SetError(em_warranty_label, StringRes.Emergency_warranty_label_4);
                }
                else
                {
                    errorProvider_em_warranty.Dispose();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Pushes every Profile value into the form, with the layout driven by OTSelected. Blocks
        /// run in a fixed order: channels, set current, dimming and features, dimming mode,
        /// optional panels, NTC derating, then the remaining checkboxes. Several later steps read
        /// controls or Profile fields set by earlier ones. Because it assigns Checked, Text and
        /// SelectedIndex, control change handlers may run while it executes. It ends by clearing
        /// Profile.Modified, so a freshly applied profile does not count as having unsaved changes.
        /// </summary>
        void ApplyProfile()
        {
            // PANEL TUNABLE WHITE AND CONSTANT LUMEN
            if (OTSelected.CurrentAddress2 > -1) // Ch1 and Ch2 for Syrovio LE products 
            {
                // Two-channel products, detected by a second current address other than -1, get
                // the tunable-white controls instead of the constant-lumen panel.
                panelConstLumen.Visible = false;
                ckboxTunableWhite.Visible = true;
                ckboxConstLumen.Visible = false;

                // Set current (for both ch1 and ch2)
                if (Profile.SetCurrent < 0)
                {
                    // A negative SetCurrent means "not set". The default is written into the
                    // profile as well as the box. As a result, the single-channel set-current
                    // block further down sees a non-negative value and takes its lookup branch
                    // instead of the default branch.
                    tboxSetCurrentCh1.Text = OTSelected.DefaultSetCurrent.ToString();
                    Profile.SetCurrent = OTSelected.DefaultSetCurrent;
                }
                else
                    tboxSetCurrentCh1.Text = Profile.SetCurrent.ToString();

                if (Profile.SetCurrent2 < 0)
                {
                    tboxSetCurrentCh2.Text = OTSelected.DefaultSetCurrent.ToString();
                    Profile.SetCurrent2 = OTSelected.DefaultSetCurrent;
                }
                else
                    tboxSetCurrentCh2.Text = Profile.SetCurrent2.ToString();


                // A voltage below the number box minimum is raised to that minimum, and the
                // profile takes the same value parsed back from the text. For example, with Min 20
                // and a stored 0, both the box and SetVoltageCh1 become 20.
                if (Profile.SetVoltageCh1 < numboxSetVoltageCh1.Min)
                {
                    tboxSetVoltageCh1.Text = numboxSetVoltageCh1.Min.ToString();
                    Profile.SetVoltageCh1 = Int32.Parse(tboxSetVoltageCh1.Text);
                }
                else
                    tboxSetVoltageCh1.Text = Profile.SetVoltageCh1.ToString();

                if (Profile.SetVoltageCh2 < numboxSetVoltageCh2.Min)
                {
                    tboxSetVoltageCh2.Text = numboxSetVoltageCh2.Min.ToString();
                    Profile.SetVoltageCh2 = Int32.Parse(tboxSetVoltageCh2.Text);
                }
                else
                    tboxSetVoltageCh2.Text = Profile.SetVoltageCh2.ToString();


                // TW mode
                if (Profile.TWmode == 1)
                {
                    ckboxTunableWhite.Checked = true;
                    // IndexOf returns -1 when the profile's NAED string is not among the items,
                    // which clears the selection. The loop below then matches no board.
                    cbbox_TW_SyrovioLE_NAED.SelectedIndex = cbbox_TW_SyrovioLE_NAED.Items.IndexOf(Profile.TWSelectedBoardNaed.ToString());

                    // Scans every board and keeps the one whose key equals the selected item's
                    // text. If nothing is selected or nothing matches, selected_board keeps
                    // whatever it held before.
                    foreach (KeyValuePair<string, LEDboardDetails> board in led_board_list_obj.boards_dict)
                    {
                        if (cbbox_TW_SyrovioLE_NAED.SelectedItem != null)
                        {
                            if (cbbox_TW_SyrovioLE_NAED.SelectedItem.ToString().Equals(board.Key))
                            {
                                selected_board = board.Value;
                            }
                        }
                    }

                    tbox_TW_NumBoards.Text = Profile.TWnumBoards.ToString();
                    tbox_TW_MaxLumens.Text = Profile.TWmaxLumens.ToString();
                    // Forces both text boxes to repaint right away.
                    tbox_TW_NumBoards.Update();
                    tbox_TW_MaxLumens.Update();
                }
                else
                {
                    ckboxTunableWhite.Checked = false;
                    calculate_2ch_power();
                }

                // CLE mode
                if (Profile.CLEmode == 1)
                {
                    ckboxTW_CustomLE.Checked = true;

                    // The loop length comes from TW_CurrentWW_CLE, and the CCT, CW and control
                    // arrays are indexed with the same i. They must therefore be at least as long.
                    for (int i = 0; i < Profile.TW_CurrentWW_CLE.Length; i++)
                    {
                        // A CCT of 0 marks an empty row, so the whole row is cleared instead of
                        // showing zeros.
                        if (Profile.TW_CCT_CLE[i] != 0)
                        {
                            CCT_CLE[i].Text = Profile.TW_CCT_CLE[i].ToString();
                            CurrentWW_CLE[i].Text = Profile.TW_CurrentWW_CLE[i].ToString();
                            CurrentCW_CLE[i].Text = Profile.TW_CurrentCW_CLE[i].ToString();
                        }
                        else // Handle case where you can by accident write a color temperature for the coldest/warmest color temp, then deselect CLEmode (writes 0), and then try to load profile. 
                        {
                            CCT_CLE[i].Clear();
                            CurrentWW_CLE[i].Clear();
                            CurrentCW_CLE[i].Clear();
                        }
                    }

                    // A stored voltage of 0 is shown as an empty box rather than "0".
                    if (Profile.TW_VoltWW_CLE != 0)
                    {
                        tbVoltageCLE_WW.Text = Profile.TW_VoltWW_CLE.ToString();
                    }
                    else
                        tbVoltageCLE_WW.Text = "";

                    if (Profile.TW_VoltCW_CLE != 0)
                    {
                        tbVoltageCLE_CW.Text = Profile.TW_VoltCW_CLE.ToString();
                    }
                    else
                        tbVoltageCLE_CW.Text = "";

                    // Any nonzero stored value checks the box.
                    ckboxEnCLE_Curr5.Checked = Convert.ToBoolean(Profile.EnCLE_Curr5);
                    ckboxEnCLE_Curr6.Checked = Convert.ToBoolean(Profile.EnCLE_Curr6);
                    
                    CLE_Validated();
                }
                else if (Profile.CLEmode == 0)
                {
                    // Only CLEmode 0 resets the CLE programming options. A value other than 0 or 1
                    // leaves both the options and the checkbox as they were.
                    programming_options["CLEMode"] = "False";
                    programming_options["cct_minmax"] = "";
                    ckboxTW_CustomLE.Checked = false;
                }
            }
            else // For single channel OTs only
            {
                // Single-channel products never use CLE, so the profile's CLEmode is forced to 0
                // regardless of what was loaded.
                panelTW_SyrovioLE.Visible = false;
                ckboxTunableWhite.Visible = false;
                ckboxConstLumen.Visible = true;
                Profile.CLEmode = 0;
            }



            // Set current
            if (Profile.SetCurrent < 0)
            {
                // With custom current selected, the combo selection is cleared and the default
                // goes into the custom box and the profile. Otherwise the combo looks for the item
                // "<default> mA" (a default of 700 looks for "700 mA"). It falls back to the first
                // item when that item is missing or custom part numbers are in use. The selection
                // handler is then called directly with null event args.
                if (ckboxCustomSetCurrent.Checked)
                {
                    cbboxSetCurrent.SelectedIndex = -1;
                    tboxCustomSetCurrent.Text = OTSelected.DefaultSetCurrent.ToString();
                    Profile.SetCurrent = OTSelected.DefaultSetCurrent;
                }
                else
                {
                    if (!UsingCustomPartNumbers
                        && cbboxSetCurrent.Items.Contains(OTSelected.DefaultSetCurrent.ToString() + " mA"))
                        cbboxSetCurrent.SelectedIndex = cbboxSetCurrent.Items.IndexOf(OTSelected.DefaultSetCurrent.ToString() + " mA");
                    else
                        cbboxSetCurrent.SelectedIndex = 0;
                    cbboxSetCurrent_SelectedIndexChanged(cbboxSetCurrent, null);
                }
            }
            else
            {
                // Finds the combo index matching the stored current. It stays -1 when the custom
                // box is checked or nothing matches.
                int itemIdx = -1;
                if (!ckboxCustomSetCurrent.Checked)
                {
                    if (UsingCustomPartNumbers)
                    {
                        // With custom part numbers, the position in OTSelectedPartList.Currents is
                        // used directly as the combo index.
                        for (int i = 0; i < OTSelectedPartList.Currents.Count; i++)
                        {
                            if (OTSelectedPartList.Currents[i] == Profile.SetCurrent)
                            {
                                itemIdx = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        int curVal = 0;
                        for (int i = 0; i < cbboxSetCurrent.Items.Count; i++)
                        {
                            // Strips "mA" and spaces before parsing, so "700 mA" yields 700. Items
                            // that do not parse are skipped.
                            if (Int32.TryParse(cbboxSetCurrent.Items[i].ToString().Replace("mA", "").Trim(),
                                out curVal))
                            {
                                // Did we find a value equal to the Setcurrent of the profile?
                                if (curVal == Profile.SetCurrent)
                                {
                                    itemIdx = i;
                                    break;
                                }
                            }
                        }
                    }
                }

                // With no match on a single-channel product, the value switches to the custom box.
                // On a two-channel product a miss changes nothing.
                if (itemIdx >= 0)
                    cbboxSetCurrent.SelectedIndex = itemIdx;
				else if (OTSelected.CurrentAddress2 == -1)
                {
                    ckboxCustomSetCurrent.Checked = true;
                    tboxCustomSetCurrent.Text = Profile.SetCurrent.ToString();
                }

            }

            ckboxEnableDimming.Checked = Profile.DimmingEnabled;
            tboxDimmingMinLevel.Text = Profile.DimmingMinLevel.ToString();
            // A value of -1 means the product lacks that feature. The group is shown only when
            // soft start or dim-to-off exists and EnableBitTW is not 1. DALIdefaultPower alone
            // keeps it hidden.
            if (OTSelected.HasSoftStart > -1 || OTSelected.HasDimToOff > -1 || OTSelected.DALIdefaultPower > -1)
            {
                if (OTSelected.EnableBitTW != 1) {

                    if (OTSelected.HasSoftStart > -1 || OTSelected.HasDimToOff > -1)
                    {
                        gboxArchFeatures.Visible = true;
                    }
                    else
                    {
                        gboxArchFeatures.Visible = false;
                    }

                    if (OTSelected.HasSoftStart > -1)
                    {
                        checkBox_soft_start.Visible = true;
                        if (Profile.HasSoftStart == 1) { checkBox_soft_start.Checked = true; } else { checkBox_soft_start.Checked = false; }
                    }
                    else
                    {
                        checkBox_soft_start.Visible = false;
                    }

                    if (OTSelected.HasDimToOff > -1)
                    {
                        checkBox_dim_to_off.Visible = true;
                        // This reads the 0-10V radio before the dimming-mode block further down
                        // sets it for this profile. It therefore reflects the radio's state from
                        // before this call.
                        checkBox_dim_to_off.Enabled = rbtnUse0_10VDimming.Checked && Profile.DimmingEnabled;
                        if (Profile.HasDimToOff == 1) { checkBox_dim_to_off.Checked = true; } else { checkBox_dim_to_off.Checked = false; }
                        // Dim2Off warning label
                        errorProvider_em_warranty.SetIconAlignment(labelDim2OffWarning, ErrorIconAlignment.MiddleLeft);
                        if (checkBox_dim_to_off.Enabled)
                        {
                            ShowDimToOffWarning();
                        }
                        else
                        {
                            HideDimToOffWarning();
                        }
                    }
                    else
                    {
                        checkBox_dim_to_off.Visible = false;
                        HideDimToOffWarning();
                    }
                }
                else
                {
                    gboxArchFeatures.Visible = false;
                }
            }
            else
            {
                gboxArchFeatures.Visible = false;
            }

            // Dimming modes are tried in priority order: 0-10V, AstroDIM, SensorDIM, then DALI.
            // The first one the product supports and the profile requests is selected.
            if (OTSelected.Has0_10VDimming && Profile.Use0_10VDimming)
            {
                rbtnUse0_10VDimming.Checked = true;
                if (OTSelected.AbsMinCurrentAddress > -1)
                {
                    rbtnDimFloorTrue1.Visible = true;
                    rbtnDimFloorStandart.Visible = true;
                    // A mode other than 0 or 1 leaves both floor radios unchecked.
                    rbtnDimFloorTrue1.Checked = Profile.AbsMinCurrentMode == 1;
                    rbtnDimFloorStandart.Checked = Profile.AbsMinCurrentMode == 0;
                }
                else
                {
                    rbtnDimFloorTrue1.Visible = false;
                    rbtnDimFloorStandart.Visible = false;
                }
            }
            else if (OTSelected.HasAstroDIM && Profile.UseAstroDIM)
            {
                rbtnUseAstroDim.Checked = true;
            }
            else if (OTSelected.HasSensorDIM && Profile.UseSensorDIM)
            {
                rbtnUseSensorDIM.Checked = true;
            }
            else if (OTSelected.HasDALI)
            {
                // This branch is reached only when Astro or Sensor dimming was requested but the
                // product lacks it. In that case Astro is selected and DALI and DEXAL are
                // unchecked.
                if (Profile.UseAstroDIM || Profile.UseSensorDIM)
                {
                    // Use Astro or Sensor Dim
                    rbtnUseDALI.Checked = false;
                    EnableDEXAL.Checked = false;
                    rbtnUseAstroDim.Checked = true;
                }
                else
                {
                    rbtnUseDALI.Checked = true;
                    EnableDEXAL.Checked = Profile.DALIdefaultPower == 1;
                }

                // A DALI type other than Log or Linear leaves both radios unchanged.
                if (Profile.DALIdefaultType == (int)DALItype.Log) {
                    radioDaliLog.Checked = true;
                }
                else if (Profile.DALIdefaultType == (int)DALItype.Linear) {
                    radioDaliLinear.Checked = true;
                }

                textBoxDaliInput.Text = Profile.DALIdefaultValue.ToString();                
            }

            // Show the option to force DEXAL on/off
            if (OTSelected.HasDEXAL == true)
            {
                // The DEXAL checkbox is only ever made visible here, never hidden.
                EnableDEXAL.Visible = true;
            }

            // Show Lumi Dim panel if the fw version have it
            gboxLumi.Visible = OTSelected.HasLumiDIM;

            // Check 'Enable' checkbox in Lumi DIM mode panel if it is enabled
            if (OTSelected.HasLumiDIM && Profile.UseLumiDIM)
            {
                // Only enables the Lumi checkbox. Its checked state is set near the end of this
                // method.
                checkBoxLumi.Enabled = true;
            }

            rbtnUseInternalValues.Visible = OTSelected.HasInternalNTCDerating;
            if (OTSelected.HasDriverThermalProtection)
            {
                // Products with internal NTC derating keep the driver thermal-protection group
                // hidden and unchecked.
                if (OTSelected.HasInternalNTCDerating)
                {
                    driver_thermap_protection_checkBox.Checked = false;
                    gbox_DriverOTP.Visible = false;
                }
                else
                {
                    gbox_DriverOTP.Visible = true;
                    driver_thermap_protection_checkBox.Visible = true;
                    if (Profile.UseOTP)
                    {
                        driver_thermap_protection_checkBox.Checked = true;
                    }
                    else
                    {
                        driver_thermap_protection_checkBox.Checked = false;
                    }
                }
            }
            else
            {
                gbox_DriverOTP.Visible = false;
                driver_thermap_protection_checkBox.Visible = false;
            }

            if (OTSelected.HasConfigDimLimits)
            {
                DimLimits.Visible = true;
                // A threshold of 1000 or 1500 selects one of two curves and writes the choice into
                // OTSelected. The curve is in place before UpdateDimmingChart runs below. Any
                // other value leaves the flags, radios and curve unchanged.
                if (Profile.DimThresholdMinVoltage == 1000)
                {
                    OTSelected.OT_Dim = true;
                    OTSelected.eldoLED_Dim = false;
                    radioButton_OT_Dim.Checked = true;
                    radioButton_eldoLED_Dim.Checked = false;
                    OTSelected.Dimming0_10VCurveX = new double[] { 0, 1, 8, 10 };
                }
                else if (Profile.DimThresholdMinVoltage == 1500)
                {
                    OTSelected.OT_Dim = false;
                    OTSelected.eldoLED_Dim = true;
                    radioButton_OT_Dim.Checked = false;
                    radioButton_eldoLED_Dim.Checked = true;
                    OTSelected.Dimming0_10VCurveX = new double[] { 0, 1.5, 9.1, 10 };
                }

            }
            else
            {
                DimLimits.Visible = false;
            }

            // The shared group box hosts one panel, picked in priority order: emergency, custom
            // hex fields, then power-cycle mode.
            gboxCol1Row1.Visible = (OTSelected.HasEMmode || OTSelected.HasCustomHexFields || OTSelected.CurrentAddress2 > -1);
            if (OTSelected.HasEMmode)
            {
                panelEmergency.Visible = true;
                panelCustomHEXFields.Visible = false;
                panelPowerCycleMode.Visible = false;
                gboxCol1Row1.Text = StringRes.Emergency_mode;

                em_current_textBox.Text = Profile.EMCurrent.ToString();
                em_voltage_textBox.Text = Profile.EMOutputVoltage.ToString();

                // An EM limit of -1 falls back to the product's general current range.
                int em_current_min = OTSelected.EMCurrentMin == -1 ? OTSelected.CurrentMin : OTSelected.EMCurrentMin;
                int em_current_max = OTSelected.EMCurrentMax == -1 ? OTSelected.CurrentMax : OTSelected.EMCurrentMax;
                // New number boxes are created and linked on every apply. Emergency voltage is
                // bounded to 10–55.
                numboxCustomSetEMCurrent = new NumberBox { Min = em_current_min, Max = em_current_max, Delta = 1, DeltaCtrl = 10, Suffix = "" };
                numboxCustomSetEMCurrent.LinkToTextBox(em_current_textBox);

                numboxCustomSetEMVoltage = new NumberBox { Min = 10, Max = 55, Delta = 1, DeltaCtrl = 10, Suffix = "" };
                numboxCustomSetEMVoltage.LinkToTextBox(em_voltage_textBox);

                // Runs after both boxes are filled, because it parses their text.
                calculate_em_power();
            }
            else if (OTSelected.HasCustomHexFields == true)
            {
                gboxCol1Row1.Text = StringRes.CustomHEXFields;
                panelEmergency.Visible = false;
                panelPowerCycleMode.Visible = false;
                panelCustomHEXFields.Visible = true;
            }
            else if (OTSelected.CurrentAddress2 > -1)
            {
                gboxCol1Row1.Text = StringRes.PowerCycleMode;
                panelPowerCycleMode.Visible = true;
                panelEmergency.Visible = false;
                panelCustomHEXFields.Visible = false;

                // The stored mode number does not match the radio's name: 0 selects
                // power_cycle_mode3. A value outside 0–2 leaves all three radios unchanged.
                if (Profile.PowerCycleMode == 0)
                {
                    power_cycle_mode3.Checked = true;
                }
                if (Profile.PowerCycleMode == 1)
                {
                    power_cycle_mode1.Checked = true;
                }
                if (Profile.PowerCycleMode == 2)
                {
                    power_cycle_mode2.Checked = true;
                }
            }

            UpdateDimmingChart();

            // NTC derating mode
            bool wasLEDDerateEnabled = Profile.LEDDerateEnabled;
            // The two derate flags are captured before the checkbox is set and restored right
            // after. The branches below therefore read the profile's loaded values, whatever the
            // checkbox's change handling does to them.
            bool wasInternalNTCDerateEnabled = Profile.InternalNTCDerateEnabled;
            ckboxEnableLEDTemp.Checked = (Profile.LEDDerateEnabled || (Profile.InternalNTCDerateEnabled && OTSelected.HasInternalNTCDerating));
            Profile.InternalNTCDerateEnabled = wasInternalNTCDerateEnabled;
            Profile.LEDDerateEnabled = wasLEDDerateEnabled;
            if (ckboxEnableLEDTemp.Checked)
            {
                rbtnUseLEDNTCValues.Checked = Profile.LEDDerateEnabled;
                rbtnUseInternalValues.Checked = Profile.InternalNTCDerateEnabled;
            }

            // When both flags are set, internal NTC derating takes precedence. PerformClick runs
            // the radio's click handling before the limits and texts are filled in.
            if (Profile.InternalNTCDerateEnabled)
            {
                rbtnUseInternalValues.PerformClick();
                numboxNTCMinLevel.Min = OTSelected.InternalNTCTopMinOutputLevel;
                numboxNTCMinLevel.Max = OTSelected.InternalNTCTopMaxOutputLevel;
                tboxInternalNTCStartT.Text = Profile.InternalNTCDerateStartT.ToString();
                tboxInternalNTCEndT.Text = Profile.InternalNTCDerateEndT.ToString();
                tboxNTCDerateMinLevel.Text = Profile.InternalNTCDerateMinLevel.ToString();
                // Wake up the 'validated' events
                InternalNTCDerateTextBox_Validated(null, null);
            }
            else if (Profile.LEDDerateEnabled)
            {
                rbtnUseLEDNTCValues.PerformClick();
                // Unlike the internal branch, only the Max of the minimum-level box is set here.
                numboxNTCMinLevel.Max = OTSelected.NTCTopMinOutputLevel;
                tboxResistanceStart.Text = Profile.LEDDerateStartR.ToString();
                tboxResistanceEnd.Text = Profile.LEDDerateEndR.ToString();
                tboxLEDDerateMinLevel.Text = Profile.LEDDerateMinLevel.ToString();
                // Wake up the 'validated' events
                NTCDerateTextBox_Validated(null, null);
            }

            // Runs after the NTC radios are set, because the warning depends on
            // rbtnUseLEDNTCValues.
            CheckFixtureProtectionWarning();
            checkBoxLumi.Checked = Profile.UseLumiDIM;
            // Overrides the DEXAL state chosen in the DALI branch above, so the profile's
            // DALIdefaultPower alone decides it.
            EnableDEXAL.Checked = Profile.DALIdefaultPower == 1;

            if (OTSelected.HasConstLumen && OTSelected.EnableBitTW < 0)
            {
                // Shows the current that counts as 100%. A SetCurrent of 700 gives "100% = 700mA".
                labelConstLumen100Per.Text = "100% = " + Profile.SetCurrent.ToString() + "mA";
                ckboxConstLumen.Checked = Profile.ConstLumenEnabled;
                CLMList.UpdateFromProfile(Profile);
                CLMList.FillDataGrid(dataGridViewConstLumen);
            }
            else
                labelConstLumen100Per.Text = "";

            if (OTSelected.HasVaux)
            {
                // An out-of-range selection falls back to the first Vaux button.
                if (Profile.VauxSelection < OTSelected.VauxVoltages.Length)
                {
                    VauxButtons[Profile.VauxSelection].Checked = true;
                }
                else
                    VauxButtons[0].Checked = true;

                // VauxEnable -1 forces Vaux on and locks the checkbox. A value of 0 or 1 lets the
                // user change it, starting from the profile. Other values leave the checkbox
                // untouched.
                if (OTSelected.VauxEnable == -1)
                {
                    checkBox_enable_vaux.Enabled = false;
                    checkBox_enable_vaux.Checked = true;
                }
                else if (OTSelected.VauxEnable == 0 || OTSelected.VauxEnable == 1)
                {
                    checkBox_enable_vaux.Enabled = true;
                    checkBox_enable_vaux.Checked = Profile.VauxEnable != 0;
                }
            }

            if (OTSelected.HasEndOfLifeIndicator)
            {
                ckboxEndOfLife.Checked = Profile.EndOfLifeEnabled;
                tboxEndOfLifekHours.Text = Profile.EndOfLifekHours.ToString();
            }

            if (OTSelected.HasLEDSET)
            {
                ckboxLEDSET.Checked = Profile.UseLEDSET;
            }

            // Top right corner UI stuff
            if (OTSelected.HasRunTime && Profile.RunTimekHours >= 0 && (Profile.RunTimeMinutes >= 0 || Profile.RunTimeHours >= 0))
            {
                // PROM products, which have no hour address, store minutes. These are added as
                // whole hours through integer division: 3 kHours and 150 minutes give 3000 + 2 =
                // 3002. FLASH products add the stored hours directly. A negative kHours, or
                // negative minutes and hours together, shows "---" instead.
                int runtime_in_hr = 0;
                // for PROM projects
                if (OTSelected.RunTimeAddressHr == -1)
                    runtime_in_hr = Profile.RunTimekHours * 1000 + Profile.RunTimeMinutes / 60;
                // for FLASH project
                else
                    runtime_in_hr = Profile.RunTimekHours * 1000 + Profile.RunTimeHours;
                labelRunTime.Text = string.Format(StringRes.Label_RunTime, runtime_in_hr);
            }
            else
                labelRunTime.Text = string.Format(StringRes.Label_RunTime, "---");

            // Values are shown as uppercase hex without a prefix, so 255 appears as "FF".
            if (OTSelected.HasCustomHexFields)
            {
                // We need to update the profile with these new custom hex fields because we don't have the correct profile file
                // for the advanced programming tool.
                // Iinstead of creating a new profile file, we dynamically update the current profile
                // as it is this profile that will be sent to the HW.

                textBoxCustomHex1.Text = Profile.CustomHexValue1.ToString("X");
                textBoxCustomHex2.Text = Profile.CustomHexValue2.ToString("X");
                textBoxCustomHex3.Text = Profile.CustomHexValue3.ToString("X");
                textBoxCustomHexShortAddress.Text = Profile.CustomHexValueShortAddress.ToString("X");
            }
            // After all controls are filled, the profile is marked unmodified and the settings are
            // marked valid.
            SetCurrentChanged();
            Profile.Modified = false;
            driverSettingsAreValid = true;
        }

        /// <summary>
        /// Shows the dim-to-off label with an error icon at its middle-left. HideDimToOffWarning
        /// undoes this by hiding the label and disposing the provider.
        /// </summary>
        void ShowDimToOffWarning()
        {
            errorProvider_Dim2OffWarn.SetIconAlignment(labelDim2OffWarning, ErrorIconAlignment.MiddleLeft);
            labelDim2OffWarning.Visible = true;
            errorProvider_Dim2OffWarn.SetError(labelDim2OffWarning, StringRes.Dim2OffWarning);
        }

        void HideDimToOffWarning()
        {
            labelDim2OffWarning.Visible = false;
            errorProvider_Dim2OffWarn.Dispose();
        }

        /// <summary>
        /// Shows the thermal-protection warning only when the product asks for it and LED NTC
        /// derating is the selected mode. ApplyProfile calls this after setting that radio.
        /// </summary>
        void CheckFixtureProtectionWarning()
        {
            bool show = OTSelected.NTCDerate_ShowWarning && rbtnUseLEDNTCValues.Checked;
            labelFlash.Visible = show;
            if (show)
            {
                errorProviderThermalProtect.SetError(labelDummy, StringRes.ThermalProtect_warning);
            }
            else
            {
                errorProviderThermalProtect.Dispose();
			}
		}

		/// <summary>
		/// Treats Lumi DIM as configured when the distribution type and week are positive and the
		/// year is 0 or more.
		/// </summary>
		bool isLumiDimConfigured()
		{
			return (Profile.Lumi_Light_Dist_Type > 0 && Profile.Lumi_Week > 0 && Profile.Lumi_Year > -1);
		}

        /// <summary>
        /// Saves to the profile's stored path when one is present. A null or blank path goes to the
        /// Save As dialog instead.
        /// </summary>
        void SaveProfile()
        {
            if (!String.IsNullOrWhiteSpace(Profile.FileFullName))
            {
                // File already has a .otprofile extension...
                Profile.SaveToXMLFile(Profile.FileFullName);
            }
            else
            {
                SaveProfileAs();
            }
        }

        /// <summary>
        /// Asks the user for a target file, starting in the last used folder or the default user
        /// folder.
        /// </summary>
        void SaveProfileAs()
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = StringRes.Dialog_SaveProfile;
                sfd.Filter = "OT Profile files (*.otprofile)|*.otprofile|All files(*.*)|*.*";
                sfd.DefaultExt = "otprofile";
                sfd.FileName = Profile.FileName;
                sfd.InitialDirectory = String.IsNullOrWhiteSpace(Settings.LastUsedFolderName) ? DefaultUserFolderName : Settings.LastUsedFolderName;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Takes the part after the last backslash and measures it without its
                    // extension. A 43-character name is rejected with nothing saved and the folder
                    // not remembered.
                    string[] fullname = sfd.FileName.Split('\\');
                    if (Path.GetFileNameWithoutExtension(fullname[fullname.Length - 1]).Length > 42)
                    {
                        MessageBox.Show("The filename length is more than 42 characters. Try to use a shorter one.", StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    Profile.SaveToXMLFile(sfd.FileName);
                    // The folder is remembered only after a successful save.
                    Settings.LastUsedFolderName = (new FileInfo(sfd.FileName)).DirectoryName;
                }
            }
        }

        /// <summary>
        /// Returns No without asking when the profile is unmodified or the tool is in production
        /// mode. Otherwise it returns the user's answer, with Cancel offered only when
        /// AllowCancelSaveProfile is set. A Yes answer saves first but is still returned as Yes
        /// even if the Save As dialog that follows is cancelled.
        /// </summary>
        DialogResult AskToSaveProfile()
        {
            // Use the 'unsaved changes' to check if we're done with the pre-existing file here:
            if (Profile.Modified && !ProductionMode)
            {
                MessageBoxButtons btns = AllowCancelSaveProfile ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(String.Format(StringRes.Msg_ProfileChangedAskSave, Profile.FileName), StringRes.String_ProgramName, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    SaveProfile();
                }

                return result;
            }

            return DialogResult.No;
        }
    }
}
