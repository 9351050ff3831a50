/*
 * Reads a driver's stored settings over comPort into a fresh OTConfigProfile, turns the raw bytes
 * and words into flags, levels, resistances and times, validates the result, and only then loads
 * it into Profile and calls ApplyProfile. The enable bytes are decoded first, because their bits
 * decide which later blocks run. Each later block is gated both by a capability of OTSelected and
 * by those bits. Any failed read returns false at once, so Profile is left as it was, although
 * last_dimming_option, selected_board and the dimming-style flags on OTSelected may already have
 * changed. A read that returns true always ends with Profile loaded and ApplyProfile called.
 */
using System;
using System.Windows.Forms;

namespace OTProgramTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns true only when every gated read succeeds and ValidateProfile accepts the
        /// assembled profile; on false, read_ot_error_reason usually holds a code, but some failing
        /// reads return without setting it, so it then keeps its earlier value.
        /// </summary>
        private bool ReadProfileFromOT()
        {				
			// Scratch targets reused by the out parameters: value for byte reads, value_word for
			// word and int reads, value_long for GetULONG, and str for GetString.
			byte value;
			int value_word;
			ulong value_long;
			String str;
			
			// Values are collected here rather than in Profile, so a read that fails halfway never
			// leaves a partly filled profile in use.
			var tmp_profile = new OTConfigProfile();
			// Cleared at the start of every read attempt, whether or not the read then succeeds.
			driver_changed = false;
			// Seeds defaults from the selected driver, so fields whose blocks are skipped, or
			// whose bit index lies outside both enable bytes, keep these defaults.
			tmp_profile.InitProfile(OTSelected);

			// Read CurrentSetING from DRIVER ROM
			if (!comPort.GetWord(OTSelected.CurrentAddress, out tmp_profile.SetCurrent))
			{
                // The numbered codes only identify which step failed; the same code is reused in
                // several places below, so a code does not always point to one address.
                read_ot_error_reason = "Error Code 1";				
				return false;
			}
			// On drivers with an enable byte, each feature has a configured bit index, and indices
			// 0 to 7 live in this byte; an index outside that range, such as -1, leaves the field
			// at its default.
			if (OTSelected.UseEnableByte1)
			{
				if (!comPort.GetByte(OTSelected.EnableByte1Address, out value))
				{
                    read_ot_error_reason = "Error Code 2";	
					return false;
				}
                // here - set the enable params
                String enable_bits = Convert.ToString(value, 2).PadLeft(8, '0');
                System.Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", OTSelected.EnableByte1Address, value, enable_bits);
                
                // Read 0-10V
                if ((OTSelected.EnableBit0_10VDimming > -1) && (OTSelected.EnableBit0_10VDimming < 8))
                {
                    // Example: with EnableBit0_10VDimming = 3 and value = 0x08, 0x08 & (1 << 3) =
                    // 8, which is not zero, so 0-10V dimming reads as on.
                    tmp_profile.Use0_10VDimming = ((value & (1 << OTSelected.EnableBit0_10VDimming)) != 0);
                }
                if ((OTSelected.EnableBitAstroDIM > -1) && (OTSelected.EnableBitAstroDIM < 8))
                {
                    tmp_profile.UseAstroDIM = ((value & (1 << OTSelected.EnableBitAstroDIM)) != 0);
                }
                if ((OTSelected.EnableBitConstLumen > -1) && (OTSelected.EnableBitConstLumen < 8))
                {
                    tmp_profile.ConstLumenEnabled = ((value & (1 << OTSelected.EnableBitConstLumen)) != 0);
                }
                if ((OTSelected.EnableBitEndOfLife > -1) && (OTSelected.EnableBitEndOfLife < 8))
                {
                    tmp_profile.EndOfLifeEnabled = ((value & (1 << OTSelected.EnableBitEndOfLife)) != 0);
                }
                if ((OTSelected.EnableBitNTCDerate > -1) && (OTSelected.EnableBitNTCDerate < 8))
                {
                    tmp_profile.LEDDerateEnabled = ((value & (1 << OTSelected.EnableBitNTCDerate)) != 0);
                }
                if ((OTSelected.EnableBitLEDSET > -1) && (OTSelected.EnableBitLEDSET < 8))
                {
                    tmp_profile.UseLEDSET = ((value & (1 << OTSelected.EnableBitLEDSET)) != 0);
                }
                if ((OTSelected.EnableBitDimToOff > -1) && (OTSelected.EnableBitDimToOff < 8))
                {
                    // Unlike the boolean flags above, this and a few other fields are stored as
                    // int 1 or 0.
                    tmp_profile.HasDimToOff = ((value & (1 << OTSelected.EnableBitDimToOff)) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitSoftStart > -1) && (OTSelected.EnableBitSoftStart < 8))
                {
                    tmp_profile.HasSoftStart = ((value & (1 << OTSelected.EnableBitSoftStart)) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitOTP > -1) && (OTSelected.EnableBitOTP < 8))
                {
                    tmp_profile.UseOTP = ((value & (1 << OTSelected.EnableBitOTP)) != 0);
                }
                if ((OTSelected.EnableBitDALIPower > -1) && (OTSelected.EnableBitDALIPower < 8))
                {
                    tmp_profile.DALIdefaultPower = ((value & (1 << OTSelected.EnableBitDALIPower)) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitVaux > -1) && (OTSelected.EnableBitVaux < 8))
                {
                    tmp_profile.VauxEnable = ((value & (1 << OTSelected.EnableBitVaux)) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitLumi > -1) && (OTSelected.EnableBitLumi < 8))
                {
                    tmp_profile.UseLumiDIM = ((value & (1 << OTSelected.EnableBitLumi)) != 0);
                }
                if ((OTSelected.EnableBitTW > -1) && (OTSelected.EnableBitTW < 8))
                {
                    tmp_profile.TWmode = ((value & (1 << OTSelected.EnableBitTW)) != 0) ? 1 : 0;
                    // The CLE bit is checked only when the TW bit is in this byte, and CLEmode
                    // becomes 1 only if both bits are set; when the TW index lies outside 0 to 7,
                    // neither TWmode nor CLEmode is set here.
                    if ((OTSelected.EnableBitCLE > -1) && (OTSelected.EnableBitCLE < 8))
                    {
                        tmp_profile.CLEmode = ((value & (1 << OTSelected.EnableBitCLE)) != 0 && tmp_profile.TWmode != 0) ? 1 : 0;
                    }
                }

                // HasDALI counts as dimming even when neither dimming bit is set; if the second
                // enable byte is also read, this value is computed again there and the later
                // result wins.
                tmp_profile.DimmingEnabled = tmp_profile.Use0_10VDimming || tmp_profile.UseAstroDIM || OTSelected.HasDALI;
            }
			else
			{
				// Drivers without an enable byte keep dimming and NTC derating as separate bytes,
				// where any nonzero value means enabled.
				if (OTSelected.HasDimming || OTSelected.Has0_10VDimming)
				{
					if (!comPort.GetByte(OTSelected.DimmingModeAddress, out value))
					{					    
                        read_ot_error_reason = "Error Code 3";
						return false;
					}
					tmp_profile.DimmingEnabled = (value != 0);
				}

				if (OTSelected.HasNTCDerating)
				{
					if (!comPort.GetByte(OTSelected.NTCDerateEnableAddress, out value))
					{
                        read_ot_error_reason = "Error Code 4";
						return false;
					}
					tmp_profile.LEDDerateEnabled = (value != 0);
				}
			}
            // Holds bit indices 8 to 15 in the byte right after the first enable byte; it is read
            // whenever UseEnableByte2 is set, even if UseEnableByte1 is not.
            if (OTSelected.UseEnableByte2)
            {
                // A failure here reports the same "Error Code 2" as a failure on the first enable
                // byte.
                if (!comPort.GetByte(OTSelected.EnableByte1Address+1, out value))
                {
                    read_ot_error_reason = "Error Code 2";	
                    return false;
                }
                // here - set the enable params
                // Read 0-10V
                if ((OTSelected.EnableBit0_10VDimming > (byte)7) && (OTSelected.EnableBit0_10VDimming < 16))
                {
                    // Subtracting 8 maps the index into this byte, e.g. index 10 tests 1 << 2 = 4.
                    // Each index falls in only one of the two ranges, so each field is set by at
                    // most one of the two bytes.
                    tmp_profile.Use0_10VDimming = ((value & (1 << (OTSelected.EnableBit0_10VDimming - 8))) != 0);
                }
                if ((OTSelected.EnableBitAstroDIM > (byte)7) && (OTSelected.EnableBitAstroDIM < 16))
                {
                    tmp_profile.UseAstroDIM = ((value & (1 << (OTSelected.EnableBitAstroDIM-8))) != 0);
                }
                if ((OTSelected.EnableBitSensorDIM > (byte)7) && (OTSelected.EnableBitSensorDIM < 16))
                {
                    // Sensor DIM, internal NTC derating and the DALI mode bit are decoded only
                    // from this second byte, while TW and CLE are decoded only from the first.
                    tmp_profile.UseSensorDIM = ((value & (1 << (OTSelected.EnableBitSensorDIM-8))) != 0);
                }
                if ((OTSelected.EnableBitConstLumen > (byte)7) && (OTSelected.EnableBitConstLumen < 16))
                {
                    tmp_profile.ConstLumenEnabled = ((value & (1 << (OTSelected.EnableBitConstLumen-8))) != 0);
                }
                if ((OTSelected.EnableBitEndOfLife > (byte)7) && (OTSelected.EnableBitEndOfLife < 16))
                {
                    tmp_profile.EndOfLifeEnabled = ((value & (1 << (OTSelected.EnableBitEndOfLife-8))) != 0);
                }
                if ((OTSelected.EnableBitNTCDerate > (byte)7) && (OTSelected.EnableBitNTCDerate < 16))
                {
                    tmp_profile.LEDDerateEnabled = ((value & (1 << (OTSelected.EnableBitNTCDerate-8))) != 0);
                }

                if ((OTSelected.EnableBitInternalNTCDerate > (byte)7) && (OTSelected.EnableBitInternalNTCDerate < 16))
                {
                    tmp_profile.InternalNTCDerateEnabled = ((value & (1 << (OTSelected.EnableBitInternalNTCDerate - 8))) != 0);
                }
                
                if ((OTSelected.EnableBitLEDSET > (byte)7) && (OTSelected.EnableBitLEDSET < 16))
                {
                    tmp_profile.UseLEDSET = ((value & (1 << (OTSelected.EnableBitLEDSET-8))) != 0);
                }
                if ((OTSelected.EnableBitDimToOff > (byte)7) && (OTSelected.EnableBitDimToOff < 16))
                {
                    tmp_profile.HasDimToOff = ((value & (1 << (OTSelected.EnableBitDimToOff-8))) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitSoftStart > (byte)7) && (OTSelected.EnableBitSoftStart < 16))
                {
                    tmp_profile.HasSoftStart = ((value & (1 << (OTSelected.EnableBitSoftStart-8))) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitOTP > (byte)7) && (OTSelected.EnableBitOTP < 16))
                {
                    tmp_profile.UseOTP = ((value & (1 << (OTSelected.EnableBitOTP-8))) != 0);
                }
                if ((OTSelected.EnableBitDALIPower > (byte)7) && (OTSelected.EnableBitDALIPower < 16))
                {
                    tmp_profile.DALIdefaultPower = ((value & (1 << (OTSelected.EnableBitDALIPower-8))) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitDALIMode > (byte)7) && (OTSelected.EnableBitDALIMode < 16))
                {
                    tmp_profile.DALIdefaultType = ((value & (1 << (OTSelected.EnableBitDALIMode-8))) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitVaux > (byte)7) && (OTSelected.EnableBitVaux < 16))
                {
                    tmp_profile.VauxEnable = ((value & (1 << (OTSelected.EnableBitVaux-8))) != 0) ? 1 : 0;
                }
                if ((OTSelected.EnableBitLumi > (byte)7) && (OTSelected.EnableBitLumi < 16))
                {
                    tmp_profile.UseLumiDIM = ((value & (1 << (OTSelected.EnableBitLumi-8))) != 0) ? true:false;
                }
                // Console trace of the decoded DALI type, followed by the raw state of bit 2 of
                // this byte, which is the bit for index 10.
                System.Console.WriteLine("DALI MODE READ: {0}",tmp_profile.DALIdefaultType);
                System.Console.WriteLine(value & 4);

                String enable_bits = Convert.ToString(value, 2).PadLeft(8, '0');
                System.Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", OTSelected.EnableByte1Address+1, value, enable_bits);
                
                // Computed again with any flags this byte changed, replacing the value derived
                // from the first byte.
                tmp_profile.DimmingEnabled = tmp_profile.Use0_10VDimming || tmp_profile.UseAstroDIM || OTSelected.HasDALI;
            }
	
            
            // A CurrentAddress2 above -1 marks a driver with a second current channel; the
            // power-cycle and programmer flag and counter bytes are read only for such drivers.
            if (OTSelected.CurrentAddress2 > -1)
            {
                //Current2
                if (!comPort.GetWord(OTSelected.CurrentAddress2, out tmp_profile.SetCurrent2))
                {
                    read_ot_error_reason = "Error Code 1.1";				
                    return false;
                }
                if (!comPort.GetByte(OTSelected.PowerCycleModeAddress, out value))
                {
                    // These three reads return false without setting read_ot_error_reason.
                    return false;
                }
                tmp_profile.PowerCycleMode = value;

                if (!comPort.GetByte(OTSelected.OT_Programmer_FlagAddress, out value))
                {
                    return false;
                }
                tmp_profile.OT_Programmer_Flag = value;

                if (!comPort.GetByte(OTSelected.OT_Programmer_CounterAddress, out value))
                {
                    return false;
                }
                tmp_profile.OT_Programmer_Counter = value;
            }

            // The tunable-white data needs both the second channel and TWmode == 1, and TWmode can
            // only come from the first enable byte.
            if (OTSelected.CurrentAddress2 > -1 && tmp_profile.TWmode == 1)
            {

                if (!comPort.GetWord(OTSelected.TW_TcPhWAddress, out tmp_profile.TW_TcPhW))
                {
                    read_ot_error_reason = "Error Code 1.1";
                    return false;
                }
                if (!comPort.GetWord(OTSelected.TW_TcPhCAddress, out tmp_profile.TW_TcPhC))
                {
                    read_ot_error_reason = "Error Code 1.1";
                    return false;
                }

                // CLEmode selects between two layouts: the CLE calibration words below, or a board
                // reference with string count and maximum lumens in the else branch.
                if (tmp_profile.CLEmode == 1)
                {
                    // None of the CLE word reads sets read_ot_error_reason when it fails.
                    if (!comPort.GetWord(OTSelected.TW_K0_WW_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_K0_WW_CLE = value_word;
                    
                    if (!comPort.GetWord(OTSelected.TW_K1_WW_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_K1_WW_CLE = value_word;


                    if (!comPort.GetWord(OTSelected.TW_K2_WW_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_K2_WW_CLE = value_word;


                    if (!comPort.GetWord(OTSelected.TW_K3_WW_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_K3_WW_CLE = value_word;



                    if (!comPort.GetWord(OTSelected.TW_K0_CW_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_K0_CW_CLE = value_word;

                    if (!comPort.GetWord(OTSelected.TW_K1_CW_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_K1_CW_CLE = value_word;

                    if (!comPort.GetWord(OTSelected.TW_K2_CW_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_K2_CW_CLE = value_word;

                    if (!comPort.GetWord(OTSelected.TW_K3_CW_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_K3_CW_CLE = value_word;

                    
                    if (!comPort.GetWord(OTSelected.TW_Mean_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_Mean_CLE = value_word;

                    if (!comPort.GetWord(OTSelected.TW_Std_CLEAddress, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_Std_CLE = value_word;

                    if (!comPort.GetWord(OTSelected.TW_CLE_Tc0Address, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_CCT_CLE[0] = value_word;

                    if (!comPort.GetWord(OTSelected.TW_CLE_Tc1Address, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_CCT_CLE[1] = value_word;

                    if (!comPort.GetWord(OTSelected.TW_CLE_Tc2Address, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_CCT_CLE[2] = value_word;

                    if (!comPort.GetWord(OTSelected.TW_CLE_Tc3Address, out value_word))
                    {
                        return false;
                    }
                    tmp_profile.TW_CCT_CLE[3] = value_word;

                    if (!comPort.GetWord(OTSelected.TW_CLE_Tc4Address, out value_word))
                    {
                        return false;
                    }
                    // A nonzero fifth CCT entry turns on EnCLE_Curr5. The word is stored in both
                    // branches, so a stored 0 gives TW_CCT_CLE[4] = 0 with the flag 0.
                    if (value_word != 0)
                    {
                        tmp_profile.TW_CCT_CLE[4] = value_word;
                        tmp_profile.EnCLE_Curr5 = 1;
                    }
                    else
                    {
                        tmp_profile.TW_CCT_CLE[4] = value_word;
                        tmp_profile.EnCLE_Curr5 = 0;
                    }

                    if (!comPort.GetWord(OTSelected.TW_CLE_Tc5Address, out value_word))
                    {
                        return false;
                    }
                    // Same rule for the sixth entry and EnCLE_Curr6.
                    if (value_word != 0)
                    {
                        tmp_profile.TW_CCT_CLE[5] = value_word;
                        tmp_profile.EnCLE_Curr6 = 1;
                    }
                    else
                    {
                        tmp_profile.TW_CCT_CLE[5] = value_word;
                        tmp_profile.EnCLE_Curr6 = 0;
                    }
                }
                else
                {
                    // The board reference is a word followed by a byte two addresses later, and
                    // both must be read before the combined key can be built.
                    int led_board_nead = 0;
                    byte led_board_nead_custom= 0;
                    if (!comPort.GetWord(OTSelected.LE_NeadAddress, out led_board_nead))
                    {
                        read_ot_error_reason = "Error Code 1.1";
                        return false;
                    }
                    if (!comPort.GetByte(OTSelected.LE_NeadAddress+2, out led_board_nead_custom))
                    {
                        read_ot_error_reason = "Error Code 1.1";
                        return false;
                    }
                    // The two parts are joined as decimal text and not added, e.g. word 1234 and
                    // byte 5 give "12345", which becomes 12345, while byte 12 would give 123412.
                    int led_board_nead_int = Convert.ToInt32(led_board_nead.ToString() + led_board_nead_custom.ToString());
                    tmp_profile.TWSelectedBoardNaed = led_board_nead_int;
                    // Compares the reference, as text, against each dictionary key; if several
                    // keys match, the last one wins, and if none match, selected_board keeps
                    // whatever board it held before this read.
                    foreach (var kvp in led_board_list_obj.boards_dict)
                    {
                        if (tmp_profile.TWSelectedBoardNaed.ToString().Equals(kvp.Key))
                        {
                            selected_board = kvp.Value;
                        }
                    }

                    int value_tw = 0;
                    if (!comPort.GetWord(OTSelected.TW_NumberStrAddress, out value_tw))
                    {
                        read_ot_error_reason = "Error Code 1.1";
                        return false;
                    }
                    // Integer division turns the stored string count into a board count, e.g. 12
                    // strings at 4 per color gives 3, and 13 also gives 3. numStringsPerColor must
                    // be nonzero.
                    tmp_profile.TWnumBoards = value_tw / selected_board.numStringsPerColor;
                    if (!comPort.GetWord(OTSelected.TW_MaxLumenAddress, out tmp_profile.TWmaxLumens))
                    {
                        read_ot_error_reason = "Error Code 1.1";
                        return false;
                    }
                    
                }

            }

            // Needs both the AstroDIM bit read from the driver and AstroDIM support in OTSelected.
            if (tmp_profile.UseAstroDIM && OTSelected.HasAstroDIM)
            {
                // Set before any AstroDIM read, so it stays changed even if one of the reads below
                // fails.
                last_dimming_option = DimOptions.AstroDIM;
                if (!comPort.GetByte(OTSelected.AsLevnomAddress, out value))
                {
                    read_ot_error_reason = "Error Code AS1";
					return false;
                }
                tmp_profile.as_levnom = value;
                Console.WriteLine("AsLevnom: " + value.ToString());

                if (!comPort.GetByte(OTSelected.AsLev1Address, out value))
                {
                    read_ot_error_reason = "Error Code AS2";
					return false;
                }
                tmp_profile.as_lev1 = value;
                Console.WriteLine("AsLev1Address: " + value.ToString());

                if (!comPort.GetByte(OTSelected.AsLev2Address, out value))
                {
                    read_ot_error_reason = "Error Code AS3";
					return false;
                }
                tmp_profile.as_lev2 = value;
                Console.WriteLine("AsLev2Address: " + value.ToString());

                if (!comPort.GetByte(OTSelected.AsLev3Address, out value))
                {
                    read_ot_error_reason = "Error Code AS4";
					return false;
                }
                tmp_profile.as_lev3 = value;
                Console.WriteLine("AsLev3Address: " + value.ToString());


                if (!comPort.GetByte(OTSelected.AsLev4Address, out value))
                {
                    read_ot_error_reason = "Error Code AS5";
					return false;
                }
                tmp_profile.as_lev4 = value;
                Console.WriteLine("AsLev4Address: " + value.ToString());

                int value_signed;
                if (!comPort.GetWord(OTSelected.AsDIMStartAddress, out value_signed))
                {
                    read_ot_error_reason = "Error Code AS6";
                    return false;
                }
                // The stored word is taken as a negative 16-bit two's-complement value, e.g. 65416
                // becomes 65416 - 65536 = -120.
                tmp_profile.as_DIMStart = value_signed - 65536;
                Console.WriteLine("AsDIMStartAddress: " + tmp_profile.as_DIMStart.ToString());

                if (!comPort.GetByte(OTSelected.AsDIMDur1Address, out value))
                {
                    read_ot_error_reason = "Error Code AS7";
					return false;
                }
                // Each stored duration is half the profile value, e.g. a byte of 45 gives 90.
                tmp_profile.as_DIMDur1 = value*2;
                Console.WriteLine("AsDIMDur1Address: " + tmp_profile.as_DIMDur1.ToString());

                if (!comPort.GetByte(OTSelected.AsDIMDur2Address, out value))
                {
                    read_ot_error_reason = "Error Code AS8";
					return false;
                }
                tmp_profile.as_DIMDur2 = value*2;
                Console.WriteLine("AsDIMDur2Address: " + tmp_profile.as_DIMDur2.ToString());

                if (!comPort.GetByte(OTSelected.AsDIMDur3Address, out value))
                {
                    read_ot_error_reason = "Error Code AS9";
					return false;
                }
                tmp_profile.as_DIMDur3 = value*2;
                Console.WriteLine("AsDIMDur3Address: " + tmp_profile.as_DIMDur3.ToString());
            }

            // UseSensorDIM can only have been set from the second enable byte.
            if (tmp_profile.UseSensorDIM && OTSelected.HasSensorDIM)
            {
                last_dimming_option = DimOptions.SensorDIM;
                if (!comPort.GetWord(OTSelected.SensorDIMOptionAddress, out value_word))
                {
                    read_ot_error_reason = "Error Code Sensor DIM option."; 
					return false;
                }
                // Each option is one bit of the option word at a configured index, e.g. index 3
                // gives mask 8, and any set bit makes the flag true.
                int tmp_int = 1 << OTSelected.SensorDIMOptionBit_ReversePolarity;
                tmp_profile.UseSensorReversePolarity = ((value_word & tmp_int) > 0);
                Console.WriteLine("SensorReversePolarity: " + tmp_profile.UseSensorReversePolarity.ToString());
                tmp_int = 1 << OTSelected.SensorDIMOptionBit_OutputOff;
                tmp_profile.UseSensorOutputOff = ((value_word & tmp_int) > 0);
                Console.WriteLine("SensorOutputOff: " + tmp_profile.UseSensorOutputOff.ToString());

                if (!comPort.GetByte(OTSelected.SensorOnDIMLevelAddress, out value))
                {
                    read_ot_error_reason = "Error Code SensorOnDIMLevel.";
					return false;
                }
                tmp_profile.SensorOnDimLevel = value;
                Console.WriteLine("SensorOnDIMLevel: " + value.ToString());
               

                if (!comPort.GetByte(OTSelected.SensorOffDIMLevelAddress, out value))
                {
                    read_ot_error_reason = "Error Code SensorOffDIMLevel";
					return false;
                }
                tmp_profile.SensorOffDimLevel = value;
                Console.WriteLine("SensorOffDIMLevel: " + value.ToString());
               

                if (!comPort.GetByte(OTSelected.SensorActiveFadeTimeAddress, out value))
                {
                    read_ot_error_reason = "Error Code SensorActiveFadeTime.";
					return false;
                }
                tmp_profile.SensorActiveFadeTime = value;
                Console.WriteLine("SensorActiveFadeTime: " + value.ToString());
                

                if (!comPort.GetByte(OTSelected.SensorInactiveFadeTimeAddress, out value))
                {
                    read_ot_error_reason = "Error Code SensorInactiveFadeTime.";
					return false;
                }
                tmp_profile.SensorInactiveFadeTime = value;
                Console.WriteLine("SensorInactiveFadeTime: " + value.ToString());
                
              
                // This hold-time read reports the same reason text as the inactive fade-time read
                // above.
                if (!comPort.GetWord(OTSelected.SensorInactiveHoldTimeAddress, out value_word))
                {
                    read_ot_error_reason = "Error Code SensorInactiveFadeTime.";
					return false;
                }
                tmp_profile.SensorInactiveHoldTime = value_word;
                Console.WriteLine("SensorInactiveHoldTime: " + value_word.ToString());
                

                // The switch-off time is read only when the output-off option bit is set;
                // otherwise the field keeps its default.
                if (tmp_profile.UseSensorOutputOff)
                {
                    if (!comPort.GetWord(OTSelected.SensorSwitchOffTimeAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code SSensorSwitchOffTime.";
						return false;
                    }
                    tmp_profile.SensorSwitchOffTime = value_word;
                    Console.WriteLine("SensorSwitchOffTime: " + value_word.ToString());
                }
            }
            // Reads the Lumi block in a fixed order of fields: GTIN, ID, two strings, then bytes
            // and multi-byte integers. Each failure reports a reason naming its field.
            if (OTSelected.HasLumiDIM && tmp_profile.UseLumiDIM)
            {
                if (!comPort.GetULONG(OTSelected.LumiGTINAddress, out value_long,6,0))
                {
                    read_ot_error_reason = "Error Code LumiGTIN.";
                    return false;
                }
                tmp_profile.Lumi_GTIN = value_long;
                if (!comPort.GetULONG(OTSelected.LumiIDAddress, out value_long,8,0))
                {
                    read_ot_error_reason = "Error Code LumiID.";
                    return false;
                }
                tmp_profile.Lumi_ID = value_long;
                if (!comPort.GetString(OTSelected.LumiAdditionalInfoAddress,60,out str))
                {
                    read_ot_error_reason = "Error Code Lumi Additional Info.";
                    return false;
                }
                tmp_profile.Lumi_Add_Info = str;
                if (!comPort.GetString(OTSelected.LumiColorAddress,24,out str))
                {
                    read_ot_error_reason = "Error Code Lumi Color Info.";
                    return false;
                }
                tmp_profile.Lumi_Color = str;
                if (!comPort.GetByte(OTSelected.LumiLightDistTypeAddress,out value))
                {
                    read_ot_error_reason = "Error Code Lumi Type.";
                    return false;
                }
                tmp_profile.Lumi_Light_Dist_Type = value;
                if (!comPort.GetByte(OTSelected.LumiWeekAddress,out value))
                {
                    read_ot_error_reason = "Error Code Lumi Week.";
                    return false;
                }
                tmp_profile.Lumi_Week = value;
                if (!comPort.GetByte(OTSelected.LumiYearAddress, out value))
                {
                    read_ot_error_reason = "Error Code Lumi Year.";
                    return false;
                }
                tmp_profile.Lumi_Year = value;
                if (!comPort.GetByte(OTSelected.LumiColorIndexAddress, out value))
                {
                    read_ot_error_reason = "Error Code Lumi Color Index.";
                    return false;
                }
                tmp_profile.Lumi_Color_Index = value;                               
                if (!comPort.GetInt(OTSelected.LumiMinVoltageAddress,out value_word,2,0))
                {
                    read_ot_error_reason = "Error Code Lumi Minimum Voltage.";
                    return false;
                }
                tmp_profile.Lumi_Min_Voltage = value_word;
                if (!comPort.GetInt(OTSelected.LumiMaxVoltageAddress,out value_word,2,0))
                {
                    read_ot_error_reason = "Error Code Lumi Maximum Voltage.";
                    return false;
                }
                tmp_profile.Lumi_Max_Voltage = value_word;
                if (!comPort.GetInt(OTSelected.LumiInputPowerAddress,out value_word,2,0))
                {
                    read_ot_error_reason = "Error Code Lumi Input Power.";
                    return false;
                }
                tmp_profile.Lumi_Input_Power = value_word;
                if (!comPort.GetInt(OTSelected.LumiMinDimLevelAddress,out value_word,2,0))
                {
                    read_ot_error_reason = "Error Code Lumi Min Dim Level.";
                    return false;
                }
                tmp_profile.Lumi_Min_Dim_Level = value_word;
                if (!comPort.GetInt(OTSelected.LumiLightOutputAddress,out value_word,3,0))
                {
                    read_ot_error_reason = "Error Code Lumi Light Output.";
                    return false;
                }
                tmp_profile.Lumi_Nom_Light_Output = value_word;
                if (!comPort.GetInt(OTSelected.LumiColorTempratureAddress,out value_word,2,0))
                {
                    read_ot_error_reason = "Error Code Lumi Color Temprature.";
                    return false;
                }
                tmp_profile.Lumi_Color_Temprature = value_word;
            }

            // Read Dimming Parameters
            if (OTSelected.Has0_10VDimming && tmp_profile.Use0_10VDimming)
			{
                // Set before the reads below, like the AstroDIM case, so it stays changed on a
                // failed read.
                last_dimming_option = DimOptions.Zero2Ten;
                if (OTSelected.AbsMinCurrentAddress > -1)
                {
                    if (!comPort.GetWord(OTSelected.AbsMinCurrentAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code Current Floor";
                        return false;
                    }

                    // A word equal to AbsMinCurrentTrue1 or to 0 gives mode 1, a word equal to
                    // AbsMinCurrent gives mode 0, and any other value leaves the mode at its
                    // default.
                    if ((value_word == OTSelected.AbsMinCurrentTrue1) || (value_word == 0))
                    {
                        tmp_profile.AbsMinCurrentMode = 1;
                    }
                    else if (value_word == OTSelected.AbsMinCurrent)
                    {
                        tmp_profile.AbsMinCurrentMode = 0;
                    }
                }
				if (!comPort.GetWord(OTSelected.MinDimmingLevelAddress, out value_word))
				{
                    read_ot_error_reason = "Error Code 5";
					return false;
				}

                // When mode is 0 and a user dim level address exists, the word read here replaces
                // the minimum dimming word, so the percentage below comes from the user level
                // instead.
                if ((OTSelected.AbsMinCurrent_UserDimLevelAddress > -1) && (tmp_profile.AbsMinCurrentMode == 0))
                {
                    if (!comPort.GetWord(OTSelected.AbsMinCurrent_UserDimLevelAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 5.01 User Dim Level";
                        return false;
                    }
                }

				// Converts to a percent of the driver's full-scale factor, rounded to 2 decimals
				// with halves away from zero; e.g. if the factor were 1000, a word of 105 would
				// give 10.5.
				tmp_profile.DimmingMinLevel = Math.Round((((double)value_word*100)/OTSelected.Dim_0_10V_100PER_Factor),2,MidpointRounding.AwayFromZero);
                System.Console.WriteLine("DimmingMinLevel: "+OTSelected.MinDimmingLevelAddress.ToString() + " " + tmp_profile.DimmingMinLevel.ToString());
			 }
			
			// Read DALI Parameters
			if (OTSelected.HasDALI && !tmp_profile.UseAstroDIM)
			{
                last_dimming_option = DimOptions.DALI;
                // A DALI mode bit of -1 means the curve type is stored in its own byte; otherwise
                // DALIdefaultType was already decoded from the second enable byte, when the bit
                // index lies in 8 to 15.
                if (OTSelected.EnableBitDALIMode == -1)
				{
					if (!comPort.GetByte(OTSelected.DaliDimmingTypeAddress, out value))
					{
                        System.Console.WriteLine("Error Code DALI1: " + OTSelected.DaliDimmingTypeAddress.ToString());
                        read_ot_error_reason = "Error Code DALI1";
						return false;
					}
					tmp_profile.DALIdefaultType = value;
				} 
				tmp_profile.DimmingEnabled = true;
				if (!comPort.GetByte(OTSelected.DaliDimmingValueAddress, out value))
				{
                    System.Console.WriteLine("Error Code DALI2: " + OTSelected.DaliDimmingValueAddress.ToString());
                    // Both DALI failures report "Error Code DALI1"; only the console line tells
                    // them apart.
                    read_ot_error_reason = "Error Code DALI1";
					return false;
				}
				
				double valueDouble = 0;
				if(tmp_profile.DALIdefaultType == (int)DALItype.Log)
				{
				    // Raw values below 85 are clamped to 85, so the curve starts near 1.
				    if(value<85) //values below 85 are read as 85.
				    {
				       value = 85; // start from 85
				    }
				   // Integer math gives 3*value-256, then division by 253.0 makes it a double;
				   // e.g. 254 gives (762-256)/253 = 2, so 10^2 = 100, and 85 gives -1/253, so
				   // about 0.99.
				   double x = (3*value-256)/253.0;
				   valueDouble = Math.Pow(10,x);
				}
				if(tmp_profile.DALIdefaultType == (int)DALItype.Linear)
				{
				    // The linear curve clamps its raw value at 3 instead.
				    if(value<3) //force so that the first 3 values are 3
				    {
				       value = 3;
				    }
				    // Equals (100*value - 50)/251, so 3 gives about 0.996 and 254 gives about 101.
				    valueDouble = 0.398406374501992*value - 0.199203187250996;
				}

				// Convert.ToInt32 rounds to the nearest integer, with ties going to the even
				// number, so 0.99 becomes 1; a type that is neither Log nor Linear leaves 0.
				tmp_profile.DALIdefaultValue = Convert.ToInt32(valueDouble);
			}
			
			// Read NTC Derating Parameters
			if (OTSelected.HasNTCDerating && tmp_profile.LEDDerateEnabled)
			{
                // Each NTCDeratingBehavior value picks its own formula for the start and end
                // resistances and the minimum level. Behavior 1 is a separate if, while 0, 2 and 3
                // form an if/else chain, so each value matches at most one branch, and any other
                // value leaves the defaults.
                if (OTSelected.NTCDeratingBehavior == 1) // NTCDeratingBehavior 1
                {
                    int decimals = 1;
                    if (!comPort.GetWord(OTSelected.NTCDerateStartAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 6.1";
                        return false;
                    }

                    // Behavior 1 uses a reciprocal formula, e.g. a word of 5646 gives
                    // 33683.7/3369, about 9.998, rounded to 10.0.
                    tmp_profile.LEDDerateStartR = ((33683.7 / (value_word - 2277)));
                    tmp_profile.LEDDerateStartR = Math.Round(tmp_profile.LEDDerateStartR, decimals);

                    if (!comPort.GetWord(OTSelected.NTCDerateEndAddress, out value_word))
				    {
					    read_ot_error_reason = "Error Code 7.1";
					    return false;
				    }

				    tmp_profile.LEDDerateEndR = ((33683.7 / (value_word - 2277)));
				    tmp_profile.LEDDerateEndR = Math.Round(tmp_profile.LEDDerateEndR, decimals);

				    if (!comPort.GetWord(OTSelected.NTCDerateMinLevelAddress, out value_word))
				    {
					    read_ot_error_reason = "Error Code 8.1";
					    return false;
				    }
                    // Minimum level as a percent of 32768, e.g. 16384 gives 50.
                    tmp_profile.LEDDerateMinLevel = (int)Math.Round(((double)value_word * 100 / 32768));
                }
		        if (OTSelected.NTCDeratingBehavior == 0)
		        {
            	    // Detemine the shift needed for NTCDerateStart and NTCDerateEnd:
				    int decimals = 1;
                    if (!comPort.GetWord(OTSelected.NTCDerateStartAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 6";
                        return false;
                    }
                    // Behavior 0 keeps only the top 10 bits as a 0 to 1023 count, e.g. a word of
                    // 32768 gives 512.
                    value_word = value_word >> 6;

				    // Voltage-divider form with the pullup resistor: count*R/(1023-count), e.g.
				    // 512 with a pullup of 10000 gives 512*10000/511, about 10019.6.
				    tmp_profile.LEDDerateStartR = ((((double)value_word) * OTSelected.NTCDeratePullupR) / (1023 - value_word));
                    tmp_profile.LEDDerateStartR = Math.Round(tmp_profile.LEDDerateStartR, decimals);

				    if (!comPort.GetWord(OTSelected.NTCDerateEndAddress, out value_word))
				    {
					    read_ot_error_reason = "Error Code 7";
					    return false;
				    }
				    value_word = value_word >> 6;
				
				    tmp_profile.LEDDerateEndR = ((((double)value_word) * OTSelected.NTCDeratePullupR) / (1023 - value_word));
				    tmp_profile.LEDDerateEndR = Math.Round(tmp_profile.LEDDerateEndR, decimals);

				    if (!comPort.GetWord(OTSelected.NTCDerateMinLevelAddress, out value_word))
				    {
					    read_ot_error_reason = "Error Code 8";
					    return false;
				    }

                    // Here the minimum level is scaled against 1023 instead, e.g. 512 gives 50.
                    tmp_profile.LEDDerateMinLevel = (int)Math.Round(((double)value_word * 100 / 1023));
                }
                else if (OTSelected.NTCDeratingBehavior == 2)
                {
                    int decimals = 1;
                    if (!comPort.GetWord(OTSelected.NTCDerateStartAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 6.2";
                        return false;
                    }
 
                    // Behavior 2 applies the divider to the full 16-bit word, e.g. 32768 gives
                    // 32768/32767 times the pullup, about equal to the pullup.
                    tmp_profile.LEDDerateStartR = (((double)value_word) * OTSelected.NTCDeratePullupR) / (65535 - value_word);
                    tmp_profile.LEDDerateStartR = Math.Round(tmp_profile.LEDDerateStartR, decimals);

                    if (!comPort.GetWord(OTSelected.NTCDerateEndAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 7.2";
                        return false;
                    }

                    tmp_profile.LEDDerateEndR = (((double)value_word) * OTSelected.NTCDeratePullupR) / (65535 - value_word);
                    tmp_profile.LEDDerateEndR = Math.Round(tmp_profile.LEDDerateEndR, decimals);

                    if (!comPort.GetWord(OTSelected.NTCDerateMinLevelAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 8.2";
                        return false;
                    }

                    tmp_profile.LEDDerateMinLevel = (int)Math.Round(((double)value_word * 100 / (Math.Pow(2, 15))));
                }
                else if (OTSelected.NTCDeratingBehavior == 3)
                {
                    int decimals = 1;
                    if (!comPort.GetWord(OTSelected.NTCDerateStartAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 6.2";
                        return false;
                    }

                    // Behavior 3 keeps the same form, but 96991.8 replaces 65535 in the
                    // denominator.
                    tmp_profile.LEDDerateStartR = (((double)value_word) * OTSelected.NTCDeratePullupR) / (96991.8 - value_word);
                    tmp_profile.LEDDerateStartR = Math.Round(tmp_profile.LEDDerateStartR, decimals);

                    if (!comPort.GetWord(OTSelected.NTCDerateEndAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 7.2";
                        return false;
                    }

                    tmp_profile.LEDDerateEndR = (((double)value_word) * OTSelected.NTCDeratePullupR) / (96991.8 - value_word);
                    tmp_profile.LEDDerateEndR = Math.Round(tmp_profile.LEDDerateEndR, decimals);

                    if (!comPort.GetWord(OTSelected.NTCDerateMinLevelAddress, out value_word))
                    {
                        read_ot_error_reason = "Error Code 8.2";
                        return false;
                    }

                    tmp_profile.LEDDerateMinLevel = (int)Math.Round(((double)value_word * 100 / (Math.Pow(2, 15))));
                }
            }

            // The internal NTC words are stored directly as start and end temperatures, with no
            // resistance conversion; only the minimum level is scaled, against 2^15.
            if (OTSelected.HasInternalNTCDerating && tmp_profile.InternalNTCDerateEnabled)
            {
                int decimals = 1;
                if (!comPort.GetWord(OTSelected.InternalNTCDerateStartAddress, out value_word))
                {
                    read_ot_error_reason = "Error Code 6.2";
                    return false;
                }

                tmp_profile.InternalNTCDerateStartT = value_word;
                tmp_profile.InternalNTCDerateStartT = Math.Round(tmp_profile.InternalNTCDerateStartT, decimals);

                if (!comPort.GetWord(OTSelected.InternalNTCDerateEndAddress, out value_word))
                {
                    read_ot_error_reason = "Error Code 7.2";
                    return false;
                }

                tmp_profile.InternalNTCDerateEndT = value_word;
                tmp_profile.InternalNTCDerateEndT = Math.Round(tmp_profile.InternalNTCDerateEndT, decimals);

                if (!comPort.GetWord(OTSelected.InternalNTCDerateMinLevelAddress, out value_word))
                {
                    read_ot_error_reason = "Error Code 8.2";
                    return false;
                }

                tmp_profile.InternalNTCDerateMinLevel = (int)Math.Round(((double)value_word * 100 / (Math.Pow(2, 15))));
            }


            // Read Vaux Parameters
            if(OTSelected.HasVaux)
			{
                // Only Vaux behavior 0 stores a selection byte; other behaviors read nothing here.
                if (OTSelected.VauxBehavior == 0)
                {
                    if (!comPort.GetByte(OTSelected.VauxVoltageAddress, out value))
                    {
                        read_ot_error_reason = "Error Code 9";
                        return false;
                    }
                    tmp_profile.VauxSelection = value;
                }
            }
			
			// Read End OF Life Params
			if (OTSelected.HasEndOfLifeIndicator && tmp_profile.EndOfLifeEnabled)
			{
				if (!comPort.GetByte(OTSelected.EndOfLifekHoursAddress, out value))
				{
					read_ot_error_reason = "Error Code 10";
					return false;
				}
                tmp_profile.EndOfLifekHours = value;
				
				// Check byte of the EndOfLife Dimming
				if ((OTSelected.EndOfLifeDimAddress != -1 ) && (OTSelected.EndOfLifeDimValue != -1 ))
				{
					if (!comPort.GetByte(OTSelected.EndOfLifeDimAddress, out value))
					{
						return false;
					}
				}
			}
            // Read 6 Stage Const Lumen Params
			if (OTSelected.HasConstLumen && tmp_profile.ConstLumenEnabled)
			{
				// The table interleaves kHours and percent entries, each ConstLumenWordSize
				// addresses wide, and the first byte at each position is read; e.g. with size 2,
				// entry i = 1 has kHours at +4 and percent at +6.
				for (int i=0;i<OTConfigProfile.ConstLumenTableSize;i++)
				{
					if (!comPort.GetByte((OTSelected.ConstLumenTableAddress+(i*2)*OTSelected.ConstLumenWordSize), out value ))
					{
						read_ot_error_reason = "Error Code 11";
						return false;
					}
					tmp_profile.ConstLumenkHours[i] = value;

					if (!comPort.GetByte((OTSelected.ConstLumenTableAddress+((i*2)+1)*OTSelected.ConstLumenWordSize), out value ))
					{
						read_ot_error_reason = "Error Code 12";   
						return false;
					}
					tmp_profile.ConstLumenPercent[i] = value;
				}
			}
            else if (OTSelected.HasConstLumen && !tmp_profile.ConstLumenEnabled)
            {
                // With the feature supported but switched off, the first two entries are set to a
                // flat 100% from 0 up to ConstLumenEndkHours; the other entries keep their
                // InitProfile values.
                tmp_profile.ConstLumenEnabled = false;
                tmp_profile.ConstLumenkHours[0] = 0;
                tmp_profile.ConstLumenPercent[0] = 100;
                tmp_profile.ConstLumenkHours[1] = OTConfigProfile.ConstLumenEndkHours;
                tmp_profile.ConstLumenPercent[1] = 100;
            }

			// Read Run Time : Detemine if we should use the OT or seperate microcontroller	
			if (OTSelected.HasRunTime)
			{
				// When both separate addresses are -1, runtime is read from the driver's own
				// layout: a minutes word at RunTimeAddress+1 and a kHours byte at +3.
				if((OTSelected.RunTimeAddressKhr == -1) && (OTSelected.RunTimeAddressMin == -1)) // Use Internal EEPROM Time
				{
					if (!comPort.GetWord(OTSelected.RunTimeAddress + 1, out tmp_profile.RunTimeMinutes))
					{
						read_ot_error_reason = "Error Code 13";
						return false;
					}
					value = 0;
					if (!comPort.GetByte(OTSelected.RunTimeAddress + 3, out value))
					{
						read_ot_error_reason = "Error Code 14";
						return false;
					}
					tmp_profile.RunTimekHours = value;	
				}
				else // Use 595 RunTime Information
				{
				    // Otherwise the separate counter is read either as minutes plus kHours, or as
				    // hours plus kHours when an hours address is configured; the else-if test
				    // below is always true when it is reached.
				    if(OTSelected.RunTimeAddressHr == -1)
				    {									
					    if (!comPort.GetWord(OTSelected.RunTimeAddressMin, out tmp_profile.RunTimeMinutes))
					    {
						    read_ot_error_reason = "Error Code 13.1";
						    return false;
					    }
					    value = 0;
					    if (!comPort.GetByte(OTSelected.RunTimeAddressKhr, out value))
					    {
						    read_ot_error_reason = "Error Code 14.1";
						    return false;
					    }
					    tmp_profile.RunTimekHours = value;	
					}
					else if (OTSelected.RunTimeAddressHr != -1)
					{
					    if (!comPort.GetWord(OTSelected.RunTimeAddressHr, out tmp_profile.RunTimeHours))
					    {
                            read_ot_error_reason = "Error Code 13.1";
						    return false;
					    }
					    value = 0;
					    if (!comPort.GetByte(OTSelected.RunTimeAddressKhr, out value))
					    {
					        read_ot_error_reason = "Error Code 14.1";
						    return false;
					    }
					    tmp_profile.RunTimekHours = value;					    
					}
				}
            }
            
            // Read EM Current Parameters
            
            if (OTSelected.HasEMmode && OTSelected.EMCurrentAddress != -1)
            {        
                // The EM current and EM output voltage are read only when EM mode is supported and
                // each has its own address.
                if (!comPort.GetWord(OTSelected.EMCurrentAddress, out tmp_profile.EMCurrent))
                {
                    read_ot_error_reason = "Error Code: Emergency Current reading error!";
                    return false;
                }
            }

            // Read EM Output Voltage Parameters
           
            if (OTSelected.EMOutputVoltageAddress != -1 && OTSelected.HasEMmode)
            {
                if (!comPort.GetByte(OTSelected.EMOutputVoltageAddress, out value))
                {
                    read_ot_error_reason = "Error Code: EM Output Voltage reading error!";
                    return false;
                }
                tmp_profile.EMOutputVoltage = value;
            }
            

            // Read Temperature Parameters
            
            if ((OTSelected.TempAddressLog1 != -1) 
                && (OTSelected.TempAddressLog2 != -1)
                && (OTSelected.TempAddressLog3 != -1))
            {
                // The three temperature log bytes are only printed to the console and are not
                // stored in the profile; a failed read still aborts the whole read.
                if (!comPort.GetByte(OTSelected.TempAddressLog1, out value))
                {
                    return false;
                }
                System.Console.WriteLine("temp1: " + value.ToString());

                if (!comPort.GetByte(OTSelected.TempAddressLog2, out value))
                {
                    return false;
                }
                System.Console.WriteLine("temp2: " + value.ToString());

                if (!comPort.GetByte(OTSelected.TempAddressLog3, out value))
                {
                    return false;
                }
                System.Console.WriteLine("temp3: " + value.ToString());
            }

            // Read Custom Hex Fields
            if (OTSelected.HasCustomHexFields==true)
            {
                // The custom hex fields and the dimming threshold reads below return false without
                // setting read_ot_error_reason.
                if (!comPort.GetByte(OTSelected.CustomHexField1Address, out value))
                {
                    return false;
                }
                tmp_profile.CustomHexValue1 = value;

                if (!comPort.GetByte(OTSelected.CustomHexField2Address, out value))
                {
                    return false;
                }
                tmp_profile.CustomHexValue2 = value;

                if (!comPort.GetByte(OTSelected.CustomHexField3Address, out value))
                {
                    return false;
                }
                tmp_profile.CustomHexValue3 = value;

                if (!comPort.GetByte(OTSelected.CustomHexFieldShortAddressAddress, out value))
                {
                    return false;
                }
                tmp_profile.CustomHexValueShortAddress = value;
            }

            // Read Config'ed Dimming Limits
            if (OTSelected.HasConfigDimLimits==true)
            {
                if (!comPort.GetWord(OTSelected.DimThresholdMinVoltageAddress, out tmp_profile.DimThresholdMinVoltage))
                {
                    return false;
                }
                if (!comPort.GetWord(OTSelected.DimThresholdMaxVoltageAddress, out tmp_profile.DimThresholdMaxVoltage))
                {
                    return false; 
                }
                if (!comPort.GetWord(OTSelected.DimToOffThresholdOffVoltageAddress, out tmp_profile.DimToOffThresholdOffVoltage))
                {
                    return false; 
                }
                if (!comPort.GetWord(OTSelected.DimToOffThresholdOnVoltageAddress, out tmp_profile.DimToOffThresholdOnVoltage))
                {
                    return false; 
                }
                // The stored minimum threshold picks the dimming style, changing the selected
                // driver description rather than the profile: 1000 turns OT_Dim on and the other
                // style off, 1500 does the reverse, and any other value leaves both flags
                // unchanged. The change stays even if validation then fails.
                if (tmp_profile.DimThresholdMinVoltage == 1000)
                {
                    OTSelected.OT_Dim = true;
                    OTSelected.eldoLED_Dim = false; 
                }
                else if (tmp_profile.DimThresholdMinVoltage == 1500)
                {
                    OTSelected.OT_Dim = false;
                    OTSelected.eldoLED_Dim = true; 
                }
            }

            // Validation runs after every read, so a rejected profile discards all of them. The
            // reason combines "Error Code 15" with the profile's own error_code.
            if(!tmp_profile.ValidateProfile(OTSelected))
			{
                read_ot_error_reason = "Error Code 15";
                read_ot_error_reason = read_ot_error_reason + " " + tmp_profile.error_code;
				return false;
			}
			
		    // Marks the profile as coming from hardware before it is loaded into Profile.
		    tmp_profile.read_from_driver = true;
			
            // Set the current profile.
			Profile.InitProfile(tmp_profile);

            // Profile is loaded before this trace and before ApplyProfile, so both see the new
            // values.
            Console.WriteLine("before exit read, dimming enabled = " + Profile.DimmingEnabled.ToString());

            // Initialize the GUI
			ApplyProfile();
			// This is the only path that returns true.
			return true;
		}
    }
}
