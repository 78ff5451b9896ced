using System;
using System.Windows.Forms;
using SLC1_N.Common;


namespace SLC1_N
{
    /// <summary>
    ///  Electricity.cs  测试参数：按通道和正压/负压编辑仪器测试参数
    /// </summary>
    public partial class Electricity : Form
    {
        /// <summary>Form1 connects this to Slot_PLC_WriteCoil when it opens the form.</summary>
        public event Form1.MySignalHandler Signal_PLC_WriteCoil;

        public Electricity()
        {
            InitializeComponent();
        }

        //测试参数窗口打开，显示CH1正压的当前参数
        private void Electricity_Load(object sender, EventArgs e)
        {
            cb_Channel.SelectedIndex = 0;
            cb_PorN.SelectedIndex = 0;
            ShowParam();
        }

        //切换通道或正压/负压，显示对应的当前参数
        private void cb_ParamSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowParam();
        }

        /// <summary>
        /// Shows the live values the test cycle uses, not the stored ones.
        /// </summary>
        private void ShowParam()
        {
            if (cb_Channel.SelectedIndex < 0 || cb_PorN.SelectedIndex < 0) return;
            yiqiParam p = Form1.f1.GetYiqiParam(cb_Channel.SelectedIndex + 1, cb_PorN.SelectedIndex == 0 ? "P" : "N");

            tb_fulltime.Text = p.fulltime.ToString();
            tb_balantime.Text = p.balantime.ToString();
            tb_testtime1.Text = p.testtime1.ToString();
            tb_exhausttime.Text = p.exhausttime.ToString();
            tb_delaytime1.Text = p.delaytime1.ToString();
            tb_delaytime2.Text = p.delaytime2.ToString();
            tb_relievedelay.Text = p.relievedelay.ToString();
            tb_evolume.Text = p.evolume.ToString();
            tb_fptoplimit.Text = p.fptoplimit.ToString();
            tb_fplowlimit.Text = p.fplowlimit.ToString();
            tb_balanpremax.Text = p.balanpremax.ToString();
            tb_balanpremin.Text = p.balanpremin.ToString();
            tb_leaktoplimit.Text = p.leaktoplimit.ToString();
            tb_leaklowlimit.Text = p.leaklowlimit.ToString();
            // A unit code with no entry in the list leaves the box empty; saving then asks for one.
            cb_punit.SelectedIndex = p.punit >= 0 && p.punit < cb_punit.Items.Count ? p.punit : -1;
            cb_lunit.SelectedIndex = p.lunit >= 0 && p.lunit < cb_lunit.Items.Count ? p.lunit : -1;
            chk_opmode.Checked = p.opmode;
        }

        /// <summary>
        /// Writes p to config.json under the keys yiqiParamInit reads ("{ch}{P|N}{field}1"),
        /// copies it field by field into the live object from GetYiqiParam, then sends the
        /// channel's mode coil (1000..1003 for CH1..CH4) with the P set's opmode, as the reset
        /// path does. Any PorN other than "P" means N, as in GetYiqiParam.
        /// </summary>
        public void Save(int ch, string PorN, yiqiParam p)
        {
            string PN = PorN == "P" ? "P" : "N";
            string key = ch + PN;
            int opNumber = 1;

            // Times and limits are stored as strings, since yiqiParamInit reads them with
            // GetValue<string>; units and mode keep their JSON types.
            JsonConfig json = new JsonConfig("config.json");
            json.SetValue(key + "fulltime" + opNumber, p.fulltime.ToString());
            json.SetValue(key + "balantime" + opNumber, p.balantime.ToString());
            json.SetValue(key + "testtime1" + opNumber, p.testtime1.ToString());
            json.SetValue(key + "exhausttime" + opNumber, p.exhausttime.ToString());
            json.SetValue(key + "delaytime1" + opNumber, p.delaytime1.ToString());
            json.SetValue(key + "delaytime2" + opNumber, p.delaytime2.ToString());
            json.SetValue(key + "relievedelay" + opNumber, p.relievedelay.ToString());
            json.SetValue(key + "evolume" + opNumber, p.evolume.ToString());
            json.SetValue(key + "fptoplimit" + opNumber, p.fptoplimit.ToString());
            json.SetValue(key + "fplowlimit" + opNumber, p.fplowlimit.ToString());
            json.SetValue(key + "balanpremax" + opNumber, p.balanpremax.ToString());
            json.SetValue(key + "balanpremin" + opNumber, p.balanpremin.ToString());
            json.SetValue(key + "leaktoplimit" + opNumber, p.leaktoplimit.ToString());
            json.SetValue(key + "leaklowlimit" + opNumber, p.leaklowlimit.ToString());
            json.SetValue(key + "punit" + opNumber, p.punit);
            json.SetValue(key + "lunit" + opNumber, p.lunit);
            json.SetValue(key + "opmode" + opNumber, p.opmode);

            // The live object is shared with the test cycle, so it is updated in place.
            yiqiParam live = Form1.f1.GetYiqiParam(ch, PN);
            live.fulltime = p.fulltime;
            live.balantime = p.balantime;
            live.testtime1 = p.testtime1;
            live.exhausttime = p.exhausttime;
            live.delaytime1 = p.delaytime1;
            live.delaytime2 = p.delaytime2;
            live.relievedelay = p.relievedelay;
            live.evolume = p.evolume;
            live.fptoplimit = p.fptoplimit;
            live.fplowlimit = p.fplowlimit;
            live.balanpremax = p.balanpremax;
            live.balanpremin = p.balanpremin;
            live.leaktoplimit = p.leaktoplimit;
            live.leaklowlimit = p.leaklowlimit;
            live.punit = p.punit;
            live.lunit = p.lunit;
            live.opmode = p.opmode;
            mxlLog.Instance.Info("测试参数保存 CH" + ch + " " + PN);

            Signal_PLC_WriteCoil?.Invoke(999 + ch, Form1.f1.GetYiqiParam(ch, "P").opmode);  //切换测试模式
        }

