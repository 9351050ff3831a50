using System.Collections.Generic;

namespace OTProgramTool
{
    /// <summary>
    /// Custom part numbers of one driver model, each with the set current it programs.
    /// PartNumbers[i] goes with Currents[i].
    /// </summary>
    public class OTCustomPart
    {
        public int ID;
        public List<string> PartNumbers;
        public List<int> Currents;

        public OTCustomPart()
        {
            PartNumbers = new List<string>();
            Currents = new List<int>();
        }
    }
}
