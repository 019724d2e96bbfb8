using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORMELIA.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App>
    {
    }

    /// <summary>
    /// Starts the program as its start does, through Program.Main on a UI thread of its own,
    /// and drives its windows from the test thread the way a user would.
    /// </summary>
    public class App
    {
        /// <summary>
        /// One cycle: the master's broadcast, a command to slave 3 and its response, a command to
        /// slave 4 sent twice (a retry) and its response.
        /// </summary>
        public const string Frames =
            "# port, then the frame's bytes\n" +
            "1 FF FF 01 00 00 00 08 10  01 02 03 04 05 06 07 08\n" +
            "1 03 00 01 00 00 80 08 20  34 00 00 00 10 00 00 00\n" +
            "0 01 00 03 00 00 80 08 30  34 01 00 00 10 00 00 00\n" +
            "1 04 00 01 00 01 80 08 20  34 00 00 00 20 00 00 00\n" +
            "1 04 00 01 00 01 80 08 20  34 00 00 00 20 00 00 00\n" +
            "2 01 00 04 00 01 80 08 30  34 01 00 00 20 00 00 00\n";

        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "dormelia-tests");

        public App()
        {
            // xunit's domain names its base folder without the closing separator, which the
            // program's BaseDirectory + "ana.ini" needs (as a start gives it).
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("NETANA_FRAMES", Path.Combine(Dir, "frames.txt"));
            Thread ui = new Thread(() => typeof(Form_Main).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            for (int i = 0; Analyze.autoRstEv == null || !GVal.form_Main.IsHandleCreated; i++)
            {
                Assert.True(i < 600, "the main window did not load");
                Thread.Sleep(100);
            }
            Ui(() => { });
        }

        public static T Ui<T>(Func<T> f)
        {
            return (T)GVal.form_Main.Invoke(f);
        }

        public static void Ui(Action a)
        {
            GVal.form_Main.Invoke(a);
        }

        /// <summary>Starts what opens a modal window, which keeps the UI thread until it closes.</summary>
        public static void Post(Action a)
        {
            GVal.form_Main.BeginInvoke(a);
        }

        public static void WaitFor(Func<bool> condition, string what, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits until a window that ShowDialog opened has closed and Mono has left its modal loop:
        /// a ShowDialog posted before then may never show its window.
        /// </summary>
        public static void WaitClosed(Form dialog)
        {
            WaitFor(() => !dialog.Visible && !dialog.Modal, "a window to close");
        }

        /// <summary>Waits for a message box, closes it and returns its text.</summary>
        public static string AnswerMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = OpenMessageBox()) != null, "a message box");
            string text = Ui(() =>
            {
                string boxText = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
                return boxText;
            });
            WaitClosed(box);
            return text;
        }

        private static Form OpenMessageBox()
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Waits for the file dialog, types the path into it and presses its Save or Open button.</summary>
        public static void AnswerFileDialog(FileDialog dialog, string path, int filterIndex = 1)
        {
            Button ok = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            WaitFor(() => ok.FindForm() != null && ok.FindForm().Visible, "the file dialog");
            Ui(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileTypeComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).SelectedIndex = filterIndex - 1;
                name.Text = path;
                ok.PerformClick();
            });
            WaitClosed(ok.FindForm());
        }

        /// <summary>Log File Read of the given file.</summary>
        public static void ReadLog(string path)
        {
            Ui(() => Analyze.captureDataSize = 0);
            Post(() => GVal.form_Main.toolStripButton_LOGFILEREAD.PerformClick());
            AnswerFileDialog(GVal.form_Main.openFileDialog_ANA_LOGREAD, path);
        }

        /// <summary>Log File Read of a binary log, then waits until its records are in the list.</summary>
        public static void ReadLogRecords(string path)
        {
            ReadLog(path);
            WaitFor(() => Analyze.captureDataSize == new FileInfo(path).Length - 40, "the read log");
            WaitForList();
        }

        /// <summary>Setting, Device tab: DEVICE SCAN and OPEN, with the card seeing the given frames.</summary>
        public static void OpenDevice(string frames = Frames)
        {
            Form_Ana_Setting setting = GVal.form_Ana_Setting;
            File.WriteAllText(Environment.GetEnvironmentVariable("NETANA_FRAMES"), frames);
            Post(() => GVal.form_Main.toolStripButton_SETTING.PerformClick());
            WaitFor(() => setting.Visible, "the Setting window");
            Ui(() =>
            {
                if (setting.button_ANA_OPENCLOSE.Text == "CLOSE")
                {
                    setting.button_ANA_OPENCLOSE.PerformClick();
                }
                setting.button_ANA_DEVICESCAN.PerformClick();
                setting.button_ANA_OPENCLOSE.PerformClick();
            });
            Ui(() => setting.Close());
            WaitClosed(setting);
        }

        /// <summary>Capture Start, wait for the condition, Capture Stop and wait for the list.</summary>
        public static void Capture(Func<bool> until, int bufferMB = 1, bool ringBuffer = false)
        {
            StartCapture(bufferMB, ringBuffer);
            WaitFor(until, "the capture");
            StopCapture();
        }

        /// <summary>Capture Start, into a buffer of the given size, with or without the ring buffer.</summary>
        public static void StartCapture(int bufferMB = 1, bool ringBuffer = false)
        {
            Ui(() =>
            {
                GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value = bufferMB;
                GVal.form_Ana_Setting.checkBox_ANA_ENARING.Checked = ringBuffer;
                GVal.form_Main.toolStripButton_ANA_CAPSTART.PerformClick();
            });
        }

        public static void StopCapture()
        {
            Ui(() => GVal.form_Main.toolStripButton_ANA_CAPSTART.PerformClick());
            WaitForList();
        }

        public static void WaitForList()
        {
            WaitFor(() => OpenMessageBox() != null || (!GVal.form_Main.backgroundWorker_DISP.IsBusy && GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled), "the record list", 600);
            Assert.True(Ui(() => OpenMessageBox() == null), "a message box came up while the list was built");
        }

        /// <summary>A capture of a few cycles of the test frames, into a 1 MB buffer.</summary>
        public static void CaptureCycles(int cycles = 5, string frames = Frames)
        {
            OpenDevice(frames);
            int lines = frames.Split('\n').Count(l => l.Length > 0 && l[0] != '#');
            Capture(() => Analyze.captureDataSize >= cycles * lines * 40);
        }
    }
}
