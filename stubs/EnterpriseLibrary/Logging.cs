// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging (not available here):
// Logger.Write appends each entry to a log file beside the program.
using System;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Message { get; set; }
    }

    public static class Logger
    {
        private static readonly object _sync = new object();

        public static string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "trace.log");

        public static void Write(object message)
        {
            LogEntry entry = message as LogEntry ?? new LogEntry { Message = Convert.ToString(message) };
            lock (_sync)
                File.AppendAllText(LogFile, string.Format("{0:u}{1}{2}{1}", DateTime.Now, Environment.NewLine, entry.Message));
        }
    }
}
