/*
 * Holds the application's settings and saves them as XML under the user's application data folder.
 * restore deserializes a whole Settings object but copies back only config and profiles, so the
 * built-in templates always come from the constructor. Colors are stored as HTML strings, and
 * gravityType is a view of csvSettings.gType, so each value is written once. Nested classes
 * describe the saved configuration, CSV options, measurement profiles and pick-up presets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Serialization;

namespace GTrace
{
    /// <summary>
    /// アプリケーションの設定。ユーザーのアプリケーションデータフォルダに XML で保存する。
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// スタートメニューの既定色 (0 ボタン, 1 オーバー, 2 押下・無効, 3 背景, 4 ボタン文字, 5 ラベル文字)
        /// </summary>
        public static readonly Color[] DEFAULT_STARTMENU_COLORS = new Color[] {
            Color.FromArgb(0, 147, 185), Color.FromArgb(70, 182, 216), Color.FromArgb(127, 122, 122),
            Color.FromArgb(60, 60, 63), Color.White, Color.White };

        public Config config = new Config();
        public ProfileList profiles = new ProfileList();

        /// <summary>
        /// 組み込みのテンプレート。保存しない。
        /// </summary>
        [XmlIgnore]
        public ProfileList templetes = new ProfileList();

        /// <summary>
        /// Template arguments are name, sampling VL, interval VL, threshold, hazard, detectShock,
        /// endless and option; frequency, buzzer and lcdOption keep the Profile defaults, and every
        /// template gets id 1.
        /// </summary>
        public Settings()
        {
            // Thresholds and hazards stay within the smallest range (1G: 0.9G), so every logger takes them.
            templetes.list.Add(new Profile(Properties.Resources.str_Settings_Default, 6, 14, 0.5f, 0f, true, false, 0));
            templetes.list.Add(new Profile(Properties.Resources.str_Settings_Bike1, 9, 8, 0.5f, 0.8f, true, false, 0));
            templetes.list.Add(new Profile(Properties.Resources.str_Settings_Bike2, 10, 8, 0.6f, 0.9f, true, false, 0));
            templetes.list.Add(new Profile(Properties.Resources.str_Settings_Marine, 4, 11, 0.3f, 0.6f, true, false, 0));
            templetes.list.Add(new Profile(Properties.Resources.str_Settings_Plant, 2, 14, 0f, 0.3f, false, true, 0));
            templetes.list.Add(new Profile(Properties.Resources.str_Settings_Track, 6, 12, 0.4f, 0.7f, true, false, 0));
        }

        static string FilePath
        {
            get
            {
                // Resolves to GTrace\settings.xml under the current user's roaming application
                // data folder.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    "GTrace", "settings.xml");
            }
        }

        /// <summary>
        /// 保存された設定を読み込む。無い、または読めない場合は既定値のまま。
        /// </summary>
        public void restore()
        {
            if (!File.Exists(FilePath)) return;
            try
            {
                using (FileStream stream = File.OpenRead(FilePath))
                {
                    // XmlSerializer reports malformed XML as InvalidOperationException, so a
                    // corrupt file is ignored and the defaults stay; file access errors are not
                    // caught and propagate.
                    Settings stored = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(stream);
                    // Only config and profiles are copied back; the templates built by this
                    // object's constructor remain.
                    config = stored.config;
                    profiles = stored.profiles;
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        public void save()
        {
            // CreateDirectory does nothing when the folder exists, and File.Create truncates any
            // previous file before writing.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(Settings)).Serialize(stream, this);
            }
        }

        /// <summary>
        /// グラフの列 (GraphColumn) の色
        /// </summary>
        public Color getColumnColor(int i)
        {
            // i follows the columnColors order, 0 to 6; "#E00000" yields RGB 224, 0, 0, and an
            // index past 6 throws.
            return ColorTranslator.FromHtml(config.columnColors[i]);
        }

        public class Config
        {
            public Rectangle windowPosition;
            public System.Windows.Forms.FormWindowState windowState = System.Windows.Forms.FormWindowState.Normal;
            public string version = "";
            public FontSize fontSize = FontSize.SMALL;
            public int connectCount;
            public bool easyMode;
            public bool animateIcon = true;

            /// <summary>
            /// Kept out of the XML because startMenuColors carries the same colors as strings;
            /// indexes follow DEFAULT_STARTMENU_COLORS, which is cloned so edits do not change the
            /// defaults.
            /// </summary>
            [XmlIgnore]
            public Color[] colors2 = (Color[])DEFAULT_STARTMENU_COLORS.Clone();

            /// <summary>
            /// colors2 の HTML 表記。保存にはこちらを使う。
            /// </summary>
            public string[] startMenuColors
            {
                // On save each color becomes an HTML string, so Color.White becomes White and RGB
                // 0, 147, 185 becomes #0093B9; on load the setter replaces colors2 with the parsed
                // array.
                get { return Array.ConvertAll(colors2, c => ColorTranslator.ToHtml(c)); }
                set { colors2 = Array.ConvertAll(value, s => ColorTranslator.FromHtml(s)); }
            }

            /// <summary>
            /// X, Y, Z, 合成, 温度, 湿度, 選択中のハイライト
            /// </summary>
            public string[] columnColors = new string[] {
                "#E00000", "#00A000", "#0000E0", "#A000A0", "#E08000", "#00A0A0", "#FFD700" };

            public bool playConnectionSound = true;
            public bool defaultConnectionSound = true;
            public string connectionSoundPath = "";
            public CsvSettings csvSettings = new CsvSettings();
            public bool unsaveWarn = true;
            public bool showResultant = true;
            public bool useTransparentView;
            public Profile currentProfile;

            /// <summary>
            /// グラフの単位。設定画面で選ぶ単位 (csvSettings.gType) と同じもの。
            /// </summary>
            [XmlIgnore]
            public GravityType gravityType
            {
                // Reads and writes go straight to csvSettings.gType, and the XmlIgnore keeps the
                // unit from being stored twice.
                get { return csvSettings.gType; }
                set { csvSettings.gType = value; }
            }

            public LineType viewLineType = LineType.THIN;
            public LineType printLineType = LineType.THICK;
            public TimeType timeType = TimeType.TIME;
            /// <summary>
            /// lineWidths and lineSyles hold six entries each, while columnColors has seven, its
            /// last being the selection highlight.
            /// </summary>
            public float[] lineWidths = new float[] { 1f, 1f, 1f, 1f, 1f, 1f };
            public DashStyle[] lineSyles = new DashStyle[] {
                DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot, DashStyle.Solid };
            public List<PickUpPreset> pickUpPresets = new List<PickUpPreset>();

            // DataView の表示状態
            public GraphMode graphMode = GraphMode.MIX;
            public GraphType graphType = GraphType.LINE;
            public bool[] graphColumnVisible = new bool[] { true, true, true, true, true, true };
        }

        public class CsvSettings
        {
            public GravityType gType = GravityType.G;
            public bool compatGScanner;
            public bool putDateTime = true;
            public bool putResultant = true;
            public bool putTemp = true;
            public bool putHumidity = true;
        }

        public class Profile
        {
            public string name = "";
            public int id = 1;
            /// <summary>サンプリング (VL)</summary>
            public int sampling = 6;
            /// <summary>周波数 (getFrequencyList の位置)</summary>
            public int frequency;
            /// <summary>記録間隔 (VL)</summary>
            public int interval = 14;
            public float threshold;
            public float hazard;
            public bool detectShock;
            public bool endless;
            public bool buzzer;
            public int option;
            public int lcdOption;

            /// <summary>
            /// The parameterless constructor lets XmlSerializer create profiles on load.
            /// </summary>
            public Profile()
            {
            }

            internal Profile(string name, int sampling, int interval, float threshold, float hazard,
                             bool detectShock, bool endless, int option)
            {
                this.name = name;
                this.sampling = sampling;
                this.interval = interval;
                this.threshold = threshold;
                this.hazard = hazard;
                this.detectShock = detectShock;
                this.endless = endless;
                this.option = option;
            }
        }

        /// <summary>
        /// 抽出条件の保存値 (0..5 = x, y, z, 合成, 温度, 湿度)
        /// </summary>
        public class PickUpPreset
        {
            public string name = "";
            public GravityType gType;
            /// <summary>
            /// Six slots, 0 to 5, each null until add fills it, so the indexer can return null.
            /// </summary>
            public Range[] ranges = new Range[6];

            public void add(int index, double min, double max)
            {
                Range r = new Range();
                r.min = min;
                r.max = max;
                // A second add for the same index replaces the earlier range; an index outside 0
                // to 5 throws.
                ranges[index] = r;
            }

            public Range this[int i]
            {
                get { return ranges[i]; }
            }
        }

        public class ProfileList
        {
            public List<Profile> list = new List<Profile>();

            public int nameSearch(string name)
            {
                // Returns the first match, or -1 when there is none; with duplicate names the
                // later entries are never found.
                return list.FindIndex(p => p.name == name);
            }

            public int idSearch(int id)
            {
                // Works like nameSearch but by id; duplicate ids resolve to the first entry.
                return list.FindIndex(p => p.id == id);
            }

            public void delete(int index)
            {
                // Later profiles shift down one position, so indexes held elsewhere, such as
                // dialog choices, no longer match after a delete.
                list.RemoveAt(index);
            }
        }
    }
}
