/*
 * Lookup tables that turn device setting values (VL) into sample rates, interval seconds, display
 * strings and serial command arguments, plus helpers that format them for the UI. Samplings and
 * intervals are indexed by VL 0..14. Index 15 of the sampling tables stands for online
 * measurement. Profile-screen positions are translated to and from VL through paired arrays. The
 * static constructor fills the filter command tables after all field initializers have run.
 * Display text comes from Properties.Resources, so the strings follow the UI language.
 */
using System;
using System.Collections.Generic;

namespace GTrace
{
    /// <summary>
    /// Gメンの機種・設定値の対応表。VL はGメン側の設定値 (プロファイル・ログに保存する値)。
    /// </summary>
    public static class Compatible
    {
        /// <summary>
        /// オンライン測定データのサンプリング (VL)
        /// </summary>
        public const int onlineSamplingRate = 15;

        /// <summary>
        /// サンプリング VL 0..14 とオンライン (15) の 1 秒あたりのサンプル数
        /// </summary>
        public static readonly double[] samplingRateList = {
            1, 2, 5, 10, 10, 20, 20, 50, 100, 100, 200, 200, 500, 500, 1000, 10 };

        /// <summary>
        /// トレース (波形記録) のサンプリング。GetDataDialog.isTraceMode と同じ組。
        /// </summary>
        public static readonly bool[] traceModeList = {
            false, false, false, true, false, true, false, true, true, false, true, false, true, false, true, false };

        /// <summary>
        /// 記録間隔 VL 0..14 の秒数
        /// </summary>
        public static readonly int[] intervalList = {
            1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 43200, 86400 };

        /// <summary>
        /// Static field initializers run in textual order, so intervalList must stay above this
        /// line or ConvertAll would see null.
        /// </summary>
        public static readonly string[] intervalNameList = Array.ConvertAll(intervalList, intervalToName);

        /// <summary>
        /// プロファイル画面のサンプリング位置 0..13 → VL (VL 8 は選べない)
        /// </summary>
        public static readonly int[] profileSamplingRateToVL = { 0, 1, 2, 3, 4, 5, 6, 7, 9, 10, 11, 12, 13, 14 };
        /// <summary>
        /// The reverse of profileSamplingRateToVL. VL 7 and VL 8 both map to position 7, and
        /// position 7 maps back to VL 7.
        /// </summary>
        public static readonly int[] vlToProfileSamplingRate = { 0, 1, 2, 3, 4, 5, 6, 7, 7, 8, 9, 10, 11, 12, 13 };
        /// <summary>
        /// Intervals map one-to-one: position n is VL n in both directions.
        /// </summary>
        public static readonly int[] profileIntervalToVL = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
        public static readonly int[] vlToProfileInterval = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };

        /// <summary>
        /// "i" / "j" コマンドの引数
        /// </summary>
        public static readonly string[] vlToSerialSamplingRate = twoDigits(15);
        /// <summary>
        /// Both serial argument tables are "00" through "14", which is the VL itself as two digits.
        /// </summary>
        public static readonly string[] vlToSerialInterval = twoDigits(15);

        /// <summary>
        /// 周波数 (フィルタ) の位置 1..3 で選ぶ遮断周波数の、サンプル数に対する比
        /// </summary>
        static readonly double[] frequencyRatio = { 0, 0.4, 0.2, 0.1 };
        /// <summary>
        /// Filter position f selects decimation[f] for the "Ob" command. Position 0 holds 0,
        /// matching "no filter" in frequencyRatio.
        /// </summary>
        static readonly int[] decimation = { 0, 2, 5, 10 };

        /// <summary>
        /// JVQ377 のフィルタ設定コマンド [サンプリング VL, 周波数位置]。"Oa" アナログフィルタ、"Ob" 間引き。
        /// </summary>
        public static readonly string[,] afSettingList = new string[15, 4];
        /// <summary>
        /// Both tables are [VL, frequency position] and are filled by the static constructor below.
        /// </summary>
        public static readonly string[,] dfSettingList = new string[15, 4];

        /// <summary>
        /// gTypeFactorList, gTypeNameList and gTypeFormatList are parallel arrays indexed by the
        /// gravity-unit setting. A G value times the factor gives the named unit; for example, 0.5
        /// G is 4.90332 m/s², shown as "4.90".
        /// </summary>
        public static readonly double[] gTypeFactorList = { 1.0, 9.80665, 980.665 };
        public static readonly string[] gTypeNameList = { "G", "m/s²", "Gal" };
        public static readonly string[] gTypeFormatList = { "0.000", "0.00", "0.0" };

