/*
 * Tests check what the main window shows about the access point right after it opens: the SSID and
 * channel labels, their back color, and the line added to the cmbError list. There are three
 * cases: a process that answers on the configured address at port 80, no listener at all, and a
 * listener whose page has no frame line. Each test holds a Station for its whole run and closes
 * the form inside it. Where something answers, that answering side is stopped before the Station
 * is disposed.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TALDENO.Tests
{
    /// <summary>
    /// The access point status at load (GetWapName), with the stand-in of stubs/accesspoint up or down.
    /// </summary>
    public class WapTests
    {
        /// <summary>
        /// Controls.Find with true searches nested controls too, and indexing [0] throws if no
        /// control has that name. Entries are expected to carry a trailing Environment.NewLine, and
        /// Assert.Contains needs an exact match, so the line ending is added here.
        /// </summary>
        private static void AssertWap(FormMain form, string ssid, string channel, Color back, string entry)
        {
            Control lblSsid = form.Controls.Find("lblSsid", true)[0];
            Control lblChannel = form.Controls.Find("lblChannel", true)[0];
            Assert.Equal(ssid, lblSsid.Text);
            Assert.Equal(channel, lblChannel.Text);
            Assert.Equal(back, lblSsid.BackColor);
            Assert.Equal(back, lblChannel.BackColor);
            ComboBox cmbError = (ComboBox)form.Controls.Find("cmbError", true)[0];
            Assert.Contains(entry + Environment.NewLine, cmbError.Items.Cast<string>());
        }

        [Fact]
        public void LoadShowsTheSsidAndChannelOfTheAccessPoint()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(WapTests).Assembly.Location), "AccessPoint.exe");
            // The process runs under mono and gets the configured IP, port 80, and the SSID and
            // channel that the assertion below expects on the labels.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + ConfigurationManager.AppSettings["AP_IP_ADDRESS"] + " 80 Line3-AP 11");
            start.UseShellExecute = false;
            // Standard output is redirected so the test can wait for the process's first printed
            // line.
            start.RedirectStandardOutput = true;
            using (new Station())
            using (Process accessPoint = Process.Start(start))
            {
                try
                {
                    // This blocks until the process prints a line, so the main window only loads
                    // after that.
                    accessPoint.StandardOutput.ReadLine();
                    FormMain form = Station.OpenMainWindow();
                    AssertWap(form, "Line3-AP", "11", Color.White, "Get WAP status Success.");
                    form.Close();
                }
                finally
                {
                    // WaitForExit after Kill ensures the process has ended before the Process
                    // object is disposed.
                    accessPoint.Kill();
                    accessPoint.WaitForExit();
                }
            }
        }

        [Fact]
        public void LoadGraysTheLabelsWhenNoAccessPointAnswers()
        {
            using (new Station())
            {
                FormMain form = Station.OpenMainWindow();
                // With nothing listening, both labels stay empty and turn LightGray.
                AssertWap(form, "", "", Color.LightGray, "Not found WAP Or WAP connect timeout.");
                form.Close();
            }
        }

        [Fact]
        public void LoadGraysTheLabelsWhenTheStatusPageHasNoFrame()
        {
            // The listener binds to the same configured address and port 80, and it is started
            // before the window opens so the load-time request can connect.
            TcpListener accessPoint = new TcpListener(IPAddress.Parse(ConfigurationManager.AppSettings["AP_IP_ADDRESS"]), 80);
            accessPoint.Start();
            // answers the first request with a page that holds no frame line
            accessPoint.AcceptTcpClientAsync().ContinueWith(t =>
            {
                using (TcpClient client = t.Result)
                {
                    NetworkStream stream = client.GetStream();
                    // A single read of up to 4096 bytes consumes the request without parsing it.
                    stream.Read(new byte[4096], 0, 4096);
                    // Content-Length 13 matches the 13 characters of "<html></html>".
                    byte[] page = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 13\r\n\r\n<html></html>");
                    stream.Write(page, 0, page.Length);
                }
            });
            using (new Station())
            {
                try
                {
                    FormMain form = Station.OpenMainWindow();
                    AssertWap(form, "", "", Color.LightGray, "Not found WAP Or WAP connect timeout.");
                    form.Close();
                }
                finally
                {
                    // Stop runs in finally, so the listener is closed even when an assertion
                    // fails.
                    accessPoint.Stop();
                }
            }
        }
    }
}
