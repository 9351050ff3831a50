/*
 * Holds what the program knows of one driver model: identity, current, voltage and
 * colour-temperature ranges, feature flags, and the register addresses and default values for each
 * feature. Every field starts at a neutral default (-1, false, zero, an empty string, an empty or
 * null array), which stays in place for anything the loader leaves unset. ProfileCompatibility
 * groups the profile upgrade data, CreateClone gives an editable copy that owns its upgrade list,
 * and HasInvalidInfo flags a model whose ranges are inverted or whose current step is not
 * positive.
 */
using System.Collections.Generic;

namespace OTProgramTool
{
    /// <summary>
    /// One driver model of the catalogue. OTModelList fills the fields by XML tag; register
    /// addresses and absent values are -1.
    /// </summary>
    public class OTModel
    {
        /// <summary>
        /// The constructor keeps the list reference it is given instead of copying it, so
        /// everything holding that list sees the same entries; CreateClone depends on passing in a
        /// new list.
        /// </summary>
        public class ProfileCompatibility
        {
            public List<int> CompatibleIDList;
            /// <summary>
            /// The default built for each model at ProfileUpgrade passes -1 here.
            /// </summary>
            public int ReplacedByID;
            public string CompatibleNAEDs;

            public ProfileCompatibility(List<int> CompatibleIDList, int ReplacedByID, string CompatibleNAEDs)
            {
                this.CompatibleIDList = CompatibleIDList;
                this.ReplacedByID = ReplacedByID;
                this.CompatibleNAEDs = CompatibleNAEDs;
            }
        }

        /// <summary>
        /// String fields start as empty strings rather than null, so they can be compared or shown
        /// without a null check.
        /// </summary>
        public string PicFile = "";
        public string Name = "";
        public int IDValue = -1;
        public string NAED = "";
        public int FirmwareVersionAddress = -1;
        public int FirmwareVersionAddress2 = -1;
        public int FirmwareVersionAddress3 = -1;
        /// <summary>
        /// Starts null, not empty, so code reading it must test for null first; Families, by
        /// contrast, starts as an empty array that can be looped over as is.
        /// </summary>
        public int[] SupportedFirmwareVersions = null;
        public int DateCodeAddress = -1;
        public string[] Families = new string[0];
        /// <summary>
        /// The only bool in the model that starts true; every Has and Enable flag starts false.
        /// </summary>
        public bool Visible = true;
        /// <summary>
        /// Each instance builds its own ProfileCompatibility with a fresh empty list, so filling
        /// one model's list never reaches another model's.
        /// </summary>
        public ProfileCompatibility ProfileUpgrade = new ProfileCompatibility(new List<int>(), -1, "");

        //current and voltage
        public int CurrentMin = 0;
        /// <summary>
        /// Both ends start at 0, which HasInvalidInfo accepts because equal ends count as valid.
        /// </summary>
        public int CurrentMax = 0;
        /// <summary>
        /// HasInvalidInfo rejects a step of 0 or below, so this must stay positive.
        /// </summary>
        public int CurrentStep = 1;
        public int AbsMinCurrent = -1;
        public int AbsMinCurrentTrue1 = -1;
        public int AbsMinCurrentAddress = -1;
        public int AbsMinCurrent_UserDimLevelAddress = -1;
        public int CurrentAddress = -1;
        public int CurrentAddress2 = -1;
        public int VoltageMin = 0;
        public int VoltageMax = 0;
        public int TotalPow = 0;
        public int CctMin = 0;
        public int CctMax = 0;
        public int CustomLECurrentMax = 0;
        public int CustomLECurrentMin = 0;
        public int CurrentUnderPWM = 0;
        public int MinDimmingUnderPWM = 0;
        public int DefaultSetCurrent = 0;

        //dimming
        public bool HasDimming = false;
        public int DimmingModeAddress = -1;
        public int MinDimmingLevelAddress = -1;
        public int MinDimmingLevel = 0;
        public int MinDimmingLimit = 0;
        /// <summary>
        /// These curve arrays start null, as do VauxVoltages and the two constant-lumen tables, so
        /// each needs a null check before use.
        /// </summary>
        public double[] Dimming0_10VCurveX = null;
        public double[] Dimming0_10VCurveY = null;
        public bool Has0_10VDimming = false;
        public bool CanDisableAllDimming = false;
        public double Dim_0_10V_100PER_Factor = 0;
        public int MinDimmingPercentAddress = -1;
        public bool OT_Dim = false;
        public bool eldoLED_Dim = false;

