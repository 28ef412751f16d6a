// 替身: 代替厂商通用工具库 Sszg.CommonUtil 的 Log, 只含本 SDK 调用的成员。
using System;
using System.IO;

namespace Sszg.CommonUtil
{
    /// <summary>
    /// 文本日志, 写在程序目录下的 log.txt
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// 追加一行带时间的日志
        /// </summary>
        /// <param name="message">日志内容</param>
        public static void WriteLog(string message)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

        /// <summary>
        /// 追加一行异常日志
        /// </summary>
        /// <param name="ex">异常</param>
        public static void WriteLog(Exception ex)
        {
            WriteLog(ex.ToString());
        }
    }
}
