#define NPOI2

using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Globalization;

namespace GTrace
{
    //日付精度問題を解決するべく、文字列化して記録するように変更
    //ロガーにあわせて、カラム数を増やし、単位変換を備えるように変更
    public class LogDataList
    {
        public List<Record> list = new List<Record>();
        public double minInterval = 0.0000001;
        public long minTicks = Int64.MaxValue;
        public Range axesRange = new Range();
        public Range environmentRange = new Range();

        public string gTraceVersion = "";
        public GMenInfo gMenInfo = new GMenInfo();
        public int dataVersion;
        public DateTime saveTime;
        public int _samplingRate = -1;
        public int _frequency = -1;
        public int _interval = -1;
        public int year;
        public bool dateError;
        public double threshold;
        public double hazard;
        public bool detectShock;
        public bool endless;
        public bool buzzer;
        public int typeNum;
        public int startOption;
        public string extract = "";
        public string title = "";

        public void add(Record data)
        {
            list.Add(data);
        }
        public int count
        {
            get { return list.Count; }
        }
        public long lastTick
        {
            get
            {
                if (count <= 0) return 0;
                return list[count - 1].relativeTicks;
            }
        }
        public Record this[int index]
        {
            get {
                if (count == 0) return null;
                if (index >= list.Count)
                    return list[list.Count - 1];
                if (index < 0) return list[0];
                return list[index];
            }
        }

        public bool traceMode
        {
            get {
                return Compatible.traceModeList[_samplingRate];
            }
        }

        public int getRecordFromTimeline(long timeIndex)
        {
            for (int i = 1; i < count; i++)
            {
                if (list[i].relativeTicks > timeIndex)
                    return i - 1;
            }
            return count - 1;
        }

