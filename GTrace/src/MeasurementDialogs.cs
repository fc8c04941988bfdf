/*
 * Provides three measurement dialogs: one waits for the logger to be unplugged after settings are
 * sent, one picks a scheduled start time and one picks the online measurement time limit. The wait
 * dialog polls the serial port on a timer that runs only between Shown and FormClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// 設定を送ったあと、USB ケーブルを外すよう案内する。Gメンが外れたら自動で閉じる。
    /// </summary>
    public class MeasurementStartDialog : Form
    {
        /// <summary>
        /// Assigned by the caller before showing; while it is null, the first tick closes the
        /// dialog.
        /// </summary>
        public CustomSerialPort serialPort;
        private Label label;
        private Button button_close;
        private Timer timer;

        public MeasurementStartDialog()
        {
            label = new Label();
            button_close = new Button();
            timer = new Timer();

            label.Text = "設定を送信しました。\nUSBケーブルをはずしてください。";
            label.Image = Properties.Resources.sokutei_ima;
            label.ImageAlign = ContentAlignment.MiddleLeft;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Location = new Point(8, 8);
            label.Size = new Size(344, 80);

            button_close.Text = "閉じる";
            button_close.DialogResult = DialogResult.Cancel;
            button_close.Location = new Point(268, 96);
            button_close.Size = new Size(84, 30);

            timer.Interval = 500;
            timer.Tick += timer_Tick;

            ClientSize = new Size(360, 128);
            Controls.Add(label);
            Controls.Add(button_close);
            CancelButton = button_close;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Text = Properties.Resources.appTitle;
            Shown += delegate { timer.Start(); };
            FormClosed += delegate { timer.Stop(); };
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Every 500 ms, a missing port or a checkAvailable result of -1 stops polling and sets
            // DialogResult to OK, which closes the modal dialog; the Close button returns Cancel
            // instead, so the caller can tell the two outcomes apart.
            if (serialPort == null || serialPort.checkAvailable() == -1)
            {
                timer.Stop();
                DialogResult = DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// 予約測定の開始日時を選ぶ
    /// </summary>
    public class ScheduledMeasurementDialog : OkCancelDialog
    {
        private DateTimePicker picker;

        public ScheduledMeasurementDialog()
        {
            picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "yyyy/MM/dd HH:mm";
            picker.ShowUpDown = true;
            DateTime next = DateTime.Now.AddHours(1);
            // Defaults to the start of the hour one hour ahead: at 14:20 and at 14:59 the picker
            // shows 15:00.
            picker.Value = new DateTime(next.Year, next.Month, next.Day, next.Hour, 0, 0);
            picker.Location = new Point(8, 8);
            picker.Size = new Size(200, 24);
            Controls.Add(picker);
            placeButtons(228, 78);
        }

        public DateTime dateTime
        {
            get { return picker.Value; }
            set { picker.Value = value; }
        }
    }

    /// <summary>
    /// オンライン測定の最長時間 (秒) を決める
    /// </summary>
    public class OnlineMeasurementSettingDialog : OkCancelDialog
    {
        private NumericUpDown numericUpDown_time;

        public OnlineMeasurementSettingDialog()
        {
            Label label = new Label();
            numericUpDown_time = new NumericUpDown();
            label.Text = "最長測定時間 (秒)";
            label.Location = new Point(8, 12);
            label.AutoSize = true;
            numericUpDown_time.Minimum = 1;
            numericUpDown_time.Maximum = 3600;
            numericUpDown_time.Value = 60;
            numericUpDown_time.Location = new Point(128, 8);
            numericUpDown_time.Size = new Size(80, 24);
            Controls.Add(label);
            Controls.Add(numericUpDown_time);
            placeButtons(228, 78);
        }

        public int result
        {
            // NumericUpDown keeps the value within 1 to 3600 and, with no decimal places, whole,
            // so the cast yields seconds directly, 60 by default.
            get { return (int)numericUpDown_time.Value; }
        }
    }
}
