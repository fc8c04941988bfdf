/*
 * Shows a placeholder label over an empty, unfocused text box without putting it into Text. The
 * label fills the control and is refreshed on handle creation, text changes and focus changes, so
 * its visibility, colors and text follow the box's state, with WatermarkTextEn used when English
 * mode is on and it is set.
 */
using System;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// 空のときに入力のヒントを表示するテキストボックス。ヒントは Text には入らない。
    /// </summary>
    public class HintableTextBox : TextBox
    {
        private Label hint = new Label();

        public string WatermarkText { get; set; }
        public string WatermarkTextEn { get; set; }

        public HintableTextBox()
        {
            hint.Dock = DockStyle.Fill;
            // Clicking the label would otherwise take the click away from the box, so it hands
            // focus to the box, and the focus change then hides the hint.
            hint.Click += delegate { Focus(); };
            Controls.Add(hint);
        }

        private void renewHint()
        {
            hint.ForeColor = ForeColor;
            hint.BackColor = BackColor;
            hint.Text = (MainForm.isEnglishMode() && !string.IsNullOrEmpty(WatermarkTextEn)) ? WatermarkTextEn : WatermarkText;
            hint.Visible = Text == "" && !Focused;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            renewHint();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            renewHint();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            renewHint();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            renewHint();
        }
    }
}
