using AngleSharp.Dom;
using System;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmAlraNia : FrmWithCallBack
	{
		private void OnScrapingFinish()
		{
			((Control)BtnContinue).Visible = false;
			string lastProcess = Session.LastProcess;
			if (lastProcess == "e338c646af40e1f0644c79735fe4ab84")
			{
				((Control)Category).Enabled = false;
				((Control)LimitResults).Enabled = false;
				((Control)SaveToList).Enabled = false;
				((Control)BtnOtherOptions).Enabled = false;
				((Control)BtnActions).Enabled = false;
				((Control)Progres).Visible = true;
				((Control)BtnExportToExcel).Visible = false;
				Session.IsProcessing = true;
				Session.IsStopScroll = true;
				((Control)BtnProses).Text = Sunny.UI.BaseConfig<CT>.Current.Stop;
				((Control)BtnProses).Enabled = true;
				timerSaveSetting.Enabled = true;
				timerSaveToDb.Enabled = true;
				GetDetail();
			}
		}

		private void StopWaiting()
		{
			TimerWaiting.Stop();
			((Control)Waiting).Visible = false;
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
				string[] filterUrls = filterUrls2.Split(separator, StringSplitOptions.None);
				Browser.InitFilterUrl(filterUrls, Microsoft.Web.WebView2.Core.CoreWebView2WebResourceContext.All);
			}
		}

		private void OnScrapingStart()
		{
			Session.IsStopScroll = true;
			Session.IsProcessing = false;
			((Control)Category).Enabled = true;
			((Control)LimitResults).Enabled = true;
			((Control)SaveToList).Enabled = true;
			((Control)BtnAddList).Enabled = true;
			((Control)BtnRefreshList).Enabled = true;
			((Control)BtnOtherOptions).Enabled = true;
			((Control)BtnActions).Enabled = true;
			((Control)BtnProses).Text = Sunny.UI.BaseConfig<CT>.Current.Start;
			((Control)BtnProses).Enabled = true;
			((Control)Progres).Visible = false;
			((Control)BtnExportToExcel).Visible = Result.Datas.Count > 0;
			timerSaveSetting.Enabled = false;
			timerSaveToDb.Enabled = false;
			Session.LastUpdate = DateTime.UtcNow;
			SaveSession(false);
		}

		private void NextIdx()
		{
			Sunny.UI.UIProcessBar progres = Progres;
			int value = progres.Value;
			progres.Value = value + 1;
		}
	}
}
