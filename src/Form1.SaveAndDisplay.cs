/*
 * Records the outcome of a leak test for one of four channels and shows it on the form. For a
 * channel, the leak reading at address 38 is read from that channel's LL28 client. A reading above
 * 2000 is turned into a message by LeakNG_ARP; otherwise the text in the channel's small-leak
 * labels is used. The same reading feeds a daily text log (AddTxT), a daily Excel workbook driven
 * through COM (AddExcel) and a new top row in one of two grids (Display), while the CSV writers
 * add the current result label text to daily OK or NG files. All writers build their paths from
 * filesave.Path. The SetLabelText, SetUITextBox and SetProgressBar helpers post updates to the UI
 * thread and do nothing once cts is cancelled, which Form1_FormClosing does before it shuts down
 * the four clients and exits.
 */
using EasyModbus;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace SLC1_N
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds one space-separated record for channel CH from the client registers and the
        /// on-screen labels, and appends it to that channel's daily text file. For a CH other than
        /// 1 to 4, txtLine stays empty and only a blank line is written. Any failure is logged
        /// rather than thrown, so the caller's test flow continues.
        /// </summary>
        public void AddTxT(int CH, bool result, string code)
        {
            try
            {
                string dayFile = DateTime.Now.ToString("yyyyMMdd");
                // The second assignment replaces the first, so an empty path becomes the Storage
                // folder under the application's base directory. That value stays in filesave.Path
                // and is seen by every later call, including the Excel and CSV writers.
                if (string.IsNullOrEmpty(filesave.Path))
                {
                    //获取桌面文件夹路径
                    filesave.Path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    filesave.Path = AppDomain.CurrentDomain.BaseDirectory + "Storage";
                }
                // The trailing backslash lets the file name be appended directly further down.
                string filePathFolder = filesave.Path + "\\";
                //判断CSV字符串文件夹是否存在
                if (!Directory.Exists(filePathFolder))
                {
                    // CreateDirectory also creates any missing parent folders, so a fresh Storage
                    // path works on first use.
                    Directory.CreateDirectory(filePathFolder);
                }
                string txtLine = "";
                if (CH == 1)
                {
                    string leakvalue = "";
                    string data = LL28CH1client.readFloatF2(38);

                    //判断是小泄还是大泄
                    if (StringEx.ToDouble(data, 0) > 2000)
                    {
                        // Readings above 2000 are treated as status codes rather than leak
                        // amounts. For example, "5002.00" is matched on its part before the dot
                        // and becomes the balance-difference-over-limit message, and an unmatched
                        // code gives "--".
                        leakvalue = LeakNG_ARP(data);
                    }
                    else
                    {
                        // Uses the value and unit already shown on screen, so the log entry
                        // matches what the operator saw.
                        leakvalue = lb_CH1_SmallLeak.Text + lb_CH1_SmallLeakUnit.Text;
                    }
                    // Registers 6 to 9 hold the fill, balance, test and exhaust times in tenths.
                    // They are divided by 10 and suffixed with "s", so a raw 25 becomes "2.5s".
                    // The line ends with "\n" and WriteLine adds another newline, so each record
                    // is followed by a blank line.
                    txtLine = "CH1 " +
                                      "时间 " + DateTime.Now.ToString() + " " +
                                      "条形码 " + code + " " +
                                      "结果" + (result ? "OK" : "NG") + " " +
                                      "充气时间" + ((double)LL28CH1client.ArrRegister[6] / 10).ToString() + "s" + " " +
                                      "平衡时间" + ((double)LL28CH1client.ArrRegister[7] / 10).ToString() + "s" + " " +
                                      "测试时间" + ((double)LL28CH1client.ArrRegister[8] / 10).ToString() + "s" + " " +
                                      "排气时间" + ((double)LL28CH1client.ArrRegister[9] / 10).ToString() + "s" + " " +
                                      "测试压力" + lb_CH1_TestPressure.Text + lb_CH1_PressureUnit.Text + " " +
                                      "泄漏量" + leakvalue + " " +
                                      "\n";
                }

                // Same as channel 1, but with the CH2 client and CH2 labels.
                if (CH == 2)
                {
                    string leakvalue = "";
                    string data = LL28CH2client.readFloatF2(38);
                    if (StringEx.ToDouble(data, 0) > 2000)
                    {
                        leakvalue = LeakNG_ARP(data);
                    }
                    else
                    {
                        leakvalue = lb_CH2_SmallLeak.Text + lb_CH2_SmallLeakUnit.Text;
                    }
                    txtLine = "CH2 " +
                                      "时间 " + DateTime.Now.ToString() + " " +
                                      "条形码 " + code + " " +
                                      "结果" + (result ? "OK" : "NG") + " " +
                                      "充气时间" + ((double)LL28CH2client.ArrRegister[6] / 10).ToString() + "s" + " " +
                                      "平衡时间" + ((double)LL28CH2client.ArrRegister[7] / 10).ToString() + "s" + " " +
                                      "测试时间" + ((double)LL28CH2client.ArrRegister[8] / 10).ToString() + "s" + " " +
                                      "排气时间" + ((double)LL28CH2client.ArrRegister[9] / 10).ToString() + "s" + " " +
                                      "测试压力" + lb_CH2_TestPressure.Text + lb_CH2_PressureUnit.Text + " " +
                                      "泄漏量" + leakvalue + " " +
                                      "\n";
                }

                // Same as channel 1, but with the CH3 client and CH3 labels.
                if (CH == 3)
                {
                    string leakvalue = "";
                    string data = LL28CH3client.readFloatF2(38);
                    if (StringEx.ToDouble(data, 0) > 2000)
                    {
                        leakvalue = LeakNG_ARP(data);
                    }
                    else
                    {
                        leakvalue = lb_CH3_SmallLeak.Text + lb_CH3_SmallLeakUnit.Text;
                    }
                    txtLine = "CH3 " +
                                      "时间 " + DateTime.Now.ToString() + " " +
                                      "条形码 " + code + " " +
                                      "结果" + (result ? "OK" : "NG") + " " +
                                      "充气时间" + ((double)LL28CH3client.ArrRegister[6] / 10).ToString() + "s" + " " +
                                      "平衡时间" + ((double)LL28CH3client.ArrRegister[7] / 10).ToString() + "s" + " " +
                                      "测试时间" + ((double)LL28CH3client.ArrRegister[8] / 10).ToString() + "s" + " " +
                                      "排气时间" + ((double)LL28CH3client.ArrRegister[9] / 10).ToString() + "s" + " " +
                                      "测试压力" + lb_CH3_TestPressure.Text + lb_CH3_PressureUnit.Text + " " +
                                      "泄漏量" + leakvalue + " " +
                                      "\n";
                }

                // Same as channel 1, but with the CH4 client and CH4 labels.
                if (CH == 4)
                {
                    string leakvalue = "";
                    string data = LL28CH4client.readFloatF2(38);
                    if (StringEx.ToDouble(data, 0) > 2000)
                    {
                        leakvalue = LeakNG_ARP(data);
                    }
                    else
                    {
                        leakvalue = lb_CH4_SmallLeak.Text + lb_CH4_SmallLeakUnit.Text;
                    }
                    txtLine = "CH4 " +
                                      "时间 " + DateTime.Now.ToString() + " " +
                                      "条形码 " + code + " " +
                                      "结果" + (result ? "OK" : "NG") + " " +
                                      "充气时间" + ((double)LL28CH4client.ArrRegister[6] / 10).ToString() + "s" + " " +
                                      "平衡时间" + ((double)LL28CH4client.ArrRegister[7] / 10).ToString() + "s" + " " +
                                      "测试时间" + ((double)LL28CH4client.ArrRegister[8] / 10).ToString() + "s" + " " +
                                      "排气时间" + ((double)LL28CH4client.ArrRegister[9] / 10).ToString() + "s" + " " +
                                      "测试压力" + lb_CH4_TestPressure.Text + lb_CH4_PressureUnit.Text + " " +
                                      "泄漏量" + leakvalue + " " +
                                      "\n";
                }

                // One file per channel per day, named as the yyyy-MM-dd date, an underscore, the
                // channel number and ".txt". The other AddTxT overload uses the same name, so both
                // append to the same file.
                string path = filePathFolder + DateTime.Today.ToString("yyyy-MM-dd") + "_" + CH.ToString() + ".txt";
                // FileMode.Append also creates a missing file, so both branches end with the line
                // at the end of the file. Closing the writer flushes its buffer before the stream
                // is closed.
                if (!File.Exists(path))
                {
                    FileStream fs1 = new FileStream(path, FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs1);
                    sw.WriteLine(txtLine);
                    sw.Close();
                    fs1.Close();
                }
                else
                {
                    FileStream fs1 = new FileStream(path, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs1);
                    sw.WriteLine(txtLine);
                    sw.Close();
                    fs1.Close();
                }
            }
            catch (System.Exception ex)
            {
                // The channel number goes into the log text so failures can be traced to a
                // station.
                mxlLog.Instance.Error($"AddTxT写入错误 CH{CH}: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Appends a line that the caller has already formatted to the same daily per-channel file
        /// as the record overload. It uses the same folder fallback and logs errors the same way.
        /// </summary>
        public void AddTxT(int CH, string updata)
        {
            try
            {
                string dayFile = DateTime.Now.ToString("yyyyMMdd");
                if (string.IsNullOrEmpty(filesave.Path))
                {
                    //获取桌面文件夹路径
                    filesave.Path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    filesave.Path = AppDomain.CurrentDomain.BaseDirectory + "Storage";
                }
                string filePathFolder = filesave.Path + "\\";
                //判断CSV字符串文件夹是否存在
                if (!Directory.Exists(filePathFolder))
                {
                    Directory.CreateDirectory(filePathFolder);
                }
                // The name matches the record overload's path, so free text and test records end
                // up interleaved in one file.
                string filePathCSV = filePathFolder + DateTime.Today.ToString("yyyy-MM-dd") + "_" +CH.ToString() + ".txt";
                if (!File.Exists(filePathCSV))
                {
                    FileStream fs1 = new FileStream(filePathCSV, FileMode.Create, FileAccess.Write);//创建写入文件 
                    StreamWriter sw = new StreamWriter(fs1);
                    //开始写入
                    sw.WriteLine(updata);
                    //清空缓冲区
                    sw.Close();
                    fs1.Close();
                }
                else
                {
                    FileStream fs1 = new FileStream(filePathCSV, FileMode.Append, FileAccess.Write);//打开写入文件 
                    StreamWriter sw = new StreamWriter(fs1);
                    //开始写入
                    sw.WriteLine(updata);
                    //清空缓冲区
                    sw.Close();
                    fs1.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged and not rethrown, as in the other overload.
                mxlLog.Instance.Error($"AddTxT写入错误 CH{CH}: {ex.Message}", ex);
            }
        }


        
            //并按照每天生成Excel写入
            private void AddExcel(int CH, bool result, string code)
            {
                // Appends one row of test data and limits to a per-channel daily .xls workbook.
                // When the file is missing, it is first created with a header row. Each call
                // starts its own Excel instance through COM and quits it at the end.
                Console.WriteLine("AddExcel code: " + code);
                try
                {
                // 当前日期
                string dayFile = DateTime.Now.ToString("yyyyMMdd");
                //判断字符串数组是否为空作为文件夹路径
                if (string.IsNullOrEmpty(filesave.Path))
                {
                    //获取桌面文件夹路径
                    filesave.Path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }

                // The channel picks a CHn subfolder. A CH outside 1 to 4 gets no subfolder, and
                // the workbook goes directly into the root folder.
                string folderPath = filesave.Path + "\\";
                if (CH == 1) folderPath += "CH1\\";
                else if (CH == 2) folderPath += "CH2\\";
                else if (CH == 3) folderPath += "CH3\\";
                else if (CH == 4) folderPath += "CH4\\";

                //判断excel文件夹是否存在 只由程序生成文件夹
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);    //不存在则创建
                }

                // The file name is the channel, an underscore, the yyyyMMdd date and ".xls", so
                // channel 2 gets a name starting with "2_".
                string filename = CH.ToString() + "_" + dayFile + ".xls";

                //excel文件路径
                folderPath += filename;

                // The application object is created from a COM class id and cast to
                // Excel.Application. Creating it needs Excel installed on the machine.
                Excel.Application excel = (Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));//初始化Excel对象

                // Reused for both the created and the reopened workbook, and released at the end.
                Excel.Workbook workbook = null;     //工作簿

                // A new file is created with only the header, saved and closed. It is then
                // reopened below, so new and existing files follow the same append path.
                if (!File.Exists(folderPath))    //如果文件不存在
                {
                    // Type.Missing stands for optional COM parameters left at Excel's defaults.
                    workbook = excel.Workbooks.Add(Type.Missing);//创建工作簿
                    // Sheets is 1-based in Excel's object model, so index 1 is the first sheet.
                    Excel.Worksheet sheet = (Excel.Worksheet)workbook.Sheets[1]; //表格使用第一个表 规定行为全局变量行
                                                                                 //添加列标题
                    string[] titles = { "时间", "条形码", "充气时间", "平衡时间", "检测时间", "排气时间", "充气压力上限", "充气压力下限", "平衡压差上限", "平衡压差下限", "泄漏量上限", "泄漏量下限", "测试结果", "测试压力", "微漏泄漏量" };
                    // Excel cells are 1-based, so title i goes to column i + 1 of row 1. The 15
                    // titles match the 15 values built for each channel below.
                    for (int i = 0; i < titles.Length; i++)//设置excel第一行表头
                    {
                        sheet.Cells[1, i + 1] = titles[i];
                    }
                    // The new file is saved to its final path before any data is added.
                    workbook.SaveAs(folderPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);    //保存excel文件
                    // Closes the freshly created workbook so it can be reopened from disk below.
                    workbook.Close(Type.Missing, Type.Missing, Type.Missing);   //裁剪出缓存流
                }


                // Opens the workbook, either existing or just created, with all optional arguments
                // left at their defaults.
                workbook = excel.Workbooks.Open(folderPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);//打开已有文件
                // Data is always written to the first sheet, where the header was placed.
                Excel.Worksheet sheetsave = (Excel.Worksheet)workbook.Sheets[1];    //使用第一个sheet
                // Searching for "*" by rows, backwards, finds the last row with any content. For a
                // new file that is the header row 1, so the first record goes to row 2. On a sheet
                // with no content, Find returns null and reading Row throws, which the catch
                // reports.
                int rowNum = sheetsave.Cells.Find("*", System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlPrevious, false, System.Reflection.Missing.Value, System.Reflection.Missing.Value).Row;//查找表格中数据行最后一行

                // Stays null when CH is outside 1 to 4. The write loop then throws, and the catch
                // shows and logs the error.
                string[] data = null;
                // Each channel block reads its own client and labels. The blocks differ only in
                // those references.
                if (CH == 1)
                {
                    string leakvalue = "";
                    // Same threshold rule as in AddTxT: above 2000 the reading is a status code,
                    // otherwise the small-leak labels are used.
                    string leakdata = LL28CH1client.readFloatF2(38);
                    if (StringEx.ToDouble(leakdata, 0) > 2000)
                    {
                        leakvalue = LeakNG_ARP(leakdata);
                    }
                    else
                    {
                        leakvalue = lb_CH1_SmallLeak.Text + lb_CH1_SmallLeakUnit.Text;
                    }
                    // Fifteen values in the same order as the header titles. The six limits come
                    // from addresses 13 to 23 in steps of 2. The pressure limits get the pressure
                    // unit and the leak limits get the small-leak unit.
                    data = new string[]{       //数组传入控件中的值
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),                   //时间
                        code,                                                           //条形码
                        ((double)LL28CH1client.ArrRegister[6]/10).ToString() + "s",     //充气时间
                        ((double)LL28CH1client.ArrRegister[7]/10).ToString() + "s",     //平衡时间
                        ((double)LL28CH1client.ArrRegister[8]/10).ToString() + "s",     //检测时间
                        ((double)LL28CH1client.ArrRegister[9]/10).ToString() + "s",     //排气时间
                        LL28CH1client.readFloatF2(13)+lb_CH1_PressureUnit.Text,         //充气压力上限
                        LL28CH1client.readFloatF2(15)+lb_CH1_PressureUnit.Text,         //充气压力下限
                        LL28CH1client.readFloatF2(17)+lb_CH1_PressureUnit.Text,         //平衡压差上限
                        LL28CH1client.readFloatF2(19)+lb_CH1_PressureUnit.Text,         //平衡压差下限
                        LL28CH1client.readFloatF2(21)+lb_CH1_SmallLeakUnit.Text,        //泄漏量上限
                        LL28CH1client.readFloatF2(23)+lb_CH1_SmallLeakUnit.Text,         //泄漏量下限
                        result?"OK":"NG",
                        lb_CH1_TestPressure.Text + lb_CH1_PressureUnit.Text,
                        leakvalue
                    };
                }
                else if (CH == 2)
                {
                    // Channel 2 leak value, same rule as channel 1.
                    string leakvalue = "";
                    string leakdata = LL28CH2client.readFloatF2(38);
                    if (StringEx.ToDouble(leakdata, 0) > 2000)
                    {
                        leakvalue = LeakNG_ARP(leakdata);
                    }
                    else
                    {
                        leakvalue = lb_CH2_SmallLeak.Text + lb_CH2_SmallLeakUnit.Text;
                    }
                    // Same 15 columns as channel 1, read from the CH2 client and labels.
                    data = new string[]{       //数组传入控件中的值
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),                 //时间
                        code,                                                       //条形码
                        ((double)LL28CH2client.ArrRegister[6]/10).ToString() + "s",     //充气时间
                        ((double)LL28CH2client.ArrRegister[7]/10).ToString() + "s",     //平衡时间
                        ((double)LL28CH2client.ArrRegister[8]/10).ToString() + "s",     //检测时间
                        ((double)LL28CH2client.ArrRegister[9]/10).ToString() + "s",     //排气时间
                        LL28CH2client.readFloatF2(13)+lb_CH2_PressureUnit.Text,         //充气压力上限
                        LL28CH2client.readFloatF2(15)+lb_CH2_PressureUnit.Text,         //充气压力下限
                        LL28CH2client.readFloatF2(17)+lb_CH2_PressureUnit.Text,         //平衡压差上限
                        LL28CH2client.readFloatF2(19)+lb_CH2_PressureUnit.Text,         //平衡压差下限
                        LL28CH2client.readFloatF2(21)+lb_CH2_SmallLeakUnit.Text,        //泄漏量上限
                        LL28CH2client.readFloatF2(23)+lb_CH2_SmallLeakUnit.Text,        //泄漏量下限
                        result?"OK":"NG",
                        lb_CH2_TestPressure.Text + lb_CH2_PressureUnit.Text,
                        leakvalue
                    };
                }
                else if (CH == 3)
                {
                    // Channel 3 leak value, same rule as channel 1.
                    string leakvalue = "";
                    string leakdata = LL28CH3client.readFloatF2(38);
                    if (StringEx.ToDouble(leakdata, 0) > 2000)
                    {
                        leakvalue = LeakNG_ARP(leakdata);
                    }
                    else
                    {
                        leakvalue = lb_CH3_SmallLeak.Text + lb_CH3_SmallLeakUnit.Text;
                    }
                    // Same 15 columns as channel 1, read from the CH3 client and labels.
                    data = new string[]{       //数组传入控件中的值
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),                 //时间
                        code,                                                       //条形码
                        ((double)LL28CH3client.ArrRegister[6]/10).ToString() + "s",     //充气时间
                        ((double)LL28CH3client.ArrRegister[7]/10).ToString() + "s",     //平衡时间
                        ((double)LL28CH3client.ArrRegister[8]/10).ToString() + "s",     //检测时间
                        ((double)LL28CH3client.ArrRegister[9]/10).ToString() + "s",     //排气时间
                        LL28CH3client.readFloatF2(13)+lb_CH3_PressureUnit.Text,          //充气压力上限
                        LL28CH3client.readFloatF2(15)+lb_CH3_PressureUnit.Text,         //充气压力下限
                        LL28CH3client.readFloatF2(17)+lb_CH3_PressureUnit.Text,         //平衡压差上限
                        LL28CH3client.readFloatF2(19)+lb_CH3_PressureUnit.Text,         //平衡压差下限
                        LL28CH3client.readFloatF2(21)+lb_CH3_SmallLeakUnit.Text,          //泄漏量上限
                        LL28CH3client.readFloatF2(23)+lb_CH3_SmallLeakUnit.Text,         //泄漏量下限
                        result?"OK":"NG",
                        lb_CH3_TestPressure.Text + lb_CH3_PressureUnit.Text,
                        leakvalue
                    };
                }
                else if (CH == 4)
                {
                    // Channel 4 leak value, same rule as channel 1.
                    string leakvalue = "";
                    string leakdata = LL28CH4client.readFloatF2(38);
                    if (StringEx.ToDouble(leakdata, 0) > 2000)
                    {
                        leakvalue = LeakNG_ARP(leakdata);
                    }
                    else
                    {
                        leakvalue = lb_CH4_SmallLeak.Text + lb_CH4_SmallLeakUnit.Text;
                    }
                    // Same 15 columns as channel 1, read from the CH4 client and labels.
                    data = new string[]{       //数组传入控件中的值
                        DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),                 //时间
                        code,                                                       //条形码
                        ((double)LL28CH4client.ArrRegister[6]/10).ToString() + "s",     //充气时间
                        ((double)LL28CH4client.ArrRegister[7]/10).ToString() + "s",     //平衡时间
                        ((double)LL28CH4client.ArrRegister[8]/10).ToString() + "s",     //检测时间
                        ((double)LL28CH4client.ArrRegister[9]/10).ToString() + "s",     //排气时间
                        LL28CH4client.readFloatF2(13)+lb_CH4_PressureUnit.Text,         //充气压力上限
                        LL28CH4client.readFloatF2(15)+lb_CH4_PressureUnit.Text,          //充气压力下限
                        LL28CH4client.readFloatF2(17)+lb_CH4_PressureUnit.Text,         //平衡压差上限
                        LL28CH4client.readFloatF2(19)+lb_CH4_PressureUnit.Text,         //平衡压差下限
                        LL28CH4client.readFloatF2(21)+lb_CH4_SmallLeakUnit.Text,          //泄漏量上限
                        LL28CH4client.readFloatF2(23)+lb_CH4_SmallLeakUnit.Text,         //泄漏量下限
                        result?"OK":"NG",
                        lb_CH4_TestPressure.Text + lb_CH4_PressureUnit.Text,
                        leakvalue
                    };
                }

                // Writes the record into the row just below the last used row, one value per
                // column.
                for (int i = 0; i < data.Length; i++)//画excel表格 从第二行开始
                {
                    sheetsave.Cells[rowNum + 1, i + 1] = data[i];

                }
                // The workbook is closed before Quit so Excel can exit. ReleaseComObject then
                // drops the wrappers for the sheet, workbook and application, in that order. These
                // releases run only when no exception was thrown.
                workbook.Save();//保存Excel 	
                workbook.Close(Type.Missing, Type.Missing, Type.Missing); //关闭excel表格读写
                excel.Quit();    //杀死excel进程
                Marshal.ReleaseComObject(sheetsave);//释放COM资源
                Marshal.ReleaseComObject(workbook);
                Marshal.ReleaseComObject(excel);
                }

                catch (System.Exception e)
                {
                    // A message box blocks the calling thread until it is dismissed. The stack
                    // trace is logged along with the exception.
                    MessageBox.Show("Excel写入错误:" + e.Message);
                 mxlLog.Instance.Error("Excel写入错误 ,行号" + e.StackTrace +" "  , e);
                }
                finally
                {
                    // Runs on every path. It forces collection of any COM wrappers still alive,
                    // including those left by an exception, so the Excel process is not held open
                    // by them.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }

        //离线专用  
        //并按照每天生成CSV写入数据
        private void AddCSVLiXianNg(int CH, bool result, string code)
        {
            // Offline records. result picks the 离线OK or 离线NG folder, and the channel number
            // prefixes the daily file name, for example "1_" plus the yyyyMMdd date plus ".csv".
            // The header line is written only when the file does not exist yet.
            try
            {
                // Built up step by step: root, then the OK or NG subfolder, then the file name.
                string filePathFolder;
                // 当前日期
                string dayFile = DateTime.Now.ToString("yyyyMMdd");
                //判断字符串数组是否为空作为文件夹路径

                if (string.IsNullOrEmpty(filesave.Path))
                {
                    //获取桌面文件夹路径
                    filePathFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";
                }
                else
                {
                    filePathFolder = filesave.Path + "\\";
                }

                //离线下创建当天文件夹
                if (result)
                {
                    // In the OK branch, a channel other than 1 to 3 adds neither a subfolder nor a
                    // prefix, so its file lands in the root as yyyyMMdd.csv.
                    if (CH == 1)
                    {
                        // 离线OK     
                        filePathFolder += "离线OK\\";
                        dayFile = "1_" + dayFile;
                    }
                    else if (CH == 2)
                    {
                        filePathFolder += "离线OK\\";
                        dayFile = "2_" + dayFile;
                    }
                    else if (CH == 3)
                    {
                        filePathFolder += "离线OK\\";
                        dayFile = "3_" + dayFile;
                    }

                }
                else
                {
                    // In the NG branch, every channel other than 1 and 2 goes to the 3_ file.
                    if (CH == 1)
                    {
                        filePathFolder += "离线NG\\";
                        dayFile = "1_" + dayFile;
                    }
                    else if (CH == 2)
                    {
                        filePathFolder += "离线NG\\";
                        dayFile = "2_" + dayFile;
                    }
                    else
                    {
                        filePathFolder += "离线NG\\";
                        dayFile = "3_" + dayFile;
                    }
                }
                //判断CSV字符串文件夹是否存在
                if (!Directory.Exists(filePathFolder))
                {
                    Directory.CreateDirectory(filePathFolder);    //不存在则创建
                }

                string filename = dayFile + ".csv";

                //创建当天CSV文件
                filePathFolder += filename;
                // The header goes through a separate writer opened in append mode, which creates
                // the file. Because the new file starts empty, Encoding.UTF8 writes a byte order
                // mark before the header.
                if (!File.Exists(filePathFolder))
                {
                    StreamWriter sw1 = new StreamWriter(filePathFolder, true, System.Text.Encoding.UTF8);
                    sw1.Write("时间,条形码,充气时间,平衡时间,测试时间,排气时间,测试压力,泄漏量,测试结果\r\n");
                    sw1.Flush();
                    sw1.Close();
                }

                // Reopened in append mode. The file is no longer empty, so no second byte order
                // mark is written.
                StreamWriter sw = new StreamWriter(filePathFolder, true, System.Text.Encoding.UTF8);//打开CSV文件

                string data = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                if (CH == 1)
                {
                    // The row is the current text of the channel 1 result label, followed by "\n".
                    sw.Write(lb_CH1_Result.Text + "\n");
                }
                sw.Flush();
                sw.Close();



            }
            catch (System.Exception ex)
            {
                // The stack trace goes into the log message, and the exception is not rethrown.
                mxlLog.Instance.Error("AddCSVLiXianNg写入错误 ,行号" + ex.StackTrace + " ", ex);
            }
        }
        //并按照每天生成CSV写入数据
        private void AddCSV(int CH, bool result)
        {
            // Online counterpart of AddCSVLiXianNg, using the 在线OK and 在线NG folders. Any exception
            // is logged and dropped.
            try
            {
                // Assembled the same way as in the offline writer: root, then the OK or NG folder,
                // then the file name.
                string filePathFolder;
                // 当前日期
                string dayFile = DateTime.Now.ToString("yyyyMMdd");
                //判断字符串数组是否为空作为文件夹路径

                if (string.IsNullOrEmpty(filesave.Path))
                {
                    //获取桌面文件夹路径
                    filePathFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";
                }
                else
                {
                    filePathFolder = filesave.Path + "\\";
                }

                //在线下创建当天文件夹
                if (result)
                {
                    // In both the OK and NG branches, every channel other than 1 and 2 is filed
                    // under the 3_ prefix.
                    if (CH == 1)
                    {
                        // 在线OK     
                        filePathFolder += "在线OK\\";
                        dayFile = "1_" + dayFile;
                    }
                    else if (CH == 2)
                    {
                        filePathFolder += "在线OK\\";
                        dayFile = "2_" + dayFile;
                    }
                    else
                    {
                        filePathFolder += "在线OK\\";
                        dayFile = "3_" + dayFile;
                    }

                }
                else
                {
                    if (CH == 1)
                    {
                        filePathFolder += "在线NG\\";
                        dayFile = "1_" + dayFile;
                    }
                    else if (CH == 2)
                    {
                        filePathFolder += "在线NG\\";
                        dayFile = "2_" + dayFile;
                    }
                    else
                    {
                        filePathFolder += "在线NG\\";
                        dayFile = "3_" + dayFile;
                    }
                }
                //判断CSV字符串文件夹是否存在
                if (!Directory.Exists(filePathFolder))
                {
                    Directory.CreateDirectory(filePathFolder);    //不存在则创建
                }

                string filename = dayFile + ".csv";

                //创建当天CSV文件
                filePathFolder += filename;
                // Writes the header and the UTF-8 byte order mark only when the day's file does
                // not exist yet.
                if (!File.Exists(filePathFolder))
                {
                    StreamWriter sw1 = new StreamWriter(filePathFolder, true, System.Text.Encoding.UTF8);
                    sw1.Write("时间,条形码,充气时间,平衡时间,测试时间,排气时间,测试压力,泄漏量,测试结果\r\n");
                    sw1.Flush();
                    sw1.Close();
                }

                // Appends to the day's file, so earlier rows are kept.
                StreamWriter sw = new StreamWriter(filePathFolder, true, System.Text.Encoding.UTF8);//打开CSV文件

                string data = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                if (CH == 1)
                {
                    sw.Write(lb_CH1_Result.Text + "\n");
                }
                if (CH == 2)
                {
                    sw.Write(lb_CH2_Result.Text + ",");
                    sw.Write(lb_CH2_Result.Text + "\n");
                }
                sw.Flush();
                sw.Close();
            }
            catch (System.Exception ex)
            {
                mxlLog.Instance.Error("AddCSV写入错误 ,行号" + ex.StackTrace + " ", ex);
            }
        }

        //根据CH相应UI显示
        private void Display(int CH, bool result, string code, string mode)
        {
            // Inserts a row for the test at the top of a grid: channels 1 and 3 go to
            // DataGridView1, channels 2 and 4 to DataGridView2. The first cell puts the mode right
            // after the channel number and the time after the bracket: with CH 2, mode "A" and
            // time 08:15:30 it reads "[CH2A] 08:15:30". This method touches the grids directly, so
            // it has to run on the UI thread.
            string timestr = DateTime.Now.ToString("HH:mm:ss");
            if (CH == 1)
            {
                string leakvalue = "";
                // Same leak rule as the file writers: above 2000 the reading becomes a status
                // message, otherwise the small-leak labels are used.
                string data = LL28CH1client.readFloatF2(38);
                //每一个数组分别带入datagridview的Value做行显示
                if (StringEx.ToDouble(data, 0) > 2000)
                {
                    leakvalue = LeakNG_ARP(data);
                }
                else
                {
                    leakvalue = lb_CH1_SmallLeak.Text + lb_CH1_SmallLeakUnit.Text;
                }
                string[] arrcode = { String.Format("[CH{0}{2}] {1}", CH, timestr, mode), code, lb_CH1_TestPressure.Text + lb_CH1_PressureUnit.Text, leakvalue, result ? "OK" : "NG" };
                // Inserting at index 0 keeps the newest result at the top of the grid.
                DataGridView1.Rows.Insert(0, arrcode);

            }

            if (CH == 3)
            {
                string leakvalue = "";
                // Channel 3 shares DataGridView1 with channel 1.
                string data = LL28CH3client.readFloatF2(38);
                //每一个数组分别带入datagridview的Value做行显示
                if (StringEx.ToDouble(data, 0) > 2000)
                {
                    leakvalue = LeakNG_ARP(data);
                }
                else
                {
                    leakvalue = lb_CH3_SmallLeak.Text + lb_CH3_SmallLeakUnit.Text;
                }
                string[] arrcode = { String.Format("[CH{0}{2}] {1}", CH, timestr, mode), code, lb_CH3_TestPressure.Text + lb_CH3_PressureUnit.Text, leakvalue, result ? "OK" : "NG" };
                DataGridView1.Rows.Insert(0, arrcode);
            }
            if (CH == 2)
            {
                string leakvalue = "";
                // Channel 2 is shown in DataGridView2.
                string data = LL28CH2client.readFloatF2(38);
                if (StringEx.ToDouble(data, 0) > 2000)
                {
                    leakvalue = LeakNG_ARP(data);
                }
                else
                {
                    leakvalue = lb_CH2_SmallLeak.Text + lb_CH2_SmallLeakUnit.Text;
                }
                string[] arrcode = { String.Format("[CH{0}{2}] {1}", CH, timestr, mode), code, lb_CH2_TestPressure.Text + lb_CH2_PressureUnit.Text, leakvalue, result ? "OK" : "NG" };
                DataGridView2.Rows.Insert(0, arrcode);
            }

            if (CH == 4)
            {
                string leakvalue = "";
                // Channel 4 shares DataGridView2 with channel 2.
                string data = LL28CH4client.readFloatF2(38);
                //每一个数组分别带入datagridview的Value做行显示
                if (StringEx.ToDouble(data, 0) > 2000)
                {
                    leakvalue = LeakNG_ARP(data);
                }
                else
                {
                    leakvalue = lb_CH4_SmallLeak.Text + lb_CH4_SmallLeakUnit.Text;
                }
                string[] arrcode = { String.Format("[CH{0}{2}] {1}", CH, timestr, mode), code, lb_CH4_TestPressure.Text + lb_CH4_PressureUnit.Text, leakvalue, result ? "OK" : "NG" };
                DataGridView2.Rows.Insert(0, arrcode);
            }
        }
        /// <summary>
        /// Turns a status-code reading into a readable message by comparing the text before the
        /// first dot with six fixed codes. Both "5000" and "5000.00" match. Any other value,
        /// including an ordinary reading above 2000, returns "--".
        /// </summary>
        private string LeakNG_ARP(string leakdata)
        {
            // Split always yields at least one element, so indexing [0] does not throw on text
            // without a dot. A null argument throws here.
            if (leakdata.Split('.')[0] == "5000")
            {
                return "超出充气上限";
            }
            else if (leakdata.Split('.')[0] == "5001")
            {
                return "超出充气下限";

            }
            else if (leakdata.Split('.')[0] == "5002")
            {
                return "超出平衡压差上限";

            }
            else if (leakdata.Split('.')[0] == "5003")
            {
                return "超出平衡压差下限";

            }
            else if (leakdata.Split('.')[0] == "5004")
            {
                return "平衡超出充气压力上限";

            }
            else if (leakdata.Split('.')[0] == "5005")
            {
                return "平衡超出充气压力下限";

            }
            // Fallback for readings that match none of the six codes.
            return "--";
        }

        /// <summary>
        /// Maps the same six codes as LeakNG_ARP to the strings "50" to "55" in the same order, and
        /// anything else to "49".
        /// </summary>
        private string LeakNG_ARP_Text(string leakdata)
        {
            if (leakdata.Split('.')[0] == "5000")
            {
                return "50";
            }
            else if (leakdata.Split('.')[0] == "5001")
            {
                return "51";

            }
            else if (leakdata.Split('.')[0] == "5002")
            {
                return "52";

            }
            else if (leakdata.Split('.')[0] == "5003")
            {
                return "53";

            }
            else if (leakdata.Split('.')[0] == "5004")
            {
                return "54";

            }
            else if (leakdata.Split('.')[0] == "5005")
            {
                return "55";

            }
            return "49";
        }
        /// <summary>
        /// Asks before closing. On Yes, it cancels background work, stops and releases all four
        /// Modbus clients, and ends the application. On No, it cancels the close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("将要关闭窗体，是否继续？", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // 取消所有异步任务
                if (cts != null && !cts.IsCancellationRequested)
                {
                    // Cancelling before disposal makes the UI helpers below return early for any
                    // work still posting updates.
                    cts.Cancel();
                    cts.Dispose();
                }

                // 确保Modbus客户端在关闭前已停止
                LL28CH1client?.Stop();
                LL28CH1client?.Disconnect();
                LL28CH1client?.Dispose();
                LL28CH1client = null;

                LL28CH2client?.Stop();
                LL28CH2client?.Disconnect();
                LL28CH2client?.Dispose();
                LL28CH2client = null;

                LL28CH3client?.Stop();
                LL28CH3client?.Disconnect();
                LL28CH3client?.Dispose();
                LL28CH3client = null;

                LL28CH4client?.Stop();
                LL28CH4client?.Disconnect();
                LL28CH4client?.Dispose();
                LL28CH4client = null;

                // 设置默认关闭，防止程序再次弹出对话框
                e.Cancel = false;

                // 终止程序；Application.Exit 会再次引发 FormClosing，先取消订阅以免再次询问
                this.FormClosing -= Form1_FormClosing;
                Application.Exit();
            }
            else
            {
                // Keeps the form open when the user answers No.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Sets a label's text and, optionally, its colour from any thread. Off the UI thread, the
        /// update is queued with BeginInvoke and the call returns without waiting. A null colour
        /// leaves ForeColor unchanged. Once cts is cancelled, the call does nothing.
        /// </summary>
        private void SetLabelText(Label label, string text, Color? color = null)
        {
            try
            {
                if (label.IsDisposed || cts?.IsCancellationRequested == true) return;

                if (label.InvokeRequired)
                {
                    // The label can be disposed between queuing and running, so IsDisposed is
                    // checked again inside the delegate.
                    label.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (!label.IsDisposed)
                        {
                            label.Text = text;
                            if (color.HasValue)
                            {
                                label.ForeColor = color.Value;
                            }
                        }
                    }));
                }
                else
                {
                    if (!label.IsDisposed)
                    {
                        label.Text = text;
                        if (color.HasValue) label.ForeColor = color.Value;
                    }
                }
            }
            catch (ObjectDisposedException) { }
        }
        /// <summary>
        /// Same pattern as SetLabelText, for the Sunny.UI text box.
        /// </summary>
        private void SetUITextBox(UITextBox textbox, string text, Color? color = null)
        {
            try
            {
                if (textbox.IsDisposed || cts?.IsCancellationRequested == true) return;

                if (textbox.InvokeRequired)
                {
                    // The text box is checked again when the queued delegate finally runs.
                    textbox.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (!textbox.IsDisposed)
                        {
                            textbox.Text = text;
                            if (color.HasValue)
                            {
                                textbox.ForeColor = color.Value;
                            }
                        }
                    }));
                }
                else
                {
                    if (!textbox.IsDisposed)
                    {
                        textbox.Text = text;
                        if (color.HasValue) textbox.ForeColor = color.Value;
                    }
                }
            }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Same pattern as SetLabelText, for a standard WinForms TextBox.
        /// </summary>
        private void SetUITextBox(TextBox textbox, string text, Color? color = null)
        {
            try
            {
                if (textbox.IsDisposed || cts?.IsCancellationRequested == true) return;

                if (textbox.InvokeRequired)
                {
                    // The text box is checked again when the queued delegate finally runs.
                    textbox.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (!textbox.IsDisposed)
                        {
                            textbox.Text = text;
                            if (color.HasValue)
                            {
                                textbox.ForeColor = color.Value;
                            }
                        }
                    }));
                }
                else
                {
                    if (!textbox.IsDisposed)
                    {
                        textbox.Text = text;
                        if (color.HasValue) textbox.ForeColor = color.Value;
                    }
                }
            }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Sets a progress bar's value from any thread, with the same disposal and cancellation
        /// checks as SetLabelText. The value is capped at Maximum, so 150 on a bar with a maximum
        /// of 100 shows 100. Values are not raised to a minimum.
        /// </summary>
        private void SetProgressBar(UIProcessBar progressBar, int value)
        {
            try
            {
                if (progressBar.IsDisposed || cts?.IsCancellationRequested == true) return;

                if (progressBar.InvokeRequired)
                {
                    progressBar.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (!progressBar.IsDisposed)
                        {
                            // The cap is read when the delegate runs, so it uses the bar's Maximum
                            // at that moment.
                            progressBar.Value = Math.Min(value, progressBar.Maximum);
                        }
                    }));
                }
                else
                {
                    if (!progressBar.IsDisposed)
                    {
                        progressBar.Value = Math.Min(value, progressBar.Maximum);
                    }
                }
            }
            catch (ObjectDisposedException) { }
        }
    }
}
