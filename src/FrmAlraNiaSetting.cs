/*
 * Settings dialog that copies an AppSettings object into its controls, writes the controls back
 * into Session.Cfg when OK is clicked, and shows a live preview of the phone-prefix filter. SetCfg
 * fills the controls: on Load it uses the session's settings, and on reset it uses a fresh
 * AppSettings. The phone format, the save-only-with-phone checkbox and the prefix filter write
 * straight into Session.Cfg as they change. The other fields are stored only by btnOK_Click.
 * SdhInit holds back the preview refresh until Load has finished filling the controls.
 */
using Sunny.UI;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmAlraNiaSetting : UIEditForm
    {
        #region Constructor

        private AppSession Session;
        /// <summary>
        /// False until Load has run SetCfg, so change events raised while the controls are first
        /// filled do not rebuild the preview.
        /// </summary>
        private bool SdhInit;

        public FrmAlraNiaSetting(AppSession session)
        {
            InitializeComponent();
            this.Session = session;
            // Both tab pages get the form's background color so they blend with it.
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;
            // Registers the form with App.TranslateForms before the first TranslateForm call sets
            // the captions.
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }

        #endregion

        #region Event

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written to the settings at once, without waiting for OK.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (this.SdhInit)
                this.SetFilterPhoneInitial();
        }

        private void FrmAlraNiaSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(Session.Cfg);
            // Set only after SetCfg, so the preview is built once, here, from the loaded values.
            this.SdhInit = true;
            this.SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls with a new AppSettings instance's values. Change handlers still
            // active at this point, such as the phone format and prefix filter ones, push their
            // new values into Session.Cfg right away.
            AppSettings cfg = new AppSettings();
            this.SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records the stage reached, so the logged error shows which block failed.
            int iLine = 0;
            try
            {
                iLine = 1; Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                iLine = 2;
                int iPointer = 0;
                // Only the exact text "0" is replaced, by 5 for a minimum or 10 for a maximum.
                // Empty or non-numeric text stays as it is, so Convert.ToInt32 below throws and
                // control goes to the catch.
                if (this.IntervalListMin.Text == iPointer.ToString()) IntervalListMin.Text = "5";
                if (this.IntervalListMax.Text == iPointer.ToString()) IntervalListMax.Text = "10";
                if (this.IntervalNextPageMin.Text == iPointer.ToString()) IntervalNextPageMin.Text = "5";
                if (this.IntervalNextPageMax.Text == iPointer.ToString()) IntervalNextPageMax.Text = "10";
                if (this.IntervalDetailMin.Text == iPointer.ToString()) IntervalDetailMin.Text = "5";
                if (this.IntervalDetailMax.Text == iPointer.ToString()) IntervalDetailMax.Text = "10";
                // Removes one trailing "ᔕ" character from FilterUrls before the text is stored.
                if (StringHelper.Right(this.FilterUrls.Text, 1) == "ᔕ") FilterUrls.Text = StringHelper.Left(this.FilterUrls.Text, this.FilterUrls.Text.Length - 1);
                iLine = 3;
                Session.Cfg.Username = Username.Text;
                // The stored password goes through EncryptRSA, and SetCfg reverses this with
                // DecryptRSA when filling the box.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Minimum and maximum are stored as typed; nothing checks that a minimum is no
                // greater than its maximum.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Reached only if every conversion above succeeded.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug(string.Format("FrmAlraNiaSetting.btnOK_Click:\nLine: {0}\nError: {1}", iLine, ex.Message), "App");
                ShowWarningDialog(ex.Message);
                // None keeps the dialog open after the warning. Any fields assigned before the
                // failure remain changed in Session.Cfg.
                DialogResult = DialogResult.None;
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit)
                this.SetFilterPhoneInitial();
        }
        #endregion

        #region Function

        /// <summary>
        /// Copies every editable value from cfg into the controls. It writes nothing back to cfg
        /// itself.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            // Cleared first, so an empty stored password leaves the box empty instead of keeping
            // earlier text.
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches the stored format, which leaves no
            // item selected.
            this.PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password)) this.Password.Text = cfg.Password.DecryptRSA("");
            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // All captions come from the current CT instance, so calling this again relabels the
            // open form.
            CT cT = BaseConfig<CT>.Current;
            this.Text = cT.Options;
            this.TabOptions.Text = cT.Options;
            this.TabFilters.Text = cT.Filters;
            this.LblLogin.Text = cT.Login;
            this.LblUsername.Text = cT.Username;
            this.LblPassword.Text = cT.Password;
            this.LblOptions.Text = cT.Options;
            this.IsSaveOnlyHasPhone.Text = cT.IsSaveOnlyHasPhone;
            this.LblInterval.Text = cT.Interval;
            this.LblIntervalList.Text = cT.GetList;
            this.LblIntervalNextPage.Text = cT.NextPage;
            this.LblIntervalDetail.Text = cT.GetDetail;
            this.LblSecond1.Text = cT.Seconds;
            this.LblSecond2.Text = cT.Seconds;
            this.LblSecond3.Text = cT.Seconds;
            this.LblFilterUrls.Text = cT.FilterBlockedUrls;
            this.BtnReset.Text = cT.ResetDefault;
        }

        /// <summary>
        /// Removes spaces from the prefix filter, stores it in Session.Cfg and builds the preview.
        /// With the filter "12-34" and prefix P, the preview reads "P12■ &amp; P34■". Split keeps
        /// empty entries, so "12-" gives "P12■ &amp; P■".
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string phoneInitial = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(" ", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The prefix P is the part of the format text between "■" and "(-)".
                    string result = StringHelper.GetBetween(PhoneFormat.Text, "■", "(-)");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        string[] spInitials = this.FilterPhoneInitial.Text.Split("-".ToCharArray(), StringSplitOptions.None);
                        List<string> list = new List<string>();
                        foreach (string spInitial in spInitials)
                        {
                            list.Add($"{result}{spInitial}{"■"}");
                        }
                        phoneInitial = string.Join(" & ", list);
                    }
                }
            }
            catch (Exception ex) { App.Debug("FrmAlraNiaSetting.SetFilterPhoneInitial:" + ex.Message, "App"); }
            // Runs even after an exception, then showing only the PhoneInitial caption.
            FilterPhoneInitialInfo.Text = phoneInitial + "  " + BaseConfig<CT>.Current.PhoneInitial;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Holds designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
