/*
 * Localizes the main form, keeps the temperature-derating limits consistent, fills the
 * output-current list and drives the driver status bar and the auto-programming cycle.
 * UpdateMainFormStatus receives a pair of the driver ID (or a negative ComPort.OTStatus) and the
 * firmware minor version. It updates the status strip, and through CompatibleItemRotator and
 * SwitchItems it can swap model list positions and reselect OTSelected. DoAutoProgramming routes
 * each status through autoProgState into the AutoProgCheck methods, which call DoProgramming to
 * write, log, report and print. programming_options and otData are shared by these methods and are
 * cleared after each report, so the next run starts empty.
 */
using System;



using System.Drawing;



using System.Windows.Forms;


using System.Diagnostics;




using System.Threading;


using System.Windows.Forms.DataVisualization.Charting;


using OTProgramTool.beans;



namespace OTProgramTool

{
    /// <summary>

    /// The main windows form of the OTProgramTool.

    /// </summary>

    public partial class MainForm : Form

    {

        /// <summary>

        /// Apply language settings to all string resources.

        /// </summary>

        private void ApplyStringLanguage()

        {

            // Every caption is reassigned from StringRes, so calling this method again relabels
            // the whole form with whatever the resources resolve to at that moment.
            this.Text = StringRes.MainForm_Title;


            // Menu Strip

            fileToolStripMenuItem.Text = StringRes.Menu_File;

            newProfileToolStripMenuItem.Text = StringRes.Menu_File_NewProfile;

            openProfileToolStripMenuItem.Text = StringRes.Menu_File_OpenProfile;

            saveProfileToolStripMenuItem.Text = StringRes.Menu_File_SaveProfile;

            saveAsToolStripMenuItem.Text = StringRes.Menu_File_SaveAs;

            exitToolStripMenuItem.Text = StringRes.Menu_File_Exit;


            toolsToolStripMenuItem.Text = StringRes.Menu_Tools;

            settingsToolStripMenuItem.Text = StringRes.Menu_Settings;

            helpToolStripMenuItem.Text = StringRes.Menu_Help;

            aboutToolStripMenuItem.Text = StringRes.Menu_HelpAbout;

            manualToolStripMenuItem.Text = StringRes.Menu_HelpManual;

            diagnosticsToolStripMenuItem.Text = StringRes.Menu_Diagnostics;

            temperatureToolStripMenuItem.Text = StringRes.Menu_Temperature;

            printSettingsToolStripMenuItem.Text = StringRes.Menu_PrintSettings;

            dashboardSettingsToolStripMenuItem.Text = StringRes.Menu_CloudSettings;


            labelSelectModel.Text = StringRes.Label_SelectDriverModel;

            // The label's width is read after its new text is set, and the label is right-aligned
            // so it ends 10 px left of the model combo box; e.g. a combo Left of 200 and a label
            // width of 120 give Left = 200 - 120 - 10 = 70.
            labelSelectModel.Left = cbboxOTModels.Left - (labelSelectModel.Right - labelSelectModel.Left) - 10;


            // Output Current
            gboxOutputCurrent.Text = StringRes.Groupbox_OutputCurrent;

            labelShowMaxCurrent.Text = StringRes.Label_Max_Current;

            labelShowMinCurrent.Text = StringRes.Label_Min_Current;

            labelSetOutputCurrent.Text = StringRes.Label_Set_Output_Current;

            ckboxCustomSetCurrent.Text = StringRes.CheckBox_CustomSetCurrent;

            labelOutputPWMMode.Text = StringRes.Label_OutputPWMMode;

            // Dimming

            gboxDimming.Text = "";

            ckboxEnableDimming.Text = StringRes.Checkbox_EnableDimming;


            labelDimmingMinLevel.Text = StringRes.Label_DimmingMinLevel;

            label9.Text = StringRes.Label_DimmingMinLevel;


            rbtnUse0_10VDimming.Text = StringRes.RadioButton_10VDimming;

            rbtnUseAstroDim.Text = StringRes.RadioButton_AstroDIM;

            rbtnUseSensorDIM.Text = StringRes.RadioButton_SensorDIM;


            // With no model selected, or a model without sensor dimming, the shared configure
            // button falls back to the Astro caption.
            if(OTSelected != null && OTSelected.HasSensorDIM)
            {

                btnConfigAstroDIM.Text = StringRes.Config_Sensor_Dim;

            }
            else
            {

                btnConfigAstroDIM.Text = StringRes.Config_Astro_Dim;

            }

            EnableDEXAL.Text = StringRes.Enable_DEXAL;

            radioDaliLinear.Text = StringRes.FormSettings_Linear;

            radioDaliLog.Text = StringRes.Logarithmic;

            //LED Temp

            gboxLEDTemp.Text = "";

            ckboxEnableLEDTemp.Text = StringRes.Checkbox_EnableLEDTempProtect;

            rbtnUseLEDNTCValues.Text = StringRes.Fixture_thermal_protection;

            rbtnUseInternalValues.Text = StringRes.Driver_Thermal_Protection;

            labelTempStart.Text = StringRes.Label_TempProtectStartR;

            labelTempEnd.Text = StringRes.Label_TempProtectEndR;

            labelNTCDerateMinLevel.Text = StringRes.Label_TempProtectMinDim;


            //Toolbar

            btnBarcode.Text = StringRes.Button_Barcode;

            btnAutoProgram.Text = StringRes.Button_AutoProgram;

            btnRead.Text = StringRes.Button_Read;

            btnView0_10VDimChart.Text = StringRes.Button_ViewDimCurve;

            // Both dimming-curve buttons show the same caption.
            btnViewDALIDimChart.Text = StringRes.Button_ViewDimCurve;

            btnViewNTCDeratingCurve.Text = StringRes.Button_ViewNTCCurve;

            btnViewGraphCLM.Text = StringRes.Button_ViewGraph;


            gboxVaux.Text = StringRes.Groupbox_AuxOutput;

            checkBox_enable_vaux.Text = StringRes.EnableAuxiliaryOutput;

            ckboxConstLumen.Text = StringRes.Groupbox_ConstLumen;

            labelkHours1.Text = labelkHours2.Text = StringRes.Label_kHours;

            // "---" fills the format's placeholder, so the run-time label shows no number here.
            labelRunTime.Text = String.Format(StringRes.Label_RunTime, "---");

            ckboxEndOfLife.Text = StringRes.Groupbox_EndOfLife;

            labelSetEndOfLife.Text = StringRes.Label_SetEndOfLifeTime;


            gboxArchFeatures.Text = StringRes.Architectural_Features;

            checkBox_soft_start.Text = StringRes.Soft_start;

            checkBox_dim_to_off.Text = StringRes.Dim_to_off;


            driver_thermap_protection_checkBox.Text = StringRes.Enable;

            gbox_DriverOTP.Text = StringRes.Driver_Thermal_Protection;


            labelDim2OffWarning.Text = StringRes.Dim2OffWarning;


            label15.Text = StringRes.Scene11;

            label16.Text = StringRes.Scene12;

            label17.Text = StringRes.Scene13;

            label18.Text = StringRes.ShortAddress;


            checkBoxLumi.Text = StringRes.Enable_LUMI;

            btnConfigLumiDIM.Text = StringRes.Config_Lumi_Dim;



            // Each check is wrapped so that any exception, for example from OTSelected being null,
            // leaves the group box title unchanged instead of stopping the relabelling.
            try

            {

                if(OTSelected.HasCustomHexFields)

                {

                    gboxCol1Row1.Text = StringRes.CustomHEXFields;

                }

            }

            catch (Exception)

            {}

            // This runs after the custom HEX check, so if a model has both flags the
            // emergency-mode title wins.
            try

            {

                if (OTSelected.HasEMmode)

                {

                    gboxCol1Row1.Text = StringRes.Emergency_mode;

                }

            }

            catch (Exception)

            { }



            em_current_label.Text = StringRes.Current;

            em_voltage_label.Text = StringRes.Output_voltage;

            em_power_label.Text = StringRes.Power;

            // Runs after the emergency labels are set.
            calculate_em_power();



            DimLimits.Text = StringRes.Label_0_10V_Threshold;

            radioButton_OT_Dim.Text = StringRes.RadioButton_OTDim;

            radioButton_eldoLED_Dim.Text = StringRes.RadioButton_eldoLEDDim;



            statusLabelCloudStatus.Text = StringRes.CloudServices;

            SetToolTips();

            // Resetting to Waiting sends a following Waiting status through the repeated-status
            // path of UpdateMainFormStatus, which shows the waiting text; any other status runs
            // the full update.
            lastOTStatus = (int)ComPort.OTStatus.Waiting;

            labelFlash.Text = StringRes.ThermalProtect_warning;

        }

