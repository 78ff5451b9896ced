/*
 * Handles barcode entry for channels 3 and 4, scanner-style keyboard capture, the shared message
 * timer and the MES inbound and outbound calls. A code is accepted only if its length equals the
 * channel's configured length and it differs from every other channel's code. An accepted code
 * first sends test parameters to the channel's instrument and writes PLC coils. Then either a
 * background task asks MES for inbound approval, or, with MES off, the start permit is written
 * straight to the HC PLC register. HC PLC writes are serialized through plcLock. ruzhan and
 * chuzhan both need the handle that HQMES_Init sets in hMes.
 */
namespace SLC1_N
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.Logging;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Sunny.UI;

    public partial class Form1 : Form
    {
        /// <summary>
        /// 进行新代码分配扫的窗口规则判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CH3Code_TextChanged(object sender, EventArgs e)
        {
            // An empty box, including the one left by the clear at the end of the reject path,
            // only takes focus. Assigning "" there raises TextChanged again and lands in the else
            // branch.
            if (!tb_CH3Code.Text.IsNullOrEmpty())
            {
                // The length is compared as text against the trimmed length box. A 12-character
                // code matches " 12 ", but a length box holding non-numeric text never matches, so
                // every code is then rejected.
                bool isLengthOK = tb_CH3Code.Text.Length.ToString() == tb_CH3codeLeng.Text.Trim();
                // The non-short-circuit & still evaluates all three comparisons. Because this box
                // is non-empty, an empty box on another channel never counts as a duplicate.
                bool isUnique = (tb_CH3Code.Text != tb_CH1Code.Text & tb_CH3Code.Text != tb_CH2Code.Text & tb_CH3Code.Text != tb_CH4Code.Text);
                if (isLengthOK && isUnique)
                {
                    CH3NowMode = "正压"; //人机界面折射，记录当前通道的试漏类型
                    // The order is fixed: the parameter array from GetYiqiParam(3, "P") is written
                    // from register 1006 on this channel's instrument, then the alarm-reset coil
                    // is written, then the start coil takes the parameter set's opmode value.
                    LL28CH3client.writeRegisters(1006, GetYiqiParam(3, "P").GetArray());//更新寄存器参数
                    Slot_PLC_WriteCoil(1010, false); // 写入PLC报警复位
                    Slot_PLC_WriteCoil(1002, GetYiqiParam(3, "P").opmode); //写入PLC开始试漏
                    Console.WriteLine("CH3Code_TextChanged()");
                    if (m_MESswitch)
                    {
                        string sn = tb_CH3Code.Text; // 在界面线程读取条码，后台任务只用这份
                        // The handler returns at once, and the MES round trip blocks a pool thread
                        // rather than the UI. The lambda touches controls only through
                        // SetLabelText and SetUITextBox, and it uses the copied sn rather than
                        // reading the box.
                        Task.Run(() =>
                        {
                            //-------------------------- A线LL28MES入站判断 -----------------------
                            var ruzhanResult = ruzhan(sn, m_ActionName, m_Tools);  // 调用MES接口进行入站验证
                            // A pass writes 10 and a failure writes 0 to HC PLC register 12. That
                            // is the same register and pass value as the MES-off path below.
                            if (ruzhanResult.pass)
                            {
                                //此处为入站验证Pass
                                SetLabelText(lb_CH3MES_INstatus, "PASS", Color.Green);
                                // When the PLC is not connected, nothing is written and nothing is
                                // logged, so the PLC gets no answer for this code.
                                if (HCPLC_client.Connected)
                                {
                                    // plcLock keeps this write from overlapping the channel 4 task
                                    // or the UI thread. An exception is logged with its stack
                                    // trace and not rethrown, so the task still completes and goes
                                    // on to clear the outbound label.
                                    lock (plcLock)
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(12, 10);
                                            mxlLog.Instance.Info("CH3入站 PLC写入10");
                                        }
                                        catch (Exception ex)
                                        {
                                            mxlLog.Instance.Error("CH3入站 PLC写入10异常 ," + $"行号{ex.StackTrace} ", ex);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //此处为入站验证Fail
                                SetLabelText(lb_CH3MES_INstatus, "NG", Color.Red);
                                // Channel 3 reports into the channel-1 message box, and channel 4
                                // reports into the channel-2 box. The text ruzhan returns is
                                // appended as the reason.
                                SetUITextBox(tb_CH1MainMessage, "CH3 入站NG:" + ruzhanResult.msg);
                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock)
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(12, 0);
                                            mxlLog.Instance.Info("CH3入站 PLC写入0");
                                        }
                                        catch (Exception ex)
                                        {
                                            mxlLog.Instance.Error("CH3入站 PLC写入0异常 ," + $"行号{ex.StackTrace} ", ex);
                                        }
                                    }
                                }
                            }

                            // This runs after either branch, so an outbound result from the
                            // previous part does not stay visible for the new code.
                            SetLabelText(lb_CH3MES_OUTstatus, "");
                        });
                    }
                    else
                    {
                        //此处为MES未开启，PLC允许启动。
                        if (HCPLC_client.Connected)
                        {
                            // With MES off, the permit value 10 goes to register 12 right away on
                            // the UI thread, still under plcLock.
                            lock (plcLock)
                            {
                                try
                                {
                                    HCPLC_client.WriteSingleRegister(12, 10);
                                    mxlLog.Instance.Info("CH3入站 PLC写入10");
                                }
                                catch (Exception ex)
                                {
                                    mxlLog.Instance.Error("CH3入站 PLC写入10异常 ," + $"行号{ex.StackTrace} ", ex);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Length is checked first, so a code that is both the wrong length and a
                    // duplicate reports only the length message.
                    if (!isLengthOK)
                    {
                        SetUITextBox(tb_CH1MainMessage, $"[CH3]当前条码长度{tb_CH3Code.Text.Length},限定{tb_CH3codeLeng.Text}");
                    }
                    else if (!isUnique)
                    {
                        SetUITextBox(tb_CH1MainMessage, "[CH3]当前条码重复");
                    }
                    // Clearing the box re-enters this handler with empty text, which moves focus
                    // back to the box for the next scan.
                    tb_CH3Code.Text = "";//如果两个判断有一个不对 则清空扫码框
                }
            }
            else
            {
                tb_CH3Code.Focus();//当前tb框为空 则默认为输入框
            }
        }

        /// <summary>
        /// 进行新代码分配扫的窗口规则判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CH4Code_TextChanged(object sender, EventArgs e)
        {
            if (!tb_CH4Code.Text.IsNullOrEmpty())
            {
                // Mirrors the channel 3 handler, with channel 4's length box, instrument client,
                // coils 1011 and 1003, and HC PLC register 13. Messages go to tb_CH2MainMessage.
                bool isLengthOK = tb_CH4Code.Text.Length.ToString() == tb_CH4codeLeng.Text.Trim();
                bool isUnique = (tb_CH4Code.Text != tb_CH1Code.Text & tb_CH4Code.Text != tb_CH2Code.Text & tb_CH4Code.Text != tb_CH3Code.Text);
                if (isLengthOK && isUnique)
                {
                    CH4NowMode = "正压";//人机界面折射，记录当前通道的试漏类型
                    LL28CH4client.writeRegisters(1006, GetYiqiParam(4, "P").GetArray());//更新寄存器参数
                    Slot_PLC_WriteCoil(1011, false); // 写入PLC报警复位
                    Slot_PLC_WriteCoil(1003, GetYiqiParam(4, "P").opmode); //写入PLC开始试漏
                    Console.WriteLine("CH4Code_TextChanged()");

                    if (m_MESswitch)
                    {
                        string sn = tb_CH4Code.Text; // 在界面线程读取条码，后台任务只用这份
                        Task.Run(() =>
                        {
                            //-------------------------- B线LL28MES入站判断 -----------------------
                            var ruzhanResult = ruzhan(sn, m_ActionName, m_Tools);  // 调用MES接口进行入站验证
                            // A pass writes 10 and a failure writes 0 to register 13, the same
                            // register the MES-off path uses for channel 4.
                            if (ruzhanResult.pass)
                            {
                                //此处为入站验证Pass
                                SetLabelText(lb_CH4MES_INstatus, "PASS", Color.Green);
                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock)
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(13, 10);
                                            mxlLog.Instance.Info("CH4入站 PLC写入10");
                                        }
                                        catch (Exception ex)
                                        {
                                            mxlLog.Instance.Error("CH4入站 PLC写入10异常 ," + $"行号{ex.StackTrace} ", ex);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //此处为入站验证Fail
                                SetLabelText(lb_CH4MES_INstatus, "NG", Color.Red);
                                SetUITextBox(tb_CH2MainMessage, "CH4 入站NG:" + ruzhanResult.msg);
                                if (HCPLC_client.Connected)
                                {
                                    lock (plcLock)
                                    {
                                        try
                                        {
                                            HCPLC_client.WriteSingleRegister(13, 0);
                                            mxlLog.Instance.Info("CH4入站 PLC写入0");
                                        }
                                        catch (Exception ex)
                                        {
                                            mxlLog.Instance.Error("CH4入站 PLC写入0异常 ," + $"行号{ex.StackTrace} ", ex);
                                        }
                                    }
                                }
                            }

                            // As on channel 3, the outbound label is cleared whatever the inbound
                            // result was.
                            SetLabelText(lb_CH4MES_OUTstatus, "");
                        });
                    }
                    else
                    {
                        //此处为MES未开启，PLC允许启动。
                        if (HCPLC_client.Connected)
                        {
                            lock (plcLock)
                            {
                                try
                                {
                                    HCPLC_client.WriteSingleRegister(13, 10);
                                    mxlLog.Instance.Info("CH4入站 PLC写入10");
                                }
                                catch (Exception ex)
                                {
                                    mxlLog.Instance.Error("CH4入站 PLC写入10异常 ," + $"行号{ex.StackTrace} ", ex);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (!isLengthOK)
                    {
                        SetUITextBox(tb_CH2MainMessage, $"[CH4]当前条码长度{tb_CH4Code.Text.Length},限定{tb_CH4codeLeng.Text}");
                    }
                    else if (!isUnique)
                    {
                        SetUITextBox(tb_CH2MainMessage, "[CH4]当前条码重复");
                    }
                    tb_CH4Code.Text = "";//如果两个判断有一个不对 则清空扫码框

                }
            }
            else
            {
                tb_CH4Code.Focus();//当前tb框为空 则默认为输入框
            }
        }

        //保持界面信息的时间
        private void tb_CH1MainMessage_TextChanged(object sender, EventArgs e)
        {
            // Stop followed by Start restarts the countdown, so a message stays for the full
            // interval after its latest change. Both boxes share one timer, so a new message in
            // either box also postpones clearing the other.
            timer_ClearMainMessage.Stop();
            timer_ClearMainMessage.Start();
        }
        //保持界面信息的时间（通道2）
        private void tb_CH2MainMessage_TextChanged(object sender, EventArgs e)
        {
            timer_ClearMainMessage.Stop();
            timer_ClearMainMessage.Start();
        }
        //时间到 信息清空
        private void timer_ClearMainMessage_Tick(object sender, EventArgs e)
        {
            // Stopping first means the boxes are cleared once per countdown and not again on each
            // interval.
            timer_ClearMainMessage.Stop();
            tb_CH1MainMessage.Clear();
            tb_CH2MainMessage.Clear();
        }

        //测试按钮
        private void bt_test_Click(object sender, EventArgs e)
        {
        }
        private void bt_test2_Click(object sender, EventArgs e)
        {
        }

        private void tb_CH1codeLeng_TextChanged(object sender, EventArgs e)
        {
            // The length is pushed only while TCP scanning is enabled and the client exists.
            // Convert.ToInt32 throws a FormatException on text such as "12a", so only whole
            // numbers should be typed here.
            if (tcpSaoma_Enabled == true && saomaClient1 != null && !tb_CH1codeLeng.Text.IsNullOrEmpty())
            {
                saomaClient1.codeLength = Convert.ToInt32(tb_CH1codeLeng.Text);
            }
        }
        //扫码枪2条码长度发生变化
        private void tb_CH2codeLeng_TextChanged(object sender, EventArgs e)
        {
            if (tcpSaoma_Enabled == true && saomaClient2 != null && !tb_CH2codeLeng.Text.IsNullOrEmpty())
            {
                saomaClient2.codeLength = Convert.ToInt32(tb_CH2codeLeng.Text);
            }
        }

        //线程延时扫码开启
        private void timer_SaomaStart_Tick(object sender, EventArgs e)
        {
            // The tick does not stop its timer, so these four calls repeat on every interval while
            // the timer is enabled.
            Slot_SaomaStart(1, false);
            Slot_SaomaStart(2, false);
            Slot_SaomaStart(3, false);
            Slot_SaomaStart(4, false);
        }

        //信息时间更新
        private void timer_nowTime_Tick(object sender, EventArgs e)
        {
            // 24-hour format, so 14:05:09 rather than 2:05:09.
            string dateTimeString = System.DateTime.Now.ToString("HH:mm:ss");
            this.lb_NowTime.Text = dateTimeString;
        }

        /// <summary>
        /// Returns the first IPv4 address in the order DNS reports them. On a machine with several
        /// adapters, which address comes back depends on that order. With no IPv4 address at all,
        /// it throws a plain Exception.
        /// </summary>
        private string GetLocalIPv4()
        {
            var hostName = Dns.GetHostName(); // 获取主机名
            var host = Dns.GetHostEntry(hostName); // 获取对应的IP信息

            foreach (var ip in host.AddressList) // 遍历IP地址
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) // IPv4
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No IPv4 address found.");
        }


        #region 扫码逻辑-1

        /// <summary>
        /// Any UITextBox sender passes this test whatever the checkbox says. So a box wired to this
        /// handler never receives typed characters, and its text changes only through
        /// UpdateCodeBox.
        /// </summary>
        private void tb_CHxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 无论是绑定到哪个TextBox，只要当前勾选了监听，就接管输入
            if (monitorAllInput || sender is UITextBox)
            {
                ProcessKeyPress(e.KeyChar);
                e.Handled = true; // 阻止字符进入TextBox，由扫码缓冲区接管
            }
        }

        private void ProcessKeyPress(char keyChar)
        {
            // A pause longer than timeoutMs since the previous key drops whatever was buffered.
            // For example, with a 100 ms limit, a key arriving 150 ms after the last one starts a
            // fresh code with just that key, which separates a fast scanner burst from stale
            // keystrokes.
            if ((DateTime.Now - lastKeyTime).TotalMilliseconds > timeoutMs)
            {
                codeBuff.Clear();
            }
            lastKeyTime = DateTime.Now;

            // CR or LF ends a code. For a CR LF pair, the CR sends the code and clears the buffer,
            // and the LF then finds an empty buffer and sends nothing, so each scan is delivered
            // once.
            if (keyChar == '\r' || keyChar == '\n')
            {
                string scannedCode = codeBuff.ToString().Trim();
                if (!string.IsNullOrEmpty(scannedCode))
                {
                    UpdateCodeBox(scannedCode);
                }
                codeBuff.Clear();
            }
            else
            {
                codeBuff.Append(keyChar);
            }
        }

        // 通用拦截：处理当前窗体（非TextBox）上的输入
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Form-level keys are taken only while monitoring is on. Handled is set before the
            // base call, so key handling further along sees the key as consumed.
            if (monitorAllInput)
            {
                ProcessKeyPress(e.KeyChar);
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        private void chk_SaomaFocus_CheckedChanged(object sender, EventArgs e)
        {
            monitorAllInput = chk_SaomaFocus.Checked;
            if (monitorAllInput)
            {
                // The form must hold focus for its own OnKeyPress to receive the scanner's
                // keystrokes.
                this.Focus(); // 强制焦点给窗体以接收 OnKeyPress
            }
        }
        #endregion




        #region MES接口
        //MES数据库写日志委托函数模块
        public static int WriteLogFile(StringBuilder data)
        {
            // Passed to MesInit as the log callback. It ignores the data it gets and always
            // reports 0.
            return 0;
        }
        // MES 初始化
        public static bool HQMES_Init()
        {
            // 定义缓冲区传出的接口字符
            int infoLen = 102400;
            // Each call allocates a reply buffer with room for 102400 characters. infoLen is
            // passed by reference alongside it.
            StringBuilder sInfo = new StringBuilder(infoLen);

            // hMes set to 0 means not initialized. A non-zero handle returns true without calling
            // MesInit or showing a message. The callback delegate is held in the static tempFunc
            // field, so it stays reachable after this method returns.
            if (hMes == 0)
            {
                tempFunc = new MESBackFunc(WriteLogFile);
                if (MesInit(tempFunc, ref hMes, sInfo, ref infoLen) == 0)
                {
                    // On success, the reply is parsed as JSON and its H_MSG value is shown as the
                    // helper version, or nothing if the key is absent.
                    JObject jsonObj = (JObject)JsonConvert.DeserializeObject(sInfo.ToString());
                    string hMsg = jsonObj.GetValue("H_MSG") == null ? "" : jsonObj.GetValue("H_MSG").ToString();
                    MessageBox.Show("初始化链接MES 成功 ！MEShelper版本：" + hMsg);
                    return true;
                }
                else
                {
                    // The handle is reset to 0 so that a later call tries MesInit again.
                    hMes = 0;
                    MessageBox.Show("初始化链接MES 失败！");
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        // MES 入站记录
        public static (bool pass, string msg) ruzhan(string SN, string ActionName, string toolName)
        {
            var time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int infoLen = 102400;
            var strdata = new StringBuilder(infoLen);
            if (hMes != 0)
            {
                var checkFlowID = "";
                string eCSN = "";
                string hMsg = "";
                string gData = "";
                string needload = "";
                // 记录调用参数
                mxlLog.Instance.MESDebug($"入站 SN:{SN} - ActionName:{ActionName} - toolName:{toolName} - sInfo:{strdata} - InfoLen:{infoLen}");
                // A zero return only means the call succeeded. Pass or fail is decided below from
                // H_MSG: exactly "MES response:" is a pass, and any other text, including an empty
                // one, is NG with that text as the message.
                if (MesStart(hMes, SN, ActionName, toolName, strdata, ref infoLen) == 0)
                {
                    // 记录返回结果
                    mxlLog.Instance.MESDebug($"入站 OK:{SN} - sInfo:{strdata.ToString()}");

                    JObject jsonObj1 = (JObject)JsonConvert.DeserializeObject(strdata.ToString());
                    checkFlowID = jsonObj1.GetValue("DATA") == null ? "" : jsonObj1.GetValue("DATA").ToString();

                    // DATA carries a JSON object as a string, so it is parsed a second time; a reply
                    // without DATA gives an empty CSN and flow ID.
                    JObject jsonObj = (JObject)JsonConvert.DeserializeObject(checkFlowID) ?? new JObject();
                    eCSN = jsonObj.GetValue("CSN") == null ? "" : jsonObj.GetValue("CSN").ToString();

                    // The flow ID is stored in the shared G_CHECKFLOWID field rather than
                    // returned, so each inbound call, from either channel, overwrites the value
                    // left by the previous one.
                    G_CHECKFLOWID = jsonObj.GetValue("G_CHECKFLOWID") == null ? "" : jsonObj.GetValue("G_CHECKFLOWID").ToString();

                    hMsg = jsonObj1.GetValue("H_MSG") == null ? "" : jsonObj1.GetValue("H_MSG").ToString();
                    gData = jsonObj1.GetValue("G_RET_DATA") == null ? "" : jsonObj1.GetValue("G_RET_DATA").ToString();
                    needload = jsonObj1.GetValue("NeedLoad") == null ? "" : jsonObj1.GetValue("NeedLoad").ToString();
                    if (!string.IsNullOrEmpty(hMsg) && hMsg == "MES response:")
                    {
                        return (true, hMsg);
                    }
                    else
                    {
                        return (false, hMsg);
                    }
                }
                else
                {
                    // 记录返回错误结果
                    mxlLog.Instance.MESDebug($"入站 NG:{SN} - sInfo:{strdata.ToString()}");

                    // For a non-zero return, the caller receives the whole raw reply text, not the
                    // parsed H_MSG.
                    JObject jsonObj1 = (JObject)JsonConvert.DeserializeObject(strdata.ToString());
                    hMsg = jsonObj1.GetValue("H_MSG") == null ? "" : jsonObj1.GetValue("H_MSG").ToString();

                    return (false, strdata.ToString());
                }
            }
            else
            {
                // Without a handle, a message box is shown and NG is returned together with the
                // buffer, which has not been filled.
                MessageBox.Show("请初始化MES链接！");
                return (false, strdata.ToString());
            }
        }
        // MES 出站记录
        public static (bool, string) chuzhan(int CH, string SN, string ActionName, string Tools, string checkFlowId, bool result)
        {
        
            int infoLen = 102400;
            var strdata = new StringBuilder(infoLen);
            if (hMes != 0)
            {
                string cSNMode = "1";       //  SN类型 1是主机
                string cToolsName = Tools;//设备名称
                string cErrorCode = "0";    // ErrorCode ：0表示PASS ；NG 表示fail
                Dictionary<string, Object> dData = new Dictionary<string, object>();
                // For a failed test, ErrorCode is set to NG, and the reason text is placed in
                // strdata before that buffer is handed to MesEnd2 as the reply buffer.
                if (result)
                {
                    cErrorCode = "0";  // ErrorCode ：0表示PASS ；NG 表示fail
                    
                }
                else
                {
                    cErrorCode = "NG";
                    strdata.Append("泄漏量超出设定范围");
                }

                // CH selects which labels and instrument client are read through f1. Any CH
                // outside 1 to 4 leaves Xlvall and Csvall out of the JSON, while the line, time
                // and flow ID are still sent.
                switch (CH)
                {
                    case 1:
                        dData["Xlvall"] = $"{f1.lb_CH1_TestPressure.Text}{f1.lb_CH1_PressureUnit.Text}";//试验压力
                        dData["Csvall"] = f1.LL28CH1client.readFloatF2(0x26);//测试结果
                        break;
                    case 2:
                        dData["Xlvall"] = $"{f1.lb_CH2_TestPressure.Text}{f1.lb_CH2_PressureUnit.Text}";//试验压力
                        dData["Csvall"] = f1.LL28CH2client.readFloatF2(0x26);//测试结果
                        break;
                    case 3:
                        dData["Xlvall"] = $"{f1.lb_CH3_TestPressure.Text}{f1.lb_CH3_PressureUnit.Text}";//试验压力
                        dData["Csvall"] = f1.LL28CH3client.readFloatF2(0x26);//测试结果
                        break;
                    case 4:
                        dData["Xlvall"] = $"{f1.lb_CH4_TestPressure.Text}{f1.lb_CH4_PressureUnit.Text}";//试验压力
                        dData["Csvall"] = f1.LL28CH4client.readFloatF2(0x26);//测试结果
                        break;
                }
                dData["G_OP_LINE"] = m_LINE;
                // DateTime.Now.ToString() uses the current culture's default format, so the text
                // sent depends on the PC's regional settings.
                dData["DateTime"] = DateTime.Now.ToString();
                dData["G_CHECKFLOWID"] = checkFlowId;

                // The result is a flat object with the keys Xlvall, Csvall, G_OP_LINE, DateTime
                // and G_CHECKFLOWID.
                string json = JsonConvert.SerializeObject(dData);

                mxlLog.Instance.MESDebug($"出站-通道{CH} MesEnd2："
                    + $"hMes:{hMes}-SN:{SN}-SNType:{cSNMode}-ActionName:{ActionName}-toolName:{cToolsName}-ErrorCode:{cErrorCode}-AllData:{json}-strdata:{strdata}-len:{infoLen}");
                if (MesEnd2(hMes, SN, cSNMode, ActionName, cToolsName, cErrorCode, json, strdata, ref infoLen) == 0)
                {
                    // 记录返回结果
                    mxlLog.Instance.MESDebug($"出站-通道{CH} OK:{SN} - sInfo:{strdata.ToString()}");
                    JObject jsonObj1 = (JObject)JsonConvert.DeserializeObject(strdata.ToString());
                    string msg = jsonObj1.GetValue("G_NEXTWS") == null ? "" : jsonObj1.GetValue("G_NEXTWS").ToString();
                    // Even when MesEnd2 returns zero, outbound counts as a pass only when G_NEXTWS
                    // contains "过站成功" or "测试PASS". Any other text is NG with that text. A missing
                    // or empty G_NEXTWS returns NG with an empty message.
                    if (!string.IsNullOrEmpty(msg))//出站时因使用sn所以有可能会遇到重复出站的请求
                    {
                        if (msg.Contains("过站成功") || msg.Contains("测试PASS"))
                        {
                            return (true, msg);
                        }
                        else
                        {
                            return (false, msg);
                        }        
                    }

                    return (false, msg);//接口调用成功 但非出站成功指令生成
                }
                else
                {
                    // 记录返回错误结果
                    mxlLog.Instance.MESDebug($"出站-通道{CH} NG:{SN} - sInfo:{strdata.ToString()}");
                    // For a non-zero return, the raw reply text is the message. In the NG case it
                    // begins with any reason text placed in the buffer earlier.
                    return (false, strdata.ToString());
                }
            }
            else
            {
                // As in ruzhan, a missing handle only shows a prompt and returns NG, and MesEnd2
                // is never called.
                MessageBox.Show("请初始化MES链接！");
                return (false, strdata.ToString());

            }
        }

        #endregion



        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, before
            // the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
