/*
 * Receives engine notifications on two channels. One is TCP port 29943 on the server address
 * derived from the engine address. The other is a CPCA UDP listener whose endpoint is registered
 * through NotificationProfile. startEventRecvThread binds the TCP socket, starts a thread that
 * keeps at most one asynchronous accept pending, paired with AcceptCallback through the static
 * SocketEvent, and then starts the UDP listener. RecvApexCallBack reads each connection once,
 * checks header, sender and packet ID, and then refreshes the main view or waits to show the
 * multi-access dialog. stopEventRecvThread undoes the registration, listener, thread and socket.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using Selnevel.PelneNex.Protocol.Cpca.EventListener;
using System.Threading;

namespace MediaConcierge
{
    /// <summary>
    /// EngineEventReceiver
    /// </summary>
    public class EngineEventReceiver : IDisposable
    {
        /// <summary>
        /// APEXIF受信待機用スレッド
        /// </summary>
        private Thread tRetAcceptThread;

        /// <summary>
        /// ALPEXイベント受信用ソケット
        /// </summary>
        private IPEndPoint[] socketEndPoint;

        //APEXIF受信用ソケット
        private Socket[] AcceptSocket;

        /// <summary>
        /// ALPEXイベント受信用ソケットスレッド起動フラグ
        /// </summary>
        private int threadStartedFlg;

        /// <summary>
        /// CPCAイベント受信スレッド
        /// </summary>
        private UdpEventListener listener;

        /// <summary>
        /// CPCAイベント受信オブザーバ
        /// </summary>
        private EventObserver observer;

        /// <summary>
        /// CPCAイベント受信スレッド用場所情報保持
        /// </summary>
        private IPEndPoint localEndPoint;

        /// <summary>
        /// APEXイベントのパケットID
        /// </summary>
        public enum ApexComID : int
        {
            /// <summary>
            /// Packet IDs read from bytes 6 and 7 of a packet; RecvApexCallBack dispatches on
            /// these, and any other value is only written to the console.
            /// </summary>
            MedialibUpdate = 849,
            SessionDisconnect = 1281,
        }

        #region ALPEXイベント受信処理

        /// <summary>
        /// ALPEXイベント受信開始
        /// </summary>
        public void startEventRecvThread()
        {
            CommonFunctions cmnFunc = new CommonFunctions();

            //二度起動禁止
            if (this.threadStartedFlg == 1)
            {
                // The flag is set only after the accept thread has started, so a call that threw
                // earlier, for example in Bind, is not blocked here.
                System.Console.WriteLine("Thread ");
                return;
            }

            //エンドポイント
            this.socketEndPoint = new IPEndPoint[1];
            // The engine address comes from a configuration file, and the local server address is
            // derived from it; the TCP socket and the CPCA endpoint both use that server address.
            IPAddress engineAddress = cmnFunc.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr");
            socketEndPoint[0] = new IPEndPoint(cmnFunc.getServerIpAddressByEngineIP(engineAddress), 29943);

            //接続用ソケット
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "create socket for APEX event port");
            this.AcceptSocket = new Socket[1];
            this.AcceptSocket[0] = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // ソケットをポートに関連付け
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "bind APEX event port");
            // If the port is already in use, Bind throws and the exception reaches the caller with
            // the flag still 0.
            AcceptSocket[0].Bind(socketEndPoint[0]);

            //待ち状態にさせる
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "listen APEX event recv thread");
            // Up to 6 pending connections may queue while the accept thread handles the previous
            // one.
            AcceptSocket[0].Listen(6);

            //受信待機用スレッド生成
            this.tRetAcceptThread = new Thread(new ThreadStart(StartAccepting));
            this.tRetAcceptThread.Name = "RetAcceptThread";

            //スレッドを起動する
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "start APEX event recv thread");
            this.tRetAcceptThread.Start();
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "started APEX event recv thread");
            this.threadStartedFlg = 1;

            ///////////////////////////////////////////////////////////////
            // cpcaイベント受信開始
            System.Console.WriteLine("CPCA イベント受信スレッド起動");

            listener = new UdpEventListener(AddressFamily.InterNetwork);
            observer = new EventObserver();
            listener.Subscribe(observer);

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "start CPCA event recv thread");
            listener.Start();

            // Pairs the server address with the UDP listener's port; the field is kept so
            // stopEventRecvThread can delete the same registration.
            localEndPoint = new IPEndPoint(cmnFunc.getServerIpAddressByEngineIP(engineAddress), listener.Port);

            // Registers that endpoint at the engine address; stopEventRecvThread deletes it with
            // the same two values.
            NotificationProfile.SetNotificationProfile(cmnFunc.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), localEndPoint);

        }

        /// <summary>
        /// APEXイベント受信状態
        /// </summary>
        static ManualResetEvent SocketEvent = new ManualResetEvent(false);


        /// <summary>
        /// APEXイベント受信状態コールバック用ステートクラス
        /// </summary>
        public class SocketStateObject
        {
            public Socket workSocket = null;
            /// <summary>
            /// Each connection is read once into this 256-byte buffer, and only bytes 2, 3, 6 and 7
            /// are examined.
            /// </summary>
            public const int BufferSize = 256;
            public byte[] buffer = new byte[BufferSize];
        }

        /// <summary>
        /// APEXイベント受信待ち受け開始(スレッド)
        /// </summary>
        private void StartAccepting()
        {
            // カレントスレッド取得し、名前を表示
            string mySocketFlg = Thread.CurrentThread.Name;
            Console.WriteLine("StartAccepting:現在のスレッドは[" + mySocketFlg + "]");
            // Each pass starts one asynchronous accept and blocks until AcceptCallback signals, so
            // at most one accept is pending at a time.
            while (true)
            {
                //接続が完了するまで待機する。
                try
                {
                    // イベントを未シグナル状態に設定する
                    SocketEvent.Reset();
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "accept APEX event port");
                    this.AcceptSocket[0].BeginAccept(new AsyncCallback(AcceptCallback), AcceptSocket[0]);
                    SocketEvent.WaitOne();
                }
                catch
                {
                    // Any exception from BeginAccept, for example once the socket is closed, ends
                    // the loop and with it the thread.
                    Console.WriteLine("AcceptError");
                    break;
                }
            }

        }

        /// <summary>
        /// APEXイベント受信コールバック(開始)
        /// </summary>
        /// <param name="ar">IAsyncResult</param>
        public void AcceptCallback(IAsyncResult ar)
        {
            // カレントスレッド取得し、名前が無い場合は設定
            if (Thread.CurrentThread.Name == null)
            {
                // The accept loop is released by the Set call just below, before EndAccept, so the
                // next accept is issued while this connection is still being handled.
                Thread.CurrentThread.Name = "AcceptCallback thread";
            }
            // イベントをシグナル状態に設定する
            SocketEvent.Set();

            // BeginAcceptコールに渡されるステートオブジェクト (state) を取得
            Socket listener = (Socket)ar.AsyncState;

            // BeginAcceptを完了させます。
            Socket handler = listener.EndAccept(ar);

            // ステートオブジェクトを作成
            // バッファ、コールバック、任意で作業用ソケットを格納
            SocketStateObject scketState = new SocketStateObject();

            // The state object carries the accepted socket and its buffer into RecvApexCallBack.
            scketState.workSocket = handler;

            // 次の受信を開始します
            handler.BeginReceive(scketState.buffer, 0, SocketStateObject.BufferSize, 0, new AsyncCallback(RecvApexCallBack), scketState);

        }

        /// <summary>
        /// APEXイベント：ML更新
        /// </summary>
        static void MediaLibUpdate()
        {
            Console.WriteLine("Apex ML Update Event");
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1:MediaLib updated by apex");
            MainViewModel mainVM = new MainViewModel();
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1:再描画Form*");
            // Runs on the receive callback thread; the refresh is requested through a new
            // MainViewModel with a null argument.
            mainVM.SendEventForUpdateViewInfo(null);
        }

        /// <summary>
        /// APEXイベント：メッセージ呼出
        /// </summary>
        private void ShowDialogMultiAccessDeny()
        {
            Console.WriteLine("Apex SessionDisconnect Event");
            MainViewModel mdv = new MainViewModel();
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "called ShowDialogMultiAccessDeny()");
            bool isEnableShowMultiAccessDialog = false;
            // Polls once a second until the view reports that the dialog can be shown, then sends
            // the event once; the callback thread stays blocked for the whole wait, with no time
            // limit.
            while (true)
            {
                isEnableShowMultiAccessDialog = mdv.IsEnableShowMultiAccessDialog();
                if (isEnableShowMultiAccessDialog == true)
                {
                    // イベントメッセージ送信
                    mdv.SendEventForMultiAccessDialog(null);
                    break;
                }

                // ダイアログ更新の待機時間
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// ApexIFを受け取るコールバック
        /// </summary>
        /// <param name="ar"></param>
        public void RecvApexCallBack(IAsyncResult ar)
        {

            SocketStateObject scketState = (SocketStateObject)ar.AsyncState;
            Socket socketHandler = scketState.workSocket;
            int bytesRead = 0;
            try
            {
                // If EndReceive throws a SocketException, bytesRead stays 0 and the length check
                // below closes the connection.
                bytesRead = socketHandler.EndReceive(ar);
            }
            catch (SocketException)
            {
            }
            // Fewer than 8 bytes cannot hold the packet ID at offsets 6 and 7; this includes 0
            // when the peer closed without sending.
            if (bytesRead < 8)
            {
                socketHandler.Close();
                return;
            }

            //Check packet
            //RSPC MSGID PID 
            UInt16 packetIDCheck = BitConverter.ToUInt16(new byte[] { scketState.buffer[3], scketState.buffer[2] }, 0);

            // BitConverter reads in host byte order, so with bytes 2 and 3 swapped a little-endian
            // host reads them as a big-endian value, which must equal 26985.
            if (packetIDCheck != 26985)
            {
                socketHandler.Close();
                return;

            }

            //EngineでMedia情報が更新されたEventの処理
            //送信元のIPチェック
            CommonFunctions cmnFunc = new CommonFunctions();
            IPAddress engineAddress = cmnFunc.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr");
            // The remote endpoint is read before Close, because a closed socket no longer provides
            // it.
            IPEndPoint remoteEndPoint = (IPEndPoint)socketHandler.RemoteEndPoint;
            socketHandler.Close();
            if (!remoteEndPoint.Address.Equals(engineAddress))
            {
                return;
            }

            //APEXのイベント毎に処理を分ける 
            UInt16 packetID = BitConverter.ToUInt16(new byte[] { scketState.buffer[7], scketState.buffer[6] }, 0);

            // With the same swap, bytes 6 and 7 of 0x03 and 0x51 give 0x0351 = 849, a media
            // library update, and 0x05 and 0x01 give 1281.
            switch (packetID)
            {

                case (int)ApexComID.MedialibUpdate:
                    //ファイルが更新された事を受け取った。
                    MediaLibUpdate();
                    break;

                case (int)ApexComID.SessionDisconnect:
                    //二重アクセスが起きた時に出るダイアログに関するAPEXIFを受け取る。
                    ShowDialogMultiAccessDeny();

                    break;

                default:
                    //This packet is not for BSLM project
                    System.Console.WriteLine("This packet is not for BSLM project");
                    break;

            }
        }

        /// <summary>
        /// APEXイベント受信終了
        /// </summary>
        public void stopEventRecvThread()
        {

            CommonFunctions cmnFunc = new CommonFunctions();

            //ALPEXソケットを閉じる
            Console.WriteLine("CPCA イベント受信スレッド停止");
            // The registration is deleted only if start got far enough to create localEndPoint.
            if (localEndPoint != null)
            {
                NotificationProfile.DeleteNotificationProfile(cmnFunc.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), localEndPoint);
            }
            if (listener != null)
            {
                // Stopped, unsubscribed and disposed in that order, then cleared so that Dispose
                // skips it.
                listener.Stop();
                listener.UnSubscribe(observer);
                listener.Dispose();
                listener = null;
            }
            if (this.tRetAcceptThread != null)
            {
                // Abort interrupts the accept thread wherever it waits; the exception reaches the
                // loop's catch, which breaks out.
                this.tRetAcceptThread.Abort();
                this.tRetAcceptThread = null;
            }

            try
            {
                // AcceptSocket is null if startEventRecvThread never created it; the resulting
                // NullReferenceException is logged and the process exits with code 0.
                if (this.AcceptSocket[0].IsBound)
                {
                    this.AcceptSocket[0].Close();
                }
            }
            catch (NullReferenceException nre)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, nre.Message);
                Environment.Exit(0);
            }
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// リソースを開放
        /// </summary>
        public void Dispose()
        {
            // Only the CPCA listener is released through Dispose; the TCP socket, accept thread
            // and notification registration are released only by stopEventRecvThread.
            this.Dispose(true);
        }

        /// <summary>
        /// リソースを開放
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (listener != null)
                {
                    listener.Dispose();
                    listener = null;
                }
            }
        }

        #endregion
    }
}
