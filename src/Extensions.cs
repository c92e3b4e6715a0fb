using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public static class Extensions
    {
        private static readonly string KeyFile = Path.Combine(App.PathData, "rsa.xml");

        public static bool IsNumber(this string text)
        {
            return text.Length > 0 && text.All(char.IsDigit);
        }

        public static string FormatNumber(this string text)
        {
            return long.Parse(text).ToString("N0", CultureInfo.CurrentCulture);
        }

        /// <summary>Encrypts with the given RSA key (XML), or with the key kept in the data folder when it is empty.</summary>
        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        private static RSACryptoServiceProvider Rsa(string key)
        {
            var rsa = new RSACryptoServiceProvider(2048);
            if (string.IsNullOrEmpty(key))
            {
                if (!File.Exists(KeyFile))
                {
                    Directory.CreateDirectory(App.PathData);
                    File.WriteAllText(KeyFile, rsa.ToXmlString(true));
                }
                key = File.ReadAllText(KeyFile);
            }
            rsa.FromXmlString(key);
            return rsa;
        }

        /// <summary>Shows the loading text and locks the picker; returns the lists it held.</summary>
        public static TreeNode[] StartWithReset(this UIComboTreeView picker, string text)
        {
            picker.Enabled = false;
            picker.Text = text;
            return picker.Nodes.Cast<TreeNode>().ToArray();
        }

        /// <summary>Puts the server's lists in place of the old ones; lists added here and not yet on the server (no Tag) stay.</summary>
        public static void SetNodes(this UIComboTreeView picker, TreeNode[] nodes)
        {
            var added = picker.Nodes.Cast<TreeNode>().Where(n => n.Tag == null).ToArray();
            picker.Nodes.Clear();
            picker.Nodes.AddRange(nodes);
            picker.Nodes.AddRange(added);
        }

        public static void StopWithResetOK(this UIComboTreeView picker)
        {
            picker.Text = "";
            picker.Enabled = true;
        }

        public static Task NavToAboutBlank(this WebView2DevToolsContext driver)
        {
            return driver.EvaluateExpressionAsync<string>("location.href = 'about:blank'");
        }

        /// <summary>Turns the browser cache off, so every page is read fresh from the site.</summary>
        public static Task AutoConfigNetwork(this WebView2DevToolsContext driver)
        {
            return driver.SetCacheEnabledAsync(false);
        }
    }
}
