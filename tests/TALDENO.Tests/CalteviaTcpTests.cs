/*
 * Runs BsTCP as the listening side, with a plain TcpClient acting as the device, on loopback ports
 * chosen by the system. Tests start the server, connect or do not, and check SimpleSend replies,
 * IsConnect and Stop. Short LISTEN_LOOP_WAIT and THREAD_END_LOOP_WAIT values keep the server's
 * polling quick, except where a test needs a long listen sleep.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VelreTra;
using Xunit;

namespace TALDENO.Tests
{
    /// <summary>
    /// The program's TCP server side (CalteviaTCP, BsTCP) with a plain TcpClient as the device.
    /// </summary>
    public class CalteviaTcpTests
    {
        private static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and then released for
            // the test to use.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Runs test with a server not yet started and a free loopback port, and stops it after.
        /// </summary>
        private static void Run(Action<BsTCP, int> test)
        {
            BsTCP tcp = new BsTCP { LISTEN_LOOP_WAIT = 10, THREAD_END_LOOP_WAIT = 10 };
            // Stop runs in finally, so the server is stopped even when an assertion fails.
            try { test(tcp, FreePort()); }
            finally { tcp.Stop(); }
        }

        private static NetworkStream Connect(BsTCP tcp, TcpClient device, int port)
        {
            Assert.True(tcp.Start("127.0.0.1", port));
            // IsConnect stays false after Start until a device connects; SpinUntil polls it for up
            // to five seconds.
            Assert.False(tcp.IsConnect);
            device.Connect(IPAddress.Loopback, port);
            Assert.True(SpinWait.SpinUntil(() => tcp.IsConnect, 5000));
            return device.GetStream();
        }

        [Fact]
        public void DeviceConnectsAnswersASimpleSendAndSeesTheStop() => Run((tcp, port) =>
        {
            using (TcpClient device = new TcpClient())
            {
                NetworkStream stream = Connect(tcp, device, port);
                // the answer waits in the socket before the command goes out
                string body = "0101" + "03" + "002";
                // The body 0101 + 03 + 002 is a valid reply to code 0101 with three data
                // characters.
                byte[] answer = Encoding.ASCII.GetBytes(BsCalc.CalcCheckSum(body) + body);
                stream.Write(answer, 0, answer.Length);

                string response;
                Assert.True(tcp.SimpleSend("0101", out response));
                // SimpleSend returns the whole reply frame, checksum included, not just its data.
                Assert.Equal(BsCalc.CalcCheckSum(body) + body, response);
                byte[] buffer = new byte[64];
                // '0' + '1' + '0' + '1' = 0xC2
                Assert.Equal("C20101", Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, 64)));

                Assert.True(tcp.Stop());
                Assert.False(tcp.IsConnect);
                // After Stop the server has closed the connection, so the device's read returns 0,
                // which is end of stream.
                Assert.Equal(0, stream.Read(buffer, 0, 64));
            }
        });

        [Fact]
        public void SimpleSendWaitsForTheWholeReplyWrittenInTwoParts() => Run((tcp, port) =>
        {
            using (TcpClient device = new TcpClient())
            {
                NetworkStream stream = Connect(tcp, device, port);
                string body = "0101" + "03" + "002";
                byte[] answer = Encoding.ASCII.GetBytes(BsCalc.CalcCheckSum(body) + body);
                // Only the first five characters go out now and the rest follow 300 ms later;
                // SimpleSend has to keep reading until the whole frame has arrived.
                stream.Write(answer, 0, 5);
                Task.Delay(300).ContinueWith(t => stream.Write(answer, 5, answer.Length - 5));

                string response;
                Assert.True(tcp.SimpleSend("0101", out response));
                Assert.Equal(BsCalc.CalcCheckSum(body) + body, response);
            }
        });

        [Fact]
        public void SimpleSendFailsWhenTheDeviceHasClosed() => Run((tcp, port) =>
        {
            using (TcpClient device = new TcpClient())
            {
                Connect(tcp, device, port);
                // Shutting down the device's send side gives the server end of stream, so
                // SimpleSend fails and returns an empty response.
                device.Client.Shutdown(SocketShutdown.Send);
                string response;
                Assert.False(tcp.SimpleSend("0101", out response));
                Assert.Equal("", response);
            }
        });

        [Fact]
        public void SimpleSendBeforeAnyDeviceFails() => Run((tcp, port) =>
        {
            Assert.True(tcp.Start("127.0.0.1", port));
            string response;
            Assert.False(tcp.SimpleSend("0101", out response));
            Assert.Equal("", response);
        });

        [Fact]
        public void StartRefusesABadAddressABusyPortAndASecondStart() => Run((tcp, port) =>
        {
            // An octet of 256 is above 255, so Start refuses this address.
            Assert.False(tcp.Start("127.0.0.256", port));
            TcpListener other = new TcpListener(IPAddress.Loopback, port);
            other.Start();
            Assert.False(tcp.Start("127.0.0.1", port));
            other.Stop();

            Assert.True(tcp.Start("127.0.0.1", port));
            Assert.False(tcp.Start("127.0.0.1", port));
            Assert.True(tcp.Stop());
            // the listening thread has ended and the port is free again
            Assert.True(tcp.Start("127.0.0.1", port));
        });

        [Fact]
        public void StopReturnsWhenTheDeviceConnectsJustBeforeIt()
        {
            // A one-second listen wait keeps the listening thread asleep while the device connects
            // and Stop is called.
            BsTCP tcp = new BsTCP { LISTEN_LOOP_WAIT = 1000, THREAD_END_LOOP_WAIT = 10 };
            int port = FreePort();
            using (TcpClient device = new TcpClient())
            {
                Assert.True(tcp.Start("127.0.0.1", port));
                // the listener has polled once and sleeps; the device connects, then Stop comes
                Thread.Sleep(200);
                device.Connect(IPAddress.Loopback, port);
                bool stopped = false;
                // Stop runs on a background thread, so a hang shows up as a failed Join after five
                // seconds instead of blocking the test process.
                Thread stop = new Thread(() => stopped = tcp.Stop()) { IsBackground = true };
                stop.Start();
                Assert.True(stop.Join(5000));
                Assert.True(stopped);
            }
        }

        [Fact]
        public void StopReturnsAfterAStartWithAPortOutOfRange()
        {
            BsTCP tcp = new BsTCP { LISTEN_LOOP_WAIT = 10, THREAD_END_LOOP_WAIT = 10 };
            // 70000 is above the highest TCP port, 65535, so Start fails; Stop still has to return
            // afterwards.
            Assert.False(tcp.Start("127.0.0.1", 70000));
            Thread stop = new Thread(() => tcp.Stop()) { IsBackground = true };
            stop.Start();
            Assert.True(stop.Join(5000));
        }
    }
}
