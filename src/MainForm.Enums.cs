/*
 * Private enumerations nested in the partial MainForm class, covering country flags, LED colors,
 * dimming options, the DALI dimming curve stored in DALIdefaultType, and the states of the
 * automatic programming run.
 */
using System.Windows.Forms;

namespace OTProgramTool
{
	public partial class MainForm:Form
	{
		private enum Flags {
			US,
			Mexico			
		}
		
		private enum LEDColors {
            Red,
		    Yellow,
		    Green,
            Blue
        }
		
		private enum DimOptions {
			Unknown,
			Zero2Ten,
			AstroDIM,
			DALI,
			SensorDIM
		}

		/// <summary>
		/// DALI dimming curves, as stored in DALIdefaultType.
		/// </summary>
		private enum DALItype {
			Log,
			Linear
		}
		
		private enum AutoProgState
		{
			NotConnected,
			InProgress,

			OTProgOK,
			OTProgError,
			WrongID,
			WrongConnection
		};
	}
}
