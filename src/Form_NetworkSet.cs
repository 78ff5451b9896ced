/*
 * Edits the instrument IP address and auto-reconnect flag for channels CH1 to CH4. Load copies the
 * current values from the main form Form1.f1 into the boxes. The save button gathers them into two
 * four-element arrays and checks each address with IsIPv4 so it can name the bad channel. It then
 * hands them to Save, which checks again, updates Form1.f1 and writes config.json.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 仪器网络设置：CH1~CH4 仪器的 IP 地址与自动重连开关。
    /// 保存后立即生效：timer_yiqiRun_Tick 下次重连时使用新的地址。
    /// </summary>
    public partial class Form_NetworkSet : Form
    {
        public Form_NetworkSet()
        {
            InitializeComponent();
        }

        //仪器网络设置窗口打开，显示当前设置
        private void Form_NetworkSet_Load(object sender, EventArgs e)
        {
            // Without a main form, the boxes keep their designer defaults.
            if (Form1.f1 == null) return;
            tb_CH1IP.Text = Form1.f1.ch1ipaddress;
            tb_CH2IP.Text = Form1.f1.ch2ipaddress;
            tb_CH3IP.Text = Form1.f1.ch3ipaddress;
            tb_CH4IP.Text = Form1.f1.ch4ipaddress;
            cb_CH1AutoConnect.Checked = Form1.f1.ch1AutoConnect;
            cb_CH2AutoConnect.Checked = Form1.f1.ch2AutoConnect;
            cb_CH3AutoConnect.Checked = Form1.f1.ch3AutoConnect;
            cb_CH4AutoConnect.Checked = Form1.f1.ch4AutoConnect;
        }

        /// <summary>
        /// 判断是否为 IPv4 地址（四段 0~255 的十进制数，如 192.168.1.10）。
        /// </summary>
        internal static bool IsIPv4(string ip)
        {
            // The text is checked as given: a leading or trailing space makes a part non-numeric,
            // so callers trim first.
            if (string.IsNullOrEmpty(ip)) return false;
            string[] parts = ip.Split('.');
            if (parts.Length != 4) return false;
            foreach (string part in parts)
            {
                // At most three digits per part keeps int.Parse in range; leading zeros pass, so
                // "010" reads as 10.
                if (part.Length == 0 || part.Length > 3) return false;
                foreach (char c in part)
                {
                    if (c < '0' || c > '9') return false;
                }
                if (int.Parse(part) > 255) return false;
            }
            return true;
        }

        /// <summary>
        /// 保存四个通道的 IP 与自动重连（数组长度均为 4，下标 0 为 CH1）。
        /// 有任一 IP 格式错误时返回 false，什么都不写；否则更新主界面字段并写入 config.json。
        /// </summary>
        public bool Save(string[] ips, bool[] autoConnect)
        {
            if (ips == null || autoConnect == null || ips.Length != 4 || autoConnect.Length != 4) return false;
            string[] ip = new string[4];
            for (int i = 0; i < 4; i++)
            {
                ip[i] = (ips[i] ?? "").Trim();
                if (!IsIPv4(ip[i])) return false;
            }

            // Without a main form, only config.json is updated.
            if (Form1.f1 != null)
            {
                Form1.f1.ch1ipaddress = ip[0];
                Form1.f1.ch2ipaddress = ip[1];
                Form1.f1.ch3ipaddress = ip[2];
                Form1.f1.ch4ipaddress = ip[3];
                Form1.f1.ch1AutoConnect = autoConnect[0];
                Form1.f1.ch2AutoConnect = autoConnect[1];
                Form1.f1.ch3AutoConnect = autoConnect[2];
                Form1.f1.ch4AutoConnect = autoConnect[3];
            }

            JsonConfig jsoncfg = new JsonConfig("config.json"); //读取配置文件
            for (int i = 0; i < 4; i++)
            {
                // Keys use the one-based channel number: index 2 writes CH3_IP and
                // CH3_AutoConnect.
                jsoncfg.SetValue("CH" + (i + 1) + "_IP", ip[i]);
                jsoncfg.SetValue("CH" + (i + 1) + "_AutoConnect", autoConnect[i]);
            }
            return true;
        }

        //保存按钮
        private void bt_Save_Click(object sender, EventArgs e)
        {
            string[] ips = { tb_CH1IP.Text, tb_CH2IP.Text, tb_CH3IP.Text, tb_CH4IP.Text };
            bool[] autoConnect = { cb_CH1AutoConnect.Checked, cb_CH2AutoConnect.Checked, cb_CH3AutoConnect.Checked, cb_CH4AutoConnect.Checked };
            for (int i = 0; i < 4; i++)
            {
                // Validated here so the message can name the channel; Save still gets the
                // untrimmed texts and trims them itself.
                if (!IsIPv4(ips[i].Trim()))
                {
                    MessageBox.Show("CH" + (i + 1) + " IP地址格式错误！");
                    return;
                }
            }
            if (Save(ips, autoConnect))
            {
                MessageBox.Show("保存成功！");
            }
        }
    }
}
