/*
 * Owner-drawn button that paints everything itself: a background chosen by enabled, pressed and
 * hover state, a border blended with the configured start-menu background, an icon scaled to the
 * button height, and a bold caption with optional sub text sized from MainForm.width. Mouse enter
 * and leave handlers set the state flags and start or stop the timer; each tick advances count and
 * repaints, and OnPaint uses count to pick the frame of the animated icon while hovered. The
 * colors and texts are plain properties read only during painting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using GTrace;

namespace NopperiControls
{
    public class NopperiButton : Button
    {
        private System.ComponentModel.IContainer components;

        #region Member Variables
        /// <summary>
        /// Default fill colors per state; they are only read in OnPaint, and their setters do not
        /// invalidate, so a change shows at the next repaint.
        /// </summary>
        Color backgroundColor = Color.FromArgb( 193, 185, 185 );
        Color overColor = Color.FromArgb( 224, 220, 220 );
        Color pressedColor = Color.FromArgb( 158, 151, 151 );
        Color disabledColor = Color.FromArgb( 127, 122, 122 );

        string subTextEn = "";
        int fontSize = 9;

        /// <summary>
        /// No interval is set here, so it ticks at the Timer's default interval; its ticks only
        /// advance count and request repaints for the hover animation.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        #endregion

        #region Infrastructures
        public NopperiButton()
        {
            InitializeComponent();
        }

        /** 
         * Clean up any resources being used.
         */
        protected override void Dispose(bool disposing)
        {
            // The timer was created inside components, so disposing the container also disposes
            // the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.timer = new System.Windows.Forms.Timer(this.components);

            this.SuspendLayout();

            this.timer.Tick += new System.EventHandler(this.timer_Tick);

            this.ResumeLayout(false);
        }
        #endregion

        #region Public Properties
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; }
        }

        public Color OverColor
        {
            get { return overColor; }
            set { overColor = value; }
        }

        public Color PressedColor
        {
            get { return pressedColor; }
            set { pressedColor = value; }
        }

        public Color DisabledColor
        {
            get { return disabledColor; }
            set { disabledColor = value; }
        }

        bool useSubText = false;
        public bool UseSubText 
        {
            get { return useSubText; }
            set { useSubText = value; }
        }

        string subText;
        public string SubText
        {
            get { return subText; }
            set { subText = value; }
        }

        public string SubTextEn
        {
            get { return subTextEn; }
            set { subTextEn = value; }
        }

        /// <summary>
        /// The English sub text is used only when English mode is on and subTextEn is non-empty;
        /// otherwise this falls back to subText, which may still be unset.
        /// </summary>
        private string SubTextForMultiLang
        {
            get { return MainForm.isEnglishMode() && subTextEn != "" ? subTextEn : subText; }
        }

        public int FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        Image animatedImage;
        public Image AnimatedImage
        {
            get { return animatedImage; }
            set { animatedImage = value; }
        }

        Image disabledImage;
        public Image DisabledImage
        {
            get { return disabledImage; }
            set { disabledImage = value; }
        }
        #endregion

        #region Converted Methods
        bool pressed;
        bool inRegion;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            inRegion = true;
            timer.Start();
            // Resetting count makes every hover start the animation at frame 0, because OnPaint
            // selects frame count % frameCount.
            count = 0;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            inRegion = false;
            // Stopping the timer freezes count; OnPaint then draws the static Image because
            // inRegion is false.
            timer.Stop();
            Invalidate();
            base.OnMouseLeave(e);
        }

        #region OnPaint
        int count = 0;

        protected override void OnPaint(PaintEventArgs e)
        {
            //button
            Color bg;
            // Disabled takes precedence over every other state; a pressed button gets the normal
            // backgroundColor, and only hovering without pressing uses overColor.
            if (!Enabled)
            {
                bg = disabledColor;
            }
            else if (pressed)
            {
                bg = backgroundColor;
            }
            else if (inRegion)
            {
                bg = overColor;
            }
            else
            {
                bg = backgroundColor;
            }
            SolidBrush bgBrush = new SolidBrush(bg);
            e.Graphics.FillRectangle(bgBrush, 0, 0, Width, Height);
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            bgBrush.Dispose();

            // The border is the channel-wise average of the fill and the configured background,
            // e.g. fill (193,185,185) with a background of (255,255,255) gives (224,220,220).
            Color f = MainForm.settings.config.colors2[StartMenuColor.BACKGROUND];
            Pen borderPen = new Pen(Color.FromArgb((bg.R + f.R) / 2, (bg.G + f.G) / 2, (bg.B + f.B) / 2));
            e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
            borderPen.Dispose();
            
            //image
            int imageX = 32;
            if (Image != null)
            {
                Image image = Image;
                // The animated image replaces the static one only when the config allows it and
                // the mouse is over the button; count wraps by frameCount, so with 4 frames a
                // count of 6 shows frame 2.
                if (MainForm.settings.config.animateIcon && animatedImage != null && inRegion)
                {
                    image = animatedImage;
                    FrameDimension dimension = new FrameDimension(animatedImage.FrameDimensionsList[0]);
                    int frameCount = image.GetFrameCount(dimension);
                    animatedImage.SelectActiveFrame(dimension, count % frameCount);
                }

                // The icon is a square whose side is 60% of the height, with 20% margins: Height
                // 50 gives margin 10 and a 30x30 icon at (32, 10).
                int imageMargin = (int)(Height * .2);
                if (Enabled)
                {
                    e.Graphics.DrawImage(image, imageX, imageMargin, Height - imageMargin * 2, Height - imageMargin * 2);
                }
                else
                {
                    // Identity matrix except alpha scaled by 0.5, so the disabled icon is drawn
                    // half transparent; disabledImage, if set, is overlaid on it with the same
                    // half alpha.
                    ColorMatrix cm = new ColorMatrix();
                    cm.Matrix00 = 1;
                    cm.Matrix11 = 1;
                    cm.Matrix22 = 1;
                    cm.Matrix33 = 0.5f;
                    cm.Matrix44 = 1;

                    ImageAttributes ia = new ImageAttributes();
                    ia.SetColorMatrix(cm);

                    e.Graphics.DrawImage(
                        image,
                        new Rectangle(imageX, imageMargin, Height - imageMargin * 2, Height - imageMargin * 2),
                        0, 0, image.Width, image.Height,
                        GraphicsUnit.Pixel,
                        ia
                        );

                    if(disabledImage != null)
                        e.Graphics.DrawImage(
                            disabledImage,
                            new Rectangle(imageX, imageMargin, Height - imageMargin * 2, Height - imageMargin * 2),
                            0, 0, disabledImage.Width, disabledImage.Height,
                            GraphicsUnit.Pixel,
                            ia
                            );
                    ia.Dispose();
                }
            }

            //text
            if (Text.Length > 0)
            {
                // A zero width is replaced with 800 in the shared MainForm field itself, so later
                // code sees 800 too; this keeps the computed font sizes above zero.
                if (MainForm.width == 0)
                {
                    MainForm.width = 800;
                }
                // Font sizes scale with MainForm.width: with fontSize 9 and width 800 the caption
                // is about 11 points, about 10 in English mode (divided by 720), and the sub text
                // about 8 (divided by 880).
                Font font = new Font(Font.FontFamily, fontSize * MainForm.width / 640, FontStyle.Bold);
                if (MainForm.isEnglishMode())
                {
                    font.Dispose();
                    font = new Font(Font.FontFamily, fontSize * MainForm.width / 720, FontStyle.Bold);
                }
                Font fontSub = new Font(Font.FontFamily, fontSize * MainForm.width / 880);

                SizeF textSize = e.Graphics.MeasureString(Text, font);
                SizeF textSubSize = e.Graphics.MeasureString(SubTextForMultiLang, fontSub);

                // Disabled text keeps ForeColor's channels but at alpha 127, roughly half opacity.
                SolidBrush textBrush = Enabled ? new SolidBrush(ForeColor) : new SolidBrush(Color.FromArgb(127, ForeColor.R, ForeColor.G, ForeColor.B));

                // With sub text, the caption moves up and the sub text moves down by a quarter of
                // their combined heights, both shifted by offsetY; e.g. ClientSize.Height 60,
                // caption 20 and sub text 12 high give offsetY 2, textY 14 and subTextY 34, so the
                // sub text starts where the caption ends. Without sub text the caption is simply
                // centered.
                float offsetY = useSubText ? (textSize.Height - textSubSize.Height)/4 : 0;

                float textY = (ClientSize.Height - textSize.Height) / 2  // lower
                                    - (useSubText ? (textSubSize.Height + textSize.Height)/4 : 0) // upper
                                    + offsetY;

                float subTextY = (ClientSize.Height - textSubSize.Height) / 2 // upper
                                    + (useSubText ? (textSubSize.Height + textSize.Height)/4 : 0) // lower
                                    + offsetY;
                
                float textX;
                if (TextAlign == ContentAlignment.MiddleCenter)
                {
                    textX = (ClientSize.Width - textSize.Width) / 2; // center
                }
                else
                {
                    // Left-aligned text starts past the icon: the icon spans imageX to imageX +
                    // 0.6*Height, so 0.8*Height leaves a gap of 0.2*Height.
                    textX = imageX + (int)(ClientSize.Height * 0.8);
                }

                float xScale = 1; // ボタン内から文字がはみ出さないようにする。縮小文字幅比。
                int textWidth = (int)(textSize.Width);
                // Forcing a zero width to 1 keeps the xScale division from dividing by zero.
                if (textWidth == 0)
                    textWidth = 1;
                // Overflowing text is squeezed horizontally to fit the width left after textX:
                // Width 200, textX 72 and a 160-wide caption give xScale 128/160 = 0.8.
                if (textX + textWidth > ClientSize.Width)
                {
                    float tw = ClientSize.Width - textX;
                    xScale = tw / textWidth;
                }
                // xScale is zero exactly when textX equals ClientSize.Width; the tiny value keeps
                // the later textX / xScale finite.
                if (xScale == 0)
                    xScale = 0.00001f; // 文字幅は 0 以外に。

                // 文字描画
                GraphicsState state = e.Graphics.Save();
                // Scaling also multiplies x, so textX is divided by the scale to start at textX.
                e.Graphics.ScaleTransform(xScale, 1);
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                e.Graphics.DrawString(Text, font, textBrush, textX / xScale, textY);
                // Restoring the saved state undoes the scale and rendering hint, so the sub text
                // below is drawn unsqueezed.
                e.Graphics.Restore(state);

                if (useSubText)
                {
                    // The sub text is indented by a quarter of its font size from the caption's
                    // start.
                    e.Graphics.DrawString(SubTextForMultiLang, fontSub, textBrush, textX + fontSub.Size / 4, subTextY);
                }
                textBrush.Dispose();
                font.Dispose();
                fontSub.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Each tick queues a repaint and advances count, which OnPaint uses as the animation frame
        /// index.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            Invalidate();
            count++;
        }
        #endregion
    }
}
