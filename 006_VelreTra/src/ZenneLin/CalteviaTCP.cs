/*
 * Runs a TCP server that serves one connection. Start parses the address, starts a TcpListener and
 * launches a thread that polls in Listen until a client arrives. That client's NetworkStream is
 * then handed to subclasses through nwStream. Volatile flags, shared by the caller and the
 * listener thread, track whether the thread is running, whether a client is connected and whether
 * a cancel was requested. Stop cancels a pending wait, then endTcpListener closes the stream,
 * client and listener in that order and resets the flags.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;

namespace ZenneLin
{
    // ************************************* //
    // TCP通信用Classのオーバサイドを促す    //
    // ************************************* //
    public class CalteviaTCP
    {
        private const int DEFAULT_SEND_BUFFER_SIZE = 522;
        private const int DEFAULT_READ_BUFFER_SIZE = 522;
        private const int DEFAULT_THREAD_END_LOOP_WAIT = 250;
        private const int DEFAULT_LISTEN_LOOP_WAIT = 250;

        private IPAddress ipAddress;
        private int iPort;

        private byte[] byteReadBuffer;
        private byte[] byteSendBuffer;

        TcpListener tcpListener;
        TcpClient tcpClient;

        /// <summary>
        /// Null until Listen accepts a client and again after endTcpListener, so a subclass that
        /// writes to it before a connection gets a NullReferenceException.
        /// </summary>
        protected NetworkStream nwStream;

        /// <summary>
        /// Written on one thread and read on the other (caller and listener), hence volatile, so
        /// each polling loop sees the latest value.
        /// </summary>
        private volatile bool bListenerCancel;   // Listen Thread 用

        /// <summary>
        /// Set by Start and cleared only by a cancelled Listen or by endTcpListener; it stays true
        /// after a client is accepted, which keeps Start from opening a second listener.
        /// </summary>
        private volatile bool bIsThreadAlive;
        private volatile bool bIsConnect;        // 接続されたか調べる用

        private Thread threadListen;


        //-----------------
        // Interfaces
        public bool IsConnect { get { return this.bIsConnect; } }
        /// <summary>
        /// The setters replace the array, so clearReadBuffer and clearSendBuffer act on the whole
        /// current array, whatever its length.
        /// </summary>
        public byte[] ReadBuffer { get { return this.byteReadBuffer; } set { this.byteReadBuffer = value; } }
        public byte[] SendBuffer { get { return this.byteSendBuffer; } set { this.byteSendBuffer = value; } }
        // -----

        // ****************************************
        // Method : Constructor
        // Usage : CalteviaTCP を作成。
        // Argument : なし
        // Return : なし
        public CalteviaTCP()
        {
            this.ipAddress = null;
            this.iPort = 0;

            this.byteReadBuffer = new byte[DEFAULT_SEND_BUFFER_SIZE];   // 522初期化
            this.byteSendBuffer = new byte[DEFAULT_READ_BUFFER_SIZE];   // 522初期化

            this.bListenerCancel = false;

            this.bIsThreadAlive = false;
            this.bIsConnect = false;

            this._THREAD_END_LOOP_WAIT = DEFAULT_THREAD_END_LOOP_WAIT;
            this.LISTEN_LOOP_WAIT = DEFAULT_LISTEN_LOOP_WAIT;
        }

        protected void clearReadBuffer()
        {
            Array.Clear(this.byteReadBuffer, 0, this.byteReadBuffer.Length);
        }

        protected void clearSendBuffer()
        {
            Array.Clear(this.byteSendBuffer, 0, this.byteSendBuffer.Length);
        }


        // Listen メソッド
        // ポートからの知らせを待つ
        private void Listen()
        {
            // Polling Pending instead of blocking in AcceptTcpClient lets the loop check
            // bListenerCancel every LISTEN_LOOP_WAIT ms; with the default of 250 ms, a cancel is
            // seen within about a quarter second.
            while (this.tcpListener.Pending() == false)
            {
                if (this.bListenerCancel)
                {
                    this.bIsThreadAlive = false;
                    System.Diagnostics.Debug.WriteLine("Listener Cancel.");
                    return; 
                }

                // リスナーが TCP 要求を監視
                System.Diagnostics.Debug.Write(".");

                // Listenループを待つ
                Thread.Sleep(LISTEN_LOOP_WAIT);
            }

            // クライアントの接続を同期モードで取得する
            this.tcpClient = this.tcpListener.AcceptTcpClient();
            // Listen returns after this one accept, so no further client is taken by this object
            // until Stop and a new Start.
            System.Diagnostics.Debug.WriteLine("Accept TCP Client.");

            // 通信のためのストリームを取得
            this.nwStream = this.tcpClient.GetStream();
            System.Diagnostics.Debug.WriteLine("Get Network Stream.");

            // TCP通信が成立した状態にする（つもり）
            this.bIsConnect = true;
        }

        // Start メソッド
        // 受信Threadを起動する
        public bool Start(string strIPAddress, int iPort)
        {
            bool ret = false;

            try
            {
                // While a listener thread runs or a client is connected, Start changes nothing and
                // returns false.
                if (this.bIsThreadAlive == false)
                {
                    // A malformed or null address throws here, before any flag changes, and the
                    // outer catch makes Start return false.
                    this.ipAddress = IPAddress.Parse(strIPAddress);
                    this.iPort = iPort;

                    this.bListenerCancel = false;

                    this.bIsThreadAlive = true;
                    this.bIsConnect = false;

                    try
                    {
                        this.tcpListener = new TcpListener(ipAddress, this.iPort);
                        tcpListener.Start();

                        this.threadListen = new Thread(new ThreadStart(Listen));
                        System.Diagnostics.Debug.WriteLine("Start Listener Thread.");
                        this.threadListen.Start();

                        ret = true;
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Debug.WriteLine(e.Message);
                        // A port out of range throws here as well, and a listener that could not
                        // start is stopped, so no socket stays open and Stop does not wait.
                        if (this.tcpListener != null) this.tcpListener.Stop();
                        this.bIsThreadAlive = false;
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
            }
            return ret;
        }

        // Stop メソッド
        public bool Stop()
        {
            bool ret = false;

            // When a client is already connected, the wait is skipped and the connection is closed
            // directly.
            if (this.bIsConnect == false && this.bIsThreadAlive)
            {
                this.bListenerCancel = true;

                System.Diagnostics.Debug.WriteLine("Stop Wait Listener Thread.");
                // Spins in steps of THREAD_END_LOOP_WAIT until Listen sees the cancel flag or has
                // accepted a client that came just before it, so Stop blocks for up to about one
                // LISTEN_LOOP_WAIT.
                while (this.bIsThreadAlive && this.bIsConnect == false)
                {
                    System.Diagnostics.Debug.Write(".");
                    Thread.Sleep(THREAD_END_LOOP_WAIT);
                }
            }

            ret = endTcpListener();     // TCPListenerを終了する
            return ret;
        }


        //////////////////////////////////////////////////////////////////////////////////////////
        //
        //  TCP通信ポートを閉じる
        //
        //      逆順で閉じてく
        //
        //  return :
        //      true : 正常終了
        //      false: 異常終了（例外発生該当）
        //      
        //////////////////////////////////////////////////////////////////////////////////////////
        private bool endTcpListener()
        {
            // Each resource is set to null after closing, so a second call, such as Stop followed
            // by the finalizer, skips it. The flags are reset even if a close throws, and in that
            // case the result is false.
            bool ret = false;
            try
            {
                if (this.nwStream != null)
                {
                    this.nwStream.Close();
                    this.nwStream = null;
                    System.Diagnostics.Debug.WriteLine("Close Network Stream.");
                }
                if (this.tcpClient != null)
                {
                    this.tcpClient.Close();
                    this.tcpClient = null;
                    System.Diagnostics.Debug.WriteLine("Close TCP Client.");
                }
                if (this.tcpListener != null)
                {
                    this.tcpListener.Stop();
                    this.tcpListener = null;
                    System.Diagnostics.Debug.WriteLine("Stop TCP Listener.");
                }
                ret = true;
            }
            catch (System.NullReferenceException e)
            {
                System.Diagnostics.Debug.WriteLine("NullReferenceException occurred [" + e.Message + "].\n");
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception occurred [" + e.Message + "].\n");
            }
            this.bIsThreadAlive = false;
            this.bIsConnect = false;
            return ret;
        }

        /// <summary>
        /// Runs on the finalizer thread when the object is collected, closing whatever Stop did
        /// not.
        /// </summary>
        ~CalteviaTCP()
        {
            endTcpListener();       // TCPListenerを終了する
        }

        // interface
        private int _THREAD_END_LOOP_WAIT;
        /// <summary>
        /// Milliseconds passed to Thread.Sleep in Stop's wait loop; -1 would sleep forever and
        /// other negative values throw.
        /// </summary>
        public int THREAD_END_LOOP_WAIT
        {
            get { return _THREAD_END_LOOP_WAIT; }
            set { _THREAD_END_LOOP_WAIT = value; }
        }

        private int _LISTEN_LOOP_WAIT;
        /// <summary>
        /// Milliseconds between Pending polls in Listen; it also bounds how long Stop waits for a
        /// cancel to be noticed.
        /// </summary>
        public int LISTEN_LOOP_WAIT
        {
            get { return _LISTEN_LOOP_WAIT; }
            set { _LISTEN_LOOP_WAIT = value; }
        }
    }
}
