/*
 * Gathers state that the whole program shares in static members. These are frame size constants,
 * one slot per form, the status strip model that the timer reads, and the flags and log writer
 * used across the program.
 */
using System.IO;

namespace DORMELIA
{
    /// <summary>
	/// Global state variable
	/// </summary>
	public class GVal {

		// フレーム構造
         public const uint mFlameHedSize = 8;
         public const uint usrFlameHeader = 4;
         public const uint eFlameHedOfs = 4;
         public const uint timestumpSize = 8;
         public const uint dstSize = 2;
         public const uint srcSize = 2;
         public const uint msgctrlSize = 2;
         public const uint lenFtypeSize = 2;
         public const uint fcsSize = 4;

		/// <summary>
		/// Every form slot stays null until Program.Main fills it, so any code that reads one
		/// earlier gets null.
		/// </summary>
		public static Form_Main form_Main = null;
        public static Form_Ana_CapSts form_Ana_CapSts = null;
        public static Form_Ana_Setting form_Ana_Setting = null;
        public static Form_CapMem form_CapMem = null;
        public static Form_Ana_Filter form_Ana_Filter = null;
        public static Form_Ana_Save form_Ana_Save = null;
        public static Form_ANA_AFTERTRIG form_ANA_AFTERTRIG = null;

		/// <summary>
		/// Created when GVal is first used. PFunc reads its comLed, comLabel, comPrgLbl and
		/// comPrgrs values on every timer tick.
		/// </summary>
		public static StatusStip statusStip = new StatusStip();

        public static int comSetCtrl_Chg_Flg;
        public static bool aplicationEnd;
		public static StreamWriter swLog;
		}
}
