/*
 * Checks how BsCalc builds checksums and how CalcCheckResponse sorts a device reply, always
 * against the expected code 0101, into Success, TimeOut, SumCheckError, ResponseError or
 * OtherError.
 */
using VelreTra;
using VelreTra.BsDefine;
using Xunit;

namespace TALDENO.Tests
{
    /// <summary>
    /// Device frames: [checksum 2][code 4][length 2][data]
    /// </summary>
    public class BsCalcTests
    {
        private static string Frame(string code, string data)
        {
            // The length field is the data's character count as two upper-case hex digits.
            // Frame("0101", "002") gives the body 010103002, whose characters sum to 439 = 0x1B7,
            // so the frame is B7010103002.
            string body = code + data.Length.ToString("X2") + data;
            return BsCalc.CalcCheckSum(body) + body;
        }

        private static EnumResultStatusCode_BS_F_W Check(string response, out string data)
        {
            return BsCalc.CalcCheckResponse("0101", response, out data);
        }

        [Fact]
        public void CheckSumIsTheLowByteOfTheCharacterSum()
        {
            // '0' x4 + '1' x2 = 290 = 0x122
            Assert.Equal("22", BsCalc.CalcCheckSum("010100"));
            Assert.Equal("00", BsCalc.CalcCheckSum(""));
        }

        [Fact]
        public void GoodReplyGivesItsData()
        {
            string data;
            Assert.Equal(EnumResultStatusCode_BS_F_W.Success, Check(Frame("0101", "002"), out data));
            Assert.Equal("002", data);
        }

        [Fact]
        public void EmptyReplyIsTimeOut()
        {
            string data;
            Assert.Equal(EnumResultStatusCode_BS_F_W.TimeOut, Check("", out data));
            Assert.Equal("", data);
        }

        [Fact]
        public void ChangedCharacterIsSumCheckError()
        {
            string frame = Frame("0101", "002");
            string data;
            // Replacing the last data digit 2 with 3 raises the character sum by one while the
            // checksum B7 stays the same, so the two no longer agree.
            Assert.Equal(EnumResultStatusCode_BS_F_W.SumCheckError, Check(frame.Substring(0, frame.Length - 1) + "3", out data));
        }

        [Fact]
        public void OtherCodeOrWrongLengthIsResponseError()
        {
            string data;
            Assert.Equal(EnumResultStatusCode_BS_F_W.ResponseError, Check(Frame("0102", "002"), out data));
            // The length field says 5 but only 3 data characters follow. The checksum is right, so
            // the reply counts as a response error and no data comes back.
            string body = "0101" + "05" + "002";
            Assert.Equal(EnumResultStatusCode_BS_F_W.ResponseError, Check(BsCalc.CalcCheckSum(body) + body, out data));
            Assert.Equal("", data);
        }

        [Fact]
        public void ShortOrUnreadableFrameIsOtherError()
        {
            string data;
            // Four characters cannot hold checksum, code and length, which take eight, and ZZ
            // below is not a hex length; both cases give OtherError.
            Assert.Equal(EnumResultStatusCode_BS_F_W.OtherError, Check("0101", out data));
            string body = "0101" + "ZZ" + "002";
            Assert.Equal(EnumResultStatusCode_BS_F_W.OtherError, Check(BsCalc.CalcCheckSum(body) + body, out data));
        }

        [Fact]
        public void HexStringBecomesBytes()
        {
            // Lower-case hex digits parse the same as upper-case ones.
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, BsCalc.CalcHexStringToBytes("0A1bFF"));
        }
    }
}