        //driver thermal protection
        public bool HasDriverThermalProtection = false;
        public int DriverThermalProtectionDefaultState = 0;

        //AstroDIM
        public bool HasAstroDIM = false;
        public int AsLevnomAddress = -1;
        public int AsLev1Address = -1;
        public int AsLev2Address = -1;
        public int AsLev3Address = -1;
        public int AsLev4Address = -1;
        public int AsDIMStartAddress = -1;
        public int AsDIMDur1Address = -1;
        public int AsDIMDur2Address = -1;
        public int AsDIMDur3Address = -1;
        /// <summary>
        /// From here to as_Location the fields hold values, not addresses, so -1 is not the absent
        /// marker here; as_DIMStart starts at -360, a negative default that a test for -1 would not
        /// treat as absent.
        /// </summary>
        public int as_levnom = 100;
        public int as_lev1 = 90;
        public int as_lev2 = 50;
        public int as_lev3 = 50;
        public int as_lev4 = 100;
        public int as_DIMStart = -360;
        public int as_DIMDur1 = 240;
        public int as_DIMDur2 = 180;
        public int as_DIMDur3 = 180;
        public string as_Location = "Boston, MA";

        //SensorDIM, LumiDIM, DALI
        public bool HasSensorDIM = false;
        public bool HasLumiDIM = false;
        public bool HasDALI = false;
        public int DALIdefaultPower = -1;
        public int DaliDimmingValueAddress = -1;
        public int DaliDimmingTypeAddress = -1;
        public int DALIModFlagAddress = -1;
        public int DALIdefaultType = -1;
        public int DALIdefaultValue = 0;
        public bool HasDEXAL = false;

        //LED NTC derating
        public bool HasNTCDerating = false;
        public bool NTCDerate_ShowWarning = false;
        public int NTCDerateEnableAddress = -1;
        public int NTCDerateStartAddress = -1;
        public int NTCDerateEndAddress = -1;
        public int NTCDerateMinLevelAddress = -1;
        public double NTCDerateStartR = 0;
        public double NTCDerateEndR = 0;
        public int NTCDerateMinLevel = 0;
        /// <summary>
        /// The resistance range is the only derating range HasInvalidInfo checks; both ends start
        /// at 0, which passes.
        /// </summary>
        public double NTCDerateMinR = 0;
        public double NTCDerateMaxR = 0;
        public double NTCDeratePullupR = 0;
        public int NTCDeratingBehavior = 0;
        public int NTCDefaultState = 0;
        public int NTCTopMinOutputLevel = 99;

        //internal temperature derating
        public bool HasInternalNTCDerating = false;
        public int InternalNTCDerateStartAddress = -1;
        public int InternalNTCDerateEndAddress = -1;
        public int InternalNTCDerateMinLevelAddress = -1;
        public double InternalNTCDerateStartT = 0;
        public double InternalNTCDerateEndT = 0;
        public int InternalNTCDerateMinLevel = 0;
        /// <summary>
        /// This range starts with bounds already set, 55 below 100, while the NTC resistance range
        /// above starts at 0 to 0.
        /// </summary>
        public double InternalNTCDerateMinT = 55;
        public double InternalNTCDerateMaxT = 100;
        public int InternalNTCTopMinOutputLevel = 10;
        public int InternalNTCTopMaxOutputLevel = 75;
        public bool HasShortDeratingRange = false;

        //enable bytes
        public bool UseEnableByte1 = false;
        public bool UseEnableByte2 = false;
        public int EnableByte1Address = -1;
        public int EnableByte1Default = 0;
        public int EnableByte2Default = 0;
        /// <summary>
        /// The EnableBit fields start at -1 rather than 0, so an unset entry stays distinct from a
        /// set value of 0.
        /// </summary>
        public int EnableBit0_10VDimming = -1;
        public int EnableBitFixedOutput = -1;
        public int EnableBitDALIPower = -1;
        public int EnableBitSoftStart = -1;
        public int EnableBitDimToOff = -1;
        public int EnableBitEM = -1;
        public int EnableBitNTCDerate = -1;
        public int EnableBitInternalNTCDerate = -1;
        public int EnableBitConstLumen = -1;
        public int EnableBitVaux = -1;
        public int EnableBitLumi = -1;
        public int EnableBitLEDSET = -1;
        public int EnableBitAstroDIM = -1;
        public int EnableBitSensorDIM = -1;
        public int SensorDIMOptionBit_ReversePolarity = -1;
        public int SensorDIMOptionBit_OutputOff = -1;
        public int EnableBitOTP = -1;
        public int EnableBitEndOfLife = -1;
        public int EnableBitDALIMode = -1;
        public int EnableBitTW = -1;
        public int EnableBitCLE = -1;

