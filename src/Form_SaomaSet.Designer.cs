namespace SLC1_N
{
    partial class Form_SaomaSet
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SerialPort = new System.Windows.Forms.TabPage();
            this.TCP = new System.Windows.Forms.TabPage();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_CH1PortName = new System.Windows.Forms.ComboBox();
            this.cb_CH1BaudRate = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_CH2PortName = new System.Windows.Forms.ComboBox();
            this.cb_CH2BaudRate = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_CH3PortName = new System.Windows.Forms.ComboBox();
            this.cb_CH3BaudRate = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_CH4PortName = new System.Windows.Forms.ComboBox();
            this.cb_CH4BaudRate = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_SaomaIP1 = new System.Windows.Forms.TextBox();
            this.tb_SaomaPort1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_SaomaIP2 = new System.Windows.Forms.TextBox();
            this.tb_SaomaPort2 = new System.Windows.Forms.TextBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.SerialPort.SuspendLayout();
            this.TCP.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.SerialPort);
            this.tabControl1.Controls.Add(this.TCP);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(460, 300);
            this.tabControl1.TabIndex = 0;
            // 
            // SerialPort
            // 
            this.SerialPort.BackColor = System.Drawing.Color.LightBlue;
            this.SerialPort.Controls.Add(this.uiGroupBox1);
            this.SerialPort.Location = new System.Drawing.Point(4, 26);
            this.SerialPort.Name = "SerialPort";
            this.SerialPort.Padding = new System.Windows.Forms.Padding(3);
            this.SerialPort.Size = new System.Drawing.Size(452, 270);
            this.SerialPort.TabIndex = 0;
            this.SerialPort.Text = "串口扫码枪";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.cb_CH1PortName);
            this.uiGroupBox1.Controls.Add(this.cb_CH1BaudRate);
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.cb_CH2PortName);
            this.uiGroupBox1.Controls.Add(this.cb_CH2BaudRate);
            this.uiGroupBox1.Controls.Add(this.label5);
            this.uiGroupBox1.Controls.Add(this.cb_CH3PortName);
            this.uiGroupBox1.Controls.Add(this.cb_CH3BaudRate);
            this.uiGroupBox1.Controls.Add(this.label6);
            this.uiGroupBox1.Controls.Add(this.cb_CH4PortName);
            this.uiGroupBox1.Controls.Add(this.cb_CH4BaudRate);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(6, 6);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(440, 258);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "串口扫码枪设置";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 45);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "端口号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 45);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "波特率";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 74);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "CH1";
            // 
            // cb_CH1PortName
            // 
            this.cb_CH1PortName.FormattingEnabled = true;
            this.cb_CH1PortName.Location = new System.Drawing.Point(90, 70);
            this.cb_CH1PortName.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH1PortName.Name = "cb_CH1PortName";
            this.cb_CH1PortName.Size = new System.Drawing.Size(137, 24);
            this.cb_CH1PortName.TabIndex = 3;
            // 
            // cb_CH1BaudRate
            // 
            this.cb_CH1BaudRate.FormattingEnabled = true;
            this.cb_CH1BaudRate.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cb_CH1BaudRate.Location = new System.Drawing.Point(250, 70);
            this.cb_CH1BaudRate.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH1BaudRate.Name = "cb_CH1BaudRate";
            this.cb_CH1BaudRate.Size = new System.Drawing.Size(137, 24);
            this.cb_CH1BaudRate.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 119);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "CH2";
            // 
            // cb_CH2PortName
            // 
            this.cb_CH2PortName.FormattingEnabled = true;
            this.cb_CH2PortName.Location = new System.Drawing.Point(90, 115);
            this.cb_CH2PortName.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH2PortName.Name = "cb_CH2PortName";
            this.cb_CH2PortName.Size = new System.Drawing.Size(137, 24);
            this.cb_CH2PortName.TabIndex = 6;
            // 
            // cb_CH2BaudRate
            // 
            this.cb_CH2BaudRate.FormattingEnabled = true;
            this.cb_CH2BaudRate.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cb_CH2BaudRate.Location = new System.Drawing.Point(250, 115);
            this.cb_CH2BaudRate.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH2BaudRate.Name = "cb_CH2BaudRate";
            this.cb_CH2BaudRate.Size = new System.Drawing.Size(137, 24);
            this.cb_CH2BaudRate.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 164);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "CH3";
            // 
            // cb_CH3PortName
            // 
            this.cb_CH3PortName.FormattingEnabled = true;
            this.cb_CH3PortName.Location = new System.Drawing.Point(90, 160);
            this.cb_CH3PortName.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH3PortName.Name = "cb_CH3PortName";
            this.cb_CH3PortName.Size = new System.Drawing.Size(137, 24);
            this.cb_CH3PortName.TabIndex = 9;
            // 
            // cb_CH3BaudRate
            // 
            this.cb_CH3BaudRate.FormattingEnabled = true;
            this.cb_CH3BaudRate.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cb_CH3BaudRate.Location = new System.Drawing.Point(250, 160);
            this.cb_CH3BaudRate.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH3BaudRate.Name = "cb_CH3BaudRate";
            this.cb_CH3BaudRate.Size = new System.Drawing.Size(137, 24);
            this.cb_CH3BaudRate.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 209);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 16);
            this.label6.TabIndex = 11;
            this.label6.Text = "CH4";
            // 
            // cb_CH4PortName
            // 
            this.cb_CH4PortName.FormattingEnabled = true;
            this.cb_CH4PortName.Location = new System.Drawing.Point(90, 205);
            this.cb_CH4PortName.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH4PortName.Name = "cb_CH4PortName";
            this.cb_CH4PortName.Size = new System.Drawing.Size(137, 24);
            this.cb_CH4PortName.TabIndex = 12;
            // 
            // cb_CH4BaudRate
            // 
            this.cb_CH4BaudRate.FormattingEnabled = true;
            this.cb_CH4BaudRate.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cb_CH4BaudRate.Location = new System.Drawing.Point(250, 205);
            this.cb_CH4BaudRate.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH4BaudRate.Name = "cb_CH4BaudRate";
            this.cb_CH4BaudRate.Size = new System.Drawing.Size(137, 24);
            this.cb_CH4BaudRate.TabIndex = 13;
            // 
            // TCP
            // 
            this.TCP.BackColor = System.Drawing.Color.LightBlue;
            this.TCP.Controls.Add(this.uiGroupBox2);
            this.TCP.Location = new System.Drawing.Point(4, 26);
            this.TCP.Name = "TCP";
            this.TCP.Padding = new System.Windows.Forms.Padding(3);
            this.TCP.Size = new System.Drawing.Size(452, 270);
            this.TCP.TabIndex = 1;
            this.TCP.Text = "网口扫码枪";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.label7);
            this.uiGroupBox2.Controls.Add(this.label8);
            this.uiGroupBox2.Controls.Add(this.label9);
            this.uiGroupBox2.Controls.Add(this.tb_SaomaIP1);
            this.uiGroupBox2.Controls.Add(this.tb_SaomaPort1);
            this.uiGroupBox2.Controls.Add(this.label10);
            this.uiGroupBox2.Controls.Add(this.tb_SaomaIP2);
            this.uiGroupBox2.Controls.Add(this.tb_SaomaPort2);
            this.uiGroupBox2.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox2.Location = new System.Drawing.Point(6, 6);
            this.uiGroupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox2.Size = new System.Drawing.Size(440, 258);
            this.uiGroupBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox2.TabIndex = 0;
            this.uiGroupBox2.Text = "网口扫码枪设置";
            this.uiGroupBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(90, 45);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "IP地址";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(250, 45);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 16);
            this.label8.TabIndex = 1;
            this.label8.Text = "端口号";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 74);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "CH1";
            // 
            // tb_SaomaIP1
            // 
            this.tb_SaomaIP1.Location = new System.Drawing.Point(90, 70);
            this.tb_SaomaIP1.Margin = new System.Windows.Forms.Padding(4);
            this.tb_SaomaIP1.Name = "tb_SaomaIP1";
            this.tb_SaomaIP1.Size = new System.Drawing.Size(137, 26);
            this.tb_SaomaIP1.TabIndex = 3;
            // 
            // tb_SaomaPort1
            // 
            this.tb_SaomaPort1.Location = new System.Drawing.Point(250, 70);
            this.tb_SaomaPort1.Margin = new System.Windows.Forms.Padding(4);
            this.tb_SaomaPort1.Name = "tb_SaomaPort1";
            this.tb_SaomaPort1.Size = new System.Drawing.Size(137, 26);
            this.tb_SaomaPort1.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 119);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 16);
            this.label10.TabIndex = 5;
            this.label10.Text = "CH2";
            // 
            // tb_SaomaIP2
            // 
            this.tb_SaomaIP2.Location = new System.Drawing.Point(90, 115);
            this.tb_SaomaIP2.Margin = new System.Windows.Forms.Padding(4);
            this.tb_SaomaIP2.Name = "tb_SaomaIP2";
            this.tb_SaomaIP2.Size = new System.Drawing.Size(137, 26);
            this.tb_SaomaIP2.TabIndex = 6;
            // 
            // tb_SaomaPort2
            // 
            this.tb_SaomaPort2.Location = new System.Drawing.Point(250, 115);
            this.tb_SaomaPort2.Margin = new System.Windows.Forms.Padding(4);
            this.tb_SaomaPort2.Name = "tb_SaomaPort2";
            this.tb_SaomaPort2.Size = new System.Drawing.Size(137, 26);
            this.tb_SaomaPort2.TabIndex = 7;
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(100, 325);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(125, 45);
            this.bt_Save.TabIndex = 1;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 12F);
            this.label11.Location = new System.Drawing.Point(260, 340);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 16);
            this.label11.TabIndex = 2;
            this.label11.Text = "重启后生效";
            // 
            // Form_SaomaSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(484, 385);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.label11);
            this.Name = "Form_SaomaSet";
            this.Text = "扫码器设置";
            this.Load += new System.EventHandler(this.Form_SaomaSet_Load);
            this.tabControl1.ResumeLayout(false);
            this.SerialPort.ResumeLayout(false);
            this.TCP.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage SerialPort;
        private System.Windows.Forms.TabPage TCP;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cb_CH1PortName;
        public System.Windows.Forms.ComboBox cb_CH1BaudRate;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cb_CH2PortName;
        public System.Windows.Forms.ComboBox cb_CH2BaudRate;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cb_CH3PortName;
        public System.Windows.Forms.ComboBox cb_CH3BaudRate;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cb_CH4PortName;
        public System.Windows.Forms.ComboBox cb_CH4BaudRate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox tb_SaomaIP1;
        public System.Windows.Forms.TextBox tb_SaomaPort1;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox tb_SaomaIP2;
        public System.Windows.Forms.TextBox tb_SaomaPort2;
        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Label label11;
    }
}
