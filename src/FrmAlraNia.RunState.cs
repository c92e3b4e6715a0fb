/*
 * Switches the form's controls between idle and running and keeps the session flags and save
 * timers in step. OnScrapingStart restores the idle layout, stops both save timers, stamps
 * LastUpdate and saves the session. OnScrapingFinish acts only when the session's last process
 * equals a fixed marker: it locks the inputs, starts both timers and goes on to the detail step.
 */
using AngleSharp.Dom;
using System;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmAlraNia : FrmWithCallBack
	{
		private void OnScrapingFinish()
		{
			BtnContinue.Visible = false;
			string lastProcess = Session.LastProcess;
			// Any other value only hides the Continue button.
			if (lastProcess == "e338c646af40e1f0644c79735fe4ab84")
			{
				Category.Enabled = false;
				LimitResults.Enabled = false;
				SaveToList.Enabled = false;
				BtnOtherOptions.Enabled = false;
				BtnActions.Enabled = false;
				Progres.Visible = true;
				BtnExportToExcel.Visible = false;
				Session.IsProcessing = true;
				Session.IsStopScroll = true;
				BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Stop;
				BtnProses.Enabled = true;
				timerSaveSetting.Enabled = true;
				timerSaveToDb.Enabled = true;
				GetDetail();
			}
		}

		private void StopWaiting()
		{
			TimerWaiting.Stop();
			Waiting.Visible = false;
		}

		private void InitFilterUrl()
		{
			if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
			{
				string filterUrls2 = Session.Cfg.FilterUrls;
				char[] separator = new char[1]
				{
					'ᔕ'
				};
				// FilterUrls holds patterns joined by a single separator character; each piece
				// becomes one wildcard pattern applied to every resource type.
				string[] filterUrls = filterUrls2.Split(separator, StringSplitOptions.None);
				Browser.InitFilterUrl(filterUrls, Microsoft.Web.WebView2.Core.CoreWebView2WebResourceContext.All);
			}
		}

		private void OnScrapingStart()
		{
			Session.IsStopScroll = true;
			Session.IsProcessing = false;
			Category.Enabled = true;
			LimitResults.Enabled = true;
			SaveToList.Enabled = true;
			BtnAddList.Enabled = true;
			BtnRefreshList.Enabled = true;
			BtnOtherOptions.Enabled = true;
			BtnActions.Enabled = true;
			BtnProses.Text = Sunny.UI.BaseConfig<CT>.Current.Start;
			BtnProses.Enabled = true;
			Progres.Visible = false;
			// Export is offered only when there are results to write.
			BtnExportToExcel.Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;
			Session.LastUpdate = DateTime.UtcNow;
			SaveSession(false);
		}

		private void NextIdx()
		{
			Progres.Value++;
		}
	}
}
