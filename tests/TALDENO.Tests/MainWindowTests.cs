/*
 * Opens the main window over a fresh Station copy of the shipped settings and reads its labels by
 * control name. The tests check the values shown, and the sign mode derived from the sign key
 * value in the system file.
 */
using System.IO;
using System.Windows.Forms;
using VelreTra.BsDefine;
using Xunit;

namespace TALDENO.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The search includes nested controls and takes the first match; it throws if no control
        /// has that name.
        /// </summary>
        private static string Text(Form form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void MainWindowShowsTheShippedSettings()
        {
            using (new Station())
            {
                FormMain form = Station.OpenMainWindow();

                Assert.Equal("M1_00.grp", Text(form, "lblGroupFile"));
                // The CRC labels are compared with the values the loaded settings hold, not with
                // fixed text.
                Assert.Equal(Program.clsMng.group.CRC, Text(form, "lblCRCGroup"));
                Assert.Equal("00.seq", Text(form, "lblSequenceFile"));
                Assert.Equal(Program.clsMng.sequence.CRC, Text(form, "lblCRCSequence"));
                Assert.Equal("PRODUCTION", Text(form, "lblTestMode"));
                Assert.Equal("DLL", Text(form, "lblSignMode"));
                Assert.Equal("---", Text(form, "lblCertificateMode"));
                Assert.Equal("Comment.csv", Text(form, "lblCommentFile"));
                Assert.Equal("101", Text(form, "lblLineNumber"));
                Assert.Equal("TRACE COMMENT", Text(form, "lblComment"));
                Assert.Equal("0", Text(form, "lblTestCountTotal"));
                Assert.Equal("get macAddrss error.", Text(form, "lblMacAddressPC"));
                Assert.Equal("127.0.0.5", Text(form, "lblSmtpFirst"));
                form.Close();
            }
        }

        [Fact]
        public void SignKeyNameDllInAnyCaseSignsLocally()
        {
            using (Station station = new Station())
            {
                string system = Path.Combine(station.Dir, "Setting", "CN", "00.sys");
                // Only the case of the sign key value changes, and the change is made before the
                // window loads the file.
                File.WriteAllText(system, File.ReadAllText(system).Replace("<value>dll</value>", "<value>Dll</value>"));
                FormMain form = Station.OpenMainWindow();

                Assert.Equal("DLL", Text(form, "lblSignMode"));
                // The window's static sign mode should match the label, so the value is read
                // without regard to case.
                Assert.Equal(EnumSignMode.DLL, FormMain.getSignMode());
                form.Close();
            }
        }
    }
}
