using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>Reads the classifieds site through the driver: the items of a category page and their sellers.</summary>
    public static class PageInstagram
    {
        // The site's layout as this version reads it: item links on a category page, the seller's profile link
        // on an item page, and the user JSON (MauritiusSolbevanUser) under the user API.
        private const string ItemLinks = "a[href*='/item/']";
        private const string SellerLink = "a[href*='/profile/']";
        private const string UserApi = "/api/users/";
        private const string UniqueItemUrls = "[...new Set([...document.querySelectorAll(\"" + ItemLinks + "\")].map(a => a.href))]";

        private static int NextItem;

        /// <summary>Opens the page of the given index (0 for the first) of the current category and waits (up to 30 s) until it has loaded.</summary>
        public static async Task NavigateToPageIndex(WebView2DevToolsContext driver, int page)
        {
            NextItem = 0;
            var target = await driver.EvaluateFunctionAsync<string>(
                "p => { const u = new URL(location.href); u.searchParams.set('page', p + 1); location.href = u.href; return u.href; }", page);
            var loaded = "location.href === " + JsonConvert.SerializeObject(target) + " && document.readyState === 'complete'";
            for (var waited = 0; waited < 30000; waited += 250)
            {
                await Task.Delay(250);
                try
                {
                    if (await driver.EvaluateExpressionAsync<bool>(loaded)) return;
                }
                catch (Exception)
                {
                    // the page is between two documents
                }
            }
        }

        public static Task<int> GetTotalItems(WebView2DevToolsContext driver)
        {
            return driver.EvaluateExpressionAsync<int>(UniqueItemUrls + ".length");
        }

        /// <summary>
        /// Reads the next count items of the page (moving past them when save) and, for each, its seller's user JSON
        /// into a Lead. Items whose page shows no seller are left out.
        /// </summary>
        public static async Task<List<Lead>> GetData(WebView2DevToolsContext driver, int count, bool save)
        {
            var urls = await driver.EvaluateFunctionAsync<string[]>(
                "(from, count) => " + UniqueItemUrls + ".slice(from, from + count)", NextItem, count);
            if (save) NextItem += urls.Length;

            var leads = new List<Lead>();
            foreach (var url in urls)
            {
                var item = new HtmlParser().ParseDocument(await Fetch(driver, url));
                var seller = item.QuerySelector(SellerLink)?.GetAttribute("href");
                if (seller == null) continue;

                var userId = seller.TrimEnd('/').Split('/').Last();
                var user = JsonConvert.DeserializeObject<MauritiusSolbevanUser>(await Fetch(driver, UserApi + userId)).data;
                var address = user.showroom_address;
                leads.Add(new Lead
                {
                    Id = url,
                    ExtId = userId,
                    Name = user.name,
                    Phone = user.phone,
                    Address = address == null ? "" : string.Join(", ", new[] { address.addressLine1, address.addressLine2,
                        address.locality, address.city, address.state, address.Pincode }.Where(x => !string.IsNullOrEmpty(x))),
                    Url = url
                });
            }
            return leads;
        }

        private static Task<string> Fetch(WebView2DevToolsContext driver, string url)
        {
            return driver.EvaluateFunctionAsync<string>("async u => (await fetch(u, { credentials: 'include' })).text()", url);
        }
    }
}
