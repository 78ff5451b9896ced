/*
 * Shows and saves the continuous-test switch and count. On load it copies the values from Form1.f1
 * into the controls. Save clamps the count, updates Form1.f1 and writes both keys to config.json.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 高级功能设置：连续测试开关与连续测试次数（1~999）。
    /// </summary>
    public partial class LeakCompensate : Form
    {
        public LeakCompensate()
        {
            InitializeComponent();
        }

        //高级功能设置窗口打开，显示当前设置
        private void LeakCompensate_Load(object sender, EventArgs e)
        {
            if (Form1.f1 == null) return;
            cb_ContinueTest.Checked = Form1.f1.m_ContinueTest;
            // 配置中的次数超出范围时按 1~999 显示，避免 NumericUpDown 抛异常
            nud_ContinueTestCount.Value = Math.Max(1, Math.Min(999, Form1.f1.m_ContinueTestCount));
        }

        /// <summary>
        /// 立即更新主界面的连续测试设置，并写入 config.json（ContinueTest、ContinueTestCount）。
        /// 次数限制在 1~999。
        /// </summary>
        public void Save(bool continueTest, int count)
        {
            // Clamps again so callers other than the button are also held to 1..999; for example 0
            // becomes 1 and 1500 becomes 999.
            count = Math.Max(1, Math.Min(999, count));
            if (Form1.f1 != null)
            {
                Form1.f1.m_ContinueTest = continueTest;
                Form1.f1.m_ContinueTestCount = count;
            }

            JsonConfig jsoncfg = new JsonConfig("config.json"); //读取配置文件
            jsoncfg.SetValue("ContinueTest", continueTest);
            jsoncfg.SetValue("ContinueTestCount", count);
        }

        //保存按钮
        private void bt_Save_Click(object sender, EventArgs e)
        {
            // The designer sets no decimal places on the spin box, so the cast to int loses
            // nothing.
            Save(cb_ContinueTest.Checked, (int)nud_ContinueTestCount.Value);
            MessageBox.Show("保存成功！");
        }
    }
}
