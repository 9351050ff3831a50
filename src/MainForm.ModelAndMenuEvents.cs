/*
 * Handles the main form's reactions to picking a driver model, choosing or typing a set current,
 * switching dimming and LED temperature derating, the Read and Auto Program buttons, and the
 * profile, settings and language menu items. Picking a model in cbboxOTModels sets OTSelected and
 * sizes every feature control to that model's abilities. It then reinitializes Profile for the
 * model and applies it to the form. Most other handlers copy the user's choice into Profile and
 * set Profile.Modified. The handlers share state through OTSelected, Profile, Settings, comPort
 * and a few flags such as driver_changed, last_dimming_option and IsAutoProgramming. Several
 * handlers set Checked or SelectedIndex on other controls, which raises those controls' own change
 * handlers in turn.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using OTProgramTool.utils;
using System.Drawing;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        #region UI Event Handlers
        /// <summary>
        /// Takes the model at the same index in OTList.Items as the combo selection, so the combo
        /// list and OTList.Items must stay in the same order. It sets limits and visibility from
        /// that model, picks default dimming options, sets the firmware minor version, and then
        /// calls Profile.InitProfile and ApplyProfile. All of this runs while
        /// tableLayoutPanelFeatures is suspended.
        /// </summary>
        private void cbboxOTModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means no model is selected. OTSelected is cleared and both save
            // items are disabled, so no profile can be saved without a model.
            if (cbboxOTModels.SelectedIndex < 0)
            {
                OTSelected = null;
                saveAsToolStripMenuItem.Enabled = false;
                saveProfileToolStripMenuItem.Enabled = false;
                return;
            }

            //driver has changed.
            driver_changed = true;

            // The finally block resumes the suspended panel even when a step below throws, so its
            // layout is not left frozen.
            try
            {
                //Speed up the masive change on the following controls...
                SuspendUpdate.Suspend(tableLayoutPanelFeatures);
                OTSelected = OTList.Items[cbboxOTModels.SelectedIndex];
                // An IDValue of 0 hides the output current group and disables saving. Outside
                // production mode, btnRead_Click also returns at once for ID 0.
                gboxOutputCurrent.Visible = OTSelected.IDValue != 0;
                saveAsToolStripMenuItem.Enabled = OTSelected.IDValue != 0;
                saveProfileToolStripMenuItem.Enabled = OTSelected.IDValue != 0;

                // Profile takes the model ID at once. The full profile reset for this model comes
                // near the end of this handler.
                Profile.OT_ID = OTSelected.IDValue;
                labelNAED.Text = OTSelected.NAED;
                tboxMinCurrent.Text = OTSelected.CurrentMin.ToString();
                tboxMaxCurrent.Text = OTSelected.CurrentMax.ToString();

                // Models whose Families contain "TW/2CH" get the two-channel current and voltage
                // panel. Every other model gets the single-channel panel.
                if (!OTSelected.Families.Contains("TW/2CH"))
                {
                    //Normal models
                    panelOutputCurrent.Visible = true;
                    panelOutputCurrentTW.Visible = false;

                    // The custom set-current box is limited to the model's range. For example, a
                    // model with CurrentMin 350 and CurrentMax 1050 accepts 350 to 1050.
                    numboxCustomSetCurrent.Max = OTSelected.CurrentMax;
                    numboxCustomSetCurrent.Min = OTSelected.CurrentMin;

                    ckboxTunableWhite.Checked = false;
                    // The LEDSET box is shown, and unchecked, only for models that support it.
                    if (OTSelected.HasLEDSET)
                    {
                        ckboxLEDSET.Visible = true;
                        ckboxLEDSET.Checked = false;
                    }
                    else
                    {
                        ckboxLEDSET.Visible = false;
                        panelOutputCurrent.Visible = true;
                    }
                }
                else
                {
                    //Dual chanel models
                    panelOutputCurrent.Visible = false;
                    panelOutputCurrentTW.Visible = true;
                    ckboxLEDSET.Visible = false;


                    // Both channels share one current range and one voltage range from the model.
                    // The warm and cool custom LE currents use the separate CustomLECurrent range.
                    numboxSetCurrentCh1.Max = OTSelected.CurrentMax;
                    numboxSetCurrentCh1.Min = OTSelected.CurrentMin;

                    numboxSetCurrentCh2.Max = OTSelected.CurrentMax;
                    numboxSetCurrentCh2.Min = OTSelected.CurrentMin;

                    numboxSetVoltageCh1.Max = OTSelected.VoltageMax;
                    numboxSetVoltageCh1.Min = OTSelected.VoltageMin;

                    numboxSetVoltageCh2.Max = OTSelected.VoltageMax;
                    numboxSetVoltageCh2.Min = OTSelected.VoltageMin;

                    numboxCCT.Min = OTSelected.CctMin;
                    numboxCCT.Max = OTSelected.CctMax;
                    
                    numboxCurrentWW.Min = OTSelected.CustomLECurrentMin;
                    numboxCurrentWW.Max = OTSelected.CustomLECurrentMax;
                    numboxCurrentCW.Min = OTSelected.CustomLECurrentMin;
                    numboxCurrentCW.Max = OTSelected.CustomLECurrentMax;
                    
                    numboxVoltageCLE_WW.Max = OTSelected.VoltageMax;
                    numboxVoltageCLE_WW.Min = OTSelected.VoltageMin;
                    numboxVoltageCLE_CW.Max = OTSelected.VoltageMax;
                    numboxVoltageCLE_CW.Min = OTSelected.VoltageMin;

                    // Each channel starts at the model's minimum current and minimum voltage.
                    // calculate_2ch_power runs after these text boxes are filled so that it works
                    // from the new defaults.
                    tboxSetCurrentCh1.Text = OTSelected.CurrentMin.ToString();
                    tboxSetCurrentCh2.Text = OTSelected.CurrentMin.ToString();

                    tboxSetVoltageCh1.Text = OTSelected.VoltageMin.ToString();
                    tboxSetVoltageCh2.Text = OTSelected.VoltageMin.ToString();

                    calculate_2ch_power();

                }

                // Rebuilds the set-current choices for the new model. The settings handler also
                // calls this after part-number options change.
                UpdateSetCurrentList();

                //Dimming settings
                gboxDimming.Visible = OTSelected.Has0_10VDimming || OTSelected.HasAstroDIM || OTSelected.HasSensorDIM || OTSelected.HasDALI;
                rbtnUse0_10VDimming.Visible = OTSelected.Has0_10VDimming;
                // When a model has both SensorDIM and AstroDIM, only the sensor radio is shown,
                // and the shared btnConfigAstroDIM button is relabelled for sensor dimming.
                if (OTSelected.HasSensorDIM)
                {
                    rbtnUseAstroDim.Visible = false;
                    rbtnUseSensorDIM.Visible = true;
                    btnConfigAstroDIM.Text = StringRes.Config_Sensor_Dim;
                }
                else if (OTSelected.HasAstroDIM)
                {
                    rbtnUseAstroDim.Visible = true;
                    rbtnUseSensorDIM.Visible = false;
                    btnConfigAstroDIM.Text = StringRes.Config_Astro_Dim;
                }
                else
                {
                    rbtnUseAstroDim.Visible = false;
                    rbtnUseSensorDIM.Visible = false;
                }

                EnableDEXAL.Visible = OTSelected.DALIdefaultPower > -1;

                rbtnUseDALI.Visible = OTSelected.HasDALI;

                // The master dimming switch can be changed only when the model has at least one
                // dimming method and CanDisableAllDimming is set. Otherwise the switch stays in
                // the state the code gives it.
                ckboxEnableDimming.Enabled = (OTSelected.Has0_10VDimming || OTSelected.HasAstroDIM || OTSelected.HasSensorDIM | OTSelected.HasDALI) && OTSelected.CanDisableAllDimming;

                // The dimming minimum level and the DALI value both start at the model's
                // MinDimmingLimit.
                numboxDimMinLevel.Min = OTSelected.MinDimmingLimit;

                //DALI minimum chages dinamically.
                numBoxDALIValue.Min = OTSelected.MinDimmingLimit;

                // The default method is AstroDIM if present, otherwise SensorDIM. The 0-10V radio
                // is checked after that, so if these radios share a container, 0-10V ends up
                // selected on models that have it.
                if (OTSelected.HasAstroDIM)
                {
                    rbtnUseAstroDim.Checked = true;
                }
                else if (OTSelected.HasSensorDIM)
                {
                    rbtnUseSensorDIM.Checked = true;
                }
                if (OTSelected.Has0_10VDimming)
                {
                    rbtnUse0_10VDimming.Checked = true;
                }

                EnableDEXAL.Visible = OTSelected.HasDEXAL;

                // For DALI models, dimming is switched on and the DALI radio is checked. A
                // DALIdefaultPower of 1 checks EnableDEXAL. DALIdefaultType chooses the log or
                // linear curve; any other value leaves both curve radios as they were.
                if (OTSelected.HasDALI)
                {
                    ckboxEnableDimming.Checked = true;
                    rbtnUseDALI.Checked = true;
                    EnableDEXAL.Checked = OTSelected.DALIdefaultPower == 1;
                    if (OTSelected.DALIdefaultType == (int)DALItype.Log)
                    {
                        radioDaliLog.Checked = true;
                    }
                    else if (OTSelected.DALIdefaultType == (int)DALItype.Linear)
                    {
                        radioDaliLinear.Checked = true;
                    }
                }
                

                //Lumi Dimming
                gboxLumi.Visible = OTSelected.HasLumiDIM;
                // The Lumi box is unchecked on every model change. It is enabled only for LumiDIM
                // models, and otherwise keeps its previous Enabled state.
                checkBoxLumi.Checked = false;
                if (OTSelected.HasLumiDIM)
                {
                    checkBoxLumi.Enabled = true;
                }
                    
                //Derating
                gboxLEDTemp.Visible = OTSelected.HasNTCDerating;
                ckboxEnableLEDTemp.Enabled = OTSelected.HasNTCDerating;
                // The NTC resistance ranges are fixed: start 0 to 100 and end 1 to 100. The NTC
                // minimum level runs from the model's MinDimmingLimit up to its
                // NTCTopMinOutputLevel.
                numboxNTCStartR.Min = 0;
                numboxNTCStartR.Max = 100;
                numboxNTCEndR.Min = 1;
                numboxNTCEndR.Max = 100;
                numboxNTCMinLevel.Min = OTSelected.MinDimmingLimit;
                numboxNTCMinLevel.Max = OTSelected.NTCTopMinOutputLevel;

                // The internal NTC limits are the same for every model: start temperature 55 to
                // 95, end temperature 60 to 100, and minimum level 10 to 75.
                numboxInternalNTCStartT.Min = 55;
                numboxInternalNTCStartT.Max = 95;
                numboxInternalNTCEndT.Min = 60;
                numboxInternalNTCEndT.Max = 100;
                numboxInternalNTCMinLevel.Min = 10;
                numboxInternalNTCMinLevel.Max = 75;

                gboxVaux.Visible = OTSelected.HasVaux;
                // The constant lumen group is also shown for any model whose CurrentAddress2 is 0
                // or more, even when HasConstLumen is false.
                gboxConstLumen.Visible = OTSelected.HasConstLumen || OTSelected.CurrentAddress2>-1;
                gboxEndOfLife.Visible = OTSelected.HasEndOfLifeIndicator;

                

                if (OTSelected.HasVaux)
                {
                    // Shows one button per Vaux voltage, labelled with the value plus "V", for
                    // example "24V" for 24. The buttons after those, up to index VauxMaxSelection
                    // inclusive, are hidden. With 3 voltages, buttons 0 to 2 are shown and 3 to
                    // VauxMaxSelection are hidden. So VauxButtons needs VauxMaxSelection + 1
                    // entries.
                    for (int i = 0; i < OTSelected.VauxVoltages.Length; i++)
                    {
                        VauxButtons[i].Text = OTSelected.VauxVoltages[i].ToString() + "V";
                        VauxButtons[i].Visible = true;
                    }
                    for (int i = OTSelected.VauxVoltages.Length; i <= OTConfigProfile.VauxMaxSelection; i++)
                    {
                        VauxButtons[i].Visible = false;
                    }
                }

                // With a port open, the status display is refreshed from the ID and status pair
                // returned by CheckOTStatusThenStop.
                if (comPort != null)
                {
                    UpdateMainFormStatus(comPort.CheckOTStatusThenStop(), false);
                }

                //Exceptionally FW version number less than current for derating on models lower than v2.0
                if ((OTSelected.IDValue == OTList.ItemIDs.LEDset_4000K_DALI) && (cbboxOTModels.Text.Contains("v2.0")))
                {
                    // Minor firmware version 4 is set only for the LEDset_4000K_DALI entry whose
                    // combo text contains "v2.0"; every other model gets 0. OTSelected and Profile
                    // both receive the value before InitProfile runs.
                    OTSelected.FirmMinorVersion = 4;
                    Profile.FirmMinorVersion = 4;
                }
                else
                {
                    OTSelected.FirmMinorVersion = 0;
                    Profile.FirmMinorVersion = 0;
                }
                // InitProfile runs after FirmMinorVersion is set, so the new profile is built with
                // it. ApplyProfile comes last, so the controls prepared above receive the
                // profile's values.
                Profile.InitProfile(OTSelected);

                ApplyProfile();

                // A model change drops any pending astro configuration change flag.
                astro_config_change = false;
            }
            finally
            {
                SuspendUpdate.Resume(tableLayoutPanelFeatures);
            }

        }

        

        /// <summary>
        /// Gets the current in one of two ways. With custom part numbers it takes
        /// OTSelectedPartList.Currents at the same index, so that list must line up with the combo
        /// items. Otherwise it strips "mA" from the text and parses the rest, so "700 mA" becomes
        /// "700" and then 700; text that doesn't parse gives 0. Profile.Modified is set even when
        /// the value did not change.
        /// </summary>
        void cbboxSetCurrent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbboxSetCurrent.SelectedIndex < 0) return;

            int sel_Curr = 0;
            if (UsingCustomPartNumbers)
            {
                sel_Curr = OTSelectedPartList.Currents[cbboxSetCurrent.SelectedIndex];
            }
            else
            {
                //Try to parse current from combobox string selected.
                int curr_val;
                if (int.TryParse(cbboxSetCurrent.Text.Replace("mA", "").Trim(), out curr_val))
                {
                    sel_Curr = curr_val;
                }
            }
            // When the custom override is checked, the text box keeps the user's value, and only
            // Profile takes the combo's current.
            if (!ckboxCustomSetCurrent.Checked)
                tboxCustomSetCurrent.Text = sel_Curr.ToString();

            Profile.SetCurrent = sel_Curr;
            SetCurrentChanged();
            Profile.Modified = true;
        }

        /// <summary>
        /// Shows or hides panelDimming and stores the switch in Profile.DimmingEnabled. On enable,
        /// it restores the method from last_dimming_option when that is known, otherwise from the
        /// Profile flags. Each branch sets a radio and its Profile flag together through chained
        /// assignment. Dim-to-off is allowed only with 0-10V. Every other method disables and
        /// unchecks it, hides its warning and sets HasDimToOff to 0. A HasDimToOff of -1 leaves the
        /// dim-to-off controls untouched.
        /// </summary>
        private void ckboxEnableDimming_CheckedChanged(object sender, EventArgs e)
        {
            Profile.DimmingEnabled = panelDimming.Visible = ckboxEnableDimming.Checked;


            if (Profile.DimmingEnabled)
            {
                if (last_dimming_option != DimOptions.Unknown)
                {
                    switch (last_dimming_option)
                    {
                        case DimOptions.Zero2Ten:
                            // The chained assignment gives the radio and the Profile flag the same
                            // value, so the two cannot disagree after this handler.
                            rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = true;
                            rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                            rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;

                            if (Profile.HasDimToOff != -1)
                            {
                                checkBox_dim_to_off.Enabled = true;
                                ShowDimToOffWarning();
                            }
                            break;
                        case DimOptions.AstroDIM:
                            rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                            rbtnUseAstroDim.Checked = Profile.UseAstroDIM = true;
                            rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;

                            if (Profile.HasDimToOff != -1)
                            {
                                checkBox_dim_to_off.Enabled = false;
                                checkBox_dim_to_off.Checked = false;
                                Profile.HasDimToOff = 0;
                                HideDimToOffWarning();
                            }
                            break;
                        // DALI clears all three other method flags. The DALI radio itself is not
                        // touched here.
                        case DimOptions.DALI:
                            rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                            rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                            rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;

                            if (Profile.HasDimToOff != -1)
                            {
                                checkBox_dim_to_off.Enabled = false;
                                checkBox_dim_to_off.Checked = false;
                                Profile.HasDimToOff = 0;
                                HideDimToOffWarning();
                            }
                            break;

                        case DimOptions.SensorDIM:
                            rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                            rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                            rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = true;

                            if (Profile.HasDimToOff != -1)
                            {
                                checkBox_dim_to_off.Enabled = false;
                                checkBox_dim_to_off.Checked = false;
                                Profile.HasDimToOff = 0;
                                HideDimToOffWarning();
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // With no remembered option, the Profile flags are checked in this order:
                    // 0-10V, AstroDIM, SensorDIM, then the model's DALI support. Only the DALI
                    // branch also checks EnableDEXAL. If none apply, the method controls stay as
                    // they are.
                    if (Profile.Use0_10VDimming)
                    {
                        rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = true;
                        rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                        rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;


                        if (Profile.HasDimToOff != -1)
                        {
                            checkBox_dim_to_off.Enabled = true;
                            ShowDimToOffWarning();
                        }
                    }
                    else if (Profile.UseAstroDIM)
                    {
                        rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                        rbtnUseAstroDim.Checked = Profile.UseAstroDIM = true;
                        rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;

                        if (Profile.HasDimToOff != -1)
                        {
                            checkBox_dim_to_off.Enabled = false;
                            checkBox_dim_to_off.Checked = false;
                            HideDimToOffWarning();
                            Profile.HasDimToOff = 0;
                        }
                    }
                    else if (Profile.UseSensorDIM)
                    {
                        rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                        rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                        rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = true;

                        if (Profile.HasDimToOff != -1)
                        {
                            checkBox_dim_to_off.Enabled = false;
                            checkBox_dim_to_off.Checked = false;
                            HideDimToOffWarning();
                            Profile.HasDimToOff = 0;
                        }
                    }
                    else if (OTSelected.HasDALI)
                    {
                        rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                        rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                        rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                        EnableDEXAL.Checked = true;

                        if (Profile.HasDimToOff != -1)
                        {
                            checkBox_dim_to_off.Enabled = false;
                            checkBox_dim_to_off.Checked = false;
                            HideDimToOffWarning();
                            Profile.HasDimToOff = 0;
                        }
                    }
                }
            }
            else
            {
                // Switching dimming off clears all three method flags and turns off dim-to-off.
                // last_dimming_option is not changed here, so a later enable can restore the
                // remembered method.
                rbtnUse0_10VDimming.Checked = Profile.Use0_10VDimming = false;
                rbtnUseAstroDim.Checked = Profile.UseAstroDIM = false;
                rbtnUseSensorDIM.Checked = Profile.UseSensorDIM = false;
                
                if (Profile.HasDimToOff != -1)
                {
                    checkBox_dim_to_off.Enabled = false;
                    checkBox_dim_to_off.Checked = false;
                    HideDimToOffWarning();
                    Profile.HasDimToOff = 0;
                }
            }
            // Code that changes the box also reaches this line. For example,
            // cbboxOTModels_SelectedIndexChanged checking the box for a DALI model raises this
            // handler.
            Profile.Modified = true;
        }

        /// <summary>
        /// On enable, selects the external NTC radio, runs the fixture protection warning, unchecks
        /// LEDSET and hides the internal panel. It then fills the resistance and minimum boxes from
        /// Profile and validates each one. On disable, it hides labelFlash, and the combined
        /// assignment below hides the derate panels.
        /// </summary>
        void ckboxEnableLEDTemp_CheckedChanged(object sender, EventArgs e)
        {
            Console.WriteLine("Entering list_changed");
            if (ckboxEnableLEDTemp.Checked)
            {
                rbtnUseLEDNTCValues.Checked = true;
                CheckFixtureProtectionWarning();
                Profile.LEDDerateEnabled = panelConfigThermalProtections.Visible = panelLEDDerate.Visible = true;
            }
            else
            {
                labelFlash.Visible = false;
            }

            // LED derating counts as enabled only while the box is checked and the external NTC
            // radio is selected. The assignment inside the first branch is overwritten here.
            Profile.LEDDerateEnabled = panelConfigThermalProtections.Visible = panelLEDDerate.Visible = ckboxEnableLEDTemp.Checked && rbtnUseLEDNTCValues.Checked;

            if (ckboxEnableLEDTemp.Checked)
            {
                ckboxLEDSET.Checked = false;
                panelInternalDerate.Visible = false;
                tboxResistanceStart.Text = Profile.LEDDerateStartR.ToString();
                tboxResistanceEnd.Text = Profile.LEDDerateEndR.ToString();
                tboxLEDDerateMinLevel.Text = Profile.LEDDerateMinLevel.ToString();
                // Calls the validation handler directly, with the box as sender and null event
                // args, so the freshly filled values go through the same checks as typed ones.
                NTCDerateTextBox_Validated(tboxResistanceStart, null);
                NTCDerateTextBox_Validated(tboxResistanceEnd, null);
                NTCDerateTextBox_Validated(tboxLEDDerateMinLevel, null);
            }
            else
            {
                // This branch runs only when the box is unchecked, so the expression gives false.
                // That disables internal derating in Profile and hides its panel, while the
                // internal text boxes are refilled from Profile.
                if (rbtnUseInternalValues.Checked)
                {
                    Profile.InternalNTCDerateEnabled = panelInternalDerate.Visible = ckboxEnableLEDTemp.Checked && rbtnUseInternalValues.Checked;
                    tboxInternalNTCStartT.Text = Profile.InternalNTCDerateStartT.ToString();
                    tboxInternalNTCEndT.Text = Profile.InternalNTCDerateEndT.ToString();
                    tboxNTCDerateMinLevel.Text = Profile.InternalNTCDerateMinLevel.ToString();
                }
            }

            Profile.Modified = true;
        }


        /// <summary>
        /// Stores the override in Settings.UseCustomSetCurrent and enables the combo only while the
        /// text box is disabled. Setting the index to -1 raises
        /// cbboxSetCurrent_SelectedIndexChanged, which returns early. Selecting index 0 writes the
        /// first entry into Profile through that handler, and needs a non-empty list.
        /// </summary>
        void ckboxCustomSetCurrent_CheckedChanged(object sender, EventArgs e)
        {
            Settings.UseCustomSetCurrent = tboxCustomSetCurrent.Enabled = ckboxCustomSetCurrent.Checked;
            cbboxSetCurrent.Enabled = !tboxCustomSetCurrent.Enabled;
            if (!cbboxSetCurrent.Enabled)
            {
                //Unselect combobox
                cbboxSetCurrent.SelectedIndex = -1;
            }
            else
            {
                //Always select first element
                cbboxSetCurrent.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Parses the whole text with int.Parse, so the text must hold a whole number.
        /// Profile.Modified is set only when the value changes: 700 replaced by 700 leaves the flag
        /// alone, while 700 replaced by 500 sets it.
        /// </summary>
        private void tboxCustomSetCurrent_Validated(object sender, EventArgs e)
        {
            TextBox txtbox = sender as TextBox;
            if (txtbox == null) return;
            int saved_curr = Profile.SetCurrent;
            Profile.SetCurrent = int.Parse(txtbox.Text);
            SetCurrentChanged();
            if (Profile.SetCurrent != saved_curr)
            {
                Profile.Modified = true;
            }
        }
        #endregion

        #region Buttons Event Handlers
        /// <summary>
        /// formScanBarcode refers to the barcode dialog, which gets this form and is disposed when
        /// it closes.
        /// </summary>
        private void btnBarcode_Click(object sender, EventArgs e)
        {
            using (formScanBarcode = new FormScanBarcode(this))
                formScanBarcode.ShowDialog();
        }
        /// <summary>
        /// Outside production mode, it reads only when a model is selected and the driver reports
        /// that model's ID, and otherwise returns silently. In production mode it needs a loaded
        /// profile file and a driver ID that is in the selected model's compatible list. It then
        /// adopts that ID and switches the combo to the driver's model. A firmware check follows,
        /// then the read with a wait cursor, and then a result message.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {

            if (ProductionMode == false)
            {
                if (OTSelected.IDValue == 0) return;
                if (comPort.CheckOTStatusThenStop().Item1 != OTSelected.IDValue) return;
            }
            else
            {
                // Item1 of the status pair is the ID reported by the driver. It is used both to
                // check compatibility and to find the matching combo entry.
                Tuple<int, int> otstatus = comPort.CheckOTStatusThenStop();

                int idx = OTList.GetIndexFromID(otstatus.Item1);
                if(Profile.FileName == null)
                {
                    MessageBox.Show(StringRes.Msg_Auto_NoProfile, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (OTSelected.ProfileUpgrade.CompatibleIDList.Contains(otstatus.Item1))
                    Profile.OT_ID = otstatus.Item1;
                else
                {
                    MessageBox.Show(StringRes.Msg_Auto_ProfileMismatch, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Setting SelectedIndex reruns cbboxOTModels_SelectedIndexChanged. That resets
                // OT_ID to the model's IDValue and rebuilds the profile before the read. An ID
                // with no combo entry gives -1 and skips the switch.
                if (idx >= 0 && Profile.OT_ID == otstatus.Item1)
                    cbboxOTModels.SelectedIndex = idx;
            }
            if (!DriverFirmwareIsCompatible())
            {
                MessageBox.Show(StringRes.Msg_Auto_ProgramWrongVersion, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The wait cursor covers the blocking read. The form returns to the default cursor
            // before any message box appears.
            Cursor = Cursors.WaitCursor;
            bool res = ReadProfileFromOT();
            Cursor = Cursors.Default;

            if (res)
            {
                MessageBox.Show(StringRes.Msg_DriverReadOkay, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After a good read, a profile loaded from a file is marked modified because it no
                // longer matches that file. A profile with no file name keeps its flag.
                if (Profile.FileName != null)
                    Profile.Modified = true;
            }
            else
            {
                // The failure message ends with read_ot_error_reason after a space.
                MessageBox.Show(StringRes.Msg_DriverReadError + " " + read_ot_error_reason, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs auto programming in order. First come the guards: no model unless barcode start is
        /// on, unsaved edits in production mode, and Lumi dimming that is used but not configured.
        /// Next comes the optional PO dialog. Then a modal FormAutoProgram is shown in a loop.
        /// IsAutoProgramming is true only while that dialog is in use, and the status is refreshed
        /// afterwards.
        /// </summary>
        private void btnAutoProgram_Click(object sender, EventArgs e)
        {
            if (OTSelected.IDValue == 0 & !Settings.startBarcode)
                return;
            if (ProductionMode && Profile.Modified)
            {
                MessageBox.Show(StringRes.Msg_Auto_ProfileChanged, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (OTSelected.HasLumiDIM && Profile.UseLumiDIM)
            {
                if (!isLumiDimConfigured())
                {
                    MessageBox.Show(StringRes.MsgConfigLuminaireInfo, StringRes.String_ProgramName, MessageBoxButtons.OK);
                    return;
                }
            }

            // PO information is read back from Properties.Settings.Default after the PO dialog
            // closes. In PO mode, an empty POInfo stops here before auto programming starts.
            if (Properties.Settings.Default.POInterruptionMode)
            {
                using (Form_PO po_form = new Form_PO())
                    po_form.ShowDialog();

                Console.WriteLine(Properties.Settings.Default.POInfo);
                Console.WriteLine(Properties.Settings.Default.FixtureInfo);
                
            }

            if (Properties.Settings.Default.POInfo == "" && Properties.Settings.Default.POInterruptionMode == true) return;

            IsAutoProgramming = true;

            // Modal dialog box
            using (formAutoProgram = new FormAutoProgram(this))
            {
                // Initiate the program sequence
                AutoProgSuccessCounter = 0;
                formAutoProgram.ShowCounters(true);
                formAutoProgram.SetCounterSuccess(0);
                DialogResult dialogResult;
                // Each pass resets the failure counter and sets the state to NotConnected before
                // showing the dialog. The success counter is reset only once, before the loop, so
                // it adds up across passes. The dialog is shown again while it closes with OK and
                // the state is OTProgError.
                do
                {
                    formAutoProgram.ButtonText = StringRes.Cancel;
                    AutoProgErrorCounter = 0;
                    formAutoProgram.SetCounterFailure(0);
                    autoProgState = AutoProgState.NotConnected;
                    formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.Disconnected);
                    dialogResult = formAutoProgram.ShowDialog();
                } while (dialogResult == DialogResult.OK && autoProgState == AutoProgState.OTProgError);
            }
            IsAutoProgramming = false;
            UpdateMainFormStatus(comPort.CheckOTStatusThenStop(), false);
        }
        #endregion

        #region Menu Event Handlers
        /// <summary>
        /// Cancel in the save prompt keeps the current profile. Otherwise the profile is reset for
        /// the current model and loses its file name before being applied.
        /// </summary>
        private void newProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AskToSaveProfile() != DialogResult.Cancel)
            {
                Profile.InitProfile(OTSelected);  // empty profile
                Profile.FileFullName = null;
                ApplyProfile();
            }
        }

        /// <summary>
        /// Moves focus to labelNAED first. In WinForms, leaving a control validates it, and if
        /// validation cancels, focus stays put and Focused is false, so the open is skipped.
        /// Production mode opens anyway. Cancelling the file dialog returns focus to the earlier
        /// control. driver_changed is cleared whether or not a file was opened.
        /// </summary>
        private void openProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Workaround to lost focus due to NAED clicking
            Control LastFocusedControl = ActiveControl;
            labelNAED.Focus();

            if (labelNAED.Focused || ProductionMode)
            {
                if (AskToSaveProfile() == DialogResult.Cancel) return;

                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Title = StringRes.Dialog_OpenProfile;
                    ofd.Filter = "OT Profile files (*.otprofile)|*.otprofile|All files(*.*)|*.*";
                    ofd.DefaultExt = "otprofile";
                    ofd.CheckFileExists = true;
                    // Starts in the last used folder, or in DefaultUserFolderName when that
                    // setting is null or blank.
                    ofd.InitialDirectory = (string.IsNullOrWhiteSpace(Settings.LastUsedFolderName)) ? DefaultUserFolderName : Settings.LastUsedFolderName;

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        LoadProfile(ofd.FileName);

                    }
                    else
                    {
                        LastFocusedControl.Select();
                    }
                }

            }


            driver_changed = false;
        }

        /// <summary>
        /// Uses the same focus check as opening. It writes only when the profile is modified or has
        /// no file name, so an unchanged saved profile is not written again.
        /// </summary>
        private void saveProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Workaround to lost focus due to NAED clicking
            Control LastFocusedControl = ActiveControl;
            labelNAED.Focus();

            if (labelNAED.Focused)
            {
                if (Profile.Modified || Profile.FileName == null)
                {
                    SaveProfile();
                }
                LastFocusedControl.Select();
            }
        }

        /// <summary>
        /// Save As always runs SaveProfileAs once the focus check passes, whatever the modified
        /// state.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Workaround to lost focus due to NAED clicking
            Control LastFocusedControl = ActiveControl;
            labelNAED.Focus();

            if (labelNAED.Focused)
            {
                SaveProfileAs();
                LastFocusedControl.Select();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the current Settings into the dialog. On OK, it copies them back, refreshes the
        /// set-current list, reloads the model configuration file and refills the model combo. If
        /// the reload fails, a message names the file and working folder and the program exits with
        /// code 1. On cancel, it refreshes the list only when the dialog saved a part list.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            using (FormSettings settingDlg = new FormSettings(this))
            {
                settingDlg.UseCustomPartNumbers = Settings.UseCustomPartNumbers;
                settingDlg.DefaultProfileFolder = Settings.DefaultProfileFolderName;
                settingDlg.LoggingEnabled = Settings.enableLogging;
                settingDlg.LoggingFolder = Settings.loggingFolder;
                settingDlg.StartBarcodeEnabled = Settings.startBarcode;
                settingDlg.BarcodeInteruptionEnabled = Settings.barcodeInteruption;
                settingDlg.POInterruptionEnabled = Settings.poInterruption;
                settingDlg.check_dr_filter1_Enabled = Settings.dr_filter1;
                settingDlg.check_dr_filter2_Enabled = Settings.dr_filter2;
                settingDlg.check_dr_filter3_Enabled = Settings.dr_filter3;
                settingDlg.check_dr_filter4_Enabled = Settings.dr_filter4;
                settingDlg.check_profile_barcode_Enabled = Settings.save_barcode;
                if (settingDlg.ShowDialog() == DialogResult.OK)
                {

                    Settings.UseCustomPartNumbers = settingDlg.UseCustomPartNumbers;
                    // The list is rebuilt right after UseCustomPartNumbers changes, so the
                    // set-current choices come from the newly selected source.
                    UpdateSetCurrentList();
                    Settings.DefaultProfileFolderName = settingDlg.DefaultProfileFolder;
                    Settings.enableLogging = settingDlg.LoggingEnabled;
                    Settings.loggingFolder = settingDlg.LoggingFolder;
                    Settings.startBarcode = settingDlg.StartBarcodeEnabled;
                    Settings.barcodeInteruption = settingDlg.BarcodeInteruptionEnabled;
                    Settings.poInterruption = settingDlg.POInterruptionEnabled;
                    Settings.dr_filter1 = settingDlg.check_dr_filter1_Enabled;
                    Settings.dr_filter2 = settingDlg.check_dr_filter2_Enabled;
                    Settings.dr_filter3 = settingDlg.check_dr_filter3_Enabled;
                    Settings.dr_filter4 = settingDlg.check_dr_filter4_Enabled;
                    Settings.save_barcode = settingDlg.check_profile_barcode_Enabled;
                    if (!OTList.LoadFromXMLFile(Str_OTConfigFileName))
                    {
                        MessageBox.Show(StringRes.Msg_LoadOTConfigError + " " + Str_OTConfigFileName + " " + Environment.CurrentDirectory.ToString(), StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Environment.Exit(1);
                    }
                    OTList.FillModelComboList(cbboxOTModels);
                }
                else
                {
                    if (settingDlg.PartListSaved)
                        UpdateSetCurrentList();
                }
            }

        }
        
        
        /// <summary>
        /// Only the US and Mexico items change the language. Each one sets Settings.Language and
        /// the flag image, saves the language to Properties.Settings.Default, and sets the thread
        /// cultures; any other item returns at once. Any exception in the try is swallowed, and
        /// ApplyStringLanguage still runs afterwards.
        /// </summary>
        private void ToolStripMenuItemFlags_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem flag = sender as ToolStripMenuItem;
            if (flag == null) return;
            try
            {
                CultureInfo culture;
                if (flag == toolStripMenuItemUS)
                {
                    Settings.Language = "en-US";
                    culture = new CultureInfo(Settings.Language);
                    toolStripMenuItemFlag.Image = imageListFlags.Images[(int)Flags.US];
                    Properties.Settings.Default.Language = "en-US";
                    Properties.Settings.Default.Save();
                }
                else if (flag == toolStripMenuItemMexico)
                {
                    Settings.Language = "es-MX";
                    culture = new CultureInfo(Settings.Language);
                    toolStripMenuItemFlag.Image = imageListFlags.Images[(int)Flags.Mexico];
                    Properties.Settings.Default.Language = "es-MX";
                    Properties.Settings.Default.Save();

                }
                else
                {
                    return;
                }

                // CurrentCulture controls number formatting, such as the current values written
                // with ToString. CurrentUICulture controls which resource strings are loaded. Both
                // are set only for the thread running this handler.
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            catch (Exception)
            { 
            }

            // After the texts are reapplied, the modified handler is called directly with null
            // event args, so the modified indicator is shown again in the new language.
            ApplyStringLanguage();

            //Update the modified status on the screen.
            Profile_ModifiedStateChanged(Profile, null);
        }
        #endregion
    }
}
