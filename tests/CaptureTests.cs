/*
 * Checks the capture path end to end through the program's own windows: opening and closing the
 * device, capturing the App.Frames cycles, the ring buffer, retries, the Capture States window and
 * the memory dump. Tests set things up with the App helpers, then read Analyze's static state and
 * the controls on the UI thread through App.Ui. Expected turns the frame text into the list's
 * columns, and AssertCycles walks the records against it cycle by cycle.
 */
using System;
using System.Linq;
using Xunit;

namespace DORMELIA.Tests
{
    [Collection("App")]
    public class CaptureTests
    {
        private static readonly Form_Main Main = GVal.form_Main;

        /// <summary>
        /// Takes the fixture only so xunit creates it, starting the program, before these tests
        /// run.
        /// </summary>
        public CaptureTests(App app)
        {
        }

        /// <summary>The test frames as the list shows them: DST, SRC, MSG CTRL, FTYPE and length, DATA.</summary>
        internal static string[][] Expected()
        {
            return App.Frames.Split('\n').Where(l => l.Length > 0 && l[0] != '#').Select(l =>
            {
                string[] b = l.Substring(2).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Each 16-bit field is stored low byte first, so its bytes are swapped into text:
                // the command to slave 3, 03 00 01 00 00 80 08 20, gives DST 0003, SRC 0001, MSG
                // CTRL 8000 and 2008, and each DATA byte is followed by a space.
                return new[] { b[1] + b[0], b[3] + b[2], b[5] + b[4], b[7] + b[6], string.Concat(b.Skip(8).Select(x => x + " ")) };
            }).ToArray();
        }

        /// <summary>Each record is the next frame of the file, cycle after cycle, later than the one before it.</summary>
        internal static void AssertCycles(int first, int count, bool retries = true)
        {
            string[][] frames = Expected();
            // Finds where the first record sits in the cycle; the two copies of the command to
            // slave 4 have the same DST and SRC, and FindIndex picks the first.
            int k = Array.FindIndex(frames, f => f[0] == Analyze.localCaptureData[first].DstAdr && f[1] == Analyze.localCaptureData[first].SrcAdr);
            for (int i = first; i < first + count; i++, k = (k + 1) % frames.Length)
            {
                LocalCaptureData r = Analyze.localCaptureData[i];
                Assert.Equal(frames[k], new[] { r.DstAdr, r.SrcAdr, r.MsgClrl, r.FtLength, r.Data });
                // Bit value 4 of usrFlameHeader must be set exactly on records matching frame 4,
                // the second copy of the command to slave 4.
                Assert.True(!retries || (k == 4) == ((r.usrFlameHeader & 4) != 0));
                Assert.True(i == first || r.ul64TimeStamp > Analyze.localCaptureData[i - 1].ul64TimeStamp);
            }
        }

        [Fact]
        public void DeviceScanFillsTheDeviceAndOpenEnablesTheCaptureUntilClose()
        {
            Form_Ana_Setting setting = GVal.form_Ana_Setting;
            App.OpenDevice();
            Assert.Equal(new[] { "1.0.0.0", "1", "netANALYZER_0", "netANALYZER stand-in V1.0.0.0", "4", "CLOSE" }, App.Ui(() => new[]
            {
                setting.label_ANA_VERSION.Text, setting.label_ANA_DEVICES.Text, setting.comboBox_ANA_DEVICE.Text,
                setting.label_ANA_FirmwareVersion.Text, setting.label_ANA_PortCount.Text, setting.button_ANA_OPENCLOSE.Text
            }));
            Assert.True(App.Ui(() => Main.toolStripButton_ANA_CAPSTART.Enabled && setting.groupBox_ANA_CAPCONFIG2.Enabled));

            App.Post(() => Main.toolStripButton_SETTING.PerformClick());
            App.WaitFor(() => setting.Visible, "the Setting window");
            // The button reads CLOSE after OpenDevice, so this click closes the device.
            App.Ui(() => setting.button_ANA_OPENCLOSE.PerformClick());
            App.Ui(() => setting.Close());
            App.WaitClosed(setting);
            Assert.Equal("OPEN", App.Ui(() => setting.button_ANA_OPENCLOSE.Text));
            Assert.False(App.Ui(() => Main.toolStripButton_ANA_CAPSTART.Enabled || Main.toolStripButton_ANA_CAPSTS.Enabled || setting.groupBox_ANA_CAPCONFIG2.Enabled));
        }

        [Fact]
        public void CaptureShowsTheNewestFramesThenListsTheWholeBufferInTimeOrder()
        {
            App.OpenDevice();
            App.Capture(() => Main.listViewEx1.VirtualListSize == 50 && Analyze.localCaptureData[0].DstAdr == "FFFF"
                && Analyze.localCaptureData[5].SrcAdr == "0004" && Main.toolStripLabel_ANA_PROGRESS.Text != "0%"
                && Main.toolStripLabel_ANA_RTRYCNT.Text != "RTRY CNT  0 times");

            int records = App.Ui(() => Main.listViewEx1.VirtualListSize);
            // A multiple of six, at least 12, means the list holds two or more whole cycles.
            Assert.True(records >= 12 && records % 6 == 0, records + " records");
            App.Ui(() => AssertCycles(0, records));
            Assert.Equal(records / 6, Analyze.rtryCnt);
            // Record 1 is the command to slave 3; the test leaves out columns 1 and 2 and expects
            // Expected's 2008 as two columns, 008 and 2.
            Assert.Equal(new[] { "00000002", "0003", "0001", "8000", "008", "2", "34 00 00 00 10 00 00 00 " },
                App.Ui(() => Main.listViewEx1.Items[1].SubItems.Cast<System.Windows.Forms.ListViewItem.ListViewSubItem>()
                    .Select(s => s.Text).Where((s, i) => i == 0 || i > 2).ToArray()));
        }

