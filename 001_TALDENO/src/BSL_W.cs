/*
 * Holds three pieces of a Windows Forms program: delegate and struct declarations added to the
 * main form, a dialog that shows the current file name beside an editable suggested name, and a
 * class that reads wireless details from an access point over HTTP. The dialog fills its text box
 * from the application's next-file-name call and copies the edited text into NewFileName only when
 * the Yes button is clicked. The access point class starts an asynchronous download, follows a
 * frame link found in the reply with a second blocking download, and parses SSID and channel from
 * table rows. Callers poll getStatus to learn the outcome: 0 while pending, 1 when done, -1 on
 * error and -2 on cancel.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VelreTra;
using ZenneLin;
using System.Drawing;

namespace TALDENO
{
    public partial class FormMain : ZenneLin.CalteviaForm
    {
        private delegate BsDefine.BS_F_TestResultSetStruct DelegateExecChannelTest(
            ref BsDefine.TestStatusStruct status);

        private delegate void DelegateNextFlasherLabelFlash(ref int flashPos);

        private delegate void DelegateSetControlBackColor(Control ctrl, Color backColor);

        private delegate void DelegateSetControlText(Control ctrl, string text);

        private delegate void DelegateSetResultStatusLabel(
            int row, int col, BsDefine.TestResult testResult);

        private delegate void DelegateSetResultValueLabel(
            int row, int col, string text);

        private delegate void DelegateWriteFormControlText(
            string strControlName, string strText);

        private delegate void DelegateWriteStatusInfo(
            string strMesstage, bool outputDebugWriteFlag);

        private delegate void DelegateWriteStatusInfoError(
            string strMesstage, CalteviaLogWriter.LogLevel logLevel);

        /// <summary>
        /// Wraps a two-dimensional array of result labels; nothing here allocates it, so WriteValue
        /// is null until something assigns it.
        /// </summary>
        private struct ResultMatrixStruct
        {
            public LabelResult[,] WriteValue;
        }
    }
    public class FormInputFileName : Form
    {

        string currentFile;
        string nextFile;

        private Label lblFileNameOld;
        private string _NewFileName;
        private TextBox txtFileNameNew;
        private Button btnBack;
        private Button button2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        public string NewFileName { get => _NewFileName; set => _NewFileName = value; }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Suggests the next name with an empty prefix; the three-argument overload below differs
        /// only by passing its own prefix through.
        /// </summary>
        public FormInputFileName(string fileName, string extension)
        {
            InitializeComponent();
            currentFile = fileName;
            lblFileNameOld.Text = currentFile;
            nextFile = Program.clsMngApp.application.getNextFileName(Program.clsMngApp.settingGroupFilesDir, extension,"");
            txtFileNameNew.Text = nextFile;
        }
        public FormInputFileName(string fileName, string extension, string prefix)
        {
            InitializeComponent();
            currentFile = fileName;
            lblFileNameOld.Text = currentFile;
            nextFile = Program.clsMngApp.application.getNextFileName(Program.clsMngApp.settingGroupFilesDir, extension, prefix);
            txtFileNameNew.Text = nextFile;
        }

        /// <summary>
        /// Runs when the Yes button closes the dialog; Cancel bypasses it, so NewFileName is then
        /// still null.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            NewFileName = txtFileNameNew.Text;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputFileName));
            this.lblFileNameOld = new System.Windows.Forms.Label();
            this.txtFileNameNew = new System.Windows.Forms.TextBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFileNameOld
            // 
            this.lblFileNameOld.AccessibleDescription = null;
            this.lblFileNameOld.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameOld, "lblFileNameOld");
            this.lblFileNameOld.Font = null;
            this.lblFileNameOld.Name = "lblFileNameOld";
            // 
            // txtFileNameNew
            // 
            this.txtFileNameNew.AccessibleDescription = null;
            this.txtFileNameNew.AccessibleName = null;
            resources.ApplyResources(this.txtFileNameNew, "txtFileNameNew");
            this.txtFileNameNew.BackgroundImage = null;
            this.txtFileNameNew.Font = null;
            this.txtFileNameNew.Name = "txtFileNameNew";
            // 
            // btnBack
            // 
            this.btnBack.AccessibleDescription = null;
            this.btnBack.AccessibleName = null;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackgroundImage = null;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.lblFileNameOld);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.txtFileNameNew);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // FormInputFileName
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnBack);
            this.Font = null;
            this.Icon = null;
            this.Name = "FormInputFileName";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

    }

    class ApStatus
    {
        // http通信をまとめて行う
        System.Net.WebClient wc;

        // ACCESS PointのドメインとAcccess方法
        String _baseDomain;
        String _request_url;

        //アクセスID・パスワード
        String _account;
        String _password;

        // return結果
        String _wifiSsid;
        String _wifiCh;

        System.Uri _url;
        int _status;

        /// <summary>
        /// アクセスポイントのHTTP経由の情報取得
        /// </summary>
        /// <param name="domain">接続ドメイン</param>
        /// <param name="account">アカウント</param>
        /// <param name="password">パスワード</param>
        public ApStatus(string domain, String account, String password)
        {
            // An empty domain or account falls back to a fixed default, and the request URL and
            // Uri are built once here from the chosen domain.
            _baseDomain = (domain != "") ? domain : "192.168.11.1";
            _request_url = "http://" + _baseDomain + "/cgi-bin/cgi?req=tfr&tag=sysinfo";
            _wifiSsid = "";
            _wifiCh = "";
            // Status starts at 1, the same value as a finished read, while SSID and channel are
            // still empty.
            _status = 1;
            _account = (account != "") ? account : "root";
            _password = password;
            _url = new Uri(_request_url);
            wc = new System.Net.WebClient();
            wc.DownloadDataCompleted += wc_DownloadDataCompleted;
        }

        /// <summary>
        /// The WebClient is released only when the finalizer runs, since the class offers no
        /// Dispose of its own.
        /// </summary>
        ~ApStatus()
        {
            if (wc != null)
            {
                wc.Dispose();
            }
        }

        /// <summary>
        /// Wi-FIの情報を要求
        /// </summary>
        public void requestStaus()
        {
            //接続ユーザとパスワードの設定
            wc.Credentials = new System.Net.NetworkCredential(_account, _password);

            // Status drops to 0 before the asynchronous download starts, so a poller sees pending
            // until the completion handler sets -1, -2 or 1; the call returns at once.
            _status = 0;
            Console.WriteLine(_url.ToString());
            wc.DownloadDataAsync(_url);
        }

        /// <summary>
        /// ステータスの取得
        /// </summary>
        public int getStatus()
        {
            return (_status);
        }

        /// <summary>
        /// ssidの取得
        /// </summary>
        public string getSsid()
        {
            return (_wifiSsid);
        }

        public string getChannel()
        {
            return (_wifiCh);
        }

        /// <summary>
        /// Runs on the WebClient's completion event and decides the final status; a cancelled
        /// download reports -2, any error -1.
        /// </summary>
        void wc_DownloadDataCompleted(object sender, System.Net.DownloadDataCompletedEventArgs e)
        {
            //ダウンロードに失敗したとき
            if (e.Error != null)
            {
                Console.WriteLine("エラー:{0}", e.Error.Message);
                _status = -1;
            }
            else if (e.Cancelled)
            {
                //中止されたとき
                Console.WriteLine("キャンセルされました。");
                _status = -2;
            }
            else
            {
                //正しくダウンロードできたとき
                Console.WriteLine("ダウンロードが完了しました。");
                Byte[] bs = e.Result;
                // Both the first page and the linked page are decoded as EUC-JP.
                Encoding ec = Encoding.GetEncoding("euc-jp");
                string resHtml = ec.GetString(bs);

                // HTMLデータ取得のために、フレーム属性のデータから情報アドレスを取得する
                // データ取得処理

                string resStr = "";
                string source = "";
                string link = "";   //動的に取得した情報ページへのリンク
                StringReader r = new StringReader(resHtml);

                // HTMLのフレーム情報を取得
                while ((resStr = r.ReadLine()) != null)
                {
                    // If several lines carry the frame marker, the link from the last one wins.
                    if (resStr.Contains("name=\"frm\""))
                    {
                        resStr = resStr.Trim();
                        resStr += "\n";

                        Console.WriteLine(resStr);
                        UInt32 length = 0;

                        length = (UInt32)resStr.Length;
                        // After trimming and adding a newline, the substring skips the first 25
                        // characters and drops the last 3; a trimmed line of 40 characters becomes
                        // 41, giving 13 characters from index 25, which leaves two original
                        // characters and the newline behind.
                        link = "http://" + _baseDomain + "/" + resStr.Substring(25, (int)(length - 28));
                        Console.WriteLine(link);
                    }
                }
                // HTMLデータを取得
                // A page with no frame line leaves the link empty; that and a failed download
                // end as an error, as a failed first download does.
                try
                {
                    // This second download is synchronous and runs inside the completion handler,
                    // reusing the credentials set in requestStaus.
                    bs = wc.DownloadData(link);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("エラー:{0}", ex.Message);
                    _status = -1;
                    return;
                }
                resHtml = ec.GetString(bs);

                // 情報うち、「無線回線」と「無線チャンネル」の部分を取得
                string target = "";
                StringReader r2 = new StringReader(resHtml);
                // Trimmed lines are joined with no separator, so a table row split over several
                // lines becomes one string the regex can match, since its dot does not cross line
                // breaks.
                while ((resStr = r2.ReadLine()) != null)
                {
                    resStr = resStr.Trim();
                    target += resStr;
                }

                // 「無線回線」情報の部分だけを切り出して検査

                bool wifiSsidFlg = true; //SSID取得に利用
                MatchCollection Tbl_s = Regex.Matches(target, "<tr><th>SSID</th><td>.*?</td></tr>");
                foreach (Match Tbl in Tbl_s)
                {
                    MatchCollection Mc_data = Regex.Matches(Tbl.Value, "<td>.*?</td>");
                    foreach (Match resMc in Mc_data)
                    {
                        int length = 0;
                        length = resMc.Value.Length;
                        // The flag keeps only the first SSID cell found, even if several SSID rows
                        // match.
                        if (wifiSsidFlg)
                        {
                            // The cell text sits between the 4-character opening tag and the
                            // 5-character closing tag; for "<td>abc</td>" the length is 12, so 3
                            // characters from index 4 give "abc".
                            _wifiSsid = resMc.Value.Substring(4, length - 9).ToString();
                            wifiSsidFlg = false;
                        }
                        Console.WriteLine("SSID:" + _wifiSsid);
                    }
                }

                // 「無線チャンネル」情報の部分を取得
                MatchCollection Tbl_ch = Regex.Matches(target, "<tr><th>無線チャンネル</th><td>.*?</td></tr>");
                foreach (Match Tbl in Tbl_ch)
                {
                    MatchCollection Mc_data = Regex.Matches(Tbl.Value, "<td>.*?</td>");
                    foreach (Match resMc in Mc_data)
                    {
                        int length = 0;
                        length = resMc.Value.Length;
                        // Unlike the SSID, each matching channel cell overwrites the last, so the
                        // final one is kept.
                        _wifiCh = resMc.Value.Substring(4, length - 9).ToString();
                        Console.WriteLine("Channel:" + _wifiCh);
                    }


                }
                // Success is reported even when no row matched; the fields are not cleared, so
                // earlier SSID and channel values then remain.
                _status = 1;
            }
        }
    }
}
