/*
 * Plays back a data view by moving its selection along the records' own timeline: a 50 ms timer
 * advances a play position by the real time elapsed and selects the record at that position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// グラフの選択位置をデータの時刻どおりに進めて再生する小窓
    /// </summary>
    public class PlayDialog : Form
    {
        private DataView view;
        private Button button_play;
        private CheckBox checkBox_speedUp;
        private Timer timer;
        private DateTime lastTick;
        private double playTicks;

        public PlayDialog(DataView view)
        {
            this.view = view;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            button_play = new Button();
            checkBox_speedUp = new CheckBox();
            timer = new Timer();

            button_play.Image = Properties.Resources.PlayHS;
            button_play.ImageAlign = ContentAlignment.MiddleLeft;
            button_play.Text = Properties.Resources.str_PlayDialog_Play;
            button_play.Location = new Point(8, 8);
            button_play.Size = new Size(100, 28);
            button_play.Click += button_play_Click;

            checkBox_speedUp.Text = Properties.Resources.str_PlayDialog_SpeedUp;
            checkBox_speedUp.Location = new Point(116, 12);
            checkBox_speedUp.AutoSize = true;

            timer.Interval = 50;
            timer.Tick += timer_Tick;

            ClientSize = new Size(240, 44);
            Controls.Add(button_play);
            Controls.Add(checkBox_speedUp);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = Properties.Resources.str_PlayDialog_Play;
            FormClosed += delegate { timer.Stop(); };
        }

        private void button_play_Click(object sender, EventArgs e)
        {
            if (timer.Enabled)
            {
                timer.Stop();
                return;
            }
            LogDataList list = view.getDataList();
            int index = view.getSelectedIndex();
            // With no selection or the last record selected, playback restarts from the first
            // record.
            if (index < 0 || index >= list.count - 1) index = 0;
            view.selectRecord(index);
            playTicks = list[index].relativeTicks;
            lastTick = DateTime.Now;
            timer.Start();
        }

        /// <summary>
        /// 経過した実時間ぶん (早送りは 10 倍) 再生位置を進め、その時刻のレコードを選ぶ。
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            LogDataList list = view.getDataList();
            DateTime now = DateTime.Now;
            // DateTime ticks are 100 ns units matched against relativeTicks; 50 ms of wall time
            // adds 500000 ticks, or 5000000 with speed-up.
            playTicks += (now - lastTick).Ticks * (checkBox_speedUp.Checked ? 10 : 1);
            lastTick = now;
            int index = list.getRecordFromTimeline((long)playTicks);
            if (index != view.getSelectedIndex()) view.selectRecord(index);
            // Playback stops by itself once the last record is reached.
            if (index >= list.count - 1) timer.Stop();
        }
    }
}
