/*
 * Starts a work session and edits its settings. StartSession enables the run buttons and, when the
 * last session was left unfinished, asks whether to continue. Yes restores that session's logs and
 * results into the grids and reports the result count to the host menu; no resets pages, targets,
 * logs and results to new lists. Both paths start the settings-save timer and create the browser
 * driver. Saving settings with changed url filters rebuilds the browser. The small static methods
 * are predicates used as lookup callbacks.
 */
using Microsoft.CSharp.RuntimeBinder;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Obsalin
{
	public partial class FrmAlraNia : FrmWithCallBack
	{
		/// <summary>
		/// A late-bound call site, built on first use and reused on every later call.
		/// </summary>
		private static CallSite<Action<CallSite, object, Account, string>> menuCallSite;

		private async void StartSession()
		{
			BtnProses.Enabled = true;
			BtnActions.Enabled = true;
			AddLog(Sunny.UI.BaseConfig<CT>.Current.ReadyToStart, "﯐ﯷﯿﯶ".SERT(715193241), true);
			if (!IsLastSessionNotCompleted)
			{
				return;
			}
			// Cleared before asking, so the question isn't repeated on a later start.
			IsLastSessionNotCompleted = false;
			string title = "".SERT(2085303334);
			string msg = Sunny.UI.BaseConfig<CT>.Current.SessionNotCompleted.Replace("".SERT(1437236249), ToolName);
			bool isContinue = ShowAskDialog(title, msg, UIStyle.Orange, true);
			if (isContinue)
			{
				BtnContinue.Visible = true;
				// The grids share the session's lists, so entries added through the grids land in
				// the session directly; the same holds for the new lists below.
				Log.Datas = Session.Logs;
				Log.AdaPerubahan = true;
				Result.Datas = Session.Results;
				Result.AdaPerubahan = true;
				// The member on FrmMenu is resolved by name at run time and gets the account and
				// the result count as a string.
				if (menuCallSite == null)
				{
					CSharpArgumentInfo[] arg = new CSharpArgumentInfo[3];
					arg[0] = CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null);
					arg[1] = CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null);
					arg[2] = CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null);
					menuCallSite = CallSite<Action<CallSite, object, Account, string>>.Create(Binder.InvokeMember(CSharpBinderFlags.ResultDiscarded, "".SERT(397561861), null, typeof(FrmAlraNia), arg));
				}
				menuCallSite.Target(menuCallSite, FrmMenu, Account, Result.Datas.Count.ToString());
				timerSaveSetting.Enabled = true;
				await Browser.InitDriver("");
				return;
			}
			BtnContinue.Visible = false;
			Session.Page = 1;
			Session.ScrollKe = 1;
			Session.IsProcessing = false;
			Session.IsStopScroll = false;
			Session.Targets = new List<LeadTarget>();
			Session.Logs = new List<Log>();
			Session.Results = new List<Lead>();
			Log.Datas = Session.Logs;
			Log.AdaPerubahan = true;
			Result.Datas = Session.Results;
			Result.AdaPerubahan = true;
			Session.LastUpdate = DateTime.UtcNow;
			timerSaveSetting.Enabled = true;
			await Browser.InitDriver("");
		}

		private async void BtnSetting_Click(object sender, EventArgs e)
		{
			// Kept so the value after the dialog can be compared to decide whether the browser
			// must be rebuilt.
			string oldFilterUrls = Session.Cfg.FilterUrls;
			FrmAlraNiaSetting frmSetting = new FrmAlraNiaSetting(Session);
			frmSetting.Render();
			frmSetting.ShowDialog();
			if (frmSetting.IsOK)
			{
				SaveSession(true);
				string newFilterUrls = Session.Cfg.FilterUrls;
				if (oldFilterUrls != newFilterUrls)
				{
					if (Driver != null) await Driver.DisposeAsync();
					Browser?.DisposeBrowser();
					SetupBrowser();
					await Browser.InitBrowser();
				}
			}
			frmSetting.Dispose();
		}

		private static bool IsNodeChecked(TreeNode n)
		{
			return n.Checked;
		}

		private static string NodeText(TreeNode n)
		{
			return n.Text;
		}

		private static string NodeName(TreeNode n)
		{
			return n.Name;
		}

		/// <summary>
		/// Progres 0 means a lead that hasn't been worked on; IsUnfinishedLead counts anything
		/// below 2, so a lead at 1 is unfinished but not new.
		/// </summary>
		private static bool IsNewLead(Lead x)
		{
			return x.Progres == 0;
		}

		private static bool IsNewLeadWithPhone(Lead x)
		{
			// A lead at Progres 0 whose phone is null or empty fails this test.
			return x.Progres == 0 && !x.Phone.IsNullOrEmpty();
		}

		private static bool IsUnfinishedLead(Lead x)
		{
			return x.Progres < 2;
		}

		private static bool IsFirstKey(KeyValuePair<string, object> x)
		{
			return x.Key == "".SERT(703994714);
		}

		private static bool IsSecondKey(KeyValuePair<string, object> x)
		{
			return x.Key == 
				"࢛ࢾࢪࢯࢺࢫ".SERT(806881486);
		}

		private static bool IsThirdKey(KeyValuePair<string, object> x)
		{
			return x.Key == "".SERT(637103008);
		}

		private static bool HasCode(Pluginsetting x, string kode)
		{
			return x.Kd == kode;
		}

		private static bool HasExtId(LeadTarget x, string extId)
		{
			return x.ExtId == extId;
		}

		private static bool IsSameLead(Lead x, Lead dt)
		{
			return x.ExtId == dt.ExtId;
		}

		private static bool IsSameTarget(LeadTarget x, Lead dt)
		{
			return x.Id == dt.Id;
		}

		private void StartWaiting(int inSecond)
		{
			Waiting.Visible = true;
			// inSecond is in seconds; for example, 5 gives a 5000 ms interval before the first
			// tick.
			TimerWaiting.Interval = inSecond * 1000;
			TimerWaiting.Start();
		}

		private void ResetProgress(int total)
		{
			// Value is set to 0 before Maximum changes, so a smaller total never leaves Value
			// above Maximum.
			Progres.Value = 0;
			Progres.Maximum = total;
			Progres.Visible = true;
		}

		private void ShowTabResult(TabResult tabRes)
		{
			Result.TabResult(tabRes);
		}
	}
}
