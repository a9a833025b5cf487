/*
 * Exercises BrileVia's helpers one by one: MAC lookup, file reading, folder making, null
 * conversion, the M10W31 check digit, paths and sound playback on bad input. The file tests run
 * inside a Station scope and use relative paths.
 */
using System;
using System.IO;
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
            // Loopback has no neighbour entry, so the lookup fails and the out value holds the
            // error text instead of a MAC.
            Assert.False(BrileVia.GetMacAddress("127.0.0.1", out mac));
            Assert.Equal("get macAddrss error.", mac);
        }

        [Fact]
        public void ReadFileGivesTheTrimmedTextAndEmptyForAMissingFile()
        {
            using (new Station())
            {
                // The leading spaces and the CR LF show that ReadFile trims both ends; a missing
                // file gives an empty string rather than an exception.
                File.WriteAllText("read.txt", "  101\r\n");
                BrileVia utility = new BrileVia();
                Assert.Equal("101", utility.ReadFile(@".\read.txt"));
                Assert.Equal("", utility.ReadFile(@".\none.txt"));
            }
        }

        [Fact]
        public void MakeFolderMakesTheMissingParents()
        {
            using (new Station())
            {
                new BrileVia().MakeFolder(@".\Data\20240101");
                Assert.True(Directory.Exists(Path.Combine("Data", "20240101")));
            }
        }

        [Fact]
        public void ConvertNulltoStringChangesOnlyNull()
        {
            BrileVia utility = new BrileVia();
            Assert.Equal("", utility.ConvertNulltoString(null));
            Assert.Equal("abc", utility.ConvertNulltoString("abc"));
        }

        [Fact]
        public void M10W31AcceptsTheRightCheckDigitAndRefusesAChangedDigit()
        {
            // 8*3 + 7 + 6*3 + 5 + 4*3 + 3 + 2*3 + 1 = 76, check digit 10 - 6 = 4
            Assert.True(BrileVia.M10W31("123456784"));
            // Changing the 8 to 9 makes its term 27 and the sum 79, which needs check digit 1, so
            // the 4 fails; the next line changes only the check digit.
            Assert.False(BrileVia.M10W31("123456794"));
            Assert.False(BrileVia.M10W31("123456785"));
        }

        [Fact]
        public void M10W31WantsZeroWhenTheSumIsAMultipleOfTen()
        {
            // 6*3 + 7 + 6*3 + 5 + 4*3 + 3 + 2*3 + 1 = 70
            Assert.True(BrileVia.M10W31("123456760"));
            // A sum of 70 needs check digit 0, not 10, so only a final 0 passes.
            Assert.False(BrileVia.M10W31("123456761"));
        }

        [Fact]
        public void AppPathIsTheProgramFolderAndFileNameTheLastPart()
        {
            Assert.True(File.Exists(Path.Combine(BrileVia.GetAppPath(), "TALDENO.exe")));
            Assert.Equal("00.sys", BrileVia.GetFileName(@".\Setting\CN\00.sys"));
        }

        [Fact]
        public void PlaySoundRaisesNothingForABadFile()
        {
            BrileVia.PlaySound(null);
            // A fresh Guid names a .wav that does not exist; the test passes only if neither call
            // throws.
            BrileVia.PlaySound(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav"));
        }
    }
}
