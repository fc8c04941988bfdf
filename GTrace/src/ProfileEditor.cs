/*
 * Edits one recording profile through a set of controls and keeps two lists next to them: saved
 * profiles from MainForm.settings.profiles and read-only templates from
 * MainForm.settings.templetes. Picking a template, a saved profile, the profile picker dialog or
 * the connected device's current status copies values into the controls. The Add button writes the
 * controls back into the profile list, either as a new entry or over a match found by name and No.
 * A timer watches MainForm.stat and resets the device-dependent limits and buttons each time the
 * connection state changes. When the form closes, the controls are copied into the public profile
 * field, and DialogResult tells the caller which button closed it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GTrace
{
    public partial class ProfileEditor : Form
    {
        /// <summary>
        /// Index into MainForm.settings.profiles.list to load when the form is shown; -1 means
        /// nothing is loaded and the defaults stay.
        /// </summary>
        public int initialReadProfileIndex = -1;

        /// <summary>
        /// Receives the edited values in ProfileEditor_FormClosed on every close, whether OK or
        /// Cancel was pressed.
        /// </summary>
        public Settings.Profile profile = new Settings.Profile();

        /// <summary>
        /// タイマー用のステータス保持
        /// </summary>
        ConnectStatus oldStat = ConnectStatus.PORT_BUSY;

        ///<summary>
        ///コンストラクタ
        /// </summary>
        public ProfileEditor()
        {
            // The layout must be built first; every step below works on controls it creates.
            InitializeComponent();

            //既定値
            domainUpDown_sampling.SelectedIndex = 6;
            // Sampling index 6 and interval index 14 are the defaults; 14 is the last of the 15
            // interval items. Setting the sampling index also runs
            // domainUpDown_sampling_SelectedItemChanged.
            domainUpDown_interval.SelectedIndex = 14;
            // The LCD choices come from a single resource string with one entry per line, so the
            // combo box index equals the line number.
            comboBox_lcdOption.Items.AddRange(Properties.Resources.str_LcdOptions.Split(new char[] { '\n' }));
            comboBox_lcdOption.SelectedIndex = 0;

            // The frequency list depends on the sampling rate. It is rebuilt here from the
            // sampling index, mapped to the device value, and then set to its first entry.
            domainUpDown_frequency.Items.Clear();
            domainUpDown_frequency.Items.AddRange(Compatible.getFrequencyList(Compatible.profileSamplingRateToVL[domainUpDown_sampling.SelectedIndex]));
            domainUpDown_frequency.SelectedIndex = 0;

            // profile was just created with the Profile defaults, so the No. control changes only
            // if that default id is non-zero.
            if (profile.id != 0)
                numericUpDown_no.Value = profile.id;
            // Delete stays disabled until a saved profile is selected in the list.
            button_delete.Enabled = false;
        }

        /// <summary>
        /// Detectフラグの値によってコントロールを操作可能にする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes share this handler. The sender's caption shows On or Off, and the
            // rest applies the endless rule whichever box changed.
            CheckBox checkBox = sender as CheckBox;

            if (checkBox.Checked == true)
                checkBox.Text = Properties.Resources.str_Compatible_On;
            else
                checkBox.Text = Properties.Resources.str_Compatible_Off;

            // While endless is on, the threshold is forced to 0 and both it and the detect box are
            // locked.
            if (checkBox_endless.Checked == true)
            {
                numericUpDown_threshold.Value = new decimal( 0);
                // Focus tells a user click on endless apart from code setting it. Only a click
                // also clears detect; loaders set detect themselves.
                if (checkBox_endless.Focused)
                {
                    checkBox_detect.Checked = false;
                }
            }
            numericUpDown_threshold.Enabled = !checkBox_endless.Checked;
            checkBox_detect.Enabled = !checkBox_endless.Checked;

        }

        /// <summary>
        /// サンプリング周波数設定ダイアログの呼び出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_sampling_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current sampling and frequency indices. A returned
            // samplingRate of -1 means nothing was chosen.
            SamplingListDialog dialog = new SamplingListDialog();
            dialog.samplingRate = domainUpDown_sampling.SelectedIndex;
            dialog.frequency = domainUpDown_frequency.SelectedIndex;
            dialog.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(dialog);

            //ダイアログ表示
            dialog.ShowDialog(this);

            if (dialog.DialogResult == DialogResult.OK && dialog.samplingRate != -1)
            {
                // Setting the index runs the sampling handler, which rebuilds the frequency list.
                // It is rebuilt again here so the dialog's frequency index can be applied to the
                // list for the new rate.
                domainUpDown_sampling.SelectedIndex = dialog.samplingRate;
                domainUpDown_frequency.Items.Clear();
                domainUpDown_frequency.Items.AddRange(Compatible.getFrequencyList(Compatible.profileSamplingRateToVL[dialog.samplingRate]));
                domainUpDown_frequency.SelectedIndex = dialog.frequency;
            }
            // The dialog is disposed by hand because ShowDialog does not dispose a modal form.
            dialog.Dispose();
        }

        /// <summary>
        /// 記録間隔設定ダイアログの呼び出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_interval_Click(object sender, EventArgs e)
        {
            IntervalListDialog dialog = new IntervalListDialog();
            // Same pattern as the sampling dialog: the current index goes in, and -1 on return
            // means no choice.
            dialog.interval = domainUpDown_interval.SelectedIndex;
            dialog.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(dialog);

            //ダイアログ表示
            dialog.ShowDialog(this);

            if (dialog.DialogResult == DialogResult.OK && dialog.interval != -1)
            {
                domainUpDown_interval.SelectedIndex = dialog.interval;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// 開始オプション設定ダイアログの呼び出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_option_Click(object sender, EventArgs e)
        {
            OptionListDialog dialog = new OptionListDialog();
            // The option control's range is 0 to 90, set in the layout code, so a value returned
            // by the dialog must fall in that range.
            dialog.option = (int)numericUpDown_option.Value;
            dialog.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(dialog);

            //ダイアログ表示
            dialog.ShowDialog(this);

            if (dialog.DialogResult == DialogResult.OK && dialog.option != -1)
            {
                numericUpDown_option.Value = dialog.option;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// ダイアログが表示されるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileEditor_Shown(object sender, EventArgs e)
        {
            // プロファイルの表示更新
            renewListView();

            // テンプレートの表示更新
            List<ListViewItem> items = new List<ListViewItem>();
            // Template rows have 9 columns. Column 0 is left blank because templates carry no No.,
            // and column 1 holds the name that listView_templetes_SelectedIndexChanged matches on.
            List<Settings.Profile> templetes = MainForm.settings.templetes.list;
            
            foreach (Settings.Profile entry in templetes)
            {
                string[] buf = new string[9];

                buf[0] = "";
                buf[1] = entry.name;
                buf[2] = Compatible.getSamplingRateString(entry.sampling);
                buf[3] = Compatible.getIntervalName(entry.interval);
                buf[4] = entry.threshold.ToString("0.0") + "G";
                buf[5] = entry.hazard.ToString("0.0") + "G";
                buf[6] = Compatible.getSwitchString(entry.detectShock);
                buf[7] = Compatible.getSwitchString(entry.endless);
                buf[8] = entry.option.ToString();

                ListViewItem item = new ListViewItem(buf);

                items.Add(item);
            }
            // The template list is filled only here, when the form is shown. The profile list is
            // also rebuilt by renewListView after edits and on connection changes.
            listView_templetes.Items.Clear();
            listView_templetes.Items.AddRange(items.ToArray());
            listView_templetes.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // Loading happens after both lists are filled, so any range warning from loadProfile
            // appears over a complete form.
            if (initialReadProfileIndex != -1)
            {

                loadProfile(initialReadProfileIndex);

            }
        }


        private void loadProfile(int index)
        {
            // index must be a valid position in MainForm.settings.profiles.list. The range check
            // and value copy are done by the overload that takes a Profile.
            Settings.Profile entry = MainForm.settings.profiles.list[index];
            loadProfile(entry);
        }


        /// <summary>
        /// 初期値選択で選択したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_templetes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_templetes.SelectedIndices.Count == 0)
                return;

            foreach (Settings.Profile entry in MainForm.settings.templetes.list)
            {
                // Templates are matched by the name text in column 1, so every template with that
                // name is applied in turn and the last one wins.
                if (listView_templetes.SelectedItems[0].SubItems[1].Text == entry.name)
                {
                    // Template sampling and interval are stored as device values and are mapped
                    // back to control indices here.
                    domainUpDown_sampling.SelectedIndex = Compatible.vlToProfileSamplingRate[entry.sampling];
                    domainUpDown_interval.SelectedIndex = Compatible.vlToProfileInterval[entry.interval];

                    // The frequency index in use is kept if the new list still has it; otherwise
                    // the last entry is used. Example: index 5 with a new list of 3 items gives
                    // index 2. The template's own frequency and LCD option are not applied, and
                    // neither is the No.
                    int oldFrequency = domainUpDown_frequency.SelectedIndex;
                    domainUpDown_frequency.Items.Clear();
                    domainUpDown_frequency.Items.AddRange(Compatible.getFrequencyList(entry.sampling));
                    domainUpDown_frequency.SelectedIndex = 0;
                    if (domainUpDown_frequency.Items.Count > oldFrequency)
                    {
                        domainUpDown_frequency.SelectedIndex = oldFrequency;
                    }
                    else
                    {
                        domainUpDown_frequency.SelectedIndex = domainUpDown_frequency.Items.Count - 1;
                    }
                    // Endless left on from the previous template would zero the threshold when
                    // detect changes; it is set again below.
                    checkBox_endless.Checked = false;
                    numericUpDown_threshold.Value = (decimal)entry.threshold;
                    numericUpDown_hazard.Value = (decimal)entry.hazard;
                    checkBox_detect.Checked = entry.detectShock;
                    numericUpDown_option.Value = entry.option;
                    checkBox_endless.Checked = entry.endless;

                    numericUpDown_threshold.Enabled = !checkBox_endless.Checked;
                    checkBox_detect.Enabled = !checkBox_endless.Checked;
                }
            }
        }


        /// <summary>
        /// プロファイルリスト選択したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_profiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, Delete is disabled and the fields keep their values.
            if (listView_profiles.SelectedIndices.Count == 0)
            {
                button_delete.Enabled = false;
                return;
            }
            button_delete.Enabled = true;

            // Index でも大丈夫だが。。。
            foreach (Settings.Profile entry in MainForm.settings.profiles.list)
            {
                // A row matches only when both the name in column 1 and the No. text in column 0
                // equal the entry, because the same name can appear with different Nos.
                if (listView_profiles.SelectedItems[0].SubItems[1].Text == entry.name && listView_profiles.SelectedItems[0].SubItems[0].Text == entry.id.ToString())
                {
                    // If the user cancels loadProfile's range warning, it returns -1 and the
                    // fields stay unchanged; that result is not checked here.
                    loadProfile(entry);
                }
            }

            // Passing nulls reruns the name check only to switch the Add button between Add and
            // Overwrite for the loaded name and No.
            textBox_name_TextChanged(null, null);//上書き登録ボタンの制御のみ
        }


        /// <summary>
        /// コントロール上でマウスが動いたときにヘルプを表示する
        /// 表示する項目はコントロールの TabIndex - 100 で判別する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mouseMove(object sender, MouseEventArgs e)
        {
            // Help topics are keyed by TabIndex minus 100, so each hover label's TabIndex in the
            // resources picks its text. Example: TabIndex 104 gives case 4, threshold help.
            // Indices outside 100 to 110 leave the help text unchanged.
            int selectPage = ((Control)sender).TabIndex - 100;
            switch (selectPage)
            {
                case 0:
                    // プロファイル名
                    textBox_help.Text = (Properties.Resources.helpName);
                    break;
                case 1:
                    // No.

                    //ファームウェアバージョン依存
                    button_getGmenSettings.Enabled = MainForm.stat == ConnectStatus.CONNECTED;
                    // The No. help differs by device family because the No. limit is 255 on
                    // isJVQ377 devices and 99 on others (see timer_Tick). The Get-settings button
                    // is also re-enabled here from the current connection state.
                    if (MainForm.info.isJVQ377)
                    {
                        textBox_help.Text = (Properties.Resources.helpNo);
                    }
                    else
                    {
                        textBox_help.Text = (Properties.Resources.helpNoA);
                    }

                    break;
                case 2:
                    // サンプリング周波数
                    textBox_help.Text = (Properties.Resources.helpSampling);
                    break;
                case 3:
                    // 記録間隔
                    textBox_help.Text = (Properties.Resources.helpInterval);
                    break;
                case 4:
                    textBox_help.Text = (Properties.Resources.helpThreshold);
                    break;
                case 5:
                    textBox_help.Text = (Properties.Resources.helpHazard);
                    break;
                case 6:
                    textBox_help.Text = (Properties.Resources.helpDetect);
                    break;
                case 7:
                    textBox_help.Text = (Properties.Resources.helpEndless);
                    break;
                case 8:
                    textBox_help.Text = (Properties.Resources.helpBuzzer);
                    break;
                case 9:
                    textBox_help.Text = (Properties.Resources.helpOption);
                    break;
                case 10:
                    textBox_help.Text = (Properties.Resources.helpLcdOption);
                    break;
            }
        }

        /// <summary>
        /// ダイアログが閉じたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProfileEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        private void ProfileEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Copies the controls into the public profile field on every close, so the caller must
            // check DialogResult to tell OK from Cancel.
            saveProfle(profile);
        }

        /// <summary>
        /// 入力された項目を設定値に保存する
        /// </summary>
        /// <param name="profile"></param>
        private void saveProfle(Settings.Profile profile)
        {
            profile.name = (string)textBox_name.Text.Clone();

            // Sampling and interval are stored as device values, mapped through the Compatible
            // tables. Frequency is stored as its index within the list for that sampling rate.
            profile.sampling = Compatible.profileSamplingRateToVL[domainUpDown_sampling.SelectedIndex];
            profile.frequency = domainUpDown_frequency.SelectedIndex;

            profile.interval = Compatible.profileIntervalToVL[domainUpDown_interval.SelectedIndex];
            profile.threshold = (float)numericUpDown_threshold.Value;
            profile.detectShock = checkBox_detect.Checked;
            profile.id = (int)numericUpDown_no.Value;
            profile.hazard = (float)numericUpDown_hazard.Value;
            profile.option = (int)numericUpDown_option.Value;
            profile.endless = checkBox_endless.Checked;
            // buzzer is always saved as false; no control in this form sets it.
            profile.buzzer = false;

            // lcdOption is stored as the combo box index, which is a line of str_LcdOptions.
            profile.lcdOption = comboBox_lcdOption.SelectedIndex;
        }

        /// <summary>
        /// 決定ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, which then runs
            // ProfileEditor_FormClosed.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// GMen 設定取得ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_getGmenSettings_Click(object sender, EventArgs e)
        {
            // Reading status needs a connected device; otherwise the click does nothing.
            if (MainForm.stat != ConnectStatus.CONNECTED)
                return;
            LogDataList list = new LogDataList();
            // getStatus fills list with the device's current settings, which are then applied like
            // a loaded profile.
            MainForm.app.serialPort.getStatus(list);
            // Any exception while applying the values is swallowed. Fields set before the failing
            // step keep their new values, and the rest keep their old ones.
            try
            {
                domainUpDown_sampling.SelectedIndex = Compatible.vlToProfileSamplingRate[list._samplingRate];
                domainUpDown_interval.SelectedIndex = Compatible.vlToProfileInterval[list._interval];
                domainUpDown_frequency.Items.Clear();
                domainUpDown_frequency.Items.AddRange(Compatible.getFrequencyList(list._samplingRate));
                // A negative frequency from the device falls back to the first entry.
                domainUpDown_frequency.SelectedIndex = list._frequency>=0?list._frequency:0;

                // The device serial becomes the profile No. and must fit the No. control's current
                // range.
                numericUpDown_no.Value = list.gMenInfo.serial;
                // Endless left on would zero the threshold when detect changes; set again below.
                checkBox_endless.Checked = false;
                numericUpDown_threshold.Value = (decimal)list.threshold;
                numericUpDown_hazard.Value = (decimal)list.hazard;
                checkBox_detect.Checked = list.detectShock;
                numericUpDown_option.Value = list.startOption;
                checkBox_endless.Checked = list.endless;

                numericUpDown_threshold.Enabled = !checkBox_endless.Checked;
                checkBox_detect.Enabled = !checkBox_endless.Checked;
            }
            catch
            {
            }
        }

        private void button_selectFromProfile_Click(object sender, EventArgs e)
        {
            ProfileManagerDialog dialog = new ProfileManagerDialog();
            dialog.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(dialog);

            // The picker opens with the profile matching the current name already selected, or -1
            // if there is none.
            dialog.selectedIndex = MainForm.settings.profiles.nameSearch(profile.name);
            //ダイアログ表示
            dialog.ShowDialog(this);

            if (dialog.DialogResult == DialogResult.OK && dialog.selectedIndex != -1)
            {
                // The index comes from the picker and is read from the same settings profile list.
                loadProfile(dialog.selectedIndex);
            }
            dialog.Dispose();
        }

        /// <summary>
        /// プロファイルを入力フィールドにロードする
        /// </summary>
        /// <param name="entry">ロードするプロファイル</param>
        /// <returns></returns>
        internal int loadProfile(Settings.Profile entry)
        {
            // Each value above its control's Maximum adds a message, and messages are separated by
            // a blank line. Only the upper limit is checked here.
            string err = "";

            //No
            if (numericUpDown_no.Maximum < entry.id)
                err += string.Format(Properties.Resources.str_StartMenu_Error_Invalid_Value, MainForm.info.model, Properties.Resources.str_GMenStatusView_No, entry.id, numericUpDown_no.Maximum);

            //Threshold
            if (numericUpDown_threshold.Maximum < (decimal)entry.threshold)
            {
                if (err != "")
                    err += "\n\n";
                err += string.Format(Properties.Resources.str_StartMenu_Error_Invalid_Value, MainForm.info.model, Properties.Resources.str_GMenStatusView_Threshold, (decimal)entry.threshold, numericUpDown_threshold.Maximum);
            }

            //Hazard
            if (numericUpDown_hazard.Maximum < (decimal)entry.hazard)
            {
                if (err != "")
                    err += "\n\n";
                err += string.Format(Properties.Resources.str_StartMenu_Error_Invalid_Value, MainForm.info.model, Properties.Resources.str_GMenStatusView_Hazard, (decimal)entry.hazard, numericUpDown_hazard.Maximum);
            }

            if (err != "")
            {
                // OK goes on and loads the values, clamping the ones over the limit. Cancel
                // returns -1 before any field is touched.
                DialogResult result = MessageBox.Show(this, err, Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                    return -1;
            }

            // Loading order matters: sampling is set before the frequency list is rebuilt, and
            // entry.frequency is then used as an index into the new list.
            textBox_name.Text = entry.name;

            domainUpDown_sampling.SelectedIndex = Compatible.vlToProfileSamplingRate[entry.sampling];

            domainUpDown_frequency.Items.Clear();
            domainUpDown_frequency.Items.AddRange(Compatible.getFrequencyList(entry.sampling));
            domainUpDown_frequency.SelectedIndex = entry.frequency;

            // No. is clamped to the current Maximum. Example: id 150 while connected to a device
            // limited to 99 loads as 99.
            domainUpDown_interval.SelectedIndex = Compatible.vlToProfileInterval[entry.interval];
            //No
            if (numericUpDown_no.Maximum < entry.id)
                numericUpDown_no.Value = numericUpDown_no.Maximum;
            else
                numericUpDown_no.Value = entry.id;

            //Threshold
            // Endless left on would zero the threshold when detect changes; set again below.
            checkBox_endless.Checked = false;
            // Threshold and hazard are clamped in the same way. Example: 50.0 with a Maximum of
            // 19.8 loads as 19.8.
            if (numericUpDown_threshold.Maximum < (decimal)entry.threshold)
                numericUpDown_threshold.Value = numericUpDown_threshold.Maximum;
            else
                numericUpDown_threshold.Value = (decimal)entry.threshold;

            //Hazard
            if (numericUpDown_hazard.Maximum < (decimal)entry.hazard)
                numericUpDown_hazard.Value = numericUpDown_hazard.Maximum;
            else
                numericUpDown_hazard.Value = (decimal)entry.hazard;

            numericUpDown_option.Value = entry.option;
            checkBox_detect.Checked = entry.detectShock;

            // endless is applied last so that, when it is on, checkBox_CheckedChanged zeroes the
            // threshold loaded above. Focus is not on the box, so detect keeps the loaded value.
            checkBox_endless.Checked = entry.endless;
            numericUpDown_threshold.Enabled = !checkBox_endless.Checked;
            checkBox_detect.Enabled = !checkBox_endless.Checked;

            // lcdOption is used directly as the combo box index.
            comboBox_lcdOption.SelectedIndex = entry.lcdOption;

            // 0 means the fields were loaded; -1 means the user cancelled the range warning.
            return 0;
        }


        /// <summary>
        /// シリアルポートを監視して有効化、無効化。双方向でメッセージ交換したいので WmDeviceChangeEvent は使わない。
        /// また、余分なイベントが入るので ReceiveEvent にも仕掛けない。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            //デバイス依存のコントロールの状態監視
            if (oldStat != MainForm.stat)
            {
                //有効化
                if (MainForm.stat == ConnectStatus.CONNECTED)
                {
                    //リソース
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(ProfileEditor));

                    //ファームウェアバージョン依存
                    button_getGmenSettings.Enabled = true;
                    // The No. caption and range depend on the family: 1 to 255 for isJVQ377
                    // devices and 1 to 99 for others. Each caption comes from its own resource
                    // key.
                    if (MainForm.info.isJVQ377)
                    {
                        resources.ApplyResources(label2, "label2_255");
                        numericUpDown_no.Minimum = 1;
                        numericUpDown_no.Maximum = 255;
                    }
                    else
                    {
                        resources.ApplyResources(label2, "label2_99");
                        // A value of 100 or more is set to 99 before the Maximum drops to 99.
                        if (100 <= (int)numericUpDown_no.Value)
                        {
                            numericUpDown_no.Value = 99;
                        }
                        numericUpDown_no.Minimum = 1;
                        numericUpDown_no.Maximum = 99;
                    }

                    // The range-change button is enabled only on isAlpha devices and the
                    // gravity-offset button only on isJVQ377 devices, and neither when gType is
                    // 100.
                    if (MainForm.info.isAlpha && MainForm.info.gType != 100)
                        button_changeMaxGravity.Enabled = true;
                    else
                        button_changeMaxGravity.Enabled = false;

                    if (MainForm.info.isJVQ377 && MainForm.info.gType != 100)
                        button_changeGravityOffset.Enabled = true;
                    else
                        button_changeGravityOffset.Enabled = false;

                    //ファームウェアバージョン依存
                    renewGType();
                    //プロファイルの表示更新
                    renewListView();
                    //ファームウェアバージョン依存の制御
                    if( !MainForm.info.isJVQ377 )
                    {
                        domainUpDown_frequency.Visible = false;
                        comboBox_lcdOption.Enabled = false;
                        label17.Visible = false;
                    }

                    // This runs last so the threshold and hazard limits and captions match the
                    // connected device's gType.
                    renewGTypeSettings();
                }
                else//無効化
                {
                    // On any state other than CONNECTED, device buttons are disabled and the
                    // limits go back to 99.0G in 0.1G steps. The No. range stays as the last
                    // connected device left it.
                    button_getGmenSettings.Enabled = false;
                    button_changeMaxGravity.Enabled = false;
                    button_changeGravityOffset.Enabled = false;

                    domainUpDown_frequency.Visible = true;
                    label17.Visible = true;
                    comboBox_lcdOption.Enabled = true;

                    renewGType();
                    //プロファイルの表示更新
                    renewListView();

                    numericUpDown_hazard.Maximum = (decimal)99.0;
                    numericUpDown_threshold.Maximum = (decimal)99.0;
                    numericUpDown_hazard.Increment = (decimal)0.1;
                    numericUpDown_threshold.Increment = (decimal)0.1;
                    label4.Text = Properties.Resources.str_GMenStatusView_Threshold;
                    label5.Text = Properties.Resources.str_GMenStatusView_Hazard;
                }
            }
            //判定過去値の作成
            oldStat = MainForm.stat;
        }




        /// <summary>
        /// ToRoundDown関数 
        /// 　目的：数値の切り捨て  　 
        /// 　引数：dValue - 切り捨て対象の数値 　　　　　　　　 
        /// 　　　　iDigits- 小数点以下の桁数 　　 
        /// 　戻値：切り捨て後の数値 
        /// </summary>
        /// <param name="dValue"></param> 
        /// <param name="iDigits"></param> 
        /// <returns></returns> 
        public static double ToRoundDown(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);

            // Truncates toward zero to iDigits decimal places: Floor for positive values and
            // Ceiling for the rest. Example: 1.98 with 1 digit gives Floor(19.8) / 10 = 1.9, and
            // -1.98 gives -1.9.
            return dValue > 0 ? System.Math.Floor(dValue * dCoef) / dCoef :
                System.Math.Ceiling(dValue * dCoef) / dCoef;
        }

        //最大重力値関連の設定
        private void renewGTypeSettings()
        {
            // The limit is 99% of gType, cut to one decimal place. Example: gType 20 gives 20 * 99
            // = 1980, divided by 100.0 is 19.8. gType 2 gives 1.98, which is cut to 1.9.
            double gMax = MainForm.info.gType * 99 / 100.0;
            gMax = ToRoundDown(gMax, 1);
            // The step is 1% of gType but never below 0.1. Example: gType 20 gives a step of 0.2,
            // and gType 2 gives 0.02, raised to 0.1.
            double gInc = MainForm.info.gType / 100.0;
            if (gInc < 0.1)
                gInc = 0.1;

            //ＳＷ・最大閾値
            numericUpDown_hazard.Maximum = (decimal)gMax;
            numericUpDown_threshold.Maximum = (decimal)gMax;
            numericUpDown_hazard.Increment = (decimal)gInc;
            numericUpDown_threshold.Increment = (decimal)gInc;
            // The captions show the new range, for example "( 0 - 19.8G )".
            label4.Text = Properties.Resources.str_GMenStatusView_Threshold + "( 0 - " + gMax + "G )";
            label5.Text = Properties.Resources.str_GMenStatusView_Hazard + "( 0 - " + gMax + "G )";
        }

        /// <summary>
        /// GType 変更ボタン
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void button_changeMaxGravity_Click(object sender, EventArgs e)
        {
            if (MainForm.stat != ConnectStatus.CONNECTED)
                return;

            string oldGMaxType = "";
            string newGMaxType = "";

            // Maps the current gType to the range code sent to the device and the range text shown
            // in the prompt. gType 1 and 5 both go to "02", 2 goes to "01", and 10 and 20 swap.
            // gType 3, 4 and any other value leave without asking.
            switch (MainForm.info.gType)
            {
                case 1:
                    oldGMaxType = " 2.0G ";
                    newGMaxType = "02";
                    break;
                case 2:
                    oldGMaxType = " 1.0G ";
                    newGMaxType = "01";
                    break;
                case 3:
                case 4:
                    return;
                case 5:
                    oldGMaxType = " 2.0G ";
                    newGMaxType = "02";
                    break;
                case 10:
                    oldGMaxType = " 20.0G ";
                    newGMaxType = "20";
                    break;
                case 20:
                    oldGMaxType = " 10.0G ";
                    newGMaxType = "10";
                    break;
                default:
                    return;
            }

            string text = string.Format(Properties.Resources.str_ProfileEditor_ChangeMax_text, oldGMaxType);
            DialogResult dr = MessageBox.Show(this, text, Properties.Resources.str_ProfileEditor_ChangeMax, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (dr == DialogResult.Yes)
            {
                // The display is refreshed only when setGType returns false.
                if (!MainForm.app.setGType(newGMaxType))
                {
                    renewGType();
                    renewGTypeSettings();
                }
            }
        }

        /// <summary>
        /// GravityOffset変更ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_changeGravityOffset_Click(object sender, EventArgs e)
        {
            if (MainForm.stat != ConnectStatus.CONNECTED)
                return;

            // The prompt names the state the device would change to, which is the opposite of the
            // current isDetectGravity.
            string strGravityDetection = MainForm.info.isDetectGravity ? Properties.Resources.str_Compatible_Off : Properties.Resources.str_Compatible_On;
            string text = string.Format(Properties.Resources.str_ProfileEditor_ChangeGravityOffset, strGravityDetection);
            DialogResult dr = MessageBox.Show(this, text, Properties.Resources.str_ProfileEditor_GravityDetection, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (dr == DialogResult.Yes)
            {
                // Sends the negated flag and refreshes the caption only when the call returns
                // false.
                if (!MainForm.app.setGravityDetection( ! MainForm.info.isDetectGravity))
                {
                    renewGType();
                }
            }
        }


        /// <summary>
        /// GType の表示
        /// </summary>
        private void renewGType()
        {
            // The model and detection state are shown only when info exists and the port is
            // connected; otherwise the label is cleared and the button shows a plain caption.
            if (MainForm.info != null && MainForm.stat == ConnectStatus.CONNECTED)
            {
                label_nowGravityMode.Text = Properties.Resources.str_ProfileEditor_Now + ": ";
                // In English mode the model goes on a new line after the "Now" caption.
                if (MainForm.isEnglishMode())
                    label_nowGravityMode.Text += "\n";

                label_nowGravityMode.Text += MainForm.info.model;

                button_changeGravityOffset.Text = Properties.Resources.str_ProfileEditor_GravityDetection + ": " + (MainForm.info.isDetectGravity ? Properties.Resources.str_Compatible_On : Properties.Resources.str_Compatible_Off);
            }
            else
            {
                label_nowGravityMode.Text = "";
                button_changeGravityOffset.Text = Properties.Resources.str_ProfileEditor_GravityDetection;
            }
        }

        /// <summary>
        /// テキストボックスのテキストが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_name_TextChanged(object sender, EventArgs e)
        {
            // A match by name alone is enough to switch the button to Overwrite, because
            // searchProfileByName falls back to a name-only match.
            int index = searchProfileByName(textBox_name.Text);

            if (index >= 0)
            {
                button_add.Text = Properties.Resources.str_ProfileEditor_Overwrite;
            }
            else
            {
                button_add.Text = Properties.Resources.str_ProfileEditor_Add;
            }
        }


        /// <summary>
        /// プロファイル名又はIDを検索する。
        /// 名前のみで一致するのは、IDが変更された時も考慮している
        /// </summary>
        /// <param name="name">検索するプロファイル名</param>
        /// <returns></returns>
        int searchProfileByName(string name)
        {
            // Matches on textBox_name.Text and numericUpDown_no, not on the parameter. The first
            // pass needs both name and No. to match; the second needs the name only. Example: list
            // [{A,1},{A,2}] with field A/2 gives 1, and A/3 gives 0.
            int index = 0;

            //プロファイル名からサーチ
            foreach (Settings.Profile profile in MainForm.settings.profiles.list)
            {
                if (textBox_name.Text == profile.name && numericUpDown_no.Value == profile.id)
                    // 完全一致したのでこれを選ぶ
                    return index;

                index++;
            }
            //名前のみ一致したものを選ぶ
            index = 0;
            foreach (Settings.Profile profile in MainForm.settings.profiles.list)
            {
                if (textBox_name.Text == profile.name)
                    return index;

                index++;
            }

            //どこにも該当なし
            return -1;
        }


        /// <summary>
        /// 保存ボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_add_Click(object sender, EventArgs e)
        {
            // An empty name is rejected before any lookup.
            if (textBox_name.Text == "")
            {
                MessageBox.Show(this, Properties.Resources.str_ProfileSelector_Error_NameEmpty, Properties.Resources.str_ProfileSelector_Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int index = searchProfileByName(textBox_name.Text);
            if (index >= 0)
            {
                //フィールドと同じ名前のプロファイルが存在する場合、上書き保存が可能かを調べる
                int id = MainForm.settings.profiles.idSearch((int)numericUpDown_no.Value);
                if (id != index && id != -1)
                {
                    MessageBox.Show(this, Properties.Resources.str_ProfileSelector_Error_IDOverlap, Properties.Resources.str_ProfileSelector_Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DialogResult result = MessageBox.Show(this, Properties.Resources.str_ProfileSelector_OverwiriteConfirmation, Properties.Resources.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                // Any answer other than No is treated as Yes.
                switch (result) 
                {
                    case DialogResult.No:
                        return;
                    case DialogResult.Yes:
                    default:
                        //上書き
                        Settings.Profile saveProfile = new Settings.Profile();
                        saveProfle(saveProfile);
                        MainForm.settings.profiles.list[index] = saveProfile;
                        break;
                }
            }
            else
            {
                // A new profile needs a No. that no saved profile uses.
                if (MainForm.settings.profiles.idSearch((int)numericUpDown_no.Value) != -1)
                {
                    MessageBox.Show(this, Properties.Resources.str_ProfileSelector_Error_IDOverlap, Properties.Resources.str_ProfileSelector_Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //新規登録
                Settings.Profile saveProfile = new Settings.Profile();
                saveProfle(saveProfile);
                MainForm.settings.profiles.list.Add(saveProfile);
                renewListView();
                // After the add, the name matches the new entry, so the button switches to
                // Overwrite.
                textBox_name_TextChanged(null, null);
            }
            renewListView();

        }

        private  void renewListView()
        {

            // プロファイルの表示更新
            List<ListViewItem> items = new List<ListViewItem>();
            List<Settings.Profile> profiles = MainForm.settings.profiles.list;
            foreach (Settings.Profile entry in profiles)
            {
                // Rows have 11 columns. Column 0 holds the No. and column 1 the name, which
                // profile selection and delete read back. Rows follow list order, so a row index
                // equals its position in the profile list.
                string[] buf = new string[11];

                buf[0] = entry.id + "";
                buf[1] = entry.name;
                buf[2] = Compatible.getSamplingRateString(entry.sampling);
                // The frequency column is formatted from the stored sampling value together with
                // the frequency index.
                buf[3] = Compatible.getFrequencyName(entry.sampling, entry.frequency, true);
                buf[4] = Compatible.getIntervalName(entry.interval);
                buf[5] = entry.threshold.ToString("0.0") + "G";
                buf[6] = entry.hazard.ToString("0.0") + "G";
                buf[7] = Compatible.getSwitchString(entry.detectShock);
                buf[8] = Compatible.getSwitchString(entry.endless);
                buf[9] = entry.option.ToString();
                buf[10] = Compatible.getLcdOptionDescription(entry.lcdOption);
                
                ListViewItem item = new ListViewItem(buf);

                items.Add(item);
            }
            listView_profiles.Items.Clear();
            listView_profiles.Items.AddRange(items.ToArray());
            listView_profiles.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        ///履歴の削除ボタンがクリックされたとき
        private void button_delete_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to delete.
            if (listView_profiles.SelectedIndices.Count == 0)
                return;

            //削除確認
            DialogResult result = MessageBox.Show(this, Properties.Resources.str_ProfileSelector_DeleteConfirmation + " : " + listView_profiles.SelectedItems[0].SubItems[1].Text, Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Cancel)
            {
                // On cancel, focus goes back to the list so the selection stays active.
                listView_profiles.Focus();
                return;
            }

            //プロファイル削除
            MainForm.settings.profiles.delete(listView_profiles.SelectedIndices[0]);

            //リスト更新
            renewListView();
            // After a delete the typed name may no longer match, so the Add or Overwrite caption
            // is checked again.
            textBox_name_TextChanged(null, null);


        }


        /// <summary>
        /// NumericEditControl, UpDownControl の ENTER キーを押したときは、決定ボタンでダイアログを閉じるようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void limitableEditControl_QuitEditing(object sender, EventArgs e)
        {
            //NumericEditControl の ENTER キーを押したときは、決定ボタンでダイアログを閉じるようにする
            AcceptButton = button_ok;
        }

        private void limitableEditControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Key values 48 to 57 are the top-row digit keys and 96 to 105 the numeric keypad
            // digits. Typing a digit clears AcceptButton, so Enter ends the edit instead of
            // closing the form.
            if ((48 <= e.KeyValue && e.KeyValue <= 57) || (96 <= e.KeyValue && e.KeyValue <= 105))
            {
                //NumericEditControl に入力したときは、決定ボタンでダイアログを閉じないようにする
                AcceptButton = null;
            }
            if (e.KeyCode == Keys.Enter)
            {
                // The first Enter after typing restores AcceptButton and moves focus to OK, so a
                // second Enter closes the form. Leaving the control also restores AcceptButton.
                if (AcceptButton == null)
                {
                    //NumericEditControl の ENTER キーを押したときは、決定ボタンでダイアログを閉じるようにする
                    AcceptButton = button_ok;
                    button_ok.Focus();
                }
            }
        }

        private void domainUpDown_sampling_SelectedItemChanged(object sender, EventArgs e)
        {
            //接続中は機種ごとに選択できないサンプリング周波数を選択可能な値に補正する。

            if( MainForm.stat == ConnectStatus.CONNECTED ) // 未接続の時に初期値より設定を行った時は除外する
            {
                // While connected, isJVQ377 devices cannot use sampling indices 0 to 3, which are
                // raised to 4. Other devices cannot use index 8 or above, which is lowered to 7.
                // Setting SelectedIndex here runs this handler once more with the corrected index.
                if (MainForm.info.isJVQ377)
                {
                    if (domainUpDown_sampling.SelectedIndex <= 3)
                    {
                        domainUpDown_sampling.SelectedIndex = 4;
                    }
                }
                else
                {
                    if (domainUpDown_sampling.SelectedIndex >= 8)
                    {
                        domainUpDown_sampling.SelectedIndex = 7;
                    }
                }
            }

            //周波数再設定
            int oldFrequency = domainUpDown_frequency.SelectedIndex;
            // The frequency list is rebuilt for the new rate. The old index is kept when the new
            // list is long enough, otherwise the last entry is used; for example, index 4 with a
            // 3-item list gives 2.
            domainUpDown_frequency.Items.Clear();
            domainUpDown_frequency.Items.AddRange(Compatible.getFrequencyList(Compatible.profileSamplingRateToVL[domainUpDown_sampling.SelectedIndex]));
            //念の為デフォルト値はセット
            domainUpDown_frequency.Text = (string)domainUpDown_frequency.Items[0];
            domainUpDown_frequency.SelectedIndex = 0;
            if (domainUpDown_frequency.Items.Count > oldFrequency)
            {
                domainUpDown_frequency.SelectedIndex = oldFrequency;
            }
            else
            {
                domainUpDown_frequency.SelectedIndex = domainUpDown_frequency.Items.Count - 1;
            }
        }

    }
}
