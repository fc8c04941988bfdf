/*
 * Paints a status panel onto a label by splitting the control height into bands by weight, where
 * each weight of 0.5 is an empty gap. OnPaint walks the weights and gives every other band the
 * next counter value, which picks what the band shows. The first band shows a device image and
 * model details. The rest show a bold caption on the left and a current-profile value on the
 * right. Colors, connection state, device info and the profile are read from MainForm on each
 * repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace GTrace
{
public class GMenStatusView : Label
{

/// <summary>
/// Relative band heights summing to 18.5; the twelve entries other than 0.5 map in order to switch
/// cases 0 to 11, so adding or removing a row means changing both together.
/// </summary>
float[] heightList = new float[] { 6f, 0.5f, 1f, 1f, 0.5f, 1f, 1f, 1f, 1f, 1f, 0.5f, 1f, 1f, 1f, 1f };



public GMenStatusView()
{
	InitializeComponent();
}



protected override void OnPaint(PaintEventArgs e)
{
	// 描画機能の設定
	Graphics g = e.Graphics;
	g.SmoothingMode = SmoothingMode.HighQuality;		// アルファブレンディング、アンチエイリアシング
	g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;		// テキストアンチエイリアシング

	// 描画準備
	float h = 0f;
	foreach (float t in heightList) {
		h += t;
	}
	// Pixels per weight unit, e.g. a height of 186 gives (186 - 1) / 18.5 = 10, so the first band
	// is 60 pixels tall and each ordinary row 10.
	float rate = (this.Height - 1) / h;					// 縦:全体の高さ

	Settings.Profile p = MainForm.settings.config.currentProfile;
	// Font size follows the control width, e.g. a width of 480 gives 10, or 7.5 in English mode.
	Font ftL = new Font(this.Font.FontFamily, this.Width / 48f, FontStyle.Regular);
	if (MainForm.isEnglishMode()) {
		ftL.Dispose();
		ftL = new Font(this.Font.FontFamily, this.Width / 64f, FontStyle.Regular);
	}

	// 描画
	h = 0f;
	int cnt = 0;
	// The status color is drawn at half opacity while not connected, which dims the whole panel.
	int fillAlpha = (MainForm.stat == ConnectStatus.CONNECTED) ? 255 : 127;
	SolidBrush brushR = new SolidBrush(MainForm.settings.config.colors2[StartMenuColor.BACKGROUND]);
	SolidBrush brushL = new SolidBrush(Color.FromArgb(fillAlpha, MainForm.settings.config.colors2[StartMenuColor.STATUS]));
	Pen pen = new Pen(MainForm.settings.config.colors2[StartMenuColor.BACKGROUND]);
	foreach (float t in heightList) {
		if (t != 0.5f) {
			// 高さと位置の計算
			float ht = h * rate;
			// Integer division, so an odd width leaves the halves one pixel short of the full
			// width.
			float wt = this.Width / 2;
			float dth = t * rate;
			// Stops drawing all remaining bands once the control is too narrow or short to give a
			// positive size.
			if (wt <= 0 || dth <= 0) break;

			// 背景を左からの色に塗りつぶし
			g.FillRectangle(brushL, 0f, h * rate, this.Width, dth);
			// A background-colored line separates this caption cell from the one above, and the
			// right half is filled inset by one pixel so a status-colored border remains around
			// it.
			g.DrawLine(pen, 0f, ht, wt, ht);
			g.FillRectangle(brushR, wt + 1, ht + 1, wt - 2, dth - 2);

			// 描画
			Image im = null;
			string str = "";
			string val = "";
			switch (cnt) {
			case 0:
				if (MainForm.stat == ConnectStatus.CONNECTED) {
					switch (MainForm.info.gType) {
					case 1:
						im = GTrace.Properties.Resources.g_men_dr02;
						break;
					case 2:
						im = GTrace.Properties.Resources.g_men_dr02;
						break;
					case 5:
						im = GTrace.Properties.Resources.g_men_dr02;
						break;
					case 10:
						im = GTrace.Properties.Resources.g_men_dr10;
						break;
					case 20:
						im = GTrace.Properties.Resources.g_men_dr10;
						break;
					case 50:
						im = GTrace.Properties.Resources.g_men_dr100;
						break;
					case 100:
						im = GTrace.Properties.Resources.g_men_dr100;
						break;
					default:
						im = GTrace.Properties.Resources.g_men_sile1;
						break;
					}
				} else {
					im = GTrace.Properties.Resources.g_men_sile1;
				}
				// The image is scaled to 80% of the band height, keeping its aspect ratio, and
				// centered in the left half; e.g. a 60-pixel band and a 24-pixel-high image give r
				// = 48 / 24 = 2.
				if (im != null) {										// 画像の描画
					float rh = dth * 0.2f;								// 縦 20%
					float r = (dth - rh) / im.Height;					// 縦：画像の倍率
					float iw = im.Width * r;							// 横：高さが確定したサイズ
					float ih = im.Height * r;							// 縦：高さが確定したサイズ
					g.DrawImage(im, (wt - iw) / 2, ht + (dth - ih) / 2, iw, ih);
				}
				if (MainForm.stat == ConnectStatus.CONNECTED) {			// テキストの描画
					// Model, RLS and gravity detection are drawn as three left-aligned lines in
					// the right half, only while connected.
					string str2 = MainForm.info.model + "\nRLS = " + MainForm.info.rls + "\nGravity = "
						+ (MainForm.info.isDetectGravity ? GTrace.Properties.Resources.str_Compatible_On : GTrace.Properties.Resources.str_Compatible_Off);
					StringFormat sf = new StringFormat();
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Center;
					g.DrawString(str2, ftL, brushL, new RectangleF(wt + 2, ht, wt, dth), sf);
				}
				str = "";
				val = "";
				break;
			case 1:
				str = GTrace.Properties.Resources.str_GMenStatusView_Profile;
				if (p != null) {
					val = p.name;
				}
				break;
			case 2:
				str = GTrace.Properties.Resources.str_GMenStatusView_No;
				if (p != null) {
					val = "" + p.id;
				}
				break;
			case 3:
				str = GTrace.Properties.Resources.str_GMenStatusView_Sampling;
				if (p != null) {
					val = Compatible.getSamplingRateString(p.sampling);
				}
				break;
			case 4:
				str = GTrace.Properties.Resources.str_GMenStatusView_Frequency;
				if (p != null) {
					val = Compatible.getFrequencyName(p.sampling, p.frequency, true);
				}
				break;
			case 5:
				str = GTrace.Properties.Resources.str_GMenStatusView_Interval;
				if (p != null) {
					val = Compatible.getIntervalName(p.interval);
				}
				break;
			case 6:
				str = GTrace.Properties.Resources.str_GMenStatusView_Threshold;
				if (p != null) {
					val = p.threshold.ToString("0.0") + "G";
				}
				break;
			case 7:
				str = GTrace.Properties.Resources.str_GMenStatusView_Hazard;
				if (p != null) {
					val = p.hazard.ToString("0.0") + "G";
				}
				break;
			case 8:
				str = GTrace.Properties.Resources.str_GMenStatusView_Detect;
				if (p != null) {
					val = Compatible.getSwitchString(p.detectShock);
				}
				break;
			case 9:
				str = GTrace.Properties.Resources.str_GMenStatusView_Endless;
				if (p != null) {
					val = Compatible.getSwitchString(p.endless);
				}
				break;
			case 10:
				str = GTrace.Properties.Resources.str_GMenStatusView_Option;
				if (p != null) {
					val = p.option.ToString();
				}
				break;
			case 11:
				str = GTrace.Properties.Resources.str_GMenStatusView_LCDOption;
				if (p != null) {
					val = GTrace.Properties.Resources.str_LcdOptions.Split('\n')[p.lcdOption];
					// While connected to a device whose isJVQ377 flag is false, the LCD option
					// shows a dash instead of the profile value.
					if (MainForm.stat == ConnectStatus.CONNECTED && MainForm.info.isJVQ377 == false) {
						val = "―";
					}
				}
				break;
			}
			StringFormat sfL = new StringFormat();
			sfL.Alignment = StringAlignment.Center;
			sfL.LineAlignment = StringAlignment.Center;
			Font ftB = new Font(ftL, FontStyle.Bold);
			// The caption is drawn in the background color over the status-colored left half, and
			// the value in the status color over the background-filled right half.
			g.DrawString(str, ftB, brushR, new RectangleF(0f, ht + 1, wt, dth), sfL);
			sfL.Alignment = StringAlignment.Far;
			sfL.LineAlignment = StringAlignment.Center;
			// This rectangle starts at wt - 4 and is wt - 4 wide, so right-aligned values end 8
			// pixels short of twice wt.
			g.DrawString(val, ftL, brushL, new RectangleF(wt - 4f , ht + 1, wt - 4f , dth), sfL);
			ftB.Dispose();
			sfL.Dispose();

			cnt++;
		}
		// Also advances for gap bands, so a 0.5 weight leaves an unpainted gap half a row tall.
		h += t;
	}
	// The font, brushes and pen are created on each paint and released here.
	ftL.Dispose();
	brushR.Dispose();
	brushL.Dispose();
	pen.Dispose();

}



#region リソース コード

/// <summary>
/// 使用したリソースをすべてクリーンアップします。
/// </summary>
/// <param name="disposing">マネージ リソースを破棄する場合は true。破棄しない場合は false。</param>
protected override void Dispose(bool disposing)
{
	// components is disposed only when disposing is true, before the base label releases its own
	// resources.
	if (disposing && (components != null))
	{
		components.Dispose();
	}
	base.Dispose(disposing);
}

#region コンポーネント デザイナで生成されたコード

/// <summary>
/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
/// コード エディタで変更しないでください。
/// </summary>
private void InitializeComponent()
{
	this.SuspendLayout();

	this.ResumeLayout(false);
}

#endregion
#endregion
	private System.ComponentModel.IContainer components;
}
}
