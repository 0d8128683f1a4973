using System;
using System.IO;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 系统日志：写到程序目录下 Log\yyyyMMdd.log，写日志失败不影响调用方。
    /// </summary>
    public class Log
    {
        private static readonly object _lock = new object();

        public static void WriteLog(string msg)
        {
            try
            {
                string dir = Path.Combine(AppConfig.CurrentDomainDirectory, "Log");
                lock (_lock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
            }
        }

        public static void WriteLog(Exception ex)
        {
            WriteLog(null, ex);
        }

        public static void WriteLog(string msg, Exception ex)
        {
            string text = string.IsNullOrEmpty(msg) ? "" : msg + Environment.NewLine;
            if (ex != null)
            {
                text += ex.ToString();
            }
            WriteLog(text);
        }
    }
}
