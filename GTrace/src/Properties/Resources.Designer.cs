namespace GTrace.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GTrace.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap add_arrow {
            get {
                object obj = ResourceManager.GetObject("add_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AllSaveHH {
            get {
                object obj = ResourceManager.GetObject("AllSaveHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string appTitle {
            get {
                return ResourceManager.GetString("appTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap AudioHS {
            get {
                object obj = ResourceManager.GetObject("AudioHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bar_close {
            get {
                object obj = ResourceManager.GetObject("bar_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bar_close1 {
            get {
                object obj = ResourceManager.GetObject("bar_close1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bar_help {
            get {
                object obj = ResourceManager.GetObject("bar_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bar_settei {
            get {
                object obj = ResourceManager.GetObject("bar_settei", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bar_start {
            get {
                object obj = ResourceManager.GetObject("bar_start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap batsu {
            get {
                object obj = ResourceManager.GetObject("batsu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button {
            get {
                object obj = ResourceManager.GetObject("button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_mini {
            get {
                object obj = ResourceManager.GetObject("button_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap chartHH {
            get {
                object obj = ResourceManager.GetObject("chartHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CloseTabHS {
            get {
                object obj = ResourceManager.GetObject("CloseTabHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CloseTabHS_Light {
            get {
                object obj = ResourceManager.GetObject("CloseTabHS_Light", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap datagetHH {
            get {
                object obj = ResourceManager.GetObject("datagetHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap document {
            get {
                object obj = ResourceManager.GetObject("document", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Filter2HS {
            get {
                object obj = ResourceManager.GetObject("Filter2HS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FilterHH {
            get {
                object obj = ResourceManager.GetObject("FilterHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g_men_dr02 {
            get {
                object obj = ResourceManager.GetObject("g_men_dr02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g_men_dr10 {
            get {
                object obj = ResourceManager.GetObject("g_men_dr10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g_men_dr100 {
            get {
                object obj = ResourceManager.GetObject("g_men_dr100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g_men_nr50 {
            get {
                object obj = ResourceManager.GetObject("g_men_nr50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap g_men_sile1 {
            get {
                object obj = ResourceManager.GetObject("g_men_sile1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap GraphHL {
            get {
                object obj = ResourceManager.GetObject("GraphHL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap graphhs {
            get {
                object obj = ResourceManager.GetObject("graphhs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap gurahu {
            get {
                object obj = ResourceManager.GetObject("gurahu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string helpBuzzer {
            get {
                return ResourceManager.GetString("helpBuzzer", resourceCulture);
            }
        }
        
        internal static string helpDetect {
            get {
                return ResourceManager.GetString("helpDetect", resourceCulture);
            }
        }
        
        internal static string helpEndless {
            get {
                return ResourceManager.GetString("helpEndless", resourceCulture);
            }
        }
        
        internal static string helpHazard {
            get {
                return ResourceManager.GetString("helpHazard", resourceCulture);
            }
        }
        
        internal static string helpInterval {
            get {
                return ResourceManager.GetString("helpInterval", resourceCulture);
            }
        }
        
        internal static string helpLcdOption {
            get {
                return ResourceManager.GetString("helpLcdOption", resourceCulture);
            }
        }
        
        internal static string helpName {
            get {
                return ResourceManager.GetString("helpName", resourceCulture);
            }
        }
        
        internal static string helpNo {
            get {
                return ResourceManager.GetString("helpNo", resourceCulture);
            }
        }
        
        internal static string helpNoA {
            get {
                return ResourceManager.GetString("helpNoA", resourceCulture);
            }
        }
        
        internal static string helpOption {
            get {
                return ResourceManager.GetString("helpOption", resourceCulture);
            }
        }
        
        internal static string helpSampling {
            get {
                return ResourceManager.GetString("helpSampling", resourceCulture);
            }
        }
        
        internal static string helpThreshold {
            get {
                return ResourceManager.GetString("helpThreshold", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap icon_dl {
            get {
                object obj = ResourceManager.GetObject("icon_dl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_dl_anime {
            get {
                object obj = ResourceManager.GetObject("icon_dl_anime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_gra {
            get {
                object obj = ResourceManager.GetObject("icon_gra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_gra_anime {
            get {
                object obj = ResourceManager.GetObject("icon_gra_anime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_run {
            get {
                object obj = ResourceManager.GetObject("icon_run", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_run_anime {
            get {
                object obj = ResourceManager.GetObject("icon_run_anime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap minus {
            get {
                object obj = ResourceManager.GetObject("minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewDocumentHS {
            get {
                object obj = ResourceManager.GetObject("NewDocumentHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OpenHH {
            get {
                object obj = ResourceManager.GetObject("OpenHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap openHS {
            get {
                object obj = ResourceManager.GetObject("openHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PlayHH {
            get {
                object obj = ResourceManager.GetObject("PlayHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PlayHH1 {
            get {
                object obj = ResourceManager.GetObject("PlayHH1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PlayHS {
            get {
                object obj = ResourceManager.GetObject("PlayHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap plus {
            get {
                object obj = ResourceManager.GetObject("plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PrintHH {
            get {
                object obj = ResourceManager.GetObject("PrintHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PrintHS {
            get {
                object obj = ResourceManager.GetObject("PrintHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PropertiesHH {
            get {
                object obj = ResourceManager.GetObject("PropertiesHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PropertiesHS {
            get {
                object obj = ResourceManager.GetObject("PropertiesHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveHH {
            get {
                object obj = ResourceManager.GetObject("SaveHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap saveHS {
            get {
                object obj = ResourceManager.GetObject("saveHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setsuzoku_off {
            get {
                object obj = ResourceManager.GetObject("setsuzoku_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setsuzoku_on {
            get {
                object obj = ResourceManager.GetObject("setsuzoku_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sokutei_ima {
            get {
                object obj = ResourceManager.GetObject("sokutei_ima", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sokutei_tunagete {
            get {
                object obj = ResourceManager.GetObject("sokutei_tunagete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sokutei_tunagete2 {
            get {
                object obj = ResourceManager.GetObject("sokutei_tunagete2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sokutei_tunagete21 {
            get {
                object obj = ResourceManager.GetObject("sokutei_tunagete21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sokutei_yoyaku {
            get {
                object obj = ResourceManager.GetObject("sokutei_yoyaku", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sokutei_yoyaku2 {
            get {
                object obj = ResourceManager.GetObject("sokutei_yoyaku2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string str_Compatible_Days {
            get {
                return ResourceManager.GetString("str_Compatible_Days", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Default {
            get {
                return ResourceManager.GetString("str_Compatible_Default", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Minutes {
            get {
                return ResourceManager.GetString("str_Compatible_Minutes", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Off {
            get {
                return ResourceManager.GetString("str_Compatible_Off", resourceCulture);
            }
        }
        
        internal static string str_Compatible_On {
            get {
                return ResourceManager.GetString("str_Compatible_On", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Option1 {
            get {
                return ResourceManager.GetString("str_Compatible_Option1", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Option2 {
            get {
                return ResourceManager.GetString("str_Compatible_Option2", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Option3 {
            get {
                return ResourceManager.GetString("str_Compatible_Option3", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Option4 {
            get {
                return ResourceManager.GetString("str_Compatible_Option4", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Option5_1 {
            get {
                return ResourceManager.GetString("str_Compatible_Option5_1", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Option5_2 {
            get {
                return ResourceManager.GetString("str_Compatible_Option5_2", resourceCulture);
            }
        }
        
        internal static string str_Compatible_Seconds {
            get {
                return ResourceManager.GetString("str_Compatible_Seconds", resourceCulture);
            }
        }
        
        internal static string str_CultureInfo {
            get {
                return ResourceManager.GetString("str_CultureInfo", resourceCulture);
            }
        }
        
        internal static string str_DataView_Date {
            get {
                return ResourceManager.GetString("str_DataView_Date", resourceCulture);
            }
        }
        
        internal static string str_DataView_DateError {
            get {
                return ResourceManager.GetString("str_DataView_DateError", resourceCulture);
            }
        }
        
        internal static string str_DataView_DeleteConfirm {
            get {
                return ResourceManager.GetString("str_DataView_DeleteConfirm", resourceCulture);
            }
        }
        
        internal static string str_DataView_ErrorDeleteConfirm {
            get {
                return ResourceManager.GetString("str_DataView_ErrorDeleteConfirm", resourceCulture);
            }
        }
        
        internal static string str_DataView_FileError {
            get {
                return ResourceManager.GetString("str_DataView_FileError", resourceCulture);
            }
        }
        
        internal static string str_DataView_Humidity {
            get {
                return ResourceManager.GetString("str_DataView_Humidity", resourceCulture);
            }
        }
        
        internal static string str_DataView_Note {
            get {
                return ResourceManager.GetString("str_DataView_Note", resourceCulture);
            }
        }
        
        internal static string str_DataView_Resultant {
            get {
                return ResourceManager.GetString("str_DataView_Resultant", resourceCulture);
            }
        }
        
        internal static string str_DataView_Temperature {
            get {
                return ResourceManager.GetString("str_DataView_Temperature", resourceCulture);
            }
        }
        
        internal static string str_DataView_Time {
            get {
                return ResourceManager.GetString("str_DataView_Time", resourceCulture);
            }
        }
        
        internal static string str_DataView_XAxis {
            get {
                return ResourceManager.GetString("str_DataView_XAxis", resourceCulture);
            }
        }
        
        internal static string str_DataView_XMLError {
            get {
                return ResourceManager.GetString("str_DataView_XMLError", resourceCulture);
            }
        }
        
        internal static string str_DataView_YAxis {
            get {
                return ResourceManager.GetString("str_DataView_YAxis", resourceCulture);
            }
        }
        
        internal static string str_DataView_ZAxis {
            get {
                return ResourceManager.GetString("str_DataView_ZAxis", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_DontDisconnect {
            get {
                return ResourceManager.GetString("str_GetDataDialog_DontDisconnect", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_Error {
            get {
                return ResourceManager.GetString("str_GetDataDialog_Error", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_GetDataComplete {
            get {
                return ResourceManager.GetString("str_GetDataDialog_GetDataComplete", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_GetDataFailed {
            get {
                return ResourceManager.GetString("str_GetDataDialog_GetDataFailed", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_GetDataProcessing {
            get {
                return ResourceManager.GetString("str_GetDataDialog_GetDataProcessing", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_LengthMissmatch {
            get {
                return ResourceManager.GetString("str_GetDataDialog_LengthMissmatch", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_NoData {
            get {
                return ResourceManager.GetString("str_GetDataDialog_NoData", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_ReadTimeout {
            get {
                return ResourceManager.GetString("str_GetDataDialog_ReadTimeout", resourceCulture);
            }
        }
        
        internal static string str_GetDataDialog_Separator {
            get {
                return ResourceManager.GetString("str_GetDataDialog_Separator", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Buzzer {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Buzzer", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Detect {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Detect", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Endless {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Endless", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Frequency {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Frequency", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Hazard {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Hazard", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Interval {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Interval", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_LCDOption {
            get {
                return ResourceManager.GetString("str_GMenStatusView_LCDOption", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_No {
            get {
                return ResourceManager.GetString("str_GMenStatusView_No", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Option {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Option", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Profile {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Profile", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Sampling {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Sampling", resourceCulture);
            }
        }
        
        internal static string str_GMenStatusView_Threshold {
            get {
                return ResourceManager.GetString("str_GMenStatusView_Threshold", resourceCulture);
            }
        }
        
        internal static string str_LcdOptions {
            get {
                return ResourceManager.GetString("str_LcdOptions", resourceCulture);
            }
        }
        
        internal static string str_LogData_DateTime {
            get {
                return ResourceManager.GetString("str_LogData_DateTime", resourceCulture);
            }
        }
        
        internal static string str_MainForm_Connected {
            get {
                return ResourceManager.GetString("str_MainForm_Connected", resourceCulture);
            }
        }
        
        internal static string str_MainForm_DataNum {
            get {
                return ResourceManager.GetString("str_MainForm_DataNum", resourceCulture);
            }
        }
        
        internal static string str_MainForm_Disconnected {
            get {
                return ResourceManager.GetString("str_MainForm_Disconnected", resourceCulture);
            }
        }
        
        internal static string str_MainForm_GMenSetting {
            get {
                return ResourceManager.GetString("str_MainForm_GMenSetting", resourceCulture);
            }
        }
        
        internal static string str_MainForm_HelpError {
            get {
                return ResourceManager.GetString("str_MainForm_HelpError", resourceCulture);
            }
        }
        
        internal static string str_MainForm_NoSelected {
            get {
                return ResourceManager.GetString("str_MainForm_NoSelected", resourceCulture);
            }
        }
        
        internal static string str_MainForm_ReqAdobeReader {
            get {
                return ResourceManager.GetString("str_MainForm_ReqAdobeReader", resourceCulture);
            }
        }
        
        internal static string str_MainForm_SelectedProfile {
            get {
                return ResourceManager.GetString("str_MainForm_SelectedProfile", resourceCulture);
            }
        }
        
        internal static string str_MainForm_StartConfirm {
            get {
                return ResourceManager.GetString("str_MainForm_StartConfirm", resourceCulture);
            }
        }
        
        internal static string str_MdiProxy_Confirm {
            get {
                return ResourceManager.GetString("str_MdiProxy_Confirm", resourceCulture);
            }
        }
        
        internal static string str_MdiProxy_ETC {
            get {
                return ResourceManager.GetString("str_MdiProxy_ETC", resourceCulture);
            }
        }
        
        internal static string str_MdiProxy_NoTitle {
            get {
                return ResourceManager.GetString("str_MdiProxy_NoTitle", resourceCulture);
            }
        }
        
        internal static string str_MdiProxy_Unsaved {
            get {
                return ResourceManager.GetString("str_MdiProxy_Unsaved", resourceCulture);
            }
        }
        
        internal static string str_OnlineMeasurementDialog_Break {
            get {
                return ResourceManager.GetString("str_OnlineMeasurementDialog_Break", resourceCulture);
            }
        }
        
        internal static string str_OnlineMeasurementDialog_Finished {
            get {
                return ResourceManager.GetString("str_OnlineMeasurementDialog_Finished", resourceCulture);
            }
        }
        
        internal static string str_OnlineMeasurementDialog_Running {
            get {
                return ResourceManager.GetString("str_OnlineMeasurementDialog_Running", resourceCulture);
            }
        }
        
        internal static string str_OnlineMeasurementDialog_Start {
            get {
                return ResourceManager.GetString("str_OnlineMeasurementDialog_Start", resourceCulture);
            }
        }
        
        internal static string str_PickUpDialog_NotSpecified {
            get {
                return ResourceManager.GetString("str_PickUpDialog_NotSpecified", resourceCulture);
            }
        }
        
        internal static string str_PlayDialog_Play {
            get {
                return ResourceManager.GetString("str_PlayDialog_Play", resourceCulture);
            }
        }
        
        internal static string str_PlayDialog_SpeedUp {
            get {
                return ResourceManager.GetString("str_PlayDialog_SpeedUp", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_Add {
            get {
                return ResourceManager.GetString("str_ProfileEditor_Add", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_ChangeGravityOffset {
            get {
                return ResourceManager.GetString("str_ProfileEditor_ChangeGravityOffset", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_ChangeMax {
            get {
                return ResourceManager.GetString("str_ProfileEditor_ChangeMax", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_ChangeMax_text {
            get {
                return ResourceManager.GetString("str_ProfileEditor_ChangeMax_text", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_GravityDetection {
            get {
                return ResourceManager.GetString("str_ProfileEditor_GravityDetection", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_NameHint {
            get {
                return ResourceManager.GetString("str_ProfileEditor_NameHint", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_Now {
            get {
                return ResourceManager.GetString("str_ProfileEditor_Now", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_Overwrite {
            get {
                return ResourceManager.GetString("str_ProfileEditor_Overwrite", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_UnUseTemplete {
            get {
                return ResourceManager.GetString("str_ProfileEditor_UnUseTemplete", resourceCulture);
            }
        }
        
        internal static string str_ProfileEditor_UseTemplete {
            get {
                return ResourceManager.GetString("str_ProfileEditor_UseTemplete", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_DeleteConfirmation {
            get {
                return ResourceManager.GetString("str_ProfileSelector_DeleteConfirmation", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_EditProfile {
            get {
                return ResourceManager.GetString("str_ProfileSelector_EditProfile", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_Error_IDOverlap {
            get {
                return ResourceManager.GetString("str_ProfileSelector_Error_IDOverlap", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_Error_NameEmpty {
            get {
                return ResourceManager.GetString("str_ProfileSelector_Error_NameEmpty", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_Error_NameOverlap {
            get {
                return ResourceManager.GetString("str_ProfileSelector_Error_NameOverlap", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_Error_ProfileFull {
            get {
                return ResourceManager.GetString("str_ProfileSelector_Error_ProfileFull", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_Error_Title {
            get {
                return ResourceManager.GetString("str_ProfileSelector_Error_Title", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_OverwiriteConfirmation {
            get {
                return ResourceManager.GetString("str_ProfileSelector_OverwiriteConfirmation", resourceCulture);
            }
        }
        
        internal static string str_ProfileSelector_Trace {
            get {
                return ResourceManager.GetString("str_ProfileSelector_Trace", resourceCulture);
            }
        }
        
        internal static string str_Settings_Bike1 {
            get {
                return ResourceManager.GetString("str_Settings_Bike1", resourceCulture);
            }
        }
        
        internal static string str_Settings_Bike2 {
            get {
                return ResourceManager.GetString("str_Settings_Bike2", resourceCulture);
            }
        }
        
        internal static string str_Settings_Default {
            get {
                return ResourceManager.GetString("str_Settings_Default", resourceCulture);
            }
        }
        
        internal static string str_Settings_DefaultGraphTitle {
            get {
                return ResourceManager.GetString("str_Settings_DefaultGraphTitle", resourceCulture);
            }
        }
        
        internal static string str_Settings_Marine {
            get {
                return ResourceManager.GetString("str_Settings_Marine", resourceCulture);
            }
        }
        
        internal static string str_Settings_Plant {
            get {
                return ResourceManager.GetString("str_Settings_Plant", resourceCulture);
            }
        }
        
        internal static string str_Settings_Track {
            get {
                return ResourceManager.GetString("str_Settings_Track", resourceCulture);
            }
        }
        
        internal static string str_StartMenu_Error_Invalid_Value {
            get {
                return ResourceManager.GetString("str_StartMenu_Error_Invalid_Value", resourceCulture);
            }
        }
        
        internal static string str_StartMenu_Error_PastDate {
            get {
                return ResourceManager.GetString("str_StartMenu_Error_PastDate", resourceCulture);
            }
        }
        
        internal static string str_StartMenu_OnlineData {
            get {
                return ResourceManager.GetString("str_StartMenu_OnlineData", resourceCulture);
            }
        }
        
        internal static string str_StartMenu_OpenGraphNum {
            get {
                return ResourceManager.GetString("str_StartMenu_OpenGraphNum", resourceCulture);
            }
        }
        
        internal static string str_StartMenu_RecData {
            get {
                return ResourceManager.GetString("str_StartMenu_RecData", resourceCulture);
            }
        }
        
        internal static string str_StartMenu_StartImmediate {
            get {
                return ResourceManager.GetString("str_StartMenu_StartImmediate", resourceCulture);
            }
        }
        
        internal static string str_TimeFormat {
            get {
                return ResourceManager.GetString("str_TimeFormat", resourceCulture);
            }
        }
        
        internal static string str_ViewProtter_XYZAxis {
            get {
                return ResourceManager.GetString("str_ViewProtter_XYZAxis", resourceCulture);
            }
        }
        
        internal static System.IO.UnmanagedMemoryStream succ {
            get {
                return ResourceManager.GetStream("succ", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap syutoku {
            get {
                object obj = ResourceManager.GetObject("syutoku", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TableHH {
            get {
                object obj = ResourceManager.GetObject("TableHH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TableHS {
            get {
                object obj = ResourceManager.GetObject("TableHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Zoom {
            get {
                object obj = ResourceManager.GetObject("Zoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZoomHS {
            get {
                object obj = ResourceManager.GetObject("ZoomHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZoomIn {
            get {
                object obj = ResourceManager.GetObject("ZoomIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ZoomOut {
            get {
                object obj = ResourceManager.GetObject("ZoomOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
