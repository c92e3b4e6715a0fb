/*
 * Keeps a list of items and a DataGridView on a tab page in step through a dirty flag. Writers
 * change Datas and set AdaPerubahan; a 500 ms timer on the UI thread then rebuilds every row from
 * Datas. Subclasses supply the column headers and turn each item into cells in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// A grid of T on a tab page. Callers change Datas and set AdaPerubahan; a timer then shows the rows again.
    /// </summary>
    public abstract class AxGrid<T>
    {
        protected readonly TabPage Tab;
        protected readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private readonly Button BtnClose = new Button { Text = "X", Dock = DockStyle.Top };
        private readonly Timer TimerRefresh = new Timer { Interval = 500 };

        public List<T> Datas { get; set; } = new List<T>();
        public bool AdaPerubahan { get; set; }

        protected AxGrid(TabPage tab)
        {
            Tab = tab;
            // Headers() is an override called from the base constructor, so it runs before the
            // subclass constructor body and must not depend on the subclass's own fields.
            foreach (var header in Headers()) Grid.Columns.Add(header, header);
            BtnClose.Click += (s, e) => Tab.Parent?.Controls.Remove(Tab);
            Tab.Controls.Add(Grid);
            Tab.Controls.Add(BtnClose);
            TimerRefresh.Tick += (s, e) => { if (AdaPerubahan) ShowData(); };
            TimerRefresh.Start();
        }

        protected abstract string[] Headers();
        protected abstract object[] Row(T data);

        private void ShowData()
        {
            // The flag is cleared first, so a change made while rows are rebuilt sets it again and
            // is shown on the next tick.
            AdaPerubahan = false;
            Grid.Rows.Clear();
            // Rows are built from a copy, so adds made elsewhere during the loop don't disturb it.
            foreach (var data in Datas.ToList()) Grid.Rows.Add(Row(data));
        }

        public void ClearData()
        {
            Datas.Clear();
            AdaPerubahan = true;
        }

        public void RemoveCloseButton()
        {
            Tab.Controls.Remove(BtnClose);
        }

        public void Resize()
        {
            Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        public void Stop()
        {
            TimerRefresh.Stop();
        }

        public void Translate()
        {
            var headers = Headers();
            // Headers() must return the same number of entries as the columns created in the
            // constructor.
            for (var i = 0; i < headers.Length; i++) Grid.Columns[i].HeaderText = headers[i];
        }
    }
}