        private void InitializeCharts()

        {

        }

        private void UpdateNTCDerateChart()

        {

        }



        private void UpdateDimmingChart()

        {

        }



        /// <summary>

        /// Validation for NTC Derating values being entered.

        /// </summary>

        private void NTCDerateTextBox_Validated(object sender, EventArgs e)

        {

            // The value is parsed once and then applied to whichever of the three text boxes
            // raised the event; an unchanged value matches no branch, reaches the final else and
            // returns without touching Modified or the limits.
            TextBox tbox = sender as TextBox;

            if (sender != null)

            {

                double value = double.Parse(tbox.Text);

                if (tbox == tboxResistanceStart && Profile.LEDDerateStartR != value)

                {

                    // The start resistance must be above the current end and at most the model
                    // maximum; e.g. with end 10 kΩ and maximum 100 kΩ, 50 and 100 are accepted and
                    // 10 is rejected.
                    if (value > Profile.LEDDerateEndR && value <= OTSelected.NTCDerateMaxR)

                    {

                        Profile.LEDDerateStartR = value;

                        // After a new start is accepted, the end box may range from the model
                        // minimum up to that start, which keeps the end below the start.
                        numboxNTCEndR.Min = OTSelected.NTCDerateMinR;

                        numboxNTCEndR.Max = Profile.LEDDerateStartR;

                    }

                    else

                    {

                        // The rejected entry is replaced by the stored value, and the return skips
                        // both the Modified flag and the limit refresh below.
                        tboxResistanceStart.Text = Profile.LEDDerateStartR.ToString();

                        MessageBox.Show("Expected > " + Profile.LEDDerateEndR.ToString() + "kΩ (Temperature Derating End) and < " + OTSelected.NTCDerateMaxR.ToString() + "kΩ", "Temperature Derating Start");

                        return;

                    }

                }

                else if (tbox == tboxResistanceEnd && Profile.LEDDerateEndR != value)

                {

                    // Only the upper bound against the start is tested in this branch.
                    if (value < Profile.LEDDerateStartR)

                    {

                        Profile.LEDDerateEndR = value;

                        numboxNTCStartR.Min = Profile.LEDDerateEndR;

                        numboxNTCStartR.Max = OTSelected.NTCDerateMaxR;

                    }

                    else

                    {

                        tboxResistanceEnd.Text = Profile.LEDDerateEndR.ToString();

                        MessageBox.Show("Expected < " + Profile.LEDDerateStartR.ToString() + "kΩ (Temperature Derating Start)", "Temperature Derating End");

                        return;

                    }

                }

                else if (tbox == tboxLEDDerateMinLevel && Profile.LEDDerateMinLevel != (int)value)

                {

                    // The level is truncated before storing, and the comparison above also uses
                    // the truncated value; e.g. 25.7 becomes 25 and counts as unchanged if 25 is
                    // already stored.
                    Profile.LEDDerateMinLevel = (int)value;

                }

                else

                {

                    return;

                }


                // Reached only when one of the three values actually changed.
                Profile.Modified = true;

            }



            //Update Limits

            numboxNTCStartR.Max = OTSelected.NTCDerateMaxR;

            // This limit refresh also runs when sender is null, since only the branch above
            // depends on it.
            numboxNTCStartR.Min = Profile.LEDDerateEndR;


            numboxNTCEndR.Max = Profile.LEDDerateStartR;

            // The lower bound of the end box never drops below 1; e.g. a model minimum of 0 gives
            // 1.
            numboxNTCEndR.Min = OTSelected.NTCDerateMinR < 1 ? 1 : OTSelected.NTCDerateMinR;


            UpdateNTCDerateChart();
        }


