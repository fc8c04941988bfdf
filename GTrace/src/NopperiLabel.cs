/*
 * A Label that paints itself: it fills its area with its own background color, draws its text in a
 * font scaled from the main form's width, and draws its Image at 80% of the control's height. The
 * text starts after the image's width plus an offset chosen by TextAlign, and the image then
 * reuses that offset. Only MiddleCenter and BottomRight change placement; any other alignment
 * starts at the left edge.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using GTrace;

namespace NopperiControls
{
	public class NopperiLabel : System.Windows.Forms.Label
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private Color backgroundColor = Color.FromArgb(193, 185, 185);
		private Color borderColor = Color.FromArgb(158, 151, 151);
		private int fontSize = 8;


		public NopperiLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();			
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
		#endregion

		public Color BackgroundColor {
			get { return backgroundColor;}
			set { backgroundColor = value; }
		}
		/// <summary>
		/// Base point size; OnPaint scales it by the main form's width rather than using it
		/// directly.
		/// </summary>
		public int FontSize {
			get { return fontSize;}
			set { fontSize = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{			
			// pintar el panel que queremos pintar
			Brush bgBrush = new System.Drawing.SolidBrush(this.backgroundColor);
			e.Graphics.FillRectangle(bgBrush,0,0, this.Width, this.Height);
			bgBrush.Dispose();
		
			float imageWidth=0;
			float imageRate=0;
			if (null != this.Image) {
				// The scale fits the image to 80% of the height: a 50-pixel-high control with a
				// 100x40 image gives 50/40*0.8 = 1.0, so imageWidth is 100.
				imageRate = (float)this.Height / this.Image.Height * 0.8f;
				imageWidth = this.Image.Width*imageRate;				
			}

			
			int xOffset=0;
			if (this.Text.Length>0) {
				// Integer arithmetic: with fontSize 8 and width 800 the font is 8*800/640 = 10
				// points, and in English mode 6400/880 truncates to 7.
				if (MainForm.width==0) MainForm.width=800;
				Font displayfont = new Font(this.Font.FontFamily, this.fontSize * MainForm.width/640);
				if (MainForm.isEnglishMode()) {
					displayfont.Dispose();
					displayfont = new Font(this.Font.FontFamily, this.fontSize * MainForm.width/880);
				}
				SizeF textSize = e.Graphics.MeasureString(this.Text, displayfont);
				xOffset=0;
				if (this.TextAlign == System.Drawing.ContentAlignment.MiddleCenter) {
					xOffset = (int)( (this.ClientSize.Width - textSize.Width - imageWidth)/2);
				}
				else if (this.TextAlign == System.Drawing.ContentAlignment.BottomRight) {
					// After imageWidth is added back below, BottomRight text starts at Width/2+2.
					xOffset = (int)( (this.ClientSize.Width/2+2 - imageWidth));
				}
				e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(this.ForeColor);
				e.Graphics.DrawString(this.Text, displayfont, textBrush, imageWidth+xOffset, (this.ClientSize.Height-textSize.Height)/2);
				textBrush.Dispose();
				displayfont.Dispose();
			}
			
			
			if (null != this.Image) {
				if (this.TextAlign==System.Drawing.ContentAlignment.BottomRight) {
					// For BottomRight the image is centered in the left half; with no text,
					// xOffset stays 0 and the image sits at the left edge.
					xOffset = (int)( (this.ClientSize.Width/2 -  imageWidth)/2);
				}
				e.Graphics.DrawImage(this.Image, xOffset, (float)(this.Height-this.Image.Height*imageRate)/2, this.Image.Width*imageRate, this.Image.Height*imageRate);
			}
		}

	}
}
