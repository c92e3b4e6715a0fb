/*
 * Logs tool messages into the grid as time, category and message columns, and can also write them
 * to debug.log through App.Debug.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The log grid on the logs tab.</summary>
    public class AxLog : AxGrid<Log>
    {
        public AxLog(TabPage tab) : base(tab) { }

        protected override string[] Headers() => new[] { CT.Current.Time, CT.Current.Category, CT.Current.Message };

        protected override object[] Row(Log data) => new object[] { data.Time.ToString("HH:mm:ss"), data.Category, data.Message };

        public void AddData(string tool, string message, string category, bool addToDebug)
        {
            // Tool is stored on the entry although the grid doesn't show it; it is still prefixed
            // in debug.log.
            Datas.Add(new Log { Time = DateTime.Now, Tool = tool, Category = category, Message = message });
            AdaPerubahan = true;
            if (addToDebug) App.Debug(tool + ": " + message, category);
        }
    }
}
