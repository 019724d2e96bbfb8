using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORMELIA
{
    /// <summary>
    /// forms
    /// </summary>
    public class Form_Ana_Setting : Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_ANASET_DEVICE;
        private System.Windows.Forms.TabPage tabPage_ANASET_CAPCFG;
        private System.Windows.Forms.GroupBox groupBox7;
        internal System.Windows.Forms.Button button_ANA_DEVICESCAN;
        internal System.Windows.Forms.GroupBox groupBox_ANA_DEVICES;
        internal System.Windows.Forms.Label label_ANA_FirmwareVersion;
        internal System.Windows.Forms.Label label_ANA_GPIOCount;
        internal System.Windows.Forms.Label label_ANA_SerialNr;
        internal System.Windows.Forms.Label label_ANA_PortCount;
        internal System.Windows.Forms.Label label_ANA_DeviceNr;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        internal System.Windows.Forms.Button button_ANA_OPENCLOSE;
        internal System.Windows.Forms.ComboBox comboBox_ANA_DEVICE;
        internal System.Windows.Forms.GroupBox groupBox_ANA_DRIVERINFO;
        internal System.Windows.Forms.Label label_ANA_MAXCFILES;
        internal System.Windows.Forms.Label label_ANA_DMABUF;
        internal System.Windows.Forms.Label label_ANA_DEVICES;
        internal System.Windows.Forms.Label label_ANA_VERSION;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        internal System.Windows.Forms.GroupBox groupBox_ANA_CAPCONFIG;
        private System.Windows.Forms.Label label36;
        internal System.Windows.Forms.ComboBox comboFilters;
        internal System.Windows.Forms.ComboBox comboMACMode;
        private System.Windows.Forms.Label label37;
        internal System.Windows.Forms.TextBox Basefile;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        internal System.Windows.Forms.NumericUpDown CaptureFileCount;
        internal System.Windows.Forms.CheckBox checkRingbuffer;
        internal System.Windows.Forms.CheckBox checkFilecapture;
        internal System.Windows.Forms.CheckBox checkBox_ANA_ENARING;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.NumericUpDown numericUpDown_ANA_BUFSIZE;
        internal System.Windows.Forms.GroupBox groupBox_ANA_CAPCONFIG2;
        private System.Windows.Forms.TabPage tabPage_ANASET_CLRCFG;
        internal System.Windows.Forms.GroupBox groupBox_ANA_CLRCONFIG;
        internal System.Windows.Forms.Button button_ANA_TRIGB;
        internal System.Windows.Forms.Button button_ANA_PORT3B;
        internal System.Windows.Forms.Button button_ANA_PORT2B;
        internal System.Windows.Forms.Button button_ANA_PORT1B;
        internal System.Windows.Forms.Button button_ANA_PORT0B;
        internal System.Windows.Forms.Button button_ANA_TRIG;
        internal System.Windows.Forms.Button button_ANA_PORT3;
        internal System.Windows.Forms.Button button_ANA_PORT2;
        internal System.Windows.Forms.Button button_ANA_PORT1;
        internal System.Windows.Forms.Button button_ANA_PORT0;
        internal System.Windows.Forms.ColorDialog colorDialog1;
        internal System.Windows.Forms.Button button_ANA_TRIGDEF;
        internal System.Windows.Forms.Button button_ANA_PORT3DEF;
        internal System.Windows.Forms.Button button_ANA_PORT2DEF;
        internal System.Windows.Forms.Button button_ANA_PORT1DEF;
        internal System.Windows.Forms.Button button_ANA_PORT0DEF;
        internal System.Windows.Forms.Label label_ANA_TRIG;
        internal System.Windows.Forms.Label label_ANA_PORT3;
        internal System.Windows.Forms.Label label_ANA_PORT2;
        internal System.Windows.Forms.Label label_ANA_PORT1;
        internal System.Windows.Forms.Label label_ANA_PORT0;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox6;
        internal System.Windows.Forms.Button button_ANA_FILTER;
        internal System.Windows.Forms.Button button_ANA_FILTERB;
        internal System.Windows.Forms.Label label_ANA_FILTER;
        internal System.Windows.Forms.Button button_ANA_FILTERDEF;
        private System.Windows.Forms.GroupBox groupBox8;
        internal System.Windows.Forms.Button button_ANA_RTRY;
        internal System.Windows.Forms.Button button_ANA_RTRYRB;
        internal System.Windows.Forms.Label label_ANA_RTRY;
        internal System.Windows.Forms.Button button_ANA_RTRYDEF;
        private System.Windows.Forms.GroupBox groupBox9;
        internal System.Windows.Forms.Button button_ANA_ERR;
        internal System.Windows.Forms.Button button_ANA_ERRB;
        internal System.Windows.Forms.Label label_ERR;
        internal System.Windows.Forms.Button button_ANA_ERRDEF;


        public Form_Ana_Setting()
        {
            this.InitializeComponent();
        }

        private void button_ANA_DEVICESCAN_Click(object sender, EventArgs e)
        {
            Form_Main.scanDevice();
        }

        private void button_ANA_OPENCLOSE_Click(object sender, EventArgs e)
        {
            Form_Main.openCloseDevice();
        }

        private void comboBox_ANA_DEVICE_SelectedIndexChanged(object sender, EventArgs e)
        {
            Form_Main.deviceSelectedChanged();
        }

        private void Form_Ana_Setting_FormClosing(object sender, FormClosingEventArgs e)
        {
            GVal.form_Main.toolStripLabel_ANA_CAPMAXSIZE.Text = "(MAX " + GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value + "MB)";
        }

        //--------------
        //color
        //--------------

        private void button_ANA_PORT0_Click(object sender, EventArgs e)
        {
            bool foreFlag = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 0);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_PORT0B_Click(object sender, EventArgs e)
        {
            bool foreFlag = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 0);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_PORT1_Click(object sender, EventArgs e)
        {
            bool foreFlag = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 1);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_PORT1B_Click(object sender, EventArgs e)
        {
            bool foreFlag = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 1);
                Analyze.iniFileWrite();
            }
        }

        private void button_ANA_PORT2_Click(object sender, EventArgs e)
        {
            bool foreFlag = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 2);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_PORT2B_Click(object sender, EventArgs e)
        {
            bool foreFlag = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 2);
                Analyze.iniFileWrite();
            }
        }

        private void button_ANA_PORT3_Click(object sender, EventArgs e)
        {
            bool foreFlag = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 3);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_PORT3B_Click(object sender, EventArgs e)
        {
            bool foreFlag = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 3);
                Analyze.iniFileWrite();
            }
        }

        private void button_ANA_TRIG_Click(object sender, EventArgs e)
        {
            bool foreFlag = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 4);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_TRIGB_Click(object sender, EventArgs e)
        {
            bool foreFlag = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 4);
                Analyze.iniFileWrite();
            }
        }

        private void button_ANA_FILTER_Click(object sender, EventArgs e)
        {
            bool foreFlag = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 5);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_FILTERB_Click(object sender, EventArgs e)
        {
            bool foreFlag = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 5);
                Analyze.iniFileWrite();
            }
        }

        private void button_ANA_RTRY_Click(object sender, EventArgs e)
        {
            bool foreFlag = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 6);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_RTRYRB_Click(object sender, EventArgs e)
        {
            bool foreFlag = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 6);
                Analyze.iniFileWrite();
            }
        }

        private void button_ANA_ERR_Click(object sender, EventArgs e)
        {
            bool foreFlag = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 7);
                Analyze.iniFileWrite();
            }
        }
        private void button_ANA_ERRB_Click(object sender, EventArgs e)
        {
            bool foreFlag = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color c = colorDialog1.Color;
                Analyze.setColor(c.A, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B, foreFlag, 7);
                Analyze.iniFileWrite();
            }
        }


        private void button_ANA_PORT0DEF_Click(object sender, EventArgs e)
        {
            Analyze.iniDefaultColor(0);
            Analyze.iniFileWrite();

        }
        private void button_ANA_PORT1DEF_Click(object sender, EventArgs e)
        {
            Analyze.iniDefaultColor(1);
            Analyze.iniFileWrite();
        }
        private void button_ANA_PORT2DEF_Click(object sender, EventArgs e)
        {
            Analyze.iniDefaultColor(2);
            Analyze.iniFileWrite();
        }
        private void button_ANA_PORT3DEF_Click(object sender, EventArgs e)
        {
            Analyze.iniDefaultColor(3);
            Analyze.iniFileWrite();
        }
        private void button_ANA_TRIGDEF_Click(object sender, EventArgs e)
        {
            Analyze.iniDefaultColor(4);
            Analyze.iniFileWrite();
        }
        private void button_ANA_FILTERDEF_Click(object sender, EventArgs e)
        {
            Analyze.iniDefaultColor(5);
            Analyze.iniFileWrite();
        }
        private void button_ANA_RTRYDEF_Click(object sender, EventArgs e)
        {
            Analyze.iniDefaultColor(6);
            Analyze.iniFileWrite();
        }
        private void button_ANA_ERRDEF_Click(object sender, EventArgs e)
        {
            Analyze.iniDefaultColor(7);
            Analyze.iniFileWrite();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_ANASET_DEVICE = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button_ANA_DEVICESCAN = new System.Windows.Forms.Button();
            this.groupBox_ANA_DEVICES = new System.Windows.Forms.GroupBox();
            this.label_ANA_FirmwareVersion = new System.Windows.Forms.Label();
            this.label_ANA_GPIOCount = new System.Windows.Forms.Label();
            this.label_ANA_SerialNr = new System.Windows.Forms.Label();
            this.label_ANA_PortCount = new System.Windows.Forms.Label();
            this.label_ANA_DeviceNr = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.button_ANA_OPENCLOSE = new System.Windows.Forms.Button();
            this.comboBox_ANA_DEVICE = new System.Windows.Forms.ComboBox();
            this.groupBox_ANA_DRIVERINFO = new System.Windows.Forms.GroupBox();
            this.label_ANA_MAXCFILES = new System.Windows.Forms.Label();
            this.label_ANA_DMABUF = new System.Windows.Forms.Label();
            this.label_ANA_DEVICES = new System.Windows.Forms.Label();
            this.label_ANA_VERSION = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPage_ANASET_CAPCFG = new System.Windows.Forms.TabPage();
            this.groupBox_ANA_CAPCONFIG2 = new System.Windows.Forms.GroupBox();
            this.checkBox_ANA_ENARING = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_ANA_BUFSIZE = new System.Windows.Forms.NumericUpDown();
            this.groupBox_ANA_CAPCONFIG = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.comboFilters = new System.Windows.Forms.ComboBox();
            this.comboMACMode = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.Basefile = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.CaptureFileCount = new System.Windows.Forms.NumericUpDown();
            this.checkRingbuffer = new System.Windows.Forms.CheckBox();
            this.checkFilecapture = new System.Windows.Forms.CheckBox();
            this.tabPage_ANASET_CLRCFG = new System.Windows.Forms.TabPage();
            this.groupBox_ANA_CLRCONFIG = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.button_ANA_ERR = new System.Windows.Forms.Button();
            this.button_ANA_ERRB = new System.Windows.Forms.Button();
            this.label_ERR = new System.Windows.Forms.Label();
            this.button_ANA_ERRDEF = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button_ANA_RTRY = new System.Windows.Forms.Button();
            this.button_ANA_RTRYRB = new System.Windows.Forms.Button();
            this.label_ANA_RTRY = new System.Windows.Forms.Label();
            this.button_ANA_RTRYDEF = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button_ANA_FILTER = new System.Windows.Forms.Button();
            this.button_ANA_FILTERB = new System.Windows.Forms.Button();
            this.label_ANA_FILTER = new System.Windows.Forms.Label();
            this.button_ANA_FILTERDEF = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button_ANA_TRIG = new System.Windows.Forms.Button();
            this.button_ANA_TRIGB = new System.Windows.Forms.Button();
            this.label_ANA_TRIG = new System.Windows.Forms.Label();
            this.button_ANA_TRIGDEF = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_ANA_PORT3 = new System.Windows.Forms.Button();
            this.button_ANA_PORT3B = new System.Windows.Forms.Button();
            this.label_ANA_PORT3 = new System.Windows.Forms.Label();
            this.button_ANA_PORT3DEF = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_ANA_PORT2 = new System.Windows.Forms.Button();
            this.button_ANA_PORT2B = new System.Windows.Forms.Button();
            this.label_ANA_PORT2 = new System.Windows.Forms.Label();
            this.button_ANA_PORT2DEF = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_ANA_PORT1 = new System.Windows.Forms.Button();
            this.button_ANA_PORT1B = new System.Windows.Forms.Button();
            this.label_ANA_PORT1 = new System.Windows.Forms.Label();
            this.button_ANA_PORT1DEF = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_ANA_PORT0B = new System.Windows.Forms.Button();
            this.button_ANA_PORT0 = new System.Windows.Forms.Button();
            this.label_ANA_PORT0 = new System.Windows.Forms.Label();
            this.button_ANA_PORT0DEF = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage_ANASET_DEVICE.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox_ANA_DEVICES.SuspendLayout();
            this.groupBox_ANA_DRIVERINFO.SuspendLayout();
            this.tabPage_ANASET_CAPCFG.SuspendLayout();
            this.groupBox_ANA_CAPCONFIG2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ANA_BUFSIZE)).BeginInit();
            this.groupBox_ANA_CAPCONFIG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CaptureFileCount)).BeginInit();
            this.tabPage_ANASET_CLRCFG.SuspendLayout();
            this.groupBox_ANA_CLRCONFIG.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_ANASET_DEVICE);
            this.tabControl1.Controls.Add(this.tabPage_ANASET_CAPCFG);
            this.tabControl1.Controls.Add(this.tabPage_ANASET_CLRCFG);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(573, 440);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_ANASET_DEVICE
            // 
            this.tabPage_ANASET_DEVICE.Controls.Add(this.groupBox7);
            this.tabPage_ANASET_DEVICE.Location = new System.Drawing.Point(4, 23);
            this.tabPage_ANASET_DEVICE.Name = "tabPage_ANASET_DEVICE";
            this.tabPage_ANASET_DEVICE.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ANASET_DEVICE.Size = new System.Drawing.Size(565, 413);
            this.tabPage_ANASET_DEVICE.TabIndex = 0;
            this.tabPage_ANASET_DEVICE.Text = "Device";
            this.tabPage_ANASET_DEVICE.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button_ANA_DEVICESCAN);
            this.groupBox7.Controls.Add(this.groupBox_ANA_DEVICES);
            this.groupBox7.Controls.Add(this.groupBox_ANA_DRIVERINFO);
            this.groupBox7.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(8, 7);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(545, 390);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Device Check";
            // 
            // button_ANA_DEVICESCAN
            // 
            this.button_ANA_DEVICESCAN.Location = new System.Drawing.Point(150, 345);
            this.button_ANA_DEVICESCAN.Name = "button_ANA_DEVICESCAN";
            this.button_ANA_DEVICESCAN.Size = new System.Drawing.Size(236, 27);
            this.button_ANA_DEVICESCAN.TabIndex = 2;
            this.button_ANA_DEVICESCAN.Text = "DEVICE SCAN";
            this.button_ANA_DEVICESCAN.UseVisualStyleBackColor = true;
            this.button_ANA_DEVICESCAN.Click += new System.EventHandler(this.button_ANA_DEVICESCAN_Click);
            // 
            // groupBox_ANA_DEVICES
            // 
            this.groupBox_ANA_DEVICES.Controls.Add(this.label_ANA_FirmwareVersion);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label_ANA_GPIOCount);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label_ANA_SerialNr);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label_ANA_PortCount);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label_ANA_DeviceNr);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label17);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label31);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label32);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label33);
            this.groupBox_ANA_DEVICES.Controls.Add(this.label35);
            this.groupBox_ANA_DEVICES.Controls.Add(this.button_ANA_OPENCLOSE);
            this.groupBox_ANA_DEVICES.Controls.Add(this.comboBox_ANA_DEVICE);
            this.groupBox_ANA_DEVICES.Location = new System.Drawing.Point(7, 143);
            this.groupBox_ANA_DEVICES.Name = "groupBox_ANA_DEVICES";
            this.groupBox_ANA_DEVICES.Size = new System.Drawing.Size(525, 189);
            this.groupBox_ANA_DEVICES.TabIndex = 1;
            this.groupBox_ANA_DEVICES.TabStop = false;
            this.groupBox_ANA_DEVICES.Text = "Devices";
            // 
            // label_ANA_FirmwareVersion
            // 
            this.label_ANA_FirmwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_FirmwareVersion.Location = new System.Drawing.Point(90, 65);
            this.label_ANA_FirmwareVersion.Name = "label_ANA_FirmwareVersion";
            this.label_ANA_FirmwareVersion.Size = new System.Drawing.Size(420, 29);
            this.label_ANA_FirmwareVersion.TabIndex = 29;
            this.label_ANA_FirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ANA_GPIOCount
            // 
            this.label_ANA_GPIOCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_GPIOCount.Location = new System.Drawing.Point(358, 143);
            this.label_ANA_GPIOCount.Name = "label_ANA_GPIOCount";
            this.label_ANA_GPIOCount.Size = new System.Drawing.Size(152, 29);
            this.label_ANA_GPIOCount.TabIndex = 28;
            this.label_ANA_GPIOCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ANA_SerialNr
            // 
            this.label_ANA_SerialNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_SerialNr.Location = new System.Drawing.Point(358, 105);
            this.label_ANA_SerialNr.Name = "label_ANA_SerialNr";
            this.label_ANA_SerialNr.Size = new System.Drawing.Size(152, 29);
            this.label_ANA_SerialNr.TabIndex = 27;
            this.label_ANA_SerialNr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ANA_PortCount
            // 
            this.label_ANA_PortCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_PortCount.Location = new System.Drawing.Point(90, 139);
            this.label_ANA_PortCount.Name = "label_ANA_PortCount";
            this.label_ANA_PortCount.Size = new System.Drawing.Size(152, 29);
            this.label_ANA_PortCount.TabIndex = 26;
            this.label_ANA_PortCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ANA_DeviceNr
            // 
            this.label_ANA_DeviceNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_DeviceNr.Location = new System.Drawing.Point(90, 105);
            this.label_ANA_DeviceNr.Name = "label_ANA_DeviceNr";
            this.label_ANA_DeviceNr.Size = new System.Drawing.Size(152, 29);
            this.label_ANA_DeviceNr.TabIndex = 11;
            this.label_ANA_DeviceNr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(260, 147);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 14);
            this.label17.TabIndex = 24;
            this.label17.Text = "Nr of GPIOs";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 147);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(63, 14);
            this.label31.TabIndex = 22;
            this.label31.Text = "Nr of Ports";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(260, 108);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(49, 14);
            this.label32.TabIndex = 20;
            this.label32.Text = "SerialNr";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 108);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(59, 14);
            this.label33.TabIndex = 16;
            this.label33.Text = "DevicerNr";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 69);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(57, 14);
            this.label35.TabIndex = 17;
            this.label35.Text = "Firmware";
            // 
            // button_ANA_OPENCLOSE
            // 
            this.button_ANA_OPENCLOSE.Enabled = false;
            this.button_ANA_OPENCLOSE.Location = new System.Drawing.Point(422, 29);
            this.button_ANA_OPENCLOSE.Name = "button_ANA_OPENCLOSE";
            this.button_ANA_OPENCLOSE.Size = new System.Drawing.Size(87, 27);
            this.button_ANA_OPENCLOSE.TabIndex = 1;
            this.button_ANA_OPENCLOSE.Text = "OPEN";
            this.button_ANA_OPENCLOSE.UseVisualStyleBackColor = true;
            this.button_ANA_OPENCLOSE.Click += new System.EventHandler(this.button_ANA_OPENCLOSE_Click);
            // 
            // comboBox_ANA_DEVICE
            // 
            this.comboBox_ANA_DEVICE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ANA_DEVICE.Enabled = false;
            this.comboBox_ANA_DEVICE.FormattingEnabled = true;
            this.comboBox_ANA_DEVICE.Location = new System.Drawing.Point(15, 29);
            this.comboBox_ANA_DEVICE.Name = "comboBox_ANA_DEVICE";
            this.comboBox_ANA_DEVICE.Size = new System.Drawing.Size(392, 22);
            this.comboBox_ANA_DEVICE.TabIndex = 0;
            this.comboBox_ANA_DEVICE.SelectedIndexChanged += new System.EventHandler(this.comboBox_ANA_DEVICE_SelectedIndexChanged);
            // 
            // groupBox_ANA_DRIVERINFO
            // 
            this.groupBox_ANA_DRIVERINFO.Controls.Add(this.label_ANA_MAXCFILES);
            this.groupBox_ANA_DRIVERINFO.Controls.Add(this.label_ANA_DMABUF);
            this.groupBox_ANA_DRIVERINFO.Controls.Add(this.label_ANA_DEVICES);
            this.groupBox_ANA_DRIVERINFO.Controls.Add(this.label_ANA_VERSION);
            this.groupBox_ANA_DRIVERINFO.Controls.Add(this.label15);
            this.groupBox_ANA_DRIVERINFO.Controls.Add(this.label16);
            this.groupBox_ANA_DRIVERINFO.Controls.Add(this.label14);
            this.groupBox_ANA_DRIVERINFO.Controls.Add(this.label12);
            this.groupBox_ANA_DRIVERINFO.Location = new System.Drawing.Point(7, 28);
            this.groupBox_ANA_DRIVERINFO.Name = "groupBox_ANA_DRIVERINFO";
            this.groupBox_ANA_DRIVERINFO.Size = new System.Drawing.Size(491, 106);
            this.groupBox_ANA_DRIVERINFO.TabIndex = 0;
            this.groupBox_ANA_DRIVERINFO.TabStop = false;
            this.groupBox_ANA_DRIVERINFO.Text = "Driver Info";
            // 
            // label_ANA_MAXCFILES
            // 
            this.label_ANA_MAXCFILES.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_MAXCFILES.Location = new System.Drawing.Point(358, 62);
            this.label_ANA_MAXCFILES.Name = "label_ANA_MAXCFILES";
            this.label_ANA_MAXCFILES.Size = new System.Drawing.Size(117, 29);
            this.label_ANA_MAXCFILES.TabIndex = 10;
            this.label_ANA_MAXCFILES.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ANA_DMABUF
            // 
            this.label_ANA_DMABUF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_DMABUF.Location = new System.Drawing.Point(358, 24);
            this.label_ANA_DMABUF.Name = "label_ANA_DMABUF";
            this.label_ANA_DMABUF.Size = new System.Drawing.Size(117, 29);
            this.label_ANA_DMABUF.TabIndex = 9;
            this.label_ANA_DMABUF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ANA_DEVICES
            // 
            this.label_ANA_DEVICES.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_DEVICES.Location = new System.Drawing.Point(90, 63);
            this.label_ANA_DEVICES.Name = "label_ANA_DEVICES";
            this.label_ANA_DEVICES.Size = new System.Drawing.Size(117, 29);
            this.label_ANA_DEVICES.TabIndex = 8;
            this.label_ANA_DEVICES.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ANA_VERSION
            // 
            this.label_ANA_VERSION.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_VERSION.Location = new System.Drawing.Point(90, 24);
            this.label_ANA_VERSION.Name = "label_ANA_VERSION";
            this.label_ANA_VERSION.Size = new System.Drawing.Size(117, 29);
            this.label_ANA_VERSION.TabIndex = 3;
            this.label_ANA_VERSION.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(216, 66);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(102, 14);
            this.label15.TabIndex = 7;
            this.label15.Text = "Max. Capture Files";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(216, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 14);
            this.label16.TabIndex = 6;
            this.label16.Text = "DMA Buffers";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 14);
            this.label14.TabIndex = 3;
            this.label14.Text = "Devices";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 14);
            this.label12.TabIndex = 2;
            this.label12.Text = "Version";
            // 
            // tabPage_ANASET_CAPCFG
            // 
            this.tabPage_ANASET_CAPCFG.Controls.Add(this.groupBox_ANA_CAPCONFIG2);
            this.tabPage_ANASET_CAPCFG.Controls.Add(this.groupBox_ANA_CAPCONFIG);
            this.tabPage_ANASET_CAPCFG.Location = new System.Drawing.Point(4, 23);
            this.tabPage_ANASET_CAPCFG.Name = "tabPage_ANASET_CAPCFG";
            this.tabPage_ANASET_CAPCFG.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ANASET_CAPCFG.Size = new System.Drawing.Size(565, 413);
            this.tabPage_ANASET_CAPCFG.TabIndex = 1;
            this.tabPage_ANASET_CAPCFG.Text = "Capture";
            this.tabPage_ANASET_CAPCFG.UseVisualStyleBackColor = true;
            // 
            // groupBox_ANA_CAPCONFIG2
            // 
            this.groupBox_ANA_CAPCONFIG2.Controls.Add(this.checkBox_ANA_ENARING);
            this.groupBox_ANA_CAPCONFIG2.Controls.Add(this.label2);
            this.groupBox_ANA_CAPCONFIG2.Controls.Add(this.label1);
            this.groupBox_ANA_CAPCONFIG2.Controls.Add(this.numericUpDown_ANA_BUFSIZE);
            this.groupBox_ANA_CAPCONFIG2.Enabled = false;
            this.groupBox_ANA_CAPCONFIG2.Location = new System.Drawing.Point(10, 224);
            this.groupBox_ANA_CAPCONFIG2.Name = "groupBox_ANA_CAPCONFIG2";
            this.groupBox_ANA_CAPCONFIG2.Size = new System.Drawing.Size(348, 92);
            this.groupBox_ANA_CAPCONFIG2.TabIndex = 5;
            this.groupBox_ANA_CAPCONFIG2.TabStop = false;
            this.groupBox_ANA_CAPCONFIG2.Text = "buffer";
            // 
            // checkBox_ANA_ENARING
            // 
            this.checkBox_ANA_ENARING.AutoSize = true;
            this.checkBox_ANA_ENARING.Checked = true;
            this.checkBox_ANA_ENARING.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ANA_ENARING.Location = new System.Drawing.Point(20, 58);
            this.checkBox_ANA_ENARING.Name = "checkBox_ANA_ENARING";
            this.checkBox_ANA_ENARING.Size = new System.Drawing.Size(121, 18);
            this.checkBox_ANA_ENARING.TabIndex = 20;
            this.checkBox_ANA_ENARING.Text = "Enable Ringbuffer";
            this.checkBox_ANA_ENARING.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 14);
            this.label2.TabIndex = 19;
            this.label2.Text = "MB(1-128)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 14);
            this.label1.TabIndex = 18;
            this.label1.Text = "buffer size";
            // 
            // numericUpDown_ANA_BUFSIZE
            // 
            this.numericUpDown_ANA_BUFSIZE.Location = new System.Drawing.Point(101, 22);
            this.numericUpDown_ANA_BUFSIZE.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numericUpDown_ANA_BUFSIZE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ANA_BUFSIZE.Name = "numericUpDown_ANA_BUFSIZE";
            this.numericUpDown_ANA_BUFSIZE.Size = new System.Drawing.Size(75, 22);
            this.numericUpDown_ANA_BUFSIZE.TabIndex = 17;
            this.numericUpDown_ANA_BUFSIZE.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            // 
            // groupBox_ANA_CAPCONFIG
            // 
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.label36);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.comboFilters);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.comboMACMode);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.label37);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.Basefile);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.label38);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.label39);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.CaptureFileCount);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.checkRingbuffer);
            this.groupBox_ANA_CAPCONFIG.Controls.Add(this.checkFilecapture);
            this.groupBox_ANA_CAPCONFIG.Enabled = false;
            this.groupBox_ANA_CAPCONFIG.Location = new System.Drawing.Point(8, 7);
            this.groupBox_ANA_CAPCONFIG.Name = "groupBox_ANA_CAPCONFIG";
            this.groupBox_ANA_CAPCONFIG.Size = new System.Drawing.Size(350, 209);
            this.groupBox_ANA_CAPCONFIG.TabIndex = 4;
            this.groupBox_ANA_CAPCONFIG.TabStop = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(14, 169);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(34, 14);
            this.label36.TabIndex = 23;
            this.label36.Text = "Filter";
            // 
            // comboFilters
            // 
            this.comboFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFilters.FormattingEnabled = true;
            this.comboFilters.Items.AddRange(new object[] {
            "None",
            "TCP/IP + ARP"});
            this.comboFilters.Location = new System.Drawing.Point(108, 166);
            this.comboFilters.Name = "comboFilters";
            this.comboFilters.Size = new System.Drawing.Size(151, 22);
            this.comboFilters.TabIndex = 22;
            // 
            // comboMACMode
            // 
            this.comboMACMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMACMode.FormattingEnabled = true;
            this.comboMACMode.Items.AddRange(new object[] {
            "Standard Ethernet",
            "Transparent Mode"});
            this.comboMACMode.Location = new System.Drawing.Point(108, 129);
            this.comboMACMode.Name = "comboMACMode";
            this.comboMACMode.Size = new System.Drawing.Size(151, 22);
            this.comboMACMode.TabIndex = 21;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(14, 132);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(63, 14);
            this.label37.TabIndex = 20;
            this.label37.Text = "MAC Mode";
            // 
            // Basefile
            // 
            this.Basefile.Location = new System.Drawing.Point(108, 85);
            this.Basefile.Name = "Basefile";
            this.Basefile.Size = new System.Drawing.Size(215, 22);
            this.Basefile.TabIndex = 19;
            this.Basefile.Text = "E:\\capture";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(19, 89);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(47, 14);
            this.label38.TabIndex = 18;
            this.label38.Text = "Basefile";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(19, 57);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(59, 14);
            this.label39.TabIndex = 17;
            this.label39.Text = "Nr of Files";
            // 
            // CaptureFileCount
            // 
            this.CaptureFileCount.Location = new System.Drawing.Point(108, 52);
            this.CaptureFileCount.Name = "CaptureFileCount";
            this.CaptureFileCount.Size = new System.Drawing.Size(62, 22);
            this.CaptureFileCount.TabIndex = 16;
            this.CaptureFileCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkRingbuffer
            // 
            this.checkRingbuffer.AutoSize = true;
            this.checkRingbuffer.Location = new System.Drawing.Point(188, 56);
            this.checkRingbuffer.Name = "checkRingbuffer";
            this.checkRingbuffer.Size = new System.Drawing.Size(121, 18);
            this.checkRingbuffer.TabIndex = 15;
            this.checkRingbuffer.Text = "Enable Ringbuffer";
            this.checkRingbuffer.UseVisualStyleBackColor = true;
            // 
            // checkFilecapture
            // 
            this.checkFilecapture.AutoSize = true;
            this.checkFilecapture.Location = new System.Drawing.Point(17, 28);
            this.checkFilecapture.Name = "checkFilecapture";
            this.checkFilecapture.Size = new System.Drawing.Size(104, 18);
            this.checkFilecapture.TabIndex = 14;
            this.checkFilecapture.Text = "Capture To File";
            this.checkFilecapture.UseVisualStyleBackColor = true;
            // 
            // tabPage_ANASET_CLRCFG
            // 
            this.tabPage_ANASET_CLRCFG.Controls.Add(this.groupBox_ANA_CLRCONFIG);
            this.tabPage_ANASET_CLRCFG.Location = new System.Drawing.Point(4, 23);
            this.tabPage_ANASET_CLRCFG.Name = "tabPage_ANASET_CLRCFG";
            this.tabPage_ANASET_CLRCFG.Size = new System.Drawing.Size(565, 413);
            this.tabPage_ANASET_CLRCFG.TabIndex = 2;
            this.tabPage_ANASET_CLRCFG.Text = "Color";
            this.tabPage_ANASET_CLRCFG.UseVisualStyleBackColor = true;
            // 
            // groupBox_ANA_CLRCONFIG
            // 
            this.groupBox_ANA_CLRCONFIG.Controls.Add(this.groupBox9);
            this.groupBox_ANA_CLRCONFIG.Controls.Add(this.groupBox8);
            this.groupBox_ANA_CLRCONFIG.Controls.Add(this.groupBox6);
            this.groupBox_ANA_CLRCONFIG.Controls.Add(this.groupBox5);
            this.groupBox_ANA_CLRCONFIG.Controls.Add(this.groupBox4);
            this.groupBox_ANA_CLRCONFIG.Controls.Add(this.groupBox3);
            this.groupBox_ANA_CLRCONFIG.Controls.Add(this.groupBox2);
            this.groupBox_ANA_CLRCONFIG.Controls.Add(this.groupBox1);
            this.groupBox_ANA_CLRCONFIG.Location = new System.Drawing.Point(9, 4);
            this.groupBox_ANA_CLRCONFIG.Name = "groupBox_ANA_CLRCONFIG";
            this.groupBox_ANA_CLRCONFIG.Size = new System.Drawing.Size(395, 373);
            this.groupBox_ANA_CLRCONFIG.TabIndex = 0;
            this.groupBox_ANA_CLRCONFIG.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.button_ANA_ERR);
            this.groupBox9.Controls.Add(this.button_ANA_ERRB);
            this.groupBox9.Controls.Add(this.label_ERR);
            this.groupBox9.Controls.Add(this.button_ANA_ERRDEF);
            this.groupBox9.Location = new System.Drawing.Point(294, 197);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(90, 158);
            this.groupBox9.TabIndex = 27;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "ErrFlame";
            // 
            // button_ANA_ERR
            // 
            this.button_ANA_ERR.Location = new System.Drawing.Point(6, 21);
            this.button_ANA_ERR.Name = "button_ANA_ERR";
            this.button_ANA_ERR.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_ERR.TabIndex = 4;
            this.button_ANA_ERR.Text = "ForeColor";
            this.button_ANA_ERR.UseVisualStyleBackColor = true;
            this.button_ANA_ERR.Click += new System.EventHandler(this.button_ANA_ERR_Click);
            // 
            // button_ANA_ERRB
            // 
            this.button_ANA_ERRB.Location = new System.Drawing.Point(6, 50);
            this.button_ANA_ERRB.Name = "button_ANA_ERRB";
            this.button_ANA_ERRB.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_ERRB.TabIndex = 13;
            this.button_ANA_ERRB.Text = "BackColor";
            this.button_ANA_ERRB.UseVisualStyleBackColor = true;
            this.button_ANA_ERRB.Click += new System.EventHandler(this.button_ANA_ERRB_Click);
            // 
            // label_ERR
            // 
            this.label_ERR.BackColor = System.Drawing.Color.Black;
            this.label_ERR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ERR.ForeColor = System.Drawing.Color.White;
            this.label_ERR.Location = new System.Drawing.Point(6, 85);
            this.label_ERR.Name = "label_ERR";
            this.label_ERR.Size = new System.Drawing.Size(75, 35);
            this.label_ERR.TabIndex = 14;
            this.label_ERR.Text = "ABC";
            this.label_ERR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ANA_ERRDEF
            // 
            this.button_ANA_ERRDEF.Location = new System.Drawing.Point(6, 123);
            this.button_ANA_ERRDEF.Name = "button_ANA_ERRDEF";
            this.button_ANA_ERRDEF.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_ERRDEF.TabIndex = 19;
            this.button_ANA_ERRDEF.Text = "Defalult";
            this.button_ANA_ERRDEF.UseVisualStyleBackColor = true;
            this.button_ANA_ERRDEF.Click += new System.EventHandler(this.button_ANA_ERRDEF_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button_ANA_RTRY);
            this.groupBox8.Controls.Add(this.button_ANA_RTRYRB);
            this.groupBox8.Controls.Add(this.label_ANA_RTRY);
            this.groupBox8.Controls.Add(this.button_ANA_RTRYDEF);
            this.groupBox8.Location = new System.Drawing.Point(198, 197);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(90, 158);
            this.groupBox8.TabIndex = 26;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "RtryPoint";
            // 
            // button_ANA_RTRY
            // 
            this.button_ANA_RTRY.Location = new System.Drawing.Point(6, 21);
            this.button_ANA_RTRY.Name = "button_ANA_RTRY";
            this.button_ANA_RTRY.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_RTRY.TabIndex = 4;
            this.button_ANA_RTRY.Text = "ForeColor";
            this.button_ANA_RTRY.UseVisualStyleBackColor = true;
            this.button_ANA_RTRY.Click += new System.EventHandler(this.button_ANA_RTRY_Click);
            // 
            // button_ANA_RTRYRB
            // 
            this.button_ANA_RTRYRB.Location = new System.Drawing.Point(6, 50);
            this.button_ANA_RTRYRB.Name = "button_ANA_RTRYRB";
            this.button_ANA_RTRYRB.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_RTRYRB.TabIndex = 13;
            this.button_ANA_RTRYRB.Text = "BackColor";
            this.button_ANA_RTRYRB.UseVisualStyleBackColor = true;
            this.button_ANA_RTRYRB.Click += new System.EventHandler(this.button_ANA_RTRYRB_Click);
            // 
            // label_ANA_RTRY
            // 
            this.label_ANA_RTRY.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label_ANA_RTRY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_RTRY.Location = new System.Drawing.Point(6, 85);
            this.label_ANA_RTRY.Name = "label_ANA_RTRY";
            this.label_ANA_RTRY.Size = new System.Drawing.Size(75, 35);
            this.label_ANA_RTRY.TabIndex = 14;
            this.label_ANA_RTRY.Text = "ABC";
            this.label_ANA_RTRY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ANA_RTRYDEF
            // 
            this.button_ANA_RTRYDEF.Location = new System.Drawing.Point(6, 123);
            this.button_ANA_RTRYDEF.Name = "button_ANA_RTRYDEF";
            this.button_ANA_RTRYDEF.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_RTRYDEF.TabIndex = 19;
            this.button_ANA_RTRYDEF.Text = "Defalult";
            this.button_ANA_RTRYDEF.UseVisualStyleBackColor = true;
            this.button_ANA_RTRYDEF.Click += new System.EventHandler(this.button_ANA_RTRYDEF_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.button_ANA_FILTER);
            this.groupBox6.Controls.Add(this.button_ANA_FILTERB);
            this.groupBox6.Controls.Add(this.label_ANA_FILTER);
            this.groupBox6.Controls.Add(this.button_ANA_FILTERDEF);
            this.groupBox6.Location = new System.Drawing.Point(102, 197);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(90, 158);
            this.groupBox6.TabIndex = 25;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "FilterPoint";
            // 
            // button_ANA_FILTER
            // 
            this.button_ANA_FILTER.Location = new System.Drawing.Point(6, 21);
            this.button_ANA_FILTER.Name = "button_ANA_FILTER";
            this.button_ANA_FILTER.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_FILTER.TabIndex = 4;
            this.button_ANA_FILTER.Text = "ForeColor";
            this.button_ANA_FILTER.UseVisualStyleBackColor = true;
            this.button_ANA_FILTER.Click += new System.EventHandler(this.button_ANA_FILTER_Click);
            // 
            // button_ANA_FILTERB
            // 
            this.button_ANA_FILTERB.Location = new System.Drawing.Point(6, 50);
            this.button_ANA_FILTERB.Name = "button_ANA_FILTERB";
            this.button_ANA_FILTERB.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_FILTERB.TabIndex = 13;
            this.button_ANA_FILTERB.Text = "BackColor";
            this.button_ANA_FILTERB.UseVisualStyleBackColor = true;
            this.button_ANA_FILTERB.Click += new System.EventHandler(this.button_ANA_FILTERB_Click);
            // 
            // label_ANA_FILTER
            // 
            this.label_ANA_FILTER.BackColor = System.Drawing.Color.Lime;
            this.label_ANA_FILTER.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_FILTER.Location = new System.Drawing.Point(6, 85);
            this.label_ANA_FILTER.Name = "label_ANA_FILTER";
            this.label_ANA_FILTER.Size = new System.Drawing.Size(75, 35);
            this.label_ANA_FILTER.TabIndex = 14;
            this.label_ANA_FILTER.Text = "ABC";
            this.label_ANA_FILTER.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ANA_FILTERDEF
            // 
            this.button_ANA_FILTERDEF.Location = new System.Drawing.Point(6, 123);
            this.button_ANA_FILTERDEF.Name = "button_ANA_FILTERDEF";
            this.button_ANA_FILTERDEF.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_FILTERDEF.TabIndex = 19;
            this.button_ANA_FILTERDEF.Text = "Defalult";
            this.button_ANA_FILTERDEF.UseVisualStyleBackColor = true;
            this.button_ANA_FILTERDEF.Click += new System.EventHandler(this.button_ANA_FILTERDEF_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button_ANA_TRIG);
            this.groupBox5.Controls.Add(this.button_ANA_TRIGB);
            this.groupBox5.Controls.Add(this.label_ANA_TRIG);
            this.groupBox5.Controls.Add(this.button_ANA_TRIGDEF);
            this.groupBox5.Location = new System.Drawing.Point(6, 197);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(90, 158);
            this.groupBox5.TabIndex = 24;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "TriggerPoint";
            // 
            // button_ANA_TRIG
            // 
            this.button_ANA_TRIG.Location = new System.Drawing.Point(6, 21);
            this.button_ANA_TRIG.Name = "button_ANA_TRIG";
            this.button_ANA_TRIG.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_TRIG.TabIndex = 4;
            this.button_ANA_TRIG.Text = "ForeColor";
            this.button_ANA_TRIG.UseVisualStyleBackColor = true;
            this.button_ANA_TRIG.Click += new System.EventHandler(this.button_ANA_TRIG_Click);
            // 
            // button_ANA_TRIGB
            // 
            this.button_ANA_TRIGB.Location = new System.Drawing.Point(6, 50);
            this.button_ANA_TRIGB.Name = "button_ANA_TRIGB";
            this.button_ANA_TRIGB.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_TRIGB.TabIndex = 13;
            this.button_ANA_TRIGB.Text = "BackColor";
            this.button_ANA_TRIGB.UseVisualStyleBackColor = true;
            this.button_ANA_TRIGB.Click += new System.EventHandler(this.button_ANA_TRIGB_Click);
            // 
            // label_ANA_TRIG
            // 
            this.label_ANA_TRIG.BackColor = System.Drawing.Color.Yellow;
            this.label_ANA_TRIG.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_TRIG.Location = new System.Drawing.Point(6, 85);
            this.label_ANA_TRIG.Name = "label_ANA_TRIG";
            this.label_ANA_TRIG.Size = new System.Drawing.Size(75, 35);
            this.label_ANA_TRIG.TabIndex = 14;
            this.label_ANA_TRIG.Text = "ABC";
            this.label_ANA_TRIG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ANA_TRIGDEF
            // 
            this.button_ANA_TRIGDEF.Location = new System.Drawing.Point(6, 123);
            this.button_ANA_TRIGDEF.Name = "button_ANA_TRIGDEF";
            this.button_ANA_TRIGDEF.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_TRIGDEF.TabIndex = 19;
            this.button_ANA_TRIGDEF.Text = "Defalult";
            this.button_ANA_TRIGDEF.UseVisualStyleBackColor = true;
            this.button_ANA_TRIGDEF.Click += new System.EventHandler(this.button_ANA_TRIGDEF_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_ANA_PORT3);
            this.groupBox4.Controls.Add(this.button_ANA_PORT3B);
            this.groupBox4.Controls.Add(this.label_ANA_PORT3);
            this.groupBox4.Controls.Add(this.button_ANA_PORT3DEF);
            this.groupBox4.Location = new System.Drawing.Point(294, 21);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(90, 158);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Port 3";
            // 
            // button_ANA_PORT3
            // 
            this.button_ANA_PORT3.Location = new System.Drawing.Point(6, 21);
            this.button_ANA_PORT3.Name = "button_ANA_PORT3";
            this.button_ANA_PORT3.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT3.TabIndex = 3;
            this.button_ANA_PORT3.Text = "ForeColor";
            this.button_ANA_PORT3.UseVisualStyleBackColor = true;
            this.button_ANA_PORT3.Click += new System.EventHandler(this.button_ANA_PORT3_Click);
            // 
            // button_ANA_PORT3B
            // 
            this.button_ANA_PORT3B.Location = new System.Drawing.Point(6, 50);
            this.button_ANA_PORT3B.Name = "button_ANA_PORT3B";
            this.button_ANA_PORT3B.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT3B.TabIndex = 9;
            this.button_ANA_PORT3B.Text = "BackColor";
            this.button_ANA_PORT3B.UseVisualStyleBackColor = true;
            this.button_ANA_PORT3B.Click += new System.EventHandler(this.button_ANA_PORT3B_Click);
            // 
            // label_ANA_PORT3
            // 
            this.label_ANA_PORT3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label_ANA_PORT3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_PORT3.Location = new System.Drawing.Point(6, 88);
            this.label_ANA_PORT3.Name = "label_ANA_PORT3";
            this.label_ANA_PORT3.Size = new System.Drawing.Size(75, 35);
            this.label_ANA_PORT3.TabIndex = 12;
            this.label_ANA_PORT3.Text = "ABC";
            this.label_ANA_PORT3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ANA_PORT3DEF
            // 
            this.button_ANA_PORT3DEF.Location = new System.Drawing.Point(6, 126);
            this.button_ANA_PORT3DEF.Name = "button_ANA_PORT3DEF";
            this.button_ANA_PORT3DEF.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT3DEF.TabIndex = 18;
            this.button_ANA_PORT3DEF.Text = "Defalult";
            this.button_ANA_PORT3DEF.UseVisualStyleBackColor = true;
            this.button_ANA_PORT3DEF.Click += new System.EventHandler(this.button_ANA_PORT3DEF_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_ANA_PORT2);
            this.groupBox3.Controls.Add(this.button_ANA_PORT2B);
            this.groupBox3.Controls.Add(this.label_ANA_PORT2);
            this.groupBox3.Controls.Add(this.button_ANA_PORT2DEF);
            this.groupBox3.Location = new System.Drawing.Point(198, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(90, 158);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Port 2";
            // 
            // button_ANA_PORT2
            // 
            this.button_ANA_PORT2.Location = new System.Drawing.Point(6, 21);
            this.button_ANA_PORT2.Name = "button_ANA_PORT2";
            this.button_ANA_PORT2.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT2.TabIndex = 2;
            this.button_ANA_PORT2.Text = "ForeColor";
            this.button_ANA_PORT2.UseVisualStyleBackColor = true;
            this.button_ANA_PORT2.Click += new System.EventHandler(this.button_ANA_PORT2_Click);
            // 
            // button_ANA_PORT2B
            // 
            this.button_ANA_PORT2B.Location = new System.Drawing.Point(6, 50);
            this.button_ANA_PORT2B.Name = "button_ANA_PORT2B";
            this.button_ANA_PORT2B.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT2B.TabIndex = 8;
            this.button_ANA_PORT2B.Text = "BackColor";
            this.button_ANA_PORT2B.UseVisualStyleBackColor = true;
            this.button_ANA_PORT2B.Click += new System.EventHandler(this.button_ANA_PORT2B_Click);
            // 
            // label_ANA_PORT2
            // 
            this.label_ANA_PORT2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_PORT2.Location = new System.Drawing.Point(6, 88);
            this.label_ANA_PORT2.Name = "label_ANA_PORT2";
            this.label_ANA_PORT2.Size = new System.Drawing.Size(75, 35);
            this.label_ANA_PORT2.TabIndex = 11;
            this.label_ANA_PORT2.Text = "ABC";
            this.label_ANA_PORT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ANA_PORT2DEF
            // 
            this.button_ANA_PORT2DEF.Location = new System.Drawing.Point(6, 126);
            this.button_ANA_PORT2DEF.Name = "button_ANA_PORT2DEF";
            this.button_ANA_PORT2DEF.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT2DEF.TabIndex = 17;
            this.button_ANA_PORT2DEF.Text = "Defalult";
            this.button_ANA_PORT2DEF.UseVisualStyleBackColor = true;
            this.button_ANA_PORT2DEF.Click += new System.EventHandler(this.button_ANA_PORT2DEF_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_ANA_PORT1);
            this.groupBox2.Controls.Add(this.button_ANA_PORT1B);
            this.groupBox2.Controls.Add(this.label_ANA_PORT1);
            this.groupBox2.Controls.Add(this.button_ANA_PORT1DEF);
            this.groupBox2.Location = new System.Drawing.Point(102, 21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(90, 158);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Port 1";
            // 
            // button_ANA_PORT1
            // 
            this.button_ANA_PORT1.Location = new System.Drawing.Point(6, 21);
            this.button_ANA_PORT1.Name = "button_ANA_PORT1";
            this.button_ANA_PORT1.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT1.TabIndex = 1;
            this.button_ANA_PORT1.Text = "ForeColor";
            this.button_ANA_PORT1.UseVisualStyleBackColor = true;
            this.button_ANA_PORT1.Click += new System.EventHandler(this.button_ANA_PORT1_Click);
            // 
            // button_ANA_PORT1B
            // 
            this.button_ANA_PORT1B.Location = new System.Drawing.Point(6, 50);
            this.button_ANA_PORT1B.Name = "button_ANA_PORT1B";
            this.button_ANA_PORT1B.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT1B.TabIndex = 7;
            this.button_ANA_PORT1B.Text = "BackColor";
            this.button_ANA_PORT1B.UseVisualStyleBackColor = true;
            this.button_ANA_PORT1B.Click += new System.EventHandler(this.button_ANA_PORT1B_Click);
            // 
            // label_ANA_PORT1
            // 
            this.label_ANA_PORT1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label_ANA_PORT1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_PORT1.Location = new System.Drawing.Point(6, 88);
            this.label_ANA_PORT1.Name = "label_ANA_PORT1";
            this.label_ANA_PORT1.Size = new System.Drawing.Size(75, 35);
            this.label_ANA_PORT1.TabIndex = 10;
            this.label_ANA_PORT1.Text = "ABC";
            this.label_ANA_PORT1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ANA_PORT1DEF
            // 
            this.button_ANA_PORT1DEF.Location = new System.Drawing.Point(6, 126);
            this.button_ANA_PORT1DEF.Name = "button_ANA_PORT1DEF";
            this.button_ANA_PORT1DEF.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT1DEF.TabIndex = 16;
            this.button_ANA_PORT1DEF.Text = "Defalult";
            this.button_ANA_PORT1DEF.UseVisualStyleBackColor = true;
            this.button_ANA_PORT1DEF.Click += new System.EventHandler(this.button_ANA_PORT1DEF_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_ANA_PORT0B);
            this.groupBox1.Controls.Add(this.button_ANA_PORT0);
            this.groupBox1.Controls.Add(this.label_ANA_PORT0);
            this.groupBox1.Controls.Add(this.button_ANA_PORT0DEF);
            this.groupBox1.Location = new System.Drawing.Point(6, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(90, 158);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Port 0";
            // 
            // button_ANA_PORT0B
            // 
            this.button_ANA_PORT0B.Location = new System.Drawing.Point(6, 50);
            this.button_ANA_PORT0B.Name = "button_ANA_PORT0B";
            this.button_ANA_PORT0B.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT0B.TabIndex = 6;
            this.button_ANA_PORT0B.Text = "BackColor";
            this.button_ANA_PORT0B.UseVisualStyleBackColor = true;
            this.button_ANA_PORT0B.Click += new System.EventHandler(this.button_ANA_PORT0B_Click);
            // 
            // button_ANA_PORT0
            // 
            this.button_ANA_PORT0.Location = new System.Drawing.Point(6, 21);
            this.button_ANA_PORT0.Name = "button_ANA_PORT0";
            this.button_ANA_PORT0.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT0.TabIndex = 0;
            this.button_ANA_PORT0.Text = "ForeColor";
            this.button_ANA_PORT0.UseVisualStyleBackColor = true;
            this.button_ANA_PORT0.Click += new System.EventHandler(this.button_ANA_PORT0_Click);
            // 
            // label_ANA_PORT0
            // 
            this.label_ANA_PORT0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_ANA_PORT0.Location = new System.Drawing.Point(6, 88);
            this.label_ANA_PORT0.Name = "label_ANA_PORT0";
            this.label_ANA_PORT0.Size = new System.Drawing.Size(75, 35);
            this.label_ANA_PORT0.TabIndex = 5;
            this.label_ANA_PORT0.Text = "ABC";
            this.label_ANA_PORT0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_ANA_PORT0DEF
            // 
            this.button_ANA_PORT0DEF.Location = new System.Drawing.Point(6, 126);
            this.button_ANA_PORT0DEF.Name = "button_ANA_PORT0DEF";
            this.button_ANA_PORT0DEF.Size = new System.Drawing.Size(75, 23);
            this.button_ANA_PORT0DEF.TabIndex = 15;
            this.button_ANA_PORT0DEF.Text = "Defalult";
            this.button_ANA_PORT0DEF.UseVisualStyleBackColor = true;
            this.button_ANA_PORT0DEF.Click += new System.EventHandler(this.button_ANA_PORT0DEF_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.FullOpen = true;
            // 
            // Form_Ana_Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 440);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Ana_Setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Ana_Setting_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_ANASET_DEVICE.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox_ANA_DEVICES.ResumeLayout(false);
            this.groupBox_ANA_DEVICES.PerformLayout();
            this.groupBox_ANA_DRIVERINFO.ResumeLayout(false);
            this.groupBox_ANA_DRIVERINFO.PerformLayout();
            this.tabPage_ANASET_CAPCFG.ResumeLayout(false);
            this.groupBox_ANA_CAPCONFIG2.ResumeLayout(false);
            this.groupBox_ANA_CAPCONFIG2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ANA_BUFSIZE)).EndInit();
            this.groupBox_ANA_CAPCONFIG.ResumeLayout(false);
            this.groupBox_ANA_CAPCONFIG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CaptureFileCount)).EndInit();
            this.tabPage_ANASET_CLRCFG.ResumeLayout(false);
            this.groupBox_ANA_CLRCONFIG.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
