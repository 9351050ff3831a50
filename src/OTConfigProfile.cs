/*
 * Keeps one driver configuration profile in public fields and moves it between a model's defaults,
 * another profile, the program's settings and an XML file. InitProfile(OTModel) seeds fields from
 * an OTModel's capabilities, InitProfile(OTConfigProfile) copies a profile and in some TW and CLE
 * cases rebuilds current tables through CLEcurrent, and ValidateProfile checks the fields against
 * the model's limits and leaves a failure text in error_code. SaveToXMLFile writes the fields as
 * elements under one OTMODEL root, passes the text through Utility.EncryptString and can also save
 * a barcode image of the file name. LoadFromXMLFile takes a file, a RestCommunicator lookup or raw
 * text, runs that same function over text that does not start with '<', then reads elements back
 * into fields by name. Copying and loading change only the fields they touch, and FileFullName and
 * Modified track the backing file and raise ModifiedStateChanged.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using OTProgramTool;

using OTProgramTool.utils;

namespace OTProgramTool
{
    /// <summary>
    /// A mutable profile whose settings are plain public fields; the initializers below are the
    /// values a field keeps when neither InitProfile nor LoadFromXMLFile assigns it.
    /// </summary>
    public class OTConfigProfile
    {
        // XML node names
        public const string NodeName_OTModel = "OTMODEL";
        /// <summary>
        /// Used as an attribute on the root element rather than as a child element; LoadFromXMLFile
        /// returns false when the root lacks it or its text is not an integer.
        /// </summary>
        public const string NodeName_ID = "ID";
        public const string NodeName_FirmMinorVersion = "FirmMinorVersion";
        public const string NodeName_SetCurrent = "SetCurrent";
        public const string NodeName_SetCurrent2 = "SetCurrent2";
        public const string NodeName_SetVoltageCh1 = "SetVoltageCh1";
        public const string NodeName_SetVoltageCh2 = "SetVoltageCh2";
        public const string NodeName_EnableDimming = "EnableDimming";                    
        public const string NodeName_DimmingMinLevel = "DimmingMinLevel";
        public const string NodeName_AbsMinCurrentMode = "AbsMinCurrentMode";
        /// <summary>
        /// The constant name and the element text differ here; files are matched on the text, so
        /// changing a string means elements written with the old text fall into the loader's
        /// default case and are skipped.
        /// </summary>
        public const string NodeName_EnableLEDDerate = "EnableNTCDerate";
        public const string NodeName_LEDDerateStartR = "NTCDerateStartR";
        public const string NodeName_LEDDerateEndR = "NTCDerateEndR";
        public const string NodeName_LEDDerateMinLevel = "NTCDerateMinLevel";
        public const string NodeName_EnableInternalNTCDerate = "EnableInternalNTCDerate";
        public const string NodeName_InternalNTCDerateStartT = "InternalNTCDerateStartT";
        public const string NodeName_InternalNTCDerateEndT = "InternalNTCDerateEndT";
        public const string NodeName_InternalNTCDerateMinLevel = "InternalNTCDerateMinLevel";
        public const string NodeName_UseLEDSET = "UseLEDSET";
        public const string NodeName_UseOTP = "UseOTP";
        public const string NodeName_Use0_10VDimming = "Use0_10VDimming";   
        public const string NodeName_UseAstroDIM = "UseAstroDIM";
        public const string NodeName_UseSensorDIM = "UseSensorDIM";   
        /// <summary>
        /// Same pattern as above: the element text, not the constant name, is what SaveToXMLFile
        /// writes and LoadFromXMLFile matches.
        /// </summary>
        public const string NodeName_UseDEXAL = "HasEnableDEXAL";
        public const string NodeName_UseLumiDIM = "UseLumiDIM";
        public const string NodeName_Lumi_GTIN = "Lumi_GTIN";
        public const string NodeName_Lumi_ID = "Lumi_ID";
        public const string NodeName_Lumi_Info = "Lumi_Additional_Info";
        public const string NodeName_Lumi_Color = "Lumi_Color";
        public const string NodeName_Lumi_Type = "Lumi_Dist_Type";
        public const string NodeName_Lumi_Week = "Lumi_Week";
        public const string NodeName_Lumi_Year = "Lumi_Year";
        public const string NodeName_Lumi_Power = "Lumi_Input_Power";
        public const string NodeName_Lumi_Level = "Lumi_Min_DIM_level";
        public const string NodeName_Lumi_Min_Vol = "Lumi_Min_Voltage";
        public const string NodeName_Lumi_Max_Vol = "Lumi_Max_Voltage";
        public const string NodeName_Lumi_Light_Output = "Lumi_light_Output";
        public const string NodeName_Lumi_Color_Index = "Lumi_Color_Index";
        public const string NodeName_Lumi_Temp = "Lumi_Color_Temprature";
        public const string NodeName_SensorOnDIMLevel = "SensorOnDIMLevel";
        public const string NodeName_SensorOffDIMLevel = "SensorOffDIMLevel";
        public const string NodeName_SensorActiveFadeTime = "SensorActiveFadeTime";
        public const string NodeName_SensorInactiveHoldTime = "SensorInactiveHoldTime";
        public const string NodeName_SensorInactiveFadeTime = "SensorInactiveFadeTime";
        public const string NodeName_SensorSwitchOffTime = "SensorSwitchOffTime";
        public const string NodeName_SensorReversePolarity = "SensorReversePolarity";
        public const string NodeName_SensorOutputOff = "SensorOutputOff";
        public const string NodeName_DALItype = "DALIdefaultType";
        public const string NodeName_DALIvalue = "DALIdefaultValue";
        public const string NodeName_DALIdefaultPower = "DALIdefaultPower";
        public const string NodeName_as_levnom = "as_levnom";
        public const string NodeName_as_lev1 = "as_lev1";
        public const string NodeName_as_lev2 = "as_lev2";
        public const string NodeName_as_lev3 = "as_lev3";
        public const string NodeName_as_lev4 = "as_lev4";
        public const string NodeName_as_DIMStart = "as_DIMStart";
        public const string NodeName_as_DIMDur1 = "as_DIMDur1";
        public const string NodeName_as_DIMDur2 = "as_DIMDur2";
        public const string NodeName_as_DIMDur3 = "as_DIMDur3";
        public const string NodeName_as_Location = "as_Location";
        public const string NodeName_VauxSelection = "VauxSelection";
        public const string NodeName_VauxEnable = "VauxEnable";
        public const string NodeName_ConstLumenEnabled = "ConstLumenEnabled";
        public const string NodeName_ConstLumenkHours = "ConstLumenkHours";
        public const string NodeName_ConstLumenPercent = "ConstLumenPercent";
        public const string NodeName_EndOfLifeEnabled = "EndOfLifeEnabled";
        public const string NodeName_EndOfLifekHours = "EndOfLifekHours";
        /// <summary>
        /// These two element texts map to the int fields HasSoftStart and HasDimToOff, which are
        /// stored as numbers rather than as "1"/"0" flags.
        /// </summary>
        public const string NodeName_SoftStart = "HasSoftStart";
        public const string NodeName_DimToOff = "HasDimToOff";
        public const string NodeName_EMCurrent = "EMCurrent";
        public const string NodeName_EMOutputVoltage = "EMOutputVoltage";
        public const string NodeName_CustomHexValue1 = "CustomHexValue1";
        public const string NodeName_CustomHexValue2 = "CustomHexValue2";
        public const string NodeName_CustomHexValue3 = "CustomHexValue3";
        public const string NodeName_CustomHexValueShortAddress = "CustomHexValueShortAddress";
        public const string NodeName_TWmode = "TWmode";
        public const string NodeName_CLEmode = "CLEmode";
        public const string NodeName_TWnum_boards = "TWnumBoards";
        public const string NodeName_TWmax_lumens = "TWmaxLumens";
        public const string NodeName_TWSelectedBoardNaed = "TWSelectedBoardNaed";
        public const string NodeName_Power_Cycle_Mode = "PowerCycleMode";
        public const string NodeName_OT_Programmer_Flag = "OT_Programmer_Flag";
        public const string NodeName_OT_Programmer_Counter = "OT_Programmer_Counter";
        public const string NodeName_DimThresholdMinVoltage = "DimThresholdMinVoltage";
        public const string NodeName_DimThresholdMaxVoltage = "DimThresholdMaxVoltage";
        public const string NodeName_DimToOffThresholdOffVoltage = "DimToOffThresholdOffVoltage";
        public const string NodeName_DimToOffThresholdOnVoltage = "DimToOffThresholdOnVoltage";
        public const string NodeName_TW_CCT_CLE = "TW_CCT_CLE";
        public const string NodeName_TW_CurrentWW_CLE = "TW_CurrentWW_CLE";
        public const string NodeName_TW_CurrentCW_CLE = "TW_CurrentCW_CLE";
        public const string NodeName_TW_VoltWW_CLE = "TW_VoltWW_CLE";
        public const string NodeName_TW_VoltCW_CLE = "TW_VoltCW_CLE";
        public const string NodeName_TW_K0_WW_CLE = "TW_K0_WW_CLE";
        public const string NodeName_TW_K1_WW_CLE = "TW_K1_WW_CLE";
        public const string NodeName_TW_K2_WW_CLE = "TW_K2_WW_CLE";
        public const string NodeName_TW_K3_WW_CLE = "TW_K3_WW_CLE";
        public const string NodeName_TW_K0_CW_CLE = "TW_K0_CW_CLE";
        public const string NodeName_TW_K1_CW_CLE = "TW_K1_CW_CLE";
        public const string NodeName_TW_K2_CW_CLE = "TW_K2_CW_CLE";
        public const string NodeName_TW_K3_CW_CLE = "TW_K3_CW_CLE";
        public const string NodeName_Mean_CLE = "TW_Mean_CLE";
        public const string NodeName_Std_CLE = "TW_Std_CLE";
        public const string NodeName_TW_TcPhW = "TW_TcPhW";
        public const string NodeName_TW_TcPhC = "TW_TcPhC";
        public const string NodeName_EnCLE_Curr5 = "EnCLE_Curr5";
        public const string NodeName_EnCLE_Curr6 = "EnCLE_Curr6";
        public const string NodeName_PrintCustomField = "PrintCustomField";

        /// <summary>
        /// Length of both constant-lumen arrays; ValidateProfile rejects an enabled table whose
        /// arrays have any other length.
        /// </summary>
        public const int ConstLumenTableSize = 8;
        /// <summary>
        /// Length of the three CLE arrays; the recompute path in InitProfile(OTConfigProfile)
        /// writes indexes 4 and 5 only after checking the current arrays are long enough.
        /// </summary>
        public const int CLETableSize = 6;

        /// <summary>
        /// A kHours entry at or above this value ends the table, so the validation loop stops
        /// there; it is also the default EndOfLifekHours.
        /// </summary>
        public const int ConstLumenEndkHours = 255;         // end of table
        /// <summary>
        /// Highest kHours an actual table row may hold, one below the end marker, so a real row
        /// never reads as the end.
        /// </summary>
        public const int ConstLumenMaxkHours = 254;
        /// <summary>
        /// Upper bound on a row's percent; ValidateProfile also caps each row by CurrentMax * 100 /
        /// SetCurrent, and the lower of the two wins.
        /// </summary>
        public const int ConstLumenMaxPercent = 150;
        public const int ConstLumenMinkHours = 0;
        /// <summary>
        /// Lower bound on a row's percent; a row at 49 fails validation with error code 7.
        /// </summary>
        public const int ConstLumenMinPercent = 50;
        /// <summary>
        /// Highest VauxSelection accepted, so valid selections are 0 to 3 unless the model's
        /// VauxBehavior is 2, which forces 0.
        /// </summary>
        public const int VauxMaxSelection = 3;
        public const int EndOfLifeMinkHours = 0;
        /// <summary>
        /// End-of-life kHours must fall between EndOfLifeMinkHours and this value when the feature
        /// is enabled, so the 255 default fails unless replaced.
        /// </summary>
        public const int EndOfLifeMaxkHours = 254;

        // profile data
        public int FirmMinorVersion = 0;
        /// <summary>
        /// -1 marks a profile not yet tied to a model; ValidateProfile returns false whenever this
        /// differs from OT.IDValue.
        /// </summary>
        public int OT_ID = -1;
        /// <summary>
        /// The -1 defaults mark unset values; ValidateProfile compares SetCurrent with the model's
        /// CurrentMin and CurrentMax, so -1 fails unless that range reaches below zero.
        /// </summary>
        public int SetCurrent = -1;
        public int SetCurrent2 = -1;
        public int SetVoltageCh1 = -1;
        public int SetVoltageCh2 = -1;
        public bool DimmingEnabled = false;
        /// <summary>
        /// Stored as a double and written with the invariant culture, so a value such as 11.5
        /// round-trips through XML without depending on the user's locale.
        /// </summary>
        public double DimmingMinLevel = 11;
        public int AbsMinCurrentMode = 1;    // 1 = absolute, 2 = delta
        public bool InternalNTCDerateEnabled = false;
        public bool LEDDerateEnabled = false;
        /// <summary>
        /// Validation needs StartR at least EndR and StartR no higher than the model's
        /// NTCDerateMaxR; these defaults (6.3 then 5.0) satisfy the ordering test.
        /// </summary>
        public double LEDDerateStartR = 6.3;
        public double LEDDerateEndR = 5.0;
        /// <summary>
        /// The internal derate limits are written to XML only when InternalNTCDerateEnabled is
        /// true, and ValidateProfile does not check them.
        /// </summary>
        public double InternalNTCDerateStartT = 60.0d;
        public double InternalNTCDerateEndT = 80.0d;
        public int LEDDerateMinLevel = 50;  // whole percentage
        public int InternalNTCDerateMinLevel = 40;  // whole percentage
        public bool UseLEDSET = false;
        public bool UseOTP = false;
        public bool Use0_10VDimming = false;
        public bool UseAstroDIM = false;
        public bool UseSensorDIM = false;
        public bool UseLumiDIM = false;
        public bool UseDEXAL = false;
        public bool UseSensorReversePolarity = false;
        public bool UseSensorOutputOff = false;
        /// <summary>
        /// -1 means no DALI default type; InitProfile(OTConfigProfile) treats any value above -1 as
        /// a dimming selection that lets DimmingEnabled stay on.
        /// </summary>
        public int DALIdefaultType = -1;
        public int DALIdefaultValue = 0;
        public int DALIdefaultPower = -1;
        public int VauxSelection = 0;                           // 0 to 3        
        public int VauxEnable = -1;                             // 0 or 1               
        /// <summary>
        /// Chooses, in InitProfile(OTConfigProfile), whether CLE currents are recomputed from P's
        /// coefficients or copied as stored; it is not written to or read from XML.
        /// </summary>
        public bool read_from_driver = false;

        /// <summary>
        /// Written and read as "1"/"0"; when true, ValidateProfile checks the whole kHours/percent
        /// table before accepting the profile.
        /// </summary>
        public bool ConstLumenEnabled = false;
        public int[] ConstLumenkHours = new int[ConstLumenTableSize];     // valid entires always upto and including first ENDOFTABLE
        public int[] ConstLumenPercent = new int[ConstLumenTableSize];    // valid entires always upto and including first ENDOFTABLE

        public bool EndOfLifeEnabled = false;
        /// <summary>
        /// Starts at the end marker 255; InitProfile(OTModel) replaces it with 50 only for models
        /// with an end-of-life indicator.
        /// </summary>
        public int EndOfLifekHours = ConstLumenEndkHours;
        /// <summary>
        /// The run-time counters are never written to XML; they are reset to -1 by
        /// InitProfile(OTModel) for models with run time and otherwise only copied between
        /// profiles.
        /// </summary>
        public int RunTimeMinutes = -1;
        public int RunTimeHours = -1;
        public int RunTimekHours = -1;

        /// <summary>
        /// AstroDIM levels and timing; InitProfile(OTModel) overwrites all of them from the model
        /// when AstroDIM is the chosen dimming mode, and the save side always writes them.
        /// </summary>
        public int as_levnom = 100;
        public int as_lev1 = 90;
        public int as_lev2 = 50;
        public int as_lev3 = 50;
        public int as_lev4 = 100;
        public int as_DIMStart = -360;  // 6:00 (pm)
        public int as_DIMDur1 = 240;    // 4 hours
        public int as_DIMDur2 = 180;    // 3 hours
        public int as_DIMDur3 = 180;    // 3 hours
        public string as_Location = "Boston, MA";

        public int HasDimToOff = -1;    // -1 = not set, 0 mean off, any non 0 val mean ON
        public int HasSoftStart = -1;
        public bool EnableDEXAL = false;

        /// <summary>
        /// -1 until a model or file provides a value; ValidateProfile checks EMCurrent against the
        /// model's EM range only when the model has EM mode.
        /// </summary>
        public int EMCurrent = -1;
        public int EMOutputVoltage = -1;
             
        /// <summary>
        /// Each custom hex value must fit in one byte (0 to 255) and the short address in 0 to 0x3f
        /// when the model has custom hex fields.
        /// </summary>
        public int CustomHexValue1 = 0;
        public int CustomHexValue2 = 0;
        public int CustomHexValue3 = 0;
        public int CustomHexValueShortAddress = 0;

        /// <summary>
        /// TWmode 1 is the case InitProfile(OTConfigProfile) handles specially; CLEmode 1 within it
        /// decides between CLE tables and board selection.
        /// </summary>
        public int TWmode = 0;
        public int CLEmode = 0;
        public int TWnumBoards = 0;
        public int TWmaxLumens = 0;
        public int PowerCycleMode = 0;
        public int OT_Programmer_Flag = 0;
        public int OT_Programmer_Counter = 0;
        /// <summary>
        /// Dim threshold voltages; the defaults stay in place unless the model reports configurable
        /// dim limits or a loaded file carries these elements.
        /// </summary>
        public int DimThresholdMinVoltage = 1000;
        public int DimThresholdMaxVoltage = 8000;
        public int DimToOffThresholdOffVoltage = 850;
        public int DimToOffThresholdOnVoltage = 950;
        /// <summary>
        /// Polynomial coefficients and normalization values fed to CLEcurrent; they are not written
        /// to XML, so they only arrive through a profile copied with read_from_driver set.
        /// </summary>
        public int TW_K0_WW_CLE;
        public int TW_K1_WW_CLE;
        public int TW_K2_WW_CLE;
        public int TW_K3_WW_CLE;
        public int TW_K0_CW_CLE;
        public int TW_K1_CW_CLE;
        public int TW_K2_CW_CLE;
        public int TW_K3_CW_CLE;
        public int TW_Mean_CLE;
        public int TW_Std_CLE;
        public int[] TW_CCT_CLE = new int [CLETableSize];    // 2700 3500 4000 4500 5500 6500
        /// <summary>
        /// One current per entry of TW_CCT_CLE at the same index, warm-white here and cool-white in
        /// the next array.
        /// </summary>
        public int[] TW_CurrentWW_CLE = new int [CLETableSize]; 
        public int[] TW_CurrentCW_CLE = new int [CLETableSize]; 
        /// <summary>
        /// Set to 20 on the recompute path of InitProfile(OTConfigProfile); otherwise copied from
        /// another profile or read from XML.
        /// </summary>
        public int TW_VoltWW_CLE;
        public int TW_VoltCW_CLE;
        public int TW_TcPhW;
        public int TW_TcPhC;
        public int EnCLE_Curr5;
        public int EnCLE_Curr6;
        public int TWSelectedBoardNaed = 0;
        public bool CLE_Modified = false;
        /// <summary>
        /// When not empty after a successful ValidateProfile, this text is stored in the
        /// application settings as the custom label text.
        /// </summary>
        public string PrintCustomField = "";

        /// <summary>
        /// Holds the reason for the last ValidateProfile failure; it is not cleared on success, and
        /// the model-ID and custom-hex failures return false without changing it.
        /// </summary>
        public string error_code = "";

        /// <summary>
        /// Sensor dimming settings, written to XML only when both DimmingEnabled and UseSensorDIM
        /// are true.
        /// </summary>
        public int SensorOnDimLevel = 100;
        public int SensorOffDimLevel = 50;
        public int SensorActiveFadeTime = 10;
        public int SensorInactiveHoldTime = 10;
        public int SensorInactiveFadeTime = 10;
        public int SensorSwitchOffTime = 0;

        /// <summary>
        /// Parsed with ulong.Parse when loaded, so a non-numeric or negative text throws and the
        /// loader's catch reports it.
        /// </summary>
        public ulong Lumi_GTIN;
        public uint Lumi_GTIN_h;
        public uint Lumi_GTIN_l;
        public ulong Lumi_ID;
        public string Lumi_Add_Info = "";
        public string Lumi_Color = "";
        /// <summary>
        /// Parsed with byte.Parse when loaded, so a value above 255 throws an OverflowException
        /// that the loader's catch reports.
        /// </summary>
        public byte Lumi_Light_Dist_Type;
        public int Lumi_Week = 0;
        /// <summary>
        /// -1 until set; saved and loaded as part of the Lumi block, which is written only when
        /// DimmingEnabled and UseLumiDIM are both true.
        /// </summary>
        public int Lumi_Year = -1;
        public int Lumi_Input_Power = 0;
        public int Lumi_Min_Dim_Level = 0;
        public int Lumi_Min_Voltage = 0;
        public int Lumi_Max_Voltage = 0;
        public int Lumi_Nom_Light_Output = 0;
        public int Lumi_Color_Index = 0;
        public int Lumi_Color_Temprature = 0;
        public int Lumi_Content_Format_ID = 3;

        #region oldprofiles

        /// <summary>
        /// Leaves all fields at their initializers, with every array allocated at its full table
        /// size.
        /// </summary>
        public OTConfigProfile()
        {

        }

        /// <summary>
        /// Seeds the profile from a model's capabilities; only the fields assigned here change, so
        /// on a reused profile values such as the sensor settings, Lumi data and set voltages for
        /// other features keep what they held before.
        /// </summary>
        public void InitProfile(OTModel OT)
        {
            // A null model leaves the profile untouched, with no error reported.
            if (OT == null) return;

            OT_ID = OT.IDValue;

            // The set points are always reset to the unset marker, whatever the model offers, so
            // they must be filled before ValidateProfile can pass.
            SetCurrent = -1;
            SetCurrent2 = -1;
            SetVoltageCh1 = -1;
            SetVoltageCh2 = -1;

            // A model-seeded profile counts as not read from a driver, so copying it later takes
            // the stored CLE tables instead of recomputing them.
            read_from_driver = false;

            // The chain below picks one mode in the order DALI, 0-10V, AstroDIM, sensor; a model
            // with both DALI and 0-10V ends with Use0_10VDimming false.
            if (OT.Has0_10VDimming || OT.HasAstroDIM || OT.HasDALI || OT.HasSensorDIM)
            {
                DimmingMinLevel = OT.MinDimmingLevel;

                if(OT.HasDALI)
                {
                    // With DALI both other flags are cleared and the DALI defaults are copied from
                    // the model; UseSensorDIM is left as it was.
                    Use0_10VDimming = false;
                    UseAstroDIM = false;
                    DALIdefaultType = OT.DALIdefaultType;
                    DALIdefaultValue = OT.DALIdefaultValue;
                    DALIdefaultPower = OT.DALIdefaultPower;
                }
                else if (OT.Has0_10VDimming)
                {
                    // 0-10V clears AstroDIM; UseSensorDIM and the DALI fields are left as they
                    // were.
                    Use0_10VDimming = true;
                    UseAstroDIM = false;
                }
                else if (OT.HasAstroDIM)
                {
                    // AstroDIM copies all levels, start, durations and location from the model,
                    // replacing the field defaults.
                    Use0_10VDimming = false;
                    UseAstroDIM = true;
                    as_levnom = OT.as_levnom;
                    as_lev1 = OT.as_lev1;
                    as_lev2 = OT.as_lev2;
                    as_lev3 = OT.as_lev3;
                    as_lev4 = OT.as_lev4;
                    as_DIMStart = OT.as_DIMStart;
                    as_DIMDur1 = OT.as_DIMDur1;
                    as_DIMDur2 = OT.as_DIMDur2;
                    as_DIMDur3 = OT.as_DIMDur3;
                    as_Location = OT.as_Location;
                }
                else if (OT.HasSensorDIM)
                {
                  // Sensor mode also drops the sensor's off dim level from its default 50 down to
                  // 1.
                  UseSensorDIM = true;
                  SensorOffDimLevel = 1;  
                }
                // Each branch above leaves one of these operands true, so inside this block
                // DimmingEnabled always ends true; for a model without any of the four modes the
                // field keeps its previous value.
                DimmingEnabled = Use0_10VDimming || UseAstroDIM || OT.HasDALI || UseSensorDIM;
                // Debug output; the two booleans are concatenated with no separator, e.g.
                // "TrueTrue".
                Console.WriteLine("OTConfigProfile.InitProfile.DimmingEnabled = " + DimmingEnabled.ToString() + OT.HasDALI.ToString());
            }
            if (OT.HasNTCDerating)
            {
                // Any nonzero NTCDefaultState enables LED derating; the model's start, end and
                // minimum level replace the defaults either way.
                LEDDerateEnabled = (OT.NTCDefaultState == 0) ? false : true;
                LEDDerateStartR = OT.NTCDerateStartR;
                LEDDerateEndR = OT.NTCDerateEndR;
                LEDDerateMinLevel = OT.NTCDerateMinLevel;
            }
            else
            {
                LEDDerateEnabled = false;
            }
            if (OT.HasInternalNTCDerating)
            {
                // Internal derating always starts disabled, even when the model supports it; only
                // its limits are taken from the model.
                InternalNTCDerateEnabled = false;
                InternalNTCDerateStartT = OT.InternalNTCDerateStartT;
                InternalNTCDerateEndT = OT.InternalNTCDerateEndT;
                InternalNTCDerateMinLevel = OT.InternalNTCDerateMinLevel;
            }
            else
            {
                InternalNTCDerateEnabled = false;
            }          
            // With no default table the profile gets two rows: 0 kHours at 100%, then the 255 end
            // marker; for example kHours [0, 255, ...] with percent [100, 100, ...]. Entries after
            // the second keep their previous values.
            if (OT.HasConstLumen && OT.ConstLumenDefaultkHours == null)
            {
                ConstLumenEnabled = false;
                ConstLumenkHours[0] = ConstLumenMinkHours;
                ConstLumenPercent[0] = 100;
                ConstLumenkHours[1] = ConstLumenEndkHours;
                ConstLumenPercent[1] = 100;
            }
            else if (OT.HasConstLumen && OT.ConstLumenDefaultkHours != null)
            {
                // The table starts disabled in both cases; only its contents differ.
                ConstLumenEnabled = false;
                // Copies the model's default arrays entry by entry; this assumes they have at most
                // ConstLumenTableSize entries, and profile entries past their length keep earlier
                // values.
                for (int i = 0; i < OT.ConstLumenDefaultkHours.Length; i++)
                {
                    ConstLumenkHours[i] = OT.ConstLumenDefaultkHours[i];
                }
                for (int i = 0; i < OT.ConstLumenDefaultPercent.Length; i++)
                {
                    ConstLumenPercent[i] = OT.ConstLumenDefaultPercent[i];
                }
            }
            // Vaux values come from the model only when it has Vaux; otherwise the profile keeps 0
            // and -1 or earlier values.
            if (OT.HasVaux)
            {
                VauxSelection = OT.VauxDefaultSelection;
                VauxEnable = OT.VauxEnable;
            }
            // End-of-life is always disabled here; the 50 kHours starting value is set only for
            // models with the indicator.
            EndOfLifeEnabled = false;
            if (OT.HasEndOfLifeIndicator)
            {
                // The end-of-life indicator starts at 50 kHours.
                EndOfLifekHours = 50;
            }
            // Run-time counters return to -1 only for models with run time.
            if (OT.HasRunTime)
            {
                RunTimeMinutes = -1;
                RunTimeHours = -1;
                RunTimekHours = -1;
            }
            if (OT.HasDriverThermalProtection)
            {
                // Any nonzero default state turns UseOTP on; without driver thermal protection the
                // field is left unchanged.
                UseOTP = (OT.DriverThermalProtectionDefaultState == 0) ? false : true;
            }
            // These values are copied for every model, with no capability check, so the model's
            // own -1 or 0 values come through as they are.
            HasDimToOff = OT.HasDimToOff;
            HasSoftStart = OT.HasSoftStart;
            EMCurrent = OT.EMCurrent;
            EMOutputVoltage = OT.EMOutputVoltage;
                      
            CustomHexValue1 = OT.CustomHexValue1;
            CustomHexValue2 = OT.CustomHexValue2;
            CustomHexValue3 = OT.CustomHexValue3;
            CustomHexValueShortAddress = OT.CustomHexValueShortAddress;
            // Threshold voltages change only when the model has configurable dim limits; otherwise
            // the defaults 1000, 8000, 850 and 950 or earlier values stay.
            if (OT.HasConfigDimLimits)
            {
                DimThresholdMinVoltage = OT.DimThresholdMinVoltage;
                DimThresholdMaxVoltage = OT.DimThresholdMaxVoltage;
                DimToOffThresholdOffVoltage = OT.DimToOffThresholdOffVoltage;
                DimToOffThresholdOnVoltage = OT.DimToOffThresholdOnVoltage;
            }
        }

        /// <summary>
        /// Copies another profile's settings into this one; arrays are cloned so the two profiles
        /// never share a table, DimmingEnabled is recomputed instead of copied, and TW/CLE data is
        /// copied according to the modes. FirmMinorVersion, error_code and the file state are not
        /// copied.
        /// </summary>
        public void InitProfile(OTConfigProfile P)
        {
            // A null source leaves the profile untouched.
            if (P == null) return;

            OT_ID = P.OT_ID;

            SetCurrent = P.SetCurrent;
            SetCurrent2 = P.SetCurrent2;
            SetVoltageCh1 = P.SetVoltageCh1;
            SetVoltageCh2 = P.SetVoltageCh2;

            // Settings below are copied field by field, without range checks; ValidateProfile is
            // what enforces limits afterwards.
            DimmingMinLevel = P.DimmingMinLevel;
            AbsMinCurrentMode = P.AbsMinCurrentMode;
            LEDDerateEnabled = P.LEDDerateEnabled;
            LEDDerateStartR = P.LEDDerateStartR;
            LEDDerateEndR = P.LEDDerateEndR;
            LEDDerateMinLevel = P.LEDDerateMinLevel;
            InternalNTCDerateEnabled = P.InternalNTCDerateEnabled;
            InternalNTCDerateStartT = P.InternalNTCDerateStartT;
            InternalNTCDerateEndT = P.InternalNTCDerateEndT;
            InternalNTCDerateMinLevel = P.InternalNTCDerateMinLevel;
            UseLEDSET = P.UseLEDSET;
            Use0_10VDimming = P.Use0_10VDimming;
            UseAstroDIM = P.UseAstroDIM;
            UseSensorDIM = P.UseSensorDIM;
            SensorOnDimLevel = P.SensorOnDimLevel;
            SensorOffDimLevel = P.SensorOffDimLevel;
            SensorActiveFadeTime = P.SensorActiveFadeTime;
            SensorInactiveHoldTime = P.SensorInactiveHoldTime;
            SensorInactiveFadeTime = P.SensorInactiveFadeTime;
            SensorSwitchOffTime = P.SensorSwitchOffTime;
            UseSensorReversePolarity = P.UseSensorReversePolarity;
            UseSensorOutputOff = P.UseSensorOutputOff;

            DALIdefaultType = P.DALIdefaultType;
            DALIdefaultValue = P.DALIdefaultValue;
            DALIdefaultPower = P.DALIdefaultPower;

            as_levnom = P.as_levnom;
            as_lev1 = P.as_lev1;
            as_lev2 = P.as_lev2;
            as_lev3 = P.as_lev3;
            as_lev4 = P.as_lev4;
            as_DIMStart = P.as_DIMStart;
            as_DIMDur1 = P.as_DIMDur1;
            as_DIMDur2 = P.as_DIMDur2;
            as_DIMDur3 = P.as_DIMDur3;
            as_Location = P.as_Location;
            // The Lumi block is copied whole, including UseLumiDIM, so its save-time condition
            // carries over too.
            UseLumiDIM = P.UseLumiDIM;
            Lumi_GTIN = P.Lumi_GTIN;
            Lumi_ID = P.Lumi_ID;
            Lumi_Add_Info = P.Lumi_Add_Info;
            Lumi_Color = P.Lumi_Color;
            Lumi_Light_Dist_Type = P.Lumi_Light_Dist_Type;
            Lumi_Week = P.Lumi_Week;
            Lumi_Year = P.Lumi_Year;
            Lumi_Input_Power = P.Lumi_Input_Power;
            Lumi_Min_Dim_Level = P.Lumi_Min_Dim_Level;
            Lumi_Min_Voltage = P.Lumi_Min_Voltage;
            Lumi_Max_Voltage = P.Lumi_Max_Voltage;
            Lumi_Nom_Light_Output = P.Lumi_Nom_Light_Output;
            Lumi_Color_Index = P.Lumi_Color_Index;
            Lumi_Color_Temprature = P.Lumi_Color_Temprature;
            UseDEXAL = P.UseDEXAL;

            // Dimming stays on only if P had it on and 0-10V, AstroDIM, sensor dimming or a DALI
            // default type is selected.
            DimmingEnabled = (Use0_10VDimming || UseAstroDIM || UseSensorDIM || (DALIdefaultType>-1)) && P.DimmingEnabled;

            // Vaux values are copied as they are; ValidateProfile later forces or checks the
            // selection depending on the model.
            VauxSelection = P.VauxSelection;
            VauxEnable = P.VauxEnable;

            ConstLumenEnabled = P.ConstLumenEnabled;
            // Clone gives this profile its own arrays, so later edits to P's table do not reach
            // this one; a null array in P would throw here.
            ConstLumenkHours = (int[])P.ConstLumenkHours.Clone();
            ConstLumenPercent = (int[])P.ConstLumenPercent.Clone();

            // End-of-life and run-time values are copied together, including the -1 run-time
            // markers.
            EndOfLifeEnabled = P.EndOfLifeEnabled;
            EndOfLifekHours = P.EndOfLifekHours;
            RunTimeMinutes = P.RunTimeMinutes;
            RunTimeHours = P.RunTimeHours;
            RunTimekHours = P.RunTimekHours;

            // The int-valued feature settings and UseOTP are copied directly.
            HasDimToOff = P.HasDimToOff;
            HasSoftStart = P.HasSoftStart;
            UseOTP = P.UseOTP;

            EMCurrent = P.EMCurrent;
            EMOutputVoltage = P.EMOutputVoltage;
           
            CustomHexValue1 = P.CustomHexValue1;
            CustomHexValue2 = P.CustomHexValue2;
            CustomHexValue3 = P.CustomHexValue3;
            CustomHexValueShortAddress = P.CustomHexValueShortAddress;

            DimThresholdMinVoltage = P.DimThresholdMinVoltage;
            DimThresholdMaxVoltage = P.DimThresholdMaxVoltage;
            DimToOffThresholdOffVoltage = P.DimToOffThresholdOffVoltage;
            DimToOffThresholdOnVoltage = P.DimToOffThresholdOnVoltage;

            // Print text, power-cycle mode and the programmer flag and counter are copied for
            // every mode.
            PrintCustomField = P.PrintCustomField;
            PowerCycleMode = P.PowerCycleMode;
            OT_Programmer_Flag = P.OT_Programmer_Flag;
            OT_Programmer_Counter = P.OT_Programmer_Counter;            
            TW_TcPhW = P.TW_TcPhW;
            TW_TcPhC = P.TW_TcPhC;

            // Both modes are always copied, but which TW/CLE data comes with them depends on the
            // branch below.
            CLEmode = P.CLEmode;
            TWmode = P.TWmode;
            // Outside TWmode 1 no TW or CLE tables, coefficients or board data are copied; this
            // profile keeps its own.
            if (TWmode == 1)
            {
                // CLEmode 1 copies CLE tables; any other CLEmode under TWmode 1 copies the board
                // selection instead.
                if (P.CLEmode == 1)
                {
                    // A profile read from a driver carries coefficients rather than finished
                    // tables, so the currents are rebuilt here from P's coefficients at each CCT
                    // point.
                    if (P.read_from_driver)
                    {
                        // The coefficients and the mean/std normalization are kept so this profile
                        // can itself be copied with the same result.
                        this.TW_K0_WW_CLE = P.TW_K0_WW_CLE;
                        this.TW_K1_WW_CLE = P.TW_K1_WW_CLE;
                        this.TW_K2_WW_CLE = P.TW_K2_WW_CLE;
                        this.TW_K3_WW_CLE = P.TW_K3_WW_CLE;

                        this.TW_K0_CW_CLE = P.TW_K0_CW_CLE;
                        this.TW_K1_CW_CLE = P.TW_K1_CW_CLE;
                        this.TW_K2_CW_CLE = P.TW_K2_CW_CLE;
                        this.TW_K3_CW_CLE = P.TW_K3_CW_CLE;

                        this.TW_Mean_CLE = P.TW_Mean_CLE;
                        this.TW_Std_CLE = P.TW_Std_CLE;

                        TW_CCT_CLE = new int [] {2700, 3500, 4000, 4500, 5500, 6500};
                        // The CCT points are taken from P, and each current below is computed at
                        // the point with the same index.
                        TW_CCT_CLE = (int[])P.TW_CCT_CLE.Clone();

                        // The (short) casts keep only the low 16 bits of each coefficient, so a
                        // stored 65535 becomes -1 before it enters CLEcurrent.
                        TW_CurrentWW_CLE[0] = CLEcurrent(TW_CCT_CLE[0], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        TW_CurrentWW_CLE[1] = CLEcurrent(TW_CCT_CLE[1], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        TW_CurrentWW_CLE[2] = CLEcurrent(TW_CCT_CLE[2], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        TW_CurrentWW_CLE[3] = CLEcurrent(TW_CCT_CLE[3], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        // Indexes 4 and 5 are written only when the warm-white array is long
                        // enough, so a shorter array keeps its length.
                        if (TW_CurrentWW_CLE.Length>4)  TW_CurrentWW_CLE[4] = CLEcurrent(TW_CCT_CLE[4], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);
                        if (TW_CurrentWW_CLE.Length>5)  TW_CurrentWW_CLE[5] = CLEcurrent(TW_CCT_CLE[5], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_WW_CLE, (short)P.TW_K1_WW_CLE, (short)P.TW_K2_WW_CLE, (short)P.TW_K3_WW_CLE);

                        // The cool-white currents use the same CCT points and normalization with
                        // the CW coefficients.
                        TW_CurrentCW_CLE[0] = CLEcurrent(TW_CCT_CLE[0], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        TW_CurrentCW_CLE[1] = CLEcurrent(TW_CCT_CLE[1], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        TW_CurrentCW_CLE[2] = CLEcurrent(TW_CCT_CLE[2], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        TW_CurrentCW_CLE[3] = CLEcurrent(TW_CCT_CLE[3], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        if (TW_CurrentCW_CLE.Length>4)  TW_CurrentCW_CLE[4] = CLEcurrent(TW_CCT_CLE[4], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);
                        if (TW_CurrentCW_CLE.Length>5)  TW_CurrentCW_CLE[5] = CLEcurrent(TW_CCT_CLE[5], P.TW_Mean_CLE, P.TW_Std_CLE, (short)P.TW_K0_CW_CLE, (short)P.TW_K1_CW_CLE, (short)P.TW_K2_CW_CLE, (short)P.TW_K3_CW_CLE);

                        // On this path both voltages are set to 20 rather than copied from P.
                        TW_VoltWW_CLE = 20;
                        TW_VoltCW_CLE = 20;

 
                        // The two enable values for the fifth and sixth currents are copied in
                        // both CLE branches.
                        this.EnCLE_Curr5 = P.EnCLE_Curr5;
                        this.EnCLE_Curr6 = P.EnCLE_Curr6;                        
                    }
                    else
                    {              
                        // Without driver data, P's stored tables and voltages are cloned or copied
                        // as they are.
                        TW_CCT_CLE = (int[])P.TW_CCT_CLE.Clone();
                        TW_CurrentWW_CLE = (int[])P.TW_CurrentWW_CLE.Clone();
                        TW_CurrentCW_CLE = (int[])P.TW_CurrentCW_CLE.Clone();
                        TW_VoltWW_CLE = P.TW_VoltWW_CLE;
                        TW_VoltCW_CLE = P.TW_VoltCW_CLE;

                        this.EnCLE_Curr5 = P.EnCLE_Curr5;
                        this.EnCLE_Curr6 = P.EnCLE_Curr6;
                    }
                }
                else
                {
                    // TWmode 1 without CLE copies the board selection, maximum lumens and board
                    // count; the CLE fields keep this profile's values.
                    TWSelectedBoardNaed = P.TWSelectedBoardNaed;
                    TWmaxLumens = P.TWmaxLumens;
                    TWnumBoards = P.TWnumBoards;
                }
            }

            // Copied last, so a copy of a driver-read profile is itself marked as read from a
            // driver and will recompute again if copied.
            read_from_driver = P.read_from_driver;
        }

        /// <summary>
        /// Checks the profile against a model in a fixed order and returns false at the first
        /// failure, usually with a code in error_code; it is not side-effect free, since it may
        /// clear Use0_10VDimming, force VauxSelection to 0 and, on success, save PrintCustomField
        /// to the settings.
        /// </summary>
        public bool ValidateProfile(OTModel OT)
        {
            // A null model fails without setting error_code.
            if (OT == null) return false;

            // A profile made for another model fails here, also without an error code.
            if (OT.IDValue != OT_ID) return false;
            // Range check on the main set current, inclusive at both ends; for example 700 passes
            // with CurrentMin 350 and CurrentMax 1050.
            if ((SetCurrent < OT.CurrentMin) || (SetCurrent > OT.CurrentMax))
            {
                error_code = "1";
                return false;
            }
            // EM current is checked only when the model has EM mode; otherwise any value,
            // including -1, passes.
            if (OT.HasEMmode)
            {
                if ((EMCurrent < OT.EMCurrentMin) || (EMCurrent > OT.EMCurrentMax))
                {
                    error_code = "1.1 EM Current value Error";
                    return false;
                }
            }

            // The 0-10V checks run only when the model supports 0-10V and the profile has it
            // selected.
            if (OT.Has0_10VDimming && Use0_10VDimming)
            {
                // DimmingMinLevel must lie between the model's MinDimmingLimit and 100, both
                // inclusive.
                if ((DimmingMinLevel < OT.MinDimmingLimit) || (DimmingMinLevel > 100.0f))
                {
                    error_code = "2";
                    return false;
                }
                // A low set current together with deep dimming is rejected: when SetCurrent is
                // below CurrentUnderPWM, DimmingMinLevel must be at least MinDimmingUnderPWM.
                if ((SetCurrent < OT.CurrentUnderPWM) && (DimmingMinLevel < OT.MinDimmingUnderPWM))
                {
                    error_code = "3";
                    return false;
                }
                // After the checks pass, a profile with dimming switched off has its 0-10V flag
                // cleared, so the saved file no longer selects 0-10V.
                if (!DimmingEnabled) Use0_10VDimming = false;
            }

            // For any DALI model the DALI default value must be at least the model's
            // MinDimmingLevel, whether or not dimming is enabled or a DALI type is set.
            if(OT.HasDALI && OT.MinDimmingLevel > DALIdefaultValue)
            {
                error_code = "3.1 (Outside Dimming Limits)";
                return false;
            }
    
            // LED derating limits are checked only when the model has NTC derating and the profile
            // enables it.
            if (OT.HasNTCDerating && LEDDerateEnabled)
            {
                // Fails when StartR exceeds the model's maximum, EndR is negative, StartR is below
                // EndR, or the minimum level falls outside MinDimmingLevel to 100.
                if ((LEDDerateStartR > OT.NTCDerateMaxR) || (LEDDerateEndR < 0) 
                    || (LEDDerateStartR < LEDDerateEndR) || (LEDDerateMinLevel < OT.MinDimmingLevel) || (LEDDerateMinLevel > 100))
                {
                    // The error text lists StartR, the model maximum, EndR, the profile minimum
                    // level and the model minimum level, separated by spaces.
                    error_code = "4 (" + LEDDerateStartR.ToString() + " " + OT.NTCDerateMaxR.ToString() + " " +
                        LEDDerateEndR.ToString() + " " + LEDDerateMinLevel.ToString() + " " + OT.MinDimmingLevel.ToString()+ ")";
                    return false;
                }
            }

            // Vaux selection is only checked for models with Vaux.
            if (OT.HasVaux)
            {
                // Behaviour 2 forces the selection to 0 instead of rejecting it, so any stored
                // value is replaced.
                if (OT.VauxBehavior == 2)
                {
                    VauxSelection = 0;
                }
                else if ((VauxSelection < 0) || (VauxSelection > VauxMaxSelection))
                {
                    // The text carries the rejected selection and the maximum, e.g. "5 (4 3)".
                    error_code = "5 (" + VauxSelection.ToString() + " " + VauxMaxSelection.ToString() + ")";
                    return false;
                }
            }

            // The constant-lumen table is checked only when the model supports it and the profile
            // enables it.
            if (OT.HasConstLumen && ConstLumenEnabled)
            {
                // The table must exist, have exactly ConstLumenTableSize entries in both arrays
                // and start at 0 kHours.
                if ((ConstLumenkHours == null) || (ConstLumenPercent == null)
                    || (ConstLumenkHours.Length != ConstLumenTableSize)
                    || (ConstLumenPercent.Length != ConstLumenTableSize)
                    || (ConstLumenkHours[0] != ConstLumenMinkHours)
                    )
                {
                    error_code = "6";
                    return false;
                }
                // Integer percentage that would push the output to CurrentMax at full dimming; for
                // example CurrentMax 1050 and SetCurrent 700 give 150, and SetCurrent 800 gives
                // 131.
                int MaxLumenPercent = OT.CurrentMax * 100 / SetCurrent;  // check that maximum OT output is not exceeded at 100% dimming
                // Rows are checked up to the end marker; with kHours [0, 50, 255, ...] only the
                // first two rows are examined and the rest are ignored.
                for (int i = 0; i < ConstLumenTableSize; i++)
                {
                    // Any value at or above 255 ends the table here, so the range check below
                    // never sees the marker.
                    if (ConstLumenkHours[i] >= ConstLumenEndkHours)
                    {
                        break;
                    }
                    // Each real row needs kHours between 0 and 254 and a percent between 50 and
                    // the lower of 150 and MaxLumenPercent.
                    if ((ConstLumenkHours[i] > ConstLumenMaxkHours) || (ConstLumenkHours[i] < ConstLumenMinkHours)
                        || (ConstLumenPercent[i] > ConstLumenMaxPercent) || (ConstLumenPercent[i] > MaxLumenPercent)
                        || (ConstLumenPercent[i] < ConstLumenMinPercent)
                        )
                    {
                        // The text lists the failing row's kHours and percent alongside every
                        // limit.
                        error_code = "7 (" + ConstLumenkHours[i].ToString() + " " + ConstLumenMaxkHours.ToString() + " " + ConstLumenMinkHours.ToString() + " " 
                            + ConstLumenPercent[i].ToString() + " " + ConstLumenMaxPercent.ToString() + " " + MaxLumenPercent.ToString() + " " + ConstLumenMinPercent.ToString();
                        return false;
                    }
                }
            } 

            // End-of-life kHours are only checked when the model has the indicator and the profile
            // enables it.
            if (OT.HasEndOfLifeIndicator && EndOfLifeEnabled)
            {
                // Range 0 to 254, so the 255 default fails when the feature is enabled.
                if ((EndOfLifekHours > EndOfLifeMaxkHours) || (EndOfLifekHours < EndOfLifeMinkHours))
                {
                    error_code = "8";
                    return false;
                }
            }

            // Each custom value must fit in a byte; a failure here returns false without setting
            // error_code.
            if (OT.HasCustomHexFields)
            {
                if ((CustomHexValue1 < 0) || (CustomHexValue1 > byte.MaxValue))
                {
                    return false;
                }
                if ((CustomHexValue2 < 0) || (CustomHexValue2 > byte.MaxValue))
                {
                    return false;
                }
                if ((CustomHexValue3 < 0) || (CustomHexValue3 > byte.MaxValue))
                {
                    return false;
                }
                // The short address is limited to 0 to 0x3f, that is 0 to 63.
                if ((CustomHexValueShortAddress < 0) || (CustomHexValueShortAddress > 0x3f))
                {
                    return false;
                }
            }
            // Reached only when every check passed; an empty field leaves the stored setting as it
            // was.
            if (PrintCustomField != "")
            {
                // Saving here makes the last validated print text the default for later sessions.
                Properties.Settings.Default.print_custom_label_text = PrintCustomField;
                Properties.Settings.Default.Save();
            }
            return true;
        }

        /// <summary>
        /// Builds the XML in memory, transforms it with Utility.EncryptString and writes it to
        /// xmlFileName, then optionally saves a barcode image beside it; any exception is shown in
        /// a message box and makes the result false. Only on success do FileFullName and Modified
        /// change.
        /// </summary>
        public bool SaveToXMLFile(string xmlFileName)
        {
            // Stays true unless the catch block runs, including for failures in the barcode step
            // after the file was already written.
            bool Result = true;
            StringBuilder sb = new StringBuilder();
            try
            {
                // No XML declaration is written, so the text begins directly with the root
                // element.
                XmlWriterSettings xws = new XmlWriterSettings();
                xws.Indent = true;
                xws.OmitXmlDeclaration = true;
                using (XmlWriter xw = XmlWriter.Create(sb, xws))
                {
                    // Root element with the model ID as an attribute, which LoadFromXMLFile
                    // requires before it reads any field.
                    xw.WriteStartElement(NodeName_OTModel);
                    xw.WriteAttributeString(NodeName_ID, OT_ID.ToString());

                    // Every value below becomes one child element of the root; the loader matches
                    // them by name, so their order does not matter to it.
                    xw.WriteElementString(NodeName_FirmMinorVersion, FirmMinorVersion.ToString());

                    xw.WriteElementString(NodeName_SetCurrent, SetCurrent.ToString());
                    xw.WriteElementString(NodeName_SetCurrent2, SetCurrent2.ToString());
                    xw.WriteElementString(NodeName_SetVoltageCh1, SetVoltageCh1.ToString());
                    xw.WriteElementString(NodeName_SetVoltageCh2, SetVoltageCh2.ToString());

                    // Booleans are written as "1" or "0"; the loader reads them as integers and
                    // treats any nonzero value as true.
                    xw.WriteElementString(NodeName_EnableDimming, (DimmingEnabled) ? "1" : "0");
                    // Doubles are written with the invariant culture, the dot decimals that
                    // ReadElementContentAsDouble reads back.
                    xw.WriteElementString(NodeName_DimmingMinLevel, DimmingMinLevel.ToString(CultureInfo.InvariantCulture));
                    xw.WriteElementString(NodeName_AbsMinCurrentMode, AbsMinCurrentMode.ToString());
                    xw.WriteElementString(NodeName_EnableLEDDerate, (LEDDerateEnabled) ? "1" : "0");
                    // The derate limits are written only when derating is enabled, so loading such
                    // a file leaves the profile's current limits in place.
                    if (LEDDerateEnabled)
                    {
                        xw.WriteElementString(NodeName_LEDDerateStartR, LEDDerateStartR.ToString(CultureInfo.InvariantCulture));
                        xw.WriteElementString(NodeName_LEDDerateEndR, LEDDerateEndR.ToString(CultureInfo.InvariantCulture));
                        xw.WriteElementString(NodeName_LEDDerateMinLevel, LEDDerateMinLevel.ToString());
                    }
                    // Same pattern for internal derating: the flag always, the limits only when
                    // enabled.
                    xw.WriteElementString(NodeName_EnableInternalNTCDerate, (InternalNTCDerateEnabled) ? "1" : "0");
                    if (InternalNTCDerateEnabled)
                    {
                        xw.WriteElementString(NodeName_InternalNTCDerateStartT, InternalNTCDerateStartT.ToString(CultureInfo.InvariantCulture));
                        xw.WriteElementString(NodeName_InternalNTCDerateEndT, InternalNTCDerateEndT.ToString(CultureInfo.InvariantCulture));
                        xw.WriteElementString(NodeName_InternalNTCDerateMinLevel, InternalNTCDerateMinLevel.ToString());
                    }
                    // UseSensorDIM is not written here; it appears only in the sensor block
                    // further down.
                    xw.WriteElementString(NodeName_UseLEDSET, (UseLEDSET) ? "1" : "0");
                    xw.WriteElementString(NodeName_Use0_10VDimming, (Use0_10VDimming) ? "1" : "0");
                    xw.WriteElementString(NodeName_UseAstroDIM, (UseAstroDIM) ? "1" : "0");

                    // DALI defaults are always written, including -1 for an unset type.
                    xw.WriteElementString(NodeName_DALItype, DALIdefaultType.ToString());
                    xw.WriteElementString(NodeName_DALIvalue, DALIdefaultValue.ToString());
                    xw.WriteElementString(NodeName_DALIdefaultPower, DALIdefaultPower.ToString());

                    // All AstroDIM values are written whether or not AstroDIM is selected.
                    xw.WriteElementString(NodeName_as_levnom, as_levnom.ToString());
                    xw.WriteElementString(NodeName_as_lev1, as_lev1.ToString());
                    xw.WriteElementString(NodeName_as_lev2, as_lev2.ToString());
                    xw.WriteElementString(NodeName_as_lev3, as_lev3.ToString());
                    xw.WriteElementString(NodeName_as_lev4, as_lev4.ToString());
                    xw.WriteElementString(NodeName_as_DIMStart, as_DIMStart.ToString());
                    xw.WriteElementString(NodeName_as_DIMDur1, as_DIMDur1.ToString());
                    xw.WriteElementString(NodeName_as_DIMDur2, as_DIMDur2.ToString());
                    xw.WriteElementString(NodeName_as_DIMDur3, as_DIMDur3.ToString());
                    xw.WriteElementString(NodeName_as_Location, as_Location.ToString());
                    // These two fields are written as their int values, including -1 for not set.
                    xw.WriteElementString(NodeName_SoftStart, HasSoftStart.ToString());
                    xw.WriteElementString(NodeName_DimToOff, HasDimToOff.ToString());

                    // OTP and EM values are written every time, including -1 for an unset EM
                    // current.
                    xw.WriteElementString(NodeName_UseOTP, (UseOTP) ? "1" : "0");
                    xw.WriteElementString(NodeName_EMCurrent, EMCurrent.ToString());
                    xw.WriteElementString(NodeName_EMOutputVoltage, EMOutputVoltage.ToString());

                    xw.WriteElementString(NodeName_CustomHexValue1, CustomHexValue1.ToString());
                    xw.WriteElementString(NodeName_CustomHexValue2, CustomHexValue2.ToString());
                    xw.WriteElementString(NodeName_CustomHexValue3, CustomHexValue3.ToString());
                    xw.WriteElementString(NodeName_CustomHexValueShortAddress, CustomHexValueShortAddress.ToString());

                    xw.WriteElementString(NodeName_DimThresholdMinVoltage, DimThresholdMinVoltage.ToString());
                    xw.WriteElementString(NodeName_DimThresholdMaxVoltage, DimThresholdMaxVoltage.ToString());
                    xw.WriteElementString(NodeName_DimToOffThresholdOffVoltage, DimToOffThresholdOffVoltage.ToString());
                    xw.WriteElementString(NodeName_DimToOffThresholdOnVoltage, DimToOffThresholdOnVoltage.ToString());
                    // Vaux values are written as numbers, including -1 for VauxEnable when the
                    // model gave none.
                    xw.WriteElementString(NodeName_VauxSelection, VauxSelection.ToString());
                    xw.WriteElementString(NodeName_VauxEnable, VauxEnable.ToString());
                    xw.WriteElementString(NodeName_ConstLumenEnabled, (ConstLumenEnabled) ? "1" : "0");
                    // TW and power-cycle values are always written, whatever the mode.
                    xw.WriteElementString(NodeName_TWmode, TWmode.ToString());
                    xw.WriteElementString(NodeName_TWmax_lumens, TWmaxLumens.ToString());
                    xw.WriteElementString(NodeName_TWnum_boards, TWnumBoards.ToString());
                    xw.WriteElementString(NodeName_TWSelectedBoardNaed, TWSelectedBoardNaed.ToString());
                    xw.WriteElementString(NodeName_Power_Cycle_Mode, PowerCycleMode.ToString());
                    // CLE mode and voltages are always written, but the CLE tables only when
                    // CLEmode is 1.
                    xw.WriteElementString(NodeName_CLEmode, CLEmode.ToString());
                    xw.WriteElementString(NodeName_TW_VoltWW_CLE, TW_VoltWW_CLE.ToString());
                    xw.WriteElementString(NodeName_TW_VoltCW_CLE, TW_VoltCW_CLE.ToString());

                    xw.WriteElementString(NodeName_TW_TcPhW, TW_TcPhW.ToString());
                    xw.WriteElementString(NodeName_TW_TcPhC, TW_TcPhC.ToString());

                    xw.WriteElementString(NodeName_EnCLE_Curr5, EnCLE_Curr5.ToString());
                    xw.WriteElementString(NodeName_EnCLE_Curr6, EnCLE_Curr6.ToString());
                    
                    // Arrays are written as each number followed by a space; the table [0, 255, 0,
                    // 0, 0, 0, 0, 0] becomes "0 255 0 0 0 0 0 0 ", which Utility.StringToIntArray
                    // reads back.
                    string line = "";
                    // The CCT and current tables go out only in CLE mode, so a file saved in
                    // another mode leaves a loaded profile's CLE tables unchanged.
                    if (CLEmode == 1)
                    {
                        foreach (int i in TW_CCT_CLE)
                        {
                            line += i.ToString() + " ";
                        }
                        xw.WriteElementString(NodeName_TW_CCT_CLE, line);
                        line = "";
                        foreach (int i in TW_CurrentWW_CLE)
                        {
                            line += i.ToString() + " ";
                        }
                        xw.WriteElementString(NodeName_TW_CurrentWW_CLE, line);
                        line = "";
                        foreach (int i in TW_CurrentCW_CLE)
                        {
                            line += i.ToString() + " ";
                        }
                        xw.WriteElementString(NodeName_TW_CurrentCW_CLE, line);
                    }
                    
                    // The constant-lumen arrays are always written in full, including entries
                    // after the end marker.
                    line = "";
                    foreach (int i in ConstLumenkHours)
                    {
                        line += i.ToString() + " ";
                    }
                    xw.WriteElementString(NodeName_ConstLumenkHours, line);
                    line = "";
                    foreach (int i in ConstLumenPercent)
                    {
                        line += i.ToString() + " ";
                    }
                    xw.WriteElementString(NodeName_ConstLumenPercent, line);
                    // End-of-life values are always written, enabled or not.
                    xw.WriteElementString(NodeName_EndOfLifeEnabled, (EndOfLifeEnabled) ? "1" : "0");
                    xw.WriteElementString(NodeName_EndOfLifekHours, EndOfLifekHours.ToString());

                    // The sensor block, including the UseSensorDIM flag, is written only when
                    // dimming is on and sensor dimming is selected; loading a file without it
                    // leaves the sensor fields as they were.
                    if (DimmingEnabled && UseSensorDIM)
                    {
                        xw.WriteElementString(NodeName_UseSensorDIM, "1");

                        xw.WriteElementString(NodeName_SensorOnDIMLevel, SensorOnDimLevel.ToString());
                        xw.WriteElementString(NodeName_SensorOffDIMLevel, SensorOffDimLevel.ToString());
                        xw.WriteElementString(NodeName_SensorActiveFadeTime, SensorActiveFadeTime.ToString());
                        xw.WriteElementString(NodeName_SensorInactiveHoldTime, SensorInactiveHoldTime.ToString());
                        xw.WriteElementString(NodeName_SensorInactiveFadeTime, SensorInactiveFadeTime.ToString());
                        xw.WriteElementString(NodeName_SensorSwitchOffTime, SensorSwitchOffTime.ToString());
                        // Polarity and output-off are written as "1"/"0" flags.
                        xw.WriteElementString(NodeName_SensorReversePolarity, UseSensorReversePolarity ? "1" : "0");
                        xw.WriteElementString(NodeName_SensorOutputOff, UseSensorOutputOff ? "1" : "0");
                        if (!UseSensorReversePolarity)
                        {
                            xw.WriteElementString(NodeName_SensorSwitchOffTime, SensorSwitchOffTime.ToString());
                        }
                    }
                    // The Lumi block is written only when dimming is on and UseLumiDIM is set;
                    // strings are written as they are and escaped by the XmlWriter.
                    if (DimmingEnabled && UseLumiDIM)
                    {
                        xw.WriteElementString(NodeName_UseLumiDIM, "1");
                        // The 64-bit GTIN and ID are written as decimal text, matching the
                        // ulong.Parse on load.
                        xw.WriteElementString(NodeName_Lumi_GTIN, Lumi_GTIN.ToString());
                        xw.WriteElementString(NodeName_Lumi_ID, Lumi_ID.ToString());
                        xw.WriteElementString(NodeName_Lumi_Info, Lumi_Add_Info);
                        xw.WriteElementString(NodeName_Lumi_Color, Lumi_Color);
                        xw.WriteElementString(NodeName_Lumi_Type, Lumi_Light_Dist_Type.ToString());
                        xw.WriteElementString(NodeName_Lumi_Week, Lumi_Week.ToString());
                        xw.WriteElementString(NodeName_Lumi_Year, Lumi_Year.ToString());
                        xw.WriteElementString(NodeName_Lumi_Power, Lumi_Input_Power.ToString());
                        xw.WriteElementString(NodeName_Lumi_Level, Lumi_Min_Dim_Level.ToString());
                        xw.WriteElementString(NodeName_Lumi_Min_Vol, Lumi_Min_Voltage.ToString());
                        xw.WriteElementString(NodeName_Lumi_Max_Vol, Lumi_Max_Voltage.ToString());
                        xw.WriteElementString(NodeName_Lumi_Light_Output, Lumi_Nom_Light_Output.ToString());
                        xw.WriteElementString(NodeName_Lumi_Color_Index, Lumi_Color_Index.ToString());
                        xw.WriteElementString(NodeName_Lumi_Temp, Lumi_Color_Temprature.ToString());
                    }
                    // DEXAL is written only when true, as "1"; a false value leaves no element,
                    // and loading such a file keeps UseDEXAL as it was.
                    if (UseDEXAL)
                    {
                        xw.WriteElementString(NodeName_UseDEXAL, "1");
                    }
                    // The print text is always written, even when empty.
                    xw.WriteElementString(NodeName_PrintCustomField, PrintCustomField);
                    xw.WriteEndElement();
                }
                // The file holds the EncryptString output, not the plain XML; LoadFromXMLFile
                // applies the same function to any data that does not begin with '<'.
                File.WriteAllText(xmlFileName, Utility.EncryptString(sb.ToString()));
                // The barcode image is made only when the save_barcode setting is on.
                if (Properties.Settings.Default.save_barcode)
                {
                    BarcodeLib.Barcode bc = new BarcodeLib.Barcode();
                    String[] stringSeparators = new String[] { "\\", "/" };
                    // The name is split on either path separator.
                    // The barcode encodes the file name without its extension.
                    string[] splitFilename = xmlFileName.Split(stringSeparators, StringSplitOptions.None);
                    // The last path segment is the file name with its extension.
                    string save_file_name = splitFilename[splitFilename.Length - 1];
                    Console.WriteLine("filename_plus_extension: " + save_file_name);
                    // For a path such as "profiles\A12.xml" the name is "A12.xml" and the barcode
                    // text is "A12".
                    string barcode_save_name = Path.GetFileNameWithoutExtension(save_file_name);
                    Console.WriteLine("barcode save name: " + barcode_save_name);
                    // The file name is encoded as Code 128 set B, black on white, 500 by 200.
                    bc.Encode(BarcodeLib.TYPE.CODE128B, barcode_save_name, Color.Black, Color.White, 500, 200);

                    // The image goes next to the profile with the same base name, so
                    // "profiles\A12.xml" gives "profiles\A12.png".
                    string new_path = xmlFileName.Replace(save_file_name, barcode_save_name + ".png");
                    Console.WriteLine(new_path);
                    bc.SaveImage(new_path, BarcodeLib.SaveTypes.PNG);
                }
            }

            catch (Exception ex)
            {
                // A write, encryption or barcode error lands here; the user sees the program's
                // save-error text with the exception message.
                Result = false;
                MessageBox.Show(StringRes.Msg_ProfileSaveError + "\n" + ex.Message, StringRes.String_ProgramName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // On success the profile records its file and becomes unmodified.
            if (Result)
            {
                // Setting FileFullName raises ModifiedStateChanged; the following Modified
                // assignment raises it again only if Modified was true.
                FileFullName = xmlFileName;
                Modified = false;
            }
            return Result;
        }

        /// <summary>
        /// Fills fields from an OTMODEL document taken from a file path, a RestCommunicator lookup
        /// when cloud_search is set, or XML-like text when load_from_text is set; fields with no
        /// element keep their values, unknown elements are skipped, and errors are shown and return
        /// false, leaving any fields already read changed.
        /// </summary>
        public bool LoadFromXMLFile(string xmlFileName, bool cloud_search = false, bool load_from_text = false)
        {
            // Text starting with '<' is rejected unless the caller asked to load from text.
            if (!load_from_text && xmlFileName.StartsWith("<"))
            {
                return false;
            }
            else if(!File.Exists(xmlFileName) && !cloud_search && !load_from_text)
            {
                // A local path must exist unless the name will be looked up in the cloud or
                // treated as text.
                return false;
            }
            try
            {
                // n and i are scratch integers for flags and the ID attribute.
                string data;
                int n, i;
                // The cloud path is taken only when the name is not itself XML text.
                if (cloud_search && !xmlFileName.StartsWith("<"))
                {
                    // The name is passed to get_profile as a lookup key; an empty reply ends the
                    // load with false.
                    RestCommunicator rc = new RestCommunicator();
                    data = rc.get_profile(xmlFileName);
                    if(data == "")
                    {
                        return false;
                    }
                }
                else
                {
                    // Text input is converted by GeneralUtils.text_to_xml before parsing.
                    if (load_from_text && xmlFileName.StartsWith("<"))
                    {
                        data = GeneralUtils.text_to_xml(xmlFileName);
                    }
                    else
                    {
                        // Otherwise the name is read as a file path; with load_from_text set and a
                        // name not starting with '<', the existence check above was skipped, so a
                        // missing file throws and the catch block reports it.
                        data = File.ReadAllText(xmlFileName);
                    }
                }
                
                // Data that does not start with '<' is passed through Utility.EncryptString before
                // parsing, matching the function SaveToXMLFile applies; plain XML is parsed as it
                // is.
                if (!data.StartsWith("<"))
                {
                    data = Utility.EncryptString(data);
                }
                // The reader works on a string held in memory, so no file stays open while
                // elements are read.
                using (XmlReader xr = XmlReader.Create(new StringReader(data)))
                {
                    // Finds the first OTMODEL element anywhere in the data; without one nothing is
                    // changed and the method returns false.
                    if (!xr.ReadToFollowing(NodeName_OTModel))
                    {
                        return false;
                    }
                    // The ID attribute is read while the reader sits on the root, before moving
                    // into its children.
                    string sID = xr[NodeName_ID];
                    if (sID == null)
                    {
                        return false;
                    }
                    // A missing or non-integer ID fails before any field is changed.
                    if (!int.TryParse(sID, out i))
                    {
                        return false;
                    }
                    // OT_ID is set first, so it changes even if a later element throws.
                    OT_ID = i;
                    // Each recognized element is consumed whole by its ReadElementContentAs call,
                    // which leaves the reader just past that element.
                    while (xr.Read())
                    {
                        // Only element starts and end tags matter; text, whitespace and comments
                        // between elements are passed over.
                        switch (xr.NodeType)
                        {
                            case XmlNodeType.Element:
                                // Element names are matched case-sensitively against the NodeName
                                // constants.
                                switch (xr.Name)
                                {
                                    case NodeName_SetCurrent:
                                        // ReadElementContentAsInt throws on text that is not an
                                        // integer, and the catch block below turns that into a
                                        // message and false.
                                        SetCurrent = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SetCurrent2:
                                        SetCurrent2 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SetVoltageCh1:
                                        SetVoltageCh1 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SetVoltageCh2:
                                        SetVoltageCh2 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_EnableDimming:
                                        n = xr.ReadElementContentAsInt();
                                        // Any nonzero integer counts as true, so "2" enables
                                        // dimming just as "1" does.
                                        DimmingEnabled = (n != 0);
                                        break;
                                    case NodeName_DimmingMinLevel:
                                        // ReadElementContentAsDouble expects the
                                        // culture-independent number format the save side writes,
                                        // so "11.5" parses on any system.
                                        DimmingMinLevel = xr.ReadElementContentAsDouble();
                                        break;
                                    case NodeName_AbsMinCurrentMode:
                                        AbsMinCurrentMode = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_EnableLEDDerate:
                                        n = xr.ReadElementContentAsInt();
                                        LEDDerateEnabled = (n != 0);
                                        break;
                                    case NodeName_LEDDerateStartR:
                                        LEDDerateStartR = xr.ReadElementContentAsDouble();
                                        break;
                                    case NodeName_LEDDerateEndR:
                                        LEDDerateEndR = xr.ReadElementContentAsDouble();
                                        break;
                                    case NodeName_LEDDerateMinLevel:
                                        LEDDerateMinLevel = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_EnableInternalNTCDerate:
                                        n = xr.ReadElementContentAsInt();
                                        InternalNTCDerateEnabled = (n != 0);
                                        break;
                                    case NodeName_InternalNTCDerateStartT:
                                        InternalNTCDerateStartT = xr.ReadElementContentAsDouble();
                                        break;
                                    case NodeName_InternalNTCDerateEndT:
                                        InternalNTCDerateEndT = xr.ReadElementContentAsDouble();
                                        break;
                                    case NodeName_InternalNTCDerateMinLevel:
                                        InternalNTCDerateMinLevel = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_UseLEDSET:
                                        n = xr.ReadElementContentAsInt();
                                        UseLEDSET = (n != 0);
                                        break;
                                    case NodeName_Use0_10VDimming:
                                        n = xr.ReadElementContentAsInt();
                                        Use0_10VDimming = (n != 0);
                                        break;
                                    case NodeName_UseAstroDIM:
                                        n = xr.ReadElementContentAsInt();
                                        UseAstroDIM = (n != 0);
                                        break;
                                    case NodeName_UseSensorDIM:
                                        n = xr.ReadElementContentAsInt();
                                        UseSensorDIM = (n != 0);
                                        break;         
                                    case NodeName_SensorOnDIMLevel:
                                        SensorOnDimLevel = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SensorOffDIMLevel:
                                        SensorOffDimLevel = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SensorActiveFadeTime:
                                        SensorActiveFadeTime = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SensorInactiveHoldTime:
                                        SensorInactiveHoldTime = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SensorInactiveFadeTime:
                                        SensorInactiveFadeTime = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SensorSwitchOffTime:
                                        SensorSwitchOffTime = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_SensorReversePolarity:
                                        n = xr.ReadElementContentAsInt();
                                        UseSensorReversePolarity = (n != 0);
                                        break;
                                    case NodeName_SensorOutputOff:
                                        n = xr.ReadElementContentAsInt();
                                        UseSensorOutputOff = (n != 0);
                                        break;
                                    case NodeName_DALItype:
                                        DALIdefaultType = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_DALIvalue:
                                        DALIdefaultValue = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_DALIdefaultPower:
                                        DALIdefaultPower = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_levnom:
                                        as_levnom = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_lev1:
                                        as_lev1 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_lev2:
                                        as_lev2 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_lev3:
                                        as_lev3 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_lev4:
                                        as_lev4 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_DIMStart:
                                        as_DIMStart = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_DIMDur1:
                                        as_DIMDur1 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_DIMDur2:
                                        as_DIMDur2 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_DIMDur3:
                                        as_DIMDur3 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_as_Location:
                                        as_Location = xr.ReadElementContentAsString();
                                        break;
                                    case NodeName_VauxSelection:
                                        VauxSelection = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_VauxEnable:
                                        VauxEnable = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_ConstLumenEnabled:
                                        n = xr.ReadElementContentAsInt();
                                        ConstLumenEnabled = (n != 0);
                                        break;
                                    case NodeName_ConstLumenkHours:
                                        // The space-separated text is parsed into the existing
                                        // array through Utility.StringToIntArray, which receives
                                        // the array by reference.
                                        Utility.StringToIntArray(xr.ReadElementContentAsString(), ref ConstLumenkHours);
                                        break;
                                    case NodeName_ConstLumenPercent:
                                        Utility.StringToIntArray(xr.ReadElementContentAsString(), ref ConstLumenPercent);
                                        break;
                                    case NodeName_EndOfLifeEnabled:
                                        n = xr.ReadElementContentAsInt();
                                        EndOfLifeEnabled = (n != 0);
                                        break;
                                    case NodeName_EndOfLifekHours:
                                        EndOfLifekHours = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_UseOTP:
                                        n = xr.ReadElementContentAsInt();
                                        UseOTP = (n != 0);
                                        break;
                                    case NodeName_SoftStart:
                                        // Stored as int so the -1 not-set value and other numbers
                                        // survive the round trip.
                                        HasSoftStart = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_DimToOff:
                                        HasDimToOff = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_EMCurrent:
                                        EMCurrent = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_EMOutputVoltage:
                                        EMOutputVoltage = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_CustomHexValue1:
                                        CustomHexValue1 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_CustomHexValue2:
                                        CustomHexValue2 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_CustomHexValue3:
                                        CustomHexValue3 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_CustomHexValueShortAddress:
                                        CustomHexValueShortAddress = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_DimThresholdMinVoltage:
                                        DimThresholdMinVoltage = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_DimThresholdMaxVoltage:
                                        DimThresholdMaxVoltage = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_DimToOffThresholdOffVoltage:
                                        DimToOffThresholdOffVoltage = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_DimToOffThresholdOnVoltage:
                                        DimToOffThresholdOnVoltage = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TWmode:
                                        TWmode = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TWmax_lumens:
                                        TWmaxLumens = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TW_TcPhW:
                                        TW_TcPhW = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TW_TcPhC:
                                        TW_TcPhC = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TWnum_boards:
                                        TWnumBoards = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TWSelectedBoardNaed:
                                        TWSelectedBoardNaed = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Power_Cycle_Mode:
                                        PowerCycleMode = xr.ReadElementContentAsInt();
                                        break;

                                    case NodeName_CLEmode:
                                        CLEmode = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TW_VoltWW_CLE:
                                        TW_VoltWW_CLE = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_TW_VoltCW_CLE:
                                        TW_VoltCW_CLE = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_EnCLE_Curr5:
                                        EnCLE_Curr5 = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_EnCLE_Curr6:
                                        EnCLE_Curr6 = xr.ReadElementContentAsInt();
                                        break;

                                    case NodeName_TW_CCT_CLE:
                                        // The CLE tables use the same space-separated format as
                                        // the constant-lumen tables.
                                        Utility.StringToIntArray(xr.ReadElementContentAsString(), ref TW_CCT_CLE);
                                        break;
                                    case NodeName_TW_CurrentWW_CLE:
                                        Utility.StringToIntArray(xr.ReadElementContentAsString(), ref TW_CurrentWW_CLE);
                                        break;
                                    case NodeName_TW_CurrentCW_CLE:
                                        Utility.StringToIntArray(xr.ReadElementContentAsString(), ref TW_CurrentCW_CLE);
                                        break;

                                    case NodeName_PrintCustomField:
                                        // The print text is read as a string, so an empty element
                                        // gives an empty string.
                                        PrintCustomField = xr.ReadElementContentAsString();
                                        break;

                                    case NodeName_UseDEXAL:
                                        // This element is read as an xsd boolean, so "1" and
                                        // "true" parse and any other text throws. The value is
                                        // stored in UseDEXAL, which the save side writes from.
                                        UseDEXAL = xr.ReadElementContentAsBoolean();
                                        break;

                                    case NodeName_UseLumiDIM:
                                        n = xr.ReadElementContentAsInt();
                                        UseLumiDIM = (n != 0);
                                        break;
                                    case NodeName_Lumi_GTIN:
                                        // ulong.Parse follows the current culture and throws on
                                        // empty or non-numeric text.
                                        Lumi_GTIN = ulong.Parse(xr.ReadElementContentAsString());
                                        break;
                                    case NodeName_Lumi_ID:
                                        Lumi_ID = ulong.Parse(xr.ReadElementContentAsString());
                                        break;
                                    case NodeName_Lumi_Info:
                                        Lumi_Add_Info = xr.ReadElementContentAsString();
                                        break;
                                    case NodeName_Lumi_Color:
                                        Lumi_Color = xr.ReadElementContentAsString();
                                        break;
                                    case NodeName_Lumi_Type:
                                        // byte.Parse accepts only 0 to 255; anything else throws
                                        // and is reported by the catch block.
                                        Lumi_Light_Dist_Type = byte.Parse(xr.ReadElementContentAsString());
                                        break;
                                    case NodeName_Lumi_Week:
                                        Lumi_Week = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Year:
                                        Lumi_Year = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Power:
                                        Lumi_Input_Power = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Level:
                                        Lumi_Min_Dim_Level = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Min_Vol:
                                        Lumi_Min_Voltage = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Max_Vol:
                                        Lumi_Max_Voltage = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Light_Output:
                                        Lumi_Nom_Light_Output = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Color_Index:
                                        Lumi_Color_Index = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_Lumi_Temp:
                                        Lumi_Color_Temprature = xr.ReadElementContentAsInt();
                                        break;
                                    case NodeName_FirmMinorVersion:
                                        FirmMinorVersion = xr.ReadElementContentAsInt();
                                        break;
                                    // Unknown elements are read and discarded so that newer files
                                    // still load.
                                    default:
                                        xr.ReadElementContentAsString();
                                        break;
                                }
                                break;
                            // The first end tag reached should be the root's, since every child
                            // element is consumed whole; the method returns true only if it is.
                            case XmlNodeType.EndElement:
                                return (xr.Name == NodeName_OTModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse and conversion errors are shown in a message box with the program name as
                // title.
                MessageBox.Show(ex.Message, StringRes.String_ProgramName);
                return false;
            }
            // Reached when the data ends without an end tag, such as a self-closing root "<OTMODEL
            // ID="5"/>", which sets only OT_ID and still returns true.
            Console.WriteLine("end of reading from file: soft:{0} dim{1}", HasSoftStart, HasDimToOff);
            return true;
        }

        #endregion

        /// <summary>
        /// Read-only; it changes only through FileFullName.
        /// </summary>
        public string FileName
        {
            get { return this._FileName; }
        }

        /// <summary>
        /// Assigning a path stores both the full path and the bare name; assigning null clears both
        /// and resets Modified. Either way ModifiedStateChanged is raised, even if nothing changed.
        /// </summary>
        public string FileFullName
        {
            get { return this._FileFullName; }
            set
            {
                if (value != null)
                {
                    // FileInfo turns a relative path into a full path and provides the bare name.
                    System.IO.FileInfo FI = new System.IO.FileInfo(value);
                    this._FileName = FI.Name;
                    this._FileFullName = FI.FullName;
                }
                else
                {
                    // Modified is reset after the names are cleared, so its setter sees FileName
                    // null.
                    this._FileName = this._FileFullName = null;
                    this.Modified = false;
                }
                // The event is raised on every assignment, so listeners can refresh the file name
                // shown.
                if (this.ModifiedStateChanged != null)
                {
                    this.ModifiedStateChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Raised by the FileFullName setter on each assignment and by the Modified setter when the
        /// requested value differs from the stored one.
        /// </summary>
        public event EventHandler ModifiedStateChanged;
        /// <summary>
        /// True only while the profile has a file name; SaveToXMLFile sets it false after a
        /// successful write.
        /// </summary>
        public bool Modified
        {
            get { return this._Modified; }
            set
            {
                // The change test compares the requested value with the old stored value, before
                // the file-name rule is applied.
                bool ModStateChanged = (this._Modified != value);
                // An unsaved profile cannot be marked modified: setting true while FileName is
                // null stores false.
                this._Modified = value && (this.FileName != null);
                if (ModStateChanged && (this.ModifiedStateChanged != null))
                {
                    this.ModifiedStateChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Backing fields for the properties above; they start null and false.
        /// </summary>
        private String _FileName;
        private String _FileFullName;
        private bool _Modified;

        #region OldThings
        /// <summary>
        /// Computes a current from a CCT point with a fixed-point cubic in a normalized reciprocal
        /// of tc, using the coefficients k0 to k3, then scales the result by 1000 / 2^14. With mean
        /// 25536 and std 64, tc 2500 gives V1 400, which normalizes to 65536, so cur becomes k0 +
        /// k1 + k2 + k3; k0 = 16384 with the others 0 returns 1000.
        /// </summary>
        private int CLEcurrent(int tc, int mean, int std, short k0, short k1, short k2, short k3)
        {
            int cur;
            int s;

            // V1 is 1,000,000 / tc rounded; 2700 gives 370 and 6500 gives 154.
            int V1 = (int)System.Math.Round(1000000 / (double)tc);
            // V1 << 22 stays within an int only for V1 up to 511, which holds for tc of 1956 and
            // above; the mean is shifted by 16 and the difference divided by std.
            V1 = ((V1 << 22) - (mean << 16)) / std;

            // Horner's scheme: each step multiplies by V1 and shifts right 16 before adding the
            // next lower coefficient.
            s = (k3 * V1 >> 16) + k2;
            s = (s * V1 >> 16) + k1;
            cur = (s * V1 >> 16) + k0;


            // Scales from units of 2^14 to thousandths and rounds; 8192 gives 500.
            cur = (int)System.Math.Round((cur * 1000) / System.Math.Pow(2, 14));

            // Results below 4, including negative ones, become 0.
            if (cur < 4) cur = 0;
            return cur;
        }

        #endregion
    }
}
