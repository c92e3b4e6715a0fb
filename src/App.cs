/*
 * Holds the paths under the user's roaming application-data folder for sessions, exports and the
 * debug log. It also keeps a shared list of translatable forms and a logger that appends
 * timestamped, categorised lines to debug.log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static readonly string PathData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obsalin");
        /// <summary>
        /// The trailing separator lets callers append a file name by plain concatenation.
        /// </summary>
        public static readonly string PathSessions = Path.Combine(PathData, "Sessions") + Path.DirectorySeparatorChar;
        public static readonly string PathExports = Path.Combine(PathData, "Exports");
        public static readonly List<Form> TranslateForms = new List<Form>();
        private static readonly object DebugLock = new object();

        /// <summary>Appends a line to debug.log in the data folder.</summary>
        public static void Debug(string message, string category)
        {
            Directory.CreateDirectory(PathData);
            // The lock serialises writers, so lines from concurrent callers don't interleave in
            // the file.
            lock (DebugLock)
                File.AppendAllText(Path.Combine(PathData, "debug.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{category}] {message}{Environment.NewLine}");
        }
    }
}
