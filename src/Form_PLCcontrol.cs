/*
 * Sets or resets one PLC coil by raising Signal_PLC_WriteCoil with the address from the numeric
 * box and true or false. Afterwards it shows whether the shared client Form1.f1.HCPLC_client is
 * connected.
 */
using System;
using System.Windows.Forms;


namespace SLC1_N
{
    /// <summary>
    ///  Form_PLCcontrol.cs
    /// </summary>
    public partial class Form_PLCcontrol : Form
    {
        /// <summary>Form1 connects this to Slot_PLC_WriteCoil when it opens the form.</summary>
        public event Form1.MySignalHandler Signal_PLC_WriteCoil;

        public Form_PLCcontrol()
        {
            InitializeComponent();
        }

        //PLC控制窗口打开，调用函数
        private void Form_PLCcontrol_Load(object sender, EventArgs e)
        {
            ShowPLCStatus();
        }

        /// <summary>
        /// Raises Signal_PLC_WriteCoil; Slot_PLC_WriteCoil writes the coil only while the PLC is
        /// connected.
        /// </summary>
        public void WriteCoil(int address, bool value)
        {
            // With no subscriber this does nothing, and no result comes back, so the form cannot
            // tell whether the write happened.
            Signal_PLC_WriteCoil?.Invoke(address, value);
        }

        //置位按钮
        private void bt_CoilOn_Click(object sender, EventArgs e)
        {
            // The box range 0..65535 fits an int; the status shown afterwards reflects the
            // connection only, not the write.
            WriteCoil((int)nud_CoilAddress.Value, true);
            ShowPLCStatus();
        }

        //复位按钮
        private void bt_CoilOff_Click(object sender, EventArgs e)
        {
            WriteCoil((int)nud_CoilAddress.Value, false);
            ShowPLCStatus();
        }

        private void ShowPLCStatus()
        {
            // Each link of the chain is checked, so the label reads 未连接 even before the main form
            // exists.
            if (Form1.f1 != null && Form1.f1.HCPLC_client != null && Form1.f1.HCPLC_client.Connected)
            {
                lb_PLC_status.Text = "已连接";
                lb_PLC_status.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                lb_PLC_status.Text = "未连接";
                lb_PLC_status.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
