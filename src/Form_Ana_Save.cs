/*
 * Saves a chosen range of captured records, given as 1-based start and end numbers, to a file as a
 * raw binary image or as text. logSave checks the range, maps the start through the filter list
 * when a filter is on, asks for a file name, tests that the file can be opened exclusively, and
 * then starts the background worker with 0-based bounds. DoWork either walks the capture ring
 * buffer to find each record's offset and writes a header plus the raw bytes, or formats each
 * record's fields as a hex dump or as a comma-separated row. Progress, cancellation and completion
 * come back to the UI through ProgressChanged, RunWorkerCompleted and the Invoke calls to
 * logResetCtrl and chgCursor. State is shared through the static Analyze fields and the GVal form
 * instances.
 */
namespace DORMELIA
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class Form_Ana_Save : Form
    {
        /// <summary>
        /// Runs DoWork off the UI thread. InitializeComponent turns on progress reports and
        /// cancellation.
        /// </summary>
        private BackgroundWorker backgroundWorker_LOGSAVE;
        internal GroupBox groupBox_LOG_RPOS;
        internal GroupBox groupBox_LOG_SMODE;
        private Label label1;
        private Label label2;
        internal RadioButton radioButton_LOG_BINARY;
        internal RadioButton radioButton_LOG_TEXT;
        internal TextBox textBox_LOG_ENDR;
        internal TextBox textBox_LOG_STARTR;
        internal Button button_LOG_CANCEL;
        internal Button button_LOG_OK;
        private IContainer components;
        /// <summary>
        /// Last record to save. logSave sets it from the End box as a 1-based number and lowers it
        /// to 0-based before the worker starts. DoWork then reads it.
        /// </summary>
        private int endWork;
        internal ProgressBar progressBar_LOGSAVE;
        /// <summary>
        /// First record to save. It is 1-based after parsing, and with a filter on it is replaced
        /// by a 1-based position in the filtered list. It is lowered to 0-based before the worker
        /// starts.
        /// </summary>
        private int startWork;

        public Form_Ana_Save()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs on the worker thread with startWork and endWork already 0-based. Every exit path
        /// returns the controls and cursor through Invoke, because those calls touch UI controls.
        /// In binary mode it writes a 40-byte header and then the record bytes copied out of
        /// captureDataBuff. In text mode it builds each record's text from localCaptureData or
        /// filterCaptureData and writes it to the file.
        /// </summary>
        private void backgroundWorker_LOGSAVE_DoWork(object sender, DoWorkEventArgs e)
        {
            int lastWork;
            bool chk;
            // These 8 characters become the first 8 bytes of a binary save.
            string checkData = "MlnkAnaB";
            char[] chArray = new char[8];
            byte[] buffer = new byte[8];
            // Both text formats are written with this encoding.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            BackgroundWorker worker = (BackgroundWorker) sender;
            chgCursorDelegate cursorDelegate = new chgCursorDelegate(this.chgCursor);
            // Any mode other than 0 makes chgCursor show the AppStarting cursor on both forms.
            this.Invoke(cursorDelegate, new object[] { 1 });
            chk = false;
            int dataCnt = 0;
            int ringFlag = 0;
            int recordCnt = 0;
            int sleepCnt = 0;
            // In text mode lastWork ends up equal to endWork, the last 0-based record to write.
            if (GVal.form_Ana_Save.radioButton_LOG_BINARY.Checked)
            {
                lastWork = GVal.form_Main.listViewEx1.VirtualListSize;
            }
            else
            {
                if (Analyze.dataFilterFlg)
                {
                    lastWork = GVal.form_Main.listViewEx2.VirtualListSize;
                }
                else
                {
                    lastWork = GVal.form_Main.listViewEx1.VirtualListSize;
                }
                lastWork = this.endWork;
            }
            // When lastWork is not positive, no file is touched and only the controls and cursor
            // are reset.
            if (lastWork > 0)
            {
                // The file that logSave created or checked is removed, so the Append streams below
                // start from an empty file.
                File.Delete(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName);
                if (GVal.form_Ana_Save.radioButton_LOG_BINARY.Checked)
                {
                    uint[] recordOfs;
                    FileStream stream;
                    byte[] buffer2;
                    byte[] buffer3;
                    byte[] buffer4;
                    byte[] buffer5;
                    byte[] buffer6;
                    Analyze.getTopAddress();
                    Analyze.getCaptureSize(Analyze.captureDataInfo.baseOfs);
                    // The first walk starts from baseOfs.
                    Analyze.captureDataInfo.nextOfs = Analyze.captureDataInfo.baseOfs;
                    int recordNo = 0;
                    uint startOfs = 0;
                    uint endOfs = 0;
                    recordCnt = 0;
                    // Walks the capture one record at a time until captureDataInfo.size reaches
                    // captureSize, counting records in recordCnt. The checks run before the break,
                    // so the offset after the final record is still caught when endWork is the
                    // last one.
                    while (true)
                    {
                        if (recordNo == this.startWork)
                        {
                            startOfs = Analyze.captureDataInfo.nextOfs;
                        }
                        // Keeps the offset just past record endWork, where the saved data ends.
                        if (recordNo == (this.endWork + 1))
                        {
                            endOfs = Analyze.captureDataInfo.nextOfs;
                        }
                        if (Analyze.captureDataInfo.size >= Analyze.captureDataInfo.captureSize)
                        {
                            break;
                        }
                        Analyze.getFlameInfo(Analyze.captureDataInfo.nextOfs, Analyze.captureDataInfo.captureSize);
                        recordNo++;
                        recordCnt++;
                    }
                    // recordOfs gets one slot per counted record and holds each record's start
                    // offset, from a second walk that starts at baseOfs.
                    recordOfs = new uint[recordCnt];
                    // nextOfs is rewound so the second walk visits the same offsets as the first.
                    Analyze.captureDataInfo.nextOfs = Analyze.captureDataInfo.baseOfs;
                    for (recordNo = 0; recordNo < recordCnt; recordNo++)
                    {
                        recordOfs[recordNo] = Analyze.captureDataInfo.nextOfs;
                        Analyze.getFlameInfo(Analyze.captureDataInfo.nextOfs, Analyze.captureDataInfo.captureSize);
                    }
                    // Header layout, each field appended through its own stream: 8 bytes of
                    // checkData, the digit "0", the ringFlag digit, ten zeros, the data length as
                    // 10 digits, and the buffer-size setting as 10 digits. That comes to 8 + 1 + 1
                    // + 10 + 10 + 10 = 40 bytes.
                    stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Append, FileAccess.Write);
                    // Casting each char to byte keeps its low 8 bits.
                    chArray = checkData.ToCharArray(0, 8);
                    for (int i = 0; i < 8; i++)
                    {
                        buffer[i] = (byte) chArray[i];
                    }
                    stream.Write(buffer, 0, 8);
                    stream.Close();
                    stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Append, FileAccess.Write);
                    // Formatting 0 with D1 gives the single character "0", which is one byte in
                    // Shift_JIS.
                    buffer2 = Encoding.GetEncoding("shift_jis").GetBytes(0.ToString("D1"));
                    stream.Write(buffer2, 0, 1);
                    stream.Close();
                    stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Append, FileAccess.Write);
                    if (Analyze.ringBuffer)
                    {
                        ringFlag = 0;
                    }
                    else
                    {
                        ringFlag = 0;
                    }
                    buffer3 = Encoding.GetEncoding("shift_jis").GetBytes(ringFlag.ToString("D1"));
                    stream.Write(buffer3, 0, 1);
                    stream.Close();
                    stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Append, FileAccess.Write);
                    // Formatting 0 with D10 gives "0000000000".
                    buffer4 = Encoding.GetEncoding("shift_jis").GetBytes(0.ToString("D10"));
                    stream.Write(buffer4, 0, 10);
                    stream.Close();
                    stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Append, FileAccess.Write);
                    // This is the byte distance from startOfs forward to endOfs around the ring.
                    // For example, bufSize 1000, startOfs 900 and endOfs 100 give (100 + 1000 -
                    // 900) % 1000 = 200. Equal offsets give 0.
                    int fieldValue = (int) ((endOfs + Analyze.bufSize - startOfs) % Analyze.bufSize);
                    buffer5 = Encoding.GetEncoding("shift_jis").GetBytes(fieldValue.ToString("D10"));
                    stream.Write(buffer5, 0, 10);
                    stream.Close();
                    stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Append, FileAccess.Write);
                    // The setting's decimal value is cut to an int before it is formatted as 10
                    // digits.
                    fieldValue = (int) GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value;
                    buffer6 = Encoding.GetEncoding("shift_jis").GetBytes(fieldValue.ToString("D10"));
                    stream.Write(buffer6, 0, 10);
                    stream.Close();
                    // The record-by-record write starts at startOfs, and getFlameInfo moves
                    // nextOfs on after each record.
                    Analyze.captureDataInfo.nextOfs = startOfs;
                    uint offset = 0;
                    uint recordSize = 0;
                    recordNo = this.startWork;
                    int forwardNo;
                    int backNo;
                    // For each record from startWork through endWork, the record's timestamp is
                    // checked against row recordNo. On a match, the write offset is nextOfs.
                    // Otherwise a search looks for the nearest offset with a matching timestamp.
                    // recordSize comes back from timestamp_chk as the padded record length.
                    do
                    {
                        int progress;
                        if (worker.CancellationPending)
                        {
                            // Setting e.Cancel makes RunWorkerCompleted delete the partly written
                            // file. The controls are reset here, before returning.
                            this.Invoke(new logResetCtrlDelegate(this.logResetCtrl));
                            e.Cancel = true;
                            this.Invoke(cursorDelegate, new object[] { 0 });
                            GC.Collect();
                            return;
                        }
                        if (this.startWork != this.endWork)
                        {
                            // For example, startWork 10, endWork 20 and recordNo 15 give 50 %. No
                            // progress is reported when only one record is saved, which also
                            // avoids dividing by zero.
                            progress = (int) ((double) (recordNo - this.startWork) / (this.endWork - this.startWork) * 100.0);
                            worker.ReportProgress(progress);
                        }
                        // When this returns true, recordSize holds the padded length of the record
                        // at recordOfs[recordNo].
                        chk = this.timestamp_chk(recordOfs[recordNo], ref recordSize, recordNo);
                        if (chk)
                        {
                            offset = Analyze.captureDataInfo.nextOfs;
                        }
                        else
                        {
                            bool found = false;
                            bool backEnd = false;
                            bool forwardEnd = false;
                            backNo = forwardNo = recordNo;
                            // Searches outward from recordNo, one step back and then one step
                            // forward per pass, so the nearest offset whose timestamp matches row
                            // recordNo wins, with the earlier side taking priority at equal
                            // distance. The loop runs until a match is found or both ends of
                            // recordOfs are passed.
                            do
                            {
                                backNo--;
                                if (backNo < 0)
                                {
                                    backEnd = true;
                                }
                                else
                                {
                                    chk = this.timestamp_chk(recordOfs[backNo], ref recordSize, recordNo);
                                    if (chk)
                                    {
                                        offset = recordOfs[backNo];
                                        found = true;
                                        break;
                                    }
                                }
                                forwardNo++;
                                if (forwardNo > (recordCnt - 1))
                                {
                                    forwardEnd = true;
                                }
                                else
                                {
                                    chk = this.timestamp_chk(recordOfs[forwardNo], ref recordSize, recordNo);
                                    if (chk)
                                    {
                                        offset = recordOfs[forwardNo];
                                        found = true;
                                        break;
                                    }
                                }
                            }
                            while (!forwardEnd || !backEnd);
                            if (!found)
                            {
                                // This path returns without setting e.Cancel, so the bytes written
                                // so far stay in the file.
                                MessageBox.Show("Write error has occurred.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.Invoke(new logResetCtrlDelegate(this.logResetCtrl));
                                this.Invoke(cursorDelegate, new object[] { 0 });
                                GC.Collect();
                                return;
                            }
                        }
                        // Each record gets its own Append stream, which is closed after the write.
                        stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Append, FileAccess.Write);
                        // The record wraps the ring buffer, so it is written as the tail and then
                        // the head. For example, with bufSize 1000, offset 990 and recordSize 30,
                        // bytes 990..999 are written first and then bytes 0..19.
                        if ((offset + recordSize) > Analyze.bufSize)
                        {
                            stream.Write(Analyze.captureDataBuff, (int) offset, (int) (Analyze.bufSize - offset));
                            stream.Write(Analyze.captureDataBuff, 0, (int) ((offset + recordSize) - Analyze.bufSize));
                            stream.Close();
                        }
                        else
                        {
                            // The whole record lies before bufSize, so a single write copies it.
                            stream.Write(Analyze.captureDataBuff, (int) offset, (int) recordSize);
                            stream.Close();
                        }
                        // Moves nextOfs to the next record for the following pass.
                        Analyze.getFlameInfo(Analyze.captureDataInfo.nextOfs, Analyze.captureDataInfo.captureSize);
                        recordNo++;
                    }
                    while (recordNo <= this.endWork);
                }
                else
                {
                    int recordNo;
                    int progress;
                    string logText = "";
                    // filterIndex indexes filterCaptureData and starts at startWork. It is used
                    // only when the filter is on.
                    int filterIndex = this.startWork;
                    // recordNo runs from startWork through lastWork inclusive.
                    for (recordNo = this.startWork; recordNo <= lastWork; recordNo++)
                    {
                        string workText;
                        int iLineNum;
                        uint ui32FlameHeader;
                        string timeStamp;
                        string dstAdr;
                        string srcAdr;
                        string msgClrl;
                        string ftLength;
                        string data;
                        if (worker.CancellationPending)
                        {
                            this.Invoke(new logResetCtrlDelegate(this.logResetCtrl));
                            e.Cancel = true;
                            this.Invoke(cursorDelegate, new object[] { 0 });
                            GC.Collect();
                            return;
                        }
                        // Progress is reported only when the range spans more than one record,
                        // which also avoids dividing by zero.
                        if (this.startWork != lastWork)
                        {
                            progress = (int) ((double) (recordNo - this.startWork) / (lastWork - this.startWork) * 100.0);
                            worker.ReportProgress(progress);
                        }
                        // Analyze.selectIndexNo follows the record being written.
                        Analyze.selectIndexNo = recordNo;
                        string lineNoText = "";
                        if (!Analyze.dataFilterFlg)
                        {
                            // Without a filter, row recordNo of localCaptureData is read directly.
                            iLineNum = Analyze.localCaptureData[recordNo].iLineNum;
                            // D20 pads the 64-bit timestamp to 20 digits. For example, 12345
                            // becomes "00000000000000012345".
                            timeStamp = Analyze.localCaptureData[recordNo].ul64TimeStamp.ToString("D20");
                            ui32FlameHeader = Analyze.localCaptureData[recordNo].ui32FlameHeader;
                            dstAdr = Analyze.localCaptureData[recordNo].DstAdr;
                            srcAdr = Analyze.localCaptureData[recordNo].SrcAdr;
                            msgClrl = Analyze.localCaptureData[recordNo].MsgClrl;
                            ftLength = Analyze.localCaptureData[recordNo].FtLength;
                            data = Analyze.localCaptureData[recordNo].Data;
                        }
                        else
                        {
                            iLineNum = Analyze.filterCaptureData[filterIndex].iLineNum;
                            // In filter mode, only the rows whose 1-based iLineNum equals
                            // recordNo + 1 are written. filterIndex moves on only when a row is
                            // written.
                            if (recordNo != (iLineNum - 1))
                            {
                                continue;
                            }
                            timeStamp = Analyze.filterCaptureData[filterIndex].ul64TimeStamp.ToString("D20");
                            ui32FlameHeader = Analyze.filterCaptureData[filterIndex].ui32FlameHeader;
                            dstAdr = Analyze.filterCaptureData[filterIndex].DstAdr;
                            srcAdr = Analyze.filterCaptureData[filterIndex].SrcAdr;
                            msgClrl = Analyze.filterCaptureData[filterIndex].MsgClrl;
                            ftLength = Analyze.filterCaptureData[filterIndex].FtLength;
                            data = Analyze.filterCaptureData[filterIndex].Data;
                            filterIndex++;
                        }
                        // FilterIndex is 1-based, so 1 is the first filter, "Txt Files", which
                        // gets the hex-dump layout. Any other choice gets the comma-separated
                        // layout.
                        if (GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FilterIndex == 1)
                        {
                            dataCnt = 0;
                            // The frame length is the upper 16 bits of the header. For example,
                            // 0x00140000 gives 20.
                            int flameLength = (int) ((ui32FlameHeader & 0xffff0000u) >> 16);
                            // The date written is the current date at save time, not a value read
                            // from the record.
                            string today = DateTime.Now.ToString("yyyy/MM/dd");
                            workText = "";
                            string timeText = timeStamp;
                            // With the three inserts, the 20 digits split into groups of 11, 3, 3
                            // and 3. For example, "00000000000000012345" becomes
                            // "00000000000:000:012:345".
                            timeText = timeText.Insert(11, ":");
                            timeText = timeText.Insert(15, ":");
                            timeText = timeText.Insert(19, ":");
                            // An iLineNum of -1 leaves the record number empty.
                            if (iLineNum == -1)
                            {
                                lineNoText = "";
                            }
                            else
                            {
                                lineNoText = iLineNum.ToString("D8");
                            }
                            logText += "Recoed#" + lineNoText + "          Captured on " + today + " at " + timeText + " Length = " + flameLength.ToString() + "\r\n";
                            logText += "        +0 +1 +2 +3 +4 +5 +6 +7   +8 +9 +A +B +C +D +E +F\r\n";
                            int rowNo = 0;
                            // Every dump row starts with a label of its byte offset, such as "
                            // 00: " for the first row.
                            logText += "    " + (rowNo * 16).ToString("D2") + ": ";
                            // A 4-character field holds two bytes, and they are written low pair
                            // first. For example, "1234" is written as "34 12" and counts 2 bytes.
                            // A field of any other length is copied as it stands and counts 1
                            // byte. An empty field adds nothing and counts nothing.
                            if (dstAdr != "")
                            {
                                if (dstAdr.Length == 4)
                                {
                                    workText = dstAdr.Substring(0, 2);
                                    string lowByte = dstAdr.Substring(2, 2);
                                    logText += (lowByte + workText).Insert(2, " ");
                                    dataCnt += 2;
                                }
                                else
                                {
                                    logText += dstAdr;
                                    dataCnt++;
                                }
                            }
                            logText += " ";
                            if (srcAdr != "")
                            {
                                if (srcAdr.Length == 4)
                                {
                                    workText = srcAdr.Substring(0, 2);
                                    string lowByte = srcAdr.Substring(2, 2);
                                    logText += (lowByte + workText).Insert(2, " ");
                                    dataCnt += 2;
                                }
                                else
                                {
                                    logText += srcAdr;
                                    dataCnt++;
                                }
                            }
                            logText += " ";
                            if (msgClrl != "")
                            {
                                if (msgClrl.Length == 4)
                                {
                                    workText = msgClrl.Substring(0, 2);
                                    string lowByte = msgClrl.Substring(2, 2);
                                    logText += (lowByte + workText).Insert(2, " ");
                                    dataCnt += 2;
                                }
                                else
                                {
                                    logText += msgClrl;
                                    dataCnt++;
                                }
                            }
                            logText += " ";
                            if (ftLength != "")
                            {
                                if (ftLength.Length == 4)
                                {
                                    workText = ftLength.Substring(0, 2);
                                    string lowByte = ftLength.Substring(2, 2);
                                    logText += (lowByte + workText).Insert(2, " ");
                                    dataCnt += 2;
                                }
                                else
                                {
                                    logText += ftLength;
                                    dataCnt++;
                                }
                            }
                            logText += "   ";
                            workText = "";
                            // The frame length minus 8 gives the number of payload bytes. Each
                            // byte takes 3 characters in data, so byte i starts at index i * 3.
                            // With a frame length of 8 or less, no payload is written.
                            for (int i = 0; i < (flameLength - 8); i++)
                            {
                                workText += data.Substring(i * 3, 3);
                                dataCnt++;
                                // dataCnt counts the bytes on the row, including the header fields.
                                // Every 16 bytes a new labelled row starts, and after 8 bytes an
                                // extra gap is added.
                                if ((dataCnt % 16) == 0)
                                {
                                    rowNo++;
                                    workText += "\r\n";
                                    workText += "    " + (rowNo * 16).ToString("D2") + ": ";
                                }
                                else if ((dataCnt % 8) == 0)
                                {
                                    workText += "  ";
                                }
                            }
                            // Cutting 8 characters drops the label of the row just opened, such as
                            // "    32: ", while its line break stays. The two breaks added next
                            // then make three, the same as in the other case.
                            if ((dataCnt % 16) == 0)
                            {
                                workText = workText.Remove(workText.Length - 8, 8);
                            }
                            logText += workText;
                            if ((dataCnt % 16) == 0)
                            {
                                logText += "\r\n\r\n";
                            }
                            else
                            {
                                logText += "\r\n\r\n\r\n";
                            }
                            // The first record (recordNo 0) replaces the file's content, and later
                            // records append to it.
                            if (recordNo == 0)
                            {
                                File.WriteAllText(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, logText, encoding);
                            }
                            else
                            {
                                File.AppendAllText(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, logText, encoding);
                            }
                            // logText is cleared after each write, so it holds only one record at
                            // a time.
                            logText = "";
                        }
                        else
                        {
                            // Builds the same fields as the dump layout, but as one line per
                            // record with commas between values.
                            dataCnt = 0;
                            int flameLength = (int) ((ui32FlameHeader & 0xffff0000u) >> 16);
                            string today = DateTime.Now.ToString("yyyy/MM/dd");
                            workText = "";
                            string timeText = timeStamp;
                            timeText = timeText.Insert(11, ":");
                            timeText = timeText.Insert(15, ":");
                            timeText = timeText.Insert(19, ":");
                            if (iLineNum == -1)
                            {
                                lineNoText = "";
                            }
                            else
                            {
                                lineNoText = iLineNum.ToString("D8");
                            }
                            logText += "Recoed#" + lineNoText + ",Captured on " + today + " at " + timeText + ",Length = " + flameLength.ToString() + ",";
                            if (dstAdr != "")
                            {
                                if (dstAdr.Length == 4)
                                {
                                    workText = dstAdr.Substring(0, 2);
                                    string lowByte = dstAdr.Substring(2, 2);
                                    // The low byte pair is written first, so "1234" becomes
                                    // "34,12".
                                    logText += (lowByte + workText).Insert(2, ",");
                                    dataCnt += 2;
                                }
                                else
                                {
                                    logText += dstAdr;
                                    dataCnt++;
                                }
                            }
                            logText += ",";
                            if (srcAdr != "")
                            {
                                if (srcAdr.Length == 4)
                                {
                                    workText = srcAdr.Substring(0, 2);
                                    string lowByte = srcAdr.Substring(2, 2);
                                    logText += (lowByte + workText).Insert(2, ",");
                                    dataCnt += 2;
                                }
                                else
                                {
                                    logText += srcAdr;
                                    dataCnt++;
                                }
                            }
                            logText += ",";
                            if (msgClrl != "")
                            {
                                if (msgClrl.Length == 4)
                                {
                                    workText = msgClrl.Substring(0, 2);
                                    string lowByte = msgClrl.Substring(2, 2);
                                    logText += (lowByte + workText).Insert(2, ",");
                                    dataCnt += 2;
                                }
                                else
                                {
                                    logText += msgClrl;
                                    dataCnt++;
                                }
                            }
                            logText += ",";
                            if (ftLength != "")
                            {
                                if (ftLength.Length == 4)
                                {
                                    workText = ftLength.Substring(0, 2);
                                    string lowByte = ftLength.Substring(2, 2);
                                    logText += (lowByte + workText).Insert(2, ",");
                                    dataCnt += 2;
                                }
                                else
                                {
                                    logText += ftLength;
                                    dataCnt++;
                                }
                            }
                            logText += ",";
                            workText = "";
                            for (int i = 0; i < (flameLength - 8); i++)
                            {
                                // Only the first two characters of each 3-character byte group are
                                // kept, and each is followed by a comma. Each line therefore ends
                                // with a comma before the line break.
                                workText += data.Substring(i * 3, 2);
                                workText += ",";
                                dataCnt++;
                            }
                            logText += workText;
                            logText += "\r\n";
                            if (recordNo == 0)
                            {
                                File.WriteAllText(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, logText, encoding);
                            }
                            else
                            {
                                File.AppendAllText(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, logText, encoding);
                            }
                            logText = "";
                        }
                    }
                }
                if ((sleepCnt % 10000) == 0)
                {
                    Thread.Sleep(1);
                }
                sleepCnt++;
            }
            // This is the normal end. Controls and cursor are restored on the UI thread.
            this.Invoke(new logResetCtrlDelegate(this.logResetCtrl));
            this.Invoke(cursorDelegate, new object[] { 0 });
            GC.Collect();
        }

        /// <summary>
        /// Runs on the UI thread with a percentage from 0 to 100 from DoWork. It shows the value in
        /// the title and in this dialog's progress bar, whose Maximum keeps its default of 100.
        /// </summary>
        private void backgroundWorker_LOGSAVE_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.Text = e.ProgressPercentage + " % Complete";
            this.progressBar_LOGSAVE.Value = e.ProgressPercentage;
        }

        private void backgroundWorker_LOGSAVE_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On cancellation, DoWork has already reset the controls, so only the partial file is
            // removed.
            if (e.Cancelled)
            {
                File.Delete(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName);
            }
            // An exception ended DoWork before it gave the controls and the cursor back.
            else if (e.Error != null)
            {
                MessageBox.Show("Write error has occurred.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.logResetCtrl();
                this.chgCursor(0);
            }
        }

        /// <summary>
        /// Reads the whole save file into captureDataBuff 4096 bytes at a time and starts at offset
        /// 40, just past the 40-byte header that a binary save writes. For up to ofs_cnt records it
        /// checks that the first 8 bytes equal the "MlnkHead" bytes, then steps on with
        /// nextFlameInfo. It returns the offset of the first record that does not match, or -1 when
        /// all ofs_cnt records match.
        /// </summary>
        public static int chkTopAddress(int ofs_cnt)
        {
            string checkData = "MlnkHead";
            char[] chArray = new char[8];
            byte[] buffer = new byte[8];
            byte[] buffer2 = new byte[16];
            chArray = checkData.ToCharArray(0, 8);
            for (int i = 0; i < 8; i++)
            {
                buffer[i] = (byte) chArray[i];
            }
            ulong checkMagic = UnsafeCall.unsafe_chg_ToByteArray2(ref buffer[0], 0, 8);
            FileStream stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Open, FileAccess.Read);
            int readOfs = 0;
            int readSize;
            do
            {
                // Each Read lands right after the previous one. The loop ends when Read returns 0
                // at the end of the file.
                readSize = stream.Read(Analyze.captureDataBuff, readOfs, 4096);
                readOfs += readSize;
            }
            while (readSize != 0);
            stream.Close();
            Analyze.captureDataInfo.nextOfs = 40;
            for (uint recordNo = 0; recordNo < ofs_cnt; recordNo++)
            {
                uint nextOfs = Analyze.captureDataInfo.nextOfs;
                for (uint i = 0; i < 8; i++)
                {
                    buffer2[i] = Analyze.captureDataBuff[nextOfs];
                    nextOfs++;
                }
                // Both this value and checkMagic go through the same conversion of 8 bytes, so they
                // are equal only when the record starts with the "MlnkHead" bytes.
                ulong readMagic = UnsafeCall.unsafe_chg_ToByteArray2(ref buffer2[0], 0, 8);
                if (readMagic != checkMagic)
                {
                    return (int) Analyze.captureDataInfo.nextOfs;
                }
                // Moves captureDataInfo.nextOfs to the next record, using the captureSize already
                // set in captureDataInfo.
                nextFlameInfo(Analyze.captureDataInfo.nextOfs, Analyze.captureDataInfo.captureSize, ref Analyze.captureDataBuff);
            }
            return -1;
        }

        private void button_LOG_OK_Click(object sender, EventArgs e)
        {
            // The binary radio button chooses between the raw and text save paths.
            this.logSave(GVal.form_Ana_Save.radioButton_LOG_BINARY.Checked);
        }

        private void button_LOG_CANCEL_Click(object sender, EventArgs e)
        {
            // While a save runs (logSaveChk is set by logSave and cleared by logResetCtrl), Cancel
            // only asks the worker to stop. DoWork checks the request once per record. When no
            // save is running, the dialog is hidden rather than closed, so GVal.form_Ana_Save can
            // be shown again.
            if (Analyze.logSaveChk)
            {
                this.backgroundWorker_LOGSAVE.CancelAsync();
            }
            else
            {
                GVal.form_Ana_Save.Hide();
            }
        }

        /// <summary>
        /// Mode 0 restores the default cursor, and any other value shows AppStarting, on both this
        /// dialog and the main form. It touches controls, so the worker reaches it through Invoke.
        /// </summary>
        public void chgCursor(int mode)
        {
            if (mode == 0)
            {
                GVal.form_Ana_Save.Cursor = Cursors.Default;
                GVal.form_Main.Cursor = Cursors.Default;
            }
            else
            {
                GVal.form_Ana_Save.Cursor = Cursors.AppStarting;
                GVal.form_Main.Cursor = Cursors.AppStarting;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the 32-bit word at baseOfs + 12. Bits 14 and 15 give portNo (0 to 3), and the
        /// upper 16 bits give len. The record takes len + 24 bytes, padded up to a multiple of 4,
        /// and both size and nextOfs move by that amount, with the offset wrapped at bufSize. For
        /// example, baseOfs 100 and len 13 give 37 bytes plus 3 of padding, so size grows by 40 and
        /// nextOfs becomes 140. When len + 24 is larger than captureSize, it returns before
        /// changing size or nextOfs.
        /// </summary>
        public static void nextFlameInfo(uint baseOfs, uint captureSize, ref byte[] array)
        {
            Analyze.captureDataInfo.portNo = 0;
            // The word is read only when the buffer is not a ring, or when offset 12 of the record
            // lies before bufSize.
            if (!Analyze.ringBuffer || ((baseOfs + 8 + 4) < Analyze.bufSize))
            {
                Analyze.captureDataInfo.portNo |= (uint) ((UnsafeCall.unsafe_chg_ToByteArray2(ref array[0], baseOfs + 8 + 4, 4) & 0xc000) >> 14);
                ulong tmpLen = UnsafeCall.unsafe_chg_ToByteArray2(ref array[0], baseOfs + 8 + 4, 4);
                Analyze.captureDataInfo.len = ((uint) tmpLen & 0xffff0000u) >> 16;
                if ((Analyze.captureDataInfo.len + 24) > captureSize)
                {
                    return;
                }
                if ((baseOfs + (uint) Analyze.captureDataInfo.len + 24) < Analyze.bufSize)
                {
                    baseOfs = baseOfs + (uint) Analyze.captureDataInfo.len + 24;
                }
                else
                {
                    baseOfs = baseOfs + (uint) Analyze.captureDataInfo.len + 24 - Analyze.bufSize;
                }
            }
            Analyze.captureDataInfo.size = Analyze.captureDataInfo.size + (uint) Analyze.captureDataInfo.len + 24;
            uint alignCheck = (uint) ((Analyze.captureDataInfo.len + 24) % 4);
            if (alignCheck != 0)
            {
                Analyze.captureDataInfo.size += 4 - alignCheck;
                baseOfs += 4 - alignCheck;
            }
            Analyze.captureDataInfo.nextOfs = baseOfs;
        }

        /// <summary>
        /// Reads the 8-byte timestamp at ofs + 16 and compares it with localCaptureData[line_no].
        /// On a mismatch it returns false and leaves size as it was. On a match it reads the 4-byte
        /// word at ofs + 12, turns it into the padded record length, stores that in size and
        /// returns true.
        /// </summary>
        private bool timestamp_chk(uint ofs, ref uint size, int line_no)
        {
            ulong timeStamp = 0;
            byte[] buffer = new byte[16];
            uint pos = ofs + 8 + 4 + 4;
            // A position past the end wraps once. For example, with bufSize 1000, ofs 990 gives
            // pos 1006, which becomes 6.
            if (pos >= Analyze.bufSize)
            {
                pos -= Analyze.bufSize;
            }
            // When the 8 bytes would run past the end of a ring buffer, they are copied one at a
            // time and wrap to index 0. For example, pos 996 reads bytes 996 to 999 and then 0 to
            // 3.
            if (Analyze.ringBuffer && ((pos + 8) > Analyze.bufSize))
            {
                for (int i = 0; i < 8; i++)
                {
                    if (pos >= Analyze.bufSize)
                    {
                        pos = 0;
                    }
                    buffer[i] = Analyze.captureDataBuff[pos];
                    pos++;
                }
                timeStamp = UnsafeCall.unsafe_chg_ToByteArray2(ref buffer[0], 0, 8);
            }
            else
            {
                timeStamp = UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], pos, 8);
            }
            if (timeStamp != Analyze.localCaptureData[line_no].ul64TimeStamp)
            {
                return false;
            }
            pos = ofs + 8 + 4;
            if (pos >= Analyze.bufSize)
            {
                pos -= Analyze.bufSize;
            }
            // The 4-byte word at offset 12 is read with the same wrap rule when it would cross the
            // end of a ring buffer.
            if (Analyze.ringBuffer && ((pos + 4) > Analyze.bufSize))
            {
                for (int i = 0; i < 4; i++)
                {
                    if (pos >= Analyze.bufSize)
                    {
                        pos = 0;
                    }
                    buffer[i] = Analyze.captureDataBuff[pos];
                    pos++;
                }
                size = (uint) UnsafeCall.unsafe_chg_ToByteArray2(ref buffer[0], 0, 4);
            }
            else
            {
                size = (uint) UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], pos, 4);
            }
            // The length sits in the upper 16 bits of the word at offset 12; 24 is added to it and
            // the sum padded to 4, as each record is in the buffer. For example, the word
            // 0x00400000 gives 64 + 24 = 88 bytes, and 0x000D0000 gives 13 + 24 + 3 = 40.
            size = (size & 0xffff0000u) >> 16;
            size = (size + 24 + 3) / 4 * 4;
            return true;
        }

        private void radioButton_LOG_BINARY_CheckedChanged(object sender, EventArgs e)
        {
            // Both save modes keep the Record Position group usable.
            this.groupBox_LOG_RPOS.Enabled = true;
        }

        private void radioButton_LOG_TEXT_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox_LOG_RPOS.Enabled = true;
        }

        /// <summary>
        /// Undoes the UI changes made when a save starts. It clears logSaveChk so Cancel hides the
        /// dialog again, hides both progress bars, re-enables this dialog's inputs and the main
        /// form's toolbar buttons, and puts back the title that ProgressChanged overwrote. It
        /// touches controls, so the worker reaches it through Invoke.
        /// </summary>
        public void logResetCtrl()
        {
            Analyze.logSaveChk = false;
            GVal.form_Ana_Save.progressBar_LOGSAVE.Visible = false;
            GVal.form_Ana_Save.button_LOG_OK.Enabled = true;
            GVal.form_Ana_Save.groupBox_LOG_SMODE.Enabled = true;
            GVal.form_Ana_Save.groupBox_LOG_RPOS.Enabled = true;
            GVal.form_Main.progressBar_ANA_LOGSAVE.Visible = false;
            GVal.form_Main.toolStripButton_EXIT.Enabled = true;
            GVal.form_Main.toolStripButton_SETTING.Enabled = true;
            GVal.form_Main.toolStripButton_LOGSAVE.Enabled = true;
            GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = true;
            GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = true;
            GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = true;
            GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = true;
            GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = true;
            GVal.form_Main.toolStripButton_ANA_CAPSTS.Enabled = true;
            this.Text = "Log / Data Save";
        }

        /// <summary>
        /// Builds the layout and wires the events. Text mode starts checked. The worker gets
        /// progress and cancellation support plus its three handlers. Ok is the AcceptButton, and
        /// Cancel is the CancelButton with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_LOG_SMODE = new GroupBox();
            this.radioButton_LOG_BINARY = new RadioButton();
            this.radioButton_LOG_TEXT = new RadioButton();
            this.groupBox_LOG_RPOS = new GroupBox();
            this.textBox_LOG_ENDR = new TextBox();
            this.textBox_LOG_STARTR = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.progressBar_LOGSAVE = new ProgressBar();
            this.button_LOG_CANCEL = new Button();
            this.button_LOG_OK = new Button();
            this.backgroundWorker_LOGSAVE = new BackgroundWorker();
            this.groupBox_LOG_SMODE.SuspendLayout();
            this.groupBox_LOG_RPOS.SuspendLayout();
            this.SuspendLayout();
            this.groupBox_LOG_SMODE.Controls.Add(this.radioButton_LOG_BINARY);
            this.groupBox_LOG_SMODE.Controls.Add(this.radioButton_LOG_TEXT);
            this.groupBox_LOG_SMODE.Location = new Point(12, 12);
            this.groupBox_LOG_SMODE.Name = "groupBox_LOG_SMODE";
            this.groupBox_LOG_SMODE.Size = new Size(186, 76);
            this.groupBox_LOG_SMODE.TabIndex = 0;
            this.groupBox_LOG_SMODE.TabStop = false;
            this.groupBox_LOG_SMODE.Text = "Save Mode";
            this.radioButton_LOG_BINARY.AutoSize = true;
            this.radioButton_LOG_BINARY.Location = new Point(7, 46);
            this.radioButton_LOG_BINARY.Name = "radioButton_LOG_BINARY";
            this.radioButton_LOG_BINARY.Size = new Size(59, 18);
            this.radioButton_LOG_BINARY.TabIndex = 1;
            this.radioButton_LOG_BINARY.Text = "Binary";
            this.radioButton_LOG_BINARY.UseVisualStyleBackColor = true;
            this.radioButton_LOG_BINARY.CheckedChanged += new EventHandler(this.radioButton_LOG_BINARY_CheckedChanged);
            this.radioButton_LOG_TEXT.AutoSize = true;
            this.radioButton_LOG_TEXT.Checked = true;
            this.radioButton_LOG_TEXT.Location = new Point(7, 22);
            this.radioButton_LOG_TEXT.Name = "radioButton_LOG_TEXT";
            this.radioButton_LOG_TEXT.Size = new Size(47, 18);
            this.radioButton_LOG_TEXT.TabIndex = 0;
            this.radioButton_LOG_TEXT.TabStop = true;
            this.radioButton_LOG_TEXT.Text = "Text";
            this.radioButton_LOG_TEXT.UseVisualStyleBackColor = true;
            this.radioButton_LOG_TEXT.CheckedChanged += new EventHandler(this.radioButton_LOG_TEXT_CheckedChanged);
            this.groupBox_LOG_RPOS.Controls.Add(this.textBox_LOG_ENDR);
            this.groupBox_LOG_RPOS.Controls.Add(this.textBox_LOG_STARTR);
            this.groupBox_LOG_RPOS.Controls.Add(this.label2);
            this.groupBox_LOG_RPOS.Controls.Add(this.label1);
            this.groupBox_LOG_RPOS.Location = new Point(12, 106);
            this.groupBox_LOG_RPOS.Name = "groupBox_LOG_RPOS";
            this.groupBox_LOG_RPOS.Size = new Size(186, 84);
            this.groupBox_LOG_RPOS.TabIndex = 2;
            this.groupBox_LOG_RPOS.TabStop = false;
            this.groupBox_LOG_RPOS.Text = "Record Position";
            this.textBox_LOG_ENDR.Location = new Point(46, 50);
            this.textBox_LOG_ENDR.Name = "textBox_LOG_ENDR";
            this.textBox_LOG_ENDR.Size = new Size(100, 22);
            this.textBox_LOG_ENDR.TabIndex = 3;
            this.textBox_LOG_STARTR.Location = new Point(46, 22);
            this.textBox_LOG_STARTR.Name = "textBox_LOG_STARTR";
            this.textBox_LOG_STARTR.Size = new Size(100, 22);
            this.textBox_LOG_STARTR.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(28, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "End";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(32, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start";
            this.progressBar_LOGSAVE.Location = new Point(57, 138);
            this.progressBar_LOGSAVE.Name = "progressBar_LOGSAVE";
            this.progressBar_LOGSAVE.Size = new Size(417, 23);
            this.progressBar_LOGSAVE.TabIndex = 3;
            this.progressBar_LOGSAVE.Visible = false;
            this.button_LOG_CANCEL.DialogResult = DialogResult.Cancel;
            this.button_LOG_CANCEL.Location = new Point(432, 207);
            this.button_LOG_CANCEL.Name = "button_LOG_CANCEL";
            this.button_LOG_CANCEL.Size = new Size(75, 23);
            this.button_LOG_CANCEL.TabIndex = 5;
            this.button_LOG_CANCEL.Text = "&Cancel";
            this.button_LOG_CANCEL.UseVisualStyleBackColor = true;
            this.button_LOG_CANCEL.Click += new EventHandler(this.button_LOG_CANCEL_Click);
            this.button_LOG_OK.Location = new Point(338, 207);
            this.button_LOG_OK.Name = "button_LOG_OK";
            this.button_LOG_OK.Size = new Size(75, 23);
            this.button_LOG_OK.TabIndex = 6;
            this.button_LOG_OK.Text = "&Ok";
            this.button_LOG_OK.UseVisualStyleBackColor = true;
            this.button_LOG_OK.Click += new EventHandler(this.button_LOG_OK_Click);
            this.backgroundWorker_LOGSAVE.WorkerReportsProgress = true;
            this.backgroundWorker_LOGSAVE.WorkerSupportsCancellation = true;
            this.backgroundWorker_LOGSAVE.DoWork += new DoWorkEventHandler(this.backgroundWorker_LOGSAVE_DoWork);
            this.backgroundWorker_LOGSAVE.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker_LOGSAVE_ProgressChanged);
            this.backgroundWorker_LOGSAVE.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_LOGSAVE_RunWorkerCompleted);
            this.AcceptButton = this.button_LOG_OK;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.button_LOG_CANCEL;
            this.ClientSize = new Size(536, 257);
            this.Controls.Add(this.button_LOG_OK);
            this.Controls.Add(this.button_LOG_CANCEL);
            this.Controls.Add(this.progressBar_LOGSAVE);
            this.Controls.Add(this.groupBox_LOG_RPOS);
            this.Controls.Add(this.groupBox_LOG_SMODE);
            this.Cursor = Cursors.Arrow;
            this.Font = new Font("Cambria", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Ana_Save";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Log / Data Save";
            this.groupBox_LOG_SMODE.ResumeLayout(false);
            this.groupBox_LOG_SMODE.PerformLayout();
            this.groupBox_LOG_RPOS.ResumeLayout(false);
            this.groupBox_LOG_RPOS.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checks the Start and End boxes against 1..maxRecord and shows "Record No Error" on any
        /// fault. When the range is valid, it sets the dialog filter for the chosen mode, asks for
        /// a file, and confirms the file can be opened exclusively. It then locks the inputs,
        /// lowers both bounds to 0-based and starts the worker. logFileCtrlEnable is called on each
        /// path after logFileCtrlDisable that does not start the worker.
        /// </summary>
        public void logSave(bool binary)
        {
            int i;
            int maxRecord;
            bool parsed;
            bool recordError;
            bool found;
            recordError = found = false;
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;
            // An empty box flags an error, but parsing still runs below, so the message is shown
            // only once.
            if (string.IsNullOrEmpty(this.textBox_LOG_STARTR.Text) || string.IsNullOrEmpty(this.textBox_LOG_ENDR.Text))
            {
                recordError = true;
            }
            if (!Analyze.dataFilterFlg)
            {
                maxRecord = GVal.form_Main.listViewEx1.VirtualListSize;
            }
            else
            {
                // With a filter active, the upper limit is the original line number of the last
                // filtered row, or 0 when no row is filtered.
                maxRecord = (GVal.form_Main.listViewEx2.VirtualListSize == 0) ? 0 : Analyze.filterCaptureData[GVal.form_Main.listViewEx2.VirtualListSize - 1].iLineNum;
            }
            // NumberStyles.Integer with the invariant culture accepts an optional sign and
            // surrounding white space, but no group separators.
            parsed = int.TryParse(this.textBox_LOG_STARTR.Text, NumberStyles.Integer, invariantCulture, out this.startWork);
            if (parsed)
            {
                this.startWork = Convert.ToInt32(this.textBox_LOG_STARTR.Text);
                // Record numbers are 1-based and must lie within 1..maxRecord.
                if ((this.startWork < 1) || (this.startWork > maxRecord))
                {
                    recordError = true;
                }
                // Maps the record number to the 1-based position of the first filtered row whose
                // iLineNum equals it or is larger. For example, with filtered line numbers 3, 7
                // and 12, Start 5 gives position 2. When no row qualifies, it is an error. endWork
                // keeps the original record number.
                if (Analyze.dataFilterFlg)
                {
                    for (i = 0; i < GVal.form_Main.listViewEx2.VirtualListSize; i++)
                    {
                        if (this.startWork == Analyze.filterCaptureData[i].iLineNum)
                        {
                            this.startWork = i + 1;
                            found = true;
                            break;
                        }
                        if (Analyze.filterCaptureData[i].iLineNum > this.startWork)
                        {
                            this.startWork = i + 1;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        recordError = true;
                    }
                }
            }
            else
            {
                recordError = true;
            }
            parsed = int.TryParse(this.textBox_LOG_ENDR.Text, NumberStyles.Integer, invariantCulture, out this.endWork);
            if (parsed)
            {
                this.endWork = Convert.ToInt32(this.textBox_LOG_ENDR.Text);
                if ((this.endWork < 1) || (this.endWork > maxRecord))
                {
                    recordError = true;
                }
                if (this.startWork > this.endWork)
                {
                    recordError = true;
                }
            }
            else
            {
                recordError = true;
            }
            if (recordError)
            {
                MessageBox.Show("Record No Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                Analyze.logFileCtrlDisable();
                if (binary)
                {
                    GVal.form_Main.saveFileDialog_ANA_LOGSAVE.Filter = "Bin Files |*.bin";
                    GVal.form_Main.saveFileDialog_ANA_LOGSAVE.DefaultExt = "bin";
                }
                else
                {
                    GVal.form_Main.saveFileDialog_ANA_LOGSAVE.Filter = "Txt Files |*.txt|Csv Files |*.csv";
                    GVal.form_Main.saveFileDialog_ANA_LOGSAVE.DefaultExt = "txt";
                }
                FileStream stream = null;
                // The name is cleared so the dialog opens without the previous file name.
                GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName = "";
                if (GVal.form_Main.saveFileDialog_ANA_LOGSAVE.ShowDialog() == DialogResult.OK)
                {
                    // A missing file is created empty, so the FileMode.Open test below can run.
                    if (!File.Exists(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName))
                    {
                        using (FileStream stream2 = File.Create(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName))
                        {
                            if (stream2 != null)
                            {
                                stream2.Close();
                            }
                        }
                    }
                    try
                    {
                        // FileShare.None fails when another handle holds the file. The stream
                        // serves only as this check and is closed right away.
                        stream = new FileStream(GVal.form_Main.saveFileDialog_ANA_LOGSAVE.FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    }
                    catch
                    {
                        MessageBox.Show("not access to the target file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Analyze.logFileCtrlEnable();
                        return;
                    }
                    stream.Close();
                    // ProgressChanged updates only this dialog's bar, so the main form's bar is
                    // just reset here.
                    GVal.form_Main.progressBar_ANA_LOGSAVE.Value = 0;
                    GVal.form_Ana_Save.progressBar_LOGSAVE.Visible = true;
                    GVal.form_Ana_Save.button_LOG_OK.Enabled = false;
                    GVal.form_Ana_Save.groupBox_LOG_SMODE.Enabled = false;
                    GVal.form_Ana_Save.groupBox_LOG_RPOS.Enabled = false;
                    // With logSaveChk set, the Cancel button stops the worker instead of hiding
                    // the dialog.
                    Analyze.logSaveChk = true;
                    // Converts to 0-based indices. For example, Start 1 and End 10 become 0 and 9.
                    this.startWork--;
                    this.endWork--;
                    this.backgroundWorker_LOGSAVE.RunWorkerAsync();
                }
                else
                {
                    Analyze.logFileCtrlEnable();
                }
            }
        }

        /// <summary>
        /// Lets the worker thread call chgCursor on the UI thread through Invoke.
        /// </summary>
        private delegate void chgCursorDelegate(int mode);

        /// <summary>
        /// Lets the worker thread call logResetCtrl on the UI thread through Invoke.
        /// </summary>
        private delegate void logResetCtrlDelegate();
    }
}
