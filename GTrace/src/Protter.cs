/*
 * Renders the records of a LogDataList as a time chart on an off-screen bitmap held by graphBox,
 * with scroll bars, wheel scrolling and mouse-drag zoom. A view change (drawStartIndex,
 * maxDataNum, vScrollCenter, scale, mode) is normally followed by updateScrollBar to resync the
 * bars and by rePaint, which calls paint and drawGraph to draw the grid, data and scales into the
 * bitmap. graphBox_Paint then overlays only the selection line and the drag rectangle, so those
 * can change with a cheap Invalidate. The horizontal axis is in relative ticks: drawStartIndex is
 * the first visible tick and maxDataNum the visible span. Vertically, vScrollCenter is in
 * 1/vScrollResolution units and graphScale gives pixels per unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GTrace
{
    public partial class Protter : UserControl
    {
        /// <summary>
        /// Queried through getGraphColumnVisible for each of the six columns whenever logList holds
        /// records, so it must be set before any such repaint.
        /// </summary>
        public DataView owner;
        /// <summary>
        /// Source of every plotted record; setLog swaps in the caller's list and addData appends to
        /// the current one.
        /// </summary>
        public LogDataList logList = new LogDataList();
        /// <summary>
        /// Visible span in ticks, read as maxDataNum; the pixel x of a tick t is graphWidth * (t -
        /// drawStartIndex) / span.
        /// </summary>
        private long _maxDataNum = 100;
        /// <summary>
        /// Holds the selected record's relativeTicks value (a time position), not its index in
        /// logList; -1 means nothing is selected.
        /// </summary>
        private long _selectedIndex = -1;

        /// <summary>
        /// 縦軸の表示最大値を表します。
        /// </summary>
        public float maxGravity = 100;

        /// <summary>
        /// 縦軸の表示最小値を表します。
        /// </summary>
        public float minGravity = -100;

        /// <summary>
        /// 右側の温度スケールの最大値を表します。
        /// </summary>
        public float maxTemperature = 50;

        /// <summary>
        /// 右側の温度スケールの最小値を表します。
        /// </summary>
        public float minTemperature = -50;

        /// <summary>
        /// 右側の湿度スケールの最大値を表します。
        /// </summary>
        public float maxHumidity = 100;

        /// <summary>
        /// 右側の湿度スケールの最小値を表します。
        /// </summary>
        public float minHumidity;

        /// <summary>
        /// 横軸スクロールバーの移動解像度を表します。
        ///　ミリ秒よりも細かい値を設定して、横軸スクロールはどのような場合にも
        ///　ミリ秒単位にスナップするようにされています。
        /// </summary>
        public long hScrollResolution = 1000L;

        /// <summary>
        /// 縦軸スクロールバーの移動解像度を表します。
        /// </summary>
        public double vScrollResolution = 1000.0;

        /// <summary>
        /// 縦軸スクロールバーの表示中心位置を表します。
        /// </summary>
        public int vScrollCenter;

        /// <summary>
        /// 縦軸のスケール間隔を表します。
        /// </summary>
        public float scaleInterval = 0.5f;

        /// <summary>
        /// 右側の(温度の)スケール間隔倍率を表します。
        /// </summary>
        public float tempScaleInterval = 2f;
        
        /// <summary>
        /// 右側の(湿度の)スケール間隔倍率を表します。
        /// </summary>
        public float humidityScaleInterval = 4f;

        /// <summary>
        /// 縦軸スクロールバーの移動解像度に加える、グラフ描画スケール倍率を表します。
        /// </summary>
        public float graphScale = 96f;

        /// <summary>
        /// 温度を描画するときのスケール倍率を表します。
        /// 値を大きくすると、グラフが小さくなります。
        /// </summary>
        public float tempScale = 2f;
        
        /// <summary>
        /// 湿度を描画するときのスケール倍率を表します。
        /// 値を大きくすると、グラフが小さくなります。
        /// </summary>
        public float humidScale = 4f;

        /// <summary>
        /// 描画の出力先を表します。
        /// </summary>
        public enum RenderMode
        {
            /// <summary>
            /// VIEW and PRINT differ only in which configured line type sets pen width; MONOPRINT
            /// also forces black pens with per-column widths and dash styles, and gray/black scale
            /// text.
            /// </summary>
            VIEW = 0,
            PRINT = 1,
            MONOPRINT = 2,
        }

        /// <summary>
        /// Builds the controls, the bitmap buffer and the initial scroll positions.
        /// </summary>
        public Protter()
        {
            InitializeComponent();
            // Creates graphBox.Image before anything can call rePaint, which draws into that
            // bitmap.
            this.reBuildGraph();
            this.hScrollBar.Value = 0;
            // Puts the vertical bar so its visible window is centred on vScrollCenter (0 at
            // start), the inverse of the centre formula in vScrollBar_ValueChanged.
            this.vScrollBar.Value = this.vScrollCenter - this.vScrollBar.LargeChange / 2;
            // Keeps the picture box at least as large as the four margins, so the plot area
            // computed from it never has a negative width or height.
            this.graphBox.MinimumSize = new Size(
                this.leftMargin + this.rightMargin,
                this.topMargin + this.bottomMargin);
        }

        /// <summary>
        /// グラフの描画方法を表します
        /// </summary>
        private GraphMode mode;

        /// <summary>
        /// グラフの描画方法を指定、取得します
        /// </summary>
        public GraphMode Mode
        {
            get { return this.mode; }
            // Redraws at once, so switching between SEPARATE and combined layout needs no further
            // call.
            set { this.mode = value; this.rePaint(); }
        }

        /// <summary>
        /// グラフの描画方法を表します
        /// </summary>
        private GraphType type;

        /// <summary>
        /// グラフの描画方法を指定、取得します
        /// </summary>
        public GraphType Type
        {
            get { return this.type; }
            // Same as Mode: choosing LINE or BAR redraws immediately.
            set { this.type = value; this.rePaint(); }
        }

        /// <summary>
        /// グラフ上に表示するデータ数を指定、取得します。データ数を大きくすると細かくなり、
        /// 小さくすると荒い表示になります。このデータ数はミリ秒単位で扱われます。
        /// </summary>
        public long maxDataNum
        {
            get
            {
                return this._maxDataNum;
            }

            // Sets the visible span, clamped to the log's last tick, and recentres the window on
            // the selection if one exists.
            set
            {
                //データが１つ以下なら無視
                if (this.logList.count <= 1) return;

                //データ数を設定し、最後のデータに即した値に矯正
                long _tempMaxDataNum = value;
                // A lastTick of 0 skips the clamp; otherwise a span of 90000 on a log ending at
                // 60000 becomes 60000.
                if (this.logList.lastTick != 0 && _tempMaxDataNum > this.logList.lastTick)
                {
                    _tempMaxDataNum = this.logList.lastTick;
                }
                this._maxDataNum = _tempMaxDataNum;

                //グラフ描画オフセット補正
                if (this._selectedIndex != -1)
                {
                    // Centres the selection: selection at tick 5000 with span 2000 gives a start
                    // of 4000, then held within 0 and lastTick minus span.
                    this.drawStartIndex = this._selectedIndex - this.maxDataNum / 2;
                    if (this.drawStartIndex < 0) this.drawStartIndex = 0;
                    if (this.drawStartIndex > this.logList.lastTick - this.maxDataNum)
                    {
                        this.drawStartIndex = this.logList.lastTick - this.maxDataNum;
                    }
                }

                // Scroll bars are resynced before repainting so their LargeChange and Value
                // reflect the new span.
                this.updateScrollBar();
                this.rePaint();
            }
        }

        /// <summary>
        /// グラフの描画幅を指定、取得します。
        /// </summary>
        public int graphWidth
        {
            // Whole picture box width including margins; drawGraph uses its own local graphWidth
            // for the plot area only.
            get { return this.graphBox.Width; }
        }

        /// <summary>
        /// グラフの描画高さを指定、取得します。
        /// </summary>
        public int graphHeight
        {
            // Whole picture box height including margins, not the plot height.
            get { return this.graphBox.Height; }
        }

        /// <summary>
        /// 強調表示をする位置を取得または設定します。
        /// このインデックスは、タイムライン上の時刻を示します。
        /// </summary>
        public long selectedIndex
        {
            get
            {
                return this._selectedIndex;
            }
            // Takes a record index and stores that record's tick; values below 0 or above
            // logList.count clear the selection.
            set
            {
                //データの個数より大きい数字か、空の時は init しておきます
                if (this.logList.count < value || value < 0)
                {
                    this._selectedIndex = -1;
                    this.graphBox.Invalidate();
                    return;
                }

                // Converts the record index into its time position, which graphBox_Paint and
                // maxDataNum work with.
                this._selectedIndex = this.logList[(int)value].relativeTicks;
                //時刻が描画範囲外ならば回避
                if (this._selectedIndex < this.drawStartIndex)
                {
                    this.drawStartIndex = this._selectedIndex;
                }
                if (this._selectedIndex > this.drawStartIndex + this.maxDataNum)
                {
                    this.drawStartIndex = this._selectedIndex - this.maxDataNum;
                }

                // Only the overlay is invalidated; the bitmap is not redrawn in this setter.
                this.graphBox.Invalidate();
            }
        }

        ///<summary>グラフにデータを追加し、グラフ表示を更新します。</summary>
        ///<param name="log">追加するログデータ。タイムスタンプは再現されず、
        ///ミリ秒単位で整理され再生成されるため注意。</param>
        public void addData(Record log)
        {
            // Appends and resyncs the scroll bars; nothing is repainted here unless a scroll bar
            // value change triggers its handler.
            this.logList.add(log);
            this.updateScrollBar();
        }

        ///<summary>グラフに表示するログを設定します。</summary>
        public void setLog(LogDataList list)
        {
            // Keeps the caller's list object itself, so later changes the caller makes to it show
            // on the next repaint.
            this.logList = list;
            this.updateScrollBar();
        }

        /// <summary>
        /// グラフが左クリックされたときに発生するイベント。
        /// </summary>
        /// <remarks>
        /// 左ドラッグ及び右クリックでは発生しません。
        /// </remarks>
        public event MouseEventHandler graphClicked;
        /// <summary>
        /// Raised from graphBox_MouseUp when a left press moved less than 4 pixels; the args carry
        /// control coordinates, not plot coordinates.
        /// </summary>
        protected virtual void OnGraphClicked(MouseEventArgs e)
        {
            if (this.graphClicked != null)
            {
                this.graphClicked(this, e);
            }
        }

        /// <summary>
        /// 横軸の各線が何ミリ秒毎のデータ線かを表します。
        /// </summary>
        public long dataLineInterval
        {
            get { return this._dataLineInterval; }
            // Rounds the requested interval up to the next value of the 1-2-5 series; ignored
            // while the log has one record or none, keeping the previous interval.
            set
            {
                //データが１つ以下なら無視
                if (this.logList.count <= 1) return;

                //これらの輪乗に合わせてデータの間隔を設定
                long[] pieces = new long[3] { 1, 2, 5 };
                // Each pass multiplies 1, 2, 5 by ten in turn; 37 is passed over by 1, 2, 5, 10,
                // 20 and is matched by 50. Any value of 1 or less gives 1.
                for (; ; )
                {
                    for (int i = 0; i < pieces.Length; i++)
                    {
                        //間隔が大きすぎるなら、返す
                        if (pieces[i] >= value)
                        {
                            this._dataLineInterval = pieces[i];
                            return;
                        }

                        //さらに上位の輪乗にする
                        pieces[i] *= 10;
                    }
                }
            }
        }

        /// <summary>
        /// 縦軸表示の縮尺を、level の値が一目盛り分になるように設定します。
        /// </summary>
        /// <param name="level">0が最小尺度。-1以下なら拡大した状態。</param>
        public void setVScale(int level)
        {
            // Clamps level to the range -4 to 4 before using it.
            if (level > this.maxVScaleLevel)
            {
                level = this.maxVScaleLevel;
            }

            if (level < this.minVScaleLevel)
            {
                level = this.minVScaleLevel;
            }

            // An unchanged level returns early; vScaleLevel starts at -5, outside the range, so
            // the first call always applies its tables.
            if (level == this.vScaleLevel)
            {
                return;
            }
            
            this.vScaleLevel = level;

            scaleInterval = 0.1f;
            graphScale = 96;

            // Shifts -4..4 into array indices 0..8; level 0 gives a grid step of 1 unit at 32
            // pixels, level -4 gives 5 units at 2 pixels (10 px), level 4 gives 0.1 at 512 (51.2
            // px).
            level += 4;
            this.scaleInterval = this.scaleIntervalList[level];
            this.graphScale = this.graphScaleList[level];

            // LargeChange of the vertical bar depends on graphScale, so it must be recomputed
            // after the scale changes.
            this.updateScrollBar();
        }

        /// <summary>
        /// 縦軸の尺度の値を、いくつか変動させます。
        /// </summary>
        /// <param name="addLevel">尺度を増減するレベルを指定します。</param>
        /// <returns>値の補正が行われたあとの、VScaleLevel の値を返します。</returns>
        public int addVScale(int addLevel)
        {
            // Returns the clamped level; at level 3, adding 2 asks for 5 and yields 4.
            int newLevel = this.vScaleLevel + addLevel;
            this.setVScale(newLevel);
            return this.vScaleLevel;
        }

        //曲面を描くのに使用
        private double getCurvePoint(double p0, double p1, double p2, double p3, double t)
        {
            // Cubic Hermite curve between p1 and p2 with Catmull-Rom tangents from the neighbours
            // p0 and p3; t = 0 returns p1 and t = 1 returns p2.
            double m0 = (p2 - p0) / 2.0;
            double m1 = (p3 - p1) / 2.0;
            double t2 = t * t;
            double t3 = t2 * t;
            return
                    (2.0 * p1 - 2.0 * p2 + m0 + m1) * t3 +
                    (-3.0 * p1 + 3.0 * p2 - 2.0 * m0 - m1) * t2 + m0 * t + p1;
        }

        /// <summary>
        /// Draws the full chart into the graphBox bitmap and then forces the box to show it, which
        /// also runs graphBox_Paint for the overlay.
        /// </summary>
        public void rePaint()
        {
            Graphics g = Graphics.FromImage(this.graphBox.Image);
            // For a Graphics made from a bitmap the visible bounds are the bitmap size, so the
            // clip covers the whole buffer.
            g.SetClip(new RectangleF(0f, 0f, g.VisibleClipBounds.Width, g.VisibleClipBounds.Height));

            this.paint(g, RenderMode.VIEW);
            // Refresh paints synchronously, so the overlay is drawn on the freshly updated bitmap
            // before this method returns.
            this.graphBox.Refresh();
            g.Dispose();
        }

        /// <summary>
        /// Draws into any Graphics whose clip bounds define the area, using the render mode for
        /// colours and pens; the grid interval is chosen first.
        /// </summary>
        public void paint(Graphics g, RenderMode rMode)
        {
            //適切な間隔に
            this.dataLineInterval = Math.Max(
                this._maxDataNum / getNumOfGraphDivisionX(g),
                this.logList.minTicks);

            // SEPARATE stacks three bands, each plotting one column (0, 1, 2) with a border and no
            // right scale; only the last band gets the time scale.
            if (this.mode == GraphMode.SEPARATE)
            {
                // Save and Restore reset the translation and clip between bands, so each band's
                // ClipBounds is measured from the untransformed area.
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                g.SetClip(new RectangleF(
                    0f, 0f,
                    g.ClipBounds.Width,
                    (g.ClipBounds.Height - this.bottomMargin) / 3f));
                drawGraph(g, rMode, Properties.Resources.str_DataView_XAxis + "(" + Compatible.gTypeNameList[(int)MainForm.settings.config.gravityType] + ")", false, false, true, 0);
                g.Restore(state);

                state = g.Save();
                // Second band starts one third of the height left above the bottom margin; with
                // height 460 and margin 64 that is 132 pixels down.
                g.TranslateTransform(0, (g.ClipBounds.Height - this.bottomMargin) / 3f);
                g.SetClip(new RectangleF(
                    0f, 0f,
                    g.ClipBounds.Width,
                    (g.ClipBounds.Height - this.bottomMargin) / 3f));
                drawGraph(g, rMode, Properties.Resources.str_DataView_YAxis + "(" + Compatible.gTypeNameList[(int)MainForm.settings.config.gravityType] + ")", false, false, true, 1);
                g.Restore(state);

                state = g.Save();
                // The third band's clip is taller than the others because drawGraph reserves the
                // full bottomMargin below it for time labels.
                g.TranslateTransform(0, (g.ClipBounds.Height - this.bottomMargin) / 3 * 2f);
                g.SetClip(new RectangleF(
                    0f, 0f,
                    g.ClipBounds.Width,
                    g.ClipBounds.Height / 3f + 40f));
                drawGraph(g, rMode, Properties.Resources.str_DataView_ZAxis + "(" + Compatible.gTypeNameList[(int)MainForm.settings.config.gravityType] + ")", false, true, true, 2);
            }
            else
            {
                // Combined mode plots all visible columns in one area with the
                // temperature/humidity scale on the right and no border.
                drawGraph(g, rMode, 
                    Properties.Resources.str_ViewProtter_XYZAxis + "(" + Compatible.gTypeNameList[(int)MainForm.settings.config.gravityType] + ")",
                    true, true, false, -1);
            }
        }

        //以降グラフ描画専門
        private void drawGraph(Graphics g, RenderMode rMode,
            string leftScaleName, bool enableRightScale,
            bool enableBottomScale, bool enableBorder, int soloColumnNo)
        {
            // Lays out one chart inside the current clip: grid, data, optional border, then left,
            // right and bottom scales, each in its own transform.
            int lm = this.leftMargin;
            int rm = this.rightMargin;
            int bm = this.bottomMargin;
            // Without a bottom scale the lower margin shrinks to topMargin, so stacked bands use
            // almost all of their height for data.
            if (!enableBottomScale) bm = this.topMargin;
            
            // アンチエイリアス描画を行う
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            //実際にグラフが描画される幅と高さを表します.
            int graphWidth = (int)g.ClipBounds.Width - lm - rm;
            // valueZeroY below is the pixel row of value 0: half the height minus vScrollCenter in
            // pixels; height 300, centre 2000, graphScale 32 and resolution 1000 give 150 - 64 =
            // 86.
            int graphHeight = (int)g.ClipBounds.Height - this.topMargin - bm;

            //現在の表示中心に相当する y 値を表します
            int valueZeroY = (int)(graphHeight / 2 - this.vScrollCenter * this.graphScale / this.vScrollResolution);

            //線の種類
            LineType lType = (rMode == RenderMode.VIEW) ? 
                MainForm.settings.config.viewLineType :
                MainForm.settings.config.printLineType;

            // State with only the band's own clip, restored before each scale section below.
            System.Drawing.Drawing2D.GraphicsState afterMargin = g.Save();

            // The bitmap is reused between repaints, so the band is cleared before drawing.
            g.Clear(SystemColors.Window);
            
            //graphWidth以外の左右、そしてgraphHeight以外の上下にMarginが入っている
            g.TranslateTransform(lm, this.topMargin);
            // Origin at the plot's top-left; the clip covers the plot rows plus one pixel for the
            // bottom border, across the full width including side margins.
            g.SetClip(new Rectangle(-lm, 0, graphWidth + lm + rm, graphHeight + 1));

            //点線で目盛りを描画
            Pen gridPen = new Pen(Brushes.LightGray, 0.5f);
            // Starting at -drawStartIndex modulo the interval keeps grid lines on absolute
            // multiples of it: start 1250 with interval 500 gives offsets -250 (skipped), 250,
            // 750, i.e. ticks 1500 and 2000.
            for (long x = -this.drawStartIndex % this.dataLineInterval;
                x <= this.maxDataNum; x += this.dataLineInterval)
            {
                if (x < 0) { continue; }

                // drawOffsetX shifts grid lines left by that many pixels; it is also applied to
                // the time labels.
                g.DrawLine(gridPen, (int)((double)graphWidth * x / maxDataNum - this.drawOffsetX), 0,
                    (int)((double)graphWidth * x / maxDataNum - this.drawOffsetX), graphHeight);
            }
            // Horizontal grid lines every scaleInterval * graphScale pixels below the zero row
            // (0.5 * 96 = 48 px by default); the zero row itself is drawn darker afterwards.
            for (float y = valueZeroY; y < graphHeight; y += this.scaleInterval * this.graphScale)
            {
                if (y == valueZeroY) { continue; }
                g.DrawLine(gridPen, 0, y, graphWidth, y);
            }
            // Same spacing above the zero row, up to the top edge.
            for (float y = valueZeroY; y > 0; y -= this.scaleInterval * this.graphScale)
            {
                if (y == valueZeroY) { continue; }
                g.DrawLine(gridPen, 0, y, graphWidth, y);
            }
            gridPen.Dispose();

            // 0点の線を少し濃く描画
            gridPen = new Pen(Brushes.Gray, 1.5f);
            g.DrawLine(gridPen, 0, valueZeroY, graphWidth, valueZeroY);
            gridPen.Dispose();

            //データが存在する場合のみ、グラフデータを描画する
            if (this.logList.count > 0)
            {
                //グラフデータの描画
                Pen[] pens = new Pen[6];
                // One pen per data column; width 1 for thin lines, 2 otherwise.
                for (int i = 0; i < pens.Length; i++)
                {
                    pens[i] = new Pen(MainForm.settings.getColumnColor(i),
                        (lType == LineType.THIN) ? 1f : 2f);

                    // Monochrome output tells columns apart by width multiplier and dash style
                    // instead of colour.
                    if (rMode == RenderMode.MONOPRINT)
                    {
                        pens[i].Color = Color.Black;
                        pens[i].Width *= MainForm.settings.config.lineWidths[i];
                        pens[i].DashStyle = MainForm.settings.config.lineSyles[i];
                    }
                }

                //描画が開始される実時間位置を逆算
                int startIndex = this.logList.getRecordFromTimeline(this.drawStartIndex);

                //点を結ぶ線群
                List<PointF>[] lines = new List<PointF>[6]; //ジャイロ３，加速２，温度１
                // Each list collects one column's polyline points; the walk below starts at the
                // record found for drawStartIndex and pairs each record with the next.
                for (int i = 0; i < 6; i++)
                {
                    lines[i] = new List<PointF>();
                }

                //実時間に直してシークしていったもの
                for (long tick = 0; tick <= this.maxDataNum; tick += this.logList.minTicks)
                {
                    //もし、最後のデータの時刻にヒットすれば、そのまま次へ
                    if (this.logList[startIndex + 1].relativeTicks < tick)
                    {
                        // When the next record's tick is below the loop's tick, this step draws
                        // nothing and the same pair is tried again at the next tick.
                        continue;
                    }

                    //データに欠落が存在すれば、デッドゾーン描画
                    if ((this.logList[startIndex].flag & 0x01) != 0)
                    {
                        // Width 500, span 1000 and a flagged record 300 ticks after drawStartIndex
                        // place the line at x = 150.
                        float deadZoneX = (float)((double)graphWidth / maxDataNum *
                            (this.logList[startIndex].relativeTicks - this.drawStartIndex));
                        if (deadZoneX >= 0 && deadZoneX <= graphWidth)
                        {
                            Pen deadZonePen = new Pen(Color.Pink, 1f);
                            g.DrawLine(deadZonePen,
                                deadZoneX, g.ClipBounds.Y,
                                deadZoneX, g.ClipBounds.Bottom);
                            deadZonePen.Dispose();
                        }
                    }

                    switch (this.type)
                    {
                        /* 描画の構造
                         * グラフの描画点を maxDataNum で割ったものが PaceRate
                         * gX の描画点はこうなる。
                         * gX.x = PaceRate * ( log[i].timeStamp - this.drawStartIndex );
                         * gX.y = log[i].data[(int)DataView.ColumnName.GyroX]
                         *          / yScale + valueZeroY;
                        */
                        case GraphType.LINE: //折れ線グラフ
                            // Draws the segment from this record to the next for each visible
                            // column, or only soloColumnNo when it is not -1.
                            for (int c = 0; c < 6; c++)
                            {
                                if (!this.owner.getGraphColumnVisible(c)) continue;
                                if (soloColumnNo != -1 && c != soloColumnNo) continue;

                                double v1 = this.logList[startIndex].data[c];
                                double v2 = this.logList[startIndex + 1].data[c];

                                //エラー値は除外
                                if (c == GraphColumn.TEMP)
                                {
                                    // -1000 for temperature and -1 for humidity are error values.
                                    // A segment is dropped when either of its records holds the
                                    // error value. Dividing by tempScale (2) plots 25 degrees as
                                    // 12.5 units.
                                    if (v1 == -1000 || v2 == -1000) continue;
                                    v1 /= this.tempScale;
                                    v2 /= this.tempScale;
                                }
                                else if (c == GraphColumn.HUMIDITY)
                                {
                                    // -1 is the humidity error value; valid humidity is divided by
                                    // humidScale, so 60 plots as 15 units.
                                    if (v1 == -1 || v2 == -1) continue;
                                    v1 /= this.humidScale;
                                    v2 /= this.humidScale;
                                }

                                // Screen y grows downward, so values are negated: width 500, span
                                // 1000, 400 ticks past start gives x 200; value 1.5 at graphScale
                                // 32 with zero row 150 gives y 102.
                                PointF p1 = new PointF(
                                    (float)((double)graphWidth / maxDataNum * 
                                        (this.logList[startIndex].relativeTicks - this.drawStartIndex)),
                                    (float)(-v1) * this.graphScale + valueZeroY);

                                PointF p2 = new PointF((float)((double)graphWidth / maxDataNum * 
                                            (this.logList[startIndex + 1].relativeTicks - this.drawStartIndex)),
                                    (float)(-v2) * this.graphScale + valueZeroY);
                                
                                // A segment wholly left or right of the plot ends the column loop
                                // for this record; every column shares the same x values, so the
                                // others would fall outside too.
                                if (p2.X < 0 || p1.X > graphWidth) break;
                                // Cuts the segment at x = 0 by linear interpolation: p1 (-10,100),
                                // p2 (30,140) give w 40, ratio 0.25, new p1 (0,110).
                                if (p1.X < 0)
                                {
                                    float w = p2.X - p1.X;
                                    float nW = -p1.X;
                                    float rW = nW / w;
                                    p1.X = 0;
                                    p1.Y = p1.Y * (1f - rW) + p2.Y * rW;
                                }
                                // Cuts at the right edge the same way: p1 (480,100), p2 (520,140)
                                // on width 500 give ratio 0.5 and p2 (500,120).
                                if (p2.X > graphWidth)
                                {
                                    float w = p2.X - p1.X;
                                    float nW2 = p2.X - graphWidth;
                                    float rW2 = nW2 / w;
                                    p2.X = graphWidth;
                                    p2.Y = p1.Y * rW2 + p2.Y * (1f - rW2);
                                }

                                // Only the first segment adds its start point; later ones add just
                                // their end, chaining all segments into one polyline per column.
                                if (lines[c].Count == 0) lines[c].Add(p1);
                                lines[c].Add(p2);
                            }
                            break;
                        case GraphType.BAR: //棒グラフ
                            // Orders columns by descending absolute value, so the tallest bar is
                            // drawn first and shorter bars stay visible on top; -1 is the end
                            // marker.
                            List<int> columns = new List<int>();
                            columns.Add(-1);
                            // A copy, so the temperature and humidity scaling below does not
                            // change the stored record.
                            double[] actData = (double[])this.logList[startIndex].data.Clone();

                            //スコア順
                            for (int i = 0; i < 6; i++)
                            {
                                for (int j = 0; j < 6; j++)
                                {
                                    // Insertion sort: each column goes before the first entry it
                                    // beats or before the -1 marker; values |3|, |1|, |2| give
                                    // order 0, 2, 1. The raw values are compared, before
                                    // temperature and humidity are scaled.
                                    if (columns[j] == -1 ||
                                        Math.Abs(actData[i]) > Math.Abs(actData[columns[j]]))
                                    {
                                        columns.Insert(j, i);
                                        break;
                                    }
                                }
                            }

                            // Only the first six entries are real columns; the -1 marker always
                            // ends up at the seventh place.
                            for (int j = 0; j < 6; j++)
                            {
                                int c = columns[j];

                                if (!this.owner.getGraphColumnVisible(c)) continue;
                                if (soloColumnNo != -1 && c != soloColumnNo) continue;

                                if (c == GraphColumn.TEMP) //temp
                                {
                                    if (actData[c] == -1000) { continue; }
                                    actData[c] = actData[c] / this.tempScale;
                                }
                                else if (c == GraphColumn.HUMIDITY) //humid
                                {
                                    if (actData[c] == -1) { continue; }
                                    actData[c] = actData[c] / this.humidScale;
                                }
                                PointF p1 = new PointF(
                                    (float)((double)graphWidth / maxDataNum * 
                                        (this.logList[startIndex].relativeTicks - this.drawStartIndex)),
                                    (float)(-actData[c]) * this.graphScale + valueZeroY);
                                PointF p2 = new PointF(p1.X, valueZeroY);
                                // Bars share one x per record, so a bar outside the plot ends the
                                // loop for this record.
                                if (p1.X < 0 || p1.X > graphWidth) break;

                                // Bar width is 40% of one sample's pixel spacing, capped at 32:
                                // width 500, span 1000 and minTicks 10 give 5 px spacing and a 2
                                // px bar.
                                float magic = Math.Min(
                                    (float)graphWidth / maxDataNum * this.logList.minTicks * 0.4f,
                                    32f);
                                // Changes the shared column pen; pens are recreated on every
                                // drawGraph call, so line drawing is unaffected.
                                pens[c].Width = magic;

                                g.DrawLine(pens[c], p1.X, p1.Y, p1.X, p2.Y);
                            }
                            break;
                        default:
                            break;
                    }

                    //次の時刻が同時刻ならばそれを描画してから終了する
                    if (this.logList[startIndex].relativeTicks 
                        == this.logList[startIndex + 1].relativeTicks)
                    {
                        // Two consecutive records with the same tick end the walk after that pair
                        // has been drawn; otherwise the walk moves to the next record.
                        break;
                    }
                    else
                    {
                        startIndex++;
                    }
                }

                //線描画
                if (this.type == GraphType.LINE)
                {
                    // When many samples fall in one pixel, each quarter-pixel column is reduced to
                    // its lowest and highest points instead of drawing every sample.
                    bool slowMode = false;
                    //表示されるサンプルの数が点描可能な密度を超えた場合には、折れ線描画に切り替える

                    //先頭のリストのサンプル数が最大かどうかを調べ、最大かつ
                    //密度が16サンプルを越えたなら、折れ線描画を行う

                    //先頭のリストのインデックスを調べる
                    int firstIndex = 0;
                    // Finds the first column that received points; slowMode is decided from that
                    // column alone.
                    foreach (List<PointF> columnLines in lines)
                    {
                        if (columnLines.Count != 0) break;
                        firstIndex++;
                    }
                    // All six lists empty means nothing to measure or draw.
                    if (firstIndex < lines.Length)
                    {
                        PointF firsstPoint = lines[firstIndex][0];
                        int startToCountX = (int)firsstPoint.X;
                        int sampleCount = 0;
                        // Counts points sharing the first point's whole-pixel x and stops at the
                        // first point in another pixel; 16 or more switches to reduced drawing.
                        foreach (PointF p in lines[firstIndex])
                        {
                            if (startToCountX == (int)p.X)
                            {
                                sampleCount++;
                            }

                            if (startToCountX != (int)p.X) break; //もう一致しなければ数えるのをやめる
                            if (sampleCount >= 16)
                            {
                                slowMode = true;
                                break;
                            }
                        }
                    }

                    // Draws each non-empty column either reduced or as the collected polyline.
                    for (int i = 0; i < 6; i++)
                    {
                        if (lines[i].Count != 0)
                        {
                            if (slowMode)
                            {
                                PointF firstPoint = lines[i][0];
                                // xPos is the quarter-pixel bucket (x times 4, truncated); points
                                // with the same bucket are merged.
                                int xPos = (int)firstPoint.X * 4; //1解像度は1/4を基本とする
                                float s1Max = 0; //符号つき
                                bool s1MaxEnable = false;
                                float s2Max = 0; //符号つき
                                bool s2MaxEnable = false;
                                List<PointF> linePoints = new List<PointF>();
                                foreach (PointF p in lines[i])
                                {
                                    //表示位置が変わったら、最大値を描画して初期化
                                    if (xPos != (int)(p.X * 4))
                                    {
                                        if (s1MaxEnable)
                                        {
                                            // xPos / 4 is integer division here, so flushed x
                                            // values snap to whole pixels: bucket 813 becomes x
                                            // 203.
                                            linePoints.Add(new PointF(xPos / 4, s1Max));
                                        }
                                        if (s2MaxEnable && s1Max != s2Max)
                                        {
                                            linePoints.Add(new PointF(xPos / 4, s2Max));
                                        }
                                        xPos = (int)(p.X * 4);
                                        s1Max = 0;
                                        s1MaxEnable = false;
                                        s2Max = 0;
                                        s2MaxEnable = false;
                                    }

                                    if (xPos == (int)(p.X * 4))
                                    {
                                        // The first point in a bucket always sets s1. A later
                                        // point replaces s1 only if it lies lower on screen, and
                                        // the replaced s1 then competes for s2; otherwise the
                                        // point competes for s2 if it lies higher.
                                        if (!s1MaxEnable || s1Max < p.Y)
                                        {
                                            if (s1MaxEnable && (!s2MaxEnable || s2Max > s1Max))
                                            {
                                                s2MaxEnable = true;
                                                s2Max = s1Max;
                                            }
                                            s1MaxEnable = true;
                                            s1Max = p.Y;
                                        }
                                        else if (!s2MaxEnable || s2Max > p.Y)
                                        {
                                            s2MaxEnable = true;
                                            s2Max = p.Y;
                                        }
                                    }
                                }
                                // The last bucket is flushed after the loop; xPos / 4.0 keeps the
                                // quarter, so bucket 813 becomes x 203.25.
                                if (s1MaxEnable)
                                {
                                    linePoints.Add(new PointF((float)(xPos / 4.0), s1Max));
                                }
                                if (s2MaxEnable && s1Max != s2Max)
                                {
                                    linePoints.Add(new PointF((float)(xPos / 4.0), s2Max));
                                }

                                PointF[] lineCalced = linePoints.ToArray();
                                // The reduced list replaces the raw points for this column.
                                g.DrawLines(pens[i], lineCalced);
                            }
                            else
                            {
                                //折れ線描画
                                PointF[] lineEx = lines[i].ToArray();
                                g.DrawLines(pens[i], lineEx);
                            }
                        }
                    }
                }

                //描画終わり
                for (int i = 0; i < 6; i++)
                {
                    // Pens are created per call and released here, after both drawing passes.
                    pens[i].Dispose();
                }
            }

            // Thin gray frame around the plot area, used in SEPARATE mode to delimit the bands.
            if (enableBorder)
            {
                gridPen = new Pen(Brushes.Gray, 0.5f);
                g.DrawLine(gridPen, 0, 0, graphWidth, 0);
                g.DrawLine(gridPen, 0, 0, 0, graphHeight);
                g.DrawLine(gridPen, graphWidth, 0, graphWidth, graphHeight);
                g.DrawLine(gridPen, 0, graphHeight, graphWidth, graphHeight);
                gridPen.Dispose();
            }

            //
            //縦軸、横軸スケールの描画
            //
            g.Restore(afterMargin);
            // Back to the untransformed band; saved again so each scale section can return to it.
            afterMargin = g.Save();

            // Labels are drawn 8 px above their grid row, and the label loops run 16 px past the
            // edges so rows near the border still get labels.
            int scaleSize = 8; //目盛変更単位
            // Half the plot height, used to centre the rotated axis titles.
            int halfGraph = graphHeight / 2; //半分

            /* 左側 */
            {
                if (leftScaleName != null)
                {
                    //Styleの設定～クリップ
                    g.TranslateTransform(0, this.topMargin);
                    // Left scale drawn in the left margin, from the plot's top row down to its
                    // bottom row.
                    g.SetClip(new Rectangle(0, 0, lm, graphHeight));
                    Font font = new Font(this.graphFontName, this.graphFontSize);

                    //文字列を伏せる
                    g.RotateTransform(-90f);
                    // Under a -90 degree rotation x runs up the screen, so -halfGraph - 28 places
                    // the title near the vertical middle and y = 4 puts it 4 px from the left
                    // edge.
                    g.DrawString(leftScaleName, font, Brushes.Black,
                        new PointF(-halfGraph - 28, 4));
                    g.RotateTransform(90f);

                    //基準ととなる Value値
                    float StStr = 0;
                    // Factor for the configured gravity type; labels show StStr times this factor,
                    // while grid spacing stays in raw units.
                    double factor = Compatible.gTypeFactorList[(int)MainForm.settings.config.gravityType];

                    //0点表示から上にずらしていく
                    for (float y = valueZeroY; y < graphHeight + scaleSize * 2; y += this.scaleInterval * this.graphScale)
                    {
                        // This loop walks down the screen from the zero row with decreasing
                        // values: interval 0.5 and factor 1 give 0.0, -0.5, -1.0 every 48 px,
                        // stopping below minGravity.
                        g.DrawString( //Stringを描く
                            (StStr * factor).ToString("0.0"), font, Brushes.Black,//そのまま
                            new PointF(28, y - scaleSize)); //文字位置
                        StStr -= this.scaleInterval;
                        if (StStr < this.minGravity)
                        {
                            break;
                        }
                    }

                    //0点表示から下にずらしていく
                    StStr = this.scaleInterval;
                    // Walks up the screen with increasing values starting at one interval,
                    // skipping the zero row already labelled, and stops above maxGravity.
                    for (float y = valueZeroY; y > -scaleSize * 2; y -= this.scaleInterval * this.graphScale)
                    {
                        if (y != valueZeroY)
                        {
                            g.DrawString( //Stringを描く
                                (StStr * factor).ToString("0.0"), font, Brushes.Black,//そのまま
                                new PointF(28, y - scaleSize)); //文字位置
                            StStr += this.scaleInterval;
                            if (StStr > this.maxGravity)
                            {
                                break;
                            }
                        }
                    }

                    font.Dispose();
                    // Returns to the band state so the right scale starts from untransformed
                    // coordinates.
                    g.Restore(afterMargin);
                    afterMargin = g.Save();
                }
            }

            /* 右側 */
            {
                // Right scale, only in combined mode: temperature labels at x 20 and humidity
                // labels at x 56 inside the right margin.
                if (enableRightScale)
                {
                    //Styleの設定～クリップ
                    g.TranslateTransform(graphWidth + lm, this.topMargin);
                    // Clip to the right margin beside the plot rows.
                    g.SetClip(new Rectangle(0, 0, rm, graphHeight));
                    Brush tempBrush = (rMode == RenderMode.MONOPRINT) ? Brushes.Gray : Brushes.Red;
                    Brush humidBrush = (rMode == RenderMode.MONOPRINT) ? Brushes.Black : Brushes.Blue;

                    //つくったフォント
                    Font font = new Font(this.graphFontName, this.graphFontSize);

                    //文字列を伏せる
                    float gantOffset = (MainForm.isEnglishMode()) ? 24 : 0;
                    // Under a 90 degree rotation x runs down the screen and negative y runs right,
                    // so y = -108 puts both titles 108 px into the margin, temperature above the
                    // middle and humidity below; English mode spreads them 24 px further apart.
                    g.RotateTransform(90);
                    g.DrawString(
                        Properties.Resources.str_DataView_Temperature, font, tempBrush,
                        new PointF(halfGraph - 64 - gantOffset, -108));
                    g.DrawString(
                        Properties.Resources.str_DataView_Humidity, font, humidBrush,
                        new PointF(halfGraph + 8 + gantOffset, -108));

                    g.RotateTransform(-90f);

                    //基準ととなる Value値
                    float StTemp = 0;

                    //0点表示から上にずらしていく
                    for (float y = valueZeroY; y < graphHeight + scaleSize * 2;
                        y += this.scaleInterval * this.graphScale)
                    {
                        // Temperature labels step by scaleInterval * tempScaleInterval per grid
                        // row (0.5 * 2 = 1.0 degree); they match the plotted line only while
                        // tempScaleInterval equals tempScale, both 2.
                        g.DrawString( //Stringを描く
                            StTemp.ToString("0.0"), font, tempBrush,//そのまま
                            new PointF(20, y - scaleSize)); //文字位置
                        StTemp -= this.scaleInterval * this.tempScaleInterval;
                        if (StTemp < this.minTemperature)
                        {
                            break;
                        }
                    }

                    //0点表示から下にずらしていく
                    StTemp = this.scaleInterval * this.tempScaleInterval;
                    // Positive temperature labels going up, skipping the zero row, until
                    // maxTemperature is passed.
                    for (float y = valueZeroY; y > -scaleSize * 2; 
                        y -= this.scaleInterval * this.graphScale)
                    {
                        if (y != valueZeroY)
                        {
                            g.DrawString( //Stringを描く
                                StTemp.ToString("0.0"), font, tempBrush,//そのまま
                                new PointF(20, y - scaleSize)); //文字位置
                            StTemp += this.scaleInterval * this.tempScaleInterval;
                            if (StTemp > this.maxTemperature)
                            {
                                break;
                            }
                        }
                    }


                    //0点表示から上にずらしていく（湿度）
                    float StHum = 0;
                    // Humidity labels only go upward from 0 in steps of 0.5 * 4 = 2, matching
                    // humidScale 4, and stop above maxHumidity.
                    for (float y = valueZeroY;
                        y > -scaleSize * 2; y -= this.scaleInterval * this.graphScale)
                    {
                        g.DrawString( //Stringを描く
                            StHum.ToString("0.0"), font, humidBrush,//そのまま
                            new PointF(56, y - 8)); //文字位置
                        StHum += this.scaleInterval * this.humidityScaleInterval;
                        if (StHum > this.maxHumidity)
                        {
                            break;
                        }
                    }

                    font.Dispose();
                    // Back to the band state before the bottom scale.
                    g.Restore(afterMargin);
                    afterMargin = g.Save();
                }
            }

            /* 下側 */
            {
                if (enableBottomScale)
                {
                    //Styleの設定～クリップ
                    g.TranslateTransform(lm, this.topMargin + graphHeight);
                    // Bottom margin strip, starting at the left edge of the whole box.
                    g.SetClip(new Rectangle(-lm, 0, graphBox.Width, bm));
                    Font font = new Font(this.graphFontName, this.graphFontSize);

                    // The axis title sits 30 px right of the plot's right edge, vertically near
                    // the middle of the margin.
                    g.DrawString(
                        Properties.Resources.str_DataView_Time,
                        font,
                        Brushes.Black,
                        new PointF(graphWidth + 30, bm / 2 - 10));

                    // Rotated -90 degrees, each time label reads bottom to top, its baseline
                    // position following the grid line's x.
                    g.RotateTransform(-90);

                    //文字列を描く
                    if (logList.count > 0)
                    {
                        // Clock times are offsets from the first record's dateTime.
                        DateTime start = logList[0].dateTime;
                        // The default DateTime has day 1, so the date line appears on the first
                        // label only when its day differs from 1, and later whenever the day
                        // changes between labels.
                        DateTime prev = new DateTime();
                        // Uses the same tick alignment as the vertical grid lines, so each label
                        // sits on one.
                        for (long tick = -this.drawStartIndex % this.dataLineInterval;
                            tick <= this.maxDataNum; tick += this.dataLineInterval)
                        {
                            if (tick < 0) continue;

                            /*  時刻 = 最初のログの時刻 + 目盛り何回か */
                            DateTime begun = MainForm.settings.config.timeType != TimeType.TIME ? new DateTime() : start;
                            // Label time is base plus (tick + drawStartIndex) * minInterval
                            // seconds: start 1000, offset 500, minInterval 0.001 give 1.5 s.
                            DateTime newTime = begun.AddSeconds((tick + this.drawStartIndex) * this.logList.minInterval);

                            //収まるように倍率を求める
                            float magni = 1;
                            String digits = newTime.ToString(Properties.Resources.str_TimeFormat);
                            SizeF digitSize = g.MeasureString(digits, font);
                            // Text longer than the margin height is squeezed along its length: 80
                            // px text in a 64 px margin gets factor 0.8.
                            if (digitSize.Width > bm)
                            {
                                magni = bm / digitSize.Width;
                            }

                            //収まったところで描画
                            System.Drawing.Drawing2D.GraphicsState beforeRotation = g.Save();

                            // Moves the text origin to the bottom of the margin, so labels grow
                            // upward from there.
                            g.TranslateTransform(-bm, 0);
                            g.ScaleTransform(magni, 1);

                            g.DrawString(   //日付の出力   横軸
                                digits, font, Brushes.Black, //そのまま
                                new PointF(0,
                                (int)((double)graphWidth * tick / maxDataNum
                                    - this.drawOffsetX) - 8));

                            // Milliseconds go on a second line, 8 px right of the grid line,
                            // starting 28 units up.
                            g.DrawString( //ミリ秒の出力
                                 "." + newTime.Millisecond.ToString("000"), font, Brushes.Black, //そのまま
                                 new PointF(28,     //x座標
                                    (int)((double)graphWidth * tick / maxDataNum
                                    - this.drawOffsetX) + 8));

                            //日付けの区分け表記
                            if (prev.Day != newTime.Day)
                            {
                                // In elapsed mode the default DateTime starts at day 1, so Day - 1
                                // is the number of whole elapsed days: 1.5 days elapsed shows 1.
                                g.DrawString(MainForm.settings.config.timeType == TimeType.TIME ?
                                    newTime.ToString("yy-MM-dd") :
                                    (newTime.Day - 1) + Properties.Resources.str_Compatible_Days + " + ", font, Brushes.Black, //そのまま
                                    new PointF(0,     //x座標
                                    (int)((double)graphWidth * tick / maxDataNum - this.drawOffsetX) - 24)); //文字位置
                            }

                            prev = newTime;

                            // Undoes the translate and squeeze so the next label starts from the
                            // rotated strip again.
                            g.Restore(beforeRotation);
                        }
                    }
                    // Undoes the rotation before returning to the band state.
                    g.RotateTransform(90f);
                    font.Dispose();

                    g.Restore(afterMargin);
                    afterMargin = g.Save();
                }
            }
        }

        /// <summary>
        /// 描画用 掺れをバッファするための Bitmap を、Picturebox に設定し直します。
        /// </summary>
        public void reBuildGraph()
        {
            // Buffer matching the picture box at its current size; rePaint draws into it.
            Bitmap bmp = new Bitmap(
                this.graphBox.Size.Width, this.graphBox.Size.Height);
            // This replaces the bitmap at the box's current size, and frees the old one.
            // graphBox_Resize calls this before rePaint so drawing matches the new size.
            Image oldBmp = this.graphBox.Image;
            this.graphBox.Image = bmp;
            if (oldBmp != null) oldBmp.Dispose();

            // Vertical LargeChange depends on the box height, so the bars are resynced; Image is
            // assigned first because scroll bar value changes can call rePaint, which draws into
            // it.
            this.updateScrollBar();
        }

        /// <summary>
        /// スクロールバーを、各種要素の変更に合わせて最適化します
        /// </summary>
        public void updateScrollBar()
        {
            //抱え落ち回避
            if (this.drawStartIndex < 0)
            {
                // Keeps the window start from going negative before it is turned into a scroll bar
                // value.
                this.drawStartIndex = 0;
            }

            //横軸
            this.hScrollResolution = logList.minTicks;
            // Horizontal bar positions are buckets of hScrollResolution ticks, starting at
            // minTicks and multiplied by 10 until lastTick / resolution fits in an int.
            this.hScrollBar.Minimum = 0;
            while (int.MaxValue < logList.lastTick / hScrollResolution)
            {
                this.hScrollResolution *= 10;
            }
            // Example: lastTick 60000 and minTicks 10 give Maximum 6000, then 5999; an empty range
            // stays at 0.
            this.hScrollBar.Maximum = (int)(logList.lastTick / hScrollResolution);
            this.hScrollBar.Maximum = Math.Max(0, this.hScrollBar.Maximum - 1);
            this.hScrollBar.SmallChange = 1;
            // One page equals the visible span in buckets: span 100 at resolution 10 is 10.
            this.hScrollBar.LargeChange = (int)(this._maxDataNum / hScrollResolution);
            // Setting Value fires hScrollBar_ValueChanged when it changes, which may move
            // drawStartIndex and repaint.
            this.hScrollBar.Value = Math.Min((int)(this.drawStartIndex / this.hScrollResolution), this.hScrollBar.Maximum);
            // A scroll bar's highest reachable value is Maximum - LargeChange + 1, so the value is
            // pulled back to it.
            if (this.hScrollBar.Value + this.hScrollBar.LargeChange > this.hScrollBar.Maximum)
            {
                this.hScrollBar.Value = this.hScrollBar.Maximum - this.hScrollBar.LargeChange + 1;
            }

            // When the whole log fits in the window there is nothing to scroll.
            if (this.logList.lastTick <= this.maxDataNum)
            {
                this.hScrollBar.Enabled = false;
            }
            else
            {
                this.hScrollBar.Enabled = true;
            }

            //縦軸
            this.vScrollResolution = 1000;
            // Vertical range is ±102 units at 1000 steps per unit, so positions run from -102000
            // to 102000 and one small step is half a unit.
            this.vScrollBar.Minimum = (int)(-102 * this.vScrollResolution);
            this.vScrollBar.Maximum = (int)(102 * this.vScrollResolution);
            this.vScrollBar.SmallChange = (int)this.vScrollResolution / 2;
            // Page size is the plot height in units: a 393 px box minus 68 px of margins at
            // graphScale 96 gives about 3.39 units, i.e. 3385.
            this.vScrollBar.LargeChange = (int)
                ((this.graphBox.Height - this.topMargin - this.bottomMargin)
                    / this.graphScale * this.vScrollResolution);

            //スクロールバー位置微調整（抱え落ち回避及びキリのいい位置に移動）
            int preferedPosition = this.vScrollCenter - this.vScrollBar.LargeChange / 2;
            if (preferedPosition < this.vScrollBar.Minimum)
            {
                this.vScrollBar.Value = this.vScrollBar.Minimum;
            }
            else if (preferedPosition > this.vScrollBar.Maximum - this.vScrollBar.LargeChange)
            {
                this.vScrollBar.Value = this.vScrollBar.Maximum - this.vScrollBar.LargeChange;
            }
            else
            {
                this.vScrollBar.Value = preferedPosition;
            }

            //表示範囲が過大な場合はスクロールバー無効
            if (this.vScrollBar.LargeChange > this.maxGravity * this.vScrollResolution * 2)
            {
                this.vScrollBar.Enabled = false;
            }
            else
            {
                this.vScrollBar.Enabled = true;
            }
        }

        /// <summary>
        /// Wired to the control's Resize; the bitmap must be rebuilt at the new size before drawing
        /// into it.
        /// </summary>
        public void graphBox_Resize(object sender, EventArgs e)
        {
            this.reBuildGraph();
            this.rePaint();
        }

        //描画する数値上限の数を覚えたり。
        public long drawStartIndex;
        /// <summary>
        /// Pixel shift subtracted from grid lines and time labels; horizontal scrolling and the
        /// wheel reset it to 0.
        /// </summary>
        public int drawOffsetX;
        /// <summary>
        /// Turns the bar's top value back into the centre value that drawGraph uses for valueZeroY,
        /// then redraws.
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            //画面サイズ等々の都合スライドしねーから塞ぎ３
            if (this.vScrollBar.LargeChange
                > maxGravity * this.vScrollResolution * 2)
            {
                return;
            }

            this.vScrollCenter = 
                this.vScrollBar.Value + this.vScrollBar.LargeChange / 2;
            this.rePaint();
        }

        /// <summary>
        /// Moves the window only when drawStartIndex lies outside the bar's current bucket.
        /// </summary>
        private void hScrollBar_ValueChanged(object sender, EventArgs e)
        {
            //１ミリ秒単位を越えて移動した段階で、新たに移動する
            if (this.drawStartIndex < this.hScrollBar.Value * this.hScrollResolution ||
                this.drawStartIndex > (this.hScrollBar.Value + 1) * this.hScrollResolution)
            {
                this.drawStartIndex = this.hScrollBar.Value * this.hScrollResolution;
                this.drawOffsetX = 0;
            }
            this.rePaint();
        }

        /// <summary>
        /// Maps a mouse position in control coordinates to the index of the nearest record, or -1
        /// when outside the plot or when no record is found.
        /// </summary>
        internal int checkNearRecord(int x, int y)
        {
            //グラフ外なら無視
            if (x < this.leftMargin || x > this.graphBox.Width - this.rightMargin) { return -1; }
            if (y < this.topMargin || y > this.graphBox.Height - this.bottomMargin) { return -1; }

            //グラフの描画後を逆算する
            x -= this.leftMargin;
            int graphWidth = this.graphBox.Width - this.leftMargin - this.rightMargin;
            // Pixel to tick: plot width 400, span 2000 and x 100 past the left margin give 500
            // ticks after drawStartIndex.
            long targetTimeStamp = (long)((double)x * this.maxDataNum / graphWidth + this.drawStartIndex);

            //もっとも近いタイムスタンプのインデックスを探す
            int svIndex = this.logList.getRecordFromTimeline(targetTimeStamp);
            if (svIndex < 0) return -1;

            //どっちに近いかを調べる
            if (Math.Abs(this.logList[svIndex].relativeTicks - targetTimeStamp)
                < Math.Abs(
                    this.logList[svIndex + 1].relativeTicks
                        - targetTimeStamp))
            {
                return svIndex;
            }
            else
            {
                return svIndex + 1;
            }
        }

        /// <summary>
        /// Indexed by vScaleLevel + 4; each pair gives the grid step in units and the pixels per
        /// unit for one zoom level.
        /// </summary>
        private float[] scaleIntervalList = new float[] { 5, 5, 5, 2, 1, 0.5f, 0.2f, 0.1f, 0.1f };
        private float[] graphScaleList = new float[] { 2, 4, 8, 16, 32, 64, 128, 256, 512 };
        /// <summary>
        /// Starts outside the -4..4 range so the first setVScale call is never skipped as
        /// unchanged.
        /// </summary>
        private int vScaleLevel = -5;
        private int maxVScaleLevel = 4;
        private int minVScaleLevel = -4; //graphScaleList の配列数と構造次第で伸縮可能
        /// <summary>
        /// Grid and time-label spacing in ticks, recomputed by paint from the visible span on every
        /// repaint.
        /// </summary>
        public long _dataLineInterval = 5;
        /// <summary>
        /// Left margin holds the rotated title and the gravity labels drawn 28 px in.
        /// </summary>
        private int leftMargin = 80;
        /// <summary>
        /// Right margin holds temperature labels at 20, humidity labels at 56 and the rotated
        /// titles at 108.
        /// </summary>
        private int rightMargin = 112;
        /// <summary>
        /// Bottom margin is both the strip for time labels and the length they are squeezed to fit.
        /// </summary>
        private int bottomMargin = 64;
        private int topMargin = 4;

        //グラフの設定
        public float graphFontSize = 9f;
        /// <summary>
        /// Default font family follows the system menu font.
        /// </summary>
        public string graphFontName = System.Windows.Forms.SystemInformation.MenuFont.Name;

        /// <summary>
        /// Draws on top of the bitmap image: the selection line and the drag rectangle, both in
        /// plot coordinates.
        /// </summary>
        private void graphBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            int graphWidth = this.graphBox.Width - 
                this.leftMargin - this.rightMargin;
            int graphHeight = this.graphBox.Height - 
                this.topMargin - this.bottomMargin;
            g.TranslateTransform(this.leftMargin, this.topMargin);
            // Clip to the plot plus one pixel so a line on the right or bottom edge still shows.
            g.SetClip(new Rectangle(0, 0, graphWidth+1, graphHeight+1));

            // 強調表示
            if (this.selectedIndex != -1)
            {
                int lineWidth = 4;
                // Selection time to pixel: plot width 400, span 2000 and a selection 500 ticks
                // after the start give x 100.
                int hilightX = 
                    (int)((float)graphWidth / this.maxDataNum * 
                    (this.selectedIndex - this.drawStartIndex));
                // Drawn while within 4 px of the plot, so a line just outside the edge still shows
                // partly.
                if (hilightX > -lineWidth && hilightX < graphWidth + lineWidth)
                {
                    // Uses the seventh configured column colour, the one after the six data
                    // columns.
                    Color hilightColor = ColorTranslator.FromHtml(MainForm.settings.config.columnColors[6]);

                    Pen hilightPen = new Pen(hilightColor);
                    g.DrawLine(
                        hilightPen,
                        hilightX, 0, hilightX, graphHeight);
                    hilightPen.Dispose();

                    // Short 2 px marks at the top and bottom make the selected position easier to
                    // find.
                    hilightPen = new Pen(hilightColor, 2f);
                    g.DrawLine(
                        hilightPen,
                        hilightX - 1, 1, hilightX + lineWidth / 2, 1);
                    g.DrawLine(
                        hilightPen,
                        hilightX - 1, graphHeight,
                        hilightX + lineWidth / 2, graphHeight);
                    hilightPen.Dispose();
                }
            }

            //ドラッグ中の領域を表示したりする
            if (this.dragging)
            {
                // Half-transparent highlight colour, so the data under the drag area stays
                // visible.
                Color outArea = Color.FromArgb(127, SystemColors.Highlight);
                SolidBrush field = new SolidBrush(outArea);
                
                //大きくひっくり返した時に、正じゃなくなるかもしれないので、最大と最小を調べる
                int start = Math.Min(this.dragStartX, this.dragEndX);
                int end = Math.Max(this.dragStartX, this.dragEndX);

                g.FillRectangle(field, start, 0, end - start, graphHeight);

                Pen outLine = new Pen(outArea);
                g.DrawRectangle(outLine, start, 0, end - start - 1, graphHeight - 1);
                field.Dispose();
                outLine.Dispose();
            }
        }

        //グラフ部分でマウスがクリックされた場合の処理など。
        private bool dragging = false;
        /// <summary>
        /// Drag positions are kept in plot coordinates, with the left margin already subtracted.
        /// </summary>
        private int dragStartX;
        private int dragEndX;
        /// <summary>
        /// Starts a drag only for the left button and only inside the plot area.
        /// </summary>
        private void graphBox_MouseDown(object sender, MouseEventArgs e)
        {
            //右クリックは無視する
            if (e.Button != MouseButtons.Left) { return; }

            //範囲外なら開始させない
            int x = e.X, y = e.Y;
            if (x < this.leftMargin || x > this.graphBox.Width - this.rightMargin || y < this.topMargin || y > this.graphBox.Height - this.bottomMargin)
            {
                return;
            }

            // dragEndX is not set here; MouseMove updates it on every move, so it already holds
            // the pointer's latest x.
            this.dragStartX = x - this.leftMargin;
            this.dragging = true;
        }

        /// <summary>
        /// Ends a left-button drag: a short one is reported as a click, a longer one zooms the view
        /// to the dragged range.
        /// </summary>
        private void graphBox_MouseUp(object sender, MouseEventArgs e)
        {
            //ドラッグ中でなければテンポラリエリアの計算をしない
            if (!this.dragging) { return; }
            if (e.Button != MouseButtons.Left) { return; }
            this.dragging = false;

            //クリックされただけならクリックイベントを
            if (Math.Abs(this.dragStartX - this.dragEndX) < 4)
            {
                this.OnGraphClicked(e);
                return;
            }

            //大きくひっくり返した時に、正じゃなくなるかもしれないので、最大と最小を調べる
            long start = Math.Min(this.dragStartX, this.dragEndX);
            long size = Math.Max(this.dragStartX, this.dragEndX) - start;

            //領域分だけグラフ表示準備
            int graphWidth = this.graphBox.Width - this.leftMargin - this.rightMargin;
            // Pixels to ticks with rounding: plot width 400, span 2000 and a start at pixel 100
            // give drawStartIndex + 500; 40 px of width give 200 ticks.
            start = (long)((float)(start) * this.maxDataNum / graphWidth + this.drawStartIndex + 0.5f);
            size = (long)((float)(size) * this.maxDataNum / graphWidth + 0.5f);

            // The zoomed span is at least 8 sample intervals wide.
            if (size < logList.minTicks * 8) size = logList.minTicks * 8;

            //もし範囲を指定していなければ何もしない
            if (size == 0) { return; }

            this.drawStartIndex = start;
            // The backing field is set directly, bypassing the maxDataNum setter and its
            // recentring on the selection.
            this._maxDataNum = size;

            //もし偶然次の値が最後の値に即していたら、修正を加える
            if (this.logList.lastTick != 0 && this._maxDataNum > this.logList.lastTick)
            {
                this._maxDataNum = this.logList.lastTick;
            }
            if (this.drawStartIndex + _maxDataNum > this.logList.lastTick)
            {
                this.drawStartIndex = this.logList.lastTick - _maxDataNum;
            }

            // Resyncs the bars to the new span and start before redrawing.
            this.updateScrollBar();
            this.rePaint();
        }

        //横軸の分割数を求める
        private long getNumOfGraphDivisionX(Graphics g)
        {
            // One division per 80 px, at most 16: a 560 px wide area gives 7, so a 10000-tick span
            // gets a grid interval of 1428, rounded up to 2000.
            return Math.Min(16,
                        (int)(g.VisibleClipBounds.Width / 80));
        }

        /// <summary>
        /// Tracks the pointer in plot coordinates even when no drag is active, clamped to the
        /// plot's left and right edges.
        /// </summary>
        private void graphBox_MouseMove(object sender, MouseEventArgs e)
        {
            //ドラッグ関連の処理を行う
            if (e.X < this.leftMargin)
            {
                this.dragEndX = 0;
            }
            else if (e.X > this.graphBox.Width - this.rightMargin)
            {
                this.dragEndX = this.graphBox.Width - this.rightMargin - this.leftMargin;
            }
            else
            {
                this.dragEndX = e.X - this.leftMargin;
            }

            // Repaints only the overlay, so the drag rectangle follows the pointer without
            // redrawing the chart.
            this.graphBox.Invalidate();
        }

        /// <summary>
        /// Each wheel notch (Delta 120) moves the window one scroll bucket; rolling away from the
        /// user moves earlier, toward the user later.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            this.drawStartIndex -= e.Delta * this.hScrollResolution / 120;
            // A window reaching within one bucket of the log's end is snapped so it ends exactly
            // at lastTick.
            if (this.drawStartIndex + this._maxDataNum >
                this.logList.lastTick - this.hScrollResolution)
            {
                this.drawStartIndex =
                    this.logList.lastTick - this._maxDataNum;
            }

            // A start within the first bucket snaps to 0, also clearing the pixel offset.
            if (this.drawStartIndex < this.hScrollResolution)
            {
                this.drawStartIndex = 0;
                this.drawOffsetX = 0;
            }

            // The repaint happens through hScrollBar_ValueChanged when the bar's value changes
            // here.
            this.updateScrollBar();
            base.OnMouseWheel(e);
        }
    }
}
