/*
 * Builds small modal pickers on a shared OK/Cancel base: the base adds the two buttons and the
 * fixed-dialog look, ListDialog adds a stretching list whose selected position is read and written
 * through choice, and each subclass fills the list and exposes choice under its own name. List
 * positions, not stored values, go in and out, so a caller maps them back through the same table
 * used to fill the list. The sampling picker adds a second list that is refilled whenever the
 * first selection changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// OK とキャンセルで閉じる小さなダイアログの共通部分
    /// </summary>
    public class OkCancelDialog : Form
    {
        protected Button button_ok = new Button();
        protected Button button_cancel = new Button();

        public OkCancelDialog()
        {
            button_ok.Text = "OK";
            button_ok.DialogResult = DialogResult.OK;
            button_ok.Size = new Size(88, 30);
            button_cancel.Text = "キャンセル";
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.Size = new Size(88, 30);
            Controls.Add(button_ok);
            Controls.Add(button_cancel);
            // AcceptButton and CancelButton let Enter and Esc close the form with the buttons'
            // DialogResult values.
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Text = Properties.Resources.appTitle;
        }

        /// <summary>
        /// ボタンを右下に置く。
        /// </summary>
        protected void placeButtons(int width, int height)
        {
            ClientSize = new Size(width, height);
            // Cancel sits 8 px from the right and OK 4 px to its left; with width 300 this puts
            // cancel at x 204 to 292 and OK at 112 to 200, both 6 px above the bottom edge.
            button_cancel.Location = new Point(width - 96, height - 36);
            button_ok.Location = new Point(width - 188, height - 36);
            button_ok.Anchor = button_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        }
    }

    /// <summary>
    /// 一覧から 1 つ選ぶダイアログの共通部分。選んだ位置は choice (-1 は未選択)。
    /// </summary>
    public class ListDialog : OkCancelDialog
    {
        protected ListBox listBox = new ListBox();

        public ListDialog()
        {
            listBox.Location = new Point(8, 8);
            listBox.Size = new Size(284, 244);
            listBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Double-click confirms only when an item is actually selected, so a double-click on
            // empty space does nothing.
            listBox.DoubleClick += delegate { if (listBox.SelectedIndex != -1) button_ok.PerformClick(); };
            Controls.Add(listBox);
            placeButtons(300, 292);
            // Set after placeButtons so the sizable border replaces the base's fixed one; the
            // anchors keep the list and buttons laid out when the window is resized.
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
        }

        protected int choice
        {
            get { return listBox.SelectedIndex; }
            // Out-of-range values, such as 5 on a three-item list or -2, clear the selection
            // instead of throwing.
            set { listBox.SelectedIndex = (value >= -1 && value < listBox.Items.Count) ? value : -1; }
        }
    }

    /// <summary>
    /// サンプリング (プロファイル画面の位置) と周波数の選択
    /// </summary>
    public class SamplingListDialog : ListDialog
    {
        private ListBox listBox_frequency = new ListBox();

        public SamplingListDialog()
        {
            Text = Properties.Resources.str_GMenStatusView_Sampling;
            listBox.Width = 180;
            listBox_frequency.Location = new Point(196, 8);
            listBox_frequency.Size = new Size(96, 244);
            listBox_frequency.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(listBox_frequency);
            foreach (int vl in Compatible.profileSamplingRateToVL)
            {
                listBox.Items.Add(Compatible.getSamplingRateString(vl));
            }
            listBox.SelectedIndexChanged += delegate
            {
                listBox_frequency.Items.Clear();
                if (listBox.SelectedIndex < 0) return;
                // Selecting a sampling entry refills the frequency list from that entry's table
                // value and preselects its first frequency; clearing the sampling selection leaves
                // the frequency list empty.
                listBox_frequency.Items.AddRange(Compatible.getFrequencyList(Compatible.profileSamplingRateToVL[listBox.SelectedIndex]));
                listBox_frequency.SelectedIndex = 0;
            };
        }

        public int samplingRate
        {
            get { return choice; }
            set { choice = value; }
        }

        public int frequency
        {
            get { return listBox_frequency.SelectedIndex; }
            // The frequency list is filled only after a sampling entry is chosen, so set
            // samplingRate first; an index outside the current list is ignored.
            set { if (value >= 0 && value < listBox_frequency.Items.Count) listBox_frequency.SelectedIndex = value; }
        }
    }

    /// <summary>
    /// 記録間隔 (プロファイル画面の位置) の選択
    /// </summary>
    public class IntervalListDialog : ListDialog
    {
        public IntervalListDialog()
        {
            Text = Properties.Resources.str_GMenStatusView_Interval;
            foreach (int vl in Compatible.profileIntervalToVL)
            {
                listBox.Items.Add(Compatible.getIntervalName(vl));
            }
        }

        public int interval
        {
            get { return choice; }
            set { choice = value; }
        }
    }

    /// <summary>
    /// 開始オプション 0..90 の選択
    /// </summary>
    public class OptionListDialog : ListDialog
    {
        public OptionListDialog()
        {
            Text = Properties.Resources.str_GMenStatusView_Option;
            for (int option = 0; option <= 90; option++)
            {
                // The item index equals the option number, 0 through 90, written with two digits,
                // so option 5 shows as 05.
                listBox.Items.Add(option.ToString("00") + " : " + Compatible.getOptionDetail(option));
            }
        }

        public int option
        {
            get { return choice; }
            set { choice = value; }
        }
    }

    /// <summary>
    /// 保存済みプロファイル (MainForm.settings.profiles.list) の選択
    /// </summary>
    public class ProfileManagerDialog : ListDialog
    {
        public ProfileManagerDialog()
        {
            Text = Properties.Resources.str_ProfileSelector_EditProfile;
            foreach (Settings.Profile profile in MainForm.settings.profiles.list)
            {
                // List positions match MainForm.settings.profiles.list as it stood when the dialog
                // was built.
                listBox.Items.Add(profile.id + " : " + profile.name);
            }
        }

        public int selectedIndex
        {
            get { return choice; }
            set { choice = value; }
        }
    }
}
