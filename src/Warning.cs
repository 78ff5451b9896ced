/*
 * Shows the warning and error entries from the daily log files in a list, newest first. On form
 * load and on the refresh button, RefreshList asks LoadRecords for rows from the shared logger's
 * folder and refills the list view in one batch. LoadRecords reads every .log file except the MES_
 * ones and keeps only the lines that match the timestamp-and-level layout that mxlLog writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SLC1_N
{
    /// <summary>
    /// 报警记录：列出日志文件夹中 yyyy-MM-dd.log 的 WARN / ERROR 记录（不含 MES_ 日志），最新的在前。
    /// </summary>
    public partial class Warning : Form
    {
        // 日志行格式：yyyy-MM-dd HH:mm:ss.fff [LEVEL] 内容
        private static readonly Regex LineRegex = new Regex(@"^(\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}) \[(WARN|ERROR)\] ?(.*)$");

        public Warning()
        {
            InitializeComponent();
        }

        //报警记录窗口打开，加载记录
        private void Warning_Load(object sender, EventArgs e)
        {
            RefreshList();
        }

        //刷新按钮
        private void bt_Refresh_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        private void RefreshList()
        {
            // Reads every log file synchronously on the UI thread, so a large folder holds the
            // window until loading ends.
            List<string[]> records = LoadRecords(mxlLog.Instance.LogFolder);
            lv_Warning.BeginUpdate();
            lv_Warning.Items.Clear();
            foreach (string[] r in records)
            {
                lv_Warning.Items.Add(new ListViewItem(r));
            }
            lv_Warning.EndUpdate();
        }

        /// <summary>
        /// 读取 folder 下的 *.log（跳过 MES_ 开头的文件），返回 WARN / ERROR 行，
        /// 每行为 {时间, 级别, 内容}，按时间从新到旧排列；同一时间的记录后写入的在前。
        /// 文件夹不存在时返回空列表，读不了的文件跳过。
        /// </summary>
        public static List<string[]> LoadRecords(string folder)
        {
            List<string[]> records = new List<string[]>();
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return records;

            string[] files = Directory.GetFiles(folder, "*.log");
            // Sorting the yyyy-MM-dd names puts the files in date order, so the list is in write
            // order before it is reversed.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                if (name.StartsWith("MES_", StringComparison.OrdinalIgnoreCase)) continue;
                // The "*.log" search pattern can also return names such as x.log1, so the
                // extension is checked again exactly.
                if (!string.Equals(Path.GetExtension(file), ".log", StringComparison.OrdinalIgnoreCase)) continue;
                try
                {
                    // 日志可能正在写入，按共享方式读取
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            Match m = LineRegex.Match(line);
                            if (m.Success)
                            {
                                // Each row holds timestamp, level and message text, and fills the
                                // list view columns in that order.
                                records.Add(new string[] { m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value });
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // 读取失败的文件跳过
                }
            }

            // 时间字符串格式固定，可直接按字符串比较；先倒序，再稳定排序保证同一时间后写入的在前
            records.Reverse();
            // Worked example: lines read in the order C 09:00, A 10:00, B 10:00 reverse to B, A,
            // C; the stable descending sort keeps B before A, giving B, A, C.
            return records.OrderByDescending(r => r[0], StringComparer.Ordinal).ToList();
        }
    }
}
