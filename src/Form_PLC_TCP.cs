using System;
using System.Windows.Forms;


namespace SLC1_N
{
    /// <summary>
    ///  Form_PLC_TCP.cs
    /// </summary>
    public partial class Form_PLC_TCP : Form
    {
        public Form_PLC_TCP()
        {
            InitializeComponent();
        }

        //PLC网口配置窗口打开，调用函数
        private void Form_PLC_TCP_Load(object sender, EventArgs e)
        {
            // Shows the stored address; IP and port are editable only while disconnected.
            JsonConfig jsonConfig = new JsonConfig("config.json");
            tb_PLCIP.Text = jsonConfig.GetValue<string>("PLC_IP", "127.0.0.1");
            tb_PLCPort.Text = jsonConfig.GetValue<int>("PLC_Port", 502).ToString();
            SetStatus(Form1.f1.HCPLC_client != null && Form1.f1.HCPLC_client.Connected);
        }

        /// <summary>
        /// Connects HCPLC_client by Modbus TCP. PLC_IP, PLC_Port and PLC_Mode = "TCP" are saved
        /// only after a successful connect, so a failed attempt keeps the stored settings.
        /// </summary>
        public bool ConnectPLC(string ip, int port)
        {
            try
            {
                // Held while the client is reconfigured, so no other holder of plcLock uses it
                // between the disconnect and the new connect.
                lock (Form1.f1.plcLock)
                {
                    if (Form1.f1.HCPLC_client.Connected)
                    {
                        Form1.f1.HCPLC_client.Disconnect();  // 如果已经连接，先断开
                    }
                    Form1.f1.HCPLC_client.SerialPort = null;  // 清除串口，使用网口连接
                    Form1.f1.HCPLC_client.Connect(ip, port);
                }

                // If Connected is false without an exception, the status shows 未连接 and nothing is
                // logged or saved.
                if (Form1.f1.HCPLC_client.Connected)
                {
                    SetStatus(true);
                    JsonConfig jsonConfig = new JsonConfig("config.json");
                    jsonConfig.SetValue("PLC_IP", ip);
                    jsonConfig.SetValue("PLC_Port", port);
                    jsonConfig.SetValue("PLC_Mode", "TCP");
                    mxlLog.Instance.Info("PLC网口连接成功 " + ip + ":" + port);
                    return true;
                }
                SetStatus(false);
                return false;
            }
            catch (Exception ex)
            {
                // 输出连接异常信息
                mxlLog.Instance.Error("PLC网口连接异常 " + ip + ":" + port, ex);
                // SetStatus runs first so the fields unlock, then its text is replaced by the
                // exception message.
                SetStatus(false);
                lb_PLCTCP_status.Text = "连接失败：" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The status resets even when no link was open, so this also unlocks the fields.
        /// </summary>
        public void DisconnectPLC()
        {
            try
            {
                lock (Form1.f1.plcLock)  // 使用锁定对象来同步对PLC的访问
                {
                    if (Form1.f1.HCPLC_client.Connected)
                    {
                        Form1.f1.HCPLC_client.Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed disconnect is only logged; the form still ends showing 未连接.
                mxlLog.Instance.Error("PLC断开异常", ex);
            }
            SetStatus(false);
        }

        //PLC连接按钮
        private void bt_PLCConnect_Click(object sender, EventArgs e)
        {
            int port;
            // The port must parse and lie in 1..65535, so "70000" or "abc" shows 端口号无效 and no
            // connect is tried. The IP is passed trimmed but otherwise as typed.
            if (!int.TryParse(tb_PLCPort.Text.Trim(), out port) || port < 1 || port > 65535)
            {
                SetStatus(false);
                lb_PLCTCP_status.Text = "端口号无效";
                return;
            }
            ConnectPLC(tb_PLCIP.Text.Trim(), port);
        }

        //PLC断开按钮
        private void bt_PLCBreak_Click(object sender, EventArgs e)
        {
            DisconnectPLC();
        }

        private void SetStatus(bool connected)
        {
            if (connected)
            {
                lb_PLCTCP_status.Text = "已连接";
                lb_PLCTCP_status.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                lb_PLCTCP_status.Text = "未连接";
                lb_PLCTCP_status.ForeColor = System.Drawing.Color.Red;
            }
            // Address, port and connect button are locked while connected; the disconnect button
            // stays enabled in both states.
            tb_PLCIP.Enabled = !connected;
            tb_PLCPort.Enabled = !connected;
            bt_PLCConnect.Enabled = !connected;
        }
    }
}
