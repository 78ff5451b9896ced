/*
 * Lets the operator choose a serial port and baud rate for the PLC client held on the shared main
 * form instance Form1.f1, then connect, disconnect or refresh the port list. Load copies the
 * client's current settings and connection state into the controls. The button handlers change
 * that same shared client and wrap Connect and Disconnect in plcLock, so they do not overlap other
 * code that locks that object. The port, baud and connect controls stay disabled while the link is
 * up.
 */
using Sunny.UI;
using System;
using System.IO.Ports;
using System.Windows.Forms;


namespace SLC1_N
{
    /// <summary>
    ///  Form_PLC_Serialport.cs
    /// </summary>
    public partial class Form_PLC_Serialport : Form
    {
        public Form_PLC_Serialport()
        {
            InitializeComponent();
        }

        //PLC连接窗口打开，调用函数
        private void Form_PLC_Serialport_Load(object sender, EventArgs e)
        {
            // Form1.f1 and its client must already exist, since they are dereferenced here without
            // a null check.
            cb_PLCPortName.Text = Form1.f1.HCPLC_client.SerialPort;
            cb_PLCBaudRate.Text = Form1.f1.HCPLC_client.Baudrate.ToString();
            if (Form1.f1.HCPLC_client.Connected)
            {
                lb_PLCCom_status.Text = "已连接";
                lb_PLCCom_status.ForeColor = System.Drawing.Color.Green;
                bt_PLCConnect.Enabled = false;
                cb_PLCPortName.Enabled = false;
                cb_PLCBaudRate.Enabled = false;
            }
            else
            {
                lb_PLCCom_status.Text = "未连接";
                lb_PLCCom_status.ForeColor = System.Drawing.Color.Red;
                bt_PLCConnect.Enabled = true;
                cb_PLCPortName.Enabled = true;
                cb_PLCBaudRate.Enabled = true;
            }
        }
        //PLC连接按钮
        private void bt_PLCConnect_Click(object sender, EventArgs e)
        {
            // Any failure, including bad baud text or a port that will not open, goes to the catch
            // and is shown in the status label. The controls are left enabled so the operator can
            // try again.
            try
            {
                // 检查是否已经有连接
                if (Form1.f1.HCPLC_client != null && Form1.f1.HCPLC_client.Connected)
                {
                    lock (Form1.f1.plcLock)  // 使用锁定对象来同步对PLC的访问
                    {
                        // The old link is closed first so the new port name and baud rate take
                        // effect when Connect reopens it.
                        Form1.f1.HCPLC_client.Disconnect();  // 如果已经连接，先断开
                    }
                }

                // 设置串口参数
                Form1.f1.HCPLC_client.SerialPort = cb_PLCPortName.Text;
                // A non-numeric baud text throws here and is shown in the status label below.
                Form1.f1.HCPLC_client.Baudrate = Convert.ToInt32(cb_PLCBaudRate.Text);

                // 设置其他串口参数
                Form1.f1.HCPLC_client.Parity = System.IO.Ports.Parity.None;
                // No parity and two stop bits are fixed in code; only the port name and baud rate
                // come from the form.
                Form1.f1.HCPLC_client.StopBits = System.IO.Ports.StopBits.Two;

                // 使用锁定机制确保线程安全地连接
                lock (Form1.f1.plcLock)
                {
                    Form1.f1.HCPLC_client.Connect();  // 进行连接
                }

                // 如果连接成功，更新UI
                if (Form1.f1.HCPLC_client != null && Form1.f1.HCPLC_client.Connected)
                {
                    lb_PLCCom_status.Text = "已连接";
                    lb_PLCCom_status.ForeColor = System.Drawing.Color.Green;
                    cb_PLCPortName.Enabled = false;  // 禁用串口配置
                    cb_PLCBaudRate.Enabled = false;
                    bt_PLCConnect.Enabled = false;   // 禁用连接按钮

                    // SetValue is called only after Connected reports true, so a failed attempt
                    // leaves config.json untouched.
                    JsonConfig jsonConfig = new JsonConfig("config.json");
                    jsonConfig.SetValue("PLC_PortName", cb_PLCPortName.Text);
                    jsonConfig.SetValue("PLC_BaudRate", cb_PLCBaudRate.Text);
                    jsonConfig.SetValue("PLC_Mode", "Serial");

                }
            }
            catch (Exception ex)
            {
                // 输出连接异常信息
                Console.WriteLine("PLC连接异常: " + ex.Message);
                lb_PLCCom_status.Text = "连接失败：" + ex.Message;
                lb_PLCCom_status.ForeColor = System.Drawing.Color.Red;
            }
        }

        //PLC刷新端口按钮
        private void bt_PLCRefresh_Click(object sender, EventArgs e)
        {
            /* 定义接收字符串数组，存储可用串口名称   */
            cb_PLCPortName.Items.Clear();

            // The list is cleared first so repeated clicks do not add duplicate names.
            string[] str_PLC = SerialPort.GetPortNames();
            cb_PLCPortName.Items.AddRange(str_PLC);
        }
        //PLC断开按钮
        private void bt_PLCBreak_Click(object sender, EventArgs e)
        {
            // Disconnect is called only when the client is connected, but the controls below reset
            // to the disconnected state either way.
            if (Form1.f1.HCPLC_client.Connected)
            {
                lock (Form1.f1.plcLock)  // 使用锁定对象来同步对PLC的访问
                {
                    Form1.f1.HCPLC_client.Disconnect();
                }
            }
            lb_PLCCom_status.Text = "未连接";
            lb_PLCCom_status.ForeColor = System.Drawing.Color.Red;
            cb_PLCPortName.Enabled = true;
            cb_PLCBaudRate.Enabled = true;

            bt_PLCConnect.Enabled = true;
        }
    }
}
