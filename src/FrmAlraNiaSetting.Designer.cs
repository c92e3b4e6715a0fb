using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmAlraNiaSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = new UITabControl();
            this.TabOptions = new TabPage();
            this.TabFilters = new TabPage();
            this.LblLogin = new UILabel();
            this.LblUsername = new UILabel();
            this.Username = new UITextBox();
            this.LblPassword = new UILabel();
            this.Password = new UITextBox();
            this.LblOptions = new UILabel();
            this.IsSaveOnlyHasPhone = new UICheckBox();
            this.LblPhoneFormat = new UILabel();
            this.PhoneFormat = new UIComboBox();
            this.LblFilterPhoneInitial = new UILabel();
            this.FilterPhoneInitial = new UITextBox();
            this.FilterPhoneInitialInfo = new UILabel();
            this.LblInterval = new UILabel();
            this.LblIntervalList = new UILabel();
            this.IntervalListMin = new UITextBox();
            this.uiLabel11 = new UILabel();
            this.IntervalListMax = new UITextBox();
            this.LblSecond1 = new UILabel();
            this.LblIntervalNextPage = new UILabel();
            this.IntervalNextPageMin = new UITextBox();
            this.uiLabel7 = new UILabel();
            this.IntervalNextPageMax = new UITextBox();
            this.LblSecond2 = new UILabel();
            this.LblIntervalDetail = new UILabel();
            this.IntervalDetailMin = new UITextBox();
            this.uiLabel1 = new UILabel();
            this.IntervalDetailMax = new UITextBox();
            this.LblSecond3 = new UILabel();
            this.BtnReset = new UISymbolButton();
            this.LblFilterUrls = new UILabel();
            this.FilterUrls = new UITextBox();
            this.Tab1.SuspendLayout();
            this.TabOptions.SuspendLayout();
            this.TabFilters.SuspendLayout();
            this.SuspendLayout();

            this.Tab1.SetBounds(10, 10, 500, 410);
            this.Tab1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Tab1.Controls.Add(this.TabOptions);
            this.Tab1.Controls.Add(this.TabFilters);

            this.TabOptions.Controls.AddRange(new Control[] {
                this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
                this.LblOptions, this.IsSaveOnlyHasPhone, this.LblPhoneFormat, this.PhoneFormat,
                this.LblFilterPhoneInitial, this.FilterPhoneInitial, this.FilterPhoneInitialInfo,
                this.LblInterval, this.LblIntervalList, this.IntervalListMin, this.uiLabel11, this.IntervalListMax, this.LblSecond1,
                this.LblIntervalNextPage, this.IntervalNextPageMin, this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2,
                this.LblIntervalDetail, this.IntervalDetailMin, this.uiLabel1, this.IntervalDetailMax, this.LblSecond3, this.BtnReset });

            this.LblLogin.SetBounds(10, 8, 460, 20);
            this.LblUsername.SetBounds(10, 32, 110, 20);
            this.Username.SetBounds(125, 30, 200, 22);
            this.LblPassword.SetBounds(10, 58, 110, 20);
            this.Password.SetBounds(125, 56, 200, 22);
            this.Password.PasswordChar = '*';
            this.LblOptions.SetBounds(10, 90, 460, 20);
            this.IsSaveOnlyHasPhone.SetBounds(10, 112, 460, 22);
            this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            this.LblPhoneFormat.SetBounds(10, 140, 110, 20);
            this.LblPhoneFormat.Text = "Phone format";
            this.PhoneFormat.SetBounds(125, 138, 200, 22);
            this.PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PhoneFormat.Items.AddRange(new object[] { "ﻲﻞﻊﻍﻖﻋﻖﻊﻌﺟﺗﺔﺍﺌﺏﺖ" });
            this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            this.LblFilterPhoneInitial.SetBounds(10, 166, 110, 20);
            this.LblFilterPhoneInitial.Text = "Phone initials";
            this.FilterPhoneInitial.SetBounds(125, 164, 200, 22);
            this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
            this.FilterPhoneInitialInfo.SetBounds(10, 190, 460, 20);

            this.LblInterval.SetBounds(10, 220, 460, 20);
            this.LblIntervalList.SetBounds(10, 246, 110, 20);
            this.IntervalListMin.SetBounds(125, 244, 50, 22);
            this.uiLabel11.SetBounds(180, 246, 15, 20);
            this.uiLabel11.Text = "-";
            this.IntervalListMax.SetBounds(200, 244, 50, 22);
            this.LblSecond1.SetBounds(255, 246, 100, 20);
            this.LblIntervalNextPage.SetBounds(10, 274, 110, 20);
            this.IntervalNextPageMin.SetBounds(125, 272, 50, 22);
            this.uiLabel7.SetBounds(180, 274, 15, 20);
            this.uiLabel7.Text = "-";
            this.IntervalNextPageMax.SetBounds(200, 272, 50, 22);
            this.LblSecond2.SetBounds(255, 274, 100, 20);
            this.LblIntervalDetail.SetBounds(10, 302, 110, 20);
            this.IntervalDetailMin.SetBounds(125, 300, 50, 22);
            this.uiLabel1.SetBounds(180, 302, 15, 20);
            this.uiLabel1.Text = "-";
            this.IntervalDetailMax.SetBounds(200, 300, 50, 22);
            this.LblSecond3.SetBounds(255, 302, 100, 20);
            this.BtnReset.SetBounds(10, 336, 150, 28);
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);

            this.TabFilters.Controls.Add(this.LblFilterUrls);
            this.TabFilters.Controls.Add(this.FilterUrls);
            this.LblFilterUrls.SetBounds(10, 8, 460, 20);
            this.FilterUrls.SetBounds(10, 32, 470, 330);
            this.FilterUrls.Multiline = true;

            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.ClientSize = new Size(520, 470);
            this.Controls.Add(this.Tab1);
            this.Load += new System.EventHandler(this.FrmAlraNiaSetting_Load);
            this.Tab1.ResumeLayout(false);
            this.TabOptions.ResumeLayout(false);
            this.TabFilters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
