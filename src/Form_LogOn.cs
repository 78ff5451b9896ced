/*
 * Login: LogOn accepts only the four role names, compares the password with that role's "Pwd_"
 * entry read fresh from config.json on each call, and on a match updates the main form's user. The
 * login button closes the form on success; otherwise it clears and refocuses the password box.
 */
using System;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 登录窗口：选择角色并输入密码，密码保存在 config.json 的 Pwd_操作员、Pwd_工程师、Pwd_管理员、Pwd_厂商。
    /// </summary>
    public partial class Form_LogOn : Form
    {
        public Form_LogOn()
        {
            InitializeComponent();
        }

        //登录窗口打开，默认选中第一个角色
        private void Form_LogOn_Load(object sender, EventArgs e)
        {
            // The count check keeps SelectedIndex = 0 from throwing when the list is empty.
            if (cb_Role.Items.Count > 0) cb_Role.SelectedIndex = 0;
        }

        /// <summary>
        /// 校验角色密码，正确时切换主界面的当前角色并返回 true，错误时返回 false（不弹窗）。
        /// 未设置密码的角色（配置为空）用空密码即可登录。
        /// </summary>
        public bool LogOn(string role, string password)
        {
            if (role != "操作员" && role != "工程师" && role != "管理员" && role != "厂商") return false;

            JsonConfig jsoncfg = new JsonConfig("config.json"); //读取配置文件
            string pwd = jsoncfg.GetValue<string>("Pwd_" + role, "");
            if ((password ?? "") != pwd) return false;

            // With no main form, a correct password still returns true but changes no visible
            // user.
            if (Form1.f1 != null)
            {
                Form1.f1.User = role;
                Form1.f1.lb_User.Text = role;
                // 改变 TabIndex 触发 Admin_TabIndexChanged，厂商登录时启动 10 分钟自动注销
                Form1.f1.lb_User.TabIndex = Form1.f1.lb_User.TabIndex + 1;
            }
            mxlLog.Instance.Info("登录：" + role);
            return true;
        }

        //登录按钮
        private void bt_LogOn_Click(object sender, EventArgs e)
        {
            // With no role selected, Text is empty and fails the role check.
            if (LogOn(cb_Role.Text, tb_Password.Text))
            {
                this.Close();
            }
            else
            {
                MessageBox.Show("密码错误！");
                tb_Password.Text = "";
                tb_Password.Focus();
            }
        }

        //取消按钮
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
