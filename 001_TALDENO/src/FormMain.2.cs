/*
 * Runs one channel's production sequence against a connected unit: it reports the barcode, waits
 * for a TCP connection, reads device information into an XML record, writes the serial number and
 * trace comment, fetches two key bodies, signs them in one of three modes, writes and verifies
 * both signatures, mails the record and sends a completion notice, then disconnects. Each step is
 * gated by its own flag in Program.clsMng.sequence.Sequence and by
 * Program.bsSystemStatus.TestingDiscript still being Success. The first step to set Failure
 * therefore stops every later gated step from running. Steps pass data through locals (key bodies,
 * signed bytes) and through the fields clsBsTCP, clsXmlDataList and BarcodeStrings.
 */
using System;
using System.Windows.Forms;

using System.Reflection;

using System.Net.Mail;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

using System.Threading;
using System.Configuration;

using VelreTra;
using VelreTra.BsDefine;
using TALDENO.Properties;

using ZenneLin;

namespace TALDENO
{
	/// <summary>
	/// このクラスは、ダウンロードツールのメインFormです。
	/// </summary>
	public partial class FormMain : ZenneLin.CalteviaForm
	{
		#region BFシーケンス実行
		#region 製品への書き込みメソッド
		
		/// <summary>
		/// BFシーケンスを実行する。BFチャネル毎に呼ばれる。
		/// </summary>
		/// <param name="testStatus">実行チャネル</param>
		/// <returns>実行結果</returns>
		BS_F_TestResultSetStruct ExecChannelTestSequence(ref TestStatusStruct testStatus)
		{
			// Returned to the caller. In this method only the Error paths assign ChannelResult;
			// Fail paths change just the shared TestingDiscript and the labels, so the caller must
			// read both to know the outcome.
			BS_F_TestResultSetStruct tResultSet;			// 返り値

			// 変数初期化

			tResultSet = new BS_F_TestResultSetStruct();

			// Row index of the result label grid, incremented once after each step. Rows map as 0
			// barcode, 1 TCP wait, 2 client connect and reads, 3 serial write, 4 key bodies, 5
			// signing, 6 signature write, 7 verification, 8 record mailing. The final disconnect
			// reuses row 8 for its error code. Column 0 or 1 selects key 1 or 2, or mail route 1
			// or 2.
			int arrayPosition = 0;			// Label表示用

			// Both fields are replaced with new instances on every call, so a connection or XML
			// record from an earlier channel run is not reused. All later steps, including the
			// read methods, validateXML and mailing, work on these fields.
			clsBsTCP = new BsTCP();
			clsXmlDataList = new XmlDataList();
			
			// バーコード読み込み・書き込みシーケンス
			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime( ) );
			// Every step follows this pattern. When the flag is false, the row is marked Skip.
			// When it is true, the step runs only while TestingDiscript is Success; if status is
			// already Failure, neither branch runs and the label keeps whatever it showed. No
			// barcode is read here: this step only reports the BarcodeStrings value already held.
			if( Program.clsMng.sequence.Sequence.ReadBarcode == false )
			{
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				OutputLogWithDateTime( "barcode read skip." );
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
				#region バーコード読み込み成功

				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Pass );	// Label表示
				// The code is logged so the log ties this run to the barcode that becomes the
				// serial number in row 3.
				OutputLogWithDateTime( "barcode read success. code=" + BarcodeStrings );

				#endregion
			}

