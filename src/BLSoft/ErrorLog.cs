using System;
using System.Globalization;
using System.IO;
using dummyReader;
using ReaderUtils;

namespace BLSoft
{
    public enum ErrorLogType
    {
        Info,
        Debug,
        Error
    }

    /// <summary>
    /// One log file a day, named by its date, in the logs folder under the program's data folder.
    /// Each line holds the time, the type and the message.
    /// </summary>
    public static class ErrorLog
    {
        private const string DAY_FORMAT = "yyyy-MM-dd";
        private static readonly object locker = new object();

        private static string LogsDirectory
        {
            get { return Path.Combine(Globals.dataDir, "logs"); }
        }

        private static string CurrentLogFile
        {
            get { return Path.Combine(LogsDirectory, DateTime.Now.ToString(DAY_FORMAT, CultureInfo.InvariantCulture) + ".log"); }
        }

        public static void Log(string message)
        {
            Log(ErrorLogType.Info, message);
        }

        public static void Log(ErrorLogType type, string message)
        {
            lock (locker)
            {
                Directory.CreateDirectory(LogsDirectory);
                File.AppendAllText(CurrentLogFile, string.Format("{0:HH:mm:ss}\t{1}\t{2}{3}", DateTime.Now, type, message, Environment.NewLine));
            }
        }

        /// <summary>
        /// Deletes the logs of the days before the given date.
        /// </summary>
        public static void FlushOldLogs(DateTime before)
        {
            lock (locker)
            {
                if (!Directory.Exists(LogsDirectory))
                    return;
                foreach (string file in Directory.GetFiles(LogsDirectory, "*.log"))
                {
                    DateTime day;
                    if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(file), DAY_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out day) && day < before.Date)
                        File.Delete(file);
                }
            }
        }

        private static string ReadCurrentLog()
        {
            lock (locker)
            {
                return File.Exists(CurrentLogFile) ? File.ReadAllText(CurrentLogFile) : string.Empty;
            }
        }

        /// <summary>
        /// Shows today's log in a read-only text window.
        /// </summary>
        public static void ShowCurrentLog()
        {
            FormTestElectionEvent viewer = new FormTestElectionEvent();
            viewer.Text = "Today's Log";
            viewer.UpdateXML(ReadCurrentLog());
            viewer.ShowDialog();
        }

        public static void ClearCurrentLog()
        {
            lock (locker)
            {
                if (File.Exists(CurrentLogFile))
                    File.WriteAllText(CurrentLogFile, string.Empty);
            }
        }
    }
}
