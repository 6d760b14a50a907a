using System;
using System.IO;
using ValleMex.UserSettings;

namespace ValleMex.Utils
{
    public class Logger
    {
        private static string _logFile = Path.Combine(Path.GetTempPath(), "ValleMexErrors.log");

        /// <summary>
        /// This machine's id, made once and kept in the general settings.
        /// </summary>
        public static string UUID
        {
            get
            {
                GeneralSettings settings = GeneralSettings.GetInstance();
                if (settings.UUID.Value == "")
                    settings.UUID.Value = Guid.NewGuid().ToString();
                return settings.UUID.Value;
            }
        }

        /// <summary>
        /// Appends the error with where it happened to the log file; a failed write is ignored.
        /// </summary>
        public static void Report_Error(Exception ex, string where, string extra = null)
        {
            try
            {
                File.AppendAllText(_logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " +
                    where.Replace("\n", ".") + ": " + ex.Message +
                    (extra == null ? "" : " (" + extra + ")") + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
