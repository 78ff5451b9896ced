namespace SLC1_N
{
    partial class Form_RootSet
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
            this.cb_SerialSaoma = new System.Windows.Forms.CheckBox();
            this.cb_TCPSaoma = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_Save = new System.Windows.Forms.Button();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.cb_SerialSaoma);
            this.uiGroupBox1.Controls.Add(this.cb_TCPSaoma);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.bt_Save);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(20, 13);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(280, 240);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "扫码枪启用";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_SerialSaoma
            // 
            this.cb_SerialSaoma.AutoSize = true;
            this.cb_SerialSaoma.Location = new System.Drawing.Point(70, 55);
            this.cb_SerialSaoma.Margin = new System.Windows.Forms.Padding(4);
            this.cb_SerialSaoma.Name = "cb_SerialSaoma";
            this.cb_SerialSaoma.Size = new System.Drawing.Size(107, 20);
            this.cb_SerialSaoma.TabIndex = 0;
            this.cb_SerialSaoma.Text = "串口扫码枪";
            this.cb_SerialSaoma.UseVisualStyleBackColor = true;
            // 
            // cb_TCPSaoma
            // 
            this.cb_TCPSaoma.AutoSize = true;
            this.cb_TCPSaoma.Location = new System.Drawing.Point(70, 95);
            this.cb_TCPSaoma.Margin = new System.Windows.Forms.Padding(4);
            this.cb_TCPSaoma.Name = "cb_TCPSaoma";
            this.cb_TCPSaoma.Size = new System.Drawing.Size(107, 20);
            this.cb_TCPSaoma.TabIndex = 1;
            this.cb_TCPSaoma.Text = "网口扫码枪";
            this.cb_TCPSaoma.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(90, 135);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "重启后生效";
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(80, 175);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(120, 40);
            this.bt_Save.TabIndex = 3;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // Form_RootSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(320, 270);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "Form_RootSet";
            this.Text = "厂商配置";
            this.Load += new System.EventHandler(this.Form_RootSet_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.CheckBox cb_SerialSaoma;
        private System.Windows.Forms.CheckBox cb_TCPSaoma;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_Save;
    }
}
