using System;
using System.Windows.Forms;


namespace SLC1_N
{
    /// <summary>
    ///  Form_SaomaSet.cs
    /// </summary>
    public partial class Form_SaomaSet : Form
    {
        /// <summary>
        /// page is the Name of the tab shown first: "SerialPort" or "TCP". Any other value keeps
        /// the first tab.
        /// </summary>
        public Form_SaomaSet(string page)
        {
            InitializeComponent();
            foreach (TabPage tp in tabControl1.TabPages)
            {
                if (tp.Name == page)
                {
                    tabControl1.SelectedTab = tp;
                }
            }
        }

        //扫码器设置窗口打开，显示已保存的设置
        private void Form_SaomaSet_Load(object sender, EventArgs e)
        {
            JsonConfig json = new JsonConfig("config.json");

            // Defaults match SerialPort_Saoma_Init and TCPSaoma_Init in Form1.
            ComboBox[] portNames = { cb_CH1PortName, cb_CH2PortName, cb_CH3PortName, cb_CH4PortName };
            ComboBox[] baudRates = { cb_CH1BaudRate, cb_CH2BaudRate, cb_CH3BaudRate, cb_CH4BaudRate };
            // The tab page field named SerialPort hides the System.IO.Ports type here.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            for (int i = 0; i < 4; i++)
            {
                int n = i + 1;
                string portName = json.GetValue<string>("SerialPort_CH" + n + "PortName", n == 1 ? "COM21" : "COM11");
                portNames[i].Items.Clear();
                portNames[i].Items.AddRange(ports);
                if (!string.IsNullOrEmpty(portName) && !portNames[i].Items.Contains(portName))
                {
                    portNames[i].Items.Add(portName);
                }
                portNames[i].Text = portName;
                baudRates[i].Text = json.GetValue<int>("SerialPort_CH" + n + "BaudRate", 9600).ToString();
            }

            tb_SaomaIP1.Text = json.GetValue<string>("Saoma_IP1", "127.0.0.1");
            tb_SaomaPort1.Text = json.GetValue<int>("Saoma_Port1", 51111).ToString();
            tb_SaomaIP2.Text = json.GetValue<string>("Saoma_IP2", "127.0.0.1");
            tb_SaomaPort2.Text = json.GetValue<int>("Saoma_Port2", 52222).ToString();
        }

        /// <summary>
        /// Saves SerialPort_CH{n}PortName and SerialPort_CH{n}BaudRate for CH1..CH4 (index 0 is
        /// CH1). The scanners read them only at start-up.
        /// </summary>
        public void SaveSerial(string[] portNames, int[] baudRates)
        {
            JsonConfig json = new JsonConfig("config.json");
            for (int i = 0; i < 4; i++)
            {
                json.SetValue("SerialPort_CH" + (i + 1) + "PortName", portNames[i]);
                json.SetValue("SerialPort_CH" + (i + 1) + "BaudRate", baudRates[i]);
            }
        }

        /// <summary>
        /// Saves Saoma_IP1/Saoma_Port1 and Saoma_IP2/Saoma_Port2. Returns false and saves nothing
        /// when an address is not a dotted IPv4 address or a port is outside 1..65535.
        /// </summary>
        public bool SaveTcp(string ip1, int port1, string ip2, int port2)
        {
            if (!Form_NetworkSet.IsIPv4(ip1?.Trim()) || !Form_NetworkSet.IsIPv4(ip2?.Trim()) || port1 < 1 || port1 > 65535 || port2 < 1 || port2 > 65535)
            {
                return false;
            }
            JsonConfig json = new JsonConfig("config.json");
            json.SetValue("Saoma_IP1", ip1.Trim());
            json.SetValue("Saoma_Port1", port1);
            json.SetValue("Saoma_IP2", ip2.Trim());
            json.SetValue("Saoma_Port2", port2);
            return true;
        }

        //保存按钮
        private void bt_Save_Click(object sender, EventArgs e)
        {
            ComboBox[] portNames = { cb_CH1PortName, cb_CH2PortName, cb_CH3PortName, cb_CH4PortName };
            ComboBox[] baudRates = { cb_CH1BaudRate, cb_CH2BaudRate, cb_CH3BaudRate, cb_CH4BaudRate };
            string[] names = new string[4];
            int[] bauds = new int[4];
            for (int i = 0; i < 4; i++)
            {
                names[i] = portNames[i].Text.Trim();
                if (!int.TryParse(baudRates[i].Text.Trim(), out bauds[i]) || bauds[i] <= 0)
                {
                    MessageBox.Show("CH" + (i + 1) + " 波特率无效");
                    return;
                }
            }

            int port1, port2;
            if (!int.TryParse(tb_SaomaPort1.Text.Trim(), out port1) || !int.TryParse(tb_SaomaPort2.Text.Trim(), out port2))
            {
                MessageBox.Show("端口号无效");
                return;
            }
            // TCP settings are checked first so that a refused address saves nothing.
            if (!SaveTcp(tb_SaomaIP1.Text.Trim(), port1, tb_SaomaIP2.Text.Trim(), port2))
            {
                MessageBox.Show("IP地址或端口号无效");
                return;
            }
            SaveSerial(names, bauds);
            mxlLog.Instance.Info("扫码器设置已保存");
        }
    }
}
