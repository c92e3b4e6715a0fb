/*
 * A Windows Forms tool window that drives an embedded WebView2 browser through a chosen category's
 * pages, gathers items into a result grid, and pushes them to a remote list. The constructor
 * builds the controls and then reflectively calls a setup method. Picking a category fills
 * Session.Category and navigates the browser, and BtnProses toggles a run. Start pages through
 * results, fetching at most 12 links per pass into Result.Datas until the target is reached or the
 * run is stopped. When complete, it saves, then counts down on TimerWaiting into
 * BtnContinue_Click. Session, Browser, Driver and Result are shared by all handlers, and timer
 * callbacks marshal onto the UI thread with Invoke.
 */
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Obsalin;
using System.Threading.Tasks;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmAlraNia : FrmWithCallBack
    {
        public Account Account;
        public dynamic FrmMenu;
        public int ToolId = 1302;
        public string ToolCode = Module1.SERT("Ěđčđċċ", 491576980);
        public string ToolName = Module1.SERT("Ěđčđģđć", 55804299);
        /// <summary>
        /// Every navigation starts from this value: Category_SelectedIndexChanged, SetupBrowser and
        /// Start each append a fixed suffix and then GetCategoryId(Session.Category).
        /// </summary>
        public string UrlUtama = Module1.SERT("ĚđċċĸħĺďěĸĸħĮĮķĸħđĻČďħĹďćČăIJċďĸħĲĸćĶĮķħďĶďijħĳIJķčđĸķĶďijĲĺĸčďćĪđĺĺIJđĵĸĲĸĻijďijĸĲħħĸħčīığĻďćħďđďċĲčīĶĮķħďĸđĶďijħĻđijďĺąčăČąķąďĪĹďćĸŎĤĚĔĚķčđĮńĶĮķĸčďćĬąĪĹďćĸŎěăĹďćĭďċđħĸķďĸďĲđđďĸďijħĮķĶĮķĸďďďďĸĸħďĸĮķČăċďĸĲčīīćċďďďČġĨĹĺčĵďijďĸďĲČųčijďĸĹĪćďČćĵĺĹĺčĵďijďĸďĲČďđĺĹĺčĵďijďĸďĲČČĺĹĺčĵďijďĸďĲČčĺĹđijďĺąčăČąķąďĹďćĸŎěăĹďćĭďċĪđħĸķďĸďĲĲďďďĸĸħďĸĸďČĹďćđķĶĮķĶĮķĸďďďďďĸĸćĸďďďĸĸďđķďĸďĲďďĸĩĸğĩĸďďďďĸĸčćďďďďĸĸďĲķďĸďĲĲďĲğĸĮķķĮķĶĶĮķĶĶĮķĶĮķĮķĮķķĮķĶĶĮķĶĶĮķĶĮķĮķĮđďďďďĸĸħďĸĸīğłĪĹďćĸŎĤĚĔĚķċďđđđĹćďĶďĸďĲĹďijďĶďđďĸďĲĹďćďĶďďďĸďĲĹďćďĶďďďĸĮĮĮĮĮĮķđďĸďĲķďďďďĸĸćďďďďĸĹďćċđķďĸďĲďďĸčĸďĸďĲćďďďďĸĸŎďďďďĸĮĶĶķĮĩķĶĮķĶĮķĶďďďďĸħďĸčīİĹďćĸŎĤĚĔĚķčđĮńĶďĸďĲĹďćĸčīİĹďćĸŎĤĚĔĚķčđĮńĶďďďďĸĸćďďďďĸĹďćċďďďďĸĸćďďďďĸĸŎďďďďĸĸđďďďďĸĸćďďďďĸĸđďďďďĸĸđďďďďĸĸċďďďďĸĸđďđďďďďĸĸđďďďďĸĸĸďďďďĸĸĸďđďđďďďďĸĸĸďďďďĸĸĸďđďĮķķĮķķĶķĮķĶčīİĹďćďĶďďďĸĸćďďďďĸĹďćċĺķğıĭďīķİĹďćďĶďďďĸďĲĹďijďĶďďďď", 1206633883);
        public int CountNewMessage = 0;
        public string ctgGlobal = "";
        public bool IsDevelopment = false;

        private AxLog Log;
        private AxScrape Result;
        private AxBrowser Browser;
        private AppSession Session;
        /// <summary>
        /// Only assigned in OnDriverInitiated, so OnBrowserReady and the page calls in Start depend
        /// on that event having fired first.
        /// </summary>
        private WebView2DevToolsContext Driver;
        /// <summary>
        /// SaveSession performs a save only when this flag or its own SaveData argument is true.
        /// </summary>
        private bool IsLastSessionNotCompleted = false;
        /// <summary>
        /// Stamped with the current time each time SaveSession actually starts a save.
        /// </summary>
        private DateTime LastUpdateSession = DateTime.Now;
        private List<string> LstStr = new List<string>();
        private readonly HtmlParser Parser = new HtmlParser();
        /// <summary>
        /// Periodic settings save every 30 seconds; it starts disabled, SetupForm wires Elapsed to
        /// SaveSession(true), and SaveSession re-enables it after each save, so one call begins the
        /// cycle.
        /// </summary>
        private readonly System.Timers.Timer timerSaveSetting = new System.Timers.Timer() { Interval = 30000, Enabled = false };
        /// <summary>
        /// Three-second database save timer; OnTimerSaveToDb stops it during each save and restarts
        /// it in a finally block, so ticks never overlap even when a save fails.
        /// </summary>
        private readonly System.Timers.Timer timerSaveToDb = new System.Timers.Timer() { Interval = 3000, Enabled = false };
        private System.ComponentModel.IContainer components = null;
        private UISplitContainer MainContainer;
        private UITabControl Tab1;
        private TabPage TabProcess;
        private TabPage TabResult;
        private TabPage TabLogs;
        private UIButton BtnProses;
        private UICheckBox IsLoadImages;
        private UIButton BtnExportToExcel;
        private UILabel LblOptions;
        private UILabel LblLimitResults;
        private UITextBox LimitResults;
        private UILabel LblData;
        private UICheckBox IsDebug;
        private UIButton BtnActions;
        private UIProcessBar Progres;
        private UIButton BtnOtherOptions;
        private UIProgressIndicator Waiting;
        private System.Windows.Forms.Timer TimerWaiting;
        private UIComboBox Category;
        private UILabel LblCategory;
        private UIButton BtnContinue;
        private UILabel LblSaveToList;
        private UIComboTreeView SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UIContextMenuStrip MnActions;
        private ToolStripMenuItem MnClearCache;
        private ToolStripMenuItem MnTest;

        public FrmAlraNia(Account account, object frmMenu)
        {
            InitializeComponent();
            // Calls by reflection an instance method, public or non-public, whose name is returned
            // by Module1.SERT, passing account and frmMenu; if no method of that name accepts
            // those arguments, InvokeMember throws MissingMethodException.
            typeof(FrmAlraNia).InvokeMember(Module1.SERT("䷲䷄䷕䷔䷑䷧䷎䷓䷌", 929320353),
                BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, this, new object[] { account, frmMenu });
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            // The button doubles as start and stop: with no active run it calls StartScrape,
            // otherwise it calls OnScrapingStart and writes a stop entry to the log.
            if (Session.IsProcessing == false)
            {
                StartScrape();
            }
            else
            {
                OnScrapingStart();

                var msgInfo = Obsalin.CT.Current.StopByUser;
                var pesan = Module1.SERT("浒浵浽浴", 678718747);
                AddLog(msgInfo, pesan, true);
            }
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread so it is safe to reach from TimerWaiting_Tick, which calls it
            // when the countdown reaches zero.
            this.Invoke(new Action(() =>
            {
                SaveToMyObsaLin();

                UpdateProcessInfo((CT.Current.Done), "");

                AddLog(CT.Current.Done, ("年幹年江"), true);
                BtnContinue.Visible = true;
            }));
        }

        private async void BtnAddList_Click(object sender, EventArgs e)
        {
            var folder = SaveToList.Text.Trim();
            // Slashes are swapped for a substitute character and the text is trimmed again, so "
            // A/B " becomes "A・B"; blank input adds nothing.
            folder = folder.Replace("/", "・").Trim();
            if (!string.IsNullOrEmpty(folder))
            {
                SaveToList.Nodes.Add(new UITreeNode() { Text = folder, TipsText = "" });
                // The node is added locally before SetDataList reloads the list from the server,
                // and the text box is cleared only after that reload finishes.
                await SetDataList();
                SaveToList.Text = "";
            }
        }

        private async void BtnRefreshList_Click(object sender, EventArgs e)
        {
            await SetDataList(true);
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            Result.ExportData(Module1.SERT("ꙂꙿꙤꙢꙫ", 1059497479));
        }

        private void BtnActions_Click(object sender, EventArgs e)
        {
            BtnActions.ShowContextMenuStrip(MnActions, 0, BtnActions.Height);
        }

        private async void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // When the dialog returns a result, its ListName is placed in SaveToList and
            // BtnAddList_Click is reused to add it; that handler is async void, so it is not
            // awaited here.
            var result = await new FrmOtherOptions().ShowWithResult(this);
            if (result != null)
            {
                SaveToList.Text = result.ListName;
                BtnAddList_Click(sender, e);
            }
        }

        private void MnClearCache_Click(object sender, EventArgs e)
        {
            // BeginInvoke queues the command rather than running it inline, and any exception from
            // SendCommand is swallowed, so callers such as Start and the category handler carry on
            // regardless.
            BeginInvoke(new Action(async () =>
            {
                try
                {
                    await SendCommand(("宲宩宑宔佉依佅但佃佄佁佂佒"));
                }
                catch (Exception)
                {
                }
            }));
        }

        private void MnTest_Click(object sender, EventArgs e)
        {
        }

        private async void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Category.SelectedIndex > -1)
            {
                // Cleared first so that an item matching none of the cases leaves it empty and
                // falls into the else branch, which only reloads the lists.
                Session.Category = "";
                var cat = Category.Items[Category.SelectedIndex].ToString();

                // Each displayed category maps to one fixed Session.Category value; some values
                // are built by concatenating the display text between fixed prefix and suffix
                // pieces.
                switch (cat)
                {
                    case ("佚佩低決體使佧併例侀"):
                        Session.Category = ("偸偹偸健偺偸偊健偣偸偦偼");
                        break;

                    case ("値偁健偣偼偺"):
                        Session.Category = ("偳偸偊偺偸偿偸健偿偸偰偸");
                        break;

                    case ("値偄偺偸偔偺健偸"):
                        Session.Category = ("偸偱偸偿偸偄偸偪偸偰偸");
                        break;

                    case ("愯憕慜捔"):
                        Session.Category = (("偸偵偸偰偸偣偸偰偺偸") + ("愯憕慜捔") + ("偸偼偸偾偸偛偸偫偸"));
                        break;

                    case ("偂傗両偰側"):
                        Session.Category = (("偸健偸偱偸偨偸偪偸偄偸偣偸") + ("偂傗両偰側") + ("偸偢偸偠偸偝偺偸"));
                        break;

                    case ("偢偺偸偐健偣偸誤俀"):
                        Session.Category = (("偸偮偸偪偸偱偸偪偸健偸偖偸") + ("偢偺偸偐健偣偸誤俀"));
                        break;

                    case ("偼偡偸位Լ"):
                        Session.Category = (("偸偭偸偮偸偼偸偔偸偆偸偨偺偹偸側偸") + ("偵偟偸傗偸僅側僈偼") + ("偸偺偸偼偼偸偸偸"));
                        break;

                    case ("畆側屽屆"):
                        Session.Category = (("偸切偸恅偸恆偸恄偸恨偸恆偸恆偸恄偸恥偸恨偸恑偸恏偸折") + ("憳欱欴欱") + ("偸偪偸偟偸偐偸偞偸偄偸偟偸側偸偦偸偛偸偝偸偼偸偪偸偭偸偢偸俶Ʋ"));
                        break;
                }
                if (Session.Category != "")
                {
                    AxScrape.SetToggle(BtnProses, true);

                    this.Invoke(new Action(() =>
                    {
                        // Because this handler already runs on the UI thread, this Invoke runs
                        // synchronously, and the cache-clear command it triggers is only posted
                        // with BeginInvoke.
                        MnClearCache_Click(sender, e);

                        Session.ProcessInfo = TabResult.Text = (CT.Current.ProcessInfo);
                        Result.UpdateTabText(CT.Current.ProcessInfo, 3);
                    }));

                    // Awaiting returns control to the message loop, so the posted cache-clear work
                    // can run before the second block navigates.
                    await Task.Delay(16);

                    this.Invoke(new Action(async () =>
                    {
                        // Re-reads the limit box so Session.TargetLimit matches what is shown
                        // before the category page loads.
                        LimitResults_TextChanged(sender, e);

                        UpdateProcessInfo((CT.Current.Loading), CT.Current.tShortData + ("假偘偕偘偡偐偠") + Session.Category);
                        // The new category's page URL is UrlUtama, a fixed suffix and
                        // GetCategoryId(Session.Category).
                        Browser.WebView.Source = new Uri((UrlUtama + ("偓偘偗偖偒偘偆") + GetCategoryId(Session.Category)));
                    }));
                }
                else
                {
                    AxScrape.SetToggle(BtnProses, true);
                    await SetDataList();

                    this.Invoke(new Action(() =>
                    {
                        Session.ProcessInfo = TabResult.Text = (CT.Current.ProcessInfo);
                        Result.UpdateTabText(CT.Current.ProcessInfo, 3);
                    }));
                }
            }
        }

        private void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled stops the text box from processing Enter itself; the
                // press then acts like clicking the start/stop button.
                e.Handled = true;
                BtnProses_Click(this, e);
            }
        }

        private void LimitResults_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(LimitResults.Text) == false)
            {
                // Only numeric text updates the target, so "500" sets TargetLimit to 500 while
                // "abc" leaves the previous value in place.
                if (LimitResults.Text.IsNumber()) Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
            }
        }

        private void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
            Session.IsDebug = IsDebug.Checked;
            // Browser is checked for null because this handler can fire before SetupBrowser has
            // created it.
            if (Browser != null) Browser.Cfg.IsDebug = IsDebug.Checked;
        }

        private void IsLoadImages_CheckedChanged(object sender, EventArgs e)
        {
            if (Browser != null)
            {
                this.Browser.Cfg.IsAllowImages = IsLoadImages.Checked;
                // The page is reloaded so the new image setting takes effect on content already
                // shown.
                this.Browser.WebView.Reload();
            }
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                // Waiting.Text holds the remaining count as an integer string; starting from "3",
                // ticks show 2, 1 and 0, and the fourth tick disables the timer and continues.
                if (Convert.ToInt32(this.Waiting.Text) <= 0)
                {
                    this.Waiting.Text = (("崅崆崯崟"));
                    this.TimerWaiting.Enabled = false;

                    this.Invoke(new Action(() =>
                    {
                        this.BtnContinue_Click(sender, e);
                    }));
                }
                else
                {
                    this.Waiting.Text = (Convert.ToInt32(this.Waiting.Text) - 1).ToString();
                }
            }));
        }

        private void OnBrowserInitiated()
        {
            try
            {
                // Enables the cache menu once the browser exists; any exception from Invoke is
                // ignored.
                this.Invoke(new Action(() =>
                {
                    MnClearCache.Enabled = true;
                }));
            }
            catch
            {
            }
        }

        private async void OnBrowserReady()
        {
            // Uses Driver, which is only set when OnDriverInitiated has run.
            await Driver.NavToAboutBlank();
        }

        private async void OnDriverInitiated()
        {
            // Captures the browser's driver for later page calls before configuring its network
            // handling.
            Driver = Browser.Driver;
            await Driver.AutoConfigNetwork();
        }

        private void OnResponseFiltered(object sender, ObsalinEventArgs e)
        {
        }

        private void OnResultOpenUrl(object sender, string e)
        {
            // Setting Source triggers NavigationCompleted, which copies the new address into
            // Session.CurrentLink.
            Browser.WebView.Source = new Uri(e);
        }

        private void OnTimerSaveToDb(object source, EventArgs e)
        {
            try
            {
                // Stopped before saving and restarted in finally, so a save that throws still
                // leaves the three-second cycle running.
                timerSaveToDb.Stop();
                SaveToMyObsaLin();
            }
            catch
            {
            }
            finally
            {
                // Restart the timer
                timerSaveToDb.Start();
            }
        }

        private async void SetupForm(Account account, object frmMenu)
        {
            // Account must be set before SetupBrowser, whose session folder path is built from
            // Account.Code and Account.Id.
            Account = account; FrmMenu = frmMenu;
            TranslateForm();
            // The session has to exist before SetupBrowser, because the browser's opening URL
            // reads Session.Category.
            Session = new AppSession(ToolCode, ToolName, new AppSettings());
            timerSaveToDb.Elapsed += OnTimerSaveToDb;
            // Elapsed fires on a thread-pool thread; SaveSession marshals its work onto the UI
            // thread.
            timerSaveSetting.Elapsed += (s, e) => SaveSession(true);
            SetupBrowser();
            await Task.Delay(1000);

            LoadSessionId(account);
            // The text box and Session.TargetLimit receive the same literal, parsed by
            // Convert.ToInt32, so the default limit shown and the one used agree.
            this.LimitResults.Text = ("宬宺宱宨朹机朻");
            IsDebug.Checked = false;
            Tab1.SelectedIndex = 0;

            Result.RemoveCloseButton();
            Log.RemoveCloseButton();

            Session.TargetLimit = Convert.ToInt32((("宬宺宱宨朹机朻")));

            await SetDataList();
            this.CenterToScreen();

            SetToolBar();
        }

        private void SetupBrowser()
        {
            // Records which stage has been reached so the error log shows where setup failed: 1 is
            // config and construction, 2 is event wiring, and 3 is adding the view to Panel1.
            int index = 0;
            try
            {
                index = 1;
                // Each account gets its own session folder under App.PathSessions, built from its
                // code and id; browser and driver are left for later initialization rather than
                // started automatically.
                ObsalinBrowserConfig xCfg = new ObsalinBrowserConfig()
                {
                    IsDefaultImageDetection = true,
                    SessionFolder = App.PathSessions + Account.Code + Module1.SERT("㟮", 187054019) + Account.Id + Module1.SERT("\u0DFB", 2127039911),
                    OpeningUrl = UrlUtama + Module1.SERT("\uE05E", 1613881457) + GetCategoryId(Session.Category),
                    AutoInitBrowser = false,
                    AutoInitDriver = false,
                    AutoOpenDevTools = false,
                    IsAllowImages = this.IsLoadImages.Checked,
                    DeleteFolderBeforeStart = false,
                    IsDebug = this.IsDebug.Checked
                };

                Browser = new AxBrowser(xCfg);

                index = 2;
                Browser.BrowserInitiated += OnBrowserInitiated;
                Browser.BrowserReady += OnBrowserReady;
                Browser.DriverInitiated += OnDriverInitiated;
                Browser.ResponseFiltered += OnResponseFiltered;
                // Keeps Session.CurrentLink equal to the loaded address; the wait loops in Start
                // poll for this match before reading the page.
                Browser.WebView.NavigationCompleted += (s, e) => Session.CurrentLink = Browser.WebView.Source.ToString();

                index = 3;
                this.MainContainer.Panel1.Controls.Add(Browser.WebView);
            }
            catch (Exception ex)
            {
                // The message is formatted with the stage index as the first argument and the
                // exception text as the second.
                var info = string.Format(Module1.SERT("偔偘偘偠停偁偗停偆宧偛健偢偖停健偔偆停偙偁偞停偸偡偗偄偝偛偁偗偦偁偝偊健偸偸偈停偆停偸偢偞偉宨偡偞偅偠健偞偏偠偆偄偨偠偁偘㠹突夠暣遺抸変難賁审玵夾豧㾻囹叒募孽啯寍差媩嵓巵㙇僪凡墮擦涸湪欩梊殒氾汻沀棊缊渪įĉ偄偝偉偆偅偡偫偺偏偺偡偞偛偄偝偆偅偡偫偺偐健健偤偸偩偣偣偤偡偮偵偠偫偘偛偸偡偗偺偏偸偢偣偠偁偣偣偤偡偮偵偞偺偦偔偸偲做偸偭偫偝偫偵做偦偞偎宥孱媇昇湍欙椣毡氿法洉漧焧痣並稥筿篞袃裥譽詟暣粥揳瑺澂烩犍猭侇濻篫冿案墓检湕攽樒沀渊珧畷疡的稿的稍氾涻沀静値偁健偣偼偺偞偤偔偖偺偄停偛偩偸偩偺偠偺做偸偫偯偩偺偮偒偮偩偺偼做偒偖偔偩偸偩偸偸偸偸Ʋ", 1738883872), index, ex.Message);
                var eventId = Module1.SERT("罼罋罋罖罋", 1091927865);

                AddLog(info, eventId, true);
            }
        }

        public void SaveSession(bool SaveData = false)
        {
            // Marshalled to the UI thread because timerSaveSetting calls this from a worker
            // thread.
            this.Invoke(new Action(async () =>
            {
                if (IsLastSessionNotCompleted || SaveData)
                {
                    // Disabled while saving so the 30-second timer cannot start another save over
                    // this one.
                    timerSaveSetting.Enabled = false;

                    try
                    {
                        LastUpdateSession = DateTime.Now;
                        await Session.Save(SaveData);
                    }
                    finally
                    {
                        // The finally block overwrites Session.Category with the combo box's
                        // display text and re-enables the autosave timer, even when the save
                        // throws.
                        Session.Category = Category.Text;
                        timerSaveSetting.Enabled = true;
                    }
                }
            }));
        }

        public async void SaveToMyObsaLin()
        {
            // Waits 300 ms and then starts the save on the UI thread; as an async void method it
            // returns before the save finishes, so Start polls Session.occupied instead of
            // awaiting it.
            await Task.Delay(300);

            this.Invoke(new Action(async () =>
            {
                await Session.SaveToMyObsaLin();
            }));
        }

        public async Task SetDataList(bool CallFromRefresh = false)
        {
            // Puts the list control into its loading state; StopWithResetOK ends that state once
            // the nodes are set.
            var listData = SaveToList.StartWithReset(CT.Current.Loading);

            await Task.Delay(800);

            // Categories are fetched with the session's user id and token; an empty result leaves
            // the list with no nodes.
            var data = await ObsalinHttp.ListCategories(Session.UserId, Session.Token);

            var nodes = new UITreeNode[0];

            for (int i = 0; i <= data.Count - 1; i++)
            {
                var row = data[i];

                var strCount = ("");
                var toolCount = row.ToolCount;
                // Only rows with a positive ToolCount get a tooltip, formatted with the count as
                // the single placeholder; all others get an empty tooltip.
                if (toolCount > 0) strCount = string.Format((("偏偍偋偙偑偞偍偗") + ("宧") + ("偳偍偁偋偛偑宨") + ("偼偐偐偠偋偘偖偓偆偍偗偆偛偊宨")), toolCount.ToString().FormatNumber());

                var node = new UITreeNode()
                {
                    Text = row.Name,
                    TipsText = strCount,
                    Name = row.Id,
                    Tag = row.Id
                };

                // Grows the node array one element per row, keeping server order, before all nodes
                // are set at once.
                nodes = nodes.Union(new UITreeNode[] { node }).ToArray();
            }
            SaveToList.SetNodes(nodes);

            SaveToList.StopWithResetOK();
        }

        public async void Start()
        {
            Log.Resize();
            Result.Resize();

            this.Invoke(new Action(() =>
            {
                // Clears the browser cache first, then re-reads the limit box so TargetLimit
                // reflects the latest text.
                MnClearCache_Click(this, new EventArgs());
            }));

            LimitResults_TextChanged(this, new EventArgs());

            // The whole run executes inside this UI-thread callback, so every control and progress
            // update below happens on the UI thread.
            BtnProses.Invoke(new Action(async () =>
            {
                BtnProses.Text = Convert.ToString(Obsalin.CT.Current.StopScrape);
                BtnProses.Enabled = false;
                Application.DoEvents();

                IsLoadImages.Enabled = true;
                IsDebug.Enabled = true;
                IsDebug.Checked = true;
                // Session state and the progress bar are reset before each run; a run with no
                // category only logs a warning.
                Session.Reset();
                Progres.Value = 0;

                if (!string.IsNullOrEmpty(Session.Category))
                {
                    try
                    {
                        var totalTarget = Session.TargetLimit;

                        AddLog(CT.Current.Run, string.Format(CT.Current.BtnRun, totalTarget));

                        // With earlier results present, the run resumes from the last recorded
                        // link when it differs from the current page; otherwise it reloads the
                        // category's first page.
                        if (Result.TotalCount > 0)
                        {
                            if ((Session.CurrentLink == "" || Session.CurrentLink == Browser.WebView.Source.ToString()) == false)
                            {
                                Browser.WebView.Source = new Uri(Session.CurrentLink);

                                do
                                    await Task.Delay(100);
                                while (!(Session.CurrentLink == Browser.WebView.Source.ToString()));
                            }
                            else
                            {
                                // Clearing CurrentLink before navigating makes the wait loop below
                                // hold until NavigationCompleted records the new page, instead of
                                // matching the old address.
                                Session.CurrentLink = "";

                                Browser.WebView.Source = new Uri(UrlUtama + ("偭偯偮偣偦偤偦偵偸偯偓偦偸偔做偣偱偸偡偗偤") + GetCategoryId(Session.Category));

                                do
                                    await Task.Delay(100);
                                while (!(Session.CurrentLink == Browser.WebView.Source.ToString()));
                            }
                        }
                        else
                        {
                            Session.CurrentLink = "";

                            Browser.WebView.Source = new Uri(UrlUtama + ("偐偙偨偮停偨偗偺偩偆偬偦偣偶偸偡偗偤") + GetCategoryId(Session.Category));

                            do
                                await Task.Delay(100);
                            while (!(Session.CurrentLink == Browser.WebView.Source.ToString()));
                        }

                        // The number of pages to visit comes from CalculateIndex applied to the
                        // target count.
                        var totalPages = Convert.ToInt32(CalculateIndex(totalTarget));

                        for (var pageIndex = 0; pageIndex < totalPages; pageIndex++)
                        {
                            UpdateProcessInfo((CT.Current.Loading), CT.Current.ProcessInfo + ("假偛健偘偢偞偣偐") + (pageIndex + 1) + ("假偳偣偗偺做偺偧偼") + totalPages + ("假丂假") + Session.Category);

                            Session.IsProcessing = true;

                            await Obsalin.PageInstagram.NavigateToPageIndex(Driver, pageIndex);

                            var totalItems = await Obsalin.PageInstagram.GetTotalItems(Driver);

                            Progres.Minimum = 0;
                            // The progress bar is rescaled to each page's item count, so progress
                            // shows position within the current page.
                            Progres.Maximum = totalItems;

                            if (pageIndex == 0)
                            {
                                AxScrape.SetToggle(BtnProses, true);
                            }

                            while (Session.IsProcessing)
                            {
                                // Items still needed, capped at 12 per pass: with a target of 30
                                // and 24 collected it asks for 6, and with none collected it asks
                                // for 12.
                                var requiredItemsOnPage = Session.TargetLimit - Result.TotalCount;

                                if (requiredItemsOnPage >= 12)
                                {
                                    requiredItemsOnPage = 12;
                                }

                                // Returns how many links to fetch; zero means nothing is left
                                // here, so Working is set false and no data is requested.
                                var itemsOnPage = Session.GetRangeLinks(requiredItemsOnPage);

                                if (itemsOnPage > 0)
                                {
                                    var allData = await Obsalin.PageInstagram.GetData(Driver, itemsOnPage, true);
                                    // AdaPerubahan is set with each batch so the result view knows
                                    // its data has changed.
                                    Result.Datas.AddRange(allData); Result.AdaPerubahan = true;
                                    Session.Working = allData.Count > 0;

                                    Progres.Value = Progres.Value + allData.Count;
                                }
                                else
                                {
                                    Session.Working = false;
                                }

                                // Polls every 100 ms until new data is available or processing is
                                // cleared, for example by Stop or the stop button.
                                while (!(Session.IsDataAvailable || !Session.IsProcessing))
                                    await Task.Delay(100);

                                // Leaves the page loop when the session reports completion or when
                                // processing was cleared externally, filling the progress bar in
                                // both cases.
                                if (Session.IsProcessing)
                                {
                                    if (Session.IsComplete)
                                    {
                                        Session.IsProcessing = false;
                                        Progres.Value = Progres.Maximum;
                                        break;
                                    }
                                }
                                else
                                {
                                    Progres.Value = Progres.Maximum;
                                    Session.IsProcessing = false;
                                    break;
                                }
                            }
                        }

                        // Reached after all pages, or after a break, before the final
                        // OnScrapingStart call.
                        Session.IsProcessing = false;
                        AxScrape.SetToggle(BtnProses, true);

                        await Task.Delay(100);
                        OnScrapingStart();
                    }
                    catch (Exception ex)
                    {
                        // Any failure during the run is logged, and the button text and state
                        // below are still restored.
                        AddLog((CT.Current.ErrorUpdate), ex.Message);
                    }
                }
                else
                {
                    var msgInfo = CT.Current.CategoryNotSelected;
                    var title = CT.Current.Warning;
                    AddLog(msgInfo, title, true);
                }

                BtnProses.Text = CT.Current.StartScrape;
                BtnProses.Enabled = true;
            }));

            // When complete, a save is started every 100 ms until Session.occupied becomes true,
            // after which the done message is shown, the countdown starts and the continue button
            // appears.
            if (Session.IsComplete)
            {
                do
                {
                    SaveToMyObsaLin();
                    await Task.Delay(100);
                } while (!Session.occupied);

                UpdateProcessInfo((CT.Current.Done), "");

                this.Waiting.Text = (("儒儙儡償"));
                this.TimerWaiting.Enabled = true;

                BtnContinue.BringToFront();
                BtnContinue.Visible = true;
            }
        }

        public void Stop()
        {
            // The processing flag is cleared first so the loops in Start exit at their next check.
            Session.IsProcessing = false;
            this.Log?.Stop();
            this.Result?.Stop();

            // The ValueTask from DisposeAsync is not awaited, and the browser is disposed straight
            // after; the null-conditional calls allow Stop before setup has finished.
            this.Driver?.DisposeAsync();

            Browser?.DisposeBrowser();
        }

        public void ResetCount()
        {
            // Resets the unread message counter to zero.
            this.CountNewMessage = 0;
        }
    }
}
