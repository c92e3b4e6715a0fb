/*
 * Starts a scrape run: it stops early unless a list is picked, then copies the form's category,
 * limit, list choices and checkboxes into Session, clears the logs, results and targets, and locks
 * the inputs. It relabels the run button with the Stop text, zeroes the counters, enables the save
 * timers and saves the session. Only then does it initialise the browser driver and hand over to
 * Start.
 */
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using Obsalin.Shared;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmAlraNia : FrmWithCallBack
    {
        private async void StartScrape()
        {
            // step names the last stage reached and goes in front of the exception message in the
            // log. For example, a non-numeric limit throws in Convert.ToInt32 after step = 3, so
            // its log line begins with 3.
            int step = 0;
            try
            {
                step = 1;
                if (String.IsNullOrEmpty(SaveToList.Text))
                {
                    ShowWarningDialog(Sunny.UI.BaseConfig<CT>.Current.SelectListBeforeStart);
                    return;
                }
                step = 2;

                BtnProses.Enabled = false;
                step = 3;
                Session.Category = Category.Text;
                // An empty limit becomes 100 and is written back to the box, so both conversions
                // below read it.
                if (LimitResults.Text == "") LimitResults.Text = "100";
                Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
                Session.IsDebug = IsDebug.Checked;
                Session.IsLoadImage = IsLoadImages.Checked;
                step = 4;
                Session.LastProcess = "";
                AddLog(Sunny.UI.BaseConfig<CT>.Current.Starting, "Starting...", true);

                FrmMenu.JSInteropAddLogDetailParam(Account, Session.LastProcess);
                Log.ClearData();
                Result.ClearData();
                Session.Targets.Clear();

                Session.SearchKeyword = "";
                Session.Category = Category.Text;
                Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
                // Takes the checked nodes at any depth, parents first; ListIds gets their Name and
                // ListIdsStr their Text, in the same order.
                Session.ListIds = SaveToList.Nodes.Descendants().Where(n => n.Checked).Select(n => n.Name).ToList();
                Session.ListIdsStr = SaveToList.Nodes.Descendants().Where(n => n.Checked).Select(n => n.Text).ToList();
                Session.IsDebug = IsDebug.Checked;

                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnAddList.Enabled = false;
                BtnRefreshList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = false;
                BtnExportToExcel.Visible = Result.Datas.Count > 0 ? true : false;
                Session.Page = 1;
                Session.ScrollKe = 1;
                Session.IsProcessing = true;
                Session.IsStopScroll = false;
                BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Stop;
                Session.JmlInsert = 0;
                Session.JmlUpdate = 0;
                Session.JmlIgnored = 0;


                step = 5;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                Session.LastUpdate = DateTime.UtcNow;
                SaveSession();
                step = 6;

                // Start runs only after InitDriver reports success.
                if(!await Browser.InitDriver(""))
                    return;
                Start();

            }
            catch (Exception ex)
            {
                AddLog(String.Format("{0}{1}", step, ex.Message),"debug", true);
            }
        }
    }
}
