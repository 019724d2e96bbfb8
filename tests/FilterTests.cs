/*
 * Tests the Trig Filter Setting window, the Filter and Quick Filter buttons, the jumps to filter
 * marks and the capture trigger through the App helpers. SetPattern fills in and confirms the
 * window, and ToggleFilter flips the Filter button and waits for its background worker. Results
 * are read from Analyze.filterCaptureData with listViewEx2 and from usrFlameHeader, where 2 marks
 * the record chosen in the filtered list when filtering ends and 1 marks the trigger. Each test
 * that turns a filter on turns it off again.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace DORMELIA.Tests
{
    [Collection("App")]
    public class FilterTests
    {
        private static readonly Form_Main Main = GVal.form_Main;
        private static readonly Form_Ana_Filter Filter = GVal.form_Ana_Filter;

        public FilterTests(App app)
        {
        }

        private static void OpenFilterWindow()
        {
            // Posted, since the window is modal and keeps the UI thread until it closes.
            App.Post(() => Main.toolStripMenuItem_ANA_FILSET.PerformClick());
            App.WaitFor(() => Filter.Visible, "the Trig Filter Setting window");
        }

        /// <summary>Trig Filter Setting: the pattern, what triggers, and the share after the trigger; OK.</summary>
        internal static void SetPattern(string pattern, bool onPattern = true, bool onRetry = false, int afterSize = 4)
        {
            OpenFilterWindow();
            App.Ui(() =>
            {
                Filter.textBox_FILTER_DATA.Text = pattern;
                Filter.checkBox_FILTER_FTRIG.Checked = onPattern;
                Filter.checkBox_FILTER_RTRIG.Checked = onRetry;
                Filter.comboBox_FILTER_AFTERSZIE.SelectedIndex = afterSize;
                Filter.button_FILTER_OK.PerformClick();
            });
            App.WaitClosed(Filter);
        }

        /// <summary>The Filter toolbar button, on or off, through its background worker.</summary>
        internal static void ToggleFilter()
        {
            // Read before the click so the wait can tell when the flag has flipped.
            bool on = Analyze.dataFilterFlg;
            App.Ui(() => Main.toolStripSplitButton_ANA_FILTER2.PerformClick());
            App.WaitFor(() => Analyze.dataFilterFlg != on && !Main.backgroundWorker_FILTER.IsBusy && Main.toolStripSplitButton_ANA_FILTER2.Enabled, "the filter");
        }

        [Fact]
        public void FilterWindowKeepsThePatternOnOkAndNothingOnCancel()
        {
            SetPattern("03 00 01 00 XX XX X0 2X", false, true, 1);
            // Each hex digit sets one entry, true in filterFlg with its value in filterData, while
            // X sets false and 0 and spaces are skipped: 03 00 01 00 gives eight T, XX XX four F,
            // X0 gives F T and 2X gives T F with data 2 then 0.
            Assert.Equal("TTTTTTTTFFFFFTTF", string.Concat(Ana_Filter.filterFlg.Take(16).Select(f => f ? "T" : "F")));
            Assert.Equal(new byte[] { 0, 3, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0 }, Ana_Filter.filterData.Take(16));
            Assert.DoesNotContain(true, Ana_Filter.filterFlg.Skip(16));

            OpenFilterWindow();
            Assert.Equal("03 00 01 00 XX XX X0 2X", App.Ui(() => Filter.textBox_FILTER_DATA.Text));
            App.Ui(() =>
            {
                Filter.textBox_FILTER_DATA.Text = "0G";
                Filter.checkBox_FILTER_FTRIG.Checked = true;
                Filter.comboBox_FILTER_AFTERSZIE.SelectedIndex = 3;
            });
            App.Post(() => Filter.button_FILTER_OK.PerformClick());
            Assert.Equal("'G' is not a hex digit, X or space.", App.AnswerMessageBox());
            Assert.True(App.Ui(() => Filter.Visible));
            App.Ui(() => Filter.button_FILTER_CANCEL.PerformClick());
            App.WaitClosed(Filter);

            // Cancel kept the arrays from the last OK and restored its check boxes and after-size
            // choice, which had been changed before the failed OK.
            Assert.Equal(new byte[] { 0, 3 }, Ana_Filter.filterData.Take(2));
            Assert.Equal(new object[] { false, true, 1 }, App.Ui(() => new object[]
            {
                Filter.checkBox_FILTER_FTRIG.Checked, Filter.checkBox_FILTER_RTRIG.Checked, Filter.comboBox_FILTER_AFTERSZIE.SelectedIndex
            }));
        }

        [Fact]
        public void FilterListsTheMatchingRecordsAndMarksTheChosenOneWhenTurnedOff()
        {
            App.CaptureCycles(2);
            int records = App.Ui(() => Main.listViewEx1.VirtualListSize);
            SetPattern("03 00");
            App.Ui(() => Main.listViewEx1.Items[1].Selected = true);

            ToggleFilter();
            Assert.Equal("&Filter\r\n[ ON ]", App.Ui(() => Main.toolStripSplitButton_ANA_FILTER2.Text));
            // 03 00 matches only frames with DST 0003, the command to slave 3 at record 1 of each
            // cycle, and iLineNum is one more than the record index, so the list reads 2, 8, 14
            // and on.
            Assert.Equal(Enumerable.Range(0, records / 6).Select(c => c * 6 + 2),
                App.Ui(() => Analyze.filterCaptureData.Take(Main.listViewEx2.VirtualListSize).Select(r => r.iLineNum).ToArray()));
            Assert.True(App.Ui(() => Analyze.filterCaptureData.Take(Main.listViewEx2.VirtualListSize).All(r => r.DstAdr == "0003")));

            // Filtered item 1 is record 7; turning the filter off with it chosen sets bit value 2
            // on that record, and the jump to the filter mark then selects it.
            App.Ui(() => Main.listViewEx2.Items[1].Selected = true);
            ToggleFilter();
            Assert.Equal("&Filter\r\n[ OFF ]", App.Ui(() => Main.toolStripSplitButton_ANA_FILTER2.Text));
            Assert.Equal(2u, Analyze.localCaptureData[7].usrFlameHeader & 2);
            App.Ui(() => Main.toolStripMenuItem_ANA_JMPFILT.PerformClick());
            Assert.Equal(new[] { 7 }, App.Ui(() => Main.listViewEx1.SelectedIndices.Cast<int>().ToArray()));
        }

        [Fact]
        public void QuickFilterDoesTheSameAndAPatternThatNothingMatchesListsNothing()
        {
            App.CaptureCycles(2);
            int records = App.Ui(() => Main.listViewEx1.VirtualListSize);
            SetPattern("XX XX 03 00");
            App.Ui(() => Main.listViewEx1.Items[1].Selected = true);
            App.Ui(() => Main.toolStripSplitButton_ANA_FILTER.PerformButtonClick());
            Assert.True(Analyze.dataFilterFlg);
            // The leading XX XX skips the first two bytes, so the pattern matches SRC 0003, the
            // response from slave 3 at record 2 of each cycle, listed as 3, 9, 15 and on.
            Assert.Equal(Enumerable.Range(0, records / 6).Select(c => c * 6 + 3),
                App.Ui(() => Analyze.filterCaptureData.Take(Main.listViewEx2.VirtualListSize).Select(r => r.iLineNum).ToArray()));
            App.Ui(() => Main.listViewEx2.Items[1].Selected = true);
            App.Ui(() => Main.toolStripSplitButton_ANA_FILTER.PerformButtonClick());
            Assert.False(Analyze.dataFilterFlg);
            Assert.Equal(2u, Analyze.localCaptureData[8].usrFlameHeader & 2);

            SetPattern("0F");
            ToggleFilter();
            // No test frame begins with the byte 0F.
            Assert.Equal(0, App.Ui(() => Main.listViewEx2.VirtualListSize));
            ToggleFilter();
        }

        [Fact]
        public void FilterAndQuickFilterLeaveTheRecordListAsItIsWhenTwoFramesShareATimestamp()
        {
            // A binary log of a response and a command that two ports took in at the same time,
            // then the broadcast.
            string path = Path.Combine(App.Dir, "same-time.bin");
            string[] frames = App.Frames.Split('\n');
            using (BinaryWriter log = new BinaryWriter(File.Create(path)))
            {
                log.Write(Encoding.ASCII.GetBytes("MlnkAnaB" + "00" + "0000000000" + "0000000000" + "0000000001"));
                // frames[0] is the comment line, so the response from slave 3 on port 0 and the
                // command to it on port 1 both get timestamp 1000, ahead of the broadcast at 2000.
                foreach (Tuple<string, ulong> frame in new[] { Tuple.Create(frames[3], 1000UL), Tuple.Create(frames[2], 1000UL), Tuple.Create(frames[1], 2000UL) })
                {
                    byte[] bytes = frame.Item1.Substring(2).Split(' ').Where(b => b.Length > 0).Select(b => Convert.ToByte(b, 16)).ToArray();
                    log.Write(Encoding.ASCII.GetBytes("MlnkHead"));
                    log.Write(0u);
                    // Frame length in the upper 16 bits and the port digit from bit 14: 16 bytes
                    // on port 1 give 0x00104000.
                    log.Write((uint)(bytes.Length << 16 | (frame.Item1[0] - '0') << 14));
                    log.Write(frame.Item2);
                    log.Write(bytes);
                }
            }
            // The file is 40 header bytes plus three 40-byte records, so the read is done when
            // captureDataSize reaches 120.
            App.ReadLogRecords(path);
            Func<string[]> records = () => App.Ui(() => Analyze.localCaptureData.Take(3).Select(r => r.DstAdr).ToArray());
            string[] read = records();
            SetPattern("XX XX 01 00");

            ToggleFilter();
            Assert.Equal(new[] { "0001", "0001" }, App.Ui(() => Analyze.filterCaptureData.Take(Main.listViewEx2.VirtualListSize).Select(r => r.SrcAdr).ToArray()));
            Assert.Equal(read, records());
            ToggleFilter();
            App.Ui(() => Main.toolStripSplitButton_ANA_FILTER.PerformButtonClick());
            Assert.Equal(2, App.Ui(() => Main.listViewEx2.VirtualListSize));
            Assert.Equal(read, records());
            App.Ui(() => Main.toolStripSplitButton_ANA_FILTER.PerformButtonClick());
        }

        [Fact]
        public void ListMenuStepsThroughTheFilterMarks()
        {
            App.CaptureCycles(3);
            SetPattern("03 00");
            // Each pass marks one record: filtered item 0 is record 1 and item 2 is record 13, the
            // commands to slave 3 of the first and third cycles.
            foreach (int chosen in new[] { 0, 2 })
            {
                ToggleFilter();
                App.Ui(() => Main.listViewEx2.Items[chosen].Selected = true);
                ToggleFilter();
            }
            Func<int> next = () => App.Ui(() => { Main.toolStripMenuItem_ANA_JMPFILTB.PerformClick(); return Analyze.nowViewFilterPosition; });
            Func<int> previous = () => App.Ui(() => { Main.toolStripMenuItem_ANA_JMPFILTF.PerformClick(); return Analyze.nowViewFilterPosition; });
            Assert.Equal(new[] { 1, 13, 1 }, new[] { next(), next(), previous() });
        }

        /// <summary>Trigger on, Capture Start: the capture runs on after the trigger and stops by itself.</summary>
        private static void CaptureUntilTriggered()
        {
            App.Ui(() => Main.toolStripButton_ANA_TRIG.PerformClick());
            App.StartCapture();
            App.WaitFor(() => GVal.form_ANA_AFTERTRIG.Visible, "the after-trigger window");
            App.WaitFor(() => !Analyze.capStartFlg, "the capture to stop");
            App.WaitForList();
            Assert.False(App.Ui(() => GVal.form_ANA_AFTERTRIG.Visible));
            Assert.Equal("&Trigger\r\n[ OFF ]", App.Ui(() => Main.toolStripButton_ANA_TRIG.Text));
            // With the after-size index 1 both trigger tests use, the capture stops after between
            // a fifth and a half of the 1 MB buffer.
            Assert.InRange(Analyze.captureDataSize, 1024u * 1024 / 5, 1024u * 1024 / 2);
        }

        [Fact]
        public void TriggerOnPatternMarksTheFirstMatchingFrameAndJumpTriggerSelectsIt()
        {
            App.OpenDevice();
            // The first copy of the command to slave 4, record 3, is the first frame to match.
            SetPattern("04 00 01 00", true, false, 1);
            CaptureUntilTriggered();
            Assert.Equal(3, Analyze.trigIndex);
            Assert.Equal(1u, Analyze.localCaptureData[3].usrFlameHeader & 1);
            Assert.Equal(1, App.Ui(() => Analyze.localCaptureData.Take(Main.listViewEx1.VirtualListSize).Count(r => (r.usrFlameHeader & 1) != 0)));
            App.Ui(() => Main.toolStripMenuItem_ANA_JMPTRIG.PerformClick());
            Assert.Equal(new[] { 3 }, App.Ui(() => Main.listViewEx1.SelectedIndices.Cast<int>().ToArray()));
        }

        [Fact]
        public void TriggerOnRetryMarksTheFirstRetry()
        {
            App.OpenDevice();
            // An empty pattern with only the retry box set triggers on the first retry, record 4,
            // the second copy of the command to slave 4; the mask 5 checks the trigger bit 1 and
            // the retry bit 4 together.
            SetPattern("", false, true, 1);
            CaptureUntilTriggered();
            Assert.Equal(4, Analyze.trigIndex);
            Assert.Equal(5u, Analyze.localCaptureData[4].usrFlameHeader & 5);
        }
    }
}
