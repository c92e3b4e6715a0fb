/*
 * Form helpers. They map a category name to the id used in the listing url and show a countdown on
 * the run button from another thread. They also write messages to the log grid and reapply the
 * current texts to labels, buttons, menu items, tabs and grid headers. On dispose, the designer's
 * components are released.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Diagnostics;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using AngleSharp.Html.Parser;
using AngleSharp.Dom;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmAlraNia : FrmWithCallBack
    {

        /// <summary>
        /// Names that match none of the branches give an empty id.
        /// </summary>
        private string GetCategoryId(string Category)
        {
            var CategoryID = "";
            if (Category == global::Module1.SERT("ྰ྇ྋ", 1771704302))
            {
                CategoryID = "";
            }
            else if (Category == global::Module1.SERT("ۭۚۑۋ", 1321404091))
            {
                CategoryID = "";
            }
            return CategoryID;
        }

        
        public void ShowWaiting(int inSecond)
        {
            // Invoke blocks the calling thread until the UI thread has set the text, and it throws
            // if the form's handle doesn't exist yet.
            this.Invoke(new Action(() => {
                this.BtnProses.Text = Module1.SERT("そぜサシスタウツ", 125763260) + inSecond.ToString() + Module1.SERT("げメア", 125794330);
            }));
        }
        

        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            // Until the log grid exists, messages are dropped, including their debug.log copy.
            if (Log != null) Log.AddData(ToolName, Message, Category, AddToDebug);
        }

        public void TranslateForm()
        {
            // Current is read on each call, so calling this again after the texts change shows the
            // new ones.
            var lang = BaseConfig<CT>.Current;
            LblCategory.Text = lang.Category;
            LblLimitResults.Text = lang.LimitResults;
            LblData.Text = lang.Data;
            LblSaveToList.Text = lang.SaveToList;
            LblOptions.Text = lang.Options;

            IsDebug.Text = lang.IsDebug;
            IsLoadImages.Text = lang.IsLoadImages;

            BtnProses.Text = lang.Start;
            BtnContinue.Text = lang.Continue;
            BtnExportToExcel.Text = lang.ExportToExcel;
            BtnOtherOptions.Text = lang.OtherOptions;
            BtnActions.Text = lang.Actions;

            MnClearCache.Text = lang.ClearCache;
            MnTest.Text = lang.Test;

            TabProcess.Text = lang.Process;
            TabResult.Text = lang.Results;
            TabLogs.Text = lang.Logs;

            // The grids rename their column headers too; each is skipped while it is still null.
            Log?.Translate();
            Result?.Translate();
        }

        public async void ScrollAndNextPage()
        {

            // The returned task isn't awaited, so this method returns at once.
            GetList();
        }

        public async Task GetList()
        {

        }

        public async void GetDetail()
        {
            

        }

        protected override void Dispose(bool disposing)
        {
            // components owns the designer's timer, so it must be disposed before the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
