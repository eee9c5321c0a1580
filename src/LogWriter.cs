/*
 * Appends one local-time-stamped line of page, method and message to a log file in a Log folder
 * under the application's base directory.
 */
using System;
using System.IO;

namespace FT
{
    public static class LogWriter
    {
        public static void WriteLog(string page, string method, string message, string logName)
        {
            DateTime now = DateTime.Now;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(folder);
            // The local date in the name starts a new file for each logName every day.
            string file = Path.Combine(folder, logName + "_" + now.ToString("yyyyMMdd") + ".log");
            File.AppendAllText(file, now.ToString("yyyy-MM-dd HH:mm:ss") + " " + page + " " + method + " " + message + Environment.NewLine);
        }
    }
}
