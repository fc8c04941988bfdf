/*
 * A start-screen user control for a measuring device on a serial port: its buttons pick a profile,
 * start a measurement now or at a chosen time, run an online measurement, download data, or switch
 * to view mode. Both start buttons run the same sequence: checkProfile warns about profile values
 * the connected model cannot take and stores the adjusted sampling and frequency in tmpSampling
 * and tmpFrequency, then setProfile writes the profile as text commands on owner.serialPort, then
 * MeasurementStartDialog opens on that same port. changeStatus and renewSelectedProfile enable or
 * disable controls from MainForm.stat and the current profile, while applyCustomColor and
 * applyEasyMode restyle the control from MainForm.settings.config.
 */
using System;

using NopperiControls;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;

namespace GTrace {
    public class StartMenu : UserControl {
        /// <summary>
        /// Must be set before any button is used, since its serialPort and list are read here.
        /// </summary>
        public MainForm owner = null;
        //変換済プロファイルデータ．
        private int tmpSampling = 0, tmpFrequency = 0; //収録間隔、周波数．

        private System.ComponentModel.IContainer components;

        //表示
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        //GUI
        private NopperiButton button_selectProfile; //プロファイル選択ボタン
        private NopperiButton button_immediate; //実行
        private NopperiButton button_scheduled; //予約
        private NopperiButton button_getData; //データ取得（ダウンロード）
        public NopperiButton button_viewMode; //データ閲覧モードへ
        protected NopperiButton button_online; //オンライン測定

        private NopperiLabel label_copyright; //コピーライト
        private NopperiLabel statusLabel;
        private GMenStatusView status;
        // GUI


        //コンストラクタ
        public StartMenu() {
            // Builds and lays out every child control and wires the Click handlers. owner is still
            // null when this returns, so the creator must assign it before any handler runs.
            InitializeComponent();
        }

        /// <summary>
        /// Enables the start buttons when a profile exists and the device is connected (the start
        /// needs the device's gType). changeStatus calls it last in the CONNECTED case, so with no
        /// profile this overrides the enabling done there.
        /// </summary>
        internal void renewSelectedProfile() {
            // 適用中のプロファイル　更新
            status.Refresh();

            //メニューに現在読み込んでいるプロファイルを表示．
            //読み込んでなかったら，開始メニューを操作不能にする．
            if (MainForm.settings.config.currentProfile == null || MainForm.stat != ConnectStatus.CONNECTED) {
                // Only the two start buttons depend on the profile. The online and download
                // buttons keep whatever changeStatus gave them.
                button_immediate.Enabled = false;
                button_scheduled.Enabled = false;
            } else {
                button_immediate.Enabled = true;
                button_scheduled.Enabled = true;
            }
        }


        /// <summary>
        /// ProfileEditor opens modally, preloaded with the current profile when there is one. Only
        /// an OK result replaces currentProfile; any other result keeps the old one. changeStatus
        /// runs in both cases, so the button states always follow the profile that is now current.
        /// </summary>
        private void button_selectProfile_Click(object sender, EventArgs e) {
            // プロファイルを選択　ボタンを押したら
            ProfileEditor pe = new ProfileEditor();
            pe.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(pe);

            //前回のプロファイルを読み込む．
            if (MainForm.settings.config.currentProfile != null)
                pe.loadProfile(MainForm.settings.config.currentProfile);

            //プロファイル選択ウィンドウを表示させる．
            pe.ShowDialog(this);

            //プロファイル選択ウィンドウが終了したら
            if (pe.DialogResult == DialogResult.OK) {
                //プロファイル選択ウィンドウからプロファイルを受け取り，現在のプロファイルとする．
                MainForm.settings.config.currentProfile = pe.profile;

            }
            // pe.profile has already been copied above, so disposing the editor here loses
            // nothing.
            pe.Dispose();
            // Main界面に更新
            changeStatus();
        }

        /// <summary>
        /// Passes this control as the owner of the download dialog.
        /// </summary>
        private void getData_Click(object sender, EventArgs e) {
            GetDataDialog.getData(this);
        }

