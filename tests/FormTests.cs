/*
 * Drives the settings form and the scrape tab's Excel export through xUnit tests with no user at
 * the keyboard. Each form test builds an AppSession and opens the form modeless. It reads and sets
 * the form's private controls through reflection, by field name. A timer-based helper closes any
 * message box that a click raises, so the test is not left waiting. Assertions then check the
 * controls and, after OK, the session's settings.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiniExcelLibs;
using Obsalin;
using Sunny.UI;
using Xunit;

public class FormTests
{
    /// <summary>
    /// Searches the form's own class and then each base class, because reflection on a derived type
    /// does not return private fields declared in a base. It throws MissingFieldException when no
    /// class in the chain has a field of that name.
    /// </summary>
    private static T Field<T>(object form, string name)
    {
        for (var type = form.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null) return (T)field.GetValue(form);
        }
        throw new MissingFieldException(name);
    }

    /// <summary>
    /// Builds the settings form over the given session and shows it modeless, so the test keeps
    /// running and can work with its controls.
    /// </summary>
    private static FrmAlraNiaSetting Open(AppSession session)
    {
        var form = new FrmAlraNiaSetting(session);
        form.Show();
        return form;
    }

    // Closes the next message box the form shows and tells whether one was shown.
    private static Func<bool> DismissMessageBox(Form form)
    {
        var shown = false;
        // A WinForms timer ticks on the UI thread, and a modal message box keeps pumping messages,
        // so the tick runs while the click is still blocked. Each tick closes every open form
        // except the one under test, not only message boxes.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
            {
                shown = true;
                box.Close();
            }
        };
        timer.Start();
        // The returned function stops the timer and must be called after the action that raises
        // the box. It returns false when no other form appeared.
        return () => { timer.Dispose(); return shown; };
    }

    [Fact]
    public void SettingsDialogShowsTheSessionAndOkWritesItBack()
    {
        // The stored password goes in through EncryptRSA, yet the form is expected to show the
        // plain text.
        var session = new AppSession("test", "test", new AppSettings { Username = "ann", Password = "old-secret".EncryptRSA("") });
        using (var form = Open(session))
        {
            Assert.Equal("ann", Field<UITextBox>(form, "Username").Text);
            Assert.Equal("old-secret", Field<UITextBox>(form, "Password").Text);
            Assert.Equal(0, Field<UIComboBox>(form, "PhoneFormat").SelectedIndex);

            Field<UITextBox>(form, "Username").Text = "bob";
            Field<UITextBox>(form, "Password").Text = "new-secret";
            Field<UITextBox>(form, "IntervalListMin").Text = "0";
            Field<UITextBox>(form, "IntervalDetailMax").Text = "7";
            Field<UICheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            Field<UITextBox>(form, "FilterUrls").Text = "*/page/10";
            // The non-numeric maximum makes OK fail: a message box appears and IsOK stays false.
            // With 10 typed, the same click succeeds.
            Field<UITextBox>(form, "IntervalListMax").Text = "ten";
            // Armed before the click, because the click does not return until the message box is
            // closed.
            var dismissed = DismissMessageBox(form);
            Field<UIButton>(form, "btnOK").PerformClick();
            Assert.True(dismissed());
            Assert.False(form.IsOK);

            Field<UITextBox>(form, "IntervalListMax").Text = "10";
            Field<UIButton>(form, "btnOK").PerformClick();
            Assert.True(form.IsOK);
        }

        Assert.Equal("bob", session.Cfg.Username);
        // The stored password differs from the typed one, but a new form over the same session
        // shows it as typed.
        Assert.NotEqual("new-secret", session.Cfg.Password);
        // Zero was typed as the list minimum, yet 5 is expected in the settings.
        Assert.Equal(5, session.Cfg.IntervalListMin);
        Assert.Equal(7, session.Cfg.IntervalDetailMax);
        Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        Assert.Equal(10, session.Cfg.IntervalListMax);
        Assert.Equal("*/page/10", session.Cfg.FilterUrls);
        using (var again = Open(session))
            Assert.Equal("new-secret", Field<UITextBox>(again, "Password").Text);
    }

    [Fact]
    public void ResetPutsTheDefaultsBackAndPhoneInitialsShowInTheInfo()
    {
        var session = new AppSession("test", "test", new AppSettings { Username = "ann", IntervalListMax = 40 });
        using (var form = Open(session))
        {
            Field<UITextBox>(form, "FilterPhoneInitial").Text = "812-813";
            // Typing a dash-separated pair of initials is expected to update the info label at
            // once, listing each initial followed by the ■ mark.
            Assert.StartsWith("812■ & 813■", Field<UILabel>(form, "FilterPhoneInitialInfo").Text);

            // Reset is expected to clear the user name and bring the list maximum back from 40 to
            // 5.
            Field<UISymbolButton>(form, "BtnReset").PerformClick();
            Assert.Equal("", Field<UITextBox>(form, "Username").Text);
            Assert.Equal("5", Field<UITextBox>(form, "IntervalListMax").Text);
        }
    }

    [Fact]
    public void ExcelExportHoldsAHeaderAndOneRowALead()
    {
        var result = new AxScrape(new TabPage());
        result.Datas.Add(new Lead { Name = "Ann", Phone = "5551234", Address = "Port Louis", Url = "http://localhost/item/1" });
        result.Datas.Add(new Lead { Name = "Bob", Phone = "", Address = "", Url = "http://localhost/item/2" });

        // Without a header row, MiniExcel keys each cell by its column letter. So the column
        // titles come back as row 0, and Bob's name sits under key A.
        var rows = MiniExcel.Query(result.ExportData("Excel")).Cast<System.Collections.Generic.IDictionary<string, object>>().ToList();

        Assert.Equal(new object[] { "Name", "Phone", "Address", "Url" }, rows[0].Values.ToArray());
        Assert.Equal(new object[] { "Ann", "5551234", "Port Louis", "http://localhost/item/1" }, rows[1].Values.ToArray());
        Assert.Equal("Bob", rows[2]["A"]);
        // One header row plus one row per lead; a lead with an empty phone and address is still
        // written.
        Assert.Equal(3, rows.Count);
    }
}
