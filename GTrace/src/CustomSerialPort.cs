/*
 * A SerialPort subclass that speaks the device's one-character query protocol. Each public query
 * goes through query(), which discards pending input, writes the command and reads lines until the
 * matching reply arrives. getInfo and getStatus parse that reply into GMenInfo or LogDataList
 * fields, converting percentages and raw ranges with gType. Communication errors are swallowed,
 * and other exceptions propagate. checkAvailable tests only whether the port still exists, without
 * sending anything.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;

namespace GTrace
{
    /// <summary>
    /// Gメンとのシリアル通信。
    ///
    /// 問い合わせ (1 文字、終端なし) と応答 (カンマ区切りの 1 行、NewLine "\n\r"):
    ///   "I" → "I,type,rls,serial,count,isAlpha,gType,isJVQ377,isDetectGravity"
    ///         serial はGメンの No.、count は記録数、gType はフルスケール (G)、フラグは 0/1。
    ///   "S" → "S,type,rls,serial,count,gType,year,sampling,interval,frequency,threshold,hazard,
    ///          detectShock,endless,startOption,buzzer,typeNum"
    ///         記録の設定。sampling・interval は VL、frequency は周波数の位置、year は記録の西暦、
    ///         threshold・hazard は "d"・"Ox" と同じくフルスケールに対する % (0..99)。
    ///   "R" → "L,x,y,z,temperature,humidity" をオンライン測定のデータとして送り続ける
    ///         (x, y, z は G、小数点は "."、湿度が無い機種は -1)。"Q" で止める。
    /// 記録値の生データ (sbyte) に gFactor = gType / 100 を掛けると G になる。
    /// 接続の確認は通信を使わず、ポートが残っているかで判断する (データ取得中も使えるように)。
    /// </summary>
    public class CustomSerialPort : SerialPort
    {
        /// <summary>
        /// 受信済みのデータを返す。何も無ければ待たずに ""。
        /// (Mono の SerialPort.ReadExisting は受信が無いと ReadTimeout まで待って例外になる)
        /// </summary>
        public new string ReadExisting()
        {
            // Checking BytesToRead first returns "" at once when nothing is buffered, instead of
            // blocking in the base call.
            return BytesToRead > 0 ? base.ReadExisting() : "";
        }

        /// <summary>
        /// 問い合わせて、先頭が prefix の応答行をカンマで分けて返す。
        /// </summary>
        private string[] query(string command, string prefix)
        {
            // Buffered input is thrown away first so that an older reply is not taken as the
            // answer to this command.
            ReadExisting();
            Write(command);
            while (true)
            {
                // Both '\r' and '\n' are trimmed because NewLine is "\n\r", so stray separators
                // can remain at either end.
                string line = ReadLine().Trim('\r', '\n');
                // Lines with any other prefix, such as "L," lines from an online measurement still
                // in the buffer, are skipped. The prefix is matched together with its comma.
                if (line.StartsWith(prefix + ","))
                {
                    // Element 0 is the prefix itself, so the fields start at index 1.
                    return line.Split(',');
                }
            }
        }

        private static int toInt(string s)
        {
            // The invariant culture keeps parsing independent of the UI locale. Non-numeric text
            // throws FormatException, which the callers catch.
            return int.Parse(s, CultureInfo.InvariantCulture);
        }

        public void getInfo(out GMenInfo info)
        {
            // A fresh GMenInfo is created before querying. On a caught error, fields assigned
            // before the failure keep their values and later ones stay default.
            info = new GMenInfo();
            try
            {
                string[] v = query("I", "I");
                info.type = v[1];
                info.rls = v[2];
                info.serial = toInt(v[3]);
                info.count = toInt(v[4]);
                info.isAlpha = v[5] == "1";
                info.gType = toInt(v[6]);
                // gType 5 gives gFactor 0.05, so a raw sample of 100 is 5 G.
                info.gFactor = info.gType / 100.0;
                info.isJVQ377 = v[7] == "1";
                info.isDetectGravity = v[8] == "1";
            }
            catch (Exception e)
            {
                // Timeout, I/O, parse errors and short replies are swallowed; any other exception
                // is rethrown.
                if (!(e is TimeoutException || e is IOException || e is FormatException || e is IndexOutOfRangeException))
                    throw;
            }
        }

        /// <summary>
        /// 記録の設定を list に読み込む。失敗したら 0。
        /// </summary>
        public int getStatus(LogDataList list)
        {
            try
            {
                // The reply fields are written straight into list. A failure part-way leaves the
                // earlier fields updated.
                string[] v = query("S", "S");
                list.gMenInfo.type = v[1];
                list.gMenInfo.rls = v[2];
                list.gMenInfo.serial = toInt(v[3]);
                list.gMenInfo.count = toInt(v[4]);
                list.gMenInfo.gType = toInt(v[5]);
                list.gMenInfo.gFactor = list.gMenInfo.gType / 100.0;
                list.year = toInt(v[6]);
                list._samplingRate = toInt(v[7]);
                list._interval = toInt(v[8]);
                list._frequency = toInt(v[9]);
                // Percent of full scale to G: 50 % with gType 5 is 50 * 5 / 100.0 = 2.5 G. The
                // same applies to hazard.
                list.threshold = toInt(v[10]) * list.gMenInfo.gType / 100.0;
                list.hazard = toInt(v[11]) * list.gMenInfo.gType / 100.0;
                list.detectShock = v[12] == "1";
                list.endless = v[13] == "1";
                list.startOption = toInt(v[14]);
                list.buzzer = v[15] == "1";
                list.typeNum = toInt(v[16]);
                return 1;
            }
            catch (Exception e)
            {
                // InvalidOperationException is also treated as failure here, which SerialPort
                // raises when the port is not open.
                if (e is TimeoutException || e is IOException || e is FormatException || e is IndexOutOfRangeException || e is InvalidOperationException)
                    return 0;
                throw;
            }
        }

        /// <summary>
        /// ポートが無くなっていたら -1、あれば 0。
        /// </summary>
        public int checkAvailable()
        {
            // A closed port counts as gone.
            if (!IsOpen) return -1;
            // The port is available when PortName exists as a file, as device nodes do on some
            // systems, or when it is listed by GetPortNames.
            if (File.Exists(PortName) || Array.IndexOf(GetPortNames(), PortName) >= 0) return 0;
            return -1;
        }
    }
}
