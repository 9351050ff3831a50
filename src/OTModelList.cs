/*
 * Loads a catalogue of OTModel records from an XML file and keeps them in Items for the UI to
 * read. The file is parsed as is if it starts with "<"; otherwise it is first passed through
 * Utility.EncryptString. Each OTMODEL element starts a new model, and the text of every later
 * recognised element is written into the most recently started model. After parsing,
 * LoadFromXMLFile drops models that report invalid data, moves hidden models to the end, removes
 * families that ProgramSettings has switched off, counts the visible models and builds each
 * model's replacement chain and UpgradeDict. The combo-box fillers and index helpers assume that
 * load has already run, because they rely on this ordering and on the visible count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace OTProgramTool
{
    /// <summary>
    /// Owns the model list, the settings used to filter it and the upgrade map built during a load.
    /// Every index taken or returned by the helpers below is a position in Items, not a model ID.
    /// </summary>
    public class OTModelList
    {
        /// <summary>
        /// Starts as null but the constructor always replaces it with an empty list. GetIndexFromID
        /// still checks for null before scanning.
        /// </summary>
        public List<OTModel> Items = null; //list of OT models
        /// <summary>
        /// Read only by LoadFromXMLFile: its dr_filter1 to dr_filter4 flags decide which device
        /// families survive a load.
        /// </summary>
        public ProgramSettings Settings;
        /// <summary>
        /// Maps a model ID to the ID at the end of that model's replacement chain. It is filled by
        /// PopulateCompatibleModelList. Entries are only added and never removed, and an existing
        /// key keeps its first value.
        /// </summary>
        public Dictionary<Int32, Int32> UpgradeDict;
        /// <summary>
        /// Named integer IDs read as ItemIDs.LEDset_4000K_DALI and so on. The field is readonly and
        /// a value tuple is a struct, so neither the tuple nor any of its elements can be changed
        /// after construction.
        /// </summary>
        public readonly (int LEDset_4000K_DALI, int LEDset_4000K_GROW, int LEDset_3000K_GROW, int EXCEED3_4000K_GROW,
            int EXCEED_B11_GROW) ItemIDs = (0x1002, 0x1003, 0x1004, 0x1102, 0x1101);
        /// <summary>
        /// Number of visible models after a load. Because hidden models are moved behind all
        /// visible ones, positions 0 to NumberOfVisibleItems - 1 in Items are exactly the visible
        /// models. It stays zero until a load gets through its post-processing.
        /// </summary>
        private int NumberOfVisibleItems;

        //Constructor
        public OTModelList(ProgramSettings Settings)
        {
            // Settings must not be null by the time LoadFromXMLFile runs, because the family
            // filter dereferences it.
            this.Settings = Settings;
            Items = new List<OTModel>();
            // Created once here. Later loads add to this same dictionary rather than replacing it.
            UpgradeDict = new Dictionary<int, int>();
        }

        /// <summary>
        /// Replaces the model currently being built (the last in Items) with a clone of an earlier
        /// model that has the given ID. A new OTMODEL entry can then start from another model's
        /// values and override only the tags that follow.
        /// </summary>
        private void CopyFromIDToLastItem(Int32 ID)
        {
            // With fewer than two models there is no earlier model to copy from, so the call does
            // nothing.
            if (Items.Count < 2) { return; }
            OTModel existingItem = null;
            // The loop stops before the last index so the model being built can never match
            // itself. The break keeps the earliest match when several earlier models share the ID.
            for (int i = 0; i < Items.Count - 1; i++)
            {
                if (Items[i].IDValue == ID)
                {
                    existingItem = Items[i]; break;
                }
            }
            // An ID that matches no earlier model leaves the last model untouched, and no error is
            // reported.
            if (existingItem == null){ return; }
            // The last model is removed, not merged, so any values set from tags that came before
            // CopyFromID inside the same OTMODEL are lost. Only tags after CopyFromID override the
            // cloned values.
            Items.RemoveAt(Items.Count - 1);
            Items.Add(existingItem.CreateClone());
            // Clears the upgrade data so the clone does not inherit the source's place in a
            // replacement chain. ReplacedByID -1 stops the forward walk in
            // PopulateCompatibleModelList unless a later ReplacedByID tag sets it again.
            Items.Last().ProfileUpgrade = new OTModel.ProfileCompatibility(new List<int>(), -1, "");
            // The clone is shown even if its source was hidden. A later Visible tag in the same
            // entry can still hide it.
            Items.Last().Visible = true;
        }

        /// <summary>
        /// Returns true only when at least one model, visible or hidden, is left after parsing,
        /// validation and family filtering. It returns false when the file is missing, when any
        /// exception is thrown during reading or parsing, or when nothing survives. Removed models
        /// and exceptions are reported through message boxes.
        /// </summary>
        public bool LoadFromXMLFile(string xmlFileName)
        {
            String tmpStr;
            
            //check if file exists
            if (File.Exists(xmlFileName) == false) { return false; }
            
            //Try to load from the xml file
            //if first character is "<" it means the xml is in clear text. Otherwise encrypt
            try
            {
                // The whole file is read into memory at once. A read error here is thrown before
                // Items is cleared, so the catch leaves the previously loaded list intact.
                tmpStr = File.ReadAllText(xmlFileName);
                // Only the very first character chooses the path. Text starting with "<" is parsed
                // directly; anything else, including XML preceded by a space or blank line, is
                // passed through Utility.EncryptString and the returned text is parsed instead.
                if (!tmpStr.StartsWith("<")) { tmpStr = Utility.EncryptString(tmpStr); }
                StringReader reader = new StringReader(tmpStr);
                // Once the list is cleared, a later exception leaves Items holding only the models
                // built before the failure.
                Items.Clear();

                // Holds the name of the most recently opened element. Each text value is routed by
                // this name, not by the element that actually encloses it.
                string nodeName = "";
                // The reader returns whitespace between tags as Whitespace nodes, not Text nodes,
                // so indentation never reaches the Text case below.
                XmlTextReader xmlDoc = new XmlTextReader(reader);
                while (xmlDoc.Read())
                {
                    switch (xmlDoc.NodeType)
                    {
                        //get the first node on the line
                        case XmlNodeType.Element:
                            // nodeName is not reset at end tags. Any text appearing after a child
                            // element closes is therefore still attributed to that last opened
                            // element.
                            nodeName = xmlDoc.Name;
                            // Each OTMODEL start tag appends a fresh model with OTModel's default
                            // values. Nesting does not matter: only document order decides which
                            // model receives later values.
                            if (nodeName == "OTMODEL")
                            {  Items.Add(new OTModel()); }
                            break;

                       
                        //get the text value of the prev element node
                        case XmlNodeType.Text:

                            // Text that appears before the first OTMODEL has no model to receive
                            // it and is ignored.
                            if (Items.Count > 0)
                            {
                                // These scratch values are reused by every case. When a TryParse
                                // fails, the case breaks before assigning, so the model's field
                                // keeps its current value.
                                Int32 tmpInt;
                                Double tmpDouble;

                                // Matching is exact and case-sensitive on the element name. A tag
                                // whose spelling differs from every case label falls through to
                                // default and is silently ignored.
                                switch (nodeName)
                                {
                                    // The referenced ID must be written in decimal. If it does not
                                    // parse, no copy takes place and the new model keeps its
                                    // defaults.
                                    case "CopyFromID":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        CopyFromIDToLastItem(tmpInt);
                                        break;
                                    case "PictureFile":
                                        // The picture file name is stored exactly as written,
                                        // without any path checks.
                                        Items.Last().PicFile = xmlDoc.Value;
                                        break;
                                    case "Name":
                                        Items.Last().Name = xmlDoc.Value;
                                        break;
                                    case "IDValue":
                                        // Int32.TryParse with default options accepts only a
                                        // decimal integer with optional sign and surrounding
                                        // spaces. A hex form such as "0x1002" fails and leaves
                                        // IDValue at its previous value.
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().IDValue = tmpInt;
                                        break;

                                    case "NAED":
                                        Items.Last().NAED = xmlDoc.Value;
                                        break;
                                    case "FirmwareVersionAddress":
                                        // Every address tag goes through Utility.StringToInt,
                                        // which writes straight into the model's field through
                                        // ref. Which number formats are accepted is decided by
                                        // that helper, not here.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().FirmwareVersionAddress);
                                        break;
                                    case "FirmwareVersionAddress2":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().FirmwareVersionAddress2);
                                        break;
                                    case "FirmwareVersionAddress3":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().FirmwareVersionAddress3);
                                        break;
                                    case "SupportedFirmwareVersions":
                                        // The list of supported versions is handed to
                                        // Utility.StringToIntArray, which receives the model's
                                        // array field by ref and so can replace it.
                                        Utility.StringToIntArray(xmlDoc.Value, ref Items.Last().SupportedFirmwareVersions);
                                        break;
                                    case "DateCodeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DateCodeAddress);
                                        break;

                                    //visible                
                                    case "Families":
                                        // Values are split on commas without trimming, so
                                        // "Compact, Outdoor" yields "Compact" and " Outdoor". The
                                        // family filter later matches by substring, so the leading
                                        // space still matches "Outdoor".
                                        Items.Last().Families = xmlDoc.Value.Split(',');
                                        break;
                                    case "Visible":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // Any nonzero integer means true: "1" or "2" gives true,
                                        // "0" gives false. Text such as "yes" does not parse, so
                                        // the flag keeps its previous value. The other Has, Use
                                        // and Can flags below follow the same rule.
                                        Items.Last().Visible = (tmpInt == 0) ? false : true;
                                        break;

                                    //profile upgrades

                                    case "ReplacedByID":
                                        // Written into the ProfileUpgrade object of the model
                                        // being built. A positive value links this model to the
                                        // newer model with that ID in PopulateCompatibleModelList;
                                        // zero or a negative value ends the chain at this model.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().ProfileUpgrade.ReplacedByID);
                                        break;

                                    // CurrentMin, CurrentMax and CurrentStep together drive the
                                    // list of selectable currents built in FillCurrentComboList.
                                    case "CurrentMin":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CurrentMin = tmpInt;
                                        break;
                                    case "AbsMinCurrent":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().AbsMinCurrent = tmpInt;
                                        break;
                                    case "AbsMinCurrentTrue1":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().AbsMinCurrentTrue1 = tmpInt;
                                        break;
                                    case "AbsMinCurrentAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AbsMinCurrentAddress);
                                        break;
                                    case "AbsMinCurrent_UserDimLevelAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AbsMinCurrent_UserDimLevelAddress);
                                        break;
                                    case "CurrentMax":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CurrentMax = tmpInt;
                                        break;
                                    // FillCurrentComboList adds this step on every pass of its
                                    // loop, so the spacing of the offered currents comes from this
                                    // value.
                                    case "CurrentStep":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CurrentStep = tmpInt;
                                        break;
                                    case "CurrentAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().CurrentAddress);
                                        break;
                                    case "CurrentAddress2":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().CurrentAddress2);
                                        break;
                                    case "VoltageMin":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().VoltageMin = tmpInt;
                                        break;
                                    case "VoltageMax":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().VoltageMax = tmpInt;
                                        break;
                                    case "TotalPow":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().TotalPow = tmpInt;
                                        break;
                                    case "CctMin":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CctMin = tmpInt;
                                        break;
                                    case "CctMax":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CctMax = tmpInt;
                                        break;
                                    case "CustomLECurrentMax":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CustomLECurrentMax = tmpInt;
                                        break;
                                    case "CustomLECurrentMin":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CustomLECurrentMin = tmpInt;
                                        break;
                                    case "CurrentUnderPWM":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CurrentUnderPWM = tmpInt;
                                        break;
                                    case "MinDimmingUnderPWM":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().MinDimmingUnderPWM = tmpInt;
                                        break;
                               
                                
                                    //set current                                    

                                    case "DefaultSetCurrent":
                                        // Stored as a plain integer. It is not checked against
                                        // CurrentMin or CurrentMax here.
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().DefaultSetCurrent = tmpInt;
                                        break;

                                    //dimming
                                    case "HasDimming":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasDimming = (tmpInt == 0) ? false : true;
                                        break;
                                    case "DimmingModeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DimmingModeAddress);
                                        break;
                                    case "MinDimmingLevelAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().MinDimmingLevelAddress);
                                        break;
                                    case "MinDimmingLevel":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().MinDimmingLevel = tmpInt;
                                        break;
                                    case "MinDimmingLimit":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().MinDimmingLimit = tmpInt;
                                        break;

                                    
                                    // The X and Y points of the 0-10V curve come from two separate
                                    // tags, each turned into its own double array by
                                    // Utility.StringToDoubleArray.
                                    case "Dimming0_10VCurveX":
                                        Utility.StringToDoubleArray(xmlDoc.Value, ref Items.Last().Dimming0_10VCurveX);
                                        break;
                                    case "Dimming0_10VCurveY":
                                        Utility.StringToDoubleArray(xmlDoc.Value, ref Items.Last().Dimming0_10VCurveY);
                                        break;

                                    case "Has0_10VDimming":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().Has0_10VDimming = (tmpInt == 0) ? false : true;
                                        break;
                                                                      
                                    case "CanDisableAllDimming":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().CanDisableAllDimming = (tmpInt == 0) ? false : true;
                                        break;

                                    case "Dim_0_10V_100PER_Factor":
                                        // Double.TryParse without a culture argument uses the
                                        // current culture's number format. A value that does not
                                        // parse under it leaves the factor unchanged.
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        Items.Last().Dim_0_10V_100PER_Factor = tmpDouble;
                                        break;
                                    case "MinDimmingPercentAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().MinDimmingPercentAddress);
                                        break;

                                    //Driver thermal protection
                                    case "HasDriverThermalProtection":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasDriverThermalProtection = (tmpInt == 0) ? false : true;
                                        break;
                                    case "DriverThermalProtectionDefaultState":
                                        // The default state goes through Utility.StringToInt,
                                        // while the matching Has flag above uses Int32.TryParse
                                        // and the nonzero-is-true rule.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DriverThermalProtectionDefaultState);
                                        break;

                                    //Astro dim
                                    case "HasAstroDIM":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasAstroDIM = (tmpInt == 0) ? false : true;
                                        break;
                                    case "AsLevnomAddress":
                                        // The AstroDIM level, start and duration addresses below
                                        // each go into the field with the same name through
                                        // Utility.StringToInt.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsLevnomAddress);
                                        break;
                                    case "AsLev1Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsLev1Address);
                                        break;
                                    case "AsLev2Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsLev2Address);
                                        break;
                                    case "AsLev3Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsLev3Address);
                                        break;
                                    case "AsLev4Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsLev4Address);
                                        break;
                                    case "AsDIMStartAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsDIMStartAddress);
                                        break;
                                    case "AsDIMDur1Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsDIMDur1Address);
                                        break;
                                    case "AsDIMDur2Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsDIMDur2Address);
                                        break;
                                    case "AsDIMDur3Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().AsDIMDur3Address);
                                        break;

                                    //Sensor dim, LumiDim
                                    case "HasSensorDIM":
                                        // SensorDIM and LumiDIM availability flags both follow the
                                        // nonzero-is-true rule.
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasSensorDIM = (tmpInt == 0) ? false : true;
                                        break;

                                    case "HasLumiDIM":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasLumiDIM = (tmpInt == 0) ? false : true;
                                        break;

                                    //DALI dim
                                    case "HasDALI":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasDALI = (tmpInt == 0) ? false : true;
                                        break;
                                    case "DALIdefaultPower":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // DALIdefaultPower is parsed as a decimal integer, while
                                        // the DALI addresses that follow go through
                                        // Utility.StringToInt.
                                        Items.Last().DALIdefaultPower = tmpInt;
                                        break;
                                    case "DALIdimmingValueAddress":
                                        // The tag is spelled "DALIdimmingValueAddress" but the
                                        // field is DaliDimmingValueAddress; the same applies to
                                        // the type address below. The XML must use the case-label
                                        // spelling.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DaliDimmingValueAddress);
                                        break;
                                    case "DALIdimmingTypeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DaliDimmingTypeAddress);
                                        break;                              
                                    case "DALIModFlagAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DALIModFlagAddress);
                                        break;
                                    case "DALIdefaultType":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        // The value is parsed as a double and Convert.ToInt32
                                        // rounds it to the nearest integer, with ties going to the
                                        // even number: "2.7" gives 3, "2.5" gives 2, "3.5" gives
                                        // 4. A value outside the Int32 range throws
                                        // OverflowException, and the outer catch turns that into a
                                        // failed load.
                                        Items.Last().DALIdefaultType = Convert.ToInt32(tmpDouble);
                                        break;
                                    case "DALIdefaultValue":
                                        // Unlike DALIdefaultPower, the default value goes through
                                        // Utility.StringToInt.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DALIdefaultValue);
                                        break;

                                    //NTC-based Den-Drv                          
                                    case "HasNTCDerating":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The NTC derating group mixes three kinds of parsing:
                                        // addresses through Utility.StringToInt, resistances as
                                        // doubles, and levels and behaviour as integers.
                                        Items.Last().HasNTCDerating = (tmpInt == 0) ? false : true;
                                        break;
                                    case "NTCDerate_ShowWarning":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().NTCDerate_ShowWarning = (tmpInt == 0) ? false : true;
                                        break;
                                    case "NTCDerateEnableAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().NTCDerateEnableAddress);
                                        break;
                                    case "NTCDerateStartAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().NTCDerateStartAddress);
                                        break;
                                    case "NTCDerateEndAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().NTCDerateEndAddress);
                                        break;
                                    case "NTCDerateMinLevelAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().NTCDerateMinLevelAddress);
                                        break;
                                    case "NTCDerateStartR":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        // Resistances are doubles parsed with the current culture,
                                        // so a value written with the other decimal separator may
                                        // fail and leave the field unchanged.
                                        Items.Last().NTCDerateStartR = tmpDouble;
                                        break;
                                    case "NTCDerateEndR":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        Items.Last().NTCDerateEndR = tmpDouble;
                                        break;
                                    case "NTCDerateMinLevel":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().NTCDerateMinLevel = tmpInt;
                                        break;
                                    case "NTCDerateMinR":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        Items.Last().NTCDerateMinR = tmpDouble;
                                        break;
                                    case "NTCDerateMaxR":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        Items.Last().NTCDerateMaxR = tmpDouble;
                                        break;
                                    case "NTCDeratePullupR":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        Items.Last().NTCDeratePullupR = tmpDouble;
                                        break;
                                    case "NTCDeratingBehavior":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The behaviour code is stored as the raw integer. Its
                                        // meaning is interpreted wherever the model is used.
                                        Items.Last().NTCDeratingBehavior = tmpInt;
                                        break;
                                    case "NTCDefaultState":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().NTCDefaultState);
                                        break;
                                    case "NTCTopMinOutputLevel":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().NTCTopMinOutputLevel);
                                        break;                            
                               

                                    //internal temperature derating
                                    case "HasInternalNTCDerating":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The internal derating group stores its start and end
                                        // thresholds as doubles and its minimum level as an
                                        // integer.
                                        Items.Last().HasInternalNTCDerating = (tmpInt == 0) ? false : true;
                                        break;
                                    case "InternalNTCDerateStartAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().InternalNTCDerateStartAddress);
                                        break;
                                    case "InternalNTCDerateEndAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().InternalNTCDerateEndAddress);
                                        break;
                                    case "InternalNTCDerateMinLevelAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().InternalNTCDerateMinLevelAddress);
                                        break;
                                    case "InternalNTCDerateStartT":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        Items.Last().InternalNTCDerateStartT = tmpDouble;
                                        break;
                                    case "InternalNTCDerateEndT":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        Items.Last().InternalNTCDerateEndT = tmpDouble;
                                        break;
                                    case "InternalNTCDerateMinLevel":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().InternalNTCDerateMinLevel = tmpInt;
                                        break;

                                    case "HasShortDeratingRange":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasShortDeratingRange = (tmpInt == 0) ? false : true;
                                        break;

                                    //Enable byte #1 & 2
                                    case "UseEnableByte1":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // UseEnableByte1 and UseEnableByte2 are booleans following
                                        // the nonzero-is-true rule; their address and default
                                        // values follow as separate tags.
                                        Items.Last().UseEnableByte1 = (tmpInt == 0) ? false : true;
                                        break;
                                    case "UseEnableByte2":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().UseEnableByte2 = (tmpInt == 0) ? false : true;
                                        break;
                                    case "EnableByte1Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EnableByte1Address);
                                        break;
                                    case "EnableByte1Default":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EnableByte1Default);
                                        break;
                                    case "EnableByte2Default":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EnableByte2Default);
                                        break;

                                    //enable byte #1
                                    case "EnableBit0_10VDimming":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // Each EnableBit and SensorDIMOptionBit value is kept as
                                        // the integer written in the file, not turned into a
                                        // boolean. Whatever it selects inside an enable byte is
                                        // decided where the model is used.
                                        Items.Last().EnableBit0_10VDimming = tmpInt;
                                        break;
                                    case "EnableBitFixedOutput":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitFixedOutput = tmpInt;
                                        break;
                                    case "EnableBitDALIPower":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitDALIPower = tmpInt;
                                        break;
                                    case "EnableBitSoftStart":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitSoftStart = tmpInt;
                                        break;
                                    case "EnableBitDimToOff":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitDimToOff = tmpInt;
                                        break;
                                    case "EnableBitEM":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitEM = tmpInt;
                                        break;
                                    case "EnableBitNTCDerate":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitNTCDerate = tmpInt;
                                        break;
                                    case "EnableBitInternalNTCDerate":       
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitInternalNTCDerate = tmpInt;
                                        break;
                                    case "EnableBitConstLumen":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitConstLumen = tmpInt;
                                        break;
                                    case "EnableBitVaux":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitVaux = tmpInt;
                                        break;
                                    case "EnableBitLumi":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitLumi = tmpInt;
                                        break;
                                    case "EnableBitLEDSET":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitLEDSET = tmpInt;
                                        break;
                                    case "EnableBitAstroDIM":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitAstroDIM = tmpInt;
                                        break;
                                    case "EnableBitSensorDIM":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitSensorDIM = tmpInt;
                                        break;
                                    case "SensorDIMOptionBit_ReversePolarity":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The sensor option values are stored like the enable
                                        // bits, as plain integers.
                                        Items.Last().SensorDIMOptionBit_ReversePolarity = tmpInt;
                                        break;
                                    case "SensorDIMOptionBit_OutputOff":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().SensorDIMOptionBit_OutputOff = tmpInt;
                                        break;
                                    case "EnableBitOTP":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitOTP = tmpInt;
                                        break;
                                    case "EnableBitEndOfLife":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitEndOfLife = tmpInt;
                                        break;

                                    //enable byte #2
                                    case "EnableBitDALIMode":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitDALIMode = tmpInt;
                                        break;
                                    case "EnableBitTW":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitTW = tmpInt;
                                        break;
                                    case "EnableBitCLE":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EnableBitCLE = tmpInt;
                                        break;                                
                                    case "HasVaux":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasVaux = (tmpInt == 0) ? false : true;
                                        break;
                                    case "VauxVoltages":
                                        // The list of auxiliary voltages goes through
                                        // Utility.StringToIntArray; the selection, behaviour and
                                        // enable values below go through Utility.StringToInt.
                                        Utility.StringToIntArray(xmlDoc.Value, ref Items.Last().VauxVoltages);
                                        break;
                                    case "VauxVoltageAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().VauxVoltageAddress);
                                        break;
                                    case "VauxDefaultSelection":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().VauxDefaultSelection);
                                        break;
                                    case "VauxBehavior":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().VauxBehavior);
                                        break;
                                    case "VauxEnable":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().VauxEnable);
                                        break;
                                    case "HasConstLumen":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasConstLumen = (tmpInt == 0) ? false : true;
                                        break;
                                    case "ConstLumenTableAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().ConstLumenTableAddress);
                                        break;
                                    case "ConstLumenWordSize":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // ConstLumenWordSize is a decimal integer, while the table
                                        // address above goes through Utility.StringToInt.
                                        Items.Last().ConstLumenWordSize = tmpInt;
                                        break;
                                    case "ConstLumenDefaultkHours":
                                        // Hours and percentages come from two separate tags and
                                        // become two separate arrays. Nothing here checks that
                                        // they have the same length.
                                        Utility.StringToIntArray(xmlDoc.Value, ref Items.Last().ConstLumenDefaultkHours);
                                        break;
                                    case "ConstLumenDefaultPercent":
                                        Utility.StringToIntArray(xmlDoc.Value, ref Items.Last().ConstLumenDefaultPercent);
                                        break;
                                    case "HasEndOfLifeIndicator":                              
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasEndOfLifeIndicator = (tmpInt == 0) ? false : true;
                                        break;
                                    case "EndOfLifekHoursAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EndOfLifekHoursAddress);
                                        break;
                                    case "EndOfLifeDimAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EndOfLifeDimAddress);
                                        break;
                                    case "EndOfLifeDimValue":                           
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The end-of-life dim value is a decimal integer, while
                                        // its two addresses go through Utility.StringToInt.
                                        Items.Last().EndOfLifeDimValue = tmpInt;
                                        break;
                                    case "HasLEDSET":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasLEDSET = (tmpInt == 0) ? false : true;
                                        break;
                                    case "HasRunTime":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasRunTime = (tmpInt == 0) ? false : true;
                                        break;
                                    case "RunTimeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().RunTimeAddress);
                                        break;
                                    case "RunTimeAddressKhr":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().RunTimeAddressKhr);
                                        break;
                                    case "RunTimeAddressMin":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().RunTimeAddressMin);
                                        break;
                                    case "RunTimeAddressHr":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().RunTimeAddressHr);
                                        break;
                                    case "HasDimToOff":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // HasDimToOff and HasSoftStart keep the raw integer
                                        // instead of applying the nonzero-is-true rule, so "2" is
                                        // stored as 2.
                                        Items.Last().HasDimToOff = tmpInt;
                                        break;
                                    case "HasSoftStart":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().HasSoftStart = tmpInt;
                                        break;

                                    //address log
                                    case "TempAddressLog1":
                                        // The three temperature log addresses and the OTP counter
                                        // address are stored exactly as Utility.StringToInt
                                        // returns them.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TempAddressLog1);
                                        break;
                                    case "TempAddressLog2":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TempAddressLog2);
                                        break;
                                    case "TempAddressLog3":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TempAddressLog3);
                                        break;
                                    case "OTPcounterAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().OTPcounterAddress);
                                        break;

                                    //energy mode
                                    case "HasEMmode":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The EM group mixes flags, addresses and limits.
                                        // EMCurrent, EMOutputVoltage and the EM limits go through
                                        // Utility.StringToInt, not Int32.TryParse.
                                        Items.Last().HasEMmode = (tmpInt == 0) ? false : true;
                                        break;
                                    case "EMCurrentAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EMCurrentAddress);
                                        break;
                                    case "EMCurrent":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EMCurrent);
                                        break;
                                    case "EMOutputVoltageAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EMOutputVoltageAddress);
                                        break;
                                    case "EMOutputVoltage":                               
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EMOutputVoltage);
                                        break;
                                    case "EMCurrentMin":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EMCurrentMin);
                                        break;
                                    case "EMCurrentMax":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().EMCurrentMax);
                                        break;
                                    case "EM_Has3YearWarranty":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().EM_Has3YearWarranty = (tmpInt == 0) ? false : true;
                                        break;
                                    case "EM_3YearWarrantyMaxPwr":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        // Both warranty power limits are doubles, parsed with the
                                        // current culture.
                                        Items.Last().EM_3YearWarrantyMaxPwr = tmpDouble;
                                        break;
                                    case "EM_5YearWarrantyMaxPwr":
                                        if (!Double.TryParse(xmlDoc.Value, out tmpDouble)) { break; }
                                        Items.Last().EM_5YearWarrantyMaxPwr = tmpDouble;
                                        break;
                                
                                
                                    //Off-Time Counter
                                    case "SaveAddress":
                                        // A single address; no flag in this switch turns it on or
                                        // off.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().SaveAddress);
                                        break;

                                    //custom hex
                                    case "HasCustomHexFields":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The custom hex flag is parsed separately from its four
                                        // address tags, so addresses may be set even when the flag
                                        // is 0.
                                        Items.Last().HasCustomHexFields = (tmpInt == 0) ? false : true;
                                        break;
                                    case "CustomHexField1Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().CustomHexField1Address);
                                        break;

                                    case "CustomHexField2Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().CustomHexField2Address);
                                        break;

                                    case "CustomHexField3Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().CustomHexField3Address);
                                        break;

                                    case "CustomHexFieldShortAddressAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().CustomHexFieldShortAddressAddress);
                                        break;
                              
                                    //powercycle mode
                                    case "PowerCycleModeAddress":
                                        // Stored like the other addresses through
                                        // Utility.StringToInt.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().PowerCycleModeAddress);
                                        break;



                                    //OT Programmer programming info
                                    case "OT_Programmer_FlagAddress":
                                        // The flag and counter addresses are two independent tags;
                                        // either one may be absent, and the field then keeps
                                        // OTModel's default.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().OT_Programmer_FlagAddress);
                                        break;
                                   
                                    case "OT_Programmer_CounterAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().OT_Programmer_CounterAddress);
                                        break;


                                    //Tunable White data
                                    case "TW_K0_WW_CLEAddress":
                                        // Each Tunable White tag below writes to the field with
                                        // exactly the same name through Utility.StringToInt.
                                        // Adding a new coefficient needs both a field in OTModel
                                        // and a case label here.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_K0_WW_CLEAddress);
                                        break;
                                    case "TW_K1_WW_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_K1_WW_CLEAddress);
                                        break;
                                    case "TW_K2_WW_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_K2_WW_CLEAddress);
                                        break;
                                    case "TW_K3_WW_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_K3_WW_CLEAddress);
                                        break;
                                    case "TW_K0_CW_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_K0_CW_CLEAddress);
                                        break;
                                    case "TW_K1_CW_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_K1_CW_CLEAddress);
                                        break;
                                    case "TW_K2_CW_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_K2_CW_CLEAddress);
                                        break;
                                    case "TW_K3_CW_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_K3_CW_CLEAddress);
                                        break;
                                    case "TW_Mean_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_Mean_CLEAddress);
                                        break;
                                    case "TW_Std_CLEAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_Std_CLEAddress);
                                        break;
                                    case "TW_TcPhWAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_TcPhWAddress);
                                        break;
                                    case "TW_TcPhCAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_TcPhCAddress);
                                        break;
                                    case "TW_CxwwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CxwwAddress);
                                        break;
                                    case "TW_CywwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CywwAddress);
                                        break;
                                    case "TW_LFwwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_LFwwAddress);
                                        break;
                                    case "TW_I2_wwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_I2_wwAddress);
                                        break;
                                    case "TW_I1_wwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_I1_wwAddress);
                                        break;
                                    case "TW_CxcwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CxcwAddress);
                                        break;
                                    case "TW_CycwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CycwAddress);
                                        break;
                                    case "TW_LFcwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_LFcwAddress);
                                        break;
                                    case "TW_I2_cwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_I2_cwAddress);
                                        break;
                                    case "TW_I1_cwAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_I1_cwAddress);
                                        break;
                                    case "TW_LgAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_LgAddress);
                                        break;

                                    case "TW_NumberStrAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_NumberStrAddress);
                                        break;

                                    case "TW_AbsMinCurrentAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_AbsMinCurrentAddress);
                                        break;
                                    case "TW_MaxLumenAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_MaxLumenAddress);
                                        break;
                                    case "LE_NeadAddress":
                                        // LE_NeadAddress is grouped with the Tunable White tags
                                        // but parsed the same way as them.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LE_NeadAddress);
                                        break;


                                    //CLE data
                                    case "TW_CLE_Tc0Address":
                                        // The six CLE Tc addresses are filled one tag at a time;
                                        // missing ones keep OTModel's default.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CLE_Tc0Address);
                                        break;
                                    case "TW_CLE_Tc1Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CLE_Tc1Address);
                                        break;
                                    case "TW_CLE_Tc2Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CLE_Tc2Address);
                                        break;
                                    case "TW_CLE_Tc3Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CLE_Tc3Address);
                                        break;
                                    case "TW_CLE_Tc4Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CLE_Tc4Address);
                                        break;
                                    case "TW_CLE_Tc5Address":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().TW_CLE_Tc5Address);
                                        break;


                                    //sensor DIM Option address
                                    case "SensorDIMOptionAddress":
                                        // The sensor option, level and timing addresses below each
                                        // map to the field with the same name.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().SensorDIMOptionAddress);
                                        break;
                                    case "SensorOnDIMLevelAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().SensorOnDIMLevelAddress);
                                        break;
                                    case "SensorOffDIMLevelAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().SensorOffDIMLevelAddress);
                                        break;
                                    case "SensorActiveFadeTimeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().SensorActiveFadeTimeAddress);
                                        break;
                                    case "SensorInactiveFadeTimeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().SensorInactiveFadeTimeAddress);
                                        break;
                                    case "SensorInactiveHoldTimeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().SensorInactiveHoldTimeAddress);
                                        break;
                                    case "SensorSwitchOffTimeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().SensorSwitchOffTimeAddress);
                                        break;


                                    //LUMI
                                    case "LumiGTINAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiGTINAddress);
                                        break;
                                    case "LumiIDAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiIDAddress);
                                        break;
                                    case "LumiYearAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiYearAddress);
                                        break;
                                    case "LumiLightDistTypeAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiLightDistTypeAddress);
                                        break;
                                    case "LumiWeekAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiWeekAddress);
                                        break;
                                    case "LumiPowerAddress":
                                        // Several LUMI tag names differ from their fields:
                                        // LumiPowerAddress fills LumiInputPowerAddress,
                                        // LumiOutputAddress fills LumiLightOutputAddress,
                                        // LumiIdentificationAddress fills
                                        // LumiAdditionalInfoAddress. The file must use the tag
                                        // names.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiInputPowerAddress);
                                        break;
                                    case "LumiMinDimLevelAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiMinDimLevelAddress);
                                        break;
                                    case "LumiMinVoltageAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiMinVoltageAddress);
                                        break;
                                    case "LumiMaxVoltageAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiMaxVoltageAddress);
                                        break;
                                    case "LumiOutputAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiLightOutputAddress);
                                        break;
                                    case "LumiIdentificationAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiAdditionalInfoAddress);
                                        break;


                                    case "LumiColorAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiColorAddress);
                                        break;
                                    case "LumiCRIAddress":
                                        // LumiCRIAddress fills LumiColorIndexAddress and
                                        // LumiCCTAddress fills LumiColorTempratureAddress, spelled
                                        // as the field is declared.
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiColorIndexAddress);
                                        break;
                                    case "LumiCCTAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiColorTempratureAddress);
                                        break;
                                    case "LumiContentFormatIDAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().LumiContentFormatIDAddress);
                                        break;
                                    //DEXAL
                                    case "HasEnableDEXAL":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The tag is HasEnableDEXAL but the field is HasDEXAL.
                                        Items.Last().HasDEXAL = (tmpInt == 0) ? false : true;
                                        break;

                                    //CCD
                                    case "HasConfigDimLimits":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // The CCD flag is a boolean. The threshold addresses that
                                        // follow use Utility.StringToInt, and the threshold values
                                        // after them are decimal integers.
                                        Items.Last().HasConfigDimLimits = (tmpInt == 0) ? false : true;
                                        break;

                                    case "DimThresholdMinVoltageAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DimThresholdMinVoltageAddress);
                                        break;
                                    case "DimThresholdMaxVoltageAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DimThresholdMaxVoltageAddress);
                                        break;
                                    case "DimToOffThresholdOffVoltageAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DimToOffThresholdOffVoltageAddress);
                                        break;
                                    case "DimToOffThresholdOnVoltageAddress":
                                        Utility.StringToInt(xmlDoc.Value, ref Items.Last().DimToOffThresholdOnVoltageAddress);
                                        break;

                                    case "DimThresholdMinVoltage":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        // These threshold values are plain integers, kept separate
                                        // from the addresses they are written to.
                                        Items.Last().DimThresholdMinVoltage = tmpInt;
                                        break;
                                    case "DimThresholdMaxVoltage":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().DimThresholdMaxVoltage = tmpInt;
                                        break;
                                    case "DimToOffThresholdOffVoltage":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().DimToOffThresholdOffVoltage = tmpInt;
                                        break;
                                    case "DimToOffThresholdOnVoltage":
                                        if (!Int32.TryParse(xmlDoc.Value, out tmpInt)) { break; }
                                        Items.Last().DimToOffThresholdOnVoltage = tmpInt;
                                        break;




                                    // Tags not listed above, including any misspelled tag, are
                                    // dropped without a warning, and the matching field keeps its
                                    // default.
                                    default:
                                        break;
                                }                              
                            }
                            // Ends the Text case. Every other node type, such as end elements,
                            // comments, whitespace and the XML declaration, is skipped by the
                            // outer switch.
                            break;
                        //end of switch xmlDoc.NodeType
                    }
                } //end of While
            }
           
            catch (Exception ex)
            {
                // Any exception from reading, Utility.EncryptString, XML parsing or a conversion
                // overflow is shown to the user. The method then returns false before validation,
                // reordering, filtering and chain building, so NumberOfVisibleItems and
                // UpgradeDict keep their values from before this call.
                MessageBox.Show(ex.Message, StringRes.String_ProgramName);
                return false;
            }



            //search all list for a wrong data
            Boolean hasDeletedOTM = false;
            // The loop runs backwards so that RemoveAt only shifts entries that have already been
            // checked. For example, removing index 3 of 5 leaves indices 0 to 2 unchanged.
            for (int i = Items.Count -1; i >= 0; i--)
            {
                if (Items[i].HasInvalidInfo())
                {
                    // Each removed model is logged to the console with its name and ID.
                    Console.WriteLine(Items[i].Name + ":" + Items[i].IDValue.ToString() + " is removed due to data error");
                    Items.RemoveAt(i);
                    hasDeletedOTM = true;
                }
            }
            // One warning is shown for the whole batch, however many models were removed.
            if( hasDeletedOTM == true)
            {
                MessageBox.Show(StringRes.Msg_OTModelRemoved, StringRes.String_ProgramName,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Remove the internal models to make them placed at the bottom of the model list
            List<OTModel> ExcludedModels = new List<OTModel>();
            // Hidden models are moved behind the visible ones, each group keeping its original
            // relative order. [A visible, B hidden, C visible, D hidden] becomes [A, C, B, D]. The
            // visible count and IsItemOnModelList depend on this ordering.
            ExcludedModels.AddRange(Items.Where(x => x.Visible.Equals(false)));
            Items.RemoveAll(x => ExcludedModels.Contains(x));
            Items.AddRange(ExcludedModels);
            // The same list is reused to gather the models excluded by the family filter.
            ExcludedModels.Clear();

            //Filter out the models by device family name
            if (Settings.dr_filter1 == false)
            {
                // A false flag excludes every model that has any family containing the text. The
                // match is case-sensitive and by substring, so "CompactPlus" also matches
                // "Compact". A model in both "Compact" and "Linear" is removed when either flag is
                // false.
                ExcludedModels.AddRange(Items.Where(x => x.Families.Any(el => el.Contains("Compact"))));
            }
            if (Settings.dr_filter2 == false)
            {
                ExcludedModels.AddRange(Items.Where(x => x.Families.Any(el => el.Contains("Linear"))));
            }
            if (Settings.dr_filter3 == false)
            {
                ExcludedModels.AddRange(Items.Where(x => x.Families.Any(el => el.Contains("Outdoor"))));
            }
            if (Settings.dr_filter4 == false)
            {
                ExcludedModels.AddRange(Items.Where(x => x.Families.Any(el => el.Contains("DALI"))));
            }
            // A model collected by more than one filter appears twice in the list, which does not
            // matter here. Removal keeps the visible-then-hidden order of the models that remain.
            Items.RemoveAll(x => ExcludedModels.Contains(x));

            // Number of visible item has been determined
            NumberOfVisibleItems = Items.Count(x => x.Visible);

            // Chains are built only after filtering, so a ReplacedByID that points at a removed
            // model ends the chain at that point.
            PopulateCompatibleModelList();
            // Hidden models count too: a file whose models are all hidden still returns true, with
            // NumberOfVisibleItems at 0.
            return (Items.Count > 0);
        }


        /// <summary>
        /// Lists only visible names, in Items order. Because visible models come first after a
        /// load, combo index i refers to Items[i]. A null box is ignored.
        /// </summary>
        public void FillModelComboList(ComboBox cbox)
        {
            if (cbox == null) { return; }
            // Clearing before refilling means that, if no model is visible, the box ends up empty
            // with nothing selected.
            cbox.Items.Clear();

            foreach (OTModel tmpItem in Items)
            {
                if (tmpItem.Visible)
                {
                    cbox.Items.Add(tmpItem.Name);
                }
            }
            // The first visible model is selected whenever the list is not empty.
            if (cbox.Items.Count > 0) { cbox.SelectedIndex = 0; }
        }

        /// <summary>
        /// indexOT is a position in Items, not a model ID. An out-of-range index returns before the
        /// box is cleared, so its previous contents stay.
        /// </summary>
        public void FillCurrentComboList(ComboBox cbox, Int32 indexOT)
        {
            if (cbox == null) { return; }
            if (indexOT < 0 || indexOT >= Items.Count) { return; }
            cbox.Items.Clear();

            // Counts up from the minimum in steps, including the maximum when it is reached
            // exactly. For 350 to 1050 step 200 it adds 350, 550, 750 and 950, leaving i at 1150.
            Int32 i = Items[indexOT].CurrentMin;
            while (i <= Items[indexOT].CurrentMax)
            {
                cbox.Items.Add(i.ToString() + " mA");
                i += Items[indexOT].CurrentStep;
            }
            //If Driver has a non-consistency on step(e.g. 300 - 1400 with step=150), add the last one
            if (cbox.Items.Count > 0 && i - Items[indexOT].CurrentStep < Items[indexOT].CurrentMax)
            {
                // Continuing that example, 1150 - 200 = 950 is below 1050, so "1050 mA" is
                // appended. For 300 to 1200 step 150 the loop already added 1200, and 1350 - 150 =
                // 1200 is not below the maximum, so nothing is duplicated. If the minimum is above
                // the maximum, the box stays empty.
                cbox.Items.Add(Items[indexOT].CurrentMax.ToString() + " mA");
            }
            // The lowest current is selected whenever the list is not empty.
            if (cbox.Items.Count > 0) { cbox.SelectedIndex = 0; }
        }

        /// <summary>
        /// Linear scan that returns the first position whose IDValue matches. When IDs repeat, the
        /// earliest position wins. It returns -1 if Items is null or no model has the ID.
        /// </summary>
        public Int32 GetIndexFromID(Int32 ID)
        {
            if (Items == null) { return -1; }

            for (Int32 i = 0; i < Items.Count; i++)
            {
                if (Items[i].IDValue == ID) { return i; }
            }
            return -1;
        }
        public void FlipItems(Int32 from_index, Int32 to_index)
        {
            // -1 is treated as "no index", which matches what GetIndexFromID returns for an
            // unknown ID.
            if (from_index == -1 || to_index == -1) { return; }
            Console.WriteLine("FlipItems");

            OTModel tmp = Items[from_index];
            OTModel tmp2 = Items[to_index];
            // Swapping positions can move a hidden model in front of a visible one, and
            // NumberOfVisibleItems is not recomputed here.
            Items[from_index] = tmp2;
            Items[to_index] = tmp;
        }

        /// <summary>
        /// True for 0 &lt;= item_index &lt; NumberOfVisibleItems. With 5 visible and 2 hidden
        /// models, indices 0 to 4 return true and 5 and 6 return false.
        /// </summary>
        public bool IsItemOnModelList(int item_index)
        {
            if (item_index < 0) { return false; }
            return (item_index < NumberOfVisibleItems);
        }

        //Find next (& previous) profile with all available compatible FW version
        private void PopulateCompatibleModelList()
        {
            // For every model, collects the IDs along its whole replacement chain, oldest first,
            // together with the distinct NAEDs, and records the newest ID in UpgradeDict.
            foreach (OTModel item in Items)
            {
                List<int> compatibleIDList = new List<int> { item.IDValue };
                List<string> naedList = new List<string> { item.NAED };
                OTModel currentOT = item;

                // Forward walk: follows ReplacedByID while it is positive. With models 10 -> 11 ->
                // 12, starting at 11 this adds 12 and stops at 12, whose ReplacedByID is not
                // positive.
                while (currentOT.ProfileUpgrade.ReplacedByID > 0)
                {
                    Int32 upgradedIndex = GetIndexFromID(currentOT.ProfileUpgrade.ReplacedByID);
                    // A link to an ID that is no longer in Items, because it was never defined,
                    // invalid or filtered out, ends the forward walk.
                    if (upgradedIndex < 0)
                    {
                        break;
                    }
                    currentOT = Items[upgradedIndex];
                    compatibleIDList.Add(currentOT.IDValue);
                    if (!naedList.Contains(currentOT.NAED))
                    {
                        naedList.Add(currentOT.NAED);
                    }
                }
                // The walk restarts from the model itself to collect its predecessors.
                currentOT = item;

                int prevIndex;
                do
                {
                    // Finds the first model whose ReplacedByID names the current model. When two
                    // models point at the same successor, only the earlier one in Items is
                    // followed. Inserting at the front keeps the list oldest first, so model 11
                    // ends with [10, 11, 12].
                    prevIndex = Items.FindIndex(x => x.ProfileUpgrade.ReplacedByID == currentOT.IDValue);
                    if (prevIndex != -1)
                    {
                        currentOT = Items[prevIndex];
                        compatibleIDList.Insert(0, currentOT.IDValue);
                        if (!naedList.Contains(currentOT.NAED))
                        {
                            // NAEDs are kept only once, at the position where they are first met
                            // along the walks. Front inserts keep predecessors ahead of the
                            // model's own NAED.
                            naedList.Insert(0, currentOT.NAED);
                        }
                    }
                } while (prevIndex != -1);

                item.ProfileUpgrade.CompatibleIDList = new List<int>(compatibleIDList);
                // The distinct NAEDs are joined with "/", so NAEDs "A", "A" and "B" along a chain
                // give "A/B".
                item.ProfileUpgrade.CompatibleNAEDs = String.Join("/", naedList);

                // The list always contains at least the model's own ID, so this is the newest ID
                // in the chain. For models 10 and 11 in the example it is 12; for 12 it is its own
                // ID, and no entry is added.
                int upgradeID = item.ProfileUpgrade.CompatibleIDList.LastOrDefault();
                if (upgradeID != item.IDValue && !UpgradeDict.ContainsKey(item.IDValue))
                {
                    // Adds 10 -> 12 and 11 -> 12 in the example. A key that already exists, from a
                    // repeated ID or an earlier load, keeps its first value.
                    UpgradeDict.Add(item.IDValue, upgradeID);
                }
            }
        }
    }

}
