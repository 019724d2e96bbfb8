using System.Drawing;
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
            Assert.Equal(255, Analyze.colorData.portFa[0]);
        }
    }
}