        /// <summary>
        /// Each step can stop the start, in this order: checkProfile returning -1, Cancel on the
        /// confirmation, then setProfile returning -1. MeasurementStartDialog opens only when all
        /// three pass.
        /// </summary>
        private void button_immediate_Click(object sender, EventArgs e) {
            //プロファイルのチェック．
            if (checkProfile() == -1)
                return;

            //確認ダイアログを出す．
            string str = GTrace.Properties.Resources.str_MainForm_StartConfirm + '\n' + GTrace.Properties.Resources.str_GMenStatusView_Option + " : " + Compatible.getOptionDetail(MainForm.settings.config.currentProfile.option);
            // The confirmation text is the start prompt, a newline, and the option label with the
            // detail for currentProfile.option.
            DialogResult res;
            // ダイアルグボックスが帰ってくる結果は変数res
            res = MessageBox.Show(this, str, GTrace.Properties.Resources.str_StartMenu_StartImmediate, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (res == DialogResult.Cancel) {
                return;
            }

            // Confirmation comes before any serial write, so Cancel leaves the device untouched.
            if (setProfile() == -1)
                return;

            //即時開始ダイアログを開く．
            MeasurementStartDialog msd = new MeasurementStartDialog();
            msd.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(msd);
            // The dialog gets the port that setProfile just wrote to, not a new one.
            msd.serialPort = owner.serialPort;
            msd.ShowDialog(this);
            // The dialog's result is not read; the control returns to its idle state either way.
            msd.Dispose();
        }


        /// <summary>
        /// The order is: check the profile, pick a date and time, confirm, reject a past time,
        /// write the profile, send the "l" start-time command, then open MeasurementStartDialog.
        /// For example, a start at 9:05 on 3 March is sent as "l03/03 09:05". Unlike the writes
        /// inside setProfile, that "l" write is not in a try block, so an exception from the port
        /// leaves this handler.
        /// </summary>
        private void button_scheduled_Click(object sender, EventArgs e) {
            //プロファイルのチェック．
            if (checkProfile() == -1)
                return;

            //日付時刻選択ダイアログを出す．
            ScheduledMeasurementDialog smd = new ScheduledMeasurementDialog();
            smd.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(smd);
            smd.ShowDialog(this);
            // Read before Dispose.
            DateTime dt = smd.dateTime;
            // res is reused below for the confirmation result.
            DialogResult res = smd.DialogResult;
            smd.Dispose();

            //キャンセルならば中止．
            if (res == DialogResult.Cancel) {
                return;
            }


            //確認ダイアログを出す．
            string str = GTrace.Properties.Resources.str_MainForm_StartConfirm;
            // Unlike the immediate start, this confirmation does not show the option detail.
            res = MessageBox.Show(this, str, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (res == DialogResult.Cancel)
                return;


            // Checked after both dialogs, against the time at this moment.
            if (dt < DateTime.Now) {
                //エラー．
                //過去の日時が選択実行
                str = GTrace.Properties.Resources.str_StartMenu_Error_PastDate;
                // Returning here comes before setProfile, so nothing has been written to the
                // device. For example, a chosen 10:00 that is confirmed at 10:05 ends here.
                MessageBox.Show(this, str, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            //プロファイルをセットする．
            if (setProfile() == -1)
                return;
            // The scheduled start carries month, day, hour and minute only. It is sent after
            // setProfile, which has already set the device clock.
            owner.serialPort.Write("l" + dt.Month.ToString("00") + "/" + dt.Day.ToString("00") + " " + dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00"));

            //録画待機ダイアログを開く．
            MeasurementStartDialog msd = new MeasurementStartDialog();
            msd.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(msd);
            msd.serialPort = owner.serialPort;
            msd.ShowDialog(this);
            msd.Dispose();
        }

        /// <summary>
        /// True when val has a fractional part: 37.5 gives true and 75 gives false.
        /// </summary>
        private bool isDecimal(double val) {
            // val - Floor(val) is nonzero for any fractional part, including negatives: -1.5 gives
            // -1.5 - (-2) = 0.5. A float argument is widened to double first.
            if ((double)(val - System.Math.Floor(val)) != 0) {
                return true;
            } else {
                return false;
            }
        }


        /// <summary>
        /// Warns about each profile value the connected model cannot take. Cancel on any warning
        /// returns -1; OK accepts the adjusted value. It also sets tmpSampling and tmpFrequency,
        /// which setProfile reads, so this must run first. It needs a non-null currentProfile.
        /// </summary>
        private int checkProfile() {
            // Integer division: gType 2 gives ratio 50 and gType 3 gives 33. A gType of 0 throws
            // here. Thresholds in g are multiplied by ratio and must come out whole and below 100,
            // e.g. 1.5 × 50 = 75.
            int ratio = 100 / MainForm.info.gType;
            //現在のプロファイルの値.
            Settings.Profile p = MainForm.settings.config.currentProfile;

            //エラー文．入力値を対応していない値に変換したときの注意文となる．
            string errorString = "";
            DialogResult res;


            //----------連続計測のチェック.---------------
            // アルファ機・一台のみで連続計測
            if (p.endless == true && MainForm.info.isAlpha == false) {
                // On OK, setProfile later leaves out the endless command for this model
                // (endlessApply is false), so the device keeps its own endless setting.
                errorString = GTrace.Properties.Resources.str_StartMenu_Error_Invalid_Value;
                errorString = string.Format(errorString, MainForm.info.model, GTrace.Properties.Resources.str_GMenStatusView_Endless, GTrace.Properties.Resources.str_Compatible_On, GTrace.Properties.Resources.str_Compatible_Off);
                res = MessageBox.Show(this, errorString, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel) {
                    return -1;
                }
            }



            //----------サンプリング間隔のチェック．---------------
            tmpSampling = p.sampling;
            tmpFrequency = p.frequency;

            // Non-JVQ377 models take no sampling index of 9 or above. They fall back to 6, or to 7
            // when the chosen index is a trace mode, and frequency drops to 0.
            if (p.sampling >= 9 && MainForm.info.isJVQ377 == false) {
                // Example: on a non-JVQ377 model, sampling index 10 becomes 6, or 7 when
                // traceModeList[10] is true. The profile itself stays unchanged; only tmpSampling
                // carries the new value.
                tmpSampling = 6;
                if (Compatible.traceModeList[p.sampling] == true)
                    tmpSampling = 7;
                tmpFrequency = 0;

                // The format arguments are the model, the item label, the profile's original value
                // and the replacement, in that order. The same pattern is used by every warning
                // below.
                errorString = GTrace.Properties.Resources.str_StartMenu_Error_Invalid_Value;
                errorString = string.Format(errorString, MainForm.info.model, GTrace.Properties.Resources.str_GMenStatusView_Sampling,
                                            Compatible.getSamplingRateString(p.sampling), Compatible.getSamplingRateString(tmpSampling)
                                            );

                res = MessageBox.Show(this, errorString, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return -1;
            }

            // JVQ377 takes no sampling index of 3 or below. It falls back to 4, or to 5 for a
            // trace mode.
            if (p.sampling <= 3 && MainForm.info.isJVQ377 == true) {
                // This block and the one above are mutually exclusive through isJVQ377, so at most
                // one sampling warning appears. Example: JVQ377 with index 2 becomes 4, or 5 when
                // index 2 is a trace mode.
                tmpSampling = 4;
                if (Compatible.traceModeList[p.sampling] == true)
                    tmpSampling = 5;
                tmpFrequency = 0;

                errorString = GTrace.Properties.Resources.str_StartMenu_Error_Invalid_Value;
                errorString = string.Format(errorString, MainForm.info.model, GTrace.Properties.Resources.str_GMenStatusView_Sampling,
                                            Compatible.getSamplingRateString(p.sampling), Compatible.getSamplingRateString(tmpSampling)
                                            );

                res = MessageBox.Show(this, errorString, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return -1;

            }

            // Only JVQ377 uses a frequency other than 0.
            if (tmpFrequency != 0 && MainForm.info.isJVQ377 == false) {
                // This tests tmpFrequency after the sampling fallbacks. On a non-JVQ377 model
                // whose index was 9 or above, the frequency is already 0, so this warning appears
                // only when the index was below 9 and a nonzero frequency was chosen. The message
                // names the original frequency from the list for p.sampling.
                tmpFrequency = 0;

                errorString = GTrace.Properties.Resources.str_StartMenu_Error_Invalid_Value;
                errorString = string.Format(errorString, MainForm.info.model, GTrace.Properties.Resources.str_GMenStatusView_Frequency,
                                            Compatible.getFrequencyList(p.sampling)[p.frequency],
                                            GTrace.Properties.Resources.str_Compatible_Default
                                            );
                res = MessageBox.Show(this, errorString, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return -1;
            }

            //----------閾値のチェック．---------------

            // Rounded to 3 places so float error (0.3 × 50 = 15.000001) counts as a whole step.
            float _tmpThreshold = (float)System.Math.Round(p.threshold * ratio, 3);
            // Hazard is scaled and rounded the same way as the threshold above.
            float _tmpHazard = (float)System.Math.Round(p.hazard * ratio, 3);

            // Example with ratio 50: 2.5 becomes 125, is clamped to 99, and is shown back as 99 /
            // 50 = 1.98. 0.75 becomes 37.5 and is truncated to 37.
            if (isDecimal(_tmpThreshold) || _tmpThreshold >= 100) {
                // Anything from 99 upward that is not whole also ends at 99. 99.5 is not 100 or
                // more but is fractional, so it is truncated to 99, and exactly 100 is clamped to
                // 99.
                if (_tmpThreshold >= 100) _tmpThreshold = 99;
                _tmpThreshold = (int)_tmpThreshold;

                errorString = GTrace.Properties.Resources.str_StartMenu_Error_Invalid_Value;
                // The replacement is shown in g as _tmpThreshold / ratio. With gType 3 (ratio 33),
                // a threshold of 1 g gives 33, which is whole, so no warning appears.
                errorString = string.Format(errorString, MainForm.info.model, GTrace.Properties.Resources.str_GMenStatusView_Threshold, p.threshold, _tmpThreshold / ratio);
                res = MessageBox.Show(this, errorString, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return -1;
            }

            errorString = "";
            if (isDecimal(_tmpHazard) || _tmpHazard >= 100) {
                if (_tmpHazard >= 100) _tmpHazard = 99;
                _tmpHazard = (int)_tmpHazard;

                errorString = GTrace.Properties.Resources.str_StartMenu_Error_Invalid_Value;
                errorString = string.Format(errorString, MainForm.info.model, GTrace.Properties.Resources.str_GMenStatusView_Hazard, p.hazard, _tmpHazard / ratio);
                res = MessageBox.Show(this, errorString, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return -1;
            }


            //----------No のチェック．---------------
            int _TmpID = p.id;

            // Non-JVQ377 IDs are sent as two digits, so the largest is 99.
            if (MainForm.info.isJVQ377 == false && _TmpID >= 100) {
                // Example: ID 150 becomes 99. JVQ377 IDs are not capped here because setProfile
                // sends them with three digits.
                _TmpID = 99;

                errorString = GTrace.Properties.Resources.str_StartMenu_Error_Invalid_Value;
                errorString = string.Format(errorString, MainForm.info.model, GTrace.Properties.Resources.str_GMenStatusView_No, p.id, _TmpID);
                res = MessageBox.Show(this, errorString, GTrace.Properties.Resources.appTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return -1;
            }

            // Zero means every check passed or the user chose OK on each warning. The profile is
            // never modified: only tmpSampling and tmpFrequency carry over, and setProfile
            // recomputes the threshold, hazard, ID and endless adjustments on its own.
            return 0;
        }


        //編集した内容確定．
        private int setProfile() {
            // Writes the current profile to the device as a sequence of commands. The threshold,
            // hazard, ID and endless adjustments here repeat the ones in checkProfile, so a change
            // to one method must be copied to the other, or the warning shown will not match what
            // is sent. It relies on tmpSampling and tmpFrequency from a checkProfile call made
            // earlier in the same handler.
            int ratio = 100 / MainForm.info.gType;
            //現在のプロファイルの値.
            Settings.Profile p = MainForm.settings.config.currentProfile;


            //閾値を整数に変換する．
            float _tmpThreshold = (float)System.Math.Round(p.threshold * ratio, 3);
            float _tmpHazard = (float)System.Math.Round(p.hazard * ratio, 3);
            // Becomes false only for an endless profile on a non-alpha model; in that case the
            // endless command is not sent at all.
            bool endlessApply = true;
            int _tmpId = p.id;

            if (p.endless == true && MainForm.info.isAlpha == false) {
                endlessApply = false;
            }


            // Same clamp as checkProfile: 2.5 g at ratio 50 is sent as 99, and 37.5 is sent as 37.
            if (isDecimal(_tmpThreshold) || _tmpThreshold >= 100) {
                if (_tmpThreshold >= 100) _tmpThreshold = 99;
                _tmpThreshold = (int)_tmpThreshold;
            }

            if (isDecimal(_tmpHazard) || _tmpHazard >= 100) {
                if (_tmpHazard >= 100) _tmpHazard = 99;
                _tmpHazard = (int)_tmpHazard;
            }

            // Mirrors the two-digit ID cap applied for non-JVQ377 models in checkProfile.
            if (MainForm.info.isJVQ377 == false && 100 <= _tmpId) {
                _tmpId = 99;
            }
            // Any exception in the block, from the port or from a table index, turns into -1.
            // Commands written before the failure stay sent, and the callers return without
            // showing a message.
            try {
                // Indexed by tmpSampling as adjusted by checkProfile, not by p.sampling.
                owner.serialPort.Write("i" + Compatible.vlToSerialSamplingRate[tmpSampling]);
                // The interval index is the profile's own value; checkProfile does not adjust it.
                owner.serialPort.Write("j" + Compatible.vlToSerialInterval[p.interval]);
                if (MainForm.info.isJVQ377) {
                    // things for JVQ377
                    owner.serialPort.Write(Compatible.afSettingList[tmpSampling, tmpFrequency]);
                    owner.serialPort.Write(Compatible.dfSettingList[tmpSampling, tmpFrequency]);


                    // The LCD option is padded to two digits, so 3 is sent as "OY03".
                    owner.serialPort.Write("OY" + p.lcdOption.ToString("00"));
                }
                // Each value here is whole and below 100 by now, and "00" pads it, so 5 is sent as
                // "05".
                owner.serialPort.Write("d" + _tmpThreshold.ToString("00"));
                owner.serialPort.Write(p.detectShock ? "k1" : "k0");
                // JVQ377 takes "Y" with three digits and other models take "N" with two, so ID 7
                // is sent as "Y007" or "N07". This matches the cap of 99 applied above.
                if (MainForm.info.isJVQ377)
                    owner.serialPort.Write("Y" + _tmpId.ToString("000"));
                else
                    owner.serialPort.Write("N" + _tmpId.ToString("00"));
                if (endlessApply)
                    owner.serialPort.Write(p.endless ? "Oz01" : "Oz00");
                // The hazard is clamped like the threshold above, so it is always two digits here.
                owner.serialPort.Write("Ox" + _tmpHazard.ToString("00"));

                //日時
                //現在の設定時刻を送る．
                DateTime now = DateTime.Now;
                // The device clock is set to PC time as "s" + year + " MM/dd HH:mm:ss".
                owner.serialPort.Write("s" + now.Year.ToString() + " " + now.Month.ToString("00") + "/" + now.Day.ToString("00") + " " +
                    now.Hour.ToString("00") + ":" + now.Minute.ToString("00") + ":" + now.Second.ToString("00"));

                //実施オプション
                owner.serialPort.Write("w" + p.option.ToString("00"));

                // The option command "w" is the last write, so success means every command was
                // written without an exception.
                return 0;
            } catch {
                // No rollback happens on failure; the caller's handler simply returns.
                return -1;
            }
        }

        /// <summary>
        /// The flow is: a settings dialog supplies maxTime, a new LogDataList replaces owner.list,
        /// and OnlineMeasurementDialog records into it over the same serial port. An OK result then
        /// switches to view mode with that list.
        /// </summary>
        private void button_online_Click(object sender, EventArgs e) {
            // Does nothing unless connected, even though the button is also disabled in that
            // state.
            if (MainForm.stat != ConnectStatus.CONNECTED) return;
            // 結線設定
            OnlineMeasurementSettingDialog omsw = new OnlineMeasurementSettingDialog();
            omsw.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(omsw);
            omsw.ShowDialog(this);
            if (omsw.DialogResult == DialogResult.Cancel) { //キャンセルならば中止．
                // Cancel disposes the settings dialog here, because the normal path disposes it
                // only after reading result.
                omsw.Dispose();
                return;
            }
            // Read before Dispose.
            int maxTime = omsw.result;
            omsw.Dispose();

            OnlineMeasurementDialog omd = new OnlineMeasurementDialog();
            // A fresh list replaces owner.list, and the dialog fills it. After OK the viewer shows
            // it under a name that starts with today's date.
            owner.list = new LogDataList();
            omd.StartPosition = FormStartPosition.CenterParent;
            MainForm.setWindowFont(omd);
            // ↑ウィンドウの位置決め
            omd.maxTime = maxTime;
            omd.serialPort = owner.serialPort;
            omd.logList = owner.list;
            omd.ShowDialog(this);
            // 結線計測
            if (omd.DialogResult == DialogResult.OK) {
                // The mode changes to view first, then listApply loads the list with a name made
                // of an eight-digit yyyyMMdd date and the resource suffix.
                owner.changeMode(Mode.VIEW);
                DateTime dt = DateTime.Now;
                owner.listApply(dt.ToString("yyyyMMdd") + GTrace.Properties.Resources.str_StartMenu_OnlineData, true);
            }
            // omd is disposed whatever its result, after the result has been read.
            omd.Dispose();
        }

        /// <summary>
        /// Switches to view mode even when no device is connected; this button is not enabled or
        /// disabled by changeStatus.
        /// </summary>
        private void button_viewMode_Click(object sender, EventArgs e) {
            //データを開く．
            owner.changeMode(Mode.VIEW);
        }


        /// <summary>
        /// Only CONNECTED and NOT_CONNECTED change the controls. PORT_BUSY and NOT_FOUND keep the
        /// previous state.
        /// </summary>
        internal void changeStatus() {
            // All five buttons react only to CONNECTED and NOT_CONNECTED. The profile button is
            // never disabled here.
            switch (MainForm.stat) {
                case ConnectStatus.CONNECTED:
                    button_immediate.Enabled = true;
                    button_scheduled.Enabled = true;
                    button_online.Enabled = true;
                    button_getData.Enabled = true;
                    button_getData.UseSubText = true;
                    // The download button's sub text shows the record count that MainForm.info
                    // holds at the time of the call.
                    button_getData.SubText = GTrace.Properties.Resources.str_MainForm_DataNum + " : " + MainForm.info.count;
                    statusLabel.Text = GTrace.Properties.Resources.str_MainForm_Connected;
                    statusLabel.Image = GTrace.Properties.Resources.setsuzoku_on;
                    // Must stay after the enabling lines above, so a missing profile disables the
                    // start buttons again.
                    renewSelectedProfile();
                    break;
                case ConnectStatus.NOT_CONNECTED:
                    button_immediate.Enabled = false;
                    button_scheduled.Enabled = false;
                    button_online.Enabled = false;
                    button_getData.Enabled = false;
                    // Sub text is turned off and cleared, so a stale count is not shown after a
                    // disconnect.
                    button_getData.UseSubText = false;
                    button_getData.SubText = "";
                    statusLabel.Text = GTrace.Properties.Resources.str_MainForm_Disconnected;
                    statusLabel.Image = GTrace.Properties.Resources.setsuzoku_off;
                    break;
                case ConnectStatus.PORT_BUSY:
                    break;
                case ConnectStatus.NOT_FOUND:
                    break;
            }
            // Runs for every state, including the two that change nothing.
            tableLayoutPanel.Refresh();
        }

        /// <summary>
        /// Only repaints the panel; no control state changes.
        /// </summary>
        internal void renewTitlePanel() {
            tableLayoutPanel.Refresh();
        }

        /// <summary>
        /// colors2 needs at least 6 entries: 0 background, 1 hover, 2 pressed and disabled, 3 label
        /// and panel background, 4 button text, 5 label text.
        /// </summary>
        internal void applyCustomColor() {
            // Only direct children of the panel are recolored, and the index names come from
            // StartMenuColor. The disabled color shares the pressed-color slot (index 2), as the
            // summary above notes.
            Color[] cs = MainForm.settings.config.colors2;
            foreach (Control item in tableLayoutPanel.Controls) {
                NopperiButton button = item as NopperiButton;
                if (button != null) {
                    button.BackgroundColor = cs[StartMenuColor.BUTTON];
                    button.OverColor = cs[StartMenuColor.BUTTON_OVERED];
                    button.PressedColor = cs[StartMenuColor.BUTTON_PUSHED];
                    button.ForeColor = cs[StartMenuColor.BUTTON_TEXT];
                    button.DisabledColor= cs[StartMenuColor.BUTTON_DISABLED];
                } else {
                    NopperiLabel label = item as NopperiLabel;
                    if (label != null) {
                        label.BackgroundColor = cs[StartMenuColor.GUIDE];
                        label.ForeColor = cs[StartMenuColor.GUIDE_TEXT];
                    }
                }
            }
            // Both the panel and the control get the background color, so any area the panel does
            // not cover matches it.
            tableLayoutPanel.BackColor = cs[StartMenuColor.BACKGROUND];
            this.BackColor = cs[StartMenuColor.BACKGROUND];
            tableLayoutPanel.Refresh();
        }

        /// <summary>
        /// Only visibility changes; whether the online button is enabled is still decided by
        /// changeStatus.
        /// </summary>
        public void applyEasyMode() {
            // The online button is visible only when easyMode is false.
            bool isSimple = !MainForm.settings.config.easyMode;
            button_online.Visible= isSimple;

        }

        /// <summary>
        /// components is disposed only when disposing is true and it is not null, then base
        /// disposal releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //中の処理．
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartMenu));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.status = new GTrace.GMenStatusView();
            this.statusLabel = new NopperiControls.NopperiLabel();
            this.button_selectProfile = new NopperiControls.NopperiButton();
            this.button_immediate = new NopperiControls.NopperiButton();
            this.button_scheduled = new NopperiControls.NopperiButton();
            this.button_online = new NopperiControls.NopperiButton();
            this.button_getData = new NopperiControls.NopperiButton();
            this.button_viewMode = new NopperiControls.NopperiButton();
            this.label_copyright = new NopperiControls.NopperiLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AccessibleDescription = null;
            this.tableLayoutPanel.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.BackgroundImage = null;
            this.tableLayoutPanel.Controls.Add(this.status, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.statusLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.button_selectProfile, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.button_immediate, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.button_scheduled, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.button_online, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.button_getData, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.button_viewMode, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.label_copyright, 0, 7);
            this.tableLayoutPanel.Font = null;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // status
            // 
            this.status.AccessibleDescription = null;
            this.status.AccessibleName = null;
            resources.ApplyResources(this.status, "status");
            this.status.Font = null;
            this.status.ForeColor = System.Drawing.Color.White;
            this.status.Image = global::GTrace.Properties.Resources.setsuzoku_off;
            this.status.Name = "status";
            this.tableLayoutPanel.SetRowSpan(this.status, 5);
            // 
            // statusLabel
            // 
            this.statusLabel.AccessibleDescription = null;
            this.statusLabel.AccessibleName = null;
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(63)))));
            this.statusLabel.Font = null;
            this.statusLabel.FontSize = 10;
            this.statusLabel.ForeColor = System.Drawing.Color.White;
            this.statusLabel.Image = global::GTrace.Properties.Resources.setsuzoku_off;
            this.statusLabel.Name = "statusLabel";
            // 
            // button_selectProfile
            // 
            this.button_selectProfile.AccessibleDescription = null;
            this.button_selectProfile.AccessibleName = null;
            resources.ApplyResources(this.button_selectProfile, "button_selectProfile");
            this.button_selectProfile.AnimatedImage = null;
            this.button_selectProfile.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_selectProfile.BackgroundImage = null;
            this.button_selectProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_selectProfile.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.button_selectProfile.DisabledImage = null;
            this.button_selectProfile.Font = null;
            this.button_selectProfile.FontSize = 9;
            this.button_selectProfile.ForeColor = System.Drawing.Color.White;
            this.button_selectProfile.Name = "button_selectProfile";
            this.button_selectProfile.OverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(182)))), ((int)(((byte)(216)))));
            this.button_selectProfile.PressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_selectProfile.SubText = "適用中のプロファイル：なし";
            this.button_selectProfile.SubTextEn = "";
            this.button_selectProfile.UseSubText = false;
            this.button_selectProfile.UseVisualStyleBackColor = true;
            this.button_selectProfile.Click += new System.EventHandler(this.button_selectProfile_Click);
            // 
            // button_immediate
            // 
            this.button_immediate.AccessibleDescription = null;
            this.button_immediate.AccessibleName = null;
            resources.ApplyResources(this.button_immediate, "button_immediate");
            this.button_immediate.AnimatedImage = global::GTrace.Properties.Resources.icon_run_anime;
            this.button_immediate.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_immediate.BackgroundImage = null;
            this.button_immediate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_immediate.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.button_immediate.DisabledImage = global::GTrace.Properties.Resources.batsu;
            this.button_immediate.Font = null;
            this.button_immediate.FontSize = 9;
            this.button_immediate.ForeColor = System.Drawing.Color.White;
            this.button_immediate.Image = global::GTrace.Properties.Resources.icon_run;
            this.button_immediate.Name = "button_immediate";
            this.button_immediate.OverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(182)))), ((int)(((byte)(216)))));
            this.button_immediate.PressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.tableLayoutPanel.SetRowSpan(this.button_immediate, 2);
            this.button_immediate.SubText = "USBケーブルをはずして測定";
            this.button_immediate.SubTextEn = "Measurement with USB cable disconnected\r\n";
            this.button_immediate.UseSubText = true;
            this.button_immediate.UseVisualStyleBackColor = true;
            this.button_immediate.Click += new System.EventHandler(this.button_immediate_Click);
            // 
            // button_scheduled
            // 
            this.button_scheduled.AccessibleDescription = null;
            this.button_scheduled.AccessibleName = null;
            resources.ApplyResources(this.button_scheduled, "button_scheduled");
            this.button_scheduled.AnimatedImage = null;
            this.button_scheduled.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_scheduled.BackgroundImage = null;
            this.button_scheduled.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_scheduled.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.button_scheduled.DisabledImage = global::GTrace.Properties.Resources.batsu;
            this.button_scheduled.FontSize = 7;
            this.button_scheduled.ForeColor = System.Drawing.Color.White;
            this.button_scheduled.Image = global::GTrace.Properties.Resources.sokutei_yoyaku2;
            this.button_scheduled.Name = "button_scheduled";
            this.button_scheduled.OverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(182)))), ((int)(((byte)(216)))));
            this.button_scheduled.PressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_scheduled.SubText = "USBケーブルをはずして測定";
            this.button_scheduled.SubTextEn = "Measurement with USB cable disconnected\r\n";
            this.button_scheduled.UseSubText = true;
            this.button_scheduled.UseVisualStyleBackColor = true;
            this.button_scheduled.Click += new System.EventHandler(this.button_scheduled_Click);
            // 
            // button_online
            // 
            this.button_online.AccessibleDescription = null;
            this.button_online.AccessibleName = null;
            resources.ApplyResources(this.button_online, "button_online");
            this.button_online.AnimatedImage = global::GTrace.Properties.Resources.sokutei_tunagete2;
            this.button_online.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_online.BackgroundImage = null;
            this.button_online.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_online.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.button_online.DisabledImage = global::GTrace.Properties.Resources.batsu;
            this.button_online.FontSize = 7;
            this.button_online.ForeColor = System.Drawing.Color.White;
            this.button_online.Image = global::GTrace.Properties.Resources.sokutei_tunagete21;
            this.button_online.Name = "button_online";
            this.button_online.OverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(182)))), ((int)(((byte)(216)))));
            this.button_online.PressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_online.SubText = "USBケーブルをつなげたまま測定";
            this.button_online.SubTextEn = "Measurement with the USB cable connected\r\n";
            this.button_online.UseSubText = true;
            this.button_online.UseVisualStyleBackColor = true;
            this.button_online.Click += new System.EventHandler(this.button_online_Click);
            // 
            // button_getData
            // 
            this.button_getData.AccessibleDescription = null;
            this.button_getData.AccessibleName = null;
            resources.ApplyResources(this.button_getData, "button_getData");
            this.button_getData.AnimatedImage = global::GTrace.Properties.Resources.icon_dl_anime;
            this.button_getData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_getData.BackgroundImage = null;
            this.button_getData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_getData.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.button_getData.DisabledImage = global::GTrace.Properties.Resources.batsu;
            this.button_getData.Font = null;
            this.button_getData.FontSize = 9;
            this.button_getData.ForeColor = System.Drawing.Color.White;
            this.button_getData.Image = global::GTrace.Properties.Resources.icon_dl;
            this.button_getData.Name = "button_getData";
            this.button_getData.OverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(182)))), ((int)(((byte)(216)))));
            this.button_getData.PressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_getData.SubText = null;
            this.button_getData.SubTextEn = "";
            this.button_getData.UseSubText = false;
            this.button_getData.UseVisualStyleBackColor = true;
            this.button_getData.Click += new System.EventHandler(this.getData_Click);
            // 
            // button_viewMode
            // 
            this.button_viewMode.AccessibleDescription = null;
            this.button_viewMode.AccessibleName = null;
            resources.ApplyResources(this.button_viewMode, "button_viewMode");
            this.button_viewMode.AnimatedImage = global::GTrace.Properties.Resources.icon_gra_anime;
            this.button_viewMode.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.button_viewMode.BackgroundImage = null;
            this.button_viewMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_viewMode.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.button_viewMode.DisabledImage = global::GTrace.Properties.Resources.batsu;
            this.button_viewMode.Font = null;
            this.button_viewMode.FontSize = 9;
            this.button_viewMode.ForeColor = System.Drawing.Color.White;
            this.button_viewMode.Image = global::GTrace.Properties.Resources.icon_gra;
            this.button_viewMode.Name = "button_viewMode";
            this.button_viewMode.OverColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(182)))), ((int)(((byte)(216)))));
            this.button_viewMode.PressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(185)))));
            this.tableLayoutPanel.SetRowSpan(this.button_viewMode, 2);
            this.button_viewMode.SubText = null;
            this.button_viewMode.SubTextEn = "";
            this.button_viewMode.UseSubText = true;
            this.button_viewMode.UseVisualStyleBackColor = true;
            this.button_viewMode.Click += new System.EventHandler(this.button_viewMode_Click);
            // 
            // label_copyright
            // 
            this.label_copyright.AccessibleDescription = null;
            this.label_copyright.AccessibleName = null;
            resources.ApplyResources(this.label_copyright, "label_copyright");
            this.label_copyright.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(63)))));
            this.tableLayoutPanel.SetColumnSpan(this.label_copyright, 2);
            this.label_copyright.Font = null;
            this.label_copyright.FontSize = 7;
            this.label_copyright.ForeColor = System.Drawing.Color.White;
            this.label_copyright.Name = "label_copyright";
            // 
            // StartMenu
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(63)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = null;
            this.Name = "StartMenu";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
