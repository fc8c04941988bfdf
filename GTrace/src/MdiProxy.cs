/*
 * Hosts several DataView graph screens behind one tab strip and shows only the selected one. Each
 * TabPage carries in its Tag the index of its view in dataViewList, and currentDataViewIndex holds
 * the Tag of the selected tab. Adding, closing and selecting tabs update the list, the Tags and
 * that index together. Most calls from the main form go to getCurrentTab(), which falls back to a
 * spare DataView when the index is out of range. Settings such as fonts, easy mode and
 * transparency are pushed to every view. A close label is moved over the tab under the pointer and
 * closes a tab, first asking to save when warnings are on and the view is unsaved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// アクティブなグラフ画面(DataView)をタブで切り替えるコンテナです
    /// </summary>
    public class MdiProxy : UserControl
    {
        /// <summary>
        /// Index into dataViewList, equal to the Tag of the selected tab. It need not match the
        /// tab's position in TabPages; findTab and findTabIndex translate between the two.
        /// </summary>
        private int currentDataViewIndex;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdiProxy));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataView = new GTrace.DataView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_closeTab = new System.Windows.Forms.Label();
            this.button_newTab = new System.Windows.Forms.Button();
            this.checkBox_transparent = new System.Windows.Forms.CheckBox();
            this.tabControl = new GTrace.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AccessibleDescription = null;
            this.tableLayoutPanel.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackgroundImage = null;
            this.tableLayoutPanel.Controls.Add(this.dataView, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel.Font = null;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dataView
            // 
            this.dataView.AccessibleDescription = null;
            this.dataView.AccessibleName = null;
            resources.ApplyResources(this.dataView, "dataView");
            this.dataView.BackgroundImage = null;
            this.dataView.Font = null;
            this.dataView.Name = "dataView";
            this.dataView.Tag = "";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.button_closeTab);
            this.panel1.Controls.Add(this.button_newTab);
            this.panel1.Controls.Add(this.checkBox_transparent);
            this.panel1.Controls.Add(this.tabControl);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // button_closeTab
            // 
            this.button_closeTab.AccessibleDescription = null;
            this.button_closeTab.AccessibleName = null;
            resources.ApplyResources(this.button_closeTab, "button_closeTab");
            this.button_closeTab.BackColor = System.Drawing.Color.Transparent;
            this.button_closeTab.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.button_closeTab.Font = null;
            this.button_closeTab.Image = global::GTrace.Properties.Resources.CloseTabHS_Light;
            this.button_closeTab.Name = "button_closeTab";
            this.button_closeTab.Click += new System.EventHandler(this.button_closeTab_Click);
            this.button_closeTab.MouseLeave += new System.EventHandler(this.tabControl_MouseLeave);
            // 
            // button_newTab
            // 
            resources.ApplyResources(this.button_newTab, "button_newTab");
            this.button_newTab.Image = global::GTrace.Properties.Resources.NewDocumentHS;
            this.button_newTab.Name = "button_newTab";
            this.button_newTab.UseVisualStyleBackColor = true;
            this.button_newTab.Click += new System.EventHandler(this.button_newTab_Click);
            // 
            // checkBox_transparent
            // 
            this.checkBox_transparent.AccessibleDescription = null;
            this.checkBox_transparent.AccessibleName = null;
            resources.ApplyResources(this.checkBox_transparent, "checkBox_transparent");
            this.checkBox_transparent.BackgroundImage = null;
            this.checkBox_transparent.Font = null;
            this.checkBox_transparent.Name = "checkBox_transparent";
            this.checkBox_transparent.UseVisualStyleBackColor = true;
            this.checkBox_transparent.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox_transparent_MouseClick);
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.AllowDrop = true;
            this.tabControl.BackgroundImage = null;
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Font = null;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseMove);
            this.tabControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseUp);
            this.tabControl.MouseLeave += new System.EventHandler(this.tabControl_MouseLeave);
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // MdiProxy
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = null;
            this.Name = "MdiProxy";
            this.Load += new System.EventHandler(this.MdiProxy_Load);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MdiProxy_DragEnter);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MdiProxy_DragDrop);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DataView dataView;
        private System.Windows.Forms.Panel panel1;
        private GTrace.TabControlEx tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.CheckBox checkBox_transparent;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label button_closeTab;
        private System.Windows.Forms.Button button_newTab;
        public MainForm owner;
        private FontSize recentOldSize;

        /// <summary>
        /// Views indexed by the Tag values 0..n-1 of the tabs. closeCurrentTab renumbers the Tags
        /// after a removal to keep this mapping.
        /// </summary>
        private List<DataView> dataViewList = new List<DataView>();

        /// <summary>
        /// Returned by getCurrentTab when currentDataViewIndex is out of range, for example after
        /// the last tab is closed, so callers get a view rather than an exception.
        /// </summary>
        private DataView dummy = new DataView();
        /// <summary>
        /// Built by getOpenedTabCount and only read by getTabNameDigest, so the count has to be
        /// taken first.
        /// </summary>
        private string tabNameDigest = "";

        public MdiProxy()
        {
            InitializeComponent();

            // The designer's view becomes index 0, matching the Tag 0 that MdiProxy_Load gives
            // tabPage1.
            dataViewList.Add(dataView);
        }

        /// <summary>
        /// アクティブなタブのグラフ画面を返します
        /// </summary>
        /// <returns>アクティブなグラフ画面</returns>
        public DataView getCurrentTab()
        {
            if (currentDataViewIndex < 0 || dataViewList.Count <= currentDataViewIndex)
            {
                return dummy;
            }
            return dataViewList[currentDataViewIndex];
        }

        private void MdiProxy_Load(object sender, EventArgs e)
        {
            // The fallback view and the designer-made first view get the same owner and proxy
            // links that each later view gets when its tab is created.
            dummy.owner = owner;
            dummy.proxy = this;
            getCurrentTab().owner = owner;
            getCurrentTab().proxy = this;

            imageList.Images.Add(global::GTrace.Properties.Resources.document);
            tabPage1.ImageIndex = 0;
            // Ties the first tab to dataViewList[0].
            tabPage1.Tag = 0;

            checkBox_transparent.Checked = MainForm.settings.config.useTransparentView;
        }

        void button_newTab_Click(object sender, EventArgs e)
        {
            // The old view must be hidden before currentDataViewIndex moves, because after that
            // getCurrentTab refers to the new view.
            getCurrentTab().Visible = false;

            tabControl.TabPages.Add(Properties.Resources.str_MdiProxy_NoTitle);

            TabPage p = tabControl.TabPages[tabControl.TabPages.Count - 1];
            // The new tab is last and its view is appended just below, so both get the same index.
            // With three tabs, the new one gets Tag 3 and its view lands at dataViewList[3].
            p.Tag = tabControl.TabPages.Count - 1;
            p.ImageIndex = 0;

            currentDataViewIndex = tabControl.TabPages.Count - 1;
            DataView dv = new DataView();
            // Every view sits in the same cell (0,1); only the one made visible is seen.
            tableLayoutPanel.Controls.Add(dv, 0, 1);
            dataViewList.Add(dv);
            dv.owner = owner;
            dv.proxy = this;
            dv.restore();       // dataViewの表示の状態の復元
            dv.Initialize();    // dataViewの表示の状態の初期化
            MainForm.setControlFontWithSize(dv);  // フォント設定
            dv.normalizeCheckBoxPosition();
            dv.normalizeToolbarIconSize();     // ツールバーのサイズをフォントサイズに応じて適正化する
            dv.applyEasyMode();                // 設定に応じて標準モードまたは簡易モードで動作

            // Setting SelectedIndex raises SelectedIndexChanged, which hides getCurrentTab
            // (already the new view), then reads the new tab's Tag and makes that view visible and
            // docked.
            tabControl.SelectedIndex = currentDataViewIndex;
            button_closeTab.Enabled = true;
        }

        void button_closeTab_Click(object sender, EventArgs e)
        {
            // The last remaining view is never closed from here.
            if (dataViewList.Count <= 1)
            {
                return;
            }
            // The x stands on the tab under the pointer, which becomes the current one.
            if (button_closeTab.Tag != null) tabControl.SelectedIndex = (int)button_closeTab.Tag;
            // Hidden until the pointer moves over a tab again, so a stale x is never clicked.
            button_closeTab.Visible = false;
            closeCurrentTab();
        }

        /// <summary>
        /// Returns true (keep the tab) for Cancel, a dismissed box, or Yes when nothing was saved
        /// (saveFile() returns true when cancelled or failed); returns false for No, or for Yes
        /// after a successful save.
        /// </summary>
        private bool showSaveDialog()
        {
            DialogResult ret;

            ret = MessageBox.Show(
                owner,
                getCurrentTabName() + " " + Properties.Resources.str_MdiProxy_Unsaved,
                Properties.Resources.str_MdiProxy_Confirm,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning);

            switch (ret)
            {
                case DialogResult.Yes:
                    if (getCurrentTab().saveFile())
                    {
                        return true;
                    }
                    break;
                case DialogResult.No:
                    return false;
                case DialogResult.Cancel:
                    return true;
                default:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up a tab by Tag (view index), not by position, and returns null if no tab carries
        /// it.
        /// </summary>
        private TabPage findTab(int index)
        {
            foreach (TabPage p in tabControl.TabPages)
            {
                if (p.Tag != null && (int)p.Tag == index)
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the position in TabPages of the tab whose Tag equals index, or -1.
        /// </summary>
        private int findTabIndex(int index)
        {
            int i = 0;
            foreach (TabPage p in tabControl.TabPages)
            {
                if ((int)p.Tag == index)
                {
                    return i;
                }
                i += 1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the position of the first tab whose text equals title exactly, or -1.
        /// </summary>
        private int findTabIndexByName(string title)
        {
            int i = 0;
            foreach (TabPage p in tabControl.TabPages)
            {
                if (p.Text == title)
                {
                    return i;
                }
                i += 1;
            }
            return -1;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While TabControlEx reports a tab page drag, selection changes are ignored, so views
            // are not swapped mid-drag.
            if (tabControl.tabPageDragging) return;

            // 前の画面は非表示にする
            if (getCurrentTab() != null)
            {
                getCurrentTab().Visible = false;
            }

            // タブがすべて消えている
            if (tabControl.SelectedTab == null)
            {
                return;
            }

            // The Tag, not the tab's position, selects the view.
            currentDataViewIndex = (int)tabControl.SelectedTab.Tag;

            getCurrentTab().Visible = true;
            getCurrentTab().Dock = DockStyle.Fill;
            // Mono's table keeps the cells of hidden views: the first view in the collection
            // takes the cell under the tab strip.
            tableLayoutPanel.Controls.SetChildIndex(getCurrentTab(), 0);
            renewDataInfo();

            // 透過モードの場合はすべてを塗り替える
            if (MainForm.settings.config.useTransparentView)
            {
                foreach (DataView dv in dataViewList)
                {
                    dv.rePaint();
                }
            }
        }

        internal void normalizeCheckBoxPosition()
        {
            foreach (DataView dv in dataViewList)
            {
                dv.normalizeCheckBoxPosition();
            }
        }

        #region data method

        internal void setCheckBoxR(bool r)
        {
            foreach (DataView dv in dataViewList)
            {
                dv.setCheckBoxR(r);
            }
        }

        internal void restore()
        {
            getCurrentTab().restore();
        }
        internal void Initialize()
        {
            getCurrentTab().Initialize();
        }
        internal void save()
        {
            getCurrentTab().save();
        }

        /// <summary>
        /// Closes the current tab repeatedly; each close reselects a tab and so moves
        /// currentDataViewIndex. Returns true as soon as a save prompt keeps a tab, which stops the
        /// loop. Otherwise it runs until the index is no longer below the view count and returns
        /// false.
        /// </summary>
        internal bool closeAllTab()
        {
            while (currentDataViewIndex < dataViewList.Count)
            {
                if (closeCurrentTab())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts tabs whose title differs from the untitled string, walking views by index through
        /// findTab. It rebuilds tabNameDigest on the way: three spaces plus the first title, with
        /// the ETC string appended once a second titled tab is found. Example: titles a, untitled,
        /// b give 2 and "   a" followed by ETC. Returns 0 if any index has no tab.
        /// </summary>
        internal int getOpenedTabCount()
        {
            int count = 0;

            tabNameDigest = "";
            for (int i = 0; i < dataViewList.Count; i += 1)
            {
                if (findTab(i) == null)
                {
                    return 0;
                }
                if (findTab(i).Text != Properties.Resources.str_MdiProxy_NoTitle)
                {
                    if (count == 0)
                    {
                        tabNameDigest += "   " + findTab(i).Text;
                    }
                    else if (count == 1)
                    {
                        tabNameDigest += Properties.Resources.str_MdiProxy_ETC;
                    }
                    count += 1;
                }
            }
            return count;
        }

        internal string getTabNameDigest()
        {
            return tabNameDigest;
        }

        /// <summary>
        /// Returns true when the save prompt keeps the tab and false when the tab was removed.
        /// </summary>
        internal bool closeCurrentTab()
        {
            DataView dv = getCurrentTab();
            if (MainForm.settings.config.unsaveWarn && dv.getUnsaved())
            {
                if (showSaveDialog())
                {
                    return true;
                }
            }
            dv.Visible = false;

            tableLayoutPanel.Controls.Remove(dv);
            // After list entry k is removed, each tab with a Tag above k is decremented so Tags
            // again match list positions. For example, Tags 0,1,2 with 1 closed leave the Tag-2
            // tab at 1. Ascending order works because findTab only searches for values not yet
            // decremented.
            dataViewList.RemoveAt(currentDataViewIndex);

            TabPage t = findTab(currentDataViewIndex);
            for (int i = (int)t.Tag + 1; i < tabControl.TabPages.Count; i += 1)
            {
                TabPage t2 = findTab(i);
                t2.Tag = (int)t2.Tag - 1;
            }
            tabControl.TabPages.Remove(t);
            // Mono raises no SelectedIndexChanged when the next page takes the removed page's
            // index, so the view under the selected tab is shown here as well.
            tabControl_SelectedIndexChanged(tabControl, EventArgs.Empty);

            // With one view left the close label is disabled, which also stops
            // tabControl_MouseMove from showing it.
            if (dataViewList.Count <= 1)
            {
                button_closeTab.Enabled = false;
            }
            // The view and page are disposed only after the selection handler has moved to another
            // view.
            dv.Dispose();
            t.Dispose();

            return false;
        }

        internal void apply()
        {
            getCurrentTab().apply();
        }

        internal void applyNewTab(String title, bool unsaved, String fullPath)
        {
            // An untitled current tab is reused instead of opening another: it takes the title,
            // the path and the unsaved flag.
            if (getCurrentTabName() == Properties.Resources.str_MdiProxy_NoTitle)
            {
                apply(title);
                getCurrentTab().fullPath = fullPath;

                if (unsaved)
                {
                    getCurrentTab().setUnsaved();
                }

                return;
            }

            getCurrentTab().Visible = false;

            // The title is made unique only when no file path is given. For example, "log" beside
            // an existing "log" becomes "log(2)", or "log(3)" if that is taken too.
            if (fullPath == "")
            {
                title = makeUniqueName(title);
            }
            tabControl.TabPages.Add(title);

            TabPage p = tabControl.TabPages[tabControl.TabPages.Count - 1];
            p.Tag = tabControl.TabPages.Count - 1;
            p.ImageIndex = 0;

            currentDataViewIndex = tabControl.TabPages.Count - 1;
            DataView dv = new DataView();
            tableLayoutPanel.Controls.Add(dv, 0, 1);
            dataViewList.Add(dv);
            dv.owner = owner;
            dv.proxy = this;
            dv.restore();       // dataViewの表示の状態の復元
            dv.Initialize();    // dataViewの表示の状態の初期化
            MainForm.setControlFontWithSize(dv);  // フォント設定
            dv.normalizeCheckBoxPosition();
            dv.applyEasyMode();                // 設定に応じて標準モードまたは簡易モードで動作

            if (unsaved)
            {
                dv.setUnsaved();
            }

            // The new view is already current here, so apply runs on it before its tab is
            // selected.
            getCurrentTab().apply();

            tabControl.SelectedIndex = currentDataViewIndex;
            getCurrentTab().fullPath = fullPath;
            button_closeTab.Enabled = true;
        }

        /// <summary>
        /// Counts up from 2 until no tab has the suffixed name.
        /// </summary>
        string makeUniqueName(String title)
        {
            if (findTabIndexByName(title) == -1) return title;

            int n = 2;
            while (findTabIndexByName(title + "(" + n + ")") != -1)
            {
                n++;
            }

            return title + "(" + n + ")";
        }

        internal void apply(String title)
        {
            // Renames the tab of the current view, found by Tag.
            findTab(currentDataViewIndex).Text = title;

            getCurrentTab().apply();
        }
        #endregion

        /// <summary>
        /// All views adjust their columns to the old font size, but only the current view's state
        /// is saved afterwards.
        /// </summary>
        internal void normalizeColumnSize(FontSize oldSize)
        {
            recentOldSize = oldSize;
            foreach (DataView dv in dataViewList)
            {
                dv.normalizeColumnSize(oldSize );
            }
            getCurrentTab().save();
        }

        internal void setFont()
        {
            MainForm.setWindowFont(tabControl);

            foreach (DataView dv in dataViewList)
            {
                MainForm.setControlFontWithSize(dv);
            }
        }

        internal void applyCheckBoxColor()
        {
            foreach (DataView dv in dataViewList)
            {
                dv.applyCheckBoxColor(false);
                dv.rePaint();
            }
        }

        internal void closePlayDialog()
        {
            foreach (DataView dv in dataViewList)
            {
                dv.closePlayDialog();
            }
        }

        internal void normalizeToolbarIconSize()
        {
            foreach (DataView dv in dataViewList)
            {
                dv.normalizeToolbarIconSize();
            }
        }

        internal void renewDataInfo()
        {
            getCurrentTab().updateStatusBar();
        }

        /// <summary>
        /// Works by display order: returns the data of the tab to the right of the current one, or
        /// null when the current tab is the rightmost.
        /// </summary>
        internal LogDataList getNextLogData()
        {
            int currentIndex = findTabIndex(currentDataViewIndex);
            if (currentIndex >= tabControl.TabPages.Count - 1)
            {
                return null;
            }
            TabPage nextTab = tabControl.TabPages[currentIndex + 1];
            return dataViewList[(int)nextTab.Tag].getDataList();
        }

        private void checkBox_transparent_MouseClick(object sender, MouseEventArgs e)
        {
            // MouseClick arrives after the box has toggled, so Checked already holds the new
            // value. The global setting is updated and every view is repainted.
            MainForm.settings.config.useTransparentView = checkBox_transparent.Checked;

            foreach (DataView dv in dataViewList)
            {
                dv.rePaint();
            }
        }

        internal string getCurrentTabName()
        {
            return findTab(currentDataViewIndex).Text;
        }

        /// <summary>
        /// Nothing is shown while the close label is disabled. Otherwise the x is placed 18 px left
        /// of the hovered tab's right edge at y 4, sized 15 by 16. It keeps that tab's position in
        /// Tag for button_closeTab_Click, and the lighter image shows while the pointer is over it.
        /// </summary>
        private void tabControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!button_closeTab.Enabled) return;

            button_closeTab.Visible = true;
            for (int i = 0; i < tabControl.TabCount; i += 1)
                {
                    Rectangle r = tabControl.GetTabRect(i);
                    if (r.Contains(e.Location))
                    {
                        button_closeTab.SetBounds(tabControl.GetTabRect(i).Right - 18, 4, 15, 16);
                        button_closeTab.Tag = i;
                        if (button_closeTab.Bounds.Contains(e.Location))
                            button_closeTab.Image = global::GTrace.Properties.Resources.CloseTabHS_Light;
                        else
                            button_closeTab.Image = global::GTrace.Properties.Resources.CloseTabHS;
                        break;
                    }
                }
        }

        private void tabControl_MouseLeave(object sender, EventArgs e)
        {
            // Moving onto the x leaves the tab strip; the x stays for its click.
            if (button_closeTab.Bounds.Contains(panel1.PointToClient(Cursor.Position))) return;
            // This handler also serves the x's own MouseLeave, so moving off the x hides it.
            button_closeTab.Visible = false;
        }

        private void tabControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The pointer is converted to panel1 coordinates, in which the x's Bounds are given.
            Point p = panel1.PointToClient(Cursor.Position);
            if (button_closeTab.Enabled && button_closeTab.Visible)
            {
                // Calls closeCurrentTab on the current tab without reading the x's Tag.
                if (button_closeTab.Bounds.Contains(p))
                    closeCurrentTab();
            }
        }

        internal void setCurrentTabName(string filename)
        {
            findTab(currentDataViewIndex).Text = filename;
        }

        /// <summary>
        /// Walks the tabs with a loop counter, and each pass points currentDataViewIndex at
        /// findTabIndex(i). This way getCurrentTab and the prompt's tab name follow the counter.
        /// The original index is restored after the loop.
        /// </summary>
        internal void allSave()
        {
            int current = currentDataViewIndex;

            for (int i = 0; i < tabControl.TabCount; i += 1)
            {
                currentDataViewIndex = findTabIndex(i);
                DataView dv = getCurrentTab();

                if (dv.fullPath == "")
                {
                    // For a view without a file path, the Yes/No/Cancel prompt is shown, and its
                    // Yes calls saveFile(). The prompt's return value is not used here.
                    showSaveDialog();
                }
                else
                {
                    dv.saveFile(dv.fullPath);
                }
            }
            currentDataViewIndex = current;
        }

        internal void loadFile(string fileName)
        {
            getCurrentTab().loadFile(fileName);
        }

        private void MdiProxy_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag is accepted as a copy; the drop handler checks for files.
            e.Effect = DragDropEffects.Copy;
        }

        private void MdiProxy_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                return;

            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string fname in files)
            {
                // Each dropped file is loaded in turn through getCurrentTab.
                getCurrentTab().loadFile(fname);
            }
        }

        internal void applyEasyMode()
        {
            foreach (DataView dv in dataViewList)
            {
                dv.applyEasyMode();
            }
        }
    }
}
