/*
 * Downloads logged records from a connected device over a serial port inside a modal progress
 * dialog and stores them in a shared LogDataList. getData creates the dialog, hands it the main
 * form's port and a fresh list, and shows it; the Shown event starts the background worker, whose
 * DoWork reads a status block, sends a request and decodes one hex text line per record. Progress
 * goes to the UI thread through ReportProgress, and RunWorkerCompleted sets result and closes the
 * dialog, after which getData switches the main form to view mode on success.
 */
using ModelPreviewControlLibrary;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace GTrace {
	public partial class GetDataDialog : Form {
		/// <summary>
		/// Written by the worker thread when any step fails, then shown in the message box by the
		/// completion handler.
		/// </summary>
		private String errorMessage =  "";
		public CustomSerialPort serialPort;
		public LogDataList list;
		/// <summary>
		/// 0 after a successful download, -1 after a failure; getData reads it once ShowDialog
		/// returns.
		/// </summary>
		public int result;

		/// <summary>
		/// Number of polls, each followed by Thread.Sleep(1), allowed while waiting for a record's
		/// bytes to arrive.
		/// </summary>
		const int TIMEOUT = 0xFFFF;
		const int TYPE_ERROR = -1;
		const int TYPE_LEGACY = 0;
		const int TYPE_ALPHA = 1;
		const int TYPE_X377 = 2;

		public GetDataDialog() {
			InitializeComponent();
		}

		/// <summary>
		/// Starting the worker here means the download begins only once the dialog is on screen.
		/// </summary>
		private void GetDataDialog_Shown(object sender, EventArgs e) {
			backgroundWorker.RunWorkerAsync();
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
			// DoWork switches NewLine to "\n", so the old value is kept and put back at the end;
			// because the catch takes every exception, the restore also runs after a failure.
			String backupNewLine = serialPort.NewLine;
			list.clear();

			try {
				// ステータス情報取得
				int ret = serialPort.getStatus(list);
				// A zero return from getStatus and a record count of zero both abort through the
				// catch below with their own message.
				if (ret == 0) {
					throw new Exception( Properties.Resources.str_GetDataDialog_Error + Properties.Resources.str_GetDataDialog_Separator + Properties.Resources.str_GetDataDialog_GetDataFailed );
				}
				if (list.gMenInfo.count == 0) {
					throw new Exception( Properties.Resources.str_GetDataDialog_Error + Properties.Resources.str_GetDataDialog_Separator + Properties.Resources.str_GetDataDialog_NoData );
				}
				int logTime = list.year;
				int yearLUN = 0;
				String logTimeStr = list.year.ToString();
				// Packs each decimal digit of the year into four bits, so 2011 becomes 0x2011.
				for (int i = 0; i < logTimeStr.Length; i++) {
					yearLUN <<= 4;
					yearLUN += int.Parse(logTimeStr.Substring(i, 1));
				}

				// PMS500用補正
				double PMS500_factor = list.gMenInfo.gFactor;

				// データ取得
				serialPort.ReadExisting();
				// Clears stale input, sends "D", and reads and discards the first line before the
				// record loop.
				serialPort.Write("D");
				serialPort.NewLine = "\n";
				serialPort.ReadLine();
				for (int counter = 0; counter < list.gMenInfo.count; counter++) {
					int pollCount = 0;
					// A record line is not read until at least 19 bytes are buffered.
					while (serialPort.BytesToRead < 19) {
						pollCount++;
						if (pollCount >= TIMEOUT) {
							String msg = Properties.Resources.str_GetDataDialog_Error + Properties.Resources.str_GetDataDialog_Separator + Properties.Resources.str_GetDataDialog_ReadTimeout;
							Console.WriteLine(msg);
							throw new System.Exception(msg);
						}
						Thread.Sleep(1);
					}
					String readDataStr;
					try {
						readDataStr = serialPort.ReadLine().Trim('\r');
					} catch (System.TimeoutException) {
						String msg = Properties.Resources.str_GetDataDialog_Error + Properties.Resources.str_GetDataDialog_Separator + Properties.Resources.str_GetDataDialog_ReadTimeout;
						Console.WriteLine(msg);
						throw new System.Exception(msg);
					}

					// 旧タイプ（09/10/10以前）、新タイプ（09/10/10以降）の判定
					int type = TYPE_ERROR;
					// The line length after trimming the carriage return picks the layout: 18
					// legacy, 20 alpha, 21 X377; any other length ends the download.
					if (readDataStr.Length == 20) {
						type = TYPE_ALPHA;
					} else if (readDataStr.Length == 18) {
						type = TYPE_LEGACY;
					} else if (readDataStr.Length == 21) {
						type = TYPE_X377;
					}
					if (type == TYPE_ERROR) {
						String msg = Properties.Resources.str_GetDataDialog_Error + Properties.Resources.str_GetDataDialog_Separator + Properties.Resources.str_GetDataDialog_LengthMissmatch;
						Console.WriteLine(msg);
						throw new System.Exception(msg);
					}
					Record record = new Record();

					// 収集日
					int recordYear = 4;
					// In trace mode the year stays at 4; otherwise it comes from the device year
					// and two bits of the second hex digit.
					if (!isTraceMode()) {
						int recordDateRaw = System.Convert.ToInt32(readDataStr.Substring(1, 1), 16);
						recordDateRaw >>= 2;
						// With year 2011, 0x2011 & 0xFFFC is 0x2010; digit 'C' (12) shifted right
						// by 2 gives 3, so 0x2013, read back as decimal 2013.
						recordDateRaw = (yearLUN & 0xFFFC) + recordDateRaw;
						recordYear = int.Parse(System.Convert.ToString(recordDateRaw, 16));
						//判定の工夫（予定、履歴のちょい前は年跨ぎ）
						if (recordYear < logTime) {	//周期の年跨ぎがありうる時の工夫
							if (logTime % 10 == 9) {	//年跨ぎが近付いているとき
								recordYear += 2;
							} else {
								recordYear += 4;
							}
						}
					}
					// 月
					int recordMonth = System.Convert.ToInt32(readDataStr.Substring(0, 1), 16);
					// A month of 0 is not caught here; the DateTime constructor then throws and
					// the download is cancelled.
					if (recordMonth > 12) {
						recordMonth = 12;
					}
					// 日
					int recordDay = System.Convert.ToInt32(readDataStr.Substring(1, 2), 16);
					// The day is bits 1 to 5 of the byte at characters 1 and 2, and the hour below
					// is the low five bits of characters 2 and 3.
					recordDay = (recordDay >> 1) & 31;
					if (recordDay > 31) {
						recordDay = 31;
					}
					// 時
					int recordHour = System.Convert.ToInt32(readDataStr.Substring(2, 2), 16);
					recordHour &= 31;
					if (recordHour > 23) {
						recordHour = 23;
					}
					// 分
					int recordMinute = System.Convert.ToInt32(readDataStr.Substring(4, 2), 16);
					// Fields overlap in the hex text: minute is bits 2 to 7 of characters 4 and 5,
					// second the low six bits of characters 5 and 6.
					recordMinute = (recordMinute >> 2) & 63;
					if (recordMinute > 59) {
						recordMinute = 59;
					}
					// 秒
					int recordSecond = System.Convert.ToInt32(readDataStr.Substring(5, 2), 16);
					recordSecond &= 63;
					if (recordSecond > 59) {
						recordSecond = 59;
					}
					// ミリ秒
					int recordMilliSecond = System.Convert.ToInt32(readDataStr.Substring(16, 2), 16);
					// Characters 16 and 17 give hundredths, scaled to milliseconds; X377 lines add
					// one more digit from character 20.
					recordMilliSecond *= 10;
					if (type == TYPE_X377) {
						recordMilliSecond += System.Convert.ToInt32(readDataStr.Substring(20, 1), 16);
					}
					if (recordMilliSecond > 999) {
						recordMilliSecond = 999;
					}
					record.dateTime = new DateTime(recordYear, recordMonth, recordDay, recordHour, recordMinute, recordSecond, recordMilliSecond);
					// ここまでタイムカウンタ解析

					// X
					record.data[0] = 1.0 * System.Convert.ToSByte(readDataStr.Substring(8, 2), 16) * PMS500_factor;
					// Y
					record.data[1] = 1.0 * System.Convert.ToSByte(readDataStr.Substring(10, 2), 16) * PMS500_factor;
					// Z
					record.data[2] = 1.0 * System.Convert.ToSByte(readDataStr.Substring(12, 2), 16) * PMS500_factor;
					// 合成
					record.data[3] = record.calcResultant();
					// 温度
					record.data[4] = System.Convert.ToSByte(readDataStr.Substring(14, 2), 16) + System.Convert.ToInt32(readDataStr.Substring(7, 1), 16) / 10.0;
					// LED
					if (type != TYPE_LEGACY) {
						// Only non-legacy lines carry the LED byte at characters 18 and 19; legacy
						// records get -1.
						record.data[5] = System.Convert.ToInt32(readDataStr.Substring(18, 2), 16);
					} else {
						record.data[5] = -1;
					}

					// リストに追加
					list.add(record);

					// メッセージ送信
					int[] temp = { counter, list.gMenInfo.count };
					// The pair (done, total) is unpacked by backgroundWorker_ProgressChanged.
					backgroundWorker.ReportProgress(0, temp);
				}
				int[] temp2 = { list.gMenInfo.count, list.gMenInfo.count };
				// Reporting count over count makes the progress handler show the completed text.
				backgroundWorker.ReportProgress(0, temp2);
				// Keeps the completed progress on screen for a second before the worker finishes
				// and the dialog closes.
				Thread.Sleep(1000);
			} catch (System.Exception ex) {
				errorMessage = ex.Message;
				// Setting Cancel makes RunWorkerCompleted see Cancelled and show errorMessage.
				e.Cancel = true;
			}
			serialPort.NewLine = backupNewLine;
		}

		private Boolean isTraceMode() {
			// Sampling rates 3, 5, 7, 8, 10, 12 and 14 count as trace mode, which skips year
			// decoding.
			return ((list._samplingRate == 3) || (list._samplingRate == 5) || (list._samplingRate == 7) || (list._samplingRate == 8) || (list._samplingRate == 10) || (list._samplingRate == 12) || (list._samplingRate == 14));
		}

		/// <summary>
		/// Returns -1 without showing anything when not connected, and 0 otherwise, whether or not
		/// the download succeeded.
		/// </summary>
		static public int getData(Control sender) {
			// アイドル状態では実行しない
			if (MainForm.stat != ConnectStatus.CONNECTED) {
				return -1;
			}

			GetDataDialog dialog = new GetDataDialog();
			// A fresh list replaces the main form's list before the download, so it is emptied
			// even if the download fails.
			MainForm.app.list = new LogDataList();
			dialog.StartPosition = FormStartPosition.CenterParent;
			MainForm.setWindowFont(dialog);

			// アクセス
			dialog.serialPort = MainForm.app.serialPort;
			dialog.list = MainForm.app.list;
			// Blocks until RunWorkerCompleted calls Close.
			dialog.ShowDialog(sender);

			// 結果取得
			if (dialog.result == 0) {
				// データがある
				MainForm.app.changeMode(Mode.VIEW);
				MainForm.app.list.calcTimeIndex();
				DateTime dateTime = DateTime.Now;
				MainForm.app.listApply( dateTime.ToString("yyyyMMdd") + Properties.Resources.str_StartMenu_RecData , true);
			}
			dialog.Dispose();

			return 0;
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			int[] temp = (int[]) e.UserState;
			// Equal values mean the final report, so the completion text replaces the
			// do-not-disconnect warning.
			if (temp[0] == temp[1]) {
				label.Text = Properties.Resources.str_GetDataDialog_GetDataComplete + Properties.Resources.str_GetDataDialog_Separator + temp[0].ToString("0000") + " / " + temp[1].ToString("0000");
			} else {
				label.Text = Properties.Resources.str_GetDataDialog_GetDataProcessing + Properties.Resources.str_GetDataDialog_Separator + temp[0].ToString("0000") + " / " + temp[1].ToString("0000") + "\n\n" + Properties.Resources.str_GetDataDialog_DontDisconnect;
			}
			// Maximum is set before Value so that Value never exceeds the current maximum.
			progressBar.Maximum = temp[1];
			progressBar.Value = temp[0];
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (e.Cancelled) {
				MessageBox.Show(this, errorMessage, Properties.Resources.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				result = -1;
				Close();
			} else {
				result = 0;
				Close();
			}
		}
	}
}
