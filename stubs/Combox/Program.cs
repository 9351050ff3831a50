// Stands in for the Combox serial programmer and the LED driver behind it: answers ComPort.cs's
// line protocol on one end of a socat pseudo-terminal pair whose other end is /dev/ttyUSB<n>.
// Usage: Combox.exe <pty> <driver file> [driver]
// The driver file holds "ID addr=value ..." (the ID word goes to address 2, little endian; each
// pair sets one byte, e.g. the firmware version) or "none" (no driver: register commands get no
// reply). A given driver is written to the file; the file is read again whenever it changes.
using System;
using System.IO;
using System.Text;

namespace Combox
{
    class Program
    {
        static byte[] memory = new byte[256];
        static bool driverPresent;
        static DateTime driverTime;

        static void Main(string[] args)
        {
            if (args.Length > 2)
            {
                File.WriteAllText(args[1], args[2] + "\n");
            }
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream replyPort = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                StringBuilder line = new StringBuilder();
                int b;
                while ((b = port.ReadByte()) >= 0)
                {
                    if (b == '\r')
                    {
                        continue;
                    }
                    if (b != '\n')
                    {
                        line.Append((char)b);
                        continue;
                    }
                    byte[] reply = null;
                    try
                    {
                        LoadDriver(args[1]);
                        reply = Answer(line.ToString().Trim());
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(line + ": " + e.Message);
                    }
                    line.Clear();
                    if (reply != null)
                    {
                        replyPort.Write(reply, 0, reply.Length);
                        replyPort.Flush();
                    }
                }
            }
        }

        static void LoadDriver(string file)
        {
            DateTime time = File.GetLastWriteTimeUtc(file);
            if (time == driverTime)
            {
                return;
            }
            driverTime = time;
            memory = new byte[256];
            string[] words = File.ReadAllText(file).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            driverPresent = words.Length > 0 && words[0] != "none";
            if (!driverPresent)
            {
                Console.WriteLine("driver: none");
                return;
            }
            int id = int.Parse(words[0]);
            memory[2] = (byte)id;
            memory[3] = (byte)(id >> 8);
            for (int i = 1; i < words.Length; i++)
            {
                string[] pair = words[i].Split('=');
                memory[int.Parse(pair[0])] = byte.Parse(pair[1]);
            }
            Console.WriteLine("driver: " + string.Join(" ", words));
        }

        static byte[] Answer(string command)
        {
            string[] words = command.Split(' ');
            int address = words.Length > 1 ? int.Parse(words[1]) : 0;
            switch (words[0])
            {
                case "?":
                    return Encoding.ASCII.GetBytes("Combox\r\n");
                case "version":
                    return new byte[] { 1 };
                case "GETB":
                    return driverPresent && address < 256 ? new byte[] { memory[address] } : null;
                case "SETB":
                    if (!driverPresent) return null;
                    memory[address] = (byte)int.Parse(words[2]);
                    Console.WriteLine(command);
                    return new byte[] { (byte)'o' };
                case "SETW":
                    if (!driverPresent) return null;
                    int data = int.Parse(words[2]);
                    memory[address] = (byte)data;
                    memory[(address + 1) % 256] = (byte)(data >> 8);
                    Console.WriteLine(command);
                    return new byte[] { (byte)'o', (byte)'o' };
            }
            return null; // verbose0, out1 and anything else: no reply
        }
    }
}
