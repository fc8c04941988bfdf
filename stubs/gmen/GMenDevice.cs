// Stand-in for the G-men data logger (a device; not rebuilt here). It plays the logger at the
// far end of a pseudo-terminal: gmen-device.sh runs it under socat, which joins its standard
// input and output to the pty. It speaks the commands GTrace sends and the exchanges described
// at the top of GTrace/src/CustomSerialPort.cs, keeps the device state, serves the records
// of a sample file for "D" and streams the same samples as online data.
//
// Usage: GMenDevice.exe sample.csv [port]   (port: the pty path to register for GTrace)
// Sample lines: yyyy/MM/dd HH:mm:ss.fff, x, y, z (G), temperature (C), humidity (%)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.Win32;

class Sample
{
    public DateTime time;
    public double x, y, z, temperature, humidity;
}

class GMenDevice
{
    // Device state
    string type = "DR";
    string rls = "2.01";
    int serial = 1;
    int gType = 2;
    bool isAlpha = true;
    bool isJVQ377 = true;
    bool detectGravity;
    int sampling = 6, interval = 14, frequency, threshold, hazard, option, lcdOption, decimation;
    bool detectShock, endless;
    TimeSpan clockOffset = TimeSpan.Zero;
    string schedule = "";
    List<Sample> samples = new List<Sample>();

    Stream input = Console.OpenStandardInput();
    Stream output = Console.OpenStandardOutput();
    object writeLock = new object();
    volatile bool streaming;

    static readonly int[] traceModes = { 3, 5, 7, 8, 10, 12, 14 };

    static void Main(string[] args)
    {
        GMenDevice device = new GMenDevice();
        device.load(args[0]);
        if (args.Length > 1) register(args[1]);
        device.run();
    }