        /// <summary>
        /// Runs after every field initializer, so decimation already exists. Each VL row gets the
        /// same strings: position 2 yields "Oa02" and "Ob05".
        /// </summary>
        static Compatible()
        {
            for (int vl = 0; vl < 15; vl++)
            {
                for (int f = 0; f < 4; f++)
                {
                    afSettingList[vl, f] = "Oa" + f.ToString("00");
                    dfSettingList[vl, f] = "Ob" + decimation[f].ToString("00");
                }
            }
        }

        /// <summary>
        /// Returns count strings "00", "01", …, zero-padded to two digits.
        /// </summary>
        static string[] twoDigits(int count)
        {
            string[] s = new string[count];
            for (int i = 0; i < count; i++) s[i] = i.ToString("00");
            return s;
        }

        /// <summary>
        /// Under a minute prints seconds, and under 12 hours prints whole minutes. Anything longer
        /// prints days with at most one decimal. So 30 gives "30" plus the seconds suffix, 3600
        /// gives "60" plus minutes, and 43200 gives "0.5" plus days.
        /// </summary>
        static string intervalToName(int seconds)
        {
            if (seconds < 60) return seconds + Properties.Resources.str_Compatible_Seconds;
            if (seconds < 43200) return seconds / 60 + Properties.Resources.str_Compatible_Minutes;
            return (seconds / 86400.0).ToString("0.#") + Properties.Resources.str_Compatible_Days;
        }

        /// <summary>
        /// 周波数の選択肢。先頭は既定 (フィルタなし)。
        /// </summary>
        public static string[] getFrequencyList(int vlSampling)
        {
            // Entry 0 is the default label and entries 1..3 follow frequencyRatio. For VL 8 (100
            // samples/s) the list is default, "40Hz", "20Hz", "10Hz". vlSampling must index
            // samplingRateList (0..15).
            List<string> list = new List<string>();
            list.Add(Properties.Resources.str_Compatible_Default);
            for (int f = 1; f < frequencyRatio.Length; f++)
            {
                list.Add((samplingRateList[vlSampling] * frequencyRatio[f]).ToString("0.##") + "Hz");
            }
            return list.ToArray();
        }

        public static string getFrequencyName(int vlSampling, int frequency, bool defaultName)
        {
            string[] list = getFrequencyList(vlSampling);
            // Out-of-range positions, including 0, return the default label when defaultName is
            // set and "" otherwise.
            if (frequency <= 0 || frequency >= list.Length)
                return defaultName ? list[0] : "";
            return list[frequency];
        }

        public static string getSamplingRateString(int vl)
        {
            // Trace samplings show a rate, while the others show the period. VL 3 gives "10Hz"
            // plus the trace label, and VL 4 gives 1 / 10 = "0.1" plus the seconds suffix.
            if (traceModeList[vl])
                return samplingRateList[vl] + "Hz " + Properties.Resources.str_ProfileSelector_Trace;
            return (1.0 / samplingRateList[vl]).ToString("0.###") + Properties.Resources.str_Compatible_Seconds;
        }

        public static string getIntervalName(int vl)
        {
            return intervalNameList[vl];
        }

        public static string getSwitchString(bool on)
        {
            return on ? Properties.Resources.str_Compatible_On : Properties.Resources.str_Compatible_Off;
        }

        /// <summary>
        /// 開始オプション 0..3 は固定の動作、4..90 は開始を遅らせる分数。
        /// </summary>
        public static string getOptionDetail(int option)
        {
            switch (option)
            {
                case 0: return Properties.Resources.str_Compatible_Option1;
                case 1: return Properties.Resources.str_Compatible_Option2;
                case 2: return Properties.Resources.str_Compatible_Option3;
                case 3: return Properties.Resources.str_Compatible_Option4;
                default:
                    // Every value other than 0..3 lands here; option 30 reads Option5_1 + "30" +
                    // Option5_2.
                    return Properties.Resources.str_Compatible_Option5_1 + option + Properties.Resources.str_Compatible_Option5_2;
            }
        }

        public static string getLcdOptionDescription(int lcdOption)
        {
            // The LCD descriptions are one resource string split on '\n'. An index outside the
            // split array gives "".
            string[] options = Properties.Resources.str_LcdOptions.Split('\n');
            return (lcdOption >= 0 && lcdOption < options.Length) ? options[lcdOption] : "";
        }

        /// <summary>
        /// 製品名。ファイルから読んだ情報では type に製品名がそのまま入っている。
        /// </summary>
        public static string getGmenProductName(GMenInfo info)
        {
            // A type that is empty or already starts with the product prefix is returned as it is.
            if (info.type.StartsWith("Gメン") || info.type == "")
                return info.type;
            // Otherwise the prefix and a space go in front, and a nonzero gType is appended. Type
            // "A1" with gType 5 gives the prefix + " A1 5G"; with gType 0 it is just the prefix +
            // " A1".
            return "Gメン " + info.type + (info.gType != 0 ? " " + info.gType + "G" : "");
        }
    }
}
