using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obsalin
{
    /// <summary>The suite's server, at ServerUrl of App.config.</summary>
    public static class ObsalinHttp
    {
        public static string ServerUrl = ConfigurationManager.AppSettings["ServerUrl"] ?? "http://localhost:8080/";
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>The account's lists; empty, with a line in the debug log, when the server can't be read.</summary>
        public static async Task<List<ListCategory>> ListCategories(string userId, string token)
        {
            try
            {
                var answer = await Send(HttpMethod.Get, "lists?userId=" + System.Uri.EscapeDataString(userId ?? ""), token, null);
                return JsonConvert.DeserializeObject<List<ListCategory>>(answer) ?? new List<ListCategory>();
            }
            catch (HttpRequestException ex)
            {
                App.Debug("ObsalinHttp.ListCategories: " + ex.Message, "App");
                return new List<ListCategory>();
            }
        }

        /// <summary>Posts leads to the given lists (by id, or by name for lists not yet on the server); answers the counts inserted, updated and ignored.</summary>
        public static async Task<JObject> SaveLeads(string userId, string token, List<string> listIds, List<string> listNames, List<Lead> leads)
        {
            var body = new JObject
            {
                ["userId"] = userId,
                ["listIds"] = JArray.FromObject(listIds),
                ["listNames"] = JArray.FromObject(listNames),
                ["leads"] = JArray.FromObject(leads)
            };
            return JObject.Parse(await Send(HttpMethod.Post, "leads", token, body.ToString()));
        }

        private static async Task<string> Send(HttpMethod method, string path, string token, string json)
        {
            var request = new HttpRequestMessage(method, ServerUrl + path);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token ?? "");
            if (json != null) request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            using (var response = await Client.SendAsync(request))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
        }
    }
}