    /// <summary>
    /// Registers the port where GTrace's MainForm.connectGMen looks for the logger
    /// (Mono keeps Registry.LocalMachine in the folder MONO_REGISTRY_PATH names).
    /// </summary>
    static void register(string port)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
            key.SetValue(@"\Device\VCP0", port);
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(
            @"SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_0FE3+PID_6002+00000001A\0000\Device Parameters"))
            key.SetValue("PortName", port);
    }

    void load(string path)
    {
        foreach (string line in File.ReadAllLines(path))
        {
            if (line.Trim() == "" || line.StartsWith("#")) continue;
            string[] v = line.Split(',');
            samples.Add(new Sample
            {
                time = DateTime.ParseExact(v[0].Trim(), "yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                x = number(v[1]), y = number(v[2]), z = number(v[3]),
                temperature = number(v[4]), humidity = number(v[5]),
            });
        }
    }

    static double number(string s)
    {
        return double.Parse(s.Trim(), CultureInfo.InvariantCulture);
    }

    int read()
    {
        int b = input.ReadByte();
        if (b < 0) Environment.Exit(0);
        return b;
    }

    string read(int count)
    {
        StringBuilder s = new StringBuilder();
        for (int i = 0; i < count; i++) s.Append((char)read());
        return s.ToString();
    }

    void send(string line)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(line + "\n\r");
        lock (writeLock)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }
    }

    static int toInt(string s)
    {
        int value;
        return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
    }

    void run()
    {
        while (true)
        {
            char c = (char)read();
            switch (c)
            {
                case 'm':
                    send("G-MEN " + type);
                    send("@gmenDR," + type + "," + rls);
                    break;
                case 'I':
                    send(string.Join(",", "I", type, rls, serial, samples.Count, isAlpha ? 1 : 0, gType,
                                     isJVQ377 ? 1 : 0, detectGravity ? 1 : 0));
                    break;
                case 'S':
                    send(string.Join(",", "S", type, rls, serial, samples.Count, gType,
                                     samples.Count > 0 ? samples[0].time.Year : DateTime.Now.Year,
                                     sampling, interval, frequency, threshold, hazard, detectShock ? 1 : 0,
                                     endless ? 1 : 0, option, 0, 0));
                    break;
                case 'D':
                    dump();
                    break;
                case 'R':
                    startStreaming();
                    break;
                case 'Q':
                    streaming = false;
                    break;
                case 'i': sampling = toInt(read(2)); break;
                case 'j': interval = toInt(read(2)); break;
                case 'd': threshold = toInt(read(2)); break;
                case 'k': detectShock = read(1) == "1"; break;
                case 'Y': serial = toInt(read(3)); break;
                case 'N': serial = toInt(read(2)); break;
                case 'w': option = toInt(read(2)); break;
                case 's':
                    clockOffset = DateTime.ParseExact(read(19), "yyyy MM/dd HH:mm:ss", CultureInfo.InvariantCulture) - DateTime.Now;
                    break;
                case 'l': schedule = read(11); break;
                case 'O':
                    char sub = (char)read();
                    int value = toInt(read(2));
                    switch (sub)
                    {
                        case 'z': endless = value == 1; break;
                        case 'x': hazard = value; break;
                        case 'Y': lcdOption = value; break;
                        case 'y': detectGravity = value == 1; break;
                        case 'a': frequency = value; break;
                        case 'b': decimation = value; break;
                    }
                    break;
                default:
                    if (char.IsDigit(c))
                    {
                        // G range change: "01", "02", "10" or "20"
                        int range = toInt(c.ToString() + (char)read());
                        if (range > 0) gType = range;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// "D": a header line, then one record per sample, as GetDataDialog decodes them.
    /// </summary>
    void dump()
    {
        send("D," + samples.Count);
        int logYear = samples.Count > 0 ? samples[0].time.Year : DateTime.Now.Year;
        foreach (Sample s in samples)
        {
            send(encode(s, logYear));
        }
    }

    /// <summary>
    /// Record layout (hex): month; year offset (2 bits), day (5), hour (5); minute (6), second (6);
    /// temperature tenths; x, y, z (sbyte, x gFactor = G); temperature (sbyte); centiseconds;
    /// then humidity (alpha models) and the millisecond digit (JVQ377).
    /// </summary>
    internal string encode(Sample s, int logYear)
    {
        double gFactor = gType / 100.0;
        bool trace = Array.IndexOf(traceModes, sampling) >= 0;
        // the year offset counts from the year whose last BCD digit has its low two bits cleared
        int yearOffset = trace ? 0 : (s.time.Year - (logYear - (logYear % 10 & 3))) & 3;
        int dayHour = yearOffset << 10 | s.time.Day << 5 | s.time.Hour;
        int minuteSecond = s.time.Minute << 6 | s.time.Second;
        int whole = (int)Math.Floor(s.temperature);
        int tenths = (int)Math.Round((s.temperature - whole) * 10);
        StringBuilder r = new StringBuilder();
        r.Append(s.time.Month.ToString("X1"));
        r.Append(dayHour.ToString("X3"));
        r.Append(minuteSecond.ToString("X3"));
        r.Append(tenths.ToString("X1"));
        foreach (double g in new double[] { s.x, s.y, s.z })
        {
            int raw = Math.Max(-128, Math.Min(127, (int)Math.Round(g / gFactor)));
            r.Append(((byte)(sbyte)raw).ToString("X2"));
        }
        r.Append(((byte)(sbyte)whole).ToString("X2"));
        r.Append((s.time.Millisecond / 10).ToString("X2"));
        if (isAlpha || isJVQ377) r.Append(((int)s.humidity).ToString("X2"));
        if (isJVQ377) r.Append((s.time.Millisecond % 10).ToString("X1"));
        return r.ToString();
    }

    /// <summary>
    /// "R": the samples, in turn and over again, as online data at 10 per second until "Q".
    /// </summary>
    void startStreaming()
    {
        if (streaming) return;
        streaming = true;
        new Thread(() =>
        {
            int i = 0;
            while (streaming && samples.Count > 0)
            {
                Sample s = samples[i++ % samples.Count];
                send(string.Format(CultureInfo.InvariantCulture, "L,{0:0.000},{1:0.000},{2:0.000},{3:0.0},{4:0}",
                                   s.x, s.y, s.z, s.temperature, s.humidity));
                Thread.Sleep(100);
            }
        }) { IsBackground = true }.Start();
    }
}
