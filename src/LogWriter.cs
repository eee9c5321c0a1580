using System;
using System.IO;

namespace FT
{
    public static class LogWriter
    {
        public static void WriteLog(string page, string method, string message, string logName)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, logName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + page + " " + method + " " + message + Environment.NewLine);
        }
    }
}
