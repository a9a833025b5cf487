using System;
using System.Globalization;
using System.Text;
using VelreTra.BsDefine;

namespace VelreTra
{
    /// <summary>
    /// Frame calculations of the device protocol. A frame is [checksum 2][code 4][length 2][data],
    /// all ASCII hex except the data; the checksum covers everything after it.
    /// </summary>
    public class BsCalc
    {
        private const int CHECKSUM_LENGTH = 2;
        private const int CODE_LENGTH = 4;
        private const int DATA_LENGTH_LENGTH = 2;

        /// <summary>
        /// 1バイト毎の加算値の下位8bitを2桁の16進文字列で返す
        /// </summary>
        public static string CalcCheckSum(string str)
        {
            int sum = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(str))
            {
                sum += b;
            }
            return (sum & 0xFF).ToString("X2");
        }

        /// <summary>
        /// 応答フレームを検査し、データ部を返す
        /// </summary>
        /// <param name="code">送信したコマンドコード(4桁)</param>
        /// <param name="response">受信した応答</param>
        /// <param name="data">データ部(先頭2桁が製品側の結果)</param>
        public static EnumResultStatusCode_BS_F_W CalcCheckResponse(string code, string response, out string data)
        {
            data = "";
            // SendAndWait answers an empty string when nothing came back in time.
            if (response == null || response.Length == 0)
            {
                return EnumResultStatusCode_BS_F_W.TimeOut;
            }
            if (response.Length < CHECKSUM_LENGTH + CODE_LENGTH + DATA_LENGTH_LENGTH)
            {
                return EnumResultStatusCode_BS_F_W.OtherError;
            }

            string body = response.Substring(CHECKSUM_LENGTH);
            if (string.Compare(response.Substring(0, CHECKSUM_LENGTH), CalcCheckSum(body), true) != 0)
            {
                return EnumResultStatusCode_BS_F_W.SumCheckError;
            }
            if (string.Compare(body.Substring(0, CODE_LENGTH), code, true) != 0)
            {
                return EnumResultStatusCode_BS_F_W.ResponseError;
            }
            int length;
            if (!int.TryParse(body.Substring(CODE_LENGTH, DATA_LENGTH_LENGTH), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out length))
            {
                return EnumResultStatusCode_BS_F_W.OtherError;
            }
            if (body.Length - CODE_LENGTH - DATA_LENGTH_LENGTH != length)
            {
                return EnumResultStatusCode_BS_F_W.ResponseError;
            }

            data = body.Substring(CODE_LENGTH + DATA_LENGTH_LENGTH);
            return EnumResultStatusCode_BS_F_W.Success;
        }

        /// <summary>
        /// "0A1B" => { 0x0A, 0x1B }
        /// </summary>
        public static byte[] CalcHexStringToBytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
