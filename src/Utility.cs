/*
 * Helpers for parsing typed numbers and number lists, for a reversible character XOR used on
 * stored profile text, and for copying a chart image to the clipboard. The parsers return false on
 * bad input and write their ref argument only on success, so the caller's value survives a failed
 * parse.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace OTProgramTool
{
    class Utility
    {
        //use C integer parse for module parameters: 0x means hexadecimal
        public static bool StringToInt(String s, ref int number)
        {
            // Text starting with "0x" or "0X" is read as hexadecimal by hand, and anything else
            // goes to Int32.TryParse.
            if (String.IsNullOrWhiteSpace(s)) { return false; }
            if (s.StartsWith("0x") || s.StartsWith("0X"))
            {
                if (s.Length == 2) { return false; }
                int sum = 0; for (int i = 2; i < s.Length; i++)
                {
                    // Refuses a digit when the top four bits are already set, since shifting would
                    // drop them. Leading zeros don't count, but at most 8 significant digits fit.
                    // A set top bit gives a negative result, so "0xFFFFFFFF" yields -1.
                    if ((sum >> 28) != 0) { return false; }
                    sum = sum << 4;
                    if (s[i] >= 'a' && s[i] <= 'f') { sum += s[i] - 'a' + 10; }
                    else if (s[i] >= 'A' && s[i] <= 'F') { sum += s[i] - 'A' + 10; }
                    else if (s[i] >= '0' && s[i] <= '9') { sum += s[i] - '0'; }
                    else { return false; }
                }
                number = sum;
                Console.WriteLine(s + " = " + number.ToString());
                return true;
            }
            else
            {
                int i;
                // Default integer parsing accepts a sign and surrounding whitespace. "-0x10" and "
                // 0x10" miss the hex branch and fail here.
                if (Int32.TryParse(s, out i)) { number = i; return true; }
                else { return false; }
            }
        }

        public static bool StringToULong(String s, ref ulong number)
        {
            if (String.IsNullOrWhiteSpace(s)) { return false; }

            if (s.StartsWith("0x") || s.StartsWith("0X"))
            {
                if (s.Length == 2) { return false; }
                ulong sum = 0; for (int i = 2; i < s.Length; i++)
                {
                    // Same guard for 64 bits: at most 16 significant hex digits are accepted.
                    if ((sum >> 60) != 0) { return false; }
                    sum = sum << 4;
                    if (s[i] >= 'a' && s[i] <= 'f') { sum += (ulong)(s[i] - 'a' + 10); }
                    else if (s[i] >= 'A' && s[i] <= 'F') { sum += (ulong)(s[i] - 'A' + 10); }
                    else if (s[i] >= '0' && s[i] <= '9') { sum += (ulong)(s[i] - '0'); }
                    else { return false; }
                }
                number = sum;
                Console.WriteLine(s + " = " + number.ToString());
                return true;
            }
            else
            {
                ulong i;
                if (UInt64.TryParse(s, out i)) { number = i; return true; }
                else { return false; }
            }
        }

        public static bool StringToIntArray(String s, ref int[] array)
        {
            if (String.IsNullOrWhiteSpace(s)) { return false; }
            // Spaces, commas and semicolons all separate values, and runs of them collapse, so "1,
            // 2;;3" gives [1, 2, 3]. Tokens are read as decimal only, without the 0x form.
            String[] sa = s.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (sa == null || sa.Length == 0) { return false; }
            int[] array2 = new int[sa.Length];
            int temp = 0;
            bool flag = true;

            for (int i = 0; i < sa.Length; i++)
            {
                if (Int32.TryParse(sa[i], out temp))
                {
                    array2[i] = temp;
                }
                else
                {
                    flag = false;
                    break;
                }
            }
            // The caller's array is replaced only when every token parsed. One bad token leaves it
            // untouched.
            if (flag == true)
            {
                array = array2;
                return true;
            } else
            {
                return false;
            }
        }

        public static bool StringToDoubleArray(String s, ref double[] array)
        {
            if (String.IsNullOrWhiteSpace(s)) { return false; }
            String[] sa = s.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (sa == null || sa.Length == 0) { return false; }
            double[] array2 = new double[sa.Length];
            double temp = 0;
            bool flag = true;

            for (int i = 0; i < sa.Length; i++)
            {
                // Double.TryParse follows the current culture. A comma is already a separator
                // here, so "1,5" becomes the two values 1 and 5.
                if (Double.TryParse(sa[i], out temp))
                {
                    array2[i] = temp;
                }
                else
                {
                    flag = false;
                    break;
                }
            }
            if (flag == true)
            {
                array = array2;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses Program.appGuid as the key, so text written with this overload needs that same key
        /// to be read back.
        /// </summary>
        public static String EncryptString(String s)
        {
            return EncryptString(s, Program.appGuid);
        }

        /// <summary>
        /// Each UTF-16 character is XORed with the key character at the same position, and the key
        /// repeats as needed. For example, 'A' (0x41) XOR 'a' (0x61) gives 0x20, a space. Running
        /// the result through again with the same key restores the input. Output can hold control
        /// characters.
        /// </summary>
        public static String EncryptString(String s, String key)
        {
            if(s == null || key == null) { return null; }
            char[] data = s.ToCharArray();
            int j = 0;
            for(int i = 0; i < data.Length; i++)
            {
                data[i] ^= key[j];
                j++; if(j == key.Length) { j = 0; }
            }
            return new String(data);
        }

        public static void ChartCopyToClipboard(Chart chart)
        {
            // A null chart is ignored.
            if (chart == null) { return; }

            // The chart is rendered as a BMP into memory and loaded back as a Bitmap.
            // Clipboard.SetImage must run on an STA thread, as WinForms UI threads do.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                chart.SaveImage(memoryStream, ChartImageFormat.Bmp);
                Bitmap bitmap = new Bitmap(memoryStream);
                Clipboard.SetImage(bitmap);
                // Windows copies the image into the clipboard; Mono keeps this one to answer pastes.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) { bitmap.Dispose(); }
            }
        }

    }

}
