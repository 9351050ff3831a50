/*
 * Runs lp for the named queue with the raw option, writes the data to its standard input and
 * returns true only when lp exits with code 0; any exception, such as lp not being found, is
 * printed and gives false.
 */
using System;
using System.Diagnostics;

namespace OTProgramTool
{
    /// <summary>
    /// Sends printer commands (ZPL) unchanged to a named printer queue through the system's lp
    /// client.
    /// </summary>
    public static class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string printerName, string data)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("lp", "-d \"" + printerName + "\" -o raw")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true
                };
                using (Process p = Process.Start(info))
                {
                    p.StandardInput.Write(data);
                    // Closing standard input ends the data lp reads; without it, lp would wait for
                    // more input and WaitForExit would not return.
                    p.StandardInput.Close();
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }
    }
}