        public double samplingRate
        {
            get {
                return Compatible.samplingRateList[_samplingRate];
            }
        }
        public int interval
        {
            get {
                return Compatible.intervalList[_interval];
            }
        }
        public string intervalName
        {
            get {
                return Compatible.intervalNameList[_interval];
            }
        }
        public enum ParserErrorCode
        {
            SUCCESS,
            ERROR_INVALID_GTRACEXML,
            ERROR_INVALID_CONFIG,
            ERROR_INVALID_RECORDS
        }
        public ParserErrorCode load(XDocument xmlDocument)
        {
            clear();

            //データチェック
            if (xmlDocument.Root.Name != "g-scanner_data")
                return ParserErrorCode.ERROR_INVALID_GTRACEXML;

            XElement xConf;
            try
            {
                xConf = xmlDocument.Root.Element("Configuration");
                if (xConf != null)
                {
                    //data version
                    if (xConf.Element("date_version") != null)
                        dataVersion = Int32.Parse(xConf.Element("date_version").Value);
                    if (xConf.Element("g-trace_light") != null)
                        gTraceVersion = xConf.Element("g-trace_light").Value;
                    if (xConf.Element("g-trace_net") != null)
                        gTraceVersion = xConf.Element("g-trace_net").Value;
                    saveTime = DateTime.Parse(xConf.Element("save_date").Value);
                    gMenInfo.type = xConf.Element("gmen_type").Value;
                    gMenInfo.rls = xConf.Element("gmen_rls").Value;
                    gMenInfo.serial = Int32.Parse(xConf.Element("serial_no").Value);
                    if(xConf.Element("hazard") != null)
                        hazard = Double.Parse(xConf.Element("hazard").Value) / 10;
                    if(Int32.Parse(xConf.Element("sampling").Value) == -1){
                        _samplingRate = Compatible.onlineSamplingRate;
                        _interval = -1;
                        _frequency = -1;
                        threshold = 0.0;
                    }else{
                        _samplingRate = Int32.Parse(xConf.Element("sampling").Value);
                        _interval = Int32.Parse(xConf.Element("interval").Value);
                        threshold = Double.Parse(xConf.Element("threshold").Value) / 10;
                        if(xConf.Element("frequency") != null)
                            _frequency = Int32.Parse(xConf.Element("frequency").Value);
                    }
                    if(xConf.Element("extract") != null)
                        extract = xConf.Element("extract").Value;
                    if (xConf.Element("type_num") != null)
                        typeNum = Int32.Parse(xConf.Element("type_num").Value);
                }
            }
            catch
            {
                return ParserErrorCode.ERROR_INVALID_CONFIG;
            }

            //グラフの表示タイトル
            XElement xGrph = xmlDocument.Root.Element("GraphSetting");
            if (xGrph != null)
            {
                title = xGrph.Element("title").Value;
            }

            //読み込み
            Record r;
            try
            {
                list.Clear();
                foreach (XElement element in xmlDocument.Root.Element("data").Descendants("record"))
                {
                    r = new Record();
                    r.dateTime = DateTime.Parse(element.Element("date_time").Value);
                    r.dateTime = r.dateTime.AddMilliseconds(Double.Parse(element.Element("msec").Value));
                    r.data[0] = Double.Parse(element.Element("x").Value.Replace(',', '.'), CultureInfo.InvariantCulture) / 10;
                    r.data[1] = Double.Parse(element.Element("y").Value.Replace(',', '.'), CultureInfo.InvariantCulture) / 10;
                    r.data[2] = Double.Parse(element.Element("z").Value.Replace(',', '.'), CultureInfo.InvariantCulture) / 10;
                    r.data[3] = r.calcResultant();
                    if (element.Element("t") != null)
                        r.data[4] = Single.Parse(element.Element("t").Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                    else
                        r.data[4] = -1000;
                    if (element.Element("h") != null)
                        r.data[5] = Single.Parse(element.Element("h").Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                    else
                        r.data[5] = -1;
                    
                    if (element.Element("flag") != null)
                        r.flag = Int32.Parse(element.Element("flag").Value);
                    else
                        r.flag = 0;
                    
                    if (element.Element("note") != null)
                        r.note = element.Element("note").Value;

                    //データリストに記録
                    add(r);
                }
                calcTimeIndex();
                gMenInfo.count = count;
            }
            catch
            {
                return ParserErrorCode.ERROR_INVALID_RECORDS;
            }

            return ParserErrorCode.SUCCESS;
        }

        internal void save(XmlTextWriter writer)
        {
            writer.WriteStartDocument();
            writer.WriteStartElement("g-scanner_data");
            writer.WriteAttributeString("version", "G-TRACE 1.0");

            writer.WriteStartElement("Configuration");
            writer.WriteElementString("date_version", "1"); //dataVersion 1から増減しない
            writer.WriteElementString("g-trace_net", "1.26.50625"); //GTRACEnet version
            saveTime = DateTime.Now;
            writer.WriteElementString("save_date", saveTime.ToString("yyyy/MM/dd HH:mm:ss"));
            writer.WriteElementString("gmen_type", gMenInfo.model);
            writer.WriteElementString("gmen_rls", gMenInfo.rls);
            if (_samplingRate == Compatible.onlineSamplingRate)
            {//オンライン
                writer.WriteElementString("sampling", "-1");
                writer.WriteElementString("interval", "-1");
                writer.WriteElementString("threshold", "0");
            }
            else
            {
                writer.WriteElementString("sampling", _samplingRate.ToString());
                writer.WriteElementString("interval", _interval.ToString());
                writer.WriteElementString("threshold", (threshold * 10).ToString());
                writer.WriteElementString("frequency", _frequency.ToString());
            }
            writer.WriteElementString("serial_no", gMenInfo.serial.ToString());
            if (hazard != 0)
                writer.WriteElementString("hazard", (hazard * 10).ToString());
            writer.WriteElementString("extract", ""); //恒常に空文字
            writer.WriteElementString("type_num", typeNum.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("GraphSetting");
            writer.WriteElementString("title", ""); //とりあえず使わない
            writer.WriteEndElement();

            writer.WriteStartElement("data");
            foreach (Record r in list)
            {
                writer.WriteStartElement("record");
                writer.WriteElementString("date_time", r.dateTime.ToString("yyyy/MM/dd HH:mm:ss"));
                writer.WriteElementString("msec", r.dateTime.Millisecond.ToString("000"));
                writer.WriteElementString("x", (r.xAxis * 10).ToString("0.000"));
                writer.WriteElementString("y", (r.yAxis * 10).ToString("0.000"));
                writer.WriteElementString("z", (r.zAxis * 10).ToString("0.000"));
                if (r.temperature != -1000) writer.WriteElementString("t", r.temperature.ToString("0.0"));
                if (r.humidity != -1) writer.WriteElementString("h", r.humidity.ToString("0.0"));
                writer.WriteElementString("flag", r.flag.ToString());
                writer.WriteElementString("note", r.note);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndDocument();
        }

        internal void saveSylk(StreamWriter writer)
        {
            string gName = Compatible.gTypeNameList[(int)MainForm.settings.config.csvSettings.gType];
            List<string> elementList = new List<string>();

            //unicodeは使えないっぽい?
            writer.Write("ID;PGTR\n"); //SYLK指定

            if (MainForm.settings.config.csvSettings.compatGScanner)
            {
                writer.Write("C;Y1;X1;K\"date time\"\n");
                writer.Write("C;X2;K\"x(G)\"\n");
                writer.Write("C;X3;K\"y(G)\"\n");
                writer.Write("C;X4;K\"z(G)\"\n");
                writer.Write("C;X5;K\"temperature(C)\"\n");
            }
            else
            {
                //列名決定
                if (MainForm.settings.config.csvSettings.putDateTime)
                    elementList.Add(Properties.Resources.str_LogData_DateTime);
                else
                {
                    elementList.Add(Properties.Resources.str_DataView_Date);
                    elementList.Add(Properties.Resources.str_DataView_Time);
                }
                elementList.Add(Properties.Resources.str_DataView_XAxis + "(" + gName + ")");
                elementList.Add(Properties.Resources.str_DataView_YAxis + "(" + gName + ")");
                elementList.Add(Properties.Resources.str_DataView_ZAxis + "(" + gName + ")");
                if (MainForm.settings.config.csvSettings.putResultant)
                    elementList.Add(Properties.Resources.str_DataView_Resultant + "(" + gName + ")");
                if (MainForm.settings.config.csvSettings.putTemp)
                    elementList.Add(Properties.Resources.str_DataView_Temperature);
                if (MainForm.settings.config.csvSettings.putHumidity)
                    elementList.Add(Properties.Resources.str_DataView_Humidity);
                elementList.Add(Properties.Resources.str_DataView_Note);

                //列名書き込み
                int yCnt = 1;
                foreach (string element in elementList)
                {
                    writer.Write("C;Y1;X" + yCnt + ";K\"" + element + "\"\n");
                    yCnt++;
                }
            }

            //データ書き込み
            int cnt = 2;
            foreach (Record r in list)
            {
                writeSylkRecord(writer, r, cnt);
                cnt++;
            }
            writer.Write("E");
        }

        private void writeSylkRecord(StreamWriter writer, Record record, int yCnt)
        {
            if (MainForm.settings.config.csvSettings.compatGScanner)
            {
                if (record.dateTime.Year == 4)
                {
                    writeCell(writer, 1, yCnt, record.dateTime.ToString("MM/dd HH:mm:ss.fff"));
                }
                else
                {
                    writeCell(writer, 1, yCnt, record.dateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                }
                writeCell(writer, 2, yCnt, (record.xAxis * 10).ToString("0"));
                writeCell(writer, 3, yCnt, (record.yAxis * 10).ToString("0"));
                writeCell(writer, 4, yCnt, (record.zAxis * 10).ToString("0"));
                writeCell(writer, 5, yCnt, record.temperature.ToString("0"));
            }
            else
            {
                int xCnt = 1;
                if (MainForm.settings.config.csvSettings.putDateTime)
                {
                    if (record.dateTime.Year == 4)
                        writeCell(writer, xCnt, yCnt, record.dateTime.ToString("MM/dd HH.mm.ss.fff"));
                    else
                        writeCell(writer, xCnt, yCnt, record.dateTime.ToString("yyyy/MM/dd HH.mm.ss.fff"));
                    xCnt++;
                }
                else
                {
                    if (record.dateTime.Year == 4)
                        writeCell(writer, xCnt, yCnt, record.dateTime.ToString("MM/dd"));
                    else
                        writeCell(writer, xCnt, yCnt, record.dateTime.ToString("yyyy/MM/dd"));
                    xCnt++;
                    writeCell(writer, xCnt, yCnt, record.dateTime.ToString("HH.mm.ss.fff"));
                    xCnt++;
                }
                int xAxisCnt = -1;
                foreach (double data in record.data)
                {
                    xAxisCnt++;
                    if (!MainForm.settings.config.csvSettings.putResultant && xAxisCnt == GraphColumn.RESULTANT) continue;
                    if (!MainForm.settings.config.csvSettings.putTemp && xAxisCnt == GraphColumn.TEMP) continue;
                    if (!MainForm.settings.config.csvSettings.putHumidity && xAxisCnt == GraphColumn.HUMIDITY) continue;
                    if (xAxisCnt <= GraphColumn.RESULTANT)
                    {
                        writeCell(writer, xCnt, yCnt, (data * Compatible.gTypeFactorList[(int)MainForm.settings.config.csvSettings.gType]).ToString(Compatible.gTypeFormatList[(int)MainForm.settings.config.csvSettings.gType]));
                        xCnt++;
                    }
                    else
                    {
                        writeCell(writer, xCnt, yCnt, data.ToString("0.000"));
                        xCnt++;
                    }
                }
                string note = record.note.Replace(',', ' ');
                note = note.Replace('\n', ' ');
                note = note.Replace('\r', ' ');
                writeCell(writer, xCnt, yCnt, note);
                xCnt++;
            }
        }

        private void writeCell(StreamWriter writer, int x, int y, string str)
        {
            writer.Write("C;Y" + y + ";X" + x + ";K\"" + str + "\"\n");
        }

        internal void saveCsv(StreamWriter writer)
        {
            string gName = Compatible.gTypeNameList[(int)MainForm.settings.config.csvSettings.gType];
            List<string> elementList = new List<string>();

            if (MainForm.settings.config.csvSettings.compatGScanner)
            {
                writer.Write("date time,");
                writer.Write("x(G),");
                writer.Write("y(G),");
                writer.Write("z(G),");
                writer.Write("temperature(C)\n");
            }
            else
            {
                //列名決定
                if (MainForm.settings.config.csvSettings.putDateTime)
                    elementList.Add(Properties.Resources.str_LogData_DateTime);
                else
                {
                    elementList.Add(Properties.Resources.str_DataView_Date);
                    elementList.Add(Properties.Resources.str_DataView_Time);
                }
                elementList.Add(Properties.Resources.str_DataView_XAxis + "(" + gName + ")");
                elementList.Add(Properties.Resources.str_DataView_YAxis + "(" + gName + ")");
                elementList.Add(Properties.Resources.str_DataView_ZAxis + "(" + gName + ")");
                if (MainForm.settings.config.csvSettings.putResultant)
                    elementList.Add(Properties.Resources.str_DataView_Resultant + "(" + gName + ")");
                if (MainForm.settings.config.csvSettings.putTemp)
                    elementList.Add(Properties.Resources.str_DataView_Temperature);
                if (MainForm.settings.config.csvSettings.putHumidity)
                    elementList.Add(Properties.Resources.str_DataView_Humidity);
                elementList.Add(Properties.Resources.str_DataView_Note);

                //列名書き込み
                foreach (string element in elementList)
                {
                    writer.Write(element + ",");
                }
                writer.Write("\n");
            }
            //データ書き込み
            foreach (Record r in list)
            {
                writeCSVRecord(writer, r);
            }
        }

        internal void saveAccelReport(Stream file)
        {
#if NPOI2
            NPOI.HSSF.UserModel.HSSFWorkbook workbook;
            using (FileStream reportFormatStream = new FileStream("AccelReport.xls", FileMode.Open, FileAccess.Read))
            {
                workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(reportFormatStream);
                reportFormatStream.Close();
            }
            NPOI.SS.UserModel.ISheet sheet = workbook.GetSheetAt(1);

            string timeSource = "yyyy/MM/dd HH:mm";
            {
                double xMax = -1, yMax = -1, zMax = -1;
                int xCnt = 0, yCnt = 0, zCnt = 0;
                int recordCnt = 0;
                foreach (Record record in list)
                {
                    if (xMax == -1 || Math.Abs(record.xAxis) > xMax)
                    {
                        xMax = Math.Abs(record.xAxis);
                        xCnt = recordCnt;
                    }
                    if (yMax == -1 || Math.Abs(record.yAxis) > yMax)
                    {
                        yMax = Math.Abs(record.yAxis);
                        yCnt = recordCnt;
                    }
                    if (zMax == -1 || Math.Abs(record.zAxis) > zMax)
                    {
                        zMax = Math.Abs(record.zAxis);
                        zCnt = recordCnt;
                    }
                    recordCnt++;
                }
                {
                    {
                        int cnt = 0;
                        int rowCnt = 1;
                        foreach (Record record in list)
                        {
                            NPOI.SS.UserModel.IRow row = sheet.CreateRow(rowCnt++);
                            row.CreateCell(0).SetCellValue(record.dateTime.ToString(timeSource));
                            row.CreateCell(1).SetCellValue(record.xAxis);
                            if (cnt == xCnt)
                            {
                                row.CreateCell(2).SetCellValue(record.xAxis);
                            }
                            cnt++;
                        }
                    }
                    {
                        int cnt = 0;
                        int rowCnt = 1;
                        foreach (Record record in list)
                        {
                            NPOI.SS.UserModel.IRow row = sheet.GetRow(rowCnt++);
                            row.CreateCell(3).SetCellValue(record.dateTime.ToString(timeSource));
                            row.CreateCell(4).SetCellValue(record.yAxis);
                            if (cnt == yCnt)
                            {
                                row.CreateCell(5).SetCellValue(record.yAxis);
                            }
                            cnt++;
                        }
                    }
                    {
                        int cnt = 0;
                        int rowCnt = 1;
                        foreach (Record record in list)
                        {
                            NPOI.SS.UserModel.IRow row = sheet.GetRow(rowCnt++);
                            row.CreateCell(6).SetCellValue(record.dateTime.ToString(timeSource));
                            row.CreateCell(7).SetCellValue(record.zAxis);
                            if (cnt == zCnt)
                            {
                                row.CreateCell(8).SetCellValue(record.zAxis);
                            }
                            cnt++;
                        }
                    }
                    {
                        NPOI.SS.UserModel.IRow row = sheet.GetRow(1);
                        row.CreateCell(9).SetCellValue(list[0].dateTime.ToString(timeSource));
                        row.CreateCell(10).SetCellValue(list[list.Count - 1].dateTime.ToString(timeSource));
                        row.CreateCell(11).SetCellValue(list.Count);
                        row.CreateCell(12).SetCellValue(threshold);
                    }
                    {
                        NPOI.SS.UserModel.IRow row = sheet.GetRow(4);
                        row.CreateCell(9).SetCellValue(list[xCnt].xAxis);
                        row.CreateCell(10).SetCellValue(list[yCnt].yAxis);
                        row.CreateCell(11).SetCellValue(list[zCnt].zAxis);
                    }
                    {
                        NPOI.SS.UserModel.IRow row = sheet.GetRow(5);
                        row.CreateCell(9).SetCellValue(list[xCnt].dateTime.ToString(timeSource));
                        row.CreateCell(10).SetCellValue(list[yCnt].dateTime.ToString(timeSource));
                        row.CreateCell(11).SetCellValue(list[zCnt].dateTime.ToString(timeSource));
                    }
                    workbook.ForceFormulaRecalculation = true;
                    workbook.Write(file);
                }

            }

#endif
        }

        public static void writeCSVRecord(StreamWriter writer, Record record)
        {
            if (MainForm.settings.config.csvSettings.compatGScanner)
            {
                if (record.dateTime.Year == 4)
                    writer.Write(record.dateTime.ToString("MM/dd HH.mm.ss.fff,"));
                else
                    writer.Write(record.dateTime.ToString("yyyy/MM/dd HH.mm.ss.fff,"));
                writer.Write((record.xAxis * 10).ToString("0") + ",");
                writer.Write((record.yAxis * 10).ToString("0") + ",");
                writer.Write((record.zAxis * 10).ToString("0") + ",");
                writer.Write(record.temperature.ToString("0") + "\n");
            }
            else
            {
                if (MainForm.settings.config.csvSettings.putDateTime)
                {
                    if (record.dateTime.Year == 4)
                        writer.Write(record.dateTime.ToString("MM/dd HH.mm.ss.fff,"));
                    else
                        writer.Write(record.dateTime.ToString("yyyy/MM/dd HH.mm.ss.fff,"));
                }
                else
                {
                    if (record.dateTime.Year == 4)
                        writer.Write(record.dateTime.ToString("MM/dd,"));
                    else
                        writer.Write(record.dateTime.ToString("yyyy/MM/dd,"));
                    writer.Write(record.dateTime.ToString("HH.mm.ss.fff,"));
                }
                int xAxisCnt = -1;
                foreach (double data in record.data)
                {
                    xAxisCnt++;
                    if (!MainForm.settings.config.csvSettings.putResultant && xAxisCnt == GraphColumn.RESULTANT) continue;
                    if (!MainForm.settings.config.csvSettings.putTemp && xAxisCnt == GraphColumn.TEMP) continue;
                    if (!MainForm.settings.config.csvSettings.putHumidity && xAxisCnt == GraphColumn.HUMIDITY) continue;
                    if (xAxisCnt <= GraphColumn.RESULTANT)
                        writer.Write((data * Compatible.gTypeFactorList[(int)MainForm.settings.config.csvSettings.gType]).ToString(Compatible.gTypeFormatList[(int)MainForm.settings.config.csvSettings.gType]) + ",");
                    else
                        writer.Write(data.ToString("0.000") + ",");
                }
                string note = record.note.Replace(',', ' ');
                note = note.Replace('\n', ' ');
                note = note.Replace('\r', ' ');
                writer.Write(note + "\n");
            }
        }

        public void calcTimeIndex()
        {
            if (count == 0) return;
            long beforeTicks = 0;
            long startTicks = list[0].dateTime.Ticks;
            dateError = false;

            for (int i = 0; i < list.Count; i++)
            {
                if (!dateError)
                {
                    list[i].relativeTicks = list[i].dateTime.Ticks - startTicks;
                    long interval = list[i].relativeTicks - beforeTicks;
                    if (i != 0 && interval < 0) //開始が前回のレコードより前
                    {
                        list[i].relativeTicks = beforeTicks;
                        list[i].flag |= 2;
                        dateError = true;
                        continue;
                    }
                    if (interval != 0 && interval < minTicks)
                        minTicks = interval;
                }else
                {
                    list[i].relativeTicks = beforeTicks;
                    list[i].flag |= 2;
                    continue;
                }

                axesRange.check(list[i].data[0]);
                axesRange.check(list[i].data[1]);
                axesRange.check(list[i].data[2]);
                axesRange.check(list[i].data[3]);
                environmentRange.check(list[i].data[4]);
                environmentRange.check(list[i].data[5]);
                beforeTicks = list[i].relativeTicks;
            }
        }

        internal void clear()
        {
            dataVersion = 0;
            gTraceVersion = "";
            saveTime = new DateTime();
            gMenInfo.serial = 0;
            hazard = 0;
            extract = "";
            typeNum = 0;
            _frequency = -1;
            axesRange.init();
            environmentRange.init();
            minTicks = Int64.MaxValue;
            list.Clear();
        }
    }
}
