/*
 * Tests CustomSerialPort and the dialogs that use it against a GMenDevice program that socat
 * attaches to a pseudo-terminal, reached through a temporary symlink. xUnit builds a new instance
 * for each test, so every test gets its own process and open port from the constructor, and
 * Dispose releases both afterwards. The tests cover info and status queries, a profile sent the
 * way StartMenu sends it, a download through GetDataDialog, online measurement, and the port
 * noticing that the device has gone. PickerTests drives modal list dialogs with a timer that makes
 * the choice and clicks a button while ShowDialog is waiting.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GTrace;
using Xunit;

/// <summary>
/// CustomSerialPort, the download and online measurement against the G-men stand-in on a pty.
/// </summary>
[Collection("WinForms")]
public class DeviceTests : IDisposable
{
    /// <summary>
    /// Four directories above the folder holding the test assembly; the constructor builds the
    /// paths to the device program and its sample CSV from here.
    /// </summary>
    static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(DeviceTests).Assembly.Location), "..", "..", "..", ".."));
    /// <summary>
    /// Unique for each test instance, so links from other runs never collide; socat creates the
    /// link and removes it when it stops.
    /// </summary>
    readonly string link = Path.Combine(Path.GetTempPath(), "gmen-test-" + Guid.NewGuid().ToString("N"));
    readonly Process device;
    readonly CustomSerialPort port = new CustomSerialPort();

    public DeviceTests()
    {
        string exe = Path.Combine(Root, "stubs", "gmen", "bin", "Debug", "net48", "GMenDevice.exe");
        string sample = Path.Combine(Root, "stubs", "gmen", "sample.csv");
        // socat joins a raw pty with echo off to the device program run under mono, with the
        // sample CSV as its argument; raw mode and echo=0 stop the terminal from changing bytes or
        // sending written commands back to the port.
        device = Process.Start(new ProcessStartInfo("socat",
            "pty,link=" + link + ",raw,echo=0 \"EXEC:mono " + exe + " " + sample + "\"") { UseShellExecute = false });
        // Waits at most 100 × 50 ms = 5 s for socat to create the link; if it never appears, Open
        // below fails and the test errors.
        for (int i = 0; i < 100 && !File.Exists(link); i++) Thread.Sleep(50);
        // as MainForm.connectGMen opens it
        port.PortName = link;
        port.Open();
        port.Encoding = System.Text.Encoding.UTF8;
        // The line ending is line feed followed by carriage return, in that order; ReadLine splits
        // on it, and the download test checks it is still this value afterwards.
        port.NewLine = "\n\r";
        // Each read gives up after 5 s, so a silent device makes a test fail instead of hanging.
        port.ReadTimeout = 5000;
    }

    public void Dispose()
    {
        if (port.IsOpen) port.Close();
        // The HasExited check covers CheckAvailableFailsOnceTheDeviceIsGone, which has already
        // stopped the process; WaitForExit then waits for the process in either case.
        if (!device.HasExited) device.Kill();
        device.WaitForExit();
    }

    [Fact]
    public void GetInfoAndStatusReadTheDevice()
    {
        GMenInfo info;
        // getInfo fills the structure through the out parameter from the device's answer; gFactor
        // 0.02 goes with gType 2.
        port.getInfo(out info);
        Assert.Equal("2.01", info.rls);
        Assert.Equal(30, info.count);
        Assert.Equal(2, info.gType);
        Assert.Equal(0.02, info.gFactor);
        Assert.True(info.isJVQ377);
        Assert.Equal("Gメン DR 2G", info.model);

        // profile values as StartMenu.setProfile sends them, then read back
        port.Write("i09j03d25k1Y042Oz00Ox50w05");
        LogDataList list = new LogDataList();
        // The test only requires getStatus not to return 0 before it checks the fields filled into
        // the list.
        Assert.NotEqual(0, port.getStatus(list));
        Assert.Equal(42, list.gMenInfo.serial);
        Assert.Equal(2026, list.year);
        Assert.Equal(9, list._samplingRate);
        Assert.Equal(3, list._interval);
        Assert.Equal(0.5, list.threshold);
        Assert.Equal(1.0, list.hazard);
        Assert.True(list.detectShock);
        Assert.False(list.endless);
        Assert.Equal(5, list.startOption);

        // A second command changes the gravity type; the next getInfo reports it as gType 1 with
        // isDetectGravity set.
        port.Write("01Oy01");
        port.getInfo(out info);
        Assert.Equal(1, info.gType);
        Assert.True(info.isDetectGravity);
    }

    [Fact]
    public void StartSendsWholeStepThresholdsWithoutAWarning()
    {
        // checkProfile and setProfile read the static MainForm.info and settings, so the originals
        // are kept here and put back in finally for the other tests in the collection.
        GMenInfo connected = MainForm.info;
        Settings settings = MainForm.settings;
        bool warned = false;
        // a warning would wait for the user: close it (Cancel) and remember it
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
        // The WinForms timer ticks on the message loop that a modal box runs, so it fires while
        // checkProfile is waiting; any open form at that moment counts as a warning.
        closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { warned = true; f.Close(); } };
        try
        {
            port.getInfo(out MainForm.info);
            MainForm.settings = new Settings();
            // whole steps on the 2G logger (0.02G): 53 and 30
            MainForm.settings.config.currentProfile = new Settings.Profile { threshold = 1.06f, hazard = 0.6f };
            // GetUninitializedObject gives a MainForm without running its constructor, so no
            // window is built; only serialPort is set before the calls.
            StartMenu menu = new StartMenu { owner = (MainForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm)) };
            menu.owner.serialPort = port;
            closer.Start();
            // checkProfile and setProfile are non-public instance methods without parameters, so
            // they are called by reflection; each returns a boxed int that is compared with 0.
            Func<string, object> call = name => typeof(StartMenu).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(menu, null);
            Assert.Equal(0, call("checkProfile"));
            Assert.False(warned);
            Assert.Equal(0, call("setProfile"));
            LogDataList list = new LogDataList();
            port.getStatus(list);
            // Compared to six decimal places because the values have passed through float and the
            // device.
            Assert.Equal(1.06, list.threshold, 6);
            Assert.Equal(0.6, list.hazard, 6);
        }
        finally
        {
            closer.Dispose();
            MainForm.info = connected;
            MainForm.settings = settings;
        }
    }

    [Fact]
    public void DownloadDecodesTheStandInsRecords()
    {
        LogDataList list = new LogDataList();
        GetDataDialog dialog = new GetDataDialog();
        dialog.serialPort = port;
        dialog.list = list;
        // ShowDialog blocks until the dialog closes itself, so the whole download runs inside this
        // call.
        dialog.ShowDialog();
        Assert.Equal(0, dialog.result);
        Assert.Equal(30, list.count);
        Assert.Equal("\n\r", port.NewLine);
        // 2026/12/01 09:30:01.200,-1.20,-0.86,0.40,-3.5,44
        GTrace.Record r = list[12];
        Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 1, 200), r.dateTime);
        Assert.Equal(-1.20, r.xAxis, 6);
        Assert.Equal(-0.86, r.yAxis, 6);
        Assert.Equal(-3.5, r.temperature, 6);
        Assert.Equal(44, r.humidity);
        // Record 1 is 1.1 s earlier than record 12; over 11 steps that gives 100 ms per record,
        // and the milliseconds survive decoding.
        Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0, 100), list[1].dateTime);
    }

    [Fact]
    public void OnlineMeasurementRecordsLiveData()
    {
        OnlineMeasurementDialog dialog = new OnlineMeasurementDialog();
        dialog.serialPort = port;
        dialog.logList = new LogDataList();
        // The online sampling interval is 100 ms, as the check on list[1].relativeTicks below
        // shows.
        dialog.maxTime = 60;
        dialog.start();
        DateTime until = DateTime.Now.AddSeconds(1.5);
        while (DateTime.Now < until)
        {
            // DoEvents lets the dialog's UI-thread callbacks run while the test waits for 1.5 s.
            Application.DoEvents();
            Thread.Sleep(20);
        }
        dialog.finish(GTrace.Properties.Resources.str_OnlineMeasurementDialog_Break);
        LogDataList list = dialog.logList;
        // At 100 ms per record, 1.5 s gives about 15 records; the range leaves room for start-up
        // delay and timer jitter.
        Assert.InRange(list.count, 8, 20);
        Assert.Equal(Compatible.onlineSamplingRate, list._samplingRate);
        Assert.Equal(-0.16, list[0].yAxis, 6);
        Assert.Equal(1.08, list[1].zAxis, 6);
        Assert.Equal(TimeSpan.FromMilliseconds(100).Ticks, list[1].relativeTicks);
        // Nothing is left unread on the port after finish, so the live stream has stopped.
        Assert.Equal("", port.ReadExisting());
    }

    [Fact]
    public void CheckAvailableFailsOnceTheDeviceIsGone()
    {
        // checkAvailable returns -1 once the device is unreachable; here the device is still
        // running.
        Assert.NotEqual(-1, port.checkAvailable());
        // stopped as a user stops it (SIGTERM), so socat closes the pty and removes the link
        Process.Start("kill", "-TERM " + device.Id).WaitForExit();
        device.WaitForExit();
        // Waits at most 40 × 50 ms = 2 s for socat to remove the link before checking again.
        for (int i = 0; i < 40 && File.Exists(link); i++) Thread.Sleep(50);
        Assert.Equal(-1, port.checkAvailable());
    }
}

/// <summary>
/// The list pickers ProfileEditor opens.
/// </summary>
[Collection("WinForms")]
public class PickerTests
{
    /// <summary>
    /// The timer fires about 100 ms after ShowDialog starts its modal loop and stops itself so that
    /// it acts only once; it runs choose and then clicks the first Button whose DialogResult name
    /// equals button, such as "OK" or "Cancel". ShowDialog returns that result, and First throws if
    /// no such button exists.
    /// </summary>
    static DialogResult answer(Form dialog, Action<Form> choose, string button)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            timer.Stop();
            choose(dialog);
            dialog.Controls.OfType<Button>().First(b => b.DialogResult.ToString() == button).PerformClick();
        };
        timer.Start();
        return dialog.ShowDialog();
    }

    static ListBox list(Form dialog, int n = 0)
    {
        // Takes the n-th ListBox among the form's direct controls, in Controls order.
        return dialog.Controls.OfType<ListBox>().ElementAt(n);
    }

    [Fact]
    public void PickersReturnTheChosenPositionOnOk()
    {
        SamplingListDialog sampling = new SamplingListDialog { samplingRate = 2 };
        // Index 8 in the first list makes the second list hold getFrequencyList(9), as the check
        // below expects; index 2 is then chosen from that rebuilt list.
        Assert.Equal(DialogResult.OK, answer(sampling, d => { list(d).SelectedIndex = 8; list(d, 1).SelectedIndex = 2; }, "OK"));
        Assert.Equal(8, sampling.samplingRate);
        Assert.Equal(2, sampling.frequency);
        Assert.Equal(Compatible.getFrequencyList(9)[2], list(sampling, 1).SelectedItem);

        IntervalListDialog interval = new IntervalListDialog { interval = 14 };
        Assert.Equal(DialogResult.OK, answer(interval, d => list(d).SelectedIndex = 6, "OK"));
        Assert.Equal(6, interval.interval);

        OptionListDialog option = new OptionListDialog();
        Assert.Equal(DialogResult.OK, answer(option, d => list(d).SelectedIndex = 90, "OK"));
        Assert.Equal(90, option.option);

        // MainForm.settings is static and shared, so the profile added to fill the manager is
        // removed again below.
        MainForm.settings.profiles.list.Add(new Settings.Profile { name = "p1", id = 5 });
        ProfileManagerDialog manager = new ProfileManagerDialog { selectedIndex = -1 };
        // No row is chosen before OK, so selectedIndex keeps the -1 it started with.
        Assert.Equal(DialogResult.OK, answer(manager, d => { }, "OK"));
        Assert.Equal(-1, manager.selectedIndex);
        MainForm.settings.profiles.list.Clear();
    }

    [Fact]
    public void PickersReportCancel()
    {
        IntervalListDialog interval = new IntervalListDialog { interval = 3 };
        // A choice made before Cancel is not kept: interval stays 3, and option stays 4 below.
        Assert.Equal(DialogResult.Cancel, answer(interval, d => list(d).SelectedIndex = 6, "Cancel"));
        OptionListDialog option = new OptionListDialog { option = 4 };
        Assert.Equal(DialogResult.Cancel, answer(option, d => { }, "Cancel"));
        Assert.Equal(4, option.option);
    }
}
