/*
 * Runs a 100 ms DispatcherTimer that copies the status codes in GVal.statusStip onto the main
 * form's status strip, then calls timerManagement. NewTimer must run after GVal.form_Main is
 * assigned, because each tick writes to that form's controls. Global_Init resets the shared change
 * flag and the end flag.
 */
using System.Threading;
using System.Windows.Threading;		//for DispatcherTimer
using System.Windows.Forms;
using System.Windows;
using System;

namespace DORMELIA {
	public class PFunc
	{
		private static DispatcherTimer main_timer;
	
	// Global variable initialize
	public static void Global_Init()
		{
			GVal.comSetCtrl_Chg_Flg =0;
			GVal.aplicationEnd = false;
		}


		/// <summary>
        /// Timer processing
        /// </summary>
        public static void NewTimer()
        {
			// A DispatcherTimer raises Tick on the dispatcher of the thread that created it.
			// NewTimer must therefore be called on the UI thread so the handler can touch form
			// controls.
			main_timer = new DispatcherTimer();
            main_timer.Interval = TimeSpan.FromMilliseconds(100);
            main_timer.Tick += new EventHandler(OnTimerEvent);
			main_timer.Start();
		}
	
		/// <summary>
        /// Timer 100ms
        /// </summary>
        private static void OnTimerEvent(object sender, EventArgs e)
		{
			// The status strip is refreshed before timerManagement on every tick.
			stsStrip_Ctrl_Set();
			timerManagement();
		}
	
		/// <summary>
        /// Main Form StatusStrip 通過周期タイマ管理
        /// </summary>
        public static void stsStrip_Ctrl_Set()
        {
			// StatusLED更新
			switch ( (uint)GVal.statusStip.comLed )
			{
				// Codes 0 to 3 map to black, green, blue and red. For example, a comLed of 3 turns
				// the LED label red.
				case 0:	// 0:IDLE
					GVal.form_Main.toolStripStatusLabel_COMLED.ForeColor = System.Drawing.Color.Black;
					break;

				case 1:	// 1:IN_PROGRESS
					GVal.form_Main.toolStripStatusLabel_COMLED.ForeColor = System.Drawing.Color.Green;
					break;

				case 2:	// 2:IN_PROGRESS event
					GVal.form_Main.toolStripStatusLabel_COMLED.ForeColor = System.Drawing.Color.Blue;
					break;

				case 3:	// 3:ERROR
					GVal.form_Main.toolStripStatusLabel_COMLED.ForeColor = System.Drawing.Color.Red;
					break;

				// Any other code leaves the label's previous color in place, so stale colors
				// persist instead of causing an error.
				default:
					break;
			}

			// 通信動作状態表示文字更新
			switch ( (uint)GVal.statusStip.comLabel )
			{
				case 0:	// 0:IDLE
					GVal.form_Main.toolStripStatusLabel_COMSTS.Text = "切断中　　　　　　　　" ;
					break;
	
				case 1:	// 1:IN_PROGRESS
					GVal.form_Main.toolStripStatusLabel_COMSTS.Text = "サイクリック通信中　　" ;
					break;
	
				case 2:	// 2:IN_PROGRESS event
					GVal.form_Main.toolStripStatusLabel_COMSTS.Text = "イベントドリブン通信中" ;
					break;
	
				case 3:	// 3:ERROR
					GVal.form_Main.toolStripStatusLabel_COMSTS.Text = "エラー発生中　　　　　" ;
					break;

				// As with the LED, an unknown comLabel keeps the text already shown.
				default:
					break;
			}

			// 通信初期化進捗文字更新
			switch ( (uint)GVal.statusStip.comPrgLbl )
			{
				case 0:	// 0:IDLE
					GVal.form_Main.toolStripStatusLabel_COMPRGLBL.Text = "　　　　　　" ;
					break;

				case 1:	// 1:初期化中
					GVal.form_Main.toolStripStatusLabel_COMPRGLBL.Text = "初期化中　　" ;
					break;

				case 2:	// 2:初期化完了
					GVal.form_Main.toolStripStatusLabel_COMPRGLBL.Text = "初期化完了　";
					break;

				// Only codes 0 to 2 exist for progress text. Any other value keeps the earlier
				// text.
				default:
					break;
			}

			// 通信初期化進捗バー更新
			GVal.form_Main.toolStripProgressBar_COMPRGRES.Value = GVal.statusStip.comPrgrs;
        }

        /// <summary>
        /// Main form Timer managementt profcess
        /// </summary>
        public static void timerManagement()
        {
		}
	}
}
