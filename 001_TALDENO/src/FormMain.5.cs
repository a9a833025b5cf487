/*
 * Runs one unit's test from start to finish. It fills the summary header, waits for a barcode when
 * the sequence asks for one, runs the sequence on a worker delegate while the UI keeps pumping,
 * and turns the final status into OK, NG, ERROR or STOP. The counters are then updated and saved,
 * and the result is shown on screen. SummaryCsv.Header is shared state here: MainTestLoop fills
 * it, and MakeDetailsLogFilename and WriteSummrayCsv read it, so those two must run after a test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VelreTra;
using VelreTra.BsDefine;
using ZenneLin;

namespace TALDENO
{
    public partial class FormMain : CalteviaForm
    {
        #region テスト実行
        /// <summary>
        /// 1台分のテストを実行し、結果の判定、検査数の集計、表示を行う
        /// </summary>
        private void MainTestLoop()
        {
            // 処理時間計測開始 (測定中インディケータはInspecBusyで動き出す)
            classEvneLor.ResetMesureProcessTime();
            // The timer is reset first so that the time recorded in Header[3] covers only this
            // unit.
            classEvneLor.StartMesureProcessTime();
            Program.bsSystemStatus.State = EnumSystemState.InspecBusy;
            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Continue;
            BarcodeStrings = "";

            // シーケンスで書かないサマリー項目
            SummaryCsv.Header[0].value = Program.AssemblyVersion;
            SummaryCsv.Header[1].value = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            SummaryCsv.Header[2].value = Program.clsMng.system.testMode.get();
            SummaryCsv.Header[5].value = Program.clsMngApp.application.IDSettingEUTAnechoicBoxNumber.get();
            SummaryCsv.Header[7].value = Environment.MachineName;
            SummaryCsv.Header[8].value = Program.clsMng.group.CRC;
            SummaryCsv.Header[9].value = Program.clsMng.sequence.CRC;
            SummaryCsv.Header[10].value = Program.clsMng.parameter.CRC;
            SummaryCsv.Header[11].value = Program.clsMng.timeout.CRC;
            SummaryCsv.Header[13].value = Program.clsMngApp.application.LastModuleName.get();
            SummaryCsv.Header[14].value = Program.clsMngApp.GetModulePrefix().TrimEnd('_');

            // バーコード読み込み待ち
            if (Program.clsMng.sequence.Sequence.ReadBarcode == true)
            {
                // Barcode mode is switched off again whatever LoadBarcode returns. A good barcode
                // only moves the status to Success when nothing else has changed it from Continue.
                ChangeBarcodeMode();
                bool isBarcodeOK = LoadBarcode();
                IsBarcodeMode = false;
                if (isBarcodeOK == true && Program.bsSystemStatus.TestingDiscript == TestingDiscript.Continue)
                {
                    Program.bsSystemStatus.TestingDiscript = TestingDiscript.Success;
                }
            }
            else
            {
                Program.bsSystemStatus.TestingDiscript = TestingDiscript.Success;
            }

            // シーケンスは別スレッドで実行し、その間も画面を動かす(停止ボタンを押せるように)
            BS_F_TestResultSetStruct resultSet = new BS_F_TestResultSetStruct();
            // Only a Success status runs the sequence; otherwise resultSet keeps its default
            // value.
            if (Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success)
            {
                TestStatusStruct testStatus = new TestStatusStruct();
                DelegateExecChannelTest delegateExec = new DelegateExecChannelTest(ExecChannelTestSequence);
                // testStatus is passed by ref, and EndInvoke hands back the value the sequence
                // left in it.
                IAsyncResult asyncResult = delegateExec.BeginInvoke(ref testStatus, null, null);
                // This polls instead of blocking, so that DoEvents can keep handling clicks such
                // as the stop button; the 10 ms sleep keeps the loop from spinning.
                while (asyncResult.IsCompleted == false)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                resultSet = delegateExec.EndInvoke(ref testStatus, asyncResult);
            }
            Program.bsSystemStatus.State = EnumSystemState.Finish;

            // 判定
            if (Program.bsSystemStatus.TestingDiscript == TestingDiscript.Quit)
            {
                LastTestResult = TestResult.Stop;
            }
            else if (resultSet.ChannelResult == TestResult.Error)
            {
                LastTestResult = TestResult.Error;
            }
            else if (Program.bsSystemStatus.TestingDiscript == TestingDiscript.Failure)
            {
                LastTestResult = TestResult.NG;
            }
            else
            {
                LastTestResult = TestResult.OK;
            }

            // 検査数
            Program.clsMngApp.application.ExecuteTestCount.TOTAL++;
            switch (LastTestResult)
            {
                case TestResult.OK:
                    Program.clsMngApp.application.ExecuteTestCount.OK++;
                    break;
                case TestResult.NG:
                    Program.clsMngApp.application.ExecuteTestCount.NG++;
                    break;
                case TestResult.Stop:
                    Program.clsMngApp.application.ExecuteTestCount.STOP++;
                    break;
                default:
                    Program.clsMngApp.application.ExecuteTestCount.ERROR++;
                    break;
            }
            // The CRC is recomputed after the counters change and before the write, so the saved
            // checksum matches the new counts.
            Program.clsMngApp.application.CRC = Program.clsMngApp.application.calcCrc();
            Program.clsMngApp.write<SettingApplicationW>(Program.clsMngApp.settingApplicationFilePath, Program.clsMngApp.application);

            // For example, an elapsed value of 12.3456 is written as "12.346".
            SummaryCsv.Header[3].value = classEvneLor.GetPassedProcessTime().ToString("0.000");
            SummaryCsv.Header[4].value = GetResultText(LastTestResult);
            AsyncWriteFormControlText("lblProcessTime", classEvneLor.GetPassedProcessFormatedTime());
            OutputLogWithDateTime("Test Result : " + SummaryCsv.Header[4].value);

            SetScreenTestResult(LastTestResult);
        }
        #endregion

        #region 結果表示
        /// <summary>
        /// 判定結果と検査数を表示する。None は表示をクリアする
        /// </summary>
        private void SetScreenTestResult(TestResult testResult)
        {
            // Only the small result label is coloured: NG and Error share red, and None or any
            // other value falls back to white with empty text. The ERROR counter is not displayed.
            Color resultColor;
            switch (testResult)
            {
                case TestResult.OK:
                    resultColor = Color.LimeGreen;
                    break;
                case TestResult.NG:
                case TestResult.Error:
                    resultColor = Color.Red;
                    break;
                case TestResult.Stop:
                    resultColor = Color.Yellow;
                    break;
                default:
                    resultColor = Color.White;
                    break;
            }
            lblResult.Text = GetResultText(testResult);
            lblMiniResult.Text = lblResult.Text;
            lblMiniResult.BackColor = resultColor;

            lblTestCountTotal.Text = Program.clsMngApp.application.ExecuteTestCount.TOTAL.ToString();
            lblTestCountOK.Text = Program.clsMngApp.application.ExecuteTestCount.OK.ToString();
            lblTestCountNG.Text = Program.clsMngApp.application.ExecuteTestCount.NG.ToString();
            lblTestCountSTOP.Text = Program.clsMngApp.application.ExecuteTestCount.STOP.ToString();
        }

        /// <summary>
        /// This returns an empty string for None or any value not listed, which clears the labels
        /// and the summary column.
        /// </summary>
        private string GetResultText(TestResult testResult)
        {
            switch (testResult)
            {
                case TestResult.OK:
                    return "OK";
                case TestResult.NG:
                    return "NG";
                case TestResult.Error:
                    return "ERROR";
                case TestResult.Stop:
                    return "STOP";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 名前で指定したコントロールに文字列を書く(別スレッドからは非同期)
        /// </summary>
        private void AsyncWriteFormControlText(string strControlName, string strText)
        {
            // When called off the UI thread, the method re-posts itself to the UI thread and
            // returns without waiting, so the text appears later.
            if (this.InvokeRequired == true)
            {
                DelegateWriteFormControlText delegateInvoke = new DelegateWriteFormControlText(AsyncWriteFormControlText);
                this.BeginInvoke(delegateInvoke, new object[] { strControlName, strText });
                return;
            }
            // The search is recursive, so it finds controls nested in panels, such as
            // lblProcessTime inside panelMesure. With no match it does nothing, and with several
            // matches it writes only the first.
            Control[] controls = this.Controls.Find(strControlName, true);
            if (controls.Length > 0)
            {
                controls[0].Text = strText;
            }
        }
        #endregion

        #region ログ出力
        /// <summary>
        /// 詳細ログ : [PC名]_[シリアル]_yyyyMMddHHmmss.log
        /// </summary>
        private string MakeDetailsLogFilename(string strLogFolder)
        {
            // This parses back the "yyyy/MM/dd HH:mm:ss" start time written in MainTestLoop, so it
            // needs a test to have run first. The result is reformatted as a 14-digit stamp with
            // no separators.
            DateTime dtTest = DateTime.Parse(SummaryCsv.Header[1].value);
            return Path.Combine(strLogFolder, System.Environment.MachineName + "_" + SummaryCsv.Header[15].value + "_" + dtTest.ToString("yyyyMMddHHmmss") + ".log");
        }

        /// <summary>
        /// サマリーCSVに1行追加する。新しいファイルには先に列名を書く
        /// </summary>
        private void WriteSummrayCsv(string strFileName)
        {
            // Existence is checked before the writer opens the file, because opening for append
            // creates the file. Column names are therefore written only once, into a new file.
            bool isNewFile = (File.Exists(strFileName) == false);
            // The file is written as UTF-8 without a byte order mark.
            using (StreamWriter writer = new StreamWriter(strFileName, true, new UTF8Encoding(false)))
            {
                if (isNewFile == true)
                {
                    writer.WriteLine(string.Join(",", SummaryCsv.ColumnNames));
                }
                StringBuilder row = new StringBuilder();
                // A row is all Header values followed by all Error values, each followed by a
                // comma.
                foreach (SummaryCsvContentsStruct contents in SummaryCsv.Header)
                {
                    row.Append(contents.value).Append(",");
                }
                foreach (SummaryCsvContentsStruct contents in SummaryCsv.Error)
                {
                    row.Append(contents.value).Append(",");
                }
                // TrimEnd removes every trailing comma, not just the last one, so trailing empty
                // values go as well. For example, values "a", "", "" give "a".
                writer.WriteLine(row.ToString().TrimEnd(','));
            }
        }

        private void WriteDetailsLog(string strFileName, string strLog)
        {
            // The whole log replaces any existing file of the same name, written as UTF-8 without
            // a byte order mark.
            File.WriteAllText(strFileName, strLog, new UTF8Encoding(false));
        }
        #endregion
    }
}