        //Vaux
        public bool HasVaux = false;
        public int[] VauxVoltages = null;
        public int VauxVoltageAddress = -1;
        public int VauxDefaultSelection = 0;
        public int VauxBehavior = 0;
        public int VauxEnable = -1;

        //constant lumen, end of life, LEDSET, run time
        public bool HasConstLumen = false;
        public int ConstLumenTableAddress = -1;
        public int ConstLumenWordSize = 1;
        public int[] ConstLumenDefaultkHours = null;
        public int[] ConstLumenDefaultPercent = null;
        public bool HasEndOfLifeIndicator = false;
        public int EndOfLifekHoursAddress = -1;
        public int EndOfLifeDimAddress = -1;
        public int EndOfLifeDimValue = -1;
        public bool HasLEDSET = false;
        public bool HasRunTime = false;
        public int RunTimeAddress = -1;
        public int RunTimeAddressKhr = -1;
        public int RunTimeAddressMin = -1;
        public int RunTimeAddressHr = -1;
        /// <summary>
        /// HasDimToOff and HasSoftStart are ints starting at -1, not bools like the other Has
        /// fields, so they are tested by comparison and cannot be used directly as conditions.
        /// </summary>
        public int HasDimToOff = -1;
        public int HasSoftStart = -1;

        //temperature log, firmware
        public int TempAddressLog1 = -1;
        public int TempAddressLog2 = -1;
        public int TempAddressLog3 = -1;
        public int OTPcounterAddress = -1;
        public int FirmMinorVersion = 0;
        public int FirmwareVersion = 0;
        public string DriverFirmwareVersion = "";

        //emergency mode
        public bool HasEMmode = false;
        public int EMCurrentAddress = -1;
        public int EMCurrent = -1;
        public int EMOutputVoltageAddress = -1;
        public int EMOutputVoltage = -1;
        /// <summary>
        /// The EM limits start at -1 like the other EM fields; with both ends at -1 the EM range
        /// passes HasInvalidInfo because the ends are equal.
        /// </summary>
        public int EMCurrentMin = -1;
        public int EMCurrentMax = -1;
        public bool EM_Has3YearWarranty = false;
        public double EM_3YearWarrantyMaxPwr = 0;
        public double EM_5YearWarrantyMaxPwr = 0;
        public int SaveAddress = -1;

        //custom hex fields
        public bool HasCustomHexFields = false;
        public int CustomHexField1Address = -1;
        public int CustomHexField2Address = -1;
        public int CustomHexField3Address = -1;
        public int CustomHexFieldShortAddressAddress = -1;
        /// <summary>
        /// The values start at 0 while their addresses start at -1, so a value of 0 alone does not
        /// show whether a field is in use.
        /// </summary>
        public int CustomHexValue1 = 0;
        public int CustomHexValue2 = 0;
        public int CustomHexValue3 = 0;
        public int CustomHexValueShortAddress = 0;

        //power cycle mode, programmer info
        public int PowerCycleModeAddress = -1;
        public int OT_Programmer_FlagAddress = -1;
        public int OT_Programmer_CounterAddress = -1;

