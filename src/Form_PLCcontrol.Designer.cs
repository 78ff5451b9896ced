namespace SLC1_N
{
    partial class Form_PLCcontrol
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
            this.nud_CoilAddress = new System.Windows.Forms.NumericUpDown();
            this.bt_CoilOn = new System.Windows.Forms.Button();
            this.bt_CoilOff = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_PLC_status = new System.Windows.Forms.Label();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CoilAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.nud_CoilAddress);
            this.uiGroupBox1.Controls.Add(this.bt_CoilOn);
            this.uiGroupBox1.Controls.Add(this.bt_CoilOff);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.lb_PLC_status);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(38, 13);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(221, 330);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "PLC线圈控制";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 56);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "线圈地址";
            // 
            // nud_CoilAddress
            // 
            this.nud_CoilAddress.Location = new System.Drawing.Point(43, 80);
            this.nud_CoilAddress.Margin = new System.Windows.Forms.Padding(4);
            this.nud_CoilAddress.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_CoilAddress.Name = "nud_CoilAddress";
            this.nud_CoilAddress.Size = new System.Drawing.Size(137, 26);
            this.nud_CoilAddress.TabIndex = 1;
            this.nud_CoilAddress.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // bt_CoilOn
            // 
            this.bt_CoilOn.Location = new System.Drawing.Point(48, 126);
            this.bt_CoilOn.Margin = new System.Windows.Forms.Padding(4);
            this.bt_CoilOn.Name = "bt_CoilOn";
            this.bt_CoilOn.Size = new System.Drawing.Size(125, 45);
            this.bt_CoilOn.TabIndex = 2;
            this.bt_CoilOn.Text = "置位";
            this.bt_CoilOn.UseVisualStyleBackColor = true;
            this.bt_CoilOn.Click += new System.EventHandler(this.bt_CoilOn_Click);
            // 
            // bt_CoilOff
            // 
            this.bt_CoilOff.Location = new System.Drawing.Point(48, 180);
            this.bt_CoilOff.Margin = new System.Windows.Forms.Padding(4);
            this.bt_CoilOff.Name = "bt_CoilOff";
            this.bt_CoilOff.Size = new System.Drawing.Size(125, 45);
            this.bt_CoilOff.TabIndex = 3;
            this.bt_CoilOff.Text = "复位";
            this.bt_CoilOff.UseVisualStyleBackColor = true;
            this.bt_CoilOff.Click += new System.EventHandler(this.bt_CoilOff_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(40, 250);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "PLC状态：";
            // 
            // lb_PLC_status
            // 
            this.lb_PLC_status.AutoSize = true;
            this.lb_PLC_status.Font = new System.Drawing.Font("宋体", 12F);
            this.lb_PLC_status.Location = new System.Drawing.Point(70, 279);
            this.lb_PLC_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_PLC_status.Name = "lb_PLC_status";
            this.lb_PLC_status.Size = new System.Drawing.Size(23, 16);
            this.lb_PLC_status.TabIndex = 5;
            this.lb_PLC_status.Text = "##";
            // 
            // Form_PLCcontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(305, 360);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "Form_PLCcontrol";
            this.Text = "PLC控制";
            this.Load += new System.EventHandler(this.Form_PLCcontrol_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_CoilAddress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown nud_CoilAddress;
        private System.Windows.Forms.Button bt_CoilOn;
        private System.Windows.Forms.Button bt_CoilOff;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lb_PLC_status;
    }
}
