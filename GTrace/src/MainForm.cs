/*
 * The main window hosts two views in one panel, a start menu and a tabbed data view, and
 * changeMode swaps between them by hiding one and docking the other. The constructor loads the
 * shared static settings, then applies colours, fonts and saved window geometry; closing stores
 * the geometry and saves the settings again. connectGMen looks for the device's serial port in the
 * registry, opens it, sends a request and waits for a header line, then reads device info into the
 * static info field. A one-second timer either drops a failed port or retries the connection, and
 * the static stat field decides what changeStatus writes to both status strips.
 */
namespace GTrace
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Microsoft.Win32;

    using GTrace;

    /// <summary>
    /// メインフォーム
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Labels on the second strip that mirror the connection labels of statusStrip1;
        /// changeStatus fills both sets, and calcStatusBarSize decides which strip shows them.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel_status_2;
        private ToolStripStatusLabel toolStripStatusLabel_dummy2_2;
        private ToolStripStatusLabel toolStripStatusLabel_info_2;
        private ToolStripStatusLabel toolStripStatusLabel_dummy3_2;
        private ToolStripStatusLabel toolStripStatusLabel_info2_2;
        private ToolStripStatusLabel toolStripStatusLabel_version;

        /// <summary>
        /// Used by the help button to learn whether any program is associated with the PDF's
        /// extension; a return value above 32 means one was found and its path is written into
        /// lpResult.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        public static extern int FindExecutable(
                                        string lpFile,
                                        string lpDirectory,
                                        StringBuilder lpResult);
        /// <summary>
        /// Written into settings.config.version on every save.
        /// </summary>
        public const string VERSION = "1.26.50625";
        /// <summary>
        /// Updated with the form width on every Resize event.
        /// </summary>
        public static int width = 0;
        /// <summary>
        /// Shared connection state; this class only ever sets CONNECTED or NOT_CONNECTED, and both
        /// the timer and changeStatus ignore PORT_BUSY and NOT_FOUND.
        /// </summary>
        public static ConnectStatus stat;
        /// <summary>
        /// The current view; changeMode reads it to hide the old view before storing the new one.
        /// </summary>
        Mode mode;
        /// <summary>
        /// Set in the constructor so other code can reach the single main window.
        /// </summary>
        public static MainForm app;

        /// <summary>
        /// Replaced by a new object on every connectGMen attempt, and set to null by the timer when
        /// a connected port fails, so code that writes to it must handle a null or closed port.
        /// </summary>
        public CustomSerialPort serialPort;

        /// <summary>
        /// ログデータのリスト
        /// </summary>
        internal LogDataList list = new LogDataList();


        /// <summary>
        /// メインクラスのコンストラクタ
        /// </summary>
        public MainForm()
        {
            // Must run first, because every following line touches startMenu, dataView or status
            // labels created there.
            this.InitializeComponent();

            // An empty text also hides the data-info separators and re-lays out the two status
            // strips.
            this.setStatusDataViewText("");         //ステータスバーのクリア


            // Gives serialPort an unopened object before any device is found; connectGMen replaces
            // it on each attempt.
            this.serialPort = new CustomSerialPort();
            this.startMenu.owner = this;

            this.dataView.owner = this;//各フォームは親としてメインフォームを参照する
            app = this;

            // Settings must be loaded before the colour and easy-mode calls below, which read
            // settings.config.
            MainForm.settings.restore();    // 設定情報をロードする

            this.startMenu.applyCustomColor();
            this.startMenu.applyEasyMode();
            this.dataView.applyEasyMode();

            // Runs after settings.restore because it reads the stored window position, size and
            // state.
            this.restore();                 // 設定情報をロードする

            // Hides whatever view the default mode value points at and shows the start menu with
            // its tab summary.
            this.changeMode(Mode.STARTMENU);    // 初期状態をスタートメニューにする

        }

        /// <summary>
        /// 設定ロード後の
        /// </summary>
        void restore()
        {

         
            // A stored width of zero is treated as no saved geometry, so the designer's start
            // position is kept; otherwise position, size and state are applied manually.
            if (settings.config.windowPosition.Size.Width != 0)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = settings.config.windowPosition.Location;
                this.Size = settings.config.windowPosition.Size;
                this.WindowState = settings.config.windowState;
            }

            // Gives the main form's leaf controls the system message-box font before the data view
            // sets its own fonts.
            setControlFont(this);                               // メインフォームにフォントを設定

            this.dataView.setFont();

            this.dataView.normalizeCheckBoxPosition();

            this.dataView.restore();
        }


        /// <summary>
        /// 全てのコントロールにフォントを適用
        /// </summary>
        public static void setControlFont(Control parent)
        {
            // Recurses into containers without setting their font; only controls with no children
            // receive the font, at scale 1.0.
            foreach (Control cntl in parent.Controls)
            {
                if (cntl.Controls.Count != 0)
                {
                    setControlFont(cntl);
                }
                else
                {
                    setFont(cntl, SystemFonts.MessageBoxFont, 1.0f);
                }
            }
        }


        /// <summary>
        /// 指定したコントロールにフォントを適用
        /// </summary>
        /// <param name="control"></param>
        /// <param name="font"></param>
        /// <param name="p"></param>
        static void setFont(Control control, Font font, float p)
        {
            // Forms are also rescaled: by 0.75 vertically when the font name matches the one
            // checked below, so a 400-pixel-high form becomes 300; otherwise the scale of 1 by 1
            // leaves its size unchanged.
            if (control is Form)
            {
                Form form = control as Form;

                if (font.Name == "メイリオ")
                {
                    form.Scale(new SizeF(1, 0.75f));
                }
                else
                {
                    form.Scale(new SizeF(1, 1));
                }
            }

            // A new font of the same family is built with its size multiplied by p, so a 9-point
            // font with p = 1.25 becomes 11.25 points.
            control.Font = new Font(font.FontFamily, font.Size * p);
        }

        /// <summary>
        /// フォントサイズに合わせて、全てのコントロールにフォントを適用
        /// </summary>
        /// <param name="parent"></param>
        public static void setControlFontWithSize(Control parent)
        {
            // Unlike setControlFont, every control, including containers, receives the scaled
            // font, each container only after its children.
            float scale;

            foreach (Control cntl in parent.Controls)
            {
                if (cntl.Controls.Count != 0)
                {
                    setControlFontWithSize(cntl);
                }

                // Maps the stored size setting to a multiplier: SMALL 1.0, MEDIUM 1.25, LARGE 1.5,
                // and any other value 1.0.
                switch (settings.config.fontSize)
                {
                    case FontSize.SMALL:
                        scale = 1.0f;
                        break;

                    case FontSize.MEDIUM:
                        scale = 1.25f;
                        break;

                    case FontSize.LARGE:
                        scale = 1.5f;
                        break;

                    default:
                        scale = 1.0f;
                        break;
                }


                setFont(cntl, SystemFonts.MessageBoxFont, scale);
            }
        }

        /// <summary>
        /// ウィンドウにフォントを適用
        /// </summary>
        /// <param name="parent"></param>
        public static void setWindowFont(Control parent)
        {
            // Same mapping as setControlFontWithSize, but only the given control or form is
            // touched, not its children.
            float scale;
            switch (settings.config.fontSize)
            {
                case FontSize.SMALL:
                    scale = 1.0f;
                    break;

                case FontSize.MEDIUM:
                    scale = 1.25f;
                    break;

                case FontSize.LARGE:
                    scale = 1.5f;
                    break;

                default:
                    scale = 1.0f;
                    break;
            }

            setFont(parent, SystemFonts.MessageBoxFont, scale);
        }


        /// <summary>
        /// フォームの表示時にシリアルポートの検知を開始し、起動時にコマンドライン引数で指定されたファイルを開く。
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.toolStripStatusLabel_version.Text = @"ver 1.26.50625";

            // Data view initialisation runs before the first connection attempt, so the status
            // update below acts on a ready view.
            this.dataView.Initialize();         // 各タブのコーディネートシステムの回転角度CHECKをリセット

            // Only a result of 0 counts as connected; every other value leaves the device marked
            // as not connected.
            int findResult = connectGMen();
            switch (findResult)
            {
                case 0:                         // Gメン対応機器を検出した
                    // Counting a startup connection means a later reconnection by the timer keeps
                    // its port open at once, because the timer closes a fresh connection only
                    // while this count is zero.
                    settings.config.connectCount++;
                    stat = ConnectStatus.CONNECTED;
                    break;

                case 1:                         // キーの中にFTDIを発見できない。
                    stat = ConnectStatus.NOT_CONNECTED;
                    break;

                default:
                    stat = ConnectStatus.NOT_CONNECTED;
                    break;
            }

            // Writes the connection state into both status strips and the start menu before the
            // profile display is refreshed.
            this.changeStatus();
            this.startMenu.renewSelectedProfile();


            // Each command-line argument is tried as a path, so a quoted path may hold spaces.
            // Switches starting with "/", the program's own .exe and names that do not exist are
            // skipped. Every loaded file switches to VIEW.
            string[] vs = Environment.GetCommandLineArgs();

            foreach (string str in vs)
            {
                if (str.StartsWith("/")) continue;
                string fName = str.Replace("\"", "");
                if (System.IO.Path.GetExtension(fName) == ".exe") continue;
                if (!System.IO.File.Exists(fName)) continue;
                // With several matching arguments each file is loaded; after the first one the
                // mode is already VIEW, so changeMode hides and shows the data view again and
                // refreshes its data info.
                this.dataView.loadFile(fName);
                this.changeMode(Mode.VIEW);
                
            }
        }


        /// <summary>
        /// メインフォーム上でのクローズイベント
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only after FormClosing did not cancel, so settings are saved once, when the
            // window really closes.
            save();
        }

        /// <summary>
        /// 閉じる際に設定を保存
        /// </summary>
        private void save()
        {
            // A maximized or minimized window stores its RestoreBounds, so the saved position and
            // size are those of the normal window, not the full screen or the minimized state.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
            {
                settings.config.windowPosition.Location = this.RestoreBounds.Location;
                settings.config.windowPosition.Size = this.RestoreBounds.Size;
            }
            else
            {
                settings.config.windowPosition.Location = this.Location;
                settings.config.windowPosition.Size = this.Size;
            }

            // Storing the state lets restore maximize the window again on the next start.
            settings.config.windowState = this.WindowState;
            settings.config.version = VERSION;

            // Writes the configuration changed here, together with anything else in
            // settings.config.
            settings.save();
        }


        /// <summary>
        /// (変更済み)
        /// シリアルポート接続に関する機構はこのメソッドに集約する
        /// 
        /// Gメン対応機器であると検出したらポートをオープンする。成功したら0、失敗したら-1
        /// Gメン対応機器が見つからなければ1
        /// </summary>
        /// <returns></returns>
        int connectGMen()
        {

            string str;

            /// 本体側のUSB-COMのクラスに下記レジストリが設定されているので、それを参照して

            RegistryKey key = Registry.LocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM");     
                                            // COM対応機器リストが入ったレジストリキー ↓
            if (key == null)       // Registry上にCOM対応機器リストが入ったキーがみつからなかったので終了
            {
                // A missing serial-port key means no ports are listed, so the attempt fails with
                // -1.
                return -1;
            }

            // キーから値の数を取得
            Console.WriteLine("キーの値の数:{0}", key.ValueCount);

            // Each value name describes a port device, and its data is the port name, which is
            // what gets collected.
            string[] Names = key.GetValueNames();                       //キーの値の参照初めとなるレジストリ名

            string COMstr, retStr;
            List<string> correctedList = new List<string>();

            // それぞれの値を取り出す
            foreach (string Name in Names)
            {
                COMstr = @"\Device\VCP";

                // IndexOf equal to 0 means the name starts with the prefix; names containing it
                // elsewhere are skipped.
                if (Name.IndexOf(COMstr) == 0)                          // もし"\Device\VCP"で始まる名前を持つ値であれば
                {
                    correctedList.Add((string)key.GetValue(Name));      //利用可能なシリアルポートのリストに付け加え

                    Console.WriteLine(Name);     // 値の名前を出力
                }
            }
            key.Close();

            // With no matching value, there is no port the device could be using.
            if (correctedList.Count == 0)                               // 利用可能なシリアルポートがなかったら失敗
            {
                return -1;
            }

            // A fixed device key whose PortName value tells which port this device was given; if
            // the key is absent, the attempt fails.
            key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\FTDIBUS\\VID_0FE3+PID_6002+00000001A\\0000\\Device Parameters");
                                        // FTDIXの端末からポート割付をの入草したレジストリキー ↓
            if (key == null)                                          
            {
                return -1;
            }


            // If PortName is missing, retStr is null, no listed port equals it, and the search
            // below ends in -1.
            retStr = (string)key.GetValue("PortName");                  // USBで下げたポートを読む。
            key.Close();

            // A linear search: for a list of COM3 and COM5 with retStr COM5, the loop breaks at i
            // = 1; if no entry matches, i ends equal to Count and the method fails.
            int i = 0;
            foreach (string s in correctedList)                         // 端末から取ったポートが使用可能なポートのどこかにあるか
            {
                if (s == retStr) break;
                i++;
            }

            if (correctedList.Count == i)                               // 端末から取ったポートが使用可能なポートの中になければ
            {
                return -1;
            }

            // The new port object replaces the field before Open, so after a failed Open the field
            // holds an unopened port.
            try                                                         // 一時変数を介して試行
            {
                this.serialPort = new CustomSerialPort();

                this.serialPort.PortName = retStr;                      // ポートを設定
                // About one million bytes, so that data which piles up between reads does not
                // overflow the read buffer.
                this.serialPort.ReadBufferSize = 1024 * 1000;           // 読み込みバッファやたら大きくしないとバッファフル例外
                this.serialPort.Open();                                 // ポートを開く
            }
            catch
            {
                return -1;
            }

            // Encoding, line ending and timeout are set only after Open has succeeded.
            this.serialPort.Encoding = System.Text.Encoding.UTF8;       // エンコード
            // ReadLine then splits on exactly LF followed by CR, in that order.
            this.serialPort.NewLine = "\n\r";
            // Each ReadLine waits at most five seconds; the loop ends only on a matching header or
            // on such a timeout, so lines that keep arriving without a header keep it reading.
            this.serialPort.ReadTimeout = 5000;                         // タイムアウトの設定

            // Request sent to the device; the reply is expected as a line starting with one of the
            // two headers checked below.
            serialPort.Write("m");                                       // 実機に情報要求

            try
            {
                 while (true)                          //　応答がなければタイムアウト
                {                    
                    str = serialPort.ReadLine();

                    // Either header accepted as the start of the line stops the wait; any other
                    // line is discarded and the next one read.
                    if (str.IndexOf("Xofs") == 0 || str.IndexOf("@gmenDR") == 0)             // 正しくは"Xofs0000Yofs0000Gx.xGy.yGz..z"であって欲しい。
                        //            ↑現行フォームウェアはPIと呼ばれる。
                        //                                                Prolog Initiate Sequence
                                    // "@gmenDR"は新規に開発するフォームウェアのヘッダ。
                    {
                        break;
                    }
                }
            }
            catch                                   // タイムアウトしたら諦める
            {
                // Closed, so the next attempt can open the port again.
                this.serialPort.Close();
                // -1 after a timeout or read error, the same result as a port that was not found.
                return -1;
            }

            // After the short pause, ReadExisting discards whatever is still buffered, so getInfo
            // starts with an empty input.
            Thread.Sleep(32);           // 8bit * 200Hz * 24 byte * 5 sec  = 24000byte / 115200bps = 0.25[s]:
                                        //   つまり、160ms待てばテレメトリパケットが通りすぎた後になるはず。
                                        //   USB-serig間は高速化の為、115200bps以上であるため、余裕を持って32ms待つ。
            serialPort.ReadExisting();  // 残っているデータを退避

            // Fills the static info that changeStatus shows as model and RLS on the status strips.
            serialPort.getInfo(out info);       // 機体情報取得


            return 0;
        }


        /// <summary>
        ///  (変更済み)
        /// Gメン対応機器から切断する。
        /// </summary>
        /// <returns>切断ができたら0</returns>
        int disconnectGMen()
        {
            // Closes the port but leaves the object in serialPort; the return value is 0 in every
            // case.
            serialPort.Close();
            return 0;
        }

        /// <summary>
        /// Keeps the shared width current and re-lays out the check boxes and status strips to the
        /// new size.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            MainForm.width = Width;
            this.dataView.normalizeCheckBoxPosition();
            this.calcStatusBarSize();
        }

        /// <summary>
        /// (変更済み)
        /// タイマ。  定期的にシリアルポートのレジストリを見てGメンが接続されているかどうかを調査する。
        /// 　　　　　 1)コネクトしていたら、port.ErrorCheck
        /// 　　　　　 2)エラーが出ていたら、port.close
        /// 　　　　　 3)port = null
        ///           4)disconnected
        /// 　　　　　かつ、それはポートエラー時にのみ実行される。
        /// </summary>
        private void timer_serialWatcher_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms: a connected port is checked, and an unconnected one is retried.
            switch (stat){
                case ConnectStatus.CONNECTED:

                    // A check result of -1 closes, disposes and clears the port; the next tick
                    // then finds NOT_CONNECTED and tries a new connection.
                    if (this.serialPort != null && this.serialPort.checkAvailable() == -1)
                    {
                        this.serialPort.Close();
                        this.serialPort.Dispose();
                        this.serialPort = null;

                        stat = ConnectStatus.NOT_CONNECTED;

                        changeStatus();
                    }

                    break;

                case ConnectStatus.NOT_CONNECTED:
                    // Retried every second while disconnected; each failed attempt leaves stat at
                    // NOT_CONNECTED.
                    int findResult = connectGMen();
                    switch (findResult){
                        case 0:                         // Gメン対応機器を検出した
                            // While the count is 0 the port just opened is closed and stat stays
                            // NOT_CONNECTED; the count then becomes 1, so the next successful tick
                            // connects. Example: no device at start, device plugged in, first hit
                            // closed, second hit connected.
                            if (settings.config.connectCount == 0)
                            {
                                this.disconnectGMen();      //繋ぎ間違い原因(MainForm_Shown時には呼んではいけない。)
                            }
                            else
                            {
                                stat = ConnectStatus.CONNECTED;
                            }

                            settings.config.connectCount++;
                            break;

                        case 1:                         // 接続されていない
                            stat = ConnectStatus.NOT_CONNECTED;
                            break;

                        default:
                            stat = ConnectStatus.NOT_CONNECTED;
                            break;
                    }

                    // Runs on every retry tick, including failed ones, so the disconnected labels
                    // and start menu are rewritten each second.
                    this.changeStatus();

                    break;

                case ConnectStatus.PORT_BUSY:
                case ConnectStatus.NOT_FOUND:
                    break;

            }

        }

        /// <summary>
        /// Keeps both status strips identical, so whichever one calcStatusBarSize shows is current,
        /// and passes the state on to the start menu in every case.
        /// </summary>
        void changeStatus()
        {
            switch (stat)
            {
                case ConnectStatus.CONNECTED:
                    this.toolStripStatusLabel_status.Text = Properties.Resources.str_MainForm_Connected;
                    this.toolStripStatusLabel_info.Text = info.model;
                    this.toolStripStatusLabel_info2.Text = "RLS=" + info.rls;

                    this.toolStripStatusLabel_dummy2.Visible = true;
                    this.toolStripStatusLabel_dummy3.Visible = true;

                    this.toolStripStatusLabel_status_2.Text = Properties.Resources.str_MainForm_Connected;
                    this.toolStripStatusLabel_info_2.Text = info.model;
                    this.toolStripStatusLabel_info2_2.Text = "RLS=" + info.rls;

                    this.toolStripStatusLabel_dummy2_2.Visible = true;
                    this.toolStripStatusLabel_dummy3_2.Visible = true;

                    this.calcStatusBarSize();

                    this.startMenu.renewTitlePanel();

                    // Plays only in the CONNECTED branch, that is each time the state has just
                    // been set to CONNECTED by startup or the timer.
                    this.playConnectionSound();             // 接続音を鳴らす。

                    break;

                case ConnectStatus.NOT_CONNECTED:
                 
                    this.toolStripStatusLabel_status.Text = Properties.Resources.str_MainForm_Disconnected;
                    this.toolStripStatusLabel_info.Text = "";
                    this.toolStripStatusLabel_info2.Text = "";

                    this.toolStripStatusLabel_dummy2.Visible = false;
                    this.toolStripStatusLabel_dummy3.Visible = false;

                    this.toolStripStatusLabel_status_2.Text = Properties.Resources.str_MainForm_Disconnected;
                    this.toolStripStatusLabel_info_2.Text = "";
                    this.toolStripStatusLabel_info2_2.Text = "";

                    this.toolStripStatusLabel_dummy2_2.Visible = false;
                    this.toolStripStatusLabel_dummy3_2.Visible = false;

                    this.calcStatusBarSize();

                    this.startMenu.renewTitlePanel();
                    break;

                case ConnectStatus.PORT_BUSY:
                case ConnectStatus.NOT_FOUND:
                default:
                    break;

            }

            // Called for every state, including the ones that change no labels.
            this.startMenu.changeStatus();
        }


        /// <summary>
        /// ステータスバーのデータ表示欄のサイズを最適化する。
        /// </summary>
        void calcStatusBarSize()
        {
            // Compares the X position of the spring label on the second strip with that of the
            // status label, read from the second strip while the first is hidden and from the
            // first strip otherwise.
            int dummyPos = this.toolStripStatusLabel_dummy_2.Bounds.X,
                    statusPos = (!statusStrip1.Visible) ? 
                                            this.toolStripStatusLabel_status_2.Bounds.X : this.toolStripStatusLabel_status.Bounds.X;
                

            // When the spring label lies to the right of the status label, the connection labels
            // move to statusStrip1; otherwise they show on statusStrip2 and statusStrip1 is
            // hidden.
            if (dummyPos > statusPos)
            {
                toolStripStatusLabel_status_2.Visible = false;
                toolStripStatusLabel_info_2.Visible = false;
                toolStripStatusLabel_info2_2.Visible = false;
                toolStripStatusLabel_dataInfoSplit2.Visible = false;
                toolStripStatusLabel_dummy2_2.Visible = false;
                toolStripStatusLabel_dummy3_2.Visible = false;

                this.statusStrip1.Visible = true;
                // Only the strip at the very bottom keeps the sizing grip, so it moves to
                // statusStrip2 when that is the only strip shown.
                this.statusStrip2.SizingGrip = false;

            }
            else {
                toolStripStatusLabel_status_2.Visible = true;
                toolStripStatusLabel_info_2.Visible = true;
                toolStripStatusLabel_info2_2.Visible = true;
                toolStripStatusLabel_dataInfoSplit2.Visible = true;
                toolStripStatusLabel_dummy2_2.Visible = true;
                toolStripStatusLabel_dummy3_2.Visible = true;

                this.statusStrip1.Visible = false;
                this.statusStrip2.SizingGrip = true;
            }
        }

        /// <summary>
        /// メインフォーム上で無題のタブを開くか、開いていたらそれを編集中としてタブ名に編集中と付与する。
        /// </summary>
        internal void listApply(string title, bool unsaved)
        {
            // Passes an empty full path, so the new tab has no file behind it.
            this.dataView.applyNewTab(title, unsaved, "");
        }

        /// <summary>
        /// フルパスを基にタブを開く。
        /// </summary>
        /// <param name="title"></param>
        /// <param name="unsaved"></param>
        internal void listApply(string title, bool unsaved, string fullPath)
        {
            this.dataView.applyNewTab(title, unsaved, fullPath);
        }

        /// <summary>
        /// モードを変更する。
        /// </summary>
        internal void changeMode(Mode inMode)
        {
            // The previous view is hidden first; leaving the data view also closes its play
            // dialog.
            switch (this.mode)
            {
                case Mode.STARTMENU:
                    this.startMenu.Visible = false;
                    this.label_startMenu.ForeColor = Color.White;
                    break;

                case Mode.VIEW:
                    this.dataView.closePlayDialog();
                    this.dataView.Visible = false;
                    break;
            }

            this.mode = inMode;


            switch (this.mode)
            {
                case Mode.STARTMENU:
                    // The button's subtext is built from the open tab count and a digest of tab
                    // names, for example the caption followed by 3, a line break and the names.
                    this.startMenu.button_viewMode.SubText = Properties.Resources.str_StartMenu_OpenGraphNum +
                         this.dataView.getOpenedTabCount() + "\n" + this.dataView.getTabNameDigest();
                    this.startMenu.Dock = DockStyle.Fill;
                    this.startMenu.Visible = true;
                    // The start label is disabled in the start menu, matching its click handler,
                    // which does nothing in that mode.
                    this.label_startMenu.Enabled = false;
                    this.setStatusDataViewText("");
                    break;

                case Mode.VIEW:
                    this.dataView.Dock = DockStyle.Fill;
                    this.dataView.Visible = true;
                    this.label_startMenu.Enabled = true;
                    // Showing the data view refreshes the data-info text that
                    // setStatusDataViewText puts on the status bar.
                    this.dataView.renewDataInfo();
                    break;

            }

        }

        /// <summary>
        /// アクティブタブがデータ表示で、ログが選択状態である場合、グラフの情報を表示する。そうでなければステータスバーのデータ情報欄はクリアされる。
        /// </summary>
        /// <param name="p"></param>
        internal void setStatusDataViewText(string p)
        {

            // An empty text hides both separators around the data-info label, and any other text
            // shows them; the strips are then re-laid out for the new width.
            if (p == "")
            {
                this.toolStripStatusLabel_dataInfoSplit1.Visible = false;
                this.toolStripStatusLabel_dataInfoSplit2.Visible = false;
            }
            else {
                this.toolStripStatusLabel_dataInfoSplit1.Visible = true;
                this.toolStripStatusLabel_dataInfoSplit2.Visible = true;
            }

            this.toolStripStatusLabel_dataInfo.Text = p;
            this.calcStatusBarSize();
        }

        /// <summary>
        /// 英語モードならtrue
        /// </summary>
        /// <returns></returns>
        internal static bool isEnglishMode()
        {
            // True for any UI culture whose name starts with "en", such as en-US; ja-JP gives
            // false.
            return Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en");
        }

        /// <summary>
        /// 起動アニメーションでちらつくため、ここに処理を置くことで軽減できる。
        /// </summary>
        private void topPanel_Paint(object sender, PaintEventArgs e)
        {
            // Fills the whole visible area with the configured background colour on each paint,
            // and disposes the brush afterwards.
            SolidBrush mySolidBrush = new SolidBrush(MainForm.settings.config.colors2[StartMenuColor.BACKGROUND]);
            e.Graphics.FillRectangle(mySolidBrush, e.Graphics.VisibleClipBounds);
            mySolidBrush.Dispose();
        }

        /// <summary>
        /// 進行ボタン上でマウスカーソルがHandに
        /// </summary>
        private void button_startMenu_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor appears only when the label can take the user back to the start
            // menu.
            switch (this.mode)
            {
                case Mode.STARTMENU:
                break;

                default:
                    this.label_startMenu.Cursor = Cursors.Hand;
                break;
            }
        }

        /// <summary>
        /// MouseEnterで干渉しないかチェック。大丈夫そう。
        /// </summary>
        private void button_startMenu_MouseLeave(object sender, EventArgs e)
        {
            this.label_startMenu.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 進行ボタンのクリックイベント
        /// </summary>
        private void button_startMenu_Click(object sender, EventArgs e)
        {
            // From any other view, a click returns to the start menu and resets the cursor,
            // because the label is disabled there and gets no MouseLeave.
            switch (this.mode)
            {

                case Mode.STARTMENU:
                    break;

                default:
                    this.changeMode(Mode.STARTMENU);
                    this.label_startMenu.Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// 下部ユーティリティボタン群のパネル
        /// </summary>
        private void dockPanel_Paint(object sender, PaintEventArgs e)
        {
            // Same background fill as topPanel, so the button panel matches the configured colour.
            SolidBrush mySolidBrush = new SolidBrush(MainForm.settings.config.colors2[StartMenuColor.BACKGROUND]);
            e.Graphics.FillRectangle(mySolidBrush, e.Graphics.VisibleClipBounds);
            mySolidBrush.Dispose();
        }

        /// <summary>
        /// 設定クリック時の挙動
        /// </summary>
        private void button_preference_Click(object sender, EventArgs e)
        {
            // Taken before the dialog can change it, so normalizeColumnSize can compare the old
            // size with the new one.
            FontSize oldFontSize = MainForm.settings.config.fontSize;        //　原本のフォントサイズ情報を参照

            PreferenceDialog dlg = new PreferenceDialog();
            dlg.StartPosition = FormStartPosition.CenterParent;

            // Only the dialog form gets the scaled font here, not each of its controls.
            setWindowFont(dlg);                             // ウィンドウにフォントを適用(!全コントロールを対象にすると改行文字がちらつく。大半のコントロールに付与されているAutoSizeのバグ。)

            dlg.ShowDialog(this);
            dlg.Dispose();

            // Runs whatever the dialog result was: toolbar icons and fonts first, then column
            // sizes from the old font size, then check-box layout, colours and easy mode.
            this.dataView.normalizeToolbarIconSize();
            this.dataView.setFont();
            this.dataView.normalizeColumnSize(oldFontSize);
            this.dataView.normalizeCheckBoxPosition();
            this.dataView.setCheckBoxR(settings.config.showResultant);
            this.startMenu.applyCustomColor();
            this.Refresh();
            this.startMenu.applyEasyMode();
            this.dataView.applyEasyMode();

        }

        /// <summary>
        /// アプリケーションを閉じる。
        /// </summary>
        private void button_exit_Click(object sender, EventArgs e)
        {
            // Close, not Application.Exit: Mono's Application.Exit skips FormClosed, where the
            // settings are saved. Closing the main form ends the program as well.
            this.Close();               // 終了
        }

        /// <summary>
        /// フォームクローズ直前に編集中のファイルを閉じる
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The current file is saved before the tabs are closed; when closeAllTab returns true
            // the close is cancelled and the window stays open.
            dataView.save();              // 現在開いているファイルの上書き保存

            if (dataView.closeAllTab()){   // メインフォーム側のタブが一つも閉じられなかった場合
                e.Cancel = true;          // 閉じない
            }
        }

        /// <summary>
        /// ヘルプページを開く
        /// </summary>
        private void button_help_Click(object sender, EventArgs e)
        {
            // A relative name, so the PDF is looked up relative to the current directory.
            string helpFileName = "";

            if (isEnglishMode())
            {
                helpFileName = "help_en.pdf";
            }
            else
            {
                helpFileName = "help.pdf";
            }

            // Buffer that FindExecutable fills with the associated program's path.
            StringBuilder pdfPath = new StringBuilder(255);

            int findret = FindExecutable(helpFileName, null, pdfPath);

            // PDFファイルに関連付けられたアプリケーションが存在した場合は開いて返る
            if (findret > 32)
            {
                // The file is opened through its association, not through the path returned in
                // pdfPath.
                System.Diagnostics.Process.Start(helpFileName);
                return;

            }

            // 関連付けされていない。
            DialogResult r = MessageBox.Show(
                this,
                Properties.Resources.str_MainForm_ReqAdobeReader,
                Properties.Resources.str_MainForm_HelpError,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk);

            // YesならAdobeダウロード用ウェブページが開かれる。
            if (r == DialogResult.Yes)
                        System.Diagnostics.Process.Start("http://get.adobe.com/reader/");
        }

        /// <summary>
        /// Gメンに送信プロトコルコマンドを送信する
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        internal bool setGType(string target)
        {
            // Returns true when the write throws, including when serialPort is null after the
            // timer dropped a failed port, and false on success.
            try{
                serialPort.Write(target);
            }
            catch{
                return true;
            }

            // Re-reads device info after the command and shows the new model on both strips.
            serialPort.getInfo(out info);       // 機体情報取得

            this.toolStripStatusLabel_info_2.Text = info.model;
            this.toolStripStatusLabel_info.Text= info.model;

            return false;
        }

        /// <summary>
        /// Gメンに重力方向検知を送信する
        /// </summary>
        internal bool setGravityDetection(bool p)
        {
            try{
                // One of two commands is sent, chosen by the flag; the result values are the same
                // as in setGType.
                serialPort.Write(p ? "Oy01" : "Oy00");
            }
            catch{
                return true;
            }

            // Unlike setGType, the refreshed info is not written to the status labels here.
            serialPort.getInfo(out info);       // 機体情報取得
            return false;
        }

        /// <summary>
        /// 接続音を鳴らす
        /// </summary>
        internal void playConnectionSound()
        {
            // Nothing plays when the sound is turned off; a custom sound that points to a missing
            // file is skipped without error.
            if (settings.config.playConnectionSound)
            {
                if (settings.config.defaultConnectionSound)         // 既定の接続音を再生する
                {
                    System.IO.Stream s = Properties.Resources.succ;  // resからシステムへデコード

                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(s);
                    // SoundPlayer.Play returns at once and plays the sound in the background, so
                    // the status update is not held up.
                    player.Play();
                }
                else
                {
                    if (File.Exists(settings.config.connectionSoundPath))
                    {
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer(settings.config.connectionSoundPath);
                        player.Play();
                    }
                }
            }
        }

        /// <summary>
        /// Created when the class is first used, before the constructor loads the stored values
        /// into it.
        /// </summary>
        public static Settings settings = new Settings();           // Settings型の設定ファイル
        /// <summary>
        /// Filled by getInfo after each successful connect or command; changeStatus reads it when
        /// connected.
        /// </summary>
        public static GMenInfo info = new GMenInfo() ;

        /// <summary>
        /// Holds the timer created in InitializeComponent, so disposing it also disposes the timer.
        /// </summary>
        private IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel_dummy;
        private ToolStripStatusLabel toolStripStatusLabel_status;
        private ToolStripStatusLabel toolStripStatusLabel_info;
        private ToolStripStatusLabel toolStripStatusLabel_dummy2;
        private ToolStripStatusLabel toolStripStatusLabel_info2;
        private ToolStripStatusLabel toolStripStatusLabel_dummy3;
        /// <summary>
        /// Enabled with a 1000 ms interval in InitializeComponent, so connection polling starts as
        /// soon as the form is created.
        /// </summary>
        private System.Windows.Forms.Timer timer_serialWatcher;
        private TableLayoutPanel tableLayoutPanel;
        private Panel mainPanel;
        private DataView dataView_single;
        private StartMenu startMenu;
        private Panel topPanel;
        private Panel dockPanel;
        private ImageButton button_help;
        private ImageButton button_preference;
        private ImageButton button_exit;
        private ImageButton label_startMenu;
        /// <summary>
        /// The tabbed view that changeMode shows in VIEW mode and that the close, preference and
        /// status code work with.
        /// </summary>
        public MdiProxy dataView;
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel toolStripStatusLabel_dataInfoSplit1;
        private ToolStripStatusLabel toolStripStatusLabel_dataInfo;
        private ToolStripStatusLabel toolStripStatusLabel_dummy_2;
        private ToolStripStatusLabel toolStripStatusLabel_dataInfoSplit2;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, and with it the timer, before the form's own
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel_dummy = new ToolStripStatusLabel();
            this.toolStripStatusLabel_status = new ToolStripStatusLabel();
            this.toolStripStatusLabel_dummy2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_info = new ToolStripStatusLabel();
            this.toolStripStatusLabel_dummy3 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_info2 = new ToolStripStatusLabel();
            this.timer_serialWatcher = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel = new TableLayoutPanel();
            this.mainPanel = new Panel();
            this.topPanel = new Panel();
            this.dockPanel = new Panel();
            this.statusStrip2 = new StatusStrip();
            this.toolStripStatusLabel_version = new ToolStripStatusLabel();
            this.toolStripStatusLabel_dataInfoSplit1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_dataInfo = new ToolStripStatusLabel();
            this.toolStripStatusLabel_dummy_2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_dataInfoSplit2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_status_2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_dummy2_2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_info_2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_dummy3_2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel_info2_2 = new ToolStripStatusLabel();
            this.startMenu = new StartMenu();
            this.dataView = new MdiProxy();
            this.dataView_single = new DataView();
            this.label_startMenu = new ImageButton();
            this.button_exit = new ImageButton();
            this.button_help = new ImageButton();
            this.button_preference = new ImageButton();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.dockPanel.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel_dummy,
            this.toolStripStatusLabel_status,
            this.toolStripStatusLabel_dummy2,
            this.toolStripStatusLabel_info,
            this.toolStripStatusLabel_dummy3,
            this.toolStripStatusLabel_info2});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel_dummy
            // 
            this.toolStripStatusLabel_dummy.Name = "toolStripStatusLabel_dummy";
            resources.ApplyResources(this.toolStripStatusLabel_dummy, "toolStripStatusLabel_dummy");
            this.toolStripStatusLabel_dummy.Spring = true;
            // 
            // toolStripStatusLabel_status
            // 
            this.toolStripStatusLabel_status.Name = "toolStripStatusLabel_status";
            resources.ApplyResources(this.toolStripStatusLabel_status, "toolStripStatusLabel_status");
            // 
            // toolStripStatusLabel_dummy2
            // 
            this.toolStripStatusLabel_dummy2.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_dummy2.Name = "toolStripStatusLabel_dummy2";
            resources.ApplyResources(this.toolStripStatusLabel_dummy2, "toolStripStatusLabel_dummy2");
            // 
            // toolStripStatusLabel_info
            // 
            this.toolStripStatusLabel_info.Name = "toolStripStatusLabel_info";
            resources.ApplyResources(this.toolStripStatusLabel_info, "toolStripStatusLabel_info");
            // 
            // toolStripStatusLabel_dummy3
            // 
            this.toolStripStatusLabel_dummy3.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_dummy3.Name = "toolStripStatusLabel_dummy3";
            resources.ApplyResources(this.toolStripStatusLabel_dummy3, "toolStripStatusLabel_dummy3");
            // 
            // toolStripStatusLabel_info2
            // 
            this.toolStripStatusLabel_info2.Name = "toolStripStatusLabel_info2";
            resources.ApplyResources(this.toolStripStatusLabel_info2, "toolStripStatusLabel_info2");
            // 
            // timer_serialWatcher
            // 
            this.timer_serialWatcher.Enabled = true;
            this.timer_serialWatcher.Interval = 1000;
            this.timer_serialWatcher.Tick += new EventHandler(this.timer_serialWatcher_Tick);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.mainPanel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.topPanel, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.startMenu);
            this.mainPanel.Controls.Add(this.dataView);
            this.mainPanel.Controls.Add(this.dataView_single);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Name = "mainPanel";
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.label_startMenu);
            this.topPanel.Controls.Add(this.dockPanel);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            this.topPanel.Paint += new PaintEventHandler(this.topPanel_Paint);
            // 
            // dockPanel
            // 
            this.dockPanel.BackColor = Color.Transparent;
            this.dockPanel.Controls.Add(this.button_exit);
            this.dockPanel.Controls.Add(this.button_help);
            this.dockPanel.Controls.Add(this.button_preference);
            resources.ApplyResources(this.dockPanel, "dockPanel");
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Paint += new PaintEventHandler(this.dockPanel_Paint);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel_version,
            this.toolStripStatusLabel_dataInfoSplit1,
            this.toolStripStatusLabel_dataInfo,
            this.toolStripStatusLabel_dummy_2,
            this.toolStripStatusLabel_dataInfoSplit2,
            this.toolStripStatusLabel_status_2,
            this.toolStripStatusLabel_dummy2_2,
            this.toolStripStatusLabel_info_2,
            this.toolStripStatusLabel_dummy3_2,
            this.toolStripStatusLabel_info2_2});
            resources.ApplyResources(this.statusStrip2, "statusStrip2");
            this.statusStrip2.Name = "statusStrip2";
            // 
            // toolStripStatusLabel_version
            // 
            this.toolStripStatusLabel_version.Name = "toolStripStatusLabel_version";
            resources.ApplyResources(this.toolStripStatusLabel_version, "toolStripStatusLabel_version");
            // 
            // toolStripStatusLabel_dataInfoSplit1
            // 
            this.toolStripStatusLabel_dataInfoSplit1.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_dataInfoSplit1.Name = "toolStripStatusLabel_dataInfoSplit1";
            resources.ApplyResources(this.toolStripStatusLabel_dataInfoSplit1, "toolStripStatusLabel_dataInfoSplit1");
            // 
            // toolStripStatusLabel_dataInfo
            // 
            this.toolStripStatusLabel_dataInfo.Name = "toolStripStatusLabel_dataInfo";
            resources.ApplyResources(this.toolStripStatusLabel_dataInfo, "toolStripStatusLabel_dataInfo");
            // 
            // toolStripStatusLabel_dummy_2
            // 
            this.toolStripStatusLabel_dummy_2.Name = "toolStripStatusLabel_dummy_2";
            resources.ApplyResources(this.toolStripStatusLabel_dummy_2, "toolStripStatusLabel_dummy_2");
            this.toolStripStatusLabel_dummy_2.Spring = true;
            // 
            // toolStripStatusLabel_dataInfoSplit2
            // 
            this.toolStripStatusLabel_dataInfoSplit2.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_dataInfoSplit2.Name = "toolStripStatusLabel_dataInfoSplit2";
            resources.ApplyResources(this.toolStripStatusLabel_dataInfoSplit2, "toolStripStatusLabel_dataInfoSplit2");
            // 
            // toolStripStatusLabel_status_2
            // 
            this.toolStripStatusLabel_status_2.Name = "toolStripStatusLabel_status_2";
            resources.ApplyResources(this.toolStripStatusLabel_status_2, "toolStripStatusLabel_status_2");
            // 
            // toolStripStatusLabel_dummy2_2
            // 
            this.toolStripStatusLabel_dummy2_2.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_dummy2_2.Name = "toolStripStatusLabel_dummy2_2";
            resources.ApplyResources(this.toolStripStatusLabel_dummy2_2, "toolStripStatusLabel_dummy2_2");
            // 
            // toolStripStatusLabel_info_2
            // 
            this.toolStripStatusLabel_info_2.Name = "toolStripStatusLabel_info_2";
            resources.ApplyResources(this.toolStripStatusLabel_info_2, "toolStripStatusLabel_info_2");
            // 
            // toolStripStatusLabel_dummy3_2
            // 
            this.toolStripStatusLabel_dummy3_2.BorderSides = ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_dummy3_2.Name = "toolStripStatusLabel_dummy3_2";
            resources.ApplyResources(this.toolStripStatusLabel_dummy3_2, "toolStripStatusLabel_dummy3_2");
            // 
            // toolStripStatusLabel_info2_2
            // 
            this.toolStripStatusLabel_info2_2.Name = "toolStripStatusLabel_info2_2";
            resources.ApplyResources(this.toolStripStatusLabel_info2_2, "toolStripStatusLabel_info2_2");
            // 
            // startMenu
            // 
            this.startMenu.BackColor = Color.FromArgb(60, 60, 64);
            resources.ApplyResources(this.startMenu, "startMenu");
            this.startMenu.Name = "startMenu";
            // 
            // dataView
            // 
            this.dataView.AllowDrop = true;
            resources.ApplyResources(this.dataView, "dataView");
            this.dataView.Name = "dataView";
            // 
            // dataView_single
            // 
            resources.ApplyResources(this.dataView_single, "dataView_single");
            this.dataView_single.Name = "dataView_single";
            // 
            // label_startMenu
            // 
            this.label_startMenu.ForeColor = Color.White;
            this.label_startMenu.Image = Properties.Resources.bar_start;
            resources.ApplyResources(this.label_startMenu, "label_startMenu");
            this.label_startMenu.Name = "label_startMenu";
            this.label_startMenu.OverImage = null;
            this.label_startMenu.PressedImage = null;
            this.label_startMenu.UseVisualStyleBackColor = true;
            this.label_startMenu.MouseLeave += new EventHandler(this.button_startMenu_MouseLeave);
            this.label_startMenu.Click += new EventHandler(this.button_startMenu_Click);
            this.label_startMenu.MouseEnter += new EventHandler(this.button_startMenu_MouseEnter);
            // 
            // button_exit
            // 
            this.button_exit.Cursor = Cursors.Hand;
            this.button_exit.ForeColor = Color.White;
            this.button_exit.Image = Properties.Resources.bar_close;
            resources.ApplyResources(this.button_exit, "button_exit");
            this.button_exit.Name = "button_exit";
            this.button_exit.OverImage = null;
            this.button_exit.PressedImage = null;
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new EventHandler(this.button_exit_Click);
            // 
            // button_help
            // 
            this.button_help.Cursor = Cursors.Hand;
            this.button_help.ForeColor = Color.White;
            this.button_help.Image = Properties.Resources.bar_help;
            resources.ApplyResources(this.button_help, "button_help");
            this.button_help.Name = "button_help";
            this.button_help.OverImage = null;
            this.button_help.PressedImage = null;
            this.button_help.UseVisualStyleBackColor = true;
            this.button_help.Click += new EventHandler(this.button_help_Click);
            // 
            // button_preference
            // 
            this.button_preference.Cursor = Cursors.Hand;
            this.button_preference.ForeColor = Color.White;
            this.button_preference.Image = Properties.Resources.bar_settei;
            resources.ApplyResources(this.button_preference, "button_preference");
            this.button_preference.Name = "button_preference";
            this.button_preference.OverImage = null;
            this.button_preference.PressedImage = null;
            this.button_preference.UseVisualStyleBackColor = true;
            this.button_preference.Click += new EventHandler(this.button_preference_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.statusStrip1);
            this.Name = "MainForm";
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new EventHandler(this.MainForm_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.dockPanel.ResumeLayout(false);
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
