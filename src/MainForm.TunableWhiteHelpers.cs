/*
 * Handles the tunable-white settings on the main form. It switches between a custom light-engine
 * table and a board picked from a list, checks lumen, current and power limits, and records
 * power-cycle choices. UI events write into the shared Profile object and set Profile.Modified,
 * while driverSettingsAreValid and btnAutoProgram.Enabled pass the outcome of the checks to the
 * programming button. Custom mode either reloads the saved table from Profile or fills fixed
 * defaults, then calls CLE_Validated; leaving custom mode hands control to evalTWform, which
 * derives per-string current and total power from the chosen board's data. Helper checks test a
 * table for duplicates, strict order and per-point power, and process_CLE_table turns a table into
 * Q1.14 polynomial coefficients.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace OTProgramTool {
    /// <summary>
    /// Main form of OTProgramTool.
    /// </summary>
    public partial class MainForm : Form {

        private void checkBoxCustomLE_CheckedChanged(object sender, EventArgs e) {
            // Custom mode applies only while both the custom box and the tunable-white box are
            // checked; unchecking either one falls through to the board-list path.
            if (ckboxTW_CustomLE.Checked == true && ckboxTunableWhite.Checked == true) {
                btnAutoProgram.Enabled = true;
                // On entry to custom mode the settings start out marked invalid, because the
                // board-list lumen check does not cover a hand-entered table.
                driverSettingsAreValid = false;
                panelTW_CustomLE.Visible = true;
                panelTW_SyrovioLE.Visible = false;

                // CLEmode is read here before it is set to 1 further down, so a saved table is
                // reloaded only when the profile already held custom mode; otherwise the fixed
                // defaults are shown.
                if (Profile.CLEmode == 1) {
                    this.tboxCCT1.Text = Profile.TW_CCT_CLE[0].ToString();
                    this.tboxCCT2.Text = Profile.TW_CCT_CLE[1].ToString();
                    this.tboxCCT3.Text = Profile.TW_CCT_CLE[2].ToString();
                    this.tboxCCT4.Text = Profile.TW_CCT_CLE[3].ToString();
                    // The fifth and sixth points are optional. Each is read only when the stored
                    // array is long enough, and a stored temperature of 0 marks the point as
                    // unused, which clears its box and turns off its enable flag and checkbox.
                    if (Profile.TW_CCT_CLE.Length > 4) {
                        if (Profile.TW_CCT_CLE[4] != 0) {
                            this.tboxCCT5.Text = Profile.TW_CCT_CLE[4].ToString();
                            this.ckboxEnCLE_Curr5.Checked = true;
                        } else {
                            tboxCCT5.Clear();
                            Profile.EnCLE_Curr5 = 0;
                            ckboxEnCLE_Curr5.Checked = false;
                        }
                    }

                    if (Profile.TW_CCT_CLE.Length > 5) {
                        if (Profile.TW_CCT_CLE[5] != 0) {
                            this.tboxCCT6.Text = Profile.TW_CCT_CLE[5].ToString();
                            this.ckboxEnCLE_Curr6.Checked = true;
                        } else {
                            tboxCCT6.Clear();
                            Profile.EnCLE_Curr6 = 0;
                            ckboxEnCLE_Curr6.Checked = false;
                        }
                    }

                    this.tboxCurrentWW1.Text = Profile.TW_CurrentWW_CLE[0].ToString();
                    this.tboxCurrentWW2.Text = Profile.TW_CurrentWW_CLE[1].ToString();
                    this.tboxCurrentWW3.Text = Profile.TW_CurrentWW_CLE[2].ToString();
                    this.tboxCurrentWW4.Text = Profile.TW_CurrentWW_CLE[3].ToString();
                    // The current boxes for points 5 and 6 follow the temperature array's length
                    // and zero marker, so a point's current is shown only where its temperature is
                    // shown.
                    if (Profile.TW_CCT_CLE.Length > 4) {
                        if (Profile.TW_CCT_CLE[4] != 0) {
                            this.tboxCurrentWW5.Text = Profile.TW_CurrentWW_CLE[4].ToString();
                        } else { tboxCurrentWW5.Clear(); }
                    }
                    if (Profile.TW_CCT_CLE.Length > 5) {
                        if (Profile.TW_CCT_CLE[5] != 0) {
                            this.tboxCurrentWW6.Text = Profile.TW_CurrentWW_CLE[5].ToString();
                        } else { tboxCurrentWW6.Clear(); }
                    }
                    
                    this.tboxCurrentCW1.Text = Profile.TW_CurrentCW_CLE[0].ToString();
                    this.tboxCurrentCW2.Text = Profile.TW_CurrentCW_CLE[1].ToString();
                    this.tboxCurrentCW3.Text = Profile.TW_CurrentCW_CLE[2].ToString();
                    this.tboxCurrentCW4.Text = Profile.TW_CurrentCW_CLE[3].ToString();
                    if (Profile.TW_CCT_CLE.Length > 4) {
                        if (Profile.TW_CCT_CLE[4] != 0) {
                            this.tboxCurrentCW5.Text = Profile.TW_CurrentCW_CLE[4].ToString();
                        } else { tboxCurrentCW5.Clear(); }
                    }
                    if (Profile.TW_CCT_CLE.Length > 5) {
                        if (Profile.TW_CCT_CLE[5] != 0) {
                            this.tboxCurrentCW6.Text = Profile.TW_CurrentCW_CLE[5].ToString();
                        } else { tboxCurrentCW6.Clear(); }
                    }

                    this.tbVoltageCLE_WW.Text = Profile.TW_VoltWW_CLE.ToString();
                    this.tbVoltageCLE_CW.Text = Profile.TW_VoltCW_CLE.ToString();

                } else { // Mode 0    Profile.CLEmode != 1
                    // 6 CCTs in 2 colors
                    this.tboxCCT1.Text = "2700";
                    this.tboxCCT2.Text = "3500";
                    this.tboxCCT3.Text = "4000";
                    this.tboxCCT4.Text = "4500";
                    this.tboxCCT5.Text = "5500";
                    this.tboxCCT6.Text = "6500";

                    this.tboxCurrentWW1.Text = "870";
                    this.tboxCurrentWW2.Text = "550";
                    this.tboxCurrentWW3.Text = "390";
                    this.tboxCurrentWW4.Text = "250";
                    this.tboxCurrentWW5.Text = "100";
                    this.tboxCurrentWW6.Text = "0";

                    this.tboxCurrentCW1.Text = "0";
                    this.tboxCurrentCW2.Text = "210";
                    this.tboxCurrentCW3.Text = "320";
                    this.tboxCurrentCW4.Text = "450";
                    this.tboxCurrentCW5.Text = "580";
                    this.tboxCurrentCW6.Text = "720";

                    // With no saved table, both channel voltages default to the selected driver's
                    // minimum voltage.
                    this.tbVoltageCLE_WW.Text = OTSelected.VoltageMin.ToString();
                    this.tbVoltageCLE_CW.Text = OTSelected.VoltageMin.ToString();
                 }
                 
                 CLE_Validated();
                 // Custom mode is recorded only after the boxes are filled and CLE_Validated has
                 // run.
                 Profile.CLEmode = 1;
                
            } else {
                // Leaving custom mode marks the settings valid, then reruns the lumen check on the
                // board entries, which takes that back when they exceed the driver's limits.
                Profile.CLEmode = 0;
                panelTW_CustomLE.Visible = false;
                panelTW_SyrovioLE.Visible = true;
                btnAutoProgram.Enabled = true;
                driverSettingsAreValid = true;
                evalTWform();
            }

            tBoxLumenError.Clear();
            Profile.Modified = true;
        }

        private void tw_textBox_num_boards_max_lumen_TextChanged(Object sender, EventArgs e) {
            evalTWform();
        }

        private void power_cycle_mode1_CheckedChanged(object sender, EventArgs e) {
            // A radio group raises this event for the button being unchecked as well, so the
            // profile is written only by the button that became checked.
            if (power_cycle_mode1.Checked) {
                Profile.PowerCycleMode = 1;
                Profile.Modified = true;
            }
        }

        private void power_cycle_mode2_CheckedChanged(object sender, EventArgs e) {
            if (power_cycle_mode2.Checked) {
                Profile.PowerCycleMode = 2;
                Profile.Modified = true;
            }
        }

        private void power_cycle_mode3_CheckedChanged(object sender, EventArgs e) {
            if (power_cycle_mode3.Checked) {
                // The third button maps to mode 0, not 3.
                Profile.PowerCycleMode = 0;
                Profile.Modified = true;
            }
        }

        /// <summary>
        /// Builds a CLE from the temperatures, currents and polynomial order. The temperatures go
        /// through CLE.K2M and are then scaled by the instance, and the currents go through
        /// mil2Amp. The two are fitted with poliFit, and the coefficients come back as ushort
        /// values in Q1.14.
        /// </summary>
        private ushort [] process_CLE_table(int [] tc,int [] curr, int order) {
            CLE table1 = new CLE(tc, curr, order);// Define table instance

            // Scale table data 
            double[] MIRADs = CLE.K2M(tc);
            double[] scaled_MIRADs = table1.scale(MIRADs); // Data points scaled to match defined boundaries                                             
            double[] currents = table1.mil2Amp(curr);

            // Apply polyfit to scaled_MIRADs and currents 
            double[] coeffs = table1.poliFit(scaled_MIRADs, currents); // Array of coefficients generated from polynomial fit
            
            //Return coefficients in Q1.14 format
            return CLE.sd2q14(coeffs);

        }

        /// <summary>
        /// Check if duplicate numbers exist in an array.
        /// </summary>
        /// <param name="a"></param> An int array.
        /// <returns></returns> True = Duplicates exist, False = No duplicates.
        private bool ContainsDuplicates(int[] a) {
            // Compares every pair once, with j starting past i. For example, [2700, 3500, 2700]
            // returns true at i=0, j=2. Empty and single-element arrays return false.
            for (int i = 0; i < a.Length; i++) {
                for (int j = i + 1; j < a.Length; j++) {
                    if (a[i] == a[j])
                        return true;
                }
            }
            return false;
        }

        private bool PowerCLE(int[] currWW, int[] currCW, int voltWW, int voltCW, int maxP) {
            bool valid = true;
            // Each index is tested on its own against maxP * 1000, and any one point over the
            // limit makes the result false. For example, 870*40 + 0*40 = 34800 passes when maxP is
            // 40 (40000). The loop runs over currWW's length, so currCW must be at least as long.
            // Empty arrays return true.
            for (int i = 0; i < currWW.Length; i++) {
                //Pmax = sum( Iww*Vww + Icw*Vcw )
                if ((currWW[i] * voltWW + currCW[i] * voltCW) > (maxP * 1000 )) {
                    valid = false;
                }
                
        }
            return valid;
        }

        // This function handles user input for source param in combobox TW LE NAED
        // in respone to misc TW user entry forms e.g. number boards, max lumens
        // It validates combobox sourced LE configuration against OT selection, and 
        // user params.  This function sets driverSettingsAreValid, which in turn dictates
        // whether programmeing may procees on button pushed.
        // File:  Main.cs,  Class:  MainForm
        private void evalTWform() {
            try {
                // When an item is selected, selected_board becomes the matching entry, and stays
                // unchanged if none matches. When nothing is selected, each pass overwrites it, so
                // the last entry in the dictionary's enumeration order is used.
                foreach (KeyValuePair<string, LEDboardDetails> boards_kvp in led_board_list_obj.boards_dict) {
                    if (cbbox_TW_SyrovioLE_NAED.SelectedItem != null) {
                        if (cbbox_TW_SyrovioLE_NAED.SelectedItem.ToString().Equals(boards_kvp.Key)) {
                            selected_board = boards_kvp.Value;
                        }
                    } else { selected_board = boards_kvp.Value; }
                }
                // TW user input event handling here.
                int MaxLumens = int.Parse(tbox_TW_MaxLumens.Text);                  
                // Parsing empty or non-numeric text throws, and the catch at the end drops the
                // exception, so flags and Profile keep their earlier values.
                int NumBoards = int.Parse(tbox_TW_NumBoards.Text);                
                // Lumens per LED are taken as MaxLumens spread over every LED of one color on all
                // boards at a 0.9 factor, then divided by that color's Y value. For example, 3000
                // lumens, 50 LEDs and 2 boards give 3000 / 90 = 33.3 before the division.
                double CurrentWW = MaxLumens / (selected_board.numLedPerColor * NumBoards * 0.9) / selected_board.Y_ww;
                double CurrentCW = (MaxLumens / (selected_board.numLedPerColor * NumBoards * 0.9)) / selected_board.Y_cw;

                // The board's quadratic I2*x^2 + I1*x maps each channel's value to a string
                // current, and the larger of the two channels sets the current checked below.
                double targetCurrWW = selected_board.I2_ww * Math.Pow(CurrentWW, 2) + selected_board.I1_ww * CurrentWW;
                double targetCurrCW = selected_board.I2_cw * Math.Pow(CurrentCW, 2) + selected_board.I1_cw * CurrentCW;
                //Current per string
                double CurrentPerString = Math.Max(targetCurrWW, targetCurrCW);
                //Total Current of all LED boards
                double TotalCurrent = CurrentPerString * selected_board.numStringsPerColor * NumBoards;
                // Total current is the per-string current times the strings per color times the
                // number of boards. Multiplied by the string voltage and divided by 1000, it gives
                // the power compared with the driver's TotalPow.
                double TotalPower = (TotalCurrent * selected_board.LedStringVolt) / 1000 ;
                // Going over any one of the three limits (board LED current, driver maximum
                // current, driver total power) blocks programming and shows the red lumen message.
                if (CurrentPerString > selected_board.maxLedCurrent || TotalCurrent > OTSelected.CurrentMax || TotalPower > OTSelected.TotalPow) {
                    driverSettingsAreValid = false;
                    btnAutoProgram.Enabled = false;
                    tBoxLumenError.Clear();
                    tBoxLumenError.ForeColor = System.Drawing.Color.Red;
                    tBoxLumenError.Text = StringRes.Msg_MaxLumensExceeded; }
                else {        

                    
                    tBoxLumenError.Clear();
                    // Only input that passes is saved to Profile, together with the selected
                    // board's TcPhW and TcPhC values.
                    Profile.TWnumBoards = NumBoards;
                    Profile.TWmaxLumens = MaxLumens;
                    driverSettingsAreValid = true;
                    Profile.TW_TcPhW = selected_board.TcPhW;
                    Profile.TW_TcPhC = selected_board.TcPhC;
                    btnAutoProgram.Enabled = true;
                    Profile.Modified = true;
                }
            } catch { }
        }

        // Returns true if the array x is not monotonoically increasing ('i') nor decreasing ('d')
        /// <summary>
        ///  Returns true if the array is not increasing or decreasing.
        /// </summary>
        /// <param name="x"></param> An int array to verify defined array order.
        /// <param name="c"></param> A char: 'i' defines the order of the array as increasing.
        ///                          A char: 'd' defines the order of the array as decreasing. 
        /// <returns></returns>
        private bool inWrongOrder(int[] x, char c) {
            // The order must be strict: equal neighbours count as wrong. For example, [2700, 3500,
            // 3500] with 'i' returns true. Any character other than 'i' is treated as decreasing.
            // Arrays shorter than two return false.
            bool error = false;
            if (c == 'i') { // increasing
                for (int i = 1; i < x.Length; i++)
                    if (x[i] <= x[i - 1])
                        error = true;
            } else { // decreasing
                for (int i = 1; i < x.Length; i++)
                    if (x[i] >= x[i - 1])
                        error = true;
            }
            return error;
        }

        private void ThermalProtectionCheck_changed(object sender, System.EventArgs e) {
            CheckFixtureProtectionWarning();
        }

        private void tboxInternalNTCStartT_TextChanged(object sender, EventArgs e) {

        }

        private void cbboxOTModels_SelectedIndexChanged_1(object sender, EventArgs e) {

        }

        protected override void Dispose(bool disposing) {
            // The designer components container is disposed only on an explicit Dispose call, not
            // from a finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }            

            // Any exception thrown by the base Form disposal is caught and discarded, so Dispose
            // never throws from here.
            try {
                base.Dispose(disposing);
            }
            catch (Exception) {
            }
        }
    }
}
