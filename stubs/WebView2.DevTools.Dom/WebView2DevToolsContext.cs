// Stand-in for the WebView2.DevTools.Dom package (not served by any registry): the DevTools context over
// one CoreWebView2, with only the members src/ calls. It hands its work on to the served WebView2 API.
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebView2.DevTools.Dom
{
    public class WebView2DevToolsContext
    {
        private CoreWebView2 Core;

        public WebView2DevToolsContext(CoreWebView2 core)
        {
            Core = core;
        }

        public Task<T> EvaluateFunctionAsync<T>(string function, params object[] args)
        {
            var argList = string.Join(",", args.Select(a => JsonConvert.SerializeObject(a)));
            return EvaluateExpressionAsync<T>("(" + function + ")(" + argList + ")");
        }

        public async Task<T> EvaluateExpressionAsync<T>(string expression)
        {
            var request = new JObject { ["expression"] = expression, ["awaitPromise"] = true, ["returnByValue"] = true };
            var answer = JObject.Parse(await Core.CallDevToolsProtocolMethodAsync("Runtime.evaluate", request.ToString()));
            if (answer["exceptionDetails"] != null) throw new System.InvalidOperationException(answer["exceptionDetails"].ToString());
            var value = answer["result"]?["value"];
            return value == null ? default(T) : value.ToObject<T>();
        }

        public async Task SetCacheEnabledAsync(bool enabled)
        {
            await Core.CallDevToolsProtocolMethodAsync("Network.enable", "{}");
            await Core.CallDevToolsProtocolMethodAsync("Network.setCacheDisabled", new JObject { ["cacheDisabled"] = !enabled }.ToString());
        }

        /// <summary>
        /// This stub only drops its CoreWebView2 reference, unlike the package's context, which
        /// also detaches from the DevTools protocol events it listens to.
        /// </summary>
        public Task DisposeAsync()
        {
            Core = null;
            return Task.CompletedTask;
        }
    }

    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 core)
        {
            return Task.FromResult(new WebView2DevToolsContext(core));
        }
    }
}
