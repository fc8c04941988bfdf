/*
 * One tab's view of a LogDataList: a graph drawn by Protter above a virtual ListView of the
 * records, with a toolbar and column check boxes. MainForm hands data in through owner.list and
 * apply(). This control passes new lists back the same way from loadFile and pickUp through
 * owner.listApply. The ListView selection is mirrored into protter.selectedIndex and shown in the
 * status bar. Display choices are read from and written to MainForm.settings.config in restore and
 * save. Acceleration values are scaled to the configured unit through the Compatible tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace GTrace
{
    /// <summary>
    /// 1 つのタブのグラフ画面。ツールバー、列の表示チェック、グラフ (Protter)、レコード一覧からなる。
    /// </summary>
    public class DataView : UserControl
    {
        /// <summary>
        /// The main window that receives status text and new lists. updateStatusBar is skipped
        /// while it is null.
        /// </summary>
        public MainForm owner;
        /// <summary>
        /// The tab host, used for tab names, save-all and the next tab's data. Most uses check it
        /// for null.
        /// </summary>
        public MdiProxy proxy;
        /// <summary>
        /// 保存先。未保存なら ""。
        /// </summary>
        public string fullPath = "";

        /// <summary>
        /// This is the same object as owner.list after apply(), not a copy.
        /// </summary>
        private LogDataList dataList = new LogDataList();
        /// <summary>
        /// Set by setUnsaved and cleared only by a successful saveFile(path).
        /// </summary>
        private bool unsaved;
        private PlayDialog playDialog;
        /// <summary>
        /// Set by print() before Print() starts, so that printDocument_PrintPage knows whether to
        /// draw in color or mono.
        /// </summary>
        private Protter.RenderMode printMode;
        /// <summary>
        /// When false, the resultant check box is hidden, skipped in layout and reported as
        /// invisible to the graph.
        /// </summary>
        private bool showResultant = true;

        private ToolStrip toolStrip;
        private ToolStripButton button_open, button_save, button_saveAs, button_allSave, button_export;
        private ToolStripButton button_print, button_monoPrint, button_pickUp, button_play;
        private ToolStripButton button_zoomIn, button_zoomOut, button_mode, button_type;
        private Panel checkBoxPanel;
        /// <summary>
        /// Index i matches columnTitles[i] (X, Y, Z, R, T, H), the settings arrays
        /// graphColumnVisible and getColumnColor, and the GraphColumn constants.
        /// </summary>
        private CheckBox[] checkBoxes = new CheckBox[6];
        private SplitContainer splitContainer;
        private Protter protter;
        private ListView listView;
        private PrintDocument printDocument;

        private static readonly string[] columnTitles = { "X", "Y", "Z", "R", "T", "H" };

        public DataView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls in code. Both print buttons share one handler, as do both zoom
        /// buttons, and the handlers tell them apart by sender. Docked controls are laid out in
        /// reverse order of adding, so the toolbar, added last, takes the top edge first. The
        /// check-box panel goes below it and the split container fills the rest. The list is
        /// virtual: rows are produced on demand by listView_RetrieveVirtualItem.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            button_open = addButton(Properties.Resources.OpenHH, "開く", button_open_Click);
            button_save = addButton(Properties.Resources.SaveHH, "保存", button_save_Click);
            button_saveAs = addButton(Properties.Resources.saveHS, "別名で保存", button_saveAs_Click);
            button_allSave = addButton(Properties.Resources.AllSaveHH, "すべて保存", button_allSave_Click);
            button_export = addButton(Properties.Resources.TableHH, "書き出し", button_export_Click);
            button_print = addButton(Properties.Resources.PrintHH, "印刷", button_print_Click);
            button_monoPrint = addButton(Properties.Resources.PrintHS, "白黒印刷", button_print_Click);
            toolStrip.Items.Add(new ToolStripSeparator());
            button_pickUp = addButton(Properties.Resources.FilterHH, "抽出", button_pickUp_Click);
            button_play = addButton(Properties.Resources.PlayHH, Properties.Resources.str_PlayDialog_Play, button_play_Click);
            button_zoomIn = addButton(Properties.Resources.ZoomIn, "拡大", button_zoom_Click);
            button_zoomOut = addButton(Properties.Resources.ZoomOut, "縮小", button_zoom_Click);
            button_mode = addButton(Properties.Resources.chartHH, "重ねる/分割", button_mode_Click);
            button_type = addButton(Properties.Resources.graphhs, "線/棒", button_type_Click);

            checkBoxPanel = new Panel();
            checkBoxPanel.Dock = DockStyle.Top;
            checkBoxPanel.Height = 24;
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                checkBoxes[i] = new CheckBox();
                checkBoxes[i].Text = columnTitles[i];
                checkBoxes[i].Checked = true;
                checkBoxes[i].AutoSize = true;
                checkBoxes[i].CheckedChanged += delegate { rePaint(); };
                checkBoxPanel.Controls.Add(checkBoxes[i]);
            }

            protter = new Protter();
            protter.owner = this;
            protter.Dock = DockStyle.Fill;
            protter.graphClicked += protter_graphClicked;

            listView = new ListView();
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.VirtualMode = true;
            listView.RetrieveVirtualItem += listView_RetrieveVirtualItem;
            listView.SelectedIndexChanged += listView_SelectedIndexChanged;
            foreach (string title in new string[] {
                Properties.Resources.str_DataView_Date, Properties.Resources.str_DataView_Time,
                Properties.Resources.str_DataView_XAxis, Properties.Resources.str_DataView_YAxis,
                Properties.Resources.str_DataView_ZAxis, Properties.Resources.str_DataView_Resultant,
                Properties.Resources.str_DataView_Temperature, Properties.Resources.str_DataView_Humidity,
                Properties.Resources.str_DataView_Note })
            {
                listView.Columns.Add(title, 90);
            }

            splitContainer = new SplitContainer();
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Orientation = Orientation.Horizontal;
            splitContainer.Panel1.Controls.Add(protter);
            splitContainer.Panel2.Controls.Add(listView);

            printDocument = new PrintDocument();
            printDocument.PrintPage += printDocument_PrintPage;

            Controls.Add(splitContainer);
            Controls.Add(checkBoxPanel);
            Controls.Add(toolStrip);
            Size = new Size(640, 480);
            splitContainer.SplitterDistance = 300;
        }

        /// <summary>
        /// Adds a button showing image and text to the end of the toolbar, with click wired to the
        /// handler.
        /// </summary>
        private ToolStripButton addButton(Image image, string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text, image, click);
            button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolStrip.Items.Add(button);
            return button;
        }

        #region MdiProxy から呼ばれるもの

        /// <summary>
        /// owner.list (ダウンロード・オンライン測定・ファイルで読んだデータ) を表示する。
        /// </summary>
        public void apply()
        {
            // Shares owner.list, then sizes the virtual list to its record count before Initialize
            // repaints.
            dataList = owner.list;
            protter.setLog(dataList);
            listView.VirtualListSize = dataList.count;
            Initialize();
        }

        /// <summary>
        /// 拡大・スクロール・選択を初期状態に戻す。
        /// </summary>
        public void Initialize()
        {
            // -1 means no record is selected in the graph.
            protter.selectedIndex = -1;
            protter.drawStartIndex = 0;
            protter.setVScale(0);
            // The horizontal range comes from the list's lastTick.
            protter.maxDataNum = dataList.lastTick;
            listView.SelectedIndices.Clear();
            rePaint();
            updateStatusBar();
        }

        public void restore()
        {
            Settings.Config config = MainForm.settings.config;
            protter.Mode = config.graphMode;
            protter.Type = config.graphType;
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                checkBoxes[i].Checked = config.graphColumnVisible[i];
            }
            // setCheckBoxR also repositions the boxes and repaints, so the restored choices show
            // immediately.
            setCheckBoxR(config.showResultant);
            applyCheckBoxColor(false);
        }

        public void save()
        {
            Settings.Config config = MainForm.settings.config;
            config.graphMode = protter.Mode;
            config.graphType = protter.Type;
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                config.graphColumnVisible[i] = checkBoxes[i].Checked;
            }
        }

        /// <summary>
        /// Lays the boxes out left to right from x = 4 with 8 px gaps. A hidden resultant box is
        /// skipped, so the next box moves into its place.
        /// </summary>
        public void normalizeCheckBoxPosition()
        {
            int x = 4;
            foreach (CheckBox checkBox in checkBoxes)
            {
                if (checkBox == checkBoxes[GraphColumn.RESULTANT] && !showResultant)
                    continue;
                checkBox.Location = new Point(x, 2);
                x += checkBox.PreferredSize.Width + 8;
            }
            checkBoxPanel.Height = checkBoxes[0].PreferredSize.Height + 4;
        }

        /// <summary>
        /// Font size to scale: LARGE 1.5, MEDIUM 1.25, anything else 1.0.
        /// </summary>
        private static float fontScale(FontSize size)
        {
            return size == FontSize.LARGE ? 1.5f : size == FontSize.MEDIUM ? 1.25f : 1.0f;
        }

        public void normalizeToolbarIconSize()
        {
            // 16 px icons scaled by font size, so MEDIUM gives 20 px.
            int side = (int)(16 * fontScale(MainForm.settings.config.fontSize));
            toolStrip.ImageScalingSize = new Size(side, side);
        }

        public void normalizeColumnSize(FontSize oldSize)
        {
            // Widths are rescaled by the ratio of new to old scale, so column changes made by the
            // user are kept. From MEDIUM to LARGE the ratio is 1.5 / 1.25 = 1.2, so 90 px becomes
            // 108 px, truncated by the int cast.
            float ratio = fontScale(MainForm.settings.config.fontSize) / fontScale(oldSize);
            foreach (ColumnHeader column in listView.Columns)
            {
                column.Width = (int)(column.Width * ratio);
            }
        }

        /// <summary>
        /// 簡易モードでは抽出・印刷・SYLK と Excel レポートの書き出しを出さない。
        /// </summary>
        public void applyEasyMode()
        {
            // The export choices are limited separately, in button_export_Click, which reads
            // easyMode when clicked.
            bool advanced = !MainForm.settings.config.easyMode;
            button_pickUp.Visible = advanced;
            button_print.Visible = advanced;
            button_monoPrint.Visible = advanced;
        }

        public void setCheckBoxR(bool r)
        {
            showResultant = r;
            checkBoxes[GraphColumn.RESULTANT].Visible = r;
            normalizeCheckBoxPosition();
            rePaint();
        }

        /// <summary>
        /// 列のチェックボックスをグラフの線の色にする。useDefaultColor なら既定の文字色。
        /// </summary>
        public void applyCheckBoxColor(bool useDefaultColor)
        {
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                checkBoxes[i].ForeColor = useDefaultColor ? SystemColors.ControlText : MainForm.settings.getColumnColor(i);
            }
        }

        public bool getGraphColumnVisible(int c)
        {
            // A hidden resultant column is reported as not visible even if its box is still
            // checked.
            if (c == GraphColumn.RESULTANT && !showResultant) return false;
            return checkBoxes[c].Checked;
        }

        /// <summary>
        /// グラフを描き直す。透過表示では次のタブのデータを薄く下に描く。
        /// </summary>
        public void rePaint()
        {
            // The tab's own graph is drawn first. The overlay below runs only when transparent
            // view is on and the next tab holds a different list.
            protter.rePaint();
            LogDataList next = (MainForm.settings.config.useTransparentView && proxy != null) ? proxy.getNextLogData() : null;
            // The graph bitmap is taken from the PictureBox nested two levels inside Protter.
            // Without one, or without an image, the overlay is skipped.
            PictureBox box = protter.Controls[0].Controls[0] as PictureBox;
            if (next == null || next == dataList || box == null || box.Image == null) return;

            // current is a copy made before box.Image is cleared, because the final image is
            // assembled in box.Image itself.
            using (Bitmap current = new Bitmap(box.Image))
            using (Bitmap under = new Bitmap(box.Image.Width, box.Image.Height))
            {
                // Protter draws whatever logList points at. It is switched to the next tab's list
                // for one paint and set back right after.
                LogDataList own = protter.logList;
                protter.logList = next;
                using (Graphics g = Graphics.FromImage(under))
                {
                    g.SetClip(new Rectangle(0, 0, under.Width, under.Height));
                    protter.paint(g, Protter.RenderMode.VIEW);
                }
                protter.logList = own;
                // Background-colored pixels of the own graph become transparent, so the faded
                // graph underneath shows through.
                current.MakeTransparent(SystemColors.Window);
                using (Graphics g = Graphics.FromImage(box.Image))
                {
                    System.Drawing.Imaging.ColorMatrix faded = new System.Drawing.Imaging.ColorMatrix();
                    // Matrix33 scales alpha, so the next tab's graph is drawn at 35 % opacity, and
                    // the own graph is drawn at full strength on top.
                    faded.Matrix33 = 0.35f;
                    System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
                    attributes.SetColorMatrix(faded);
                    g.Clear(SystemColors.Window);
                    g.DrawImage(under, new Rectangle(0, 0, under.Width, under.Height), 0, 0, under.Width, under.Height, GraphicsUnit.Pixel, attributes);
                    g.DrawImage(current, 0, 0);
                }
            }
            box.Refresh();
        }

        public void updateStatusBar()
        {
            if (owner == null) return;
            Record r = selectedRecord();
            if (r == null)
            {
                owner.setStatusDataViewText("");
                return;
            }
            // The gravityType setting indexes the three parallel Compatible tables. With m/s², a
            // record X of 0.5 G shows as "X=4.90".
            double factor = Compatible.gTypeFactorList[(int)MainForm.settings.config.gravityType];
            string format = Compatible.gTypeFormatList[(int)MainForm.settings.config.gravityType];
            string unit = Compatible.gTypeNameList[(int)MainForm.settings.config.gravityType];
            owner.setStatusDataViewText(r.dateTime.ToString("yyyy/MM/dd HH:mm:ss.fff") +
                "  X=" + (r.xAxis * factor).ToString(format) + " Y=" + (r.yAxis * factor).ToString(format) +
                " Z=" + (r.zAxis * factor).ToString(format) + " " + unit);
        }

        public void closePlayDialog()
        {
            if (playDialog != null)
            {
                // The dialog is closed and the reference is dropped, so button_play_Click creates
                // a new one next time.
                playDialog.Close();
                playDialog = null;
            }
        }

        public LogDataList getDataList()
        {
            return dataList;
        }

        public bool getUnsaved()
        {
            return unsaved;
        }

        public void setUnsaved()
        {
            unsaved = true;
        }

        #endregion

        #region ファイル

        /// <summary>
        /// g-scanner_data のファイルを読み、ファイル名のタブに表示する。
        /// </summary>
        public void loadFile(string path)
        {
            XDocument document;
            try
            {
                // A file that cannot be read or parsed shows a message and leaves the current data
                // untouched.
                document = XDocument.Load(path);
            }
            catch (XmlException)
            {
                showError(Properties.Resources.str_DataView_XMLError);
                return;
            }
            catch (IOException)
            {
                showError(Properties.Resources.str_DataView_FileError);
                return;
            }
            catch (UnauthorizedAccessException)
            {
                showError(Properties.Resources.str_DataView_FileError);
                return;
            }

            LogDataList list = new LogDataList();
            // Only SUCCESS continues. An invalid file format gets the XML message, and any other
            // code gets the file message.
            switch (list.load(document))
            {
                case LogDataList.ParserErrorCode.SUCCESS:
                    break;
                case LogDataList.ParserErrorCode.ERROR_INVALID_GTRACEXML:
                    showError(Properties.Resources.str_DataView_XMLError);
                    return;
                default:
                    showError(Properties.Resources.str_DataView_FileError);
                    return;
            }
            // A date problem is reported, but the data is still opened.
            if (list.dateError)
            {
                showError(Properties.Resources.str_DataView_DateError);
            }
            // The loaded list is handed to the owner, which opens it under the file name and keeps
            // the full path.
            owner.list = list;
            owner.listApply(Path.GetFileName(path), false, Path.GetFullPath(path));
        }

        private void showError(string message)
        {
            MessageBox.Show(owner, message, Properties.Resources.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 保存する。保存しなかった (キャンセル・失敗) とき true。
        /// </summary>
        public bool saveFile()
        {
            // A view that has never been saved asks for a path first.
            if (fullPath == "")
            {
                return saveFileAs();
            }
            return saveFile(fullPath);
        }

        private bool saveFileAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "G-TRACE (*.gtr)|*.gtr|XML (*.xml)|*.xml";
                // The suggested file name is the current tab's name.
                dialog.FileName = proxy != null ? proxy.getCurrentTabName() : "";
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return true;
                }
                return saveFile(dialog.FileName);
            }
        }

        /// <summary>
        /// path に保存する。保存しなかったとき true。
        /// </summary>
        public bool saveFile(string path)
        {
            try
            {
                // The writer is disposed, and so flushed, before the state below is updated. A
                // failure therefore leaves fullPath and unsaved as they were.
                using (XmlTextWriter writer = new XmlTextWriter(path, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    dataList.save(writer);
                }
            }
            catch (Exception e)
            {
                // Only I/O and access errors are reported; any other exception is rethrown.
                if (!(e is IOException || e is UnauthorizedAccessException)) throw;
                showError(Properties.Resources.str_DataView_FileError);
                return true;
            }
            fullPath = path;
            unsaved = false;
            // The tab is renamed only when this view is the current tab, since setCurrentTabName
            // acts on the current tab.
            if (proxy != null && proxy.getCurrentTab() == this)
            {
                proxy.setCurrentTabName(Path.GetFileName(path));
            }
            return false;
        }

        private void button_open_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "G-TRACE (*.gtr;*.xml)|*.gtr;*.xml|*.*|*.*";
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    loadFile(dialog.FileName);
                }
            }
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        private void button_saveAs_Click(object sender, EventArgs e)
        {
            saveFileAs();
        }

        private void button_allSave_Click(object sender, EventArgs e)
        {
            // Saving every tab is delegated to the proxy.
            proxy.allSave();
        }

        /// <summary>
        /// CSV・SYLK・Excel レポートに書き出す。簡易モードは CSV のみ。
        /// </summary>
        private void button_export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // FilterIndex is 1-based in the order added: 1 CSV, 2 SYLK, 3 Excel. In easy mode
                // only CSV exists, so the index is 1.
                dialog.Filter = "CSV (*.csv)|*.csv";
                if (!MainForm.settings.config.easyMode)
                    dialog.Filter += "|SYLK (*.slk)|*.slk|Excel (*.xls)|*.xls";
                if (dialog.ShowDialog(owner) != DialogResult.OK) return;
                export(dialog.FileName, dialog.FilterIndex);
            }
        }

        internal void export(string path, int kind)
        {
            try
            {
                // Kind 3 is a binary report written to a raw stream; kinds 2 and 1 go through a
                // text writer.
                if (kind == 3)
                {
                    using (FileStream stream = new FileStream(path, FileMode.Create))
                    {
                        dataList.saveAccelReport(stream);
                    }
                    return;
                }
                // a SYLK file starts with "ID;", so it gets no byte-order mark
                using (StreamWriter writer = new StreamWriter(path, false, kind == 2 ? new UTF8Encoding(false) : Encoding.UTF8))
                {
                    if (kind == 2)
                        dataList.saveSylk(writer);
                    else
                        dataList.saveCsv(writer);
                }
            }
            catch (IOException)
            {
                showError(Properties.Resources.str_DataView_FileError);
            }
        }

        #endregion

        #region 表示操作

        private void button_print_Click(object sender, EventArgs e)
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = printDocument;
                if (dialog.ShowDialog(owner) != DialogResult.OK) return;
            }
            print((sender == button_monoPrint) ? Protter.RenderMode.MONOPRINT : Protter.RenderMode.PRINT);
        }

        /// <summary>
        /// グラフを横向き1ページで、選ばれたプリンタに印刷する。
        /// </summary>
        internal void print(Protter.RenderMode mode)
        {
            // printMode must be set before Print(), because the page handler reads it while
            // printing.
            printMode = mode;
            printDocument.DefaultPageSettings.Landscape = true;
            printDocument.Print();
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The graph is drawn into a bitmap of the printable area, then onto the page: Mono
            // places text on a printer's Graphics at other coordinates than lines.
            using (Bitmap page = new Bitmap(e.MarginBounds.Width, e.MarginBounds.Height))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.SetClip(new Rectangle(0, 0, page.Width, page.Height));
                    // Protter clips to the Graphics it is given, so the clip is set to the whole
                    // bitmap.
                    protter.paint(g, printMode);
                }
                e.Graphics.DrawImage(page, e.MarginBounds);
            }
            // The graph always fits on one page.
            e.HasMorePages = false;
        }

        private void button_zoom_Click(object sender, EventArgs e)
        {
            // Each click moves the vertical scale one step, +1 to zoom in and -1 to zoom out.
            protter.addVScale(sender == button_zoomIn ? 1 : -1);
            rePaint();
        }

        private void button_mode_Click(object sender, EventArgs e)
        {
            protter.Mode = (protter.Mode == GraphMode.MIX) ? GraphMode.SEPARATE : GraphMode.MIX;
            rePaint();
        }

        private void button_type_Click(object sender, EventArgs e)
        {
            protter.Type = (protter.Type == GraphType.LINE) ? GraphType.BAR : GraphType.LINE;
            rePaint();
        }

        private Record selectedRecord()
        {
            // Returns the first selected record, or null when nothing is selected or the list is
            // empty.
            if (listView.SelectedIndices.Count == 0 || dataList.count == 0) return null;
            return dataList[listView.SelectedIndices[0]];
        }

        /// <summary>
        /// レコードを選択し、グラフと一覧をそこに合わせる。
        /// </summary>
        internal void selectRecord(int index)
        {
            // The selection is cleared first, so an index outside 0..count-1, such as -1, leaves
            // nothing selected.
            listView.SelectedIndices.Clear();
            if (index < 0 || index >= dataList.count) return;
            listView.SelectedIndices.Add(index);
            listView.EnsureVisible(index);
        }

        private void protter_graphClicked(object sender, MouseEventArgs e)
        {
            selectRecord(protter.checkNearRecord(e.X, e.Y));
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list selection is the source of truth, and the graph highlight follows its first
            // selected index.
            protter.selectedIndex = listView.SelectedIndices.Count > 0 ? listView.SelectedIndices[0] : -1;
            updateStatusBar();
        }

        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            Record r = dataList[e.ItemIndex];
            double factor = Compatible.gTypeFactorList[(int)MainForm.settings.config.gravityType];
            string format = Compatible.gTypeFormatList[(int)MainForm.settings.config.gravityType];
            // A record whose date has year 4 shows the date without a year. A temperature of -1000
            // and a humidity of -1 show as blank cells. Only the acceleration columns are scaled
            // to the chosen unit.
            e.Item = new ListViewItem(new string[] {
                r.dateTime.ToString(r.dateTime.Year == 4 ? "MM/dd" : "yyyy/MM/dd"),
                r.dateTime.ToString("HH:mm:ss.fff"),
                (r.xAxis * factor).ToString(format), (r.yAxis * factor).ToString(format),
                (r.zAxis * factor).ToString(format), (r.resultant * factor).ToString(format),
                r.temperature == -1000 ? "" : r.temperature.ToString("0.0"),
                r.humidity == -1 ? "" : r.humidity.ToString("0"),
                r.note });
        }

        #endregion

        #region 抽出・再生

        private void button_pickUp_Click(object sender, EventArgs e)
        {
            using (PickUpDialog dialog = new PickUpDialog())
            {
                dialog.StartPosition = FormStartPosition.CenterParent;
                MainForm.setWindowFont(dialog);
                if (dialog.ShowDialog(owner) != DialogResult.OK) return;
                // ranges and markOnly come from the dialog only when it closes with OK.
                pickUp(dialog.pickRanges, dialog.markOnly);
            }
        }

        /// <summary>
        /// すべての範囲に入るレコードを抽出する。加速度の範囲は表示単位。
        /// markOnly なら一覧で選択し、そうでなければ新しいタブに開く。
        /// </summary>
        internal void pickUp(Range[] ranges, bool markOnly)
        {
            double factor = Compatible.gTypeFactorList[(int)MainForm.settings.config.gravityType];
            List<int> picked = new List<int>();
            for (int i = 0; i < dataList.count; i++)
            {
                bool inside = true;
                for (int c = 0; c < ranges.Length; c++)
                {
                    // Acceleration columns (up to the resultant) are converted to the display unit
                    // before comparing, while temperature and humidity are compared raw. With
                    // m/s², 1.0 G counts as 9.80665 for a range of 9..10.
                    double value = dataList[i].data[c] * (c <= GraphColumn.RESULTANT ? factor : 1);
                    // Bounds are inclusive, and a record must fall inside every range to be kept.
                    if (value < ranges[c].min || value > ranges[c].max) inside = false;
                }
                if (inside) picked.Add(i);
            }

            if (markOnly)
            {
                listView.SelectedIndices.Clear();
                // Adding the picked indices selects every matching row, and the first one is
                // scrolled into view.
                foreach (int i in picked) listView.SelectedIndices.Add(i);
                if (picked.Count > 0) listView.EnsureVisible(picked[0]);
                return;
            }

            // The new list copies the source's device info and recording settings so that it is
            // scaled and labeled the same way.
            LogDataList list = new LogDataList();
            list.gMenInfo = dataList.gMenInfo;
            list._samplingRate = dataList._samplingRate;
            list._interval = dataList._interval;
            list._frequency = dataList._frequency;
            list.threshold = dataList.threshold;
            list.hazard = dataList.hazard;
            // calcTimeIndex rewrites relativeTicks and flag, so the new tab gets copies of the records
            foreach (int i in picked)
                list.add(new Record { data = (double[])dataList[i].data.Clone(), dateTime = dataList[i].dateTime,
                                      note = dataList[i].note, flag = dataList[i].flag });
            StringBuilder extract = new StringBuilder();
            for (int c = 0; c < ranges.Length; c++)
            {
                // A range left at double.MinValue and double.MaxValue is unconstrained and left
                // out of the label. X with min 1 and no max gives "X[1,]".
                if (ranges[c].min != double.MinValue || ranges[c].max != double.MaxValue)
                    extract.Append(columnTitles[c] + "[" + (ranges[c].min == double.MinValue ? "" : ranges[c].min.ToString()) +
                        "," + (ranges[c].max == double.MaxValue ? "" : ranges[c].max.ToString()) + "] ");
            }
            list.extract = extract.ToString().Trim();
            list.calcTimeIndex();
            owner.list = list;
            // The new tab is named after the current tab plus "-" and the extract label.
            owner.listApply((proxy != null ? proxy.getCurrentTabName() : "") + "-" + list.extract, true);
        }

        private void button_play_Click(object sender, EventArgs e)
        {
            // Nothing happens when there are no records.
            if (dataList.count == 0) return;
            // One modeless dialog per view. It is created again only after it has been disposed,
            // and otherwise brought to the front.
            if (playDialog == null || playDialog.IsDisposed)
            {
                playDialog = new PlayDialog(this);
                playDialog.StartPosition = FormStartPosition.CenterParent;
                playDialog.Show(owner);
            }
            playDialog.Activate();
        }

        internal int getSelectedIndex()
        {
            // Returns the first selected row, or -1 when nothing is selected.
            return listView.SelectedIndices.Count > 0 ? listView.SelectedIndices[0] : -1;
        }

        #endregion
    }
}
