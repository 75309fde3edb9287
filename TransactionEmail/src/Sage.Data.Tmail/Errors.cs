using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Sage.Data.Tmail
{
    /// <summary>
    /// The application log: one file in the user's application data folder.
    /// </summary>
    public static class Errors
    {
        /// <summary>
        /// Level of a log entry. The files use several names for each level.
        /// </summary>
        public enum eTraceLevel
        {
            Error = 1,
            IError = Error,
            eError = Error,
            eTraceError = Error,
            Exception = Error,
            Fail = Error,
            Minimal = Error,
            Warning = 2,
            IWarning = Warning,
            Information = 3,
            Normal = Information,
            InformationDetailed = 4,
            eLower = InformationDetailed
        }

        private static readonly string[] _levelNames = { "", "ERROR", "WARNING", "INFO", "DETAIL" };
        private static readonly object _logLock = new object();

        /// <summary>
        /// Full path of the log file.
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "TransactionEmail"), "TransactionEmail.log");
            }
        }

        /// <summary>
        /// Appends a dated line with its level to the log. Safe from any thread; never throws.
        /// </summary>
        public static void WriteLog(string message, eTraceLevel level)
        {
            try
            {
                int index = (int)level;
                string levelName = index > 0 && index < _levelNames.Length ? _levelNames[index] : index.ToString(CultureInfo.InvariantCulture);
                string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} {1,-7} {2}{3}",
                    DateTime.Now, levelName, message, Environment.NewLine);
                lock (_logLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
                    File.AppendAllText(LogFilePath, line);
                }
            }
            catch (System.Exception)
            {
                // The log is written from catch blocks; a failure to log is dropped.
            }
        }

        /// <summary>
        /// Opens the log file in the shell's viewer. Returns false when there is no log or it
        /// cannot be opened.
        /// </summary>
        public static bool ViewLog()
        {
            try
            {
                if (!File.Exists(LogFilePath)) return false;
                // Under Mono on Unix the shell starts only programs, so the desktop's opener is run there.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
                    ? new ProcessStartInfo("xdg-open", "\"" + LogFilePath + "\"") { UseShellExecute = false }
                    : new ProcessStartInfo(LogFilePath) { UseShellExecute = true });
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
