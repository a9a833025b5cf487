using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

using ZenneLin;

using System.Diagnostics;

namespace VelreTra
{
    public class BsTCP : CalteviaTCP
    {
        private const int SEND_BUFFER_SIZE = 522;
        private const int READ_BUFFER_SIZE = 522;
        private const int READ_TIMEOUT = 10000;

        // [Info]:コンストラクタ
        public BsTCP()
            : base()
        {
            // Replaces the base buffers, so the sizes here are the ones that count.
            ReadBuffer = new byte[READ_BUFFER_SIZE];
            SendBuffer = new byte[SEND_BUFFER_SIZE];

            _WAITING_TIME_BEFORE_RECEIVED = 0;

            clearSendBuffer();
            clearReadBuffer();
        }

        //***************************************************
        // Interface
        private int _WAITING_TIME_BEFORE_RECEIVED;              // [interface]:送信～処理の受理を待つ時間 [ms]
        public int WAITING_TIME_BEFORE_RECEIVED
        {
            get { return _WAITING_TIME_BEFORE_RECEIVED; }
            set { _WAITING_TIME_BEFORE_RECEIVED = value; }
        }

        //***************************************************
        // Method

        //[method]
        //  機能:
        //  送って受信する/ブロックモード
        //  [comand]を[response]へ、一回で受け取る、受信完了までブロッキングする
        //
        //  引数 :
        //      command     ASCII文字列で[CheckSum][TerminationCode]付を指定
        //      response    受信したASCIIな文字列を返す
        //  戻り値 :
        //      true    正常終了
        //      false   通信エラー
        //
        private bool SendAndWait(string command, out string response)
        {
            response = "";
            Encoding ascii = Encoding.ASCII;

            // 送信
            clearSendBuffer();
            // GetBytes hands back a new array sized to the command, so SendBuffer no longer holds
            // 522 bytes and the clear before it has no effect.
            this.SendBuffer = ascii.GetBytes(command);
            try
            {
                this.nwStream.Write(
                    this.SendBuffer,
                    0,
                    this.SendBuffer.Length
                );
                this.nwStream.Flush();
            }
            catch (System.NullReferenceException)
            {
                // nwStream stays null until a client has connected, so sending before then lands
                // here.
                System.Diagnostics.Debug.WriteLine("nsの準備ができていません\n");
                return false;
            }
            catch (IOException)
            {
                System.Diagnostics.Debug.WriteLine("IOExceptionが発生しました。再スタートして下さい。\n");
                return false;
            }

            // 送ったASCII文字列が速答の場合、即受信を試みて（ブロック）しまう可能性がある。
            // 処理の受け取りを待つ
            Thread.Sleep(this.WAITING_TIME_BEFORE_RECEIVED);

            // 受信(ブロック)、ブロック解除後で、
            //      IOException : 受信タイムアウト
            //      0バイト受信 : 相手が切断、受信未完了
            //      それ以外 : 受信完了
            try
            {
                // After 10000 ms with no data, Read throws IOException, which is reported as
                // false.
                nwStream.ReadTimeout = READ_TIMEOUT;
                clearReadBuffer();
                // Reads until the whole frame is in, however it is split: the 8 characters
                // [checksum 2][code 4][length 2], then the data of that hex length (at most 255,
                // so the frame fits the buffer). A length that is not hex ends the frame there,
                // for CalcCheckResponse to refuse. If the peer closes first, false is returned.
                int n = 0, iLength = 8, iDataLength, iRead;
                while (n < iLength)
                {
                    if ((iRead = nwStream.Read(ReadBuffer, n, iLength - n)) == 0) return false;
                    n += iRead;
                    if (n == 8 && int.TryParse(ascii.GetString(ReadBuffer, 6, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out iDataLength)) iLength += iDataLength;
                }
                response = ascii.GetString(ReadBuffer, 0, n);
                return true;
            }
            catch (IOException e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                System.Diagnostics.Debug.WriteLine("受信タイムアウト\n");
                return false;
            }
        }

        //[method]
        //  機能 :
        //  キャラクタ[string str_cmd]を
        //  送って受信             String.Write(byte[], 0, CWD_CMD.Length);
        //  受信して返す：         String.Read(readbuf, 0, CWD_CMD.Length))
        //  [ckecksum]/[terminationCode]を自動付加
        //  [checksum]が正しいかのチェックは[response]を見るユーザー側
        //
        //  戻り値：
        //      false : 通信エラー受信せず
        //
        public bool SimpleSend(string str_cmd, out string response)
        {
            // チェックサム作成
            // netで送るバイトに変換
            // CR_LFまで
            string cmd = BsCalc.CalcCheckSum(str_cmd) + str_cmd;

            return SendAndWait(cmd, out response);
        }
    }
}