        /// <summary>
        /// Fills the current combo box either from the custom part list that matches the selected
        /// model's ID or from the model's standard currents. Only the first matching custom entry
        /// is used. If that entry has no part numbers, the box is cleared but
        /// UsingCustomPartNumbers stays false, so the standard list is filled after all. When the
        /// custom-current box is checked, no item is preselected (index -1).
        /// </summary>
        private void UpdateSetCurrentList()

        {

            // Check for custom part numbers

            UsingCustomPartNumbers = false;

            // Cleared first so that an entry from a previously selected model does not survive
            // when no custom match is found.
            OTSelectedPartList = null;

            if (Settings.UseCustomPartNumbers)
            {

                foreach (OTCustomPart item in OTPartList.Items)
                {

                    if (item.ID == OTSelected.IDValue)
                    {
                        OTSelectedPartList = item;

                        cbboxSetCurrent.Items.Clear();

                        for (int i = 0; i < item.PartNumbers.Count; i++)
                        {

                            cbboxSetCurrent.Items.Add(item.PartNumbers[i]);

                        }

                        if (cbboxSetCurrent.Items.Count > 0)
                        {

                            UsingCustomPartNumbers = true;

                            if (ckboxCustomSetCurrent.Checked)
                            {

                                cbboxSetCurrent.SelectedIndex = -1;

                            }

                            else
                            {

                                cbboxSetCurrent.SelectedIndex = 0;

                            }

                        }

                        break;

                    }

                }

            }


            if (!UsingCustomPartNumbers)
            {

                // The standard list is chosen by the combo box index of the model, not by its ID.
                OTList.FillCurrentComboList(cbboxSetCurrent, cbboxOTModels.SelectedIndex);

                if (ckboxCustomSetCurrent.Checked)
                {

                    cbboxSetCurrent.SelectedIndex = -1;

                }

            }

        }

        /// <summary>
        /// Returns true when list positions were swapped, either by undoing the previous swap or by
        /// a new one. LastModelSwitch stores (swapped ID, partner ID), with (-1,-1) meaning no swap
        /// is active. E.g. from (-1,-1), id A with UpgradeDict[A] = B swaps A and B and records
        /// (A,B); a later id C first undoes (A,B), resets the record and then swaps C with its own
        /// partner if it has one. The early exits keep the list untouched for incompatible IDs
        /// during auto-programming, for a repeat of the last swapped ID and for IDs not in the
        /// list.
        /// </summary>
        private bool CompatibleItemRotator(int id) // update and switch

        {

            bool ret = false;

            if (!OTSelected.ProfileUpgrade.CompatibleIDList.Contains(id) && IsAutoProgramming)
            {

                Console.WriteLine("Item_Rotator AutoProgram: {0}, ID: {1}, OTSelected ID: {2}. Compatible IDs:", IsAutoProgramming, id, OTSelected.IDValue, OTSelected.ProfileUpgrade.CompatibleIDList.ToString());

                return false;

            }

            if (id == LastModelSwitch.Item1)
            {

                Console.WriteLine("Item_Rotator no need to switch - ID is same");

                return false;

            }

            if(OTList.GetIndexFromID(id) == -1)
            {

                Console.WriteLine("ItemRotator invalid ID passed ({0}) - no switch", id);

                return false;

            }

            if (LastModelSwitch.Item2 != -1)
            {

                Console.WriteLine("Item_Rotator Undo Switch {1} before ID: {0}", id, LastModelSwitch);

                // The recorded pair is passed back to SwitchItems to reverse the earlier swap
                // before anything else happens.
                ret = SwitchItems(LastModelSwitch.Item1, LastModelSwitch.Item2);

                LastModelSwitch = new Tuple<int, int>(-1, -1);

            }

            // In production mode the undo above still happens, but no new swap is made to an ID
            // outside the compatible list, and the undo result is returned.
            if(ProductionMode && !OTSelected.ProfileUpgrade.CompatibleIDList.Contains(id))
            {

                Console.WriteLine("ItemRotator ProductionMode cannot switch to new ID: {0}, OTSelected ID: {1}. Compatible IDs: {2}", id, OTSelected.IDValue, OTSelected.ProfileUpgrade.CompatibleIDList.ToString());

                return ret;

            }

            // IDs without an upgrade partner end here, after any undo.
            if(!OTList.UpgradeDict.ContainsKey(id))
            {

                return ret;

            }
            Console.WriteLine("Item_Rotator Switch ID: {0} to position of ID: {1}", id, OTList.UpgradeDict[id]);

            ret = SwitchItems(id, OTList.UpgradeDict[id]);

            LastModelSwitch = new Tuple<int, int>(id, OTList.UpgradeDict[id]);

            return ret;

        }

        

        /// <summary>
        /// Swaps the list positions of two model IDs and reports whether it did. Equal IDs do
        /// nothing. The flip happens when at least one of the two indices is on the model list, and
        /// returns false when neither is.
        /// </summary>
        private bool SwitchItems(int ID1, int ID2)

