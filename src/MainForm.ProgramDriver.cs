/*
 * Programs a connected driver from the loaded configuration profile and records a readable summary
 * of what was set. ProgramOTFromProfile first fills the programming_options dictionary with
 * default labels and snapshots the port's memory map and those labels into otData. It then writes
 * feature groups through comPort in a fixed order: tunable-white and CLE data, counters, enable
 * bytes, output current, dimming, derating, auxiliary output, end of life, constant lumen, DALI,
 * astro, sensor, luminaire data, EM, custom hex fields, thresholds and finally the save byte. Most
 * groups run only when OTSelected reports the capability and Profile enables it. A failing port
 * call returns false at once and leaves earlier writes in place; only a full pass refreshes otData
 * with the post-write state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using OTProgramTool.utils;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        #region Programming Functions
        /// <summary>
        /// Returns true only when every applicable write succeeds, ending with the save byte. It
        /// returns false on the first failed read or write, and also when the profile asks for a
        /// feature the selected model cannot provide. In both false cases the values already
        /// written stay on the device, and otData keeps the snapshot taken before the writes.
        /// </summary>
        private bool ProgramOTFromProfile()
        {
            DateTime startTime = System.DateTime.Now;
            string dateCode = null;

            // The port's memory map is emptied first, so the before-snapshot taken below and the
            // after-snapshot at the end describe only this programming run.
            comPort.memory_map.Clear();
            Logger logger = new Logger();

            // The date code read from the device is used twice: as the serial number label and,
            // for IDValue 25 and 40, as the input to the one-percent cut-off check further down.
            dateCode = OTProgramTool.utils.DataCode.GetDateCode(this, OTSelected.DateCodeAddress);

            // Cleared first so that keys left by a previous run cannot collide with the Add calls
            // below.
            programming_options.Clear();
            programming_options.Add("Serial Number", dateCode);
            programming_options.Add("Item No.", this.labelNAED.Text);

            programming_options.Add("Device Name", this.cbboxOTModels.SelectedItem.ToString());
            programming_options.Add("Profile Name", "");
            // Profile name label: a null file name becomes "empty". Otherwise every ".otprofile"
            // occurrence is removed, so "Warm.otprofile" becomes "Warm", and a name without the
            // extension is kept as is.
            if (Profile.FileName == null)
            {
                programming_options["Profile Name"] = "empty";
            }
            else if (Profile.FileName.Contains(".otprofile"))
            {
                programming_options["Profile Name"] = Profile.FileName.Replace(".otprofile", "");
            }
            else
            {
                programming_options["Profile Name"] = Profile.FileName;
            }
            // The defaults follow a convention that the later sections rely on. "N/A" marks a
            // value that is filled in only when the matching feature is written. "No" marks a
            // feature the model has that stays off until an enable step changes it to "Yes".
            programming_options.Add("Output Current", "N/A");
            programming_options.Add("Dimming Enabled", "No");
            programming_options.Add("Dimming Min Level", "N/A");
            programming_options.Add("Auxilary Output (V)", "N/A");
            programming_options.Add("Thermal Protection", "No");
            programming_options.Add("Derating Start (Kohm)", "N/A");
            programming_options.Add("Derating End (Kohm)", "N/A");
            programming_options.Add("Derating Level", "N/A");
            programming_options.Add("Constant Lumen", "No");


            programming_options.Add("End of Life", "No");
            programming_options.Add("End of Life khours", "N/A");
            programming_options.Add("AstroDim", "No");
            programming_options.Add("ADim Level1", "N/A");
            programming_options.Add("ADim Level2", "N/A");
            programming_options.Add("ADim Level3", "N/A");
            programming_options.Add("ADim Level4", "N/A");
            programming_options.Add("ADim Duration1", "N/A");
            programming_options.Add("ADim Duration2", "N/A");
            programming_options.Add("ADim Duration3", "N/A");
            programming_options.Add("ADim On Level", "N/A");
            programming_options.Add("ADim Start time", "N/A");
            programming_options.Add("Dimming Mode", "N/A");
            // DimToOff and SoftStart start as "No" when the model's HasDimToOff or HasSoftStart is
            // above -1, and as "N/A" otherwise. Only the enable-byte steps change them to "Yes".
            if (OTSelected.HasDimToOff > -1)
                programming_options.Add("DimToOff", "No");
            else
                programming_options.Add("DimToOff", "N/A");
            if (OTSelected.HasSoftStart > -1)
            {
                programming_options.Add("SoftStart", "No");
            }
            else
            {
                programming_options.Add("SoftStart", "N/A");
            }
            // Becomes "Yes" only in the enable-byte steps, when Profile.DALIdefaultPower is 1 and
            // the model's bit index falls in the byte being built.
            programming_options.Add("DEXAL Enabled", "No");
            programming_options.Add("Enable VAux", "N/A");
            // The VAux label has three outcomes. It is "N/A" when the model lacks the output or
            // VauxEnable is neither 0 nor 1. It is "No" for 0 on a capable model. It becomes "Yes"
            // when an enable byte sets the VAux bit.
            if (OTSelected.HasVaux && Profile.VauxEnable == 0)
            {
                programming_options["Enable VAux"] = "No";
            }
            programming_options.Add("EM Current", "N/A");
            programming_options.Add("EM Voltage", "N/A");
            // The en-US culture and the escaped separators fix the stamp to month/day/year with a
            // 12-hour clock and AM/PM, whatever the machine's regional settings are.
            programming_options.Add("Timestamp", DateTime.Now.ToString("MM\\/dd\\/yyyy h\\:mm\\:ss tt", new CultureInfo("en-US")));

            programming_options.Add("HEX1", "N/A");
            programming_options.Add("HEX2", "N/A");
            programming_options.Add("HEX3", "N/A");
            programming_options.Add("Short Address", "N/A");
            programming_options.Add("Dimming Performance Mode", "N/A");

            // Stored as bool.ToString(), so the value is "True" or "False"; the output-current
            // label further down compares against "True".
            programming_options.Add("TWMode", this.ckboxTunableWhite.Checked.ToString());
            programming_options.Add("CLEMode", this.ckboxTW_CustomLE.Checked.ToString());

            // All threshold labels follow the same convention as the features above: "No" on
            // models with configurable dim limits, to be replaced with the profile voltages later,
            // and "N/A" elsewhere.
            if (OTSelected.HasConfigDimLimits)
            {
                programming_options.Add("Dimming Thresholds", "No");
                programming_options.Add("Dim Min V Threshold", "No");
                programming_options.Add("Dim Max V Threshold", "No");
                programming_options.Add("Dim to Off Threshold", "No");
                programming_options.Add("Dim to On Threshold", "No");
            }
            else
            {
                programming_options.Add("Dimming Thresholds", "N/A");
                programming_options.Add("Dim Min V Threshold", "N/A");
                programming_options.Add("Dim Max V Threshold", "N/A");
                programming_options.Add("Dim to Off Threshold", "N/A");
                programming_options.Add("Dim to On Threshold", "N/A");
            }

            //record memory map before making any changes.
            otData.clone_memory_map(comPort.memory_map);
            // The labels are snapshotted with their defaults, before any feature has set "Yes". If
            // the method returns false, otData keeps this pair of before-snapshots.
            otData.clone_programming_options(programming_options);

            // Board colour data is written only for dual-channel models (CurrentAddress2 above -1)
            // in TW mode without CLE. The TW-plus-CLE case is handled by the CLE block below
            // instead.
            if (OTSelected.CurrentAddress2 > -1 && Profile.TWmode == 1 && Profile.CLEmode == 0)
            {
                // Looks up the board whose dictionary key equals the NAED chosen in the combo box.
                // If no key matches, selected_board keeps whatever it held before this call.
                foreach (KeyValuePair<string, LEDboardDetails> pair in led_board_list_obj.boards_dict)
                {
                    if (this.cbbox_TW_SyrovioLE_NAED.SelectedItem.ToString().Equals(pair.Key))
                    {
                        this.selected_board = pair.Value;
                    }
                }
                // Warm-white and then cool-white data go out as a chain of single writes:
                // chromaticity x and y passed to q with 16, the luminous value with 8, and the two
                // currents divided by 1000 and passed with 16. A failed write logs and returns
                // false; words already written stay on the device.
                if (!comPort.WriteWord(OTSelected.TW_CxwwAddress, GeneralUtils.q(selected_board.x_ww, 16)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_CywwAddress, GeneralUtils.q(selected_board.y_ww, 16)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_LFwwAddress, GeneralUtils.q(selected_board.Y_ww, 8)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_I2_wwAddress, GeneralUtils.q(selected_board.I2_ww / 1000.0, 16)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_I1_wwAddress, GeneralUtils.q(selected_board.I1_ww / 1000.0, 16)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_CxcwAddress, GeneralUtils.q(selected_board.x_cw, 16)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_CycwAddress, GeneralUtils.q(selected_board.y_cw, 16)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_LFcwAddress, GeneralUtils.q(selected_board.Y_cw, 8)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_I2_cwAddress, GeneralUtils.q(selected_board.I2_cw / 1000.0, 16)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_I1_cwAddress, GeneralUtils.q(selected_board.I1_cw / 1000.0, 16)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                double fc_ww = 0.0;
                // The total string count is boards times strings per colour. It is written as-is
                // and also scales the minimum current below.
                int num_strings_total = this.Profile.TWnumBoards * this.selected_board.numStringsPerColor;
                double lower_Y = selected_board.Y_ww < selected_board.Y_cw ? selected_board.Y_ww : selected_board.Y_cw;
                // 90% efficiency seems to work for all Tunable White boards, even multiple strings
                fc_ww = this.Profile.TWmaxLumens / (0.9 * selected_board.numLedPerColor * Profile.TWnumBoards) / lower_Y;
                // fc_ww spreads the profile's maximum lumens over all LEDs of one colour at a 0.9
                // factor, then divides by the dimmer of the two Y values. Example: 5000 lm with 50
                // LEDs per colour and 2 boards gives 5000 / 90 = 55.6. With Y_ww 20 and Y_cw 25,
                // the result is 55.6 / 20 = 2.78.
                if (!comPort.WriteWord(OTSelected.TW_LgAddress, GeneralUtils.q(fc_ww, 8)))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_NumberStrAddress, num_strings_total))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                // Only minLedCurrent is cast to int, so its fraction is dropped before the
                // multiply. The product is then raised to at least 4. Example: 2 strings at 1
                // gives 2, which is written as 4, while 6 strings at 1 gives 6.
                int AbsMinCurrentLabel = num_strings_total * (int)this.selected_board.minLedCurrent;
                if (AbsMinCurrentLabel < 4) { AbsMinCurrentLabel = 4; } //clamp minimum current for HW min limits
                if (!comPort.WriteWord(OTSelected.TW_AbsMinCurrentAddress, AbsMinCurrentLabel))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                // The board NAED is split into all but its last decimal digit and the last digit.
                // Example: 12345 becomes 1234, written as a word at LE_NeadAddress, and 5, written
                // as a byte two addresses higher.
                int naed_start = (int)Math.Truncate((double)this.selected_board.naed / Math.Pow(10, 1));
                int naed_end = selected_board.naed % 10;
                if (!comPort.WriteWord(OTSelected.LE_NeadAddress, naed_start))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteByte(OTSelected.LE_NeadAddress + 2, naed_end))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_MaxLumenAddress, this.Profile.TWmaxLumens))
                {
                    Console.WriteLine("write error code TW");
                    return false;
                }
            }

            // temporary usage of TW mode to store CLE mode.
            if (Profile.CLEmode == 1 && Profile.TWmode == 1)
            {
                // In CLE mode the absolute minimum current is fixed at 4, the same floor the TW
                // branch clamps to, instead of being derived from a board.
                int abs_min = 4;
                if (!comPort.WriteWord(OTSelected.TW_AbsMinCurrentAddress, abs_min))
                {
                    Console.WriteLine("write error code CLE");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_K0_WW_CLEAddress, Profile.TW_K0_WW_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_K1_WW_CLEAddress, Profile.TW_K1_WW_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_K2_WW_CLEAddress, Profile.TW_K2_WW_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_K3_WW_CLEAddress, Profile.TW_K3_WW_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_K0_CW_CLEAddress, Profile.TW_K0_CW_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_K1_CW_CLEAddress, Profile.TW_K1_CW_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_K2_CW_CLEAddress, Profile.TW_K2_CW_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_K3_CW_CLEAddress, Profile.TW_K3_CW_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_Mean_CLEAddress, Profile.TW_Mean_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_Std_CLEAddress, Profile.TW_Std_CLE))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                // The first four colour-temperature entries are written unconditionally, so
                // TW_CCT_CLE must hold at least four elements here.
                if (!comPort.WriteWord(OTSelected.TW_CLE_Tc0Address, Profile.TW_CCT_CLE[0]))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_CLE_Tc1Address, Profile.TW_CCT_CLE[1]))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_CLE_Tc2Address, Profile.TW_CCT_CLE[2]))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                if (!comPort.WriteWord(OTSelected.TW_CLE_Tc3Address, Profile.TW_CCT_CLE[3]))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                // Because && short-circuits, the fifth entry is written only when the array has
                // one.
                if (Profile.TW_CCT_CLE.Length > 4 && !comPort.WriteWord(OTSelected.TW_CLE_Tc4Address, Profile.TW_CCT_CLE[4]))
                {
                    Console.WriteLine("write error code CLE Mode ");
                    return false;
                }
                // Slots beyond the array are cleared. Length 6 or more writes the sixth entry,
                // length 5 zeroes the sixth slot, and length 4 zeroes the fifth and sixth, so no
                // slot past the profile's entries keeps an older value.
                if (Profile.TW_CCT_CLE.Length > 5)
                {
                    if (!comPort.WriteWord(OTSelected.TW_CLE_Tc5Address, Profile.TW_CCT_CLE[5]))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                }
                else if (Profile.TW_CCT_CLE.Length == 5)
                {
                    if (!comPort.WriteWord(OTSelected.TW_CLE_Tc5Address, 0))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                }
                else if (Profile.TW_CCT_CLE.Length == 4)
                {
                    if (!comPort.WriteWord(OTSelected.TW_CLE_Tc4Address, 0))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                    if (!comPort.WriteWord(OTSelected.TW_CLE_Tc5Address, 0))
                    {
                        Console.WriteLine("write error code CLE Mode ");
                        return false;
                    }
                }
            }

            // TW_TcPhW and TW_TcPhC go out in any TW mode, with or without CLE, on models whose
            // CurrentAddress2 is above 0.
            if(Profile.TWmode == 1 && OTSelected.CurrentAddress2 > 0)
            {
                if(!comPort.WriteWord(OTSelected.TW_TcPhWAddress, Profile.TW_TcPhW))
                {
                    Console.WriteLine("write error code TW Mode ");
                    return false;
                }
                if(!comPort.WriteWord(OTSelected.TW_TcPhCAddress, Profile.TW_TcPhC))
                {
                    Console.WriteLine("write error code TW Mode ");
                    return false;
                }
            }

            // Dual-channel models also get the power-cycle mode byte and a programming counter.
            if (OTSelected.CurrentAddress2 > -1) {
                if (!comPort.WriteByte(OTSelected.PowerCycleModeAddress, Profile.PowerCycleMode))
                {
                    Console.WriteLine("write error power cycle mode");
                    return false;
                }
                // Set OT Programmer Flag
                byte data = 0;
                // The counter is read, increased and written back, saturating at 255 so the byte
                // never wraps: 254 becomes 255, and 255 stays 255.
                if (!comPort.GetByte(OTSelected.OT_Programmer_CounterAddress, out data))
                {
                    Console.WriteLine("\rread error OT Programmer Counter\n");
                    return false;
                }
                if (data < 255)
                {
                    data++;
                }
                if (!comPort.WriteByte(OTSelected.OT_Programmer_CounterAddress, data))
                {
                    Console.WriteLine("\nwrite error OT Programmer Counter\n");
                    return false;
                }
            }
            // The minimum current defaults to the model's AbsMinCurrent and switches to
            // AbsMinCurrentTrue1 when the model has AbsMinCurrentAddress and the profile selects
            // mode 1. The same value also feeds the minimum dimming percent further down.
            int one_percent_drivers = OTSelected.AbsMinCurrent;
            if (OTSelected.AbsMinCurrentAddress > -1 && Profile.AbsMinCurrentMode == 1)
            {
                one_percent_drivers = OTSelected.AbsMinCurrentTrue1;
            }

            // last_code_without_one_percent maps IDValue 25 and 40 to an ExpandoObject whose
            // member data is the last date code (first four characters) built without the 1% mode.
            Dictionary<int, dynamic> last_code_without_one_percent = new Dictionary<int, dynamic>();
            last_code_without_one_percent[25] = new System.Dynamic.ExpandoObject();
            last_code_without_one_percent[40] = new System.Dynamic.ExpandoObject();

            last_code_without_one_percent[25].data = 1626;
            last_code_without_one_percent[40].data = 1608;
            bool one_percent_mode = true;
            // True when the profile's minimum dim level, taken as a current, falls below the
            // model's absolute minimum. Example: 1% of 700 is 7, which is below a minimum of 10,
            // so the flag is true.
            bool program_warning_1_bool = Profile.DimmingMinLevel * Profile.SetCurrent / 100.0 < OTSelected.AbsMinCurrent;
 
            if (OTSelected.IDValue == 25 || OTSelected.IDValue == 40)
            {
                // checking for both Canopy gen 2 and 3 make sure there dim is not below 1%
                try {
                    // Only the first four characters of the date code are compared against the
                    // cut-off for the model's ID; a code at or below it turns one_percent_mode
                    // off. For ID 25, a code starting "1610" is off and one starting "1700" stays
                    // on. A null, short or non-numeric code throws, is printed, and leaves
                    // one_percent_mode true.
                    if (Convert.ToInt32(dateCode.Substring(0, 4)) <= last_code_without_one_percent[OTSelected.IDValue].data)
                    {
                        one_percent_mode = false;
                    }
                }catch(Exception e) {
                    Console.WriteLine(e);
                }
            }
            // The minimum current is written only for 0-10 V dimming on models in one-percent
            // mode. The label then records whether the profile chose mode 1 or the standard mode.
            if (OTSelected.AbsMinCurrentAddress > -1 & one_percent_mode && OTSelected.HasDimming && Profile.DimmingEnabled && Profile.Use0_10VDimming)
            {

                if (!comPort.WriteWord(OTSelected.AbsMinCurrentAddress, one_percent_drivers))
                {
                    Console.WriteLine("write error one_percent_drivers");
                    return false;
                }
                programming_options["Dimming Performance Mode"] = Profile.AbsMinCurrentMode == 1 ? "TRUE 1%" : "Standard";

            }
            // This method only sets program_warning_1 and never resets it. Because & binds tighter
            // than ||, program_warning_1_bool gates only the gen1 true-1% branch; a 0-10 V model
            // outside one-percent mode sets the warning on its own.
            if ((OTSelected.AbsMinCurrentAddress > -1 && !one_percent_mode && OTSelected.HasDimming && Profile.DimmingEnabled && Profile.Use0_10VDimming) ||
                 (gen1.Contains(OTSelected.IDValue) && Profile.AbsMinCurrentMode == 1 && OTSelected.HasDimming && Profile.DimmingEnabled && Profile.Use0_10VDimming)
                & program_warning_1_bool)
                program_warning_1 = true;
            
            // The first enable byte starts from the model's default, and each requested feature
            // ORs in its bit, so default bits stay set and nothing is cleared. Only bit indices
            // below 8 belong here; indices of 8 and above are handled by the second enable byte,
            // shifted down by 8.
            if (OTSelected.UseEnableByte1)
            {
                byte EnableByte = (byte)OTSelected.EnableByte1Default;
                Console.WriteLine("EnableByte1Default:" + OTSelected.EnableByte1Default.ToString());
                Console.WriteLine("EnableByte:" + EnableByte.ToString());
                // Logged as eight binary digits, so a value of 5 prints as 00000101.
                string binary_ser_num = Convert.ToString(EnableByte, 2).PadLeft(8, '0');
                Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", OTSelected.EnableByte1Address, EnableByte, binary_ser_num);

                // Each feature needs the model capability, the profile switch and a bit index
                // below 8. Example: EnableBit0_10VDimming of 3 ORs in 0x08.
                if (OTSelected.Has0_10VDimming && Profile.Use0_10VDimming && Profile.DimmingEnabled && (OTSelected.EnableBit0_10VDimming < 8))
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBit0_10VDimming);
                }
                if (OTSelected.HasAstroDIM && Profile.UseAstroDIM && OTSelected.EnableBitAstroDIM < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitAstroDIM);
                    programming_options["AstroDim"] = "Yes";
                }
                if (OTSelected.HasConstLumen && Profile.ConstLumenEnabled && OTSelected.EnableBitConstLumen < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitConstLumen);
                    programming_options["Constant Lumen"] = "Yes";

                }
                if (OTSelected.HasEndOfLifeIndicator && Profile.EndOfLifeEnabled && OTSelected.EnableBitEndOfLife < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitEndOfLife);
                    programming_options["End of Life"] = "Yes";
                }
                if (OTSelected.HasNTCDerating && Profile.LEDDerateEnabled && OTSelected.EnableBitNTCDerate < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitNTCDerate);
                    programming_options["Thermal Protection"] = "Yes";
                }
                if (OTSelected.HasLEDSET && Profile.UseLEDSET && OTSelected.EnableBitLEDSET < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitLEDSET);
                }
                // The default-power bit depends only on the profile value and the bit index, with
                // no model capability check.
                if (Profile.DALIdefaultPower == 1 && OTSelected.EnableBitDALIPower < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitDALIPower);
                    programming_options["DEXAL Enabled"] = "Yes";
                }
                if (OTSelected.HasDimToOff > -1 && Profile.HasDimToOff == 1)
                {
                    if (OTSelected.EnableBitDimToOff < 8)
                    {
                        EnableByte |= (byte)(1 << OTSelected.EnableBitDimToOff);
                        programming_options["DimToOff"] = "Yes";

                    }
                }
                if (OTSelected.HasSoftStart > -1 && Profile.HasSoftStart == 1)
                {
                    if (OTSelected.EnableBitSoftStart < 8)
                    {
                        EnableByte |= (byte)(1 << OTSelected.EnableBitSoftStart);
                        programming_options["SoftStart"] = "Yes";
                    }
                }
                
                if (OTSelected.HasDriverThermalProtection && Profile.UseOTP && OTSelected.EnableBitOTP < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitOTP);
                }
                if (OTSelected.HasVaux && Profile.VauxEnable == 1 && OTSelected.EnableBitVaux < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitVaux);
                    programming_options["Enable VAux"] = "Yes";
                }
                if (OTSelected.HasLumiDIM && Profile.UseLumiDIM && OTSelected.EnableBitLumi < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitLumi);
                    programming_options["Enable Lumi"] = "Yes";
                }
                if (OTSelected.CurrentAddress2 > -1 && Profile.TWmode == 1 && OTSelected.EnableBitTW < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitTW);
                }
                if (OTSelected.CurrentAddress2 > -1 && Profile.CLEmode == 1 && OTSelected.EnableBitCLE < 8)
                {
                    EnableByte |= (byte)(1 << OTSelected.EnableBitCLE);
                }
                // Requests the model cannot honour end the run before the enable byte is written:
                // dim-to-off or soft start on a gen1 or gen15 model that lacks them, internal NTC
                // derating, or LumiDIM. These checks sit inside the enable-byte-1 branch, so
                // models without that byte skip them. The TW, CLE, counter and minimum-current
                // writes made above remain on the device.
                if ((OTSelected.HasDimToOff == -1 && Profile.HasDimToOff == 1) || (OTSelected.HasSoftStart == -1 && Profile.HasSoftStart == 1))
                {
                    if (gen1.Contains(OTSelected.IDValue) || gen15.Contains(OTSelected.IDValue))
                    {
                        return false;
                    }
                }

                if (Profile.InternalNTCDerateEnabled && !OTSelected.HasInternalNTCDerating)
                {
                    return false;
                }

                if (Profile.UseLumiDIM && !OTSelected.HasLumiDIM)
                {
                    return false;
                }

                Console.WriteLine("****** EnableByte:" + EnableByte.ToString());
                binary_ser_num = Convert.ToString(EnableByte, 2).PadLeft(8, '0');
                Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", OTSelected.EnableByte1Address, EnableByte, binary_ser_num);
                // The assembled byte is written in one go, after all the checks have passed.
                if (!comPort.WriteByte(OTSelected.EnableByte1Address, EnableByte))
                {
                    Console.WriteLine("write error code 2");
                    return false;
                }
            }
            else
            {
                // Models without the first enable byte take dimming and NTC derating as separate
                // on/off bytes instead.
                if (OTSelected.HasDimming)
                {
                    programming_options["Dimming Enabled"] = Profile.DimmingEnabled ? "Yes" : "No";
                    if (!comPort.WriteByte(OTSelected.DimmingModeAddress, Profile.DimmingEnabled ? 1 : 0))
                    {
                        Console.WriteLine("write error code 3");
                        return false;
                    }
                }
                if (OTSelected.HasNTCDerating)
                {
                    programming_options["Thermal Protection"] = "Yes";
                    if (!comPort.WriteByte(OTSelected.NTCDerateEnableAddress, Profile.LEDDerateEnabled ? 1 : 0))
                    {
                        Console.WriteLine("write error code 4");
                        return false;
                    }
                }
            }
            // The second enable byte sits one address after the first and is built independently
            // of UseEnableByte1. It starts from its own default plus every feature whose bit index
            // is above 7, shifted down by 8, so an index of 10 sets bit 2 (0x04). It also holds
            // bits the first byte has no branch for, such as sensor dimming, internal derating and
            // the linear DALI mode.
            if (OTSelected.UseEnableByte2)
            {

                byte EnableByte = (byte)OTSelected.EnableByte2Default;
                Console.WriteLine("EnableByte2Default:" + OTSelected.EnableByte2Default.ToString());
                Console.WriteLine("EnableByte:" + EnableByte.ToString());
                string binary_ser_num = Convert.ToString(EnableByte, 2).PadLeft(8, '0');
                Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", (OTSelected.EnableByte1Address + 1), EnableByte, binary_ser_num);
                if (OTSelected.Has0_10VDimming && Profile.Use0_10VDimming && Profile.DimmingEnabled && (OTSelected.EnableBit0_10VDimming > 7))
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBit0_10VDimming - 8));
                }
                if (OTSelected.HasSensorDIM && Profile.UseSensorDIM && OTSelected.EnableBitSensorDIM > 7)
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitSensorDIM - 8));
                    programming_options["SensorDim"] = "Yes";
                }
                if (OTSelected.HasAstroDIM && Profile.UseAstroDIM && (OTSelected.EnableBitAstroDIM > 7))
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitAstroDIM - 8));
                    programming_options["AstroDim"] = "Yes";
                }
                if (OTSelected.HasConstLumen && Profile.ConstLumenEnabled && (OTSelected.EnableBitConstLumen > 7))
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitConstLumen - 8));
                    programming_options["Constant Lumen"] = "Yes";
                }
                if (OTSelected.HasEndOfLifeIndicator && Profile.EndOfLifeEnabled && (OTSelected.EnableBitEndOfLife > 7))
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitEndOfLife - 8));
                    programming_options["End of Life"] = "Yes";
                }
                if (OTSelected.HasNTCDerating && Profile.LEDDerateEnabled && (OTSelected.EnableBitNTCDerate > 7))
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitNTCDerate - 8));
                    programming_options["Thermal Protection"] = "Yes";
                }
                if (OTSelected.HasInternalNTCDerating && Profile.InternalNTCDerateEnabled && (OTSelected.EnableBitInternalNTCDerate > 7))
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitInternalNTCDerate - 8));
                    programming_options["Internal Thermal Protection"] = "Yes";
                }
                if (OTSelected.HasLEDSET && Profile.UseLEDSET && OTSelected.EnableBitLEDSET > 7)
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitLEDSET - 8));
                }
                if (Profile.DALIdefaultPower == 1 && OTSelected.EnableBitDALIPower > 7)
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitDALIPower - 8));
                    programming_options["DEXAL Enabled"] = "Yes";
                }
                if (OTSelected.HasDimToOff > -1 && Profile.HasDimToOff == 1 && (OTSelected.EnableBitDimToOff > 7))
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitDimToOff - 8));
                    programming_options["DimToOff"] = "Yes";
                }
                if (OTSelected.HasSoftStart > -1 && Profile.HasSoftStart == 1 && (OTSelected.EnableBitSoftStart > 7))
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitSoftStart - 8));
                    programming_options["SoftStart"] = "Yes";

                }
                if (OTSelected.HasDriverThermalProtection && Profile.UseOTP && OTSelected.EnableBitOTP > 7)
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitOTP - 8));
                }
                // The DALI mode bit is set only for the linear type; for other types it keeps its
                // default.
                if (OTSelected.HasDALI && Profile.DALIdefaultType == (int)DALItype.Linear && OTSelected.EnableBitDALIMode > 7)
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitDALIMode - 8));
                }
                if (OTSelected.HasVaux && Profile.VauxEnable == 1 && OTSelected.EnableBitVaux > 7)
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitVaux - 8));
                    programming_options["Enable VAux"] = "Yes";
                }
                if (OTSelected.HasLumiDIM && Profile.UseLumiDIM && OTSelected.EnableBitLumi > 7)
                {
                    EnableByte |= (byte)(1 << (OTSelected.EnableBitLumi - 8));
                    programming_options["Enable Lumi"] = "Yes";
                }
                binary_ser_num = Convert.ToString(EnableByte, 2).PadLeft(8, '0');
                Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", (OTSelected.EnableByte1Address + 1), EnableByte, binary_ser_num);
                
                if (!comPort.WriteByte(OTSelected.EnableByte1Address + 1, EnableByte))
                {
                    Console.WriteLine("write error code 2.1");
                    return false;
                }
            }
            // The label is left blank in TW mode, although SetCurrent is still written just below.
            if (programming_options["TWMode"] == "True")
            {
                programming_options["Output Current"] = "";
            }
            else
            {
                programming_options["Output Current"] = Profile.SetCurrent.ToString();
            }
                
            // The first-channel current is written for every model. The second channel gets
            // SetCurrent2 only outside TW mode.
            if (!comPort.WriteWord(OTSelected.CurrentAddress, Profile.SetCurrent))
            {
                Console.WriteLine("write error code 1");
                return false;
            }
            if (OTSelected.CurrentAddress2 > -1 && Profile.TWmode == 0)
            {
                if (!comPort.WriteWord(OTSelected.CurrentAddress2, Profile.SetCurrent2))
                {
                    Console.WriteLine("write error code 1.1");
                    return false;
                }
            }

            // 0-10 V dimming writes up to three values: the scaled minimum level, the user level
            // beside it, and a minimum percent byte. Each write is guarded by whether the model
            // has the address.
            if (OTSelected.HasDimming && Profile.DimmingEnabled && Profile.Use0_10VDimming)
            {
                programming_options["Dimming Enabled"] = "Yes";
                programming_options["Dimming Mode"] = "0-10";
                programming_options["Dimming Min Level"] = Profile.DimmingMinLevel.ToString();
                if (OTSelected.MinDimmingLevelAddress > 1)
                {
                    Int32 dimmingMinLevel = 0, userLevelDimmingMinLevel;
                    try
                    {
                        // The profile percent is scaled by the model's full-scale factor and
                        // rounded half away from zero. Example: 10% with a factor of 1000 gives
                        // 100, and 2.5% with a factor of 100 gives 2.5, rounded to 3.
                        userLevelDimmingMinLevel = (Int32)Math.Round(Profile.DimmingMinLevel * OTSelected.Dim_0_10V_100PER_Factor / 100.0, MidpointRounding.AwayFromZero);
                        dimmingMinLevel = userLevelDimmingMinLevel;
                        // for standard dim profiles, adjust dimming level based on AbsMinCurrent
                        // when AbsMinCurrent<0.1% we leave dimLvl unchanged.
                        if (OTSelected.AbsMinCurrent > 0 &&
                            OTSelected.AbsMinCurrentAddress > 0 &&
                            OTSelected.AbsMinCurrent_UserDimLevelAddress > 0 &&
                            Profile.AbsMinCurrentMode == 0)
                        {
                            // SIB_dimLevel is the model's absolute minimum current as a percent of
                            // the set current. If it exceeds the requested level by at least 0.01
                            // points, the raised level is written instead and programNotifyStdDim
                            // is set. Example: a minimum of 20 at 1000 is 2%, so a request of 1%
                            // with factor 1000 writes 20.
                            double SIB_dimLevel = OTSelected.AbsMinCurrent * 100.0 / Profile.SetCurrent;
                            if (SIB_dimLevel - Profile.DimmingMinLevel >= 0.01)
                            {
                                dimmingMinLevel = (Int32)Math.Round(SIB_dimLevel * OTSelected.Dim_0_10V_100PER_Factor / 100.0, MidpointRounding.AwayFromZero);
                                Console.WriteLine("Standard dim profile detected - dim % is now {0}, factor {1}", SIB_dimLevel, dimmingMinLevel);
                                programNotifyStdDim = true;
                            }

                        }

                    }
                    catch (ArithmeticException)
                    {
                        Console.WriteLine("write error code 5-1");
                        return false;
                    }
                    // dimmingMinLevel may hold the raised value, while userLevelDimmingMinLevel
                    // always holds the profile's own request. The second write keeps that request
                    // on models that have AbsMinCurrent_UserDimLevelAddress.
                    if (!comPort.WriteWord(OTSelected.MinDimmingLevelAddress, dimmingMinLevel))
                    {
                        Console.WriteLine("write error code 5");
                        return false;
                    }
                    if (OTSelected.AbsMinCurrent_UserDimLevelAddress > -1)
                    {
                        if (!comPort.WriteWord(OTSelected.AbsMinCurrent_UserDimLevelAddress, userLevelDimmingMinLevel))
                        {
                            Console.WriteLine("write error code 5-1-1");
                            return false;
                        }
                    }
                }
                // When one_percent_drivers is above -1, the profile level is replaced by the
                // larger of two values: the minimum current as an integer percent of SetCurrent,
                // and the model's MinDimmingLevel. Example: 30 * 100 / 1000 = 3, against a model
                // minimum of 1, writes 3. Integer division also turns 35 * 100 / 1000 into 3.
                if (OTSelected.MinDimmingPercentAddress > -1)
                {
                    double dimming_min_level = Profile.DimmingMinLevel;
                    if (one_percent_drivers > -1)
                    {
                        Int32 one_percent_driver_dimming_level = one_percent_drivers * 100 / Profile.SetCurrent;
                        dimming_min_level = one_percent_driver_dimming_level > OTSelected.MinDimmingLevel ? one_percent_driver_dimming_level : OTSelected.MinDimmingLevel;
                    }
                    if (!comPort.WriteByte(OTSelected.MinDimmingPercentAddress,
                                                   (Int32)Math.Round(dimming_min_level,
                                                                     MidpointRounding.AwayFromZero)))
                    {
                        Console.WriteLine("write error code 5.1 MinDimmingPercentAddress");
                        return false;
                    }
                }
            }
            // The labels are set as soon as derating is enabled. The register values depend on
            // NTCDeratingBehavior, and a value other than 0 to 3 writes nothing.
            if (OTSelected.HasNTCDerating && Profile.LEDDerateEnabled)
            {
                programming_options["Derating Start (Kohm)"] = Profile.LEDDerateStartR.ToString();
                programming_options["Derating End (Kohm)"] = Profile.LEDDerateEndR.ToString();
                programming_options["Derating Level"] = Profile.LEDDerateMinLevel.ToString();

                if (OTSelected.NTCDeratingBehavior == 0)//adc method
                {
                    Int32 deratingStartR, deratingEndR;
                    try
                    {
                        // Behavior 0 converts each resistance to its voltage-divider fraction
                        // against the pull-up, scaled to a 10-bit count. Example: a fraction of
                        // 0.5 gives 511.5, which Math.Round takes to 512.
                        deratingStartR = (Int32)Math.Round(Profile.LEDDerateStartR / (Profile.LEDDerateStartR + OTSelected.NTCDeratePullupR) * 1023);
                        deratingEndR = (Int32)Math.Round(Profile.LEDDerateEndR / (Profile.LEDDerateEndR + OTSelected.NTCDeratePullupR) * 1023);
                    }
                    catch (ArithmeticException)
                    {
                        Console.WriteLine("write error code 6");
                        return false;
                    }
                    // Shifting left by 6 places the 10-bit count in the top bits of a 16-bit word,
                    // so 512 becomes 32768.
                    deratingStartR <<= 6;
                    deratingEndR <<= 6;
                    // The minimum level is scaled from percent onto the same 0 to 1023 range.
                    Int32 deratingMinLevel = (Int32)Math.Round((double)(Profile.LEDDerateMinLevel * 1023 / 100));

                    if (!comPort.WriteWord(OTSelected.NTCDerateStartAddress, deratingStartR))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateEndAddress, deratingEndR))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress, deratingMinLevel))
                        return false;
                    // The minimum level is written a second time, four addresses above the first.
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress + 4, deratingMinLevel))
                        return false;
                }
                else if (OTSelected.NTCDeratingBehavior == 1)//ata
                {
                    Int32 deratingStartR, deratingEndR;
                    try
                    {
                        // Behavior 1 maps each resistance to a fixed offset plus a constant
                        // divided by the resistance. Example: 10 gives 2277 + 3368.37 = 5645.37,
                        // rounded to 5645; a higher resistance gives a smaller value.
                        deratingStartR = (Int32)Math.Round(2277 + 33683.7 / Profile.LEDDerateStartR);
                        deratingEndR = (Int32)Math.Round(2277 + 33683.7 / Profile.LEDDerateEndR);
                    }
                    catch (ArithmeticException)
                    {
                        return false;
                    }
                    // The percent is scaled so that 100% is 32768, so 50% gives 16384.
                    Int32 deratingMinLevel = (Int32)Math.Round(32768.0 * Profile.LEDDerateMinLevel / 100);
                    if (!comPort.WriteWord(OTSelected.NTCDerateStartAddress, deratingStartR))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateEndAddress, deratingEndR))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress, deratingMinLevel))
                        return false;
                }
                else if (OTSelected.NTCDeratingBehavior == 2)//as3464
                {
                    Int32 deratingStartR, deratingEndR, deratingMinLevel;
                    try
                    {
                        // Behavior 2 uses the same divider fraction as behavior 0, but over a
                        // 16-bit range and without the shift: a fraction of 0.5 gives 32767.5,
                        // rounded to 32768. The minimum level uses 2^15 as 100%, as behavior 1
                        // does.
                        deratingStartR = (Int32)Math.Round(Profile.LEDDerateStartR / (Profile.LEDDerateStartR + OTSelected.NTCDeratePullupR) * 65535);
                        deratingEndR = (Int32)Math.Round(Profile.LEDDerateEndR / (Profile.LEDDerateEndR + OTSelected.NTCDeratePullupR) * 65535);
                        deratingMinLevel = (Int32)Math.Round(0.01 * Profile.LEDDerateMinLevel * Math.Pow(2, 15));
                    }
                    catch (ArithmeticException)
                    {
                        return false;
                    }

                    if (!comPort.WriteWord(OTSelected.NTCDerateStartAddress, deratingStartR))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateEndAddress, deratingEndR))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress, deratingMinLevel))
                        return false;
                }
                else if (OTSelected.NTCDeratingBehavior == 3)//as3464 1% mode
                {
                    Int32 deratingStartR, deratingEndR, deratingMinLevel;
                    try
                    {
                        // Behavior 3 also multiplies the 16-bit divider value by 1.48. Example: a
                        // fraction of 0.5 gives 48495.9, rounded to 48496.
                        deratingStartR = (Int32)Math.Round(Profile.LEDDerateStartR / (Profile.LEDDerateStartR + OTSelected.NTCDeratePullupR) * 65535 * 1.48);
                        deratingEndR = (Int32)Math.Round(Profile.LEDDerateEndR / (Profile.LEDDerateEndR + OTSelected.NTCDeratePullupR) * 65535 * 1.48);
                        deratingMinLevel = (Int32)Math.Round(0.01 * Profile.LEDDerateMinLevel * Math.Pow(2, 15));
                    }
                    catch (ArithmeticException)
                    {
                        return false;
                    }

                    if (!comPort.WriteWord(OTSelected.NTCDerateStartAddress, deratingStartR))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateEndAddress, deratingEndR))
                        return false;
                    if (!comPort.WriteWord(OTSelected.NTCDerateMinLevelAddress, deratingMinLevel))
                        return false;
                }
            }

            // Internal derating writes temperatures that the cast truncates to integers, and the
            // minimum level on the 2^15 = 100% scale. Its labels use degree-keyed names, while the
            // shared Derating Level label is overwritten here.
            if (OTSelected.HasInternalNTCDerating && Profile.InternalNTCDerateEnabled)
            {
                programming_options["Derating Start (°C)"] = Profile.InternalNTCDerateStartT.ToString();
                programming_options["Derating End (°C)"] = Profile.InternalNTCDerateEndT.ToString();
                programming_options["Derating Level"] = Profile.InternalNTCDerateMinLevel.ToString();

                // The -1 starting values let each write below be skipped if its value was never
                // computed.
                Int32 internalDeratingStartT = -1, internalDeratingEndT = -1, internalDeratingMinLevel = -1;
                try
                {
                    internalDeratingStartT = (Int32)Profile.InternalNTCDerateStartT;
                    internalDeratingEndT = (Int32)Profile.InternalNTCDerateEndT;

                    internalDeratingMinLevel = (Int32)Math.Round(0.01 * Profile.InternalNTCDerateMinLevel * Math.Pow(2, 15));

                }
                catch (ArithmeticException)
                {
                    return false;
                }

                if (internalDeratingStartT != -1 && Profile.InternalNTCDerateEnabled && !comPort.WriteWord(OTSelected.InternalNTCDerateStartAddress, internalDeratingStartT))
                    return false;
                if (internalDeratingEndT != -1 && Profile.InternalNTCDerateEnabled && !comPort.WriteWord(OTSelected.InternalNTCDerateEndAddress, internalDeratingEndT))
                    return false;
                if (internalDeratingMinLevel != -1 && Profile.InternalNTCDerateEnabled && !comPort.WriteWord(OTSelected.InternalNTCDerateMinLevelAddress, internalDeratingMinLevel))
                    return false;

            }
            // The auxiliary voltage is handled when VauxEnable is 1 or -1. A VauxSelection past
            // the end of the model's voltage list ends the run with false. The write format
            // depends on VauxBehavior.
            if (OTSelected.HasVaux)
            {
                if (Profile.VauxEnable == 1 || Profile.VauxEnable == -1)//-1 used when auxoutput disabled in selection.        
                {
                    if (Profile.VauxSelection < OTSelected.VauxVoltages.Length)
                    {
                        programming_options["Auxilary Output (V)"] = OTSelected.VauxVoltages[Profile.VauxSelection].ToString();

                    }
                    else
                        return false;
                    // Behavior 0 writes the selection index itself.
                    if (OTSelected.VauxBehavior == 0)//If select TPS54628 behavior
                    {
                        if (!comPort.WriteByte(OTSelected.VauxVoltageAddress, (byte)Profile.VauxSelection))
                            return false;
                    }
                    else if (OTSelected.VauxBehavior == 1)//If BCR421 type behavior
                    {
                        Int32 Vaux = 0;
                        if (Profile.VauxSelection < OTSelected.VauxVoltages.Length)
                        {
                            Vaux = OTSelected.VauxVoltages[Profile.VauxSelection];
                        }
                        else
                            return false;
                        // Behavior 1 writes the voltage scaled so that 33 maps to 255, using
                        // integer division. Example: 12 gives 3060 / 33 = 92, and 24 gives 185.
                        Vaux = Vaux * 255 / 33;
                        if (!comPort.WriteByte(OTSelected.VauxVoltageAddress, (byte)Vaux))
                            return false;
                    }
                    else if (OTSelected.VauxBehavior == 2)//If AL8805/6/7 type behavior
                    {
                        // Behavior 2 writes no register; only the label above records the chosen
                        // voltage.
                        ;
                    }

                }
            }
            // End of life writes the profile's khours value. On models that define one, it also
            // writes a fixed dimming value taken from the model, not from the profile.
            if (OTSelected.HasEndOfLifeIndicator && Profile.EndOfLifeEnabled)//If led has eol indicator and profile uses it
            {
                if (!comPort.WriteByte(OTSelected.EndOfLifekHoursAddress, (byte)Profile.EndOfLifekHours))
                {
                    return false;
                }
                programming_options["End of Life khours"] = Profile.EndOfLifekHours.ToString();

                // The dimming byte is written only when the model defines both its address and its
                // value, neither being -1.
                if (OTSelected.EndOfLifeDimAddress != -1 && OTSelected.EndOfLifeDimValue != -1)
                {
                    if (!comPort.WriteByte(OTSelected.EndOfLifeDimAddress, (byte)OTSelected.EndOfLifeDimValue))
                    {
                        return false;
                    }
                }
            }
            if (OTSelected.HasConstLumen && Profile.ConstLumenEnabled)
            {

                // Constant-lumen entries are interleaved pairs. For entry i, the khours byte goes
                // to table + 2i word sizes and the percent byte to table + (2i+1) word sizes. With
                // a word size of 2, entry 1 lands at offsets 4 and 6.
                for (int i = 0; i < OTConfigProfile.ConstLumenTableSize; i++)
                {
                    Console.WriteLine("constant lumen percent: " + Profile.ConstLumenPercent[i].ToString());
                    if (!comPort.WriteByte(
                        OTSelected.ConstLumenTableAddress + (i * 2 * OTSelected.ConstLumenWordSize),
                        (byte)Profile.ConstLumenkHours[i]))
                        return false;
                    if (!comPort.WriteByte(
                        OTSelected.ConstLumenTableAddress + ((i * 2 + 1) * OTSelected.ConstLumenWordSize),
                        (byte)Profile.ConstLumenPercent[i]))
                        return false;
                    // The entry that reaches ConstLumenEndkHours is written before the loop stops,
                    // so it is the last entry on the device; the slots after it are not written.
                    if (Profile.ConstLumenkHours[i] >= OTConfigProfile.ConstLumenEndkHours) // If this is the end of the table, don't write any further addresses.
                        break;

                }
            }


            // DALI settings apply only when dimming is enabled with neither astro nor 0-10 V
            // selected. The default value serves both as the label and as the level to convert.
            if (OTSelected.HasDALI && Profile.DimmingEnabled && !Profile.UseAstroDIM && !Profile.Use0_10VDimming)
            {
                programming_options["Dimming Enabled"] = "Yes";

                programming_options["Dimming Min Level"] = Profile.DALIdefaultValue.ToString();

                // The CCT range label takes the first entry and the last of the fourth to sixth.
                // Example: {2700, 3000, 3500, 4000, 5000} gives "2700-5000". TW_CCT_CLE is read
                // here even outside TW mode, so it must hold at least four entries.
                var cct_min = Profile.TW_CCT_CLE[0];
                var cct_max = 0;

                if (Profile.TW_CCT_CLE.Length > 5)
                {
                    cct_max = Profile.TW_CCT_CLE[5];
                }
                else if (Profile.TW_CCT_CLE.Length > 4)
                {
                    cct_max = Profile.TW_CCT_CLE[4];
                }
                else
                {
                    cct_max = Profile.TW_CCT_CLE[3];
                }
                
                programming_options["cct_minmax"] = cct_min.ToString() + "-" + cct_max.ToString();

                int imin = Profile.DALIdefaultValue;
                double dimValue = 0.0;
                // Dim value conversion to DALI
                // TI and Maxim use the same convert equations.
                if (Profile.DALIdefaultType == (int)DALItype.Log)//If LOG
                {
                    programming_options["Dimming Mode"] = "DALI-Log";

                    // Log conversion maps 1% to about 85.3, 10% to 169.67 and 100% to 254.
                    // Convert.ToInt32 then rounds to the nearest integer, half to even, so 169.67
                    // becomes 170.
                    dimValue = (Math.Log(imin, 10) + 1) * 253.0 / 3.0 + 1;
                    Console.WriteLine("DALI calculating for Log");
                }
                else if (Profile.DALIdefaultType == (int)DALItype.Linear)
                {
                    programming_options["Dimming Mode"] = "DALI-Linear";

                    // linear DALI conversion:
                    Console.WriteLine("DALI calculating for Linear");
                    // Linear conversion scales 100% to 254 and rounds half away from zero.
                    // Example: 50% gives 127, and 25% gives 63.5, rounded to 64.
                    dimValue = Math.Round(254.0 * imin / 100.0, MidpointRounding.AwayFromZero);
                }
                Console.WriteLine("Calculated DALI level: " + dimValue.ToString());
                // The DALI type byte is written only on models whose address is above 0; the level
                // byte is always written.
                if (OTSelected.DaliDimmingTypeAddress > 0)
                    if (!comPort.WriteByte(OTSelected.DaliDimmingTypeAddress, (byte)Profile.DALIdefaultType))
                        return false;
                if (!comPort.WriteByte(OTSelected.DaliDimmingValueAddress, (byte)Convert.ToInt32(dimValue)))
                    return false;
            }
            // Astro dimming writes the nominal and four step levels as bytes, the start as a word
            // after adding 65536, and three durations, then fills the labels.
            if (OTSelected.HasAstroDIM && Profile.UseAstroDIM)
            {
                programming_options["Dimming Enabled"] = "Yes";
                programming_options["Dimming Mode"] = "Astro";

                //Setting the nominal current level
                if (!comPort.WriteByte(OTSelected.AsLevnomAddress, (byte)Profile.as_levnom))
                    return false;

                if (!comPort.WriteByte(OTSelected.AsLev1Address, (byte)Profile.as_lev1))
                    return false;
                if (!comPort.WriteByte(OTSelected.AsLev2Address, (byte)Profile.as_lev2))
                    return false;
                if (!comPort.WriteByte(OTSelected.AsLev3Address, (byte)Profile.as_lev3))
                    return false;
                if (!comPort.WriteByte(OTSelected.AsLev4Address, (byte)Profile.as_lev4))
                    return false;
                if (!comPort.WriteWord(OTSelected.AsDIMStartAddress, Profile.as_DIMStart + 65536))
                    return false;

                Int32 as_DIMDur;
                // Durations are stored at half the profile value using integer division, so 45
                // becomes 22 and the odd minute is dropped. The labels keep the unhalved value.
                as_DIMDur = Profile.as_DIMDur1 / 2;
                if (!comPort.WriteByte(OTSelected.AsDIMDur1Address, (byte)as_DIMDur))
                    return false;
                as_DIMDur = Profile.as_DIMDur2 / 2;
                if (!comPort.WriteByte(OTSelected.AsDIMDur2Address, (byte)as_DIMDur))
                    return false;
                as_DIMDur = Profile.as_DIMDur3 / 2;
                if (!comPort.WriteByte(OTSelected.AsDIMDur3Address, (byte)as_DIMDur))
                    return false;

                programming_options["ADim Level1"] = Profile.as_lev1.ToString() + "%";
                programming_options["ADim Level2"] = Profile.as_lev2.ToString() + "%";
                programming_options["ADim Level3"] = Profile.as_lev3.ToString() + "%";
                programming_options["ADim Level4"] = Profile.as_lev4.ToString() + "%";
                programming_options["ADim Duration1"] = Profile.as_DIMDur1.ToString() + "min";
                programming_options["ADim Duration2"] = Profile.as_DIMDur2.ToString() + "min";
                programming_options["ADim Duration3"] = Profile.as_DIMDur3.ToString() + "min";
                programming_options["ADim On Level"] = Profile.as_levnom.ToString() + "%";
                // The start label adds the offset in minutes to tomorrow's midnight and keeps only
                // the time of day. Example: 1290 shows 21:30:00, and -60 shows 23:00:00.
                DateTime dimmingStartTime = DateTime.Today;
                dimmingStartTime = dimmingStartTime.AddDays(1);
                dimmingStartTime = dimmingStartTime.AddMinutes(Profile.as_DIMStart);
                programming_options["ADim Start time"] = dimmingStartTime.TimeOfDay.ToString();
            }
            // Sensor dimming writes an option word, the on and off levels, the fade times and the
            // hold time. Levels and fade times go out as bytes, the others as words.
            if (OTSelected.HasSensorDIM && Profile.UseSensorDIM)
            {
                programming_options["Dimming Enabled"] = "Yes";
                programming_options["Dimming Mode"] = "Sensor";

                int sensorDIMOptionValue = 0;

                // Each profile switch becomes one bit, at the position the model gives for it.
                // Example: with reverse polarity at bit 0 and output off at bit 1, both switches
                // on gives 3.
                sensorDIMOptionValue |= (Profile.UseSensorReversePolarity ? 1 : 0) <<
                                        OTSelected.SensorDIMOptionBit_ReversePolarity;

                sensorDIMOptionValue |= (Profile.UseSensorOutputOff ? 1 : 0) <<
                                        OTSelected.SensorDIMOptionBit_OutputOff;

                if (!comPort.WriteWord(OTSelected.SensorDIMOptionAddress, sensorDIMOptionValue))
                    return false;

                if (!comPort.WriteByte(OTSelected.SensorOnDIMLevelAddress, (byte)Profile.SensorOnDimLevel))
                    return false;

                if (!comPort.WriteByte(OTSelected.SensorOffDIMLevelAddress, (byte)Profile.SensorOffDimLevel))
                    return false;

                if (!comPort.WriteByte(OTSelected.SensorActiveFadeTimeAddress, (byte)Profile.SensorActiveFadeTime))
                    return false;

                if (!comPort.WriteByte(OTSelected.SensorInactiveFadeTimeAddress, (byte)Profile.SensorInactiveFadeTime))
                    return false;

                if (!comPort.WriteWord(OTSelected.SensorInactiveHoldTimeAddress, Profile.SensorInactiveHoldTime))
                    return false;

                // The switch-off time is written only when output-off is used; && skips the write
                // otherwise.
                if (Profile.UseSensorOutputOff && (!comPort.WriteWord(OTSelected.SensorSwitchOffTimeAddress, Profile.SensorSwitchOffTime)))
                    return false;
            }

            if (OTSelected.HasLumiDIM && Profile.UseLumiDIM)
            {
                programming_options["Luminaire Enabled"] = "Yes";

                // Luminaire data is written with a fixed size passed to each call: GTIN 6, ID 8,
                // additional info 60, colour 24, light output 3, and the other numeric fields 2.
                if (!comPort.WriteULONG(OTSelected.LumiGTINAddress, 6, Profile.Lumi_GTIN))
                    return false;

                if (!comPort.WriteULONG(OTSelected.LumiIDAddress, 8, Profile.Lumi_ID))
                    return false;

                if (!comPort.WriteString(OTSelected.LumiAdditionalInfoAddress, Profile.Lumi_Add_Info, 60))
                    return false;

                if (!comPort.WriteString(OTSelected.LumiColorAddress, Profile.Lumi_Color, 24))
                    return false;

                if (!comPort.WriteByte(OTSelected.LumiLightDistTypeAddress, Profile.Lumi_Light_Dist_Type))
                    return false;

                if (!comPort.WriteByte(OTSelected.LumiYearAddress, Profile.Lumi_Year))
                    return false;

                if (!comPort.WriteByte(OTSelected.LumiWeekAddress, Profile.Lumi_Week))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiInputPowerAddress, Profile.Lumi_Input_Power, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiMinDimLevelAddress, Profile.Lumi_Min_Dim_Level, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiMinVoltageAddress, Profile.Lumi_Min_Voltage, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiMaxVoltageAddress, Profile.Lumi_Max_Voltage, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiColorTempratureAddress, Profile.Lumi_Color_Temprature, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiContentFormatIDAddress, Profile.Lumi_Content_Format_ID, 2, 0))
                    return false;

                if (!comPort.WriteInt(OTSelected.LumiLightOutputAddress, Profile.Lumi_Nom_Light_Output, 3, 0))
                    return false;

                if (!comPort.WriteByte(OTSelected.LumiColorIndexAddress, (byte)Profile.Lumi_Color_Index))
                    return false;
            }
 
            // Set flag indicating that DALI mod is used
            if (OTSelected.DALIModFlagAddress != -1)
            {
                // The DALI modification flag is set to 1 on every model that defines its address,
                // whatever the profile holds.
                if (!comPort.WriteByte(OTSelected.DALIModFlagAddress, 1))
                {
                    return false;
                }
            }

            //Write EM Current and Output Voltage
            if (OTSelected.HasEMmode)
            {
                // EM current and voltage are written independently, each only when the model
                // defines its address. Each label is updated only after its own write succeeds.
                if (OTSelected.EMCurrentAddress != -1)
                {
                    if (!comPort.WriteWord(OTSelected.EMCurrentAddress, Profile.EMCurrent))
                    {
                        return false;
                    }
                    programming_options["EM Current"] = Profile.EMCurrent.ToString();
                }
                if (OTSelected.EMOutputVoltageAddress != -1)
                {
                    if (!comPort.WriteByte(OTSelected.EMOutputVoltageAddress, Profile.EMOutputVoltage))
                    {
                        return false;
                    }
                    programming_options["EM Voltage"] = Profile.EMOutputVoltage.ToString();
                }
            }
            // Each custom hex field is written only when its text passes HexCheck and is not
            // empty. Text that fails is skipped without failing the run, and its label stays
            // "N/A"; the parsed value goes to a byte write.
            if(OTSelected.HasCustomHexFields)
            {
                if(OTProgramTool.utils.GeneralUtils.HexCheck(this.textBoxCustomHex1.Text) && this.textBoxCustomHex1.Text != "")
                {
                    int customHex1 = Int32.Parse(this.textBoxCustomHex1.Text, System.Globalization.NumberStyles.HexNumber);
                    if (!comPort.WriteByte(OTSelected.CustomHexField1Address, customHex1))
                    {
                        return false;
                    }
                    programming_options["HEX1"] = this.textBoxCustomHex1.Text;
                }

                if (OTProgramTool.utils.GeneralUtils.HexCheck(this.textBoxCustomHex2.Text) && this.textBoxCustomHex2.Text != "")
                {
                    int customHex2 = Int32.Parse(this.textBoxCustomHex2.Text, System.Globalization.NumberStyles.HexNumber);
                    if (!comPort.WriteByte(OTSelected.CustomHexField2Address, customHex2))
                    {
                        return false;
                    }
                    programming_options["HEX2"] = this.textBoxCustomHex2.Text;
                }

                if (OTProgramTool.utils.GeneralUtils.HexCheck(this.textBoxCustomHex3.Text) && this.textBoxCustomHex3.Text != "")
                {
                    int customHex3 = Int32.Parse(this.textBoxCustomHex3.Text, System.Globalization.NumberStyles.HexNumber);
                    if (!comPort.WriteByte(OTSelected.CustomHexField3Address, customHex3))
                    {
                        return false;
                    }
                    programming_options["HEX3"] = this.textBoxCustomHex3.Text;
                }

                // The short address must also parse to at most 0x3F. Example: "2A" (42) is
                // written, while "40" (64) is skipped.
                if (OTProgramTool.utils.GeneralUtils.HexCheck(this.textBoxCustomHexShortAddress.Text) && this.textBoxCustomHexShortAddress.Text != "" && Int32.Parse(this.textBoxCustomHexShortAddress.Text, System.Globalization.NumberStyles.HexNumber) <= 0x3F)
                {
                    int customHexShortAddress = Int32.Parse(this.textBoxCustomHexShortAddress.Text, System.Globalization.NumberStyles.HexNumber);
                    if (!comPort.WriteByte(OTSelected.CustomHexFieldShortAddressAddress, customHexShortAddress))
                    {
                        return false;
                    }
                    programming_options["Short Address"] = this.textBoxCustomHexShortAddress.Text;
                }
            }
            // The thresholds label names the threshold set the model uses when exactly one of its
            // two flags is on.
            if (OTSelected.HasConfigDimLimits)
            {
                // The thresholds label stays "No" when OT_Dim and eldoLED_Dim are both set or
                // both clear.
                if (OTSelected.OT_Dim && !OTSelected.eldoLED_Dim)
                {
                    programming_options["Dimming Thresholds"] = "OT";
                }
                else if (!OTSelected.OT_Dim && OTSelected.eldoLED_Dim)
                {
                    programming_options["Dimming Thresholds"] = "dorlaRo";
                }
                // Labels and registers take the same four profile voltages, which are written as
                // words in min, max, off, on order.
                programming_options["Dim Min V Threshold"] = Profile.DimThresholdMinVoltage.ToString();
                programming_options["Dim Max V Threshold"] = Profile.DimThresholdMaxVoltage.ToString();
                programming_options["Dim to Off Threshold"] = Profile.DimToOffThresholdOffVoltage.ToString();
                programming_options["Dim to On Threshold"] = Profile.DimToOffThresholdOnVoltage.ToString();

                if (!comPort.WriteWord(OTSelected.DimThresholdMinVoltageAddress, Profile.DimThresholdMinVoltage))
                    return false;
                if (!comPort.WriteWord(OTSelected.DimThresholdMaxVoltageAddress, Profile.DimThresholdMaxVoltage))
                    return false;
                if (!comPort.WriteWord(OTSelected.DimToOffThresholdOffVoltageAddress, Profile.DimToOffThresholdOffVoltage))
                    return false;
                if (!comPort.WriteWord(OTSelected.DimToOffThresholdOnVoltageAddress, Profile.DimToOffThresholdOnVoltage))
                    return false;
            }

            // The save byte is written after every other setting, so it is the last device write
            // of a successful run.
            if (OTSelected.SaveAddress != -1)//If the device has a save address
            {
                if (!comPort.WriteByte(OTSelected.SaveAddress, 1))
                {
                    return false;
                }
            }

            

            // On success, otData is cleared and refilled with the memory map and labels as they
            // stand after programming, replacing the snapshot taken before the writes.
            otData.clear();
            otData.clone_memory_map(comPort.memory_map);
            otData.clone_programming_options(programming_options);

            return true;
        }
    }

    #endregion
}
