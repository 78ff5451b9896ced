/*
 * Startup for a four-channel tester form. Settings from config.json fill the barcode-length boxes,
 * the save options, the continuous-test options and the MES fields, and the per-channel parameter
 * and record objects are created. Then the four instrument clients and the PLC connect on
 * background threads, so an offline device does not hold up the form. The optional scanners and
 * MES are set up next. Four long-running state machines share one cancellation token, and the
 * timers start last. Per-channel state lives in parallel fields numbered 1 to 4.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EasyModbus;
using SLC1_N.Class;
using SLC1_N.Common;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set to the newly built form in the constructor, so other code can reach the running
        /// instance through Form1.f1.
        /// </summary>
        public static Form1 f1;

        /// <summary>当前登录角色：操作员、工程师、管理员、厂商。</summary>
        public string User = "操作员";

        #region 仪器连接
        /// <summary>
        /// One Modbus client per channel; each is created in Form1_Load and then connected and
        /// started on its own background thread by StartTester.
        /// </summary>
        public ModbusTCP_28 LL28CH1client;
        public ModbusTCP_28 LL28CH2client;
        public ModbusTCP_28 LL28CH3client;
        public ModbusTCP_28 LL28CH4client;

        public string ch1ipaddress;
        public string ch2ipaddress;
        public string ch3ipaddress;
        public string ch4ipaddress;
        /// <summary>
        /// Loaded from CH1_AutoConnect to CH4_AutoConnect, defaulting to true when the key is
        /// absent.
        /// </summary>
        public bool ch1AutoConnect;
        public bool ch2AutoConnect;
        public bool ch3AutoConnect;
        public bool ch4AutoConnect;
        private int ch1ReconnectCount;
        private int ch2ReconnectCount;
        private int ch3ReconnectCount;
        private int ch4ReconnectCount;
        #endregion

        #region 测试流程
        /// <summary>准备阶段超时时刻，按通道号保存；四个通道的状态机线程同时读写。</summary>
        private readonly IDictionary<int, DateTime> prepareOutTime_Dictionary = new ConcurrentDictionary<int, DateTime>();

        private int CH1testCount;
        private int CH2testCount;
        private int CH3testCount;
        private int CH4testCount;
        /// <summary>
        /// Every channel begins in the same mode string until other code changes it.
        /// </summary>
        public string CH1NowMode = "正压";
        public string CH2NowMode = "正压";
        public string CH3NowMode = "正压";
        public string CH4NowMode = "正压";
        private bool bool_CH1start_time;
        private bool bool_CH2start_time;
        private bool bool_CH3start_time;
        private bool bool_CH4start_time;
        private DateTime CH1start_time;
        private DateTime CH2start_time;
        private DateTime CH3start_time;
        private DateTime CH4start_time;
        private TestTime CH1TestTime;
        private TestTime CH2TestTime;
        private TestTime CH3TestTime;
        private TestTime CH4TestTime;

        /// <summary>连续测试开关与次数（高级功能设置）。</summary>
        public bool m_ContinueTest;
        /// <summary>
        /// Field default of 1, replaced in Form1_Load by ContinueTestCount from config, which also
        /// defaults to 1.
        /// </summary>
        public int m_ContinueTestCount = 1;

        public ProductionCount m_production = new ProductionCount();
        public FileSave filesave = new FileSave();

        /// <summary>
        /// Created in Form1_Load, and its single token goes to all four RunMachine tasks, so one
        /// Cancel reaches every channel's state machine.
        /// </summary>
        private CancellationTokenSource cts;
        #endregion

        #region MES
        public static string G_CHECKFLOWID = "";
        public static int hMes;
        public static MESBackFunc tempFunc;
        public static string m_LINE;

        /// <summary>
        /// Native entry points use the Cdecl convention; sInfo is a caller-allocated buffer and
        /// infoLen is passed by reference, so the native side can read and update it.
        /// </summary>
        [DllImport("MesHelper.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MesInit(MESBackFunc func, ref int hMes, StringBuilder sInfo, ref int infoLen);

        [DllImport("MesHelper.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MesStart(int hMes, string SN, string action, string tool, StringBuilder sInfo, ref int infoLen);

        [DllImport("MesHelper.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MesEnd2(int hMes, string SN, string snType, string action, string tool, string errorCode, string allData, StringBuilder sInfo, ref int infoLen);

        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
        #endregion

        #region 键盘扫码枪
        private int lastUseCodebox;
        private bool monitorAllInput;
        private int timeoutMs = 100;
        private DateTime lastKeyTime = DateTime.Now;
        private StringBuilder codeBuff = new StringBuilder();
        #endregion

        public Form1()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so code reaching the form through f1 finds its
            // controls already built.
            f1 = this;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            JsonConfig json = new JsonConfig("config.json");

            m_ActionName = json.GetValue<string>("MES_ActionName", "");
            m_Tools = json.GetValue<string>("MES_Tools", "");
            m_LINE = json.GetValue<string>("MES_LINE", "");

            // Each key equals the text box name without its three-letter prefix, which is the name
            // tb_codeLeng_Validated uses when it writes the value back.
            tb_CH1codeLeng.Text = json.GetValue<string>("CH1codeLeng", "10");
            tb_CH2codeLeng.Text = json.GetValue<string>("CH2codeLeng", "10");
            tb_CH3codeLeng.Text = json.GetValue<string>("CH3codeLeng", "10");
            tb_CH4codeLeng.Text = json.GetValue<string>("CH4codeLeng", "10");
            lb_User.Text = User;

            filesave.Excel = json.GetValue<bool>("Save_Excel", false);
            filesave.TXT = json.GetValue<bool>("Save_TXT", true);
            filesave.CSV = json.GetValue<bool>("Save_CSV", true);
            filesave.Path = json.GetValue<string>("Save_Path", "");

            m_ContinueTest = json.GetValue<bool>("ContinueTest", false);
            m_ContinueTestCount = json.GetValue<int>("ContinueTestCount", 1);

            CH1yiqiParam_P = new yiqiParam();
            CH1yiqiParam_N = new yiqiParam();
            CH2yiqiParam_P = new yiqiParam();
            CH2yiqiParam_N = new yiqiParam();
            CH3yiqiParam_P = new yiqiParam();
            CH3yiqiParam_N = new yiqiParam();
            CH4yiqiParam_P = new yiqiParam();
            CH4yiqiParam_N = new yiqiParam();
            CH1TestRecord = new TestRecord();
            CH2TestRecord = new TestRecord();
            CH3TestRecord = new TestRecord();
            CH4TestRecord = new TestRecord();
            // Called only after all eight parameter objects and four test records have been
            // assigned above.
            yiqiParamInit();

            // Pushes the stored production counters (total, OK, NG, OK rate) into the display once
            // at startup.
            UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());

            // 仪器连接在后台进行，仪器离线不影响启动
            ch1ipaddress = json.GetValue<string>("CH1_IP", "127.0.0.1");
            ch2ipaddress = json.GetValue<string>("CH2_IP", "127.0.0.2");
            ch3ipaddress = json.GetValue<string>("CH3_IP", "127.0.0.3");
            ch4ipaddress = json.GetValue<string>("CH4_IP", "127.0.0.4");
            ch1AutoConnect = json.GetValue<bool>("CH1_AutoConnect", true);
            ch2AutoConnect = json.GetValue<bool>("CH2_AutoConnect", true);
            ch3AutoConnect = json.GetValue<bool>("CH3_AutoConnect", true);
            ch4AutoConnect = json.GetValue<bool>("CH4_AutoConnect", true);
            // The clients must exist before StartTester, because each background thread captures
            // its client object.
            LL28CH1client = new ModbusTCP_28();
            LL28CH2client = new ModbusTCP_28();
            LL28CH3client = new ModbusTCP_28();
            LL28CH4client = new ModbusTCP_28();
            StartTester(LL28CH1client, ch1ipaddress);
            StartTester(LL28CH2client, ch2ipaddress);
            StartTester(LL28CH3client, ch3ipaddress);
            StartTester(LL28CH4client, ch4ipaddress);

            // Created on the UI thread before PLC_Init, whose worker thread uses this same client
            // instance.
            HCPLC_client = new ModbusClient();
            PLC_Init(json);

            if (json.GetValue<bool>("SerialSaoma_Enabled", false))
            {
                SerialPort_Saoma_Init();
            }
            if (json.GetValue<bool>("TCPSaoma_Enabled", true))
            {
                TCPSaoma_Init();
            }

            // Because of the short-circuit &&, HQMES_Init is called only when MESswitch is true;
            // if it is false or init fails, m_MESswitch and the MES label stay unchanged.
            if (json.GetValue<bool>("MESswitch", false) && HQMES_Init())
            {
                m_MESswitch = true;
                lb_MESswitch.Text = "MES在线";
                pb_MESswitch.BackColor = Color.Green;
            }

            cts = new CancellationTokenSource();
            CancellationToken token = cts.Token;
            // LongRunning asks the scheduler for dedicated threads, so the four per-channel loops
            // do not occupy thread-pool workers.
            Task.Factory.StartNew(() => RunMachine(token), TaskCreationOptions.LongRunning);
            Task.Factory.StartNew(() => RunMachine2(token), TaskCreationOptions.LongRunning);
            Task.Factory.StartNew(() => RunMachine3(token), TaskCreationOptions.LongRunning);
            Task.Factory.StartNew(() => RunMachine4(token), TaskCreationOptions.LongRunning);

            // The timers start only after connections and state machines have been launched, so
            // their first ticks see all per-channel objects created.
            timer1.Start();
            timer_yiqiRun.Start();
            timer_nowTime.Start();
            timer_SaomaStart.Start();
        }

        /// <summary>条码长度修改后保存，下次启动恢复。</summary>
        private void tb_codeLeng_Validated(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Substring(3) removes the prefix, so tb_CH2codeLeng is saved under CH2codeLeng, the
            // key Form1_Load reads; a box name shorter than three characters would throw.
            new JsonConfig("config.json").SetValue(box.Name.Substring(3), box.Text.Trim());
        }

        private static void StartTester(ModbusTCP_28 client, string ip)
        {
            // Connect may block while an instrument is offline, so it runs off the UI thread, and
            // IsBackground keeps the thread from holding the process open at exit.
            new Thread(() =>
            {
                client.Connect(ip);
                // Start runs only after Connect has returned on the same thread.
                client.Start();
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 按上次连接成功的方式连接 PLC：PLC_Mode 为 "TCP" 时用 PLC_IP / PLC_Port，为 "Serial" 时用
        /// PLC_PortName / PLC_BaudRate。
        /// </summary>
        private void PLC_Init(JsonConfig json)
        {
            // The settings are read on the calling thread, so the worker lambda captures plain
            // values and not the JsonConfig object.
            string mode = json.GetValue<string>("PLC_Mode", "");
            string ip = json.GetValue<string>("PLC_IP", "127.0.0.1");
            int port = json.GetValue<int>("PLC_Port", 502);
            string portName = json.GetValue<string>("PLC_PortName", "");
            int baudRate = json.GetValue<int>("PLC_BaudRate", 9600);
            new Thread(() =>
            {
                // Connecting under plcLock keeps other code that locks plcLock from using
                // HCPLC_client until the attempt finishes.
                lock (plcLock)
                {
                    try
                    {
                        // Any other value, including the empty default, skips both branches and
                        // leaves the PLC unconnected without logging.
                        if (mode == "TCP")
                        {
                            HCPLC_client.Connect(ip, port);
                        }
                        else if (mode == "Serial")
                        {
                            HCPLC_client.SerialPort = portName;
                            HCPLC_client.Baudrate = baudRate;
                            // Only the port name and baud rate come from config; parity None and
                            // two stop bits are fixed here.
                            HCPLC_client.Parity = System.IO.Ports.Parity.None;
                            HCPLC_client.StopBits = System.IO.Ports.StopBits.Two;
                            HCPLC_client.Connect();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and swallowed, so the thread ends and the client
                        // stays unconnected.
                        mxlLog.Instance.Warning("PLC连接失败", ex);
                    }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