        {
            if(ID1 == ID2)
            {

                return false;

            }

            int idx1 = OTList.GetIndexFromID(ID1);

            int idx2 = OTList.GetIndexFromID(ID2);

            if(OTList.IsItemOnModelList(idx1) || OTList.IsItemOnModelList(idx2))
            {

                OTList.FlipItems(idx1, idx2);

                return true;

            }

            return false;
        }

        

        /// <summary>
        /// otStatus holds (driver ID or negative ComPort.OTStatus, firmware minor version). A repeated
        /// status skips the full update and only refreshes the waiting text, any upgrade swap and
        /// the NAED label.
        /// </summary>
        private void UpdateMainFormStatus(Tuple<int, int> otStatus, bool UpdateMessageOnly = false)

        {

            // Check if Item_ID Connected to Tool
            int IDValue = otStatus.Item1;
            // This is compared with the selected model's firmware minor version, so an equal ID
            // with a different minor version does not count as a match.
            int FWVersion = otStatus.Item2;

            bool switched = false;

            

            // Check if Item is Selected in OTModels ComboBox

            

            bool DriverReady = false;

            bool OTMatched = false;

            string driverMessage = "";

            bool switch_id = false;

            // Repeated status: only the waiting text, the upgrade swap and the NAED label are
            // refreshed, and the method returns before the status strip and buttons are rebuilt.
            if (IDValue == lastOTStatus)

            {

                if (lastOTStatus == (int)ComPort.OTStatus.Waiting)

                {

                    statusLabelComboxStatus.Text = StringRes.Status_Waiting;

                    statusLabelDriverStatus.Text = StringRes.Status_Waiting;

                    formTemp.setConnected(false);

                }

                

                // If the selected model has an upgrade partner and no driver answers, the list is
                // rotated toward that partner, and on success the partner becomes OTSelected and
                // its profile is applied.
                if (OTList.UpgradeDict.ContainsKey(OTSelected.IDValue) && IDValue == (int)ComPort.OTStatus.OTNotFound)

                {

                    switched = CompatibleItemRotator(OTList.UpgradeDict[OTSelected.IDValue]);

                    if (switched)

                    {

                        OTSelected = OTList.Items[OTList.GetIndexFromID(OTList.UpgradeDict[OTSelected.IDValue])];

                        ApplyProfile();

                        // Reset so this path does not leave switched set.
                        switched = false;

                    }

                }

                if (!IsAutoProgramming)

                {

                    // While the last status is negative and the selected model is an upgrade
                    // target, the label lists all compatible NAEDs instead of the single one.
                    if (OTList.UpgradeDict.ContainsValue(OTSelected.IDValue) && lastOTStatus < 0)
                    {

                        labelNAED.Text = OTSelected.ProfileUpgrade.CompatibleNAEDs;

                    }

                    else

                    {

                        labelNAED.Text = OTSelected.NAED;

                    }

                }

                return;

            }

            

            // Stored before the status is handled, so the next identical value takes the short
            // path above.
            lastOTStatus = IDValue;
            

            if (IDValue >= 0)

            {
                // The rotator runs before the match test so that, in production mode, a successful
                // swap counts as a match below.
                switched = CompatibleItemRotator(IDValue);

                DriverReady = true;

                // E.g. ID equal but firmware minor 3 against 4 fails here and goes to the else
                // branch, where the model is reselected by ID when neither auto-programming nor
                // production mode is active.
                if ((IDValue == OTSelected.IDValue && FWVersion == OTSelected.FirmMinorVersion) || ((switched && ProductionMode))) // Can switch to matching ID

                {

                    OTMatched = true;
                    

                }

                else

                {

                    // Find new selected item

                    int idxItem = OTList.GetIndexFromID(IDValue);

                    if (idxItem >= 0)

                    {

                        if ((!IsAutoProgramming) && !ProductionMode)

                        {

                            // Force this Item to be OTSelected

                            OTMatched = true;


                            // Held false only while the selection is changed here and restored
                            // afterwards, so anything that reads it during the selection change
                            // sees false.
                            AllowCancelSaveProfile = false;

                            if (IDValue == OTList.ItemIDs.LEDset_4000K_DALI)

                            {

                                if (FWVersion != 0)

                                {

                                    // For this model the firmware minor version picks between two
                                    // adjacent list entries: 4 or higher selects the next entry
                                    // (idxItem + 1), lower versions select idxItem.
                                    if (otStatus.Item1 == OTList.ItemIDs.LEDset_4000K_DALI && otStatus.Item2 >= 4)

                                    {

                                        cbboxOTModels.SelectedIndex = idxItem + 1;

                                    }

                                    else

                                    {

                                        cbboxOTModels.SelectedIndex = idxItem;

                                    }

                                }

                                else

                                {

                                    // A firmware value of 0 pauses the calling thread for 500 ms
                                    // and leaves the selection unchanged, while OTMatched stays
                                    // true.
                                    Thread.Sleep(500);

                                }

                            }
                            
                            else                        

                            {

                                cbboxOTModels.SelectedIndex = idxItem;


                            }
                            AllowCancelSaveProfile = true;

                        }
                        else if (ProductionMode)

                        {

                            // Warning switched to wrong ID while Editing

                            switch_id = true;

                            driverMessage = StringRes.Msg_Auto_WrongDriver;

                        }

                    }

                    else if (IDValue > 60000) // 60005 1-10V, 60006 I-Select, 60007 Dali, IDs 6000x -> Fuse detected, got it backwards!

                    {

                        driverMessage = StringRes.Msg_Auto_WrongConnection;

                    }

                    else // IDValue is wrong!
                    {

                        driverMessage = StringRes.Msg_Auto_WrongDriver;

                    }

                    
                }

            }

            else

            {

                // Negative values are ComPort.OTStatus codes.
                switch ((ComPort.OTStatus)IDValue)

                {

                    case ComPort.OTStatus.ComboxNotFound:

                        // Not Found

                        break;
                    case ComPort.OTStatus.Waiting:

                        // Returns before any label update; lastOTStatus is already Waiting, so the
                        // next Waiting is shown through the repeated-status path.
                        return;
                    case ComPort.OTStatus.OTNotFound:

                        // The tool answered but found no driver: the tool LED turns green while
                        // the driver LED stays red.
                        DriverReady = true;

                        break;

                    default:

                        // Unlisted codes are shown by number; e.g. -7 gives "Error Code = -7.".
                        driverMessage = String.Format("Error Code = {0}.", IDValue);

                        break;
                }
            }

            // DriverReady drives the tool status, not the driver status.
            if (!DriverReady)
            {

                statusLabelComboxStatus.Text = StringRes.Status_ToolNotDetected;
                
                statusLabelComboxStatus.Image = imageListLED.Images[(int)LEDColors.Red];

            }

            else
            {

                statusLabelComboxStatus.Text = StringRes.Status_ToolReady;

                statusLabelComboxStatus.Image = imageListLED.Images[(int)LEDColors.Green];

            }

            if (!OTMatched)
            {

                statusLabelDriverStatus.Text = String.IsNullOrWhiteSpace(driverMessage) ? StringRes.Status_DriverNotDetected : driverMessage;

                statusLabelDriverStatus.Image = imageListLED.Images[(int)LEDColors.Red];

                formTemp.setConnected(false);

            }

            else

            {

                statusLabelDriverStatus.Text = StringRes.Status_DriverReady;

                statusLabelDriverStatus.Image = imageListLED.Images[(int)LEDColors.Green];


                // Because && binds tighter than ||, the temperature window connects when all three
                // log addresses are set, or when the model is one of the four listed grow IDs.
                if (OTSelected.TempAddressLog1 != -1 && OTSelected.TempAddressLog2 != -1 && OTSelected.TempAddressLog3 != -1 || (OTSelected.IDValue == OTList.ItemIDs.LEDset_4000K_GROW || OTSelected.IDValue == OTList.ItemIDs.LEDset_3000K_GROW || OTSelected.IDValue == OTList.ItemIDs.EXCEED3_4000K_GROW || OTSelected.IDValue == OTList.ItemIDs.EXCEED_B11_GROW))
                {

                    formTemp.setConnected(true);

                }

            }

            statusStripMain.Refresh();

            
            ComboxConnected = DriverReady;

            OTConnected = OTMatched;


            // With UpdateMessageOnly only the status texts and flags above change; buttons and the
            // model lock stay as they were.
            if (!UpdateMessageOnly)
            {

                // Auto-programming needs only a ready tool, a selected model with nonzero ID and
                // valid settings, not a matched driver, because the auto-program cycle handles
                // wrong IDs itself.
                btnAutoProgram.Enabled = (DriverReady) && (OTSelected.IDValue != 0) && driverSettingsAreValid;

                // Read is allowed for a matched driver, or in production mode when a known but
                // different driver is connected.
                btnRead.Enabled = (OTMatched && OTSelected.IDValue != 0) || switch_id;


                cbboxOTModels.Enabled = !OTMatched; // Lock Model when connected - even if ID is wrong

            }

            // Applied after the status strip is updated, so the profile of the connected ID's
            // model is loaded last.
            if (switched)

            {

                OTSelected = OTList.Items[OTList.GetIndexFromID(IDValue)];

                ApplyProfile();

                if (!IsAutoProgramming)

                {

                    labelNAED.Text = OTSelected.NAED;

                }

                switched = false;

            }

        }

        

