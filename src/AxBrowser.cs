/*
 * Wraps a WebView2 control. InitBrowser creates the environment in the session folder, wires image
 * blocking and response capture, then opens the start url. InitDriver adds a DevTools context on
 * top, starting the browser first when it isn't running. With AutoInitBrowser, the constructor
 * runs both steps once the control's handle exists. Responses whose url fits the patterns set by
 * InitFilterUrl are read whole and handed to ResponseFiltered listeners as a RequestPost.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>The WebView2 panel of the tool and the DevTools driver over it.</summary>
    public class AxBrowser
    {
        public ObsalinBrowserConfig Cfg { get; }
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };
        public WebView2DevToolsContext Driver { get; private set; }

        public event Action BrowserInitiated;
        public event Action BrowserReady;
        public event Action DriverInitiated;
        public event EventHandler<ObsalinEventArgs> ResponseFiltered;

        /// <summary>
        /// Empty until InitFilterUrl runs, so no response is captured before then.
        /// </summary>
        private Regex[] Filters = new Regex[0];
        private CoreWebView2WebResourceContext FilterContext;

        public AxBrowser(ObsalinBrowserConfig cfg)
        {
            Cfg = cfg;
            // AutoInitDriver is only read on this path; with AutoInitBrowser off, callers must
            // call InitBrowser or InitDriver themselves.
            if (Cfg.AutoInitBrowser)
                WebView.HandleCreated += async (s, e) =>
                {
                    await InitBrowser();
                    if (Cfg.AutoInitDriver) await InitDriver("");
                };
        }

        /// <summary>Starts the browser in Cfg.SessionFolder and opens Cfg.OpeningUrl.</summary>
        public async Task InitBrowser()
        {
            // Deleting the folder drops the cookies and cache stored there, so the browser starts
            // with no earlier session.
            if (Cfg.DeleteFolderBeforeStart && Directory.Exists(Cfg.SessionFolder)) Directory.Delete(Cfg.SessionFolder, true);
            var env = await CoreWebView2Environment.CreateAsync(null, Cfg.SessionFolder);
            await WebView.EnsureCoreWebView2Async(env);
            var core = WebView.CoreWebView2;

            // WebResourceRequested only fires for filtered requests, so IsAllowImages has an
            // effect only when IsDefaultImageDetection added this filter.
            if (Cfg.IsDefaultImageDetection) core.AddWebResourceRequestedFilter("*", CoreWebView2WebResourceContext.Image);
            core.WebResourceRequested += (s, e) =>
            {
                // Image requests are answered locally with an empty 403, so they never go to the
                // network. IsAllowImages is read on every request, so changing it needs no
                // restart.
                if (e.ResourceContext == CoreWebView2WebResourceContext.Image && !Cfg.IsAllowImages)
                    e.Response = env.CreateWebResourceResponse(null, 403, "Images off", "");
            };
            core.WebResourceResponseReceived += OnResponseReceived;
            if (Cfg.AutoOpenDevTools) core.OpenDevToolsWindow();

            BrowserInitiated?.Invoke();
            // The url is opened after BrowserInitiated, so listeners can wire up before the first
            // navigation.
            if (!string.IsNullOrEmpty(Cfg.OpeningUrl)) WebView.Source = new Uri(Cfg.OpeningUrl);
        }

        /// <summary>
        /// Creates the driver (starting the browser first when needed), raises DriverInitiated and then BrowserReady,
        /// and opens url when one is given. False when the driver can't be made.
        /// </summary>
        public async Task<bool> InitDriver(string url)
        {
            try
            {
                if (WebView.CoreWebView2 == null) await InitBrowser();
                // The driver is made once; later calls only navigate, so DriverInitiated and
                // BrowserReady fire once per driver, until DisposeBrowser clears it.
                if (Driver == null)
                {
                    Driver = await WebView.CoreWebView2.CreateDevToolsContextAsync();
                    DriverInitiated?.Invoke();
                    BrowserReady?.Invoke();
                }
                if (!string.IsNullOrEmpty(url)) WebView.Source = new Uri(url);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including one from InitBrowser, is written to debug.log and
                // reported as false instead of thrown.
                App.Debug("AxBrowser.InitDriver: " + ex.Message, "App");
                return false;
            }
        }

        /// <summary>Opens url and waits until its navigation completes or timeoutMs passes.</summary>
        public async Task NavigateAndWaitAsync(string url, int timeoutMs)
        {
            var done = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = (s, e) => done.TrySetResult(e.IsSuccess);
            WebView.NavigationCompleted += completed;
            try
            {
                WebView.Source = new Uri(url);
                // The wait ends on completion, failed or not, or on the timeout; the caller can't
                // tell which happened.
                await Task.WhenAny(done.Task, Task.Delay(timeoutMs));
            }
            finally
            {
                // Detaching stops later navigations from completing this finished source.
                WebView.NavigationCompleted -= completed;
            }
        }

        /// <summary>Raises ResponseFiltered for the responses of the given context whose url fits one of the patterns (* any text).</summary>
        public void InitFilterUrl(string[] filterUrls, CoreWebView2WebResourceContext context)
        {
            Filters = filterUrls.Where(x => x != "")
                .Select(x => new Regex("^" + Regex.Escape(x).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase)).ToArray();
            FilterContext = context;
        }

        private async void OnResponseReceived(object sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
        {
            var url = e.Request.Uri;
            if (!Filters.Any(f => f.IsMatch(url))) return;
            // The type passed on is the name of the context given to InitFilterUrl.
            var context = FilterContext.ToString();
            using (var content = await e.Response.GetContentAsync())
            {
                // Some responses, such as redirects, carry no body and are skipped.
                if (content == null) return;
                var text = new StreamReader(content).ReadToEnd();
                ResponseFiltered?.Invoke(this, new ObsalinEventArgs(new RequestPost { url = url, text = text, type = context }));
            }
        }

        public void DisposeBrowser()
        {
            // WebView is readonly and is disposed here, so this instance can't host a browser
            // again.
            Driver?.DisposeAsync();
            Driver = null;
            WebView.Dispose();
        }
    }
}
