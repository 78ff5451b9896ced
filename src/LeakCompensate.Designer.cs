namespace SLC1_N
{
    partial class LeakCompensate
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
            this.cb_ContinueTest = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nud_ContinueTestCount = new System.Windows.Forms.NumericUpDown();
            this.bt_Save = new System.Windows.Forms.Button();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ContinueTestCount)).BeginInit();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.cb_ContinueTest);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.nud_ContinueTestCount);
            this.uiGroupBox1.Controls.Add(this.bt_Save);
            this.uiGroupBox1.FillColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox1.Location = new System.Drawing.Point(20, 13);
            this.uiGroupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiGroupBox1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.uiGroupBox1.Size = new System.Drawing.Size(300, 220);
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "连续测试";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_ContinueTest
            // 
            this.cb_ContinueTest.AutoSize = true;
            this.cb_ContinueTest.Location = new System.Drawing.Point(40, 55);
            this.cb_ContinueTest.Margin = new System.Windows.Forms.Padding(4);
            this.cb_ContinueTest.Name = "cb_ContinueTest";
            this.cb_ContinueTest.Size = new System.Drawing.Size(91, 20);
            this.cb_ContinueTest.TabIndex = 0;
            this.cb_ContinueTest.Text = "连续测试";
            this.cb_ContinueTest.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 102);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "连续测试次数：";
            // 
            // nud_ContinueTestCount
            // 
            this.nud_ContinueTestCount.Location = new System.Drawing.Point(165, 98);
            this.nud_ContinueTestCount.Margin = new System.Windows.Forms.Padding(4);
            this.nud_ContinueTestCount.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nud_ContinueTestCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_ContinueTestCount.Name = "nud_ContinueTestCount";
            this.nud_ContinueTestCount.Size = new System.Drawing.Size(90, 26);
            this.nud_ContinueTestCount.TabIndex = 2;
            this.nud_ContinueTestCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bt_Save
            // 
            this.bt_Save.Location = new System.Drawing.Point(90, 155);
            this.bt_Save.Margin = new System.Windows.Forms.Padding(4);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(120, 40);
            this.bt_Save.TabIndex = 3;
            this.bt_Save.Text = "保存";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // LeakCompensate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(340, 250);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "LeakCompensate";
            this.Text = "高级功能设置";
            this.Load += new System.EventHandler(this.LeakCompensate_Load);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ContinueTestCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.CheckBox cb_ContinueTest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nud_ContinueTestCount;
        private System.Windows.Forms.Button bt_Save;
    }
}
