/*
 * Starts the program. It refuses to run while another instance holds the named mutex, stores up to
 * three command-line arguments and creates every form into GVal's slots. It then runs the message
 * loop on the main form until that form closes and releases the mutex.
 */
using System;
using System.Windows.Threading;		//for DispatcherTimer
using System.Threading;

namespace DORMELIA
{
    static class Program
    {
		public static string aplArgs;
		public static string aplArgs2;
		public static string aplArgs3;

		/// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
		{
			bool createNew;
			// Asking for initial ownership makes createNew false when another process already
			// created this mutex. That second instance then shows a message and returns.
			System.Threading.Mutex mutex = new System.Threading.Mutex(true, "MyName", out createNew);

			if( !createNew )
			{
				System.Windows.Forms.MessageBox.Show("It is not possible to multi-boot.");
				return;
			}

			// Missing arguments become empty strings, so the three aplArgs fields are never null
			// after this point. Arguments beyond the third are ignored.
			if( args.Length >= 1) {
               aplArgs = args[ 0 ];
            }
            else {
               aplArgs = "";
            }

			if( args.Length >= 2) {
               aplArgs2 = args[ 1 ];
            }
            else {
               aplArgs2 = "";
            }

			if( args.Length >= 3) {
               aplArgs3 = args[ 2 ];
            }
            else {
               aplArgs3 = "";
            }


			System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			// Every form is created before Application.Run, so all GVal form slots are filled by
			// the time the timer or any form code uses them.
			GVal.form_Main = new Form_Main();
			GVal.form_Ana_CapSts = new Form_Ana_CapSts();
            GVal.form_Ana_Setting = new Form_Ana_Setting();
            GVal.form_CapMem = new Form_CapMem();
            GVal.form_Ana_Filter = new Form_Ana_Filter();
            GVal.form_Ana_Save = new Form_Ana_Save();
			GVal.form_ANA_AFTERTRIG = new Form_ANA_AFTERTRIG();
			System.Windows.Forms.Application.Run(GVal.form_Main);
			// Runs only after the main form closes and the message loop returns.
			mutex.ReleaseMutex();
		}
	}
}
