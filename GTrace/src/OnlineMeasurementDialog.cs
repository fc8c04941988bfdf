/*
 * Runs a measurement while the logger stays connected: Shown triggers start, which sends R, then a
 * 100 ms timer turns serial text into records until maxTime elapses, Stop is pressed or the form
 * closes. finish sends Q, reads the last lines and stamps the list with the online sampling rate
 * and device info. serialPort, logList and maxTime must be set before the dialog is shown.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// USB で接続したままの測定。Gメンのオンラインデータ ("R" で開始、"Q" で停止、
    /// CustomSerialPort 参照) を logList に記録する。
    /// </summary>
    public class OnlineMeasurementDialog : Form
    {
        public int maxTime;
        public CustomSerialPort serialPort;
        public LogDataList logList;

        private Label label_status;
        private Button button_stop;
        private Timer timer;
        private DateTime startTime;
        /// <summary>
        /// Holds the trailing incomplete line between reads.
        /// </summary>
        private string buffer = "";
        private bool running;

        public OnlineMeasurementDialog()
        {
            label_status = new Label();
            button_stop = new Button();
            timer = new Timer();

            label_status.Image = Properties.Resources.sokutei_tunagete;
            label_status.ImageAlign = ContentAlignment.MiddleLeft;
            label_status.TextAlign = ContentAlignment.MiddleRight;
            label_status.Location = new Point(8, 8);
            label_status.Size = new Size(344, 80);
            label_status.Text = Properties.Resources.str_OnlineMeasurementDialog_Start;

            button_stop.Text = "停止";
            button_stop.Location = new Point(268, 96);
            button_stop.Size = new Size(84, 30);
            button_stop.Click += button_stop_Click;

            timer.Interval = 100;
            timer.Tick += timer_Tick;

            ClientSize = new Size(360, 128);
            Controls.Add(label_status);
            Controls.Add(button_stop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Text = Properties.Resources.appTitle;
            Shown += delegate { start(); };
            FormClosing += delegate { if (running) finish(Properties.Resources.str_OnlineMeasurementDialog_Break); };
        }

        internal void start()
        {
            // Discards input that arrived before the start command so stale lines are not
            // recorded.
            serialPort.ReadExisting();
            serialPort.Write("R");
            startTime = DateTime.Now;
            running = true;
            label_status.Text = Properties.Resources.str_OnlineMeasurementDialog_Running;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            read();
            // With maxTime 60 the measurement ends on the first tick at or after 60 s of
            // wall-clock time.
            if ((DateTime.Now - startTime).TotalSeconds >= maxTime)
            {
                finish(Properties.Resources.str_OnlineMeasurementDialog_Finished);
            }
        }

        /// <summary>
        /// 届いた行を記録にする。時刻は開始時刻からオンラインのサンプリング間隔で数える。
        /// </summary>
        internal void read()
        {
            buffer += serialPort.ReadExisting();
            string[] lines = buffer.Split('\n');
            // The piece after the final newline may be a partial line, so it is kept and completed
            // by the next read.
            buffer = lines[lines.Length - 1];
            double step = 1000.0 / Compatible.samplingRateList[Compatible.onlineSamplingRate];
            for (int i = 0; i < lines.Length - 1; i++)
            {
                string[] v = lines[i].Trim('\r').Split(',');
                // Only lines of exactly six comma fields starting with L become records; all
                // others are skipped.
                if (v.Length != 6 || v[0] != "L") continue;
                Record record = new Record();
                // Timestamps come from the record count, not arrival time: at 50 samples per
                // second the step is 20 ms, so the record added when count is 10 gets startTime
                // plus 200 ms.
                record.dateTime = startTime.AddMilliseconds(step * logList.count);
                for (int c = 0; c < 3; c++)
                {
                    record.data[c] = double.Parse(v[c + 1], CultureInfo.InvariantCulture);
                }
                // Fields 1 to 3 fill data[0..2], data[3] is computed from them, and fields 4 and 5
                // go to data[4] and data[5]; the invariant culture makes the period the decimal
                // separator.
                record.data[3] = record.calcResultant();
                record.data[4] = double.Parse(v[4], CultureInfo.InvariantCulture);
                record.data[5] = double.Parse(v[5], CultureInfo.InvariantCulture);
                logList.add(record);
            }
            if (running)
            {
                label_status.Text = Properties.Resources.str_OnlineMeasurementDialog_Running + "\n" + logList.count;
            }
        }

        internal void finish(string status)
        {
            timer.Stop();
            // running is cleared before the final read so read leaves the label alone and the
            // final status set below wins.
            running = false;
            try
            {
                serialPort.Write("Q");
                read();
            }
            catch (Exception e)
            {
                // A port that is already closed or unplugged raises InvalidOperationException or
                // IOException; those are swallowed so the records collected so far are still
                // finalized, while other exceptions propagate.
                if (!(e is InvalidOperationException || e is System.IO.IOException)) throw;
            }
            logList._samplingRate = Compatible.onlineSamplingRate;
            logList.gMenInfo = MainForm.info;
            logList.calcTimeIndex();
            label_status.Text = status + "\n" + logList.count;
            button_stop.Text = "OK";
        }

        private void button_stop_Click(object sender, EventArgs e)
        {
            if (running)
            {
                finish(Properties.Resources.str_OnlineMeasurementDialog_Break);
                return;
            }
            // After finishing, the same button closes the dialog: OK when at least one record was
            // collected, otherwise Cancel.
            DialogResult = logList.count > 0 ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
