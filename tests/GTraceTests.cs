/*
 * Builds a real MainForm with new Settings and drives its screens, data-view tabs, file load and
 * save, exports, pick-up filtering, graph drawing and printing. Results are read through public
 * members and through private fields reached by reflection. Each test gets its own temporary
 * directory, which Dispose deletes after closing the form. Modal boxes are answered by WinForms
 * timers that close any other visible form. SettingsTests saves and restores settings under a
 * temporary XDG_CONFIG_HOME and then checks what the exit button writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTrace;
using Xunit;

/// <summary>
/// Screens and the data view, through MainForm as the program builds them.
/// </summary>
[Collection("WinForms")]
public class GTraceScreenTests : IDisposable
{
    /// <summary>
    /// Input files such as sample.gtr sit in a data folder next to the test assembly.
    /// </summary>
    static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(GTraceScreenTests).Assembly.Location), "data");
    readonly string temp = Path.Combine(Path.GetTempPath(), "gtrace-tests-" + Guid.NewGuid().ToString("N"));
    readonly MainForm main;

    public GTraceScreenTests()
    {
        Directory.CreateDirectory(temp);
        // MainForm opens the files named on the command line; the runner's own files are not data
        Environment.CurrentDirectory = temp;
        MainForm.settings = new Settings();
        main = new MainForm();
        main.Show();
        Application.DoEvents();
        // the Excel report template lies beside the program
        Environment.CurrentDirectory = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
    }

    public void Dispose()
    {
        // With the unsaved warning off, Close does not stop to ask about tabs the test left
        // unsaved.
        MainForm.settings.config.unsaveWarn = false;
        main.Close();
        main.Dispose();
        Directory.Delete(temp, true);
    }

    static T field<T>(object o, string name)
    {
        // Reads a non-public instance field by name; a wrong name makes GetField return null and
        // the call throw.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    [Fact]
    public void EachScreenOpens()
    {
        main.changeMode(Mode.VIEW);
        Application.DoEvents();
        main.changeMode(Mode.STARTMENU);
        foreach (Form dialog in new Form[] { new PreferenceDialog(), new ProfileEditor(), new PickUpDialog() })
        {
            dialog.Show(main);
            Application.DoEvents();
            // A screen counts as built if it has controls and a client area wider than 100 pixels.
            Assert.True(dialog.Controls.Count > 0 && dialog.ClientSize.Width > 100);
            dialog.Close();
            dialog.Dispose();
        }
    }

    [Fact]
    public void StartButtonsStayOffWhileDisconnected()
    {
        MainForm.settings.config.currentProfile = new Settings.Profile();
        StartMenu menu = field<StartMenu>(main, "startMenu");
        // No device is connected in these tests, so after the profile is refreshed both start
        // buttons must stay disabled.
        menu.renewSelectedProfile();
        Assert.False(field<NopperiControls.NopperiButton>(menu, "button_immediate").Enabled);
        Assert.False(field<NopperiControls.NopperiButton>(menu, "button_scheduled").Enabled);
    }

    [Fact]
    public void ProfileEditorListsAgreeWithCompatible()
    {
        using (ProfileEditor editor = new ProfileEditor())
        {
            DomainUpDown sampling = field<DomainUpDown>(editor, "domainUpDown_sampling");
            DomainUpDown interval = field<DomainUpDown>(editor, "domainUpDown_interval");
            // The editor's lists must show exactly the Compatible tables passed through their
            // display functions, in the same order.
            Assert.Equal(Compatible.profileSamplingRateToVL.Select(Compatible.getSamplingRateString), sampling.Items.Cast<string>());
            Assert.Equal(Compatible.profileIntervalToVL.Select(Compatible.getIntervalName), interval.Items.Cast<string>());
            // vlToProfileSamplingRate must undo profileSamplingRateToVL: for each position p,
            // mapping forward and back gives p again.
            for (int p = 0; p < Compatible.profileSamplingRateToVL.Length; p++)
                Assert.Equal(p, Compatible.vlToProfileSamplingRate[Compatible.profileSamplingRateToVL[p]]);
        }
    }

    [Fact]
    public void EveryTemplateAndProfileLoadsOnEveryLoggerRange()
    {
        GMenInfo connected = MainForm.info;
        try
        {
            foreach (int gType in new[] { 1, 2, 3, 4, 5, 10, 20, 50, 100 })
            {
                // Each loop pass sets a different logger range, so the template values are checked
                // against the limits of every range.
                MainForm.info = new GMenInfo { gType = gType };
                using (ProfileEditor editor = new ProfileEditor())
                {
                    editor.Show(main);
                    Application.DoEvents();
                    // the editor's limits for the connected logger's range
                    typeof(ProfileEditor).GetMethod("renewGTypeSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, null);
                    ListView templates = field<ListView>(editor, "listView_templetes");
                    Assert.Equal(MainForm.settings.templetes.list.Count, templates.Items.Count);
                    for (int i = 0; i < templates.Items.Count; i++)
                    {
                        // Clearing and then adding selects exactly one template, which makes the
                        // editor fill its fields from it.
                        templates.SelectedIndices.Clear();
                        templates.SelectedIndices.Add(i);
                        Assert.Equal((decimal)MainForm.settings.templetes.list[i].threshold, field<NumericUpDown>(editor, "numericUpDown_threshold").Value);
                        Assert.Equal((decimal)MainForm.settings.templetes.list[i].hazard, field<NumericUpDown>(editor, "numericUpDown_hazard").Value);
                    }
                    // a stored endless profile zeroes the threshold and keeps its detect flag;
                    // the next profile keeps its own threshold
                    editor.loadProfile(new Settings.Profile { threshold = 0.5f, detectShock = true, endless = true });
                    Assert.Equal(0m, field<NumericUpDown>(editor, "numericUpDown_threshold").Value);
                    Assert.True(field<CheckBox>(editor, "checkBox_detect").Checked);
                    editor.loadProfile(new Settings.Profile { threshold = 0.5f, detectShock = false });
                    Assert.Equal(0.5m, field<NumericUpDown>(editor, "numericUpDown_threshold").Value);
                    editor.Close();
                }
            }
        }
        finally
        {
            MainForm.info = connected;
        }
    }

    DataView load(string path)
    {
        // loadFile opens the file in a new tab, and the tests use the current tab's view as the
        // one just loaded.
        main.dataView.loadFile(path);
        return main.dataView.getCurrentTab();
    }

    [Fact]
    public void LoadSaveRoundTripThroughDataView()
    {
        DataView view = load(Path.Combine(Data, "sample.gtr"));
        Assert.Equal("sample.gtr", main.dataView.getCurrentTabName());
        LogDataList list = view.getDataList();
        Assert.Equal(40, list.count);
        Assert.Equal(7, list.gMenInfo.serial);

        string saved = Path.Combine(temp, "copy.gtr");
        // saveFile returns false when it has saved, and it takes the path as the view's new
        // fullPath.
        Assert.False(view.saveFile(saved));
        Assert.Equal(saved, view.fullPath);
        Assert.False(view.getUnsaved());

        LogDataList again = load(saved).getDataList();
        // Loading the saved file builds a new list, so the comparisons below check the file's
        // contents and not a shared object.
        Assert.NotSame(list, again);
        Assert.Equal(list.count, again.count);
        Assert.Equal(list[5].dateTime, again[5].dateTime);
        Assert.Equal(list[5].xAxis, again[5].xAxis, 3);
        Assert.Equal("start", again[0].note);
        // On reload the model comes from the product name for the saved logger info.
        Assert.Equal(Compatible.getGmenProductName(list.gMenInfo), again.gMenInfo.model);

        // saved and read back where the decimal separator is a comma
        System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // Under de-DE the decimal separator is a comma; the value still reads back to three
        // places, so the file does not depend on the thread's culture.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            Assert.False(view.saveFile(saved));
            Assert.Equal(list[5].xAxis, load(saved).getDataList()[5].xAxis, 3);
        }
        finally
        {
            // The thread's culture is restored even on failure, so later tests do not parse
            // numbers under de-DE.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void LoadReportsBrokenFiles()
    {
        string notData = Path.Combine(temp, "other.xml");
        // Well-formed XML that is not a data file, so loading it has to fail.
        File.WriteAllText(notData, "<other/>");
        int tabs = main.dataView.getOpenedTabCount();
        // the error box is closed by the user; here a timer answers it
        Timer closer = new Timer { Interval = 200 };
        string shown = null;
        closer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f != main && f.Visible) { shown = f.Text; f.Close(); }
        };
        closer.Start();
        main.dataView.loadFile(notData);
        closer.Stop();
        Assert.Equal(GTrace.Properties.Resources.appTitle, shown);
        // A failed load adds no tab.
        Assert.Equal(tabs, main.dataView.getOpenedTabCount());
    }

    [Fact]
    public void ExportsWriteCsvSylkAndExcelReport()
    {
        DataView view = load(Path.Combine(Data, "sample.gtr"));
        GTrace.Record first = view.getDataList()[0];

        string csv = Path.Combine(temp, "out.csv");
        // Format 1 writes CSV: one header line plus one line for each of the 40 records, 41 lines
        // in all.
        view.export(csv, 1);
        string[] lines = File.ReadAllLines(csv);
        Assert.Equal(41, lines.Length);
        Assert.StartsWith(GTrace.Properties.Resources.str_LogData_DateTime + "," + GTrace.Properties.Resources.str_DataView_XAxis + "(G)", lines[0]);
        Assert.Equal("2026/12/01 10.00.10.000,0.000,-0.100,1.000,1.005,23.500,45.000,start", lines[1]);
        // line breaks in a note become spaces, so the row stays one line
        first.note = "a\r\nb";
        view.export(csv, 1);
        Assert.EndsWith(",a  b", File.ReadAllLines(csv)[1]);

        string slk = Path.Combine(temp, "out.slk");
        view.export(slk, 2);
        // no byte-order mark: a SYLK file is known by its first bytes
        Assert.Equal(new byte[] { (byte)'I', (byte)'D', (byte)';' }, File.ReadAllBytes(slk).Take(3));
        string sylk = File.ReadAllText(slk);
        // SYLK records are separated by a line feed only, and the file ends with the E record
        // without a final newline.
        Assert.StartsWith("ID;PGTR\n", sylk);
        // Row 2, column 2 holds the first record's X as the text "0.000", the same value as in the
        // CSV line.
        Assert.Contains("C;Y2;X2;K\"0.000\"\n", sylk);
        Assert.EndsWith("\nE", sylk);

        string xls = Path.Combine(temp, "out.xls");
        // Format 3 writes an Excel workbook: sheet 1 holds the data and sheet 0 the report.
        view.export(xls, 3);
        using (FileStream stream = File.OpenRead(xls))
        {
            NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook(stream);
            NPOI.SS.UserModel.ISheet sheet = book.GetSheetAt(1);
            Assert.Equal(first.xAxis, sheet.GetRow(1).GetCell(1).NumericCellValue, 3);
            // Cell (1, 11) of the data sheet holds the record count, 40.
            Assert.Equal(40, sheet.GetRow(1).GetCell(11).NumericCellValue);
            Assert.Equal("2026/12/01 10:00", sheet.GetRow(5).GetCell(9).StringCellValue);
            // the Report sheet's summary is computed from the Data sheet
            NPOI.SS.UserModel.IFormulaEvaluator evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
            NPOI.SS.UserModel.ISheet report = book.GetSheetAt(0);
            Func<int, int, NPOI.SS.UserModel.CellValue> value = (r, c) => evaluator.Evaluate(report.GetRow(r).GetCell(c));
            Assert.Equal(sheet.GetRow(1).GetCell(9).StringCellValue, value(2, 1).StringValue);
            Assert.Equal(40, value(4, 1).NumberValue);
            Assert.Equal(sheet.GetRow(4).GetCell(11).NumericCellValue, value(6, 3).NumberValue);
            Assert.Equal("2026/12/01 10:00", value(7, 1).StringValue);
        }

        // the compatible SYLK: one date column, values under their headers
        MainForm.settings.config.csvSettings.compatGScanner = true;
        // The flag is cleared straight after the export because MainForm.settings is shared by the
        // other tests.
        view.export(slk, 2);
        MainForm.settings.config.csvSettings.compatGScanner = false;
        sylk = File.ReadAllText(slk);
        Assert.Contains("C;X3;K\"y(G)\"\n", sylk);
        // In this layout column 3 carries the y(G) header and row 2 shows "-1" under it.
        Assert.Contains("C;Y2;X3;K\"-1\"\n", sylk);
    }

    [Fact]
    public void PickUpKeepsRecordsInsideEveryRange()
    {
        DataView view = load(Path.Combine(Data, "sample.gtr"));
        // Six ranges, one for each graph column; only X's lower bound and TEMP's upper bound are
        // set.
        Range[] ranges = Enumerable.Range(0, 6).Select(i => new Range()).ToArray();
        ranges[GraphColumn.X].min = 0.2;
        ranges[GraphColumn.TEMP].max = 25.0;
        // Time offsets taken before pickUp, so the check below shows that the source tab's records
        // are not changed.
        long[] ticks = view.getDataList().list.Select(r => r.relativeTicks).ToArray();
        view.pickUp(ranges, false);
        LogDataList picked = main.dataView.getCurrentTab().getDataList();
        // the new tab holds copies: the source tab's time index stays as it was
        Assert.Equal(ticks, view.getDataList().list.Select(r => r.relativeTicks));
        // No source record, under Record's default equality, appears in the picked list.
        Assert.Empty(picked.list.Intersect(view.getDataList().list));
        Assert.NotSame(view.getDataList(), picked);
        Assert.True(picked.count > 0 && picked.count < 40);
        Assert.All(picked.list, r => Assert.True(r.xAxis >= 0.2 && r.temperature <= 25.0));
        // The count equals the number of source records inside both bounds, so no matching record
        // is left out.
        Assert.Equal(view.getDataList().list.Count(r => r.xAxis >= 0.2 && r.temperature <= 25.0), picked.count);
        Assert.True(main.dataView.getCurrentTab().getUnsaved());
        // The extract text records X's lower bound, with the upper side left empty.
        Assert.Contains("X[0.2,]", picked.extract);
    }

    [Fact]
    public void PickUpPresetConvertsOnlyAcceleration()
    {
        Settings.PickUpPreset preset = new Settings.PickUpPreset { name = "gal", gType = GravityType.GAL };
        // X's upper bound is stored as the GAL factor itself; the dialog shows "1", so it divides
        // acceleration bounds by the preset's factor, while temperature 20 is shown unchanged.
        preset.add(GraphColumn.X, double.MinValue, Compatible.gTypeFactorList[(int)GravityType.GAL]);
        preset.add(GraphColumn.TEMP, double.MinValue, 20);
        MainForm.settings.config.pickUpPresets.Add(preset);
        using (PickUpDialog dialog = new PickUpDialog())
        {
            field<ComboBox>(dialog, "comboBox_preset").SelectedIndex = 0;
            Assert.Equal("1", field<TextBox>(dialog, "textBox_xLess").Text);
            Assert.Equal("20", field<TextBox>(dialog, "textBox_tLess").Text);
        }
    }

    [Fact]
    public void TabsShareTheViewAreaAndTheirXClosesTheTab()
    {
        DataView first = load(Path.Combine(Data, "sample.gtr"));
        Application.DoEvents();
        int top = first.Top;
        DataView second = load(Path.Combine(Data, "sample.gtr"));
        Application.DoEvents();
        Assert.NotSame(first, second);
        // right under the tab strip (the designer's view has no margin, a new one has 3)
        Assert.InRange(second.Top, top, top + 3);

        // the x closes the current tab; the view of the tab that takes its place is shown
        field<TabControl>(main.dataView, "tabControl").SelectedIndex = 0;
        Label x = field<Label>(main.dataView, "button_closeTab");
        // Label has no PerformClick, so the protected OnClick is invoked by reflection to raise
        // its Click event.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(x, new object[] { EventArgs.Empty });
        Application.DoEvents();
        Assert.Equal(1, main.dataView.getOpenedTabCount());
        Assert.Same(second, main.dataView.getCurrentTab());
        Assert.True(second.Visible);
        Assert.InRange(second.Top, top, top + 3);

        // a new untitled tab dragged to the front takes the title of what is loaded into it
        typeof(MdiProxy).GetMethod("button_newTab_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.dataView, new object[] { null, EventArgs.Empty });
        TabControlEx tabs = field<TabControlEx>(main.dataView, "tabControl");
        TabPage untitled = tabs.SelectedTab;
        // The page is moved to the front between setting and clearing tabPageDragging, as a drag
        // does, instead of being removed outright.
        tabs.tabPageDragging = true;
        tabs.TabPages.Remove(untitled);
        tabs.TabPages.Insert(0, untitled);
        tabs.tabPageDragging = false;
        main.list = new LogDataList();
        // listApply names the current tab, which is now the first page.
        main.listApply("new", true);
        Assert.Equal(new[] { "new", "sample.gtr" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
    }

    [Fact]
    public void GraphLeavesOutMissingTemperature()
    {
        DataView view = load(Path.Combine(Data, "sample.gtr"));
        // temperature is off the plot at this scale; a missing value (-1000) must not draw a line into it
        view.getDataList()[20].data[GraphColumn.TEMP] = -1000;
        view.rePaint();
        System.Drawing.Bitmap graph = (System.Drawing.Bitmap)((PictureBox)field<Protter>(view, "protter").Controls[0].Controls[0]).Image;
        System.Drawing.Color temp = MainForm.settings.getColumnColor(GraphColumn.TEMP);
        int hits = 0;
        for (int y = 0; y < graph.Height; y++)
            for (int x = 0; x < graph.Width; x++)
            {
                System.Drawing.Color c = graph.GetPixel(x, y);
                // A pixel counts as temperature if it is strongly saturated and its hue is within
                // 8 degrees of the temperature column's colour.
                if (c.GetSaturation() > 0.5 && Math.Abs(c.GetHue() - temp.GetHue()) < 8) hits++;
            }
        Assert.Equal(0, hits);
    }

    /// <summary>
    /// Takes the printed page as a bitmap, so no printer is needed.
    /// </summary>
    class PageController : System.Drawing.Printing.PrintController
    {
        public System.Drawing.Bitmap page;
        public override System.Drawing.Graphics OnStartPage(System.Drawing.Printing.PrintDocument document, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page gets a new 1200 × 1200 bitmap, and only the last one is kept.
            page = new System.Drawing.Bitmap(1200, 1200);
            return System.Drawing.Graphics.FromImage(page);
        }
    }

    [Fact]
    public void PrintDrawsTheGraphInColourOrGreyEveryTime()
    {
        DataView view = load(Path.Combine(Data, "sample.gtr"));
        System.Drawing.Printing.PrintDocument document = field<System.Drawing.Printing.PrintDocument>(view, "printDocument");
        PageController controller = new PageController();
        document.PrintController = controller;
        // PRINT comes before and after MONOPRINT, so the test also shows that grey output does not
        // carry over into the next colour print.
        foreach (Protter.RenderMode mode in new[] { Protter.RenderMode.PRINT, Protter.RenderMode.MONOPRINT, Protter.RenderMode.PRINT })
        {
            view.print(mode);
            Assert.True(document.DefaultPageSettings.Landscape);
            int dark = 0, coloured = 0;
            // Every second pixel in each direction is sampled, which is enough for the counts of
            // 100.
            for (int y = 0; y < controller.page.Height; y += 2)
                for (int x = 0; x < controller.page.Width; x += 2)
                {
                    System.Drawing.Color c = controller.page.GetPixel(x, y);
                    if (c.A > 0 && c.GetBrightness() < 0.5) dark++;
                    if (c.A > 0 && c.GetSaturation() > 0.5 && c.GetBrightness() > 0.2) coloured++;
                }
            Assert.True(dark > 100);
            // Coloured pixels must appear in PRINT mode and must be absent in MONOPRINT.
            Assert.Equal(mode == Protter.RenderMode.PRINT, coloured > 100);
        }
    }

    [Fact]
    public void SaveWithoutPathReturnsTrueWhenCancelled()
    {
        main.list = new LogDataList();
        main.listApply("untitled", true);
        DataView view = main.dataView.getCurrentTab();
        Timer closer = new Timer { Interval = 300 };
        closer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                if (f != main && f.Visible) f.Close();
        };
        closer.Start();
        // Without a path, saveFile opens a save box, which the timer closes; cancelling returns
        // true and leaves the path empty and the tab unsaved.
        Assert.True(view.saveFile());
        closer.Stop();
        Assert.Equal("", view.fullPath);
        Assert.True(view.getUnsaved());
    }
}

[Collection("WinForms")]
public class SettingsTests
{
    [Fact]
    public void SaveAndRestoreKeepColorsProfilesAndPresets()
    {
        string home = Path.Combine(Path.GetTempPath(), "gtrace-settings-" + Guid.NewGuid().ToString("N"));
        string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // The settings file is written under this variable, so the test uses a throwaway folder;
        // the old value is put back in finally.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        try
        {
            Settings settings = new Settings();
            settings.config.colors2[1] = System.Drawing.Color.FromArgb(1, 2, 3);
            settings.config.csvSettings.gType = GravityType.GAL;
            settings.profiles.list.Add(new Settings.Profile { name = "a", id = 3 });
            Settings.PickUpPreset preset = new Settings.PickUpPreset { name = "p" };
            preset.add(2, -1.5, double.MaxValue);
            settings.config.pickUpPresets.Add(preset);
            settings.save();

            Settings restored = new Settings();
            restored.restore();
            // colors2[1] is saved as the HTML text "#010203" in startMenuColors.
            Assert.Equal("#010203", restored.config.startMenuColors[1]);
            Assert.Equal(System.Drawing.Color.FromArgb(1, 2, 3).ToArgb(), restored.config.colors2[1].ToArgb());
            // The gravity type set in csvSettings comes back as config.gravityType after restore.
            Assert.Equal(GravityType.GAL, restored.config.gravityType);
            Assert.Equal(0, restored.profiles.idSearch(3));
            Assert.Equal(-1, restored.profiles.nameSearch("b"));
            Assert.Equal(6, restored.templetes.list.Count);
            // Only column 2 of the preset was set, so column 0 comes back null.
            Assert.Null(restored.config.pickUpPresets[0][0]);
            Assert.Equal(-1.5, restored.config.pickUpPresets[0][2].min);
            Assert.Equal(System.Drawing.ColorTranslator.FromHtml(restored.config.columnColors[0]), restored.getColumnColor(0));

            // the exit button saves the settings with the window's place
            Environment.CurrentDirectory = home;
            MainForm.settings = restored;
            MainForm main = new MainForm();
            main.Show();
            Application.DoEvents();
            // The exit handler saves the settings; a new Settings restored from disk then shows
            // the version, the window size and the profiles it wrote.
            typeof(MainForm).GetMethod("button_exit_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
            Settings saved = new Settings();
            saved.restore();
            Assert.Equal(MainForm.VERSION, saved.config.version);
            Assert.Equal(main.Size, saved.config.windowPosition.Size);
            Assert.Equal(0, saved.profiles.idSearch(3));
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            if (Directory.Exists(home)) Directory.Delete(home, true);
        }
    }
}
