/*
 * End-to-end runs of the Start Test button against helper programs started under mono from the
 * test output folder: a device program, an HSM signing server and, for mail, python3 aiosmtpd SMTP
 * servers on loopback addresses. Each test opens the main window over a fresh Station folder and
 * calls btnStartTest_Click. It then checks the result label, the result table cells, the counters,
 * the summary CSV and log in the day's Log folder, and the lines the helpers printed. Helper
 * processes are killed in finally blocks so a failed assert leaves none running. Tests that change
 * the user certificate store or the config file restore them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using VelreTra;
using Xunit;
using ZenneLin;

namespace TALDENO.Tests
{
    /// <summary>
    /// Start Test as the operator presses it: FormMain.btnStartTest_Click against the device
    /// stand-in (stubs/device) and the HSM stand-in (stubs/hsm), or with no device at all.
    /// </summary>
    public class TestRunTests
    {
        /// <summary>
        /// The run writes its logs under Log, in a folder named by today's date in yyyyMMdd form.
        /// </summary>
        private static string LogDir(Station station)
        {
            return Path.Combine(station.Dir, "Log", DateTime.Now.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// Expects exactly one CSV in the day's folder, whose first line is the header. The last
        /// line, the latest run's row, is returned split at commas.
        /// </summary>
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

        /// <summary>
        /// Starts a stand-in of the test output folder; its output lines are collected in lines.
        /// </summary>
        private static Process StartStandIn(string arguments, List<string> lines)
        {
            // Helper executables and their data files are looked up in the folder that holds the
            // test assembly.
            string output = Path.GetDirectoryName(typeof(TestRunTests).Assembly.Location);
            Process process = Process.Start(new ProcessStartInfo("mono", arguments)
            {
                WorkingDirectory = output,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Output lines arrive on another thread, so every add locks the list and every reader
            // locks it too. The last event carries null Data to mark the end of the stream, which
            // is why later searches skip null.
            process.OutputDataReceived += (s, e) => { lock (lines) lines.Add(e.Data); };
            // Asynchronous reading starts only after the handler is attached, so no line arrives
            // without one.
            process.BeginOutputReadLine();
            return process;
        }

        /// <summary>
        /// The device stand-in, its printed lines gathered in device.
        /// </summary>
        private static Process StartDevice(List<string> device)
        {
            // The device program gets its data file and the two key files, named key1 and key2.
            return StartStandIn("Device.exe Device.txt key1=SignKey1.xml key2=SignKey2.xml", device);
        }

        /// <summary>
        /// The HSM stand-in on the host and port of HSM_SERVER_URI, holding the given label=keyfile
        /// keys, its printed requests gathered in hsm.
        /// </summary>
        private static Process StartHsm(string keys, List<string> hsm)
        {
            // Host and port are taken from the HSM_SERVER_URI app setting, so the server listens
            // at that address.
            Uri hsmUri = new Uri(ConfigurationSettings.AppSettings["HSM_SERVER_URI"]);
            return StartStandIn("Hsm.exe " + hsmUri.Host + " " + hsmUri.Port + " " + keys, hsm);
        }

        [Fact]
        public void FullRunAgainstTheDevicePassesAndIsLogged()
        {
            List<string> device = new List<string>();
            // The device process outlives the Station and is killed in finally, even when an
            // assert fails.
            Process process = StartDevice(device);
            try
            {
                using (Station station = new Station())
                {
                    FormMain form = Station.OpenMainWindow();
                    // the busy lamps are stepped on the window's own thread
                    List<bool> lampStepsOffThread = new List<bool>();
                    // Each color change of the first busy lamp records whether it happened off the
                    // window's thread. A true entry would mean the lamp was stepped from another
                    // thread.
                    form.Controls.Find("lblFlasher01", true)[0].BackColorChanged += (s, e) => { lock (lampStepsOffThread) lampStepsOffThread.Add(form.InvokeRequired); };
                    // The handler is called directly, as if clicked. The asserts below assume the
                    // run has finished when it returns.
                    form.btnStartTest_Click(null, EventArgs.Empty);

                    Assert.Equal("OK", Text(form, "lblResult"));
                    Assert.Equal("1", Text(form, "lblTestCountOK"));
                    lock (lampStepsOffThread)
                    {
                        Assert.NotEmpty(lampStepsOffThread);
                        Assert.DoesNotContain(true, lampStepsOffThread);
                    }
                    // The counters must also be saved to the application file, not only held in
                    // memory.
                    SettingApplicationW saved = Program.clsMngApp.read<SettingApplicationW>(Program.clsMngApp.settingApplicationFilePath);
                    Assert.Equal(1, saved.ExecuteTestCount.TOTAL);
                    Assert.Equal(1, saved.ExecuteTestCount.OK);

                    // The row is checked by column index: 4 is the result, 9 the sequence CRC and
                    // 15 to 18 values from the device. Column 21 is expected to be 0 here and 1
                    // after a run with no device.
                    string[] row = SummaryRow(station);
                    Assert.Equal("OK", row[4]);
                    Assert.Equal(Program.clsMng.sequence.CRC, row[9]);
                    Assert.Equal(new[] { "JPN00100000", "0A1B2C3D4E5F", "Nut", "1.0.0" }, row.Skip(15).Take(4));
                    Assert.Equal("0", row[21]);
                    // The per-run log file name carries the serial number between underscores.
                    Assert.Single(Directory.GetFiles(LogDir(station), "*_JPN00100000_*.log"));
                    form.Close();
                }
                lock (device)
                {
                    // The device should have received the comment with today's date appended after
                    // #.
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

        /// <summary>
        /// An SMTP server (Debian's python3-aiosmtpd) on address:25 that keeps each mail under dir/new.
        /// </summary>
        private static Process StartMailServer(string address, string dir)
        {
            // -n keeps aiosmtpd from switching user, -l sets the listen address, and -c with the
            // Mailbox handler stores each received message as a file in a maildir at dir.
            Process process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l " + address + ":25 -c aiosmtpd.handlers.Mailbox " + dir) { UseShellExecute = false });
            // Waits for the port to accept connections, up to 100 tries 100 ms apart, about 10
            // seconds. If it never does, the process is returned anyway and the test fails later.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient(address, 25).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            return process;
        }

        /// <summary>
        /// The bodies of the mails the server on dir holds: each from its XML declaration on.
        /// </summary>
        private static string[] Mails(string dir)
        {
            // The maildir puts delivered mail under new, and the headers before the XML
            // declaration are cut off. A mail with no declaration would make IndexOf return -1 and
            // Substring throw.
            return Directory.GetFiles(Path.Combine(dir, "new")).Select(File.ReadAllText).Select(m => m.Substring(m.IndexOf("<?xml"))).ToArray();
        }

        /// <summary>
        /// The two cells of a result row, e.g. 6 signing (Key1, Key2) or 9 data list (Route1, Route2).
        /// </summary>
        private static string[] Cells(FormMain form, int row)
        {
            // Columns 2 and 3 of the result table hold the two cells of a row.
            TableLayoutPanel table = (TableLayoutPanel)form.Controls.Find("tlpResultStatus", true)[0];
            return new[] { table.GetControlFromPosition(2, row).Text, table.GetControlFromPosition(3, row).Text };
        }

        [Fact]
        public void FullRunMailsTheValidDataListOverBothRoutes()
        {
            List<string> device = new List<string>();
            Process process = StartDevice(device);
            using (Station station = new Station())
            {
                Process mail1 = StartMailServer("127.0.0.5", Path.Combine(station.Dir, "mail1"));
                Process mail2 = StartMailServer("127.0.0.6", Path.Combine(station.Dir, "mail2"));
                try
                {
                    FormMain form = Station.OpenMainWindow();
                    // Sending the data list is turned on in the loaded settings in memory only,
                    // for this run.
                    Program.clsMng.sequence.Sequence.SendData = true;
                    form.btnStartTest_Click(null, EventArgs.Empty);

                    Assert.Equal("OK", Text(form, "lblResult"));
                    Assert.Equal(new[] { "OK", "OK" }, Cells(form, 9));
                    string body = Mails(Path.Combine(station.Dir, "mail1")).Single();
                    // Both routes must carry the same body.
                    Assert.Equal(body, Mails(Path.Combine(station.Dir, "mail2")).Single());

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(body);
                    // The body is validated against the three schemas in the station's Schema
                    // folder, and any validation message fails the test.
                    foreach (string xsd in new[] { "cardboard", "product", "manufacturer" }) doc.Schemas.Add(null, Path.Combine(station.Dir, "Schema", xsd + ".xsd"));
                    doc.Validate((s, e) => Assert.Fail(e.Message));
                    // The fields are joined with | so they can be compared in one assert. Each is
                    // the first element with that tag name, and the comment carries today's date,
                    // as the device's does.
                    Assert.Equal("JPN00100000|0123456789ABCDEF|JPN|101|TALDENO|" + Environment.MachineName + "|TRACE COMMENT#" + DateTime.Now.ToString("yyyy/MM/dd"),
                        string.Join("|", new[] { "prd:serialNumber", "prd:deviceid", "prd:systemMenuRegion", "npe:lineNumber", "npe:testerName", "npe:jigId", "npe:comment" }.Select(n => doc.GetElementsByTagName(n)[0].InnerText)));
                    Assert.Contains("prd:nupVersion=\"35\" prd:cupVersion=\"11.2.0-35J\"", body);
                    Assert.Contains("prd:titleid=\"000400000F700000\" prd:productCode=\"CTR-N-HXXJ\" prd:ciaVersion=\"0\"", body);
                    // Two application entries are expected in the data list.
                    Assert.Equal(2, doc.GetElementsByTagName("prd:application").Count);
                    Assert.Contains("prd:name=\"WIFI\" prd:macAddress=\"0A1B2C3D4E60\"", body);
                    form.Close();
                }
                finally
                {
                    mail1.Kill();
                    mail2.Kill();
                    process.Kill();
                }
            }
            // Checked after the processes are killed; the device is expected to have been sent
            // notice=00.
            lock (device) Assert.Contains("notice=00", device);
        }

        [Fact]
        public void OneRouteDownStillPassesAndBothDownFailsWithNotice1()
        {
            List<string> device = new List<string>();
            Process process = StartDevice(device);
            using (Station station = new Station())
            {
                // Only the first route's server runs, so route 2 cannot connect.
                Process mail1 = StartMailServer("127.0.0.5", Path.Combine(station.Dir, "mail1"));
                try
                {
                    FormMain form = Station.OpenMainWindow();
                    Program.clsMng.sequence.Sequence.SendData = true;
                    form.btnStartTest_Click(null, EventArgs.Empty);

                    Assert.Equal("OK", Text(form, "lblResult"));
                    // One failed route still leaves the run OK, while the row records the failure
                    // code.
                    Assert.Equal(new[] { "OK", "ERROR" }, Cells(form, 9));
                    Assert.Contains("95080511", SummaryRow(station));
                    Assert.Single(Mails(Path.Combine(station.Dir, "mail1")));
                    // The last notice line is what counts, because the device process lives
                    // through both runs.
                    lock (device) Assert.Equal("notice=00", device.Last(l => l != null && l.StartsWith("notice=")));

                    mail1.Kill();
                    // Waiting until the server has exited ensures the second run finds no route at
                    // all.
                    mail1.WaitForExit();
                    form.btnStartTest_Click(null, EventArgs.Empty);

                    Assert.Equal("NG", Text(form, "lblResult"));
                    Assert.Equal(new[] { "ERROR", "ERROR" }, Cells(form, 9));
                    // In the second run's row the failure code is expected twice, once per route.
                    Assert.Equal(2, SummaryRow(station).Count(c => c == "95080511"));
                    // With neither route sent, the device gets notice=01.
                    lock (device) Assert.Equal("notice=01", device.Last(l => l != null && l.StartsWith("notice=")));
                    form.Close();
                }
                finally
                {
                    if (!mail1.HasExited) mail1.Kill();
                    process.Kill();
                }
            }
        }

        [Fact]
        public void MissingSchemaFailsTheMailRowWith999AndSendsNothing()
        {
            List<string> device = new List<string>();
            Process process = StartDevice(device);
            using (Station station = new Station())
            {
                Process mail1 = StartMailServer("127.0.0.5", Path.Combine(station.Dir, "mail1"));
                try
                {
                    // Removing one of the three schemas means the data list cannot be validated,
                    // so both cells read NG and no mail goes out.
                    File.Delete(Path.Combine(station.Dir, "Schema", "product.xsd"));
                    FormMain form = Station.OpenMainWindow();
                    Program.clsMng.sequence.Sequence.SendData = true;
                    form.btnStartTest_Click(null, EventArgs.Empty);

                    Assert.Equal("NG", Text(form, "lblResult"));
                    Assert.Equal(new[] { "NG", "NG" }, Cells(form, 9));
                    // Column 22 holds the run's error code.
                    Assert.Equal("95080999", SummaryRow(station)[22]);
                    Assert.Empty(Mails(Path.Combine(station.Dir, "mail1")));
                    form.Close();
                }
                finally
                {
                    mail1.Kill();
                    process.Kill();
                }
            }
            // Nothing was sent, so the device never printed a notice line.
            lock (device) Assert.DoesNotContain(device, l => l != null && l.StartsWith("notice="));
        }

        /// <summary>
        /// Sets a value of the test's config file and reads the settings again.
        /// </summary>
        private static void SetAppSetting(string key, string value)
        {
            // ConfigurationUserLevel.None opens the running executable's own config file. The key
            // must already exist in it, because Settings[key] is null otherwise.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings[key].Value = value;
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection does nothing; its config system reads the file again once it
            // has dropped the configuration it keeps
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }

        /// <summary>
        /// A self-signed certificate of subject "CN=...", made by openssl (Mono's CertificateRequest
        /// throws PlatformNotSupportedException).
        /// </summary>
        private static X509Certificate2 Certificate(string subject)
        {
            string file = Path.GetTempFileName();
            // -nodes leaves the key unencrypted, -days 1 makes the certificate valid for a day,
            // and DER output lets X509Certificate2 read the bytes directly. Stderr is redirected
            // to keep openssl's progress out of the test output.
            Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -outform DER -subj \"/" + subject + "\" -keyout \"" + file + ".key\" -out \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            }).WaitForExit();
            // Only the certificate file is loaded and the key file is then deleted, so this
            // certificate carries no private key.
            X509Certificate2 certificate = new X509Certificate2(File.ReadAllBytes(file));
            File.Delete(file);
            File.Delete(file + ".key");
            return certificate;
        }

        /// <summary>
        /// Adds the certificate to the current user's store, or takes it out again.
        /// </summary>
        private static void Store(X509Certificate2 certificate, bool add)
        {
            // The current user's My store is where client mode finds certificates, as
            // ClientModeFindsTheCertificatesThatHoldTheSearchText shows.
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            if (add) store.Add(certificate); else store.Remove(certificate);
            store.Close();
        }

        [Theory]
        [InlineData("SERVER")]
        [InlineData("CLIENT")]
        public void FullRunSignedByTheHsmPasses(string certificateMode)
        {
            // the subject holds the search text of the shipped ClientSearchString.txt
            X509Certificate2 certificate = Certificate("CN=TALDENO Station");
            List<string> device = new List<string>();
            List<string> hsm = new List<string>();
            Process deviceProcess = StartDevice(device);
            // The HSM holds both line3 key labels, so both signatures should succeed.
            Process hsmProcess = StartHsm("line3-key1=SignKey1.xml line3-key2=SignKey2.xml", hsm);
            // The old value is kept so finally can restore the config file, which the other tests
            // share.
            string oldMode = ConfigurationSettings.AppSettings["CERTIFICATE_MODE"];
            try
            {
                SetAppSetting("CERTIFICATE_MODE", certificateMode);
                // Only CLIENT mode needs the certificate in the user store, and it is taken out
                // again in finally.
                if (certificateMode == "CLIENT") Store(certificate, true);
                using (Station station = new Station())
                {
                    string system = Path.Combine(station.Dir, "Setting", "CN", "00.sys");
                    // Switching the sign key name to line3 selects HSM signing, which the window
                    // shows as HSM-LINE3.
                    File.WriteAllText(system, File.ReadAllText(system).Replace("<value>dll</value>", "<value>line3</value>"));
                    FormMain form = Station.OpenMainWindow();
                    Assert.Equal("HSM-LINE3", Text(form, "lblSignMode"));
                    Assert.Equal(certificateMode, Text(form, "lblCertificateMode"));
                    form.btnStartTest_Click(null, EventArgs.Empty);

                    Assert.Equal("OK", Text(form, "lblResult"));
                    form.Close();
                }
                lock (device)
                {
                    Assert.Contains("verify1=OK", device);
                    Assert.Contains("verify2=OK", device);
                }
                lock (hsm)
                {
                    // The HSM prints each request with its status; 200 for both labels means both
                    // keys signed with PKCS1.
                    Assert.Contains("POST /sign?key=line3-key1&mech=PKCS1 -> 200", hsm);
                    Assert.Contains("POST /sign?key=line3-key2&mech=PKCS1 -> 200", hsm);
                }
            }
            finally
            {
                if (certificateMode == "CLIENT") Store(certificate, false);
                SetAppSetting("CERTIFICATE_MODE", oldMode);
                hsmProcess.Kill();
                deviceProcess.Kill();
            }
        }

        [Fact]
        public void KeyLabelTheHsmDoesNotHoldFailsTheSecondKeyOnly()
        {
            List<string> device = new List<string>();
            List<string> hsm = new List<string>();
            Process deviceProcess = StartDevice(device);
            // Only key1 is held, so the request for line3-key2 is expected to get 404.
            Process hsmProcess = StartHsm("line3-key1=SignKey1.xml", hsm);
            try
            {
                using (Station station = new Station())
                {
                    FormMain form = Station.OpenMainWindow();
                    // This time the sign key name is changed in memory after loading, not in the
                    // file.
                    Program.clsMng.system.signKeyName.set("line3");
                    form.btnStartTest_Click(null, EventArgs.Empty);

                    Assert.Equal("ERROR", Text(form, "lblResult"));
                    // Row 6 is signing, where Key1 is OK and Key2 is ERROR.
                    Assert.Equal(new[] { "OK", "ERROR" }, Cells(form, 6));
                    Assert.Equal("95050409", SummaryRow(station)[22]);
                    form.Close();
                }
                lock (hsm) Assert.Contains("POST /sign?key=line3-key2&mech=PKCS1 -> 404", hsm);
            }
            finally
            {
                hsmProcess.Kill();
                deviceProcess.Kill();
            }
        }

        [Fact]
        public void ClientModeFindsTheCertificatesThatHoldTheSearchText()
        {
            using (new Station())
            {
                // The search text is read from the file named by the CLIENT_SEARCH_STRING_FILE
                // resource and used as the whole subject, so it must be in CN=... form.
                string search = new BrileVia().ReadFile(Properties.Resources.CLIENT_SEARCH_STRING_FILE);
                X509Certificate2 first = Certificate(search);
                X509Certificate2 second = Certificate(search + " 2");
                BsCrypto bsCrypto = new BsCrypto();
                string[] subjects;
                // With nothing added yet there is no match, giving false and an empty subject
                // array.
                Assert.False(bsCrypto.GetCertificate(search, out subjects));
                Assert.Empty(subjects);
                Store(first, true);
                try
                {
                    Assert.True(bsCrypto.GetCertificate(search, out subjects));
                    // The subject returned equals the search text, because the certificate was
                    // made with exactly that subject.
                    Assert.Equal(new[] { search }, subjects);
                    Store(second, true);
                    try
                    {
                        Assert.True(bsCrypto.GetCertificate(search, out subjects));
                        // The second subject also contains the search text, so both certificates
                        // match.
                        Assert.Equal(2, subjects.Length);
                    }
                    finally
                    {
                        // Certificates are removed in the reverse order they were added, each in
                        // its own finally.
                        Store(second, false);
                    }
                }
                finally
                {
                    Store(first, false);
                }
            }
        }

        [Fact]
        public void NoDeviceEndsInErrorWithTheConnectCode()
        {
            using (Station station = new Station())
            {
                // No device process runs here, so connecting fails.
                FormMain form = Station.OpenMainWindow();
                form.btnStartTest_Click(null, EventArgs.Empty);

                Assert.Equal("ERROR", Text(form, "lblResult"));
                Assert.Equal(1, Program.clsMngApp.application.ExecuteTestCount.ERROR);
                string[] row = SummaryRow(station);
                Assert.Equal("ERROR", row[4]);
                Assert.Equal("1", row[21]);
                // The connect failure is counted in column 21 and its code recorded in column 22.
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
                // The first barcode is accepted. Changing only its last digit is rejected, and so
                // is replacing a letter with -.
                Assert.True(lordeFen.IsCorrectBarcode("JPN001000122", @".\SerialMaster.csv"));
                Assert.False(lordeFen.IsCorrectBarcode("JPN001000123", @".\SerialMaster.csv"));
                // JPN003000120 is rejected against SerialMaster.csv but accepted when no master
                // file exists, so its check digit is valid and it falls outside the listed ranges.
                Assert.False(lordeFen.IsCorrectBarcode("JPN003000120", @".\SerialMaster.csv"));
                Assert.False(lordeFen.IsCorrectBarcode("JP-001000122", @".\SerialMaster.csv"));
                // With a master file that does not exist, the range check is skipped.
                Assert.True(lordeFen.IsCorrectBarcode("JPN003000120", @".\NoMaster.csv"));
            }
        }
    }
}
