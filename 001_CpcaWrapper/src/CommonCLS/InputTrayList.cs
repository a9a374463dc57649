/*
 * Keeps an in-memory list of input trays and fills and refreshes it from the printer engine
 * through CPCA get-list requests. createInputTrayListByEngineInfo runs four steps in order: it
 * builds one InputTray per tray alias from the tray-info attribute, assigns media from the
 * medium-library attribute, sets paper size and orientation from the media-state attribute, and
 * then records the last tray state. The later steps find trays by the tray number the engine
 * reports, so the list must be built first. InputTraySearch does linear lookups over the same
 * backing list that getInputTrayList hands out. Every engine query catches any exception, logs it,
 * and shows a modal network-error dialog instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace MediaConcierge
{
    /// <summary>
    /// Linear searches over the trays of one InputTrayList. It holds a reference to that list and
    /// fetches the backing List on each call, so it sees trays added or removed after it was built.
    /// </summary>
    public class InputTraySearch
    {
        /// <summary>
        /// Source of the trays to search; read again on every find call rather than cached.
        /// </summary>
        private InputTrayList inputTrayList;

        //コンストラクタ
        public InputTraySearch(InputTrayList inputTrayList)
        {
            this.inputTrayList = inputTrayList;
        }

        //InputTrayIDを基にしてIDを探索するメソッド
        //返すもの：InputTrayインスタンス
        public InputTray findInputTrayWithtrayID(byte trayID)
        {
            // Returns the first tray in insertion order whose TrayID equals the argument. If none
            // matches, it writes a console note and returns null, so callers must handle a null
            // result.
            List<InputTray> list = inputTrayList.getInputTrayList();
            foreach (InputTray it in list)
            {
                if (trayID == it.TrayID)
                    return it;
            }
            Console.WriteLine("Can NOT find any input tray(ID={0}", trayID);
            return null;
        }

        public InputTray findInputTrayWithTrayNumber(byte trayNumber)
        {
            // Matches on TrayNumber. createInputTrayList adds one tray per alias, and those trays
            // share one number, so this returns the earliest added of them. For example, a
            // tray-info entry with number 3 and two aliases yields two trays, and a lookup for 3
            // returns the one built from alias index 0. Returns null after a console note when
            // nothing matches.
            List<InputTray> list = inputTrayList.getInputTrayList();
            foreach (InputTray it in list)
            {
                if (trayNumber == it.TrayNumber)
                    return it;
            }
            Console.WriteLine("Can NOT find any input tray(ID={0}", trayNumber);
            return null;
        }
    }

    //全InputTray Infoクラスを保持するためのリストクラス
    public class InputTrayList
    {
        /// <summary>
        /// Backing store in insertion order: CPCA attribute order, then alias order within each
        /// entry. Duplicates are not prevented.
        /// </summary>
        private List<InputTray> inputTrayList;

        //コンストラクタ
        public InputTrayList()
        {
            inputTrayList = new List<InputTray>();
        }

        //リストにインスタンスを追加する
        public bool addInputTray(InputTray inputTray)
        {
            // Always appends and always returns true. There is no duplicate check, so calling
            // createInputTrayList twice without clearing leaves two entries for each alias.
            inputTrayList.Add(inputTray);
            return true;
        }

        //リストからインスタンスを削除する
        public void removeInputTray(InputTray inputTray)
        {
            // Removes the first entry that List.Remove considers equal to the argument, and does
            // nothing if no entry matches.
            inputTrayList.Remove(inputTray);
        }

        public void removeAtInputTray(int index)
        {
            // Throws ArgumentOutOfRangeException unless index lies in 0..Count-1.
            inputTrayList.RemoveAt(index);
        }

        //中身を見るためのメソッド
        public void showInputTrayList()
        {
            // Debug dump of every tray between two banner lines. The AssignedMedia null check
            // matters because trays have no media until updateAssignedMediaInfo has run.
            Console.WriteLine("******************************************");
            for (int i = 0; i < inputTrayList.Count; i++)
            {
                    if (inputTrayList[i].AssignedMedia != null)
                        Console.WriteLine("inputTrayName:{0} trayID={1}, media={2}", inputTrayList[i].Name, inputTrayList[i].TrayID, inputTrayList[i].AssignedMedia.Name);
                    else
                        Console.WriteLine("inputTrayName:{0} trayID={1}, media=null", inputTrayList[i].Name, inputTrayList[i].TrayID);

            }
            Console.WriteLine("******************************************");
        }

        public List<InputTray> getInputTrayList()
        {
            // Returns the live list itself, so callers that add to it or remove from it change
            // this object's contents.
            return inputTrayList;
        }

        /**
         * 同期機能
         * trayIDで指定したインスタンスを返す
         **/
        public InputTray getInputTray(byte trayID)
        {
            // Builds a short-lived searcher over this list and returns its result, which is null
            // when no tray has that ID.
            InputTraySearch searcher = new InputTraySearch(this);
            return searcher.findInputTrayWithtrayID(trayID);
        }

        /**
         * 同期機能
         * trayNumberで指定したインスタンスを返す
         **/
        public InputTray getInputTray2(byte trayNumber)
        {
            // Same lookup by tray number. The update methods below depend on it because CPCA
            // attributes identify trays by number, not by ID.
            InputTraySearch searcher = new InputTraySearch(this);
            return searcher.findInputTrayWithTrayNumber(trayNumber);
        }
        public int Count()
        {
            // Written as a method, not a property; returns the number of stored trays, aliases
            // counted separately.
            return inputTrayList.Count;
        }

        //新規クラスインスタンスを作成し、初期化するメソッド
        public void createInputTrayList()
        {
            // Builds the request for the tray-info attribute on the topology object. The response
            // defines which trays exist, and every other update looks up trays from the list this
            // fills.
            CpcaWrapper.CpcaGetListElement C200A = new CpcaWrapper.CpcaGetListElement();
            //EngineからInputTray情報を取得する
            C200A.AttributeId = CpcaWrapper.CpcaID.AttributeId.INPUTTRAYINFO; //valueID=0x00000866(CA_ATTNO_INPUTTRAY_INFO)
            C200A.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            C200A.ObjectHandle = CpcaWrapper.CpcaID.ObjectHandle.OH_TOPOLOGY;
            C200A.SeparationSize = (int)CpcaWrapper.CpcaID.AttributeId.SEPARATION_SIZE; //SeparationSize=65535
            // Supplies the engine address, read from a config file on every request.
            CommonFunctions commonCls = new CommonFunctions();

            try
            {
                // Sends the request and collects the response packets. Only the first packet's
                // status is checked, and only the first packet's attribute is cast and read here,
                // while the update methods loop over every packet.
                IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> packetList = 
                C200A.GetTcpResponse(CpcaWrapper.CpcaIdTypeMap.OperationMap, commonCls.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[] { });

                //CPCA通信が正常終了した場合、attribute情報を抽出する
                if (CpcaWrapper.CpcaID.StatusCode.CA_ATT_NORMAL_END == packetList[0].StatusCode)
                {
                    //InputTray情報を取得する
                    CpcaWrapper.CpcaAtt02150_InputTrayInfo2 attribute = (CpcaWrapper.CpcaAtt02150_InputTrayInfo2)((CpcaWrapper.CpcaGetListElement)packetList[0]).Attribute;

                    // The outer loop walks tray-info entries, and the inner loop makes one
                    // InputTray per alias of the current entry.
                    for (int i = 0; i < attribute.Count; i++)
                    {
                        CpcaWrapper.CpcaStructInputTrayInfo2 inputTrayInfo2 = attribute[i];

                        /*
                        短縮形の説明
                        int i：attributeの添字
                        int j：trayAliasListの添字
                        */
                        for (int j = 0; j < inputTrayInfo2.TrayAliasListCount; j++)
                        {
                            //InputTrayクラスのインスタンスを作成する
                            byte trayAliasList = inputTrayInfo2.GetTrayAliasListAt(j);
                            // Name, number and capacity come from the entry, not from the alias,
                            // so every tray made from one entry shares them. For example, an entry
                            // with number 2 and two aliases produces two trays that differ only in
                            // the alias value passed to the constructor.
                            string name = inputTrayInfo2.TrayNameText;
                            byte trayNumber = inputTrayInfo2.TrayNumber;
                            uint maxCountCapacity = inputTrayInfo2.MaxCountCapacity;
                            InputTray inputtray = new InputTray(name, trayAliasList, trayNumber, maxCountCapacity);
                            // Appended through addInputTray, so the list grows in response order.
                            addInputTray(inputtray);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Reached on any exception during the request or while parsing. Trays added before
                // the failure stay in the list. The failure is logged to the console and the
                // system log, and then the user is shown the network-error form.
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                FrmEngineInitializing frmNWError = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                // ShowDialog blocks the calling thread until the form is closed, and the form is
                // disposed afterwards.
                frmNWError.ShowDialog();
                frmNWError.Dispose();
            }
        }

        /// <summary>
        /// アサインされたメディア情報を最新に更新する
        /// </summary>
        public void updateAssignedMediaInfo()
        {
            CpcaWrapper.CpcaGetListElement C200A = new CpcaWrapper.CpcaGetListElement();
            // Requests the medium-library attribute, which pairs each tray number with the media
            // ID pair currently set for it.
            C200A.AttributeId = CpcaWrapper.CpcaID.AttributeId.CINPUTTRAYLIBRARY;  //valueID=0x00000979(CA_ATTNO_C_INPUTTRAY_LIBRARY)
            C200A.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            C200A.ObjectHandle = CpcaWrapper.CpcaID.ObjectHandle.OH_TOPOLOGY;
            C200A.SeparationSize = (int)CpcaWrapper.CpcaID.AttributeId.SEPARATION_SIZE; //SeparationSize=65535
            CommonFunctions commonCls = new CommonFunctions();

            try
            {
                IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> packetList = 
                C200A.GetTcpResponse(CpcaWrapper.CpcaIdTypeMap.OperationMap, commonCls.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[] { });
                //CPCA通信が正常終了した場合、attribute情報を抽出する
                if (CpcaWrapper.CpcaID.StatusCode.CA_ATT_NORMAL_END == packetList[0].StatusCode)
                {
                    // Reads every packet in the response, but checks only the first packet's
                    // status.
                    foreach (CpcaWrapper.CpcaGetListElement attList in packetList)
                    {
                        CpcaWrapper.CpcaAtt02425_InputTrayMediumLibrary3 attribute = (CpcaWrapper.CpcaAtt02425_InputTrayMediumLibrary3)attList.Attribute;
                        for (int i = 0; i < attribute.Count; i++)
                        {
                            CpcaWrapper.CpcaStructInputTrayMediumLibrary3 struct1 = attribute[i];
                            ushort LocalID = struct1.MediumLibrary.Medium.LocalID;
                            ushort OriginalID = struct1.MediumLibrary.Medium.OriginalID;
                            // A fresh view model per entry resolves the (LocalID, OriginalID) pair
                            // to a known Media instance, and yields null when no media matches.
                            MediaListViewModel medias = new MediaListViewModel();

                            Media instance = medias.getMediaInstance(LocalID, OriginalID);
                            // When the engine's media is unknown, the four special trays (manual
                            // bypass, envelope bypass, large-capacity feeder, deck) get the
                            // not-assigned placeholder only if they hold no media yet, so an
                            // earlier assignment survives. Any other tray is overwritten with the
                            // placeholder. For example, a manual bypass tray holding media M keeps
                            // M, while an ordinary tray holding M loses it.
                            if (instance == null)
                            {
                                Console.WriteLine("Cannot get assignedMedia.");
                                Media notAssignedMedia = medias.getInstanceMediaCatalogType2().getNotAssignedMedia();
                                // The tray is resolved by number, so only the first tray with that
                                // number is changed, and other alias trays sharing the number keep
                                // their old media.
                                InputTray inputTray = getInputTray2(struct1.TrayNumber);
                                if (inputTray.TrayID == (Byte)CpcaWrapper.CpcaID.InputTrayID.MANUALBYPASSTRAY || inputTray.TrayID == (Byte)CpcaWrapper.CpcaID.InputTrayID.ENVELOPEBYPASSTRAY || inputTray.TrayID == (Byte)CpcaWrapper.CpcaID.InputTrayID.LARGECAPACITYFEEDERTRAY || inputTray.TrayID == (Byte)CpcaWrapper.CpcaID.InputTrayID.DECK)
                                {
                                    if (inputTray.AssignedMedia == null)
                                    {
                                        inputTray.AssignedMedia = notAssignedMedia;
                                    }
                                }
                                else
                                {
                                    inputTray.AssignedMedia = notAssignedMedia;
                                }
                            }
                            else
                            {
                                // Known media is assigned directly to the first tray with that
                                // tray number.
                                getInputTray2(struct1.TrayNumber).AssignedMedia = instance;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                FrmEngineInitializing frmNWError = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                frmNWError.ShowDialog();
                frmNWError.Dispose();
            }
        }


        /// <summary>
        /// InputTray用紙サイズ情報を最新に更新する
        /// </summary>
        public void updateInputTrayPaperSizeInfo()
        {
            CpcaWrapper.CpcaGetListElement C200A = new CpcaWrapper.CpcaGetListElement();
            // Requests the media-state attribute, which reports per tray number the
            // remaining-sheet value (Linger), size code, orientation and measured dimensions.
            C200A.AttributeId = CpcaWrapper.CpcaID.AttributeId.INPUTTRAYMEDIASTATE;       //valueID=0x00000868(CA_ATTNO_INPUTTRAY_MEDIA_STATE)
            C200A.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            C200A.ObjectHandle = CpcaWrapper.CpcaID.ObjectHandle.OH_TOPOLOGY;
            C200A.SeparationSize = (int)CpcaWrapper.CpcaID.AttributeId.SEPARATION_SIZE; //SeparationSize=65535
            CommonFunctions commonCls = new CommonFunctions();

            try
            {
                IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> packetList = 
                C200A.GetTcpResponse(CpcaWrapper.CpcaIdTypeMap.OperationMap, commonCls.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[] { });

                //CPCA通信が正常終了した場合、attribute情報を抽出する
                if (CpcaWrapper.CpcaID.StatusCode.CA_ATT_NORMAL_END == packetList[0].StatusCode)
                {
                    // Applies every entry of every packet to the tray found by its number.
                    foreach (CpcaWrapper.CpcaGetListElement attL in packetList)
                    {
                        CpcaWrapper.CpcaAtt02152_InputTrayMediaState attribute = (CpcaWrapper.CpcaAtt02152_InputTrayMediaState)attL.Attribute;
                        for (int i = 0; i < (attribute.Count); i++)
                        {
                            CpcaWrapper.CpcaStructInputTrayMediaState mediaState = attribute[i];
                            InputTray trayTemp = getInputTray2(mediaState.TrayNumber);
                            // Linger is copied before the filter below because the filter reads
                            // it. Ordinary trays are always refreshed. The four special trays are
                            // skipped only when Locked and Linger is 0. For example, a locked deck
                            // with Linger 0 keeps its old size, while a locked deck with Linger 2
                            // is refreshed.
                            trayTemp.Linger = mediaState.Linger;
                            //プリンターから取れる枚数多検知は、アサインされてるメディア情報から取得する
                            //上限枚数検知を実施している（大容量給紙トレイ、前面手差し、封筒差込口、デッキトレイtrayID= 7,196) 
                            //上限枚数検知を実施していない（大容量給紙トレイ以外の通常入紙部）
                            if ((trayTemp.TrayID != (Byte)CpcaWrapper.CpcaID.InputTrayID.LARGECAPACITYFEEDERTRAY
                                && trayTemp.TrayID != (Byte)CpcaWrapper.CpcaID.InputTrayID.MANUALBYPASSTRAY
                                && trayTemp.TrayID != (Byte)CpcaWrapper.CpcaID.InputTrayID.ENVELOPEBYPASSTRAY
                                && trayTemp.TrayID != (Byte)CpcaWrapper.CpcaID.InputTrayID.DECK)
                                || !(trayTemp.Locked && trayTemp.Linger == 0))
                            {
                                //InputtrayPaperSizeは流用して使用している
                                //ハッシュキーは３つある(CpcaWrapper.CpcaGetMediaLibrary.cs)
                                trayTemp.InputtrayPaperSize = Convert.ToInt16(mediaState.MediumID.Size);
                                // Looks up length and width from a size code.
                                MediaListViewModel medias = new MediaListViewModel();

                                // LONG orientation looks up dimensions with the size code plus
                                // 255, narrowed to Int16. A size code of 10 becomes lookup key
                                // 265. SHORT uses the raw code and stores direction 0. Any other
                                // orientation logs a message and zeroes direction, length and
                                // width.
                                int direction = mediaState.Orientation;
                                if (direction == (Byte)CpcaWrapper.CpcaID.Orientation.LONG)
                                {
                                    trayTemp.InputtrayPaperDirection = (Byte)CpcaWrapper.CpcaID.Orientation.LONG;
                                    //Engineからとったsizeから検索し、mediaCatalogTypeの変数に渡し、mediaCatalogTypeからwidthとlengthを持ってくるように改造した
                                    trayTemp.InputtrayPaperLength = medias.convertMediaLengthFromSize((Int16)(trayTemp.InputtrayPaperSize + 255));
                                    trayTemp.InputtrayPaperWidth = medias.convertMediaWidthFromSize((Int16)(trayTemp.InputtrayPaperSize + 255));

                                }
                                else if (direction == (Byte)CpcaWrapper.CpcaID.Orientation.SHORT)
                                {
                                    trayTemp.InputtrayPaperDirection = 0;
                                    //Engineからとったsizeから検索し、mediaCatalogTypeの変数に渡し、mediaCatalogTypeからwidthとlengthを持ってくるように改造した
                                    trayTemp.InputtrayPaperLength = medias.convertMediaLengthFromSize(trayTemp.InputtrayPaperSize);
                                    trayTemp.InputtrayPaperWidth = medias.convertMediaWidthFromSize(trayTemp.InputtrayPaperSize);
                                }
                                else
                                {
                                    // The tray keeps its new size code but gets zero dimensions
                                    // and direction.
                                    Console.WriteLine("initializeInputTrayInfo: data.Orientaion is unknown!!!");
                                    trayTemp.InputtrayPaperDirection = 0;
                                    trayTemp.InputtrayPaperLength = 0;
                                    trayTemp.InputtrayPaperWidth = 0;
                                }

                                //独自フォーマットの場合、獲得した高さ、幅を入れる
                                if (trayTemp.InputtrayPaperSize == (Byte)CpcaWrapper.CpcaID.MediumSize.INDEPENDENT)
                                {
                                    // For the INDEPENDENT size code, the engine's measured height
                                    // and width replace whatever the orientation branch set,
                                    // because this runs afterwards. Convert.ToInt16 throws
                                    // OverflowException for values outside the Int16 range, and
                                    // the catch below handles that as a communication error.
                                    trayTemp.InputtrayPaperLength = Convert.ToInt16(mediaState.Size.Height);
                                    trayTemp.InputtrayPaperWidth = Convert.ToInt16(mediaState.Size.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                FrmEngineInitializing frmNWError = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                frmNWError.ShowDialog();
                frmNWError.Dispose();
            }
        }

        /// <summary>
        /// InputTray用紙サイズ情報を最新に更新する
        /// 指定トレイのみ
        /// </summary>
        public void updateInputTrayPaperSizeInfo(Byte trayID)
        {
            
            CpcaWrapper.CpcaGetListElement C200A = new CpcaWrapper.CpcaGetListElement();
            // Same media-state query, applied only to the tray with the given ID.
            C200A.AttributeId = CpcaWrapper.CpcaID.AttributeId.INPUTTRAYMEDIASTATE;       //valueID=0x00000868(CA_ATTNO_INPUTTRAY_MEDIA_STATE)
            C200A.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            C200A.ObjectHandle = CpcaWrapper.CpcaID.ObjectHandle.OH_TOPOLOGY;
            C200A.SeparationSize = (int)CpcaWrapper.CpcaID.AttributeId.SEPARATION_SIZE; //SeparationSize=65535
            CommonFunctions commonCls = new CommonFunctions();

            try
            {
                IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> packetList = 
                C200A.GetTcpResponse(CpcaWrapper.CpcaIdTypeMap.OperationMap, commonCls.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[] { });

                //CPCA通信が正常終了した場合、attribute情報を抽出する
                if (CpcaWrapper.CpcaID.StatusCode.CA_ATT_NORMAL_END == packetList[0].StatusCode)
                {
                    foreach (CpcaWrapper.CpcaGetListElement attL in packetList)
                    {
                        CpcaWrapper.CpcaAtt02152_InputTrayMediaState attribute = (CpcaWrapper.CpcaAtt02152_InputTrayMediaState)attL.Attribute;
                        for (int i = 0; i < (attribute.Count); i++)
                        {
                            CpcaWrapper.CpcaStructInputTrayMediaState mediaState = attribute[i];
                            InputTray trayTemp = getInputTray2(mediaState.TrayNumber);
                            // Entries whose tray has a different ID are ignored. The break at the
                            // end stops scanning this packet's entries after the first match, but
                            // the packet loop carries on.
                            if (trayTemp.TrayID == trayID)
                            {
                                // Linger is always copied for the match. Unlike the full refresh,
                                // the filter here skips a special tray whenever it is Locked,
                                // whatever its Linger.
                                trayTemp.Linger = mediaState.Linger;
                                //プリンターから取れる枚数多検知は、アサインされてるメディア情報から取得する
                                //上限枚数検知を実施している（大容量給紙トレイ、前面手差し、封筒差込口、デッキトレイtrayID= 7,196) 
                                //上限枚数検知を実施していない（大容量給紙トレイ以外の通常入紙部）
                                if ((trayID != (Byte)CpcaWrapper.CpcaID.InputTrayID.LARGECAPACITYFEEDERTRAY
                                    && trayID != (Byte)CpcaWrapper.CpcaID.InputTrayID.MANUALBYPASSTRAY
                                    && trayID != (Byte)CpcaWrapper.CpcaID.InputTrayID.ENVELOPEBYPASSTRAY
                                    && trayID != (Byte)CpcaWrapper.CpcaID.InputTrayID.DECK)
                                    || !trayTemp.Locked)
                                {
                                    //InputtrayPaperSizeは流用して使用している
                                    //Hash参照キーがある(CpcaWrapper.CpcaGetMediaLibrary.cs)
                                    trayTemp.InputtrayPaperSize = Convert.ToInt16(mediaState.MediumID.Size);
                                    MediaListViewModel medias = new MediaListViewModel();

                                    //独自フォーマットの場合、獲得した高さ、幅を入れる
                                    if (trayTemp.InputtrayPaperSize == (Byte)CpcaWrapper.CpcaID.MediumSize.INDEPENDENT)
                                    {
                                        // The order here is size first: INDEPENDENT takes the
                                        // measured height and width, and any other code is looked
                                        // up by the raw size code for both orientations, with no
                                        // +255 offset.
                                        trayTemp.InputtrayPaperLength = Convert.ToInt16(mediaState.Size.Height);
                                        trayTemp.InputtrayPaperWidth = Convert.ToInt16(mediaState.Size.Width);
                                    }
                                    else
                                    {
                                        //Engineからとったsizeから検索し、mediaCatalogTypeの変数に渡し、mediaCatalogTypeからwidthとlengthを持ってくるように改造した
                                        trayTemp.InputtrayPaperLength = medias.convertMediaLengthFromSize(trayTemp.InputtrayPaperSize);
                                        trayTemp.InputtrayPaperWidth = medias.convertMediaWidthFromSize(trayTemp.InputtrayPaperSize);
                                    }

                                    // Orientation only sets the direction here: LONG stores LONG's
                                    // value, SHORT stores 0, and an unknown value logs a message
                                    // and stores 0.
                                    int direction = mediaState.Orientation;
                                    if (direction == (Byte)CpcaWrapper.CpcaID.Orientation.LONG)
                                    {
                                        trayTemp.InputtrayPaperDirection = (Byte)CpcaWrapper.CpcaID.Orientation.LONG;
                                    }
                                    else if (direction == (Byte)CpcaWrapper.CpcaID.Orientation.SHORT)
                                    {
                                        trayTemp.InputtrayPaperDirection = 0;
                                    }
                                    else
                                    {
                                        Console.WriteLine("initializeInputTrayInfo: data.Orientaion is unknown!!!");
                                        trayTemp.InputtrayPaperDirection = 0;
                                    }
                                    // A special tray with nonzero Linger leaves through break and
                                    // keeps its media. At Linger 0 it is reset to the not-assigned
                                    // placeholder, and SwappedMedia is replaced too, but only if
                                    // it was set. For example, a bypass tray at Linger 0 with
                                    // swapped media S ends with the placeholder in both fields.
                                    if (trayID == (Byte)CpcaWrapper.CpcaID.InputTrayID.LARGECAPACITYFEEDERTRAY
                                        || trayID == (Byte)CpcaWrapper.CpcaID.InputTrayID.MANUALBYPASSTRAY
                                        || trayID == (Byte)CpcaWrapper.CpcaID.InputTrayID.ENVELOPEBYPASSTRAY
                                        || trayID == (Byte)CpcaWrapper.CpcaID.InputTrayID.DECK)
                                    {
                                        //linger状態を減算しない
                                        if (trayTemp.Linger != 0)
                                        { break; }

                                        Media instanceMedia = medias.getInstanceMediaCatalogType2().getNotAssignedMedia();
                                        trayTemp.AssignedMedia = instanceMedia;

                                        if (trayTemp.SwappedMedia != null)
                                        { trayTemp.SwappedMedia = instanceMedia; }
                                    }
                                }
                                // Ends the scan of this packet's entries once the requested tray
                                // has been handled.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                FrmEngineInitializing frmNWError = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                frmNWError.ShowDialog();
                frmNWError.Dispose();
            }
        }

        /// <summary>
        /// 初期化情報を取得する
        /// </summary>
        public void createInputTrayListByEngineInfo()
        {
            // The order is required: the list must exist before the other three steps, because
            // they resolve trays by number. Media assignment runs before the size refresh, and the
            // state refresh runs last.
            createInputTrayList();
            updateAssignedMediaInfo();
            updateInputTrayPaperSizeInfo();
            UpdateInputTrayState();
        }

        /// <summary>
        /// 指定したメディアがアサインされているInputTrayのリストを返す
        /// </summary>
        public List<InputTray> getAssignedInputTrayList(Media media)
        {
            // Collects trays whose assigned media, or else secondary swapped media, has the same
            // (LocalID, OriginalID) pair as the argument. A null argument returns an empty list,
            // and a tray with no AssignedMedia is never included even if its SwappedMedia matches.
            List<InputTray> inputTrayLst = new List<InputTray>();

            foreach (InputTray inputTray in inputTrayList)
            {
                if (inputTray.AssignedMedia != null  && media !=null )
                {
                    //assigned media
                    if (inputTray.AssignedMedia.LocalID == media.LocalID
                        && inputTray.AssignedMedia.OriginalID == media.OriginalID)
                    {
                        inputTrayLst.Add(inputTray);
                    }
                    //secondary assigned media
                    else if (inputTray.SwappedMedia != null && !inputTray.AssignedTray && inputTray.SwappedMedia.LocalID == media.LocalID
                         && inputTray.SwappedMedia.OriginalID == media.OriginalID)
                    {
                        inputTrayLst.Add(inputTray);
                    }
                }
            }
            return inputTrayLst;
        }

        /// <summary>
        /// InputTrayListから、該当するtrayIDを検索し、返す（同期用）
        /// </summary>
        /// <param name="trayNumber">CPCAから取得したtrayNumber</param>
        /// <returns>一致するtrayNumberを持つtrayID</returns>
        public Byte searchTrayIDwithTrayNumber(Byte trayNumber)
        {
            // Returns the ID of the first tray with that number, or 0x00 when no tray matches.
            foreach (InputTray temp in inputTrayList)
            {
                if (temp.TrayNumber == trayNumber)
                { return temp.TrayID; }
            }
            return 0x00;
        }

        /// <summary>
        /// トレイにアサインされている用紙情報をCPCAから取得する
        /// </summary>
        /// <param name="trayID"></param>
        /// <returns></returns>
        public Media getAssignedMediaByCPCA(Byte trayID)
        {
            // Queries the medium-library attribute again instead of using the cached
            // AssignedMedia, and leaves the list unchanged.
            CpcaWrapper.CpcaGetListElement C200A = new CpcaWrapper.CpcaGetListElement();
            C200A.AttributeId = CpcaWrapper.CpcaID.AttributeId.CINPUTTRAYLIBRARY;         //valueID=0x00000979(CA_ATTNO_C_INPUTTRAY_LIBRARY)
            C200A.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            C200A.ObjectHandle = CpcaWrapper.CpcaID.ObjectHandle.OH_TOPOLOGY;
            C200A.SeparationSize = (int)CpcaWrapper.CpcaID.AttributeId.SEPARATION_SIZE; //SeparationSize=65535
            CommonFunctions commonCls = new CommonFunctions();

            try
            {
                IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> packetList = 
                C200A.GetTcpResponse(CpcaWrapper.CpcaIdTypeMap.OperationMap, commonCls.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[] { });

                //CPCA通信が正常終了した場合、attribute情報を抽出する
                if (CpcaWrapper.CpcaID.StatusCode.CA_ATT_NORMAL_END == packetList[0].StatusCode)
                {
                    foreach (CpcaWrapper.CpcaGetListElement attL in packetList)
                    {
                        CpcaWrapper.CpcaAtt02425_InputTrayMediumLibrary3 attribute = (CpcaWrapper.CpcaAtt02425_InputTrayMediumLibrary3)attL.Attribute;
                        for (int i = 0; i < (attribute.Count); i++)
                        {
                            CpcaWrapper.CpcaStructInputTrayMediumLibrary3 struct1 = attribute[i];
                            // Returns the media of the first entry whose tray has the requested
                            // ID. The result is null when that media pair is unknown to the view
                            // model.
                            if (getInputTray2(struct1.TrayNumber).TrayID == trayID)
                            {
                                ushort LocalID = struct1.MediumLibrary.Medium.LocalID;
                                ushort OriginalID = struct1.MediumLibrary.Medium.OriginalID;
                                MediaListViewModel medias = new MediaListViewModel();
                                Media instance = medias.getMediaInstance(LocalID, OriginalID);
                                return instance;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                FrmEngineInitializing frmNWError = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                frmNWError.ShowDialog();
                frmNWError.Dispose();
            }
            // Reached when the status is not normal, when no entry matches, or after the error
            // dialog, so null covers all of these cases.
            return null;
        }

        //InputTray状態を更新する。
        public void UpdateInputTrayState()
        {
            CpcaWrapper.CpcaGetListElement CA20E = new CpcaWrapper.CpcaGetListElement();
            // Requests the per-tray state attribute, using the same topology object and separation
            // size as the other queries.
            CA20E.AttributeId = CpcaWrapper.CpcaID.AttributeId.INPUTTRAYSTATE;            //0x00 00 08 67(CA_ATTNO_INPUTTRAY_STATE: InputTray状態)
            CA20E.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            CA20E.ObjectHandle = CpcaWrapper.CpcaID.ObjectHandle.OH_TOPOLOGY;             //0x00 00 02 59(Topology)
            CA20E.SeparationSize = (int)CpcaWrapper.CpcaID.AttributeId.SEPARATION_SIZE; //SeparationSize=65535
            CommonFunctions commonCls = new CommonFunctions();

            try
            {
                IList<Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket> CA21E = 
                CA20E.GetTcpResponse(CpcaWrapper.CpcaIdTypeMap.OperationMap, commonCls.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"), new Selnevel.PelneNex.Protocol.Cpca.Packet.CpcaPacket[] { });

                // Unlike the other queries, a failing status is reported by its enum name and is
                // not ignored silently.
                if (CpcaWrapper.CpcaID.StatusCode.CA_ATT_NORMAL_END == CA21E[0].StatusCode)
                {
                    foreach (CpcaWrapper.CpcaGetListElement attL in CA21E)
                    {
                        CpcaWrapper.CpcaAtt02151_InputTrayState attribute = (CpcaWrapper.CpcaAtt02151_InputTrayState)attL.Attribute;
                        for (int i = 0; i < (attribute.Count); i++)
                        {
                            CpcaWrapper.CpcaStructInputTrayState struct1 = attribute[i];
                            // Stores the engine's state on the first tray with the entry's number,
                            // so other alias trays sharing that number keep their old LastState.
                            getInputTray2(struct1.TrayNumber).LastState = struct1.TrayState;
                        }
                    }
                }
                else
                {
                    // Enum.GetName returns null for a status value the enum does not define, and
                    // the concatenation then prints nothing after the colon.
                    Console.WriteLine("CPCA: GetInputTrayState failed: " + Enum.GetName(typeof(CpcaWrapper.CpcaID.StatusCode), CA21E[0].StatusCode));
                }
            }
            catch (Exception e)
            {
                // Same handling as the other queries: the error is logged to the console and the
                // system log, the blocking network-error form is shown, and LastState is left as
                // it was for trays not yet processed.
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                FrmEngineInitializing frmNWError = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                frmNWError.ShowDialog();
                frmNWError.Dispose();
            }
        }
    }
}
