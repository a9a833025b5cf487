/*
 * Checks error codes and their messages as read from the file that MESSAGE_FILE names. That field
 * is static, so it is set before any lookup.
 */
using System.IO;
using VelreTra;
using Xunit;

namespace TALDENO.Tests
{
    public class BsErrorCodeTests
    {
        [Fact]
        public void CodeAndMessageComeFromTheShippedMessageFile()
        {
            using (Station station = new Station())
            {
                BsErrorCode.MESSAGE_FILE = Path.Combine(station.Dir, "Message.txt");

                // The code is the prefix, then the first number in two digits, the second in one,
                // then the three-character code: 95 + 02 + 0 + 212 gives 95020212. In the same
                // way, 95 + 08 + 1 + 000 has no entry in the file and gets the Undefined text.
                Assert.Equal("95020212", BsErrorCode.GetErrorCode("95", 2, 0, "212"));
                Assert.Equal("[95020212] Device connect time out.", BsErrorCode.GetErrorMessage("95", 2, 0, "212"));
                Assert.Equal("[95081000] Undefined error.", BsErrorCode.GetErrorMessage("95", 8, 1, "000"));

                // every code the sequence raises has its message
                foreach (string code in new[] { "111", "121", "122", "123", "129", "212", "402", "409", "511", "999" })
                {
                    Assert.DoesNotContain("Undefined", BsErrorCode.GetErrorMessage("95", 0, 0, code));
                }
            }
        }
    }
}
