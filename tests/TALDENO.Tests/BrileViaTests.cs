using Xunit;
using ZenneLin;

namespace TALDENO.Tests
{
    public class BrileViaTests
    {
        [Fact]
        public void GetMacAddressWithoutNeighbourEntryGivesTheErrorText()
        {
            string mac;
            Assert.False(BrileVia.GetMacAddress("127.0.0.1", out mac));
            Assert.Equal("get macAddrss error.", mac);
        }
    }
}
