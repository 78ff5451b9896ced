using System;
using System.Windows.Forms;


namespace SLC1_N
{
    /// <summary>
    ///  Form_HQMESconfig.cs
    /// </summary>
    public partial class Form_HQMESconfig : Form
    {
        public Form_HQMESconfig()
        {
            InitializeComponent();
        }

        //MES设置窗口打开，显示当前值
        private void Form_HQMESconfig_Load(object sender, EventArgs e)
        {
            tb_ActionName.Text = Form1.m_ActionName;
            tb_Tools.Text = Form1.m_Tools;
            tb_LINE.Text = Form1.m_LINE;
        }

        /// <summary>
        /// Saves to config.json and applies to Form1's static fields at once, so the next
        /// ruzhan / chuzhan call uses the new values.
        /// </summary>
        public void Save(string actionName, string tools, string line)
        {
            JsonConfig jsonConfig = new JsonConfig("config.json");
            jsonConfig.SetValue("MES_ActionName", actionName);
            jsonConfig.SetValue("MES_Tools", tools);
            jsonConfig.SetValue("MES_LINE", line);

            Form1.m_ActionName = actionName;
            Form1.m_Tools = tools;
            Form1.m_LINE = line;
            mxlLog.Instance.Info("MES设置保存 工序名称:" + actionName + " 设备名称:" + tools + " 线别:" + line);
        }

        //保存按钮
        private void bt_Save_Click(object sender, EventArgs e)
        {
            Save(tb_ActionName.Text.Trim(), tb_Tools.Text.Trim(), tb_LINE.Text.Trim());
        }
    }
}
