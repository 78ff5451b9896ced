/*
 * Edits the test-data save settings. On load it copies the Excel, TXT and CSV flags and the folder
 * path from Form1.f1.filesave into the controls. Save writes the chosen values back there and into
 * config.json, and the Browse button only fills the path box.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 存储设置：测试数据保存格式（Excel / TXT / CSV）与存储路径。
    /// </summary>
    public partial class Form_Save : Form
    {
        public Form_Save()
        {
            InitializeComponent();
        }

        //存储设置窗口打开，显示当前设置
        private void Form_Save_Load(object sender, EventArgs e)
        {
            // When either object is null, the controls keep their designer defaults and nothing is
            // read.
            if (Form1.f1 == null || Form1.f1.filesave == null) return;
            cb_Excel.Checked = Form1.f1.filesave.Excel;
            cb_TXT.Checked = Form1.f1.filesave.TXT;
            cb_CSV.Checked = Form1.f1.filesave.CSV;
            tb_Path.Text = Form1.f1.filesave.Path;
        }

        /// <summary>
        /// 立即更新主界面的存储设置，并写入 config.json（Save_Excel、Save_TXT、Save_CSV、Save_Path）。
        /// </summary>
        public void Save(bool excel, bool txt, bool csv, string path)
        {
            // A null path becomes an empty string, so Save_Path is always stored as a string.
            if (path == null) path = "";
            if (Form1.f1 != null && Form1.f1.filesave != null)
            {
                Form1.f1.filesave.Excel = excel;
                Form1.f1.filesave.TXT = txt;
                Form1.f1.filesave.CSV = csv;
                Form1.f1.filesave.Path = path;
            }

            // Each SetValue call below reloads and rewrites config.json, so the four keys cost
            // four file writes. The in-memory update above has already happened even if one of
            // these writes throws.
            JsonConfig jsoncfg = new JsonConfig("config.json"); //读取配置文件
            jsoncfg.SetValue("Save_Excel", excel);
            jsoncfg.SetValue("Save_TXT", txt);
            jsoncfg.SetValue("Save_CSV", csv);
            jsoncfg.SetValue("Save_Path", path);
        }

        //浏览按钮，选择存储文件夹
        private void bt_Browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "选择存储文件夹";
                if (System.IO.Directory.Exists(tb_Path.Text)) fbd.SelectedPath = tb_Path.Text;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    tb_Path.Text = fbd.SelectedPath;
                }
            }
        }

        //保存按钮
        private void bt_Save_Click(object sender, EventArgs e)
        {
            Save(cb_Excel.Checked, cb_TXT.Checked, cb_CSV.Checked, tb_Path.Text.Trim());
            MessageBox.Show("保存成功！");
        }
    }
}
