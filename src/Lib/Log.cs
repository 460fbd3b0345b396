using HelpMe.Data;
using System;
using System.IO;

namespace HelpMe.Lib
{
    public static class Log
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// Append one timestamped line to the log file in the temp folder, never throws
        /// </summary>
        /// <param name="text">Log line</param>
        public static void FileWriteLog(string text)
        {
            try
            {
                lock (fileLock)
                {
                    File.AppendAllText(Path.Combine(Path.GetTempPath(), Consts.HELP_ME_LOG), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // Logging must never stop the caller
            }
        }
    }
}
