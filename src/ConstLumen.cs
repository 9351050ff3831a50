using System.Collections.Generic;

namespace OTProgramTool
{
    /// <summary>
    /// Used to stored constant corresponding value for Lumen limit by numbers of hour
    /// </summary>
    public class ConstLumen
    {
        /// <summary>
        /// List Hour of corresponding percentage
        /// </summary>
        public int kHours;
        /// <summary>
        /// List Percentage of corresponding hour
        /// </summary>
        public int Percent;
        /// <summary>
        /// Construct ConstLumen class with 2 given interger
        /// </summary>
        /// <param name="khr">Interger value corresponding to the Constant Lumen @(number of hour)</param>
        /// <param name="pct">Interger value corresponding to the Constant Lumen @(number of percentage)</param>
        public ConstLumen(int khr, int pct)
        {
            // Values are stored as given, with no check of their ranges or their order.
            kHours = khr;
            Percent = pct;
        }
    }
}
