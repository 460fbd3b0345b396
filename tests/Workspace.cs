using HelpMe.Data;
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HelpMe.Tests
{
    /// <summary>
    /// Runs each test in one fresh working folder, where the Windows paths of Consts land as plain names
    /// </summary>
    public abstract class Workspace
    {
        private static readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "helpme-tests-" + Guid.NewGuid().ToString("N"))).FullName;

        protected Workspace()
        {
            Directory.SetCurrentDirectory(folder);
        }

        /// <summary>
        /// What the action appended to the log file
        /// </summary>
        protected static string LogOf(HelpMe.Data.Action action)
        {
            string logPath = Path.Combine(Path.GetTempPath(), Consts.HELP_ME_LOG);
            long start = File.Exists(logPath) ? new FileInfo(logPath).Length : 0;
            action();
            using (FileStream log = new FileStream(logPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                log.Seek(start, SeekOrigin.Begin);
                return new StreamReader(log).ReadToEnd();
            }
        }
    }
}
