/*
 * Drives the Log Save and Log Read features through the application's own controls after a
 * capture, then checks the text, CSV and binary files that are written and the records a binary
 * log lists when read back. SaveLog opens the save dialog, sets the format and record range, and
 * posts the OK click so that the test thread can answer the file dialog or message box that
 * follows. When a path is given, SaveLog waits until the Log Save button is enabled again before a
 * test reads the file. Each test that opens the save dialog closes it with Cancel at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace DORMELIA.Tests
{
    [Collection("App")]
    public class LogTests
    {
        /// <summary>
        /// Both forms are read once from GVal, so every test in this class works on the same form
        /// instances.
        /// </summary>
        private static readonly Form_Main Main = GVal.form_Main;
        private static readonly Form_Ana_Save Save = GVal.form_Ana_Save;

        /// <summary>
        /// The App fixture is received and not used; the tests reach the application through App's
        /// static members.
        /// </summary>
        public LogTests(App app)
        {
        }

        /// <summary>Log Save of records start..end, as text or binary, into path (null: no file is asked for).</summary>
        private static void SaveLog(string start, string end, bool binary, string path, int filterIndex = 1)
        {
            App.Ui(() =>
            {
                Main.toolStripButton_LOGSAVE.PerformClick();
                Save.radioButton_LOG_BINARY.Checked = binary;
                Save.radioButton_LOG_TEXT.Checked = !binary;
                Save.textBox_LOG_STARTR.Text = start;
                Save.textBox_LOG_ENDR.Text = end;
            });
            // The click is posted rather than run with Ui because it may open a modal file dialog
            // or message box, which the test thread must answer afterwards.
            App.Post(() => Save.button_LOG_OK.PerformClick());
            if (path != null)
            {
                // An old file from an earlier run is removed, so the checks that follow can only
                // read what this save writes.
                File.Delete(path);
                App.AnswerFileDialog(Main.saveFileDialog_ANA_LOGSAVE, path, filterIndex);
                // The re-enabled Log Save button is the sign that the save has finished and the
                // file is complete.
                App.WaitFor(() => Main.toolStripButton_LOGSAVE.Enabled, "the saved log");
            }
        }

        [Fact]
        public void LogSaveWritesTheChosenRecordsAsTextAndCsv()
        {
            App.CaptureCycles(2);
            string text = Path.Combine(App.Dir, "log.txt"), csv = Path.Combine(App.Dir, "log.csv");
            SaveLog("2", "3", false, text);
            SaveLog("5", "5", false, csv, 2);
            App.Ui(() => Save.button_LOG_CANCEL.PerformClick());

            string log = File.ReadAllText(text);
            // Records are named with the 8-digit number that the saved text uses, so only records
            // 2 and 3 may appear.
            Assert.Equal(new[] { "00000002", "00000003" }, Regex.Matches(log, "Recoed#(\\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains(" Length = 16\r\n        +0 +1 +2 +3 +4 +5 +6 +7   +8 +9 +A +B +C +D +E +F\r\n"
                + "    00: 03 00 01 00 00 80 08 20   34 00 00 00 10 00 00 00 \r\n", log);
            Assert.Matches("^Recoed#00000005,Captured on [^,]+,Length = 16,04,00,01,00,01,80,08,20,34,00,00,00,20,00,00,00,\r\n$", File.ReadAllText(csv));
        }

        [Fact]
        public void BinaryLogIsReadBackAsTheSameRecords()
        {
            // Some of one frame's data bytes are cut off, so the capture holds records of unequal
            // length for the binary log to carry.
            App.CaptureCycles(2, App.Frames.Replace("20  34 00 00 00 10 00 00 00\n", "20  34 00 00 00 10\n"));
            string path = Path.Combine(App.Dir, "log.bin");
            // The list is 0-based and record numbers start at 1, so Skip(1).Take(4) gives records
            // 2 to 5, the range saved below.
            LocalCaptureData[] saved = App.Ui(() => Analyze.localCaptureData.Skip(1).Take(4).ToArray());
            SaveLog("2", "5", true, path);
            App.Ui(() => Save.button_LOG_CANCEL.PerformClick());
            byte[] log = File.ReadAllBytes(path);
            Assert.Equal("MlnkAnaB", System.Text.Encoding.ASCII.GetString(log, 0, 8));
            // The header is 40 bytes, and bytes 20 to 29 give the size of the rest in 10 decimal
            // digits: a 200-byte file would hold "0000000160".
            Assert.Equal((log.Length - 40).ToString("D10"), System.Text.Encoding.ASCII.GetString(log, 20, 10));

            ReadBack(path, saved);
        }

        [Fact]
        public void BinaryLogShorterThanTheCaptureBeforeItListsItsOwnRecords()
        {
            // Records of 40 and 56 bytes take turns, so the log of records 2-4 (152 bytes) ends
            // inside the capture's record 4, where the word read as a length holds 0x2018.
            App.CaptureCycles(2, App.Frames.Split('\n')[1] + "\n1 03 00 01 00 00 80 18 20  34 00 00 00 00 00 10 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00\n");
            string path = Path.Combine(App.Dir, "short.bin");
            LocalCaptureData[] saved = App.Ui(() => Analyze.localCaptureData.Skip(1).Take(3).ToArray());
            SaveLog("2", "4", true, path);
            App.Ui(() => Save.button_LOG_CANCEL.PerformClick());
            ReadBack(path, saved);
        }

        /// <summary>Log Read of the binary log at path: the list must hold exactly the saved records.</summary>
        private static void ReadBack(string path, LocalCaptureData[] saved)
        {
            App.ReadLogRecords(path);
            // Reading a log replaces the listed records, so the list must have exactly as many as
            // were saved.
            Assert.Equal(saved.Length, App.Ui(() => Main.listViewEx1.VirtualListSize));
            // Each record becomes an array of its fields, so the sequences are compared field by
            // field, including the Data bytes.
            Assert.Equal(saved.Select(r => new object[] { r.ul64TimeStamp, r.DstAdr, r.SrcAdr, r.MsgClrl, r.FtLength, r.Data, r.usrFlameHeader }),
                App.Ui(() => Analyze.localCaptureData.Take(saved.Length).Select(r => new object[] { r.ul64TimeStamp, r.DstAdr, r.SrcAdr, r.MsgClrl, r.FtLength, r.Data, r.usrFlameHeader }).ToArray()));
        }

        [Fact]
        public void LogSaveRefusesAnEndBeforeTheStartOrPastTheLastRecord()
        {
            App.CaptureCycles(2);
            int records = App.Ui(() => Main.listViewEx1.VirtualListSize);
            SaveLog("3", "2", false, null);
            Assert.Equal("Record No Error", App.AnswerMessageBox());
            // One past the last listed record is refused, here in binary mode.
            SaveLog("1", (records + 1).ToString(), true, null);
            Assert.Equal("Record No Error", App.AnswerMessageBox());
            FilterTests.SetPattern("0F");
            FilterTests.ToggleFilter();
            // With the filter on pattern 0F switched on, even a one-record range is refused.
            SaveLog("1", "1", false, null);
            Assert.Equal("Record No Error", App.AnswerMessageBox());
            // The filter is switched off again so that later tests see the full list.
            FilterTests.ToggleFilter();
            App.Ui(() => Save.button_LOG_CANCEL.PerformClick());
            Assert.True(App.Ui(() => Main.toolStripButton_LOGSAVE.Enabled));
        }

        [Fact]
        public void LogSaveTellsOfAFailedWriteAndGivesTheControlsBack()
        {
            App.CaptureCycles(2);
            // The folder that the log goes to is moved away once the save has checked the file,
            // before the save's worker writes to it.
            string dir = Path.Combine(App.Dir, "moved"), path = Path.Combine(dir, "log.txt");
            // Folders left by an earlier run are removed so that CreateDirectory and Move below do
            // not fail.
            foreach (string folder in new[] { dir, dir + "-away" }.Where(Directory.Exists))
            {
                Directory.Delete(folder, true);
            }
            Directory.CreateDirectory(dir);
            // The handler is declared first so that the lambda can refer to itself and unhook
            // after the first time the progress bar is shown.
            EventHandler moveAway = null;
            moveAway = (sender, e) =>
            {
                Save.progressBar_LOGSAVE.VisibleChanged -= moveAway;
                Directory.Move(dir, dir + "-away");
            };
            App.Ui(() => Save.progressBar_LOGSAVE.VisibleChanged += moveAway);
            // No path is given, so SaveLog neither answers the file dialog nor waits; the dialog
            // is answered on the next line.
            SaveLog("1", "12", false, null);
            App.AnswerFileDialog(Main.saveFileDialog_ANA_LOGSAVE, path);
            Assert.Equal("Write error has occurred.", App.AnswerMessageBox());
            // After the failure the button must be usable again and the save flag cleared.
            Assert.True(App.Ui(() => Main.toolStripButton_LOGSAVE.Enabled && !Analyze.logSaveChk));
            App.Ui(() => Save.button_LOG_CANCEL.PerformClick());
        }

        [Fact]
        public void LogReadRefusesAFileThatIsNotABinaryLog()
        {
            string path = Path.Combine(App.Dir, "other.bin");
            // The text only looks like a text log, so the binary reader must refuse it.
            File.WriteAllText(path, "Recoed#00000001 is a text log, not a binary one");
            App.ReadLog(path);
            Assert.Equal("It is not a binary file for MlinkAnalyzer.", App.AnswerMessageBox());
        }
    }
}
