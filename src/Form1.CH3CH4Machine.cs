/*
 * Runs the per-call state machines for leak-test channels 3 and 4, plus the shared helpers for
 * result labels, unit labels and output files. Each call to CH3machine or CH4machine handles one
 * state of ch3workstation or ch4workstation and leaves the next state for the following call. Each
 * call drives the tester client's coils and registers and the PLC through Slot_PLC_WriteCoil. A
 * part is tested first with the P parameter set and then, if that passes, with the N set; each
 * step is stored in the channel's TestRecord. When a sequence ends and is saved, both machines
 * update production counts through UploadProductionData, write files through CreateFile,
 * optionally call chuzhan, and signal the PLC. The machines share prepareOutTime_Dictionary, keyed
 * by channel number, along with m_production and the continuous-test settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO.Ports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System.Net.Http;
using System.Net.Http.Headers;
using EasyModbus;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Advances channel 3 by one state per call, so the caller must keep invoking it for a test
        /// to move forward. Coil 2 of LL28CH3client is the signal the states wait on: standby and
        /// prepare wait for it to be true, while test and finish act once it is false.
        /// </summary>
        public void CH3machine()
        {
            switch (ch3workstation)
            {                                     
                // Writes coil 0 and moves to prepare. If prepare's 5 s wait for coil 2 runs out,
                // the state comes back here and coil 0 is written again.
                case yiqi.start:
                    SetLabelText(lb_CH3_Status, "启动");
                    LL28CH3client.writeCoil("0", true);               
                    ch3workstation = yiqi.prepare;
                    break;
                // Writes coil 1, then clears the count, the step record, the start-time flag and
                // any pending prepare deadline. It then loads the P set, so the next part starts
                // with the positive step wherever the last sequence stopped.
                case yiqi.rst: //复位
                    LL28CH3client.writeCoil("1", true);          
                    SetProgressBar(pb_CH3progressBar, 0);
                    SetLabelText(lb_CH3_Status, "复位");
                    CH3testCount = 0;
                    CH3TestRecord.Reset();
                    bool_CH3start_time = false;
                    prepareOutTime_Dictionary.Remove(3);

                    // The mode string, the tester registers from 1006 and PLC coils 1010 and 1002
                    // are set together so they agree. The finish state reads CH3NowMode to tell
                    // which step just ran.
                    CH3NowMode = "正压";
                    LL28CH3client.writeRegisters(1006, GetYiqiParam(3, "P").GetArray());
                    Slot_PLC_WriteCoil(1010, false);  //气密性设备转向信号
                    Slot_PLC_WriteCoil(1002, GetYiqiParam(3, "P").opmode);  //切换测试模式
                    System.Threading.Thread.Sleep(200);

                    ch3workstation = yiqi.standby;
                    break;
                case yiqi.prepare:
                    // The flag lets the start time be taken only on the first prepare of a
                    // sequence. Only rst and the save block clear it, so the later start/prepare
                    // passes for the N step or for continuous rounds keep the first time, and
                    // lb_CH3testTime covers the whole sequence.
                    if (bool_CH3start_time == false)
                    {
                        bool_CH3start_time = true;
                        CH3start_time = DateTime.Now;
                        SetLabelText(lb_CH3testTime, "");
                    }
                                     
                    // The first prepare call stores now + 5 s under key 3, and later calls compare
                    // against it. Once that time has passed, the key is dropped and the state
                    // returns to start. The break leaves the whole switch, so none of the labels
                    // below are touched on that call.
                    if(!prepareOutTime_Dictionary.ContainsKey(3))
                    {
                        prepareOutTime_Dictionary[3] = DateTime.Now.AddSeconds(5);
                    }
                    else
                    {
                        if (DateTime.Now > prepareOutTime_Dictionary[3]) //5S内 没有backReady 返回不信号OK
                        {
                            prepareOutTime_Dictionary.Remove(3);
                            ch3workstation = yiqi.start; 
                            break;
                        }
                    }                                                            
                                    
                    // Rewritten on every prepare call, so it ends up holding the time of the last
                    // prepare call before test.
                    CH3TestTime.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    SetLabelText(lb_CH3_Result, "");
                    SetLabelText(lb_CH3_Status, "准备");

                    // Registers 6–9 hold the four phase times in tenths of a second, and
                    // Convert.ToInt32 rounds half to even. For example, 15, 25, 50 and 10 give 2 +
                    // 2 + 5 + 1 = 10, so the maximum is (10 + 1) * 10 = 110, which the test
                    // state's +5 per call fills in 22 calls.
                    int Total_Test_Time = Convert.ToInt32(LL28CH3client.ArrRegister[6] / 10.0) + Convert.ToInt32(LL28CH3client.ArrRegister[7] / 10.0) + Convert.ToInt32(LL28CH3client.ArrRegister[8] / 10.0) + Convert.ToInt32(LL28CH3client.ArrRegister[9] / 10.0);
                    SetProgressBar(pb_CH3progressBar, 0);
                    SetProgressBarMax(pb_CH3progressBar, (Total_Test_Time + 1) * 10);

                    // Once coil 2 is true, the deadline is dropped and the four times are shown in
                    // seconds (a register value of 15 shows "1.5 s"). The floats at 13 and 15 go
                    // to the pressure up/down labels.
                    if (LL28CH3client.ArrCoil[2]) //准备完成
                    {
                        prepareOutTime_Dictionary.Remove(3);
                        //initial setting
                        SetLabelText(lb_CH3ProcessTime1, (LL28CH3client.ArrRegister[6] / 10.0).ToString() + " s");
                        SetLabelText(lb_CH3ProcessTime2, (LL28CH3client.ArrRegister[7] / 10.0).ToString() + " s");
                        SetLabelText(lb_CH3ProcessTime3, (LL28CH3client.ArrRegister[8] / 10.0).ToString() + " s");
                        SetLabelText(lb_CH3ProcessTime4, (LL28CH3client.ArrRegister[9] / 10.0).ToString() + " s");

                        SetLabelText(lb_CH3TestPressureUp, LL28CH3client.readFloat(13));
                        SetLabelText(lb_CH3TestPressureDown, LL28CH3client.readFloat(15));

                        ch3workstation = yiqi.test;
                    }
                    break;
                // Only watches coil 2 and writes nothing to the tester. A run that coil 2 reports
                // as started goes on to prepare whether or not start was issued here.
                case yiqi.standby: //待机                                       
                    SetLabelText(lb_CH3_Status, "待机");                  
                    if (LL28CH3client.ArrCoil[2])
                    {
                        ch3workstation = yiqi.prepare;                     
                    }
                    break; 
                case yiqi.test:                                       
                    // Register 34 values 1–5 select the phase text; any other value leaves the
                    // previous text showing.
                    int processstatus = Convert.ToInt32(LL28CH3client.ArrRegister[34]);
                    switch (processstatus)
                    {
                        case 1:
                            SetLabelText(lb_CH3_Status, "准备");
                            break;
                        case 2:
                            SetLabelText(lb_CH3_Status, "充气");
                            break;
                        case 3:
                            SetLabelText(lb_CH3_Status, "平衡");
                            break;
                        case 4:
                            SetLabelText(lb_CH3_Status, "检测");
                            break;
                        case 5:
                            SetLabelText(lb_CH3_Status, "排气");
                            break;
                    }
                    // Registers 27 and 28 select the pressure and leak unit codes shown beside the
                    // live values.
                    int unit = Convert.ToInt32(LL28CH3client.ArrRegister[27]);
                    SetPUnit(3, unit);
                    int unitL = Convert.ToInt32(LL28CH3client.ArrRegister[28]);
                    SetLUnit(3, unitL);

                    string testpressure = LL28CH3client.readFloatF2(57);                                       
                    SetLabelText(lb_CH3_TestPressure, testpressure);
                    // Leak readings above 2000 are shown as the text "2000". For example,
                    // "2345.67" becomes "2000", while smaller values pass through unchanged.
                    string testleak = LL28CH3client.readFloatF2(38);
                    if(StringEx.ToDouble(testleak, 0.0) > 2000)
                    {
                        testleak = "2000";
                    }
                    SetLabelText(lb_CH3_SmallLeak, testleak);

                    // Progress grows by 5 per call. Once pv reaches Maximum, the bar is written
                    // again at Maximum so it stays full until the run ends.
                    int pv = pb_CH3progressBar.Value + 5;
                    SetProgressBar(pb_CH3progressBar, pv); 
                    if (pv >= pb_CH3progressBar.Maximum)
                    {
                        pv = pb_CH3progressBar.Maximum;
                        SetProgressBar(pb_CH3progressBar, pv); 
                    }             

                    // Coil 2 going false means the tester has finished; register 41 holds 1 for OK
                    // and 2 for NG. Any other value counts as no result: the bar is cleared and
                    // the state returns to standby without storing a step.
                    if (!LL28CH3client.ArrCoil[2])
                    {
                        int finalresult = Convert.ToInt32(LL28CH3client.ArrRegister[41]);
                        string resultstring = "";
                        if (finalresult == 1)
                        {
                            resultstring = "OK";
                            SetLabelText(lb_CH3_Result, "OK", Color.Green);
                        }
                        else if (finalresult == 2)
                        {
                            resultstring = "NG";
                            SetLabelText(lb_CH3_Result, "NG", Color.Red);
                        }
                        else
                        {
                            resultstring = "";
                            SetLabelText(lb_CH3_Result, "");
                        }
                        if (resultstring != "")
                        {
                            ch3workstation = yiqi.finish;
                        }
                        else
                        {
                            SetProgressBar(pb_CH3progressBar, 0);
                            ch3workstation = yiqi.standby;
                        }
                    } 
                    break;
                // Finish reads pressure, leak and result again rather than reusing the test
                // state's strings, so the stored step holds this call's readings.
                case yiqi.finish: //启动完成                    
                    SetLabelText(lb_CH3_Status, "完成");

                    CH3TestTime.stopTime=DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    string testpressure1 = LL28CH3client.readFloatF2(57);                 
                    SetLabelText(lb_CH3_TestPressure, testpressure1);
                    string testleak1 = LL28CH3client.readFloatF2(38);
                    if(StringEx.ToDouble(testleak1, 0.0) > 2000)
                    {
                        testleak1 = "2000";
                    }
                    SetLabelText(lb_CH3_SmallLeak, testleak1);

                    // Values other than 1 and 2 blank the label and leave result1 false, so the
                    // branches below treat them as NG.
                    int finalresult1 = Convert.ToInt32(LL28CH3client.ArrRegister[41]);
                    bool result1 = false;
                    if (finalresult1 == 1)
                    {   
                        SetLabelText(lb_CH3_Result, "OK", Color.Green);
                        result1 = true; 
                    }
                    else if (finalresult1 == 2)
                    {   
                        SetLabelText(lb_CH3_Result, "NG", Color.Red);
                        result1 = false;                      
                    }
                    else
                        SetLabelText(lb_CH3_Result, "");

                    // While coil 2 is true, nothing below runs and the state stays at finish,
                    // repeating the reads above on the next call.
                    if (!LL28CH3client.ArrCoil[2])
                    {
                        SetProgressBar(pb_CH3progressBar, pb_CH3progressBar.Maximum);                     

                        CH3TestRecord.Code = tb_CH3Code.Text;
                        bool IsSaved = false;
                        bool IsPassDone = false;
                        // preMode keeps the step that just ran, because the branches below change
                        // CH3NowMode. Display and the NG record both use it.
                        string preMode = CH3NowMode;
                        
                        // A positive pass switches the tester to negative by setting coil 1010
                        // true, then the N mode and then the N parameters. IsPassDone stays false,
                        // so state 0 below starts the negative test at once and nothing is saved
                        // yet.
                        if (CH3NowMode == "正压" && result1)
                        {
                            CH3NowMode = "负压";

                            Slot_PLC_WriteCoil(1010, true);
                            Slot_PLC_WriteCoil(1002, GetYiqiParam(3, "N").opmode);  //负压测试模式
                            LL28CH3client.writeRegisters(1006, GetYiqiParam(3, "N").GetArray());
                            System.Threading.Thread.Sleep(300);


                            // The first argument of SetStep marks a positive step. The pressure
                            // and leak strings are the clamped readings from this call.
                            CH3TestRecord.SetStep(true, GetYiqiParam(3, "P").Copy(), testpressure1, testleak1, result1);
                        }
                        else if (!result1)
                        {
                            // An NG in either mode ends the sequence and puts the tester and PLC
                            // back on the P set, so the next part starts positive. IsPassDone
                            // marks the sequence as over, and the failed step is stored under
                            // preMode; for example, an NG in the N step stores SetStep(false, N
                            // params, ...).
                            CH3NowMode = "正压";
                            Slot_PLC_WriteCoil(1010, false);
                            Slot_PLC_WriteCoil(1002, GetYiqiParam(3, "P").opmode); //转向正压
                            LL28CH3client.writeRegisters(1006, GetYiqiParam(3, "P").GetArray());
                            System.Threading.Thread.Sleep(300);
                            IsPassDone = true;

                            // 记录NG的一步（preMode 为刚结束的一步）
                            bool positive = preMode == "正压";
                            CH3TestRecord.SetStep(positive, GetYiqiParam(3, positive ? "P" : "N").Copy(), testpressure1, testleak1, result1);
                        }
                        else if (CH3NowMode == "负压")
                        {
                            // A pass in the N step completes both steps: the P set is loaded again
                            // and the N step is stored.
                            CH3NowMode = "正压";
                            Slot_PLC_WriteCoil(1010, false);
                            Slot_PLC_WriteCoil(1002, GetYiqiParam(3, "P").opmode);  //转向正压
                            LL28CH3client.writeRegisters(1006, GetYiqiParam(3, "P").GetArray());
                            System.Threading.Thread.Sleep(300);
                            IsPassDone = true;

                            CH3TestRecord.SetStep(false, GetYiqiParam(3, "N").Copy(), testpressure1, testleak1, result1);
                        }

                        // An NG is saved at once. In continuous mode, a completed pass counts one
                        // round and adds the record; it is saved only when the count reaches
                        // m_ContinueTestCount, otherwise the state goes to start after 200 ms for
                        // another P+N round. With a target of 3, rounds 1 and 2 restart and round
                        // 3 saves.
                        if (!result1)
                        {
                            IsSaved = true;
                        }
                        else if (m_ContinueTest && IsPassDone)
                        {
                            CH3testCount++;
                            CH3TestRecord.AddRecord();

                            // A target of 0 or 1 saves after the first round, because the test is
                            // >=.
                            if (CH3testCount >= m_ContinueTestCount)
                            {
                                IsSaved = true;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(200);
                                ch3workstation = yiqi.start;
                            }
                        }
                        else if (!m_ContinueTest)
                        {
                            IsSaved = true;
                        }

                        // Runs on the grid's UI thread after every finished step, including a
                        // positive pass that leads into the N step; preMode names that step.
                        DataGridView1.Invoke(new Action<int, bool, string, string>(Display), 3, result1, tb_CH3Code.Text, preMode);

                        // Both flags are needed. After a positive pass IsPassDone is false, so
                        // nothing is saved even when IsSaved was set outside continuous mode.
                        if (IsSaved && IsPassDone)
                        {
                            bool_CH3start_time = false;
                            // Seconds since the first prepare, cut short by the int cast: 12.9 s
                            // shows as "12 s".
                            int times = (int)(DateTime.Now - CH3start_time).TotalSeconds;
                            SetLabelText(lb_CH3testTime, string.Format("{0} s",times));

                            //添加生产报表
                            if (result1)
                            {
                                // Counted once per saved sequence, so a continuous run of several
                                // rounds adds a single OK.
                                m_production.AddOK();
                            }
                            else
                            {
                                m_production.AddNG();
                            }
                            UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());


                            //生成文件
                            CreateFile(3, result1, tb_CH3Code.Text, CH3TestRecord.GetRecordList());
                            // When m_MESswitch is set, chuzhan's Item1 selects PASS or NG. On NG,
                            // Item2 is shown after the "CH3" prefix in the message box.
                            if (m_MESswitch)
                            {
                                var chuzhanResult = chuzhan(3, tb_CH3Code.Text, m_ActionName, m_Tools, G_CHECKFLOWID, result1);
                                if (chuzhanResult.Item1)
                                {
                                    SetLabelText(lb_CH3MES_OUTstatus, "PASS", Color.Green);
                                }
                                else
                                {
                                    SetLabelText(lb_CH3MES_OUTstatus, "NG", Color.Red);
                                    SetUITextBox(tb_CH1MainMessage, "CH3 出站NG:" + chuzhanResult.Item2);
                                }
                            }                          
                            // Coil 1006 is written and logged only while HCPLC_client reports
                            // Connected; otherwise no completion signal is sent.
                            if (HCPLC_client.Connected)
                            {
                                Slot_PLC_WriteCoil(1006, true);
                                mxlLog.Instance.Info("CH3 1006信号");
                            }
                            // Clears the count, the step record and the code box, ready for the
                            // next part; standby then waits for coil 2.
                            CH3testCount = 0;
                            CH3TestRecord.Reset();

                            SetUITextBox(tb_CH3Code, "");
                            ch3workstation = yiqi.standby;
                        }
                        // Set after the save block, so a positive pass ends in state 0 for the
                        // negative test. It overrides nothing else, because IsPassDone is true in
                        // every other path.
                        if (!IsPassDone)
                        {
                            ch3workstation = yiqi.start;
                        }
                    } 
                    break;
            }
        }

        /// <summary>
        /// Channel 4 version of CH3machine. It uses LL28CH4client, key 4 in
        /// prepareOutTime_Dictionary, PLC coils 1011 and 1003 for direction and mode, and coil 1007
        /// for completion. It differs from CH3machine in when AddRecord is called and in the final
        /// else of the save decision.
        /// </summary>
        public void CH4machine()
        {
            switch (ch4workstation)
            {               
                case yiqi.start:
                    SetLabelText(lb_CH4_Status, "启动");
                    LL28CH4client.writeCoil("0", true);                   
                    ch4workstation = yiqi.prepare;
                    break;
                case yiqi.rst: //复位
                    // As in CH3machine, the reset loads the P set and clears coil 1011, so channel
                    // 4 always begins with the positive step.
                    LL28CH4client.writeCoil("1", true);                   
                    SetProgressBar(pb_CH4progressBar, 0);
                    SetLabelText(lb_CH4_Status, "复位");
                    CH4testCount = 0;
                    CH4TestRecord.Reset();
                    bool_CH4start_time = false;
                    prepareOutTime_Dictionary.Remove(4);

                    CH4NowMode = "正压";
                    LL28CH4client.writeRegisters(1006, GetYiqiParam(4, "P").GetArray());
                    Slot_PLC_WriteCoil(1011, false);
                    Slot_PLC_WriteCoil(1003, GetYiqiParam(4, "P").opmode);
                    System.Threading.Thread.Sleep(200);

                    ch4workstation = yiqi.standby;
                    break;
                case yiqi.prepare:
                    // Set only on the first prepare of a sequence; cleared only by rst and the
                    // save block.
                    if (bool_CH4start_time == false)
                    {
                        bool_CH4start_time = true;
                        CH4start_time = DateTime.Now;
                        SetLabelText(lb_CH4testTime, "");
                    }
                   
                    // Same 5 s limit as channel 3, kept under key 4 so the two channels time out
                    // independently.
                    if(!prepareOutTime_Dictionary.ContainsKey(4))
                    {
                        prepareOutTime_Dictionary[4] = DateTime.Now.AddSeconds(5);
                    }
                    else
                    {
                        if (DateTime.Now > prepareOutTime_Dictionary[4]) //5S内 没有backReady 返回不信号OK
                        {
                            prepareOutTime_Dictionary.Remove(4);
                            ch4workstation = yiqi.start; 
                            break;
                        }
                    }                    
                 
                    CH4TestTime.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    SetLabelText(lb_CH4_Result, "");
                    SetLabelText(lb_CH4_Status, "准备");

                    // Same rounding as channel 3: the phase times in registers 6–9 are rounded to
                    // whole seconds, and the bar maximum is (sum + 1) * 10.
                    int Total_Test_Time = Convert.ToInt32(LL28CH4client.ArrRegister[6] / 10.0) + Convert.ToInt32(LL28CH4client.ArrRegister[7] / 10.0) + Convert.ToInt32(LL28CH4client.ArrRegister[8] / 10.0) + Convert.ToInt32(LL28CH4client.ArrRegister[9] / 10.0);
                    SetProgressBar(pb_CH4progressBar, 0);
                    SetProgressBarMax(pb_CH4progressBar, (Total_Test_Time + 1) * 10);

                    if (LL28CH4client.ArrCoil[2]) //准备完成
                    {
                        prepareOutTime_Dictionary.Remove(4);
                        SetLabelText(lb_CH4ProcessTime1, (LL28CH4client.ArrRegister[6] / 10.0).ToString() + " s");
                        SetLabelText(lb_CH4ProcessTime2, (LL28CH4client.ArrRegister[7] / 10.0).ToString() + " s");
                        SetLabelText(lb_CH4ProcessTime3, (LL28CH4client.ArrRegister[8] / 10.0).ToString() + " s");
                        SetLabelText(lb_CH4ProcessTime4, (LL28CH4client.ArrRegister[9] / 10.0).ToString() + " s");

                        SetLabelText(lb_CH4TestPressureUp, LL28CH4client.readFloat(13));
                        SetLabelText(lb_CH4TestPressureDown, LL28CH4client.readFloat(15));

                        ch4workstation = yiqi.test;
                    }
                    break;
                case yiqi.standby: //待机                    
                    SetLabelText(lb_CH4_Status, "待机");                 
                    // A true coil 2 moves standby on to prepare.
                    if (LL28CH4client.ArrCoil[2])
                    {
                        ch4workstation = yiqi.prepare;
                    }
                    break;
                case yiqi.test:                  
                    // The phase text, units, pressure and clamped leak are shown the same way as
                    // for channel 3.
                    int processstatus = Convert.ToInt32(LL28CH4client.ArrRegister[34]);
                    switch (processstatus)
                    {
                        case 1:
                            SetLabelText(lb_CH4_Status, "准备");
                            break;
                        case 2:
                            SetLabelText(lb_CH4_Status, "充气");
                            break;
                        case 3:
                            SetLabelText(lb_CH4_Status, "平衡");
                            break;
                        case 4:
                            SetLabelText(lb_CH4_Status, "检测");
                            break;
                        case 5:
                            SetLabelText(lb_CH4_Status, "排气");
                            break;
                    }
                    int unit = Convert.ToInt32(LL28CH4client.ArrRegister[27]);
                    SetPUnit(4, unit);
                    int unitL = Convert.ToInt32(LL28CH4client.ArrRegister[28]);
                    SetLUnit(4, unitL);

                    string testpressure = LL28CH4client.readFloatF2(57);
                    SetLabelText(lb_CH4_TestPressure, testpressure);
                    string testleak = LL28CH4client.readFloatF2(38);
                    if(StringEx.ToDouble(testleak, 0.0) > 2000)
                    {
                        testleak = "2000";
                    }
                    SetLabelText(lb_CH4_SmallLeak, testleak);

                    int pv = pb_CH4progressBar.Value + 5;
                    SetProgressBar(pb_CH4progressBar, pv);                  
                    if (pv >= pb_CH4progressBar.Maximum)
                    {
                        pv = pb_CH4progressBar.Maximum;
                        SetProgressBar(pb_CH4progressBar, pv);
                    }

                    // When coil 2 goes false, register 41 decides: 1 or 2 moves to finish, any
                    // other value clears the bar and returns to standby with nothing stored.
                    if (!LL28CH4client.ArrCoil[2])
                    {
                        int finalresult = Convert.ToInt32(LL28CH4client.ArrRegister[41]);
                        string resultstring = "";
                        if (finalresult == 1)
                        {
                            resultstring = "OK";
                            SetLabelText(lb_CH4_Result, "OK", Color.Green);
                        }
                        else if (finalresult == 2)
                        {
                            resultstring = "NG";
                            SetLabelText(lb_CH4_Result, "NG", Color.Red);
                        }
                        else
                        {
                            resultstring = "";
                            SetLabelText(lb_CH4_Result, "");
                        }


                        if (resultstring != "")
                        {
                            ch4workstation = yiqi.finish;
                        }
                        else
                        {                          
                            SetProgressBar(pb_CH4progressBar, 0);
                            ch4workstation = yiqi.standby;
                        }
                    }
                    break;
                case yiqi.finish: //启动完成                    
                    SetLabelText(lb_CH4_Status, "完成");

                    CH4TestTime.stopTime=DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // Fresh readings are taken here; a leak above 2000 is stored and shown as
                    // "2000".
                    string testpressure1 = LL28CH4client.readFloatF2(57);
                    SetLabelText(lb_CH4_TestPressure, testpressure1);
                    string testleak1 = LL28CH4client.readFloatF2(38);
                    if(StringEx.ToDouble(testleak1, 0.0) > 2000)
                    {
                        testleak1 = "2000";
                    }
                    SetLabelText(lb_CH4_SmallLeak, testleak1);

                    int finalresult1 = Convert.ToInt32(LL28CH4client.ArrRegister[41]);
                    bool result1 = false;                   
                    if (finalresult1 == 1)
                    {
                        SetLabelText(lb_CH4_Result, "OK", Color.Green);
                        result1 = true;                     
                    }
                    else if (finalresult1 == 2)
                    {
                        SetLabelText(lb_CH4_Result, "NG", Color.Red);
                        result1 = false;                        
                    }  
                    else
                        SetLabelText(lb_CH4_Result, "");


                    // Nothing below runs while coil 2 is true; the state stays at finish.
                    if (!LL28CH4client.ArrCoil[2]) //启动完成
                    {
                        SetProgressBar(pb_CH4progressBar, pb_CH4progressBar.Maximum);

                        CH4TestRecord.Code = tb_CH4Code.Text;                       
                        bool IsSaved = false;
                        bool IsPassDone = false;
                        // preMode holds the step that just ran, before the branches change
                        // CH4NowMode.
                        string preMode = CH4NowMode;

                        if (CH4NowMode == "正压" && result1)
                        {
                            CH4NowMode = "负压";

                            // A positive pass sets coil 1011, the N mode and the N parameters.
                            // IsPassDone stays false, so the state goes to start for the N step
                            // and nothing is saved yet.
                            Slot_PLC_WriteCoil(1011, true);
                            Slot_PLC_WriteCoil(1003, GetYiqiParam(4, "N").opmode);  //切换测试模式
                            LL28CH4client.writeRegisters(1006, GetYiqiParam(4, "N").GetArray());
                            System.Threading.Thread.Sleep(300);


                            CH4TestRecord.SetStep(true, GetYiqiParam(4, "P").Copy(), testpressure1, testleak1, result1);
                        }
                        else if (!result1)
                        {
                            // NG in either mode ends the sequence on the P set and stores the
                            // failed step under preMode.
                            CH4NowMode = "正压";
                            Slot_PLC_WriteCoil(1011, false);
                            Slot_PLC_WriteCoil(1003, GetYiqiParam(4, "P").opmode); //转向正压
                            LL28CH4client.writeRegisters(1006, GetYiqiParam(4, "P").GetArray());
                            System.Threading.Thread.Sleep(300);
                            IsPassDone = true;

                            // 记录NG的一步（preMode 为刚结束的一步）
                            bool positive = preMode == "正压";
                            CH4TestRecord.SetStep(positive, GetYiqiParam(4, positive ? "P" : "N").Copy(), testpressure1, testleak1, result1);
                        }
                        else if (CH4NowMode == "负压")
                        {
                            // A pass in the N step completes the sequence; the N step is stored
                            // and the P set is loaded again.
                            CH4NowMode = "正压";
                            Slot_PLC_WriteCoil(1011, false);
                            Slot_PLC_WriteCoil(1003, GetYiqiParam(4, "P").opmode);  //转向正压
                            LL28CH4client.writeRegisters(1006, GetYiqiParam(4, "P").GetArray());
                            System.Threading.Thread.Sleep(300);
                            IsPassDone = true;

                            CH4TestRecord.SetStep(false, GetYiqiParam(4, "N").Copy(), testpressure1, testleak1, result1);

                        }

                        // Every ended sequence, NG or pass and with or without continuous mode,
                        // adds its record here before the save decision. CH3machine adds it only
                        // for a counted continuous round.
                        if (IsPassDone)
                        {
                            CH4TestRecord.AddRecord();
                        }

                        // The final else sets IsSaved for every other case, including a positive
                        // pass in continuous mode; the save block below still requires IsPassDone.
                        if(!result1)
                        {
                            IsSaved = true;
                        }
                        else if (m_ContinueTest && IsPassDone)
                        {
                            CH4testCount++;

                            if (CH4testCount >= m_ContinueTestCount)
                            {
                                IsSaved = true;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(200);
                                // Starts another P+N round until CH4testCount reaches
                                // m_ContinueTestCount.
                                ch4workstation = yiqi.start;
                            }
                        }
                        else
                        {
                            IsSaved = true;
                        }                    

                        // Adds the step to the channel 4 grid on its UI thread, labelled with
                        // preMode.
                        DataGridView2.Invoke(new Action<int, bool, string, string>(Display), 4, result1, tb_CH4Code.Text,preMode);
                        if (IsSaved && IsPassDone)
                        {
                            bool_CH4start_time = false;
                            // Seconds since the first prepare of the sequence, truncated by the
                            // cast.
                            int times = (int)(DateTime.Now - CH4start_time).TotalSeconds;
                            SetLabelText(lb_CH4testTime, string.Format("{0} s",times));

                          
                            // One OK or NG per saved sequence; the counters then refresh the
                            // summary labels.
                            if (result1)
                            {
                                m_production.AddOK();
                            }
                            else
                            {
                                m_production.AddNG();
                            }
                            UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());


                            // Gets the record list that includes the record added above for this
                            // sequence.
                            CreateFile(4, result1, tb_CH4Code.Text, CH4TestRecord.GetRecordList());
                            if (m_MESswitch)
                            {                              
                                // chuzhan is called only when m_MESswitch is set; Item1 selects
                                // PASS or NG for lb_CH4MES_OUTstatus.
                                var chuzhanResult = chuzhan(4, tb_CH4Code.Text, m_ActionName, m_Tools, G_CHECKFLOWID, result1);
                                if (chuzhanResult.Item1)
                                {
                                    SetLabelText(lb_CH4MES_OUTstatus, "PASS", Color.Green);
                                }
                                else
                                {
                                    SetLabelText(lb_CH4MES_OUTstatus, "NG", Color.Red);
                                    SetUITextBox(tb_CH2MainMessage, "CH4 出站NG:" + chuzhanResult.Item2);
                                }
                            }
                            if (HCPLC_client.Connected)
                            {
                                // Completion signal for channel 4, sent only while HCPLC_client
                                // reports Connected.
                                Slot_PLC_WriteCoil(1007, true);
                                mxlLog.Instance.Info("CH4 1007信号");
                            }
                            // Clearing the count, record and code box readies the channel for the
                            // next part.
                            CH4testCount = 0;
                            CH4TestRecord.Reset();

                            SetUITextBox(tb_CH4Code, "");
                            ch4workstation = yiqi.standby;                           
                        }
                        // After a positive pass, this sends the state to start for the N step; in
                        // every other path IsPassDone is true and the state set above stands.
                        if (!IsPassDone)
                        {
                            ch4workstation = yiqi.start;
                        }
                    } 
                    break;
            }
        }

        /// <summary>
        /// Only refreshes the four summary labels. okRate is printed with default formatting plus
        /// "%", so 97.5 shows as "97.5%".
        /// </summary>
        private void UploadProductionData(int total,int ok,int ng,double okRate)
        {
            SetLabelText(lb_Total, string.Format("{0}", total));
            SetLabelText(lb_OKnumber, string.Format("{0}", ok));
            SetLabelText(lb_NGnumber, string.Format("{0}", ng));
            SetLabelText(lb_OKRate, string.Format("{0}%", okRate));
        }

        /// <summary>
        /// Writes the enabled outputs for one saved sequence. Each flag in filesave is checked
        /// separately, so any combination can be written.
        /// </summary>
        private void CreateFile(int CH,bool result,string code, string data = null)
        {
            try
            {
                if (filesave.Excel)
                {
                    // AddExcel runs in a background task, so an exception it throws ends up in
                    // that task and does not reach the catch below.
                    Task.Run(() =>
                    {
                        AddExcel(CH, result, code);
                    });
                }
                if (filesave.TXT)
                {
                    // TXT output is the only one given the record list passed in as data; it runs
                    // on the calling thread.
                    AddTxT(CH,data);
                }
                if (filesave.CSV)
                {
                    AddCSV(CH, result);
                }
            }
            catch (Exception ex)
            {
                // MessageBox.Show waits until the operator closes it, so the caller, here the
                // finish state, does not continue until then.
                MessageBox.Show("CreateFile:" + ex.Message);
                mxlLog.Instance.Error("CreateFile写入错误 ,行号" + ex.StackTrace + " ", ex);
            }
        }

        /// <summary>
        /// Maps pressure-unit codes 0–7 to text. Any other code keeps "Pa", and a channel outside
        /// 1–4 changes no label.
        /// </summary>
        private void SetPUnit(int ch,int unit)
        {
            string PUnit = "Pa";
            switch (unit)
            {
                case 0:
                    PUnit = "Pa";
                    break;
                case 1:
                    PUnit = "KPa";
                    break;
                case 2:
                    PUnit = "MPa";
                    break;
                case 3:
                    PUnit = "bar";
                    break;
                case 4:
                    PUnit = "Psi";
                    break;
                case 5:
                    PUnit = "kg/cm^2";
                    break;
                case 6:
                    PUnit = "atm";
                    break;
                case 7:
                    PUnit = "mmHg";
                    break;
            }
            switch (ch)
            {
                case 1:
                    // Invoke runs the assignment on the label's UI thread and waits for it, so the
                    // text is set before the method returns.
                    this.lb_CH1_PressureUnit.Invoke((MethodInvoker)delegate ()
                    {
                        this.lb_CH1_PressureUnit.Text = PUnit;
                    });
                    break;
                case 2:
                    this.lb_CH2_PressureUnit.Invoke((MethodInvoker)delegate ()
                    {
                        this.lb_CH2_PressureUnit.Text = PUnit;
                    });
                    break;
                case 3:
                    this.lb_CH3_PressureUnit.Invoke((MethodInvoker)delegate ()
                    {
                        this.lb_CH3_PressureUnit.Text = PUnit;
                    });
                    break;
                case 4:
                    this.lb_CH4_PressureUnit.Invoke((MethodInvoker)delegate ()
                    {
                        this.lb_CH4_PressureUnit.Text = PUnit;
                    });
                    break;
            }         
        }


        /// <summary>
        /// Maps leak-unit codes 0–6 to text, with "Pa" kept for any other code. The text goes to
        /// the channel's leak-unit label.
        /// </summary>
        private void SetLUnit(int ch,int unit)
        {
            string LUnit = "Pa";
            switch (unit)
            {
                case 0:
                    LUnit = "Pa";
                    break;
                case 1:
                    LUnit = "KPa";
                    break;
                case 2:
                    LUnit = "mbar";
                    break;
                case 3:
                    LUnit = "atm";
                    break;
                case 4:
                    LUnit = "sccm";
                    break;
                case 5:
                    LUnit = "ccm3/s";
                    break ;
                case 6:
                    LUnit = "Pa/s";
                    break;
            }
            switch (ch)
            {
                case 1:
                    // Same UI-thread update as SetPUnit; a channel number outside 1–4 leaves every
                    // label unchanged.
                    this.lb_CH1_SmallLeakUnit.Invoke((MethodInvoker)delegate ()
                    {
                        this.lb_CH1_SmallLeakUnit.Text = LUnit;
                    });
                    break;
                case 2:
                    this.lb_CH2_SmallLeakUnit.Invoke((MethodInvoker)delegate ()
                    {
                        this.lb_CH2_SmallLeakUnit.Text = LUnit;
                    });
                    break;
                case 3:
                    this.lb_CH3_SmallLeakUnit.Invoke((MethodInvoker)delegate ()
                    {
                        this.lb_CH3_SmallLeakUnit.Text = LUnit;
                    });
                    break;
                case 4:
                    this.lb_CH4_SmallLeakUnit.Invoke((MethodInvoker)delegate ()
                    {
                        this.lb_CH4_SmallLeakUnit.Text = LUnit;
                    });
                    break;
            }           
        }      
    }
}
