namespace SLC1_N
{
    partial class Form_Save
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
            this.cb_Excel = new System.Windows.Forms.CheckBox();
            this.cb_TXT = new System.Windows.Forms.CheckBox();
            this.cb_CSV = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Path = new System.Windows.Forms.TextBox();
            this.bt_Browse = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.cb_Excel);
            this.uiGroupBox1.Controls.Add(this.cb_TXT);
            this.uiGroupBox1.Controls.Add(this.cb_CSV);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.tb_Path);
            this.uiGroupBox1.Controls.Add(this.bt_Browse);
            this.uiGroupBox1.Controls.Add(this.bt_Save);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(20, 13);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(460, 240);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "数据存储";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_Excel
            // 
            this.cb_Excel.AutoSize = true;
            this.cb_Excel.Location = new System.Drawing.Point(40, 55);
            this.cb_Excel.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Excel.Name = "cb_Excel";
            this.cb_Excel.Size = new System.Drawing.Size(67, 20);
            this.cb_Excel.TabIndex = 0;
            this.cb_Excel.Text = "Excel";
            this.cb_Excel.UseVisualStyleBackColor = true;
            // 
            // cb_TXT
            // 
            this.cb_TXT.AutoSize = true;
            this.cb_TXT.Location = new System.Drawing.Point(170, 55);
            this.cb_TXT.Margin = new System.Windows.Forms.Padding(4);
            this.cb_TXT.Name = "cb_TXT";
            this.cb_TXT.Size = new System.Drawing.Size(51, 20);
            this.cb_TXT.TabIndex = 1;
            this.cb_TXT.Text = "TXT";
            this.cb_TXT.UseVisualStyleBackColor = true;
            // 
            // cb_CSV
            // 
            this.cb_CSV.AutoSize = true;
            this.cb_CSV.Location = new System.Drawing.Point(300, 55);
            this.cb_CSV.Margin = new System.Windows.Forms.Padding(4);
            this.cb_CSV.Name = "cb_CSV";
            this.cb_CSV.Size = new System.Drawing.Size(51, 20);
            this.cb_CSV.TabIndex = 2;
            this.cb_CSV.Text = "CSV";
            this.cb_CSV.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 100);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "存储路径：";
            // 
            // tb_Path
            // 
            this.tb_Path.Location = new System.Drawing.Point(40, 126);
            this.tb_Path.Margin = new System.Windows.Forms.Padding(4);
            this.tb_Path.Name = "tb_Path";
            this.tb_Path.Size = new System.Drawing.Size(290, 26);
            this.tb_Path.TabIndex = 4;
            // 
            // bt_Browse
            // 
            this.bt_Browse.Location = new System.Drawing.Point(345, 120);
            this.bt_Browse.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Browse.Name = "bt_Browse";
            this.bt_Browse.Size = new System.Drawing.Size(80, 36);
            this.bt_Browse.TabIndex = 5;
            this.bt_Browse.Text = "浏览";
            this.bt_Browse.UseVisualStyleBackColor = true;
            this.bt_Browse.Click += new System.EventHandler(this.bt_Browse_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(170, 180);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(120, 40);
            this.bt_Save.TabIndex = 6;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // Form_Save
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(500, 270);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "Form_Save";
            this.Text = "存储设置";
            this.Load += new System.EventHandler(this.Form_Save_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.CheckBox cb_Excel;
        private System.Windows.Forms.CheckBox cb_TXT;
        private System.Windows.Forms.CheckBox cb_CSV;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_Path;
        private System.Windows.Forms.Button bt_Browse;
        private System.Windows.Forms.Button bt_Save;
    }
}
