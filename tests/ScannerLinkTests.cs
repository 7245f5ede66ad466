/*
 * Drives the main window, the About box and the calibration form against a scanner process on a
 * numbered serial port, and checks both what the forms show and what the process records in its
 * state file. Each test starts a Scanner, whose constructor returns once the port exists and whose
 * Dispose unplugs it, so the using blocks decide when a scanner is present. Form handlers are
 * called by reflection or through button clicks, and a Windows Forms timer answers the dialogs
 * that open inside those calls. Until and DoEvents keep the message loop turning, so that results
 * the forms' workers post back arrive before the assertions read them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ScanWare_UI;
using Xunit;

// The scanner link: the scanner stand-in on COM7 of the test folder, reached through SerialCtl,
// the WMI stand-in and the forms as the program joins them.
public class ScannerLinkTests
{
    // The scanner stand-in (stubs/scanner.c, built beside the tests); SIGTERM unplugs it.
    internal sealed class Scanner : IDisposable
    {
        /// <summary>
        /// kill from the C library sends the signal to the process id; Dispose ignores its return
        /// value.
        /// </summary>
        [DllImport("libc")]
        static extern int kill(int pid, int sig);

        readonly Process process;
        /// <summary>
        /// Name of the file, in the working directory, where the scanner process records its
        /// key=value state, e.g. COM7.state for port 7.
        /// </summary>
        readonly string state;

        public Scanner(int port = 7, string options = "")
        {
            state = "COM" + port + ".state";
            // The port and any extra options go on the command line, e.g. port 8 with no options
            // gives "-p 8 "; standard output is redirected so that the constructor can wait for
            // the ready line.
            process = Process.Start(new ProcessStartInfo("./scanner", "-p " + port + " " + options) { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks, so a test never opens the port before it exists; if the process
            // ends without printing, ReadLine returns null and the constructor returns anyway.
            process.StandardOutput.ReadLine();   // printed once the port is there
        }

        public string State(string key)
        {
            // Reads the file anew on each call, so it gives the state at that moment; for key
            // firmware and the line firmware=1.1.0 it skips 9 characters and gives 1.1.0. A
            // missing key makes First throw InvalidOperationException.
            return File.ReadAllLines(state).First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
        }

        public void Dispose()
        {
            kill(process.Id, 15);
            // The bounded wait lets the next scanner on the same port start after this one has
            // ended, without hanging the test if the process does not end.
            process.WaitForExit(5000);
        }
    }

    // The forms' workers report through the message loop, as under Application.Run.
    public ScannerLinkTests()
    {
        // Set in the constructor, which xUnit runs for each test, so every test's workers post
        // back to this thread, which DoEvents then pumps.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    }

    static object Call(object owner, string name, params object[] args)
    {
        // Searches public and non-public instance methods, so private event handlers can be driven
        // with a null sender; an exception inside arrives wrapped in TargetInvocationException,
        // and an unknown name gives a NullReferenceException.
        return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
    }

    // Runs the message loop until done() or the time is up.
    internal static bool Until(Func<bool> done, int ms)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            // The 10 ms sleep keeps the poll from spinning between batches of messages.
            Thread.Sleep(10);
        }
        // done() is asked once more after the loop, so a condition met during the last sleep still
        // counts as success.
        return done();
    }

    static Form1 MainWindow(bool aio)
    {
        Form1 form = new Form1();
        // The mode flags are set before Show so that the form's load already sees all-in-one or
        // handheld; the two are always opposite.
        form.Form_TipsFirstShow = false;
        form.bGoAiO = aio;
        form.bGoHH = !aio;
        form.Show();
        // One DoEvents pass lets work posted by Show run before the caller inspects the form.
        Application.DoEvents();
        return form;
    }

    static bool Shown(Form1 form, string label)
    {
        // Both the connect panel and the given title label must be visible; each test names the
        // label for the case it sets up.
        return UI.Field<Panel>(form, "panel_Connect").Visible && UI.Field<Label>(form, label).Visible;
    }

    [Fact]
    public void ConnectFindsTheScannerAndTellsWhyNot()
    {
        Form1 form;
        using (new Scanner())
        {
            // The scanner on port 7 is already running, so the window connects while opening: the
            // panel stays hidden, and the port and firmware version come from the scanner.
            form = MainWindow(true);
            Assert.False(UI.Field<Panel>(form, "panel_Connect").Visible);
            Assert.True(UI.Field<Button>(form, "button_Scan").Enabled);
            // No model yet to rescan, save or print.
            Assert.False(UI.Field<Button>(form, "button_Save").Enabled);
            Assert.Equal(7, UI.Field<int>(form, "iTurnTablePortNum"));
            Assert.Equal("1.0.0", UI.Field<string>(form, "SDeviceVer"));
            using (new Scanner(8))
            {
                // With a second scanner on port 8, a new connect finds two and shows the
                // multiple-scanner title.
                Call(form, "button_Connect_Click", null, EventArgs.Empty);
                Assert.True(Shown(form, "label_ConTitleMulti"));
                // Neither port is one of the known printers.
                Assert.Equal(string.Empty, new DeviceManagement.ClassDeviceManagement().GetDeviceName());
            }
        }
        // Both scanners were unplugged when their using blocks ended, so the retry from the
        // panel's picture finds none and leaves the port number at 4097.
        Call(form, "pictureBox_Connect_Click", null, EventArgs.Empty);
        Assert.True(Shown(form, "label_ConTitle"));
        Assert.Equal(4097, UI.Field<int>(form, "iTurnTablePortNum"));
        // With the -b option the scanner answers as busy, and the form shows its busy title.
        using (new Scanner(7, "-b"))
        {
            Call(form, "button_Connect_Click", null, EventArgs.Empty);
            Assert.True(Shown(form, "label_ConTitleBusy"));
        }
        using (new Scanner())
        {
            // A plain scanner lets the connect succeed again, and the panel closes.
            Call(form, "button_Connect_Click", null, EventArgs.Empty);
            Assert.False(UI.Field<Panel>(form, "panel_Connect").Visible);
        }
        form.Close();
    }

    [Fact]
    public void HandheldKeepsImportEditSaveAndPrint()
    {
        // No scanner is started here, yet handheld mode shows no connect panel, keeps Import
        // enabled and leaves Scan disabled.
        Form1 form = MainWindow(false);
        Assert.False(UI.Field<Button>(form, "button_Scan").Enabled);
        Assert.True(UI.Field<Button>(form, "button_Import").Enabled);
        Assert.False(UI.Field<Panel>(form, "panel_Connect").Visible);
        form.Close();
    }

    [Fact]
    public void FirmwareUpdateFromAboutRefusesADamagedImageThenRaisesTheVersion()
    {
        // A unique temporary folder keeps repeated or parallel runs from sharing firmware files.
        string dir = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N"));
        string file = Path.Combine(dir, "firmware-1.1.0.bin");
        byte[] image = new byte[1000];
        // A fixed seed gives the same 1000 bytes on every run; the version line then overwrites
        // the first 9 bytes.
        new Random(1).NextBytes(image);
        Encoding.ASCII.GetBytes("FW 1.1.0\n").CopyTo(image, 0);
        // Lowercase hex of the SHA-256 of the sound image, written into release.txt after the
        // version and the file name.
        string sha = string.Concat(SHA256.Create().ComputeHash(image).Select(b => b.ToString("x2")));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "release.txt"), "1.1.0\nfirmware-1.1.0.bin\n" + sha + "\n");
        // The profile points FirmwareURL at release.txt as a file URI, and strProfileFolder makes
        // the program read this profile.
        File.WriteAllText(Path.Combine(dir, "Profile.txt"), "FirmwareURL=" + new Uri(Path.Combine(dir, "release.txt")).AbsoluteUri + "\n");
        Module1.strProfileFolder = dir;
        // Flipping one bit at byte 500 after hashing makes the file on disk disagree with the
        // published hash.
        image[500] ^= 1;
        File.WriteAllBytes(file, image);

        using (Scanner scanner = new Scanner())
        {
            Form1 form = MainWindow(true);
            List<Form_About> seen = new List<Form_About>();
            List<string> versions = new List<string>();
            // Each About box the update opens: the scanner's model and version, then Update, and
            // Close on the third.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // The test relies on button_About_Click returning only after the last About box
            // closes, so these ticks run inside the message loop that call keeps turning.
            timer.Tick += (sender, e) =>
            {
                Form_About about = Application.OpenForms.OfType<Form_About>().LastOrDefault();
                // Skips ticks before a box is visible and boxes already handled, so each About box
                // is read and clicked once.
                if (about == null || !about.Visible || seen.Contains(about))
                {
                    return;
                }
                seen.Add(about);
                versions.Add(UI.Field<Label>(about, "label_PrintModel").Text + " " + UI.Field<Label>(about, "label_PrintVer").Text);
                // The second box follows the refused update, so the bit is flipped back here and
                // the next Update finds a file that matches the hash.
                if (versions.Count == 2)
                {
                    image[500] ^= 1;
                    File.WriteAllBytes(file, image);
                }
                UI.Field<Button>(about, versions.Count < 3 ? "button_Print" : "button_Close").PerformClick();
            };
            timer.Start();
            Call(form, "button_About_Click", null, EventArgs.Empty);
            timer.Stop();
            // The damaged image is refused, the sound one taken.
            Assert.Equal(new[] { "1.0.0", "1.0.0", "1.1.0" }.Select(v => "3D Scanner stand-in " + v), versions);
            // The scanner's own state confirms the firmware was written, beyond what the About box
            // shows.
            Assert.Equal("1.1.0", scanner.State("firmware"));
            form.Close();
        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void CalibrationClickedThroughFailsTwiceWithRetryThenForGoodAndWaitsForAnUnpluggedScanner()
    {
        // A step of 10 ms: the full turn takes 2 s, not the 144 s of a sound turntable.
        using (Scanner scanner = new Scanner(7, "-s 10"))
        using (Form_Calibrate cal = new Form_Calibrate())
        {
            // The port is set before Show and Run, because the form talks to the scanner on that
            // port.
            cal.iDevicePort = 7;
            cal.Show();
            UI.Click(cal, "button_Run");
            // Run locks the scanner at once, before the first step panel appears.
            Assert.Equal("1", scanner.State("lcm_locked"));
            // Allows up to 10 s for the laser homing to end and the step panel to appear.
            Assert.True(Until(() => UI.Field<Panel>(cal, "panel_Step").Visible, 10000));
            Assert.Equal("1", scanner.State("laser_homed"));
            // Walks the steps as a user would, including one Back, and ends with the turntable
            // step, after which the run goes on to its end panel.
            foreach (string button in new[] { "button_Next", "button_Back", "button_Next", "button_Next", "button_Next", "button_Next", "button_TB_Next" })
            {
                UI.Click(cal, button);
            }
            for (int run = 0; run < 3; run++)
            {
                Assert.True(Until(() => UI.Field<Panel>(cal, "panel_End").Visible, 15000));
                // Each of the three runs must reach the end panel with the same error code; Retry
                // shows only after the first two, so the third has to be closed with End.
                Assert.Equal(run < 2, UI.Field<Button>(cal, "button_EndReCali").Visible);
                Assert.Equal(20515, UI.Field<int>(cal, "iCali_ErrCode"));
                UI.Click(cal, run < 2 ? "button_EndReCali" : "button_End");
            }
            // Ending after the third failure still returns OK, and the scanner is unlocked with
            // the turntable back at 0.00.
            Assert.Equal(DialogResult.OK, cal.DialogResult);
            Assert.Equal("0", scanner.State("lcm_locked"));
            Assert.Equal("0.00", scanner.State("turntable_angle"));
        }
        // Unplugged: the laser homing has no reply, so the steps wait, and Cancel ends it.
        using (Form_Calibrate cal = new Form_Calibrate())
        {
            // The scanner was disposed with its using block, so nothing answers on port 7 here.
            cal.iDevicePort = 7;
            cal.Show();
            UI.Click(cal, "button_Run");
            // False is expected: after 1 s the steps are still waiting.
            Assert.False(Until(() => UI.Field<Panel>(cal, "panel_Step").Visible, 1000));
            UI.Click(cal, "button_Cancel");
            Assert.True(Until(() => UI.Field<Panel>(cal, "panel_End").Visible, 1000));
            UI.Click(cal, "button_End");
        }
    }

    // The scan tip, as the Scan button opens it: model 0 homes the print bed (Next), model 1 has it
    // lowered by hand; then its pre-scan, the colour type and the pre-scan panel, whose Skip all goes
    // on to the method panel, or for models 1 and 5 skips the whole pre-scan flow.
    [Fact]
    public void PrescanHomesThePrintBedThenSkipAllGoesOnAsTheModelHasIt()
    {
        // Both run once before the loop, so the two models share the same saved profile.
        UI.ChosenProfile();
        Module1.cfg_PELVILIAProfile_Information_Save(1);
        foreach (int model in new[] { 0, 1 })
        {
            // The -m option gives the scanner process the model number under test.
            using (Scanner scanner = new Scanner(7, "-m " + model))
            {
                Form1 form = MainWindow(true);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    Form_Next next = Application.OpenForms.OfType<Form_Next>().FirstOrDefault();
                    if (next != null)
                    {
                        // Presses whichever of Next or the pre-scan Next is visible on the open
                        // tip, on every tick until the tip closes; when neither is visible, the
                        // null-conditional skips the click.
                        new[] { "button_Next", "button_Next_PreScan" }.Select(name => UI.Field<Button>(next, name)).FirstOrDefault(b => b.Visible)?.PerformClick();
                    }
                };
                timer.Start();
                // PerformClick returns only after the tip has closed, which the timer's clicks
                // bring about.
                UI.Field<Button>(form, "button_Scan").PerformClick();
                timer.Stop();
                // Model 0 homes the bed through Next, so its state reads 1; model 1 leaves it at
                // 0.
                Assert.Equal(model == 0 ? "1" : "0", scanner.State("print_bed_homed"));
                UI.Field<Button>(form, "button_NewColorOK").PerformClick();
                Assert.True(UI.Field<Panel>(form, "Panel_Prescan").Visible);
                UI.Field<Button>(form, "button_bSkipAll").PerformClick();
                Assert.False(UI.Field<Panel>(form, "Panel_Prescan").Visible);
                // Skip all opens the method panel only for model 0; for model 1 it skips the whole
                // pre-scan flow.
                Assert.Equal(model == 0, UI.Field<Panel>(form, "Panel_Method").Visible);
                form.Close();
            }
        }
    }
}
