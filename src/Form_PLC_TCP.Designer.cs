namespace SLC1_N
{
    partial class Form_PLC_TCP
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
            this.label1 = new System.Windows.Forms.Label();
            this.tb_PLCIP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_PLCPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_PLCTCP_status = new System.Windows.Forms.Label();
            this.bt_PLCConnect = new System.Windows.Forms.Button();
            this.bt_PLCBreak = new System.Windows.Forms.Button();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.tb_PLCIP);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.tb_PLCPort);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.lb_PLCTCP_status);
            this.uiGroupBox1.Controls.Add(this.bt_PLCConnect);
            this.uiGroupBox1.Controls.Add(this.bt_PLCBreak);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(38, 13);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(221, 440);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "PLC网口设置";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 66);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "IP地址";
            // 
            // tb_PLCIP
            // 
            this.tb_PLCIP.Location = new System.Drawing.Point(43, 89);
            this.tb_PLCIP.Margin = new System.Windows.Forms.Padding(4);
            this.tb_PLCIP.Name = "tb_PLCIP";
            this.tb_PLCIP.Size = new System.Drawing.Size(137, 26);
            this.tb_PLCIP.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 132);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "端口号";
            // 
            // tb_PLCPort
            // 
            this.tb_PLCPort.Location = new System.Drawing.Point(43, 156);
            this.tb_PLCPort.Margin = new System.Windows.Forms.Padding(4);
            this.tb_PLCPort.Name = "tb_PLCPort";
            this.tb_PLCPort.Size = new System.Drawing.Size(137, 26);
            this.tb_PLCPort.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.Location = new System.Drawing.Point(52, 208);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "网口状态：";
            // 
            // lb_PLCTCP_status
            // 
            this.lb_PLCTCP_status.AutoSize = true;
            this.lb_PLCTCP_status.Font = new System.Drawing.Font("宋体", 12F);
            this.lb_PLCTCP_status.Location = new System.Drawing.Point(20, 237);
            this.lb_PLCTCP_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_PLCTCP_status.MaximumSize = new System.Drawing.Size(190, 0);
            this.lb_PLCTCP_status.Name = "lb_PLCTCP_status";
            this.lb_PLCTCP_status.Size = new System.Drawing.Size(23, 16);
            this.lb_PLCTCP_status.TabIndex = 5;
            this.lb_PLCTCP_status.Text = "##";
            // 
            // bt_PLCConnect
            // 
            this.bt_PLCConnect.Location = new System.Drawing.Point(48, 300);
            this.bt_PLCConnect.Margin = new System.Windows.Forms.Padding(4);
            this.bt_PLCConnect.Name = "bt_PLCConnect";
            this.bt_PLCConnect.Size = new System.Drawing.Size(125, 45);
            this.bt_PLCConnect.TabIndex = 6;
            this.bt_PLCConnect.TabStop = false;
            this.bt_PLCConnect.Text = "连接";
            this.bt_PLCConnect.UseVisualStyleBackColor = true;
            this.bt_PLCConnect.Click += new System.EventHandler(this.bt_PLCConnect_Click);
            // 
            // bt_PLCBreak
            // 
            this.bt_PLCBreak.Location = new System.Drawing.Point(48, 360);
            this.bt_PLCBreak.Margin = new System.Windows.Forms.Padding(4);
            this.bt_PLCBreak.Name = "bt_PLCBreak";
            this.bt_PLCBreak.Size = new System.Drawing.Size(125, 45);
            this.bt_PLCBreak.TabIndex = 7;
            this.bt_PLCBreak.Text = "断开";
            this.bt_PLCBreak.UseVisualStyleBackColor = true;
            this.bt_PLCBreak.Click += new System.EventHandler(this.bt_PLCBreak_Click);
            // 
            // Form_PLC_TCP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(305, 467);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "Form_PLC_TCP";
            this.Text = "PLC网口配置";
            this.Load += new System.EventHandler(this.Form_PLC_TCP_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tb_PLCIP;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tb_PLCPort;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lb_PLCTCP_status;
        private System.Windows.Forms.Button bt_PLCConnect;
        private System.Windows.Forms.Button bt_PLCBreak;
    }
}
