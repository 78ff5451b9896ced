/*
 * Changes a role's password. The Save button first checks the two entries. SetPassword then
 * validates the role against the four combo names and stores the password in config.json under
 * "Pwd_" plus the role.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 权限设置：修改各角色的登录密码，写入 config.json 的 Pwd_角色。
    /// </summary>
    public partial class UserManagement : Form
    {
        public UserManagement()
        {
            InitializeComponent();
        }

        //权限设置窗口打开，默认选中第一个角色
        private void UserManagement_Load(object sender, EventArgs e)
        {
            // With the first item selected in this drop-down list, cb_Role.Text already holds a
            // role name when Save is clicked.
            if (cb_Role.Items.Count > 0) cb_Role.SelectedIndex = 0;
        }

        /// <summary>
        /// 保存角色密码：角色无效、密码为空或两次输入不一致时返回 false，不写配置。
        /// </summary>
        public bool SetPassword(string role, string pwd, string confirm)
        {
            // Only these four exact names pass, matching the combo box items; any other text,
            // including empty, returns false.
            if (role != "操作员" && role != "工程师" && role != "管理员" && role != "厂商") return false;
            if (string.IsNullOrEmpty(pwd) || pwd != confirm) return false;

            JsonConfig jsoncfg = new JsonConfig("config.json"); //读取配置文件
            jsoncfg.SetValue("Pwd_" + role, pwd);
            mxlLog.Instance.Info("修改密码：" + role);
            return true;
        }

        //保存按钮
        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_NewPwd.Text))
            {
                MessageBox.Show("密码不能为空！");
                return;
            }
            if (tb_NewPwd.Text != tb_ConfirmPwd.Text)
            {
                MessageBox.Show("两次输入的密码不一致！");
                return;
            }
            // Empty and mismatched passwords are already rejected above, so a false result here
            // can only come from the role check.
            if (SetPassword(cb_Role.Text, tb_NewPwd.Text, tb_ConfirmPwd.Text))
            {
                tb_NewPwd.Text = "";
                tb_ConfirmPwd.Text = "";
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("请选择角色！");
            }
        }
    }
}
