using System;
using System.Collections.Generic;
using System.Globalization;

namespace OTProgramTool.utils
{
    /// <summary>
    /// Small conversions shared by the main window and the profile reader.
    /// </summary>
    public static class GeneralUtils
    {
        /// <summary> NAED of each catalogue model, mapped to its ID; filled once at start.</summary>
        public static Dictionary<string, int> NaedIDMap = new Dictionary<string, int>();

        /// <summary>
        /// Fixed point value with the given number of fractional bits, e.g. q(0.5, 16) = 32768.
        /// </summary>
        public static int q(double value, int bits)
        {
            return (int)Math.Round(value * (1 << bits));
        }

        /// <summary>
        /// True when the text is a hexadecimal number without prefix.
        /// </summary>
        public static bool HexCheck(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Emergency output power in watts from the current in mA and the voltage in V.
        /// </summary>
        public static double get_em_power(int current_mA, int voltage)
        {
            return current_mA * voltage / 1000.0;
        }

        /// <summary>
        /// Profile text as it arrives from a barcode scan or the cloud, with its quotes and line
        /// breaks escaped, turned back into the XML the profile reader takes.
        /// </summary>
        public static string text_to_xml(string text)
        {
            return text.Trim().Replace("\\\"", "\"").Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t");
        }

        public static void InitNaedIDMap(OTModelList list)
        {
            NaedIDMap.Clear();
            foreach (OTModel model in list.Items)
            {
                if (!string.IsNullOrEmpty(model.NAED))
                    NaedIDMap[model.NAED] = model.IDValue;
            }
        }
    }
}