        //tunable white and CLE
        public int TW_K0_WW_CLEAddress = -1;
        public int TW_K1_WW_CLEAddress = -1;
        public int TW_K2_WW_CLEAddress = -1;
        public int TW_K3_WW_CLEAddress = -1;
        public int TW_K0_CW_CLEAddress = -1;
        public int TW_K1_CW_CLEAddress = -1;
        public int TW_K2_CW_CLEAddress = -1;
        public int TW_K3_CW_CLEAddress = -1;
        public int TW_Mean_CLEAddress = -1;
        public int TW_Std_CLEAddress = -1;
        public int TW_TcPhWAddress = -1;
        public int TW_TcPhCAddress = -1;
        public int TW_CxwwAddress = -1;
        public int TW_CywwAddress = -1;
        public int TW_LFwwAddress = -1;
        public int TW_I2_wwAddress = -1;
        public int TW_I1_wwAddress = -1;
        public int TW_CxcwAddress = -1;
        public int TW_CycwAddress = -1;
        public int TW_LFcwAddress = -1;
        public int TW_I2_cwAddress = -1;
        public int TW_I1_cwAddress = -1;
        public int TW_LgAddress = -1;
        public int TW_NumberStrAddress = -1;
        public int TW_AbsMinCurrentAddress = -1;
        public int TW_MaxLumenAddress = -1;
        public int LE_NeadAddress = -1;
        public int TW_CLE_Tc0Address = -1;
        public int TW_CLE_Tc1Address = -1;
        public int TW_CLE_Tc2Address = -1;
        public int TW_CLE_Tc3Address = -1;
        public int TW_CLE_Tc4Address = -1;
        public int TW_CLE_Tc5Address = -1;

        //SensorDIM registers
        public int SensorDIMOptionAddress = -1;
        public int SensorOnDIMLevelAddress = -1;
        public int SensorOffDIMLevelAddress = -1;
        public int SensorActiveFadeTimeAddress = -1;
        public int SensorInactiveFadeTimeAddress = -1;
        public int SensorInactiveHoldTimeAddress = -1;
        public int SensorSwitchOffTimeAddress = -1;

        //LumiDIM registers
        public int LumiGTINAddress = -1;
        public int LumiIDAddress = -1;
        public int LumiYearAddress = -1;
        public int LumiLightDistTypeAddress = -1;
        public int LumiWeekAddress = -1;
        public int LumiInputPowerAddress = -1;
        public int LumiMinDimLevelAddress = -1;
        public int LumiMinVoltageAddress = -1;
        public int LumiMaxVoltageAddress = -1;
        public int LumiLightOutputAddress = -1;
        public int LumiAdditionalInfoAddress = -1;
        public int LumiColorAddress = -1;
        public int LumiColorIndexAddress = -1;
        public int LumiColorTempratureAddress = -1;
        public int LumiContentFormatIDAddress = -1;

        //configurable 0-10V thresholds
        public bool HasConfigDimLimits = false;
        public int DimThresholdMinVoltageAddress = -1;
        public int DimThresholdMaxVoltageAddress = -1;
        public int DimToOffThresholdOffVoltageAddress = -1;
        public int DimToOffThresholdOnVoltageAddress = -1;
        public int DimThresholdMinVoltage = 0;
        public int DimThresholdMaxVoltage = 0;
        public int DimToOffThresholdOffVoltage = 0;
        public int DimToOffThresholdOnVoltage = 0;

        /// <summary>
        /// A copy whose fields can be changed without touching this model; the upgrade data is
        /// copied too, because the loader fills it per model.
        /// </summary>
        public OTModel CreateClone()
        {
            // MemberwiseClone copies every field shallowly. Numbers, bools and strings can then
            // change on either object alone, but array fields such as Families, VauxVoltages or
            // the curve arrays stay shared: assigning a new array to the clone leaves the original
            // alone, while writing into an element shows in both.
            OTModel clone = (OTModel)MemberwiseClone();
            // A new list with the same IDs, so adding an ID to the clone's CompatibleIDList leaves
            // the original's list unchanged; ReplacedByID and CompatibleNAEDs are an int and a
            // string and need no separate copy.
            clone.ProfileUpgrade = new ProfileCompatibility(new List<int>(ProfileUpgrade.CompatibleIDList),
                                                            ProfileUpgrade.ReplacedByID, ProfileUpgrade.CompatibleNAEDs);
            return clone;
        }

        /// <summary>
        /// True when a range of the model has its minimum above its maximum, or the current step
        /// cannot advance the current list.
        /// </summary>
        public bool HasInvalidInfo()
        {
            // Each test compares one range, and equal ends are valid. Example: CurrentMin 700 with
            // CurrentMax 350 returns true, as does a CurrentStep of 0; the untouched defaults
            // (zeros, step 1, EM limits both -1) return false.
            return (CurrentMin > CurrentMax) || (CurrentStep <= 0) || (VoltageMin > VoltageMax)
                || (CctMin > CctMax) || (CustomLECurrentMin > CustomLECurrentMax)
                || (EMCurrentMin > EMCurrentMax) || (NTCDerateMinR > NTCDerateMaxR);
        }
    }
}
