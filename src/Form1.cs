/*
 * Sets up barcode scanners for up to four channels, over serial ports and TCP clients, writes
 * single PLC coils over Modbus TCP, runs one 500 ms polling loop per channel, and loads
 * per-channel P and N parameter sets from config.json. Codes from the TCP scanners flow through
 * TCPCode_DataReceived, which checks their length against the code-length text box, drops a repeat
 * of the last code, and, when m_MESswitch is set, calls ruzhan and shows PASS or NG.
 * Slot_SaomaStart sends the same start bytes to whichever scanners are open or enabled.
 * TCPSaoma_Init needs the code-length boxes to hold integers, and yiqiParamInit needs the param
 * and TestRecord objects to exist already.
 */
using EasyModbus;
using Microsoft.VisualBasic.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using SLC1_N.Common;
using System;
using System.CodeDom;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.IO.Pipes;
using System.Net.Sockets;
using System.Security.Policy;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created by TCPSaoma_Init and null before it runs, which is why Slot_SaomaStart reaches
        /// it through the null-conditional call.
        /// </summary>
        public SaomaClient saomaClient1;
        public SaomaClient saomaClient2;

        /// <summary>
        /// Static, so one switch is shared by every Form1 instance; when false, scanned codes are
        /// shown but ruzhan is never called.
        /// </summary>
        public static bool m_MESswitch;


        #region 状态机赋值参数
        //状态机工序常规流程
        private yiqi ch1workstation = yiqi.start;
        /// <summary>
        /// Per-channel step of the polling loops; each RunMachineN sets only its own channel's
        /// field to standby when it starts.
        /// </summary>
        private yiqi ch2workstation = yiqi.start;
        private yiqi ch3workstation = yiqi.start;
        private yiqi ch4workstation = yiqi.start;

        /// <summary>
        /// Passed unchanged as the second and third arguments of ruzhan for both TCP channels.
        /// </summary>
        public static string m_ActionName;
        public static string m_Tools;
        #endregion
   

        #region 扫码枪串口设置
        public System.IO.Ports.SerialPort SerialPort_CH1Saoma;




        #endregion

        #region 机台状态声明
        public System.Windows.Forms.Label lb_CH1MES_OUTstatus;
        public System.Windows.Forms.Label lb_CH2MES_OUTstatus;
        private PictureBox pb_PLC_CommunicationStatus;

        public System.Windows.Forms.Label lb_CH2MES_INstatus;
        public System.Windows.Forms.Label lb_CH1MES_INstatus;

        public System.Windows.Forms.TextBox tb_CH2codeLeng;
        public System.Windows.Forms.TextBox tb_CH1codeLeng;

        private Sunny.UI.UITextBox tb_CH1MainMessage;
        private Sunny.UI.UITextBox tb_CH2MainMessage;
        public System.IO.Ports.SerialPort SerialPort_CH2Saoma;
        public System.IO.Ports.SerialPort SerialPort_CH3Saoma;
        public System.IO.Ports.SerialPort SerialPort_CH4Saoma;
        private Sunny.UI.UITextBox tb_CH1Code;
        private Sunny.UI.UITextBox tb_CH2Code;

        #endregion
        #region PLC modbustcpclient设置

        public ModbusClient HCPLC_client;

        /// <summary>
        /// Held around every WriteSingleCoil made by Slot_PLC_WriteCoil, so writes from several
        /// thread-pool tasks never use HCPLC_client at the same time.
        /// </summary>
        public readonly object plcLock = new object();
        #endregion


        #region 功能开关


        /// <summary>
        /// Set to true at the start of the init methods even when no port or client comes up, so
        /// Slot_SaomaStart also checks IsOpen or relies on the null-conditional call.
        /// </summary>
        public bool serialport_saoma_Enabled;
        public bool tcpSaoma_Enabled;
        #endregion


        #region 台阶高低压参数读取
        /// <summary>
        /// Last accepted code per channel; it starts null, so the first valid code never counts as
        /// a repeat.
        /// </summary>
        private string ch1_oldcode = null;
        private string ch2_oldcode = null;

        /// <summary>
        /// Read and filled only through GetYiqiParam, one P and one N set per channel.
        /// </summary>
        public yiqiParam CH1yiqiParam_P;
        public yiqiParam CH1yiqiParam_N;
        public yiqiParam CH2yiqiParam_P;
        public yiqiParam CH2yiqiParam_N;
        public yiqiParam CH3yiqiParam_P;
        public yiqiParam CH3yiqiParam_N;
        public yiqiParam CH4yiqiParam_P;
        public yiqiParam CH4yiqiParam_N;

        private TestRecord CH1TestRecord;
        private TestRecord CH2TestRecord;
        private TestRecord CH3TestRecord;
        private TestRecord CH4TestRecord;

        #endregion
        /// <summary>
        /// Reads baud rate and port name per channel from config.json and opens each port as 8 data
        /// bits, one stop bit, no parity. When the key is missing, the baud rate defaults to 9600
        /// and CH1 defaults to its own port name.
        /// </summary>
        private void SerialPort_Saoma_Init()
        {
            // Each Open has its own try, so a port that is absent or busy shows its failure
            // message and the ports after it are still opened.
            try
            {
                // Set before any port opens, so it stays true even if every Open below fails.
                serialport_saoma_Enabled = true;
                JsonConfig json = new JsonConfig("config.json");
           
               
                int SerialPort_CH1BaudRate = json.GetValue<int>("SerialPort_CH1BaudRate", 9600);
                string SerialPort_CH1PortName = json.GetValue<string>("SerialPort_CH1PortName", "COM21");

             
                int SerialPort_CH2BaudRate = json.GetValue<int>("SerialPort_CH2BaudRate", 9600);
                // CH2 to CH4 default to the same port name, so config.json must give each channel
                // its own port. Otherwise the next Open of an already open port fails.
                string SerialPort_CH2PortName = json.GetValue<string>("SerialPort_CH2PortName", "COM11");

                int SerialPort_CH3BaudRate = json.GetValue<int>("SerialPort_CH3BaudRate", 9600);
                string SerialPort_CH3PortName = json.GetValue<string>("SerialPort_CH3PortName", "COM11");

                int SerialPort_CH4BaudRate = json.GetValue<int>("SerialPort_CH4BaudRate", 9600);
                string SerialPort_CH4PortName = json.GetValue<string>("SerialPort_CH4PortName", "COM11");

                SerialPort_CH1Saoma.BaudRate = SerialPort_CH1BaudRate;
                SerialPort_CH1Saoma.PortName = SerialPort_CH1PortName;
                SerialPort_CH1Saoma.DataBits = 8;
                SerialPort_CH1Saoma.StopBits = StopBits.One;
                SerialPort_CH1Saoma.Parity = Parity.None;
                try
                {
                    SerialPort_CH1Saoma.Open();
                }
                catch (Exception ex)
                {
                    mxlLog.Instance.Error("CH1串口扫码枪打开 异常 ,行号" + ex.StackTrace + " ", ex);
                }
                // IsOpen is checked after the catch, so a failed Open both logs the exception and
                // shows a message in the text box.
                if (SerialPort_CH1Saoma.IsOpen)
                {
                    Console.WriteLine("SerialPort_CH1Saoma: T");
                }
                else
                {
                    Console.WriteLine("SerialPort_CH1Saoma: F");
                    SetUITextBox(tb_CH1MainMessage, "CH1串口扫码枪打开失败", null);
                }


                SerialPort_CH2Saoma.BaudRate = SerialPort_CH2BaudRate;
                SerialPort_CH2Saoma.PortName = SerialPort_CH2PortName;
                SerialPort_CH2Saoma.DataBits = 8;
                SerialPort_CH2Saoma.StopBits = StopBits.One;
                SerialPort_CH2Saoma.Parity = Parity.None;
                try
                {
                    SerialPort_CH2Saoma.Open();
                }
                catch (Exception ex)
                {
                    mxlLog.Instance.Error("CH2串口扫码枪打开 异常 ,行号" + ex.StackTrace + " ", ex);
                }
                if (SerialPort_CH2Saoma.IsOpen)
                {
                    Console.WriteLine("SerialPort_CH2Saoma: T");
                }
                else
                {
                    Console.WriteLine("SerialPort_CH2Saoma: F");
                    SetUITextBox(tb_CH2MainMessage, "CH2串口扫码枪打开失败", null);
                }

                SerialPort_CH3Saoma.BaudRate = SerialPort_CH3BaudRate;
                SerialPort_CH3Saoma.PortName = SerialPort_CH3PortName;
                SerialPort_CH3Saoma.DataBits = 8;
                SerialPort_CH3Saoma.StopBits = StopBits.One;
                SerialPort_CH3Saoma.Parity = Parity.None;
                try
                {
                    SerialPort_CH3Saoma.Open();
                }
                catch (Exception ex)
                {
                    mxlLog.Instance.Error("CH3串口扫码枪打开 异常 ,行号" + ex.StackTrace + " ", ex);
                }
                if (SerialPort_CH3Saoma.IsOpen)
                {
                    Console.WriteLine("SerialPort_CH3Saoma: T");
                }
                else
                {
                    Console.WriteLine("SerialPort_CH3Saoma: F");
                    // The CH3 failure text goes to the CH1 message box, and the CH4 failure text
                    // goes to the CH2 box.
                    SetUITextBox(tb_CH1MainMessage, "CH3串口扫码枪打开失败", null);
                }

              
                SerialPort_CH4Saoma.BaudRate = SerialPort_CH4BaudRate;
                SerialPort_CH4Saoma.PortName = SerialPort_CH4PortName;
                SerialPort_CH4Saoma.DataBits = 8;
                SerialPort_CH4Saoma.StopBits = StopBits.One;
                SerialPort_CH4Saoma.Parity = Parity.None;
                try
                {
                    SerialPort_CH4Saoma.Open();
                }
                catch (Exception ex)
                {
                    mxlLog.Instance.Error("CH4串口扫码枪打开 异常 ,行号" + ex.StackTrace + " ", ex);
                }
                if (SerialPort_CH4Saoma.IsOpen)
                {
                    Console.WriteLine("SerialPort_CH4Saoma: T");
                }
                else
                {
                    Console.WriteLine("SerialPort_CH4Saoma: F");
                    SetUITextBox(tb_CH2MainMessage, "CH4串口扫码枪打开失败", null);
                }
               

            }
            catch (Exception ex)
            {

                Console.WriteLine("串口扫码枪初始化 异常,行号" + ex.StackTrace + "," + ex.Message);
                mxlLog.Instance.Error("串口扫码枪初始化 异常 ,行号" + ex.StackTrace + " ", ex);
            }



        }

        /// <summary>
        /// Builds two TCP scanner clients, for channels 1 and 2, from config.json addresses and
        /// routes their callbacks. Convert.ToInt32 on the code-length boxes throws when the text is
        /// not a whole number, and nothing here catches it, so neither client is created in that
        /// case.
        /// </summary>
        private void TCPSaoma_Init()
        {
            tcpSaoma_Enabled = true;
            JsonConfig json = new JsonConfig("config.json");

            string saomaIP1 = json.GetValue<string>("Saoma_IP1", "127.0.0.1");
            int saomaPort1 = json.GetValue<int>("Saoma_Port1", 51111);
            string saomaIP2 = json.GetValue<string>("Saoma_IP2", "127.0.0.1");
            int saomaPort2 = json.GetValue<int>("Saoma_Port2", 52222);
           
            // CH1 雷赛扫码枪
            saomaClient1 = new SaomaClient(saomaIP1, saomaPort1, Convert.ToInt32(tb_CH1codeLeng.Text),
              onCodeReceived: code =>
              {
              
                  // The channel number passed here picks which text boxes, labels and last-code
                  // field TCPCode_DataReceived uses.
                  TCPCode_DataReceived(1, code);
              },
              onError: error =>
              {
                  mxlLog.Instance.Error("CH1 " + error + " ", null);

              },
              onStatusChanged: status =>
              {
                  SetUITextBox(tb_CH1MainMessage, "CH1 " + status + " ", null);
              });

            saomaClient2 = new SaomaClient(saomaIP2, saomaPort2, Convert.ToInt32(tb_CH2codeLeng.Text),
              onCodeReceived: code =>
              {
                  TCPCode_DataReceived(2, code);
              },
              onError: error =>
              {
                  mxlLog.Instance.Error("CH2 " + error + " ", null);

              },
              onStatusChanged: status =>
              {
                  SetUITextBox(tb_CH2MainMessage, "CH2 " + status + " ", null);
              });



            // Connect runs on a thread pool thread so the form is not blocked. Client 2 only
            // starts connecting after client 1's Connect call returns.
            Task.Run(() =>
            {
                saomaClient1.Connect();
                saomaClient2.Connect();
            });

        }


        //plc通讯状态显示,true绿色,false红色
        //slot槽函数
        private void Slot_PLCStatus(int msg, bool mode)
        {

            if (mode)
            {
                pb_PLC_CommunicationStatus.BackColor = System.Drawing.Color.Green;
            }
            else
            {
                pb_PLC_CommunicationStatus.BackColor = System.Drawing.Color.Red;
            }

        }


        //plc写入
        private async void Slot_PLC_WriteCoil(int msg, bool mode)
        {
            try
            {
                if (HCPLC_client?.Connected == true)
                {
                    // The blocking Modbus call runs on the thread pool under plcLock, so a slow
                    // PLC does not freeze the caller.
                    var writeTask = Task.Run(() =>
                    {
                        lock (plcLock)
                        {
                            HCPLC_client.WriteSingleCoil(msg, mode);
                        }
                    });

                    // 等待2秒
                    if (await Task.WhenAny(writeTask, Task.Delay(2000)) == writeTask)
                    {
                        // Awaiting the finished task rethrows any write exception into the catch
                        // below.
                        await writeTask;
                    }
                    else
                    {
                        mxlLog.Instance.Warning($"PLC写入超时，地址: {msg}, 模式: {mode}", null);
                    }
                }

            }
            catch (Exception ex)
            {
                mxlLog.Instance.Error($"PLC写入槽函数异常, 地址: {msg}, 错误: {ex.Message}", null);
            }
            return;
        }



        //发送扫码开始指令
        private void Slot_SaomaStart(int msg, bool mode = false)
        {
            string startwords = "73 74 61 72 74";
            // The text is turned into bytes by StrtoHexbyte, and the same bytes are written to
            // every serial scanner.
            byte[] startwordsbytes = StrtoHexbyte(startwords);


            switch (msg)
            {
                case 1:
                    //发送串口扫码枪start指令

                    if (this.serialport_saoma_Enabled == true && SerialPort_CH1Saoma != null && SerialPort_CH1Saoma.IsOpen)
                    {

                        // Write is not inside a try, so a port failure here reaches the caller.
                        SerialPort_CH1Saoma.Write(startwordsbytes, 0, startwordsbytes.Length);

                    }
                    //发送网口扫码枪start指令
                    if (tcpSaoma_Enabled == true)
                        saomaClient1?.SendStartCommand();
                    break;
                case 2:
                    //发送串口扫码枪start指令
                    if (this.serialport_saoma_Enabled == true && SerialPort_CH2Saoma != null && SerialPort_CH2Saoma.IsOpen)
                    {

                        SerialPort_CH2Saoma.Write(startwordsbytes, 0, startwordsbytes.Length);

                    }
                    //发送网口扫码枪start指令
                    if (tcpSaoma_Enabled == true)
                        saomaClient2?.SendStartCommand();
                    break;
                case 3:
                    //发送串口扫码枪start指令

                    if (this.serialport_saoma_Enabled == true && SerialPort_CH3Saoma != null && SerialPort_CH3Saoma.IsOpen)
                    {
                        SerialPort_CH3Saoma.Write(startwordsbytes, 0, startwordsbytes.Length);

                    }
                    break;
                case 4:
                    //发送串口扫码枪start指令
                    if (this.serialport_saoma_Enabled == true && SerialPort_CH4Saoma != null && SerialPort_CH4Saoma.IsOpen)
                    {
                        SerialPort_CH4Saoma.Write(startwordsbytes, 0, startwordsbytes.Length);

                    }
                    break;

            }

        }


        /// <summary>
        /// Only channels 1 and 2 are handled; other values do nothing. A null code throws inside
        /// the try and is logged like every other error here.
        /// </summary>
        private void TCPCode_DataReceived(int CH, string code)
        {
            try
            {
                if (CH == 1)
                {
                    //UI更新
                    string receivedData = code.Replace("\r\n", "");

                    // The length is compared as text with the box contents. For example, a
                    // 12-character code passes when the box reads "12", but not when it reads "
                    // 12" or "012".
                    if (!string.IsNullOrEmpty(receivedData) && receivedData.Length.ToString() == tb_CH1codeLeng.Text)
                    {

                        // A code equal to the last accepted one is dropped without any message, so
                        // scanning the same part twice does nothing until a different code
                        // arrives.
                        if (receivedData == ch1_oldcode)
                        {
                            return;
                        }
                        else
                        {
                            ch1_oldcode = receivedData;
                            tb_CH1Code.Text = receivedData;


                            if (m_MESswitch == true)
                            {
                                // The OUT label is cleared both before and after the call, so it
                                // is left blank whatever ruzhan returns.
                                SetLabelText(lb_CH1MES_OUTstatus, "", null);
                                var (flag, errorMessage) = ruzhan(receivedData, m_ActionName, m_Tools);
                                if (flag)
                                {
                                    SetLabelText(lb_CH1MES_INstatus, "PASS", System.Drawing.Color.Green);
                                }
                                else
                                {
                                    SetLabelText(lb_CH1MES_INstatus, "NG", System.Drawing.Color.Red);
                                    SetUITextBox(tb_CH1MainMessage, "CH1 " + "入站NG:" + errorMessage, null);
                                }
                                SetLabelText(lb_CH1MES_OUTstatus, "", null);
                            }
                        }


                    }
                    else
                    {
                        // Also reached for an empty code, which reports a length of 0.
                        SetUITextBox(tb_CH1MainMessage, "CH1 " + "当前条形码长度为" + receivedData.Length.ToString() + "所设置的条码长度为" + tb_CH1codeLeng.Text, null);
                    }
                }
                // This is a separate if, not an else-if, but the channel-1 branch never changes
                // CH, so at most one branch runs.
                if (CH == 2)
                {
                    //UI更新
                    string receivedData = code.Replace("\r\n", "");

                    if (!string.IsNullOrEmpty(receivedData) && receivedData.Length.ToString() == tb_CH2codeLeng.Text)
                    {
                        if (receivedData == ch2_oldcode)
                        {
                            return;
                        }
                        else
                        {
                            ch2_oldcode = receivedData;
                            tb_CH2Code.Text = receivedData;


                            if (m_MESswitch == true)
                            {
                                SetLabelText(lb_CH2MES_OUTstatus, "", null);
                                var (flag, errorMessage) = ruzhan(receivedData, m_ActionName, m_Tools);
                                if (flag)
                                {
                                    SetLabelText(lb_CH2MES_INstatus, "PASS", System.Drawing.Color.Green);
                                }
                                else
                                {
                                    SetLabelText(lb_CH2MES_INstatus, "NG", System.Drawing.Color.Red);
                                    SetUITextBox(tb_CH2MainMessage, "CH2 " + "入站NG:" + errorMessage, null);
                                }
                                SetLabelText(lb_CH2MES_OUTstatus, "", null);
                            }
                        }


                    }
                    else
                    {
                        SetUITextBox(tb_CH2MainMessage, "CH2 " + "当前条形码长度为" + receivedData.Length.ToString() + "所设置的条码长度为" + tb_CH2codeLeng.Text, null);
                    }
                }


            }
            catch (Exception ex)
            {
                mxlLog.Instance.Error("网口扫码处理异常 ,行号" + ex.StackTrace + " ", ex);

            }




        }

        #region 状态机器循环

        /// <summary>
        /// Calls CH1machine about every 500 ms until the token is cancelled. Thread.Sleep does not
        /// watch the token, so stopping can take up to one sleep; the check after the sleep skips
        /// the last call once cancellation is requested.
        /// </summary>
        private void RunMachine(CancellationToken token)
        {

            // The step is set to standby only once, when the loop starts, not on every pass.
            ch1workstation = yiqi.standby;//默认工序为待机



            while (!token.IsCancellationRequested)
            {
                try
                {

                    Thread.Sleep(500);
                    if (!token.IsCancellationRequested)
                    {
                        CH1machine();

                    }


                }
                catch (OperationCanceledException)
                {
                    // 正常退出
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CH1状态机更新错误: " + ex.Message + " ,行号" + ex.StackTrace);
                    mxlLog.Instance.Error("CH1状态机更新错误 ,行号" + ex.StackTrace + " ", ex);
                }


            }


        }

        /// <summary>
        /// Same loop as RunMachine, for channel 2 and CH2machine, with the same cancellation and
        /// error handling.
        /// </summary>
        private void RunMachine2(CancellationToken token)
        {

            ch2workstation = yiqi.standby;//默认工序为待机



            while (!token.IsCancellationRequested)
            {
                try
                {

                    Thread.Sleep(500);
                    if (!token.IsCancellationRequested)
                    {
                        CH2machine();

                    }

                }
                catch (OperationCanceledException)
                {
                    // 正常退出
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CH2状态机更新错误: " + ex.Message + " ,行号" + ex.StackTrace);
                    mxlLog.Instance.Error("CH2状态机更新错误 ,行号" + ex.StackTrace + " ", ex);
                }


            }


        }




        /// <summary>
        /// Same loop for channel 3, calling CH3machine every 500 ms.
        /// </summary>
        private void RunMachine3(CancellationToken token)
        {

            ch3workstation = yiqi.standby;//默认工序为待机



            while (!token.IsCancellationRequested)
            {

                try
                {

                    Thread.Sleep(500);
                    if (!token.IsCancellationRequested)
                    {
                        CH3machine();

                    }


                }
                catch (OperationCanceledException)
                {
                    // 正常退出
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CH3状态机更新错误: " + ex.Message + " ,行号" + ex.StackTrace);
                    mxlLog.Instance.Error("CH3状态机更新错误 ,行号" + ex.StackTrace + " ", ex);
                }


            }


        }

        /// <summary>
        /// Same loop for channel 4, calling CH4machine every 500 ms.
        /// </summary>
        private void RunMachine4(CancellationToken token)
        {

            ch4workstation = yiqi.standby;//默认工序为待机



            while (!token.IsCancellationRequested)
            {
                try
                {

                    Thread.Sleep(500);
                    if (!token.IsCancellationRequested)
                    {
                        CH4machine();

                    }


                }
                catch (OperationCanceledException)
                {
                    // 正常退出
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CH4状态机更新错误: " + ex.Message + " ,行号" + ex.StackTrace);
                    mxlLog.Instance.Error("CH4状态机更新错误 ,行号" + ex.StackTrace + " ", ex);
                }


            }


        }




        #endregion


        #region 台阶参数读取获取
        /// <summary>
        /// float.TryParse uses the current culture, so a text like "1.5" parses only where the
        /// decimal separator is a dot. A failure or a null value returns defaultValue; for example,
        /// "abc" gives 0.
        /// </summary>
        private float StringToFloat(string value, float defaultValue = 0)
        {
            if (float.TryParse(value, out float result))
                return result;
            return defaultValue;
        }
        /// <summary>
        /// Loads all four channels' P and N parameter sets. Each key is the channel number, then P
        /// or N, then the field name, then opNumber. For example, channel 2 P fulltime reads
        /// "2Pfulltime1". The records are reset only after every parameter has loaded.
        /// </summary>
        private void yiqiParamInit()
        {
            JsonConfig json = new JsonConfig("config.json");
            #region P-N模式参数
            // Fixed at 1, so only the keys ending in 1 are ever read.
            int opNumber = 1;

            for (int i = 1; i <= 4; i++)
            {
                //P


                GetYiqiParam(i, "P").fulltime = Convert.ToInt32(json.GetValue<string>(i + "Pfulltime" + opNumber.ToString(), "0"));
                // Time values are read as strings and converted with Convert.ToInt32, which throws
                // on a non-integer such as "1.5". That exception is not caught here, so loading
                // stops and the TestRecord resets below are skipped.
                GetYiqiParam(i, "P").balantime = Convert.ToInt32(json.GetValue<string>(i + "Pbalantime" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "P").testtime1 = Convert.ToInt32(json.GetValue<string>(i + "Ptesttime1" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "P").exhausttime = Convert.ToInt32(json.GetValue<string>(i + "Pexhausttime" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "P").delaytime1 = Convert.ToInt32(json.GetValue<string>(i + "Pdelaytime1" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "P").delaytime2 = Convert.ToInt32(json.GetValue<string>(i + "Pdelaytime2" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "P").relievedelay = Convert.ToInt32(json.GetValue<string>(i + "Prelievedelay" + opNumber.ToString(), "0"));
                // Float values go through StringToFloat instead, so a bad entry quietly becomes 0.
                GetYiqiParam(i, "P").evolume = StringToFloat(json.GetValue<string>(i + "Pevolume" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "P").fptoplimit = StringToFloat(json.GetValue<string>(i + "Pfptoplimit" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "P").fplowlimit = StringToFloat(json.GetValue<string>(i + "Pfplowlimit" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "P").balanpremax = StringToFloat(json.GetValue<string>(i + "Pbalanpremax" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "P").balanpremin = StringToFloat(json.GetValue<string>(i + "Pbalanpremin" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "P").leaktoplimit = StringToFloat(json.GetValue<string>(i + "Pleaktoplimit" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "P").leaklowlimit = StringToFloat(json.GetValue<string>(i + "Pleaklowlimit" + opNumber.ToString(), "0"), 0);
                // punit, lunit and opmode are read directly as typed values, not parsed from
                // strings.
                GetYiqiParam(i, "P").punit = json.GetValue<int>(i + "Ppunit" + opNumber.ToString(), 0);
                GetYiqiParam(i, "P").lunit = json.GetValue<int>(i + "Plunit" + opNumber.ToString(), 0);
                GetYiqiParam(i, "P").opmode = json.GetValue<bool>(i + "Popmode" + opNumber.ToString(), false);



                //N
                GetYiqiParam(i, "N").fulltime = Convert.ToInt32(json.GetValue<string>(i + "Nfulltime" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "N").balantime = Convert.ToInt32(json.GetValue<string>(i + "Nbalantime" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "N").testtime1 = Convert.ToInt32(json.GetValue<string>(i + "Ntesttime1" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "N").exhausttime = Convert.ToInt32(json.GetValue<string>(i + "Nexhausttime" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "N").delaytime1 = Convert.ToInt32(json.GetValue<string>(i + "Ndelaytime1" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "N").delaytime2 = Convert.ToInt32(json.GetValue<string>(i + "Ndelaytime2" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "N").relievedelay = Convert.ToInt32(json.GetValue<string>(i + "Nrelievedelay" + opNumber.ToString(), "0"));
                GetYiqiParam(i, "N").evolume = StringToFloat(json.GetValue<string>(i + "Nevolume" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "N").fptoplimit = StringToFloat(json.GetValue<string>(i + "Nfptoplimit" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "N").fplowlimit = StringToFloat(json.GetValue<string>(i + "Nfplowlimit" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "N").balanpremax = StringToFloat(json.GetValue<string>(i + "Nbalanpremax" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "N").balanpremin = StringToFloat(json.GetValue<string>(i + "Nbalanpremin" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "N").leaktoplimit = StringToFloat(json.GetValue<string>(i + "Nleaktoplimit" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "N").leaklowlimit = StringToFloat(json.GetValue<string>(i + "Nleaklowlimit" + opNumber.ToString(), "0"), 0);
                GetYiqiParam(i, "N").punit = json.GetValue<int>(i + "Npunit" + opNumber.ToString(), 0);
                GetYiqiParam(i, "N").lunit = json.GetValue<int>(i + "Nlunit" + opNumber.ToString(), 0);
                GetYiqiParam(i, "N").opmode = json.GetValue<bool>(i + "Nopmode" + opNumber.ToString(), false);
            }

            #endregion



            // All four records must already be created, or Reset throws NullReferenceException.
            CH1TestRecord.Reset();
            CH2TestRecord.Reset();
            CH3TestRecord.Reset();
            CH4TestRecord.Reset();
        }

        /// <summary>
        /// Returns the stored object itself, so yiqiParamInit's field assignments land in these
        /// fields. Any PorN other than exactly "P", including "p", returns the N set, and an
        /// unknown ch returns channel 1's P set.
        /// </summary>
        public yiqiParam GetYiqiParam(int ch, string PorN = "P")
        {
            switch (ch)
            {
                case 1:
                    return PorN == "P" ? CH1yiqiParam_P : CH1yiqiParam_N;
                case 2:
                    return PorN == "P" ? CH2yiqiParam_P : CH2yiqiParam_N;
                case 3:
                    return PorN == "P" ? CH3yiqiParam_P : CH3yiqiParam_N;
                case 4:
                    return PorN == "P" ? CH4yiqiParam_P : CH4yiqiParam_N;
                default:
                    return CH1yiqiParam_P;
            }

        }
        #endregion
    }
}
