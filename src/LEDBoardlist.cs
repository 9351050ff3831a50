/*
 * Reads LED board parameters from LEDboards.otconfig, resolved against the current working
 * directory, into boards_dict keyed by each Board element's Naed attribute. Contents that do not
 * begin with '<' are passed through Utility.EncryptString before being parsed as XML. One
 * LEDboardDetails object is filled per Board element from that element's attributes, and every
 * other node is skipped.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;

#pragma warning disable 1591

namespace OTProgramTool
    {
    /// <summary>
    /// Plain holder for one board's attributes, where each field is read from the attribute of the
    /// same name; the _ww and _cw fields come in parallel sets of five.
    /// </summary>
    class LEDboardDetails
        {
        public int naed;
        public double x_ww;
        public double y_ww;
        public double Y_ww;
        public double I1_ww;
        public double I2_ww;
        public double x_cw;
        public double y_cw;
        public double Y_cw;
        public double I1_cw;
        public double I2_cw;
        public int numLedPerColor;
        public int numStringsPerColor;
        public int minLedCurrent;
        public int maxLedCurrent;
        public int LedStringVolt;
        public int TcPhW;
        public int TcPhC;
        }

    class LEDboardList
        {
        public Dictionary<string, LEDboardDetails> boards_dict = new Dictionary<string, LEDboardDetails>();
        /// <summary>
        /// Returns false only when the file is absent. A missing or malformed attribute makes the
        /// parse calls throw, and a repeated Naed makes Dictionary.Add throw ArgumentException; in
        /// both cases the boards read before it stay in the dictionary. Calling this twice on the
        /// same instance therefore throws on the first board. A file with no Board elements returns
        /// true and leaves the dictionary empty.
        /// </summary>
        public bool LoadFromXMLFile()
            {
            string configXmlFile = "LEDboards.otconfig";
            if (!File.Exists(configXmlFile))
                {
                return false;
                }

            string contents = File.ReadAllText(configXmlFile);
            if (!contents.StartsWith("<"))
                contents = Utility.EncryptString(contents);
            XmlTextReader reader = new XmlTextReader(new StringReader(contents));

            while (reader.Read())
                {
                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "Board"))
                    {
                    LEDboardDetails led_board_deetails = new LEDboardDetails();
                    // Integer attributes are parsed with the current culture, unlike the doubles
                    // below. An absent attribute gives null here and the parse throws.
                    led_board_deetails.naed = int.Parse(reader["Naed"]);
                    // The file writes dot decimals, so they are read with the invariant culture.
                    led_board_deetails.x_ww = Double.Parse(reader["x_ww"], CultureInfo.InvariantCulture);
                    led_board_deetails.y_ww = Double.Parse(reader["y_ww"], CultureInfo.InvariantCulture);
                    led_board_deetails.Y_ww = Double.Parse(reader["Y_ww"], CultureInfo.InvariantCulture);
                    led_board_deetails.I1_ww = Double.Parse(reader["I1_ww"], CultureInfo.InvariantCulture);
                    led_board_deetails.I2_ww = Double.Parse(reader["I2_ww"], CultureInfo.InvariantCulture);
                    led_board_deetails.x_cw = Double.Parse(reader["x_cw"], CultureInfo.InvariantCulture);
                    led_board_deetails.y_cw = Double.Parse(reader["y_cw"], CultureInfo.InvariantCulture);
                    led_board_deetails.Y_cw = Double.Parse(reader["Y_cw"], CultureInfo.InvariantCulture);
                    led_board_deetails.I1_cw = Double.Parse(reader["I1_cw"], CultureInfo.InvariantCulture);
                    led_board_deetails.I2_cw = Double.Parse(reader["I2_cw"], CultureInfo.InvariantCulture);
                    led_board_deetails.numLedPerColor = int.Parse(reader["numLedPerColor"]);
                    led_board_deetails.numStringsPerColor = int.Parse(reader["numStringsPerColor"]);
                    led_board_deetails.minLedCurrent = int.Parse(reader["minLedCurrent"]);
                    led_board_deetails.maxLedCurrent = int.Parse(reader["maxLedCurrent"]);
                    led_board_deetails.LedStringVolt = int.Parse(reader["LedStringVolt"]);
                    led_board_deetails.TcPhW = int.Parse(reader["TcPhW"]);
                    led_board_deetails.TcPhC = int.Parse(reader["TcPhC"]);

                    // The key is the raw attribute text, not the parsed naed, so a value such as
                    // "007" is stored under "007" while naed holds 7.
                    boards_dict.Add(reader["Naed"], led_board_deetails);
                    }

                }
            return true;
            }

        }
    }
