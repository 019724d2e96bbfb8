/*
 * Checks the main window at startup with the colours from ana.ini, a colour's round trip through
 * ana.ini, and the byte view shown for a selected record. The colour test writes ana.ini next to
 * the application and restores the default colours in its finally block, so later tests again see
 * the defaults.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace DORMELIA.Tests
{
    [Collection("App")]
    public class MainWindowTests
    {
        public MainWindowTests(App app)
        {
        }

        [Fact]
        public void MainWindowLoadsWithTheColoursOfAnaIni()
        {
            Assert.True(App.Ui(() => GVal.form_Main.Visible));
            Assert.Equal(Color.FromArgb(255, 215, 228, 242), App.Ui(() => GVal.form_Ana_Setting.label_ANA_PORT1.BackColor));
            Assert.Equal(Color.FromArgb(255, 255, 255, 0), App.Ui(() => GVal.form_Ana_Setting.label_ANA_TRIG.BackColor));
            Assert.Equal(Color.FromArgb(255, 255, 255, 255), App.Ui(() => GVal.form_Ana_Setting.label_ERR.ForeColor));
        }

        [Fact]
        public void ColourSetInTheColorTabIsKeptInAnaIniAndReadBack()
        {
            string ini = System.AppDomain.CurrentDomain.BaseDirectory + "ana.ini";
            try
            {
                App.Ui(() =>
                {
                    Analyze.setColor(255, 10, 20, 30, false, 5);
                    Analyze.iniFileWrite();
                    // The colour is set to black before reading, so the checks can only pass if
                    // iniFileRead restores 10, 20, 30 from the file.
                    Analyze.setColor(255, 0, 0, 0, false, 5);
                });
                Assert.Contains("filt0br=10\r\nfilt0bg=20\r\nfilt0bb=30\r\n", File.ReadAllText(ini));
                App.Ui(() => Analyze.iniFileRead());
                Assert.Equal(Color.FromArgb(255, 10, 20, 30), App.Ui(() => GVal.form_Ana_Setting.label_ANA_FILTER.BackColor));
                Assert.Equal(new byte[] { 10, 20, 30 }, new[] { Analyze.colorData.filtBr, Analyze.colorData.filtBg, Analyze.colorData.filtBb });
            }
            finally
            {
                App.Ui(() =>
                {
                    // Defaults are written back even when an assertion fails, so that ana.ini does
                    // not keep the test colour.
                    Analyze.iniDefaultColor(5);
                    Analyze.iniFileWrite();
                });
            }
        }

        [Fact]
        public void ClickingARecordShowsItsBytes()
        {
            App.CaptureCycles(2);
            // Items[4] is the fifth record, Recoed#00000005, the same record that the CSV log test
            // saves.
            App.Ui(() => GVal.form_Main.listViewEx1.Items[4].Selected = true);
            string text = App.Ui(() => GVal.form_Main.label_ANA_ORIDATA.Text);
            Assert.StartsWith("Recoed#00000005         [From Master] Captured on ", text);
            Assert.EndsWith(" Length = 16\r\n\r\nFrame Data [Length = 16]\r\n        +0 +1 +2 +3 +4 +5 +6 +7   +8 +9 +A +B +C +D +E +F\r\n"
                + "    00: 04 00 01 00 01 80 08 20   34 00 00 00 20 00 00 00 \r\n", text);
        }
    }
}
