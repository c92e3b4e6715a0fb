using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obsalin
{
    public partial class FrmAlraNia : FrmWithCallBack
    {
        /// <summary>
        /// Reads the account's saved session into Session, opens its logs and results, and starts the session.
        /// </summary>
        private void LoadSessionId(Account account)
        {
            Session.UserId = account.Id;
            Session.Token = account.Token;
            Session.Load();
            IsLastSessionNotCompleted = Session.Results.Any(IsUnfinishedLead);

            Log = new AxLog(TabLogs);
            Result = new AxScrape(TabResult);
            Result.OpenUrl += OnResultOpenUrl;
            StartSession();
        }

        private void SetToolBar()
        {
            MnTest.Visible = IsDevelopment;
        }

        /// <summary>Shows the status on the results tab with the lead count, and logs the detail.</summary>
        private void UpdateProcessInfo(string status, string info)
        {
            Session.ProcessInfo = status;
            Result.UpdateTabText(status, Result.TotalCount);
            if (!string.IsNullOrEmpty(info)) AddLog(info, status, false);
        }

        /// <summary>How many pages of 12 items hold the target.</summary>
        public static double CalculateIndex(int target)
        {
            return Math.Ceiling(target / 12.0);
        }

        /// <summary>Calls a DevTools protocol method, without parameters, on the browser.</summary>
        private Task<string> SendCommand(string method)
        {
            return Browser.WebView.CoreWebView2.CallDevToolsProtocolMethodAsync(method, "{}");
        }
    }
}
