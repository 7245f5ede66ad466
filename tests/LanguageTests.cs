/*
 * Gives every test a fresh settings folder and a browser stub whose log it reads back, then checks
 * the language tables, the profile and how the main window starts. The constructor points
 * Module1.strProfileFolder and the BROWSER and BROWSER_LOG variables at that folder, and Dispose
 * removes it. Modal windows are handled by WhenOpen, which must be armed before the call that
 * opens them: it queues work on the owner's thread, which runs inside the modal loop and acts once
 * the window is visible. Tests that must not see the tip window save Form_Tip as 0 first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ScanWare_UI;
using Xunit;

// The language files, the settings profile, the message boxes and the main window's own start.
// Each test has its own settings folder and browser log, so the user's settings stay untouched.
public class LanguageTests : IDisposable
{
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so each instance, and with xUnit each
    /// test, gets a new folder name.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "scanware-test-" + Guid.NewGuid().ToString("N"));
    readonly string log;

    public LanguageTests()
    {
        Module1.strProfileFolder = dir;
        Directory.CreateDirectory(dir);
        log = Path.Combine(dir, "browser.log");
        // Climbs four levels from the test binary's folder to reach stubs/browser.
        Environment.SetEnvironmentVariable("BROWSER", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/browser")));
        Environment.SetEnvironmentVariable("BROWSER_LOG", log);
    }

    public void Dispose()
    {
        // Recursive, so profiles and logs written by the test are removed with the folder.
        Directory.Delete(dir, true);
    }

    // Runs act on the newest open T once the caller's modal loop shows it.
    internal static void WhenOpen<T>(Control owner, Action<T> act) where T : Form
    {
        // BeginInvoke needs the owner's window handle. The queued work runs once the caller's
        // modal loop starts pumping messages.
        owner.BeginInvoke(new Action(() =>
        {
            T open = Application.OpenForms.OfType<T>().LastOrDefault();
            // While no visible T exists yet, the work requeues itself, so it keeps polling through
            // the message loop. LastOrDefault picks the most recently opened window.
            if (open == null || !open.Visible) WhenOpen(owner, act); else act(open);
        }));
    }

    static void Call(object owner, string name)
    {
        // Both handler arguments, sender and e, are passed as null, so only handlers that ignore
        // them can be called this way.
        owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, null });
    }

    string Opened()
    {
        // Waits up to 50 × 100 ms for the stub's log, then gives the writer 200 ms more before
        // reading it.
        for (int i = 0; i < 50 && !File.Exists(log); i++) Thread.Sleep(100);
        Thread.Sleep(200);
        return File.ReadAllText(log);
    }

    static Form1 ShowMain()
    {
        Form1 form = new Form1();
        form.Show();
        // DoEvents lets the messages queued by Show run before the test reads the controls.
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void MainWindowStartsInTheSavedLanguageWithEveryFileComplete()
    {
        // With Form_Tip saved as 0, no tip window opens during start.
        Module1.cfg_PELVILIAProfile_Form_Tip_Save(0);
        using (Form1 form = ShowMain())
        {
            Assert.Equal("Scan", UI.Field<Button>(form, "button_Scan").Text);
            Assert.Equal("Connect the turntable, then click Retry.", UI.Field<string>(form, "strNoTurnTableCon"));
            Assert.Equal("How to erase", UI.Field<Label>(form.eraseDlg, "label_title").Text);
            Assert.Equal("OK", MessageBoxForm.pSLanguageForMsgBox[0, 17]);
            Assert.Equal(Cursors.Cross, form.MyCur);
            // Every language fills exactly the columns and messages that English fills.
            string[,] table = UI.Field<string[,]>(form, "pSLanguage");
            // Row 0 is English. Rows 1 to 8 must hold text in exactly the same of the 273 columns
            // and have the same message keys.
            for (int row = 1; row < 9; row++)
            {
                for (int col = 0; col < 273; col++) Assert.True((table[0, col] == null) == (table[row, col] == null), row + "," + col);
                Assert.Equal(Module1.LangMessage[0].Keys, Module1.LangMessage[row].Keys);
            }
            form.Close();
        }
    }

    [Fact]
    public void SettingsChangeTheLanguageAtOnceAndAfterARestart()
    {
        Module1.cfg_PELVILIAProfile_Form_Tip_Save(0);
        using (Form1 form = ShowMain())
        {
            string before = null, after = null;
            // Armed before the Settings click, because that window stays modal until button_Close.
            WhenOpen<Form_Setting>(form, setting =>
            {
                before = UI.Field<Label>(setting, "label_Title").Text;
                // Choosing Deutsch relabels the open Settings window at once, before it closes.
                UI.Field<ComboBox>(setting, "comboBox_Lang").SelectedIndex = (int)Module1.LANG_ID.LANG_Deutsch;
                after = UI.Field<Label>(setting, "label_Title").Text;
                UI.Field<Button>(setting, "button_Close").PerformClick();
            });
            UI.Field<Button>(form, "button_Setting").PerformClick();
            Assert.Equal("Settings", before);
            Assert.Equal("Einstellungen", after);
            Assert.Equal("Scannen", UI.Field<Button>(form, "button_Scan").Text);
            Assert.Equal("So radieren Sie", UI.Field<Label>(form.eraseDlg, "label_title").Text);
            form.Close();
        }
        // The choice is saved as the enum's number, 7, the same row index the German file fills.
        Assert.Equal("7", Module1.cfg_PELVILIAProfile_Read("Language"));
        // A new Form1 takes the saved language from the profile, without opening Settings.
        using (Form1 form = new Form1())
        using (Form_Selector selector = new Form_Selector())
        {
            // As Module1.Main does: the device chooser, before the window shows.
            form.Lang_UpdateSelector(selector);
            Assert.Equal("oder", UI.Field<Label>(selector, "lb_SelectorOr").Text);
            form.Show();
            Application.DoEvents();
            Assert.Equal("Einstellungen", UI.Field<Button>(form, "button_Setting").Text);
            form.Close();
        }
    }

    [Fact]
    public void MessageBoxesShowNumberedMessagesInTheirLanguage()
    {
        // A fresh table with 9 language rows and 273 columns; only row 7 is filled, from the
        // German file beside the test binary.
        string[,] table = new string[9, 273];
        Module1.LangReadFile(table, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "de.xml"), 7);
        Module1.ImportString2MessageBox(table, 7);
        using (Form owner = new Form())
        {
            owner.Show();
            string text = null;
            WhenOpen<MessageBoxForm>(owner, box =>
            {
                text = UI.Field<TextBox>(box, "textBox_Context").Text + UI.Field<Button>(box, "button_Yes").Text;
                UI.Field<Button>(box, "button_Yes").PerformClick();
            });
            // ErrMessageShow returns only after the handler clicks Yes in the modal box.
            Assert.Equal(DialogResult.Yes, Module1.ErrMessageShow(270));
            Assert.Equal("Kalibrierung abbrechen?Ja", text);
        }
    }

    [Fact]
    public void TipsShowOnceWhileTheirFlagIsOnAndOpenTheirAddressesAndTheMovie()
    {
        using (Form1 form = new Form1())
        {
            // Reading Handle creates the window handle that WhenOpen's BeginInvoke needs before
            // Show.
            IntPtr handle = form.Handle;
            string tip = null;
            System.Drawing.Size player = default;
            WhenOpen<Form_Tips>(form, tips =>
            {
                tip = UI.Field<Label>(tips, "label_tip_1").Text;
                UI.Field<Button>(tips, "button_go_web_1").PerformClick();
                tips.Close();
            });
            // Show opens the tips because Form_Tip keeps its default of 1 here. The handler clicks
            // the first tip's web button, which goes to the stub.
            form.Show();
            Application.DoEvents();
            Assert.False(form.Form_TipsFirstShow);
            // The movie, from the pre-scan panel's help.
            WhenOpen<Form_Movie>(form, movie =>
            {
                // The player must follow the movie window's client area to the same 400 × 300.
                movie.ClientSize = new System.Drawing.Size(400, 300);
                player = movie.axShockwaveFlash_Tips.Size;
                movie.Close();
            });
            Call(form, "pictureBox_MShelp_Click");
            Assert.Equal("Tip 1: Place the object in the middle of the turntable.", tip);
            Assert.Equal(new System.Drawing.Size(400, 300), player);
            form.Close();
        }
        // The log holds exactly one address, so the movie opened no browser.
        Assert.Equal("https://example.com/scanware/tips/placement\n", Opened());
    }

    [Fact]
    public void GdprPanelAsksUntilChosenAndOpensItsLinks()
    {
        Module1.cfg_PELVILIAProfile_Form_Tip_Save(0);
        using (Form1 form = ShowMain())
        {
            Panel gdpr = UI.Field<Panel>(form, "panel_GDPR");
            Assert.True(gdpr.Visible && gdpr.Enabled);
            // The link's browser launch is checked at the end through the log.
            Call(form, "linkLabel_GDPR2_LinkClicked");
            UI.Field<Button>(form, "button_GDPR_Allow").PerformClick();
            Assert.False(gdpr.Visible);
            form.Close();
        }
        // Allow saves Feedback 1 and GDPR 0, and with them saved the next start skips the panel.
        Assert.Equal("1", Module1.cfg_PELVILIAProfile_Read("Feedback"));
        Assert.Equal("0", Module1.cfg_PELVILIAProfile_Read("GDPR"));
        using (Form1 form = ShowMain())
        {
            Assert.False(UI.Field<Panel>(form, "panel_GDPR").Visible);
            form.Close();
        }
        Assert.Equal("https://example.com/scanware/privacy\n", Opened());
    }

    [Fact]
    public void CloseButtonEndsTheWindowAndItsLoadingThread()
    {
        Module1.cfg_PELVILIAProfile_Form_Tip_Save(0);
        Form1 form = ShowMain();
        // Closing must dispose the form, and LoadingThread must end within 2 s; Join returns false
        // on timeout.
        UI.Field<Button>(form, "button_formClose").PerformClick();
        Application.DoEvents();
        Assert.True(form.IsDisposed);
        Assert.True(UI.Field<Thread>(form, "LoadingThread").Join(2000));
    }

    [Fact]
    public void FyiLeavesTheRowEmptyForAMissingOrMalformedFile()
    {
        string[,] table = new string[9, 273];
        string bad = Path.Combine(dir, "de.xml");
        // The lang element is never closed, so the XML is malformed.
        File.WriteAllText(bad, "<lang><s id=\"17\">OK</s>");
        Module1.LangReadFile(table, bad, 7);
        Module1.LangReadFile(table, Path.Combine(dir, "none.xml"), 8);
        // Neither row gets text, and neither call threw.
        Assert.Null(table[7, 17]);
        Assert.Null(table[8, 17]);
    }

    [Fact]
    public void ProfileTakesTheDefaultsUntilAValueIsSaved()
    {
        // The folder is new, so reads fall back to the defaults.
        Assert.False(File.Exists(Path.Combine(dir, "Profile.txt")));
        Assert.Equal("0", Module1.cfg_PELVILIAProfile_Read("Language"));
        Assert.Equal("1", Module1.cfg_PELVILIAProfile_Read("Form_Tip"));
        // The second save replaces the first, and saving leaves what Default reports unchanged.
        Module1.cfg_PELVILIAProfile_Language_Save(3);
        Module1.cfg_PELVILIAProfile_Language_Save(4);
        Assert.Equal("4", Module1.cfg_PELVILIAProfile_Read("Language"));
        Assert.Equal("0", Module1.cfg_PELVILIAProfile_Default("Language"));
    }
}
