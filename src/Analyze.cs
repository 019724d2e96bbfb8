/*
 * Keeps one shared, all-static state for viewing captured frames: a large byte buffer of raw
 * capture data (optionally treated as a ring that wraps at bufSize), two fixed-size arrays of
 * decoded records, and the colours used to paint them. Raw bytes arrive through logFileRead, which
 * parses a 40-byte ASCII header into ringCnt, ringBuffer, bufOfs and bufSize before loading the
 * rest into captureDataBuff. getTopAddress, getCaptureSize and getFlameInfo then find the first
 * frame and step from frame to frame, while makeDispData decodes one frame into localCaptureData
 * at a given index. dataFiltering2 switches a filtered view on or off by copying records that
 * match Ana_Filter's nibble masks into filterCaptureData and sorting them by timestamp, and
 * makeLogData writes a range of records as a text hex dump. Global_Init must run before anything
 * else, because it allocates the buffers and fills LabelColorSample, which the ini colour routines
 * then index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

using System.Threading;
using System.Timers;



namespace DORMELIA
{
    /// <summary>
    /// Every member is static, so the class works as a single shared state holder: methods pass
    /// little by argument and instead read and write the fields below, which means call order
    /// matters more than signatures.
    /// </summary>
    public class Analyze
    {
        /// <summary>
        /// Decoded records in the order they were decoded; makeDispData fills the slot at its index
        /// argument and stores index + 1 in iLineNum, and quickSort/Swap may later reorder the
        /// other fields by timestamp.
        /// </summary>
        public static LocalCaptureData[] localCaptureData;
        /// <summary>
        /// Filtered copies of localCaptureData records, packed from slot 0 by dispDataExchange2;
        /// each copy's iLineNum keeps its source index + 1, which is how the code maps a filtered
        /// row back to a row of the full list.
        /// </summary>
        public static LocalCaptureData[] filterCaptureData;
        /// <summary>
        /// Eight sample labels whose slot number is also the "mode" used by iniDefaultColor and
        /// setColor: 0–3 are the four ports, 4 trigger, 5 filter, 6 rtry and 7 error, as wired by
        /// ControlArrayMake.
        /// </summary>
        public static System.Windows.Forms.Label[] LabelColorSample = new System.Windows.Forms.Label[8];
        public static DORMELIA.ColorData colorData;
        /// <summary>
        /// Scratch results of the frame walk: getTopAddress writes baseOfs, getCaptureSize writes
        /// captureSize and resets size, and getFlameInfo writes portNo, len, nextOfs and adds to
        /// size.
        /// </summary>
        public static CaptureDataInfo captureDataInfo;
        public static CaptureDataInfo captureDataInfo2;
        public static Thread workerThread;
        public static AutoResetEvent autoRstEv;

        public static ulong pDataBuff = new ulong();
        
        public static uint DataLen;
        /// <summary>
        /// Count of data bytes actually loaded into captureDataBuff (set by logFileRead); it bounds
        /// the marker search in getTopAddress and is the starting point of getCaptureSize.
        /// </summary>
        public static uint captureDataSize;
        public static uint captureDataSizeOld;
        /// <summary>
        /// Raw capture bytes, allocated once in Global_Init and addressed by byte offsets
        /// everywhere else; in ring mode only offsets below bufSize are meant to be valid.
        /// </summary>
        public static byte[] captureDataBuff;
        /// <summary>
        /// When true, offsets that reach bufSize wrap back to 0; logFileRead sets it from the
        /// header's one-digit flag, and most ring handling also requires ringCnt &gt;= 1.
        /// </summary>
        public static bool ringBuffer;

        /// <summary>
        /// Wrap point of the ring in bytes, derived in logFileRead as megabytes × 1024 × 1024, so
        /// for example a header value of 2 gives 2097152.
        /// </summary>
        public static uint bufSize;
        /// <summary>
        /// Offset read from the log header; in ring mode it is where getTopAddress starts searching
        /// and the reference point getCaptureSize measures against.
        /// </summary>
        public static uint bufOfs;
        public static uint bufOfs2;
        public static uint blockBufOfs;
        
        /// <summary>
        /// Value from the first header field; ring-specific handling in getTopAddress and
        /// getCaptureSize runs only when it is at least 1 and ringBuffer is true.
        /// </summary>
        public static int ringCnt;
        public static int alignChk;

        public static uint maxCallBackData; 
        public static uint minCallBackData;

        public static double useBufferSize;
        
        public static bool capStartFlg; 

        public static uint CapMemAdr = new uint();

        public static uint lenOvetCnt; 

        /// <summary>
        /// Selects which view is live: false means listViewEx1 backed by localCaptureData, true
        /// means listViewEx2 backed by filterCaptureData; dataFiltering2 toggles it and logFileRead
        /// clears it.
        /// </summary>
        public static bool dataFilterFlg;

        /// <summary>
        /// Number of decoded records that dataFiltering2 scans from index 0 of localCaptureData;
        /// Global_Init resets it to 0, which makes the filter produce no rows.
        /// </summary>
        public static uint lineCnt;     

        /// <summary>
        /// makeLogData stores the record index it is writing here; in the filter-off branch of
        /// dataFiltering2 it is read as the selected row of the filtered list, with -1 meaning no
        /// selection.
        /// </summary>
        public static int selectIndexNo;

        public static bool realtimeTrigFlg;
        public static bool realtimeFilterFlg;

        /// <summary>
        /// Index into localCaptureData of the record whose user frame header has bit 0 set (the
        /// last one decoded wins); -1 means none, and Swap keeps it pointing at the same record
        /// when sorting moves it.
        /// </summary>
        public static int trigIndex;

        public static String anaLogData;
        public static int selectline; 

        /// <summary>
        /// Checked by makeLogData before each record; clearing it from elsewhere stops the save and
        /// makes makeLogData return false.
        /// </summary>
        public static bool logSaveChk;

        /// <summary>
        /// Row of listViewEx1 to return to after the filter is turned off; -1 means no row, and
        /// jumpFilterPositon does nothing in that case.
        /// </summary>
        public static int filterLine;
        public static int triggerLine;
        public static int afterTrigSize; 
        public static int filterPosition;
        public static int nowViewFilterPosition; 
        public static int nowViewRtryPosition; 

        public static int rtryCnt;
        public static int rtryOfs; 

        public static uint objcntWorker;
        public static int listsizeWorker;
        public static int selectlineWorker;

        #region Ini
        /// <summary>
        /// Allocates the buffers, resets every counter and flag, labels the toolbar, then loads
        /// colours. The order at the end matters: colorData.CreateVariableArray must create the
        /// per-port arrays before iniFileRead indexes them, and ControlArrayMake must fill
        /// LabelColorSample before iniFileRead's call to iniSetColor writes to those labels. The
        /// GVal forms must already exist when this runs.
        /// </summary>
        public static void Global_Init()
        {
            autoRstEv = new AutoResetEvent(false);

			// The buffer is 134217728 bytes plus 4096 extra; logFileRead derives its size limit as
			// Length / (1024 * 1024), which by integer division is 128, so the extra bytes do not
			// raise the accepted size.
			captureDataBuff = new byte[(134217728 + 1024 * 4)];
			// Both record arrays share one fixed length; an index at or past that length makes the
			// language throw IndexOutOfRangeException in makeDispData or dispDataExchange2.
			localCaptureData = new LocalCaptureData[4793490];
			filterCaptureData = new LocalCaptureData[4793490];

			colorData = new ColorData();
            
            bufSize = 0;
            bufOfs = 0;
            blockBufOfs = 0;
            ringCnt = 0; 
            ringBuffer = false;
            alignChk = 0;
            useBufferSize = 0;

            maxCallBackData = 0;
            minCallBackData = uint.MaxValue;
            lenOvetCnt = 0;

            capStartFlg = false;
            dataFilterFlg = false;

            realtimeTrigFlg = false;
            realtimeFilterFlg = false;
            lineCnt = 0;
            
            // -1 is the "not set" value for trigIndex, filterLine, triggerLine and rtryOfs;
            // jumpTriggerPositon and jumpFilterPositon test for exactly -1 before using them.
            trigIndex = -1;
            anaLogData = "";
            selectline = 0;
            logSaveChk = false; 
            filterLine = -1; 
            triggerLine = -1;
            afterTrigSize = 0;
            filterPosition = 0;
            rtryCnt = 0;
            rtryOfs = -1;
            nowViewFilterPosition = 0;
            nowViewRtryPosition = 0;

            objcntWorker = 0;
            listsizeWorker = 0;
            selectlineWorker = 0;

            // Courier New is a fixed-width font, so each hex digit shown in this label takes the
            // same width and columns line up.
            GVal.form_Main.label_ANA_ORIDATA.Font = new System.Drawing.Font("Courier New", 10.0f);
            // In ToolStrip text "&" marks the following letter as the keyboard mnemonic, and
            // "\r\n" splits each caption over two lines; the filter and trigger captions start in
            // the "[ OFF ]" state that dataFiltering2 later flips.
            GVal.form_Main.toolStripButton_ANA_CAPSTART.Text = "&Capture\r\nStart";
            GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Text = "&Filter\r\n[ OFF ]";
            GVal.form_Main.toolStripButton_ANA_TRIG.Text = "&Trigger\r\n[ OFF ]";
            GVal.form_Main.toolStripButton_ANA_CAPSTS.Text = "&Capture\r\nStates";
            GVal.form_Main.toolStripButton_ANA_SETTING2.Text = "&Trig Filter\r\nSetting";

            colorData.CreateVariableArray();
            
            ControlArrayMake();             //Color配列作成
            iniFileRead();                  //iniファイル読み込み＆Color更新
        }
		#endregion

		#region Color
		/// <summary>
		/// Binds the eight colour sample slots to labels on the settings form; iniSetColor,
		/// iniDefaultColor and setColor all index LabelColorSample, so this has to run before any
		/// of them.
		/// </summary>
		public static void ControlArrayMake()
        {
            //Labelのサンプル
            LabelColorSample[0] = GVal.form_Ana_Setting.label_ANA_PORT0;
            LabelColorSample[1] = GVal.form_Ana_Setting.label_ANA_PORT1;
            LabelColorSample[2] = GVal.form_Ana_Setting.label_ANA_PORT2;
            LabelColorSample[3] = GVal.form_Ana_Setting.label_ANA_PORT3;
            LabelColorSample[4] = GVal.form_Ana_Setting.label_ANA_TRIG;
            LabelColorSample[5] = GVal.form_Ana_Setting.label_ANA_FILTER;
            LabelColorSample[6] = GVal.form_Ana_Setting.label_ANA_RTRY;
            LabelColorSample[7] = GVal.form_Ana_Setting.label_ERR;
            
        }

        //iniファイルから色情報読み込み
        public static void iniFileRead()
        {
            // Colours live in ana.ini beside the executable under section "Color"; each key is
            // read with a default of "0", so a missing file or key yields 0 for that channel, and
            // a missing alpha of 0 makes Color.FromArgb produce a fully transparent colour.
            string fn = System.AppDomain.CurrentDomain.BaseDirectory + "ana.ini";
            // One 1024-character buffer is reused for every key; each GetPrivateProfileString call
            // overwrites its contents, and Capacity is passed as nSize so the API knows how much
            // it may write.
            System.Text.StringBuilder lpReturnChrBuff = new System.Text.StringBuilder(1024);

            //Port0
            GetPrivateProfileString("Color", "port0fa", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            // Convert.ToByte throws FormatException for non-numeric text and OverflowException for
            // values above 255; nothing here catches them, so a bad ini value aborts the load and
            // the exception reaches Global_Init.
            colorData.portFa[0] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port0fr", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFr[0] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port0fg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFg[0] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port0fb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFb[0] = Convert.ToByte(lpReturnChrBuff.ToString());

            GetPrivateProfileString("Color", "port0ba", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBa[0] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port0br", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBr[0] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port0bg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBg[0] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port0bb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBb[0] = Convert.ToByte(lpReturnChrBuff.ToString());

            //Port1
            GetPrivateProfileString("Color", "port1fa", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            // Keys follow the pattern port{n}{f|b}{a|r|g|b}: n is the port slot, f/b picks
            // foreground or background, and the last letter picks the ARGB channel, so "port1bg"
            // is the green channel of port 1's background.
            colorData.portFa[1] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port1fr", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFr[1] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port1fg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFg[1] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port1fb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFb[1] = Convert.ToByte(lpReturnChrBuff.ToString());

            GetPrivateProfileString("Color", "port1ba", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBa[1] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port1br", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBr[1] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port1bg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBg[1] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port1bb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBb[1] = Convert.ToByte(lpReturnChrBuff.ToString());

            //Port2
            GetPrivateProfileString("Color", "port2fa", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFa[2] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port2fr", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFr[2] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port2fg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFg[2] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port2fb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFb[2] = Convert.ToByte(lpReturnChrBuff.ToString());

            GetPrivateProfileString("Color", "port2ba", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBa[2] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port2br", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBr[2] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port2bg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBg[2] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port2bb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBb[2] = Convert.ToByte(lpReturnChrBuff.ToString());

            //Port3
            GetPrivateProfileString("Color", "port3fa", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFa[3] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port3fr", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFr[3] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port3fg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFg[3] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port3fb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portFb[3] = Convert.ToByte(lpReturnChrBuff.ToString());

            GetPrivateProfileString("Color", "port3ba", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBa[3] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port3br", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBr[3] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port3bg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBg[3] = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "port3bb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.portBb[3] = Convert.ToByte(lpReturnChrBuff.ToString());

            //Trig
            GetPrivateProfileString("Color", "trig0fa", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            // Trigger, filter, rtry and error colours are single values rather than arrays, so
            // these keys use a fixed "0" where the port keys use the port number.
            colorData.trigFa = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "trig0fr", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.trigFr = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "trig0fg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.trigFg = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "trig0fb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.trigFb = Convert.ToByte(lpReturnChrBuff.ToString());

            GetPrivateProfileString("Color", "trig0ba", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.trigBa = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "trig0br", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.trigBr = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "trig0bg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.trigBg = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "trig0bb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.trigBb = Convert.ToByte(lpReturnChrBuff.ToString());

            //Filter
            GetPrivateProfileString("Color", "filt0fa", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.filtFa = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "filt0fr", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.filtFr = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "filt0fg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.filtFg = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "filt0fb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.filtFb = Convert.ToByte(lpReturnChrBuff.ToString());

            // These keys are read with an upper-case "B" ("filt0Ba") while iniFileWrite writes
            // lower case ("filt0ba"); Win32 profile key lookup ignores case, so both name the same
            // entry.
            GetPrivateProfileString("Color", "filt0Ba", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.filtBa = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "filt0Br", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.filtBr = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "filt0Bg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.filtBg = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "filt0Bb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.filtBb = Convert.ToByte(lpReturnChrBuff.ToString());

            //Restry
            GetPrivateProfileString("Color", "rtry0fa", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.rtryFa = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "rtry0fr", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.rtryFr = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "rtry0fg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.rtryFg = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "rtry0fb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.rtryFb = Convert.ToByte(lpReturnChrBuff.ToString());

            // Same mixed-case key spelling as the filter block; the case-insensitive profile
            // lookup keeps reads and writes in step.
            GetPrivateProfileString("Color", "rtry0Ba", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.rtryBa = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "rtry0Br", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.rtryBr = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "rtry0Bg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.rtryBg = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "rtry0Bb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.rtryBb = Convert.ToByte(lpReturnChrBuff.ToString());

            //Err
            GetPrivateProfileString("Color", "err0fa", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.errFa = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "err0fr", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.errFr = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "err0fg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.errFg = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "err0fb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.errFb = Convert.ToByte(lpReturnChrBuff.ToString());

            GetPrivateProfileString("Color", "err0Ba", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.errBa = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "err0Br", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.errBr = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "err0Bg", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.errBg = Convert.ToByte(lpReturnChrBuff.ToString());
            GetPrivateProfileString("Color", "err0Bb", "0", lpReturnChrBuff, Convert.ToUInt32(lpReturnChrBuff.Capacity), fn);
            colorData.errBb = Convert.ToByte(lpReturnChrBuff.ToString());

            // Pushes the values just loaded onto the sample labels; it must come after every read
            // above, otherwise labels would show a mix of old and new channels.
            iniSetColor();

        }

        //色情報をiniファイルから初期化する 色情報の保存に使用
        public static void iniSetColor()
        {
            // Rebuilds every sample label's fore and back colours from colorData: slots 0–3 come
            // from the per-port arrays at the same index, and slots 4–7 from the trigger, filter,
            // rtry and error scalars.
            for (int i = 0; i < 4; i++)
            {
                LabelColorSample[i].ForeColor = System.Drawing.Color.FromArgb(colorData.portFa[i], colorData.portFr[i], colorData.portFg[i], colorData.portFb[i]);
                LabelColorSample[i].BackColor = System.Drawing.Color.FromArgb(colorData.portBa[i], colorData.portBr[i], colorData.portBg[i], colorData.portBb[i]);
            }

            LabelColorSample[4].ForeColor = System.Drawing.Color.FromArgb(colorData.trigFa, colorData.trigFr, colorData.trigFg, colorData.trigFb);
            LabelColorSample[4].BackColor = System.Drawing.Color.FromArgb(colorData.trigBa, colorData.trigBr, colorData.trigBg, colorData.trigBb);

            LabelColorSample[5].ForeColor = System.Drawing.Color.FromArgb(colorData.filtFa, colorData.filtFr, colorData.filtFg, colorData.filtFb);
            LabelColorSample[5].BackColor = System.Drawing.Color.FromArgb(colorData.filtBa, colorData.filtBr, colorData.filtBg, colorData.filtBb);

            LabelColorSample[6].ForeColor = System.Drawing.Color.FromArgb(colorData.rtryFa, colorData.rtryFr, colorData.rtryFg, colorData.rtryFb);
            LabelColorSample[6].BackColor = System.Drawing.Color.FromArgb(colorData.rtryBa, colorData.rtryBr, colorData.rtryBg, colorData.rtryBb);

            LabelColorSample[7].ForeColor = System.Drawing.Color.FromArgb(colorData.errFa, colorData.errFr, colorData.errFg, colorData.errFb);
            LabelColorSample[7].BackColor = System.Drawing.Color.FromArgb(colorData.errBa, colorData.errBr, colorData.errBg, colorData.errBb);

        }

        
        //ini情報を書き込む
        public static void iniFileWrite()
        {
            // Writes every channel back as decimal text under the same key names iniFileRead uses
            // (see the case note there); WritePrivateProfileString creates the file and section if
            // they are missing. Renaming a key on only one side makes that value fall back to 0 on
            // the next load.
            string fn = System.AppDomain.CurrentDomain.BaseDirectory + "ana.ini";

            //Port0
            WritePrivateProfileString("Color", "port0fa", colorData.portFa[0].ToString(), fn);
            WritePrivateProfileString("Color", "port0fr", colorData.portFr[0].ToString(), fn);
            WritePrivateProfileString("Color", "port0fg", colorData.portFg[0].ToString(), fn);
            WritePrivateProfileString("Color", "port0fb", colorData.portFb[0].ToString(), fn);

            WritePrivateProfileString("Color", "port0ba", colorData.portBa[0].ToString(), fn);
            WritePrivateProfileString("Color", "port0br", colorData.portBr[0].ToString(), fn);
            WritePrivateProfileString("Color", "port0bg", colorData.portBg[0].ToString(), fn);
            WritePrivateProfileString("Color", "port0bb", colorData.portBb[0].ToString(), fn);

            //Port1
            WritePrivateProfileString("Color", "port1fa", colorData.portFa[1].ToString(), fn);
            WritePrivateProfileString("Color", "port1fr", colorData.portFr[1].ToString(), fn);
            WritePrivateProfileString("Color", "port1fg", colorData.portFg[1].ToString(), fn);
            WritePrivateProfileString("Color", "port1fb", colorData.portFb[1].ToString(), fn);

            WritePrivateProfileString("Color", "port1ba", colorData.portBa[1].ToString(), fn);
            WritePrivateProfileString("Color", "port1br", colorData.portBr[1].ToString(), fn);
            WritePrivateProfileString("Color", "port1bg", colorData.portBg[1].ToString(), fn);
            WritePrivateProfileString("Color", "port1bb", colorData.portBb[1].ToString(), fn);

            //Port2
            WritePrivateProfileString("Color", "port2fa", colorData.portFa[2].ToString(), fn);
            WritePrivateProfileString("Color", "port2fr", colorData.portFr[2].ToString(), fn);
            WritePrivateProfileString("Color", "port2fg", colorData.portFg[2].ToString(), fn);
            WritePrivateProfileString("Color", "port2fb", colorData.portFb[2].ToString(), fn);

            WritePrivateProfileString("Color", "port2ba", colorData.portBa[2].ToString(), fn);
            WritePrivateProfileString("Color", "port2br", colorData.portBr[2].ToString(), fn);
            WritePrivateProfileString("Color", "port2bg", colorData.portBg[2].ToString(), fn);
            WritePrivateProfileString("Color", "port2bb", colorData.portBb[2].ToString(), fn);

            //Port3
            WritePrivateProfileString("Color", "port3fa", colorData.portFa[3].ToString(), fn);
            WritePrivateProfileString("Color", "port3fr", colorData.portFr[3].ToString(), fn);
            WritePrivateProfileString("Color", "port3fg", colorData.portFg[3].ToString(), fn);
            WritePrivateProfileString("Color", "port3fb", colorData.portFb[3].ToString(), fn);

            WritePrivateProfileString("Color", "port3ba", colorData.portBa[3].ToString(), fn);
            WritePrivateProfileString("Color", "port3br", colorData.portBr[3].ToString(), fn);
            WritePrivateProfileString("Color", "port3bg", colorData.portBg[3].ToString(), fn);
            WritePrivateProfileString("Color", "port3bb", colorData.portBb[3].ToString(), fn);

            //Trig
            WritePrivateProfileString("Color", "trig0fa", colorData.trigFa.ToString(), fn);
            WritePrivateProfileString("Color", "trig0fr", colorData.trigFr.ToString(), fn);
            WritePrivateProfileString("Color", "trig0fg", colorData.trigFg.ToString(), fn);
            WritePrivateProfileString("Color", "trig0fb", colorData.trigFb.ToString(), fn);

            WritePrivateProfileString("Color", "trig0ba", colorData.trigBa.ToString(), fn);
            WritePrivateProfileString("Color", "trig0br", colorData.trigBr.ToString(), fn);
            WritePrivateProfileString("Color", "trig0bg", colorData.trigBg.ToString(), fn);
            WritePrivateProfileString("Color", "trig0bb", colorData.trigBb.ToString(), fn);

            //Filter
            WritePrivateProfileString("Color", "filt0fa", colorData.filtFa.ToString(), fn);
            WritePrivateProfileString("Color", "filt0fr", colorData.filtFr.ToString(), fn);
            WritePrivateProfileString("Color", "filt0fg", colorData.filtFg.ToString(), fn);
            WritePrivateProfileString("Color", "filt0fb", colorData.filtFb.ToString(), fn);

            WritePrivateProfileString("Color", "filt0ba", colorData.filtBa.ToString(), fn);
            WritePrivateProfileString("Color", "filt0br", colorData.filtBr.ToString(), fn);
            WritePrivateProfileString("Color", "filt0bg", colorData.filtBg.ToString(), fn);
            WritePrivateProfileString("Color", "filt0bb", colorData.filtBb.ToString(), fn);

            //Rtry
            WritePrivateProfileString("Color", "rtry0fa", colorData.rtryFa.ToString(), fn);
            WritePrivateProfileString("Color", "rtry0fr", colorData.rtryFr.ToString(), fn);
            WritePrivateProfileString("Color", "rtry0fg", colorData.rtryFg.ToString(), fn);
            WritePrivateProfileString("Color", "rtry0fb", colorData.rtryFb.ToString(), fn);

            WritePrivateProfileString("Color", "rtry0ba", colorData.rtryBa.ToString(), fn);
            WritePrivateProfileString("Color", "rtry0br", colorData.rtryBr.ToString(), fn);
            WritePrivateProfileString("Color", "rtry0bg", colorData.rtryBg.ToString(), fn);
            WritePrivateProfileString("Color", "rtry0bb", colorData.rtryBb.ToString(), fn);

            //Err
            WritePrivateProfileString("Color", "err0fa", colorData.errFa.ToString(), fn);
            WritePrivateProfileString("Color", "err0fr", colorData.errFr.ToString(), fn);
            WritePrivateProfileString("Color", "err0fg", colorData.errFg.ToString(), fn);
            WritePrivateProfileString("Color", "err0fb", colorData.errFb.ToString(), fn);

            WritePrivateProfileString("Color", "err0ba", colorData.errBa.ToString(), fn);
            WritePrivateProfileString("Color", "err0br", colorData.errBr.ToString(), fn);
            WritePrivateProfileString("Color", "err0bg", colorData.errBg.ToString(), fn);
            WritePrivateProfileString("Color", "err0bb", colorData.errBb.ToString(), fn);

        }

        //配色設定した色を戻すボタン用　
        public static void iniDefaultColor(int mode)
        {
            // Resets one slot to built-in colours, updating both colorData and the sample label
            // straight away; nothing reaches ana.ini until iniFileWrite runs. A mode outside 0–7
            // matches no case and changes nothing.
            switch (mode)
            {
                case 0:
                    // Ports 0 and 2 default to opaque black text on white (255,255,255); ports 1
                    // and 3 use black text on (215,228,242), so neighbouring ports get different
                    // backgrounds.
                    colorData.portFa[mode] = 255;
                    colorData.portFr[mode] = 0;
                    colorData.portFg[mode] = 0;
                    colorData.portFb[mode] = 0;
                    colorData.portBa[mode] = 255;
                    colorData.portBr[mode] = 255;
                    colorData.portBg[mode] = 255;
                    colorData.portBb[mode] = 255;
                    
                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(colorData.portFa[mode], colorData.portFr[mode], colorData.portFg[mode], colorData.portFb[mode]);
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(colorData.portBa[mode], colorData.portBr[mode], colorData.portBg[mode], colorData.portBb[mode]);
                    break;

                case 1:
                    colorData.portFa[mode] = 255;
                    colorData.portFr[mode] = 0;
                    colorData.portFg[mode] = 0;
                    colorData.portFb[mode] = 0;
                    colorData.portBa[mode] = 255;
                    colorData.portBr[mode] = 215;
                    colorData.portBg[mode] = 228;
                    colorData.portBb[mode] = 242;

                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(colorData.portFa[mode], colorData.portFr[mode], colorData.portFg[mode], colorData.portFb[mode]);
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(colorData.portBa[mode], colorData.portBr[mode], colorData.portBg[mode], colorData.portBb[mode]);
                    break;

                case 2:
                    colorData.portFa[mode] = 255;
                    colorData.portFr[mode] = 0;
                    colorData.portFg[mode] = 0;
                    colorData.portFb[mode] = 0;
                    colorData.portBa[mode] = 255;
                    colorData.portBr[mode] = 255;
                    colorData.portBg[mode] = 255;
                    colorData.portBb[mode] = 255;

                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(colorData.portFa[mode], colorData.portFr[mode], colorData.portFg[mode], colorData.portFb[mode]);
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(colorData.portBa[mode], colorData.portBr[mode], colorData.portBg[mode], colorData.portBb[mode]);
                    break;

                case 3:
                    colorData.portFa[mode] = 255;
                    colorData.portFr[mode] = 0;
                    colorData.portFg[mode] = 0;
                    colorData.portFb[mode] = 0;
                    colorData.portBa[mode] = 255;
                    colorData.portBr[mode] = 215;
                    colorData.portBg[mode] = 228;
                    colorData.portBb[mode] = 242;

                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(colorData.portFa[mode], colorData.portFr[mode], colorData.portFg[mode], colorData.portFb[mode]);
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(colorData.portBa[mode], colorData.portBr[mode], colorData.portBg[mode], colorData.portBb[mode]);
                    break;

                case 4:
                    // Trigger default: black text on (255,255,0).
                    colorData.trigFa = 255;
                    colorData.trigFr = 0;
                    colorData.trigFg = 0;
                    colorData.trigFb = 0;
                    colorData.trigBa = 255;
                    colorData.trigBr = 255;
                    colorData.trigBg = 255;
                    colorData.trigBb = 0;

                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(colorData.trigFa, colorData.trigFr, colorData.trigFg, colorData.trigFb);
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(colorData.trigBa, colorData.trigBr, colorData.trigBg, colorData.trigBb);
                    break;

                case 5:
                    // Filter default: black text on (0,255,0).
                    colorData.filtFa = 255;
                    colorData.filtFr = 0;
                    colorData.filtFg = 0;
                    colorData.filtFb = 0;
                    colorData.filtBa = 255;
                    colorData.filtBr = 0;
                    colorData.filtBg = 255;
                    colorData.filtBb = 0;

                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(colorData.filtFa, colorData.filtFr, colorData.filtFg, colorData.filtFb);
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(colorData.filtBa, colorData.filtBr, colorData.filtBg, colorData.filtBb);
                    break;

                case 6:
                    // Rtry default: black text on (255,0,255).
                    colorData.rtryFa = 255;
                    colorData.rtryFr = 0;
                    colorData.rtryFg = 0;
                    colorData.rtryFb = 0;
                    colorData.rtryBa = 255;
                    colorData.rtryBr = 255;
                    colorData.rtryBg = 0;
                    colorData.rtryBb = 255;

                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(colorData.rtryFa, colorData.rtryFr, colorData.rtryFg, colorData.rtryFb);
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(colorData.rtryBa, colorData.rtryBr, colorData.rtryBg, colorData.rtryBb);
                    break;

                case 7:
                    // Error default is the reverse of the others: white text (255,255,255) on
                    // black (0,0,0).
                    colorData.errFa = 255;
                    colorData.errFr = 255;
                    colorData.errFg = 255;
                    colorData.errFb = 255;
                    colorData.errBa = 255;
                    colorData.errBr = 0;
                    colorData.errBg = 0;
                    colorData.errBb = 0;

                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(colorData.errFa, colorData.errFr, colorData.errFg, colorData.errFb);
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(colorData.errBa, colorData.errBr, colorData.errBg, colorData.errBb);
                    break;
            }
        }

        /// <summary>
        /// Stores one colour for one slot and repaints its sample label. Modes 0–3 index the port
        /// arrays; 4, 5 and 6 set the trigger, filter and rtry scalars; any other value falls into
        /// the error branch, which updates the error colour first and then indexes
        /// LabelColorSample[mode], so a mode outside 0–7 throws IndexOutOfRangeException after
        /// colorData has already changed.
        /// </summary>
        public static void setColor(byte a, byte r, byte g, byte b, bool fore, int mode)
        {
            if(mode >=0 && mode <=3) //Porrt
            {
                // fore picks foreground (true) or background (false); only the matching label
                // property is repainted.
                if (fore == true)
                {
                    colorData.portFa[mode] = a;
                    colorData.portFr[mode] = r;
                    colorData.portFg[mode] = g;
                    colorData.portFb[mode] = b;
                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
                else
                {
                    colorData.portBa[mode] = a;
                    colorData.portBr[mode] = r;
                    colorData.portBg[mode] = g;
                    colorData.portBb[mode] = b;
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
            }
            else if (mode == 4) // Trig
            {
                if (fore == true)
                {
                    colorData.trigFa = a;
                    colorData.trigFr = r;
                    colorData.trigFg = g;
                    colorData.trigFb = b;
                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
                else
                {
                    colorData.trigBa = a;
                    colorData.trigBr = r;
                    colorData.trigBg = g;
                    colorData.trigBb = b;
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
            }
            else if (mode == 5) // Filter
            {
                if (fore == true)
                {
                    colorData.filtFa = a;
                    colorData.filtFr = r;
                    colorData.filtFg = g;
                    colorData.filtFb = b;
                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
                else
                {
                    colorData.filtBa = a;
                    colorData.filtBr = r;
                    colorData.filtBg = g;
                    colorData.filtBb = b;
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
            }
            else if (mode == 6) // Restry
            {
                if (fore == true)
                {
                    colorData.rtryFa = a;
                    colorData.rtryFr = r;
                    colorData.rtryFg = g;
                    colorData.rtryFb = b;
                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
                else
                {
                    colorData.rtryBa = a;
                    colorData.rtryBr = r;
                    colorData.rtryBg = g;
                    colorData.rtryBb = b;
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
            }
            else //Err
            {
                if (fore == true)
                {
                    colorData.errFa = a;
                    colorData.errFr = r;
                    colorData.errFg = g;
                    colorData.errFb = b;
                    LabelColorSample[mode].ForeColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
                else
                {
                    colorData.errBa = a;
                    colorData.errBr = r;
                    colorData.errBg = g;
                    colorData.errBb = b;
                    LabelColorSample[mode].BackColor = System.Drawing.Color.FromArgb(a, r, g, b);
                }
            }
        }
        #endregion 
       
        #region LogFile
        //Logファイル読み込み プロジェクト情報も共有 ： captureBuffのsizeとか
        public static void logFileRead()
        {
            //フォーラーダの指定、およびファイルの種類 
            GVal.form_Main.openFileDialog_ANA_LOGREAD.Filter = "bin files (*.bin)|*.bin";
            //フォームの表示 
            if (GVal.form_Main.openFileDialog_ANA_LOGREAD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Log layout read below: a 40-byte ASCII header of fixed-width decimal fields (9
                // bytes ringCnt, 1 byte ring flag, 10 bytes buffer offset, 10 bytes that are read
                // and discarded, 10 bytes buffer size in MB), followed by raw capture bytes. The
                // stream is opened read-only and closed explicitly on both the reject path and the
                // success path.
                System.IO.FileStream f;
                //読み込むファイルのパスを指定してFileStreamオブジェクトを作成する

                f = new System.IO.FileStream(GVal.form_Main.openFileDialog_ANA_LOGREAD.FileName,
                    System.IO.FileMode.Open, System.IO.FileAccess.Read);

                #region ファイルから情報を読み込む
                // [  9] ファイルから9バイトを読み込んで、byte配列に書き込む
                Byte[] buf1 = new Byte[9];
                // int.Parse accepts leading and trailing spaces, so a padded field such as "
                // 3" parses as 3; text with any other non-digit throws FormatException.
                f.Read(buf1, 0, buf1.Length);
                // byte配列 buf の内容 Buf1 の内容を文字列に変換する 
                string outpStr = System.Text.Encoding.ASCII.GetString(buf1);
                ringCnt = int.Parse(outpStr);


                // [  1] ファイルから1バイトを読み込んで、byte配列に書き込む
                Byte[] buf2 = new Byte[1];
                f.Read(buf2, 0, buf2.Length);
                // byte配列 buf の内容を文字列に変換する 
                string outpStr2 = System.Text.Encoding.ASCII.GetString(buf2);
                // The flag is a single ASCII digit, so any value from 1 to 9 turns ring mode on
                // and 0 turns it off.
                if (int.Parse(outpStr2) >= 1)
                {
                    ringBuffer = true;
                }
                else
                {
                    ringBuffer = false;
                }

                // [ 10] ファイルから10バイトを読み込んで、byte配列に書き込む
                Byte[] buf3 = new Byte[10];
                // Ten digits is enough for any uint, up to 4294967295; a larger number makes
                // uint.Parse throw OverflowException.
                f.Read(buf3, 0, buf3.Length);
                // byte配列 buf の内容を文字列に変換する 
                string outpStr3 = System.Text.Encoding.ASCII.GetString(buf3);
                uint readBufOfs = uint.Parse(outpStr3);

                // [ 10] ファイルから10バイトを読み込んで、byte配列に書き込む
                Byte[] buf4 = new Byte[10];
                // This field only advances the stream position; its text is never parsed.
                f.Read(buf4, 0, buf4.Length);
                // byte配列 buf の内容を文字列に変換する 
                string outpStr4 = System.Text.Encoding.ASCII.GetString(buf4);

                // [ 10] ファイルから10バイトを読み込んで、byte配列に書き込む
                Byte[] buf5 = new Byte[10];
                f.Read(buf5, 0, buf5.Length);
                // byte配列 buf の内容を文字列に変換する 
                string outpStr5 = System.Text.Encoding.ASCII.GetString(buf5);

                uint readBufSizeMB = uint.Parse(outpStr5);

                // Rejects a header asking for more than the buffer holds or an offset past its own
                // buffer size. With the allocated buffer the limit is 128, so a value of 129 is
                // refused; because of short-circuiting, readBufSizeMB * 1024 * 1024 is only
                // computed once the size is known to be at most 128, where the product fits in a
                // uint.
                if (readBufSizeMB > (uint)captureDataBuff.Length / (1024 * 1024)
                    || readBufOfs > readBufSizeMB * 1024 * 1024)
                {
                    f.Close();
                    System.Windows.Forms.MessageBox.Show("Invalid log file header.", "ERROR",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                // Shared fields change only after validation, so a rejected file leaves the
                // previous bufOfs and bufSize in place.
                bufOfs = readBufOfs;
                bufSize = readBufSizeMB * 1024 * 1024;
                GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value = readBufSizeMB;


                GVal.form_Main.Cursor = System.Windows.Forms.Cursors.AppStarting;

                #region データ部分を読み込み、（[progressBar1]に表示させる）

                int size = 0;
                int buffSize;
                do
                {
                    // Reads in chunks of up to 4096 bytes until Read returns 0. Math.Min stops the
                    // request from passing the end of the buffer, and once the buffer is full the
                    // requested count is 0, so Read returns 0 and extra file bytes are left
                    // unread. For example, 10000 data bytes arrive as 4096, 4096 and 1808 before
                    // the final 0.
                    buffSize = f.Read(captureDataBuff, size, Math.Min(4096, captureDataBuff.Length - size));
                    size += buffSize;
                } while (buffSize != 0);

                f.Close();

                #endregion

                // The size is the number of data bytes actually loaded, which can be smaller than
                // bufSize.
                captureDataSize = (uint)size;

                // Returns to the unfiltered view; filterCaptureData keeps its old rows but is no
                // longer what the lists show.
                dataFilterFlg = false;

                //データ再現部へ移動
                GVal.form_Main.listViewEx1.BringToFront();
                // Collect, wait for finalizers, collect again: the second pass reclaims objects
                // whose finalizers ran during the wait.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                GVal.form_Main.toolStripLabel_ANA_CAPMAXSIZE.Text = "(MAX " + GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value + "MB)";
                GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = true; 
                GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = true;
                GVal.form_Main.Cursor = System.Windows.Forms.Cursors.Default;

                System.GC.Collect();
                #endregion
            }
        }
        //Logファイル書き込み　プロジェクト処理も共有：captureBuffのsizeを書き込み
        public static void logFileWrite()
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            //ボタン無効にする
            GVal.form_Main.toolStripButton_EXIT.Enabled = false;
            // These nine buttons are the same set that logFileCtrlEnable and logFileCtrlDisable
            // toggle, so the lists must change together.
            GVal.form_Main.toolStripButton_SETTING.Enabled = false;
            GVal.form_Main.toolStripButton_LOGSAVE.Enabled = false;
            GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = false;
            GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = false;
            GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = false;
            GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = false;
            GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = false;
            GVal.form_Main.toolStripButton_ANA_CAPSTS.Enabled = false;

            //Log Save設定
            GVal.form_Main.saveFileDialog_ANA_LOGSAVE.Filter = "Txt Files |*.txt";
            // DefaultExt makes the dialog add ".txt" when the user types a name without an
            // extension.
            GVal.form_Main.saveFileDialog_ANA_LOGSAVE.DefaultExt = "txt";
            System.IO.FileStream f = null;

            //OKボタンがクリックされたとき、選択されたファイルを開く 

            if (GVal.form_Main.saveFileDialog_ANA_LOGSAVE.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Creates an empty file if needed, because the access check below opens with
                // FileMode.Open, which would otherwise fail with FileNotFoundException on a new
                // name.
                if (System.IO.File.Exists(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName) == false)
                {
                    //対象ファイルがない場合は新規作成
                    using (System.IO.FileStream fs = System.IO.File.Create(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName))
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }
                }

                //開く 
                try
                {
                    //対象ファイルがロック状態でないかチェック＋Streamの解放
                    f = new System.IO.FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName
                                                 , System.IO.FileMode.Open
                                                 , System.IO.FileAccess.ReadWrite
                                                 , System.IO.FileShare.None);

                }
                catch
                {
                    // Reached when the file cannot be opened for exclusive read/write
                    // (FileShare.None), for example when another process has it open or it is
                    // read-only; the buttons are restored before returning.
                    System.Windows.Forms.MessageBox.Show
                            ("You do not have access to the target file.\r\n"
                            +"Please make sure that it is not by being or write-protected open again.", "ERROR",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                    logFileCtrlEnable();

                    return;
                }
                // The stream is only an access probe and is closed at once; the dump itself is
                // written later by makeLogData through File.WriteAllText and File.AppendAllText.
                f.Close();

                //アクセス出来たらプログレスバー表示

                GVal.form_Main.progressBar_ANA_LOGSAVE.Value = 0;
                GVal.form_Main.progressBar_ANA_LOGSAVE.BringToFront();
                GVal.form_Main.progressBar_ANA_LOGSAVE.Visible = true;
                GVal.form_Main.progressBar_ANA_LOGSAVE.Visible = false;
                logFileCtrlEnable();

            }

        }

        /// <summary>
        /// Re-enables the same nine toolbar buttons that logFileCtrlDisable turns off.
        /// </summary>
        public static void logFileCtrlEnable()
        {
            GVal.form_Main.toolStripButton_EXIT.Enabled = true;
            GVal.form_Main.toolStripButton_SETTING.Enabled = true;
            GVal.form_Main.toolStripButton_LOGSAVE.Enabled = true;
            GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = true;
            GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = true;
            GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = true;
            GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = true;
            GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = true;
            GVal.form_Main.toolStripButton_ANA_CAPSTS.Enabled = true;
        }

        /// <summary>
        /// Turns off the nine toolbar buttons that could start another file, capture or filter
        /// action.
        /// </summary>
        public static void logFileCtrlDisable()
        {
            //ボタン無効にする
            GVal.form_Main.toolStripButton_EXIT.Enabled = false;
            GVal.form_Main.toolStripButton_SETTING.Enabled = false;
            GVal.form_Main.toolStripButton_LOGSAVE.Enabled = false;
            GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = false;
            GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = false;
            GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = false;
            GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = false;
            GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = false;
            GVal.form_Main.toolStripButton_ANA_CAPSTS.Enabled = false;
        }

        /// <summary>
        /// Writes records start through end inclusive to the file chosen in the save dialog as a
        /// Shift_JIS text hex dump and returns true when the loop finishes. It returns false
        /// without writing if end is 0 or less, and false part way through if logSaveChk is
        /// cleared. When dataFilterFlg is set, i walks original record indices while j walks
        /// filterCaptureData, and a filtered record is written only when i reaches its iLineNum -
        /// 1, so filterCaptureData must be in ascending iLineNum order for every match to be
        /// written.
        /// </summary>
        public static bool makeLogData(int start, int end)
        {
            LocalCaptureData[] tmpCaptureData;

            string tmpStr;
            string tmpStr2;
            string tmpStr3;
            string tmpStr4;
            string tmpStr5;
            string tmpStr6;
            uint tmpUint;
            int tmpInt;
            string tmpString;
            string tmpString2;
            string tmpString3;
            string tmpString4;
            string tmpString5;

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            int dataCnt = 0;
            int i, j, k, n, FlameLength, max;

            // Picks the record source to match the visible view.
            if (dataFilterFlg == false)
            {
                max = GVal.form_Main.listViewEx1.VirtualListSize;
                tmpCaptureData = localCaptureData;
            }
            else
            {
                max = GVal.form_Main.listViewEx2.VirtualListSize;
                tmpCaptureData = filterCaptureData;
            }

            max = end;

            // A non-positive end skips all file work, so an earlier file of the same name
            // survives.
            if (max > 0)
            {
                //ファイルに書き込む前に削除する
                System.IO.File.Delete(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName);

                tmpString = "";
                j = start;
                for (i = start; i <= max; i++)
                {
                    // Cancel check per record; returning here leaves the records written so far in
                    // the file.
                    if (logSaveChk == false) // Cancelbuttonで終了
                    {
                        return false;
                    }

                    if (start != max)
                    {
                        // Percent done, measured from start: start 10, end 110, i 60 gives 50. The
                        // start != max guard avoids dividing by zero when only one record is
                        // saved.
                        GVal.form_Ana_Save.progressBar_LOGSAVE.Value = (int)((((double)(i - start)) / ((double)(max - start))) * 100.0);
                    }

                    selectIndexNo = i;

                    if (dataFilterFlg == false)
                    {
                        tmpInt = tmpCaptureData[i].iLineNum;
                        tmpStr = tmpCaptureData[i].ul64TimeStamp.ToString("D20");
                        tmpUint = tmpCaptureData[i].ui32FlameHeader;
                        tmpStr2 = tmpCaptureData[i].DstAdr;
                        tmpStr3 = tmpCaptureData[i].SrcAdr;
                        tmpStr4 = tmpCaptureData[i].MsgClrl;
                        tmpStr5 = tmpCaptureData[i].FtLength;

                        tmpStr6 = tmpCaptureData[i].Data;
                    }
                    else
                    {
                        // i is an original index and iLineNum is index + 1. Example: filtered rows
                        // with iLineNum 3 and 7 and start 0: i = 0 and 1 are skipped, i = 2 writes
                        // j = 0, i = 3 to 5 are skipped, i = 6 writes j = 1.
                        tmpInt = filterCaptureData[j].iLineNum;
                        if (i != (tmpInt - 1)) // フィルタ後のデータを参照し、保存ファイル番号がフィルタ後のデータと違ったら、フィルタ後のデータのポインタは増やさない
                        {
                            continue;
                        }

                        tmpStr = filterCaptureData[j].ul64TimeStamp.ToString("D20");
                        tmpUint = filterCaptureData[j].ui32FlameHeader;
                        tmpStr2 = filterCaptureData[j].DstAdr;
                        tmpStr3 = filterCaptureData[j].SrcAdr;
                        tmpStr4 = filterCaptureData[j].MsgClrl;
                        tmpStr5 = filterCaptureData[j].FtLength;

                        tmpStr6 = filterCaptureData[j].Data;
                        j++;
                    }

                    // The upper 16 bits of the frame header are the frame length, as in
                    // makeDispData: 0x001C0000 gives 28.
                    FlameLength = (int)((tmpUint & 0xFFFF0000) >> 16);

                    // The "Captured on" date is today's date from the clock when saving, not a
                    // value from the capture.
                    DateTime dt = DateTime.Now;
                    String today = dt.ToString("yyyy/MM/dd");

                    // The 20-digit timestamp is split 11:3:3:3 by inserting colons at 11, 15 and
                    // 19 (each position counts the colons already added): "00000000001234567890"
                    // becomes "00000000001:234:567:890".
                    tmpString3 = "";
                    tmpString2 = tmpStr;
                    tmpString2 = tmpString2.Insert(11, ":");
                    tmpString2 = tmpString2.Insert(15, ":");
                    tmpString2 = tmpString2.Insert(19, ":");

                    // iLineNum -1 prints a blank record number; otherwise it is zero-padded to
                    // eight digits, so 42 becomes "00000042".
                    if (tmpInt == -1)
                    {
                        tmpString5 = "";
                    }
                    else
                    {
                        tmpString5 = tmpInt.ToString("D8");
                    }

                    tmpString += "Recoed#" + tmpString5 + "          Captured on " + today + " at " + tmpString2 + " Length = " + FlameLength.ToString() + "\r\n";
                    tmpString += "        +0 +1 +2 +3 +4 +5 +6 +7   +8 +9 +A +B +C +D +E +F\r\n";

                    // k counts dump rows and dataCnt counts bytes placed on the dump so far,
                    // including header fields; the first row is labelled "00: ".
                    k = 0;
                    dataCnt = 0;
                    tmpString += "    " + (k * 16).ToString("D2") + ": ";

                    //試作　DstAdr

                    if (tmpStr2 != "") //Memo
                    {
                        // A 4-character field is two bytes and is printed with its halves swapped,
                        // so "1234" prints as "34 12" and counts 2; a 2-character field prints
                        // as-is and counts 1; an empty field adds nothing, but the separating
                        // space below is still added.
                        if (tmpStr2.Length == 4)
                        {
                            tmpString3 = tmpStr2.Substring(0, 2);
                            tmpString4 = tmpStr2.Substring(2, 2);

                            tmpString += (tmpString4 + tmpString3).Insert(2, " ");
                            dataCnt += 2;
                        }
                        else
                        {
                            tmpString += tmpStr2;
                            dataCnt += 1;
                        }
                    }

                    tmpString += " ";

                    if (tmpStr3 != "") //Memo
                    {
                        if (tmpStr3.Length == 4)
                        {
                            tmpString3 = tmpStr3.Substring(0, 2);
                            tmpString4 = tmpStr3.Substring(2, 2);

                            tmpString += (tmpString4 + tmpString3).Insert(2, " ");
                            dataCnt += 2;
                        }
                        else
                        {
                            tmpString += tmpStr3;
                            dataCnt += 1;
                        }
                    }

                    tmpString += " ";

                    if (tmpStr4 != "") //Memo
                    {
                        if (tmpStr4.Length == 4)
                        {
                            tmpString3 = tmpStr4.Substring(0, 2);
                            tmpString4 = tmpStr4.Substring(2, 2);

                            tmpString += (tmpString4 + tmpString3).Insert(2, " ");
                            dataCnt += 2;
                        }
                        else
                        {
                            tmpString += tmpStr4;
                            dataCnt += 1;
                        }
                    }

                    tmpString += " ";

                    if (tmpStr5 != "") //Memo
                    {
                        if (tmpStr5.Length == 4)
                        {
                            tmpString3 = tmpStr5.Substring(0, 2);
                            tmpString4 = tmpStr5.Substring(2, 2);

                            tmpString += (tmpString4 + tmpString3).Insert(2, " ");
                            dataCnt += 2;
                        }
                        else
                        {
                            tmpString += tmpStr5;
                            dataCnt += 1;
                        }
                    }

                    tmpString += "   ";

                    tmpString3 = "";

                    // Payload bytes are FlameLength - 8, and each Data entry is three characters
                    // ("XX "), so byte n sits at n * 3. This requires Data to hold at least
                    // FlameLength - 8 entries; with FlameLength 8 or less the loop does not run.
                    for (n = 0; n < (FlameLength - 8); n++)
                    {
                        tmpString3 += tmpStr6.Substring(n * 3, 3);
                        dataCnt++;

                        // A new row starts every 16 bytes and a double space splits each row after
                        // 8. With four 2-byte header fields dataCnt is already 8, so the 8th
                        // payload byte brings it to 16 and ends the first row.
                        if ((dataCnt % 16) == 0)
                        {
                            k++;
                            tmpString3 += "\r\n";
                            tmpString3 += "    " + (k * 16).ToString("D2") + ": ";
                        }
                        else if ((dataCnt % 8) == 0)
                        {
                            tmpString3 += "  ";
                        }
                    }

                    // When the last byte filled a row, the loop has already added "\r\n" plus the
                    // next row's label "    NN: " (8 characters for two-digit labels); removing 8
                    // characters leaves only "\r\n", and adding "\r\n\r\n" gives three line
                    // breaks, the same as the other branch.
                    if ((dataCnt % 16) == 0)
                    {
                        tmpString3 = tmpString3.Remove(tmpString3.Length - 8);
                    }

                    tmpString += tmpString3;

                    if ((dataCnt % 16) == 0)
                    {
                        tmpString += "\r\n\r\n";
                    }
                    else
                    {
                        tmpString += "\r\n\r\n\r\n";
                    }

                    #region HEADERファイル書き込み
                    // Only a record with index 0 is written with WriteAllText; any later record,
                    // including the first one of a range starting above 0, uses AppendAllText,
                    // which creates the file when it does not exist.
                    if (i == 0)
                    {
                        System.IO.File.WriteAllText(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, tmpString, enc);
                    }
                    else
                    {
                        System.IO.File.AppendAllText(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, tmpString, enc);
                    }

                    #endregion

                    // The text is rebuilt per record, so each call writes exactly one record's
                    // block.
                    tmpString = "";
                }
                return true;
            }

            return false;

        }

        #endregion 

        #region MakeDisp
        /// <summary>
        /// Reselects the row remembered in filterLine, but only while the unfiltered list is shown.
        /// Scrolling to the last row first makes the second EnsureVisible scroll upward, which
        /// brings the target in at the top edge unless it lies within the last screenful.
        /// </summary>
        public static void jumpFilterPositon()
        {
            if (dataFilterFlg == false && filterLine != -1)
            {
                GVal.form_Main.listViewEx1.Items[filterLine].Selected = true;
                GVal.form_Main.listViewEx1.Items[filterLine].Focused = true;
                GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
                GVal.form_Main.listViewEx1.EnsureVisible(filterLine);
                GVal.form_Main.listViewEx1.Refresh();
            }
        }

        /// <summary>
        /// Clears selection and focus on indexNo, then scrolls it into view with the same
        /// last-row-first sequence as jumpFilterPositon, so the row is shown without being
        /// selected.
        /// </summary>
        public static void jumpFilterPositon2(int indexNo)
        {
            
            if (GVal.form_Main.listViewEx1.SelectedIndices.Contains(indexNo)) GVal.form_Main.listViewEx1.Items[indexNo].Selected = false;
            GVal.form_Main.listViewEx1.Items[indexNo].Focused = false;

            int tmp2 = GVal.form_Main.listViewEx1.TopItem.Index;

            if (indexNo > GVal.form_Main.listViewEx1.TopItem.Index && indexNo < (GVal.form_Main.listViewEx1.TopItem.Index + GVal.form_Main.listViewEx1.Items.Count))
            {
                GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
                GVal.form_Main.listViewEx1.EnsureVisible(indexNo);
            }
            else
            {
                GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
                GVal.form_Main.listViewEx1.EnsureVisible(indexNo);
            }

            GVal.form_Main.listViewEx1.Refresh();

        }

        /// <summary>
        /// Same scroll sequence as jumpFilterPositon2, used for an rtry row: the row is deselected,
        /// unfocused and brought into view.
        /// </summary>
        public static void jumpRtryPositon(int indexNo)
        {
            if (GVal.form_Main.listViewEx1.SelectedIndices.Contains(indexNo)) GVal.form_Main.listViewEx1.Items[indexNo].Selected = false;
            GVal.form_Main.listViewEx1.Items[indexNo].Focused = false;

            int tmp2 = GVal.form_Main.listViewEx1.TopItem.Index;

            if (indexNo > GVal.form_Main.listViewEx1.TopItem.Index && indexNo < (GVal.form_Main.listViewEx1.TopItem.Index + GVal.form_Main.listViewEx1.Items.Count))
            {
                GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
                GVal.form_Main.listViewEx1.EnsureVisible(indexNo);
            }
            else
            {
                GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
                GVal.form_Main.listViewEx1.EnsureVisible(indexNo);
            }

            GVal.form_Main.listViewEx1.Refresh();
        }

        /// <summary>
        /// trigIndex is an array index, but rows are located through the record's iLineNum minus
        /// one: a record with iLineNum 57 selects row 56. Nothing happens in the filtered view or
        /// when no trigger was found.
        /// </summary>
        public static void jumpTriggerPositon()
        {
            if (dataFilterFlg == false && trigIndex != -1 )
            {
                
                selectline = localCaptureData[trigIndex].iLineNum;
                selectline--;

                GVal.form_Main.listViewEx1.Items[selectline].Selected = true;
                GVal.form_Main.listViewEx1.Items[selectline].Focused = true;
                GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
                GVal.form_Main.listViewEx1.EnsureVisible(selectline);
                GVal.form_Main.listViewEx1.Refresh();
            }
        }

        #endregion

        #region API Call

        //始点アドレスの取得
        //ここから始めないと取れない
        //バッファの比較方法を見直した。比較領域が短いのは宜しくない
        public static void getTopAddress()
        {
            // Finds where decoding should start. In ring mode with ringCnt >= 1 it scans forward
            // from bufOfs, wrapping at bufSize, for the eight ASCII bytes of mlnkHead2 and stores
            // the position of the first match in captureDataInfo.baseOfs; otherwise the start is
            // 0. If no match turns up within captureDataSize - 1 candidates, baseOfs is left at
            // the last candidate position plus one. The local bufOfs2 hides the static field of
            // the same name, so the static field stays unchanged.
            uint i,j;
            uint bufOfs2 = 0;
            uint tmp2 = 0;
            
            string mlnkHead2 = "MlnkHead";
            char[] mlnkHeadChar2 = new char[8];
            byte[] mlnkHeadByte2 = new byte[8];
            byte[] tmpByte = new byte[16];

            // Each char of the marker becomes one byte by a plain cast, which matches its ASCII
            // code for these characters.
            mlnkHeadChar2 = mlnkHead2.ToCharArray(0, 8);
            for (i = 0; i < 8; i++)
            {
                mlnkHeadByte2[i] = (byte)mlnkHeadChar2[i];
            }
            
            // The marker and each candidate go through the same UnsafeCall conversion with the
            // same length, so the comparison below compares values built the same way from eight
            // bytes each.
            ulong tmp1 = UnsafeCall.unsafe_chg_ToByteArray2(ref (mlnkHeadByte2[0]), 0, 8);
            
            CapMemAdr = UnsafeCall.unsafe_get_ByteArrayAdr(ref (captureDataBuff[0]));
            
            bufOfs2 = 0;
            if (ringBuffer && ringCnt >= 1)
            {
                bufOfs2 = bufOfs;

                for (i = 0; i < (captureDataSize - 1); i++)
                {
                    tmp2 = bufOfs2;

                    for(j = 0; j < 8; j++)
                    {
                        // The wrap test comes before each read, so a marker that straddles the end
                        // is read from the tail and then the head: with bufSize 100 and a
                        // candidate at 97 the bytes come from 97, 98, 99, 0, 1, 2, 3, 4.
                        if (bufOfs2 == bufSize)
                        {
                            bufOfs2 = 0;
                        }
                        tmpByte[j] = captureDataBuff[bufOfs2];
                        bufOfs2++;
                    }
                        
                    ulong tmp = UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 8);

                    if (tmp == tmp1)
                    {
                        // break alone ends the loop; bufOfs2 is reset to the candidate's start
                        // because the read above moved it eight bytes on.
                        i = captureDataSize;
                        bufOfs2 = tmp2;
                        break;
                    }

                    // The next candidate is one byte after the previous start rather than after
                    // the eight bytes read, so a marker at any byte position is found.
                    bufOfs2 = tmp2 + 1;

                    if (bufOfs2 == bufSize)
                    {
                        bufOfs2 = 0;
                    }
                }
            }
            else
            {
                bufOfs2 = 0;
            }

            captureDataInfo.baseOfs = bufOfs2;
            
        }

        //サイズの取得
        public static void getCaptureSize(uint baseOfs)
        {
            // Measures the captured span from baseOfs. In ring mode, if baseOfs < bufOfs the
            // formula reduces to bufOfs - baseOfs (bufOfs 500, baseOfs 200 gives 300); otherwise
            // it is captureDataSize - (baseOfs - bufOfs) (size 1000, bufOfs 500, baseOfs 520 gives
            // 980). Outside ring mode every loaded byte counts. size is reset so getFlameInfo can
            // accumulate from zero.
            if (ringBuffer && ringCnt >= 1)
            {
                if (baseOfs < bufOfs)
                {
                    captureDataInfo.captureSize = captureDataSize - (captureDataSize + baseOfs - bufOfs);
                }
                else
                {
                    captureDataInfo.captureSize = captureDataSize - (baseOfs - bufOfs);
                }
                
            }
            else
            {
                captureDataInfo.captureSize = captureDataSize;
            }
            captureDataInfo.size = 0;
        }

        /// <summary>
        /// Reads the header of the frame at baseOfs, takes its length and port from the 32-bit word
        /// 12 bytes in, and moves to the next frame. The port is bits 14–15 (mask 0xC000, shifted
        /// by 14) giving 0–3; the length is the upper 16 bits. Each frame occupies len + 24 bytes
        /// padded up to a multiple of 4: len 30 gives 54, and 30 % 4 = 2 adds 2, so size grows by
        /// 56 and nextOfs points there.
        /// </summary>
        public static void getFlameInfo(uint baseOfs, uint captureSize)
        {
            uint i;
            byte[] tmpByte = new byte[16];

            // Cleared first so the OR below leaves only this frame's port bits.
            captureDataInfo.portNo =0;

            // Near the ring end the first 16 bytes are read one at a time with wrap, keeping only
            // bytes 12–15, the word that holds length and port.
            if (ringBuffer && (baseOfs + 8 + 4) >= bufSize)
            {
                for (i = 0; i < 16; i++)
                {
                    if (baseOfs >= bufSize)
                    {
                        baseOfs = 0;
                    }

                    if(i >= 12)
                    {
                        tmpByte[i - 12 ] = captureDataBuff[baseOfs];
                    }
                    baseOfs++;

                }

                captureDataInfo.portNo = captureDataInfo.portNo | ((((uint)UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 4)) & 0xC000) >> 14);
                captureDataInfo.len = UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 4);
                captureDataInfo.len = (captureDataInfo.len & 0xFFFF0000) >> 16;
                // After the 16-byte loop, adding len + 8 gives the same len + 24 total stride as
                // the other branch.
                baseOfs = baseOfs + (uint)captureDataInfo.len + 8;
            }
            else
            {
                captureDataInfo.portNo = captureDataInfo.portNo |
                    ((((uint)UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], baseOfs + 8 + 4, 4)) & 0xC000) >> 14); // port val add
                ulong tmpLen = UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], baseOfs + 8 + 4, 4);
                captureDataInfo.len = (((uint)tmpLen) & 0xFFFF0000) >> 16;

                // A frame that claims more than the remaining capture size stops here with len and
                // portNo updated but size and nextOfs unchanged, so a caller reading nextOfs gets
                // the previous value.
                if (captureDataInfo.len + 24 > captureSize)
                {
                    return;
                }

                // Wrapping by subtraction: bufSize 1000, baseOfs 990, len 20 gives 1034 - 1000 =
                // 34. This branch subtracts bufSize without checking ringBuffer.
                if ((baseOfs + (uint)captureDataInfo.len + 24) >= bufSize)
                {
                    uint tmp = (uint)((baseOfs + (uint)captureDataInfo.len + 24) - bufSize);
                    baseOfs = tmp;
                }
                else
                {
                    baseOfs = (uint)(baseOfs + captureDataInfo.len + 24);
                }
            }

            captureDataInfo.size = captureDataInfo.size + (uint)captureDataInfo.len + 24;

            // Padding uses len alone, which gives the same remainder as len + 24 because 24 is a
            // multiple of 4.
            uint alignCheck = (uint)(((uint)captureDataInfo.len) % 4);

            if (alignCheck != 0)
            {
                captureDataInfo.size += 4 - (alignCheck);
                baseOfs += 4 - (alignCheck);

                // Padding can push the offset past the ring end, so it is wrapped again, this time
                // only in ring mode.
                if (ringBuffer && baseOfs >= bufSize)
                {
                    baseOfs -= bufSize;
                }
            }
            captureDataInfo.nextOfs = baseOfs;
            
        }
        //ここでDispデータ作成 index も必要。
        public static uint makeDispData(uint size,uint index, ref bool data_size_result)
        {
            // Decodes the frame that starts at offset size into localCaptureData[index] and
            // returns the offset just past it. Layout from the start: 8 skipped bytes, a 4-byte
            // user frame header, a 4-byte frame header whose upper 16 bits are the length, an
            // 8-byte timestamp, up to four header fields of at most 2 bytes each, then the
            // payload. data_size_result is written only on the payload path; for lengths below 9
            // the caller's value is left unchanged.
            ulong tmpValue1, tmpValue2, tmpValue3, tmpValue4, tmpValue5, tmpValue6;
            uint i;
            byte[] tmpByte = new byte[16];

            //uint size はキャプチャポインタのコピー

            // 「１」データフレーム（MECHATROLINK-III Frame）　タイムスタンプ以降
            if (ringBuffer && (size + 8) > bufSize)
            {
                // The wrap test runs before each step: with bufSize 100 and size 96, eight steps
                // reach 100, wrap to 0 and end at 4, which equals 96 + 8 - 100.
                for (i = 0; i < 8; i++)
                {
                    if (size >= bufSize)
                    {
                        size = 0;
                    }
                    size++;
                }
            }
            else
            {
                size += 8; // Port情報をのばす
            }

            // ユーザフレームヘッダ
            if (ringBuffer && (size + 4) > bufSize)
            {
                // Ring path: reads four bytes one by one with wrap into tmpByte, then converts
                // them like the direct path does.
                for (i = 0; i < 4; i++)
                {
                    if (size >= bufSize)
                    {
                        size = 0;
                    }
                    tmpByte[i] = captureDataBuff[size];
                    size++;
                }
                localCaptureData[index].usrFlameHeader = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 4));
            }
            else
            {
                localCaptureData[index].usrFlameHeader = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], size, 4));
                size += 4; // User Fream Head
            }

            // Bit 0 of the user frame header marks a trigger; each such frame overwrites
            // trigIndex, so the last one decoded is kept.
            if ((localCaptureData[index].usrFlameHeader & 1u) == 1u)
            {
                trigIndex = (int)index; // トリガフラグが有るインデックスを保持する.
            }

            // フレームヘッダ
            if (ringBuffer && (size + 4) > bufSize)
            {
                for (i = 0; i < 4; i++)
                {
                    if (size >= bufSize)
                    {
                        size = 0;
                    }
                    tmpByte[i] = captureDataBuff[size];
                    size++;
                }
                localCaptureData[index].ui32FlameHeader = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 4));
                tmpValue1 = ((localCaptureData[index].ui32FlameHeader & 0xFFFF0000) >> 16);
            }
            else
            {
                localCaptureData[index].ui32FlameHeader = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], size, 4));
                tmpValue1 = ((localCaptureData[index].ui32FlameHeader & 0xFFFF0000) >> 16);
                size += 4;

            }

            // 表示行番号保存エリアを初期化しておいてあげる
            localCaptureData[index].iLineNum = (int)index + 1; //保存用にデータ番号を保持しておく

            // A length above 1548 is clamped to 1548 for the rest of decoding and flagged by
            // OR-ing 8 into the user frame header; ui32FlameHeader keeps the raw value.
            if (tmpValue1 > 1548) //フレームデータが1548でオーバーした場合はここに来る。
            {
                localCaptureData[index].usrFlameHeader = localCaptureData[index].usrFlameHeader | 8u; //DataErrorのフレーム表示
                tmpValue1 = 1548;
            }


            // Eight-byte timestamp, read with the same wrap handling as the headers; quickSort
            // later orders records by this value.
            if (ringBuffer && (size + 8) > bufSize)
            {
                for (i = 0; i < 8; i++)
                {
                    if (size >= bufSize)
                    {
                        size = 0;
                    }
                    tmpByte[i] = captureDataBuff[size];
                    size++;
                }
                localCaptureData[index].ul64TimeStamp = UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 8);
            }
            else
            {
                localCaptureData[index].ul64TimeStamp = UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], size, 8);
                size += 8; // TimeStamp
            }

            // フレームボディ
            if (tmpValue1 < 2)
            {
                // Each header field appears only when the length reaches it: length 0 gives an
                // empty DstAdr, length 1 one byte as two hex digits, length 2 or more a 2-byte
                // value as four hex digits. SrcAdr, MsgClrl and FtLength repeat this at lengths
                // 2–3, 4–5 and 6–7.
                switch (tmpValue1)
                {
                    case 0:
                        localCaptureData[index].DstAdr = "";
                        break;
                    case 1:
                        localCaptureData[index].DstAdr = captureDataBuff[size].ToString("X2");
                        size += 1;
                        break;
                    default:
                        localCaptureData[index].DstAdr = "";
                        break;
                }
            }
            else
            {
                if (ringBuffer && (size + 2) > bufSize)
                {
                    for (i = 0; i < 2; i++)
                    {
                        if (size >= bufSize)
                        {
                            size = 0;
                        }
                        tmpByte[i] = captureDataBuff[size];
                        size++;
                    }
                    // Ring path for a 2-byte field: bytes are read one at a time with wrap, then
                    // converted as in the direct path.
                    tmpValue2 = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 2));
                }
                else
                {
                    tmpValue2 = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], size, 2));
                    size += 2;
                }
                localCaptureData[index].DstAdr = tmpValue2.ToString("X4");
            }

            if (tmpValue1 < 4)
            {
                // tmpValue1 is a ulong, so for a length below 2 the subtraction wraps to a huge
                // value and lands in default, giving an empty field. Example length 5: DstAdr and
                // SrcAdr take 2 bytes each, MsgClrl takes 1 byte, and FtLength and Data are empty.
                switch (tmpValue1 - 2)
                {
                    case 0:
                        localCaptureData[index].SrcAdr = "";//2
                        break;

                    case 1:
                        localCaptureData[index].SrcAdr = captureDataBuff[size].ToString("X2");
                        size += 1;
                        break;
                    default:
                        localCaptureData[index].SrcAdr = "";
                        break;
                }

            }
            else
            {
                if (ringBuffer && (size + 2) > bufSize)
                {
                    for (i = 0; i < 2; i++)
                    {
                        if (size >= bufSize)
                        {
                            size = 0;
                        }
                        tmpByte[i] = captureDataBuff[size];
                        size++;
                    }
                    tmpValue3 = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 2));
                }
                else
                {
                    tmpValue3 = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], size, 2));
                    size += 2;
                }
                localCaptureData[index].SrcAdr = tmpValue3.ToString("X4");
            }


            if (tmpValue1 < 6)
            {
                switch (tmpValue1 - 4)
                {
                    case 0:
                        localCaptureData[index].MsgClrl = "";//2
                        break;
                    case 1:
                        localCaptureData[index].MsgClrl = captureDataBuff[size].ToString("X2");
                        size += 1;
                        break;

                    default:
                        localCaptureData[index].MsgClrl = "";
                        break;
                }

            }
            else
            {
                if (ringBuffer && (size + 2) > bufSize)
                {
                    for (i = 0; i < 2; i++)
                    {
                        if (size >= bufSize)
                        {
                            size = 0;
                        }
                        tmpByte[i] = captureDataBuff[size];
                        size++;
                    }
                    tmpValue4 = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 2));
                }
                else
                {
                    tmpValue4 = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], size, 2));
                    size += 2;
                }
                localCaptureData[index].MsgClrl = tmpValue4.ToString("X4");
            }

            if (tmpValue1 < 8)
            {
                switch (tmpValue1 - 6)
                {
                    case 0:
                        localCaptureData[index].FtLength = "";//2
                        break;
                    case 1:
                        localCaptureData[index].FtLength = captureDataBuff[size].ToString("X2");
                        size += 1;
                        break;

                    default:
                        localCaptureData[index].FtLength = "";
                        break;
                }

            }
            else
            {
                if (ringBuffer && (size + 2) > bufSize)
                {
                    for (i = 0; i < 2; i++)
                    {
                        if (size >= bufSize)
                        {
                            size = 0;
                        }
                        tmpByte[i] = captureDataBuff[size];
                        size++;
                    }
                    tmpValue5 = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref tmpByte[0], 0, 2));
                }
                else
                {
                    tmpValue5 = (uint)(UnsafeCall.unsafe_chg_ToByteArray2(ref captureDataBuff[0], size, 2));
                    size += 2;
                }
                localCaptureData[index].FtLength = tmpValue5.ToString("X4");
            }
            //16バイト目以降はデータ部
            if (tmpValue1 < 9) // Lengthを見て不要なデータの場合はスキップ
            {
                // A length of 8 or less means header fields only, so there is no payload to show.
                localCaptureData[index].Data = "";
            }
            else
            {
                // Payload length is frame length minus the 8 header-field bytes, capped at 60:
                // length 68 decodes 60 bytes, 69 shows the error box, sets data_size_result false
                // and returns with size at the payload start, skipping the payload and padding.
                tmpValue6 = tmpValue1 - 8; // Dataを求める
                if (tmpValue6 > (60))//Data Max Length 60
                {
                    System.Windows.Forms.MessageBox.Show("Data length error occurred.\r\n" + "FlameSize = " + tmpValue6.ToString(), "ERROR",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    data_size_result = false;
                    return size;
                }

                data_size_result = true;
                localCaptureData[index].Data = "";

                // Each payload byte is stored as two hex digits plus a space, three characters per
                // byte; makeLogData relies on this when it cuts Data with Substring(n * 3, 3), and
                // dataFiltering2 strips the spaces.
                for (i = 1; i <= tmpValue6; i++)
                {
                    if (ringBuffer && (size == bufSize))
                    {
                        size = 0;
                    }
                    localCaptureData[index].Data = localCaptureData[index].Data + captureDataBuff[size].ToString("X2");
                    size ++;
                    localCaptureData[index].Data = localCaptureData[index].Data + " ";
                }

            }

            // Pads so the frame's len + 24 bytes end on a multiple of 4: length 30 gives 54 % 4 =
            // 2, so 2 is added. Only the payload path can leave size at bufSize without wrapping
            // it here.
            tmpValue1 = (uint)((tmpValue1 + 24) % 4);

            if (tmpValue1 != 0)
            {
                size += (uint)(4 - tmpValue1);
            }


            return size;
        }

        #endregion

        #region Sort
        //kind 0: localCaptureData, 1: filterCaptureData
        public static void quickSort(int kind, ulong left, ulong right)
        {
            // Recursive Hoare-style quicksort on ul64TimeStamp over the inclusive range
            // left..right of the array picked by kind (0 = localCaptureData, anything else =
            // filterCaptureData). Indices are ulong, so the caller must pass left <= right within
            // the filled part of the array. Records with equal timestamps can change their
            // relative order.
            LocalCaptureData[] sortData = (kind == 0) ? localCaptureData : filterCaptureData;
            ulong i = left;
            ulong j = right;
            // The pivot is the middle record's timestamp value, not its index, so swaps during
            // partitioning do not change it.
            ulong pivot = sortData[(left + right) / 2].ul64TimeStamp;

            while (true)
            {
                while(sortData[i].ul64TimeStamp < pivot)
                {
                    i++;
                }
                while (pivot < sortData[j].ul64TimeStamp)
                {
                    j--;
                }
                if(i >= j)
                {
                    break;
                }

                Swap(kind, i, j);
                i++;
                j--;

            }
            // With ulong indices, i - 1 would wrap when i is 0, so the i > 0 test must come first.
            if (i > 0 && left < (i - 1) )
            {
                quickSort(kind, left, i - 1);
            }
            if ((j + 1) < right)
            {
                quickSort(kind, j + 1, right);
            }
        }

        /// <summary>
        /// For the filter array the two slots are exchanged whole. For localCaptureData the fields
        /// are exchanged one by one and iLineNum is not touched, so each position keeps its own
        /// index + 1 line number while the frame data moves.
        /// </summary>
        private static void Swap(int kind, ulong i, ulong j)
        {
            if (kind != 0)
            {
                LocalCaptureData tmpFilterData = filterCaptureData[i];
                filterCaptureData[i] = filterCaptureData[j];
                filterCaptureData[j] = tmpFilterData;
                return;
            }

            string[] tmp = new string[7];

            // If either slot holds the trigger record, trigIndex follows it to its new slot.
            if ((long)i == trigIndex)
            {
                trigIndex = (int)j;
            }
            else if ((long)j == trigIndex)
            {
                trigIndex = (int)i;
            }

            uint tmpUsrFrameHeader = localCaptureData[i].usrFlameHeader;
            uint tmpFrameHeader = localCaptureData[i].ui32FlameHeader;
            ulong tmpTime = localCaptureData[i].ul64TimeStamp;
            tmp[1] = localCaptureData[i].DstAdr;
            tmp[2] = localCaptureData[i].SrcAdr;
            tmp[3] = localCaptureData[i].MsgClrl;
            tmp[4] = localCaptureData[i].FtLength;
            tmp[6] = localCaptureData[i].Data;

            localCaptureData[i].usrFlameHeader = localCaptureData[j].usrFlameHeader;
            localCaptureData[i].ui32FlameHeader = localCaptureData[j].ui32FlameHeader;
            localCaptureData[i].ul64TimeStamp = localCaptureData[j].ul64TimeStamp;
            localCaptureData[i].DstAdr = localCaptureData[j].DstAdr;
            localCaptureData[i].SrcAdr = localCaptureData[j].SrcAdr;
            localCaptureData[i].MsgClrl = localCaptureData[j].MsgClrl;
            localCaptureData[i].FtLength = localCaptureData[j].FtLength;
            localCaptureData[i].Data = localCaptureData[j].Data;

            localCaptureData[j].usrFlameHeader = tmpUsrFrameHeader;
            localCaptureData[j].ui32FlameHeader = tmpFrameHeader;
            localCaptureData[j].ul64TimeStamp = tmpTime;
            localCaptureData[j].DstAdr = tmp[1];
            localCaptureData[j].SrcAdr = tmp[2];
            localCaptureData[j].MsgClrl = tmp[3];
            localCaptureData[j].FtLength = tmp[4];
            localCaptureData[j].Data = tmp[6];
        }

        #endregion

        #region CaptureMemory
        //CaptureMemoryの表示
        public static void setCaptueMemory()
        {
            // Dumps bytes 0 to bufSize - 1 as hex, four bytes per group and 16 per line with an
            // eight-digit offset label. Each step reads i + 3, so bufSize must be a multiple of 4,
            // which it is when set from megabytes by logFileRead. At a line end both the %16 and
            // %8 tests are true, so new lines also get the two extra spaces and line up with the
            // first line's three spaces after the colon.
            uint i;
            int knbn = 0;
            int ofs = 0;
            StringBuilder tmp = new StringBuilder();

            GVal.form_CapMem.textBox_DBG_CAPMEM.Text = "";

            tmp.Append(" " + ofs.ToString("X8") + " :   ");
            ofs += 16;

            for (i = 0; i < bufSize; i += 4)
            {
                tmp.Append(captureDataBuff[i].ToString("X2")
                    + " " + captureDataBuff[i + 1].ToString("X2")
                    + " " + captureDataBuff[i + 2].ToString("X2")
                    + " " + captureDataBuff[i + 3].ToString("X2")
                    + "  ");

                knbn += 4;
                if ((knbn % 16) == 0)
                {
                    tmp.Append("\r\n");
                    tmp.Append(" " + ofs.ToString("X8") + " : ");
                    ofs += 16;
                }
               if ((knbn % 8) == 0)
               {
                   tmp.Append("  ");
               }
            }

            GVal.form_CapMem.textBox_DBG_CAPMEM.Text = tmp.ToString();
        }
        #endregion

        #region filter
        
        /// <summary>
        /// Toggles the filtered view. Turning it on recomputes the start and span of the capture,
        /// walks the first lineCnt records, and for every nibble position 0–511 enabled in
        /// Ana_Filter.filterFlg compares the record's hex digit with Ana_Filter.filterData. CompCnt
        /// starts at -1 (nothing checked), becomes 1 on a match and 0 on any mismatch, and 0 is
        /// sticky, so only records with at least one enabled position and no mismatch are copied.
        /// Turning it off returns to the full list and carries the selected row across.
        /// </summary>
        public static void dataFiltering2()
        {
            GVal.form_Main.label_ANA_ORIDATA.Text = "";

            if (dataFilterFlg == false)
            {
                getTopAddress();
                getCaptureSize(captureDataInfo.baseOfs);

                uint cntLoop;
                int compCntLoop;
                int restLoop;
                uint dstRow;
                int filterFlg;
                int CompCnt;
                string Dst;
                string DataStr;
                byte tmpResult;

                dstRow = 0;


                // The walk starts at the first frame; each getFlameInfo call below then moves
                // captureDataInfo.nextOfs to the following frame.
                captureDataInfo.nextOfs = captureDataInfo.baseOfs;
                
                uint DstAdrWordFlg = 0;
                uint nowPosition = 0;
                uint saveNextOfs = captureDataInfo.nextOfs;

                for (cntLoop = 0; cntLoop < lineCnt; cntLoop++)
                {
                    nowPosition = getDataTopAdr(captureDataInfo.nextOfs);
                    saveNextOfs = nowPosition;


                    DstAdrWordFlg = 1;

                    int tmpofs = (int)(captureDataInfo.nextOfs);
                    // Only captureDataInfo.len is used from this call in the loop; it bounds how
                    // far the nibble comparison may go.
                    getFlameInfo(captureDataInfo.nextOfs, captureDataInfo.captureSize);

                    CompCnt = -1;
                    // Spaces are removed so payload nibble p is character p of DataStr: "0A 1B "
                    // becomes "0A1B".
                    DataStr = localCaptureData[cntLoop].Data.Replace(" ", "");

                    for (compCntLoop = 0; compCntLoop < 512; compCntLoop++)
                    {
                        //フレーム長より後ろにフィルタ条件があれば不一致
                        if (compCntLoop > (int)(captureDataInfo.len * 2))
                        {
                            // A frame of len bytes has len * 2 nibbles; once the position passes
                            // that, any enabled position further on counts as a mismatch. Example:
                            // len 10 stops at position 21, and an enabled position at 21 or later
                            // rejects the record. Position 20 itself is still compared, because
                            // the test is > rather than >=.
                            for (restLoop = compCntLoop; restLoop < 512; restLoop++)
                            {
                                if (Ana_Filter.filterFlg[restLoop] == true)
                                {
                                    CompCnt = 0;
                                }
                            }
                            break;
                        }

                        if (compCntLoop % 2 == 0)
                        {
                            filterFlg = 0;
                        }
                        else
                        {
                            filterFlg = 1;
                        }

                        if (Ana_Filter.filterFlg[compCntLoop] == true)
                        {
                            if (compCntLoop < 16)
                            {
                                // Positions 0–3 are DstAdr nibbles in printed byte order: for a
                                // 4-character "ABCD", positions 0–1 read "CD" and 2–3 read "AB",
                                // matching makeLogData's swapped "CD AB"; for a 2-character value
                                // positions 0–1 read it directly and 2–3 are skipped. An empty
                                // field makes Substring throw ArgumentOutOfRangeException.
                                if (compCntLoop < 2)
                                {
                                    //Dst
                                    if (localCaptureData[cntLoop].DstAdr.Length < 4)
                                    {
                                        Dst = localCaptureData[cntLoop].DstAdr.Substring(compCntLoop, 1);
                                        tmpResult = (byte)System.Convert.ToInt32(Dst, 16);
                                    }
                                    else
                                    {
                                        Dst = localCaptureData[cntLoop].DstAdr.Substring(compCntLoop + 2, 1);
                                        tmpResult = (byte)System.Convert.ToInt32(Dst, 16);
                                    }

                                    // A match only moves CompCnt to 1 when no mismatch has been
                                    // recorded yet; a mismatch always sets 0.
                                    if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                    {
                                        if (CompCnt != 0)
                                        {
                                            CompCnt = 1;
                                        }
                                    }
                                    else
                                    {
                                        CompCnt = 0;
                                    }
                                }
                                else if (compCntLoop < 4)
                                {
                                    if (localCaptureData[cntLoop].DstAdr.Length >= 4)
                                    {
                                        Dst = localCaptureData[cntLoop].DstAdr.Substring(compCntLoop - 2, 1);
                                        tmpResult = (byte)System.Convert.ToInt32(Dst, 16);

                                        if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                        {
                                            if (CompCnt != 0)
                                            {
                                                CompCnt = 1;
                                            }
                                        }
                                        else
                                        {
                                            CompCnt = 0;
                                        }
                                    }
                                }
                                //Src
                                else if (compCntLoop < 8)
                                {
                                    // Positions 4–7 map SrcAdr the same way: 4-character values
                                    // give 4–5 on characters 2–3 and 6–7 on characters 0–1;
                                    // 2-character values give 4–5 on characters 0–1.
                                    if (compCntLoop < 6)
                                    {
                                        if (localCaptureData[cntLoop].SrcAdr.Length < 4)
                                        {
                                            Dst = localCaptureData[cntLoop].SrcAdr.Substring(compCntLoop - 4, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);
                                        }
                                        else
                                        {
                                            Dst = localCaptureData[cntLoop].SrcAdr.Substring(compCntLoop - 2, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);
                                        }

                                        if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                        {
                                            if (CompCnt != 0)
                                            {
                                                CompCnt = 1;
                                            }
                                        }
                                        else
                                        {
                                            CompCnt = 0;
                                        }
                                    }
                                    else
                                    {
                                        if (localCaptureData[cntLoop].SrcAdr.Length >= 4)
                                        {
                                            Dst = localCaptureData[cntLoop].SrcAdr.Substring(compCntLoop - 6, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);

                                            if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                            {
                                                if (CompCnt != 0)
                                                {
                                                    CompCnt = 1;
                                                }
                                            }
                                            else
                                            {
                                                CompCnt = 0;
                                            }
                                        }
                                    }
                                }
                                //Cmd
                                else if (compCntLoop < 12)
                                {
                                    // Positions 8–11 apply the same mapping to MsgClrl.
                                    if (compCntLoop < 10)
                                    {
                                        if (localCaptureData[cntLoop].MsgClrl.Length < 4)
                                        {
                                            Dst = localCaptureData[cntLoop].MsgClrl.Substring(compCntLoop - 8, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);
                                        }
                                        else
                                        {
                                            Dst = localCaptureData[cntLoop].MsgClrl.Substring(compCntLoop - 6, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);
                                        }

                                        if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                        {
                                            if (CompCnt != 0)
                                            {
                                                CompCnt = 1;
                                            }
                                        }
                                        else
                                        {
                                            CompCnt = 0;
                                        }
                                    }
                                    else
                                    {
                                        if (localCaptureData[cntLoop].MsgClrl.Length >= 4)
                                        {
                                            Dst = localCaptureData[cntLoop].MsgClrl.Substring(compCntLoop - 10, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);

                                            if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                            {
                                                if (CompCnt != 0)
                                                {
                                                    CompCnt = 1;
                                                }
                                            }
                                            else
                                            {
                                                CompCnt = 0;
                                            }
                                        }
                                    }
                                }
                                else if (compCntLoop < 16)
                                {
                                    // Positions 12–15 apply the same mapping to FtLength.
                                    if (compCntLoop < 14)
                                    {
                                        if (localCaptureData[cntLoop].FtLength.Length < 4)
                                        {
                                            Dst = localCaptureData[cntLoop].FtLength.Substring(compCntLoop - 12, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);
                                        }
                                        else
                                        {
                                            Dst = localCaptureData[cntLoop].FtLength.Substring(compCntLoop - 10, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);
                                        }

                                        if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                        {
                                            if (CompCnt != 0)
                                            {
                                                CompCnt = 1;
                                            }
                                        }
                                        else
                                        {
                                            CompCnt = 0;
                                        }
                                    }
                                    else
                                    {
                                        if (localCaptureData[cntLoop].FtLength.Length >= 4)
                                        {
                                            Dst = localCaptureData[cntLoop].FtLength.Substring(compCntLoop - 14, 1);
                                            tmpResult = (byte)System.Convert.ToInt32(Dst, 16);

                                            if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                            {
                                                if (CompCnt != 0)
                                                {
                                                    CompCnt = 1;
                                                }
                                            }
                                            else
                                            {
                                                CompCnt = 0;
                                            }
                                        }
                                    }
                                }
                            }
                            //16バイト目以降はデータ部
                            else
                            {
                                // Payload positions start at 16; a position past the end of
                                // DataStr counts as a mismatch.
                                if (DataStr.Length > (compCntLoop - 16))
                                {
                                    Dst = DataStr.Substring((int)(compCntLoop - 16), 1);
                                    tmpResult = (byte)System.Convert.ToInt32(Dst, 16);

                                    if (tmpResult == Ana_Filter.filterData[compCntLoop])
                                    {
                                        if (CompCnt != 0)
                                        {
                                            CompCnt = 1;
                                        }
                                    }
                                    else
                                    {
                                        CompCnt = 0;
                                    }
                                }
                                else
                                {
                                    CompCnt = 0;
                                }

                            }
                        }
                    }
                
                    // Matches are packed at consecutive dstRow slots, so
                    // filterCaptureData[0..dstRow-1] holds exactly the accepted records.
                    if (CompCnt == 1)
                    {
                        dispDataExchange2((uint)dstRow, (uint)cntLoop);
                        dstRow++;
                    }

                }
                
                // dstRow is a uint, so dstRow - 1 would wrap for 0; requiring at least 2 also
                // skips a pointless sort of one row.
                if ( dstRow >= 2)
                {
                    quickSort(1, 0, dstRow - 1);
                }
            

                dataFilterFlg = true;


                GVal.form_Main.listViewEx2.BringToFront();
                GVal.form_Main.listViewEx1.SendToBack();

                // Setting the virtual size to 0 before the new count makes the list drop its old
                // row count even when the new count equals the old one.
                GVal.form_Main.listViewEx2.VirtualListSize = 0;
                GVal.form_Main.listViewEx2.VirtualListSize = (int)dstRow;
                GVal.form_Main.listViewEx2.Invalidate();
                GVal.form_Main.ActiveControl = GVal.form_Main.listViewEx2;

                // Chained assignment clears both the filtered selection and the row to return to.
                selectIndexNo = filterLine = -1;
                GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Text = "&Filter\r\n[ ON ]";
                GVal.form_Main.toolStripSplitButton_ANA_FILTER2.BackColor = System.Drawing.Color.Yellow;

            }
            else
            {
                // Leaving the filter: a selected filtered row is mapped back to its original row
                // through iLineNum - 1 (iLineNum 57 gives row 56), which is remembered in
                // filterLine and filterPosition and marked by OR-ing 2 into its user frame header.
                dataFilterFlg = false;

                if (selectIndexNo != -1)
                {
                    selectline = filterCaptureData[selectIndexNo].iLineNum;
                    selectline--;
                    filterLine = selectline;
                }

                GVal.form_Main.listViewEx1.BringToFront();
                GVal.form_Main.listViewEx2.SendToBack();

                if (selectIndexNo != -1)
                {
                    localCaptureData[selectline].usrFlameHeader = localCaptureData[selectline].usrFlameHeader | 2u;
                    filterPosition = selectline;

                    GVal.form_Main.ActiveControl = GVal.form_Main.listViewEx1;
                    if (GVal.form_Main.listViewEx1.SelectedIndices.Contains(selectline)) GVal.form_Main.listViewEx1.Items[selectline].Selected = false; //この処理がないとリストビューが選択出来ない
                    GVal.form_Main.listViewEx1.Items[selectline].Focused = false;
                    GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
                    GVal.form_Main.listViewEx1.EnsureVisible(selectline);
                    GVal.form_Main.listViewEx1.Refresh();
                }
                else
                {
                    // With no selection, bit value 2 is cleared on whatever row selectline last
                    // held; 0xFFffffff - 2u is 0xFFFFFFFD, so a header of 0x7 becomes 0x5.
                    localCaptureData[selectline].usrFlameHeader = localCaptureData[selectline].usrFlameHeader & (0xFFffffff - 2u);
                    if (GVal.form_Main.listViewEx1.Items.Count != 0)
                    {
                        GVal.form_Main.listViewEx1.Items[0].Selected = true;
                        GVal.form_Main.listViewEx1.Items[0].Focused = true;
                        GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
                        GVal.form_Main.listViewEx1.EnsureVisible(0);
                        GVal.form_Main.listViewEx1.Refresh();
                    }
                }
                
                GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Text = "&Filter\r\n[ OFF ]";
                GVal.form_Main.toolStripSplitButton_ANA_FILTER2.BackColor = System.Drawing.Color.White;
                

            }

        }

        /// <summary>
        /// Returns ofs advanced by 24 bytes (8 + 4 + 4 + 8), wrapping in ring mode: bufSize 100,
        /// ofs 90 gives 114 - 100 = 14. Here the increment comes before the wrap test, which gives
        /// the same result as the test-first loops in makeDispData.
        /// </summary>
        public static uint getDataTopAdr(uint ofs)
        {
            
            if (ringBuffer && (ofs + 8 + 4 + 4 + 8) > bufSize) 
            {
            	for(uint i = 0; i < (8+4+4+8); i++)
                {
                    ofs++;
                    if (ofs >= bufSize)
                    {
                        ofs = 0;
                    }
                }
            }
            else
            {
                ofs += (8+4+4+8); // Portの情報を飛ばす
            }
            
            return ofs;

        }

        /// <summary>
        /// Copies record src into slot dst of localCaptureData and sets iLineNum to src + 1;
        /// usrFlameHeader is not copied, so dst keeps its own flag bits.
        /// </summary>
        public static void dispDataExchange(uint dst, uint src)
        {
            #region SrcからDstに値を移動させる

            localCaptureData[dst].iLineNum = (int)src + 1;
            localCaptureData[dst].ui32FlameHeader = localCaptureData[src].ui32FlameHeader;
            localCaptureData[dst].ul64TimeStamp = localCaptureData[src].ul64TimeStamp;
            localCaptureData[dst].DstAdr = localCaptureData[src].DstAdr;
            localCaptureData[dst].SrcAdr = localCaptureData[src].SrcAdr;
            localCaptureData[dst].MsgClrl = localCaptureData[src].MsgClrl;
            localCaptureData[dst].FtLength = localCaptureData[src].FtLength;
            localCaptureData[dst].Data = localCaptureData[src].Data;
            #endregion 
        }

        /// <summary>
        /// Copies record src of localCaptureData into slot dst of filterCaptureData, with iLineNum
        /// set to src + 1 so the filtered row can be mapped back; usrFlameHeader is not copied, so
        /// the filtered slot keeps whatever header it already held.
        /// </summary>
        public static void dispDataExchange2(uint dst, uint src)
        {
            #region SrcからDstに値を移動させる

            filterCaptureData[dst].iLineNum = (int)src + 1;
            filterCaptureData[dst].ui32FlameHeader = localCaptureData[src].ui32FlameHeader;
            filterCaptureData[dst].ul64TimeStamp = localCaptureData[src].ul64TimeStamp;
            filterCaptureData[dst].DstAdr = localCaptureData[src].DstAdr;
            filterCaptureData[dst].SrcAdr = localCaptureData[src].SrcAdr;
            filterCaptureData[dst].MsgClrl = localCaptureData[src].MsgClrl;
            filterCaptureData[dst].FtLength = localCaptureData[src].FtLength;
            filterCaptureData[dst].Data = localCaptureData[src].Data;
            #endregion 

        }

        public static void dispFilterDataMake(uint dst, uint src)
        {
        }
            
        #endregion

        #region Subroutine
        //文字列からASCII 
        public static string strToAscii(string str)
        {
            // Turns a hex byte string into one display character: codes 33–126 become that
            // character, except 0x5C, which shows as "."; space, control codes and anything above
            // 126 also show as ".". Example: "41" gives "A", "20" gives ".". Text that is not
            // valid hex makes Convert.ToInt32 throw.
            int val = System.Convert.ToInt32(str, 16);
            if (val > 32 && val < 0x7f)
            {
                if (val == 0x5c)
                {
                    return ".";
                }
                else
                {
                    return (Convert.ToChar(val)).ToString();
                }
            }
            else
            {
                return ".";
            }
        }

        /// <summary>
        /// Win32 profile reader: copies the value of key lpKeyName in section lpAppName of
        /// lpFileName into lpReturnedString, or lpDefault when the key is missing, and returns the
        /// number of characters copied.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(
    string lpAppName,
    string lpKeyName,
    string lpDefault,
    System.Text.StringBuilder lpReturnedString,
    uint nSize,
    string lpFileName);

        /// <summary>
        /// Win32 profile writer: stores lpString under the key and section in lpFileName, creating
        /// the file or section when needed.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(
    string lpAppName,
    string lpKeyName,
    string lpString,
    string lpFileName);

        #endregion

    }

}
