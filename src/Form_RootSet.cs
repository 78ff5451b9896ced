/*
 * Shows the two scanner switches stored in config.json when the form loads, and writes the
 * checkbox states back through Save when the button is pressed; each step opens its own
 * JsonConfig, so nothing is held between them.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 厂商配置：启动时是否初始化串口扫码枪、网口扫码枪（Form1_Load 读取，重启后生效）。
    /// </summary>
    public partial class Form_RootSet : Form
    {
        public Form_RootSet()
        {
            InitializeComponent();
        }

        //厂商配置窗口打开，显示当前配置
        private void Form_RootSet_Load(object sender, EventArgs e)
        {
            JsonConfig jsoncfg = new JsonConfig("config.json"); //读取配置文件
            cb_SerialSaoma.Checked = jsoncfg.GetValue<bool>("SerialSaoma_Enabled", false);
            // Missing keys fall back differently: the serial scanner defaults to off, the network
            // scanner to on.
            cb_TCPSaoma.Checked = jsoncfg.GetValue<bool>("TCPSaoma_Enabled", true);
        }

        /// <summary>
        /// 写入 config.json 的 SerialSaoma_Enabled、TCPSaoma_Enabled，下次启动时生效。
        /// </summary>
        public void Save(bool serialEnabled, bool tcpEnabled)
        {
            JsonConfig jsoncfg = new JsonConfig("config.json"); //读取配置文件
            jsoncfg.SetValue("SerialSaoma_Enabled", serialEnabled);
            jsoncfg.SetValue("TCPSaoma_Enabled", tcpEnabled);
        }

        //保存按钮
        private void bt_Save_Click(object sender, EventArgs e)
        {
            Save(cb_SerialSaoma.Checked, cb_TCPSaoma.Checked);
            // Shown once both values are set; nothing here restarts the scanners.
            MessageBox.Show("保存成功，重启后生效！");
        }
    }
}
