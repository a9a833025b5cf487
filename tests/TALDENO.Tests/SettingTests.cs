/*
 * Tests of settings objects: the sequence checksum, and the choice of the next free numbered file
 * name in a settings folder.
 */
using System.IO;
using Xunit;

namespace TALDENO.Tests
{
    public class SettingTests
    {
        [Fact]
        public void CrcFollowsTheContentNotTheFileNames()
        {
            SettingSequenceW sequence = new SettingSequenceW();
            // A fresh sequence's checksum is four uppercase hex digits.
            string crc = sequence.calcCrc();
            Assert.Matches("^[0-9A-F]{4}$", crc);

            sequence.fileName = "01.seq";
            sequence.CRC = "ABCD";
            // Changing the file name and the stored CRC leaves the computed checksum unchanged,
            // and calcCrc does not overwrite either field.
            Assert.Equal(crc, sequence.calcCrc());
            Assert.Equal("01.seq", sequence.fileName);
            Assert.Equal("ABCD", sequence.CRC);

            sequence.Sequence.SendData = true;
            Assert.NotEqual(crc, sequence.calcCrc());
        }

        [Fact]
        public void GetNextFileNameSkipsTakenNames()
        {
            using (Station station = new Station())
            {
                SettingApplicationW application = new SettingApplicationW();
                string dir = @".\Setting\CN";

                // The shipped folder holds M1_00.grp and 00.sys, so the next free number is 01.
                // With no M2_ file, numbering starts at 00.
                Assert.Equal("M1_01.grp", application.getNextFileName(dir, "grp", "M1_"));
                Assert.Equal("M2_00.grp", application.getNextFileName(dir, "grp", "M2_"));
                Assert.Equal("01.sys", application.getNextFileName(dir, "sys", ""));

                File.WriteAllText(Path.Combine(station.Dir, "Setting", "CN", "M1_01.grp"), "");
                // Once M1_01.grp exists, the next name moves on to M1_02.grp.
                Assert.Equal("M1_02.grp", application.getNextFileName(dir, "grp", "M1_"));
            }
        }
    }
}
