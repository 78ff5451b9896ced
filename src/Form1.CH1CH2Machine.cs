/*
 * Runs two leak-test channels, CH1 and CH2, as polled state machines: each call handles the
 * channel's current yiqi state once and may set the next, so the caller must keep calling to move
 * a part through reset, standby, prepare, test and finish. Tester coils and registers are read
 * from the LL28 clients' ArrCoil and ArrRegister arrays, and PLC coils go through
 * Slot_PLC_WriteCoil. A round runs a 正压 step, then on OK a 负压 step, possibly repeated in
 * continuous mode, before it is counted in the shared m_production, saved, sent out-station and
 * signalled to the PLC.
 */
using EasyModbus;
using Newtonsoft.Json.Linq;
using SLC1_N.Class;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using static SLC1_N.ModbusTCP_28;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        #region CH1
        /// <summary>
        /// 通讯1机器
        /// </summary>
        public void CH1machine()
        {
            // Each call runs one case and returns, and a state change takes effect on the next
            // call. Every wait, for coil 2 or for the prepare deadline, is done by re-entering the
            // same case on later calls rather than by looping here.
            switch (ch1workstation)
            {
                // start is reached from the prepare timeout, from the switch to the 负压 step and
                // from each repeat pass in continuous mode. It resets no counters or records, so
                // the round's data survives it. It only writes coil "0" on the tester and moves
                // straight on to prepare.
                case yiqi.start:
                    SetLabelText(lb_CH1_Status, "启动", null);
                    LL28CH1client.writeCoil("0", true);
                    ch1workstation = yiqi.prepare;
                    break;
                // rst brings the channel back to a clean 正压 round. It writes coil "1" on the
                // tester and clears the count, the record, the start-time flag and any pending
                // prepare deadline. It then writes the 正压 parameters to register 1006, clears PLC
                // coil 1008 and puts the 正压 opmode on coil 1000, so tester, PLC and CH1NowMode all
                // agree on 正压.
                case yiqi.rst:
                    //复位启动
                    LL28CH1client.writeCoil("1", true);
                    SetProgressBar(pb_CH1progressBar, 0);
                    SetLabelText(lb_CH1_Status, "复位", null);
                    CH1testCount = 0;
                    CH1TestRecord.Reset();
                    bool_CH1start_time = false;
                    prepareOutTime_Dictionary.Remove(1);
                    CH1NowMode = "正压";
                    LL28CH1client.writeRegisters(1006, GetYiqiParam(1, "P").GetArray());
                    Slot_PLC_WriteCoil(1008, false);
                    Slot_PLC_WriteCoil(1000, GetYiqiParam(1, "P").opmode);
                    Console.WriteLine("@@@@:" + GetYiqiParam(1, "P").opmode.ToString());
                    // This blocks the calling thread for 200 ms after the tester and PLC writes.
                    // Standby then reads coil 2 on the next call.
                    Thread.Sleep(200);
                    ch1workstation = yiqi.standby;
                    break;
                case yiqi.prepare:
                    // bool_CH1start_time stays true until a round closes or rst runs, so
                    // CH1start_time is taken only at the first prepare of a round. The time shown
                    // at the end therefore covers both steps and every repeat pass.
                    if(bool_CH1start_time == false)
                    {
                        bool_CH1start_time = true;
                        CH1start_time = DateTime.Now;
                        SetLabelText(lb_CH1testTime, "", null);
                    }      
                    // The 5 s deadline is set on the first prepare call and kept on later calls.
                    // If coil 2 has not gone true by then, the entry is removed and the channel
                    // goes back to start to write coil "0" again, which leads to a fresh deadline.
                    // Example: first prepare at t = 0 s with coil 2 staying false, and the first
                    // call after t = 5 s returns to start.
                    if (!prepareOutTime_Dictionary.ContainsKey(1))
                    {
                        prepareOutTime_Dictionary[1] = DateTime.Now.AddSeconds(5);
                    }
                    else if (DateTime.Now > prepareOutTime_Dictionary[1])
                    {
                        prepareOutTime_Dictionary.Remove(1);
                        ch1workstation = yiqi.start;
                        break;
                    }
                    CH1TestTime.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    SetLabelText(lb_CH1_Result, "", null);
                    SetLabelText(lb_CH1_Status, "准备", null);
                    // Registers 6 to 9 are shown below as seconds after dividing by 10. Here each
                    // is converted to whole seconds with Convert.ToInt32, which rounds halves to
                    // even. Example: 20, 35, 50 and 25 give 2 + 4 + 5 + 2 = 13, so the bar maximum
                    // becomes (13 + 1) * 10 = 140.
                    int workTime = Convert.ToInt32(LL28CH1client.ArrRegister[6] / 10.0) + Convert.ToInt32(LL28CH1client.ArrRegister[7] / 10.0) + Convert.ToInt32(LL28CH1client.ArrRegister[8] / 10.0) + Convert.ToInt32(LL28CH1client.ArrRegister[9] / 10.0);
                    SetProgressBar(pb_CH1progressBar, 0);
                    // The bar is set back to 0 and its maximum recomputed on every prepare call,
                    // so it restarts at each step, including the 负压 step of a round.
                    SetProgressBarMax(pb_CH1progressBar, (workTime + 1) * 10);
                    //等待测试
                    if (LL28CH1client.ArrCoil[2] == true)
                    {
                        // Coil 2 reading true moves the channel on to test, where coil 2 reading
                        // false later ends the step. Dropping the deadline here lets a later
                        // prepare set a new one instead of timing out on this stale one.
                        prepareOutTime_Dictionary.Remove(1);
                        //准备
                        SetLabelText(lb_CH1ProcessTime1, LL28CH1client.ArrRegister[6] / 10.0 + " s", null);
                        SetLabelText(lb_CH1ProcessTime2, LL28CH1client.ArrRegister[7] / 10.0 + " s", null);
                        SetLabelText(lb_CH1ProcessTime3, LL28CH1client.ArrRegister[8] / 10.0 + " s", null);
                        SetLabelText(lb_CH1ProcessTime4, LL28CH1client.ArrRegister[9] / 10.0 + " s", null);
                        // 13 + (0 * 2) and 15 + (0 * 2) evaluate to 13 and 15, the same registers
                        // CH2 reads directly. readFloat supplies the text shown as the upper and
                        // lower test pressure.
                        SetLabelText(lb_CH1TestPressureUp, LL28CH1client.readFloat(13 + (0 * 2)), null);
                        SetLabelText(lb_CH1TestPressureDown, LL28CH1client.readFloat(15 + (0 * 2)), null);
                        //充气
                        ch1workstation = yiqi.test;
                    }
                    break;
                case yiqi.standby:
                    // standby writes nothing to the tester. It leaves only when coil 2 reads true,
                    // and then prepare sets the start time and the deadline.
                    SetLabelText(lb_CH1_Status, "待机", null);
                    //等待测试
                    if (LL28CH1client.ArrCoil[2] == true)
                    {
                        ch1workstation = yiqi.prepare;
                    }
                    break;
                case yiqi.test:
                    #region 主设备状态
                    // (0 * 30) + 34 is register 34. Values 1 to 5 pick the status label, and any
                    // other value leaves the label text as it was.
                    int workstatus = Convert.ToInt32(LL28CH1client.ArrRegister[(0 * 30) + 34]);
                    switch (workstatus)
                    {
                        case 1:
                            SetLabelText(lb_CH1_Status, "准备", null);
                            break;
                        case 2:
                            SetLabelText(lb_CH1_Status, "充气", null);
                            break;
                        case 3:
                            SetLabelText(lb_CH1_Status, "平衡", null);
                            break;
                        case 4:
                            SetLabelText(lb_CH1_Status, "检测", null);
                            break;
                        case 5:
                            SetLabelText(lb_CH1_Status, "排气", null);
                            break;
                    }
                    #endregion
                    //最小单位
                    int pUnit = Convert.ToInt32(LL28CH1client.ArrRegister[(0 * 30) + 27]);
                    // Registers 27 and 28 are passed to SetPUnit and SetLUnit for channel 1 on
                    // every test call, so the shown units follow the registers while the step
                    // runs.
                    SetPUnit(1, pUnit);
                    int lUnit = Convert.ToInt32(LL28CH1client.ArrRegister[(0 * 30) + 28]);
                    SetLUnit(1, lUnit);
                    //检测气压
                    string CH1_CeshiP = LL28CH1client.readFloatF2(0 * 30 + 57);
                    SetLabelText(lb_CH1_TestPressure, CH1_CeshiP, null);
                    //小漏
                    string CH1_Loss = LL28CH1client.readFloatF2(0 * 30 + 38);
                    // Leak values above 2000 are shown as the text "2000". For example, "2534.10"
                    // becomes "2000", while "1999.50" is shown unchanged.
                    if (CH1_Loss.ToDouble() > 2000)
                    {
                        CH1_Loss = "2000";
                    }
                    SetLabelText(lb_CH1_SmallLeak, CH1_Loss, null);
                    // The bar advances 5 per test call and is pinned at Maximum once it reaches
                    // it. With the maximum of 140 from the prepare example, that takes 28 calls.
                    int start_value = pb_CH1progressBar.Value + 5;
                    SetProgressBar(pb_CH1progressBar, start_value);
                    if (start_value >= pb_CH1progressBar.Maximum)
                    {
                        start_value = pb_CH1progressBar.Maximum;
                        SetProgressBar(pb_CH1progressBar, start_value);
                    }
                    // Coil 2 back to false ends the step. If register 41 is 1 or 2, the channel
                    // moves on to finish. Any other value counts as no result: the bar is cleared
                    // and the channel returns to standby without recording anything.
                    if (LL28CH1client.ArrCoil[2] == false)
                    {
                        int Result = Convert.ToInt32(LL28CH1client.ArrRegister[(0 * 30) + 41]);
                        string TestResult = "";
                        if (Result == 1)
                        {
                            TestResult = "OK";
                            SetLabelText(lb_CH1_Result, "OK", Color.Green);
                        }
                        else if (Result == 2)
                        {
                            TestResult = "NG";
                            SetLabelText(lb_CH1_Result, "NG", Color.Red);
                        }
                        else
                        {
                            TestResult = "";
                            SetLabelText(lb_CH1_Result, "", null);
                        }
                        if (TestResult != "")
                        {
                            ch1workstation = yiqi.finish;
                        }
                        else
                        {
                            SetProgressBar(pb_CH1progressBar, 0);
                            ch1workstation = yiqi.standby;
                        }
                    }
                    break;
                case yiqi.finish:
                    #region CH1数据显示
                    // finish reads pressure, leak and result again from the registers instead of
                    // reusing the test values, so what is stored is the reading taken at this
                    // call.
                    SetLabelText(lb_CH1_Status, "完成", null);
                    CH1TestTime.stopTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    //检测气压
                    string CH1_P = LL28CH1client.readFloatF2(0 * 30 + 57);
                    SetLabelText(lb_CH1_TestPressure, CH1_P, null);
                    //小漏
                    string CH1_L = LL28CH1client.readFloatF2(0 * 30 + 38);
                    if (CH1_L.ToDouble() > 2000)
                    {
                        CH1_L = "2000";
                    }
                    SetLabelText(lb_CH1_SmallLeak, CH1_L, null);
                    // Only result 1 sets isOK. Result 2 and any other value leave it false, so
                    // every branch below treats a missing result as NG.
                    int testResult = Convert.ToInt32(LL28CH1client.ArrRegister[(0 * 30) + 41]);
                    bool isOK = false;
                    if (testResult == 1)
                    {
                        SetLabelText(lb_CH1_Result, "OK", Color.Green);
                        isOK = true;
                    }
                    else if (testResult == 2)
                    {
                        SetLabelText(lb_CH1_Result, "NG", Color.Red);
                        isOK = false;
                    }
                    else
                    {
                        SetLabelText(lb_CH1_Result, "", null);
                    }
                    #endregion
                    // All recording sits inside this re-check of coil 2. While coil 2 reads true,
                    // the channel stays in finish and only the display above is refreshed on each
                    // call.
                    if (LL28CH1client.ArrCoil[2] == false)
                    {
                        SetProgressBar(pb_CH1progressBar, pb_CH1progressBar.Maximum);
                        CH1TestRecord.Code = tb_CH1Code.Text;
                        bool isPassDone = false;
                        bool isSaved = false;
                        // Str_mode keeps the mode of the step that just ended, because the
                        // branches below overwrite CH1NowMode. Display and the NG record both rely
                        // on this saved value.
                        string Str_mode = CH1NowMode;
                        // A positive OK only arms the negative step. isPassDone stays false, so the
                        // code below sends state 0 to restart the tester with the new parameters,
                        // and nothing is counted or uploaded yet.
                        if (CH1NowMode == "正压" && isOK)
                        {
                            // Switching to 负压 sets PLC coil 1008, puts the 负压 opmode on coil 1000
                            // and writes the 负压 parameters to register 1006 before the 300 ms
                            // pause. The readings from this finish are stored as the 正压 step with
                            // a copy of the 正压 parameters.
                            CH1NowMode = "负压";
                            Slot_PLC_WriteCoil(1008, true);
                            Slot_PLC_WriteCoil(1000, GetYiqiParam(1, "N").opmode);
                            LL28CH1client.writeRegisters(1006, GetYiqiParam(1, "N").GetArray());
                            Thread.Sleep(300);

                            // 记录测试结果到正压Flaw中（将检漏后的值传到正压Flaw中）
                            CH1TestRecord.SetStep(true, GetYiqiParam(1, "P").Copy(), CH1_P, CH1_L, isOK);
                        }
                        else if (!isOK)
                        {
                            // An NG in either step ends the round and sets the channel back to 正压:
                            // PLC coil 1008 is cleared and the 正压 parameters are rewritten. The
                            // next round therefore begins with the 正压 step whichever step failed.
                            CH1NowMode = "正压";
                            Slot_PLC_WriteCoil(1008, false);
                            Slot_PLC_WriteCoil(1000, GetYiqiParam(1, "P").opmode);
                            LL28CH1client.writeRegisters(1006, GetYiqiParam(1, "P").GetArray());
                            Thread.Sleep(300);

                            isPassDone = true;

                            // 记录NG的一步（Str_mode 为刚结束的一步）
                            bool positive = Str_mode == "正压";
                            CH1TestRecord.SetStep(positive, GetYiqiParam(1, positive ? "P" : "N").Copy(), CH1_P, CH1_L, isOK);
                        }
                        else if (CH1NowMode == "负压")
                        {
                            // A 负压 OK completes a full pass. The mode flips back to 正压 and the
                            // tester gets the 正压 parameters again, ready for a repeat pass or the
                            // next part, and the readings are stored as the 负压 step.
                            CH1NowMode = "正压";
                            Slot_PLC_WriteCoil(1008, false);
                            Slot_PLC_WriteCoil(1000, GetYiqiParam(1, "P").opmode);
                            LL28CH1client.writeRegisters(1006, GetYiqiParam(1, "P").GetArray());
                            Thread.Sleep(300);

                            isPassDone = true;

                            // 记录测试结果到负压Flaw中（将检漏后的值传到负压Flaw中）
                            CH1TestRecord.SetStep(false, GetYiqiParam(1, "N").Copy(), CH1_P, CH1_L, isOK);
                        }
                        //正压检漏结果为OK,走负压
                        //正压&负压检漏结果为OK,且连续检漏,则进入下次检漏
                        if (!isOK)
                        {
                            isSaved = true;
                        }
                        else if (m_ContinueTest && isPassDone)
                        {
                            // In continuous mode, each full OK pass is counted and added to the
                            // record. Example with m_ContinueTestCount 3: passes 1 and 2 go back
                            // to start after 200 ms for another 正压 step, and pass 3 sets isSaved.
                            // An NG on any pass closes the round at once through the first branch.
                            CH1testCount++;
                            CH1TestRecord.AddRecord();
                            if (CH1testCount >= m_ContinueTestCount)
                            {
                                isSaved = true;
                            }
                            else
                            {
                                Thread.Sleep(200);
                                ch1workstation = yiqi.start;
                            }
                        }
                        else if (!m_ContinueTest)
                        {
                            isSaved = true;
                        }
                        //记录测试历史
                        DataGridView1.Invoke(new Action<int, bool, string, string>(Display), 1, isOK, tb_CH1Code.Text, Str_mode);
                        // isPassDone is required as well, because isSaved alone can be true after a
                        // positive OK when continuous mode is off, and that must not close the
                        // round.
                        if (isSaved && isPassDone)
                        {
                            // Elapsed seconds run from the CH1start_time taken at the round's
                            // first prepare and are truncated by the int cast. Clearing the flag
                            // lets the next round's prepare take a new start time.
                            bool_CH1start_time = false;
                            int times = (int)(DateTime.Now - CH1start_time).TotalSeconds;
                            SetLabelText(lb_CH1testTime, $"{times} s", null);
                            //生产记录
                            if (isOK)
                            {
                                // m_production is shared by both channels, so its counts and the
                                // uploaded totals combine CH1 and CH2 parts. Each closed round
                                // adds exactly one OK or one NG.
                                m_production.AddOK();
                            }
                            else
                            {
                                this.m_production.AddNG();
                            }
                            // UploadProductionData receives the totals after this round's count
                            // has been added.
                            UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());
                            //保存并上传MES
                            CreateFile(1, isOK, tb_CH1Code.Text, CH1TestRecord.GetRecordList());
                            //出站
                            if (m_MESswitch)
                            {
                                (bool, string) chuzhanResult = chuzhan(1, tb_CH1Code.Text, m_ActionName, m_Tools, G_CHECKFLOWID, isOK);
                                // chuzhan returns a pass flag and a message. The message is shown
                                // in tb_CH1MainMessage only when the flag is false.
                                if (chuzhanResult.Item1)
                                {
                                    SetLabelText(lb_CH1MES_OUTstatus, "PASS", Color.Green);
                                }
                                else
                                {
                                    SetLabelText(lb_CH1MES_OUTstatus, "NG", Color.Red);
                                    SetUITextBox(tb_CH1MainMessage, "CH1 出站NG:" + chuzhanResult.Item2);
                                }
                            }
                            //给PLC发送信号
                            if (HCPLC_client.Connected)
                            {
                                // PLC coil 1004 is written only while HCPLC_client reports a
                                // connection; CH2 uses coil 1005 for the same signal.
                                Slot_PLC_WriteCoil(1004, true);
                                mxlLog.Instance.Info("CH1 1004信号");
                            }
                            //一轮完成
                            CH1testCount = 0;
                            // The count, the record and the code box are cleared only after
                            // saving, so the next round cannot append to this part's records.
                            // standby then waits for coil 2 again.
                            CH1TestRecord.Reset();
                            SetUITextBox(tb_CH1Code, "");
                            ch1workstation = yiqi.standby;
                        }
                        // isPassDone is false only after a positive OK. That goes to state 0 to start
                        // the negative step. When isPassDone is true and the round stays open, the
                        // repeat path has already chosen state 0.
                        if (!isPassDone)
                        {
                            ch1workstation = yiqi.start;
                        }
                    }
                    break;
                default:
                    break;
            }

        }
        #endregion
        #region CH2
        /// <summary>
        /// 通讯2机器
        /// </summary>
        public void CH2machine()
        {
            // This is the same state machine as CH1machine, driving LL28CH2client with register
            // indices written directly (34, 27, 28, 57, 38, 41). It uses PLC coils 1009, 1001 and
            // 1005 in place of 1008, 1000 and 1004, and key 2 in prepareOutTime_Dictionary.
            switch (ch2workstation)
            {
                case yiqi.start:
                    SetLabelText(lb_CH2_Status, "启动", null);
                    LL28CH2client.writeCoil("0", true);
                    ch2workstation = yiqi.prepare;
                    break;
                // Reset mirrors CH1. The 正压 parameters go to register 1006, PLC coil 1009 is
                // cleared and coil 1001 gets the 正压 opmode, so the PLC and CH2NowMode agree on 正压.
                case yiqi.rst:
                    //复位启动
                    LL28CH2client.writeCoil("1", true);
                    SetProgressBar(pb_CH2progressBar, 0);
                    SetLabelText(lb_CH2_Status, "复位", null);
                    CH2testCount = 0;
                    CH2TestRecord.Reset();
                    bool_CH2start_time = false;
                    prepareOutTime_Dictionary.Remove(2);
                    CH2NowMode = "正压";
                    LL28CH2client.writeRegisters(1006, GetYiqiParam(2, "P").GetArray());
                    Slot_PLC_WriteCoil(1009, false);
                    Slot_PLC_WriteCoil(1001, GetYiqiParam(2, "P").opmode);
                    Thread.Sleep(200);
                    ch2workstation = yiqi.standby;
                    break;
                case yiqi.prepare:
                    // CH2start_time is taken once per round, guarded by bool_CH2start_time, so the
                    // reported time spans every step and repeat pass.
                    if (bool_CH2start_time == false)
                    {
                        bool_CH2start_time = true;
                        CH2start_time = DateTime.Now;
                        SetLabelText(lb_CH2testTime, "", null);
                    }

                    // Deadline handling uses key 2, so CH1's entry under key 1 is never touched
                    // here. Waiting more than 5 s without coil 2 sends the channel back to start.
                    if (!prepareOutTime_Dictionary.ContainsKey(2))
                    {
                        prepareOutTime_Dictionary[2] = DateTime.Now.AddSeconds(5);
                    }
                    else if (DateTime.Now > prepareOutTime_Dictionary[2])
                    {
                        prepareOutTime_Dictionary.Remove(2);
                        ch2workstation = yiqi.start;
                        break;
                    }
                    CH2TestTime.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    SetLabelText(lb_CH2_Result, "", null);
                    SetLabelText(lb_CH2_Status, "准备", null);
                    // The sum is rounded as in CH1: registers 6 to 9 are divided by 10 with halves
                    // rounded to even. Adding one second and multiplying by 10 gives the bar
                    // maximum; for example, 10, 10, 30 and 15 give 1 + 1 + 3 + 2 = 7, so the
                    // maximum is 80.
                    int workTime = Convert.ToInt32(LL28CH2client.ArrRegister[6] / 10.0) + Convert.ToInt32(LL28CH2client.ArrRegister[7] / 10.0) + Convert.ToInt32(LL28CH2client.ArrRegister[8] / 10.0) + Convert.ToInt32(LL28CH2client.ArrRegister[9] / 10.0);
                    SetProgressBar(pb_CH2progressBar, 0);
                    SetProgressBarMax(pb_CH2progressBar, (workTime + 1) * 10);
                    //等待测试
                    if (LL28CH2client.ArrCoil[2] == true)
                    {
                        prepareOutTime_Dictionary.Remove(2);
                        //准备
                        SetLabelText(lb_CH2ProcessTime1, LL28CH2client.ArrRegister[6] / 10.0 + " s", null);
                        SetLabelText(lb_CH2ProcessTime2, LL28CH2client.ArrRegister[7] / 10.0 + " s", null);
                        SetLabelText(lb_CH2ProcessTime3, LL28CH2client.ArrRegister[8] / 10.0 + " s", null);
                        SetLabelText(lb_CH2ProcessTime4, LL28CH2client.ArrRegister[9] / 10.0 + " s", null);
                        SetLabelText(lb_CH2TestPressureUp, LL28CH2client.readFloat(13), null);
                        SetLabelText(lb_CH2TestPressureDown, LL28CH2client.readFloat(15), null);
                        //充气
                        ch2workstation = yiqi.test;
                    }
                    break;
                case yiqi.standby:
                    SetLabelText(lb_CH2_Status, "待机", null);
                    //等待测试
                    if (LL28CH2client.ArrCoil[2] == true)
                    {
                        ch2workstation = yiqi.prepare;
                    }
                    break;
                case yiqi.test:
                    #region 主设备状态
                    // Status register 34 picks the label. Values outside 1 to 5 leave the previous
                    // text in place.
                    int workstatus = Convert.ToInt32(LL28CH2client.ArrRegister[34]);
                    switch (workstatus)
                    {
                        case 1:
                            SetLabelText(lb_CH2_Status, "准备", null);
                            break;
                        case 2:
                            SetLabelText(lb_CH2_Status, "充气", null);
                            break;
                        case 3:
                            SetLabelText(lb_CH2_Status, "平衡", null);
                            break;
                        case 4:
                            SetLabelText(lb_CH2_Status, "检测", null);
                            break;
                        case 5:
                            SetLabelText(lb_CH2_Status, "排气", null);
                            break;
                    }
                    #endregion
                    //最小单位
                    int pUnit = Convert.ToInt32(LL28CH2client.ArrRegister[27]);
                    SetPUnit(2, pUnit);
                    int lUnit = Convert.ToInt32(LL28CH2client.ArrRegister[28]);
                    SetLUnit(2, lUnit);
                    //检测气压
                    string CH2_CeshiP = LL28CH2client.readFloatF2(57);
                    SetLabelText(lb_CH2_TestPressure, CH2_CeshiP, null);
                    //小漏
                    string CH2_Loss = LL28CH2client.readFloatF2(38);
                    // Leak readings above 2000 are displayed as "2000", the same clamp used in
                    // finish.
                    if (CH2_Loss.ToDouble() > 2000)
                    {
                        CH2_Loss = "2000";
                    }
                    SetLabelText(lb_CH2_SmallLeak, CH2_Loss, null);
                    // The bar advances by 5 per call and is held at Maximum once it gets there.
                    int start_value = pb_CH2progressBar.Value + 5;
                    SetProgressBar(pb_CH2progressBar, start_value);
                    if (start_value >= pb_CH2progressBar.Maximum)
                    {
                        start_value = pb_CH2progressBar.Maximum;
                        SetProgressBar(pb_CH2progressBar, start_value);
                    }
                    // The step ends when coil 2 reads false. Result 1 or 2 goes to finish, and
                    // anything else goes back to standby with the bar at 0.
                    if (LL28CH2client.ArrCoil[2] == false)
                    {
                        int Result = Convert.ToInt32(LL28CH2client.ArrRegister[41]);
                        string TestResult = "";
                        if (Result == 1)
                        {
                            TestResult = "OK";
                            SetLabelText(lb_CH2_Result, "OK", Color.Green);
                        }
                        else if (Result == 2)
                        {
                            TestResult = "NG";
                            SetLabelText(lb_CH2_Result, "NG", Color.Red);
                        }
                        else
                        {
                            TestResult = "";
                            SetLabelText(lb_CH2_Result, "", null);
                        }
                        if (TestResult != "")
                        {
                            ch2workstation = yiqi.finish;
                        }
                        else
                        {
                            SetProgressBar(pb_CH2progressBar, 0);
                            ch2workstation = yiqi.standby;
                        }
                    }
                    break;
                case yiqi.finish:
                    #region CH2数据显示
                    SetLabelText(lb_CH2_Status, "完成", null);
                    CH2TestTime.stopTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    //检测气压
                    string CH2_P = LL28CH2client.readFloatF2(57);
                    SetLabelText(lb_CH2_TestPressure, CH2_P, null);
                    //小漏
                    string CH2_L = LL28CH2client.readFloatF2(38);
                    if (CH2_L.ToDouble() > 2000)
                    {
                        CH2_L = "2000";
                    }
                    SetLabelText(lb_CH2_SmallLeak, CH2_L, null);
                    // Result register 41 decides the outcome: only 1 counts as OK, and every other
                    // value goes down the NG path.
                    int testResult = Convert.ToInt32(LL28CH2client.ArrRegister[41]);
                    bool isOK = false;
                    if (testResult == 1)
                    {
                        SetLabelText(lb_CH2_Result, "OK", Color.Green);
                        isOK = true;
                    }
                    else if (testResult == 2)
                    {
                        SetLabelText(lb_CH2_Result, "NG", Color.Red);
                        isOK = false;
                    }
                    else
                    {
                        SetLabelText(lb_CH2_Result, "", null);
                    }
                    #endregion
                    // Recording waits for coil 2 to read false, as in CH1; until then only the
                    // display above refreshes.
                    if (LL28CH2client.ArrCoil[2] == false)
                    {
                        SetProgressBar(pb_CH2progressBar, pb_CH2progressBar.Maximum);
                        CH2TestRecord.Code = tb_CH2Code.Text;
                        bool isPassDone = false;
                        bool isSaved = false;
                        // Str_mode is the mode of the step just finished, captured before the
                        // branches change CH2NowMode.
                        string Str_mode = CH2NowMode;
                        // A 正压 OK sets PLC coil 1009, puts the 负压 opmode on coil 1001 and writes
                        // the 负压 parameters, then records the 正压 step. isPassDone stays false, so
                        // the channel restarts for the 负压 step.
                        if (CH2NowMode == "正压" && isOK)
                        {
                            CH2NowMode = "负压";
                            Slot_PLC_WriteCoil(1009, true);
                            Slot_PLC_WriteCoil(1001, GetYiqiParam(2, "N").opmode);
                            LL28CH2client.writeRegisters(1006, GetYiqiParam(2, "N").GetArray());
                            Thread.Sleep(300);

                            // 记录测试结果到正压Flaw中（将检漏后的值传到正压Flaw中）
                            CH2TestRecord.SetStep(true, GetYiqiParam(2, "P").Copy(), CH2_P, CH2_L, isOK);
                        }
                        else if (!isOK)
                        {
                            // An NG in either step returns CH2 to 正压 with coil 1009 cleared and
                            // records the step named by Str_mode.
                            CH2NowMode = "正压";
                            Slot_PLC_WriteCoil(1009, false);
                            Slot_PLC_WriteCoil(1001, GetYiqiParam(2, "P").opmode);
                            LL28CH2client.writeRegisters(1006, GetYiqiParam(2, "P").GetArray());
                            Thread.Sleep(300);

                            isPassDone = true;

                            // 记录NG的一步（Str_mode 为刚结束的一步）
                            bool positive = Str_mode == "正压";
                            CH2TestRecord.SetStep(positive, GetYiqiParam(2, positive ? "P" : "N").Copy(), CH2_P, CH2_L, isOK);
                        }
                        else if (CH2NowMode == "负压")
                        {
                            // A 负压 OK completes a full pass and restores the 正压 parameters for
                            // what follows.
                            CH2NowMode = "正压";
                            Slot_PLC_WriteCoil(1009, false);
                            Slot_PLC_WriteCoil(1001, GetYiqiParam(2, "P").opmode);
                            LL28CH2client.writeRegisters(1006, GetYiqiParam(2, "P").GetArray());
                            Thread.Sleep(300);

                            isPassDone = true;

                            // 记录测试结果到负压Flaw中（将检漏后的值传到负压Flaw中）
                            CH2TestRecord.SetStep(false, GetYiqiParam(2, "N").Copy(), CH2_P, CH2_L, isOK);
                        }
                        //正压检漏结果为OK,走负压
                        //正压&负压检漏结果为OK,且连续检漏,则进入下次检漏
                        if (!isOK)
                        {
                            // NG closes the round. An OK closes it only after the configured
                            // number of full passes, or at once when continuous mode is off and
                            // isPassDone is set.
                            isSaved = true;
                        }
                        else if (m_ContinueTest && isPassDone)
                        {
                            // Each full OK pass in continuous mode is counted. The round closes
                            // when CH2testCount reaches m_ContinueTestCount; otherwise the channel
                            // goes back to start after 200 ms.
                            this.CH2testCount++;
                            CH2TestRecord.AddRecord();
                            if (CH2testCount >= m_ContinueTestCount)
                            {
                                isSaved = true;
                            }
                            else
                            {
                                Thread.Sleep(200);
                                ch2workstation = yiqi.start;
                            }
                        }
                        else if (!m_ContinueTest)
                        {
                            isSaved = true;
                        }
                        //记录测试历史
                        DataGridView2.Invoke(new Action<int, bool, string, string>(Display), 2, isOK, tb_CH2Code.Text, Str_mode);
                        // A positive OK leaves isPassDone false, so it never closes the round, even
                        // when isSaved is true.
                        if (isSaved && isPassDone)
                        {
                            bool_CH2start_time = false;
                            // The elapsed time is measured from the round's first prepare and
                            // truncated to whole seconds.
                            int times = (int)(DateTime.Now - CH2start_time).TotalSeconds;
                            SetLabelText(lb_CH2testTime, $"{times} s", null);
                            //生产记录
                            if (isOK)
                            {
                                // This is the same m_production that CH1 updates, so totals cover
                                // both channels.
                                m_production.AddOK();
                            }
                            else
                            {
                                m_production.AddNG();
                            }
                            UploadProductionData(m_production.GetTotal(), m_production.GetOK(), m_production.GetNG(), m_production.GetOKRate());
                            //保存并上传MES
                            CreateFile(2, isOK, tb_CH2Code.Text, CH2TestRecord.GetRecordList());
                            //出站
                            if (m_MESswitch)
                            {
                                (bool, string) chuzhanResult = chuzhan(2, tb_CH2Code.Text, m_ActionName, m_Tools, G_CHECKFLOWID, isOK);
                                // The failure message from chuzhan is shown only when the
                                // out-station call reports false.
                                if (chuzhanResult.Item1)
                                {
                                    SetLabelText(lb_CH2MES_OUTstatus, "PASS", Color.Green);
                                }
                                else
                                {
                                    SetLabelText(lb_CH2MES_OUTstatus, "NG", Color.Red);
                                    SetUITextBox(tb_CH2MainMessage, "CH2 出站NG:" + chuzhanResult.Item2);
                                }
                            }
                            //给PLC发送信号
                            if (HCPLC_client.Connected)
                            {
                                // PLC coil 1005 is written only while HCPLC_client is connected.
                                Slot_PLC_WriteCoil(1005, true);
                                mxlLog.Instance.Info("CH2 1005信号");
                            }
                            //一轮完成
                            CH2testCount = 0;
                            // Round state is cleared after saving, and standby waits for the next
                            // coil 2.
                            CH2TestRecord.Reset();
                            SetUITextBox(tb_CH2Code, "");
                            ch2workstation = yiqi.standby;
                        }
                        if (!isPassDone)
                        {
                            // Only the 正压 OK path reaches here with isPassDone false. start then
                            // writes coil "0" to begin the 负压 step.
                            ch2workstation = yiqi.start;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
