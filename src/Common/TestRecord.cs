/*
 * SetStep fills one direction per call, while Code is set directly by the caller; FormatRecord
 * turns the current fields into one line of text. The records list grows only through AddRecord
 * and is emptied only by Reset. GetRecordList builds a fresh list each time and never changes
 * stored state.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SLC1_N.Common
{
    /// <summary>
    /// 一个通道当前工件的测试记录。正压、负压结果（含NG的一步）依次写入；AddRecord 把当前一轮存入列表并清空，
    /// GetRecordList 给出写入每日 TXT 的文本：已存的各轮，加上尚未存入但已有结果的当前一轮。
    /// </summary>
    public class TestRecord
    {
        public string Code;
        public bool IsPTested;
        public bool IsNTested;
        public yiqiParam yiqiP_Param;
        public yiqiParam yiqiN_Param;
        /// <summary>
        /// Holds only the outcome of the latest SetStep, whichever direction it was.
        /// </summary>
        public bool Result;
        public string PTestPressure;
        public string PLeak;
        public string NTestPressure;
        public string NLeak;

        /// <summary>
        /// Finished passes kept as formatted lines, each timestamped when AddRecord ran.
        /// </summary>
        private readonly List<string> records = new List<string>();

        public void AddRecord()
        {
            records.Add(FormatRecord());
            // Clearing after formatting leaves the next pass blank while keeping the stored lines.
            ClearPass();
        }

        /// <summary>记录刚结束的一步（正压或负压）的参数、测试压力、泄漏量和结果。</summary>
        public void SetStep(bool positive, yiqiParam param, string pressure, string leak, bool result)
        {
            if (positive)
            {
                IsPTested = true;
                yiqiP_Param = param;
                PTestPressure = pressure;
                PLeak = leak;
            }
            else
            {
                IsNTested = true;
                yiqiN_Param = param;
                NTestPressure = pressure;
                NLeak = leak;
            }
            // Overwritten for either direction, so a later negative step replaces the positive
            // step's result.
            Result = result;
        }

        public void Reset()
        {
            records.Clear();
            ClearPass();
        }

        public string GetRecordList()
        {
            List<string> list = new List<string>(records);
            // A blank current pass adds nothing; a partial one is formatted with the time of this
            // call, not stored.
            if (!string.IsNullOrEmpty(Code) || IsPTested || IsNTested)
            {
                list.Add(FormatRecord());
            }
            // Lines are joined with no trailing newline; an empty list gives an empty string.
            return string.Join(Environment.NewLine, list);
        }

        private void ClearPass()
        {
            Code = null;
            IsPTested = false;
            IsNTested = false;
            yiqiP_Param = null;
            yiqiN_Param = null;
            Result = false;
            PTestPressure = null;
            PLeak = null;
            NTestPressure = null;
            NLeak = null;
        }

        private string FormatRecord()
        {
            // OK needs both steps done and the last result true; a positive pass with no negative
            // step is written as NG.
            bool ok = Result && IsPTested && IsNTested;
            StringBuilder sb = new StringBuilder();
            // DateTime.ToString with no format uses the current culture's date and time pattern.
            sb.Append("时间 " + DateTime.Now.ToString() + " ");
            sb.Append("条形码 " + Code + " ");
            sb.Append("结果" + (ok ? "OK" : "NG") + " ");
            sb.Append(FormatPass("正压", IsPTested, PTestPressure, PLeak, yiqiP_Param));
            sb.Append(FormatPass("负压", IsNTested, NTestPressure, NLeak, yiqiN_Param));
            return sb.ToString();
        }

        private static string FormatPass(string mode, bool tested, string pressure, string leak, yiqiParam param)
        {
            // An untested direction adds no text, so its section is simply absent from the line.
            if (!tested)
            {
                return "";
            }
            string text = mode + " 测试压力" + pressure + " 泄漏量" + leak + " ";
            // Limits are written only when a parameter set was recorded for that step.
            if (param != null)
            {
                text += "泄漏上限" + param.leaktoplimit + " 泄漏下限" + param.leaklowlimit + " ";
            }
            return text;
        }
    }
}