			// Refreshes the elapsed-time display after the step. The same call follows every step
			// so the operator sees progress.
			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime( ) );

			++arrayPosition;
			
			// TCP接続読み込む
			if( Program.clsMng.sequence.Sequence.TCPConnectionWait == false )
			{
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				OutputLogWithDateTime( "TCP connect wait skip." );
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
				// TCP接続処理変数
				clsBsTCP.THREAD_END_LOOP_WAIT = Int32.Parse( System.Configuration.ConfigurationSettings.AppSettings["THREAD_END_LOOP_WAIT"] );
				// Int32.Parse throws when a key is missing (null) or not an integer. These
				// settings, and SOCKET_PORT below, must be present and numeric in the
				// configuration file, or the exception escapes this method before the disconnect
				// at the end runs.
				clsBsTCP.LISTEN_LOOP_WAIT = Int32.Parse( System.Configuration.ConfigurationSettings.AppSettings["LISTEN_LOOP_WAIT"] );

				#region IPアドレス取得

				// The IP text is passed to Start as read. A false return ends the sequence with
				// Error. Whether a peer has actually connected is checked in the next step through
				// IsConnect, not here.
				string strIP = System.Configuration.ConfigurationSettings.AppSettings["PC_IP_ADDRESS"];
				#endregion
				#region ソケットポート取得

				int iPort = Int32.Parse( System.Configuration.ConfigurationSettings.AppSettings["SOCKET_PORT"] );
				#endregion

				if( clsBsTCP.Start(strIP, iPort) == true )
				{
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Pass );	// Label表示
					OutputLogWithDateTime( "TCP connect wait success." );
				}
				else
				{
					// 不明な異常動作が発生した時は、シーケンスを異常終了する。 
					SequenceError( arrayPosition, 0, "111" );
					// Error, as opposed to Fail, marks an abnormal condition. ChannelResult is set
					// so the caller sees it, and Failure stops all later gated steps.
					tResultSet.ChannelResult = TestResult.Error;
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Error );
					OutputLogWithDateTime( "TCP connect wait error." );
					Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
				}
			}

			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );

			++arrayPosition;

			// ＴＣＰクライアント接続
			if( Program.clsMng.sequence.Sequence.TCPConnectionCTR == false )
			{
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				OutputLogWithDateTime( "TCP Client connect skip." );
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
				// Becomes true once clsBsTCP reports a connection and decides the branch below.
				bool isConnectionOK = false;            // 成否フラグ
                int iConnectWait = Int32.Parse(System.Configuration.ConfigurationSettings.AppSettings["TCP_CONNECT_WAIT"]);
                int iConnectWaitTimeout = Int32.Parse(System.Configuration.ConfigurationSettings.AppSettings["TCP_CONNECT_WAIT_TIMEOUT"]);
                // Start of the timeout window. The loop polls IsConnect every TCP_CONNECT_WAIT ms
                // until it is true or more than TCP_CONNECT_WAIT_TIMEOUT ms have passed. For
                // example, a wait of 200 and a timeout of 3000 give about 15 polls before giving
                // up.
                int iNow = System.Environment.TickCount;

				while( isConnectionOK == false )
				{
					if( clsBsTCP.IsConnect == true )
					{
						isConnectionOK = true;
					}

					// The timeout test comes after the connect test. A connection seen on the
					// final poll still counts, because the break leaves isConnectionOK true.
					if( System.Environment.TickCount - iNow > iConnectWaitTimeout )
					{
						break;
					}

					// The sleep also runs after isConnectionOK is set, so success is reported one
					// wait interval after it is detected.
					Thread.Sleep( iConnectWait );
				}

				// 接続確認
				if( isConnectionOK == true )
				{
					OutputLogWithDateTime( "TCP Client connect success." );
					
					// Holds the result of the last call made in the chain below. Each read runs
					// only if the previous one returned true, so this ends false exactly when some
					// call in the chain failed, and true when all succeeded.
					bool blnResult = false;
					

					// The record's header fields are filled before the reads, which add the device
					// data. The record is validated and mailed in row 8. The line number is also
					// shown on the form.
					clsXmlDataList.lineNumber.InnerText = Program.clsMngApp.LineNumber;
					OtherThreadWritControlText(lblLineNumber, Program.clsMngApp.LineNumber);
					clsXmlDataList.testerName.InnerText = Program.AssemblyTitle;

					string strTemp;
					
					// Version text is Major plus a two-digit Minor. For example, assembly version
					// 2.3 gives "2.03" and 1.12 gives "1.12".
					strTemp = Assembly.GetExecutingAssembly( ).GetName( ).Version.Major.ToString( );
					strTemp = strTemp + "." + Assembly.GetExecutingAssembly( ).GetName( ).Version.Minor.ToString( "00" );
					clsXmlDataList.testerVersion.InnerText = String.Format( "{0}", strTemp );
	
					// The PC's machine name is stored as the jig id, so the record names the
					// station that ran it.
					clsXmlDataList.jigId.InnerText = System.Environment.MachineName;
					// 取得シーケンス

					// プラットフォーム取得
					if( ( blnResult = readPlatform( arrayPosition ) ) == true )
					{
						// PreInstallVersion情報取得
                        if ((blnResult = readPreInstallVersion(arrayPosition)) == true)
                        {
						    // MACアドレス取得
						    if( (blnResult = readMacAddressCTR( arrayPosition )) == true )
						    {
							    // Device ID情報取得(デバイスID)
							    if( (blnResult= readCTRDeviceId( arrayPosition )) == true)
							    {
								    // Version情報取得
								    if( (blnResult = readVersion( arrayPosition )) == true )
								    {
									    // System Menuリージョン取得
									    if( (blnResult = readSystemMenuRegion( arrayPosition )) == true )
									    {
										    // System Menuバージョン取得
										    if( (blnResult = readSystemMenuVersion( arrayPosition )) == true )
										    {
											    // インストールAppList取得
											    if( (blnResult = readInstallApplication( arrayPosition )) == true )
											    {
												    // 通信モジュール情報取得
												    if( (blnResult = readCommunicationModule( arrayPosition )) == true )
												    {
													    // シリアル番号チェック
													    if( BarcodeStrings == null || BarcodeStrings.Length == 0 )
													    {
														    // シリアル情報取得
														    string readSerialNumberChk;		// シリアル番号

                                                            // Runs only when no barcode text is held. With a
                                                            // barcode present, this block is skipped and
                                                            // blnResult keeps readCommunicationModule's true.
                                                            // When the serial write step is disabled, the trace
                                                            // comment is written here instead, because row 3
                                                            // will not write it.
                                                            if ((blnResult = readSerialNumber(out readSerialNumberChk, arrayPosition)) == true)
                                                            {
                                                                // シリアル番号書き込み設定確認
                                                                if (Program.clsMng.sequence.Sequence.WriteSerialNumber == false)
                                                                {
                                                                    // シリアル番号書込み
                                                                    blnResult = writeComment(Program.clsMngApp.application.traceComment.value, arrayPosition);
                                                                }
                                                            }
													    }
												    }
											    }
										    }
									    }
								    }
							    }
						    }
                        }
					}
					
					// A single Pass or Fail covers the whole row. A read failure does not set
					// ChannelResult, only TestingDiscript.
					if( blnResult == true )
					{
						OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Pass );	// Label表示
					}
					else
					{
						OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Fail );
						Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
					}
				}
				else
				{
					// 不明な異常動作が発生した時は、シーケンスを異常終了する。 
					SequenceError( arrayPosition, 0, "212" );
					// Connection wait timed out. This is treated as Error with its own code,
					// unlike a failed read, which is Fail.
					tResultSet.ChannelResult = TestResult.Error;
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Error );
					OutputLogWithDateTime( "TCP Client connect Time out error." );
					Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
				}
			}

			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );

			++arrayPosition;

			// シリアルナンバーの書き込み
			if( Program.clsMng.sequence.Sequence.WriteSerialNumber == false )
			{
				// Skipping also skips the trace comment write here. It is then written during the
				// read chain in row 2, but only when no barcode is held.
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				OutputLogWithDateTime( "Serial number write skip." );
				
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
				// The barcode text is the serial number written. The trace comment is written only
				// after the serial write succeeds, and either failure marks the row Fail.
				if( WritingSerialNumber( BarcodeStrings, arrayPosition ) == true )
				{
	                if (writeComment(Program.clsMngApp.application.traceComment.value, arrayPosition) == true)
	                {
	                    OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Pass);
	                }
	                else
	                {
	                    OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Fail);
	                    Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
	                }
	            }
	            else
	            {
	                OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Fail);
	                Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
	            }
			}

			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );

			++arrayPosition;

			#region サイン用データ取得
			
			// サイン用データ取得

			string publicKeyModulus1 = "";		// 公開鍵変数
			// Filled by getSignBody. Both start initialized because the calls are skipped when the
			// step is off or status is Failure, yet the signing step still refers to them.
			string publicKeyModulus2 = "";		// 公開鍵変数
			
			if( Program.clsMng.sequence.Sequence.RequestData == false )
			{
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				// Both key columns get Skip, since the step covers two keys.
				OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Skip );
				OutputLogWithDateTime( "Sign GetBody skip." );
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
				// 公開鍵１
				if( getSignBody( 1, out publicKeyModulus1, arrayPosition, 0 ) == true )
				{
					// Key 2 is requested only after key 1 succeeds. If key 1 fails, column 1 keeps
					// its earlier label.
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Pass );
					// 公開鍵２
					if( getSignBody( 2, out publicKeyModulus2, arrayPosition, 1 ) == true )
					{
						OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Pass );
					}
					else
					{
						OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Fail );
						Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
					}
				}
				else
				{
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Fail );
					Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
				}
			}

			#endregion
			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );

			++arrayPosition;

			// Signed bytes for keys 1 and 2. They stay null unless the signing step fills them,
			// and row 6 passes them to writeSignedData.
			byte[] signedData1 = null;                      // 署名値
            byte[] signedData2 = null;                      // 署名値

			#region サインデータ取得
			
			// 署名データ取得

			if( Program.clsMng.sequence.Sequence.GetSign == false )
			{
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Skip );
				OutputLogWithDateTime( "signature data skip." );
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
                // Scratch string for hex dumps, cleared before each dump.
                string strDebugOutPut = "";     // debug出力文字列初期化
                BsCrypto bsCrypto = new BsCrypto();
                bool funcRet = false;

				// getSignMode chooses where the signature comes from. A value matching none of the
				// three cases runs no branch, so labels and status stay unchanged and both arrays
				// remain null.
				switch( getSignMode( ) )
				{
					case EnumSignMode.local:
						#region 製品内にCAが作成した秘密鍵が埋め込まれており、署名取得。

                        // Local mode: Init takes no arguments. Sign receives the key body decoded
                        // from hex and the key index 1 or 2.
                        funcRet = bsCrypto.Init();
                        if (funcRet == true)
                        {
                            funcRet = bsCrypto.Sign(BsCalc.CalcHexStringToBytes(publicKeyModulus1), 1, out signedData1);
                            if (funcRet == true)
                            {
                                strDebugOutPut = "";
                                // Hex dump for the log: each byte becomes two uppercase digits.
                                // For example, {0x0A, 0xFF} gives "0AFF".
                                foreach (byte ba in signedData1)
                                {
                                    strDebugOutPut += ba.ToString("X2");
                                }
                                OutputLogWithDateTime("signature data1 =" + strDebugOutPut);

                                OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Pass);

                                // 署名データ取得
                                funcRet = bsCrypto.Sign(BsCalc.CalcHexStringToBytes(publicKeyModulus2), 2, out signedData2);
                                if (funcRet == true)
                                {
                                    strDebugOutPut = "";
                                    foreach (byte ba in signedData2)
                                    {
                                        strDebugOutPut += ba.ToString("X2");
                                    }
                                    OutputLogWithDateTime("signature data2 =" + strDebugOutPut);

                                    OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Pass);
                                }
                                else
                                {
                                    // Only column 1 becomes Error here; column 0 keeps the Pass it
                                    // was given for signature 1.
                                    SequenceError(arrayPosition, 0, "409");
                                    OutputLogWithDateTime("signature class local Sign2 error.");
                                    tResultSet.ChannelResult = TestResult.Error;
                                    OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Error);
                                    Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                                }
                            }
                            else
                            {
                                SequenceError(arrayPosition, 0, "409");
                                OutputLogWithDateTime("signature class local Sign1 error.");
                                tResultSet.ChannelResult = TestResult.Error;
                                OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Error);
                                Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                            }
                        }
                        else
                        {
                            // Init failure marks both columns Error, since neither signature can
                            // be made.
                            SequenceError(arrayPosition, 0, "402");
                            OutputLogWithDateTime("signature class local Init error.");
                            tResultSet.ChannelResult = TestResult.Error;
                            OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Error);
                            OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Error);
                            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                        }
						#endregion
						break;
					case EnumSignMode.Client:	// クライアントモード
						#region クライアントを使用して、HSMより署名を取得(証明書の自動取得も含む)
                        
                        // Client mode: a search string is read from the file named by the
                        // resource, and GetCertificate returns the matches. Exactly one match is
                        // required; it is passed to Init along with HSM_SERVER_URI.
                        string inputParam = ClsBrileVia.ReadFile(Resources.CLIENT_SEARCH_STRING_FILE);
                        string[] outputParam = null;

                        bsCrypto.GetCertificate(inputParam, out outputParam);
                        if (outputParam != null && outputParam.Length == 1)
                        {
                            funcRet = bsCrypto.Init(ConfigurationSettings.AppSettings["HSM_SERVER_URI"], outputParam[0]);
                            if (funcRet == true)
                            {
                                // Unlike local mode, Sign here also receives makePublicKeyString
                                // for the key index and the PKCS1 value of EnumMechSha256RsaMode.
                                funcRet = bsCrypto.Sign(BsCalc.CalcHexStringToBytes(publicKeyModulus1), makePublicKeyString(1), BsCrypto.EnumMechSha256RsaMode.PKCS1, out signedData1);
                                if (funcRet == true)
                                {
                                    // A true return with null or empty output counts as Fail
                                    // without setting ChannelResult. Only a false return from Sign
                                    // counts as Error.
                                    if (signedData1 != null && signedData1.Length > 0)
                                    {
                                        strDebugOutPut = "";
                                        foreach (byte ba in signedData1)
                                        {
                                            strDebugOutPut += ba.ToString("X2");
                                        }
                                        OutputLogWithDateTime("signature data1 =" + strDebugOutPut);

                                        OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Pass);

                                        // 署名データ取得(二個目)
                                        funcRet = bsCrypto.Sign(BsCalc.CalcHexStringToBytes(publicKeyModulus2), makePublicKeyString(2), BsCrypto.EnumMechSha256RsaMode.PKCS1, out signedData2);
                                        if (funcRet == true)
                                        {
                                            if (signedData2 != null && signedData2.Length > 0)
                                            {
                                                strDebugOutPut = "";
                                                foreach (byte ba in signedData2)
                                                {
                                                    strDebugOutPut += ba.ToString("X2");
                                                }
                                                OutputLogWithDateTime("signature data2 =" + strDebugOutPut);

                                                OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Pass);
                                            }
                                            else
                                            {
                                                SequenceError(arrayPosition, 0, "409");
                                                OutputLogWithDateTime("signature class Client Sign2 empty.");
                                                OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Fail);
                                                Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                                            }
                                        }
                                        else
                                        {
                                            SequenceError(arrayPosition, 0, "409");
                                            OutputLogWithDateTime("signature class Client Sign2 error.");
                                            tResultSet.ChannelResult = TestResult.Error;
                                            OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Error);
                                            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                                        }
                                    }
                                    else
                                    {
                                        SequenceError(arrayPosition, 0, "409");
                                        OutputLogWithDateTime("signature class Client Sign1 empty.");
                                        OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Fail);
                                        Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                                    }
                                }
                                else
                                {
                                    SequenceError(arrayPosition, 0, "409");
                                    OutputLogWithDateTime("signature class Client Sign1 error.");
                                    tResultSet.ChannelResult = TestResult.Error;
                                    OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Error);
                                    Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                                }
                            }
                            else
                            {
                                SequenceError(arrayPosition, 0, "402");
                                OutputLogWithDateTime("signature class Client Init error.");
                                tResultSet.ChannelResult = TestResult.Error;
                                OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Error);
                                OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Error);
                                Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                            }
                        }
                        else if( outputParam != null && outputParam.Length > 1 )
                        {
                            // 複数の証明書が見つかった場合
                            SequenceError(arrayPosition, 0, "409");
                            OutputLogWithDateTime("signature class Client, Two or more certificatesDN exist.");
                            OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Fail);
                            OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Fail);
                            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                        }
                        else
                        {
                            // 取得エラー
                            SequenceError(arrayPosition, 0, "409");
                            // Reached when GetCertificate leaves outputParam null or returns an
                            // empty array.
                            OutputLogWithDateTime("signature class Client, CertificateDN is not found.");
                            OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Fail);
                            OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Fail);
                            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                        }
						#endregion
						break;
					case EnumSignMode.Server:	// サーバーモード
                        #region HSMより署名を取得

                        // Server mode does no certificate lookup: Init gets the configured URI
                        // with an empty second argument. The two Sign calls and their checks
                        // mirror the Client branch.
                        funcRet = bsCrypto.Init(ConfigurationSettings.AppSettings["HSM_SERVER_URI"], "");

                        if (funcRet == true)
                        {
                            funcRet = bsCrypto.Sign(BsCalc.CalcHexStringToBytes(publicKeyModulus1), makePublicKeyString(1), BsCrypto.EnumMechSha256RsaMode.PKCS1, out signedData1);
                            if (funcRet == true)
                            {
                                if (signedData1 != null && signedData1.Length > 0)
                                {
                                    strDebugOutPut = "";
                                    foreach (byte ba in signedData1)
                                    {
                                        strDebugOutPut += ba.ToString("X2");
                                    }
                                    OutputLogWithDateTime("signature data1 =" + strDebugOutPut);

                                    OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Pass);

                                    // 署名データ取得(二個目)
                                    funcRet = bsCrypto.Sign(BsCalc.CalcHexStringToBytes(publicKeyModulus2), makePublicKeyString(2), BsCrypto.EnumMechSha256RsaMode.PKCS1, out signedData2);
                                    if (funcRet == true)
                                    {
                                        if (signedData2 != null && signedData2.Length > 0)
                                        {
                                            strDebugOutPut = "";
                                            foreach (byte ba in signedData2)
                                            {
                                                strDebugOutPut += ba.ToString("X2");
                                            }
                                            OutputLogWithDateTime("signature data2 =" + strDebugOutPut);

                                            OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Pass);
                                        }
                                        else
                                        {
                                            SequenceError(arrayPosition, 0, "409");
                                            OutputLogWithDateTime("signature class Server Sign2 empty.");
                                            OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Fail);
                                            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                                        }
                                    }
                                    else
                                    {
                                        SequenceError(arrayPosition, 0, "409");
                                        OutputLogWithDateTime("signature class Server Sign2 error.");
                                        tResultSet.ChannelResult = TestResult.Error;
                                        OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Error);
                                        Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                                    }
                                }
                                else
                                {
                                    SequenceError(arrayPosition, 0, "409");
                                    OutputLogWithDateTime("signature class Server Sign1 empty.");
                                    OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Fail);
                                    Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                                }
                            }
                            else
                            {
                                SequenceError(arrayPosition, 0, "409");
                                OutputLogWithDateTime("signature class Server Sign1 error.");
                                tResultSet.ChannelResult = TestResult.Error;
                                OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Error);
                                Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                            }
                        }
                        else
                        {
                            SequenceError(arrayPosition, 0, "402");
                            OutputLogWithDateTime("signature class Server Init error.");
                            tResultSet.ChannelResult = TestResult.Error;
                            OtherThreadSetResultLabelValue(arrayPosition, 0, TestResult.Error);
                            OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Error);
                            Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
                        }

                        #endregion
                        break;
				}
			}
			#endregion
			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );

			++arrayPosition;
			#region サイン書き込み
			
			// サイン書き込み
			if( Program.clsMng.sequence.Sequence.WriteSign == false )
			{
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Skip );
				OutputLogWithDateTime( "write Signed Data skip." );
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
				// 署名値１
				if( writeSignedData( 1, signedData1, arrayPosition, 0 ) == true )
				{
					// Signature 1 is written from signedData1. Signature 2 is attempted only after
					// it succeeds, otherwise column 1 keeps its earlier label.
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Pass );

					// 署名値２
					if( writeSignedData( 2, signedData2, arrayPosition, 1 ) == true )
					{
						OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Pass );
					}
					else
					{
						OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Fail );
						Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
					}
				}
				else
				{
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Fail );
					Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
				}
			}
			#endregion
			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );

			++arrayPosition;

			#region サイン検証
			
			// サイン検証
			if( Program.clsMng.sequence.Sequence.ValidateSign == false )
			{
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Skip );
				OutputLogWithDateTime( "Verify Signature skip." );
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
				// 検証１
				if( VerifySignature( 1, arrayPosition, 0 ) == true )
				{
					// Verification takes only the key index and row, not the bytes. Key 2 is
					// verified only after key 1 passes.
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Pass );

					// 検証２
					if( VerifySignature( 2, arrayPosition, 1 ) == true )
					{
						OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Pass );
					}
					else
					{
						OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Fail );
						Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
					}
				}
				else
				{
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Fail );
					Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
				}
			}
			#endregion
			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );

			++arrayPosition;

			#region 記録文書送信

			// 記録文書送信
			if( Program.clsMng.sequence.Sequence.SendData == false )
			{
				// When mailing is skipped, no completion notice is sent to the device.
				OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Skip );
				OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Skip );
				OutputLogWithDateTime( "Send Data List skip." );
			}
			else if( Program.bsSystemStatus.TestingDiscript == TestingDiscript.Success )
			{
				// 記録文書確認
				OutputLogWithDateTime( clsXmlDataList.GetXmlString( ) );

				// The full XML is logged before validation. An invalid record fails both columns
				// with code 999, and no mail or completion notice is sent.
				if( validateXML( clsXmlDataList.xmlDoc ) == true )
				{
					string strXml;
					string mailSubject;
					
					// 記録文書を文字列で取得
					strXml = clsXmlDataList.GetXmlString( );
					// メール送信

					// メールIPアドレス１

					// メール送信件名作成
					mailSubject = makeMailSubject();
					// Per-route send timeout. A missing, empty or non-numeric value gives -1. For
					// example, "30000" gives 30000 and "abc" gives -1. The same variable is then
					// recomputed for route 2.
					int iSmtpSendTimeout;
					if( ConfigurationSettings.AppSettings["SMTP_SEND_TIMEOUT1"] != null && ConfigurationSettings.AppSettings["SMTP_SEND_TIMEOUT1"].Length > 0 )
					{
						if( false == int.TryParse( System.Configuration.ConfigurationSettings.AppSettings["SMTP_SEND_TIMEOUT1"], out iSmtpSendTimeout ) )
							iSmtpSendTimeout = -1;
					}
					else
						iSmtpSendTimeout = -1;
					// Route 1 uses the SMTP address and sender and recipient addresses with suffix
					// 1. Route 2 below repeats this with suffix 2, using the same subject and
					// body.
					bool blnResult1 = sendMail( System.Configuration.ConfigurationSettings.AppSettings["SMTP_IP_ADDRESS1"], 
						System.Configuration.ConfigurationSettings.AppSettings["FROM_MAIL_ADDRESS1"],
						System.Configuration.ConfigurationSettings.AppSettings["TO_MAIL_ADDRESS1"],
						mailSubject, strXml, iSmtpSendTimeout );
					
					// メール送信確認
					if( blnResult1 == true )
					{
						OutputLogWithDateTime( "send DataList1 success." );
						OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Pass );
					}
					else
					{
						// 不明な異常動作が発生した時は、シーケンスを異常終了する。 
						SequenceError( arrayPosition, 0, "511" );
						// A failed route marks its own column Error but leaves TestingDiscript
						// alone. The overall result is decided only after both attempts.
						OutputLogWithDateTime( "send DataList1 error." );
						OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Error );
					}

					// メールIPアドレス２
					if( ConfigurationSettings.AppSettings["SMTP_SEND_TIMEOUT2"] != null && ConfigurationSettings.AppSettings["SMTP_SEND_TIMEOUT2"].Length > 0 )
					{
						if( false == int.TryParse( System.Configuration.ConfigurationSettings.AppSettings["SMTP_SEND_TIMEOUT2"], out iSmtpSendTimeout ) )
							iSmtpSendTimeout = -1;
					}
					else
						iSmtpSendTimeout = -1;
					bool blnResult2 = sendMail( System.Configuration.ConfigurationSettings.AppSettings["SMTP_IP_ADDRESS2"], 
						System.Configuration.ConfigurationSettings.AppSettings["FROM_MAIL_ADDRESS2"],
						System.Configuration.ConfigurationSettings.AppSettings["TO_MAIL_ADDRESS2"],
						mailSubject, strXml, iSmtpSendTimeout );
					
					// メール送信確認
					if( blnResult2 == true )
					{
						OutputLogWithDateTime( "send DataList2 success." );
						OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Pass );
					}
					else
					{
						// 不明な異常動作が発生した時は、シーケンスを異常終了する。 
						SequenceError(arrayPosition, 0, "511");
						OutputLogWithDateTime("send DataList2 error.");
						OtherThreadSetResultLabelValue(arrayPosition, 1, TestResult.Error);
					}

					// The channel fails only when both routes fail; the completion notice is then
					// sent with 1. Any success sends it with 0. For example, route 1 fails and
					// route 2 succeeds: notice 0 is sent, column 0 stays Error, and status stays
					// Success unless the notice fails.
					if( blnResult1 == false && blnResult2 == false )
					{
						OutputLogWithDateTime( "send DataList error." );
						
						// ○R捨出力
						if( sendDataListComplete( 1, arrayPosition ) == true )
						{
							OutputLogWithDateTime( "send DataList Complete Notification success." );
						}
						else
						{
							OutputLogWithDateTime( "send DataList Complete Notification error." );
						}
						// Set whether or not the notice was delivered, since both mails failed.
						Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
					}
					else
					{
						// ○入出力
						if( sendDataListComplete( 0, arrayPosition ) == true )
						{
							OutputLogWithDateTime( "send DataList Complete Notification success." );   
						}
						else
						{
							OutputLogWithDateTime( "send DataList Complete Notification error." );
							OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Fail );
							// Overwrites column 0's label with Fail, even if route 1 succeeded,
							// and fails the channel.
							Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
						}
					}
					
				}
				else
				{
					// 不明な異常動作が発生した時は、シーケンスを異常終了する。 
					SequenceError( arrayPosition, 0, "999" );
					OtherThreadSetResultLabelValue( arrayPosition, 0, TestResult.Fail );
					OtherThreadSetResultLabelValue( arrayPosition, 1, TestResult.Fail );
					Program.bsSystemStatus.TestingDiscript = TestingDiscript.Failure;
				}
			}

			#endregion
			// Final time refresh before teardown.
			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );
			
			// TCP切断
			if( clsBsTCP == null )
			{
				OutputLogWithDateTime( "TCP connection null." );
			}
			else
			{
				// Disconnect runs on every call, whatever the flags or status. A Stop failure logs
				// and reports code 111 on row 8 but changes neither status nor ChannelResult.
				if( clsBsTCP.Stop() == true )
				{
					OutputLogWithDateTime( "TCP disconnect success.");
				}
				else
				{
					// 不明な異常動作が発生した時は、シーケンスを異常終了する。 
					SequenceError( arrayPosition, 0, "111" );
					OutputLogWithDateTime( "TCP disconnect error." );
				}
			}

			// Last elapsed-time update; the system state is then set to Finish on every path,
			// including failed runs.
			AsyncWriteFormControlText( "lblProcessTime", classEvneLor.GetPassedProcessFormatedTime() );

			// 終了状態設定
			Program.bsSystemStatus.State = EnumSystemState.Finish;

			// The row labels and TestingDiscript carry the detailed outcome; this struct carries
			// only what was assigned above.
			return tResultSet;
		}

        /// <summary>
        /// Overload that forwards to the four-argument readCTRInformation with 0 as the last
        /// argument.
        /// </summary>
        bool readCTRInformation(EnumCtrCommands_BS_F_W enumName, out string outputString, int iIndex)
        {
            return readCTRInformation(enumName, out outputString, iIndex, 0);
        }
		#endregion
		#endregion
	}
}
