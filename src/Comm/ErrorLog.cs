/*
 * Appends timestamped lines to per-day text files in a Log folder under the application base
 * directory. The file name is the log name followed by the date in yyyyMMdd form, so each name
 * gets one file per day.
 */
using System;
using System.IO;

namespace EVMETOR.AutoMess.Comm
{
    /// <summary>
    /// 日志，写在程序目录的 Log 文件夹下，每天一个文件
    /// </summary>
    public static class ErrorLog
    {
        /// <summary>
        /// One lock for every log name serializes the appends inside this process, so concurrent
        /// writers do not collide on a file.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// 写错误日志
        /// </summary>
        public static void WriteErrorLog(string message)
        {
            WriteOtherLog("Error", message);
        }

        /// <summary>
        /// 写指定名称的日志
        /// </summary>
        public static void WriteOtherLog(string name, string message)
        {
            // Any error, such as a locked or read-only file, is swallowed; the message is simply
            // lost and the caller continues.
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (locker)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, name + DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
