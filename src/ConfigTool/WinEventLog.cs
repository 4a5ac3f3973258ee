using System.Diagnostics;

namespace ConfigTool
{
    public class WinEventLog
    {
        /// <summary>
        /// Writes one entry to the Application event log, under the source "DALFactory" when none
        /// is given.
        /// </summary>
        public static void SaveLog(string message, EventLogEntryType type, string source)
        {
            EventLog.WriteEntry(source ?? "DALFactory", message, type);
        }
    }
}
