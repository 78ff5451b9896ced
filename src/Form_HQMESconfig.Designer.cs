namespace SLC1_N
{
    partial class Form_HQMESconfig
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
            this.tb_ActionName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Tools = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_LINE = new System.Windows.Forms.TextBox();
            this.bt_Save = new System.Windows.Forms.Button();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.tb_ActionName);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.tb_Tools);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.tb_LINE);
            this.uiGroupBox1.Controls.Add(this.bt_Save);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(38, 13);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(300, 300);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "MES设置";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 60);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "工序名称";
            // 
            // tb_ActionName
            // 
            this.tb_ActionName.Location = new System.Drawing.Point(110, 56);
            this.tb_ActionName.Margin = new System.Windows.Forms.Padding(4);
            this.tb_ActionName.Name = "tb_ActionName";
            this.tb_ActionName.Size = new System.Drawing.Size(160, 26);
            this.tb_ActionName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 110);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "设备名称";
            // 
            // tb_Tools
            // 
            this.tb_Tools.Location = new System.Drawing.Point(110, 106);
            this.tb_Tools.Margin = new System.Windows.Forms.Padding(4);
            this.tb_Tools.Name = "tb_Tools";
            this.tb_Tools.Size = new System.Drawing.Size(160, 26);
            this.tb_Tools.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 160);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "线别";
            // 
            // tb_LINE
            // 
            this.tb_LINE.Location = new System.Drawing.Point(110, 156);
            this.tb_LINE.Margin = new System.Windows.Forms.Padding(4);
            this.tb_LINE.Name = "tb_LINE";
            this.tb_LINE.Size = new System.Drawing.Size(160, 26);
            this.tb_LINE.TabIndex = 5;
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(88, 220);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(125, 45);
            this.bt_Save.TabIndex = 6;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // Form_HQMESconfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(376, 330);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "Form_HQMESconfig";
            this.Text = "MES设置";
            this.Load += new System.EventHandler(this.Form_HQMESconfig_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tb_ActionName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tb_Tools;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tb_LINE;
        private System.Windows.Forms.Button bt_Save;
    }
}
