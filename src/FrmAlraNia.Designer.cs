using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmAlraNia
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainContainer = new UISplitContainer();
            this.Tab1 = new UITabControl();
            this.TabProcess = new TabPage();
            this.TabResult = new TabPage();
            this.TabLogs = new TabPage();
            this.LblCategory = new UILabel();
            this.Category = new UIComboBox();
            this.LblLimitResults = new UILabel();
            this.LimitResults = new UITextBox();
            this.LblSaveToList = new UILabel();
            this.SaveToList = new UIComboTreeView();
            this.BtnAddList = new UISymbolButton();
            this.BtnRefreshList = new UISymbolButton();
            this.BtnOtherOptions = new UIButton();
            this.LblOptions = new UILabel();
            this.IsLoadImages = new UICheckBox();
            this.IsDebug = new UICheckBox();
            this.LblData = new UILabel();
            this.BtnProses = new UIButton();
            this.BtnContinue = new UIButton();
            this.BtnExportToExcel = new UIButton();
            this.BtnActions = new UIButton();
            this.Progres = new UIProcessBar();
            this.Waiting = new UIProgressIndicator();
            this.MnActions = new UIContextMenuStrip();
            this.MnClearCache = new ToolStripMenuItem();
            this.MnTest = new ToolStripMenuItem();
            this.TimerWaiting = new Timer(this.components);
            this.MainContainer.Panel2.SuspendLayout();
            this.MainContainer.SuspendLayout();
            this.Tab1.SuspendLayout();
            this.TabProcess.SuspendLayout();
            this.SuspendLayout();

            this.MainContainer.Dock = DockStyle.Fill;
            this.MainContainer.SplitterDistance = 560;
            this.MainContainer.Panel2.Controls.Add(this.Tab1);

            this.Tab1.Dock = DockStyle.Fill;
            this.Tab1.Controls.Add(this.TabProcess);
            this.Tab1.Controls.Add(this.TabResult);
            this.Tab1.Controls.Add(this.TabLogs);

            this.TabProcess.Controls.AddRange(new Control[] {
                this.LblCategory, this.Category, this.LblLimitResults, this.LimitResults, this.LblSaveToList, this.SaveToList,
                this.BtnAddList, this.BtnRefreshList, this.BtnOtherOptions, this.LblOptions, this.IsLoadImages, this.IsDebug,
                this.LblData, this.BtnProses, this.BtnContinue, this.BtnExportToExcel, this.BtnActions, this.Progres, this.Waiting });

            this.LblCategory.SetBounds(10, 10, 260, 20);
            this.Category.SetBounds(10, 32, 260, 24);
            this.Category.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Category.Items.AddRange(new object[] {
                "佚佩低決體使佧併例侀", "値偁健偣偼偺", "値偄偺偸偔偺健偸", "愯憕慜捔",
                "偂傗両偰側", "偢偺偸偐健偣偸誤俀", "偼偡偸位Լ", "畆側屽屆" });
            this.Category.SelectedIndexChanged += new System.EventHandler(this.Category_SelectedIndexChanged);
            this.LblLimitResults.SetBounds(10, 64, 260, 20);
            this.LimitResults.SetBounds(10, 86, 100, 24);
            this.LimitResults.KeyDown += new KeyEventHandler(this.LimitResults_KeyDown);
            this.LimitResults.TextChanged += new System.EventHandler(this.LimitResults_TextChanged);
            this.LblSaveToList.SetBounds(10, 118, 260, 20);
            this.SaveToList.SetBounds(10, 140, 196, 24);
            this.BtnAddList.SetBounds(210, 140, 28, 24);
            this.BtnAddList.Text = "+";
            this.BtnAddList.Click += new System.EventHandler(this.BtnAddList_Click);
            this.BtnRefreshList.SetBounds(242, 140, 28, 24);
            this.BtnRefreshList.Text = "R";
            this.BtnRefreshList.Click += new System.EventHandler(this.BtnRefreshList_Click);
            this.BtnOtherOptions.SetBounds(10, 172, 260, 28);
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            this.LblOptions.SetBounds(10, 210, 260, 20);
            this.IsLoadImages.SetBounds(10, 232, 260, 22);
            this.IsLoadImages.CheckedChanged += new System.EventHandler(this.IsLoadImages_CheckedChanged);
            this.IsDebug.SetBounds(10, 256, 260, 22);
            this.IsDebug.CheckedChanged += new System.EventHandler(this.IsDebug_CheckedChanged);
            this.LblData.SetBounds(10, 290, 260, 20);
            this.BtnProses.SetBounds(10, 314, 125, 30);
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnContinue.SetBounds(145, 314, 125, 30);
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.BtnExportToExcel.SetBounds(10, 350, 125, 30);
            this.BtnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcel_Click);
            this.BtnActions.SetBounds(145, 350, 125, 30);
            this.BtnActions.Click += new System.EventHandler(this.BtnActions_Click);
            this.Progres.SetBounds(10, 388, 260, 16);
            this.Waiting.SetBounds(10, 410, 60, 20);

            this.MnActions.Items.AddRange(new ToolStripItem[] { this.MnClearCache, this.MnTest });
            this.MnClearCache.Click += new System.EventHandler(this.MnClearCache_Click);
            this.MnTest.Click += new System.EventHandler(this.MnTest_Click);
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);

            this.ClientSize = new Size(860, 560);
            this.Controls.Add(this.MainContainer);
            this.MainContainer.Panel2.ResumeLayout(false);
            this.MainContainer.ResumeLayout(false);
            this.Tab1.ResumeLayout(false);
            this.TabProcess.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
