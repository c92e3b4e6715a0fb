using System;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Does the host's part: the suite's menu opens the tool for a signed-in account and hands itself in as FrmMenu.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            var account = new Account { Id = "1", Code = "demo", Token = "" };
            Application.Run(new FrmAlraNia(account, new HostMenu()));
        }
    }

    /// <summary>The members of the host menu that the tool calls.</summary>
    public class HostMenu
    {
        public void JSInteropAddLogDetailParam(Account account, string detail)
        {
            Console.WriteLine($"{account.Code}: {detail}");
        }
    }
}
