namespace SLC1_N
{
    partial class Form_NetworkSet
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
            this.tb_CH1IP = new System.Windows.Forms.TextBox();
            this.cb_CH1AutoConnect = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_CH2IP = new System.Windows.Forms.TextBox();
            this.cb_CH2AutoConnect = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_CH3IP = new System.Windows.Forms.TextBox();
            this.cb_CH3AutoConnect = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_CH4IP = new System.Windows.Forms.TextBox();
            this.cb_CH4AutoConnect = new System.Windows.Forms.CheckBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.tb_CH1IP);
            this.uiGroupBox1.Controls.Add(this.cb_CH1AutoConnect);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.tb_CH2IP);
            this.uiGroupBox1.Controls.Add(this.cb_CH2AutoConnect);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.tb_CH3IP);
            this.uiGroupBox1.Controls.Add(this.cb_CH3AutoConnect);
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.tb_CH4IP);
            this.uiGroupBox1.Controls.Add(this.cb_CH4AutoConnect);
            this.uiGroupBox1.Controls.Add(this.bt_Save);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(20, 13);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(430, 320);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "仪器IP设置";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 59);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "CH1仪器IP";
            // 
            // tb_CH1IP
            // 
            this.tb_CH1IP.Location = new System.Drawing.Point(125, 55);
            this.tb_CH1IP.Margin = new System.Windows.Forms.Padding(4);
            this.tb_CH1IP.Name = "tb_CH1IP";
            this.tb_CH1IP.Size = new System.Drawing.Size(160, 26);
            this.tb_CH1IP.TabIndex = 1;
            // 
            // cb_CH1AutoConnect
            // 
            this.cb_CH1AutoConnect.AutoSize = true;
            this.cb_CH1AutoConnect.Location = new System.Drawing.Point(305, 58);
            this.cb_CH1AutoConnect.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH1AutoConnect.Name = "cb_CH1AutoConnect";
            this.cb_CH1AutoConnect.Size = new System.Drawing.Size(91, 20);
            this.cb_CH1AutoConnect.TabIndex = 2;
            this.cb_CH1AutoConnect.Text = "自动重连";
            this.cb_CH1AutoConnect.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 109);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "CH2仪器IP";
            // 
            // tb_CH2IP
            // 
            this.tb_CH2IP.Location = new System.Drawing.Point(125, 105);
            this.tb_CH2IP.Margin = new System.Windows.Forms.Padding(4);
            this.tb_CH2IP.Name = "tb_CH2IP";
            this.tb_CH2IP.Size = new System.Drawing.Size(160, 26);
            this.tb_CH2IP.TabIndex = 4;
            // 
            // cb_CH2AutoConnect
            // 
            this.cb_CH2AutoConnect.AutoSize = true;
            this.cb_CH2AutoConnect.Location = new System.Drawing.Point(305, 108);
            this.cb_CH2AutoConnect.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH2AutoConnect.Name = "cb_CH2AutoConnect";
            this.cb_CH2AutoConnect.Size = new System.Drawing.Size(91, 20);
            this.cb_CH2AutoConnect.TabIndex = 5;
            this.cb_CH2AutoConnect.Text = "自动重连";
            this.cb_CH2AutoConnect.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 159);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "CH3仪器IP";
            // 
            // tb_CH3IP
            // 
            this.tb_CH3IP.Location = new System.Drawing.Point(125, 155);
            this.tb_CH3IP.Margin = new System.Windows.Forms.Padding(4);
            this.tb_CH3IP.Name = "tb_CH3IP";
            this.tb_CH3IP.Size = new System.Drawing.Size(160, 26);
            this.tb_CH3IP.TabIndex = 7;
            // 
            // cb_CH3AutoConnect
            // 
            this.cb_CH3AutoConnect.AutoSize = true;
            this.cb_CH3AutoConnect.Location = new System.Drawing.Point(305, 158);
            this.cb_CH3AutoConnect.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH3AutoConnect.Name = "cb_CH3AutoConnect";
            this.cb_CH3AutoConnect.Size = new System.Drawing.Size(91, 20);
            this.cb_CH3AutoConnect.TabIndex = 8;
            this.cb_CH3AutoConnect.Text = "自动重连";
            this.cb_CH3AutoConnect.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 209);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "CH4仪器IP";
            // 
            // tb_CH4IP
            // 
            this.tb_CH4IP.Location = new System.Drawing.Point(125, 205);
            this.tb_CH4IP.Margin = new System.Windows.Forms.Padding(4);
            this.tb_CH4IP.Name = "tb_CH4IP";
            this.tb_CH4IP.Size = new System.Drawing.Size(160, 26);
            this.tb_CH4IP.TabIndex = 10;
            // 
            // cb_CH4AutoConnect
            // 
            this.cb_CH4AutoConnect.AutoSize = true;
            this.cb_CH4AutoConnect.Location = new System.Drawing.Point(305, 208);
            this.cb_CH4AutoConnect.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CH4AutoConnect.Name = "cb_CH4AutoConnect";
            this.cb_CH4AutoConnect.Size = new System.Drawing.Size(91, 20);
            this.cb_CH4AutoConnect.TabIndex = 11;
            this.cb_CH4AutoConnect.Text = "自动重连";
            this.cb_CH4AutoConnect.UseVisualStyleBackColor = true;
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(155, 258);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(120, 40);
            this.bt_Save.TabIndex = 12;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // Form_NetworkSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(470, 350);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "Form_NetworkSet";
            this.Text = "仪器网络设置";
            this.Load += new System.EventHandler(this.Form_NetworkSet_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_CH1IP;
        private System.Windows.Forms.CheckBox cb_CH1AutoConnect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_CH2IP;
        private System.Windows.Forms.CheckBox cb_CH2AutoConnect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_CH3IP;
        private System.Windows.Forms.CheckBox cb_CH3AutoConnect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_CH4IP;
        private System.Windows.Forms.CheckBox cb_CH4AutoConnect;
        private System.Windows.Forms.Button bt_Save;
    }
}