        //保存按钮
        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (cb_Channel.SelectedIndex < 0 || cb_PorN.SelectedIndex < 0) return;
            yiqiParam p = new yiqiParam();
            if (!ReadInt(tb_fulltime, "充气时间", out p.fulltime)) return;
            if (!ReadInt(tb_balantime, "平衡时间", out p.balantime)) return;
            if (!ReadInt(tb_testtime1, "检测时间", out p.testtime1)) return;
            if (!ReadInt(tb_exhausttime, "排气时间", out p.exhausttime)) return;
            if (!ReadInt(tb_delaytime1, "延时1", out p.delaytime1)) return;
            if (!ReadInt(tb_delaytime2, "延时2", out p.delaytime2)) return;
            if (!ReadInt(tb_relievedelay, "泄压延时", out p.relievedelay)) return;
            if (!ReadFloat(tb_evolume, "等效容积", out p.evolume)) return;
            if (!ReadFloat(tb_fptoplimit, "充气压力上限", out p.fptoplimit)) return;
            if (!ReadFloat(tb_fplowlimit, "充气压力下限", out p.fplowlimit)) return;
            if (!ReadFloat(tb_balanpremax, "平衡压差上限", out p.balanpremax)) return;
            if (!ReadFloat(tb_balanpremin, "平衡压差下限", out p.balanpremin)) return;
            if (!ReadFloat(tb_leaktoplimit, "泄漏量上限", out p.leaktoplimit)) return;
            if (!ReadFloat(tb_leaklowlimit, "泄漏量下限", out p.leaklowlimit)) return;
            if (cb_punit.SelectedIndex < 0)
            {
                MessageBox.Show("请选择压力单位");
                return;
            }
            if (cb_lunit.SelectedIndex < 0)
            {
                MessageBox.Show("请选择泄漏单位");
                return;
            }
            p.punit = cb_punit.SelectedIndex;
            p.lunit = cb_lunit.SelectedIndex;
            p.opmode = chk_opmode.Checked;

            Save(cb_Channel.SelectedIndex + 1, cb_PorN.SelectedIndex == 0 ? "P" : "N", p);
        }

        private static bool ReadInt(TextBox tb, string caption, out int value)
        {
            if (int.TryParse(tb.Text.Trim(), out value)) return true;
            MessageBox.Show(caption + " 数值无效：" + tb.Text);
            tb.Focus();
            return false;
        }

        private static bool ReadFloat(TextBox tb, string caption, out float value)
        {
            if (float.TryParse(tb.Text.Trim(), out value)) return true;
            MessageBox.Show(caption + " 数值无效：" + tb.Text);
            tb.Focus();
            return false;
        }
    }
}