        /// <summary>
        /// Any negative status counts as a disconnect: the auto-program window shows Disconnected,
        /// the state returns to NotConnected and true is returned so the caller stops checking. For
        /// models in an upgrade pair, on either side, the NAED label shows the compatible list.
        /// </summary>
        private bool AutoProgCheckDisconnect(int status)

        {


            if (status < 0)

            {


                if (OTList.UpgradeDict.ContainsValue(OTSelected.IDValue) || OTList.UpgradeDict.ContainsKey(OTSelected.IDValue))
                {

                    labelNAED.Text = OTSelected.ProfileUpgrade.CompatibleNAEDs;

                }


                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.Disconnected);

                autoProgState = AutoProgState.NotConnected;

                return true;

            }

            return false;

        }


        /// <summary>
        /// A positive status that is not the selected ID moves the state to WrongID; values above
        /// 60000 are displayed as a wrong connection but still use the WrongID state. Zero and
        /// negative values return false.
        /// </summary>
        private bool AutoProgCheckWrongID(int status)

        {

            if (status > 0 && status != OTSelected.IDValue)
            {
                


                if (status > 60000)

                {

                    formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.WrongConnection);

                }

                else

                {

                    formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.WrongID);

                }

                autoProgState = AutoProgState.WrongID;

                return true;
            }

            return false;

        }


        /// <summary>
        /// Returns false only while the profile window is open with barcode interruption set, or
        /// when no driver is found; every other status changes the state and returns true. The
        /// selected ID starts programming, values above 60000 are reported as reverse polarity, and
        /// any other value, including negative statuses other than OTNotFound, is reported as an
        /// incorrect driver.
        /// </summary>
        private bool AutoProgCheckConnect(int status)
        {


            RestCommunicator rest_web_api = new RestCommunicator();

            if (profile_window_is_open && Settings.barcodeInteruption)
            {

                Console.WriteLine("Warning... Profile Window still open, returning False on AutoProgCheckConnect");

                return false;

            }

            if (status == (int)ComPort.OTStatus.OTNotFound)

            {

                return false;

            }

            if (status == OTSelected.IDValue)
            {

                // Update repaints the label at once, since the programming call that follows runs
                // on this thread.
                if (labelNAED.Text != OTSelected.NAED)

                {

                    labelNAED.Text = OTSelected.NAED;

                    labelNAED.Update();

                }

                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.Connected);

                autoProgState = AutoProgState.InProgress;

                if (DoProgramming(0))

                {

                    autoProgState = AutoProgState.OTProgOK;


                    // With barcode interruption on, a successful run resets the model selection to
                    // the first entry and asks the auto-program window to load the next profile.
                    if (Settings.barcodeInteruption)
                    {

                        cbboxOTModels.SelectedIndex = 0;
                        

                        formAutoProgram.external_button_click_load_profile();
                    }

                    // DoProgramming sets print_var2_running to -1 when a batch count runs out;
                    // together with a dynamically created profile this resets the model selection
                    // and reloads a profile.
                    if (Properties.Settings.Default.print_var2_running == -1 && Profile.FileName != null && Profile.FileName.Contains("Dynamically Created"))
                    {


                        cbboxOTModels.SelectedIndex = 0;


                        formAutoProgram.external_button_click_load_profile();

                    }

                }

                else
                {


                    autoProgState = AutoProgState.OTProgError;


                    // A new failure starts the counter at 1; the reconnect handling in
                    // DoAutoProgramming adds to it.
                    AutoProgErrorCounter = 1;

                    formAutoProgram.SetCounterFailure(AutoProgErrorCounter);

                    // Cleared so that a disconnect (status of zero or less) must be seen before a
                    // reconnect is counted as another failure.
                    AutoProgErrorDisconnected = false;

                    formAutoProgram.ButtonText = StringRes.OK;
                }

                return true;

            }


            if (status > 60000)
            {

                // DoProgramming(2) only updates the display, logs and clears programming_options,
                // so the Add calls below start from an empty collection and do not find the keys
                // already present.
                DoProgramming(2);

                autoProgState = AutoProgState.WrongConnection;


                AutoProgErrorCounter = 1;

                formAutoProgram.SetCounterFailure(AutoProgErrorCounter);

                AutoProgErrorDisconnected = false;

                formAutoProgram.ButtonText = StringRes.OK;

                Logger log = new Logger();				
				
                programming_options.Add("Serial Number", "Unknown");

                programming_options.Add("NAED", "Unknown");

                programming_options.Add("Device Name", "Unknown");
				
                log.Log("Fail [Reverse Polarity]", programming_options);


                otData.status = "error";

                otData.error_code = "Reverse Polarity";

                

                OTProgramTool.beans.OTdata obj = new OTProgramTool.beans.OTdata(otData);

                rest_web_api.send_otdata(obj);

                // Both shared containers are emptied after the report so the next programming run
                // starts without these placeholder entries.
                programming_options.Clear();

                otData.clear();
				
                return true;

            }


            Console.WriteLine("AutoProgram - Wrong ID: {0} should be {1}", status, OTSelected.IDValue);

            // As with code 2, DoProgramming(1) displays, logs and clears before the report is
            // built here.
            DoProgramming(1);

            autoProgState = AutoProgState.WrongID;


            AutoProgErrorCounter = 1;

            formAutoProgram.SetCounterFailure(AutoProgErrorCounter);

            AutoProgErrorDisconnected = false;

            formAutoProgram.ButtonText = StringRes.OK;

            Logger log1 = new Logger();
			
            programming_options.Add("Serial Number", "Unknown");

            programming_options.Add("NAED", "Unknown");

            programming_options.Add("Device Name", "Unknown");
			
            log1.Log("Fail [Incorrect Driver]", programming_options);

            otData.status = "error";

            otData.error_code = "Incorrect Driver";

            OTProgramTool.beans.OTdata obj1 = new OTProgramTool.beans.OTdata(otData);

            rest_web_api.send_otdata(obj1);

            programming_options.Clear();

            otData.clear();

			
            return true;

        }

        

        /// <summary>
        /// Acts on one status reading according to autoProgState. Each failure state counts a
        /// further failure only after a disconnect was seen, then reports it through the logger and
        /// the REST call. The failure states are not left here; only the connect path changes the
        /// state again.
        /// </summary>
        private void DoAutoProgramming(int status)

        {

            RestCommunicator rest_web_api = new RestCommunicator();

            // Nothing is done while the auto-program window does not exist.
            if (formAutoProgram == null) return;


            // The loop runs once (Times = 1): the status is read again, and the call is dropped if
            // it no longer equals the value it was started with.
            for (int i = 0, Times = 1; i < Times; i++)

            {


                //Check if Status Changes

                if (comPort.CheckOTStatusThenStop().Item1 != status)

                    return;

            }

            switch (autoProgState)

            {

                // Connection is checked first; the wrong-ID check runs only if that returned
                // false, which for OTNotFound changes nothing because the value is negative.
                case AutoProgState.NotConnected:

                    // If not AutoProgCheckConnect - Exit - so WrongID does not confuse

                    if(!AutoProgCheckConnect(status))
                    {

                        AutoProgCheckWrongID(status);

                    }


                    break;

                // The OK state remains until a disconnect or a different ID is seen.
                case AutoProgState.OTProgOK:


                    // Check Disconnect or WrongID

                    if (AutoProgCheckDisconnect(status) || AutoProgCheckWrongID(status))

                        break;
                

                    // When programming was started through the web API, success closes the window
                    // and records "ok" for that caller.
                    if (Properties.Settings.Default.webApi)
                    {


                        if (webapi_initiate_call)
                        {

                            formAutoProgram.Close();

                            webapi_programming_status = "ok";

                        }

                    }

                    break;

                case AutoProgState.WrongConnection:

                    // Once a disconnect was seen, any status except OTNotFound (the selected ID
                    // included) counts as another failure; e.g. counter 1, flag false, then
                    // OTNotFound sets the flag, then 60005 makes the counter 2 and clears the
                    // flag.
                    if (AutoProgErrorDisconnected)

                    {


                        if (status == OTSelected.IDValue || (status != OTSelected.IDValue && status != ((int)ComPort.OTStatus.OTNotFound)))
                        {

                            AutoProgErrorCounter += 1;

                            formAutoProgram.SetCounterFailure(AutoProgErrorCounter);

                            AutoProgErrorDisconnected = false;
							
                            Logger log = new Logger();
							
                            programming_options.Add("Serial Number", "Unknown");

                            programming_options.Add("NAED", "Unknown");

                            programming_options.Add("Device Name", "Unknown");
							
                            log.Log("Fail [Wrong Connection]", programming_options);

                            otData.status = "error";

                            otData.error_code = "Inadequate Connection 3";

                            OTProgramTool.beans.OTdata obj = new OTProgramTool.beans.OTdata(otData);


                            rest_web_api.send_otdata(obj);

                            programming_options.Clear();

                            otData.clear();

                        }

                
                    }

                    else if (status <= 0)

                    {

                        // Zero and any negative status mark the disconnect that the next reconnect
                        // needs.
                        AutoProgErrorDisconnected = true;

                    }




                    break;

                case AutoProgState.WrongID:

                    // Same counting rule as the wrong-connection state, reported as an incorrect
                    // driver.
                    if (AutoProgErrorDisconnected)

                    {


                        if (status == OTSelected.IDValue || (status != OTSelected.IDValue && status != ((int)ComPort.OTStatus.OTNotFound)))

                        {

                            AutoProgErrorCounter += 1;

                            formAutoProgram.SetCounterFailure(AutoProgErrorCounter);

                            AutoProgErrorDisconnected = false;
							
                            Logger log = new Logger();
							
                            programming_options.Add("Serial Number", "Unknown");

                            programming_options.Add("NAED", "Unknown");

                            programming_options.Add("Device Name", "Unknown");
							
                            log.Log("Fail [Incorrect Driver]", programming_options);

                            otData.status = "error";

                            otData.error_code = "Incorrect Driver";

                            OTProgramTool.beans.OTdata obj = new OTProgramTool.beans.OTdata(otData);


                            rest_web_api.send_otdata(obj);

                            programming_options.Clear();

                            otData.clear();

                        }

                             

                    }

                    else if (status <= 0)

                    {

                        AutoProgErrorDisconnected = true;

                    }




                    break;

                case AutoProgState.OTProgError:

                    // Check for Reconnect

                    if (AutoProgErrorDisconnected)

                    {


                        // Same counting rule, reported as an inadequate connection.
                        if (status == OTSelected.IDValue || (status != OTSelected.IDValue && status != ((int)ComPort.OTStatus.OTNotFound)))

                        {

                            AutoProgErrorCounter += 1;

                            formAutoProgram.SetCounterFailure(AutoProgErrorCounter);

                            AutoProgErrorDisconnected = false;
							
                            Logger log = new Logger();
							
                            programming_options.Add("Serial Number", "Unknown");

                            programming_options.Add("NAED", "Unknown");

                            programming_options.Add("Device Name", "Unknown");
							
                            log.Log("Fail [Inadequate Connection]", programming_options);

                            otData.status = "error";

                            otData.error_code = "Inadequate Connection 1";

                            OTProgramTool.beans.OTdata obj = new OTProgramTool.beans.OTdata(otData);


                            rest_web_api.send_otdata(obj);

                            programming_options.Clear();

                            otData.clear();



                        }

                      

                    }

                    else if (status <= 0)

                    {

                        AutoProgErrorDisconnected = true;

                    }


                    // On every call in this state, a web-API-started run closes the window and
                    // records "error", whether or not a failure was counted above.
                    if (Properties.Settings.Default.webApi)
                    {


                        if (webapi_initiate_call)
                        {

                            formAutoProgram.Close();

                            webapi_programming_status = "error";

                        }

                    }



                    break;

                // No check is made while programming is in progress.
                case AutoProgState.InProgress:


                default:

                    break;

            }

        }


        /// <summary>

        /// Program the Lighting Tool from the Profile.

        /// </summary>

        private bool DoProgramming(int pre_determine_error_code = 0)

        {

            // Code 1 (wrong ID) and code 2 (wrong connection) only update the display, log with
            // placeholder fields and clear the shared state, leaving the REST report to the
            // caller; code 0 programs the driver. It returns true only after a successful write,
            // which also logs, reports, prints labels and advances the batch counter.
            Logger log = new Logger();

            RestCommunicator rest_web_api = new RestCommunicator();

            if (pre_determine_error_code == 1)
            {
                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.WrongID);

                programming_options.Add("Serial Number", "Unknown");

                programming_options.Add("NAED", "Unknown");

                programming_options.Add("Device Name", "Unknown");

                log.Log("Fail [Incorrect Driver]", programming_options);

                programming_options.Clear();

                otData.clear();

                return false;
            }

            else if (pre_determine_error_code == 2)
            {
                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.WrongConnection);

                programming_options.Add("Serial Number", "Unknown");

                programming_options.Add("NAED", "Unknown");

                programming_options.Add("Device Name", "Unknown");

                log.Log("Fail [Incorrect Connection]", programming_options);

                programming_options.Clear();

                otData.clear();

                return false;

            }


            // Codes 1 and 2 have already returned, so this check guards only the real programming
            // path.
            if (formAutoProgram == null)

            {

                return false;

            }



                       

            if (DriverFirmwareIsCompatible())
            {
                // The wait cursor covers only the write itself.
                this.Cursor = Cursors.WaitCursor;

                bool ret = ProgramOTFromProfile();

                this.Cursor = Cursors.Default;

                if (ret)
                {
                    // Warning flags are shown once and then cleared, in priority order: warning 1,
                    // then the standard-dimming notice, otherwise plain OK.
                    if (program_warning_1)
                    {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramWarning1);
                        program_warning_1 = false;

                    }
                    else if (programNotifyStdDim)
                    {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramNotifyStdDim);
                        programNotifyStdDim = false;
                    }
                    else
                    {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramOK);
                    }


                    AutoProgSuccessCounter += 1;

                    // The success log and the label printing below both read programming_options
                    // as it stands after the write.
                    log.Log("Success", programming_options);

                    otData.status = "ok";

                    OTProgramTool.beans.OTdata obj = new OTProgramTool.beans.OTdata(otData);


                    rest_web_api.send_otdata(obj);

                    if (Properties.Settings.Default.enablePrint)

                    {

                        // One label per configured copy.
                        for (int i = 0; i < Properties.Settings.Default.print_copies; i++)

                        {

                            Print_Label_Layout print_layout = new Print_Label_Layout();


                            string printerName = Properties.Settings.Default.defaultPrinter;


                            // The HEX fields and short address are joined with spaces; e.g. "01",
                            // "02", "03" and "5" give "01 02 03 5".
                            string HEX_full = programming_options["HEX1"] + " " + programming_options["HEX2"] + " " + programming_options["HEX3"] + " " + programming_options["Short Address"];


                            // The mode flags are compared as the exact text "True" and "False";
                            // the replacements with N/A are written back into programming_options,
                            // so they also apply to later copies.
                            if (programming_options["TWMode"] == "True")
                            {
                                programming_options["Output Current"] = "N/A";
                            }
                            if (programming_options["CLEMode"] == "False")
                            {
                                programming_options["cct_minmax"] = "N/A";
                            }

                            RawPrinterHelper.SendStringToPrinter(printerName, print_layout.get_layout(programming_options["Profile Name"], programming_options["Output Current"], programming_options["Dimming Min Level"], HEX_full, programming_options["cct_minmax"], programming_options));
                        }

                    }
                    // Counts successful runs against the batch size print_var2.
                    Properties.Settings.Default.print_var2_running += 1;

                    // E.g. print_var2 = 2 and running 0: successes make it 1, 2, then 3 > 2, which
                    // sets running to -1 and print_var2 to 0. AutoProgCheckConnect then sees -1.
                    // With print_var2 at 0 this reset never fires.
                    if (Properties.Settings.Default.print_var2_running > Properties.Settings.Default.print_var2 && Properties.Settings.Default.print_var2 != 0)
                    {

                        Properties.Settings.Default.print_var2_running = -1;

                        Properties.Settings.Default.print_var2 = 0;

                    }

                    // Saves the counters so they persist with the other application settings.
                    Properties.Settings.Default.Save();

                    Console.WriteLine(Properties.Settings.Default.print_var2_running);

                    Console.WriteLine(Properties.Settings.Default.print_var2);

                    formAutoProgram.SetCounterSuccess(AutoProgSuccessCounter);
                    // Cleared so the next driver's run does not inherit this run's entries.
                    programming_options.Clear();
                    otData.clear();

                    return true;

                }

                else

                {

                    // The error screen is chosen by the first capability the profile asks for and
                    // the model lacks. The first case is a Gen1 or Gen1.5 model with dim-to-off or
                    // soft start at -1 while the profile has it at 1. Then come internal NTC
                    // derating and luminaire dimming, and otherwise the general error.
                    if (((OTSelected.HasDimToOff == -1 && Profile.HasDimToOff == 1) || (OTSelected.HasSoftStart == -1 && Profile.HasSoftStart == 1)) && (gen1.Contains(OTSelected.IDValue) || gen15.Contains(OTSelected.IDValue)))
                    {

                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramErrorGen1);

                    }
                    else if (!OTSelected.HasInternalNTCDerating && Profile.InternalNTCDerateEnabled)
                    {

                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramErrorIntNTC);

                    }
                    

                    else if (!OTSelected.HasLumiDIM && Profile.UseLumiDIM)
                    {

                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramErrorLuminaireInfo);

                    }
                    else

                    {
                        formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramError);
                    }


                    

                    // Whichever screen was shown, the failure is logged and reported as an
                    // inadequate connection.
                    log.Log("Fail [Inadequate Connection]", programming_options);

                    otData.status = "error";

                    otData.error_code = "Inadequate Connection 2";

                    OTProgramTool.beans.OTdata obj = new OTProgramTool.beans.OTdata(otData);


                    rest_web_api.send_otdata(obj);



                    // A failure label prints only when printing and fail labels are both enabled.
                    if (Properties.Settings.Default.enablePrint && Properties.Settings.Default.print_fail_label)

                    {

                        Print_Label_Layout print_layout = new Print_Label_Layout();

                        string printerName = Properties.Settings.Default.defaultPrinter;

                        RawPrinterHelper.SendStringToPrinter(printerName, print_layout.get_fail_layout());

                    }
                    

                }

            }

            else
            {

                // An incompatible firmware skips programming; the report carries the item number,
                // the device name, and memory entries for address 0 (the ID) and for the firmware
                // version address.
                Console.WriteLine("DoProgramming but Firmware not compatible");

                formAutoProgram.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramWrongVersion);

                otData.status = "error";

                otData.error_code = "Firmware not compatible";

                OTProgramTool.beans.OTdata obj = new OTProgramTool.beans.OTdata(otData);

                obj.programming_options.Add("Item No.", labelNAED.Text);

                obj.programming_options.Add("Device Name", cbboxOTModels.SelectedItem.ToString());

                obj.memory_map.Add(0, OTSelected.IDValue);

                obj.memory_map.Add(OTSelected.FirmwareVersionAddress, OTSelected.FirmwareVersion);

                rest_web_api.send_otdata(obj);

            }

            // Reached by both failure paths of the real programming branch; the shared state is
            // cleared before returning false.
            programming_options.Clear();

            otData.clear();

            return false;

        }
    }

}
