/*
 * Main test-station window: the constructor prepares a 9×2 matrix of result cells, the
 * error-message file path and the screen color, and the Load handler sizes the window, attaches
 * the logger to the status text box and the error combo box, builds or adopts the result cells in
 * the table layout, arranges the panels and can query the wireless access point. Pressing start
 * runs one test synchronously on the UI thread. It locks the buttons, resets the result cells and
 * the summary CSV template, clears the logger and starts a flasher thread, then runs the test loop
 * and writes the detail log and summary CSV into a per-day folder before unlocking the buttons.
 * Code on worker threads reaches controls through the OtherThread* helpers, which marshal to the
 * UI thread with Control.Invoke when needed and otherwise call the writer directly. The result
 * matrix is shared state: initLables and createValueLabel fill it, setResultStatusLabel paints a
 * cell and InitVariables clears it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Drawing;
using System.IO;
using VelreTra;
using ZenneLin;

namespace TALDENO
{
    public partial class FormMain : CalteviaForm
    {
        /// <summary>
        /// LABEL_PREFIX_WIFI followed by LABEL_TYPE_VALUE spells the same prefix that
        /// createValueLabel writes literally into generated cell names, e.g. lblWifiValue_4_1.
        /// </summary>
        private const string LABEL_PREFIX_WIFI = "lblWifi";
        private const string LABEL_TYPE_VALUE = "Value";
        /// <summary>
        /// HTML color text used whenever the ScreenColor setting is absent, empty or cannot be
        /// parsed; InitVariables paints the form with the resolved color at the start of each test.
        /// </summary>
        private const string SCREEN_DEFAULT_COLOR = "#FFE0C0";

        /// <summary>
        /// Opacity given to the shared debug form each time the debug button shows it; 0.9 leaves
        /// the main form faintly visible underneath.
        /// </summary>
        private double DEBUG_FORM_OPACITY = 0.9;
        /// <summary>
        /// Holds the result cells. WriteValue is allocated as 9 rows by 2 columns in the
        /// constructor, and initLables fills column 1 only for rows 4 to 8, so the other column 1
        /// slots stay null.
        /// </summary>
        private ResultMatrixStruct resultMatrix = new ResultMatrixStruct();
        private Color ScreenColor;
        /// <summary>
        /// Copied from btnFile.Left in SystemInitialize and reused by AdjustScreen as the left
        /// margin of the result table and, doubled, as its total horizontal margin.
        /// </summary>
        private int BaseMarginLeft = 0;

        private BsDefine.TestResult LastTestResult;
        private bool IsValidateFailure = false;
        private bool IsBarcodeMode = false;
        private string BarcodeStrings = "";

        private EvneLor classEvneLor;
        private BsDefine.SummaryCsvStruct SummaryCsv;
        private BrileVia ClsBrileVia;
        private BsTCP clsBsTCP;
        private XmlDataList clsXmlDataList;

        private const int FLASH_LAVEL_MAX = 5;
        private Label[] lblFlashers = new Label[FLASH_LAVEL_MAX];
        private Color hideColor = Color.DarkGray;
        private Color lightColor = Color.RoyalBlue;

        private System.ComponentModel.IContainer components = null;
        private Panel panelMesure;
        private Button btnAbout;
        private Label lblResult;
        private TableLayoutPanel tlpResultStatus;
        private Label lblNo_6;
        private Label lblNo_5;
        private Label lblNo_4;
        private Label lblNo_3;
        private Label lblName_2;
        private Label lblNo_2;
        private Label lblName_1;
        private Label lblNo_1;
        private Label lblName_0;
        private Label lblNo_0;
        private Label label46;
        private Label label45;
        private Label label40;
        private Label lblName_18;
        private Label lblName_16;
        private Label lblName_8;
        private Button btnSetting;
        private Label lblFlasher05;
        private Label lblFlasher04;
        private Label lblTestCountOK;
        private Label lblFlasher02;
        private Label lblTestCountTotal;
        private Label label6;
        private Label label5;
        private Label lblFlasher03;
        private Label label4;
        private Label lblFlasher01;
        private Label label3;
        private Button btnFile;
        private Label lblCRCTimeout;
        private Label lblCRCSequence;
        private Label lblCRCSystem;
        private GroupBox groupBox1;
        private Label lblCRCGroup;
        private Label label7;
        private Label label8;
        private Label label2;
        private Label label19;
        private Label lblTimeoutFile;
        private Label lblGroupFile;
        private Label lblSystemFile;
        private Label lblSequenceFile;
        private Label lblTestCountNG;
        private Label lblTestCountSTOP;
        private Panel panel1;
        private Label lblMACAddress;
        private Label label17;
        private Label lblFirmwareType;
        private Label lblFirmwareVersion;
        private Label lblModuleID;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label lblTestMode;
        private Label lblTestModeCaption;
        private Button btnDebug;
        private Label lblPCName;
        private ComboBox cmbError;
        private Label label35;
        private Label lblEUTAnechoicBoxNumber;
        private Label label32;
        private Label label37;
        private Button btnTestStop;
        private Button btnStartTest;
        private Label lblMiniResult;
        private TextBox txtStatusInfo;
        private Label lblProcessTime;
        private Label label38;
        private Label label1;
        private Label label15;
        private Label lblRegion;
        private Panel pnlMessage;
        private Panel pnlTestButton;
        private Label lblNo_8;
        private Label lblNo_7;
        private Label label10;
        private Label label14;
        private Label lblCRCParameter;
        private Label label18;
        private Label lblParameterFile;
        private Panel pnlBarcode;
        private Label label9;
        private TextBox txtBarcode;
        private Label lblPromptBarcode;
        private Panel pnlInfo;
        private Label label20;
        private Label lblSmtpFirst;
        private Label lblMacAddressPC;
        private Label label52;
        private Label label34;
        private Label lblHsmServerAddress;
        private Label lblMacAddressAP;
        private Label label50;
        private Label label31;
        private Label lblComment;
        private Label lblMacAddressCTR;
        private Label label48;
        private Label label29;
        private Label lblLineNumber;
        private Label lblSerialNo;
        private Label label44;
        private Label label27;
        private Label lblDeviceID;
        private Label lblChannel;
        private Label label42;
        private Label label25;
        private Label label39;
        private Label lblSsid;
        private Label label23;
        private Label lblSmtpSecond;
        private Label label54;
        private Label label16;
        private Label lblSignMode;
        private Label label21;
        private Label lblCertificateMode;
        private Label lblCommentRemark;
        private Label lblCRCComment;
        private Label label24;
        private Label lblCommentFile;
        private Label label22;
        private Label lblPlatform;

        /// <summary>
        /// ExactSpelling makes the runtime bind to the export named exactly SendARP without trying
        /// ANSI or Unicode suffixed names; the IPv4 addresses are passed as int values, the MAC
        /// bytes come back in pMacAddr and PhyAddrLen is both the buffer length in and the written
        /// length out.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(int DestIP, int SrcIP, byte[] pMacAddr, ref int PhyAddrLen);

        /// <summary>
        /// Allocation order matters: resultMatrix.WriteValue must exist before FormMain_Load
        /// reaches initLables, which indexes into it. The message file path is built from the
        /// process's current working directory, so it depends on where the program was started from
        /// rather than on the executable's folder.
        /// </summary>
        public FormMain()
        {
            // Windows フォーム デザイナ サポートに必要です
            InitializeComponent();

            // BrileVia classのインスタンスを初期化する
            ClsBrileVia = new BrileVia();
            classEvneLor = new EvneLor();

            // テスト結果の結果格納用配列
            resultMatrix.WriteValue = new LabelResult[9, 2];

            // エラー表示用Message.txtファイルの場所指定
            BsErrorCode.MESSAGE_FILE = Directory.GetCurrentDirectory() + @"\" + System.Configuration.ConfigurationSettings.AppSettings["ErrorDefine.MessageFile"];
            // 画面カラーを変更する場合
            try
            {
                // AppSettings yields null when the key is absent, and FromHtml gives an empty
                // color for that or an empty value and throws on text it cannot parse as a color;
                // each falls back to the default screen color (the catch below logs the last), so
                // a bad config value never stops the form from opening.
                ScreenColor = ColorTranslator.FromHtml(System.Configuration.ConfigurationSettings.AppSettings["ScreenColor"]);
                if (ScreenColor.IsEmpty) ScreenColor = ColorTranslator.FromHtml(SCREEN_DEFAULT_COLOR);
            }
            catch (Exception e)
            {
                Program.clsSysLogger.Write(e.Message.ToString());
                ScreenColor = ColorTranslator.FromHtml(SCREEN_DEFAULT_COLOR);
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitVariables()
        {
            // Walks all 18 slots of the 9×2 matrix in row-major order; the null check skips the
            // column 1 slots of rows that have no second cell.
            foreach (LabelResult lbl in resultMatrix.WriteValue)
            {
                if (lbl == null)
                    continue;

                // A cell is reset unless it is both gray and reads SKIP, the exact pair
                // setResultStatusLabel writes for Skip, so skipped steps keep their mark from one
                // run to the next; a gray cell with other text, or SKIP on white, is cleared.
                if (lbl.BackColor != Color.Gray || lbl.Text != "SKIP")
                {
                    lbl.BackColor = Color.White;
                    lbl.Text = "";
                }
            }

            // 全体の背景色を初期状態色(OFF)にする
            this.BackColor = ScreenColor;

            // テスト結果をクリアする。
            lblResult.Text = "";
            // The fore color is reset along with the text, so the next result starts from black.
            lblResult.ForeColor = Color.Black;
            lblMiniResult.Text = "";

            // テスト中の情報をクリアする
            lblMacAddressCTR.Text = "";
            lblSerialNo.Text = "";
            lblDeviceID.Text = "";
            lblPlatform.Text = "";

        }

        /// <summary>
        ///  別スレッドからメッセージを書き込むメソッド
        /// </summary>
        /// <param name="strMesstage">表示するメッセージ</param>
        private void OtherThreadWriteStatusInfo(string strMesstage)
        {
            // Defaults outputDebugWriteFlag to true, so every caller of the one-argument form asks
            // for debug output.
            OtherThreadWriteStatusInfo(strMesstage, true);
        }

        /// <summary>
        /// 別スレッドからメッセージを書き込むメソッド
        /// </summary>
        /// <param name="strMesstage">表示するメッセージ</param>
        /// <param name="outputDebugWriteFlag">デバッグ画面にメッセージを出力するかどうか</param>
        private void OtherThreadWriteStatusInfo(string strMesstage, bool outputDebugWriteFlag)
        {
            // InvokeRequired is true when the caller runs on a thread other than the one that
            // created the form's handle; Invoke then runs writeStatusInfo on the UI thread and
            // blocks this caller until it returns, so messages from one thread keep their order.
            if (this.InvokeRequired == true)
            {
                // The delegate binds to the writeStatusInfo overload whose parameters match
                // DelegateWriteStatusInfo; the arguments are boxed into the object array in that
                // parameter order.
                DelegateWriteStatusInfo delegateInvoke = new DelegateWriteStatusInfo(writeStatusInfo);
                this.Invoke(delegateInvoke, new object[] { strMesstage, outputDebugWriteFlag });
            }
            else
            {
                writeStatusInfo(strMesstage, outputDebugWriteFlag);
            }
        }
        /// <summary>
        /// メインスレッド及び、タイマイベント発生時に、メッセージを表示するメソッド
        /// </summary>
        /// <param name="strMesstage">表示するメッセージ</param>
        /// <param name="outputDebugWriteFlag">デバッグ画面にメッセージを出力するかどうか</param>
        private void writeStatusInfo(string strMesstage, bool outputDebugWriteFlag)
        {
            // outputDebugWriteFlag is not read here; the text goes to the shared logger, whose
            // writers for txtStatusInfo and cmbError are attached in SystemInitialize.
            Program.clsLogger.Write(strMesstage);
        }
        /// <summary>
        /// 別スレッドからエラーメッセージを書き込むメソッド
        /// </summary>
        /// <param name="strMesstage">表示するメッセージ</param>
        private void OtherThreadWriteStatusInfoError(string strMesstage)
        {
            if (this.InvokeRequired == true)
            {
                // Same marshalling as above, but the delegate binds to the overload that takes a
                // log level, and Error is passed so the message is written at that level.
                DelegateWriteStatusInfoError delegateInvoke = new DelegateWriteStatusInfoError(writeStatusInfo);
                this.Invoke(delegateInvoke, new object[] { strMesstage,CalteviaLogWriter.LogLevel.Error});
            }
            else
            {
                writeStatusInfo(strMesstage,CalteviaLogWriter.LogLevel.Error);
            }
        }
        /// <summary>
        /// メインスレッド及び、タイマイベント発生時に、エラーメッセージを表示するメソッド
        /// </summary>
        /// <param name="strMesstage">表示するメッセージ</param>
        private void writeStatusInfo(string strMesstage, CalteviaLogWriter.LogLevel logLevel)
        {
            Program.clsLogger.Write(strMesstage, logLevel);
        }
        /// <summary>
        /// メインスレッド及び、タイマイベント発生時に、メッセージを表示するメソッド
        /// </summary>
        /// <param name="strMesstage">表示するメッセージ</param>
        private void writeStatusInfo(string strMesstage)
        {
            // Shorthand for code already on the UI thread; it ends in the bool overload with the
            // debug flag set to true.
            writeStatusInfo(strMesstage, true);
        }

        /// <summary>
        /// 別スレッドからコントロールにメッセージを書き込むメソッド
        /// </summary>
        private void OtherThreadWritControlText(Control ctrl,string text)
        {
            // Same InvokeRequired pattern: from a worker thread the text assignment is marshalled
            // to the UI thread with a blocking Invoke, and from the UI thread it is done directly.
            if (this.InvokeRequired == true)
            {
                DelegateSetControlText delegateInvoke = new DelegateSetControlText(WriteControlText);
                this.Invoke(delegateInvoke, new object[] { ctrl, text });
            }
            else
            {
                WriteControlText(ctrl, text);
            }
        }
        /// <summary>
        /// メインスレッド及び、タイマイベント発生時に、メッセージを表示するメソッド
        /// </summary>
        /// <param name="ctrl">表示するコントローラー</param>
        /// <param name="text">string型の文章</param>
        private void WriteControlText(Control ctrl, string text)
        {
            // A null ctrl throws NullReferenceException here; when reached through Invoke, that
            // exception is rethrown on the calling thread.
            ctrl.Text = text;
        }

        /// <summary>
        /// 別スレッドからコントロールの背景色を設定するメソッド
        /// </summary>
        private void OtherThreadWritControlBackColor(Control ctrl, Color backColor)
        {
            // Background color counterpart of OtherThreadWritControlText, with the same blocking
            // Invoke behaviour.
            if (this.InvokeRequired == true)
            {
                DelegateSetControlBackColor delegateInvoke = new DelegateSetControlBackColor(WriteControlBackColor);
                this.Invoke(delegateInvoke, new object[] { ctrl, backColor });
            }
            else
            {
                WriteControlBackColor(ctrl, backColor);
            }
        }
        /// <summary>
        /// メインスレッド及び、タイマイベント発生時に、コントロールの背景色を設定するメソッド
        /// </summary>
        /// <param name="ctrl">表示するコントローラー</param>
        /// <param name="backColor">背景色</param>
        private void WriteControlBackColor(Control ctrl, Color backColor)
        {
            ctrl.BackColor = backColor;
        }

        /// <summary>
        /// メッセージと処理を終了させる
        /// Debug表示画面にメッセージを出力するコードが多くあったのでメソッド化した
        /// </summary>
        /// <param name="messages">出力するメッセージ</param>
        private void DumpMessages(string[] messages)
        {
            // Writes the messages in array order, and DoEvents after each one lets the form
            // process pending paint and input so the status box updates during a long batch. An
            // empty array writes nothing, and a null array throws on Length.
            for (int count = 0; count < messages.Length; count++)
            {
                OtherThreadWriteStatusInfo(messages[count]);
                Application.DoEvents();
            }
        }


        /// <summary>
        /// ファイル設定ボタンを押したときのイベント
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the group-file dialog closes; the labels are refreshed only
            // afterwards, so they show whatever file settings the dialog left behind.
            Form clsFormGroupFile = new FormGroupFile();
            clsFormGroupFile.ShowDialog();

            UpdateFormLabels();
        }

        /// <summary>
        /// シーケンスボタンを押した時のイベント
        /// </summary>
        private void btnSequence_Click(object sender, EventArgs e)
        {
            // The dialog receives the shared sequence object from Program.clsMng; unlike
            // btnFile_Click, no labels are refreshed when it closes.
            Form clsFormSequence = new FormSequence(Program.clsMng.sequence);
            clsFormSequence.ShowDialog();
        }
        
        /// <summary>
        /// パラメーターボタンを押した時のイベント
        /// </summary>
        private void btnParameter_Click(object sender, EventArgs e)
        {
            Form clsFormParameter = new FormParameter();
            clsFormParameter.ShowDialog();
        }

        /// <summary>
        /// タイムアウトボタンを押した時のイベント
        /// </summary>
        private void btnTimeOut_Click(object sender, EventArgs e)
        {
            Form clsFormTimeOout = new FormTimeout();
            clsFormTimeOout.ShowDialog();
        }

        /// <summary>
        /// デバッグボタンを押した時のイベント
        /// </summary>
        private void btnDebug_Click(object sender, EventArgs e)
        {
            // The debug form is shared through Program and shown modeless; setting Owner keeps it
            // above this form and makes it minimize along with this form.
            Program.clsDebug.Opacity = DEBUG_FORM_OPACITY;
            Program.clsDebug.Owner = this;
            Program.clsDebug.Visible = true;
        }

        /// <summary>
        /// アプリケーション開始時の処理
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // アプリの基本処理
            SystemInitialize();
            // Must follow SystemInitialize, which sets the fixed window size and stores
            // BaseMarginLeft, both of which AdjustPosition and AdjustScreen read. GetWapName runs
            // last and, when enabled, keeps Load from finishing until the access-point query ends.
            AdjustPosition();
            // 設定ファイルの内容をメイン画面に書く
            UpdateFormLabels();
            // get ACCESS POINTS name
            GetWapName();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void SystemInitialize()
        {
            // Captured before any layout code moves controls; AdjustScreen uses it as the result
            // table's left margin.
            BaseMarginLeft = btnFile.Left;
            
            // アプリバージョンをタイトルに付加する
            this.Text = Program.AssemblyTitle + " Ver " + Program.AssemblyVersionMajor + "." + Program.AssemblyVersionMinor;
            // The window is pinned to the top-left corner at 1440×868; AdjustPosition later sizes
            // panels from the resulting ClientSize, which is smaller by the borders and title bar.
            this.Left = 0;
            this.Top = 0;
            this.Width = 1440;
            this.Height = 868;
            // ログライター
            Program.clsLogger.AddWriter(new CalteviaLogWriterComboBox( cmbError, CalteviaLogWriter.LogLevel.Error));
            // Two writers are attached to the shared logger: the cmbError writer is built with
            // LogLevel.Error and the txtStatusInfo writer with no level; GetWapName and
            // OtherThreadWriteStatusInfoError write at that Error level.
            Program.clsLogger.AddWriter(new CalteviaLogWriterTextBox( txtStatusInfo));

            // 表示情報クリア
            lblMacAddressAP.Text = "";
            lblMacAddressPC.Text = "";

            // HSMサーバー情報クリア
            lblHsmServerAddress.Text = "";

            // SMTPサーバー情報クリア
            lblSmtpFirst.Text = "";
            lblSmtpSecond.Text = "";
            // 測定は自動で行われるので、一時的にボタンは消す。
            lblResult.Visible = false;

            // リザルトマトリックスのロード
            initLables();

            // メイン画面の表示初期化
            SetScreenTestResult(BsDefine.TestResult.None);

            // システムの状態 : 通常状態（初期状態）
            Program.bsSystemStatus.State = BsDefine.EnumSystemState.Normal;
        }

        #region WAPへの情報取得処理
        /// <summary>
        /// GET WAP ACCESS POINTS INFORMATION
        /// </summary>
        private void GetWapName()
        {
            // ToUpper makes the comparison case-insensitive, so true, TRUE and True all enable the
            // query; a missing WapGetValueFlag key returns null and throws NullReferenceException
            // here.
            if (System.Configuration.ConfigurationSettings.AppSettings["WapGetValueFlag"].ToUpper() == "TRUE")
            {
                // requestStaus starts the query against the address from AP_IP_ADDRESS, and the
                // loop below polls getStatus for its outcome.
                ApStatus apStatus = new ApStatus(System.Configuration.ConfigurationSettings.AppSettings["AP_IP_ADDRESS"], "root", "");
                apStatus.requestStaus();

                System.Diagnostics.Debug.WriteLine("WAP connect start.");

                // getStatus stays 0 while the request is pending. Each pass sleeps 100 ms and
                // pumps messages with DoEvents so the window keeps repainting, and the loop has no
                // limit of its own, so it ends only when the status leaves 0.
                while (apStatus.getStatus() == 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }

                // Status 1 is success; the log texts below tie -1 to not found or timeout and -2
                // to cancellation, and any other non-zero value is reported as another error.
                if (apStatus.getStatus() == 1)
                {
                    // OK -> Set Text
                    OtherThreadWritControlBackColor(lblSsid, Color.White);
                    OtherThreadWritControlBackColor(lblChannel, Color.White);

                    OtherThreadWritControlText(lblSsid, apStatus.getSsid());
                    OtherThreadWritControlText(lblChannel, apStatus.getChannel());
                    // Every outcome here, success included, is logged at Error level, the level
                    // the cmbError writer was built with.
                    Program.clsLogger.Write("Get WAP status Success.", CalteviaLogWriter.LogLevel.Error);
                }
                else
                {
                    if (apStatus.getStatus() == -1)
                    {
                        // AP Not found Error
                        Program.clsLogger.Write("Not found WAP Or WAP connect timeout.", CalteviaLogWriter.LogLevel.Error);
                    }
                    else if (apStatus.getStatus() == -2)
                    {
                        // Cancel
                        Program.clsLogger.Write("Cancel WAP connect.", CalteviaLogWriter.LogLevel.Error);
                    }
                    else
                    {
                        Program.clsLogger.Write("WAP Other error.", CalteviaLogWriter.LogLevel.Error);
                    }

                    // On any failure the SSID and channel cells are grayed and emptied, which
                    // matches their look when the query is switched off.
                    OtherThreadWritControlBackColor(lblSsid, Color.LightGray);
                    OtherThreadWritControlBackColor(lblChannel, Color.LightGray);

                    OtherThreadWritControlText(lblSsid, "");
                    OtherThreadWritControlText(lblChannel, "");
                }
            }
            else
            {
                OtherThreadWritControlBackColor(lblSsid, Color.LightGray);
                OtherThreadWritControlBackColor(lblChannel, Color.LightGray);

                OtherThreadWritControlText(lblSsid, "");
                OtherThreadWritControlText(lblChannel, "");
                Program.clsLogger.Write("WAP get status mode OFF.", CalteviaLogWriter.LogLevel.Error);
            }
        }
        #endregion

        #region 画面位置微調整用メソッド
        /// <summary>
        /// 画面位置微調整のためのメソッド
        /// 主に、メッセージ表示エリア、テストボタンエリアの調整
        /// </summary>
        private void AdjustPosition()
        {
            // The message panel gets what remains of the client width after the mini result label,
            // the gap between that label and the panel, the test button panel and a margin equal
            // to lblMiniResult.Left on each side. For example, width 1424, label Left 10, Width
            // 200 and Right 210, panel Left 220 and button panel Width 300 give 1424 - 200 - 10 -
            // 300 - 20 = 894.
            pnlMessage.Width = this.ClientSize.Width - lblMiniResult.Width - (pnlMessage.Left - lblMiniResult.Right) - pnlTestButton.Width - (lblMiniResult.Left * 2);
            
            // Keeps the text box's left inset on both sides inside the panel.
            txtStatusInfo.Width = pnlMessage.Width - txtStatusInfo.Left*2;
            
            // Puts cmbError's right edge at the same inset from the panel's right edge as
            // txtStatusInfo keeps: panel width minus that inset minus the combo box's own left
            // offset.
            cmbError.Width = pnlMessage.Width - txtStatusInfo.Left - cmbError.Left;

            // The test button panel sits immediately right of the message panel, which is why
            // pnlTestButton.Width was reserved in the width above.
            pnlTestButton.Left = pnlMessage.Right;

            AdjustScreen();
        }
        /// <summary>
        /// 結果表示テーブルの位置と列幅を調整する
        /// </summary>
        private void AdjustScreen()
        {
            Size screenSize = System.Windows.Forms.SystemInformation.WorkingArea.Size;

            tlpResultStatus.Left = BaseMarginLeft;
            // The table spans the client width with BaseMarginLeft on each side.
            tlpResultStatus.Width = this.ClientSize.Width - tlpResultStatus.Left * 2;

            tlpResultStatus.ColumnStyles[0].Width = 35;

            // Column 1 takes whatever is left after both margins, the fixed 35 of column 0 and a
            // fixed 650. A ClientSize width of 1424 and BaseMarginLeft of 12 give 1424 - 24 - 35 -
            // 650 = 715; a narrower window would go negative, so the width is clamped to 0.
            int secondColumnWidth = this.ClientSize.Width - BaseMarginLeft * 2 - 35 - 650;
            if (secondColumnWidth < 0)
            {
                secondColumnWidth = 0;
            }
            tlpResultStatus.ColumnStyles[1].Width = secondColumnWidth;
            int columnIndex = 2;
            // Columns 2 and 3 hold the value cells made by initLables and get a width of 100 each.
            tlpResultStatus.ColumnStyles[columnIndex].Width = 100;
            tlpResultStatus.ColumnStyles[++columnIndex].Width = 100;
            ++columnIndex;
        }
        #endregion
        /// <summary>
        /// resulrMatrix格納の為のLabel一覧を作る
        /// </summary>
        private void initLables()
        {
            // resultRows is 9, the first dimension of WriteValue; table rows 1 to 9 map to matrix
            // rows 0 to 8, so table row 0 is never touched.
            int resultRows = resultMatrix.WriteValue.GetLength(0);
            for (int count = 1; count < resultRows + 1; count++)
            {
                int index = count - 1;
                // 名称と、No.が格納されている状態のLayoutPanelの記述
                if (tlpResultStatus.GetControlFromPosition(2, count) != null)
                {
                    if (tlpResultStatus.GetControlFromPosition(2, count) is LabelResult)
                    {
                        resultMatrix.WriteValue[index, 0] = (LabelResult)tlpResultStatus.GetControlFromPosition(2, count);
                    }
                }
                else
                {
                    // For an empty cell, createValueLabel builds the label and stores it in the
                    // matrix itself, so only the table insertion is needed here.
                    tlpResultStatus.Controls.Add(createValueLabel(index, 0), 2, count);
                }
                // index + 1 from 5 to 9 means matrix rows 4 to 8 (table rows 5 to 9) get a second
                // value cell in column 3; e.g. count 6 gives index 5 and a cell at [5,1].
                if (index + 1 >= 5 && index + 1 <= 9)
                {
                    if (tlpResultStatus.GetControlFromPosition(3, count) != null)
                    {
                        if (tlpResultStatus.GetControlFromPosition(3, count) is LabelResult)
                        {
                            resultMatrix.WriteValue[index, 1] = (LabelResult)tlpResultStatus.GetControlFromPosition(3, count);
                        }
                    }
                    else
                    {
                        tlpResultStatus.Controls.Add(createValueLabel(index, 1), 3, count);
                    }
                }
                else
                {
                    // Rows 0 to 3 have a single value cell, so the column 2 control is stretched
                    // across columns 2 and 3. If that cell was empty, the control was added just
                    // above, so GetControlFromPosition finds it here.
                    tlpResultStatus.SetColumnSpan(tlpResultStatus.GetControlFromPosition(2, count), 2);
                }
            }
        }
        /// <summary>
        /// resulrMatrix格納の為のLabelを作る
        /// </summary>
        /// <param name="intRow">行</param>
        /// <param name="intCol">列</param>
        /// <returns></returns>
        private LabelResult createValueLabel(int intRow, int intCol)
        {
            LabelResult label = new LabelResult();

            // The name encodes the matrix row and column, e.g. intRow 4 and intCol 1 give
            // lblWifiValue_4_1.
            label.Name = "lblWifiValue_" + intRow.ToString() + "_" + intCol.ToString();
            // Storing the label here keeps the matrix and the table in step whenever a label is
            // created.
            resultMatrix.WriteValue[intRow, intCol] = label;

            return label;
        }

        /// <summary>
        /// 別スレッドからラベルの結果を書き込むメソッド
        /// </summary>
        private void OtherThreadSetResultLabelValue(int row, int col, BsDefine.TestResult testResult)
        {
            // Same blocking Invoke pattern. row and col index WriteValue directly, so they must
            // lie within 0..8 and 0..1 and point at a slot that holds a label.
            if (this.InvokeRequired == true)
            {
                DelegateSetResultStatusLabel delegateInvoke = new DelegateSetResultStatusLabel(setResultStatusLabel);
                this.Invoke(delegateInvoke, new object[] { row, col, testResult });
            }
            else
            {
                setResultStatusLabel(row, col, testResult);
            }

        }
        /// <summary>
        /// メインスレッド及び、タイマイベント発生時に、テストステータスのラベルメソッド
        /// "OK","ERROR","NG","STOP","SKIP"を表示させる表示系メソッドである
        /// </summary>
        /// <param name="testResult">BsDefine.TestResult列挙型</param>
        /// 
        private void setResultStatusLabel(int row, int col, BsDefine.TestResult testResult)
        {
            // 背景色を表示する、ラベル
            Label label = null;
            // This needs a non-null slot: one left null by initLables, such as column 1 of rows 0
            // to 3, makes the assignments below throw NullReferenceException.
            label = resultMatrix.WriteValue[row, col];
            switch (testResult)
            {
                case BsDefine.TestResult.OK:
                    label.BackColor = Color.LimeGreen;
                    label.Text = "OK";
                    break;
                case BsDefine.TestResult.Error:
                    label.BackColor = Color.Red;
                    label.Text = "ERROR";
                    break;
                case BsDefine.TestResult.NG:
                    label.BackColor = Color.Red;
                    label.Text = "NG";
                    break;
                case BsDefine.TestResult.Stop:
                    label.BackColor = Color.Yellow;
                    label.Text = "STOP";
                    break;
                // Gray plus SKIP is the exact pair InitVariables checks for when it leaves a cell
                // untouched on reset.
                case BsDefine.TestResult.Skip:
                    label.BackColor = Color.Gray;
                    label.Text = "SKIP";
                    break;
                default:
                    // テスト結果ラベルにTestResultの列挙型以外が入力された時に、下記を表示する。
                    MessageBox.Show("setResultStatusLabel testResult Error");
                    break;
            }
        }

        /// <summary>
        /// 測定ボタンとそれに連動した動作（各ボタンの表示非表示、活性非活性化
        /// </summary>
        /// <param name="testState">システムの状態</param>
        private void SetButtonState(BsDefine.EnumSystemState testState)
        {
            // Only InTesting locks the controls, leaving stop as the only active button during a
            // test; Normal and every other state share the branch that re-enables everything.
            switch (testState)
            {
                // STATUS:測定中
                case BsDefine.EnumSystemState.InTesting:
                    btnStartTest.Enabled = false;
                    btnTestStop.Enabled = true;
                    btnFile.Enabled = false;
                    btnSetting.Enabled = false;
                    btnDebug.Enabled = false;
                    btnAbout.Enabled = false;
                    break;

                // STATUS:測定終了時
                case BsDefine.EnumSystemState.Normal:
                default:
                    btnStartTest.Enabled = true;
                    btnTestStop.Enabled = false;
                    btnFile.Enabled = true;
                    btnSetting.Enabled = true;
                    btnDebug.Enabled = true;
                    btnAbout.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// テストを自動で開始するメソッド
        /// </summary>
        public void btnStartTest_Click(object sender, EventArgs e)
        {
            // 測定中の表示にする
            SetButtonState(BsDefine.EnumSystemState.InTesting);
            // 変数の初期化
            InitVariables();
            // サマリーCSVの初期化
            InitSummaryCsv();
            // Runs after InitSummaryCsv, which replaces SummaryCsv with a fresh template whose
            // values are all ---. WriteTestLog parses Header[1] as a date after the loop, so the
            // test loop must have filled it by then.
            Program.clsLogger.Clear();

            // 測定中のインディケータ表示
            InitTestingFlasher();
            // The flasher gets its own thread because MainTestLoop below runs synchronously on the
            // UI thread and blocks this handler until the test ends; Start returns at once.
            Thread clsThreadTestState = new Thread(new ThreadStart(DoTestingFlasher));
            clsThreadTestState.Start();

            // テスト開始
            MainTestLoop();

            // ログデータを保存する
            WriteTestLog(Program.clsLogWriterString.GetLog());

            // 「測定終了、測定開始ボタンを押せる状態」にする。
            SetButtonState(BsDefine.EnumSystemState.Normal);
            // システムの状態をテスト開始前にする
            Program.bsSystemStatus.State = BsDefine.EnumSystemState.Normal;
        }

        /// <summary>
        /// テスト開始時にCSVのデータを初期化する。
        /// テスト開始時には、システム情報"SystemInformation"の情報を含まないデータを作る。
        /// </summary>
        private void InitSummaryCsv()
        {
            // The previous run's struct is replaced wholesale, so no value from an earlier test
            // carries over.
            SummaryCsv = new BsDefine.SummaryCsvStruct();

            // There are 21 entries, empty names included. They keep their positions so indices
            // match the trailing range comments; for example, index 1 is the Date that
            // WriteTestLog parses.
            string[] headers = {"Software Version","Date","Test Mode Information","Mesurement Time(Sec)", "Mesurement Result",   // 0 - 4
                    "EUT ID","","PC ID","File CRC Value","Sequence CRC Value",       // 5 - 9
                    "Parameter CRC Value","TimeOut CRC Value","","Module Name","Module ID",// 10 - 14
                    "Serial Number","Mac Address","Platform","PreInstallVersion","",        // 15 - 19
                    ""
            };

            // Cycle Failure1,Cycle Failure2,Cycle Failure3 の段階を幾つまでも表記可能にするようにし、
            // Error記録をErrorCount + ErrorCode1 ~ を記録可能にする。
            // 記録の総文字列長 "Error Count + Error Code1" でExcel2013　1048576[行] × 16384[列]が最大
            // 上限を定めるための記録を出来る限り。
            string[] errorHeader = new string[]{
                    "Error Count",
                    "Error Code 1","Error Code 2","Error Code 3","Error Code 4","Error Code 5",
                    "Error Code 6","Error Code 7","Error Code 8","Error Code 9","Error Code 10",
                    "Error Code 11","Error Code 12","Error Code 13","Error Code 14","Error Code 15",
                    "Error Code 16","Error Code 17","Error Code 18","Error Code 19","Error Code 20",
                    "Error Code 21","Error Code 22","Error Code 23","Error Code 24","Error Code 25",
                    "Error Code 26","Error Code 27","Error Code 28","Error Code 29","Error Code 30",
                    "Error Code 31","Error Code 32","Error Code 33","Error Code 34","Error Code 35",
                    "Error Code 36","Error Code 37","Error Code 38","Error Code 39","Error Code 40",
                    "Error Code 41","Error Code 42","Error Code 43","Error Code 44","Error Code 45",
                    "Error Code 46","Error Code 47","Error Code 48","Error Code 49","Error Code 50",
                    "Error Code 51","Error Code 52","Error Code 53","Error Code 54","Error Code 55",
                    "Error Code 56","Error Code 57","Error Code 58","Error Code 59","Error Code 60",
                    "Error Code 61","Error Code 62","Error Code 63","Error Code 64","Error Code 65",
                    "Error Code 66","Error Code 67","Error Code 68","Error Code 69","Error Code 70",
                    "Error Code 71","Error Code 72","Error Code 73","Error Code 74","Error Code 75",
                    "Error Code 76","Error Code 77","Error Code 78","Error Code 79","Error Code 80"
            };

            // ColumnNames gets 21 + 81 = 102 slots: every header name followed by every error
            // name, in that order, with count running across both loops.
            SummaryCsv.ColumnNames = new string[headers.Length + errorHeader.Length];

            var count = 0;
            SummaryCsv.Header = new BsDefine.SummaryCsvContentsStruct[headers.Length];
            for (int i = 0; i < SummaryCsv.Header.Length; i++)
            {
                // --- marks a value the test has not filled; it is the same placeholder for every
                // header and error entry.
                SummaryCsv.Header[i].value = "---";
                SummaryCsv.Header[i].name = headers[i];

                SummaryCsv.ColumnNames[count] = headers[i];
                ++count;
            }

            SummaryCsv.Error = new BsDefine.SummaryCsvContentsStruct[errorHeader.Length];
            for (int i = 0; i < errorHeader.Length; i++)
            {
                SummaryCsv.Error[i].value = "---";
                SummaryCsv.Error[i].name = errorHeader[i];

                SummaryCsv.ColumnNames[count] = errorHeader[i];
                ++count;
            }

            // Error Count starts at 0, while the 80 code columns keep the --- placeholder.
            SummaryCsv.Error[0].value = "0";

        }

        /// <summary>
        /// テストログをファイルに書き込む。
        /// 
        /// テストログは、該当テストログフォルダ(設定ファイル記載),年月日フォルダ,
        /// [PC名]_[シリアル]_yyyyMMdd.csv
        /// を出力する。
        /// </summary>
        /// <param name="strLogWriter">Log Data</param>
        private void WriteTestLog(string strLogWriter)
        {
            // DateTime.Parse throws FormatException on the --- placeholder, so this needs
            // Header[1] replaced with a date string during the test; the parsed date picks both
            // the day folder and the file-name suffix.
            DateTime dtTest = DateTime.Parse(SummaryCsv.Header[1].value);
            // Header[2] is read for the file name and upper-cased, e.g. a value ab12 becomes AB12.
            string serial = SummaryCsv.Header[2].value.ToUpper();

            string LogFolder = "";
            // A missing TestLogOutputPath key falls back to a Data folder under the application
            // path; an empty value is not treated as missing.
            if (System.Configuration.ConfigurationSettings.AppSettings["TestLogOutputPath"] != null)
                LogFolder = System.Configuration.ConfigurationSettings.AppSettings["TestLogOutputPath"];
            else
                LogFolder = Path.Combine(BrileVia.GetAppPath(), @"Data");
            string LogDayFolder = Path.Combine(LogFolder, dtTest.ToString("yyyyMMdd"));
            // The day folder, named from the test date as yyyyMMdd under the log folder, is
            // created before any file name is built or written.
            ClsBrileVia.MakeFolder(LogDayFolder );

            // 詳細ログの出力
            string strDetailsLogFilename = MakeDetailsLogFilename(LogDayFolder);


            string outputSummaryFileName;

            // Machine name PC01 and serial AB12 give PC01_AB12_ followed by the test date as
            // yyyyMMdd and .csv, so runs with the same serial on the same PC and day produce the
            // same file name.
            outputSummaryFileName = System.Environment.MachineName + "_" + serial + "_" + dtTest.ToString("yyyyMMdd") + ".csv";
            // サマリーCSV
            outputSummaryFileName = Path.Combine(LogDayFolder, outputSummaryFileName);
            // The summary CSV is written before the detail log, whose name was computed earlier
            // from the same day folder.
            WriteSummrayCsv(outputSummaryFileName);
            // 詳細ログ
            WriteDetailsLog(strDetailsLogFilename, strLogWriter);

        }
    }
}
