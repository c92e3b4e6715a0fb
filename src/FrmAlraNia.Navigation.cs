/*
 * After the page's DOM loads, records the chosen category in the session. If the browser isn't
 * already on that category's listing url, it stops the current load and navigates there, waiting
 * up to 30 seconds. Initialize queues SetDataList(true) through Functions.BeginInvoke.
 */
using System;

namespace Obsalin
{
    public partial class FrmAlraNia : FrmWithCallBack
    {
        public void Initialize(DataList dataList, string returnUrl)
        {
            Functions.BeginInvoke(this, async () =>
            {
                await SetDataList(true);

            });
        }

        private async void Browser_DOMContentLoaded(object sender, EventArgs e)
        {
            // step records the last stage reached, so the logged error shows where the handler
            // failed.
            int step = 0;
            try
            {
                step = 1;
                Session.Category = Category.Text;
                step = 2;
                var CategoryID = GetCategoryId(Session.Category);

                step = 3;
                var url = UrlUtama + Module1.SERT("\uDE4F", 1324605024) + CategoryID;
                step = 4;
                // Skipping when the browser is already on the url avoids reloading the page that
                // was just loaded.
                if (Browser != null && Browser.WebView.Source?.ToString() != url)
                {

                    Browser?.WebView.Stop();

                    await Browser?.NavigateAndWaitAsync(url, 30000);
                }
            }
            catch (Exception ex)
            {
                AddLog(string.Format(Module1.SERT(@"", 442044330), step, ex.Message), Module1.SERT("뙅뙲뙲뙯뙲", 323466752), true);
            }
        }
    }
}
