namespace OTProgramTool.utils
{
    /// <summary>
    /// The driver's date code: year (1 byte), julian day (word), serial number (word), line code
    /// and site code (1 byte each) from DateCodeAddress on, as the text YYDDDSSSSSLLSS, e.g.
    /// "16262001230102" for year 16, day 262, serial 123, line 1, site 2. The first four
    /// characters compare as a number in date order (to 10 days).
    /// </summary>
    public static class DataCode
    {
        public static string GetDateCode(MainForm formMain, int address)
        {
            byte year, line, site;
            int day, serial;
            if (address < 0 || !formMain.comPort.GetByte(address, out year) || !formMain.comPort.GetWord(address + 1, out day)
                || !formMain.comPort.GetWord(address + 3, out serial) || !formMain.comPort.GetByte(address + 5, out line)
                || !formMain.comPort.GetByte(address + 6, out site))
                return "";
            return year.ToString("D2") + day.ToString("D3") + serial.ToString("D5") + line.ToString("D2") + site.ToString("D2");
        }

        static string Part(string code, int start, int length)
        {
            return code.Length >= start + length ? code.Substring(start, length) : "";
        }

        public static string parse_year(string code) { return Part(code, 0, 2); }
        public static string parse_julian_day(string code) { return Part(code, 2, 3); }
        public static string parse_serial_num(string code) { return Part(code, 5, 5); }
        public static string parse_line_code(string code) { return Part(code, 10, 2); }
        public static string parse_site_code(string code) { return Part(code, 12, 2); }
    }
}
