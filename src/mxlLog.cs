/*
 * Appends one-line log entries to daily files in a Log folder beside the executable, all through
 * the single Instance. Info, Warning and Error write to yyyy-MM-dd.log with the levels INFO, WARN
 * and ERROR. MESDebug writes DEBUG entries to a MES_-prefixed file. Each line starts with a
 * millisecond timestamp and a bracketed level, which is the layout Warning.LoadRecords parses. One
 * lock serializes all writes, and write failures are dropped silently.
 */
using System;
using System.IO;

namespace SLC1_N
{
    /// <summary>
    /// 日志：程序目录下 Log 文件夹，每天一个文件（yyyy-MM-dd.log），MES 调试记录写入 MES_yyyy-MM-dd.log。
    /// </summary>
    public class mxlLog
    {
        public static readonly mxlLog Instance = new mxlLog();

        private readonly object writeLock = new object();

        public string LogFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
        }

        private mxlLog() { }

        public void Info(string msg)
        {
            Write("", "INFO", msg, null);
        }

        public void Warning(string msg, Exception ex)
        {
            Write("", "WARN", msg, ex);
        }

        public void Error(string msg, Exception ex)
        {
            Write("", "ERROR", msg, ex);
        }

        public void MESDebug(string msg)
        {
            Write("MES_", "DEBUG", msg, null);
        }

        /// <summary>删除超过 days 天未写入的日志文件。</summary>
        public void ClearOldLogs(int days)
        {
            if (!Directory.Exists(LogFolder)) return;
            foreach (string file in Directory.GetFiles(LogFolder, "*.log"))
            {
                // With days = 30, any .log file last written more than 30 days ago is deleted,
                // including MES_ files; unlike Write, file errors reach the caller.
                if (File.GetLastWriteTime(file) < DateTime.Now.AddDays(-days))
                {
                    File.Delete(file);
                }
            }
        }

        private void Write(string prefix, string level, string msg, Exception ex)
        {
            try
            {
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + msg;
                if (ex != null)
                {
                    // With an exception, the line reads, for example, "msg | IOException: Access
                    // denied", with no stack trace.
                    line += " | " + ex.GetType().Name + ": " + ex.Message;
                }
                lock (writeLock)
                {
                    Directory.CreateDirectory(LogFolder);
                    // Carriage returns and line feeds become spaces, so each entry stays on one
                    // line for LoadRecords to match.
                    File.AppendAllText(Path.Combine(LogFolder, prefix + DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line.Replace("\r", " ").Replace("\n", " ") + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // 日志写入失败不影响主流程
            }
        }
    }
}