        [Fact]
        public void RingBufferKeepsTheNewestFramesAfterItWraps()
        {
            App.OpenDevice();
            App.Capture(() => Analyze.ringCnt >= 1 && Analyze.bufOfs > 100000, 1, true);

            int records = App.Ui(() => Main.listViewEx1.VirtualListSize);
            // At 40 bytes a record, 1 MB holds 1048576 / 40 = 26214 whole records; one fewer is
            // also accepted.
            Assert.InRange(records, 1024 * 1024 / 40 - 1, 1024 * 1024 / 40);
            // After a wrap the oldest record may be the second copy of the command to slave 4,
            // which the start of AssertCycles takes for the first, so retry flags go unchecked.
            App.Ui(() => AssertCycles(0, records, false));
        }

        [Fact]
        public void WithoutTheRingBufferAFullBufferListsEveryWholeRecordFromTheFirstFrame()
        {
            App.OpenDevice();
            App.Capture(() => Analyze.ringCnt >= 1 && Main.toolStripLabel_ANA_PROGRESS.Text == "100%");

            int records = App.Ui(() => Main.listViewEx1.VirtualListSize);
            // 26214 records make 4369 whole cycles, each with one retry.
            Assert.Equal(1024 * 1024 / 40, records);
            Assert.Equal(records / 6, Analyze.rtryCnt);
            Assert.Equal(new[] { "FFFF", "0001" }, new[] { Analyze.localCaptureData[0].DstAdr, Analyze.localCaptureData[0].SrcAdr });
            App.Ui(() => AssertCycles(0, records));
        }

        [Fact]
        public void ListMenuStepsThroughTheRetries()
        {
            // At least three cycles put retries at records 4, 10 and 16.
            App.CaptureCycles(3);
            App.Ui(() => Main.listViewEx1.Items[1].Selected = true);
            Func<int> next = () => App.Ui(() => { Main.toolStripMenuItem_ANA_JMPRTRYB.PerformClick(); return Analyze.nowViewRtryPosition; });
            Func<int> previous = () => App.Ui(() => { Main.toolStripMenuItem_ANA_JMPRTRYF.PerformClick(); return Analyze.nowViewRtryPosition; });
            Assert.Equal(new[] { 4, 10, 4 }, new[] { next(), next(), previous() });
        }

        [Fact]
        public void CaptureStatesShowsLinksCountsAndTheCaptureStateAndOpensAgainAfterClose()
        {
            Form_Ana_CapSts states = GVal.form_Ana_CapSts;
            // Column 0 holds the row's label, so port p is column p + 1.
            Func<int, int, string> cell = (row, port) => states.listState.Items[row].SubItems[port + 1].Text;
            App.OpenDevice();
            App.Ui(() => Main.toolStripButton_ANA_CAPSTS.PerformClick());
            App.WaitFor(() => cell(0, 0) == "Up (100)", "the port states");
            Assert.Equal(new[] { "Up (100)", "Up (100)", "Up (100)", "Down" }, App.Ui(() => Enumerable.Range(0, 4).Select(p => cell(0, p)).ToArray()));
            Assert.False(App.Ui(() => Main.toolStripButton_ANA_CAPSTS.Enabled));

            App.Ui(() => Main.toolStripButton_ANA_CAPSTART.PerformClick());
            App.WaitFor(() => states.CaptureState.Text == "Running" && int.Parse(cell(1, 1)) > 0 && int.Parse(states.DataCallbackCnt.Text) > 0, "the running capture");
            int frames = App.Ui(() => int.Parse(states.DataCallbackFrameCnt.Text));
            App.WaitFor(() => int.Parse(states.DataCallbackFrameCnt.Text) > frames && int.Parse(cell(11, 0)) > 0, "growing counts");
            // No test frame comes in on port 3, so its count stays 0.
            Assert.Equal("0", App.Ui(() => cell(1, 3)));
            App.StopCapture();
            App.WaitFor(() => states.CaptureState.Text == "Stopped", "the stopped state");

            App.Ui(() => states.Close());
            Assert.True(App.Ui(() => !states.Visible && Main.toolStripButton_ANA_CAPSTS.Enabled));
            App.Ui(() => Main.toolStripButton_ANA_CAPSTS.PerformClick());
            Assert.True(App.Ui(() => states.Visible));
            App.Ui(() => states.Close());
        }

        [Fact]
        public void CaptureMemoryDumpsTheBufferFromItsFirstHeader()
        {
            App.CaptureCycles(2);
            App.Ui(() => Main.toolStripButton_ANA_CAPMEM.PerformClick());
            string dump = App.Ui(() => GVal.form_CapMem.textBox_DBG_CAPMEM.Text);
            Assert.StartsWith(" 00000000 :   4D 6C 6E 6B  48 65 61 64    00 00 00 00  00 40 10 00  \r\n 00000010 :   ", dump);
            // 1 MB at 16 bytes a line is 65536 lines; each ends in a newline, so the split leaves
            // one empty part after the last.
            Assert.Equal(1024 * 1024 / 16, dump.Split('\n').Length - 1);
            App.Ui(() => GVal.form_CapMem.Close());
            Assert.True(App.Ui(() => Main.toolStripButton_ANA_CAPMEM.Enabled));
        }
    }
}
