//
// メイン画面(測定ウインドウ)
// Platform : Windows C#
// Encoding : SHIFT-JIS
// Language : JAPAN
//

using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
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
        /// <summary>
        /// Shows the About dialog modally and disposes it once the user closes it.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            Form frmAbout = new FormAbout();
            frmAbout.ShowDialog();
            frmAbout.Dispose();
        }

        /// <summary>
        /// Disabling the button first keeps the stop request from being raised twice. The Quit
        /// value is what the barcode wait loop in LoadBarcode checks to end early.
        /// </summary>
        private void btnTestStop_Click(object sender, EventArgs e)
        {
            btnTestStop.Enabled = false;

            //測定停止
            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Quit;
        }

        /// <summary>
        /// The settings dialog is modal, so the labels are refreshed only after it closes and any
        /// changed settings are in place.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            Form frmSetting = new FormSetting();
            frmSetting.ShowDialog();
            frmSetting.Dispose();

            // 測定フォームの再描写を行う
            UpdateFormLabels();

        }

        /// <summary>
        /// Closes the debug form before the main form is disposed.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.clsDebug.CloseForm();
            Dispose();
        }

        /// <summary>
        /// Fills every information label from the configuration managers, the application counters
        /// and the app settings, so it can be called again at any time to repaint the measurement
        /// form.
        /// </summary>
        private void UpdateFormLabels()
        {
            lblTestMode.Text = Program.clsMng.system.testMode.get();
            lblSignMode.Text = Program.clsMng.system.GetSignKeyNameString().ToUpper();

            // The sign mode label is already upper-cased here, so the DLL check matches
            // getSignMode. Any other key name is shown with an "HSM-" prefix next to the
            // certificate mode, while DLL shows "---" for the certificate mode.
            if (lblSignMode.Text != "DLL" )
            {
                lblSignMode.Text = "HSM-" + lblSignMode.Text;
                lblCertificateMode.Text = ConfigurationSettings.AppSettings["CERTIFICATE_MODE"].ToUpper();
            }
            else
            {
                lblCertificateMode.Text = "---";
            }

            lblGroupFile.Text = Program.clsMng.group.fileName;
            lblCRCGroup.Text = Program.clsMng.group.CRC;

            lblSystemFile.Text = Program.clsMng.system.fileName;
            lblCRCSystem.Text = Program.clsMng.system.CRC;

            lblSequenceFile.Text = Program.clsMng.sequence.fileName;
            lblCRCSequence.Text = Program.clsMng.sequence.CRC;

            lblParameterFile.Text = Program.clsMng.parameter.fileName;
            lblCRCParameter.Text = Program.clsMng.parameter.CRC;

            lblTimeoutFile.Text = Program.clsMng.timeout.fileName;
            lblCRCTimeout.Text = Program.clsMng.timeout.CRC;

            // The comment file row is filled only when COMMENT_CSV_FILE is present and non-empty.
            // It then shows the file name without its folder and a checksum of the file's
            // contents. Otherwise both labels are blanked.
            if (null != ConfigurationSettings.AppSettings["COMMENT_CSV_FILE"]
                    && ConfigurationSettings.AppSettings["COMMENT_CSV_FILE"].Length > 0)
            {
                lblCommentFile.Text = Path.GetFileName(ConfigurationSettings.AppSettings["COMMENT_CSV_FILE"]);
                lblCRCComment.Text = BsCalc.CalcCheckSum(
                     ClsBrileVia.ReadFile(ConfigurationSettings.AppSettings["COMMENT_CSV_FILE"])
                    );
            }
            else
            {
                lblCommentFile.Text = "";
                lblCRCComment.Text = "";
            }

            lblTestCountTotal.Text = Program.clsMngApp.application.ExecuteTestCount.TOTAL.ToString();
            lblTestCountOK.Text = Program.clsMngApp.application.ExecuteTestCount.OK.ToString();
			lblTestCountNG.Text = Program.clsMngApp.application.ExecuteTestCount.NG.ToString();
			lblTestCountSTOP.Text = Program.clsMngApp.application.ExecuteTestCount.STOP.ToString();

			lblEUTAnechoicBoxNumber.Text = Program.clsMngApp.application.IDSettingEUTAnechoicBoxNumber.get();

			//画面左下のそれぞれのラベルの設定
			string pcName = Environment.MachineName;
			//名前が指定文字数以上であれば指定文字数で切る(右寄せ)
			if(pcName.Length>13){
				//13文字
				lblPCName.Text = pcName.Substring(pcName.Length - 13);
			}else{
				// Names of 13 characters or fewer are shown whole. A 20-character name keeps only
				// its last 13 characters, indexes 7 to 19.
				lblPCName.Text = pcName;
			}

			// The boolean result of getMacAddress is not used, so on failure the label shows the
			// error text that the call writes into the out string. Each call resets that string
			// first, so reusing the variable cannot carry the AP value over into the PC label.
			string macAddressString = "";
			this.getMacAddress(
			     ConfigurationSettings.AppSettings["AP_IP_ADDRESS"],
			    out macAddressString
			);
			lblMacAddressAP.Text = macAddressString;

			this.getMacAddress(
				ConfigurationSettings.AppSettings["PC_IP_ADDRESS"],
				out macAddressString
			);
			lblMacAddressPC.Text = macAddressString;

			lblHsmServerAddress.Text = ConfigurationSettings.AppSettings["HSM_SERVER_URI"];

			lblSmtpFirst.Text = ConfigurationSettings.AppSettings["SMTP_IP_ADDRESS1"];
			lblSmtpSecond.Text = ConfigurationSettings.AppSettings["SMTP_IP_ADDRESS2"];

			this.OtherThreadWritControlText(lblLineNumber, Program.clsMngApp.LineNumber);
			this.OtherThreadWritControlText(lblComment, Program.clsMngApp.application.traceComment.value);
			// Trim removes carriage returns and line feeds only from the start and end of the
			// remark. Breaks inside the text are kept.
			this.OtherThreadWritControlText(lblCommentRemark, Program.clsMngApp.application.traceCommentRemark.value.Trim(new char[2]{'\r', '\n'}));

		}

        /// <summary>
        /// Resolves the MAC address of an IPv4 host with an ARP request and writes it as twelve hex
        /// digits. It returns true only when SendARP returns 0. An unparsable or null address makes
        /// IPAddress.Parse throw before any request is sent.
        /// </summary>
        private bool getMacAddress(
			string strIpAddress,
			out string macAddressString
		)
        {
			bool isOk = false;
			macAddressString = "";

			IPAddress dstIP = IPAddress.Parse(strIpAddress);
			Byte[] pMacAddr = new Byte[6];
			Int32 PhyAddrLen = 6;  /* default to length of six bytes */
			Int32 DestIpAddr = BitConverter.ToInt32(dstIP.GetAddressBytes(), 0);

			//送信
			Int32 nRet = SendARP(DestIpAddr, 0, pMacAddr, ref PhyAddrLen);

			//エラー出力
			if (nRet != 0)
			{
				macAddressString = "get macAddrss error.";
			}
			else
			{
				//送られてきたデータを格納
				string[] str = new string[6];
				// Each byte becomes two upper-case hex digits, joined with no separators. For
				// example, bytes 0A 1B 2C 3D 4E 5F give "0A1B2C3D4E5F".
				str[0] = pMacAddr[0].ToString("X2");
				str[1] = pMacAddr[1].ToString("X2");
				str[2] = pMacAddr[2].ToString("X2");
				str[3] = pMacAddr[3].ToString("X2");
				str[4] = pMacAddr[4].ToString("X2");
				str[5] = pMacAddr[5].ToString("X2");

				macAddressString = str[0] + str[1] + str[2] + str[3] + str[4] + str[5];

				isOk = true;
			}

			return isOk;
		}

        /// <summary>
        /// Looks up lblFlasher01 to lblFlasher05 once, searching nested controls too, and caches
        /// them in lblFlashers. Later calls only reset their colour. A missing label makes
        /// controls[0] throw.
        /// </summary>
        private void InitTestingFlasher()
        {

            for (int pos = 0; pos < 5; pos++)
            {
                if (lblFlashers[pos] == null)
                {
                    Control[] controls = Controls.Find("lblFlasher" + (pos + 1).ToString("00"), true);
                    lblFlashers[pos] = (Label)controls[0];
                }
                lblFlashers[pos].BackColor = hideColor;
            }
        }

        /// <summary>
        /// Blocks the caller by polling every 10 ms until the system state becomes InspecBusy. It
        /// then moves the lit label every 500 ms for as long as that state lasts. Label changes go
        /// through OtherThreadNextFlasherLabelFlash, so they reach the UI thread when called from
        /// elsewhere.
        /// </summary>
        public void DoTestingFlasher()
        {
            while (Program.bsSystemStatus.State != EnumSystemState.InspecBusy)
            {
                Thread.Sleep(10);
            }

            // pos starts at 0 and is advanced by reference on each step.
            for( int pos=0; Program.bsSystemStatus.State == EnumSystemState.InspecBusy; ){

				OtherThreadNextFlasherLabelFlash(ref pos);

                Thread.Sleep(500);
            }
        }
		/// <summary>
		/// A ref argument cannot pass through Invoke directly. The position is boxed in the args
		/// array instead, Invoke writes the updated by-ref value back into that array element, and
		/// the value is read back from there.
		/// </summary>
		private void OtherThreadNextFlasherLabelFlash(ref int flashPos)
		{
			//UIスレッド以外からの呼び出し
			if (this.InvokeRequired){
				DelegateNextFlasherLabelFlash com = new DelegateNextFlasherLabelFlash(NextFlasherLabelFlash);
				object[] args = new object[] { flashPos };
				this.Invoke(com, args);
				flashPos = (int)args[0];
                
			}else{
				NextFlasherLabelFlash(ref flashPos);
			}
		}

        /// <summary>
        /// Hides the previously lit label, lights the one at flashPos, and advances flashPos with
        /// wrap-around. The value must be in the range 0 to 4. For example, 0 hides label 4, lights
        /// 0 and returns 1. 4 hides 3, lights 4 and returns 0.
        /// </summary>
        private void NextFlasherLabelFlash(ref int flashPos)
        {
            int lastFlashPos;

            lastFlashPos = flashPos - 1;
            if (lastFlashPos < 0)
            {
                lastFlashPos = 4;
            }

            lblFlashers[lastFlashPos].BackColor = hideColor;
            lblFlashers[flashPos].BackColor = lightColor;

            flashPos = flashPos + 1;
            if (flashPos >= 5) flashPos = 0;

        }

        /// <summary>
        /// Setting Quit here also ends any loop that is still waiting on TestingDiscript after the
        /// form is gone.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Quit;
        }

        private void FormMain_ClientSizeChanged(object sender, EventArgs e)
        {
            AdjustPosition();
        }

        /// <summary>
        /// A new Bitmap starts fully transparent. Only three pixels in each of two corners are
        /// painted in the form's background colour, which cuts the message panel's left corners and
        /// the test button panel's right corners so they look rounded.
        /// </summary>
        private void SetCornerColor()
        {
            Bitmap bmp = new Bitmap(pnlMessage.Width, pnlMessage.Height);
            bmp.SetPixel(0, 0, BackColor);
            bmp.SetPixel(1, 0, BackColor);
            bmp.SetPixel(0, 1, BackColor);
            bmp.SetPixel(0, bmp.Height - 1, BackColor);
            bmp.SetPixel(1, bmp.Height - 1, BackColor);
            bmp.SetPixel(0, bmp.Height - 2, BackColor);
            pnlMessage.BackgroundImage = bmp;

            bmp = new Bitmap(pnlTestButton.Width, pnlTestButton.Height);
            bmp.SetPixel(bmp.Width - 1, 0, BackColor);
            bmp.SetPixel(bmp.Width - 2, 0, BackColor);
            bmp.SetPixel(bmp.Width - 1, 1, BackColor);
            bmp.SetPixel(bmp.Width - 1, bmp.Height - 1, BackColor);
            bmp.SetPixel(bmp.Width - 2, bmp.Height - 1, BackColor);
            bmp.SetPixel(bmp.Width - 1, bmp.Height - 2, BackColor);
            pnlTestButton.BackgroundImage = bmp;
        }

        /// <summary>
        /// Toggles barcode mode. Entering the mode empties the collected characters so an earlier
        /// scan cannot be reused.
        /// </summary>
        private void ChangeBarcodeMode()
        {

            if (IsBarcodeMode == true)
            {
                IsBarcodeMode = false;
            }
            else
            {
                IsBarcodeMode = true;
                BarcodeStrings = "";
            }
        }

        /// <summary>
        /// Shows the barcode prompt and turns on KeyPreview so FormMain_KeyPress sees keystrokes
        /// before child controls do. It then pumps messages until KeyPress ends barcode mode or
        /// TestingDiscript stops being Continue.
        /// </summary>
        private bool LoadBarcode()
        {
            bool isOk = false;

            pnlBarcode.Visible = true;
            lblPromptBarcode.Visible = true;
            lblPromptBarcode.Focus();
            txtBarcode.Visible = true;
            this.KeyPreview = true;

            while (IsBarcodeMode && Program.bsSystemStatus.TestingDiscript == TestingDiscript.Continue)
            {
                // DoEvents lets the key events and button clicks that end this loop be processed
                // while it waits.
                Application.DoEvents();

                Thread.Sleep(1);

                if (Program.bsSystemStatus.TestingDiscript == TestingDiscript.Quit)
                {
                    isOk = false;
                    break;
                }
            }

            this.KeyPreview = false;

            txtBarcode.Visible = false;
            lblPromptBarcode.Visible = false;
            pnlBarcode.Visible = false;

            // A barcode counts as loaded only when KeyPress accepted the collected characters,
            // which ends barcode mode; after a quit, characters still in the buffer do not count.
            if (IsBarcodeMode == false && BarcodeStrings.Length > 0) isOk = true;

            return isOk;
        }

        /// <summary>
        /// Enter is checked whether or not barcode mode is on. A barcode that IsCorrectBarcode
        /// accepts against the SerialMasterFile ends barcode mode. A rejected one clears the buffer
        /// and text box for a new scan. Other keys are appended only in barcode mode, and only
        /// ASCII letters and digits.
        /// </summary>
        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyValue = e.KeyChar;

            if (e.KeyChar == '\r')
            {
                LordeFen bsUtil = new LordeFen();
                if (bsUtil.IsCorrectBarcode(BarcodeStrings, ConfigurationSettings.AppSettings["SerialMasterFile"]))
                {
                    IsBarcodeMode = false;
                }
                else
                {
                    BarcodeStrings = "";
                    txtBarcode.Text = "";
                }
            }
            else
            {
                if (IsBarcodeMode)
                {
                    if ((keyValue >= '0' && keyValue <= '9')
                    || (keyValue >= 'a' && keyValue <= 'z')
                    || (keyValue >= 'A' && keyValue <= 'Z'))
                    {
                        BarcodeStrings = BarcodeStrings + keyValue;
                    }
                }
            }
        }

		
		/// <summary>
		/// Any sign key name other than "dll", compared without regard to case as the sign mode
		/// label shows it, means HSM mode. In that case CERTIFICATE_MODE
		/// "CLIENT", compared without regard to case, selects the client mode, and any other value
		/// selects the API mode.
		/// </summary>
		public static BsDefine.EnumSignMode getSignMode()
		{
			
			BsDefine.EnumSignMode mode = BsDefine.EnumSignMode.DLL;
			
			if ( Program.clsMng.system.GetSignKeyNameString().ToUpper() == "DLL" ) {
				mode = BsDefine.EnumSignMode.DLL;
			}else {
			    if ( ConfigurationSettings.AppSettings["CERTIFICATE_MODE"].ToUpper() == "CLIENT" ) {
					mode = BsDefine.EnumSignMode.HSM_CLIENT;
				}else {
					mode = BsDefine.EnumSignMode.HSM_API;
				}
			}
			
			return mode;
		}
		
		/// <summary>
		/// Builds both the error code and the readable message from the same category, row, column
		/// and code. The message goes to the status area and the code goes to the summary CSV.
		/// </summary>
		private void SequenceError( int row, int col, string errorCode )
		{
			string strError = BsErrorCode.GetErrorCode( "95", row, col, errorCode );
			string strMessage = BsErrorCode.GetErrorMessage( "95", row, col, errorCode );
			OtherThreadWriteStatusInfoError( strMessage );
			SetTestCsvErrorSummaryLog( strError );
		}
		
		/// <summary>
		/// Error[0] holds the count of stored errors as text, and each new message goes at the
		/// index after it. For example, "2" becomes "3" and the message lands in Error[3]. A count
		/// that does not parse, or an index past the end of the array, throws.
		/// </summary>
		private void SetTestCsvErrorSummaryLog( string message )
		{
			int i = int.Parse( SummaryCsv.Error[0].value ) + 1;
			SummaryCsv.Error[0].value = i.ToString();
			SummaryCsv.Error[i].value = message;
		}
		
		
		#region 後始末
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// The designer components are disposed only on an explicit dispose, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		#endregion
		
    }
}
