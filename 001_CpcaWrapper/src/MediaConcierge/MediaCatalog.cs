/*
 * Keeps an in-memory list of Media records and fills it from the engine through CPCA GetList
 * requests, with one method per media-library type, plus lookups by ID or name and comparison
 * helpers that print differences to the console. Each create method sends a first request with
 * continuation id 0 in mode 0x1. It turns every returned library entry into a Media, appends it
 * through addMedia, then carries the continuation id forward in mode 0x3 until a response reports
 * status 0x0001 or five requests have run. The Type 2 path also merges favorite and use-count
 * values from the attribute rows held by MediaListViewModel. updateType2MediaCatalogByMediaLib
 * reuses the same request loop to patch matching entries in place and append new ones; only after
 * a complete read does it drop entries the library no longer reports. Lookups build a
 * MediaCatalogSearch over this catalog, which scans the live list returned by getMediaList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Selnevel.PelneNex.Protocol.Cpca.Packet;

namespace MediaConcierge
{
    /// <summary>
    /// Instances keep separate media lists; the static MediaFilterList and the static update lock
    /// are shared by every catalog in the process.
    /// </summary>
    public class MediaCatalog
    {
        //メディアリスト
        List<Media> mediaList;

        // 比較抽出用 Media リスト
        public static List<object[]> MediaFilterList = new List<object[]>();
        /// <summary>
        /// Equality used by isDifferenceMediaList to compare two lists position by position; in
        /// that SequenceEqual use only Equals is called.
        /// </summary>
        private class MediaComparer : System.Collections.Generic.IEqualityComparer<Media>
        {
            public bool Equals(Media expected, Media actual)
            {
                // A null on either side counts as different, even when both are null, so two lists
                // holding null at the same position are reported as differing.
                if (expected == null || actual == null)
                    return false;
                // Runs the same property-by-property check as isDifferenceMediaInstance, which
                // prints the first differing property to the console before returning false.
                return isEqualMediaProperties(expected, actual);
            }

            public int GetHashCode(Media media)
            {
                if (media == null) return 0;
                // Starts from the name's hash, with 0 for a null name, and folds in every engine
                // field and every function parameter by XOR.
                int hCode = media.Name == null ? 0 : media.Name.GetHashCode();

                int hLocalID = media.LocalID.GetHashCode();
                hCode = hCode ^ hLocalID;

                int hOriginalID = media.OriginalID.GetHashCode();
                hCode = hCode ^ hOriginalID;

                int hWeight = media.Weight.GetHashCode();
                hCode = hCode ^ hWeight;

                int hSurface = media.Surface.GetHashCode();
                hCode = hCode ^ hSurface;

                int hShape = media.Shape.GetHashCode();
                hCode = hCode ^ hShape;

                int hColor = media.Color.GetHashCode();
                hCode = hCode ^ hColor;

                int hSize = media.Size.GetHashCode();
                hCode = hCode ^ hSize;

                int hWidth = media.Width.GetHashCode();
                hCode = hCode ^ hWidth;

                int hLength = media.Length.GetHashCode();
                hCode = hCode ^ hLength;

                int hDirection = media.Direction.GetHashCode();
                hCode = hCode ^ hDirection;

                int hSukime = media.Sukime.GetHashCode();
                hCode = hCode ^ hSukime;

                int hUramen = media.Uramen.GetHashCode();
                hCode = hCode ^ hUramen;

                int hEnvelopeFlap = media.EnvelopeFlap.GetHashCode();
                hCode = hCode ^ hEnvelopeFlap;

                int hOpt4 = media.Opt4.GetHashCode();
                hCode = hCode ^ hOpt4;

                // XOR ignores order and cancels equal hashes, so swapping two fields' values gives
                // the same hash. Favorite is not hashed although Equals compares it, which still
                // keeps media that Equals accepts on equal hashes.
                for (short i = 0; i < media.Param.GetParamNum(); i++)
                {
                    int hParam = media.Param.GetParam(i).GetHashCode();
                    hCode = hCode ^ hParam;
                }

                return hCode;
            }
        }



        /*コンストラクタ*/
        public  MediaCatalog()
        {
            // Starts empty; the create and update methods fill it, and every MediaCatalogSearch
            // reads this same list instance.
            mediaList = new List<Media>();
        }

        /** 【１】メディアの登録(追加)  戻り値： 処理が成功したかどうか
         *         media  :  追加するメディア */
        public bool addMedia(Media media)
        {
            // Appends without looking at IDs, so a second media with the same LocalID and
            // OriginalID sits beside the first, and ID lookups return the earlier one. The result
            // is always true.
            mediaList.Add(media);
            return true;
        }

        /*  【２】メディアの取消(削除)                    すでに登録されているメディアを取り消す
         * 　　　　media  :  削除するメディア
         */
        public void removeMedia(Media media)
        {
            // Removes the first element that Media's equality matches and does nothing when none
            // matches.
            mediaList.Remove(media);
        }

        /*  【３】メディアカタログの表示                  中身(属性情報全て)を見る。テスト用メソッド
         */
        public void showMediaCatalog()
        {
            Console.WriteLine("******************************************");
            // Prints only the name and the two IDs of each entry, in list order, between two
            // separator rows.
            for (int i = 0; i < mediaList.Count; i++)
            {
                Console.WriteLine("mediaName:{0} localID={1}, originalID={2}", mediaList[i].Name, mediaList[i].LocalID, mediaList[i].OriginalID);
            }
            Console.WriteLine("******************************************");

        }

        /* 【４】メディアカタログの取得(参照)   return ： メディアリストの情報を戻す
         */
        public List<Media> getMediaList()
        {
            // Returns the live list, not a copy. Changes made by callers and by the update method
            // are visible both ways, and a change during someone's enumeration makes that
            // enumeration throw InvalidOperationException, which findMediaWithMediumID handles by
            // searching again.
            return mediaList;
        }

        /* 【５】メディアを取得
         * 　　　　localID  : メディア識別ＩＤの中のローカルＩＤ
         * 　　　　originalID : メディア識別ＩＤの中のオリジナルＩＤ
         */
        public Media getMedia(ushort localID, ushort originalID)
        {
            // A new searcher per call; it holds only a reference to this catalog, so no search
            // state survives between calls.
            MediaCatalogSearch catalogSearch = new MediaCatalogSearch(this);     // 検索用

            Media ret;
            // 「指定なし」のMediaIDが指定された場合は
            // 固定で、「指定なし」のMediaを返す
            if (localID == 0x0000 && originalID == 0x0000)
            {
                // The ID pair 0/0 never searches the list. The caller gets a fresh Not Assigned
                // media, even when the catalog holds an entry with both IDs 0.
                ret = getNotAssignedMedia();
            }
            // 通常はカタログから検索して返す
            else
            {
                // Returns the first entry whose two IDs both match, or null when none does.
                ret = catalogSearch.findMediaWithMediumID(localID, originalID);
            }

            return ret;
        }

        /* 【６】メディアをメディア名から検索し、メディアを返す
         * 　　　　(他のユニットに属性情報がらみで込み入った事情を知らせないため
         *         メディアＩＤをやめて、メディア名で検索して、戻す形も用意する)
         */
        public Media getMediaByName(string name)
        {
            MediaCatalogSearch catalogSearch = new MediaCatalogSearch(this);     // 検索用

            // The match uses string.Equals on the given name, so it is case-sensitive. A null name
            // throws once the list has an entry, and no match gives null.
            Media ret = catalogSearch.findMediaWithMediumName(name);

            return ret;
        }

        /* 【７】メディア属性情報の取得
         * 　　　　media : ローカルＩＤ orイリジナルＩＤ で 属性情報を取得するメディアを識別
         *                 戻りとして   favorite、 useHistoryCount をセットする
         */
        public void getAttributeMedia(Media media)
        {
            // 属性ファイルの各行情報が入っているリストメソッドを取得する
            MediaListViewModel mvl = new MediaListViewModel();

            // Each row is a string array read as column 0 LocalID, column 1 OriginalID, column 2
            // favorite value and column 3 use-history count.
            List<string[]> attributefileList = mvl.getInstanceMediaPrmrList();          //  グローバル属性情報参照リスト
            // A row that matches the media is appended here so it stays available for writing
            // back.
            List<string[]> writeList = mvl.getInstanceMediaPrmrListWrite();             // 書込用ディレクトリ

            // Walks a copy of the rows, so the shared list can change during the loop without
            // breaking this enumeration.
            var sortedAttrList = attributefileList.ToList();
            foreach (var eachline in sortedAttrList)
            {
                //「指定なし」のメディアのときには、属性ファイルから情報を取得しない
                if (eachline[0] == "" || eachline[1] == "" || eachline[2] == "")
                {
                    // A row with an empty ID or favorite column ends the scan. Rows after it are
                    // never checked, and the media keeps its current Favorite and UseHistoryCount.
                    break;
                }

                if (eachline[3] == "")
                {
                    // An empty use-count column also ends the scan, here by leaving the method.
                    return;
                }

                // Convert.ToUInt16 throws FormatException or OverflowException for non-numeric or
                // out-of-range ID text, and nothing in this method catches it.
                if ((media.LocalID == Convert.ToUInt16(eachline[0])) && (media.OriginalID == Convert.ToUInt16(eachline[1])))
                {
                    // The comparison ignores case: TRUE maps to 1, FALSE to 0, and any other text
                    // is parsed as a number. For example, row 12,34,2,5 for the media with IDs 12
                    // and 34 gives Favorite 2 and UseHistoryCount 5.
                    if (eachline[2].ToUpper().Equals("TRUE"))
                    {
                        media.Favorite = 1;
                    }
                    else if (eachline[2].ToUpper().Equals("FALSE"))
                    {
                        media.Favorite = 0;
                    }
                    else
                    {
                        media.Favorite = Convert.ToUInt32(eachline[2]);     //  + 1 ->  1:root, 2:user1, 3:user2
                    }



                    media.UseHistoryCount = Convert.ToInt32(eachline[3]);

                    // AttributeFile.datをキャッシュメモリに保持する用意
                    writeList.Add(eachline);

                    // Only the first matching row is applied and remembered.
                    break;
                }

            }
        }


        /* 【８】ネットワーク経由で属性情報を取得する
        */
        public void createMediaCatalogType1ByEngineInfo()
        {
            // メディアライブラリタイプ1の属性情報を取得し、
            // MediaCatalogを作成する。(エンジン情報から)

            // CPCA取得用オブジェクト
            CpcaWrapper.CpcaGetListElement cge = new CpcaWrapper.CpcaGetListElement();
            // The attribute id selects the library type to read. The object handle, map and
            // separation size are the same in all create and update methods; only the attribute id
            // differs between types.
            cge.AttributeId = 0x015e;
            cge.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            cge.ObjectHandle = 0x0259;
            // A read starts with continuation id 0 in mode 0x1. After each accepted response the
            // id comes from the response and the mode becomes 0x3, so the next request continues
            // the same read.
            cge.ContinuationId = 0x0000;
            cge.ContinuationMode = 0x1;
            cge.SeparationSize = 0xffff;

            CommonFunctions cmn = new CommonFunctions();           // 共通処理用

            // If the first request throws, status keeps this value, so the loop test lets another
            // attempt follow.
            ushort status = 0x001D;	// CPCA リターンコード(デフォルトは未完了0x1D)
            int i = 0;
            do
            {
                // i counts every request, including accepted 0x001D ones, so at most five requests
                // are sent. A library that needs six responses is read only up to the fifth, and
                // the media added so far stay in the catalog.
                if (i >= 5)
                {
                    string retryMsg = "Can not get medialib(type1) within " + 5 + " times";
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, retryMsg);
                    return;
                }
                // Covers the request and the parsing of every returned element. Any exception,
                // including a failed cast of an attribute, reaches the catch below; the engine
                // address is read again on each attempt.
                try
                {
                    // 取得した複数のレスポンスリストをforeachで展開して
                    // やっているのはCPCA通信レベルでの1回のやりとりを
                    // 行っている。
                    var resList =
                        cge.GetTcpResponse(
                            CpcaWrapper.CpcaIdTypeMap.OperationMap, 
                            cmn.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"));
                    // Only the first element's status decides how the whole response batch is
                    // handled.
                    status = resList[0].StatusCode;
                    // Both codes are parsed; the loop asks again after 0x001D and stops after
                    // 0x0001. Any other code ends the loop with no further attempt.
                    if (status == 0x0001
                        || status == 0x001D)    // 0x1 or  0x1d : 正常完了の意味
                    {
                        foreach (CpcaWrapper.CpcaGetListElement cgl in resList)
                        {
                            // Each element's attribute is cast to the Type 1 library structure;
                            // any other attribute type throws InvalidCastException, which the
                            // catch treats like a connection error.
                            CpcaWrapper.CpcaAtt00350_MediumLibraryType13 attrib =
                                (CpcaWrapper.CpcaAtt00350_MediumLibraryType13)cgl.Attribute;
                            for (int j = 0; j < attrib.Count; j++)
                            {
                                Media media = new Media(attrib[j].BrandNameText);
                                // 識別子
                                media.LocalID = attrib[j].Medium.LocalID;      // ローカルID
                                media.OriginalID = attrib[j].Medium.OriginalID;    // オリジナルID
                                // エンジン関連パラメータ
                                media.Weight = attrib[j].EngineParameters1ListAt(0);
                                media.Surface = attrib[j].EngineParameters1ListAt(1);
                                media.Shape = attrib[j].EngineParameters1ListAt(2);
                                media.Color = attrib[j].EngineParameters1ListAt(3);
                                media.Size = attrib[j].EngineParameters1ListAt(4);
                                media.Width = attrib[j].EngineParameters1ListAt(5);
                                media.Length = attrib[j].EngineParameters1ListAt(6);
                                media.Direction = attrib[j].EngineParameters1ListAt(7);
                                media.Sukime = attrib[j].EngineParameters1ListAt(8);
                                media.Uramen = attrib[j].EngineParameters1ListAt(9);
                                media.EnvelopeFlap = attrib[j].EngineParameters1ListAt(10);
                                media.Opt4 = attrib[j].EngineParameters1ListAt(11);
                                // エンジン関数パラメータセット
                                for (short paramIndex = 0; paramIndex < attrib[j].EngineParameters2ListCount; paramIndex++)
                                {
                                    // Parameter list 2 is copied index by index into Param, as
                                    // many entries as this library entry carries.
                                    media.Param.SetParam(paramIndex, attrib[j].EngineParameters2ListAt(paramIndex));
                                }
                                addMedia(media);	// 一つ一つメディアを登録していく
                            }
                            // The continuation id of the last element in the batch is the one used
                            // for the next request.
                            cge.ContinuationId = cgl.ContinuationId;        // 継続ID維持
                        }
                        cge.ContinuationMode = 0x3;                         // 継続モード

                    }
                    else
                    {
                        // ネットワーク的に繋ぎになっていない
                        string errMsg = "Can not get medialib(type1) by CPCA:status=" + status;
                        // Logs the status and leaves the loop; the catalog keeps whatever earlier
                        // responses added.
                        SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, errMsg);
                        break;
                    }
                }
                catch (System.Exception)
                {
                    // A failed request is logged to the console and the system log. A modal
                    // network-error dialog then blocks this thread until it is closed, after which
                    // the attempt is counted and the same continuation state is sent again.
                    Console.WriteLine("CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                    FrmEngineInitializing frmEngineInit = 
                        new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                    frmEngineInit.ShowDialog();
                    frmEngineInit.Dispose();
                }
                i++;
            } while (status != 0x0001);
        }

        /* 【８】ネットワーク経由で属性情報を取得する
         */
        public void createMediaCatalogType2ByEngineInfo()
        {
            // メディアライブラリタイプ2の属性情報を取得し、
            // MediaCatalogを作成する。(エンジン情報から)

            // CPCA取得用オブジェクト
            CpcaWrapper.CpcaGetListElement cge = new CpcaWrapper.CpcaGetListElement();
            // Same request setup and loop as the Type 1 read; only the attribute id differs.
            cge.AttributeId = 0x015f;
            cge.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            cge.ObjectHandle = 0x0259;
            cge.ContinuationId = 0x0000;
            cge.ContinuationMode = 0x1;
            cge.SeparationSize = 0xffff;

            CommonFunctions cmn = new CommonFunctions();           // 共通処理用

            ushort status = 0x001D;	// CPCA リターンコード(デフォルトは未完了0x1D)
            int i = 0;
            do
            {
                if (i >= 5)
                {
                    string retryMsg = "Can not get medialib(type2) within " + 5 + " times";
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, retryMsg);
                    return;
                }
                try
                {
                    // 取得した複数のレスポンスリストをforeachで展開して
                    // やっているのはCPCA通信レベルでの1回のやりとりを
                    // 行っている。
                    var resList =
                        cge.GetTcpResponse(
                            CpcaWrapper.CpcaIdTypeMap.OperationMap, 
                            cmn.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"));
                    status = resList[0].StatusCode;
                    if (status == 0x0001
                        || status == 0x001D)    // 0x1 or  0x1d : 正常完了の意味
                    {
                        foreach (CpcaWrapper.CpcaGetListElement cgl in resList)
                        {
                            // Each element is cast to the Type 2 library structure, with the same
                            // exception path as in the Type 1 read.
                            CpcaWrapper.CpcaAtt00351_MediumLibraryType23 attrib =
                                (CpcaWrapper.CpcaAtt00351_MediumLibraryType23)cgl.Attribute;

                            CommonFunctions deviceCmn = new CommonFunctions();
                            deviceCmn.getDeviceName();

                            // メディアライブラリ属性値の登録
                            for (int j = 0; j < attrib.Count; j++)
                            {
                                Media media = new Media(attrib[j].BrandNameText);

                                // 識別子
                                media.LocalID = attrib[j].Medium.LocalID;      // ローカルID
                                media.OriginalID = attrib[j].Medium.OriginalID;    // オリジナルID
                                // エンジン関連パラメータ
                                media.Weight = attrib[j].EngineParameters1ListAt(0);
                                media.Surface = attrib[j].EngineParameters1ListAt(1);
                                media.Shape = attrib[j].EngineParameters1ListAt(2);
                                media.Color = attrib[j].EngineParameters1ListAt(3);
                                media.Size = attrib[j].EngineParameters1ListAt(4);
                                media.Width = attrib[j].EngineParameters1ListAt(5);
                                media.Length = attrib[j].EngineParameters1ListAt(6);
                                media.Direction = attrib[j].EngineParameters1ListAt(7);
                                media.Sukime = attrib[j].EngineParameters1ListAt(8);
                                media.Uramen = attrib[j].EngineParameters1ListAt(9);
                                media.EnvelopeFlap = attrib[j].EngineParameters1ListAt(10);
                                media.Opt4 = attrib[j].EngineParameters1ListAt(11);
                                // エンジン関数パラメータセット
                                for (short paramIndex = 0; paramIndex < attrib[j].EngineParameters2ListCount; paramIndex++)
                                {
                                    media.Param.SetParam(paramIndex, attrib[j].EngineParameters2ListAt(paramIndex));
                                }

                                // サイズパラメータは、
                                //  エンジン関数１〜３（サイズ、Ｘ、Ｙ）
                                //   のどれを使うか変更する判定を行う。
                                if (!cmn.IsSupportedType2WithSize())
                                {
                                    media.Size = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIZE_FOR_ML);
                                    media.Width = media.Param.GetParam(MediaParamConst.ADJ_PARAM.X_FOR_ML);
                                    media.Length = media.Param.GetParam(MediaParamConst.ADJ_PARAM.Y_FOR_ML);
                                    media.Direction = media.Param.GetParam(MediaParamConst.ADJ_PARAM.DIRECTION_FOR_ML);
                                }

                                // メディア設定追加
                                addMedia(media);
                                // Order matters here. The media is appended, then Favorite and
                                // UseHistoryCount come from the attribute rows, then the
                                // registerable trays are set on a media that already carries its
                                // attribute-file values.
                                getAttributeMedia(media);
                                media.setRegisterableInputTray();  // 登録可能トレイ情報をセットする(AttributeFile 済みマーク)
                            }

                            // 継続ID維持
                            cge.ContinuationId = cgl.ContinuationId;        // 継続ID維持
                        }
                        cge.ContinuationMode = 0x3;                         // 継続モード

                    }
                    else
                    {
                        // ネットワーク的に繋ぎになっていない
                        string errMsg = "Can not get medialib(type2) by CPCA:status=" + status;
                        SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, errMsg);
                        break;
                    }
                }
                catch (System.Exception)
                {
                    Console.WriteLine("CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                    FrmEngineInitializing frmEngineInit = 
                        new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                    frmEngineInit.ShowDialog();
                    frmEngineInit.Dispose();
                }
                i++;
            } while (status != 0x0001);
        }

        /// <summary>
        /// 【８】- ２  メディアライブラリType3用のメディア追加関数
        /// </summary>
        /// <param name="attrib"></param>
        private void addType3Media(CpcaWrapper.CpcaAtt00352_MediumLibraryType33 attrib)
        {
            // Builds each entry the way the Type 1 read does, with no size override and no
            // attribute-file merge.
            for (int j = 0; j < attrib.Count; j++)
            {
                Media media = new Media(attrib[j].BrandNameText);
                // 識別子
                media.LocalID = attrib[j].Medium.LocalID;      // ローカルID
                media.OriginalID = attrib[j].Medium.OriginalID;    // オリジナルID
                // エンジン関連パラメータ
                media.Weight = attrib[j].EngineParameters1ListAt(0);
                media.Surface = attrib[j].EngineParameters1ListAt(1);
                media.Shape = attrib[j].EngineParameters1ListAt(2);
                media.Color = attrib[j].EngineParameters1ListAt(3);
                media.Size = attrib[j].EngineParameters1ListAt(4);
                media.Width = attrib[j].EngineParameters1ListAt(5);
                media.Length = attrib[j].EngineParameters1ListAt(6);
                media.Direction = attrib[j].EngineParameters1ListAt(7);
                media.Sukime = attrib[j].EngineParameters1ListAt(8);
                media.Uramen = attrib[j].EngineParameters1ListAt(9);
                media.EnvelopeFlap = attrib[j].EngineParameters1ListAt(10);
                media.Opt4 = attrib[j].EngineParameters1ListAt(11);
                // エンジン関数パラメータセット
                for (short paramIndex = 0; paramIndex < attrib[j].EngineParameters2ListCount; paramIndex++)
                {
                    media.Param.SetParam(paramIndex, attrib[j].EngineParameters2ListAt(paramIndex));
                }

                addMedia(media);	// 一つ一つメディアを登録していく
            }
        }

        /// <summary>
        /// 【 ８ 】
        /// ネットワーク経由で属性情報を取得する
        /// MediaLib Type 3 の属性情報を取得し、
        ///MediaCatalogを作成する。(エンジン情報から)
        /// </summary>
        public void createMediaCatalogType3ByEngineInfo()
        {

            // CPCA取得用オブジェクト
            CpcaWrapper.CpcaGetListElement cge = new CpcaWrapper.CpcaGetListElement();
            // Attribute id for Type 3; the rest of the loop is shared with the other create
            // methods.
            cge.AttributeId = 0x0160;
            cge.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            cge.ObjectHandle = 0x0259;
            cge.ContinuationId = 0x0000;
            cge.ContinuationMode = 0x1;
            cge.SeparationSize = 0xffff;

            CommonFunctions cmn = new CommonFunctions();           // 共通処理用

            ushort status = 0x001D;	// CPCA リターンコード(デフォルトは未完了0x1D)
            int i = 0;
            do
            {
                if (i >= 5)
                {
                    string retryMsg = "Can not get medialib(type3) within " + 5 + " times";
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, retryMsg);
                    return;
                }
                try
                {
                    // 取得した複数のレスポンスリストをforeachで展開して
                    // やっているのはCPCA通信レベルでの1回のやりとりを
                    // 行っている。
                    var resList =
                        cge.GetTcpResponse(
                            CpcaWrapper.CpcaIdTypeMap.OperationMap, 
                            cmn.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"));
                    status = resList[0].StatusCode;
                    if (status == 0x0001
                        || status == 0x001D)    // 0x1 or  0x1d : 正常完了の意味
                    {
                        // 読み込み連続性取得(GetList)
                        foreach (CpcaWrapper.CpcaGetListElement cgl in resList)
                        {
                            CpcaWrapper.CpcaAtt00352_MediumLibraryType33 attrib =
                                (CpcaWrapper.CpcaAtt00352_MediumLibraryType33)cgl.Attribute;

                            CommonFunctions deviceCmn = new CommonFunctions();
                            deviceCmn.getDeviceName();

                            // Type3属性メディア追加
                            addType3Media(attrib);

                            cge.ContinuationId = cgl.ContinuationId;        // 継続ID維持
                        }
                        cge.ContinuationMode = 0x3;                         // 継続モード

                    }
                    else
                    {
                        // ネットワーク的に繋ぎになっていない
                        string errMsg = "Can not get medialib(type3) by CPCA:status=" + status;
                        SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, errMsg);
                        break;
                    }
                }
                catch (System.Exception)
                {
                    Console.WriteLine("CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, 
                        "CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                    FrmEngineInitializing frmEngineInit =
                        new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                    frmEngineInit.ShowDialog();
                    frmEngineInit.Dispose();
                }
                i++;
            } while (status != 0x0001);
        }

        /// <summary>
        /// 【８－１】ネットワーク経由で属性情報を取得し、
        ///        既存のMediaを書き換える
        /// 【８－１－１】
        /// Type 2 用の MediaCatalog を再作成する。
        /// </summary>
        public void updateType2MediaCatalogByMediaLib()
        {
            // 更新イベントと用紙登録から同時に呼ばれるため排他する
            lock (updateLock)
            {
                // The lock object is static, so updates from any MediaCatalog instance run one at
                // a time. The create methods and addMedia do not take this lock.
                updateType2MediaCatalogByMediaLibCore();
            }
        }
        private static readonly object updateLock = new object();

        private void updateType2MediaCatalogByMediaLibCore()
        {
            // 新たに取得する状況が発生した場合
            // 最後にまとめて消す
            List<Media> currMedialib = new List<Media>(mediaList);

            // デバッグログ追加
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaCatalog updateType2MediaCatalogByMediaLib:開始");

            // メディアライブラリタイプ2の属性情報を取得し、
            // MediaCatalogを作成する。(エンジン情報から)

            // CPCA取得用オブジェクト
            CpcaWrapper.CpcaGetListElement cge = new CpcaWrapper.CpcaGetListElement();
            cge.AttributeId = 0x015f;
            cge.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            cge.ObjectHandle = 0x0259;
            cge.ContinuationId = 0x0000;
            cge.ContinuationMode = 0x1;
            cge.SeparationSize = 0xffff;

            CommonFunctions cmn = new CommonFunctions();           // 共通処理用

            
            ushort status = 0x001D;	// CPCA リターンコード(デフォルトは未完了0x1D)
            int i = 0;
            do
            {
                if (i >= 5)
                {
                    string retryMsg = "Can not get medialib(type2) within " + 5 + " times";
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, retryMsg);
                    // This path leaves the loop instead of the method; status is then not 0x0001,
                    // so the removal step below is skipped.
                    break;
                }
                try
                {
                
                    // 取得した複数のレスポンスリストをforeachで展開して
                    // やっているのはCPCA通信レベルでの1回のやりとりを
                    // 行っている。
                    var resList =
                        cge.GetTcpResponse(
                            CpcaWrapper.CpcaIdTypeMap.OperationMap, 
                            cmn.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"));
                    status = resList[0].StatusCode;
                    if (status == 0x0001
                        || status == 0x001D)    // 0x1 or  0x1d : 正常完了の意味
                    {
                        foreach (CpcaWrapper.CpcaGetListElement cgl in resList)
                        {
                            CpcaWrapper.CpcaAtt00351_MediumLibraryType23 attrib =
                                (CpcaWrapper.CpcaAtt00351_MediumLibraryType23)cgl.Attribute;

                            // メディアライブラリ属性値の更新
                            // メディアカタログのMediaInstanceを更新するイメージ
                            for (int j = 0; j < attrib.Count; j++)
                            {
                                // ライブラリから得られた属性１件分のキーを元に
                                // mediaCatalogから属性メディアを検出する↓
                                // (1)
                                ushort localID = attrib[j].Medium.LocalID;      // ローカルID
                                ushort originalID = attrib[j].Medium.OriginalID;    // オリジナルID

                                // The lookup goes through getMedia, so a library entry with both
                                // IDs 0 yields a fresh Not Assigned media. That object is not an
                                // element of mediaList, so updating it changes nothing in the
                                // catalog.
                                Media matchMedia = getMedia(localID, originalID);

                                if (matchMedia != null)
                                {
                                    // サイズ情報の変更後などに登録可能トレイの判定をおこなう
                                    Media prevMedia = matchMedia.Clone();
                                    // ライブラリから得られた属性情報の非キー部分を 
                                    // ↑で検出したmediaInstanceに詰めていく↓(２)
                                    setMediaPrmributeByMediaLibInfo(
                                        matchMedia,
                                        attrib[j]
                                        );
                                    // ライブラリから得られた属性情報で
                                    // （元に属性のあったものが見つかった場合は）
                                    // 最初に用意したcurrMedialib(仮)
                                    // から取り除く
                                    // currmedialibに残ったメディアは、
                                    // ライブラリから消されたメディアとして最後に削除される

                                    if (cmn.NeedsSetRegisterableInputTray(matchMedia, prevMedia)) {
                                        matchMedia.setRegisterableInputTray();
                                    }
                                    prevMedia = null;
                                    // Marks the entry as still reported by the library, so the
                                    // cleanup after the loop keeps it.
                                    currMedialib.Remove(matchMedia);


                                }

                                else
                                {
                                    // メディアライブラリに属性値が追加されていた場合は、
                                    // 新たに登録
                                    Media media = new Media("new Media");
                                    setMediaPrmributeByMediaLibInfo(
                                        media,
                                        attrib[j]
                                        );

                                    // MediaLib で見つからない メディアなので、新規メディア
                                    // Favorite設定はAttributeFileから吸い出す
                                    MediaListViewModel mvl = new MediaListViewModel();
                                    // A new entry takes its favorite setting from the attribute
                                    // file; its trays are set next, and only then is it appended.
                                    mvl.setFavoriteSettingFromAttribFile(media);

                                    media.setRegisterableInputTray();  // 登録可能トレイ情報をセットする(AttributeFile 済みマーク)

                                    addMedia(media);
                                }

                            }

                            // 継続ID維持
                            cge.ContinuationId = cgl.ContinuationId;        // 継続ID維持
                        }
                        // 継続モード
                        cge.ContinuationMode = 0x3;
                    }
                    else
                    {
                        // ネットワーク的に繋ぎになっていない
                        string errMsg = "Can not get medialib(type2) by CPCA:status=" + status;
                        SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, errMsg);
                        break;
                    }
                }
                catch (System.Exception)
                {
                    Console.WriteLine("CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                    FrmEngineInitializing frmEngineInit =
                        new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                    frmEngineInit.ShowDialog();
                    frmEngineInit.Dispose();
                }
                i++;
            } while (status != 0x0001);
            // ループ中に見つかったメディアは取り除いたので、残りは
            // ライブラリから消されたメディアのはずなので
            // そのメディアを削除する
            if (status == 0x0001)
            {
                // 取得完了したときのみ残りのメディア情報を除く
                foreach (Media currMedia in currMedialib.ToList()){

                    var mvl = new MediaListViewModel();
                    // Each leftover entry first loses its attribute row, looked up by its two IDs,
                    // and is then removed from the live list.
                    mvl.removeAttrInfoFromList(currMedia.LocalID, currMedia.OriginalID);

                    mediaList.Remove(currMedia);
                }
            }
        }

        /// <summary>
        /// ライブラリから、取得したパラメータを media に書き込む
        /// </summary>
        /// <param name="media"></param>
        /// <param name="attribute"></param>
        public void setMediaPrmributeByMediaLibInfo(Media media, CpcaWrapper.CpcaStructMediumLibrary3 attribute)
        {
            // Overwrites the name, both IDs, every engine field and the Param entries the library
            // carries. Favorite, UseHistoryCount and Param entries beyond the library's count keep
            // their values.
            CommonFunctions cmn = new CommonFunctions();
            cmn.getDeviceName();

            // 識別子
            media.Name = attribute.BrandNameText;
            media.LocalID = attribute.Medium.LocalID;      // ローカルID
            media.OriginalID = attribute.Medium.OriginalID;    // オリジナルID

            // エンジン関連パラメータ
            media.Weight = attribute.EngineParameters1ListAt(0);
            media.Surface = attribute.EngineParameters1ListAt(1);
            media.Shape = attribute.EngineParameters1ListAt(2);
            media.Color = attribute.EngineParameters1ListAt(3);
            media.Size = attribute.EngineParameters1ListAt(4);
            media.Width = attribute.EngineParameters1ListAt(5);
            media.Length = attribute.EngineParameters1ListAt(6);
            media.Direction = attribute.EngineParameters1ListAt(7);
            media.Sukime = attribute.EngineParameters1ListAt(8);
            media.Uramen = attribute.EngineParameters1ListAt(9);
            media.EnvelopeFlap = attribute.EngineParameters1ListAt(10);
            media.Opt4 = attribute.EngineParameters1ListAt(11);

            // エンジン関数パラメータセット
            for (short paramIndex = 0; paramIndex < attribute.EngineParameters2ListCount; paramIndex++)
            {
                media.Param.SetParam(paramIndex, attribute.EngineParameters2ListAt(paramIndex));
            }


            // サイズパラメータは、
            //  エンジン関数１〜３（サイズ、Ｘ、Ｙ）
            //   のどれを使うか変更する判定を行う。
            if (!cmn.IsSupportedType2WithSize())
            {
                media.Size = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIZE_FOR_ML);
                media.Width = media.Param.GetParam(MediaParamConst.ADJ_PARAM.X_FOR_ML);
                media.Length = media.Param.GetParam(MediaParamConst.ADJ_PARAM.Y_FOR_ML);
                media.Direction = media.Param.GetParam(MediaParamConst.ADJ_PARAM.DIRECTION_FOR_ML);
            }
        }

        /* 【９】「指定なし」メディアを取得する為のメソッド
         */
        public Media getNotAssignedMedia()
        {
            // Each call builds a new instance, so two Not Assigned media are always separate
            // objects.
            Media notAssigned = new Media("Not Assigned");
            notAssigned.LocalID = 0x0000;
            notAssigned.OriginalID = 0x0000;

            return notAssigned;
        }

        /// <summary>
        // 【 鑑賞用Driver系 】
        /// 上記 属性情報照合用メソッド
        /// </summary>
        public bool isDifferenceMediaInstance(Media expected, Media actual)
        {
            // True means the two media differ; the first differing property has already been
            // printed by isEqualMediaProperties.
            if (!isEqualMediaProperties(expected, actual))
            {
                return true;    // 差異がある
            }
            return false;
        }

        /// <summary>
        // 【 鑑賞用Driver系 】
        /// 上記 属性情報照合用メソッド
        /// </summary>
        public int isDifferenceMediaList(List<Media> expected, List<Media> actual)
        {
            // Returns 2 when the counts differ, else 1 when any pair at the same position differs,
            // else 0. Order counts, so the same media in swapped order gives 1.
            if (expected.Count != actual.Count)
            {
                Console.WriteLine("リストの要素数が異なる。Count:expected={0}, Count:actual={1}", expected.Count, actual.Count);
                return 2;       // 件数が異なる
            }
            if (!expected.SequenceEqual(actual, new MediaComparer()))
            {
                Console.WriteLine("リスト内のMediaInstanceに差異がある。");
                return 1;       // 属性が異なる
            }
            return 0;       // 差異がない
        }

        /// <summary>
        // 【 鑑賞用Driver系 】
        /// 上記 属性情報照合用メソッド
        /// </summary>
        public static bool equalsProperties<Type>(Type expected, Type actual, string attributeName)
        {
            // Calls the expected value's Equals, so a null expected value, such as a null Name,
            // throws NullReferenceException.
            if (!expected.Equals(actual))
            {
                Console.WriteLine("{0}が期待値と異なる: expected={1}, actual={2}", attributeName, expected, actual);
                return false;
            }
            return true;
        }

        /// <summary>
        // 【 鑑賞用Driver系 】
        /// 上記 属性情報照合用メソッド
        /// </summary>
        public static bool isEqualMediaProperties(Media expected, Media actual)
        {
            // Checks properties in a fixed order and stops at the first difference, so only that
            // one is printed; UseHistoryCount is not compared. A null expected media throws here.
            Console.WriteLine("-------check expectedMediaName={0} difference-------", expected.Name);
            if (!equalsProperties<String>(expected.Name, actual.Name, "Name"))
            {
                return false;
            }
            if (!equalsProperties<ushort>(expected.LocalID, actual.LocalID, "LocalID"))
            {
                return false;
            }
            if (!equalsProperties<ushort>(expected.OriginalID, actual.OriginalID, "OriginalID"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Weight, actual.Weight, "Weight"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Surface, actual.Surface, "Surface"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Shape, actual.Shape, "Shape"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Color, actual.Color, "Color"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Size, actual.Size, "Size"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Width, actual.Width, "Width"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Length, actual.Length, "Length"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Direction, actual.Direction, "Direction"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Sukime, actual.Sukime, "Sukime"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Uramen, actual.Uramen, "Uramen"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.EnvelopeFlap, actual.EnvelopeFlap, "EnvelopeFlap"))
            {
                return false;
            }
            if (!equalsProperties<short>(expected.Opt4, actual.Opt4, "Opt4"))
            {
                return false;
            }
            if (!equalsProperties<uint>(expected.Favorite, actual.Favorite, "Favorite"))
            {
                return false;
            }
            // Param entries are compared up to expected's parameter count, and each difference is
            // labelled with the parameter name from actual's Param.
            for (short i = 0; i < expected.Param.GetParamNum(); i++)
            {
                if (!equalsProperties<short>(expected.Param.GetParam(i), actual.Param.GetParam(i), actual.Param.GetParamName(i)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
