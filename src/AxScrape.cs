using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiniExcelLibs;

namespace Obsalin
{
    /// <summary>The results grid on the results tab: one row a lead; a double click asks to open the lead's page.</summary>
    public class AxScrape : AxGrid<Lead>
    {
        public event EventHandler<string> OpenUrl;

        public int TotalCount => Datas.Count;

        public AxScrape(TabPage tab) : base(tab)
        {
            Grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OpenUrl?.Invoke(this, Datas[e.RowIndex].Url); };
        }

        protected override string[] Headers() => new[] { CT.Current.Name, CT.Current.Phone, CT.Current.Address, CT.Current.Url };

        protected override object[] Row(Lead data) => new object[] { data.Name, data.Phone, data.Address, data.Url };

        public static void SetToggle(Button button, bool on)
        {
            button.Enabled = on;
        }

        public void UpdateTabText(string text, int count)
        {
            Tab.Text = $"{text} ({count})";
        }

        public void TabResult(TabResult tabResult)
        {
            Datas = tabResult.Datas;
            Tab.Text = tabResult.Title;
            AdaPerubahan = true;
        }

        /// <summary>Writes every lead, under a header row, to a new .xlsx file in App.PathExports; returns its path.</summary>
        public string ExportData(string type)
        {
            Directory.CreateDirectory(App.PathExports);
            var file = Path.Combine(App.PathExports, $"Leads_{DateTime.Now:yyyyMMdd_HHmmss_fff}.xlsx");
            var headers = Headers();
            var rows = Datas.ToList().Select(lead => Row(lead).Select((value, i) => new { value, i })
                .ToDictionary(x => headers[x.i], x => x.value));
            MiniExcel.SaveAs(file, rows);
            return file;
        }
    }
}
