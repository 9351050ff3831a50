/*
 * Keeps each value as a public field; the copy constructor and the clone methods give a record its
 * own dictionaries, so later changes to the source's options or memory map do not reach it.
 */
using System.Collections.Generic;

namespace OTProgramTool.beans
{
    /// <summary>
    /// Record of one programming run sent to the cloud as JSON: the result, the programming
    /// report and the driver's memory map.
    /// </summary>
    public class OTdata
    {
        public string status = "";
        public string error_code = "";
        public string auth_token = "";
        public int company_id;
        public Dictionary<string, string> programming_options = new Dictionary<string, string>();
        public Dictionary<int, int> memory_map = new Dictionary<int, int>();

        public OTdata()
        {
        }

        public OTdata(OTdata other)
        {
            status = other.status;
            error_code = other.error_code;
            auth_token = other.auth_token;
            company_id = other.company_id;
            clone_programming_options(other.programming_options);
            clone_memory_map(other.memory_map);
        }

        /// <summary>
        /// auth_token and company_id are kept, so only the per-run status, error code, options and
        /// memory map start empty again.
        /// </summary>
        public void clear()
        {
            status = "";
            error_code = "";
            programming_options.Clear();
            memory_map.Clear();
        }

        /// <summary>
        /// Puts a new dictionary holding the given entries in place of the old one rather than
        /// filling it, so the argument is not shared and a dictionary taken from this record
        /// earlier is left unchanged.
        /// </summary>
        public void clone_memory_map(Dictionary<int, int> map)
        {
            memory_map = new Dictionary<int, int>(map);
        }

        public void clone_programming_options(Dictionary<string, string> options)
        {
            programming_options = new Dictionary<string, string>(options);
        }
    }
}
