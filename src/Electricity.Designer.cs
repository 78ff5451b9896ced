namespace SLC1_N
{
    partial class Electricity
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Channel = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_PorN = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_fulltime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_balantime = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_testtime1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_exhausttime = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_delaytime1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_delaytime2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_relievedelay = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_evolume = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_fptoplimit = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_fplowlimit = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_balanpremax = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_balanpremin = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_leaktoplimit = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_leaklowlimit = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cb_punit = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_lunit = new System.Windows.Forms.ComboBox();
            this.chk_opmode = new System.Windows.Forms.CheckBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.cb_Channel);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.cb_PorN);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(20, 13);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(700, 90);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "通道选择";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 48);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "通道";
            // 
            // cb_Channel
            // 
            this.cb_Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Channel.FormattingEnabled = true;
            this.cb_Channel.Items.AddRange(new object[] {
            "CH1",
            "CH2",
            "CH3",
            "CH4"});
            this.cb_Channel.Location = new System.Drawing.Point(100, 44);
            this.cb_Channel.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Channel.Name = "cb_Channel";
            this.cb_Channel.Size = new System.Drawing.Size(137, 24);
            this.cb_Channel.TabIndex = 1;
            this.cb_Channel.SelectedIndexChanged += new System.EventHandler(this.cb_ParamSelect_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 48);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "正压/负压";
            // 
            // cb_PorN
            // 
            this.cb_PorN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PorN.FormattingEnabled = true;
            this.cb_PorN.Items.AddRange(new object[] {
            "正压",
            "负压"});
            this.cb_PorN.Location = new System.Drawing.Point(390, 44);
            this.cb_PorN.Margin = new System.Windows.Forms.Padding(4);
            this.cb_PorN.Name = "cb_PorN";
            this.cb_PorN.Size = new System.Drawing.Size(137, 24);
            this.cb_PorN.TabIndex = 3;
            this.cb_PorN.SelectedIndexChanged += new System.EventHandler(this.cb_ParamSelect_SelectedIndexChanged);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.label3);
            this.uiGroupBox2.Controls.Add(this.tb_fulltime);
            this.uiGroupBox2.Controls.Add(this.label4);
            this.uiGroupBox2.Controls.Add(this.tb_balantime);
            this.uiGroupBox2.Controls.Add(this.label5);
            this.uiGroupBox2.Controls.Add(this.tb_testtime1);
            this.uiGroupBox2.Controls.Add(this.label6);
            this.uiGroupBox2.Controls.Add(this.tb_exhausttime);
            this.uiGroupBox2.Controls.Add(this.label7);
            this.uiGroupBox2.Controls.Add(this.tb_delaytime1);
            this.uiGroupBox2.Controls.Add(this.label8);
            this.uiGroupBox2.Controls.Add(this.tb_delaytime2);
            this.uiGroupBox2.Controls.Add(this.label9);
            this.uiGroupBox2.Controls.Add(this.tb_relievedelay);
            this.uiGroupBox2.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox2.Location = new System.Drawing.Point(20, 110);
            this.uiGroupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox2.Size = new System.Drawing.Size(340, 355);
            this.uiGroupBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox2.TabIndex = 1;
            this.uiGroupBox2.Text = "时间参数（0.1s）";
            this.uiGroupBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 54);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "充气时间";
            // 
            // tb_fulltime
            // 
            this.tb_fulltime.Location = new System.Drawing.Point(170, 50);
            this.tb_fulltime.Margin = new System.Windows.Forms.Padding(4);
            this.tb_fulltime.Name = "tb_fulltime";
            this.tb_fulltime.Size = new System.Drawing.Size(140, 26);
            this.tb_fulltime.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 96);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "平衡时间";
            // 
            // tb_balantime
            // 
            this.tb_balantime.Location = new System.Drawing.Point(170, 92);
            this.tb_balantime.Margin = new System.Windows.Forms.Padding(4);
            this.tb_balantime.Name = "tb_balantime";
            this.tb_balantime.Size = new System.Drawing.Size(140, 26);
            this.tb_balantime.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 138);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "检测时间";
            // 
            // tb_testtime1
            // 
            this.tb_testtime1.Location = new System.Drawing.Point(170, 134);
            this.tb_testtime1.Margin = new System.Windows.Forms.Padding(4);
            this.tb_testtime1.Name = "tb_testtime1";
            this.tb_testtime1.Size = new System.Drawing.Size(140, 26);
            this.tb_testtime1.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 180);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "排气时间";
            // 
            // tb_exhausttime
            // 
            this.tb_exhausttime.Location = new System.Drawing.Point(170, 176);
            this.tb_exhausttime.Margin = new System.Windows.Forms.Padding(4);
            this.tb_exhausttime.Name = "tb_exhausttime";
            this.tb_exhausttime.Size = new System.Drawing.Size(140, 26);
            this.tb_exhausttime.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 222);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 16);
            this.label7.TabIndex = 8;
            this.label7.Text = "延时1";
            // 
            // tb_delaytime1
            // 
            this.tb_delaytime1.Location = new System.Drawing.Point(170, 218);
            this.tb_delaytime1.Margin = new System.Windows.Forms.Padding(4);
            this.tb_delaytime1.Name = "tb_delaytime1";
            this.tb_delaytime1.Size = new System.Drawing.Size(140, 26);
            this.tb_delaytime1.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 264);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 16);
            this.label8.TabIndex = 10;
            this.label8.Text = "延时2";
            // 
            // tb_delaytime2
            // 
            this.tb_delaytime2.Location = new System.Drawing.Point(170, 260);
            this.tb_delaytime2.Margin = new System.Windows.Forms.Padding(4);
            this.tb_delaytime2.Name = "tb_delaytime2";
            this.tb_delaytime2.Size = new System.Drawing.Size(140, 26);
            this.tb_delaytime2.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 306);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 16);
            this.label9.TabIndex = 12;
            this.label9.Text = "泄压延时";
            // 
            // tb_relievedelay
            // 
            this.tb_relievedelay.Location = new System.Drawing.Point(170, 302);
            this.tb_relievedelay.Margin = new System.Windows.Forms.Padding(4);
            this.tb_relievedelay.Name = "tb_relievedelay";
            this.tb_relievedelay.Size = new System.Drawing.Size(140, 26);
            this.tb_relievedelay.TabIndex = 13;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.label10);
            this.uiGroupBox3.Controls.Add(this.tb_evolume);
            this.uiGroupBox3.Controls.Add(this.label11);
            this.uiGroupBox3.Controls.Add(this.tb_fptoplimit);
            this.uiGroupBox3.Controls.Add(this.label12);
            this.uiGroupBox3.Controls.Add(this.tb_fplowlimit);
            this.uiGroupBox3.Controls.Add(this.label13);
            this.uiGroupBox3.Controls.Add(this.tb_balanpremax);
            this.uiGroupBox3.Controls.Add(this.label14);
            this.uiGroupBox3.Controls.Add(this.tb_balanpremin);
            this.uiGroupBox3.Controls.Add(this.label15);
            this.uiGroupBox3.Controls.Add(this.tb_leaktoplimit);
            this.uiGroupBox3.Controls.Add(this.label16);
            this.uiGroupBox3.Controls.Add(this.tb_leaklowlimit);
            this.uiGroupBox3.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox3.Location = new System.Drawing.Point(380, 110);
            this.uiGroupBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox3.Size = new System.Drawing.Size(340, 355);
            this.uiGroupBox3.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox3.TabIndex = 2;
            this.uiGroupBox3.Text = "检测参数";
            this.uiGroupBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 54);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "等效容积";
            // 
            // tb_evolume
            // 
            this.tb_evolume.Location = new System.Drawing.Point(170, 50);
            this.tb_evolume.Margin = new System.Windows.Forms.Padding(4);
            this.tb_evolume.Name = "tb_evolume";
            this.tb_evolume.Size = new System.Drawing.Size(140, 26);
            this.tb_evolume.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(30, 96);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(87, 16);
            this.label11.TabIndex = 2;
            this.label11.Text = "充气压力上限";
            // 
            // tb_fptoplimit
            // 
            this.tb_fptoplimit.Location = new System.Drawing.Point(170, 92);
            this.tb_fptoplimit.Margin = new System.Windows.Forms.Padding(4);
            this.tb_fptoplimit.Name = "tb_fptoplimit";
            this.tb_fptoplimit.Size = new System.Drawing.Size(140, 26);
            this.tb_fptoplimit.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(30, 138);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(87, 16);
            this.label12.TabIndex = 4;
            this.label12.Text = "充气压力下限";
            // 
            // tb_fplowlimit
            // 
            this.tb_fplowlimit.Location = new System.Drawing.Point(170, 134);
            this.tb_fplowlimit.Margin = new System.Windows.Forms.Padding(4);
            this.tb_fplowlimit.Name = "tb_fplowlimit";
            this.tb_fplowlimit.Size = new System.Drawing.Size(140, 26);
            this.tb_fplowlimit.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(30, 180);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(87, 16);
            this.label13.TabIndex = 6;
            this.label13.Text = "平衡压差上限";
            // 
            // tb_balanpremax
            // 
            this.tb_balanpremax.Location = new System.Drawing.Point(170, 176);
            this.tb_balanpremax.Margin = new System.Windows.Forms.Padding(4);
            this.tb_balanpremax.Name = "tb_balanpremax";
            this.tb_balanpremax.Size = new System.Drawing.Size(140, 26);
            this.tb_balanpremax.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(30, 222);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 16);
            this.label14.TabIndex = 8;
            this.label14.Text = "平衡压差下限";
            // 
            // tb_balanpremin
            // 
            this.tb_balanpremin.Location = new System.Drawing.Point(170, 218);
            this.tb_balanpremin.Margin = new System.Windows.Forms.Padding(4);
            this.tb_balanpremin.Name = "tb_balanpremin";
            this.tb_balanpremin.Size = new System.Drawing.Size(140, 26);
            this.tb_balanpremin.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(30, 264);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 16);
            this.label15.TabIndex = 10;
            this.label15.Text = "泄漏量上限";
            // 
            // tb_leaktoplimit
            // 
            this.tb_leaktoplimit.Location = new System.Drawing.Point(170, 260);
            this.tb_leaktoplimit.Margin = new System.Windows.Forms.Padding(4);
            this.tb_leaktoplimit.Name = "tb_leaktoplimit";
            this.tb_leaktoplimit.Size = new System.Drawing.Size(140, 26);
            this.tb_leaktoplimit.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(30, 306);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 16);
            this.label16.TabIndex = 12;
            this.label16.Text = "泄漏量下限";
            // 
            // tb_leaklowlimit
            // 
            this.tb_leaklowlimit.Location = new System.Drawing.Point(170, 302);
            this.tb_leaklowlimit.Margin = new System.Windows.Forms.Padding(4);
            this.tb_leaklowlimit.Name = "tb_leaklowlimit";
            this.tb_leaklowlimit.Size = new System.Drawing.Size(140, 26);
            this.tb_leaklowlimit.TabIndex = 13;
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.label17);
            this.uiGroupBox4.Controls.Add(this.cb_punit);
            this.uiGroupBox4.Controls.Add(this.label18);
            this.uiGroupBox4.Controls.Add(this.cb_lunit);
            this.uiGroupBox4.Controls.Add(this.chk_opmode);
            this.uiGroupBox4.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox4.Location = new System.Drawing.Point(20, 472);
            this.uiGroupBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox4.Size = new System.Drawing.Size(700, 90);
            this.uiGroupBox4.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox4.TabIndex = 3;
            this.uiGroupBox4.Text = "单位与模式";
            this.uiGroupBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(30, 48);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "压力单位";
            // 
            // cb_punit
            // 
            this.cb_punit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_punit.FormattingEnabled = true;
            this.cb_punit.Items.AddRange(new object[] {
            "Pa",
            "KPa",
            "MPa",
            "bar",
            "Psi",
            "kg/cm^2",
            "atm",
            "mmHg"});
            this.cb_punit.Location = new System.Drawing.Point(110, 44);
            this.cb_punit.Margin = new System.Windows.Forms.Padding(4);
            this.cb_punit.Name = "cb_punit";
            this.cb_punit.Size = new System.Drawing.Size(110, 24);
            this.cb_punit.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(260, 48);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 16);
            this.label18.TabIndex = 2;
            this.label18.Text = "泄漏单位";
            // 
            // cb_lunit
            // 
            this.cb_lunit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_lunit.FormattingEnabled = true;
            this.cb_lunit.Items.AddRange(new object[] {
            "Pa",
            "KPa",
            "mbar",
            "atm",
            "sccm",
            "ccm3/s",
            "Pa/s"});
            this.cb_lunit.Location = new System.Drawing.Point(340, 44);
            this.cb_lunit.Margin = new System.Windows.Forms.Padding(4);
            this.cb_lunit.Name = "cb_lunit";
            this.cb_lunit.Size = new System.Drawing.Size(110, 24);
            this.cb_lunit.TabIndex = 3;
            // 
            // chk_opmode
            // 
            this.chk_opmode.AutoSize = true;
            this.chk_opmode.Location = new System.Drawing.Point(510, 47);
            this.chk_opmode.Margin = new System.Windows.Forms.Padding(4);
            this.chk_opmode.Name = "chk_opmode";
            this.chk_opmode.Size = new System.Drawing.Size(91, 20);
            this.chk_opmode.TabIndex = 4;
            this.chk_opmode.Text = "测试模式";
            this.chk_opmode.UseVisualStyleBackColor = true;
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(307, 575);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(125, 45);
            this.bt_Save.TabIndex = 4;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // Electricity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(740, 635);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox4);
            this.Controls.Add(this.bt_Save);
            this.Name = "Electricity";
            this.Text = "测试参数";
            this.Load += new System.EventHandler(this.Electricity_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UIGroupBox uiGroupBox3;
        private Sunny.UI.UIGroupBox uiGroupBox4;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cb_Channel;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cb_PorN;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tb_fulltime;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tb_balantime;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tb_testtime1;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tb_exhausttime;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tb_delaytime1;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tb_delaytime2;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox tb_relievedelay;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox tb_evolume;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tb_fptoplimit;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox tb_fplowlimit;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox tb_balanpremax;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox tb_balanpremin;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox tb_leaktoplimit;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox tb_leaklowlimit;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.ComboBox cb_punit;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.ComboBox cb_lunit;
        public System.Windows.Forms.CheckBox chk_opmode;
        private System.Windows.Forms.Button bt_Save;
    }
}
