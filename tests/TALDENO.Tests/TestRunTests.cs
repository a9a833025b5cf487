using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelreTra;
using Xunit;

namespace TALDENO.Tests
{
    /// <summary>
    /// Start Test as the operator presses it: FormMain.btnStartTest_Click against the device
    /// stand-in (stubs/device), or with no device at all.
    /// </summary>
    public class TestRunTests
    {
        private static string LogDir(Station station)
        {
            return Path.Combine(station.Dir, "Log", DateTime.Now.ToString("yyyyMMdd"));
        }

        private static string[] SummaryRow(Station station)
        {
            string csv = Directory.GetFiles(LogDir(station), "*.csv").Single();
            string[] lines = File.ReadAllLines(csv);
            Assert.StartsWith("Software Version,", lines[0]);
            return lines.Last().Split(',');
        }

        private static string Text(Form form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void FullRunAgainstTheDevicePassesAndIsLogged()
        {
            string output = Path.GetDirectoryName(typeof(TestRunTests).Assembly.Location);
            List<string> device = new List<string>();
            Process process = Process.Start(new ProcessStartInfo("mono", "Device.exe Device.txt key1=SignKey1.xml key2=SignKey2.xml")
            {
                WorkingDirectory = output,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (s, e) => { lock (device) device.Add(e.Data); };
            process.BeginOutputReadLine();
            try
            {
                using (Station station = new Station())
                {
                    FormMain form = Station.OpenMainWindow();
                    form.btnStartTest_Click(null, EventArgs.Empty);

                    Assert.Equal("OK", Text(form, "lblResult"));
                    Assert.Equal("1", Text(form, "lblTestCountOK"));
                    SettingApplicationW saved = Program.clsMngApp.read<SettingApplicationW>(Program.clsMngApp.settingApplicationFilePath);
                    Assert.Equal(1, saved.ExecuteTestCount.TOTAL);
                    Assert.Equal(1, saved.ExecuteTestCount.OK);

                    string[] row = SummaryRow(station);
                    Assert.Equal("OK", row[4]);
                    Assert.Equal(Program.clsMng.sequence.CRC, row[9]);
                    Assert.Equal(new[] { "JPN00100000", "0A1B2C3D4E5F", "Nut", "1.0.0" }, row.Skip(15).Take(4));
                    Assert.Equal("0", row[21]);
                    Assert.Single(Directory.GetFiles(LogDir(station), "*_JPN00100000_*.log"));
                    form.Close();
                }
                lock (device)
                {
                    Assert.Contains("comment=TRACE COMMENT#" + DateTime.Now.ToString("yyyy/MM/dd"), device);
                    Assert.Contains("verify1=OK", device);
                    Assert.Contains("verify2=OK", device);
                }
            }
            finally
            {
                process.Kill();
            }
        }

        [Fact]
        public void NoDeviceEndsInErrorWithTheConnectCode()
        {
            using (Station station = new Station())
            {
                FormMain form = Station.OpenMainWindow();
                form.btnStartTest_Click(null, EventArgs.Empty);

                Assert.Equal("ERROR", Text(form, "lblResult"));
                Assert.Equal(1, Program.clsMngApp.application.ExecuteTestCount.ERROR);
                string[] row = SummaryRow(station);
                Assert.Equal("ERROR", row[4]);
                Assert.Equal("1", row[21]);
                Assert.Equal("95020212", row[22]);
                form.Close();
            }
        }

        [Fact]
        public void BarcodeNeedsItsCheckDigitAndARangeOfTheMasterFile()
        {
            using (new Station())
            {
                LordeFen lordeFen = new LordeFen();
                Assert.True(lordeFen.IsCorrectBarcode("JPN001000122", @".\SerialMaster.csv"));
                Assert.False(lordeFen.IsCorrectBarcode("JPN001000123", @".\SerialMaster.csv"));
                Assert.False(lordeFen.IsCorrectBarcode("JPN003000120", @".\SerialMaster.csv"));
                Assert.False(lordeFen.IsCorrectBarcode("JP-001000122", @".\SerialMaster.csv"));
                Assert.True(lordeFen.IsCorrectBarcode("JPN003000120", @".\NoMaster.csv"));
            }
        }
    }
}
