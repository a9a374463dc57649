/*
 * Holds the media catalogs and per-entry attribute data shared by the whole app, and converts
 * stored media codes to and from localized display text. The catalogs and attribute lists are
 * static, so every new MediaListViewModel works on the same data. initialzieMediaLibraryInfo fills
 * them at start-up, reading the attribute file before rebuilding the catalogs. Favorite and
 * use-count changes update both the passed Media and its type 2 catalog entry, and cached
 * attribute rows change under attrLock until writeAttrInfoToFile rewrites the file. Lookup tables
 * pair each code with a message ID that CommonFunctions turns into text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace MediaConcierge
{
    /// <summary>
    /// 用紙一覧のビューモデル
    /// メディアカタログ（タイプ1/2/3）、用紙属性ファイル（お気に入り・使用履歴）、検索履歴、
    /// 用紙属性値と表示文字列の変換を受け持つ
    /// </summary>
    public class MediaListViewModel
    {
        /// <summary>用紙属性ファイル（LocalID,OriginalID,Favorite,UseHistoryCount）</summary>
        public const string ATTRIBUTE_FILE = "AttributeFile.dat";
        /// <summary>検索履歴ファイル（１行１件、最大10件）</summary>
        public const string SEARCH_HISTORY_FILE = "SearchHistory.dat";
        /// <summary>
        /// Caps both reading and writing of search history. Extra lines in the file are ignored.
        /// </summary>
        public const int SEARCH_HISTORY_MAX = 10;

        // メディアカタログ（アプリで１つ）
        private static MediaCatalog mediaCatalogType1 = new MediaCatalog();
        /// <summary>
        /// These static catalogs are shared by every instance, and the getInstance methods return
        /// them. initialzieMediaLibraryInfo swaps in new objects, so a reference kept from before
        /// then still points to the old catalog.
        /// </summary>
        private static MediaCatalog mediaCatalogType2 = new MediaCatalog();
        private static MediaCatalog mediaCatalogType3 = new MediaCatalog();

        // 用紙属性ファイルの内容（参照用）と書込み用キャッシュ
        private static List<string[]> mediaPrmrList = new List<string[]>();
        /// <summary>
        /// mediaPrmrList reflects the last read or write. mediaPrmrListWrite starts empty after a
        /// read and becomes a copy of the written rows after a write. Each row holds LocalID,
        /// OriginalID, Favorite and UseHistoryCount as decimal strings.
        /// </summary>
        private static List<string[]> mediaPrmrListWrite = new List<string[]>();
        /// <summary>
        /// Guards the replacement and editing of both attribute lists. The two getters hand out the
        /// lists without taking it.
        /// </summary>
        private static readonly object attrLock = new object();

        /// <summary>表面性（Media.Surface）</summary>
        private static readonly KeyValuePair<short, string>[] SurfaceTable =
        {
            new KeyValuePair<short, string>(1, "MCT_COM_PTPLAIN_TX"),        // 普通紙
            new KeyValuePair<short, string>(2, "MCT_COM_PTCOATONE_TX"),      // 片面コート紙
            new KeyValuePair<short, string>(3, "MCT_COM_PTCOATBOTH_TX"),     // 両面コート紙
            new KeyValuePair<short, string>(4, "MCT_COM_PTMATCOAT_TX"),      // マットコート紙
            new KeyValuePair<short, string>(5, "MCT_COM_PTBOND_TX"),         // ボンド紙
            new KeyValuePair<short, string>(6, "MCT_COM_PTRECYCLEDFACE_TX"), // 再生紙
            new KeyValuePair<short, string>(7, "MCT_COM_PTEMBOSS_TX"),       // エンボス紙
            new KeyValuePair<short, string>(8, "MCT_COM_PTCOTTON_TX"),       // コットン紙
            new KeyValuePair<short, string>(9, "MCT_COM_PTVELLUM_TX"),       // ベラム紙
            new KeyValuePair<short, string>(10, "MCT_COM_PTFILM_TX"),        // フィルム
            new KeyValuePair<short, string>(Media.Surface_Label, "MCT_COM_PTLABEL_TX"),   // ラベル紙
            new KeyValuePair<short, string>(Media.Surface_OHP, "MCT_COM_PTOHP_TX"),       // OHP
        };

        /// <summary>形状（Media.Shape）</summary>
        private static readonly KeyValuePair<short, string>[] ShapeTable =
        {
            new KeyValuePair<short, string>(Media.Shape_Normal, "MCT_COM_PTNORMAL_TX"),      // 普通
            new KeyValuePair<short, string>(Media.Shape_Tab, "MCT_COM_PTTAB1_TX"),           // タブ紙
            new KeyValuePair<short, string>(Media.Shape_Envelope, "MCT_COM_ENVELOPE_TX"),    // 封筒
            new KeyValuePair<short, string>(Media.Shape_PrePunched, "MCT_COM_PTPUNCH1_TX"),  // 穴あき紙
        };

        /// <summary>色（Media.Color、CPCA の MediumColor と同じ値）</summary>
        private static readonly KeyValuePair<short, string>[] ColorTable =
        {
            new KeyValuePair<short, string>(Media.Color_White, "MCT_COM_CLRWHITE_TX"),
            new KeyValuePair<short, string>(3, "MCT_COM_CLRYELLOW_TX"),
            new KeyValuePair<short, string>(6, "MCT_COM_CLRBLUE_TX"),
            new KeyValuePair<short, string>(7, "MCT_COM_CLRGREEN_TX"),
            new KeyValuePair<short, string>(10, "MCT_COM_CLRRED_TX"),
            new KeyValuePair<short, string>(11, "MCT_COM_CLRCREAM_TX"),
            new KeyValuePair<short, string>(12, "MCT_COM_CLRGOLDEN_TX"),
            new KeyValuePair<short, string>(13, "MCT_COM_CLRGRAY_TX"),
            new KeyValuePair<short, string>(14, "MCT_COM_CLRIVORY_TX"),
            new KeyValuePair<short, string>(15, "MCT_COM_CLRORANGE_TX"),
            new KeyValuePair<short, string>(16, "MCT_COM_CLRPINK_TX"),
            new KeyValuePair<short, string>(Media.Color_Clear, "MCT_COM_TRANSL_TX"),         // 透明
            new KeyValuePair<short, string>(Media.Color_Translucent, "MCT_COM_TRANSLFIN_TX"),// 半透明
            new KeyValuePair<short, string>(9, "MCT_COM_PTCOLOR_TX"),                        // その他の色
        };

        /// <summary>紙の目（Media.Sukime）</summary>
        private static readonly KeyValuePair<short, string>[] SukimeTable =
        {
            new KeyValuePair<short, string>(0, "MCT_COM_FIBERNONE_TX"),   // 指定なし
            new KeyValuePair<short, string>(1, "MCT_COM_FIBERHORZ_TX"),   // 横目
            new KeyValuePair<short, string>(2, "MCT_COM_FIBERVERT_TX"),   // 縦目
        };

        /// <summary>封筒フラップ位置（Media.EnvelopeFlap、envelopComboBox の並び）</summary>
        private static readonly string[] EnvelopTable =
        {
            "MCT_COM_FLAPNONE_TX", "MCT_COM_FLAPLONG1_TX", "MCT_COM_FLAPLONG2_TX", "MCT_COM_FLAPLONG3_TX",
        };

        /// <summary>
        /// 定形サイズ：サイズID（CPCA MediumSize）、幅・長さ（0.1mm）、方向、表示文字列ID
        /// 方向 0 は幅 ≧ 長さ（長辺送り）、1 は幅 ＜ 長さ
        /// </summary>
        private static readonly object[][] SizeTable =
        {
            new object[] { (short)1,   (short)2970, (short)4200, (short)1, "MCT_COM_SIZEA3_TX" },
            new object[] { (short)2,   (short)2970, (short)2100, (short)0, "MCT_COM_SIZEA4_TX" },
            new object[] { (short)2,   (short)2100, (short)2970, (short)1, "MCT_COM_SIZEA4R_TX" },
            new object[] { (short)3,   (short)1480, (short)2100, (short)1, "MCT_COM_SIZEA5R_TX" },
            new object[] { (short)6,   (short)2570, (short)3640, (short)1, "MCT_COM_SIZEB4_TX" },
            new object[] { (short)7,   (short)2570, (short)1820, (short)0, "MCT_COM_SIZEB5_TX" },
            new object[] { (short)7,   (short)1820, (short)2570, (short)1, "MCT_COM_SIZEB5R_TX" },
            new object[] { (short)74,  (short)3200, (short)4500, (short)1, "MCT_COM_SIZE320X450_TX" },
            new object[] { (short)11,  (short)2794, (short)4318, (short)1, "MCT_COM_SIZE1117_TX" },
            new object[] { (short)12,  (short)2159, (short)3556, (short)1, "MCT_COM_SIZELGL_TX" },
            new object[] { (short)13,  (short)2794, (short)2159, (short)0, "MCT_COM_SIZELTR_TX" },
            new object[] { (short)13,  (short)2159, (short)2794, (short)1, "MCT_COM_SIZELTRR_TX" },
            new object[] { (short)10,  (short)1841, (short)2667, (short)1, "MCT_COM_SIZEEXEC_TX" },
            new object[] { (short)60,  (short)1397, (short)2159, (short)1, "MCT_COM_SIZESTMTR_TX" },
            new object[] { (short)102, (short)3048, (short)4572, (short)1, "MCT_COM_SIZE1218_TX" },
            new object[] { (short)111, (short)3302, (short)4826, (short)1, "MCT_COM_SIZE1319_TX" },
            new object[] { (short)211, (short)2700, (short)3900, (short)1, "MCT_COM_SIZE8K_TX" },
            new object[] { (short)212, (short)2700, (short)1950, (short)0, "MCT_COM_SIZE16K_TX" },
            new object[] { (short)212, (short)1950, (short)2700, (short)1, "MCT_COM_SIZE16KR_TX" },
            new object[] { Media.Size_Custom, (short)0, (short)0, (short)0, "MCT_COM_IRRGSIZE_TX" },
        };

        /// <summary>CPCA の用紙方向が長辺（LONG）のときのサイズキーの加算値</summary>
        private const short SIZE_KEY_LONG = 255;

        /// <summary>
        /// A per-instance helper for message text, device name and serial number; unlike the
        /// catalogs, it is not shared.
        /// </summary>
        private CommonFunctions cmn = new CommonFunctions();

        //=====================================================================
        // メディアカタログ
        //=====================================================================

        public MediaCatalog getInstanceMediaCatalogType1()
        {
            return mediaCatalogType1;
        }

        public MediaCatalog getInstanceMediaCatalogType2()
        {
            return mediaCatalogType2;
        }

        public MediaCatalog getInstanceMediaCatalogType3()
        {
            return mediaCatalogType3;
        }

        /// <summary>
        /// 起動時：用紙属性ファイルを読み、エンジンからメディアカタログ（タイプ1/2/3）を作る
        /// </summary>
        public void initialzieMediaLibraryInfo()
        {
            // Reads the attribute file first, so the rows are in place before any catalog is
            // built.
            readAttrInfoFromFile();

            MediaCatalog type1 = new MediaCatalog();
            type1.createMediaCatalogType1ByEngineInfo();
            // type1 and type3 are published only after they are filled. type2 is published before
            // filling, so code that runs during its creation already sees the new catalog.
            mediaCatalogType1 = type1;

            MediaCatalog type2 = new MediaCatalog();
            mediaCatalogType2 = type2;
            type2.createMediaCatalogType2ByEngineInfo();

            MediaCatalog type3 = new MediaCatalog();
            // Without type 3 support, the type 3 catalog stays an empty new catalog.
            if (EngineInfo.HasType3())
            {
                type3.createMediaCatalogType3ByEngineInfo();
            }
            mediaCatalogType3 = type3;
        }

        /// <summary>
        /// IDからメディアを探す（タイプ2→タイプ1→タイプ3、(0,0) は「指定なし」）
        /// </summary>
        public Media getMediaInstance(ushort localID, ushort originalID)
        {
            // Type 2 wins if an ID pair exists in several catalogs. The result is null only when
            // none of the three holds it.
            Media media = mediaCatalogType2.getMedia(localID, originalID);
            if (media == null)
            {
                media = mediaCatalogType1.getMedia(localID, originalID);
            }
            if (media == null)
            {
                media = mediaCatalogType3.getMedia(localID, originalID);
            }
            return media;
        }

        //=====================================================================
        // 用紙属性ファイル（お気に入り・使用履歴）
        //=====================================================================

        private string getAttributeFilePath()
        {
            return getDeviceFilePath(ATTRIBUTE_FILE);
        }

        private string getDeviceFilePath(string fileName)
        {
            // The serial number becomes a subfolder relative to the working directory. Without
            // one, the file sits directly in the working directory.
            string serial = cmn.getDeviceSerialNumber();
            if (string.IsNullOrEmpty(serial))
            {
                return fileName;
            }
            return Path.Combine(serial, fileName);
        }

        /// <summary>
        /// 用紙属性ファイルを読み込む
        /// </summary>
        private void readAttrInfoFromFile()
        {
            List<string[]> list = new List<string[]>();
            string path = getAttributeFilePath();
            try
            {
                if (File.Exists(path))
                {
                    // Each line is split on commas. Lines with fewer than four fields are dropped,
                    // fields after the fourth are ignored, and surrounding spaces are trimmed, so
                    // "5, 0, 3, 12" becomes the row 5,0,3,12.
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        string[] items = line.Split(',');
                        if (items.Length >= 4)
                        {
                            list.Add(new string[] { items[0].Trim(), items[1].Trim(), items[2].Trim(), items[3].Trim() });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read failure is only logged. Because all lines are read before any row is
                // built, an unreadable file leaves the attribute lists empty.
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListViewModel:readAttrInfoFromFile " + ex.Message);
            }
            lock (attrLock)
            {
                // Both lists are swapped under the lock, and the write cache restarts empty after
                // each read.
                mediaPrmrList = list;
                mediaPrmrListWrite = new List<string[]>();
            }
        }

        /// <summary>用紙属性ファイルの内容</summary>
        public List<string[]> getInstanceMediaPrmrList()
        {
            // Returns the live shared list, not a copy. A later read or write swaps in a new list
            // and leaves this reference stale.
            return mediaPrmrList;
        }

        /// <summary>用紙属性ファイルに書き込む内容（カタログにある用紙の行）</summary>
        public List<string[]> getInstanceMediaPrmrListWrite()
        {
            return mediaPrmrListWrite;
        }

        /// <summary>
        /// タイプ2のメディアカタログのお気に入り・使用履歴を用紙属性ファイルに書き込む
        /// </summary>
        public void writeAttrInfoToFile()
        {
            List<string[]> list = new List<string[]>();
            // ToList takes a snapshot of the type 2 catalog so the loop does not run over the live
            // list. Every type 2 entry gets a row, even with favorite and count at 0.
            foreach (Media media in mediaCatalogType2.getMediaList().ToList())
            {
                list.Add(new string[] { media.LocalID.ToString(), media.OriginalID.ToString(), media.Favorite.ToString(), media.UseHistoryCount.ToString() });
            }
            lock (attrLock)
            {
                mediaPrmrList = list;
                // The write cache gets a new list holding the same row arrays as mediaPrmrList, so
                // editing a row in place changes both.
                mediaPrmrListWrite = new List<string[]>(list);
                try
                {
                    string path = getAttributeFilePath();
                    string dir = Path.GetDirectoryName(path);
                    // Creates the serial-number folder on the first write. A bare file name has no
                    // directory part and skips this step.
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // Rewrites the whole file as UTF-8 lines of
                    // LocalID,OriginalID,Favorite,UseHistoryCount, so rows for entries no longer
                    // in type 2 disappear.
                    File.WriteAllLines(path, list.Select(items => string.Join(",", items)).ToArray(), Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    // A write failure is only logged; the in-memory lists already hold the new
                    // rows.
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListViewModel:writeAttrInfoToFile " + ex.Message);
                }
            }
        }

        /// <summary>
        /// ライブラリから消えた用紙の属性情報を取り除く
        /// </summary>
        public void removeAttrInfoFromList(ushort localID, ushort originalID)
        {
            string lid = localID.ToString();
            string oid = originalID.ToString();
            lock (attrLock)
            {
                // IDs are compared as decimal strings, matching how the rows were written. All
                // matching rows are removed from both lists.
                mediaPrmrList.RemoveAll(items => items[0] == lid && items[1] == oid);
                mediaPrmrListWrite.RemoveAll(items => items[0] == lid && items[1] == oid);
            }
        }

        /// <summary>
        /// 用紙属性ファイルの情報から media のお気に入り・使用履歴を設定する（ファイルにない用紙は 0）
        /// </summary>
        public void setFavoriteSettingFromAttribFile(Media media)
        {
            // Reset first, so that when getAttributeMedia sets nothing the media keeps 0 rather
            // than older values.
            media.Favorite = 0;
            media.UseHistoryCount = 0;
            // Delegates the actual lookup to the type 2 catalog's getAttributeMedia.
            mediaCatalogType2.getAttributeMedia(media);
        }

        //=====================================================================
        // お気に入り
        //=====================================================================

        /// <summary>お気に入りを favorite に置き換える</summary>
        public void updateFavoriteMedia(Media media, uint favorite)
        {
            setFavorite(media, favorite);
        }

        /// <summary>お気に入りに favorite のグループを加える</summary>
        public void updateAddFavoriteMedia(Media media, uint favorite)
        {
            // Bits are ORed in, never cleared: a Favorite of 1 plus group 2 gives 3.
            setFavorite(media, media.Favorite | favorite);
        }

        /// <summary>お気に入りが変わるか</summary>
        public bool favoriteParameterDiff(Media media, uint favorite)
        {
            Media catalogMedia = mediaCatalogType2.getMedia(media.LocalID, media.OriginalID);
            // Compares against the catalog entry when there is one, and otherwise against the
            // passed media.
            uint current = (catalogMedia != null) ? catalogMedia.Favorite : media.Favorite;
            // True if either copy differs from favorite. For example, catalog 1, media 1 and
            // favorite 1 give false, while favorite 3 gives true.
            return current != favorite || media.Favorite != favorite;
        }

        /// <summary>お気に入りを更新して用紙属性ファイルに書き込む</summary>
        public void UpdateFavoriteParameter(Media media, uint favorite)
        {
            setFavorite(media, favorite);
            // The file is rewritten after every change made through this method, while
            // updateFavoriteMedia and updateAddFavoriteMedia change memory only.
            writeAttrInfoToFile();
        }

        /// <summary>お気に入りに登録された用紙があるか</summary>
        public bool IsFavoriteUsed()
        {
            // Checks the type 2 catalog only, on a snapshot of its list.
            return mediaCatalogType2.getMediaList().ToList().Any(m => m.Favorite != 0);
        }

        private void setFavorite(Media media, uint favorite)
        {
            // Sets the passed object and, when it is a separate copy, the catalog entry with the
            // same IDs, so both agree.
            media.Favorite = favorite;
            Media catalogMedia = mediaCatalogType2.getMedia(media.LocalID, media.OriginalID);
            if (catalogMedia != null)
            {
                catalogMedia.Favorite = favorite;
            }
        }

        //=====================================================================
        // 使用履歴
        //=====================================================================

        /// <summary>使用回数を１増やす</summary>
        public void countUpUseHistory(Media media)
        {
            if (media == null) return;
            Media catalogMedia = mediaCatalogType2.getMedia(media.LocalID, media.OriginalID);
            if (catalogMedia != null)
            {
                // The catalog entry holds the count. With the catalog at 4 and a cloned media at
                // 2, both end at 5.
                catalogMedia.UseHistoryCount++;
                if (!ReferenceEquals(catalogMedia, media))
                {
                    media.UseHistoryCount = catalogMedia.UseHistoryCount;
                }
            }
            else
            {
                // A media not in the type 2 catalog counts up only on the passed object.
                media.UseHistoryCount++;
            }
        }

        /// <summary>使用履歴を用紙属性ファイルのキャッシュに反映する</summary>
        public void updateUseHistory(Media media)
        {
            if (media == null) return;
            string lid = media.LocalID.ToString();
            string oid = media.OriginalID.ToString();
            lock (attrLock)
            {
                // Both lists are handled the same way. After writeAttrInfoToFile they share row
                // arrays, so the first pass may already have updated the row that the second pass
                // finds.
                foreach (List<string[]> list in new[] { mediaPrmrList, mediaPrmrListWrite })
                {
                    string[] line = list.FirstOrDefault(items => items[0] == lid && items[1] == oid);
                    if (line != null)
                    {
                        // Only the count column changes; an existing row keeps its stored
                        // favorite.
                        line[3] = media.UseHistoryCount.ToString();
                    }
                    else if (mediaCatalogType2.getMedia(media.LocalID, media.OriginalID) != null)
                    {
                        // A missing row is added only for type 2 entries, and each list gets its
                        // own new array.
                        list.Add(new string[] { lid, oid, media.Favorite.ToString(), media.UseHistoryCount.ToString() });
                    }
                }
            }
        }

        //=====================================================================
        // 検索履歴
        //=====================================================================

        /// <summary>検索履歴を読み込む（ない要素は null）</summary>
        public void readHistoryDataFormSearchHistoryFile(string[] searchHistoryData)
        {
            for (int i = 0; i < searchHistoryData.Length; i++)
            {
                // Clears every slot first, so slots beyond the file's line count read as null.
                searchHistoryData[i] = null;
            }
            try
            {
                List<string> lines = new SearchHistory().readHistoryDataFromFile(SEARCH_HISTORY_FILE);
                // Copies at most min(lines, array length, 10) lines. With 12 lines and a 10-slot
                // array, slots 0 to 9 get the first ten lines.
                for (int i = 0; i < lines.Count && i < searchHistoryData.Length && i < SEARCH_HISTORY_MAX; i++)
                {
                    searchHistoryData[i] = lines[i];
                }
            }
            catch (Exception ex)
            {
                // The loop itself cannot throw, so on a read failure every slot stays null.
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListViewModel:readHistoryData " + ex.Message);
            }
        }

        /// <summary>検索履歴を書き込む（null の要素は書かない）</summary>
        public void updateHistoryDataToSearchHistoryFile(string[] searchHistoryData)
        {
            try
            {
                // Nulls are skipped wherever they sit, and at most the first ten non-null entries
                // are written, in array order.
                new SearchHistory().writeHistoryDataToFile(SEARCH_HISTORY_FILE,
                    searchHistoryData.Where(s => s != null).Take(SEARCH_HISTORY_MAX).ToList());
            }
            catch (Exception ex)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MediaListViewModel:updateHistoryData " + ex.Message);
            }
        }

        //=====================================================================
        // 一覧の絞り込み・検索・並べ替え
        //=====================================================================

        public DataTable mediaListFilter(DataTable dataTable, object[] filterData, int filterDataMax)
        {
            // Filtering, searching and sorting are each delegated to a new
            // MediaListDataTableManagement on every call.
            return new MediaListDataTableManagement().mediaListFilter(dataTable, filterData, filterDataMax);
        }

        public DataTable mediaListSearch(DataTable dataTable, string filterData, int searchDataMax)
        {
            return new MediaListDataTableManagement().mediaListSearch(dataTable, filterData, searchDataMax);
        }

        public DataTable mediaListSort(DataTable dataTable, string sortColumn, int orderby)
        {
            return new MediaListDataTableManagement().mediaListSort(dataTable, sortColumn, orderby);
        }

        //=====================================================================
        // 調整状態
        //=====================================================================

        /// <summary>調整済み／未調整の表示文字列</summary>
        public string GetAjustedNotajustedString(bool isDefault)
        {
            // isDefault true means nothing has been adjusted, so it selects the not-adjusted text.
            return cmn.GetMessageFromMessage_ID(isDefault ? "MCT_COM_NOTAJUSTED_TX" : "MCT_COM_AJUSTED_TX");
        }

        /// <summary>いずれかの調整項目が調整されているか（一覧の「用紙調整」列）</summary>
        public string CheckAllAdjustParam(Media media)
        {
            bool isDefault = true;
            // Checks adjustment items in enum order from ADJ_IMG_POSITION up to, but not
            // including, ADJ_SIZE_FOR_ML, and stops at the first non-default one. Items declared
            // from ADJ_SIZE_FOR_ML onward never affect the result.
            for (MediaParamConst.ADJ_NAME adj = MediaParamConst.ADJ_NAME.ADJ_IMG_POSITION; adj < MediaParamConst.ADJ_NAME.ADJ_SIZE_FOR_ML; adj++)
            {
                if (!media.Param.IsDefault(adj))
                {
                    isDefault = false;
                    break;
                }
            }
            return GetAjustedNotajustedString(isDefault);
        }

        //=====================================================================
        // 値 ⇔ 表示文字列
        //=====================================================================

        private string valueToString(KeyValuePair<short, string>[] table, short value)
        {
            // A linear search that returns the localized text of the first matching code. An
            // unknown code gives an empty string, so a surface of 99 shows blank.
            foreach (var kv in table)
            {
                if (kv.Key == value) return cmn.GetMessageFromMessage_ID(kv.Value);
            }
            return "";
        }

        private short stringToValue(KeyValuePair<short, string>[] table, string text, short defaultValue)
        {
            foreach (var kv in table)
            {
                // Matches on the localized text of the current language, so an empty string or
                // text from another language yields defaultValue.
                if (cmn.GetMessageFromMessage_ID(kv.Value) == text) return kv.Key;
            }
            return defaultValue;
        }

        private List<string> stringList(KeyValuePair<short, string>[] table)
        {
            // Keeps table order, so a list index is a table position, not a code. In the color
            // list white is 0, yellow (code 3) is 1, and the other-color entry (code 9) comes
            // last.
            return table.Select(kv => cmn.GetMessageFromMessage_ID(kv.Value)).ToList();
        }

        public string convertMediaSurfaceValueToString(short value) { return valueToString(SurfaceTable, value); }
        /// <summary>
        /// Unmatched text maps to a default code: surface 1, shape Shape_Normal, color Color_White,
        /// grain 0.
        /// </summary>
        public short convertMediaSurfaceStringToValue(string text) { return stringToValue(SurfaceTable, text, 1); }
        public List<string> getMediaSurfaceStringList() { return stringList(SurfaceTable); }

        public string convertMediaShapeValueToString(short value) { return valueToString(ShapeTable, value); }
        public short convertMediaShapeStringToValue(string text) { return stringToValue(ShapeTable, text, Media.Shape_Normal); }
        public List<string> getMediaShapeStringList() { return stringList(ShapeTable); }

        public string convertMediaColorValueToString(short value) { return valueToString(ColorTable, value); }
        public short convertMediaColorStringToValue(string text) { return stringToValue(ColorTable, text, Media.Color_White); }
        public List<string> getMediaColorStringList() { return stringList(ColorTable); }

        public string convertMediaSukimeValueToString(short value) { return valueToString(SukimeTable, value); }
        public short convertMediaSukimeStringToValue(string text) { return stringToValue(SukimeTable, text, 0); }
        public List<string> getMediaSukimeStringList() { return stringList(SukimeTable); }

        public List<string> getMediaEnvelopStringList()
        {
            // The flap list follows EnvelopTable order, so position i corresponds to the
            // EnvelopeFlap value i that EnvelopFlapPositionString reads.
            return EnvelopTable.Select(id => cmn.GetMessageFromMessage_ID(id)).ToList();
        }

        /// <summary>裏面印刷（0:なし 1:あり）</summary>
        public string convertMediaUramenValueToString(short value)
        {
            // Any nonzero value shows the on text, not only 1; the preprint conversion below
            // follows the same rule.
            return cmn.GetMessageFromMessage_ID(value == 0 ? "MCT_COM_OFF_TX" : "MCT_COM_ON_TX");
        }

        /// <summary>プレプリント（0:なし 1:あり）</summary>
        public string convertMediaPreprintValueToString(short value)
        {
            return cmn.GetMessageFromMessage_ID(value == 0 ? "MCT_COM_OFF_TX" : "MCT_COM_ON_TX");
        }

        //=====================================================================
        // サイズ
        //=====================================================================

        public List<string> getMediaSizeStringList()
        {
            // Each SizeTable row holds [0] CPCA size ID, [1] width and [2] length in 0.1 mm, [3]
            // direction, and [4] message ID. The list follows table order, so A4 and A4R appear as
            // separate entries.
            return SizeTable.Select(row => cmn.GetMessageFromMessage_ID((string)row[4])).ToList();
        }

        /// <summary>
        /// サイズIDと方向からサイズ表示文字列を求める（方向の合うものがなければサイズIDだけで探す）
        /// </summary>
        public MediaSizeStringInfo convertMediaSizeIdToStringInfo(short sizeID, short direction)
        {
            MediaSizeStringInfo info = new MediaSizeStringInfo();
            // Tries an exact ID and direction match first, then the first row with that ID. (2,1)
            // gives A4R, while (1,0) has no direction-0 A3 row and falls back to A3.
            object[] row = SizeTable.FirstOrDefault(r => (short)r[0] == sizeID && (short)r[3] == direction)
                ?? SizeTable.FirstOrDefault(r => (short)r[0] == sizeID);
            // An unknown size ID leaves info exactly as constructed.
            if (row != null)
            {
                info.strSizeID = cmn.GetMessageFromMessage_ID((string)row[4]);
            }
            return info;
        }

        /// <summary>
        /// サイズ表示文字列からサイズID・幅・長さ・方向を求める（該当なしはすべて 0）
        /// </summary>
        public MediaSizeInfo convertMediaSizeStringToIDInfo(string sizeString)
        {
            MediaSizeInfo info = new MediaSizeInfo();
            // Looks up by localized text, so A4 and A4R, which share size ID 2, come back with
            // different width, length and direction.
            object[] row = SizeTable.FirstOrDefault(r => cmn.GetMessageFromMessage_ID((string)r[4]) == sizeString);
            if (row != null)
            {
                info.sizeID = (short)row[0];
                info.width = (short)row[1];
                info.length = (short)row[2];
                info.direction = (short)row[3];
            }
            return info;
        }

        /// <summary>
        /// サイズキーに対応する定形サイズ（キーが 255 以上は長辺（方向 0）、それ以外は短辺（方向 1）を優先）
        /// </summary>
        private object[] findSizeRow(short sizeKey)
        {
            short sizeID = sizeKey;
            short direction = 0;
            // Keys from 255 up carry the long-edge flag. Key 257 becomes size ID 2 with direction
            // 1 and finds A4R (2100 x 2970), while key 2 keeps direction 0 and finds A4 (2970 x
            // 2100).
            if (sizeKey >= SIZE_KEY_LONG)
            {
                // CPCA の LONG は給紙段の方向 1（InputTrayList が InputtrayPaperDirection に LONG を入れる）
                sizeID = (short)(sizeKey - SIZE_KEY_LONG);
                direction = 1;
            }
            return SizeTable.FirstOrDefault(r => (short)r[0] == sizeID && (short)r[3] == direction)
                ?? SizeTable.FirstOrDefault(r => (short)r[0] == sizeID);
        }

        /// <summary>サイズキーから幅（0.1mm）</summary>
        public short convertMediaWidthFromSize(short sizeKey)
        {
            object[] row = findSizeRow(sizeKey);
            // An unknown key gives 0, and so does Size_Custom (19), because its row holds zero
            // dimensions.
            return row != null ? (short)row[1] : (short)0;
        }

        /// <summary>サイズキーから長さ（0.1mm）</summary>
        public short convertMediaLengthFromSize(short sizeKey)
        {
            object[] row = findSizeRow(sizeKey);
            return row != null ? (short)row[2] : (short)0;
        }

        /// <summary>
        /// 0.1mm の寸法を表示単位（設定により mm または inch）に変換する
        /// </summary>
        public double convertMediaSizeMmInch(short value)
        {
            Setting setting = new Setting();
            // When the setting returns true, the value is shown in millimetres: 2970 becomes 297.
            if (setting.getInchMmSetting())
            {
                return value / 10.0;
            }
            // Otherwise the value is shown in inches rounded to two decimals: 2970 / 254 =
            // 11.692..., shown as 11.69.
            return Math.Round(value / 254.0, 2);
        }
    }
}
