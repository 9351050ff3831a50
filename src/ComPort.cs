using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;


namespace OTProgramTool
{
   
    /// <summary>
    /// Wraps one SerialPort talking to the Combox, which relays register reads and writes to the
    /// OT. Every register call returns false until SearchForCombox has set isComboxReady.
    /// </summary>
    public class ComPort
    {
        /// <summary>
        /// Signature of _GetOTStatus, so the status search can run on a thread-pool thread through
        /// BeginInvoke and EndInvoke.
        /// </summary>
        private delegate Tuple<int, int> DelegateOTStatus();
        public enum OTStatus
    	 {
        	Waiting = -3,
    	 	ComboxNotFound = -2,
    	 	/// <summary>
    	 	/// Takes the value -1 by following ComboxNotFound, which matches the -1 GetOTID returns
    	 	/// when the ID read fails.
    	 	/// </summary>
    	 	OTNotFound
    	 };
        public SerialPort Port;
        private DelegateOTStatus dgGetOTStatus;
        private IAsyncResult iAR;
        public bool isComboxReady;
        /// <summary>
        /// Register read by GetOTID during every status check; the constructor does not set it, so
        /// it stays 0 until assigned.
        /// </summary>
        public int OTIDAddress;
        /// <summary>
        /// Records every value passed to WriteWord or WriteByte, keyed by address, before any range
        /// check or port access, so it also holds writes that failed or threw.
        /// </summary>
        public Dictionary<int, int> memory_map;
        /// <summary>
        /// Internal status-finding executive
        /// </summary>
        /// <returns>a Tuple with OT ID (if OT found), Combox Status, and OT status message</returns>
        private Tuple<int, int> _GetOTStatus()
        {
            // Only an already configured port is pinged; otherwise the whole port search runs.
            if(isComboxReady) // ping the OT
            {
                int otid = GetOTID(OTIDAddress);
                if(otid >= 0) // connection was found!
                {
                    byte val = 0;
                    int actdrive_address = 10;
                    // Only the OT whose ID reads 4098 has its byte at address 10 read as the
                    // status value; any other ID reports status 0.
                    if(otid == 4098)
                    {
                        GetByte(actdrive_address, out val);
                    }
                    return Tuple.Create(otid, (int)val);
                }
                else if(PingCombox()) // connection was lost, but still have an open port
                {
                    // The Combox still answers but the OT ID read failed, so otid here is -1 and
                    // no port search is needed.
                    return Tuple.Create(otid, 0);
                }
            }
            // last resort is to search ports for Combox, open first one that works.
            if(SearchForCombox())
            {
                // After a successful search the ID is read once more; it can still be -1 if no OT
                // answers.
                return Tuple.Create(GetOTID(OTIDAddress), 0);
            }
            // nothing worked (combox not found)
            return Tuple.Create((int)OTStatus.ComboxNotFound, 0);
        }
        /// <summary>
        /// Check to see whether the OT status finder has finished yet.
        /// </summary>
        /// <param name="callback">function to call when OT status finder completes.</param>
        /// <returns>OT Status (ComboxNotFound/OTNotFound if not finished), as Tuple.Create<int, int>(OTID, Status)</returns>
        public Tuple<int, int> CheckOTStatusThenContinue(AsyncCallback callback = null)
        {   
            // The first call only starts the background search, so the caller sees Waiting until a
            // later call collects the result.
            if(iAR==null)
            {
                iAR = dgGetOTStatus.BeginInvoke(callback, null);
                return Tuple.Create((int)OTStatus.Waiting, 0);
                
            }
            if (iAR.IsCompleted)
            {
                Tuple<int, int> otStatus = dgGetOTStatus.EndInvoke(iAR);
                // A new search starts right after collecting a result, so one is nearly always
                // running and the next call will usually see Waiting first.
                iAR = dgGetOTStatus.BeginInvoke(callback, null); // immediately start another one to keep status up to date
                return otStatus;
            }
            else return Tuple.Create((int)OTStatus.Waiting, 0);
        }
        /// <summary>
        /// Check to see whether the OT status finder has finished yet. If it hasn't, wait until it's done.
        /// </summary>
        /// <returns>OT Status (ComboxNotFound/OTNotFound if not finished), as Tuple.Create<int, int>(OTID, Status)</returns>
        public Tuple<int, int> CheckOTStatusThenStop()
        {
            if (iAR == null)
            {
                return _GetOTStatus();
            }
            // EndInvoke blocks until the running search finishes; clearing iAR afterwards lets the
            // next CheckOTStatusThenContinue start a fresh one.
            Tuple<int, int> otStatus = dgGetOTStatus.EndInvoke(iAR); // finish the current search
            iAR = null;
            return otStatus;
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public ComPort()
        {
            Port = new SerialPort(); // allocate the port
            Port.PortName = "COM1";  // default to com1
            Port.BaudRate = 9600;    // default at 9600
            // 100 ms limits how long a missing reply can stall ReadLine or ReadByte before a
            // TimeoutException.
            Port.ReadTimeout = 100;// time needed for a 255 character line
            Port.WriteTimeout = 100;// time needed for a 255 character line
            // The Combox protocol is line-based; PingCombox compares ReadLine output with
            // "Combox", which relies on lines ending in CR LF.
            Port.NewLine = "\r\n";  

            // Bound here so CheckOTStatusThenContinue and CheckOTStatusThenStop can run
            // _GetOTStatus through BeginInvoke.
            dgGetOTStatus = _GetOTStatus;
            memory_map = new Dictionary<int, int>();
        }

        /// <summary>
        /// Allows setting baud rate.
        /// </summary>
        /// <param name="baud_rate">Baud rate to be used when communicating with Combox.</param>
        public ComPort(int baud_rate)
            : this() 
        {
            // A rate outside 600 to 38400 is ignored without an error and the default 9600 stays
            // in force.
            if(baud_rate >= 600 &&
                baud_rate <= 38400) // can only use certain BAUD rates
            {
                Port.BaudRate = baud_rate;
            }
        }
        /// <summary>
        /// Check to see if the current port still exists
        /// </summary>
        /// <returns>has the port disconnnected</returns>
        public bool PortStillExists()
        {
            try
            {
                // A port that has vanished from the system list, such as an unplugged USB adapter,
                // makes this false before any open is attempted.
                return System.IO.Ports.SerialPort.GetPortNames().Contains(Port.PortName);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Send command, see if connected device echos back "Combox" (connected, waiting for communication)
        /// </summary>
        /// <returns></returns>
        public bool PingCombox()
        {
            if(!PortStillExists())
            {
                return (false);
            }
            try
            {
                if (!Port.IsOpen)
                {
                    Port.Open();
                }   
                // Stale bytes would otherwise be read back as the reply to "?".
                Port.DiscardInBuffer();
                Port.WriteLine("?");
                return Port.ReadLine() == "Combox";
            }
            catch (System.Exception) { } // do nothing if pinging fails
            return (false);
        }
        /// <summary>
        /// Search for Combox on any COM port, set the port to the combox, and configure the port for use.
        /// </summary>
        /// <returns></returns>
        public bool SearchForCombox()
        {
            // Cleared first so register calls fail during the search and stay failed if no port
            // answers.
            isComboxReady = false;
            String[] ports; // store all of the available ports on the system
            try
            {
                ports = SerialPort.GetPortNames();
            }
            catch (System.Exception)
            {
                return (false); // no access, return false.
            }
            // look through all available ports. 
            foreach (String port in ports)
            {
                
                try
                {
                    // PortName cannot be changed while the port is open, so the previous port is
                    // closed before each candidate.
                    if (Port.IsOpen) Port.Close();
                    Port.PortName = port; // set the port name
                    if (PingCombox()) // ping combox
                    {
                        // Verbose mode and channel 1 are set before any register traffic, and
                        // GetByte expects a single raw byte per reply.
                        Port.WriteLine("verbose0"); // turn off verbose mode
                        Port.WriteLine("out1"); // tell combox to listen on 1
                        // The pause gives the two configuration commands time to go out before the
                        // output buffer is discarded.
                        Thread.Sleep(50);
                        Port.DiscardOutBuffer();
                        // Assigns and returns true, so the search stops at the first port that
                        // answers.
                        return isComboxReady = true;
                    }
                    else if (Port.IsOpen) // combox not on the port? close the port.
                    {
                        Port.Close();
                    }
                }
                catch (System.Exception) { } // port open/pinging/writing configuration issue
            }
            return false; // combox was not found
        } // SearchForCombox
        /// <summary>
        /// Retrieve the OT ID from a specific register address.
        /// </summary>
        /// <param name="IDAddress">Address of the register holding the OT ID</param>
        /// <returns>OT ID from device</returns>
        public int GetOTID(int IDAddress)
        {
            int data;
            // if OT ID can't be retrieved, return a -1.
            if (!GetWord(IDAddress, out data, 0)) return -1;
            // A successful read returns the ID even when it is 0; only a failed read gives -1.
            System.Console.WriteLine("ID "+data);
            return data;
        } // GetOTID
        /// <summary>
        /// Retrieve a WORD from the specified address
        /// </summary>
        /// <param name="address">Memory address of register containing 16-bit data.</param>
        /// <param name="data">WORD read from the combox.</param>
        /// <param name="endian">Format of two-byte data (MSB first, LSB first).</param>
        /// <returns>True if success, false if communication failed.</returns>
        public bool GetWord(int address, out int data, int endian = 0)
        {
            // Stays 0 when the endian value is neither 0 nor 1, even though the method still
            // returns true.
            data = 0; // "privided data" is 2 bytes, or an integer less than 65535.
            if (!isComboxReady) return false;

            byte val0;
            if (!GetByte(address, out val0)) return false; 
            byte val1;
            if (!GetByte(address + 1, out val1)) return false; 

            if (endian == 0) // Full little endian.
            {
                // Example: byte 0x34 at address and 0x12 at address+1 give 0x1234 in little
                // endian, 0x3412 in big endian.
                data = val1 << 8 | val0;
            }
            else if (endian == 1) // full big endian.
            {
                data = val0 << 8 | val1;
            }
            return true; // success
        } // GetWord
        /// <summary>
        /// Retrieve specified integer
        /// </summary>
        /// <param name="address">Memory address to read from</param>
        /// <param name="data">Data at register</param>
        /// <param name="len">length of integer</param>
        /// <param name="endian">format of bytes (MSB first or last)</param>
        /// <returns>true for success, false if communication failed.</returns>
        public bool GetInt(int address, out int data, int len = 4, int endian = 0)
        {
            data = 0;
            if (!isComboxReady) return false;
            // Always four bytes; a len above 4 overruns this array, and with len below 4 the bytes
            // not read stay 0.
            byte[] vals = new byte[4]; // integers have four 8-bit numbers

            int i = 0;
            if (endian == 0) // little endian, keep the same order, LSB first
            {
                for (i = 0; i < len; i++)
                {
                    // receive vals in order from memory
                    if (!GetByte(address + i, out vals[len - i - 1])) return false; 
                }
                data = vals[3] << 24 | vals[2] << 16 | vals[1] << 8 | vals[0];
            }
            else //(endian == 1) -- LSB receieved first, as WriteInt writes it with endian 1.
            {
                for (i = 0; i < len; i++)
                {
                    // With endian 1 the byte at address lands in vals[0], the lowest byte, so with
                    // len 2, bytes 0x34 then 0x12 give 0x1234.
                    if (!GetByte(address + i, out vals[i])) return false; 
                }
                data = vals[3] << 24 | vals[2] << 16 | vals[1] << 8 | vals[0];
            }
            return true;
        } // GetInt

        /// <summary>
        /// Retrieve ulongs from the specified location
        /// </summary>
        /// <param name="address">Memory address to read from</param>
        /// <param name="data">Data at register</param>
        /// <param name="len">length of data</param>
        /// <param name="endian">format of bytes (MSB first or last)</param>
        /// <returns>true for success, false for failure</returns>
        public bool GetULONG(int address, out ulong data, int len = 8, int endian = 0)
        {
            // For any len other than 8 only six bytes are read, starting at address; vals[0] and
            // vals[1] stay 0. Example: address 20, len 6 reads 20 to 25 into vals[2..7].
            int adr_sub = (len == 8) ? address : address - 2; // length of 8 implies a 64-bit segment

            data = 0;
            if (!isComboxReady) return false;
            byte[] vals = new byte[8]; // ulongs have eight 8-bit numbers
            if(len == 8)
            {
                if (!GetByte(address, out vals[0])) return false;   //LSB first
                if (!GetByte(address + 1, out vals[1])) return false;
            }
            if (!GetByte(adr_sub + 2, out vals[2])) return false; 
            if (!GetByte(adr_sub + 3, out vals[3])) return false; 
            if (!GetByte(adr_sub + 4, out vals[4])) return false; 
            if (!GetByte(adr_sub + 5, out vals[5])) return false; 
            if (!GetByte(adr_sub + 6, out vals[6])) return false; 
            if (!GetByte(adr_sub + 7, out vals[7])) return false; 

            if (endian == 1) // little endian, little-endian bit shifting
            {
                data = (ulong)vals[7] << 56 | (ulong)vals[6] << 48 | (ulong)vals[5] << 40 | (ulong)vals[4] << 32 | 
                       (ulong)vals[3] << 24 | (ulong)vals[2] << 16 | (ulong)vals[1] << 8 | vals[0];
            }
            else if (endian == 0) //BIG ENDIAN, vals[0] << 56
            {
                // With endian 0 the first byte read is the most significant one, matching the
                // order in which WriteULONG writes its bytes.
                data = (ulong)vals[0] << 56 | (ulong)vals[1] << 48 | (ulong)vals[2] << 40 | (ulong)vals[3] << 32 | 
                       (ulong)vals[4] << 24 | (ulong)vals[5] << 16 | (ulong)vals[6] << 8 | vals[7];
            }
            return true;
        } // GetULONG
        /// <summary>
        /// Get a string of specified lenght from the database
        /// </summary>
        /// <param name="address">Memory address to read from</param>
        /// <param name="len">Length of string to read</param>
        /// <param name="data">String to return</param>
        /// <returns>true on success, false on failure</returns>
        public bool GetString(int address, int len, out String data)
        {
            data = "";
            if (!isComboxReady) return false;

            byte[] vals = Enumerable.Repeat<byte>(0, len).ToArray();
            int length = 0;
            for (int i = 0; i < len; i++) // receive segments of bytes
            {
                // Stops at the first zero byte; Trim then also drops padding spaces.
                vals[i] = 0; // = '\0'
                if (!GetByte(address + i, out vals[i])) return false; // fail if bytes can't be received
                //strings are terminated with a '\0'
                if ((char)vals[i] == '\0')
                {
                    // A terminator at the first byte gives an empty string while still returning
                    // true.
                    length = i; // string terminated, add final.
                    break;
                }
                length = i + 1;
            }
            data = Encoding.ASCII.GetString(vals, 0, length).Trim(); // convert ascii to string
            return true;
        } // GetString
        private static string Pad(byte b)
        {
            return (Convert.ToString(b, 2).PadLeft(8, '0'));
        }
        private static int ReverseBytes(int val)

        {
            var b = BitConverter.GetBytes(val);
            Array.Reverse(b);
            return BitConverter.ToInt32(b, 0);
        }
        public bool GetByte(int address, out byte data)
        {
            data = 0;
            if (!isComboxReady) return false;
            try
            {
                // Each read is a request and a one-byte reply, so leftover input would be taken as
                // the value.
                Port.DiscardInBuffer(); // delete anything in the register
                Port.WriteLine("GETB " + address);// request a read from address,
                // The fixed 50 ms pause plus the 100 ms read timeout limit how long one byte read
                // can take.
                Thread.Sleep(50); // wait for OT to respond
                data = (byte)Port.ReadByte();// store value
                return true;
            }
            catch (System.Exception) { }
            return false;
        } // GetByte
        /// <summary>
        /// Send a String to the Combox
        /// </summary>
        /// <param name="str">command string to send (no error checking)</param>
        /// <returns>true on success, false on failure</returns>
        public bool WriteLine(String str)
        {
            if (!isComboxReady) return false;
            if (str == null) return false; // needs something to send
            try
            {
                Port.WriteLine(str);
            }
            catch(System.Exception) // if can't write to port, fail.
            {
                return false;
            }
            return true; // success!
        } // WriteLine

        /// <summary>
        /// Write a 16-bit WORD to the specified location
        /// </summary>
        /// <param name="address">Memory address to write to</param>
        /// <param name="data">Data to insert into register</param>
        /// <returns>true on success</returns>
        public bool WriteWord(int address, int data)
        {
            // The value is recorded before the ready and range checks, so an out-of-range call is
            // still entered in memory_map.
            memory_map[address] = data; // save the map
            if (!isComboxReady) return false; // connection to combox not established, fail.
            // Addresses are 0 to 255 and data must fit 16 bits; throwing means callers get an
            // exception here, not false.
            if (address > 255 || address < 0 || data > 65535 || data < 0)
            {
                Console.WriteLine("Error: trying to write to {0}:{1}", address, data);
                throw new ArgumentOutOfRangeException(); // bad inputs, fail.
            }
            try
            {
                Port.DiscardInBuffer(); // clear old commands
                WriteLine("SETW" + " " + address.ToString() + " " + data.ToString());
                Console.WriteLine("WriteWord: " + address + ": " + data);
                Console.WriteLine("SETW" + " " + address + " " + data);
                // 150 ms is allowed for the two reply bytes before ReadByte can time out.
                Thread.Sleep(150); // wait for OT to respond
            }
            catch (System.Exception)
            {
                return false; // cannot write to port.
            }
            byte val0 = 0;
            byte val1 = 0;
            try
            {
                val0 = (byte)Port.ReadByte(); // get response, may be error
                val1 = (byte)Port.ReadByte();
            }
            catch (System.Exception) { return false; } // port cannot be read

            // Two 'o' bytes count as the acknowledgement; anything else falls through to a
            // read-back check.
            if (val0 == 'o' && val1 == 'o') return (true); // combox responded "OK" "OK"
            // Sometimes Combox/OT don't respond properly, but the write actually did succeed. Double-check
            int maybe_it_worked; // get the data
            // A failed read-back is a failed write.
            if (!GetWord(address, out maybe_it_worked, 0)) return false;
            // compare write value to read value, report success if identical.
            if (maybe_it_worked == data) return (true);
            // something failed during the write. Write command failed to go through.
            return false;
        } // WriteWord
        /// <summary>
        /// Write byte data to the given address
        /// </summary>
        /// <param name="address">Register address to write to</param>
        /// <param name="data">Register data</param>
        /// <returns>true on success, false on failure</returns>
        public bool WriteByte(int address, int data)
        {
            // As in WriteWord, the value is recorded before the ready check.
            memory_map[address] = data;
            if (!isComboxReady) return false; // connection to combox not established, fail.
            // Same 0 to 255 address range as WriteWord, with data limited to one byte.
            if (address > 255 || address < 0 || data > 255 || data < 0) // bad inputs, fail
            {
                throw new ArgumentOutOfRangeException();
            }
            Port.DiscardInBuffer(); // clear old commands
            WriteLine("SETB" + " " + address.ToString() + " " + data.ToString());
            Console.WriteLine("WriteByte: " + address + ": " + data);
            Console.WriteLine("SETB" + " " + address + " " + data);
            Thread.Sleep(60); // enough time for combox to switch byte modes, else verify writing won't work.
            byte val = 0;
            try
            {
                // A timeout leaves val at 0, so success is then decided only by reading the byte
                // back.
                val = (byte)Port.ReadByte();
            }
            catch (System.Exception) { } // getting error message while writing is ok
            if (val == 'o') return (val == 'o'); // combox responded "OK"
            // Sometimes Combox/OT don't respond properly, but the write actually did succeed. Double-check
            byte maybe_it_worked; // get the data
            if (!GetByte(address, out maybe_it_worked)) return false;
            // compare write value to read value, report success if identical.
            if (maybe_it_worked == (byte)data) return (true);
            // something failed during the write. Write command failed to go through.
            return false;
        } // WriteByte

        /// <summary>
        /// Request OT version installed on the OT.
        /// </summary>
        /// <returns> OT version (1-#) on success, -1 on failure. </returns>
        public int GetVersion()
        {
            try
            {
                if (WriteLine("version"))
                {
                    Thread.Sleep(60); // wait for OT to respond
                    return (byte)Port.ReadByte();
                }
            }
            catch (System.Exception) { }
            return -1;
        } // GetVersion
        /// <summary>
        /// Write a ulong in the specified address space.
        /// </summary>
        /// <param name="address">Memory address to write to</param>
        /// <param name="ByteNum">Number of bytes segments to write</param>
        /// <param name="data">ulong to write</param>
        /// <returns>True for success, false for failure</returns>
        public bool WriteULONG(int address, int ByteNum, ulong data)
        {
            byte[] vals = System.BitConverter.GetBytes(data); // split the ulong into 8 8-bit segments
            int adr_sub = address;
            if (ByteNum == 8) // 8 bytes implies 64-bits
            {
                // For ByteNum 8 the most significant byte goes to address, so GetULONG with endian
                // 0 reads the same value back.
                if (!WriteByte(address, vals[7])) return false; // MSB had to be written first
                if (!WriteByte(address + 1, vals[6])) return false;

            }
            else
                adr_sub = address - 2; // 2 bytes subtraction
            if (!WriteByte(adr_sub + 2, vals[5])) return false;
            if (!WriteByte(adr_sub + 3, vals[4])) return false;
            if (!WriteByte(adr_sub + 4, vals[3])) return false;
            if (!WriteByte(adr_sub + 5, vals[2])) return false;
            if (!WriteByte(adr_sub + 6, vals[1])) return false;
            if (!WriteByte(adr_sub + 7, vals[0])) return false;

            return true; // write succeeded
        }
        /// <summary>
        /// Write a string to the specified address
        /// </summary>
        /// <param name="address">Memory address to write to</param>
        /// <param name="data">String to write</param>
        /// <param name="len">Length of string</param>
        /// <returns>True for success, false for failure</returns>
        public bool WriteString(int address, String data, int len)
        {
            // A null string or one longer than len is skipped and still reported as success, so
            // nothing is written.
            if (data == null) return true; // "Did not fail" in writing the string.
            if (data.Length > len) return true;
            data = data.Trim(); // remove any whitespace characters from input
            // This zero array is replaced on the next line; bytes past the trimmed text are
            // written as zeros by the loop.
            byte[] vals = Enumerable.Repeat<byte>(0, len).ToArray<byte>(); // string is formatted as array of bytes
            vals = Encoding.ASCII.GetBytes(data); // convert ASCII to bytes
            // write the ASCII bytes to the register
            for (int i = 0; i < len; i++)
            {
                if (i < data.Length)
                {
                    if (!WriteByte(address + i, vals[i])) return false;
                }
                else
                {
                    // Every position from the text's end up to len is zeroed, which clears
                    // leftovers of a longer earlier string.
                    if (!WriteByte(address + i, 0)) return false; // null-terminate string.
                }
            }
            return true; // success!
        } // WriteString
        /// <summary>
        /// Write a variable-length integer to the specified address space.
        /// </summary>
        /// <param name="address">Memory address to write to</param>
        /// <param name="data">Integer to write</param>
        /// <param name="len">Length of the integer to write</param>
        /// <param name="endian">Format of bytes (0 = LSB first, else MSB first)</param>
        /// <returns>True for success, false for failure</returns>
        public bool WriteInt(int address, int data, int len, int endian = 0)
        {
            // Only 1 to 3 byte integers are allowed; a len of 0 or less writes nothing and returns
            // true.
            if (len >= 4) return false; // no integers longer than 3 bytes.
            if (!isComboxReady) return false;
            byte[] vals = System.BitConverter.GetBytes(data); // separate int into bytes/etc.
            // endian != 0 writes the least significant byte first; 0 writes the most significant
            // first. Example: 0x010203 with len 3 and endian 0 goes out as 01 02 03.
            if (endian != 0) // little endian writing
            {
                for (int i = 0; i < len; i++)
                {
                    if (!WriteByte(address + i, vals[i])) return false;

                }
            }
            else //big endian writing
            {
                for (int i = 0; i < len; i++)
                {
                    // Taking only the low len bytes means higher bytes of data are silently
                    // dropped.
                    if (!WriteByte(address + i, vals[len - i - 1])) return false;
                }
            }
            return true; // write succeeded.
        } // WriteInt
    }
}
