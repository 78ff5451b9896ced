/*
 * Runs the main form's menu commands, user-level gating, MES on/off switching, result-grid
 * colouring, housekeeping timers, the instrument link watchdog and barcode intake for four test
 * channels. Scanner bytes arrive on serial-port threads, are marshalled with Invoke onto the UI
 * thread and land in the channel code boxes. The CH1/CH2 TextChanged handlers then check each
 * code's length and that no other channel holds the same code. They push pressure parameters to
 * the instrument and PLC coils and, when MES is online, run the inbound check on a worker task
 * that writes the result to the PLC register under plcLock. State shared across these methods
 * includes User, m_MESswitch, lastUseCodebox and the per-channel reconnect counters that the
 * watchdog timer updates.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EasyModbus;
using Newtonsoft.Json;
using Sunny.UI;





namespace SLC1_N
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets the bar's Maximum and lowers Value when it sits above the new maximum, so with
        /// Value 80 and maximum 50 the bar ends at 50/50. It does nothing if the control is already
        /// disposed or cts has been cancelled. Calls from a worker thread are queued to the UI
        /// thread without waiting.
        /// </summary>
        private void SetProgressBarMax(UIProcessBar progressBar, int maximum)
        {
            try
            {
                // 检查控件是否已释放或取消标记已触发
                if (progressBar.IsDisposed || cts?.IsCancellationRequested == true) return;

                if (progressBar.InvokeRequired)
                {
                    // BeginInvoke returns at once and the delegate runs later on the UI thread, so
                    // the control can be disposed in between; that is why the callback checks
                    // again.
                    progressBar.BeginInvoke(new MethodInvoker(() =>
                    {
                        // 异步回调时再次检查
                        if (progressBar.IsDisposed) return;
                        progressBar.Maximum = maximum;
                        // Clamps Value after Maximum is set so the bar never holds a value above
                        // its range, whatever the caller's thread.
                        if (progressBar.Value > maximum) progressBar.Value = maximum;
                    }));
                }
                else
                {
                    // 同步操作也需检查状态
                    if (!progressBar.IsDisposed)
                    {
                        progressBar.Maximum = maximum;
                        if (progressBar.Value > maximum) progressBar.Value = maximum;
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // 忽略已释放控件的异常（可记录日志）
            }
        }



        #region 界面操作按钮


        /// <summary>
        /// Dispatches navigation-bar clicks by comparing the item caption with fixed strings, in
        /// three permission tiers: any logged-in user other than "操作员", then "厂商" or "工程师", then
        /// "厂商" alone. Items outside those blocks, such as login, logout and MES settings, work for
        /// everyone. Each test is a separate if, so a caption that matches nothing does nothing,
        /// and item captions must match these literals exactly.
        /// </summary>
        private void uiNavBar1_MenuItemClick(string itemText, int menuIndex, int pageIndex)
        {

            // A null or empty User, or the operator level, skips this whole block, so none of
            // these items react for that user.
            if (!String.IsNullOrEmpty(User) && User != "操作员")//有权限
            {
                if (itemText == "PLC控制")
                {
                    Form_PLCcontrol frm = new Form_PLCcontrol();
                    // Routes coil writes requested by the PLC control window to this form's
                    // Slot_PLC_WriteCoil. If OpenForm finds a window with the same Name already
                    // open, this new instance is disposed and the subscription goes with it; the
                    // window already open keeps its own.
                    frm.Signal_PLC_WriteCoil += Slot_PLC_WriteCoil;
                    OpenForm(frm);
                }
                if (itemText == "PLC通讯配置")
                {
                    Form_PLC_Serialport fps = new Form_PLC_Serialport();
                    OpenForm(fps);
                }
                if (itemText == "PLC网口配置")
                {
                    Form_PLC_TCP fpt = new Form_PLC_TCP();
                    OpenForm(fpt);
                }
                if (itemText == "测试参数")
                {
                    Electricity electricity = new Electricity();
                    electricity.Signal_PLC_WriteCoil += Slot_PLC_WriteCoil;
                    OpenForm(electricity);
                }
                if (itemText == "产能清零")
                {
                    // Asks for confirmation first, because clearing cannot be undone here.
                    DialogResult result = MessageBox.Show("确定要清零吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        m_production.Clear();
                        // Sends the counts read back from m_production after Clear, so the
                        // uploaded figures are the zeroed ones rather than the old totals.
                        UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());
                    }
                }
                if (itemText == "存储设置")
                {
                    Form_Save fsv = new Form_Save();
                    OpenForm(fsv);
                }
                if (itemText == "仪器网络设置")
                {
                    Form_NetworkSet fns = new Form_NetworkSet();
                    OpenForm(fns);
                }
                if (itemText == "MES在线/离线") { MES_Switch(); }
                if (itemText == "查看UPH")
                {

                }
                // The "SerialPort" argument picks which settings the scanner settings window works
                // on; the value is passed through unchanged.
                if (itemText == "扫码器设置") { Form_SaomaSet fss = new Form_SaomaSet("SerialPort"); OpenForm(fss); }
                if (itemText == "复测数据") { }
                if (itemText == "权限设置") { UserManagement UM = new UserManagement(); OpenForm(UM); }
                if (itemText == "报警记录") { Warning fwi = new Warning(); OpenForm(fwi); }
                if (itemText == "清理日志")
                {
                    // Runs straight away with argument 30 and no confirmation prompt; how the
                    // threshold is applied is up to mxlLog.ClearOldLogs.
                    mxlLog.Instance.ClearOldLogs(30);
                }

            }
            // No permission check wraps the items from here to the next tier block, so even the
            // operator level reaches them.
            if (itemText == "PLC重连")
            {

            }
            if (itemText == "段别查询")
            {

            }
            // MES settings stay reachable at every user level, including the operator.
            if (itemText == "MES设置") { Form_HQMESconfig fhc = new Form_HQMESconfig(); OpenForm(fhc); }
            if (itemText == "登录")
            {
                Form_LogOn LO = new Form_LogOn();
                OpenForm(LO);
            }
            // Logging out demotes to the operator level and locks the four code-length boxes
            // directly, so scanned codes keep being checked against the lengths already entered.
            if (itemText == "注销")
            {
                User = "操作员";
                lb_User.Text = "操作员";
                tb_CH1codeLeng.Enabled = false;
                tb_CH2codeLeng.Enabled = false;
                tb_CH3codeLeng.Enabled = false;
                tb_CH4codeLeng.Enabled = false;
            }
            if (itemText == "MES日志")
            {



            }

            // Engineer and vendor tier. The start and reset items only change the per-channel
            // state fields; acting on the new state is left to the code that reads ch1workstation
            // to ch4workstation.
            if (User == "厂商" || User == "工程师")//工程师和厂商权限
            {

                if (itemText == "CH1仪器启动")
                {
                    // Setting the state is the whole action here; no instrument command is sent
                    // from this handler.
                    ch1workstation = yiqi.start;
                }
                if (itemText == "CH2仪器启动")
                {
                    ch2workstation = yiqi.start;
                }
                if (itemText == "CH3仪器启动")
                {
                    ch3workstation = yiqi.start;
                }
                if (itemText == "CH4仪器启动")
                {
                    ch4workstation = yiqi.start;
                }
                if (itemText == "CH1仪器-复位")
                {
                    ch1workstation = yiqi.rst;
                }
                if (itemText == "CH2仪器-复位")
                {
                    ch2workstation = yiqi.rst;
                }
                if (itemText == "CH3仪器-复位")
                {
                    ch3workstation = yiqi.rst;
                }
                if (itemText == "CH4仪器-复位")
                {
                    ch4workstation = yiqi.rst;
                }


                // The vendor configuration window is opened at the engineer tier as well as the
                // vendor tier.
                if (itemText == "厂商配置")
                {
                    Form_RootSet frs = new Form_RootSet();
                    OpenForm(frs);
                }
            }
            // Only the exact string "厂商" reaches the advanced compensation window.
            if (User == "厂商")//厂商权限
            {

                if (itemText == "高级功能设置") { LeakCompensate lcp = new LeakCompensate(); OpenForm(lcp); }
            }



        }

        /// <summary>
        /// Toggles the MES state and writes it to config.json under "MESswitch". Going online needs
        /// HQMES_Init to return true; otherwise the state stays offline. timer1_Tick compares
        /// the label text with "MES离线", so both strings must stay in step.
        /// </summary>
        private void MES_Switch()
        {
            // Opens config.json on each toggle so that the saved "MESswitch" value follows the
            // state the operator last chose.
            JsonConfig jsoncfg = new JsonConfig("config.json"); //读取配置文件
            if (m_MESswitch)
            {
                m_MESswitch = false;
                lb_MESswitch.Text = "MES离线";
                pb_MESswitch.BackColor = System.Drawing.Color.Red;
                jsoncfg.SetValue("MESswitch", false);
            }
            else
            {
                // HQMES_Init is only tried when switching on; if it fails, false is written to
                // both the field and the config, so a failed connection is never saved as online.
                if (HQMES_Init())
                {
                    m_MESswitch = true;
                    lb_MESswitch.Text = "MES在线";
                    pb_MESswitch.BackColor = System.Drawing.Color.Green;
                    jsoncfg.SetValue("MESswitch", true);
                }
                else
                {
                    m_MESswitch = false;
                    lb_MESswitch.Text = "MES离线";
                    pb_MESswitch.BackColor = System.Drawing.Color.Red;
                    jsoncfg.SetValue("MESswitch", false);
                }
            }
        }




        /// <summary>
        /// Recolours every row except the last each time any row is about to be painted, rather
        /// than only the row in e. A Column7 value of "OK" gives green, "NG" gives red and any
        /// other text gives blue.
        /// </summary>
        private void DataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            for (int i = 0; i < DataGridView1.Rows.Count - 1; i++)
            {
                // The three tests are independent ifs but the strings are exclusive, so exactly
                // one colour is applied to each row visited.
                if (DataGridView1.Rows[i].Cells["Column7"].Value.ToString() == "OK")
                {
                    DataGridView1.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
                }
                if (DataGridView1.Rows[i].Cells["Column7"].Value.ToString() == "NG")
                {
                    DataGridView1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
                if (DataGridView1.Rows[i].Cells["Column7"].Value.ToString() != "NG" && DataGridView1.Rows[i].Cells["Column7"].Value.ToString() != "OK")
                {
                    DataGridView1.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }
        /// <summary>
        /// Same OK/NG/other colouring as the first grid, read from column
        /// dataGridViewTextBoxColumn7 of DataGridView2, again skipping the last row.
        /// </summary>
        private void DataGridView2_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            for (int i = 0; i < DataGridView2.Rows.Count - 1; i++)
            {
                if (DataGridView2.Rows[i].Cells["dataGridViewTextBoxColumn7"].Value.ToString() == "OK")
                {
                    DataGridView2.Rows[i].DefaultCellStyle.ForeColor = Color.Green;
                }
                if (DataGridView2.Rows[i].Cells["dataGridViewTextBoxColumn7"].Value.ToString() == "NG")
                {
                    DataGridView2.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
                if (DataGridView2.Rows[i].Cells["dataGridViewTextBoxColumn7"].Value.ToString() != "NG" && DataGridView2.Rows[i].Cells["dataGridViewTextBoxColumn7"].Value.ToString() != "OK")
                {
                    DataGridView2.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
        }

        /// <summary>
        /// Environment.Exit ends the process at once with code 0, so FormClosing/FormClosed
        /// handlers do not run and any connection they would close is left to the operating system.
        /// </summary>
        private void uiHeaderButton1_Click(object sender, EventArgs e)
        {
            System.Environment.Exit(0);
        }
        #endregion



        #region 数据


        #region 刷新数据
        //刷新数据
        public string ByteToHexStr(byte[] bytes)
        {
            // Appends two uppercase hex digits per byte with no separator, so {0x0A, 0xFF} becomes
            // "0AFF". A null array yields the empty string.
            string returnStr = "";
            try
            {
                if (bytes != null)
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        returnStr += bytes[i].ToString("X2");
                    }
                }
                return returnStr;
            }
            catch (Exception)
            {
                return returnStr;
            }
        }
        /// <summary>
        /// Removes spaces and then parses the text two characters at a time. Length/2 rounds down,
        /// so "0A FF" gives {0x0A, 0xFF} and "0AF" gives {0x0A}, with the odd trailing character
        /// ignored.
        /// </summary>
        private static byte[] StrtoHexbyte(string hexstring)
        {
            hexstring = hexstring.Replace(" ", "");
            byte[] buff = new byte[hexstring.Length / 2];
            try
            {
                for (int i = 0; i < buff.Length; i++)
                {
                    // Convert.ToByte with base 16 throws on a non-hex pair such as "0G"; the catch
                    // then returns null instead of a partly filled array.
                    buff[i] = Convert.ToByte(hexstring.Substring(i * 2, 2), 16);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return buff;
        }
        #endregion
        /// <summary>
        /// Each tick forces a memory trim and, while MES is offline, blanks all eight MES in/out
        /// status labels. Offline is detected by the label text that MES_Switch writes, not by
        /// m_MESswitch, so the two literals must match.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // FlushMemory blocks the UI thread for a full collection and the finalizer wait on
            // every tick, so the tick cost grows with heap size.
            FlushMemory();//释放内存
            if (lb_MESswitch.Text == "MES离线")
            {
                lb_CH1MES_INstatus.Text = "";
                lb_CH2MES_INstatus.Text = "";
                lb_CH3MES_INstatus.Text = "";
                lb_CH4MES_INstatus.Text = "";
                lb_CH1MES_OUTstatus.Text = "";
                lb_CH2MES_OUTstatus.Text = "";
                lb_CH3MES_OUTstatus.Text = "";
                lb_CH4MES_OUTstatus.Text = "";
            }

        }


        /// <summary>
        /// Forces a full garbage collection, waits for the finalizer queue to drain, and then on
        /// Windows NT calls SetProcessWorkingSetSize with -1, -1. Those arguments ask Windows to
        /// trim as much of the process working set as it can.
        /// </summary>
        public static void FlushMemory()
        {
            GC.Collect();
            // Objects freed only by finalizers become collectable after this wait, so the trim
            // that follows can release their memory too.
            GC.WaitForPendingFinalizers();//挂起当前线程，直至处理终结器队列的线程清空该队列为止。  
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }


        #endregion
        /// <summary>
        /// Demotes a vendor session to the operator level when the timer fires. It reads the level
        /// from f1's label but writes this form's lb_User and User. It returns early when the
        /// machine name, after trimming, equals the literal shown, and the timer is not stopped
        /// after the demotion.
        /// </summary>
        private void UserClear_Tick(object sender, EventArgs e)
        {
            if (Environment.MachineName.Trim() == "devpc.example") return;
            if (f1.lb_User.Text == "厂商")
            {
                lb_User.Text = "操作员";
                User = "操作员";

            }
        }


        #region 权限
        /// <summary>
        /// Enables the four code-length boxes only when the user label reads "厂商" or "管理员"; "工程师"
        /// and any other text leave them disabled.
        /// </summary>
        private void Admin_TextChanged(object sender, EventArgs e)
        {
            if (lb_User.Text == "厂商" || lb_User.Text == "管理员")
            {
                tb_CH1codeLeng.Enabled = true;
                tb_CH2codeLeng.Enabled = true;
                tb_CH3codeLeng.Enabled = true;
                tb_CH4codeLeng.Enabled = true;
            }
            else
            {
                tb_CH1codeLeng.Enabled = false;
                tb_CH2codeLeng.Enabled = false;
                tb_CH3codeLeng.Enabled = false;
                tb_CH4codeLeng.Enabled = false;
            }
        }
        /// <summary>
        /// When the user label reads "厂商", arms UserClear with 600000 ms, so the demotion in
        /// UserClear_Tick comes ten minutes after the timer starts.
        /// </summary>
        private void Admin_TabIndexChanged(object sender, EventArgs e)
        {
            if (lb_User.Text == "厂商")
            {
                UserClear.Interval = 600000;
                UserClear.Start();
            }
        }
        #endregion


        #region 条码处理和按钮清理


        /// <summary>
        /// Resets channel 1's scan state: empties the code box, forgets the previous code and shows
        /// "##" as the MES inbound status until the next scan.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            tb_CH1Code.Text = "";
            ch1_oldcode = "";
            lb_CH1MES_INstatus.Text = "##";
        }

        /// <summary>
        /// Same reset for channel 2's code box, previous code and MES inbound label.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            tb_CH2Code.Text = "";
            ch2_oldcode = "";
            lb_CH2MES_INstatus.Text = "##";
        }

        /// <summary>
        /// Empties channel 3's code box and resets its MES inbound label to "##".
        /// </summary>
        private void bt_code3clear_Click(object sender, EventArgs e)
        {
            tb_CH3Code.Text = "";
            ch1_oldcode = "";
            lb_CH3MES_INstatus.Text = "##";
        }

        /// <summary>
        /// Empties channel 4's code box and resets its MES inbound label to "##".
        /// </summary>
        private void bt_code4clear_Click(object sender, EventArgs e)
        {
            tb_CH4Code.Text = "";
            ch1_oldcode = "";
            lb_CH4MES_INstatus.Text = "##";
        }
        #endregion

        #region 窗口操作
        /// <summary>
        /// 打开弹窗函数 -- 如果弹窗已打开则切换
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="isStatic"></param>
        public void OpenForm(Form frm, bool isStatic = false)
        {
            // A null form is ignored, so callers can pass a form that failed to build.
            if (frm == null) return;
            /// 保存已打开的所有窗口，逐止比对它们的名称
            foreach (Form child in Application.OpenForms)
            {
                /// 如果找到了名称相同的窗体，则激活它并显示给用户，然后在函数体内强制终止，此时不会打开新窗体
                /// 因为这里直接对当前窗体进行操作，所以窗体也会显示在正确位置，不需要再二次指定位置了。
                if (child.Name == frm.Name)
                {
                    // Windows are matched by Form.Name alone, so any open form with the same Name
                    // counts as this window and is brought forward instead of opening a second
                    // copy.
                    child.Activate();
                    child.Show();
                    // The caller's new instance is thrown away at this point, together with any
                    // event handlers the caller attached to it before calling.
                    frm.Dispose();

                    // 强制垃圾回收
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // Returning inside the foreach also means Application.OpenForms is not
                    // enumerated again after the form is disposed.
                    return;
                }
            }
            /// 执行到这里是因为循环没有找到窗口，需要new一个新窗体出来。
            frm.StartPosition = FormStartPosition.CenterScreen;
            // Show is non-modal, so the caller goes on straight away and the new window lives
            // independently of this method.
            frm.Show();
            // 强制垃圾回收
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// Watchdog run on each timer tick: it reports PLC status, then shows OK or NG for each of
        /// the four instrument clients. For a client that is null or not running, with auto-connect
        /// on, a counter goes up on each failing tick, and every sixth consecutive failure restarts
        /// the client. At 1 s per tick that means retries at about 6 s, 12 s and so on; one healthy
        /// tick sets the counter back to 0.
        /// </summary>
        private void timer_yiqiRun_Tick(object sender, EventArgs e)
        {
            try
            {
                // A null PLC client counts as disconnected, because the null-conditional gives
                // null and null == true is false.
                Slot_PLCStatus(0, HCPLC_client?.Connected == true);
                // 处理通道1的逻辑
                if (LL28CH1client != null && LL28CH1client.isRunning)
                {
                    lb_CH1Communication_status.Text = "OK";
                    lb_CH1Communication_status.ForeColor = Color.Green;
                    ch1ReconnectCount = 0; // 连接成功后重置计数器
                }
                else
                {
                    lb_CH1Communication_status.Text = "NG";
                    lb_CH1Communication_status.ForeColor = Color.Red;

                    if (ch1AutoConnect)
                    {
                        ch1ReconnectCount++;
                        // Counter 1 to 5 only updates the label; at 6, 12, 18 … a reconnect is
                        // tried, which spaces out attempts instead of reconnecting on every tick.
                        if (ch1ReconnectCount % 6 == 0)
                        {
                            // Stop, Disconnect, Connect, Start is the full teardown-and-rebuild
                            // order. When the client is null, every call is skipped and only the
                            // NG label and counter change.
                            LL28CH1client?.Stop();
                            LL28CH1client?.Disconnect();
                            LL28CH1client?.Connect(ch1ipaddress);
                            LL28CH1client?.Start();
                        }
                    }
                }
                // 处理通道2的逻辑
                if (LL28CH2client != null && LL28CH2client.isRunning)
                {
                    lb_CH2Communication_status.Text = "OK";
                    lb_CH2Communication_status.ForeColor = Color.Green;
                    ch2ReconnectCount = 0; // 连接成功后重置计数器
                }
                else
                {
                    lb_CH2Communication_status.Text = "NG";
                    lb_CH2Communication_status.ForeColor = Color.Red;

                    if (ch2AutoConnect)
                    {
                        ch2ReconnectCount++;
                        if (ch2ReconnectCount % 6 == 0)
                        {
                            LL28CH2client?.Stop();
                            LL28CH2client?.Disconnect();
                            LL28CH2client?.Connect(ch2ipaddress);
                            LL28CH2client?.Start();
                        }
                    }
                }
                // 处理通道3的逻辑
                if (LL28CH3client != null && LL28CH3client.isRunning)
                {
                    lb_CH3Communication_status.Text = "OK";
                    lb_CH3Communication_status.ForeColor = Color.Green;
                    ch3ReconnectCount = 0; // 连接成功后重置计数器
                }
                else
                {
                    lb_CH3Communication_status.Text = "NG";
                    lb_CH3Communication_status.ForeColor = Color.Red;

                    if (ch3AutoConnect)
                    {
                        ch3ReconnectCount++;
                        if (ch3ReconnectCount % 6 == 0)
                        {
                            LL28CH3client?.Stop();
                            LL28CH3client?.Disconnect();
                            LL28CH3client?.Connect(ch3ipaddress);
                            LL28CH3client?.Start();
                        }
                    }
                }
                // 处理通道4的逻辑
                if (LL28CH4client != null && LL28CH4client.isRunning)
                {
                    lb_CH4Communication_status.Text = "OK";
                    lb_CH4Communication_status.ForeColor = Color.Green;
                    ch4ReconnectCount = 0; // 连接成功后重置计数器
                }
                else
                {
                    lb_CH4Communication_status.Text = "NG";
                    lb_CH4Communication_status.ForeColor = Color.Red;
                    if (ch4AutoConnect)
                    {
                        ch4ReconnectCount++;
                        if (ch4ReconnectCount % 6 == 0)
                        {
                            LL28CH4client?.Stop();
                            LL28CH4client?.Disconnect();
                            LL28CH4client?.Connect(ch4ipaddress);
                            LL28CH4client?.Start();
                        }
                    }
                }
            }
            catch (OverflowException)
            {
                ch1ReconnectCount = 0;
                ch2ReconnectCount = 0;
                ch3ReconnectCount = 0;
                ch4ReconnectCount = 0;
            }
        }

        /// <summary>
        /// Puts a scanned code into the first empty box from CH1 to CH4 and records which box it
        /// used. Once all four are full, it overwrites boxes in rotation starting after the last
        /// one used: with lastUseCodebox 4, 4 % 4 + 1 = 1 fills CH1, then CH2 next time.
        /// </summary>
        private void UpdateCodeBox(string CODE)
        {
            if (string.IsNullOrEmpty(tb_CH1Code.Text))
            {
                tb_CH1Code.Text = CODE;
                lastUseCodebox = 1;
            }
            else if (string.IsNullOrEmpty(tb_CH2Code.Text))
            {
                tb_CH2Code.Text = CODE;
                lastUseCodebox = 2;
            }
            else if (string.IsNullOrEmpty(tb_CH3Code.Text))
            {
                tb_CH3Code.Text = CODE;
                lastUseCodebox = 3;
            }
            else if (string.IsNullOrEmpty(tb_CH4Code.Text))
            {
                tb_CH4Code.Text = CODE;
                lastUseCodebox = 4;
            }
            else
            {
                //轮着清理
                lastUseCodebox = lastUseCodebox % 4 + 1;
                switch (lastUseCodebox)
                {
                    case 1:
                        tb_CH1Code.Text = CODE;
                        break;
                    case 2:
                        tb_CH2Code.Text = CODE;
                        break;
                    case 3:
                        tb_CH3Code.Text = CODE;
                        break;
                    case 4:
                        tb_CH4Code.Text = CODE;
                        break;
                    default:
                        break;
                }
            }


        }


        #endregion

        #region 串口接收函数
        /// <summary>
        /// Runs on the serial port's event thread. It sleeps 50 ms so the rest of the scan can
        /// arrive, reads all buffered bytes, then processes them on the UI thread. A code is
        /// dropped if any channel box already holds it or if its length does not match channel 1's
        /// length box; otherwise it goes into tb_CH1Code.
        /// </summary>
        private void SerialPort_CH1Saoma_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                Thread.Sleep(50);
                int buffsize = this.SerialPort_CH1Saoma.BytesToRead;
                // A read of 0 or 1 byte is left unread in the port buffer and gets picked up with
                // the next DataReceived event.
                if (buffsize > 1)
                {
                    byte[] buff = new byte[buffsize];
                    SerialPort_CH1Saoma.Read(buff, 0, buffsize);

                    // Invoke blocks this serial thread until the UI thread has run the delegate,
                    // so a busy UI delays the next read on this port.
                    this.Invoke(new Action(() =>
                    {
                        string day = DateTime.Now.ToString();
                        // Encoding.Default turns the bytes into text using the system code page;
                        // spaces, CR and LF are stripped so a scanner's line ending never counts
                        // toward the length.
                        string CODE = Encoding.Default.GetString(buff).Replace(" ", "").Replace("\r", "").Replace("\n", "");
                        Console.WriteLine("扫码枪1串口收到:" + CODE);
                        if (tb_CH1Code.Text == CODE || tb_CH2Code.Text == CODE || tb_CH3Code.Text == CODE || tb_CH4Code.Text == CODE)
                        {
                            SerialPort_CH1Saoma.DiscardInBuffer();
                            return;
                        }
                        // Compares as strings: a 12-character code matches a box holding "12" or "
                        // 12 " but not "012", and a non-numeric length box matches nothing.
                        if (CODE.Length.ToString() == tb_CH1codeLeng.Text.Trim())
                        {
                            tb_CH1Code.Text = CODE;
                        }
                        // Discarding after each accepted or rejected scan drops any bytes that
                        // came in during processing, so a half-received next scan is lost rather
                        // than merged.
                        SerialPort_CH1Saoma.DiscardInBuffer();
                    }
                    ));
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                mxlLog.Instance.Error("串口扫码枪1接收函数 异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        /// <summary>
        /// Same read, decode and dedupe path for scanner 2, checking tb_CH2codeLeng and filling
        /// tb_CH2Code.
        /// </summary>
        private void SerialPort_CH2Saoma_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                Thread.Sleep(50);
                int buffsize = this.SerialPort_CH2Saoma.BytesToRead;
                if (buffsize > 1)
                {
                    byte[] buff = new byte[buffsize];
                    SerialPort_CH2Saoma.Read(buff, 0, buffsize);

                    this.Invoke(new Action(() =>
                    {
                        string day = DateTime.Now.ToString();
                        string CODE = Encoding.Default.GetString(buff).Replace(" ", "").Replace("\r", "").Replace("\n", "");
                        Console.WriteLine("扫码枪2串口收到:" + CODE);
                        if (tb_CH1Code.Text == CODE || tb_CH2Code.Text == CODE || tb_CH3Code.Text == CODE || tb_CH4Code.Text == CODE)
                        {
                            SerialPort_CH2Saoma.DiscardInBuffer();
                            return;
                        }
                        if (CODE.Length.ToString() == tb_CH2codeLeng.Text.Trim())
                        {
                            tb_CH2Code.Text = CODE;
                        }
                        SerialPort_CH2Saoma.DiscardInBuffer();
                    }
                    ));
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                mxlLog.Instance.Error("串口扫码枪2接收函数 异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        /// <summary>
        /// Same path for scanner 3, using channel 3's length box and code box.
        /// </summary>
        private void SerialPort_CH3Saoma_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                Thread.Sleep(50);
                int buffsize = this.SerialPort_CH3Saoma.BytesToRead;
                if (buffsize > 1)
                {
                    byte[] buff = new byte[buffsize];
                    SerialPort_CH3Saoma.Read(buff, 0, buffsize);

                    this.Invoke(new Action(() =>
                    {
                        string day = DateTime.Now.ToString();
                        string CODE = Encoding.Default.GetString(buff).Replace(" ", "").Replace("\r", "").Replace("\n", "");
                        Console.WriteLine("扫码枪3串口收到:" + CODE);
                        if (tb_CH1Code.Text == CODE || tb_CH2Code.Text == CODE || tb_CH3Code.Text == CODE || tb_CH4Code.Text == CODE)
                        {
                            SerialPort_CH3Saoma.DiscardInBuffer();
                            return;
                        }
                        if (CODE.Length.ToString() == tb_CH3codeLeng.Text.Trim())
                        {
                            tb_CH3Code.Text = CODE;
                        }
                        SerialPort_CH3Saoma.DiscardInBuffer();
                    }
                    ));
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                mxlLog.Instance.Error("串口扫码枪3接收函数 异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        /// <summary>
        /// Same path for scanner 4, using channel 4's length box and code box.
        /// </summary>
        private void SerialPort_CH4Saoma_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                Thread.Sleep(50);
                int buffsize = this.SerialPort_CH4Saoma.BytesToRead;
                if (buffsize > 1)
                {
                    byte[] buff = new byte[buffsize];
                    SerialPort_CH4Saoma.Read(buff, 0, buffsize);

                    this.Invoke(new Action(() =>
                    {
                        string day = DateTime.Now.ToString();
                        string CODE = Encoding.Default.GetString(buff).Replace(" ", "").Replace("\r", "").Replace("\n", "");
                        Console.WriteLine("扫码枪4串口收到:" + CODE);
                        if (tb_CH1Code.Text == CODE || tb_CH2Code.Text == CODE || tb_CH3Code.Text == CODE || tb_CH4Code.Text == CODE)
                        {
                            SerialPort_CH4Saoma.DiscardInBuffer();
                            return;
                        }
                        if (CODE.Length.ToString() == tb_CH4codeLeng.Text.Trim())
                        {
                            tb_CH4Code.Text = CODE;
                        }
                        SerialPort_CH4Saoma.DiscardInBuffer();
                    }
                    ));
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                mxlLog.Instance.Error("串口扫码枪4接收函数 异常 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        #endregion


        #region 扫码触发寄存器函数

        /// <summary>
        /// Runs each time the CH1 code text changes. A valid code, meaning the right length and not
        /// present in the other three boxes, starts the positive-pressure setup on the instrument
        /// and PLC and then the MES inbound check or its offline substitute. An invalid code is
        /// reported and cleared, and an empty box is given focus for the next scan.
        /// </summary>
        private void CH1Code_TextChanged(object sender, EventArgs e)
        {
            if (!StringEx.IsNullOrEmpty(tb_CH1Code.Text))
            {
                bool isLengthOK = tb_CH1Code.Text.Length.ToString() == tb_CH1codeLeng.Text.Trim();
                bool isUnique = (tb_CH1Code.Text != tb_CH2Code.Text) && (tb_CH1Code.Text != tb_CH3Code.Text) && (tb_CH1Code.Text != tb_CH4Code.Text);
                // Both flags are already computed, so the non-short-circuit & gives the same
                // result as && here.
                if (isLengthOK & isUnique)
                {
                    CH1NowMode = "正压";
                    // Loads the positive-pressure ("P") parameter set for channel 1 into the
                    // instrument from register 1006, before the PLC coils are written.
                    LL28CH1client.writeRegisters(1006, GetYiqiParam(1, "P").GetArray());
                    // Coil 1008 is cleared and coil 1000 takes the opmode of the same parameter
                    // set, in that order.
                    Slot_PLC_WriteCoil(1008, false);
                    Slot_PLC_WriteCoil(1000, GetYiqiParam(1, "P").opmode);
                    Console.WriteLine("CH1Code_TextChanged()");
                    if(m_MESswitch)
                        {//线程插入流程
                            string sn = tb_CH1Code.Text; // 在界面线程读取条码，后台任务只用这份
                            // The MES call runs off the UI thread so a slow server does not freeze
                            // scanning. Results come back through SetLabelText and SetUITextBox
                            // rather than by setting control properties directly.
                            Task.Run(() =>
                            {
                                var ruzhanResult = ruzhan(sn, m_ActionName, m_Tools);
                                if (ruzhanResult.pass)
                                {
                                    SetLabelText(this.lb_CH1MES_INstatus, "PASS", Color.Green);
                                    // Connected is checked before taking plcLock, and the write is
                                    // serialised with other users of plcLock; exceptions are
                                    // logged so a failed write does not end the task.
                                    if (HCPLC_client.Connected)
                                    {
                                        lock (plcLock)
                                        {
                                            try
                                            {
                                                // PLC register 10 gets 10 on inbound PASS and 0 on
                                                // NG, and the offline branch also writes 10, so to
                                                // the PLC offline mode looks the same as a pass.
                                                HCPLC_client.WriteSingleRegister(10, 10);
                                                mxlLog.Instance.Info("CH1入站 PLC写入10");
                                            }
                                            catch (Exception ex)
                                            {
                                                mxlLog.Instance.Error("CH1入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                            }

                                        }
                                    }
                                }
                                else
                                {
                                    SetLabelText(this.lb_CH1MES_INstatus, "NG", Color.Red);
                                    SetUITextBox(this.tb_CH1MainMessage, "CH1 入站NG:" + ruzhanResult.msg);
                                    if (HCPLC_client.Connected)
                                    {
                                        lock (plcLock)
                                        {
                                            try
                                            {
                                                HCPLC_client.WriteSingleRegister(10, 0);
                                                mxlLog.Instance.Info("CH1入站 PLC写入0");
                                            }
                                            catch (Exception ex)
                                            {
                                                mxlLog.Instance.Error("CH1入站 PLC写入0异常 ,行号" + ex.StackTrace + " ", ex);
                                            }

                                        }
                                    }
                                }
                                // The outbound status label is blanked after every inbound result,
                                // pass or NG.
                                SetLabelText(this.lb_CH1MES_OUTstatus, "");
                            });    //执行判定函数

                        }
                    else
                    {
                        // With MES offline no inbound check is made, and only the PLC register
                        // write happens, under the same lock.
                        if (HCPLC_client.Connected)
                        {
                            lock (plcLock)
                            {
                                try
                                {
                                    HCPLC_client.WriteSingleRegister(10, 10);
                                    mxlLog.Instance.Info("CH1入站 PLC写入10");
                                }
                                catch (Exception  ex)
                                {
                                    mxlLog.Instance.Error("CH1入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Only one reason is shown: a wrong length takes priority over a duplicate.
                    if (!isLengthOK) SetUITextBox(this.tb_CH1MainMessage,
                       string.Format("[CH1]当前条码长度{0},限定{1}", this.tb_CH1Code.Text.Length, this.tb_CH1codeLeng.Text));
                    else if (!isUnique) SetUITextBox(this.tb_CH1MainMessage, "[CH1]当前条码重复");

                    // Clearing rejects the code so the operator must rescan; the empty box then
                    // falls into the focus branch.
                    tb_CH1Code.Text = "";
                }
            }
            else
            {
                tb_CH1Code.Focus();
            }
        }

        /// <summary>
        /// Channel 2 version of the scan handler: same length and uniqueness checks. It loads
        /// GetYiqiParam(2, "P") into LL28CH2client at 1006, clears coil 1009, writes opmode to coil
        /// 1001, and uses PLC register 11 for the inbound result.
        /// </summary>
        private void CH2Code_TextChanged(object sender, EventArgs e)
        {
            if (!StringEx.IsNullOrEmpty(tb_CH2Code.Text))
            {
                bool isLengthOK = tb_CH2Code.Text.Length.ToString() == tb_CH2codeLeng.Text.Trim();
                bool isUnique = (tb_CH2Code.Text != tb_CH1Code.Text) && (tb_CH2Code.Text != tb_CH3Code.Text) && (tb_CH2Code.Text != tb_CH4Code.Text);
                if (isLengthOK & isUnique)
                {
                    CH2NowMode = "正压";
                    LL28CH2client.writeRegisters(1006, GetYiqiParam(2, "P").GetArray());
                    Slot_PLC_WriteCoil(1009, false);
                    Slot_PLC_WriteCoil(1001, GetYiqiParam(2, "P").opmode);
                    Console.WriteLine("CH2Code_TextChanged()");
                    if (m_MESswitch)
                        {//线程插入流程
                            string sn = tb_CH2Code.Text; // 在界面线程读取条码，后台任务只用这份
                            Task.Run(() =>
                            {
                                var ruzhanResult = ruzhan(sn, m_ActionName, m_Tools);
                                if (ruzhanResult.pass)
                                {
                                    SetLabelText(this.lb_CH2MES_INstatus, "PASS", Color.Green);
                                    if (HCPLC_client.Connected)
                                    {
                                        lock (plcLock)
                                        {
                                            try
                                            {
                                                // Register 11 is channel 2's counterpart of register
                                                // 10, using the same 10 for PASS or offline and 0
                                                // for NG.
                                                HCPLC_client.WriteSingleRegister(11, 10);
                                                mxlLog.Instance.Info("CH2入站 PLC写入10");
                                            }
                                            catch (Exception ex)
                                            {
                                                mxlLog.Instance.Error("CH2入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                            }

                                        }
                                    }
                                }
                                else
                                {
                                    SetLabelText(this.lb_CH2MES_INstatus, "NG", Color.Red);
                                    SetUITextBox(this.tb_CH2MainMessage, "CH2 入站NG:" + ruzhanResult.msg);
                                    if (HCPLC_client.Connected)
                                    {
                                        lock (plcLock)
                                        {
                                            try
                                            {
                                                HCPLC_client.WriteSingleRegister(11, 0);
                                                mxlLog.Instance.Info("CH2入站 PLC写入0");
                                            }
                                            catch (Exception ex)
                                            {
                                                mxlLog.Instance.Error("CH2入站 PLC写入0异常 ,行号" + ex.StackTrace + " ", ex);
                                            }

                                        }
                                    }
                                }
                                SetLabelText(this.lb_CH2MES_OUTstatus, "");
                            });    //执行判定函数

                        }
                    else
                    {
                        if (HCPLC_client.Connected)
                        {
                            lock (plcLock)
                            {
                                try
                                {
                                    HCPLC_client.WriteSingleRegister(11, 10);
                                    mxlLog.Instance.Info("CH2入站 PLC写入10");
                                }
                                catch (Exception  ex)
                                {
                                    mxlLog.Instance.Error("CH2入站 PLC写入10异常 ,行号" + ex.StackTrace + " ", ex);
                                }
                            }
                        }
                    }

                }
                else
                {
                    if (!isLengthOK) SetUITextBox(this.tb_CH2MainMessage,
                       string.Format("[CH2]当前条码长度{0},限定{1}", this.tb_CH2Code.Text.Length, this.tb_CH2codeLeng.Text));
                    else if (!isUnique) SetUITextBox(this.tb_CH2MainMessage, "[CH2]当前条码重复");

                    tb_CH2Code.Text = "";
                }
            }
            else
            {
                tb_CH2Code.Focus();
            }
        }



        #endregion
    }
}
