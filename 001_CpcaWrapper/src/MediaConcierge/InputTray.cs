/*
 * Represents one input tray of a print engine and talks to that engine over CPCA to assign media
 * to the tray, open it and read its state. assignToInputTray first checks the tray state through
 * GetTrayState and fills in any missing size details. It then sends SetInputTrayMedium followed by
 * SetInputTrayMediumLibrary3, and only when both report OK does it advance the tray's state
 * machine and raise a message-box event for the new state. Every engine call reads the engine
 * address from the same config file, and any exception during a call shows a modal network-error
 * dialog. traynumber identifies the tray in all CPCA traffic, while TrayID only drives the display
 * name and icon lookups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace MediaConcierge
{
    public class InputTray
    {
        private string name;             // トレイの名前
        private byte  trayID;            // サービスルールで使用されるトレイID
        /// <summary>
        /// Current paper size ID, width, length and direction of the tray. assignToInputTray
        /// overwrites them from media whose Size is nonzero, and reads them back as the source of
        /// size details when the media's Size is zero.
        /// </summary>
        private short inputtrayPaperSize;
        private short inputtrayPaperWidth;
        private short inputtrayPaperLength;
        private short inputtrayPaperDirection;
        private byte  traynumber;        // C-Pathおよびエンジンとのインターフェースで使用されるトレイID
        private bool  assignedTray;      // 割り当てトレイ用トレイか(true:割り当てトレイ用トレイである)
        private bool  locked;            // 割り当てトレイ用トレイではないトレイのロック状態
        private bool  opened;            // トレイが開かれているか
        private uint  maxCapacity;       // トレイの最大メディア積載枚数
        private Media assignedMedia;     // 割り当てトレイに登録したメディア
        private Media droppedMedia;      // ドロップされたメディア
        private byte  linger;            // ドロップされた時間(分)
        private Media swappedMedia;
        private byte  lastState;         //最後に処理した状態
        /// <summary>
        /// The state machine pair. assignToInputTray stores the result of CurrentState.DoAction in
        /// nextState and then copies it into currentState, so after that method both refer to the
        /// same state.
        /// </summary>
        private TrayState.IState currentState;
        private TrayState.IState nextState;
        /// <summary>
        /// Static, so one instance is shared by every tray. It is replaced each time
        /// assignToInputTray refuses a media change.
        /// </summary>
        private static ButtonTextCustomizableMessageBox msg1;    // メッセージ

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Must match the tray number the engine reports: GetTrayState matches entries on it, and
        /// both CPCA set operations in assignToInputTray send it.
        /// </summary>
        public byte TrayNumber
        {
            get { return traynumber; }
            set { traynumber = value; }
        }

        /// <summary>
        /// Used by GetLocalizedDrawerName and GetDrawerImageIcon to choose the text and icon. No
        /// engine call in this class sends it.
        /// </summary>
        public byte TrayID
        {
            get { return trayID; }
            set { trayID = value; }
        }

        public short InputtrayPaperSize
        {
            get { return inputtrayPaperSize; }
            set { inputtrayPaperSize = value; }
        }

        public short InputtrayPaperWidth
        {
            get { return inputtrayPaperWidth; }
            set { inputtrayPaperWidth = value; }
        }

        public short InputtrayPaperLength
        {
            get { return inputtrayPaperLength; }
            set { inputtrayPaperLength = value; }
        }

        public short InputtrayPaperDirection
        {
            get { return inputtrayPaperDirection; }
            set { inputtrayPaperDirection = value; }
        }

        public Media AssignedMedia
        {
            get { return assignedMedia; }
            set { assignedMedia = value; }
        }

        public Media DroppedMedia
        {
            get { return droppedMedia; }
            set { droppedMedia = value; }
        }

        public bool AssignedTray
        {
            get { return assignedTray; }
            set { assignedTray = value; }
        }

        public bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }

        public bool Opened
        {
            get { return opened; }
            set { opened = value; }
        }

        public byte Linger
        {
            get { return linger; }
            set { linger = value; }
        }

        public Media SwappedMedia
        {
            get { return swappedMedia; }
            set { swappedMedia = value; }
        }

        public byte LastState
        {
            get { return lastState; }
            set { lastState = value; }
        }

        public TrayState.IState CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }

        public TrayState.IState NextState
        {
            get { return nextState; }
            set { nextState = value; }
        }

        public uint MaxCapacity
        {
            get { return maxCapacity; }
            set { maxCapacity = value; }
        }
        // コンストラクタオーバーライド用
        public InputTray(string name, byte trayID)
        {
            // Each constructor marks the tray as an assigned tray, unlocked and closed, and starts
            // both states at the AssignedState instance. The first two leave TrayNumber at 0,
            // which GetTrayState and the CPCA calls send as is until it is set.
            Name = name;
            TrayID = trayID;
            this.AssignedTray = true;
            this.locked = false;
            this.opened = false;
            this.lastState = 5;
            this.currentState = MediaConcierge.TrayState.AssignedState.GetInstance();
            this.nextState = MediaConcierge.TrayState.AssignedState.GetInstance();
        }
        public InputTray(string name, byte trayID, Media assignedMedia)
        {
            Name = name;
            TrayID = trayID;
            // The paper size fields stay at 0 here; they are filled only when assignToInputTray
            // runs with media whose Size is nonzero.
            this.AssignedMedia = assignedMedia;
            this.AssignedTray = true;
            this.locked = false;
            this.opened = false;
            this.lastState = 5;
            this.currentState = MediaConcierge.TrayState.AssignedState.GetInstance();
            this.nextState = MediaConcierge.TrayState.AssignedState.GetInstance();
        }
        public InputTray(string name, byte trayID, byte traynumber)
        {
            Name = name;
            TrayID = trayID;
            TrayNumber = traynumber;
            this.AssignedTray = true;
            this.locked = false;
            this.opened = false;
            this.lastState = 5;
            this.currentState = MediaConcierge.TrayState.AssignedState.GetInstance();
            this.nextState = MediaConcierge.TrayState.AssignedState.GetInstance();
        }
        public InputTray(string name, byte trayID, byte traynumber, uint capacity) : this(name, trayID, traynumber)
        {
            this.maxCapacity = capacity;
        }

        //割り当てをする. 割り当てトレイに入力されたメディアは受け付けかつ印刷可能となり従来の用紙情報が使われることはない 
        public bool assignToInputTray(Media media)
        {
            CommonFunctions commonFunc = new CommonFunctions();
            // Queried first so that a tray reporting 0x0D is left unchanged. If the query itself
            // fails, GetTrayState has already shown the network-error dialog and returns 0x0A, so
            // the method goes on and attempts the assignment anyway.
            byte hoppa_state = this.GetTrayState();   //ホッパの状態を取得
            if (hoppa_state == 0x0D)   //ホッパが印刷中の場合メディア変更をしない
            {
                // The dialog offers only an OK button. After it closes the method returns false
                // without touching the tray's media, size fields or state.
                msg1 = new ButtonTextCustomizableMessageBox(commonFunc.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
                msg1.Show(commonFunc.GetMessageFromMessage_ID("MCT_ERR_CANTTRAYPACHANGE_MS"), commonFunc.GetMessageFromMessage_ID("MCT_COM_ERROR_WT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // A nonzero Size means the media brings its own size, which then becomes the tray's
            // size. The passed object is stored as is here, whereas the zero-Size path below
            // stores media.Clone() and edits that instead.
            if (media.Size != 0)
            {
                // 用紙情報をセット
                this.assignedMedia = media;

                // The tray's size fields now copy the media's, so a later call with Size 0 media
                // will derive its size from these values.
                this.inputtrayPaperSize = this.assignedMedia.Size;
                this.inputtrayPaperWidth = this.assignedMedia.Width;
                this.inputtrayPaperLength = this.assignedMedia.Length;
                this.inputtrayPaperDirection = this.assignedMedia.Direction;
            }
            else
            {
                // Size 0 means the media has no size of its own. The tray's stored size ID and
                // direction are turned into a size string and then back into a full size record,
                // and the clone takes its size ID from that record.
                MediaListViewModel mediaListView = new MediaListViewModel();
                // Only the clone is edited below; the tray's own size fields keep whatever they
                // held before this call.
                this.assignedMedia = media.Clone();
                MediaSizeInfo paperSizeInfo = new MediaSizeInfo();


                //選択したメディアが定型紙か非定型紙かをサイズで判定する
                MediaSizeStringInfo st_inputtrayPaperSizeInfo = mediaListView.convertMediaSizeIdToStringInfo(this.InputtrayPaperSize, this.InputtrayPaperDirection);
                paperSizeInfo = mediaListView.convertMediaSizeStringToIDInfo(st_inputtrayPaperSizeInfo.strSizeID);

                //定型紙の場合
                this.assignedMedia.Size = paperSizeInfo.sizeID;
                // Any size ID other than 19 takes its width, length and direction from the
                // looked-up record, discarding the media's own. ID 19 keeps the media's width and
                // length when both are nonzero.
                if (this.assignedMedia.Size != 19)
                {
                    this.assignedMedia.Width = paperSizeInfo.width;
                    this.assignedMedia.Length = paperSizeInfo.length;
                    this.assignedMedia.Direction = paperSizeInfo.direction;
                }
                else
                {
                    //非定型紙で寸法が0の場合はトレイに入れたメディアを優先する。
                    if (this.assignedMedia.Width == 0 || this.assignedMedia.Length == 0)
                    {
                        this.assignedMedia.Width = this.inputtrayPaperWidth;
                        this.assignedMedia.Length = this.inputtrayPaperLength;
                        this.assignedMedia.Direction = this.inputtrayPaperDirection;
                    }
                    else
                    {
                        // Both dimensions are present, so only the direction is taken from the
                        // looked-up record.
                        this.assignedMedia.Direction = paperSizeInfo.direction;
                    }
                }
            }

            // CpcaStructSetInputTrayMedium を作成
            CpcaWrapper.CpcaStructSetInputTrayMedium st = new CpcaWrapper.CpcaStructSetInputTrayMedium();  // 4bytes
            st.UnitID = this.traynumber;   // 1byte:	CPCAで使用されるトレイのID。この値はCpcaStructInputTrayMediumLibrary3の「TrayNumber」フィールドに設定された値と等しくする必要がある。
            st.MediumID.Type = 254;		    // 1byte:	メディアタイプには、列挙 [CpcaID.AttributeMedium] の値が設定される
            st.MediumID.Color = 254;		// 1byte:	メディアカラー
	        st.MediumID.Size = (ushort)this.assignedMedia.Size;		// 2byte:	メディアサイズ

	        // メディアサイズが定型の場合は CpcaStructInt3 を NULL に設定する
	        // メディアサイズが非定型の場合は、CpcaStructInt3 フィールドに下記内容を格納する
	        // Width	= mm * 600 / 254
	        // Height	= mm * 600 / 254
            st.Size.Width   = (uint)(this.assignedMedia.Width  * 600 / 254);	// 4byte
            // Length goes into Height by the same formula; 2970 gives 1782000/254 = 7015.
            st.Size.Height  = (uint)(this.assignedMedia.Length * 600 / 254);	// 4byte
            
	
	        // 用紙方向のセット
            if(this.assignedMedia.Direction == 0)
            {
                st.Orientation = (byte)CpcaWrapper.CpcaID.OrientationType.Long; // 1byte
            }
            else
            {
                st.Orientation = (byte)CpcaWrapper.CpcaID.OrientationType.Short;// 1byte
            }

            // CpcaExecuteMethod を作る
            CpcaWrapper.CpcaExecuteMethod ex = new CpcaWrapper.CpcaExecuteMethod();
            ex.MethodId = (ushort)CpcaWrapper.CpcaID.OperationID.SetInputTrayMedium;	// メソッド処理を特定するための固有番号	エンジンのみ対応
            ex.ObjectHandle = (uint)CpcaWrapper.CpcaID.ObjectHandle.System;		// CPCA制御オブジェクトへのアクセス
            ex.MethodData = st;     // CpcaStructSetInputTrayMedium 構造体設定 


            // CPCAパケット生成 設定処理
            CommonFunctions common = new CommonFunctions();
            // A failure in this block returns false before the library request is built, so the
            // tray state does not change. However, assignedMedia, and for nonzero Size the tray
            // size fields, have already been overwritten.
            try
            {
	            // Only the first returned packet's status is checked. An empty list makes temp[0]
	            // throw, and the catch below treats that like a connection error.
	            IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> temp = ex.GetTcpResponse(
	                CpcaWrapper.CpcaIdTypeMap.OperationMap,
	                common.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"),
	                new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[0]);
            
	            // CPCA通信
	            //				   送信パケットあるいは送信パケット列
	            //				   |              送信先IPアドレス
	            //				   |              |           補助パケット列
	            //	通信ロジック = 送受信部品.通信(送信パケットあるいは送信パケット列, 送信先IPアドレス, 補助パケット列);
            
	            if ( temp[0].StatusCode == (ushort)CpcaWrapper.CpcaID.StatusCode.OK)
	            {
	                Console.WriteLine( "CPCA: Media assign (Orientation setting) is succusess" );
	            }
	            else
	            {
	                Console.WriteLine( "CPCA: Media assign (Orientation setting)  is failed" );
	                return false;
	            }
            }
            catch (Exception)
            {
                // Any exception lands here, not only network errors. It is logged to the console
                // and the system log, then a modal dialog in network-error mode blocks the caller
                // until it is closed, and false is returned.
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                FrmEngineInitializing formEngineInitializing = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, (System.Net.IPAddress)null);
                formEngineInitializing.ShowDialog();
                formEngineInitializing.Dispose();

                return false;
            }


            // CpcaStructInputTrayMediumLibrary3		割当トレイ情報の設定
 	        CpcaWrapper.CpcaStructInputTrayMediumLibrary3 st_info = new CpcaWrapper.CpcaStructInputTrayMediumLibrary3();  // 18bytes

	        // Must equal st.UnitID sent in the first request, which is why both are taken from
	        // traynumber.
	        st_info.TrayNumber  = this.traynumber;

	        st_info.MediumLibrary.Medium.LocalID    = this.assignedMedia.LocalID;
	        st_info.MediumLibrary.Medium.OriginalID = this.assignedMedia.OriginalID;

	        // The brand name's code set follows the current locale, and the media's Name is sent
	        // as the brand text.
	        st_info.MediumLibrary.BrandName.Code = commonFunc.GetCPCACodeSet();   // 現在のロケールが対象
	        st_info.MediumLibrary.BrandNameText  = this.assignedMedia.Name;

	        // MediumLibrary.EngineParameters1List
            // 重量と表面性状と厚紙と色
	        st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Weight  );   // 1、2
            st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Surface );   // 1、2
            st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Shape   );   // 1、2
            st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Color   );   // 1、2

	        // 定型／非定型の設定 追加
            // 非定型
            if (common.IsSupportedType2WithSize())
            {
	            st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Size      );   // 1、2
                st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Width     );   // 1、  // 2であっても4バイトに満たず1つ分として成立。
                st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Length    );   // 1、    2であっても4バイトに満たず1つ分として成立。
                st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Direction );   // 1、    2であっても4バイトに満たず1つ分として成立。
            }
            else
            {
	            st_info.MediumLibrary.EngineParameters1ListAdd( 0 );   // サイズ
	            st_info.MediumLibrary.EngineParameters1ListAdd( 0 );   // 幅
	            st_info.MediumLibrary.EngineParameters1ListAdd( 0 );   // 長さ
	            st_info.MediumLibrary.EngineParameters1ListAdd( 0 );   // 向き
	
	            // Paramに保管
	            this.assignedMedia.Param.SetParam( MediaParamConst.ADJ_PARAM.SIZE_FOR_ML,      this.assignedMedia.Size      );
	            this.assignedMedia.Param.SetParam( MediaParamConst.ADJ_PARAM.X_FOR_ML,         this.assignedMedia.Width     );
	            this.assignedMedia.Param.SetParam( MediaParamConst.ADJ_PARAM.Y_FOR_ML,         this.assignedMedia.Length    );
	            this.assignedMedia.Param.SetParam( MediaParamConst.ADJ_PARAM.DIRECTION_FOR_ML, this.assignedMedia.Direction );
            }


	        // MediumLibrary.EngineParameters1List
	        st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Sukime );
	        st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Uramen ); // 予備
	        st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.EnvelopeFlap );
	        st_info.MediumLibrary.EngineParameters1ListAdd( this.assignedMedia.Opt4 ); // 予備
	        
	        // パラメータセット
	        for ( short i = 0; i < this.assignedMedia.Param.GetParamNum(); i++ )
	        {
		        st_info.MediumLibrary.EngineParameters2ListAdd( this.assignedMedia.Param.GetParam( i ) );
	        }
	
	        
	        // CpcaExecuteMethod を作る
	        ex = new CpcaWrapper.CpcaExecuteMethod();
	        ex.MethodId = (ushort)CpcaWrapper.CpcaID.OperationID.SetInputTrayMediumLibrary3;	// メソッド処理を特定するための固有番号	エンジンのみ対応
	        ex.ObjectHandle = (uint)CpcaWrapper.CpcaID.ObjectHandle.System;						// CPCA制御オブジェクトへのアクセス
	        ex.MethodData = st_info;// CpcaStructInputTrayMediumLibrary3 構造体設定 
	        
	        // Same status check and failure handling as the first call. Reaching this point means
	        // SetInputTrayMedium already returned OK, so a failure here returns false after the
	        // engine has accepted the size request but before the state transition.
	        try
            {
	            // CPCAパケット生成 設定処理
	            IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> temp = ex.GetTcpResponse(
	                CpcaWrapper.CpcaIdTypeMap.OperationMap,
	                common.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"),
	                new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[0]);
	
	            // CPCA通信
	            //				   送信パケットあるいは送信パケット列
	            //				   |              送信先IPアドレス
	            //				   |              |           補助パケット列
	            //	通信ロジック = 送受信部品.通信(送信パケットあるいは送信パケット列, 送信先IPアドレス, 補助パケット列);
	
	            if ( temp[0].StatusCode == (ushort)CpcaWrapper.CpcaID.StatusCode.OK)
	            {
	                Console.WriteLine( "CPCA: Media assign is succusess" );
	            }
	            else
	            {
	                Console.WriteLine( "CPCA: Media assign is failed" );
	                return false;
	            }
            }
            catch (Exception)
            {
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                FrmEngineInitializing formEngineInitializing = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, (System.Net.IPAddress)null);
                formEngineInitializing.ShowDialog();
                formEngineInitializing.Dispose();

                return false;
            }
	
	        // The state-change log line is written only after both engine calls report OK.
	        string logData;
	        logData = "StateLog:";
	        logData += this.Name;
	        logData += "is state changed";
	        SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, logData);

            // 割当状態へ遷移
            this.NextState = this.CurrentState.DoAction(TrayState.TransEvent.E_MEDIA_CHANGED);
            this.CurrentState = this.NextState;

            // メッセージ表示
            showMessageBox(this.CurrentState);

            // true means both engine calls returned OK and the state transition and message event
            // ran.
            return true;
        }
        //引数にDKTrayjyouhouクラスからつながっているドロワの個別IDをいれる
        public bool OpenTray(byte dkID)
        {
            // Instance
            CommonFunctions commonFunc = new CommonFunctions();

            // CpcaStructInputTray
            CpcaWrapper.CpcaStructInputTray st = new CpcaWrapper.CpcaStructInputTray();
            // The drawer ID passed in is sent as the tray alias; unlike the other engine calls
            // here, traynumber is not used.
            st.TrayAlias = dkID;

            // CpcaExecuteMethod を作る
            CpcaWrapper.CpcaExecuteMethod ex = new CpcaWrapper.CpcaExecuteMethod();
            ex.MethodId = (ushort)CpcaWrapper.CpcaID.OperationID.OpenInputTray;     // メソッド処理を特定するための固有番号
            ex.ObjectHandle = (uint)CpcaWrapper.CpcaID.ObjectHandle.System;         // CPCA制御オブジェクトへのアクセス
            ex.MethodData = st;     // CpcaStructInputTray 構造体設定 


            // Returns true only for an OK status on the first packet. Any other status is logged
            // by its enum name, which prints as empty text when the code is not a defined member,
            // because Enum.GetName returns null then.
            try
            {
	            // CPCAパケット生成 トレイオープン処理
                System.Net.IPAddress iPAdress = commonFunc.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr");
                IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> temp = ex.GetTcpResponse(
	                CpcaWrapper.CpcaIdTypeMap.OperationMap,
                    iPAdress,
	                new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[0]);
	
	            // CPCA通信
	            //				   送信パケットあるいは送信パケット列
	            //				   |              送信先IPアドレス
	            //				   |              |           補助パケット列
	            //	通信ロジック = 送受信部品.通信(送信パケットあるいは送信パケット列, 送信先IPアドレス, 補助パケット列);
	
	            if ( temp[0].StatusCode == (ushort)CpcaWrapper.CpcaID.StatusCode.OK)
	            {
	                Console.WriteLine( "Tray open -> Success");
	                return true;
	            }
	            else
	            {
	                Console.WriteLine( "Tray open -> Operation failed: " +
	                                   Enum.GetName(typeof(CpcaWrapper.CpcaID.StatusCode), temp[0].StatusCode));
	                return false;
	            }
            }
            catch (Exception)
            {
                // As in assignToInputTray, any exception is logged, shows the modal network-error
                // dialog, and gives false.
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                FrmEngineInitializing formEngineInitializing = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, (System.Net.IPAddress)null);
                formEngineInitializing.ShowDialog();
                formEngineInitializing.Dispose();

                return false;
            }
        }

        // ホッパーの状態を得る
        public byte GetTrayState()
        {
            // 0x0A is returned whenever no state is found: on a non-OK status, on an exception, or
            // when no entry matches traynumber.
            byte ret_State = 0x0A;     //ホッパ状態が取れない場合は、ユーザ搬送トレイと認識

            CpcaWrapper.CpcaGetListElement ex = new CpcaWrapper.CpcaGetListElement();
            ex.AttributeId = (ushort)CpcaWrapper.CpcaID.AttributeID.InputTrayState;
            ex.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            ex.ObjectHandle = (uint)CpcaWrapper.CpcaID.ObjectHandle.System;
            ex.SeparationSize = 0xffff;

            CommonFunctions commonFunc = new CommonFunctions();

            // CPCAパケット生成
            try
            {
	            // One request returns a list of packets. Each is cast to CpcaGetListElement
	            // holding an InputTrayState attribute, and a packet of any other kind makes the
	            // cast throw, which ends up in the catch.
	            IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> CpcaPackets = ex.GetTcpResponse(
	                CpcaWrapper.CpcaIdTypeMap.OperationMap,
	                commonFunc.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"),
	                new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[0]);
            

	            // CPCA通信
	            //				取得パケットあるいは取得パケット列
	            //				|            取得先IPアドレス
	            //				|            |           補助パケット列
	            //	CPCAパケット = 通信部品.取得(取得パケットあるいは取得パケット列, 取得先IPアドレス, 補助パケット列);

	            if ( CpcaPackets[0].StatusCode == (ushort)CpcaWrapper.CpcaID.StatusCode.OK)
	            {
	                foreach (Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket packet in CpcaPackets)
	                {
	                    // CpcaAtt02151_InputTrayState は属性メソッドClone()をもつため []参照によるコピーは不要
		                CpcaWrapper.CpcaAtt02151_InputTrayState attr = (CpcaWrapper.CpcaAtt02151_InputTrayState)
                                                                   ((CpcaWrapper.CpcaGetListElement)packet).Attribute;
	
	                    // 入力トレイ数
	                    for ( int cnt = 0; cnt < attr.Count; cnt++ )
	                    {
		                    CpcaWrapper.CpcaStructInputTrayState cpcaInputTrayState = attr[cnt];
		                    // Entries are matched on traynumber, not TrayID.
		                    if ( cpcaInputTrayState.TrayNumber == this.traynumber)
		                    {
			                    ret_State = cpcaInputTrayState.TrayState;
			                    // break leaves only the inner loop, so later packets are still
			                    // scanned. A later entry for the same tray number overwrites an
			                    // earlier match.
			                    break;
		                    }
	                    }
	                }
	            }
	            else
	            {
	                // Only the first packet's status is checked; on failure the default 0x0A is
	                // kept.
	                Console.WriteLine( "CPCA: Get1State failed: " + 
	                                   Enum.GetName(typeof(CpcaWrapper.CpcaID.StatusCode), CpcaPackets[0].StatusCode));
	            }
            }
            catch (Exception)
            {
                // The dialog is shown, but the method still returns the default 0x0A, so callers
                // get the same value for a network failure as for a tray that reports 0x0A.
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                FrmEngineInitializing formEngineInitializing = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, (System.Net.IPAddress)null);
                formEngineInitializing.ShowDialog();
                formEngineInitializing.Dispose();
            }

            return ret_State;
        }

        public InputTray Clone()
        {
            // Delegates to Media.CloneHelper; what gets copied is decided there.
            return Media.CloneHelper.Clone(this);
        }

        private void showMessageBox(TrayState.IState state)
        {
            // One event argument is filled per call. Each branch sets the factor and both tray
            // names, then sends the argument through a new MainViewModel instance.
            MainViewModel.ChangeMessageBoxEventArgs arg = new MainViewModel.ChangeMessageBoxEventArgs();

            // The log text names AssignedState whatever state is passed in.
            Console.WriteLine("AssignedState:MessageBox変更イベント発行");
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "AssignedState:MessageBox変更イベント発行");

            //開けてくださいを出すとき
            if (state.getStateName().Equals("PreSetPaperState2"))
            {
                // Only PreSetPaperState2 asks the user to confirm the tray. State names are
                // compared as exact, case-sensitive strings, so changing what a state's
                // getStateName returns changes which branch runs.
                arg.factor = MainViewModel.NOTIFY_ALART_FACTOR.CONFIRM_TRAY;
                arg.trayName = this.Name;
                // May be null when GetLocalizedDrawerName has no entry for this TrayID or device
                // name.
                arg.trayLocalizeName = this.GetLocalizedDrawerName();

                MainViewModel mv = new MainViewModel();
                mv.SendEventForMessageBox(arg);
            }
            else if (state.getStateName().Equals("SizeErrorState1") ||
                     state.getStateName().Equals("SizeErrorState2"))
            {
                // Both size-error states raise the same guide-error alert.
                arg.factor = MainViewModel.NOTIFY_ALART_FACTOR.GUIDE_ERROR;
                arg.trayName = this.Name;
                arg.trayLocalizeName = this.GetLocalizedDrawerName();

                MainViewModel mv = new MainViewModel();
                mv.SendEventForMessageBox(arg);
            }
            else
            {
                //なにかのアラートがセットしてある場合、それはクリアする
                arg.factor = MainViewModel.NOTIFY_ALART_FACTOR.TRAY_ALART_CLEAR;
                arg.trayName = this.Name;
                arg.trayLocalizeName = this.GetLocalizedDrawerName();

                MainViewModel mv = new MainViewModel();
                mv.SendEventForMessageBox(arg);
            }

        }

        //このトレイに対応したローカライズされた用紙箱の名前を返す
        public string GetLocalizedDrawerName()
        {
            // The device name is read once and compared by exact string equality. Null is returned
            // both from the default case and when a 161 to 166 case matches none of its device
            // names.
            CommonFunctions comF = new CommonFunctions();
            string type = comF.getDeviceName();
            switch (this.TrayID)
            {
                case 101:
                    // On the device name checked here, trays 101 and 102 are shown as drawers 3
                    // and 4 instead of 1 and 2, while 141 and 142 always give 1 and 2.
                    if ("iPC270" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER3_TX");     //印刷機背面左"3"
                    }
                    return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER1_TX");         //印刷機背面左"1"
                case 141:
                    return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER1_TX");         //印刷機背面左増設"1"
                case 102:
                    if ("iPC270" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER4_TX");     //印刷機背面左"4"
                    }
                    return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER2_TX");         //印刷機背面左"2"
                case 142:
                    return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER2_TX");         //印刷機背面左増設"2"
                case 103:
                    return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER3_TX");         //印刷機背面右

                case 161:
                    // For 161 to 166 the drawer number follows the device-name group. The first
                    // and third checks give TrayID minus 158, the second gives TrayID minus 157,
                    // and the fourth gives TrayID minus 156; for example, 163 gives drawer 5, 6 or
                    // 7.
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER3_TX");     //後処理機"3"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER4_TX");     //フィーダMAXI"4"
                    }
                    else if ("iPV10K" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER3_TX");     //後処理機"3"
                    }
                    else if ("iPC270" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER5_TX");     //ソートスライドFinisher"5"
                    }
                    // An unmatched device name breaks out of the switch and reaches the final
                    // return null.
                    break;
                case 162:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER4_TX");     //後処理機"4"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER5_TX");     //フィーダMAXI"5"
                    }
                    else if ("iPV10K" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER4_TX");     //後処理機"4"
                    }
                    else if ("iPC270" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER6_TX");     //コピースタッカーFinisher"6"
                    }
                    break;
                case 163:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER5_TX");     //後処理機"5"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER6_TX");     //フィーダMAXI"6"
                    }
                    else if ("iPV10K" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER5_TX");     //後処理機"5"
                    }
                    else if ("iPC270" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER7_TX");     //パンチFinisher"7"
                    }
                    break;
                case 164:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER6_TX");     //後処理機"6"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER7_TX");     //フィーダMAXI"7"
                    }
                    else if ("iPV10K" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER6_TX");     //後処理機"6"
                    }
                    else if ("iPC270" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER8_TX");     //増設ソータ荒ページストッカ（上）Finisher"8"
                    }
                    break;
                case 165:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER7_TX");     //後処理機"7"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER8_TX");     //フィーダMAXI"8"
                    }
                    else if ("iPV10K" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER7_TX");     //後処理機"7"
                    }
                    else if ("iPC270" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER9_TX");     //増設ソータ荒ページストッカ（下）Finisher"9"
                    }
                    break;
                case 166:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER8_TX");     //後処理機"8"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER9_TX");     //フィーダMAXI"9"
                    }
                    else if ("iPV10K" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER8_TX");     //後処理機"8"
                    }
                    else if ("iPC270" == type)
                    {
                        return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER10_TX");    //増設ソータ荒ページストッカ（左）Finisher"10"
                    }
                    break;

                case 7: // マルチスタック
                    return comF.GetMessageFromMessage_ID("MCT_COM_STACKBP_TX");
                case 196: // インサーター（１）
                    return comF.GetMessageFromMessage_ID("MCT_COM_INSERTER1_TX");
                case 197: // インサーター（２）
                    return comF.GetMessageFromMessage_ID("MCT_COM_INSERTER2_TX");
                // 194 shares the text used for 196.
                case 194:
                    return comF.GetMessageFromMessage_ID("MCT_COM_INSERTER1_TX");       // インサーター（３）
                // 212 gives the drawer 6 text on every device.
                case 212:
                    return comF.GetMessageFromMessage_ID("MCT_COM_DRAWER6_TX");         //ソートスライドFinisher 左
                default:
                    return null;
            }
            return null;
        }

        //このトレイに対応した用紙箱のアイコンを返す
        public Image GetDrawerImageIcon()
        {
            // Mirrors GetLocalizedDrawerName case by case, returning the icon that matches each
            // text, so a change to a TrayID mapping has to be made in both methods.
            CommonFunctions comF = new CommonFunctions();
            string type = comF.getDeviceName();
            // There is no default case; unknown TrayIDs fall through to the final return null, the
            // same result the text lookup gives.
            switch (this.TrayID)
            {
                case 101:
                    if ("iPC270" == type)
                    {   
                        return global::MediaConcierge.Properties.Resources._3;  //印刷機背面左"3"
                    }
                    return global::MediaConcierge.Properties.Resources._1;      //印刷機背面左"1"
                case 141:
                    return global::MediaConcierge.Properties.Resources._1;      //印刷機背面左増設"1"
                case 102:
                    if ("iPC270" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._4;  //印刷機背面左"4"
                    }
                    return global::MediaConcierge.Properties.Resources._2;      //印刷機背面左"2"
                case 142:
                    return global::MediaConcierge.Properties.Resources._2;      //印刷機背面左増設"2"
                case 103:
                    return global::MediaConcierge.Properties.Resources._3;      //印刷機背面右
                // Same offsets as the text lookup; for example, 166 gives icon _8, _9, _8 or _10
                // depending on which device-name check matches.
                case 161:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._3;  //後処理機"3"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._4;  //フィーダMAXI"4"
                    }
                    else if ("iPV10K" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._3;  //後処理機"3"
                    }
                    else if ("iPC270" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._5;  //ソートスライドFinisher"5"
                    }
                    break;
                case 162:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._4;  //後処理機"4"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._5;  //フィーダMAXI"5"
                    }
                    else if ("iPV10K" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._4;  //後処理機"4"
                    }
                    else if ("iPC270" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._6;  //コピースタッカーFinisher"6"
                    }
                    break;
                case 163:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._5;  //後処理機"5"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._6;  //フィーダMAXI"6"
                    }
                    else if ("iPV10K" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._5;  //後処理機"5"
                    }
                    else if ("iPC270" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._7;  //パンチFinisher"7"
                    }
                    break;
                case 164:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._6;  //後処理機"6"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._7;  //フィーダMAXI"7"
                    }
                    else if ("iPV10K" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._6;  //後処理機"6"
                    }
                    else if ("iPC270" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._8;  //増設ソータ荒ページストッカ（上）Finisher"8"
                    }
                    break;
                case 165:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._7;  //後処理機"7"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._8;  //フィーダMAXI"8"
                    }
                    else if ("iPV10K" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._7;  //後処理機"7"
                    }
                    else if ("iPC270" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._9;  //増設ソータ荒ページストッカ（下）Finisher"9"
                    }
                    break;
                case 166:
                    if ("iPC10K" == type || "iPC10010" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._8;  //後処理機"8"
                    }
                    else if ("iPC800" == type || "iPC910" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._9;  //フィーダMAXI"9"
                    }
                    else if ("iPV10K" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._8;  //後処理機"8"
                    }
                    else if ("iPC270" == type)
                    {
                        return global::MediaConcierge.Properties.Resources._10; //増設ソータ荒ページストッカ（左）Finisher"10"
                    }
                    break;

                case 7: // マルチスタック
                    return global::MediaConcierge.Properties.Resources.tray;
                case 196: // インサーター（１）
                    return global::MediaConcierge.Properties.Resources.inserter1;
                case 197: // インサーター（２）
                    return global::MediaConcierge.Properties.Resources.inserter2;
                case 194:
                    return global::MediaConcierge.Properties.Resources.inserter1;       // インサーター（３）
                case 212:
                    return global::MediaConcierge.Properties.Resources._6;              //ソートスライドFinisher 左
            }
            // Reached for any unlisted TrayID and for a 161 to 166 case whose device name matches
            // none of its checks, so callers must allow for a missing icon.
            return null;
        }

    }
}
