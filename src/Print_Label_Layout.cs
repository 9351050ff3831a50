/*
 * Builds ZPL label text for a printer from application settings and the values passed in.
 * get_layout either fills a user-supplied ZPL template from settings with fourteen positional
 * values, or builds its own template in which each enabled field gets a row. A shared line counter
 * advances for each field that takes a row, so rows stack 20 dots apart. get_fail_layout returns a
 * fixed two-row label with "Fail" and the current time. Both methods place the printer left offset
 * from settings in ^LH as the x origin and fill their template with string.Format.
 */
using System;
using System.Collections.Generic;

namespace OTProgramTool
{
    class Print_Label_Layout
    {
        /// <summary>
        /// When the custom template is enabled, programming_options must hold the keys "Item No.",
        /// "Serial Number" and "Device Name", or the indexer throws; the built-in path never reads
        /// it.
        /// </summary>
        public string get_layout(string profile_name, string output_current, string min_dim_level, string hex_codes = "", string cct_minmax = "", Dictionary<string, string> programming_options = null)
        {
            // Slash and colon are escaped so they print literally whatever the culture's
            // separators: month/day/four-digit year, then hour without a leading zero and minutes.
            string current_date = DateTime.Now.ToString(@"MM\/dd\/yyyy h\:mm tt");
            string layout = "";

            bool use_custom_zpl = false;

            // The custom path is taken only when the flag is set and the stored template is
            // non-empty.
            if (Properties.Settings.Default.print_use_custom_zpl && Properties.Settings.Default.print_custom_zpl != "")
            {
                use_custom_zpl = true;
            }

            if (use_custom_zpl)
            {
                string item_no = programming_options["Item No."];
                string custom_label_text = Properties.Settings.Default.print_custom_label_text;
                string data_year = utils.DataCode.parse_year(programming_options["Serial Number"]);
                string data_julian_day = utils.DataCode.parse_julian_day(programming_options["Serial Number"]);
                string data_serial_num = utils.DataCode.parse_serial_num(programming_options["Serial Number"]);
                string data_line_code = utils.DataCode.parse_line_code(programming_options["Serial Number"]);
                string data_site_code = utils.DataCode.parse_site_code(programming_options["Serial Number"]);
                // Names longer than 28 characters are cut to 28 plus "...", so a 40-character name
                // becomes 31 characters.
                string device_name = programming_options["Device Name"].Length <= 28 ? programming_options["Device Name"] : 
                                    programming_options["Device Name"].Substring(0, 28) + "...";
                layout = Properties.Settings.Default.print_custom_zpl;
                // Template placeholders map as {0} label text, {1} item no, {2}-{6} serial number
                // parts, {7} device name, {8} PO info, {9} fixture info, {10} profile, {11} output
                // current, {12} min dim level, {13} date; literal braces in the template must be
                // doubled or Format throws FormatException. hex_codes and cct_minmax are not
                // passed here.
                layout = string.Format(layout,
                    custom_label_text,
                    item_no,
                    data_year,
                    data_julian_day,
                    data_serial_num,
                    data_line_code,
                    data_site_code,
                    device_name,
                    Properties.Settings.Default.POInfo,
                    Properties.Settings.Default.FixtureInfo,
                    profile_name, 
                    output_current, 
                    min_dim_level, 
                    current_date);
                Console.WriteLine(layout);
                return layout;
            }
            // {0} is the left offset and {7} the print width; the other slots take field strings,
            // and an empty string leaves only a blank line. Vertical position comes from each
            // field's own ^FO y, not from slot order.
            layout = @"
                ^XA
                    ^PW{7}
                    ^LH{0},0
                    ^FX fx - comment; cf-font; 
                    ^CFA,15
                        {1}
                        {2}
                        {3}
                        {4}
                        {5}
                        {6}
                        {8}
                        {9}
                        {10}
                ^XZ";

            bool profile = Properties.Settings.Default.print_profile;
            bool output = Properties.Settings.Default.print_output;
            bool date = Properties.Settings.Default.print_date;
            bool custom_text = Properties.Settings.Default.print_custom_text_enabled;
            bool min_dim = Properties.Settings.Default.print_min_dim_level;
            bool hex = Properties.Settings.Default.print_hex_codes;
            bool ot_driver_running = Properties.Settings.Default.print_var2 != 0;
            bool ot_driver_total = Properties.Settings.Default.print_var2 != 0;
            bool print_cct_minmax = Properties.Settings.Default.print_cct_minmax;


            // Each enabled field increments line before computing y = 20 * line, so with custom
            // text off and profile and output on, profile lands at y=20 and output at y=40.
            int line = 0;
            string profile_printer = "";
            string output_printer = "";
            string custom_text_printer = "";
            string min_dim_level_string = "";
            string date_info = "";
            string driver_running_info = "";
            string driver_count_info = "";
            string hex_value = "";
            string cct_info = "";

            if (custom_text)
            {
                line++;
                custom_text_printer = "^FO0," + (20 * line).ToString() + "^FD" + Properties.Settings.Default.print_custom_label_text + "^FS";
                // A second copy is overprinted one dot right and at y = 21 * line, for example
                // (1,21) on the first row, which thickens the text.
                custom_text_printer += "^FO1," + (21 * line).ToString() + "^FD" + Properties.Settings.Default.print_custom_label_text + "^FS";
            }

            if (profile)
            {
                line++;
                
                // The "empty" profile name prints as N/A.
                if (profile_name == "empty")
                {
                    profile_printer = "^FO0," + (20 * line).ToString() + "^FDN/A^FS";
                }
                else
                {
                    profile_printer = "^FO0," + (20 * line).ToString() + "^FD" + profile_name + "^FS";
                }                
            }

            if (output)
            {
                line++;

                // "N/A" is printed without a unit; any other value gets "mA" appended.
                if (output_current == "N/A")
                {
                    output_printer = "^FO0, " + (20 * line).ToString() + " ^FDOutput Current: " + output_current + "^FS";
                }
                else
                {
                    output_printer = "^FO0, " + (20 * line).ToString() + " ^FDOutput Current: " + output_current + "mA^FS";
                }
            }

            if (min_dim)
            {
                line++;
                min_dim_level_string = "^FO0," + (20 * line).ToString() + "^FDMin Dim Level: " + min_dim_level + " %^FS";
            }

            if (date)
            {
                line++;
                date_info = "^FO0," + (20 * line).ToString() + "^FD" + current_date + "^FS";
            }

            // The running-driver line is added only on 600-dot-wide labels.
            if (ot_driver_running && Properties.Settings.Default.label_width == 600)
            {
                line++;
                string driver_running = Properties.Settings.Default.print_var1;
                driver_running_info = "^FO0," + (20 * line).ToString() + "^FD" + driver_running + "^FS";
            }
            if (ot_driver_total)
            {                
                // With width 600, left works out to 400 and top to 190, so this field sits at a
                // fixed spot outside the row stack, though line is still incremented.
                if (Properties.Settings.Default.label_width == 600)
                {
                    line++;
                    string driver_total = Properties.Settings.Default.print_var2.ToString();
                    string driver_running = Properties.Settings.Default.print_var2_running.ToString();
                    int left = Properties.Settings.Default.label_width == 300 ? 0 : Properties.Settings.Default.label_width * 2 / 3;
                    int top = Properties.Settings.Default.label_width == 300 ? 20 * line : 190;
                    driver_count_info = "^FO" + left + "," + top + "^FDDriver " + driver_running + " of " + driver_total + "^FS";
                }
                Console.WriteLine("{0}/{1}", Properties.Settings.Default.label_width, line);
            }
            if (hex)
            {
                line++;
                hex_value = "^FO0," + (20 * line).ToString() + "^FDHEX: " + hex_codes + "^FS";
            }

            if (print_cct_minmax)
            {
                line++;
                cct_info = "^FO0," + (20 * line).ToString() + "^FDCCT Min-Max: " + cct_minmax + " ^FS";
            }

            // Argument order must match the placeholder indices: cct_info fills {6} and
            // label_width fills {7}.
            layout = string.Format(layout, 
                Properties.Settings.Default.printer_left_offset, 
                profile_printer, 
                output_printer, 
                date_info, 
                custom_text_printer, 
                min_dim_level_string,
                cct_info,
                Properties.Settings.Default.label_width,
                driver_running_info,
                driver_count_info,
                hex_value);
                

            Console.WriteLine(layout);
            return layout;
        }

        /// <summary>
        /// Uses fixed rows at y=20 and y=40 and, unlike get_layout, sets no ^PW print width.
        /// </summary>
        public string get_fail_layout()
        {
            string current_date = DateTime.Now.ToString(@"MM\/dd\/yyyy h\:mm tt");
            string layout = "";

            string layout_format = @"
                    ^XA
                        ^LH{0},0
                        ^FX fx - comment; cf-font; 
                        ^CFA,15
                            {1}
                            {2}
                    ^XZ";
            string fail_printer = "^FO0,20^FDFail^FS";
            string date_info = "^FO0,40^FD" + current_date + "^FS";

            layout = string.Format(layout_format, Properties.Settings.Default.printer_left_offset, fail_printer, date_info);

            return layout;
        }
    }
}
