namespace DORMELIA
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Text;
  using System.Windows.Forms;
  using System.Threading;

  using static Hilscher.netANALYZER;

  public class Form_Main : Form
  {
    // グローバル定数,変数
    private ListView.ListViewItemCollection listViewItemCollection;
    /// <summary>
    /// Selection of listViewEx1, read by originDisp while the full list is shown and enumerated by
    /// the jump handlers; it stays current because it is the list's own SelectedIndices object, not
    /// a copy.
    /// </summary>
    private ListView.SelectedIndexCollection listViewItemSelection;
    private ListView.ListViewItemCollection listViewItemCollection2;
    /// <summary>
    /// Same pair for listViewEx2, the filtered list, whose selection originDisp reads while
    /// Analyze.dataFilterFlg is true.
    /// </summary>
    private ListView.SelectedIndexCollection listViewItemSelection2;

    // キャプチャ取得情報
    private static NETANA_DRIVER_INFORMATION_T s_tDriverInfo = new NETANA_DRIVER_INFORMATION_T();
    /// <summary>
    /// Handle of the opened device; UIntPtr.Zero means no device is open. openCloseDevice opens or
    /// closes depending on this value, stsUpdate skips polling while it is zero, and both worker
    /// completion handlers re-enable the capture, save and trigger buttons only when it is nonzero.
    /// </summary>
    private static UIntPtr                     s_hDevice = UIntPtr.Zero;
    /// <summary>
    /// True only between a successful netana_start_capture and a successful netana_stop_capture;
    /// startCapture reads it to decide whether a click starts or stops a capture.
    /// </summary>
    private static bool                        s_fCaptureActive = false;

    // キャプチャコールバックインスタンス情報
    private static PFN_DATA_CALLBACK        s_pfnData = null;
    private static PFN_STATUS_CALLBACK      s_pfnStatus = null;

    // キャプチャコールバックカウント情報
    private static UInt32                   s_ulDataCallbacks = 0;
    private static UInt32                   s_ulDataCallbackFrames = 0;

    // キャプチャステータス情報
    private const int                      LINKSTATE         = 0;
    private const int                      RECEIVED_OK       = 1;
    private const int                      RX_ERRORS         = 2;
    private const int                      ALIGNMENT         = 3;
    private const int                      FCS_ERRORS        = 4;
    private const int                      TOO_LONG          = 5;
    private const int                      SFD_ERRORS        = 6;
    private const int                      SHORT_FRAMES      = 7;
    private const int                      FILTERED          = 8;
    private const int                      LONG_PREAMBLE     = 9;
    private const int                      SHORT_PREAMBLE    = 10;
    private const int                      RX_BYTES          = 11;
    private const int                      MIN_IFG           = 12;

    /// <summary>
    /// Set by clearListView2 to the row count of listViewEx1.
    /// </summary>
    public static UInt32 listItemCount = 0;
    /// <summary>
    /// Form size seen on the previous timer_DISP_Tick; both start at zero, so the first tick always
    /// lays out the controls.
    /// </summary>
    int oldWidth;
    int oldHeight;

    #region 領域 ウィンドウズ フォーム デザイナで生成されたコード
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    public Form_Main()
    {
      //
      // Windows フォーム デザイナ サポートに必要です。
      //
      InitializeComponent();
      // InitializeListView must follow InitializeComponent because it wraps the two list views
      // that the designer code creates.
      InitializeListView();
    }

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
      this.toolStrip_MEINMENU = new System.Windows.Forms.ToolStrip();
      this.toolStripButton_EXIT = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_SETTING = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_LOGSAVE = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_LOGFILEREAD = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_HELP = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel_MSG_SUBSTS_AIKON = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel_MSG_SUBSTS = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel_COMLED = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel_COMSTS = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel_COMPRGLBL = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripProgressBar_COMPRGRES = new System.Windows.Forms.ToolStripProgressBar();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage_ANLYZE = new System.Windows.Forms.TabPage();
      this.toolStrip7 = new System.Windows.Forms.ToolStrip();
      this.toolStripButton_ANA_CAPSTART = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_ANA_SETTING2 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSplitButton_ANA_FILTER2 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSplitButton_ANA_FILTER = new System.Windows.Forms.ToolStripSplitButton();
      this.toolStripMenuItem_ANA_FILSET = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_ANA_TRIG = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripProgressBar_ANA_PROGRESS = new System.Windows.Forms.ToolStripProgressBar();
      this.toolStripLabel_ANA_PROGRESS = new System.Windows.Forms.ToolStripLabel();
      this.toolStripLabel_ANA_CAPMAXSIZE = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabel_ANA_RTRYCNT = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_ANA_CAPSTS = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_ANA_CAPMEM = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.progressBar_ANA_LOGSAVE = new System.Windows.Forms.ProgressBar();
      this.listViewEx2 = new DORMELIA.ListViewEx();
      this.columnHeader4 = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader5 = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader6 = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader7 = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader8 = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader9 = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader10 = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader11 = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader12 = (new System.Windows.Forms.ColumnHeader());
      this.listViewEx1 = new DORMELIA.ListViewEx();
      this.columnHeader_LINENUM = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader_TIMESTUMP = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader_NULL = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader_DST = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader_SRC = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader_MSGCTRL = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader_LEN = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader_FTYPE = (new System.Windows.Forms.ColumnHeader());
      this.columnHeader_DATA = (new System.Windows.Forms.ColumnHeader());
      this.contextMenuStrip_ANA = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItem_ANA_JMPFILT = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_ANA_JMPFILTF = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_ANA_JMPFILTB = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem_ANA_JMPTRIG = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItem_ANA_JMPRTRYF = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_ANA_JMPRTRYB = new System.Windows.Forms.ToolStripMenuItem();
      this.tabControl5 = new System.Windows.Forms.TabControl();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label_ANA_ORIDATA = new System.Windows.Forms.Label();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.label35 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.textBox8 = new System.Windows.Forms.TextBox();
      this.textBox10 = new System.Windows.Forms.TextBox();
      this.label16 = new System.Windows.Forms.Label();
      this.textBox6 = new System.Windows.Forms.TextBox();
      this.label33 = new System.Windows.Forms.Label();
      this.textBox2 = new System.Windows.Forms.TextBox();
      this.label32 = new System.Windows.Forms.Label();
      this.textBox7 = new System.Windows.Forms.TextBox();
      this.textBox4 = new System.Windows.Forms.TextBox();
      this.label34 = new System.Windows.Forms.Label();
      this.textBox5 = new System.Windows.Forms.TextBox();
      this.label17 = new System.Windows.Forms.Label();
      this.textBox9 = new System.Windows.Forms.TextBox();
      this.textBox3 = new System.Windows.Forms.TextBox();
      this.label31 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripMenuItem1_COPY = new System.Windows.Forms.ToolStripMenuItem();
      this.ブレークToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItem_ATTEST_START = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItem_ATTEST_STEP = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItem_ATTEST_PAUSE = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItem_ATTEST_STOP = new System.Windows.Forms.ToolStripMenuItem();
      this.toolTip_MSG = new System.Windows.Forms.ToolTip(this.components);
      this.toolStripMenuItem_MSG_ALLSEL = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem_MSG_COPY = new System.Windows.Forms.ToolStripMenuItem();
      this.StatusUpdateTimer = new System.Windows.Forms.Timer(this.components);
      this.timer_ANA_CAP = new System.Windows.Forms.Timer(this.components);
      this.saveFileDialog_ANA_LOGSAVE = new System.Windows.Forms.SaveFileDialog();
      this.openFileDialog_ANA_LOGREAD = new System.Windows.Forms.OpenFileDialog();
      this.backgroundWorker_DISP = new System.ComponentModel.BackgroundWorker();
      this.backgroundWorker_FILTER = new System.ComponentModel.BackgroundWorker();
      this.timer_DISP = new System.Windows.Forms.Timer(this.components);
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.toolStrip_MEINMENU.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage_ANLYZE.SuspendLayout();
      this.toolStrip7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.contextMenuStrip_ANA.SuspendLayout();
      this.tabControl5.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.panel1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip_MEINMENU
      // 
      resources.ApplyResources(this.toolStrip_MEINMENU, "toolStrip_MEINMENU");
      this.helpProvider1.SetHelpKeyword(this.toolStrip_MEINMENU, resources.GetString("toolStrip_MEINMENU.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.toolStrip_MEINMENU, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStrip_MEINMENU.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.toolStrip_MEINMENU, resources.GetString("toolStrip_MEINMENU.HelpString"));
      this.toolStrip_MEINMENU.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip_MEINMENU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_EXIT,
            this.toolStripSeparator1,
            this.toolStripButton_SETTING,
            this.toolStripSeparator3,
            this.toolStripButton_LOGSAVE,
            this.toolStripSeparator4,
            this.toolStripButton_LOGFILEREAD,
            this.toolStripSeparator6,
            this.toolStripButton_HELP,
            this.toolStripSeparator8});
      this.toolStrip_MEINMENU.Name = "toolStrip_MEINMENU";
      this.helpProvider1.SetShowHelp(this.toolStrip_MEINMENU, ((bool)(resources.GetObject("toolStrip_MEINMENU.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.toolStrip_MEINMENU, resources.GetString("toolStrip_MEINMENU.ToolTip"));
      // 
      // toolStripButton_EXIT
      // 
      resources.ApplyResources(this.toolStripButton_EXIT, "toolStripButton_EXIT");
      this.toolStripButton_EXIT.Image = global::DORMELIA.Properties.Resources._1434610312_Cancel;
      this.toolStripButton_EXIT.Margin = new System.Windows.Forms.Padding(13, 5, 13, 2);
      this.toolStripButton_EXIT.Name = "toolStripButton_EXIT";
      this.toolStripButton_EXIT.Click += new System.EventHandler(this.toolStripButton_EXIT_Click);
      // 
      // toolStripSeparator1
      // 
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      // 
      // toolStripButton_SETTING
      // 
      resources.ApplyResources(this.toolStripButton_SETTING, "toolStripButton_SETTING");
      this.toolStripButton_SETTING.Image = global::DORMELIA.Properties.Resources.Setting;
      this.toolStripButton_SETTING.Margin = new System.Windows.Forms.Padding(10, 5, 10, 2);
      this.toolStripButton_SETTING.Name = "toolStripButton_SETTING";
      this.toolStripButton_SETTING.Click += new System.EventHandler(this.toolStripButton_SETTING_Click);
      // 
      // toolStripSeparator3
      // 
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      // 
      // toolStripButton_LOGSAVE
      // 
      resources.ApplyResources(this.toolStripButton_LOGSAVE, "toolStripButton_LOGSAVE");
      this.toolStripButton_LOGSAVE.Image = global::DORMELIA.Properties.Resources._1434610379_Open;
      this.toolStripButton_LOGSAVE.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
      this.toolStripButton_LOGSAVE.Name = "toolStripButton_LOGSAVE";
      this.toolStripButton_LOGSAVE.Click += new System.EventHandler(this.toolStripButton_LOGSAVE_Click);
      // 
      // toolStripSeparator4
      // 
      resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      // 
      // toolStripButton_LOGFILEREAD
      // 
      resources.ApplyResources(this.toolStripButton_LOGFILEREAD, "toolStripButton_LOGFILEREAD");
      this.toolStripButton_LOGFILEREAD.Image = global::DORMELIA.Properties.Resources._1434610789_Close_folder;
      this.toolStripButton_LOGFILEREAD.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
      this.toolStripButton_LOGFILEREAD.Name = "toolStripButton_LOGFILEREAD";
      this.toolStripButton_LOGFILEREAD.Click += new System.EventHandler(this.toolStripButton_LOGFILEREAD_Click);
      // 
      // toolStripSeparator6
      // 
      resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      // 
      // toolStripButton_HELP
      // 
      resources.ApplyResources(this.toolStripButton_HELP, "toolStripButton_HELP");
      this.toolStripButton_HELP.Image = global::DORMELIA.Properties.Resources.help2;
      this.toolStripButton_HELP.Margin = new System.Windows.Forms.Padding(13, 5, 13, 2);
      this.toolStripButton_HELP.Name = "toolStripButton_HELP";
      this.toolStripButton_HELP.Click += new System.EventHandler(this.toolStripButton_HELP_Click);
      // 
      // toolStripSeparator8
      // 
      resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      // 
      // statusStrip1
      // 
      resources.ApplyResources(this.statusStrip1, "statusStrip1");
      this.helpProvider1.SetHelpKeyword(this.statusStrip1, resources.GetString("statusStrip1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.statusStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statusStrip1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.statusStrip1, resources.GetString("statusStrip1.HelpString"));
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel_MSG_SUBSTS_AIKON,
            this.toolStripStatusLabel_MSG_SUBSTS,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel_COMLED,
            this.toolStripStatusLabel_COMSTS,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel_COMPRGLBL,
            this.toolStripProgressBar_COMPRGRES});
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.helpProvider1.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp"))));
      this.statusStrip1.ShowItemToolTips = true;
      this.toolTip_MSG.SetToolTip(this.statusStrip1, resources.GetString("statusStrip1.ToolTip"));
      // 
      // toolStripStatusLabel2
      // 
      resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
      this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
      // 
      // toolStripStatusLabel_MSG_SUBSTS_AIKON
      // 
      resources.ApplyResources(this.toolStripStatusLabel_MSG_SUBSTS_AIKON, "toolStripStatusLabel_MSG_SUBSTS_AIKON");
      this.toolStripStatusLabel_MSG_SUBSTS_AIKON.ForeColor = System.Drawing.Color.Black;
      this.toolStripStatusLabel_MSG_SUBSTS_AIKON.Name = "toolStripStatusLabel_MSG_SUBSTS_AIKON";
      // 
      // toolStripStatusLabel_MSG_SUBSTS
      // 
      resources.ApplyResources(this.toolStripStatusLabel_MSG_SUBSTS, "toolStripStatusLabel_MSG_SUBSTS");
      this.toolStripStatusLabel_MSG_SUBSTS.BackColor = System.Drawing.Color.White;
      this.toolStripStatusLabel_MSG_SUBSTS.Name = "toolStripStatusLabel_MSG_SUBSTS";
      // 
      // toolStripStatusLabel1
      // 
      resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Spring = true;
      // 
      // toolStripStatusLabel_COMLED
      // 
      resources.ApplyResources(this.toolStripStatusLabel_COMLED, "toolStripStatusLabel_COMLED");
      this.toolStripStatusLabel_COMLED.Name = "toolStripStatusLabel_COMLED";
      // 
      // toolStripStatusLabel_COMSTS
      // 
      resources.ApplyResources(this.toolStripStatusLabel_COMSTS, "toolStripStatusLabel_COMSTS");
      this.toolStripStatusLabel_COMSTS.Name = "toolStripStatusLabel_COMSTS";
      // 
      // toolStripStatusLabel4
      // 
      resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
      this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
      // 
      // toolStripStatusLabel_COMPRGLBL
      // 
      resources.ApplyResources(this.toolStripStatusLabel_COMPRGLBL, "toolStripStatusLabel_COMPRGLBL");
      this.toolStripStatusLabel_COMPRGLBL.Name = "toolStripStatusLabel_COMPRGLBL";
      // 
      // toolStripProgressBar_COMPRGRES
      // 
      resources.ApplyResources(this.toolStripProgressBar_COMPRGRES, "toolStripProgressBar_COMPRGRES");
      this.toolStripProgressBar_COMPRGRES.Maximum = 110;
      this.toolStripProgressBar_COMPRGRES.Name = "toolStripProgressBar_COMPRGRES";
      // 
      // tabControl1
      // 
      resources.ApplyResources(this.tabControl1, "tabControl1");
      this.helpProvider1.SetHelpKeyword(this.tabControl1, resources.GetString("tabControl1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabControl1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.tabControl1, resources.GetString("tabControl1.HelpString"));
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.helpProvider1.SetShowHelp(this.tabControl1, ((bool)(resources.GetObject("tabControl1.ShowHelp"))));
      this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
      this.toolTip_MSG.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
      this.tabControl1.Controls.Add(this.tabPage_ANLYZE);
      // 
      // tabPage_ANLYZE
      // 
      resources.ApplyResources(this.tabPage_ANLYZE, "tabPage_ANLYZE");
      this.tabPage_ANLYZE.BackColor = System.Drawing.Color.White;
      this.tabPage_ANLYZE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.tabPage_ANLYZE.Controls.Add(this.splitContainer1);
      this.tabPage_ANLYZE.Controls.Add(this.toolStrip7);
      this.helpProvider1.SetHelpKeyword(this.tabPage_ANLYZE, resources.GetString("tabPage_ANLYZE.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tabPage_ANLYZE, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPage_ANLYZE.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.tabPage_ANLYZE, resources.GetString("tabPage_ANLYZE.HelpString"));
      this.tabPage_ANLYZE.Name = "tabPage_ANLYZE";
      this.helpProvider1.SetShowHelp(this.tabPage_ANLYZE, ((bool)(resources.GetObject("tabPage_ANLYZE.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.tabPage_ANLYZE, resources.GetString("tabPage_ANLYZE.ToolTip"));
      // 
      // toolStrip7
      // 
      resources.ApplyResources(this.toolStrip7, "toolStrip7");
      this.helpProvider1.SetHelpKeyword(this.toolStrip7, resources.GetString("toolStrip7.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.toolStrip7, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolStrip7.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.toolStrip7, resources.GetString("toolStrip7.HelpString"));
      this.toolStrip7.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ANA_CAPSTART,
            this.toolStripSeparator29,
            this.toolStripButton_ANA_SETTING2,
            this.toolStripSeparator37,
            this.toolStripSplitButton_ANA_FILTER2,
            this.toolStripSplitButton_ANA_FILTER,
            this.toolStripSeparator34,
            this.toolStripButton_ANA_TRIG,
            this.toolStripSeparator35,
            this.toolStripProgressBar_ANA_PROGRESS,
            this.toolStripLabel_ANA_PROGRESS,
            this.toolStripLabel_ANA_CAPMAXSIZE,
            this.toolStripSeparator32,
            this.toolStripLabel_ANA_RTRYCNT,
            this.toolStripSeparator5,
            this.toolStripButton_ANA_CAPSTS,
            this.toolStripSeparator31,
            this.toolStripButton_ANA_CAPMEM,
            this.toolStripSeparator33});
      this.toolStrip7.Name = "toolStrip7";
      this.helpProvider1.SetShowHelp(this.toolStrip7, ((bool)(resources.GetObject("toolStrip7.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.toolStrip7, resources.GetString("toolStrip7.ToolTip"));
      // 
      // toolStripButton_ANA_CAPSTART
      // 
      resources.ApplyResources(this.toolStripButton_ANA_CAPSTART, "toolStripButton_ANA_CAPSTART");
      this.toolStripButton_ANA_CAPSTART.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButton_ANA_CAPSTART.Name = "toolStripButton_ANA_CAPSTART";
      this.toolStripButton_ANA_CAPSTART.Click += new System.EventHandler(this.toolStripButton_ANA_CAPSTART_Click);
      // 
      // toolStripSeparator29
      // 
      resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
      this.toolStripSeparator29.Name = "toolStripSeparator29";
      // 
      // toolStripButton_ANA_SETTING2
      // 
      resources.ApplyResources(this.toolStripButton_ANA_SETTING2, "toolStripButton_ANA_SETTING2");
      this.toolStripButton_ANA_SETTING2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButton_ANA_SETTING2.Name = "toolStripButton_ANA_SETTING2";
      this.toolStripButton_ANA_SETTING2.Click += new System.EventHandler(this.toolStripButton_ANA_SETTING2_Click);
      // 
      // toolStripSeparator37
      // 
      resources.ApplyResources(this.toolStripSeparator37, "toolStripSeparator37");
      this.toolStripSeparator37.Name = "toolStripSeparator37";
      // 
      // toolStripSplitButton_ANA_FILTER2
      // 
      resources.ApplyResources(this.toolStripSplitButton_ANA_FILTER2, "toolStripSplitButton_ANA_FILTER2");
      this.toolStripSplitButton_ANA_FILTER2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripSplitButton_ANA_FILTER2.Name = "toolStripSplitButton_ANA_FILTER2";
      this.toolStripSplitButton_ANA_FILTER2.Click += new System.EventHandler(this.toolStripSplitButton_ANA_FILTER2_Click);
      // 
      // toolStripSplitButton_ANA_FILTER
      // 
      resources.ApplyResources(this.toolStripSplitButton_ANA_FILTER, "toolStripSplitButton_ANA_FILTER");
      this.toolStripSplitButton_ANA_FILTER.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripSplitButton_ANA_FILTER.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ANA_FILSET});
      this.toolStripSplitButton_ANA_FILTER.Name = "toolStripSplitButton_ANA_FILTER";
      this.toolStripSplitButton_ANA_FILTER.ButtonClick += new System.EventHandler(this.toolStripSplitButton_ANA_FILTER_ButtonClick);
      // 
      // toolStripMenuItem_ANA_FILSET
      // 
      resources.ApplyResources(this.toolStripMenuItem_ANA_FILSET, "toolStripMenuItem_ANA_FILSET");
      this.toolStripMenuItem_ANA_FILSET.Name = "toolStripMenuItem_ANA_FILSET";
      this.toolStripMenuItem_ANA_FILSET.Click += new System.EventHandler(this.toolStripMenuItem_ANA_FILSET_Click);
      // 
      // toolStripSeparator34
      // 
      resources.ApplyResources(this.toolStripSeparator34, "toolStripSeparator34");
      this.toolStripSeparator34.Name = "toolStripSeparator34";
      // 
      // toolStripButton_ANA_TRIG
      // 
      resources.ApplyResources(this.toolStripButton_ANA_TRIG, "toolStripButton_ANA_TRIG");
      this.toolStripButton_ANA_TRIG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButton_ANA_TRIG.Name = "toolStripButton_ANA_TRIG";
      this.toolStripButton_ANA_TRIG.Click += new System.EventHandler(this.toolStripButton_ANA_TRIG_Click);
      // 
      // toolStripSeparator35
      // 
      resources.ApplyResources(this.toolStripSeparator35, "toolStripSeparator35");
      this.toolStripSeparator35.Name = "toolStripSeparator35";
      // 
      // toolStripProgressBar_ANA_PROGRESS
      // 
      resources.ApplyResources(this.toolStripProgressBar_ANA_PROGRESS, "toolStripProgressBar_ANA_PROGRESS");
      this.toolStripProgressBar_ANA_PROGRESS.Name = "toolStripProgressBar_ANA_PROGRESS";
      this.toolStripProgressBar_ANA_PROGRESS.Step = 1;
      // 
      // toolStripLabel_ANA_PROGRESS
      // 
      resources.ApplyResources(this.toolStripLabel_ANA_PROGRESS, "toolStripLabel_ANA_PROGRESS");
      this.toolStripLabel_ANA_PROGRESS.Name = "toolStripLabel_ANA_PROGRESS";
      // 
      // toolStripLabel_ANA_CAPMAXSIZE
      // 
      resources.ApplyResources(this.toolStripLabel_ANA_CAPMAXSIZE, "toolStripLabel_ANA_CAPMAXSIZE");
      this.toolStripLabel_ANA_CAPMAXSIZE.Name = "toolStripLabel_ANA_CAPMAXSIZE";
      // 
      // toolStripSeparator32
      // 
      resources.ApplyResources(this.toolStripSeparator32, "toolStripSeparator32");
      this.toolStripSeparator32.Name = "toolStripSeparator32";
      // 
      // toolStripLabel_ANA_RTRYCNT
      // 
      resources.ApplyResources(this.toolStripLabel_ANA_RTRYCNT, "toolStripLabel_ANA_RTRYCNT");
      this.toolStripLabel_ANA_RTRYCNT.Name = "toolStripLabel_ANA_RTRYCNT";
      // 
      // toolStripSeparator5
      // 
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      // 
      // toolStripButton_ANA_CAPSTS
      // 
      resources.ApplyResources(this.toolStripButton_ANA_CAPSTS, "toolStripButton_ANA_CAPSTS");
      this.toolStripButton_ANA_CAPSTS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripButton_ANA_CAPSTS.Name = "toolStripButton_ANA_CAPSTS";
      this.toolStripButton_ANA_CAPSTS.Click += new System.EventHandler(this.toolStripButton_ANA_CAPSTS_Click);
      // 
      // toolStripSeparator31
      // 
      resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
      this.toolStripSeparator31.Name = "toolStripSeparator31";
      // 
      // toolStripButton_ANA_CAPMEM
      // 
      resources.ApplyResources(this.toolStripButton_ANA_CAPMEM, "toolStripButton_ANA_CAPMEM");
      this.toolStripButton_ANA_CAPMEM.Name = "toolStripButton_ANA_CAPMEM";
      this.toolStripButton_ANA_CAPMEM.Click += new System.EventHandler(this.toolStripButton_ANA_CAPMEM_Click);
      // 
      // toolStripSeparator33
      // 
      resources.ApplyResources(this.toolStripSeparator33, "toolStripSeparator33");
      this.toolStripSeparator33.Name = "toolStripSeparator33";
      // 
      // splitContainer1
      // 
      resources.ApplyResources(this.splitContainer1, "splitContainer1");
      this.helpProvider1.SetHelpKeyword(this.splitContainer1, resources.GetString("splitContainer1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.splitContainer1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.splitContainer1, resources.GetString("splitContainer1.HelpString"));
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
      this.splitContainer1.Panel1.Controls.Add(this.progressBar_ANA_LOGSAVE);
      this.splitContainer1.Panel1.Controls.Add(this.listViewEx2);
      this.splitContainer1.Panel1.Controls.Add(this.listViewEx1);
      this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpString"));
      this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
      // 
      // splitContainer1.Panel2
      // 
      resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
      this.splitContainer1.Panel2.Controls.Add(this.tabControl5);
      this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel2.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpString"));
      this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
      this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
      // 
      // progressBar_ANA_LOGSAVE
      // 
      resources.ApplyResources(this.progressBar_ANA_LOGSAVE, "progressBar_ANA_LOGSAVE");
      this.helpProvider1.SetHelpKeyword(this.progressBar_ANA_LOGSAVE, resources.GetString("progressBar_ANA_LOGSAVE.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.progressBar_ANA_LOGSAVE, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("progressBar_ANA_LOGSAVE.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.progressBar_ANA_LOGSAVE, resources.GetString("progressBar_ANA_LOGSAVE.HelpString"));
      this.progressBar_ANA_LOGSAVE.Name = "progressBar_ANA_LOGSAVE";
      this.helpProvider1.SetShowHelp(this.progressBar_ANA_LOGSAVE, ((bool)(resources.GetObject("progressBar_ANA_LOGSAVE.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.progressBar_ANA_LOGSAVE, resources.GetString("progressBar_ANA_LOGSAVE.ToolTip"));
      // 
      // listViewEx2
      // 
      resources.ApplyResources(this.listViewEx2, "listViewEx2");
      this.listViewEx2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            (this.columnHeader4),
            (this.columnHeader5),
            (this.columnHeader6),
            (this.columnHeader7),
            (this.columnHeader8),
            (this.columnHeader9),
            (this.columnHeader10),
            (this.columnHeader11),
            (this.columnHeader12)});
      this.listViewEx2.FullRowSelect = true;
      this.listViewEx2.GridLines = true;
      this.helpProvider1.SetHelpKeyword(this.listViewEx2, resources.GetString("listViewEx2.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.listViewEx2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewEx2.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.listViewEx2, resources.GetString("listViewEx2.HelpString"));
      this.listViewEx2.MultiSelect = false;
      this.listViewEx2.Name = "listViewEx2";
      this.helpProvider1.SetShowHelp(this.listViewEx2, ((bool)(resources.GetObject("listViewEx2.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.listViewEx2, resources.GetString("listViewEx2.ToolTip"));
      this.listViewEx2.UseCompatibleStateImageBehavior = false;
      this.listViewEx2.View = System.Windows.Forms.View.Details;
      this.listViewEx2.VirtualMode = true;
      this.listViewEx2.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewEx2_RetrieveVirtualItem);
      this.listViewEx2.SelectedIndexChanged += new System.EventHandler(this.listViewEx2_SelectedIndexChanged);
      // 
      // columnHeader4
      // 
      resources.ApplyResources(this.columnHeader4, "columnHeader4");
      // 
      // columnHeader5
      // 
      resources.ApplyResources(this.columnHeader5, "columnHeader5");
      // 
      // columnHeader6
      // 
      resources.ApplyResources(this.columnHeader6, "columnHeader6");
      // 
      // columnHeader7
      // 
      resources.ApplyResources(this.columnHeader7, "columnHeader7");
      // 
      // columnHeader8
      // 
      resources.ApplyResources(this.columnHeader8, "columnHeader8");
      // 
      // columnHeader9
      // 
      resources.ApplyResources(this.columnHeader9, "columnHeader9");
      // 
      // columnHeader10
      // 
      resources.ApplyResources(this.columnHeader10, "columnHeader10");
      // 
      // columnHeader11
      // 
      resources.ApplyResources(this.columnHeader11, "columnHeader11");
      // 
      // columnHeader12
      // 
      resources.ApplyResources(this.columnHeader12, "columnHeader12");
      // 
      // listViewEx1
      // 
      resources.ApplyResources(this.listViewEx1, "listViewEx1");
      this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            (this.columnHeader_LINENUM),
            (this.columnHeader_TIMESTUMP),
            (this.columnHeader_NULL),
            (this.columnHeader_DST),
            (this.columnHeader_SRC),
            (this.columnHeader_MSGCTRL),
            (this.columnHeader_LEN),
            (this.columnHeader_FTYPE),
            (this.columnHeader_DATA)});
      this.listViewEx1.ContextMenuStrip = this.contextMenuStrip_ANA;
      this.listViewEx1.FullRowSelect = true;
      this.listViewEx1.GridLines = true;
      this.helpProvider1.SetHelpKeyword(this.listViewEx1, resources.GetString("listViewEx1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.listViewEx1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewEx1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.listViewEx1, resources.GetString("listViewEx1.HelpString"));
      this.listViewEx1.MultiSelect = false;
      this.listViewEx1.Name = "listViewEx1";
      this.helpProvider1.SetShowHelp(this.listViewEx1, ((bool)(resources.GetObject("listViewEx1.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.listViewEx1, resources.GetString("listViewEx1.ToolTip"));
      this.listViewEx1.UseCompatibleStateImageBehavior = false;
      this.listViewEx1.View = System.Windows.Forms.View.Details;
      this.listViewEx1.VirtualMode = true;
      this.listViewEx1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewEx1_RetrieveVirtualItem);
      this.listViewEx1.SelectedIndexChanged += new System.EventHandler(this.listViewEx1_SelectedIndexChanged);
      // 
      // columnHeader_LINENUM
      // 
      resources.ApplyResources(this.columnHeader_LINENUM, "columnHeader_LINENUM");
      // 
      // columnHeader_TIMESTUMP
      // 
      resources.ApplyResources(this.columnHeader_TIMESTUMP, "columnHeader_TIMESTUMP");
      // 
      // columnHeader_NULL
      // 
      resources.ApplyResources(this.columnHeader_NULL, "columnHeader_NULL");
      // 
      // columnHeader_DST
      // 
      resources.ApplyResources(this.columnHeader_DST, "columnHeader_DST");
      // 
      // columnHeader_SRC
      // 
      resources.ApplyResources(this.columnHeader_SRC, "columnHeader_SRC");
      // 
      // columnHeader_MSGCTRL
      // 
      resources.ApplyResources(this.columnHeader_MSGCTRL, "columnHeader_MSGCTRL");
      // 
      // columnHeader_LEN
      // 
      resources.ApplyResources(this.columnHeader_LEN, "columnHeader_LEN");
      // 
      // columnHeader_FTYPE
      // 
      resources.ApplyResources(this.columnHeader_FTYPE, "columnHeader_FTYPE");
      // 
      // columnHeader_DATA
      // 
      resources.ApplyResources(this.columnHeader_DATA, "columnHeader_DATA");
      // 
      // contextMenuStrip_ANA
      // 
      resources.ApplyResources(this.contextMenuStrip_ANA, "contextMenuStrip_ANA");
      this.helpProvider1.SetHelpKeyword(this.contextMenuStrip_ANA, resources.GetString("contextMenuStrip_ANA.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.contextMenuStrip_ANA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("contextMenuStrip_ANA.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.contextMenuStrip_ANA, resources.GetString("contextMenuStrip_ANA.HelpString"));
      this.contextMenuStrip_ANA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ANA_JMPFILT,
            this.toolStripMenuItem_ANA_JMPFILTF,
            this.toolStripMenuItem_ANA_JMPFILTB,
            this.toolStripSeparator2,
            this.toolStripMenuItem_ANA_JMPTRIG,
            this.toolStripSeparator7,
            this.toolStripMenuItem_ANA_JMPRTRYF,
            this.toolStripMenuItem_ANA_JMPRTRYB});
      this.contextMenuStrip_ANA.Name = "contextMenuStrip_ANA";
      this.helpProvider1.SetShowHelp(this.contextMenuStrip_ANA, ((bool)(resources.GetObject("contextMenuStrip_ANA.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.contextMenuStrip_ANA, resources.GetString("contextMenuStrip_ANA.ToolTip"));
      // 
      // toolStripMenuItem_ANA_JMPFILT
      // 
      resources.ApplyResources(this.toolStripMenuItem_ANA_JMPFILT, "toolStripMenuItem_ANA_JMPFILT");
      this.toolStripMenuItem_ANA_JMPFILT.Name = "toolStripMenuItem_ANA_JMPFILT";
      this.toolStripMenuItem_ANA_JMPFILT.Click += new System.EventHandler(this.toolStripMenuItem_ANA_JMPFILT_Click);
      // 
      // toolStripMenuItem_ANA_JMPFILTF
      // 
      resources.ApplyResources(this.toolStripMenuItem_ANA_JMPFILTF, "toolStripMenuItem_ANA_JMPFILTF");
      this.toolStripMenuItem_ANA_JMPFILTF.Name = "toolStripMenuItem_ANA_JMPFILTF";
      this.toolStripMenuItem_ANA_JMPFILTF.Click += new System.EventHandler(this.toolStripMenuItem_ANA_JMPFILTF_Click);
      // 
      // toolStripMenuItem_ANA_JMPFILTB
      // 
      resources.ApplyResources(this.toolStripMenuItem_ANA_JMPFILTB, "toolStripMenuItem_ANA_JMPFILTB");
      this.toolStripMenuItem_ANA_JMPFILTB.Name = "toolStripMenuItem_ANA_JMPFILTB";
      this.toolStripMenuItem_ANA_JMPFILTB.Click += new System.EventHandler(this.toolStripMenuItem_ANA_JMPFILTB_Click);
      // 
      // toolStripSeparator2
      // 
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      // 
      // toolStripMenuItem_ANA_JMPTRIG
      // 
      resources.ApplyResources(this.toolStripMenuItem_ANA_JMPTRIG, "toolStripMenuItem_ANA_JMPTRIG");
      this.toolStripMenuItem_ANA_JMPTRIG.Name = "toolStripMenuItem_ANA_JMPTRIG";
      this.toolStripMenuItem_ANA_JMPTRIG.Click += new System.EventHandler(this.toolStripMenuItem_ANA_JMPTRIG_Click);
      // 
      // toolStripSeparator7
      // 
      resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      // 
      // toolStripMenuItem_ANA_JMPRTRYF
      // 
      resources.ApplyResources(this.toolStripMenuItem_ANA_JMPRTRYF, "toolStripMenuItem_ANA_JMPRTRYF");
      this.toolStripMenuItem_ANA_JMPRTRYF.Name = "toolStripMenuItem_ANA_JMPRTRYF";
      this.toolStripMenuItem_ANA_JMPRTRYF.Click += new System.EventHandler(this.toolStripMenuItem_ANA_JMPRTRYF_Click);
      // 
      // toolStripMenuItem_ANA_JMPRTRYB
      // 
      resources.ApplyResources(this.toolStripMenuItem_ANA_JMPRTRYB, "toolStripMenuItem_ANA_JMPRTRYB");
      this.toolStripMenuItem_ANA_JMPRTRYB.Name = "toolStripMenuItem_ANA_JMPRTRYB";
      this.toolStripMenuItem_ANA_JMPRTRYB.Click += new System.EventHandler(this.toolStripMenuItem_ANA_JMPRTRYB_Click);
      // 
      // tabControl5
      // 
      resources.ApplyResources(this.tabControl5, "tabControl5");
      this.helpProvider1.SetHelpKeyword(this.tabControl5, resources.GetString("tabControl5.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tabControl5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabControl5.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.tabControl5, resources.GetString("tabControl5.HelpString"));
      this.tabControl5.Name = "tabControl5";
      this.tabControl5.SelectedIndex = 0;
      this.helpProvider1.SetShowHelp(this.tabControl5, ((bool)(resources.GetObject("tabControl5.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.tabControl5, resources.GetString("tabControl5.ToolTip"));
      this.tabControl5.Controls.Add(this.tabPage3);
      this.tabControl5.Controls.Add(this.tabPage1);
      // 
      // tabPage3
      // 
      resources.ApplyResources(this.tabPage3, "tabPage3");
      this.tabPage3.Controls.Add(this.panel1);
      this.helpProvider1.SetHelpKeyword(this.tabPage3, resources.GetString("tabPage3.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tabPage3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPage3.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.tabPage3, resources.GetString("tabPage3.HelpString"));
      this.tabPage3.Name = "tabPage3";
      this.helpProvider1.SetShowHelp(this.tabPage3, ((bool)(resources.GetObject("tabPage3.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.tabPage3, resources.GetString("tabPage3.ToolTip"));
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Controls.Add(this.label_ANA_ORIDATA);
      this.helpProvider1.SetHelpKeyword(this.panel1, resources.GetString("panel1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.panel1, resources.GetString("panel1.HelpString"));
      this.panel1.Name = "panel1";
      this.helpProvider1.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
      // 
      // label_ANA_ORIDATA
      // 
      resources.ApplyResources(this.label_ANA_ORIDATA, "label_ANA_ORIDATA");
      this.helpProvider1.SetHelpKeyword(this.label_ANA_ORIDATA, resources.GetString("label_ANA_ORIDATA.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label_ANA_ORIDATA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label_ANA_ORIDATA.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label_ANA_ORIDATA, resources.GetString("label_ANA_ORIDATA.HelpString"));
      this.label_ANA_ORIDATA.Name = "label_ANA_ORIDATA";
      this.helpProvider1.SetShowHelp(this.label_ANA_ORIDATA, ((bool)(resources.GetObject("label_ANA_ORIDATA.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label_ANA_ORIDATA, resources.GetString("label_ANA_ORIDATA.ToolTip"));
      // 
      // tabPage1
      // 
      resources.ApplyResources(this.tabPage1, "tabPage1");
      this.tabPage1.Controls.Add(this.label35);
      this.tabPage1.Controls.Add(this.label15);
      this.tabPage1.Controls.Add(this.label14);
      this.tabPage1.Controls.Add(this.textBox8);
      this.tabPage1.Controls.Add(this.textBox10);
      this.tabPage1.Controls.Add(this.label16);
      this.tabPage1.Controls.Add(this.textBox6);
      this.tabPage1.Controls.Add(this.label33);
      this.tabPage1.Controls.Add(this.textBox2);
      this.tabPage1.Controls.Add(this.label32);
      this.tabPage1.Controls.Add(this.textBox7);
      this.tabPage1.Controls.Add(this.textBox4);
      this.tabPage1.Controls.Add(this.label34);
      this.tabPage1.Controls.Add(this.textBox5);
      this.tabPage1.Controls.Add(this.label17);
      this.tabPage1.Controls.Add(this.textBox9);
      this.tabPage1.Controls.Add(this.textBox3);
      this.tabPage1.Controls.Add(this.label31);
      this.tabPage1.Controls.Add(this.label12);
      this.helpProvider1.SetHelpKeyword(this.tabPage1, resources.GetString("tabPage1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.tabPage1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPage1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.tabPage1, resources.GetString("tabPage1.HelpString"));
      this.tabPage1.Name = "tabPage1";
      this.helpProvider1.SetShowHelp(this.tabPage1, ((bool)(resources.GetObject("tabPage1.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // label35
      // 
      resources.ApplyResources(this.label35, "label35");
      this.helpProvider1.SetHelpKeyword(this.label35, resources.GetString("label35.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label35, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label35.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label35, resources.GetString("label35.HelpString"));
      this.label35.Name = "label35";
      this.helpProvider1.SetShowHelp(this.label35, ((bool)(resources.GetObject("label35.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label35, resources.GetString("label35.ToolTip"));
      // 
      // label15
      // 
      resources.ApplyResources(this.label15, "label15");
      this.helpProvider1.SetHelpKeyword(this.label15, resources.GetString("label15.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label15, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label15.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label15, resources.GetString("label15.HelpString"));
      this.label15.Name = "label15";
      this.helpProvider1.SetShowHelp(this.label15, ((bool)(resources.GetObject("label15.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
      // 
      // label14
      // 
      resources.ApplyResources(this.label14, "label14");
      this.helpProvider1.SetHelpKeyword(this.label14, resources.GetString("label14.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label14, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label14.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label14, resources.GetString("label14.HelpString"));
      this.label14.Name = "label14";
      this.helpProvider1.SetShowHelp(this.label14, ((bool)(resources.GetObject("label14.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
      // 
      // textBox8
      // 
      resources.ApplyResources(this.textBox8, "textBox8");
      this.helpProvider1.SetHelpKeyword(this.textBox8, resources.GetString("textBox8.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox8, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox8.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox8, resources.GetString("textBox8.HelpString"));
      this.textBox8.Name = "textBox8";
      this.helpProvider1.SetShowHelp(this.textBox8, ((bool)(resources.GetObject("textBox8.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox8, resources.GetString("textBox8.ToolTip"));
      // 
      // textBox10
      // 
      resources.ApplyResources(this.textBox10, "textBox10");
      this.helpProvider1.SetHelpKeyword(this.textBox10, resources.GetString("textBox10.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox10.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox10, resources.GetString("textBox10.HelpString"));
      this.textBox10.Name = "textBox10";
      this.helpProvider1.SetShowHelp(this.textBox10, ((bool)(resources.GetObject("textBox10.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox10, resources.GetString("textBox10.ToolTip"));
      // 
      // label16
      // 
      resources.ApplyResources(this.label16, "label16");
      this.helpProvider1.SetHelpKeyword(this.label16, resources.GetString("label16.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label16, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label16.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label16, resources.GetString("label16.HelpString"));
      this.label16.Name = "label16";
      this.helpProvider1.SetShowHelp(this.label16, ((bool)(resources.GetObject("label16.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
      // 
      // textBox6
      // 
      resources.ApplyResources(this.textBox6, "textBox6");
      this.helpProvider1.SetHelpKeyword(this.textBox6, resources.GetString("textBox6.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox6.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox6, resources.GetString("textBox6.HelpString"));
      this.textBox6.Name = "textBox6";
      this.helpProvider1.SetShowHelp(this.textBox6, ((bool)(resources.GetObject("textBox6.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox6, resources.GetString("textBox6.ToolTip"));
      // 
      // label33
      // 
      resources.ApplyResources(this.label33, "label33");
      this.helpProvider1.SetHelpKeyword(this.label33, resources.GetString("label33.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label33, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label33.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label33, resources.GetString("label33.HelpString"));
      this.label33.Name = "label33";
      this.helpProvider1.SetShowHelp(this.label33, ((bool)(resources.GetObject("label33.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label33, resources.GetString("label33.ToolTip"));
      // 
      // textBox2
      // 
      resources.ApplyResources(this.textBox2, "textBox2");
      this.helpProvider1.SetHelpKeyword(this.textBox2, resources.GetString("textBox2.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox2.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox2, resources.GetString("textBox2.HelpString"));
      this.textBox2.Name = "textBox2";
      this.helpProvider1.SetShowHelp(this.textBox2, ((bool)(resources.GetObject("textBox2.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox2, resources.GetString("textBox2.ToolTip"));
      // 
      // label32
      // 
      resources.ApplyResources(this.label32, "label32");
      this.helpProvider1.SetHelpKeyword(this.label32, resources.GetString("label32.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label32, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label32.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label32, resources.GetString("label32.HelpString"));
      this.label32.Name = "label32";
      this.helpProvider1.SetShowHelp(this.label32, ((bool)(resources.GetObject("label32.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label32, resources.GetString("label32.ToolTip"));
      // 
      // textBox7
      // 
      resources.ApplyResources(this.textBox7, "textBox7");
      this.helpProvider1.SetHelpKeyword(this.textBox7, resources.GetString("textBox7.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox7, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox7.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox7, resources.GetString("textBox7.HelpString"));
      this.textBox7.Name = "textBox7";
      this.helpProvider1.SetShowHelp(this.textBox7, ((bool)(resources.GetObject("textBox7.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox7, resources.GetString("textBox7.ToolTip"));
      // 
      // textBox4
      // 
      resources.ApplyResources(this.textBox4, "textBox4");
      this.helpProvider1.SetHelpKeyword(this.textBox4, resources.GetString("textBox4.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox4.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox4, resources.GetString("textBox4.HelpString"));
      this.textBox4.Name = "textBox4";
      this.helpProvider1.SetShowHelp(this.textBox4, ((bool)(resources.GetObject("textBox4.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox4, resources.GetString("textBox4.ToolTip"));
      // 
      // label34
      // 
      resources.ApplyResources(this.label34, "label34");
      this.helpProvider1.SetHelpKeyword(this.label34, resources.GetString("label34.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label34, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label34.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label34, resources.GetString("label34.HelpString"));
      this.label34.Name = "label34";
      this.helpProvider1.SetShowHelp(this.label34, ((bool)(resources.GetObject("label34.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label34, resources.GetString("label34.ToolTip"));
      // 
      // textBox5
      // 
      resources.ApplyResources(this.textBox5, "textBox5");
      this.helpProvider1.SetHelpKeyword(this.textBox5, resources.GetString("textBox5.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox5.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox5, resources.GetString("textBox5.HelpString"));
      this.textBox5.Name = "textBox5";
      this.helpProvider1.SetShowHelp(this.textBox5, ((bool)(resources.GetObject("textBox5.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox5, resources.GetString("textBox5.ToolTip"));
      // 
      // label17
      // 
      resources.ApplyResources(this.label17, "label17");
      this.helpProvider1.SetHelpKeyword(this.label17, resources.GetString("label17.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label17, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label17.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label17, resources.GetString("label17.HelpString"));
      this.label17.Name = "label17";
      this.helpProvider1.SetShowHelp(this.label17, ((bool)(resources.GetObject("label17.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
      // 
      // textBox9
      // 
      resources.ApplyResources(this.textBox9, "textBox9");
      this.helpProvider1.SetHelpKeyword(this.textBox9, resources.GetString("textBox9.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox9, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox9.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox9, resources.GetString("textBox9.HelpString"));
      this.textBox9.Name = "textBox9";
      this.helpProvider1.SetShowHelp(this.textBox9, ((bool)(resources.GetObject("textBox9.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox9, resources.GetString("textBox9.ToolTip"));
      // 
      // textBox3
      // 
      resources.ApplyResources(this.textBox3, "textBox3");
      this.helpProvider1.SetHelpKeyword(this.textBox3, resources.GetString("textBox3.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.textBox3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBox3.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.textBox3, resources.GetString("textBox3.HelpString"));
      this.textBox3.Name = "textBox3";
      this.helpProvider1.SetShowHelp(this.textBox3, ((bool)(resources.GetObject("textBox3.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.textBox3, resources.GetString("textBox3.ToolTip"));
      // 
      // label31
      // 
      resources.ApplyResources(this.label31, "label31");
      this.helpProvider1.SetHelpKeyword(this.label31, resources.GetString("label31.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label31, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label31.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label31, resources.GetString("label31.HelpString"));
      this.label31.Name = "label31";
      this.helpProvider1.SetShowHelp(this.label31, ((bool)(resources.GetObject("label31.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label31, resources.GetString("label31.ToolTip"));
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.helpProvider1.SetHelpKeyword(this.label12, resources.GetString("label12.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.label12, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label12.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.label12, resources.GetString("label12.HelpString"));
      this.label12.Name = "label12";
      this.helpProvider1.SetShowHelp(this.label12, ((bool)(resources.GetObject("label12.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
      // 
      // contextMenuStrip1
      // 
      resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
      this.helpProvider1.SetHelpKeyword(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.contextMenuStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("contextMenuStrip1.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.HelpString"));
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.helpProvider1.SetShowHelp(this.contextMenuStrip1, ((bool)(resources.GetObject("contextMenuStrip1.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this.contextMenuStrip1, resources.GetString("contextMenuStrip1.ToolTip"));
      // 
      // toolStripMenuItem1_COPY
      // 
      resources.ApplyResources(this.toolStripMenuItem1_COPY, "toolStripMenuItem1_COPY");
      this.toolStripMenuItem1_COPY.Name = "toolStripMenuItem1_COPY";
      // 
      // ブレークToolStripMenuItem
      // 
      resources.ApplyResources(this.ブレークToolStripMenuItem, "ブレークToolStripMenuItem");
      this.ブレークToolStripMenuItem.Name = "ブレークToolStripMenuItem";
      // 
      // ToolStripMenuItem_ATTEST_START
      // 
      resources.ApplyResources(this.ToolStripMenuItem_ATTEST_START, "ToolStripMenuItem_ATTEST_START");
      this.ToolStripMenuItem_ATTEST_START.Name = "ToolStripMenuItem_ATTEST_START";
      // 
      // ToolStripMenuItem_ATTEST_STEP
      // 
      resources.ApplyResources(this.ToolStripMenuItem_ATTEST_STEP, "ToolStripMenuItem_ATTEST_STEP");
      this.ToolStripMenuItem_ATTEST_STEP.Name = "ToolStripMenuItem_ATTEST_STEP";
      // 
      // ToolStripMenuItem_ATTEST_PAUSE
      // 
      resources.ApplyResources(this.ToolStripMenuItem_ATTEST_PAUSE, "ToolStripMenuItem_ATTEST_PAUSE");
      this.ToolStripMenuItem_ATTEST_PAUSE.Name = "ToolStripMenuItem_ATTEST_PAUSE";
      // 
      // ToolStripMenuItem_ATTEST_STOP
      // 
      resources.ApplyResources(this.ToolStripMenuItem_ATTEST_STOP, "ToolStripMenuItem_ATTEST_STOP");
      this.ToolStripMenuItem_ATTEST_STOP.Name = "ToolStripMenuItem_ATTEST_STOP";
      // 
      // toolStripMenuItem_MSG_ALLSEL
      // 
      resources.ApplyResources(this.toolStripMenuItem_MSG_ALLSEL, "toolStripMenuItem_MSG_ALLSEL");
      this.toolStripMenuItem_MSG_ALLSEL.Name = "toolStripMenuItem_MSG_ALLSEL";
      // 
      // toolStripMenuItem_MSG_COPY
      // 
      resources.ApplyResources(this.toolStripMenuItem_MSG_COPY, "toolStripMenuItem_MSG_COPY");
      this.toolStripMenuItem_MSG_COPY.Name = "toolStripMenuItem_MSG_COPY";
      // 
      // StatusUpdateTimer
      // 
      this.StatusUpdateTimer.Interval = 500;
      this.StatusUpdateTimer.Tick += new System.EventHandler(this.StatusUpdateTimer_Tick);
      // 
      // timer_ANA_CAP
      // 
      this.timer_ANA_CAP.Interval = 500;
      this.timer_ANA_CAP.Tick += new System.EventHandler(this.timer_ANA_CAP_Tick);
      // 
      // saveFileDialog_ANA_LOGSAVE
      // 
      resources.ApplyResources(this.saveFileDialog_ANA_LOGSAVE, "saveFileDialog_ANA_LOGSAVE");
      // 
      // openFileDialog_ANA_LOGREAD
      // 
      resources.ApplyResources(this.openFileDialog_ANA_LOGREAD, "openFileDialog_ANA_LOGREAD");
      // 
      // backgroundWorker_DISP
      // 
      this.backgroundWorker_DISP.WorkerReportsProgress = true;
      this.backgroundWorker_DISP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DISP_DoWork);
      this.backgroundWorker_DISP.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_DISP_ProgressChanged);
      this.backgroundWorker_DISP.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_DISP_RunWorkerCompleted);
      // 
      // backgroundWorker_FILTER
      // 
      this.backgroundWorker_FILTER.WorkerReportsProgress = true;
      this.backgroundWorker_FILTER.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_FILTER_DoWork);
      this.backgroundWorker_FILTER.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_FILTER_ProgressChanged);
      this.backgroundWorker_FILTER.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_FILTER_RunWorkerCompleted);
      // 
      // timer_DISP
      // 
      this.timer_DISP.Enabled = true;
      this.timer_DISP.Tick += new System.EventHandler(this.timer_DISP_Tick);
      // 
      // helpProvider1
      // 
      resources.ApplyResources(this.helpProvider1, "helpProvider1");
      // 
      // Form_Main
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.toolStrip_MEINMENU);
      this.Controls.Add(this.statusStrip1);
      this.DoubleBuffered = true;
      this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
      this.Name = "Form_Main";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.toolTip_MSG.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
      this.Load += new System.EventHandler(this.Form_Main_Load);
      this.toolStrip_MEINMENU.ResumeLayout(false);
      this.toolStrip_MEINMENU.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage_ANLYZE.ResumeLayout(false);
      this.toolStrip7.ResumeLayout(false);
      this.toolStrip7.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.contextMenuStrip_ANA.ResumeLayout(false);
      this.tabControl5.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #endregion

    private void Form_Main_Load(object sender, EventArgs e)
    {
      // The global init calls run before makeAnaThread because ana_worker takes the address of
      // Analyze.captureDataBuff[0] as its very first step, so Analyze has to be set up before the
      // thread starts.
      PFunc.Global_Init();
      Analyze.Global_Init();
      Ana_Filter.Global_Init();
      makeAnaThread();
      PFunc.NewTimer();

      // subItemSet adds the per-port cells that SetPortState writes; it runs once here, before the
      // status timer can fire, which happens only after a device is opened.
      subItemSet();

      chkAdvancedMode();

      // These styles make the form paint into an off-screen buffer and do all drawing in WM_PAINT,
      // which reduces flicker when the large lists redraw.
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    }

    /// <summary>
    /// Looks for Lic.dat in the working directory and compares its leading bytes with the letters
    /// of check_word; it returns early when the file cannot be opened or at the first byte that
    /// differs.
    /// </summary>
    private void chkAdvancedMode()
    {
      byte[] binary_data;
      char[] check_word = new char[] { 'L', 'I', 'C', 'E', 'N', 'S', 'E', '_', 'C', 'H', 'E', 'C', 'K', '_', 'W', 'O', 'R', 'D' };
      char[] readdata;
      int i;
      /*----LICファイル名を取得する*/
      System.IO.FileStream fs = null;

      // Environment.CurrentDirectory is the process's working directory, which differs from the
      // executable's folder when the program is started from another directory.
      string LICpath = System.Environment.CurrentDirectory;	//コードを含むフォルダパスを取得
      LICpath = LICpath + "\\Lic.dat";

      try
      {
        // The stream is opened with FileShare.None only to test that the file can be opened; it is
        // closed at once, and File.ReadAllBytes reopens the file by path.
        fs = new System.IO.FileStream(LICpath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
      }
      catch
      {
        /*----ライセンスファイルが見つからない場合は、アドバンストモードを起動しない。*/
        return;
      }
      fs.Close();

      binary_data = System.IO.File.ReadAllBytes(LICpath);
      readdata = new char[binary_data.Length];
      // The loop stops at whichever is shorter, the file or the 18-letter word, so an empty file
      // or one shorter than 18 bytes is compared only over the bytes it has; a 5-byte file holding
      // "LICEN" reaches the end without the mismatch return.
      for (i = 0; i < binary_data.Length && i < check_word.Length; i++)
      {
        // Convert.ToChar(byte) maps each byte value 0 to 255 to the char with the same code, so
        // the test is a byte-for-byte comparison against the ASCII letters.
        readdata[i] = Convert.ToChar(binary_data[i]);

        if (readdata[i] != check_word[i])
        {
          /*----ライセンスファイルのデータが異なる場合は、アドバンストモードを起動しない。*/
          return;
        }
      }
    }

    /// <summary>
    /// Starts ana_worker once per process; IsBackground lets the process exit while the thread is
    /// blocked in WaitOne, and BelowNormal priority gives it less scheduling time than the UI
    /// thread.
    /// </summary>
    public void makeAnaThread()
    {
      Analyze.workerThread = new Thread(ana_worker);
      Analyze.workerThread.IsBackground = true;
      Analyze.workerThread.Priority = ThreadPriority.BelowNormal;
      Analyze.workerThread.Start();
    }

    /// <summary>
    /// Sets the protected Control.DoubleBuffered property of any control through reflection, since
    /// it cannot be set from outside the control; in a Remote Desktop session the control is left
    /// unchanged.
    /// </summary>
    public static void SetDoubleBuffered(Control c)
    {
      if (SystemInformation.TerminalServerSession)
      {
        return;
      }
      System.Reflection.PropertyInfo aProp = typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
      aProp.SetValue(c, true, null);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
    }

    /// <summary>
    /// The three forms that this class opens with Show are closed, and the settings and filter
    /// forms, which it opens with ShowDialog, are disposed; all five must already exist in GVal, or
    /// the handler throws.
    /// </summary>
    private void Form_Main_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      GVal.form_Ana_CapSts.Close();
      GVal.form_CapMem.Close();
      GVal.form_Ana_Save.Close();
      GVal.form_Ana_Setting.Dispose();
      GVal.form_Ana_Filter.Dispose();
    }

    /// <summary>
    /// Asks for confirmation first; OK ends the process at once through Environment.Exit with code
    /// 0, and Cancel leaves everything running.
    /// </summary>
    private void toolStripButton_EXIT_Click(object sender, EventArgs e)
    {
      DialogResult drt = MessageBox.Show("Exit of Application", "info", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
      if (drt == DialogResult.OK)
      {
        System.Environment.Exit(0);
      }
    }

    /// <summary>
    /// Aligns sub-item text by the column header's TextAlign, except that column 7, FTYPE in
    /// listViewEx1, stays left-aligned even under a centered header; left-aligned headers fall
    /// through the switch and keep TextFormatFlags.Default.
    /// </summary>
    private void listViewEx1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
      TextFormatFlags align = TextFormatFlags.Default;
      using (StringFormat sf = new StringFormat())
      {
        switch (e.Header.TextAlign)
        {
          case HorizontalAlignment.Center:
            // データはセンタリング
            if (e.ColumnIndex != 7)
            {
              sf.Alignment = StringAlignment.Center;
              align = TextFormatFlags.HorizontalCenter;
            }
            else
            {
              sf.Alignment = StringAlignment.Near;
              align = TextFormatFlags.Default;
            }

            break;
          case HorizontalAlignment.Right:
            sf.Alignment = StringAlignment.Far;
            align = TextFormatFlags.Right;
            break;
        }

        e.DrawText(align);
      }
    }

    // ヘッダーの描画
    private void listViewEx1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
    {
      // Header text is drawn with a new 9-point font and a StringFormat that follows the header
      // alignment; left-aligned headers keep the default near alignment.
      using (StringFormat sf = new StringFormat())
      {
        switch (e.Header.TextAlign)
        {
          case HorizontalAlignment.Center:
            sf.Alignment = StringAlignment.Center;
            break;
          case HorizontalAlignment.Right:
            sf.Alignment = StringAlignment.Far;
            break;
        }

        e.DrawBackground();
        using (Font f = new Font("メイリオ", 9f, FontStyle.Regular))
        {
          e.Graphics.DrawString(e.Header.Text, f, Brushes.Black, e.Bounds, sf);
        }
      }
    }

    #region リストビューの描画

    /// <summary>
    /// よくわからず呼ばれるため
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void listViewEx1_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      e.DrawDefault = true;
    }

    #endregion

    #region 一般的な関数定義

    /// <summary>
    /// The help path is rebuilt on every click from the current working directory, not from the
    /// executable's folder, and the file is opened at its topic view.
    /// </summary>
    private void toolStripButton_HELP_Click(object sender, EventArgs e)
    {
      helpProvider1.HelpNamespace = Directory.GetCurrentDirectory();
      helpProvider1.HelpNamespace += "\\MECHATROLINK-III Analyzer Manual.chm";
      Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic);
    }

    /// <summary>
    /// ListViewの初期化設定
    /// </summary>
    private void InitializeListView()
    {
      listViewItemCollection = new ListView.ListViewItemCollection(this.listViewEx1);
      // SelectedIndices is kept by reference, so later reads see the current selection without
      // calling this again.
      listViewItemSelection = this.listViewEx1.SelectedIndices;
      listViewItemCollection2 = new ListView.ListViewItemCollection(this.listViewEx2);
      listViewItemSelection2 = this.listViewEx2.SelectedIndices;
    }

    /// <summary>
    /// Adds four "0" cells, one per port, to each of the 13 rows 0 to MIN_IFG, so SetPortState can
    /// address SubItems[1] to SubItems[4]; the rows must already exist, and a second call would add
    /// four more cells per row.
    /// </summary>
    private void subItemSet()
    {
      for (int i = 0; i <= MIN_IFG; i++)
      {
        for (int j = 0; j < 4; j++)
        {
          GVal.form_Ana_CapSts.listState.Items[i].SubItems.Add("0");
        }
      }
    }

    #endregion
    //***********************************************
    //
    // 機能: 有効なすべてのポートを表示
    //
    //***********************************************
    public static unsafe void scanDevice()
    {
      // Rebuilds the device list on the settings form. It queries the driver summary, shows
      // version and buffer figures, and adds every device for which netana_enum_device returns 0
      // to the combo box. The combo and the open button are enabled only when at least one device
      // was added. Any exception thrown from the API calls is caught and shown as a message.
      try
      {
        PFN_SCAN_CALLBACK pfnScanCallback = ScanCallback;
        GVal.form_Ana_Setting.comboBox_ANA_DEVICE.Items.Clear();
        int iResult;

        NETANA_MNGMT_DEV_SCAN_OUT_T tInfoOut = new NETANA_MNGMT_DEV_SCAN_OUT_T();

        iResult = netana_mngmt_exec_cmd(0x0002, null, 0, &tInfoOut, (uint)Marshal.SizeOf(tInfoOut));

        //***********************************************
        //
        // 機能: 基本ドライバ情報の取得
        //
        //***********************************************
        iResult = netana_driver_information((uint)Marshal.SizeOf(s_tDriverInfo), ref s_tDriverInfo);
        // A nonzero result leaves the combo box empty, since it was cleared above, and leaves the
        // open button as it was.
        if (0 != iResult)
        {
          // Error oin access
          MessageBox.Show(string.Format("Error opening netANALYZER Driver. Error=0x{0:x8}", iResult));
        }
        else
        {
          // Display som Information
          GVal.form_Ana_Setting.label_ANA_VERSION.Text = string.Format("{0:d}.{1:d}.{2:d}.{3:d}",
            s_tDriverInfo.ulVersionMajor,
            s_tDriverInfo.ulVersionMinor,
            s_tDriverInfo.ulVersionBuild,
            s_tDriverInfo.ulVersionRevision);

          GVal.form_Ana_Setting.label_ANA_DEVICES.Text = string.Format("{0:d}", s_tDriverInfo.ulCardCnt);
          // Example: 4 DMA buffers of 131072 bytes appear as "4 x 131072 bytes".
          GVal.form_Ana_Setting.label_ANA_DMABUF.Text = string.Format("{0:d} x {1:d} bytes", s_tDriverInfo.ulDMABufferCount, s_tDriverInfo.ulDMABufferSize);
          GVal.form_Ana_Setting.label_ANA_MAXCFILES.Text = string.Format("{0:d}", s_tDriverInfo.ulMaxFileCount);
          GVal.form_Ana_Setting.CaptureFileCount.Value = 1;
          GVal.form_Ana_Setting.comboMACMode.SelectedIndex = 0;

          // Devices are numbered 0 to ulCardCnt − 1; a device whose enumeration fails is skipped,
          // so a combo index need not equal the device number. The combo stores the
          // NETANA_DEVICE_INFORMATION_T itself, which openCloseDevice and deviceSelectedChanged
          // unbox from SelectedItem.
          for (UInt32 ulDevice = 0; ulDevice < s_tDriverInfo.ulCardCnt; ++ulDevice)
          {
            NETANA_DEVICE_INFORMATION_T tInfo = new NETANA_DEVICE_INFORMATION_T();

            if (0 == netana_enum_device(ulDevice, (uint)Marshal.SizeOf(tInfo), ref tInfo))
            {
              // Insert Devices to Combo Box
              GVal.form_Ana_Setting.comboBox_ANA_DEVICE.Items.Add(tInfo);
            }
          }

          if (GVal.form_Ana_Setting.comboBox_ANA_DEVICE.Items.Count > 0)
          {
            GVal.form_Ana_Setting.comboBox_ANA_DEVICE.SelectedIndex = 0;
            GVal.form_Ana_Setting.comboBox_ANA_DEVICE.Enabled = true;
            GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Enabled = true;
          }
          else
          {
            GVal.form_Ana_Setting.comboBox_ANA_DEVICE.Enabled = false;
            GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Enabled = false;
          }
          GVal.form_Ana_Setting.comboFilters.SelectedIndex = 0;
        }
      }
      catch(Exception exc) 
      {
        MessageBox.Show("Error accessing netANALYZER API. \n" + exc.Message);
      }
    }

    /// <summary>
    /// Toggles the device. With no handle, it opens the device selected in the combo box and
    /// enables the capture controls. With a handle, it stops status polling, closes the device and
    /// disables those controls again.
    /// </summary>
    public static void openCloseDevice()
    {
      //***********************************************
      //
      // 機能: Openボタンのとき
      //
      //***********************************************
      if (UIntPtr.Zero == s_hDevice)
      {
        // The cast unboxes SelectedItem, so a device must be selected; scanDevice enables the
        // button only when the combo holds a device, and it selects index 0.
        NETANA_DEVICE_INFORMATION_T tInfo = (NETANA_DEVICE_INFORMATION_T)GVal.form_Ana_Setting.comboBox_ANA_DEVICE.SelectedItem;
        int iResult = netana_open_device(tInfo.szDeviceName, ref s_hDevice);
        // ShowDriverError returns false for result 0, so the controls switch to the open state
        // only on success; a failure only shows the message. From here StatusUpdateTimer polls the
        // ports every 500 ms.
        if (false == ShowDriverError("Error opening Device.", iResult))
        {
          //// Open button true -> chang text to close and fire status update timer
          GVal.form_Main.StatusUpdateTimer.Start();
          GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Text = "CLOSE";
          GVal.form_Ana_Setting.comboBox_ANA_DEVICE.Enabled = false;
          GVal.form_Ana_Setting.groupBox_ANA_CAPCONFIG2.Enabled = true;
          GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = true;
          GVal.form_Main.toolStripButton_ANA_CAPSTS.Enabled = true;
          GVal.form_Ana_Setting.button_ANA_DEVICESCAN.Enabled = false;
          GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = true;
          GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = true;
          GVal.form_Main.toolStripProgressBar_ANA_PROGRESS.Enabled = true;
          GVal.form_Main.toolStripLabel_ANA_PROGRESS.Enabled = true;
          GVal.form_Main.toolStripLabel_ANA_CAPMAXSIZE.Enabled = true;
          GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = true;
          GVal.form_Main.toolStripLabel_ANA_RTRYCNT.Enabled = true;
        }
      } //***********************************************
      //
      // 機能: Close時の処理
      //
      //***********************************************
      else
      {
        // The timer stops before the handle is closed and zeroed; stsUpdate also checks for a zero
        // handle before each port query.
        GVal.form_Main.StatusUpdateTimer.Stop();
        netana_close_device(s_hDevice);
        s_hDevice = UIntPtr.Zero;
        // Open button false -> chang text to OPEN
        GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Text = "OPEN";
        GVal.form_Ana_Setting.comboBox_ANA_DEVICE.Enabled = true;
        GVal.form_Ana_Setting.groupBox_ANA_CAPCONFIG2.Enabled = false;
        GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = false;
        GVal.form_Main.toolStripButton_ANA_CAPSTS.Enabled = false;
        GVal.form_Ana_Setting.button_ANA_DEVICESCAN.Enabled = true;
        GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = false;
        GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = false;
        GVal.form_Main.toolStripProgressBar_ANA_PROGRESS.Enabled = false;
        GVal.form_Main.toolStripLabel_ANA_PROGRESS.Enabled = false;
        GVal.form_Main.toolStripLabel_ANA_CAPMAXSIZE.Enabled = false;
        GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = false;
        GVal.form_Main.toolStripLabel_ANA_RTRYCNT.Enabled = false;
      }
    }

    //***********************************************
    //
    // 機能: キャプチャーの開始
    //
    //***********************************************
    private unsafe void startCapture()
    {
      // Serves both directions. When s_fCaptureActive is true, it stops the running capture and
      // starts decoding. Otherwise it resets all capture state and starts a new capture. It runs
      // on the UI thread, either from the button or through stopCapture, which ana_worker invokes.
      if (s_fCaptureActive)
      {
        GC.Collect();
        // capStartFlg is cleared before the driver stop so that NewDataCallback drops any block
        // still delivered and ana_worker leaves its inner loop; the progress timer stops with it.
        Analyze.capStartFlg = false;
        GVal.form_Main.timer_ANA_CAP.Stop();
        int iResult = netana_stop_capture(s_hDevice);
        if (false == ShowDriverError("Error stopping capture.", iResult))
        {
          // Only after a successful stop is the capture marked inactive and backgroundWorker_DISP
          // started on the whole buffer; its completion handler restores the button text. If the
          // stop fails, s_fCaptureActive stays true, so the next click tries to stop again.
          s_fCaptureActive = false;
          backgroundWorker_DISP.RunWorkerAsync();
          toolStripButton_ANA_CAPSTART.BackColor = Color.White;
        }
      }
      else
      {
        GC.Collect();
        // -1 marks "no retry offset, trigger index or trigger line yet"; setRtryFlg and the decode
        // code test for it.
        Analyze.rtryOfs = -1;
        Analyze.trigIndex = Analyze.triggerLine = -1;
        Analyze.dataFilterFlg = false;
        GVal.form_Main.toolStripButton_LOGSAVE.Enabled = false;
        GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = false;
        GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = false;
        GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Text = "&Filter\r\n[ OFF ]";
        GVal.form_Main.toolStripSplitButton_ANA_FILTER2.BackColor = Color.White;
        GVal.form_Main.toolStripLabel_ANA_RTRYCNT.Text = "RTRY CNT  0 times";
        GVal.form_Main.listViewEx1.BringToFront();

        // Bit 31 of the driver configuration follows checkRingbuffer, while Analyze.ringBuffer
        // below follows the separate checkBox_ANA_ENARING; the first goes to the driver, the
        // second controls how NewDataCallback stores data.
        UInt32 ulCfg = GVal.form_Ana_Setting.checkRingbuffer.Checked ? 0x80000000 : 0;
        UInt32 ulMACMode = 0;
        DateTime baseDate = new DateTime(1970, 1, 1);
        TimeSpan diff = DateTime.UtcNow - baseDate;
        // Start timestamp in nanoseconds since the Unix epoch at whole-second precision: the cast
        // truncates TotalSeconds before scaling, so 1.7 seconds becomes 1 and then 1,000,000,000.
        UInt64 ulBeginTimeStamp = (UInt64)diff.TotalSeconds * 1000 * 1000 * 1000;

        Analyze.captureDataSize = 0;
        Analyze.captureDataSizeOld = 0;
        // Buffer size in bytes from the MB setting: 16 becomes 16 × 1,048,576 = 16,777,216.
        Analyze.bufSize = (uint)(GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value * (1024 * 1024));

        // The post-trigger amount is 10 % to 50 % of the buffer for list index 0 to 4; any other
        // index, including -1 with nothing selected, gives 50 %. Example: 16,777,216 bytes at
        // index 1 gives 3,355,443 after truncation.
        switch (GVal.form_Ana_Filter.comboBox_FILTER_AFTERSZIE.SelectedIndex)
        {
          case 0: Analyze.afterTrigSize = (int)((double)Analyze.bufSize * 0.1); break;
          case 1: Analyze.afterTrigSize = (int)((double)Analyze.bufSize * 0.2); break;
          case 2: Analyze.afterTrigSize = (int)((double)Analyze.bufSize * 0.3); break;
          case 3: Analyze.afterTrigSize = (int)((double)Analyze.bufSize * 0.4); break;
          case 4: Analyze.afterTrigSize = (int)((double)Analyze.bufSize * 0.5); break;
          default: Analyze.afterTrigSize = (int)((double)Analyze.bufSize * 0.5); break;
        }

        // These resets put the next write at offset 0 with no laps, so NewDataCallback, capUpdate
        // and ana_worker all start from an empty buffer.
        Analyze.captureDataInfo.baseOfs = 0;
        Analyze.captureDataInfo.len = 0;
        Analyze.captureDataInfo.size = 0;
        Analyze.captureDataInfo.nextOfs = 0;
        Analyze.captureDataInfo.captureSize = 0;
        Analyze.captureDataInfo.portNo = 0;
        Analyze.ringBuffer = GVal.form_Ana_Setting.checkBox_ANA_ENARING.Checked;
        Analyze.bufOfs = 0;
        Analyze.blockBufOfs = 0;
        Analyze.ringCnt = 0;
        Analyze.alignChk = 0;
        Analyze.useBufferSize = 0;
        Analyze.maxCallBackData = 0;
        // The minimum starts at the largest UInt32 so that the first block length replaces it.
        Analyze.minCallBackData = 0xffffffff;
        Analyze.lenOvetCnt = 0;
        Analyze.filterPosition = 0;
        Analyze.rtryCnt = 0;
        Analyze.filterPosition = 0;
        Analyze.nowViewFilterPosition = 0;
        Analyze.nowViewRtryPosition = 0;

        // The list is emptied before new data arrives so it does not request rows from the
        // previous capture while the buffer is overwritten.
        GVal.form_Main.listViewEx1.VirtualListSize = 0;
        GVal.form_Main.label_ANA_ORIDATA.Text = "";
        GVal.form_Main.label_ANA_ORIDATA.BackColor = SystemColors.Window;
        GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = false;

        if (null == s_pfnStatus)
        {
          s_pfnStatus = StatusChangedCallback;
        }

        // With file capture the data callback is null. The directory and base name come from
        // Basefile, the file count from CaptureFileCount, and 1024 × 1024 × 1024 is passed as the
        // last argument. On a driver error the method returns before capStartFlg is set or the
        // capture starts.
        if (false == GVal.form_Ana_Setting.checkFilecapture.Checked)
        {
          s_pfnData = NewDataCallback;
        }
        else
        {
          string szPath = Path.GetDirectoryName(GVal.form_Ana_Setting.Basefile.Text);
          string szBase = Path.GetFileName(GVal.form_Ana_Setting.Basefile.Text);
          s_pfnData = null;
          int iRet = netana_set_filelist(s_hDevice, szPath, szBase, (uint)GVal.form_Ana_Setting.CaptureFileCount.Value, 1024 * 1024 * 1024);
          if (true == ShowDriverError("Error Setting Capture File.", iRet))
          {
            return;
          }
        }

        // The mode is chosen by the combo's display text; any text other than the two listed falls
        // back to 0.
        switch (GVal.form_Ana_Setting.comboMACMode.Text)
        {
          case "Standard Ethernet":
            ulMACMode = 0;
            break;
          case "Transparent Mode":
            ulMACMode = 1;
            break;
          default:
            ulMACMode = 0;
            break;
        }

        s_ulDataCallbacks = 0;
        s_ulDataCallbackFrames = 0;

        // capStartFlg must be true before netana_start_capture, because NewDataCallback drops
        // every block while it is false; Set then releases ana_worker from its WaitOne.
        Analyze.capStartFlg = true;
        Analyze.autoRstEv.Set();

        // SetFilters programs all four ports before capture starts; its errors are shown but do
        // not prevent the start.
        SetFilters();

        int iResult = netana_start_capture(s_hDevice, ulCfg, 0xFF, ulMACMode, ulBeginTimeStamp, s_pfnStatus, s_pfnData, UIntPtr.Zero);

        // On success the button shows the stop text and timer_ANA_CAP starts calling capUpdate
        // every 500 ms. On failure capStartFlg is cleared again, so the woken ana_worker drops
        // back to waiting.
        if (false == ShowDriverError("Error starting capture.", iResult))
        {
          s_fCaptureActive = true;
          toolStripButton_ANA_CAPSTART.Text = "&Capture\r\nStop";
          toolStripButton_ANA_CAPSTART.BackColor = Color.Yellow;
          GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Enabled = false;
          GVal.form_Main.toolStripButton_SETTING.Enabled = false;
          GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = false;
          GVal.form_Main.toolStripProgressBar_ANA_PROGRESS.Value = 0;
          GVal.form_Main.toolStripLabel_ANA_PROGRESS.Text = "0%";
          GVal.form_Main.timer_ANA_CAP.Start();
        }
        else
        {
          Analyze.capStartFlg = false;
        }
      }
    }

    //***********************************************
    //
    // 機能: ポートの状態を更新
    //
    //***********************************************
    private void stsUpdate()
    {
      // Polls the four ports on each StatusUpdateTimer tick; a port whose query returns nonzero
      // keeps the values it showed last.
      for (uint ulPortLoop = 0; ulPortLoop < 4; ++ulPortLoop)
      {
        NETANA_PORT_STATE_T tPortState = new NETANA_PORT_STATE_T();
        if (s_hDevice != UIntPtr.Zero)
        {
          int iResult = netana_get_portstat(s_hDevice, ulPortLoop, (uint)Marshal.SizeOf(tPortState), ref tPortState);

          if (0 == iResult)
          {
            SetPortState(ulPortLoop, tPortState);
          }
        }
      }
    }

    //リング対応↓
    private void capUpdate()
    {
      // Shows the newest 50 records during a capture. It builds the 64-bit value of "MlnkHead"
      // with the same conversion used on buffer bytes and updates the fill display. It then scans
      // from Analyze.bufOfs2, where the last data callback began writing, for the first marker,
      // and decodes 50 records from there with makeDispData.
      uint i, j;
      uint checkPoint = 0;
      uint startPoint;
      uint tmpBufOfs;

      byte[] sBuf = new byte[4 * 2];
      UInt64 checkMagic;
      UInt64 readMagic;
      String checkData = "MlnkHead";
      Char[] tmpConvByte = new Char[8];
      byte[] tmpSstrByte = new byte[8];
      tmpConvByte = checkData.ToCharArray(0, 8);

      Analyze.CapMemAdr = UnsafeCall.unsafe_get_ByteArrayAdr(ref Analyze.captureDataBuff[0]);

      for (i = 0; i < 8; i++)
      {
        tmpSstrByte[i] = (byte)tmpConvByte[i];
      }
      checkMagic = UnsafeCall.unsafe_chg_ToByteArray2(ref tmpSstrByte[0], 0, 8);


      // captureDataSizeOld holds the stored total from before the latest block, so nothing is
      // shown until a second data callback has run.
      tmpBufOfs = Analyze.captureDataSizeOld;
      if (tmpBufOfs == 0) return;
      // Without ring mode, once the write position has wrapped (ringCnt ≥ 1) the buffer is full;
      // the display is frozen at 100 % and no new rows are decoded.
      if ((Analyze.ringBuffer == false) && Analyze.ringCnt >= 1)
      {


        GVal.form_Main.toolStripProgressBar_ANA_PROGRESS.Value = 100;
        GVal.form_Main.toolStripLabel_ANA_PROGRESS.Text = "100%";
        return;
      }
      else
      {
        // The bar follows useBufferSize; in ring mode after a lap the label reads 100 % while the
        // bar keeps following the current write position.
        GVal.form_Main.toolStripProgressBar_ANA_PROGRESS.Value = (int)Analyze.useBufferSize;

        if ((Analyze.ringBuffer == true) && Analyze.ringCnt >= 1)
        {
          GVal.form_Main.toolStripLabel_ANA_PROGRESS.Text = "100%";
        }
        else
        {
          GVal.form_Main.toolStripLabel_ANA_PROGRESS.Text = ((int)Analyze.useBufferSize).ToString() + "%";
        }
      }

      checkPoint = Analyze.bufOfs2;
      // captureDataSize is never below captureDataSizeOld, which is nonzero here, so the unsigned
      // minus one cannot wrap. Each miss moves the start on by one byte, wrapping at bufSize; the
      // eight bytes are also read with wrap, so a marker that straddles the buffer end is still
      // found.
      for (i = 0; i < Analyze.captureDataSize - 1; i++)
      {
        startPoint = checkPoint;

        for (j = 0; j < 8; j++)//4*2(4byte*2)
        {
          if (checkPoint == Analyze.bufSize)
          {
            checkPoint = 0;
          }
          sBuf[j] = Analyze.captureDataBuff[checkPoint];
          checkPoint++;
        }

        readMagic = UnsafeCall.unsafe_chg_ToByteArray2(ref sBuf[0], 0, 8);//4*2(4byte*2)

        // On a match checkPoint is put back to the marker's first byte, so decoding starts at the
        // record prefix; without a match it stays where the scan stopped.
        if (readMagic == checkMagic) //headが見つかったら
        {
          i = Analyze.captureDataSize;
          checkPoint = startPoint;
          break;
        }
        else
        {
          checkPoint = startPoint + 1;
          if (checkPoint == Analyze.bufSize)
          {
            checkPoint = 0;
          }
        }
      }

      bool trigFlg = false;
      // Each makeDispData call decodes row j at checkPoint and returns the offset of the next
      // record; trigFlg is not examined here.
      for (j = 0; j < 50; j++)
      {
        checkPoint = Analyze.makeDispData(checkPoint, j, ref trigFlg);
      }

      GVal.form_Main.listViewEx1.VirtualListSize = 50;
      GVal.form_Main.listViewEx1.Invalidate();
    }

    /// <summary>
    /// Chooses a pass filter and a stop filter by the text of comboFilters and applies the same
    /// pair to ports 0 to 3; "None" and any unknown text send empty filters with a pass count of 0.
    /// </summary>
    private void SetFilters()
    {
      int iResult = 0;

      NETANA_FILTER_T tPassFilter;
      NETANA_FILTER_T tStopFilter;
      UInt32 ulPassCount = 0;

      switch (GVal.form_Ana_Setting.comboFilters.Text)
      {
        case "None":
        default:
          tPassFilter = new NETANA_FILTER_T();
          tStopFilter = new NETANA_FILTER_T();
          break;

        // Both filters mask bytes 12 and 13 of a frame, where an Ethernet frame carries its
        // EtherType. The pass filter matches 0x08 0x00, the IEEE value for IPv4, and the stop
        // filter matches 0x08 0x06, the value for ARP. ulPassCount goes to the driver as given.
        case "TCP/IP + ARP":
          const byte ETHERNET_TYPE_IP = 0x08;
          const byte ETHERNET_TYPE_TCP = 0x06;

          tPassFilter = new NETANA_FILTER_T(16);
          tStopFilter = new NETANA_FILTER_T(16);

          tPassFilter.pbMask[12] = 0xFF;
          tPassFilter.pbValue[12] = ETHERNET_TYPE_IP;
          tPassFilter.pbMask[13] = 0xFF;
          tPassFilter.pbValue[13] = 0x00;

          tStopFilter.pbMask[12] = 0xFF;
          tStopFilter.pbValue[12] = ETHERNET_TYPE_IP;
          tStopFilter.pbMask[13] = 0xFF;
          tStopFilter.pbValue[13] = ETHERNET_TYPE_TCP;

          ulPassCount = 0x80800001;
          break;
      }

      for (uint ulPort = 0; ulPort < 4; ++ulPort)
      {
        // A failure on one port shows a message and the loop continues with the next port.
        iResult = netana_set_filter(s_hDevice, ulPort, ref tPassFilter, ref tStopFilter, ulPassCount);
        ShowDriverError(string.Format("Error Setting Filter on Port {0:d}.", ulPort), iResult);
      }
    }

    public static void deviceSelectedChanged()
    {
      NETANA_DEVICE_INFORMATION_T tInfo = (NETANA_DEVICE_INFORMATION_T)GVal.form_Ana_Setting.comboBox_ANA_DEVICE.SelectedItem;
      GVal.form_Ana_Setting.label_ANA_FirmwareVersion.Text =
        tInfo.szFirmwareName
        + " V" +
        string.Format("{0:d}.{1:d}.{2:d}.{3:d}",
        tInfo.ulVersionMajor,
        tInfo.ulVersionMinor,
        tInfo.ulVersionBuild,
        tInfo.ulVersionRevision);

      GVal.form_Ana_Setting.label_ANA_DeviceNr.Text = string.Format("{0:d}", tInfo.ulDeviceNr);
      GVal.form_Ana_Setting.label_ANA_SerialNr.Text = string.Format("{0:d}", tInfo.ulSerialNr);
      GVal.form_Ana_Setting.label_ANA_PortCount.Text = string.Format("{0:d}", tInfo.ulPortCnt);
      GVal.form_Ana_Setting.label_ANA_GPIOCount.Text = string.Format("{0:d}", tInfo.ulGpioCnt);
    }

    /* ▽▽▽以下メソッド▽▽▽*/

    private static bool ShowDriverError(string szPrefix, int lError)
    {
      // Returns true when lError is nonzero, after showing the code as eight hex digits plus the
      // driver's text when netana_get_error_description succeeds; -1 shows as 0xFFFFFFFF. Result 0
      // returns false with no message, so callers read false as success.
      bool fRet = false;
      if (0 != lError)
      {
        fRet = true;

        // Add Error to Message
        string szMessage = string.Format(szPrefix + ". ErrorCode=0x{0:X8}", lError);
        string sErrDesc = string.Empty;
        if (0 == netana_get_error_description(lError, 256, ref sErrDesc))
        {
          // Add Error Text to Message String
          szMessage += "\n" + sErrDesc;
        }

        // Show the Message
        MessageBox.Show(szMessage);
      }

      return fRet;
    }

    /// <summary>
    /// Empty callback with the PFN_SCAN_CALLBACK signature; scanDevice creates a delegate from it.
    /// </summary>
    private static unsafe void ScanCallback(Char bProgress, UInt32 ulFoundNumber, Char* szLastFound, void* pvUser) { }

    #region コールバック関数

    /// <summary>
    /// Handles one block of captured frames and copies it into Analyze.captureDataBuff at
    /// Analyze.bufOfs. Before each frame it writes "Mlnk", "Head" and four zero bytes, so every
    /// stored record is a 12-byte prefix followed by the frame as delivered, including its 12-byte
    /// driver header. It then scans the new records for repeated destinations, updates the write
    /// position, fill figures and counters, and reports through DataCallback; DataCallback checks
    /// InvokeRequired because this may run off the UI thread.
    /// </summary>
    private unsafe void NewDataCallback(void* pvData, UInt32 ulDataLen, UIntPtr pvUser)
    {
      // Blocks that arrive after capStartFlg is cleared are dropped whole.
      if (Analyze.capStartFlg)
      {
        UInt32 localularr = 0;

        NETANA_FRAME_HEADER_T* pCaptureData;

        byte* pBuf = (byte*)pvData;
        UInt32 ulBufferOffset = 0;
        UInt32 setFlg = 0;
        UInt32 dataCnt = 0;
        UInt32 checkFtype = 0;
        bool b2Flg = false;
        bool pbFlg = false;
        int[] dstbuf = new int[63];  //20161109多bug対応
        dataCnt = 0;

        if (Analyze.capStartFlg)
        {
          Analyze.pDataBuff = (ulong)pvData;
          Analyze.DataLen = ulDataLen;

          // alignChk counts blocks whose length is not a multiple of 4; the copy loop below always
          // moves whole 4-byte words.
          if ((ulDataLen) % 4 != 0)
          {
            Analyze.alignChk++;
          }

          if (Analyze.maxCallBackData < ulDataLen)
          {
            Analyze.maxCallBackData = ulDataLen;
          }

          if ((Analyze.maxCallBackData != 0) && (Analyze.minCallBackData > ulDataLen))
          {
            Analyze.minCallBackData = ulDataLen;
          }


          bool setflg = true;
          string checkData = "MlnkHead";
          Char[] tmpConvByte = new Char[8];
          byte[] headbyteData = new byte[4];
          byte[] sstrByte;
          sstrByte = headbyteData;

          tmpConvByte = checkData.ToCharArray(0, 8);

          checkFtype = 0;
          UInt32 headbufOfs = 0;
          int tmpHstop = 0;
          // Each pass handles one 4-byte driver word. When setflg is set, the word opens a new
          // frame and is visited three times, since i is moved back by 4 twice. The first visit
          // writes "Mlnk", the second writes "Head" and the four zero bytes, and the third copies
          // the word itself.
          for (UInt32 i = 0; i < ulDataLen; i = i + 4)
          {
            // In non-ring mode nothing more is stored once the write position has wrapped, so the
            // first buffer's worth of data is what remains.
            if ((Analyze.ringBuffer == true) || (Analyze.ringCnt < 1))
            {
              if (setflg == true)
              {
                //空いているところにheader格納
                headbufOfs = *(UInt32*)(Analyze.pDataBuff + i);//次フレームFlag取得

                if (tmpHstop == 0)
                {
                  // checkFtype is the number of bytes left in this frame: the upper 16 bits of its
                  // first header word plus 12 header bytes, taken on the first visit only. Each
                  // copied word subtracts 4, and a new frame begins when the value, read as a
                  // signed int, reaches 0 or less. Example: length 61 gives 73, so 19 words (76
                  // bytes) are copied, which covers the padding to a 4-byte boundary.
                  checkFtype = headbufOfs & 0xffff0000; //得たいFTYPEはここ
                  checkFtype = checkFtype >> 16;
                  checkFtype += 12;
                }

                for (int j = 0; j < 4; j++)
                {
                  // j + tmpHstop * 4 picks marker letters 0 to 3 on the first visit and 4 to 7 on
                  // the second.
                  Analyze.captureDataBuff[Analyze.bufOfs + (uint)j] = (byte)tmpConvByte[j + (tmpHstop * 4)];
                }

                tmpHstop++;
                i -= 4;

                if (tmpHstop >= 2)
                {
                  // If the marker ends exactly at the buffer end, the write position wraps before
                  // the four zero bytes are written, ringCnt counts the lap, and in non-ring mode
                  // copying stops.
                  Analyze.bufOfs += 4;
                  if (Analyze.bufOfs == Analyze.bufSize)
                  {
                    Analyze.bufOfs = 0;
                    Analyze.ringCnt++;
                    if (Analyze.ringBuffer == false) break;
                  }
                  for (int j = 0; j < 4; j++)
                  {
                    //headerの入れ替え
                    Analyze.captureDataBuff[Analyze.bufOfs + (uint)j] = sstrByte[j];
                  }

                  // setFlg totals the 12 prefix bytes added per frame, so ulDataLen + setFlg is
                  // the number of bytes this block wrote.
                  setFlg += 12;
                  setflg = false;
                  tmpHstop = 0;
                }
              }
              else
              {
                UnsafeCall.unsafe_chg_ToByteArray(ref Analyze.captureDataBuff[Analyze.bufOfs], 0, *(int*)(Analyze.pDataBuff + i), 4);
                checkFtype -= 4;
                if ((int)checkFtype <= 0)
                {
                  setflg = true;
                  checkFtype = 0;
                }
              }

              Analyze.bufOfs += 4;
            }

            // A wrap here sets pbFlg so that ringCnt is raised once after the loop; in non-ring
            // mode copying ends.
            if (Analyze.bufOfs == Analyze.bufSize)
            {
              Analyze.bufOfs = 0;
              pbFlg = true;
              if (Analyze.ringBuffer == false) break;
            }
          }

          // Retry scan over the records this block wrote: it walks from blockBufOfs until the
          // distance covered reaches ulDataLen + setFlg, using getFlameInfo2 for each next offset.
          // bufs stays -1 until a record with destination 0xffff, source 1 and type 1 appears.
          // After that, each record with source 1 and type 2 whose destination is already in
          // dstbuf is flagged with setRtryFlg and counted in rtryCnt; any other such destination
          // is appended to dstbuf.
          Int32 bufs = -1;
          dataCnt = Analyze.blockBufOfs;
          while (setFlg != 0)
          {
            if (dataCnt - Analyze.blockBufOfs >= ulDataLen + setFlg) break;
            getFlameInfo2(dataCnt, Analyze.bufSize);
            localularr = Analyze.getDataTopAdr(dataCnt);
            int dst = getDstAdr(localularr);
            int src = getSrcAdr(localularr);
            int ftype = getFtype(localularr);

            if ((dst == 0xffff) && (src == 0x0001) && (ftype == 0x0001))
            {
              bufs = 0;
            }

            if ((src == 1) && (ftype == 2) && (bufs >= 0))
            {
              b2Flg = false;
              if (bufs >= 1)
              {
                for (int j = 0; j < bufs; j++)
                {
                  if (dstbuf[j] == dst)
                  {
                    b2Flg = true;
                    setRtryFlg(dataCnt);
                    Analyze.rtryCnt++;
                  }
                }
              }
              if (b2Flg == false)
              {
                dstbuf[bufs] = dst;
                bufs++;
              }
            }
            dataCnt = Analyze.captureDataInfo2.nextOfs;
          }

          // The next block's retry scan starts where this block stopped writing.
          Analyze.blockBufOfs = Analyze.bufOfs;
          if (pbFlg == true)
          {
            Analyze.ringCnt++;
          }

          // captureDataSizeOld keeps the total from before this block; capUpdate waits for it to
          // become nonzero.
          Analyze.captureDataSizeOld = Analyze.captureDataSize;
          // bufOfs2 is where this block's data begins, found by stepping back ulDataLen + setFlg
          // bytes with wrap. Example: bufSize 1000, bufOfs 100 and 300 bytes written give 1000 −
          // (300 − 100) = 800. capUpdate starts its marker search there.
          if ((int)(Analyze.bufOfs - (ulDataLen + setFlg)) < 0)
          {
            Analyze.bufOfs2 = Analyze.bufSize - (ulDataLen + setFlg - Analyze.bufOfs);
          }
          else
          {
            Analyze.bufOfs2 = Analyze.bufOfs - (ulDataLen + setFlg);
          }
          // The stored total grows by the bytes written and is capped at bufSize once the buffer
          // has filled.
          Analyze.captureDataSize += ulDataLen + setFlg;  //ここが一周した時点でバッファサイズを超える

          if (Analyze.captureDataSize > Analyze.bufSize)
          {
            Analyze.captureDataSize = Analyze.bufSize;
          }
          // Fill level as a percentage of the write position: 4,194,304 of 16,777,216 bytes gives
          // 25. After a wrap it restarts from the new position.
          Analyze.useBufferSize = ((double)Analyze.bufOfs / (double)Analyze.bufSize) * 100;
          if (Analyze.useBufferSize > 100)
          {
            Analyze.useBufferSize = 100;
          }

          // Counts frames in the driver's own block. Each frame takes 12 header bytes plus the
          // length in bits 16 to 27 of ulHeader, rounded up to a multiple of 4; a 61-byte frame
          // moves the offset by 73 and then on to 76.
          while (ulBufferOffset < ulDataLen)
          {
            pCaptureData = (NETANA_FRAME_HEADER_T*)(pBuf + ulBufferOffset);
            UInt32 localFlameLen = pCaptureData->ulHeader & 0x0FFF0000;
            localFlameLen = localFlameLen >> 16;
            ++s_ulDataCallbackFrames;

            ulBufferOffset += 12 + localFlameLen;

            while ((ulBufferOffset % 4) != 0)
            {
              ulBufferOffset++;
            }
          }

          ++s_ulDataCallbacks;
          DataCallback(s_ulDataCallbackFrames, s_ulDataCallbacks);

        }
      }
    }

    /// <summary>
    /// Reads the record that starts at baseOfs and stores three values in Analyze.captureDataInfo2:
    /// its port (bits 14–15 of the driver header word at record offset 12), its frame length (the
    /// upper 16 bits of that word) and the offset of the following record. A record takes length +
    /// 24 bytes, rounded up to a multiple of 4: length 61 gives 85, padded to 88, so baseOfs 1000
    /// leads to nextOfs 1088.
    /// </summary>
    public static void getFlameInfo2(uint baseOfs, uint captureSize)
    {
      byte[] tmpData = new byte[16];
      /*Init*/
      Analyze.captureDataInfo2.portNo = 0;
      if (Analyze.ringBuffer == true)
      {
        // In ring mode, when the header word would run past the buffer end, the 16 prefix and
        // header bytes are copied one at a time with wrap. Bytes 12 to 15 become the header word,
        // and the next offset is the wrapped position after them, plus the length, plus 8.
        if ((baseOfs + 8 + 4) >= Analyze.bufSize)
        {
          for (int i = 0; i < 16; i++)
          {
            if (baseOfs >= Analyze.bufSize)
            {
              baseOfs = 0;
            }

            if (i >= 12)
              tmpData[i - 12] = Analyze.captureDataBuff[baseOfs];
            baseOfs++;
          }
          Analyze.captureDataInfo2.portNo |= (uint)((UnsafeCall.unsafe_chg_ToByteArray2(ref tmpData[0], 0, 4) & 0xc000) >> 14);
          Analyze.captureDataInfo2.len = UnsafeCall.unsafe_chg_ToByteArray2(ref tmpData[0], 0, 4);
          Analyze.captureDataInfo2.len = (Analyze.captureDataInfo2.len & 0xffff0000) >> 16;
          baseOfs = baseOfs + (UInt32)Analyze.captureDataInfo2.len + 8;
        }
        else
        {
          Analyze.captureDataInfo2.portNo |= (uint)((UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], baseOfs + 8 + 4, 4) & 0xc000) >> 14);
          UInt64 tmpLen = UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], baseOfs + 8 + 4, 4);
          Analyze.captureDataInfo2.len = ((UInt32)tmpLen & 0xffff0000) >> 16;
          // A length that cannot fit in captureSize returns before size and nextOfs are updated,
          // so nextOfs still holds the previous record's value.
          if (Analyze.captureDataInfo2.len + 24 > captureSize)
          {
            return; //VOIDの場合はRETURN
          }
          // The next offset wraps past bufSize here too: bufSize 4096, baseOfs 4050 and length 60
          // give 4134, stored as 38.
          if ((UInt32)(baseOfs + Analyze.captureDataInfo2.len + 24) >= Analyze.bufSize)
          {
            UInt32 tmpBaseOfs = (UInt32)(baseOfs + Analyze.captureDataInfo2.len + 24 - Analyze.bufSize);
            baseOfs = tmpBaseOfs;
          }
          else
          {
            baseOfs = (UInt32)(baseOfs + Analyze.captureDataInfo2.len + 24);
          }

        }
      }
      else
      {
        Analyze.captureDataInfo2.portNo |= (uint)((UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], baseOfs + 8 + 4, 4) & 0xc000) >> 14);
        UInt64 tmpLen = UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], baseOfs + 8 + 4, 4);
        Analyze.captureDataInfo2.len = ((UInt32)tmpLen & 0xffff0000) >> 16;

        if ((Analyze.captureDataInfo2.len + 24) > captureSize)
        {
          return; //VOIDの場合はRETURN
        }
        if ((UInt32)(baseOfs + Analyze.captureDataInfo2.len + 24) >= Analyze.bufSize)
        {
          UInt32 tmpBaseOfs = (UInt32)(baseOfs + Analyze.captureDataInfo2.len + 24 - Analyze.bufSize);
          baseOfs = tmpBaseOfs;
        }
        else
        {
          baseOfs = (UInt32)(baseOfs + Analyze.captureDataInfo2.len + 24);
        }
      }
      Analyze.captureDataInfo2.size += (UInt32)(Analyze.captureDataInfo2.len + 24);

      UInt32 tmpAlignSaveChk = (UInt32)((Analyze.captureDataInfo2.len + 24) % 4);/*２４の考え方*/

      // The alignment padding is added both to the running size and to the next offset, and the
      // offset is wrapped again in ring mode.
      if (tmpAlignSaveChk != 0)
      {
        Analyze.captureDataInfo2.size += 4 - tmpAlignSaveChk;
        baseOfs += 4 - tmpAlignSaveChk;
        if ((Analyze.ringBuffer == true) && (baseOfs >= Analyze.bufSize))
        {
          baseOfs -= Analyze.bufSize;
        }
      }

      Analyze.captureDataInfo2.nextOfs = baseOfs;
    }

    /// <summary>
    /// Driver status callback; it passes straight to SetCaptureState, which moves to the UI thread
    /// when needed.
    /// </summary>
    public void StatusChangedCallback(UInt32 ulCaptureState, UInt32 ulCaptureError, UIntPtr pvUser)
    {
      SetCaptureState(ulCaptureState, ulCaptureError);
    }

    #endregion

    //***********************************************
    //
    // 機能: ポートの状態をセット
    //
    //***********************************************
    #region デリゲートを通じて GUI ステータスを変更
    public void SetPortState(UInt32 ulPort, NETANA_PORT_STATE_T tPortState)
    {
      // Off the UI thread it re-posts itself with BeginInvoke and returns without waiting. On the
      // UI thread it writes port ulPort's counters into column ulPort + 1 of the status list,
      // column 0 being the row label.
      if (InvokeRequired)
      {
        SetPortStateDelegate sps = new SetPortStateDelegate(SetPortState);
        BeginInvoke(sps, new object[] { ulPort, tPortState });
      }
      else
      {
        GVal.form_Ana_CapSts.listState.SuspendLayout();
        int portNo = (int)(ulPort + 1);
        // Bit 0 of ulLinkState means link up, and bit 1 then selects "Up (100)" over "Up (10)".
        if (0 != (tPortState.ulLinkState & 0x01))
        {
          if (0 != (tPortState.ulLinkState & 0x02))
          {
            GVal.form_Ana_CapSts.listState.Items[LINKSTATE].SubItems[portNo].Text = "Up (100)";
          }
          else
          {
            GVal.form_Ana_CapSts.listState.Items[LINKSTATE].SubItems[portNo].Text = "Up (10)";
          }
        }
        else
        {
          GVal.form_Ana_CapSts.listState.Items[LINKSTATE].SubItems[portNo].Text = "Down";
        }

        GVal.form_Ana_CapSts.listState.Items[RECEIVED_OK].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullFramesReceivedOk);
        GVal.form_Ana_CapSts.listState.Items[RX_ERRORS].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullRXErrors);
        GVal.form_Ana_CapSts.listState.Items[ALIGNMENT].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullAlignmentErrors);
        GVal.form_Ana_CapSts.listState.Items[FCS_ERRORS].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullFrameCheckSequenceErrors);
        GVal.form_Ana_CapSts.listState.Items[TOO_LONG].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullFrameTooLongErrors);
        GVal.form_Ana_CapSts.listState.Items[SFD_ERRORS].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullSFDErrors);
        GVal.form_Ana_CapSts.listState.Items[SHORT_FRAMES].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullShortFrames);
        GVal.form_Ana_CapSts.listState.Items[FILTERED].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullFramesRejected);
        GVal.form_Ana_CapSts.listState.Items[LONG_PREAMBLE].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullLongPreambleCnt);
        GVal.form_Ana_CapSts.listState.Items[SHORT_PREAMBLE].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullShortPreambleCnt);
        GVal.form_Ana_CapSts.listState.Items[RX_BYTES].SubItems[portNo].Text = string.Format("{0:d}", tPortState.ullBytesLineBusy);
        // The minimum gap is shown as ulMinIFG times 10, so 96 appears as 960.
        GVal.form_Ana_CapSts.listState.Items[MIN_IFG].SubItems[portNo].Text = string.Format("{0:d}", (tPortState.ulMinIFG * 10));
        GVal.form_Ana_CapSts.listState.ResumeLayout();
      }
    }

    public void SetCaptureState(UInt32 ulState, UInt32 ulError)
    {
      // State codes 0 to 3 get names, and anything else shows as "Unknown (n)"; the error appears
      // as eight lowercase hex digits, so 26 becomes 0x0000001a.
      if (InvokeRequired)
      {
        SetCaptureStateDelegate scs = new SetCaptureStateDelegate(SetCaptureState);
        BeginInvoke(scs, new object[] { ulState, ulError });
      }
      else
      {
        switch (ulState)
        {
          case 0:
            GVal.form_Ana_CapSts.CaptureState.Text = "Stopped";
            break;
          case 1:
            GVal.form_Ana_CapSts.CaptureState.Text = "Start Pending";
            break;
          case 2:
            GVal.form_Ana_CapSts.CaptureState.Text = "Running";
            break;
          case 3:
            GVal.form_Ana_CapSts.CaptureState.Text = "Stop pending";
            break;
          default:
            GVal.form_Ana_CapSts.CaptureState.Text = string.Format("Unknown ({0:d})", ulState);
            break;
        }

        GVal.form_Ana_CapSts.CaptureError.Text = string.Format("0x{0:x8}", ulError);
      }
    }

    public void DataCallback(UInt32 ulFrameCount, UInt32 ulCallbackCount)
    {
      // BeginInvoke keeps NewDataCallback from waiting on the UI thread, so the counts shown may
      // lag slightly behind the counters.
      if (InvokeRequired)
      {
        DataCallbackDelegate dcd = new DataCallbackDelegate(DataCallback);
        BeginInvoke(dcd, new object[] { ulFrameCount, ulCallbackCount });
      }
      else
      {
        GVal.form_Ana_CapSts.DataCallbackCnt.Text = string.Format("{0:d}", ulCallbackCount);
        GVal.form_Ana_CapSts.DataCallbackFrameCnt.Text = string.Format("{0:d}", ulFrameCount);
      }
    }

    /// <summary>
    /// Delegate types for the Invoke and BeginInvoke calls made from non-UI threads; each matches
    /// the signature of the method it wraps.
    /// </summary>
    private delegate void SetPortStateDelegate(uint ulPort, NETANA_PORT_STATE_T tPortState);
    private delegate void SetCaptureStateDelegate(uint ulState, uint ulError);
    private delegate void DataCallbackDelegate(uint ulFrameCount, uint ulCallbackCount);

    private delegate void clearListViewDelegate(int pageno);
    public void clearListView(int pageno)
    {
      GVal.form_Main.listViewEx1.Items.Clear();
    }

    private delegate void clearListViewDelegate2();
    public void clearListView2()
    {
      // In virtual mode Items.Count reports VirtualListSize, so this records how many rows
      // listViewEx1 currently lists.
      listItemCount = (uint)GVal.form_Main.listViewEx1.Items.Count;
    }

    private delegate void clearListViewDelegate3();
    public void clearListView3()
    {

    }

    private delegate void stopCaptureDelegate();
    /// <summary>
    /// Invoked by ana_worker once the post-trigger amount is reached; it relies on s_fCaptureActive
    /// still being true, so that startCapture takes its stop branch rather than starting a new
    /// capture.
    /// </summary>
    public void stopCapture()
    {
      startCapture();
    }

    private delegate void resetCaptureCtrlDelegate();
    public void resetCaptureCtrl()
    {
      // Turns the real-time trigger off and resets its button after a trigger fires, so ana_worker
      // resumes no trigger search once this capture's trigger has been handled.
      GVal.form_Main.toolStripButton_ANA_TRIG.Text = "&Trigger" + "\r\n" + "[ OFF ]";
      GVal.form_Main.toolStripButton_ANA_TRIG.BackColor = Color.White;
      Analyze.realtimeTrigFlg = false;
    }

    private delegate void updateTrigPberDelegate(int val);
    public void updateTrigPber(int val)
    {
      // val stays within 0 to 100, because ana_worker computes it only while the distance since
      // the trigger is at most afterTrigSize; a value outside the bar's range would throw.
      GVal.form_ANA_AFTERTRIG.progressBar_ATRIG.Value = val;
    }


    private delegate void showFormDelegate();
    public void showForm()
    {
      // Centers the after-trigger progress form over the main form's current position and size
      // before showing it.
      GVal.form_ANA_AFTERTRIG.Location = new Point(GVal.form_Main.Location.X + ((GVal.form_Main.Width - GVal.form_ANA_AFTERTRIG.Width) / 2), GVal.form_Main.Location.Y + (GVal.form_Main.Height - GVal.form_ANA_AFTERTRIG.Height) / 2);
      GVal.form_ANA_AFTERTRIG.Show();
    }

    private delegate void disposeFormDelegate();
    public void disposeForm()
    {
      // The form is hidden, not disposed, so the same instance can be shown again at the next
      // trigger.
      GVal.form_ANA_AFTERTRIG.Hide();
    }

    private delegate void dispRtrycntDelegate(int cnt);
    public void dispRtrycnt(int cnt)
    {
      GVal.form_Main.toolStripLabel_ANA_RTRYCNT.Text = "RTRY CNT  " + cnt.ToString() + " times";
    }

    /// <summary>
    /// Background loop started once by makeAnaThread. Each round waits on Analyze.autoRstEv, which
    /// startCapture sets, and then runs until capStartFlg is cleared. During that time it shows the
    /// retry count and, while the real-time trigger is on, walks the records behind the writer
    /// looking for a filter or retry trigger. After a trigger it lets the writer advance
    /// afterTrigSize more bytes and then stops the capture on the UI thread. Every UI access goes
    /// through Invoke, which waits for the UI thread.
    /// </summary>
    public void ana_worker()
    {
      UInt32 backPoint, trigPoint, reccntPoint;
      bool aftTrig;
      int CapCnt = 0;

      Analyze.CapMemAdr = UnsafeCall.unsafe_get_ByteArrayAdr(ref Analyze.captureDataBuff[0]);

      // Runs until GVal.aplicationEnd becomes true; as a background thread it also ends with the
      // process.
      while (!GVal.aplicationEnd)//終了イベント追加
      {
        CapCnt++;
        Analyze.autoRstEv.WaitOne();
        int ringCntBack = 0;
        trigPoint = backPoint = reccntPoint = 0;
        aftTrig = false;

        while (Analyze.capStartFlg == true)
        {
          {
            dispRtrycntDelegate drd = new dispRtrycntDelegate(dispRtrycnt);
            // This Invoke runs on every pass and blocks until the UI thread has updated the label,
            // which also paces the loop.
            this.Invoke(drd, Analyze.rtryCnt);
          }

          if (aftTrig == false)
          {
            if ((Analyze.realtimeTrigFlg == true) && (Analyze.captureDataSizeOld != 0))
            {
              // A record is examined only when the reading position is behind blockBufOfs in the
              // same lap, or when the writer has completed more laps than the reader; otherwise
              // the thread sleeps 1 ms and tries again.
              if (((reccntPoint < Analyze.blockBufOfs) && (ringCntBack == Analyze.ringCnt)) || (ringCntBack < Analyze.ringCnt))
              {
                // getFlameInfo fills Analyze.captureDataInfo for this record; chkFilter reads its
                // len, and the end of the pass reads its nextOfs.
                Analyze.getFlameInfo(reccntPoint, Analyze.bufSize);
                trigPoint = Analyze.getDataTopAdr(reccntPoint);

                // The filter trigger is tested first, and the retry trigger only if it did not
                // fire; chkRtry may move reccntPoint to the first retry record.
                if (GVal.form_Ana_Filter.checkBox_FILTER_FTRIG.Checked)
                {
                  aftTrig = chkFilter(trigPoint, ringCntBack);
                }

                if ((aftTrig == false) && (GVal.form_Ana_Filter.checkBox_FILTER_RTRIG.Checked))
                {
                  aftTrig = chkRtry(ref reccntPoint);
                }

                if (aftTrig)
                {
                  {
                    showFormDelegate cd = new showFormDelegate(showForm);
                    this.Invoke(cd);
                  }

                  // backPoint is the write position at trigger time and the base of the
                  // post-trigger distance. Bit 0x01 is ORed into the record's byte at offset 8,
                  // the first of the four prefix bytes that NewDataCallback writes as zero.
                  backPoint = Analyze.bufOfs;
                  Analyze.captureDataBuff[reccntPoint + 8] |= 0x01;

                  {
                    resetCaptureCtrlDelegate cd = new resetCaptureCtrlDelegate(resetCaptureCtrl);
                    this.Invoke(cd);
                  }
                }

                // When the next record lies before the current one, the walk has wrapped, so the
                // reader's lap count advances.
                if (reccntPoint > Analyze.captureDataInfo.nextOfs)
                {
                  ringCntBack++;
                }
              }
              else
              {
                System.Threading.Thread.Sleep(1);
              }
            }
            else
            {
              // With the trigger off, or nothing stored yet, the reading position returns to 0 and
              // the loop sleeps 1 ms.
              backPoint = trigPoint = reccntPoint = 0;
              aftTrig = false;
              Thread.Sleep(1);
            }
          }
          else
          {
            // Example: with afterTrigSize 3,355,443 and 1,677,721 bytes written since the trigger,
            // the progress value is 49 after truncation. Once the distance exceeds afterTrigSize,
            // the capture is stopped and the form hidden.
            if ((Analyze.bufOfs - backPoint) > Analyze.afterTrigSize)
            {
              {
                stopCaptureDelegate cd = new stopCaptureDelegate(this.stopCapture);
                this.Invoke(cd);
              }

              aftTrig = false;

              {
                disposeFormDelegate cd = new disposeFormDelegate(disposeForm);
                this.Invoke(cd);
              }
            }
            else
            {
              updateTrigPberDelegate cd = new updateTrigPberDelegate(updateTrigPber);
              this.Invoke(cd, (int)(((double)(Analyze.bufOfs - backPoint) / (double)Analyze.afterTrigSize) * 100));
            }
          }

          // The reading position moves on to the offset that getFlameInfo stored last, on every
          // pass.
          reccntPoint = Analyze.captureDataInfo.nextOfs;
        }
      }
      CapCnt++;
    }

    /// <summary>
    /// Reads the two bytes at ofs with unsafe_chg_ToByteArray2. In ring mode, when they would run
    /// past bufSize, they are copied one at a time and the read wraps to offset 0.
    /// </summary>
    public int getDstAdr(UInt32 ofs)
    {
      int i = 0;
      UInt64 retVal = 0;
      byte[] tmpData = new byte[4];

      if ((Analyze.ringBuffer == true) && ((ofs + 2) > Analyze.bufSize))
      {
        for (i = 0; i < 2; i++)
        {
          if (ofs >= Analyze.bufSize)
          {
            ofs = 0;
          }

          tmpData[i] = Analyze.captureDataBuff[ofs];
          ofs++;
        }
        retVal = UnsafeCall.unsafe_chg_ToByteArray2(ref tmpData[0], 0, 2);
      }
      else
      {
        retVal = UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], ofs, 2);
      }
      return (int)retVal;
    }

    public int getSrcAdr(UInt32 ofs)
    {
      int i = 0;
      UInt64 retVal = 0;
      byte[] tmpData = new byte[4];
      // The source field is the two bytes at ofs + 2, read with the same wrap rule as getDstAdr.
      ofs += 2;

      if ((Analyze.ringBuffer == true) && ((ofs + 2) > Analyze.bufSize))
      {
        for (i = 0; i < 2; i++)
        {
          if (ofs >= Analyze.bufSize)
          {
            ofs = 0;
          }

          tmpData[i] = Analyze.captureDataBuff[ofs];
          ofs++;
        }
        retVal = UnsafeCall.unsafe_chg_ToByteArray2(ref tmpData[0], 0, 2);
      }
      else
      {
        retVal = UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], ofs, 2);
      }

      return (int)retVal;
    }

    public int getFtype(UInt32 ofs)
    {
      int i = 0;
      UInt64 retVal = 0;
      byte[] tmpData = new byte[4];
      // The type is the top 4 bits of the 16-bit value at ofs + 6: a converted value of 0x2ABC
      // gives 2.
      ofs += 6;

      if ((Analyze.ringBuffer == true) && ((ofs + 2) > Analyze.bufSize))
      {
        for (i = 0; i < 2; i++)
        {
          if (ofs >= Analyze.bufSize)
          {
            ofs = 0;
          }
          tmpData[i] = Analyze.captureDataBuff[ofs];
          ofs++;
        }
        retVal = UnsafeCall.unsafe_chg_ToByteArray2(ref tmpData[0], 0, 2);
      }
      else
      {
        retVal = UnsafeCall.unsafe_chg_ToByteArray2(ref Analyze.captureDataBuff[0], ofs, 2);
      }

      return (UInt16)retVal >> 12;
    }

    public void setRtryFlg(UInt32 ofs)
    {
      // Sets bit 0x04 in the record's byte at offset 8 and keeps only the first retry offset,
      // because rtryOfs stays -1 only until the first retry after a capture start.
      Analyze.captureDataBuff[ofs + 8] = (byte)(Analyze.captureDataBuff[ofs + 8] | 0x04);
      if (Analyze.rtryOfs == -1)
      {
        Analyze.rtryOfs = (int)ofs;
      }
    }

    /// <summary>
    /// Tests the record at ofs against the nibble pattern in Ana_Filter, two positions per byte:
    /// even i reads the high nibble and odd i the low nibble, and ofs advances after each odd
    /// position, wrapping to 0 and counting a lap. Up to 512 positions (256 bytes) are checked. It
    /// returns true only if at least one enabled position matched and none failed, so an empty
    /// pattern never triggers; an enabled position beyond len × 2 counts as a failure. Example:
    /// byte 0xA5 with positions 0 and 1 set to 0xA and 0x5 matches.
    /// </summary>
    public bool chkFilter(UInt32 ofs, int cnt)
    {
      UInt32 i, j;
      bool nowf, filtFlg, retVal;

      nowf = false;
      retVal = false;
      filtFlg = true;

      for (i = 0; i < 512; i++)
      {
        if (i > (Analyze.captureDataInfo.len * 2))
        {
          for (j = i; j < 512; j++)
          {
            if (Ana_Filter.filterFlg[j] == true)
            {
              filtFlg = false;
            }
          }
          break;
        }

        // While ofs lies beyond bufOfs2 in the writer's current lap, the same position is retried
        // (i-- then continue), so the method spins until NewDataCallback moves bufOfs2 or ringCnt
        // on.
        if (ofs > Analyze.bufOfs2 && ((cnt == Analyze.ringCnt) || cnt > Analyze.ringCnt))
        {
          i--;
          continue;
        }

        if (i % 2 == 0)//変数抽出
        {
          nowf = false;
        }
        else
        {
          nowf = true;
        }

        if (Ana_Filter.filterFlg[i])
        {
          switch (nowf)
          {
            case false:
              if (((Analyze.captureDataBuff[ofs] & 0xf0) >> 4) == Ana_Filter.filterData[i])
              {
                retVal = true;
              }
              else
              {
                filtFlg = false;
              }
              break;
            case true:
              if (((Analyze.captureDataBuff[ofs]) & 0x0f) == Ana_Filter.filterData[i])
              {
                retVal = true;
              }
              else
              {
                filtFlg = false;
              }
              break;
            default: break;
          }
        }
        if (i % 2 != 0)
        {
          ofs += 1;
          if (ofs >= Analyze.bufSize)
          {
            ofs = 0;
            cnt++;
          }
        }
      }

      if (filtFlg == true && retVal == false)
      {
        filtFlg = false;
      }
      return filtFlg;
    }

    public bool chkRtry(ref UInt32 ofs)
    {
      // Once any retry has been counted, moves the caller's offset to the first retry record and
      // reports a trigger.
      bool retVal = false;
      if (Analyze.rtryCnt >= 1)
      {
        ofs = (UInt32)Analyze.rtryOfs;
        retVal = true;
      }
      return retVal;
    }
    #endregion;

    #region ボタンpressイベント

    private void comboBox_ANA_DEVICE_SelectedIndexChanged(object sender, EventArgs e)
    {
      deviceSelectedChanged();
    }

    private void button_ANA_DEVICESCAN_Click(object sender, EventArgs e)
    {
      scanDevice();
    }

    private void button_ANA_OPENCLOSE_Click(object sender, EventArgs e)
    {
      openCloseDevice();
    }

    private void StatusUpdateTimer_Tick(object sender, EventArgs e)
    {
      // Fires every 500 ms from a successful device open until the close.
      stsUpdate();
    }

    private void timer_ANA_CAP_Tick(object sender, EventArgs e)
    {
      // Fires every 500 ms from a successful capture start until the stop.
      capUpdate();
    }

    private void toolStripButton_ANA_CAPSTART_Click(object sender, EventArgs e)
    {
      startCapture();
    }

    private void toolStripButton_ANA_CAPSTS_Click(object sender, EventArgs e)
    {
      GVal.form_Main.toolStripButton_ANA_CAPSTS.Enabled = false;
      GVal.form_Ana_CapSts.Show();
    }

    private void toolStripButton_ANA_CAPMEM_Click(object sender, EventArgs e)
    {
      GVal.form_Main.toolStripButton_ANA_CAPMEM.Enabled = false;
      Analyze.setCaptueMemory();
      GVal.form_CapMem.Show();
    }

    private void toolStripMenuItem_ANA_FILSET_Click(object sender, EventArgs e)
    {
      GVal.form_Ana_Filter.ShowDialog();
    }

    private void listViewEx1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
      // The full list reads Analyze.localCaptureData and the filtered list
      // Analyze.filterCaptureData; each must hold at least as many entries as its VirtualListSize.
      subitemSet(sender, e, true);
    }

    private void listViewEx2_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
      subitemSet(sender, e, false);
    }

    /// <summary>
    /// One font shared by every sub-item, so no font is created per row request.
    /// </summary>
    private static readonly Font subitemFont = new Font("Cambria", 9);

    private void subitemSet(object sender, RetrieveVirtualItemEventArgs e, bool mode)
    {
      // Builds one row on demand for either virtual list: mode true reads localCaptureData, and
      // false reads filterCaptureData. UseItemStyleForSubItems is cleared so that each sub-item
      // keeps its own colors and font.
      if (e.Item == null)
      {
        e.Item = new ListViewItem();
        e.Item.UseItemStyleForSubItems = false;
      }

      int iLineNum;
      string ul64TimeStamp, DstAdr, SrcAdr, MsgClrl, FtLength, Data;
      UInt32 ui32FlameHeader;

      if (mode)
      {
        iLineNum = Analyze.localCaptureData[e.ItemIndex].iLineNum;
        ul64TimeStamp = Analyze.localCaptureData[e.ItemIndex].ul64TimeStamp.ToString("D20");
        ui32FlameHeader = Analyze.localCaptureData[e.ItemIndex].ui32FlameHeader;
        DstAdr = Analyze.localCaptureData[e.ItemIndex].DstAdr;
        SrcAdr = Analyze.localCaptureData[e.ItemIndex].SrcAdr;
        MsgClrl = Analyze.localCaptureData[e.ItemIndex].MsgClrl;
        FtLength = Analyze.localCaptureData[e.ItemIndex].FtLength;
        Data = Analyze.localCaptureData[e.ItemIndex].Data;
      }
      else
      {
        iLineNum = Analyze.filterCaptureData[e.ItemIndex].iLineNum;
        ul64TimeStamp = Analyze.filterCaptureData[e.ItemIndex].ul64TimeStamp.ToString("D20");
        ui32FlameHeader = Analyze.filterCaptureData[e.ItemIndex].ui32FlameHeader;
        DstAdr = Analyze.filterCaptureData[e.ItemIndex].DstAdr;
        SrcAdr = Analyze.filterCaptureData[e.ItemIndex].SrcAdr;
        MsgClrl = Analyze.filterCaptureData[e.ItemIndex].MsgClrl;
        FtLength = Analyze.filterCaptureData[e.ItemIndex].FtLength;
        Data = Analyze.filterCaptureData[e.ItemIndex].Data;
      }

      // Line number -1 shows blank; any other value is padded to 8 digits, so 42 becomes 00000042.
      if (iLineNum == -1)
        e.Item.Text = "";
      else e.Item.Text = iLineNum.ToString("D8");

      Color foreColor, backColor;
      Font font = subitemFont;

      // The 20-digit timestamp gets separators: 00000001234567890123 becomes
      // 00000001234:567:890:123. Each Insert shifts later positions by one, which is why the
      // indexes are 11, 15 and 19.
      string t = ul64TimeStamp;
      t = t.Insert(11, ":");
      t = t.Insert(15, ":");
      t = t.Insert(19, ":");

      // The port is bits 14 and 15 of the frame header, 0 to 3, and each port has its own
      // foreground and background color in colorData.
      UInt32 portNo = (ui32FlameHeader & 0xC000) >> 14;

      switch (portNo)
      {
        case 0:
          foreColor = Color.FromArgb(
          (int)Analyze.colorData.portFa[portNo],
          (int)Analyze.colorData.portFr[portNo],
          (int)Analyze.colorData.portFg[portNo],
          (int)Analyze.colorData.portFb[portNo]); ;
          backColor = Color.FromArgb(
          (int)Analyze.colorData.portBa[portNo],
          (int)Analyze.colorData.portBr[portNo],
          (int)Analyze.colorData.portBg[portNo],
          (int)Analyze.colorData.portBb[portNo]); ;
          break;
        case 1:
          foreColor = Color.FromArgb(
          (int)Analyze.colorData.portFa[portNo],
          (int)Analyze.colorData.portFr[portNo],
          (int)Analyze.colorData.portFg[portNo],
          (int)Analyze.colorData.portFb[portNo]); ;
          backColor = Color.FromArgb(
          (int)Analyze.colorData.portBa[portNo],
          (int)Analyze.colorData.portBr[portNo],
          (int)Analyze.colorData.portBg[portNo],
          (int)Analyze.colorData.portBb[portNo]); ;
          break;
        case 2:
          foreColor = Color.FromArgb(
          (int)Analyze.colorData.portFa[portNo],
          (int)Analyze.colorData.portFr[portNo],
          (int)Analyze.colorData.portFg[portNo],
          (int)Analyze.colorData.portFb[portNo]); ;
          backColor = Color.FromArgb(
          (int)Analyze.colorData.portBa[portNo],
          (int)Analyze.colorData.portBr[portNo],
          (int)Analyze.colorData.portBg[portNo],
          (int)Analyze.colorData.portBb[portNo]); ;
          break;
        case 3:
          foreColor = Color.FromArgb(
          (int)Analyze.colorData.portFa[portNo],
          (int)Analyze.colorData.portFr[portNo],
          (int)Analyze.colorData.portFg[portNo],
          (int)Analyze.colorData.portFb[portNo]); ;
          backColor = Color.FromArgb(
          (int)Analyze.colorData.portBa[portNo],
          (int)Analyze.colorData.portBr[portNo],
          (int)Analyze.colorData.portBg[portNo],
          (int)Analyze.colorData.portBb[portNo]); ;
          break;
        default:
          foreColor = Color.Black;
          backColor = Color.Red;
          break;
      }

      // In the full list the flag bits choose the color in priority order: trigger 0x01, then
      // filter 0x02, then retry 0x04.
      if (mode)
      {
        if ((Analyze.localCaptureData[e.ItemIndex].usrFlameHeader & 0x00000001) == 1)
        {
          foreColor = Color.FromArgb((int)Analyze.colorData.trigFa, (int)Analyze.colorData.trigFr, (int)Analyze.colorData.trigFg, (int)Analyze.colorData.trigFb);
          backColor = Color.FromArgb((int)Analyze.colorData.trigBa, (int)Analyze.colorData.trigBr, (int)Analyze.colorData.trigBg, (int)Analyze.colorData.trigBb);
        }
        else if ((Analyze.localCaptureData[e.ItemIndex].usrFlameHeader & 0x00000002) == 2)
        {
          foreColor = Color.FromArgb((int)Analyze.colorData.filtFa, (int)Analyze.colorData.filtFr, (int)Analyze.colorData.filtFg, (int)Analyze.colorData.filtFb);
          backColor = Color.FromArgb((int)Analyze.colorData.filtBa, (int)Analyze.colorData.filtBr, (int)Analyze.colorData.filtBg, (int)Analyze.colorData.filtBb);
        }
        else if ((Analyze.localCaptureData[e.ItemIndex].usrFlameHeader & 0x00000004) == 4)
        {
          foreColor = Color.FromArgb((int)Analyze.colorData.rtryFa, (int)Analyze.colorData.rtryFr, (int)Analyze.colorData.rtryFg, (int)Analyze.colorData.rtryFb);
          backColor = Color.FromArgb((int)Analyze.colorData.rtryBa, (int)Analyze.colorData.rtryBr, (int)Analyze.colorData.rtryBg, (int)Analyze.colorData.rtryBb);
        }
      }
      // The error bit 0x08 overrides every other color in both lists. A filtered row finds its
      // flags in localCaptureData at iLineNum − 1, so line numbers there are 1-based.
      if ((Analyze.localCaptureData[mode ? e.ItemIndex : iLineNum - 1].usrFlameHeader & 0x00000008) == 8)
      {
        foreColor = Color.FromArgb((int)Analyze.colorData.errFa, (int)Analyze.colorData.errFr, (int)Analyze.colorData.errFg, (int)Analyze.colorData.errFb);
        backColor = Color.FromArgb((int)Analyze.colorData.errBa, (int)Analyze.colorData.errBr, (int)Analyze.colorData.errBg, (int)Analyze.colorData.errBb);
      }


      // Sub-items follow the column order: timestamp, an empty column, destination, source,
      // message control, length, type and data.
      e.Item.SubItems.Add(t, foreColor, backColor, font);
      e.Item.SubItems.Add("", foreColor, backColor, font);
      e.Item.SubItems.Add(DstAdr, foreColor, backColor, font);
      e.Item.SubItems.Add(SrcAdr, foreColor, backColor, font);
      e.Item.SubItems.Add(MsgClrl, foreColor, backColor, font);

      // A 4-character FtLength is split: "2ABC" puts "ABC" in the length column and "2" in the
      // type column. Any other length goes whole into the length column, with an empty type.
      if (FtLength.Length == 4)
      {
        e.Item.SubItems.Add(FtLength.Substring(1, 3), foreColor, backColor, font);
        e.Item.SubItems.Add(FtLength.Substring(0, 1), foreColor, backColor, font);
      }
      else
      {
        e.Item.SubItems.Add(FtLength, foreColor, backColor, font);
        e.Item.SubItems.Add("", foreColor, backColor, font);
      }

      e.Item.SubItems.Add(Data, foreColor, backColor, font);
    }

    private void listViewEx1_SelectedIndexChanged(object sender, EventArgs e)
    {
      originDisp(sender, e);
    }

    private void listViewEx2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      originDisp(sender, e);
    }

    /// <summary>
    /// Shows the selected record as a hex dump in label_ANA_ORIDATA, and only while no capture is
    /// running; the selection is read from whichever list dataFilterFlg says is in front.
    /// </summary>
    private void originDisp(object sender, System.EventArgs e)
    {
      int i;
      int cnt = 0;

      if (!Analyze.capStartFlg)
      {
        int flameLength, selectCount, lineNo;

        if (!Analyze.dataFilterFlg)
        {
          selectCount = listViewItemSelection.Count;
        }
        else
        {
          selectCount = listViewItemSelection2.Count;
        }

        if (selectCount > 0)
        {
          string tmp, backTmp, sendStr, str, DstAdr, SrcAdr, MsgClrl, FtLength, Data;
          UInt32 ui32FlameHeader, portNo;
          int iLineNum;
          string ul64TimeStamp, u, v, w, x, y;

          if (!Analyze.dataFilterFlg)
          {
            // With MultiSelect off, this loop leaves the single selected index in selectIndexNo.
            foreach (int x2 in listViewItemSelection)
            {
              Analyze.selectIndexNo = x2;
            }

            iLineNum = Analyze.localCaptureData[Analyze.selectIndexNo].iLineNum;
            ul64TimeStamp = Analyze.localCaptureData[Analyze.selectIndexNo].ul64TimeStamp.ToString("D20");
            ui32FlameHeader = Analyze.localCaptureData[Analyze.selectIndexNo].ui32FlameHeader;
            DstAdr = Analyze.localCaptureData[Analyze.selectIndexNo].DstAdr;
            SrcAdr = Analyze.localCaptureData[Analyze.selectIndexNo].SrcAdr;
            MsgClrl = Analyze.localCaptureData[Analyze.selectIndexNo].MsgClrl;
            FtLength = Analyze.localCaptureData[Analyze.selectIndexNo].FtLength;
            Data = Analyze.localCaptureData[Analyze.selectIndexNo].Data;
          }
          else
          {
            foreach (int x2 in listViewItemSelection2)
            {
              Analyze.selectIndexNo = x2;
            }

            iLineNum = Analyze.filterCaptureData[Analyze.selectIndexNo].iLineNum;
            ul64TimeStamp = Analyze.filterCaptureData[Analyze.selectIndexNo].ul64TimeStamp.ToString("D20");
            ui32FlameHeader = Analyze.filterCaptureData[Analyze.selectIndexNo].ui32FlameHeader;
            DstAdr = Analyze.filterCaptureData[Analyze.selectIndexNo].DstAdr;
            SrcAdr = Analyze.filterCaptureData[Analyze.selectIndexNo].SrcAdr;
            MsgClrl = Analyze.filterCaptureData[Analyze.selectIndexNo].MsgClrl;
            FtLength = Analyze.filterCaptureData[Analyze.selectIndexNo].FtLength;
            Data = Analyze.filterCaptureData[Analyze.selectIndexNo].Data;
          }

          // The frame length is the upper 16 bits of the header: 0x00400000 gives 64, so 64 − 8 =
          // 56 bytes are taken from Data.
          flameLength = (int)((ui32FlameHeader & 0xFFFF0000) >> 16);

          sendStr = "";
          {
            DateTime dt = DateTime.Now;
            { string pcDate = dt.ToString("yyyy/MM/dd");
              
              str = "";
              portNo = (ui32FlameHeader & 0xC000) >> 14;
              // Ports 1 and 3 are labeled as coming from the master, with a tinted background;
              // ports 0 and 2 are labeled as going to a slave.
              if ((portNo == 1) || (portNo == 3))
              {
                str = "From Master";
                GVal.form_Main.label_ANA_ORIDATA.BackColor = SystemColors.GradientInactiveCaption;
              }
              else
              {
                str = "To Slave";
                GVal.form_Main.label_ANA_ORIDATA.BackColor = SystemColors.Window;
              }
              tmp = ul64TimeStamp;
              tmp = tmp.Insert(11, ":");
              tmp = tmp.Insert(15, ":");
              tmp = tmp.Insert(19, ":");
              if (iLineNum == -1)
                u = "";
              else u = iLineNum.ToString("D8");

              sendStr = "Recoed#" + u + "         [" + str + "] Captured on " + pcDate + " at " + tmp + " Length = " + flameLength.ToString() + "\r\n"+ "\r\n";
              sendStr += "Frame Data [Length = " + flameLength.ToString() + "]\r\n";
              sendStr += "        +0 +1 +2 +3 +4 +5 +6 +7   +8 +9 +A +B +C +D +E +F\r\n";
              lineNo = 0;
              sendStr += "    " + (lineNo * 16).ToString("D2") + ": ";

              // A 4-character field is shown with its two bytes swapped, so DstAdr "12AB" appears
              // as "AB 12". cnt counts the bytes placed so far; a field of any other length is
              // added as is and counts as one.
              if (DstAdr != "")
              {
                if (DstAdr.Length == 4)
                {
                  str = DstAdr.Substring(0, 2);
                  v = DstAdr.Substring(2, 2);
                  sendStr += (v + str).Insert(2, " ");
                  cnt += 2;
                }
                else
                {
                  sendStr += DstAdr;
                  cnt++;
                }
              }

              sendStr += " ";

              if (SrcAdr != "")
              {
                if (SrcAdr.Length == 4)
                {
                  str = SrcAdr.Substring(0, 2);
                  w = SrcAdr.Substring(2, 2);
                  sendStr += (w + str).Insert(2, " ");
                  cnt += 2;
                }
                else
                {
                  sendStr += SrcAdr;
                  cnt++;
                }
              }

              sendStr += " ";

              if (MsgClrl != "")
              {
                if (MsgClrl.Length == 4)
                {
                  str = MsgClrl.Substring(0, 2);
                  x = MsgClrl.Substring(2, 2);
                  sendStr += (x + str).Insert(2, " "); //bufの入る順番で数値を入れる。
                  cnt += 2;
                }
                else
                {
                  sendStr += MsgClrl;
                  cnt++;
                }
              }

              sendStr += " ";

              if (FtLength != "")
              {
                if (FtLength.Length == 4)
                {
                  str = FtLength.Substring(0, 2);
                  y = FtLength.Substring(2, 2);
                  sendStr += (y + str).Insert(2, " ");
                  cnt += 2;
                }
                else
                {
                  sendStr += FtLength;
                  cnt++;
                }
              }

              sendStr += "   ";


              str = "";

              // Each payload byte takes three characters of Data ("XX "), so Data must hold at
              // least (length − 8) × 3 characters. After every 16 counted bytes, header fields
              // included, a new row starts with its offset label, and after every 8 a wider gap is
              // added. With four 4-character fields cnt starts at 8, so the first row holds 8
              // payload bytes.
              for (i = 0; i < (flameLength - 8); i++)
              {
                str += Data.Substring(i * 3, 3);
                backTmp = Data.Substring(i * 3, 2);
                backTmp = Analyze.strToAscii(backTmp);

                cnt++;
                if (cnt % 16 == 0)
                {
                  lineNo++;
                  str += "\r\n";
                  str += "    " + (lineNo * 16).ToString("D2") + ": ";
                }
                else if (cnt % 8 == 0)
                {
                  str += "  ";
                }
              }

              // When the count ends exactly on a row boundary, a label for an empty row has
              // already been appended, and its last 8 characters are removed.
              if (cnt % 16 == 0)
              {
                str = str.Remove(str.Length - 8, 8);
              }

              GVal.form_Main.label_ANA_ORIDATA.Text = sendStr + str;
            }
          }
        }
      }
    }

    private void toolStripSplitButton_ANA_FILTER_ButtonClick(object sender, EventArgs e)
    {
      // Runs Analyze.dataFiltering2 on the UI thread, then forces a full collection.
      Analyze.dataFiltering2();
      GC.Collect();
    }

    private void toolStripButton_ANA_TRIG_Click(object sender, EventArgs e)
    {
      // Toggles Analyze.realtimeTrigFlg, which ana_worker reads on every pass; resetCaptureCtrl
      // turns it off again after a trigger.
      if (Analyze.realtimeTrigFlg == false)
      {
        GVal.form_Main.toolStripButton_ANA_TRIG.Text = "&Trigger" + "\r\n" + "[ ON ]";
        GVal.form_Main.toolStripButton_ANA_TRIG.BackColor = Color.Yellow;
        Analyze.realtimeTrigFlg = true;
      }
      else
      {
        GVal.form_Main.toolStripButton_ANA_TRIG.Text = "&Trigger" + "\r\n" + "[ OFF ]";
        GVal.form_Main.toolStripButton_ANA_TRIG.BackColor = Color.White;
        Analyze.realtimeTrigFlg = false;
      }
    }

    private void toolStripButton_ANA_SETTING2_Click(object sender, EventArgs e)
    {
      // Shows the configured buffer size beside the post-trigger setting, e.g. "/  16MB".
      GVal.form_Ana_Filter.label_FILTER_BUFSIZE.Text = "/  " + GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value + "MB";
      GVal.form_Ana_Filter.ShowDialog();
    }

    private void toolStripSplitButton_ANA_FILTER2_Click(object sender, EventArgs e)
    {
      // The same click switches filtering on or off, depending on Analyze.dataFilterFlg when the
      // worker runs.
      backgroundWorker_FILTER.RunWorkerAsync();
    }

    private void toolStripButton_LOGSAVE_Click(object sender, EventArgs e)
    {
      // Centers the save form over the main form's current position and size before showing it.
      GVal.form_Ana_Save.Location = new Point(GVal.form_Main.Location.X + ((GVal.form_Main.Width - GVal.form_Ana_Save.Width) / 2), GVal.form_Main.Location.Y + (GVal.form_Main.Height - GVal.form_Ana_Save.Height) / 2);
      GVal.form_Ana_Save.Show();
    }

    private void toolStripButton_LOGFILEREAD_Click(object sender, EventArgs e)
    {
      logFileRead();
    }

    private void toolStripButton_SETTING_Click(object sender, EventArgs e)
    {
      GVal.form_Ana_Setting.ShowDialog();
    }

    private void toolStripButton_ANA_SETTING_Click(object sender, EventArgs e)
    {
      GVal.form_Ana_Setting.ShowDialog();
    }

    private void toolStripMenuItem_ANA_JMPFILT_Click(object sender, EventArgs e)
    {
      Analyze.jumpFilterPositon();
    }

    private void toolStripMenuItem_ANA_JMPTRIG_Click(object sender, EventArgs e)
    {
      Analyze.jumpTriggerPositon();
    }

    private void toolStripMenuItem_ANA_JMPFILTF_Click(object sender, EventArgs e)
    {
      int indexNo;
      foreach (int selectx in listViewItemSelection)
      {
      }

      // Jumps to the nearest earlier row whose filter bit 0x02 is set, searching from one above
      // nowViewFilterPosition. At position 0 it stays at 0, and when no earlier row matches, the
      // position is unchanged.
      if ((Analyze.nowViewFilterPosition - 1) < 0)
      {
        Analyze.nowViewFilterPosition = 0;
        return;
      }
      for (indexNo = Analyze.nowViewFilterPosition - 1; indexNo >= 0; indexNo--)
      {
        if ((Analyze.localCaptureData[indexNo].usrFlameHeader & 0x00000002) == 0x00000002)
        {
          Analyze.jumpFilterPositon2(indexNo);
          Analyze.nowViewFilterPosition = indexNo;
          break;
        }
      }
    }

    private void toolStripMenuItem_ANA_JMPFILTB_Click(object sender, EventArgs e)
    {
      int indexNo;
      foreach (int selectx in listViewItemSelection)
      {
      }

      // Searches forward from the row after nowViewFilterPosition. At the last row the position is
      // clamped there. When no later row matches, it becomes VirtualListSize, one past the end, so
      // the next backward search starts at the last row; for example, size 100 and position 40
      // with no later match leave 100.
      if ((Analyze.nowViewFilterPosition + 1) > ((GVal.form_Main.listViewEx1.VirtualListSize - 1)))
      {
        Analyze.nowViewFilterPosition = GVal.form_Main.listViewEx1.VirtualListSize - 1;
        return;
      }
      indexNo = Analyze.nowViewFilterPosition + 1;
      for (; indexNo < GVal.form_Main.listViewEx1.VirtualListSize; indexNo++)
      {
        if ((Analyze.localCaptureData[indexNo].usrFlameHeader & 0x00000002) == 0x00000002)
        {
          Analyze.jumpFilterPositon2(indexNo);
          Analyze.nowViewFilterPosition = indexNo;
          break;
        }
      }
      if (indexNo >= GVal.form_Main.listViewEx1.VirtualListSize)
      {
        Analyze.nowViewFilterPosition = GVal.form_Main.listViewEx1.VirtualListSize;
      }
    }

    private void toolStripMenuItem_ANA_JMPRTRYF_Click(object sender, EventArgs e)
    {
      int indexNo;
      foreach (int selectx in listViewItemSelection)
      {
      }

      // Same backward search as the filter jump, but for the retry bit 0x04 and
      // nowViewRtryPosition.
      if ((Analyze.nowViewRtryPosition - 1) < 0)
      {
        Analyze.nowViewRtryPosition = 0;
        return;
      }
      for (indexNo = Analyze.nowViewRtryPosition - 1; indexNo >= 0; indexNo--)
      {
        if ((Analyze.localCaptureData[indexNo].usrFlameHeader & 0x00000004) == 0x00000004)
        {
          Analyze.jumpRtryPositon(indexNo);
          Analyze.nowViewRtryPosition = indexNo;
          break;
        }
      }
    }

    private void toolStripMenuItem_ANA_JMPRTRYB_Click(object sender, EventArgs e)
    {
      int indexNo;
      foreach (int selectx in listViewItemSelection)
      {
      }

      // Forward retry search, with the same clamping and end-of-list rule as the forward filter
      // jump.
      if ((Analyze.nowViewRtryPosition + 1) > ((GVal.form_Main.listViewEx1.VirtualListSize - 1)))
      {
        Analyze.nowViewRtryPosition = GVal.form_Main.listViewEx1.VirtualListSize - 1;
        return;
      }
      indexNo = Analyze.nowViewRtryPosition + 1;
      for (; indexNo < GVal.form_Main.listViewEx1.VirtualListSize; indexNo++)
      {
        if ((Analyze.localCaptureData[indexNo].usrFlameHeader & 0x00000004) == 0x00000004)
        {
          Analyze.jumpRtryPositon(indexNo);
          Analyze.nowViewRtryPosition = indexNo;
          break;
        }
      }
      if (indexNo >= GVal.form_Main.listViewEx1.VirtualListSize)
      {
        Analyze.nowViewRtryPosition = GVal.form_Main.listViewEx1.VirtualListSize;
      }
    }

    //ファイルダイアログクローズ待ち

    public void logFileRead()
    {
      // Loads a saved capture into Analyze.captureDataBuff and decodes it like a finished live
      // capture. The file starts with a 40-byte header: the 8-byte text "MlnkAnaB", one skipped
      // byte, one ASCII digit for ring mode, ten ASCII digits for the write offset, ten skipped
      // bytes and ten ASCII digits for the buffer size in MB. The raw buffer bytes follow.
      int i;
      String checkData = "MlnkAnaB";
      Char[] wkChkdatac = new Char[8];
      byte[] dstChkdata = new byte[8];
      wkChkdatac = checkData.ToCharArray(0, 8);
      for (i = 0; i < 8; i++)
      {
        dstChkdata[i] = (byte)wkChkdatac[i];
      }
      // The magic is compared as a 64-bit value, built with the same conversion on both sides.
      UInt64 checkMagic = UnsafeCall.unsafe_chg_ToByteArray2(ref dstChkdata[0], 0, 8);

      GVal.form_Main.openFileDialog_ANA_LOGREAD.Filter = "bin files (*.bin)|*.bin";

      if (GVal.form_Main.openFileDialog_ANA_LOGREAD.ShowDialog() == DialogResult.OK)
      {
        //デバイスによって変更が必要だと思われる箇所
        FileStream s = new FileStream(GVal.form_Main.openFileDialog_ANA_LOGREAD.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

        /*----バインDRYを読み受け取り、チェック文字列に変換する*/
        byte[] wkMagicbin = new byte[8];
        UInt64 fileMagic;
        s.Read(wkMagicbin, 0, wkMagicbin.Length);
        fileMagic = UnsafeCall.unsafe_chg_ToByteArray2(ref wkMagicbin[0], 0, 8);

        if (fileMagic != checkMagic)
        {
          s.Close();
          MessageBox.Show("It is not a binary file for MlinkAnalyzer.", "ERROR",
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }

        byte[] skipbuf = new byte[1];
        s.Read(skipbuf, 0, skipbuf.Length);//Version分をスキップ

        byte[] buffflg = new byte[1];
        s.Read(buffflg, 0, buffflg.Length);/*----バッファ情報を受け取り、文字列へ変換する*/
        string buffer = System.Text.Encoding.ASCII.GetString(buffflg);

        // Any digit of 1 or more selects ring mode.
        if (int.Parse(buffer) >= 1)
        {
          Analyze.ringBuffer = true;
        }
        else
        {
          Analyze.ringBuffer = false;
        }

        byte[] bufsz = new byte[10];
        s.Read(bufsz, 0, bufsz.Length);/*----データ数を受け取り、文字列へ変換する*/
        string scapofs = System.Text.Encoding.ASCII.GetString(bufsz);
        uint fileBufOfs = uint.Parse(scapofs);

        byte[] skipbuf2 = new byte[10];
        s.Read(skipbuf2, 0, skipbuf2.Length);

        byte[] bufmsz = new byte[10];
        s.Read(bufmsz, 0, bufmsz.Length);/*----データ数を受け取り、文字列へ変換する*/
        string sbufmax = System.Text.Encoding.ASCII.GetString(bufmsz);

        uint bufMegabytes = uint.Parse(sbufmax);
        // Example: "0000000016" gives 16 MB, or 16,777,216 bytes.
        ulong fileBufSize = (ulong)bufMegabytes * 1024 * 1024;

        // The header is rejected unless the size is nonzero, fits captureDataBuff and lies within
        // the buffer-size setting's range, and the offset falls inside the buffer. A rejected file
        // is closed before any capture state changes.
        if ((fileBufSize == 0) ||
            (fileBufSize > (ulong)Analyze.captureDataBuff.Length) ||
            (fileBufOfs >= fileBufSize) ||
            (bufMegabytes < GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Minimum) ||
            (bufMegabytes > GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Maximum))
        {
          s.Close();
          MessageBox.Show("It is not a binary file for MlinkAnalyzer.", "ERROR",
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }

        Analyze.bufOfs = fileBufOfs;
        Analyze.bufSize = (uint)fileBufSize;
        // The setting follows the file, so later captures use this buffer size.
        GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value = bufMegabytes;


        GVal.form_Main.Cursor = Cursors.AppStarting; //カーソルを砂時計にする

        int bufs = 0;/*----データ数を配列へ格納する*/
        int scs;
        do
        {
          // Reads chunks of at most 4096 bytes and never past bufSize. Once bufSize bytes are read
          // the count becomes 0, Read returns 0 and the loop ends, as it does at end of file; a
          // file shorter than its buffer keeps only the bytes present.
          scs = s.Read(Analyze.captureDataBuff, bufs, (int)Math.Min(4096u, Analyze.bufSize - (uint)bufs));
          bufs += scs;
        }
        while (scs != 0);

        s.Close();


        // captureDataSize is the number of bytes actually read; the resets below match
        // startCapture, except that the post-trigger amount is fixed at 50 %.
        Analyze.captureDataSize = (uint)bufs;
        Analyze.capStartFlg = false;
        Analyze.trigIndex = Analyze.triggerLine = -1;
        Analyze.dataFilterFlg = false;
        Analyze.captureDataSizeOld = 0;
        Analyze.afterTrigSize = (int)((double)Analyze.bufSize * 0.5);
        Analyze.captureDataInfo.baseOfs = 0;
        Analyze.captureDataInfo.len = 0;
        Analyze.captureDataInfo.size = 0;
        Analyze.captureDataInfo.nextOfs = 0;
        Analyze.captureDataInfo.captureSize = 0;
        Analyze.captureDataInfo.portNo = 0;
        Analyze.blockBufOfs = 0;
        Analyze.ringCnt = 0;
        Analyze.alignChk = 0;
        Analyze.useBufferSize = 0;
        Analyze.lenOvetCnt = 0;
        Analyze.filterPosition = 0;
        Analyze.rtryCnt = 0;
        Analyze.filterPosition = 0;
        Analyze.nowViewFilterPosition = 0;
        Analyze.nowViewRtryPosition = 0;
        Analyze.dataFilterFlg = false;
        GVal.form_Main.listViewEx1.BringToFront();

        // Collecting, waiting for finalizers and collecting again also frees objects released by
        // those finalizers.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();

        GVal.form_Main.toolStripLabel_ANA_CAPMAXSIZE.Text = "(MAX " + GVal.form_Ana_Setting.numericUpDown_ANA_BUFSIZE.Value + "MB)";
        GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = true;
        GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = true;
        // Decoding runs on backgroundWorker_DISP; RunWorkerAsync throws if that worker is still
        // busy.
        backgroundWorker_DISP.RunWorkerAsync();
        GC.Collect();
      }
    }

    //***********************************************
    // 機能:データ表示処理のバックグラウンド処理
    //***********************************************
    private delegate void bgwDispCtlSetDelegate(int mode);
    /// <summary>
    /// UI steps for backgroundWorker_DISP_DoWork, called through Invoke. Mode 0 locks the controls,
    /// shows the progress bar over the lists and fills the diagnostic boxes. Mode 1 shows the start
    /// offset, mode 2 shows the counts and sizes the full list to listsizeWorker, and mode 3
    /// scrolls to selectlineWorker.
    /// </summary>
    public void bgwDispCtlSet(int mode)
    {
      switch (mode)
      {
        case 0:
          progressBar_ANA_LOGSAVE.Value = 0;
          GVal.form_Main.toolStripButton_LOGSAVE.Enabled = false;
          GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = false;
          GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = false;
          GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Enabled = false;
          GVal.form_Main.toolStripButton_SETTING.Enabled = false;
          GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = false;
          GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = false;
          GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = false;
          GVal.form_Main.progressBar_ANA_LOGSAVE.Visible = true;
          GVal.form_Main.progressBar_ANA_LOGSAVE.BringToFront();
          GVal.form_Main.listViewEx1.SendToBack();
          GVal.form_Main.listViewEx2.SendToBack();
          GVal.form_Main.Cursor = Cursors.AppStarting; //カーソルを砂時計にする
          GVal.form_Main.textBox2.Text = Analyze.bufSize.ToString();
          GVal.form_Main.textBox3.Text = "0x" + Analyze.bufOfs.ToString("X8");
          GVal.form_Main.textBox4.Text = Analyze.ringCnt.ToString();
          GVal.form_Main.textBox5.Text = Analyze.alignChk.ToString();
          GVal.form_Main.textBox10.Text = Analyze.lenOvetCnt.ToString();
          GVal.form_Main.listViewEx1.VirtualListSize = 0;
          GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = false;

          break;
        case 1:
          GVal.form_Main.textBox8.Text = "0x" + Analyze.captureDataInfo.baseOfs.ToString("X8");
          break;
        case 2:
          GVal.form_Main.textBox6.Text = Analyze.objcntWorker.ToString();
          GVal.form_Main.textBox7.Text = "0x" + Analyze.maxCallBackData.ToString("X8");
          GVal.form_Main.textBox9.Text = "0x" + Analyze.minCallBackData.ToString("X8");
          GVal.form_Main.listViewEx1.VirtualListSize = Analyze.listsizeWorker;
          GVal.form_Main.listViewEx1.Invalidate();
          break;
        case 3:
          // Scrolling to the last row first makes the second EnsureVisible scroll upward, which
          // leaves the target row near the top of the view; reading Items[index] on a virtual list
          // raises RetrieveVirtualItem for that row.
          GVal.form_Main.ActiveControl = GVal.form_Main.listViewEx1;
          if (GVal.form_Main.listViewEx1.SelectedIndices.Contains(Analyze.selectlineWorker)) GVal.form_Main.listViewEx1.Items[Analyze.selectlineWorker].Selected = false;
          GVal.form_Main.listViewEx1.Items[Analyze.selectlineWorker].Focused = false;
          GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
          GVal.form_Main.listViewEx1.EnsureVisible(Analyze.selectlineWorker);
          GVal.form_Main.listViewEx1.Refresh();
          break;
      }
    }

    /// <summary>
    /// Runs on the worker thread and touches controls only through bgwDispCtlSet and Invoke. It
    /// finds the first record and the size to decode, counts the records in one pass, and decodes
    /// them into localCaptureData with makeDispData in a second pass. It then sorts the rows and
    /// scrolls to the trigger line when one is set.
    /// </summary>
    private void backgroundWorker_DISP_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      UInt32 checkPoint, j, flameLen;
      uint cnt = 0;
      int processVal;
      bool cnt2Flg = false;

      System.ComponentModel.BackgroundWorker worker;
      worker = (System.ComponentModel.BackgroundWorker)sender;
      System.Threading.Thread.Sleep(1);

      {
        bgwDispCtlSetDelegate bgwDisp1 = new bgwDispCtlSetDelegate(bgwDispCtlSet);
        this.Invoke(bgwDisp1, 0);
      }

      Analyze.CapMemAdr = UnsafeCall.unsafe_get_ByteArrayAdr(ref Analyze.captureDataBuff[0]);

      checkPoint = 0;

      Analyze.getTopAddress();
      Analyze.getCaptureSize(Analyze.captureDataInfo.baseOfs);

      {
        bgwDispCtlSetDelegate bgwDisp1 = new bgwDispCtlSetDelegate(bgwDispCtlSet);
        this.Invoke(bgwDisp1, 1);
      }

      Analyze.captureDataInfo.nextOfs = Analyze.captureDataInfo.baseOfs;

      // The counting pass stops when the accumulated size reaches captureSize, or when
      // getFlameInfo leaves a size of 0 or one beyond captureSize.
      while (Analyze.captureDataInfo.size < Analyze.captureDataInfo.captureSize)
      {
        Analyze.getFlameInfo(Analyze.captureDataInfo.nextOfs, Analyze.captureDataInfo.captureSize);
        checkPoint = Analyze.captureDataInfo.size;
        flameLen = (UInt32)Analyze.captureDataInfo.len;
        if ((checkPoint == 0) || (checkPoint > Analyze.captureDataInfo.captureSize))
        {
          break;
        }
        cnt++;
      }

      Analyze.lineCnt = cnt;


      checkPoint = Analyze.captureDataInfo.baseOfs;
      cnt2Flg = false;
      UInt32 tmpHstop = 0;

      for (j = 0; j < cnt; j++)
      {
        // Decoding stops early when makeDispData reports false, so j, the number of rows built,
        // can be smaller than cnt.
        checkPoint = Analyze.makeDispData(checkPoint, j, ref cnt2Flg);
        if (cnt2Flg == false)
        {
          break;
        }

        // Once the decode position passes half the buffer, a single full collection with
        // finalizers runs.
        if ((checkPoint >= Analyze.bufSize / 2) && (tmpHstop == 0))
        {
          tmpHstop = 1;
          GC.Collect();
          GC.WaitForPendingFinalizers();
          GC.Collect();
        }

        // Sleeping 1 ms every 10,000 rows yields the CPU during long decodes.
        if ((j % 10000) == 0)
        {
          System.Threading.Thread.Sleep(1);
        }

        // Percentage of counted records decoded; cnt is at least 1 inside the loop, so there is no
        // division by zero. Example: j 500 of 2000 gives 25.
        processVal = (int)((double)j / cnt * 100.0);
        worker.ReportProgress(processVal);
      }

      if (cnt >= 2)
      {
        // quickSort mode 0 orders the full list's rows 0 to j − 1; fewer than two counted records
        // are left unsorted.
        Analyze.quickSort(0, 0, (UInt32)j - 1);
      }

      Analyze.listsizeWorker = (int)j;
      Analyze.objcntWorker = cnt;

      {
        bgwDispCtlSetDelegate bgwDisp1 = new bgwDispCtlSetDelegate(bgwDispCtlSet);
        this.Invoke(bgwDisp1, 2);
      }

      int posno = 0;
      // trigIndex is reset to -1 at each start or load. When it holds an index, that record's
      // 1-based iLineNum minus 1 gives the row to scroll to.
      if (Analyze.trigIndex != -1)
      {
        posno = Analyze.localCaptureData[Analyze.trigIndex].iLineNum;
        posno -= 1;
        Analyze.selectlineWorker = posno;
        bgwDispCtlSetDelegate bgwDisp1 = new bgwDispCtlSetDelegate(bgwDispCtlSet);
        this.Invoke(bgwDisp1, 3);
      }

      GC.Collect();
      GC.WaitForPendingFinalizers();
      GC.Collect();
    }


    //************************************************************
    // 機能:データ表示完了
    //************************************************************
    private void backgroundWorker_DISP_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
      // ProgressChanged runs on the UI thread, so it can set the title and the bar directly.
      this.Text = e.ProgressPercentage.ToString() + " % Complete";
      this.progressBar_ANA_LOGSAVE.Value = e.ProgressPercentage;
    }

    private void backgroundWorker_DISP_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      // Restores the title and cursor and re-enables the controls. Capture, save and trigger
      // return only while a device is open, so a loaded file can be browsed without hardware.
      this.Text = "MECHATROLINK Analyzer";
      GVal.form_Main.Cursor = Cursors.Default;
      GVal.form_Main.progressBar_ANA_LOGSAVE.Visible = false;
      if (s_hDevice != UIntPtr.Zero)
      {
        GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = true;
        GVal.form_Main.toolStripButton_LOGSAVE.Enabled = true;
        GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = true;
      }
      GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = true;
      toolStripButton_ANA_CAPSTART.Text = "&Capture\r\nStart";
      toolStripButton_ANA_CAPSTART.BackColor = Color.White;
      GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Enabled = true;
      GVal.form_Main.toolStripButton_SETTING.Enabled = true;
      GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = true;
      GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = true;
    }


    //***********************************************
    // 機能:  フィルタリング処理のバックグラウンド処理
    //***********************************************

    private delegate void bgwFilterCtlSetDelegate(int mode);
    public void bgwFilterCtlSet(int mode)
    {
      // Only mode 0 exists: it locks the same controls as bgwDispCtlSet mode 0, clears the dump
      // label and shows the progress bar.
      switch (mode)
      {
        case 0:
          progressBar_ANA_LOGSAVE.Value = 0;
          GVal.form_Main.progressBar_ANA_LOGSAVE.Visible = true;
          GVal.form_Main.progressBar_ANA_LOGSAVE.BringToFront();
          GVal.form_Main.listViewEx1.SendToBack();
          GVal.form_Main.listViewEx2.SendToBack();
          GVal.form_Main.Cursor = Cursors.AppStarting; //カーソルを砂時計にする
          GVal.form_Main.label_ANA_ORIDATA.Text = "";
          GVal.form_Main.toolStripButton_LOGSAVE.Enabled = false;
          GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = false;
          GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = false;
          GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Enabled = false;
          GVal.form_Main.toolStripButton_SETTING.Enabled = false;
          GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = false;
          GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = false;
          GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = false;
          break;
      }
    }

    /// <summary>
    /// Switches filtering on or off on the worker thread. Switching on, it tests each of the
    /// lineCnt records from the last decode against the nibble pattern in Ana_Filter, copies
    /// matches into filterCaptureData with dispDataExchange2, and sorts them with quickSort mode 1.
    /// Switching off, it maps the selected filtered row back to its line in the full list.
    /// </summary>
    private void backgroundWorker_FILTER_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      UInt32 i, j, k;
      UInt32 checkPoint;      //データヘッダ位置
      UInt32 lineCount;       //キャプチャlen数
      byte dataAry;           //トリガデータ格納
      int localFltFlg;        //フィルタ情報格納用
      UInt32 prevPoint = 0;
      string sgetData;
      System.ComponentModel.BackgroundWorker worker;
      worker = (System.ComponentModel.BackgroundWorker)sender;


      if (!Analyze.dataFilterFlg)//フィルタが偽の場合
      {
        Analyze.getTopAddress();
        Analyze.getCaptureSize(Analyze.captureDataInfo.baseOfs);

        // With nothing captured it returns before changing any control, which is why the
        // completion handler can return early in the same case.
        if (Analyze.captureDataInfo.captureSize != 0)//GVで取得したキャプチャサイズが０でなければ
        {
          {
            bgwFilterCtlSetDelegate bgwFlt1 = new bgwFilterCtlSetDelegate(bgwFilterCtlSet);
            this.Invoke(bgwFlt1, 0);
          }
        }
        else
        {
          return;
        }


        j = 0;
        Analyze.captureDataInfo.nextOfs = Analyze.captureDataInfo.baseOfs;

        k = 0;
        prevPoint = Analyze.captureDataInfo.nextOfs;
        for (i = 0; i < Analyze.lineCnt; i++)
        {
          // getFlameInfo advances through the records only to supply captureDataInfo.len, the
          // bound for the pattern; the compared values come from the decoded strings in
          // localCaptureData[i].
          checkPoint = Analyze.getDataTopAdr(Analyze.captureDataInfo.nextOfs);
          prevPoint = checkPoint;
          Analyze.getFlameInfo(Analyze.captureDataInfo.nextOfs, Analyze.captureDataInfo.captureSize);
          // localFltFlg is -1 before any enabled position is checked, 1 while every checked
          // position matched, and 0 after any miss, which then sticks. Only 1 keeps the row, so an
          // empty pattern keeps nothing.
          localFltFlg = -1;

          string databuf =
            Analyze.localCaptureData[i].Data.Replace(" ","");

          for (lineCount = 0; lineCount < 512; lineCount++)
          {
            if (lineCount > (Analyze.captureDataInfo.len * 2))
            {
              for (k = lineCount; k < 512; k++)
              {
                if (Ana_Filter.filterFlg[k] == true)
                {
                  localFltFlg = 0;
                }
              }
              break;
            }

            // Positions 0 to 15 take nibbles from the four header strings, four per field, in the
            // order destination, source, message control, length. For a 4-character field the
            // first two positions read characters 2 and 3 and the next two read 0 and 1, so "12AB"
            // is matched as A, B, 1, 2, the byte order originDisp shows. A shorter field supplies
            // only its first two characters, and its other two positions are skipped.
            if (Ana_Filter.filterFlg[lineCount] == true)
            {
              if (lineCount < 16)
              {
                if (lineCount < 4)
                {
                  if (lineCount < 2)
                  {
                    if (Analyze.localCaptureData[i].DstAdr.Length < 4)
                    {
                      sgetData = Analyze.localCaptureData[i].DstAdr.Substring((int)lineCount, 1);
                      dataAry = (byte)Convert.ToInt32(sgetData, 16);
                    }
                    else
                    {
                      sgetData = Analyze.localCaptureData[i].DstAdr.Substring((int)lineCount + 2, 1);
                      dataAry = (byte)Convert.ToInt32(sgetData, 16);
                    }
                    if (dataAry == Ana_Filter.filterData[lineCount])
                    {
                      if (localFltFlg != 0)
                      {
                        localFltFlg = 1;
                      }
                    }
                    else
                    {
                      localFltFlg = 0;
                    }
                  }
                  else
                  {
                    if (Analyze.localCaptureData[i].DstAdr.Length >= 4)
                    {
                      sgetData = Analyze.localCaptureData[i].DstAdr.Substring((int)lineCount - 2, 1);
                      dataAry = (byte)Convert.ToInt32(sgetData, 16);
                      if (dataAry == Ana_Filter.filterData[lineCount])
                      {
                        if (localFltFlg != 0)
                        {
                          localFltFlg = 1;
                        }
                      }
                      else
                      {
                        localFltFlg = 0;
                      }
                    }
                  }
                }
                else
                {
                  if (lineCount < 8)
                  {
                    if (lineCount < 6)
                    {
                      if (Analyze.localCaptureData[i].SrcAdr.Length < 4)
                      {
                        sgetData = Analyze.localCaptureData[i].SrcAdr.Substring((int)lineCount - 4, 1);
                        dataAry = (byte)Convert.ToInt32(sgetData, 16);
                      }
                      else
                      {
                        sgetData = Analyze.localCaptureData[i].SrcAdr.Substring((int)lineCount - 2, 1);
                        dataAry = (byte)Convert.ToInt32(sgetData, 16);
                      }
                      if (dataAry == Ana_Filter.filterData[lineCount])
                      {
                        if (localFltFlg != 0)
                        {
                          localFltFlg = 1;
                        }
                      }
                      else
                      {
                        localFltFlg = 0;
                      }
                    }
                    else
                    {
                      if (Analyze.localCaptureData[i].SrcAdr.Length >= 4)
                      {
                        sgetData = Analyze.localCaptureData[i].SrcAdr.Substring((int)lineCount - 6, 1);
                        dataAry = (byte)Convert.ToInt32(sgetData, 16);
                        if (dataAry == Ana_Filter.filterData[lineCount])
                        {
                          if (localFltFlg != 0)
                          {
                            localFltFlg = 1;
                          }
                        }
                        else
                        {
                          localFltFlg = 0;
                        }
                      }
                    }
                  }
                  else
                  {
                    if (lineCount < 12)
                    {
                      if (lineCount < 10)
                      {
                        if (Analyze.localCaptureData[i].MsgClrl.Length < 4)
                        {
                          sgetData = Analyze.localCaptureData[i].MsgClrl.Substring((int)lineCount - 8, 1);
                          dataAry = (byte)Convert.ToInt32(sgetData, 16);
                        }
                        else
                        {
                          sgetData = Analyze.localCaptureData[i].MsgClrl.Substring((int)lineCount - 6, 1);
                          dataAry = (byte)Convert.ToInt32(sgetData, 16);
                        }
                        if (dataAry == Ana_Filter.filterData[lineCount])
                        {
                          if (localFltFlg != 0)
                          {
                            localFltFlg = 1;
                          }
                        }
                        else
                        {
                          localFltFlg = 0;
                        }
                      }
                      else
                      {
                        if (Analyze.localCaptureData[i].MsgClrl.Length >= 4)
                        {
                          sgetData = Analyze.localCaptureData[i].MsgClrl.Substring((int)lineCount - 10, 1);
                          dataAry = (byte)Convert.ToInt32(sgetData, 16);
                          if (dataAry == Ana_Filter.filterData[lineCount])
                          {
                            if (localFltFlg != 0)
                            {
                              localFltFlg = 1;
                            }
                          }
                          else
                          {
                            localFltFlg = 0;
                          }
                        }
                      }
                    }
                    else
                    {
                      if (lineCount < 14)        //コマンド種別   /msg---
                      {
                        if (Analyze.localCaptureData[i].FtLength.Length < 4)
                        {
                          sgetData = Analyze.localCaptureData[i].FtLength.Substring((int)lineCount - 12, 1);
                          dataAry = (byte)Convert.ToInt32(sgetData, 16);

                        }
                        else
                        {
                          sgetData = Analyze.localCaptureData[i].FtLength.Substring((int)lineCount - 10, 1);
                          dataAry = (byte)Convert.ToInt32(sgetData, 16);
                        }
                        if (dataAry == Ana_Filter.filterData[lineCount])
                        {
                          if (localFltFlg != 0)
                          {
                            localFltFlg = 1;
                          }
                        }
                        else
                        {
                          localFltFlg = 0;
                        }
                      }
                      else
                      {
                        if (Analyze.localCaptureData[i].FtLength.Length >= 4)
                        {
                          sgetData = Analyze.localCaptureData[i].FtLength.Substring((int)lineCount - 14, 1);
                          dataAry = (byte)Convert.ToInt32(sgetData, 16);
                          if (dataAry == Ana_Filter.filterData[lineCount])
                          {
                            if (localFltFlg != 0)
                            {
                              localFltFlg = 1;
                            }
                          }
                          else
                          {
                            localFltFlg = 0;
                          }
                        }
                      }
                    }
                  }
                }
              }
              else
              {
                //データ*********

                if (databuf.Length > lineCount - 16)
                {
                  // Positions from 16 on read Data with its spaces removed; a position past its
                  // end counts as a miss.
                  sgetData = databuf.Substring((int)lineCount - 16, 1);
                  dataAry = (byte)Convert.ToInt32(sgetData, 16);
                  if (dataAry == Ana_Filter.filterData[lineCount])
                  {
                    if (localFltFlg != 0)
                    {
                      localFltFlg = 1;
                    }
                  }
                  else
                  {
                    localFltFlg = 0;
                  }
                }
                else
                {
                  localFltFlg = 0;
                }
              }
            }
            //***************
          }
          if (localFltFlg == 1)
          {
            // Matching row i is copied to filtered slot j, so the filtered slots keep ascending
            // record order before sorting.
            Analyze.dispDataExchange2(j, i);
            j++;
          }

          if ((i % 10000) == 0)
          {
            Thread.Sleep(1);
          }

          int progressVal = (int)((double)i / Analyze.lineCnt * 100.0);
          worker.ReportProgress(progressVal);
        }

        if (j >= 2)
        {
          Analyze.quickSort(1, 0, j - 1);
        }

        Analyze.dataFilterFlg = true;
        // selectIndexNo and filterLine are reset to -1, so no filtered row counts as selected
        // until the user picks one.
        Analyze.selectIndexNo = Analyze.filterLine = -1;
        Analyze.objcntWorker = j;
      }
      else
      {
        {
          bgwFilterCtlSetDelegate bgwFlt1 = new bgwFilterCtlSetDelegate(bgwFilterCtlSet);
          this.Invoke(bgwFlt1, 0);
        }

        // Switching off: the last selected filtered row is mapped to its full-list line, 1-based
        // iLineNum minus 1, and kept in selectline and filterLine for the completion handler.
        Analyze.dataFilterFlg = false;
        if (Analyze.selectIndexNo != -1)
        {
          Analyze.selectline = Analyze.filterCaptureData[Analyze.selectIndexNo].iLineNum;
          Analyze.selectline -= 1;
          Analyze.filterLine = Analyze.selectline;
        }
      }
    }

    private void backgroundWorker_FILTER_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
      this.Text = e.ProgressPercentage.ToString() + " % Complete";
      this.progressBar_ANA_LOGSAVE.Value = e.ProgressPercentage;
    }

    private void backgroundWorker_FILTER_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      // With filtering on, the filtered list comes to front with objcntWorker rows and the button
      // shows ON. With filtering off, the full list returns; the row selected in the filtered view
      // is marked and scrolled into view, or the first row is selected when there was none.
      if (Analyze.dataFilterFlg)    //フィルタが真か偽か
      {
        //フィルタ画面表示
        GVal.form_Main.listViewEx2.BringToFront();      //フィルタフォーム
        GVal.form_Main.listViewEx1.SendToBack();        //通常フォーム
        GVal.form_Main.listViewEx2.VirtualListSize = 0;
        GVal.form_Main.listViewEx2.VirtualListSize = (int)Analyze.objcntWorker;
        GVal.form_Main.listViewEx2.Invalidate();
        GVal.form_Main.ActiveControl = GVal.form_Main.listViewEx2;
        GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Text = "&Filter\r\n[ ON ]";
        GVal.form_Main.toolStripSplitButton_ANA_FILTER2.BackColor = Color.Yellow;
      }
      else
      {
        // A zero capture size means DoWork returned before locking anything, so there is nothing
        // to restore.
        if (Analyze.captureDataInfo.captureSize == 0)
        {
          return;
        }

        //フィルタOFF
        GVal.form_Main.listViewEx1.BringToFront();
        GVal.form_Main.listViewEx2.SendToBack();
        if (Analyze.selectIndexNo != -1)
        {
          // Bit 0x02 is the filter mark that the forward and backward filter jumps search for.
          Analyze.localCaptureData[Analyze.selectline].usrFlameHeader |= 0x00000002;
          Analyze.filterPosition = (int)Analyze.selectline;
          GVal.form_Main.ActiveControl = GVal.form_Main.listViewEx1;
          if (GVal.form_Main.listViewEx1.SelectedIndices.Contains(Analyze.selectline)) GVal.form_Main.listViewEx1.Items[Analyze.selectline].Selected = false;
          GVal.form_Main.listViewEx1.Items[Analyze.selectline].Focused = false;
          GVal.form_Main.listViewEx1.EnsureVisible(GVal.form_Main.listViewEx1.Items.Count - 1);
          GVal.form_Main.listViewEx1.EnsureVisible((int)Analyze.selectline);
          GVal.form_Main.listViewEx1.Refresh();
        }
        else
        {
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
        GVal.form_Main.toolStripSplitButton_ANA_FILTER2.BackColor = Color.White;
      }

      this.Text = "MECHATROLINK Analyzer";
      GVal.form_Main.Cursor = Cursors.Default;
      GVal.form_Main.progressBar_ANA_LOGSAVE.Visible = false;
      if (s_hDevice != UIntPtr.Zero)
      {
        GVal.form_Main.toolStripButton_ANA_CAPSTART.Enabled = true;
        GVal.form_Main.toolStripButton_LOGSAVE.Enabled = true;
        GVal.form_Main.toolStripButton_ANA_TRIG.Enabled = true;
      }

      GVal.form_Main.toolStripButton_LOGFILEREAD.Enabled = true;
      GVal.form_Ana_Setting.button_ANA_OPENCLOSE.Enabled = true;
      GVal.form_Main.toolStripButton_SETTING.Enabled = true;
      GVal.form_Main.toolStripButton_ANA_SETTING2.Enabled = true;
      GVal.form_Main.toolStripSplitButton_ANA_FILTER2.Enabled = true;
    }

    #endregion

    private void timer_DISP_Tick(object sender, EventArgs e)
    {
      // Polls the form size on every timer_DISP tick (the timer is enabled from the start with the
      // default 100 ms interval) and lays out again only when width or height has changed.
      if ((GVal.form_Main.Width != oldWidth) || GVal.form_Main.Height != oldHeight)
      {
        int newLeft, newTop;

        newLeft = newTop = 0;

        // Above 1280 pixels wide, the tab control takes the width minus 32 and both data columns
        // the width minus 568, so 1600 gives 1568 and 1032. Narrower forms use the fixed sizes
        // 1240 and 722.
        if (GVal.form_Main.Width > 1280)
        {
          GVal.form_Main.tabControl1.Width = (GVal.form_Main.Width - 32);
          GVal.form_Main.columnHeader12.Width = (GVal.form_Main.Width - 568);
          GVal.form_Main.columnHeader_DATA.Width = (GVal.form_Main.Width - 568);
        }
        else
        {
          GVal.form_Main.tabControl1.Width = 1240;
          GVal.form_Main.columnHeader12.Width = 722;
          GVal.form_Main.columnHeader_DATA.Width = 722;
        }

        // Above 1024 pixels high, the tab control takes the height minus 134; otherwise it uses a
        // fixed 881.
        if (GVal.form_Main.Height > 1024)
        {
          GVal.form_Main.tabControl1.Height = (GVal.form_Main.Height - 134);
        }
        else
        {
          GVal.form_Main.tabControl1.Height = 881;
        }

        // The progress bar sits 200 pixels left of and above the form's center, clamped at 0.
        newLeft = GVal.form_Main.Width / 2 - 200;
        if (newLeft < 0)
        {
          newLeft = 0;
        }
        newTop = GVal.form_Main.Height / 2 - 200;
        if (newTop < 0)
        {
          newTop = 0;
        }
        GVal.form_Main.progressBar_ANA_LOGSAVE.Left = newLeft;
        GVal.form_Main.progressBar_ANA_LOGSAVE.Top = newTop;

        oldWidth = GVal.form_Main.Width;
        oldHeight = GVal.form_Main.Height;
      }
    }

    private ToolStrip toolStrip_MEINMENU;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private ToolStripStatusLabel toolStripStatusLabel4;
    internal ToolStripStatusLabel toolStripStatusLabel_COMLED;
    internal ToolStripStatusLabel toolStripStatusLabel_COMSTS;
    internal ToolStripStatusLabel toolStripStatusLabel_COMPRGLBL;
    internal ToolStripProgressBar toolStripProgressBar_COMPRGRES;
    internal StatusStrip statusStrip1;
    internal TabControl tabControl1;
    internal TabPage tabPage_ANLYZE;
    internal ToolStrip toolStrip7;
    internal ContextMenuStrip contextMenuStrip1;
    internal ToolStripMenuItem toolStripMenuItem1_COPY;
    internal ToolStripMenuItem ブレークToolStripMenuItem;
    internal ToolStripMenuItem ToolStripMenuItem_ATTEST_START;
    internal ToolStripMenuItem ToolStripMenuItem_ATTEST_STEP;
    internal ToolStripMenuItem ToolStripMenuItem_ATTEST_PAUSE;
    internal ToolStripMenuItem ToolStripMenuItem_ATTEST_STOP;
    private ToolStripStatusLabel toolStripStatusLabel2;
    internal ToolStripStatusLabel toolStripStatusLabel_MSG_SUBSTS;
    internal ToolStripStatusLabel toolStripStatusLabel_MSG_SUBSTS_AIKON;
    internal ToolTip toolTip_MSG;
    internal ToolStripMenuItem toolStripMenuItem_MSG_ALLSEL;
    internal ToolStripMenuItem toolStripMenuItem_MSG_COPY;
    /// <summary>
    /// Polls port status every 500 ms while a device is open.
    /// </summary>
    private System.Windows.Forms.Timer StatusUpdateTimer;
    private SplitContainer splitContainer1;
    /// <summary>
    /// Full record list, in virtual mode over Analyze.localCaptureData.
    /// </summary>
    internal ListViewEx listViewEx1;
    private ColumnHeader columnHeader_TIMESTUMP;
    private ColumnHeader columnHeader_NULL;
    private ColumnHeader columnHeader_DST;
    private ColumnHeader columnHeader_SRC;
    private ColumnHeader columnHeader_MSGCTRL;
    private ColumnHeader columnHeader_LEN;
    private ColumnHeader columnHeader_FTYPE;
    internal ToolStripButton toolStripButton_ANA_CAPSTART;
    private ToolStripSeparator toolStripSeparator29;
    internal ToolStripButton toolStripButton_ANA_CAPSTS;
    private ToolStripSeparator toolStripSeparator31;
    private TabControl tabControl5;
    private TabPage tabPage3;
    private ColumnHeader columnHeader_LINENUM;
    internal Label label12;
    internal System.Windows.Forms.Timer timer_ANA_CAP;
    internal TextBox textBox4;
    internal TextBox textBox3;
    internal TextBox textBox2;
    private Label label16;
    private Label label15;
    private Label label14;
    private Label label17;
    internal TextBox textBox5;
    internal ToolStripProgressBar toolStripProgressBar_ANA_PROGRESS;
    private ToolStripSeparator toolStripSeparator32;
    internal ToolStripLabel toolStripLabel_ANA_PROGRESS;
    internal ToolStripLabel toolStripLabel_ANA_CAPMAXSIZE;
    internal TextBox textBox6;
    private Label label32;
    private Label label31;
    internal TextBox textBox7;
    private Label label33;
    internal TextBox textBox8;
    internal ToolStripButton toolStripButton_ANA_CAPMEM;
    private ToolStripSeparator toolStripSeparator33;
    private ToolStripSeparator toolStripSeparator34;
    internal ToolStripSplitButton toolStripSplitButton_ANA_FILTER;
    internal ToolStripMenuItem toolStripMenuItem_ANA_FILSET;
    private Label label35;
    internal TextBox textBox10;
    private Label label34;
    internal TextBox textBox9;
    internal Label label_ANA_ORIDATA;
    internal ColumnHeader columnHeader_DATA;
    /// <summary>
    /// Filtered list, in virtual mode over Analyze.filterCaptureData; it is brought to front while
    /// filtering is on.
    /// </summary>
    internal ListViewEx listViewEx2;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private ColumnHeader columnHeader7;
    private ColumnHeader columnHeader8;
    private ColumnHeader columnHeader9;
    private ColumnHeader columnHeader10;
    private ColumnHeader columnHeader11;
    internal ColumnHeader columnHeader12;

    private ToolStripSeparator toolStripSeparator35;
    internal ToolStripButton toolStripButton_ANA_TRIG;
    internal ToolStripButton toolStripButton_ANA_SETTING2;
    private ToolStripSeparator toolStripSeparator37;
    internal ToolStripButton toolStripSplitButton_ANA_FILTER2;
    internal SaveFileDialog saveFileDialog_ANA_LOGSAVE;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSeparator toolStripSeparator4;
    internal ToolStripButton toolStripButton_SETTING;
    internal ToolStripButton toolStripButton_LOGSAVE;

    internal ProgressBar progressBar_ANA_LOGSAVE;
    internal ToolStripButton toolStripButton_EXIT;

    private ContextMenuStrip contextMenuStrip_ANA;
    internal ToolStripMenuItem toolStripMenuItem_ANA_JMPFILT;
    internal ToolStripMenuItem toolStripMenuItem_ANA_JMPTRIG;
    private Panel panel1;
    internal ToolStripMenuItem toolStripMenuItem_ANA_JMPFILTF;
    internal ToolStripMenuItem toolStripMenuItem_ANA_JMPFILTB;
    private ToolStripSeparator toolStripSeparator2;
    internal ToolStripButton toolStripButton_LOGFILEREAD;
    private ToolStripSeparator toolStripSeparator6;
    internal OpenFileDialog openFileDialog_ANA_LOGREAD;
    private ToolStripSeparator toolStripSeparator7;
    internal ToolStripMenuItem toolStripMenuItem_ANA_JMPRTRYF;
    internal ToolStripMenuItem toolStripMenuItem_ANA_JMPRTRYB;
    /// <summary>
    /// Decodes the buffer after a stop or a file load and reports progress to
    /// progressBar_ANA_LOGSAVE.
    /// </summary>
    internal System.ComponentModel.BackgroundWorker backgroundWorker_DISP;
    /// <summary>
    /// Builds or drops the filtered view, reporting progress to the same bar.
    /// </summary>
    internal System.ComponentModel.BackgroundWorker backgroundWorker_FILTER;
    /// <summary>
    /// Enabled from construction; drives the resize layout in timer_DISP_Tick.
    /// </summary>
    internal System.Windows.Forms.Timer timer_DISP;
    internal ToolStripButton toolStripButton_HELP;
    internal HelpProvider helpProvider1;
    private ToolStripSeparator toolStripSeparator8;
    internal ToolStripLabel toolStripLabel_ANA_RTRYCNT;
    private ToolStripSeparator toolStripSeparator5;
    private TabPage tabPage1;
  }
}
