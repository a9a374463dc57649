/*
 * Holds the shared input-tray list and the pixel geometry for drawing its tray icons, and moves
 * tray data between the engine, two local CSV files and the view. GetSystemConfigPattern collects
 * the IDs of the trays in the static list and fetches the deck unit options from the engine once.
 * It then builds a configuration string from which IDs and options are present, and
 * SetTrayIconInfo turns that string into positions and sizes that callers read through the
 * properties. Saved media assignments are written to a CSV file keyed by tray ID and read back
 * onto the matching trays. The tray list, the deck option list, its cache flag and both events are
 * static, so every instance shares them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Selnevel.PelneNex.Protocol.Cpca.Packet;



namespace MediaConcierge
{
    /// <summary>
    /// Each instance owns only its icon geometry fields. Tray data, events and the deck option
    /// cache live in static members, which is why methods here create throwaway instances just to
    /// reach the shared list.
    /// </summary>
    public class InputTrayListViewModel
    {

        /* ~> View operator DCP by added media_3 2020.05.29 */
        private int posXdeck1;
        /// <summary>
        /// posXdeck1 and posYdeck1 are the anchor point of the first deck icon, and most ofs*
        /// fields are offsets from it. In the iPC270 and iPV10K layouts each offset is computed as
        /// an absolute coordinate minus the anchor, so anchor plus offset restores the absolute
        /// point, e.g. 397 + (748 - 397) = 748.
        /// </summary>
        private int posYdeck1;
        /// <summary>
        /// Second-deck offsets are assigned only in the iPC10K branch of SetTrayIconInfo (-181, 0).
        /// A field that the detected layout does not assign keeps its previous value, which is 0 on
        /// a new instance.
        /// </summary>
        private int ofsXdeck2;
        private int ofsYdeck2;
        /// <summary>
        /// Pedestal deck offsets with separate Y values for the upper, middle and lower positions.
        /// The iPC10K and iPC800 branches choose ofsYpoddeckU by whether the configuration string
        /// carries a large deck.
        /// </summary>
        private int ofsXpoddeck1;
        private int ofsYpoddeckU;
        private int ofsYpoddeckM;
        private int ofsYpoddeckL;
        private int ofsXpoddeck2;
        /// <summary>
        /// Inserter icon offsets: one shared X and two Y values, for the first and second inserter
        /// trays.
        /// </summary>
        private int ofsXins;
        private int ofsYins1;
        private int ofsYins2;
        /// <summary>
        /// Manual feed offsets and the Vx Y offset. ofsYvx is assigned only in the iPC10K branch
        /// (-40).
        /// </summary>
        private int ofsYmf;
        private int ofsXmf;
        private int ofsYvx;
        /// <summary>
        /// Offsets for the assign, lock and open icons. Every branch of SetTrayIconInfo sets these
        /// five, with negative values for the FromRight and FromBottom fields.
        /// </summary>
        private int ofsXasgnFromLeft;
        private int ofsYasgnFromBottom;
        private int ofsXlockFromRight;
        private int ofsYiconsFromTop;
        private int ofsXopenFromRight;

        /// <summary>
        /// Second variant of the icon offsets, assigned only for iPC270 and iPV10K configurations.
        /// It differs from the first set only in the X offset from the left (10 instead of 40).
        /// </summary>
        private int ofsXasgnFromLeft4LayoutB;
        private int ofsYasgnFromBottom4LayoutB;
        private int ofsXlockFromRight4LayoutB;
        private int ofsYiconsFromTop4LayoutB;
        private int ofsXopenFromRight4LayoutB;

        /// <summary>
        /// Third variant of the icon offsets, assigned only for iPC270 and iPV10K configurations.
        /// Its Y offset from the bottom is -51 - 46 = -97, which is 46 pixels further up than the
        /// first set.
        /// </summary>
        private int ofsXasgnFromLeft4LayoutC;
        private int ofsYasgnFromBottom4LayoutC;
        private int ofsXlockFromRight4LayoutC;
        private int ofsYiconsFromTop4LayoutC;
        private int ofsXopenFromRight4LayoutC;

        /// <summary>
        /// Cassette Y offsets. The iPC800 path sets -138 and -69, which places the two cassettes 69
        /// pixels apart. The iPV10K path sets only ofsYcassette1, to 0.
        /// </summary>
        private int ofsYcassette1;
        private int ofsYcassette2;

        /// <summary>
        /// Icon sizes per tray kind. For iPV10K, SetTrayIconInfo copies the pedestal size into the
        /// inserter and manual feed sizes, so all three become 190 by 95.
        /// </summary>
        private int poddeck1_W;  // トレイアイコンのW
        private int poddeck1_H;  // トレイアイコンのH

        private int deck1_W;  // トレイアイコンのW
        private int deck1_H;  // トレイアイコンのH

        private int ins1_W;  // トレイアイコンのW
        private int ins1_H;  // トレイアイコンのH

        private int cassette_W;  // カセットアイコンのW
        private int cassette_H;  // カセットアイコンのH

        //<<<  ADD_S Ver3.3 for 対訳兼用機対応
        private int mf_W;  // MFアイコンのW
        private int mf_H;  // MFアイコンのH

        private int vx_W;  // Vxアイコンのw
        private int vx_H;  // Vxアイコンのh
        //<<<  ADD_E Ver3.3 for 対訳兼用機対応

        private int innerdeck_W;  // 内排紙アイコンのW
        private int innerdeck_H;  // 内排紙アイコンのH
        /* <~ View operator DCP by added media_E 2020.05.29 */


        private static event UpdateInputTrayInfoEventHandler UpdateInputTrayInfoEvent;
        private static event UpdateInputTrayLingerEventHandler UpdateInputTrayLingerEvent;
        /// <summary>
        /// The one tray list shared by all instances. The CSV readers and writers and the tray ID
        /// conversion all work on this object.
        /// </summary>
        private static InputTrayList inputTrayList = new InputTrayList();
        /// <summary>
        /// Rows read from MediaInInputtrayInfo.csv, one comma-split string array per line. Field 0
        /// is the tray ID, field 1 the assigned flag, and fields 2 and 3 the local and original
        /// media IDs, which are read only for unassigned rows.
        /// </summary>
        public static List<string[]> MediaInInputtrayInfoList = new List<string[]>();

        /// <summary>
        /// Feeding unit type options of the virtual-type units the engine reported.
        /// CreateDeckUnitTypeOptionList fills it, and the Check*Connected methods read it; until a
        /// fetch succeeds it is empty and those checks return false.
        /// </summary>
        public static List<byte> deckUnitTypeOptionList = new List<byte>();
        /// <summary>
        /// Becomes true after one successful fetch, so later fetches return early. Any failure
        /// resets it to false, so the next call asks the engine again.
        /// </summary>
        private static bool isCached = false;

        public delegate void UpdateInputTrayInfoEventHandler(object sender, EventArgs e);
        public delegate void UpdateInputTrayLingerEventHandler(object sender, EventArgs e);//ADD 20200918 for DCP Change Receive Event

        /// <summary>
        /// Raises the tray-info event with this instance as sender. With no subscriber, it neither
        /// logs nor raises anything.
        /// </summary>
        public void SendEventForUpdateInputTrayInfo(EventArgs e)
        {
            // Raising an event that has no subscriber would throw NullReferenceException, so the
            // call is guarded.
            if (UpdateInputTrayInfoEvent != null)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "InputTrayVM:なにかトリガを受けて再描画イベント");
                Console.WriteLine("called UpdateInputTrayInfoEvent:InputTrayViewModel");
                UpdateInputTrayInfoEvent(this, e);
                
            }
        }

        /// <summary>
        /// Counterpart of SendEventForUpdateInputTrayInfo for the linger event, with the same null
        /// guard and the same shared static subscriber list.
        /// </summary>
        public void SendEventForUpdateLinger(EventArgs e)
        {
            if (UpdateInputTrayLingerEvent != null)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "MainVM:なにかトリガを受けて再描画イベント:SendEventForUpdateLinger");
                Console.WriteLine("called UpdateViewInfoEvent:MainViewModel");

                /* ~> receive event by operate DCP 2020.06.17 */
                UpdateInputTrayLingerEvent(this, e);
                /* <~ receive event by operate DCP 2020.06.17 */

            }
        }
        /// <summary>
        /// イベントを反映するメソッドを，イベントを通知するクラスに渡す．
        /// </summary>
        /// <param name="eventHandler"></param>
        public void setUpdateViewInfoEventHandler(UpdateInputTrayInfoEventHandler eventHandler)
        {
            // The handler stays referenced by the static event until
            // deleteUpdateViewInfoEventHandler removes it. Adding the same handler twice makes it
            // run twice per raise.
            UpdateInputTrayInfoEvent += eventHandler;
        }

        /// <summary>
        /// イベントを反映するメソッドを，UpdateInputTrayLingerEventHandlerクラスに渡す．
        /// </summary>
        /// <param name="eventHandler"></param>
        public void setUpdateLingerEventHandler(UpdateInputTrayLingerEventHandler eventHandler)
        {
            // Same registration rules as for the tray-info event: the handler is kept by the
            // static event until deleteUpdateLingerEventHandler removes it.
            UpdateInputTrayLingerEvent += eventHandler;
        }

        public void deleteUpdateViewInfoEventHandler(UpdateInputTrayInfoEventHandler eventHandler)
        {
            // Removes one registration of the handler; removing a handler that was never added
            // leaves the event unchanged.
            UpdateInputTrayInfoEvent -= eventHandler;
        }

        public void deleteUpdateLingerEventHandler(UpdateInputTrayLingerEventHandler eventHandler)
        {
            UpdateInputTrayLingerEvent -= eventHandler;
        }

        /* ~> View operator DCP by added media_4 2020.05.29 */
        public int OfsXasgnFromLeft
        {
            // These accessors only mirror the geometry fields. Values become meaningful once
            // GetSystemConfigPattern has run SetTrayIconInfo, and the next such call overwrites
            // anything set here.
            set { ofsXasgnFromLeft = value; }
            get { return ofsXasgnFromLeft; }
        }

        public int OfsYasgnFromBottom
        {
            set { ofsYasgnFromBottom = value; }
            get { return ofsYasgnFromBottom; }
        }

        public int OfsXlockFromRight
        {
            set { ofsXlockFromRight = value; }
            get { return ofsXlockFromRight; }
        }

        public int OfsYiconsFromTop
        {
            set { ofsYiconsFromTop = value; }
            get { return ofsYiconsFromTop; }
        }

        public int OfsXopenFromRight
        {
            set { ofsXopenFromRight = value; }
            get { return ofsXopenFromRight; }
        }


        /// <summary>
        /// Second-variant accessors, assigned by SetTrayIconInfo only for iPC270 and iPV10K
        /// configurations; otherwise they return whatever was last set, 0 on a new instance.
        /// </summary>
        public int OfsXasgnFromLeft4LayoutB
        {
            set { ofsXasgnFromLeft4LayoutB = value; }
            get { return ofsXasgnFromLeft4LayoutB; }
        }

        public int OfsYasgnFromBottom4LayoutB
        {
            set { ofsYasgnFromBottom4LayoutB = value; }
            get { return ofsYasgnFromBottom4LayoutB; }
        }

        public int OfsXlockFromRight4LayoutB
        {
            set { ofsXlockFromRight4LayoutB = value; }
            get { return ofsXlockFromRight4LayoutB; }
        }

        public int OfsYiconsFromTop4LayoutB
        {
            set { ofsYiconsFromTop4LayoutB = value; }
            get { return ofsYiconsFromTop4LayoutB; }
        }

        public int OfsXopenFromRight4LayoutB
        {
            set { ofsXopenFromRight4LayoutB = value; }
            get { return ofsXopenFromRight4LayoutB; }
        }



        /// <summary>
        /// Third-variant accessors, with the same assignment rule as the second variant.
        /// </summary>
        public int OfsXasgnFromLeft4LayoutC
        {
            set { ofsXasgnFromLeft4LayoutC = value; }
            get { return ofsXasgnFromLeft4LayoutC; }
        }

        public int OfsYasgnFromBottom4LayoutC
        {
            set { ofsYasgnFromBottom4LayoutC = value; }
            get { return ofsYasgnFromBottom4LayoutC; }
        }

        public int OfsXlockFromRight4LayoutC
        {
            set { ofsXlockFromRight4LayoutC = value; }
            get { return ofsXlockFromRight4LayoutC; }
        }

        public int OfsYiconsFromTop4LayoutC
        {
            set { ofsYiconsFromTop4LayoutC = value; }
            get { return ofsYiconsFromTop4LayoutC; }
        }

        public int OfsXopenFromRight4LayoutC
        {
            set { ofsXopenFromRight4LayoutC = value; }
            get { return ofsXopenFromRight4LayoutC; }
        }

        /// <summary>
        /// The iPC270 branch of SetTrayIconInfo reads this getter while computing offsets, so
        /// posXdeck1 must already hold its new value at that point.
        /// </summary>
        public int PosXdeck1
        {
            set { posXdeck1 = value; }
            get { return posXdeck1; }
        }

        public int PosYdeck1
        {
            set { posYdeck1 = value; }
            get { return posYdeck1; }
        }

        public int OfsXdeck2
        {
            set { ofsXdeck2 = value; }
            get { return ofsXdeck2; }
        }

        public int OfsYdeck2
        {
            set { ofsYdeck2 = value; }
            get { return ofsYdeck2; }
        }

        public int OfsXpoddeck1
        {
            set { ofsXpoddeck1 = value; }
            get { return ofsXpoddeck1; }
        }

        public int OfsYpoddeckU
        {
            set { ofsYpoddeckU = value; }
            get { return ofsYpoddeckU; }
        }

        public int OfsYpoddeckM
        {
            set { ofsYpoddeckM = value; }
            get { return ofsYpoddeckM; }
        }

        public int OfsYpoddeckL
        {
            set { ofsYpoddeckL = value; }
            get { return ofsYpoddeckL; }
        }

        public int OfsXpoddeck2
        {
            set { ofsXpoddeck2 = value; }
            get { return ofsXpoddeck2; }
        }

        public int OfsXins
        {
            set { ofsXins = value; }
            get { return ofsXins; }
        }

        public int OfsYins1
        {
            set { ofsYins1 = value; }
            get { return ofsYins1; }
        }

        public int OfsYins2
        {
            set { ofsYins2 = value; }
            get { return ofsYins2; }
        }

        public int OfsYmf
        {
            set { ofsYmf = value; }
            get { return ofsYmf; }
        }

        public int OfsXmf   //ADD_S Ver3.3 for 対訳兼用機対応
        {
          set { ofsXmf = value; }
          get { return ofsXmf; }

        }

        public int OfsYvx  //ADD_S Ver3.3 for 対訳兼用機対応
        {
          set { ofsYvx = value; }
          get { return ofsYvx; }

        }

        /// <summary>
        /// Cassette offsets are assigned only in the iPC800 path and, for ofsYcassette1, the iPV10K
        /// path.
        /// </summary>
        public int OfsYcassette2
        {
            set { ofsYcassette2 = value; }
            get { return ofsYcassette2; }
        }

        public int OfsYcassette1
        {
            set { ofsYcassette1 = value; }
            get { return ofsYcassette1; }
        }

        /// <summary>
        /// Pedestal icon size. The iPC10K, iPC800 and iPV10K branches set it; the iPC270 branch
        /// does not.
        /// </summary>
        public int Poddeck1_W  // トレイアイコンのW
        {
            set { poddeck1_W = value; }
            get { return poddeck1_W; }
        }

        public int Poddeck1_H  // トレイアイコンのH
        {
            set { poddeck1_H = value; }
            get { return poddeck1_H; }
        }

        public int Deck1_W  // トレイアイコンのW
        {
            set { deck1_W = value; }
            get { return deck1_W; }
        }

        public int Deck1_H  // トレイアイコンのH
        {
            set { deck1_H = value; }
            get { return deck1_H; }
        }

        public int Ins1_W  // トレイアイコンのW
        {
            set { ins1_W = value; }
            get { return ins1_W; }
        }

        public int Ins1_H  // トレイアイコンのH
        {
            set { ins1_H = value; }
            get { return ins1_H; }
        }

        public int Cassette_W  // カセットアイコンのW
        {
            set { cassette_W = value; }
            get { return cassette_W; }
        }

        public int Cassette_H  // カセットアイコンのH
        {
            set { cassette_H = value; }
            get { return cassette_H; }
        }

        //<<<  ADD_S Ver3.3 for 対訳兼用機対応
        // MFアイコンのW
        public int Mf_W
        {
          set { mf_W = value; }
          get { return mf_W; }
        }
         // MFアイコンのH
        public int Mf_H
        {
          set { mf_H = value; }
          get { return mf_H; }
        }

        // Vxアイコンのw
        public int Vx_W
        {
          set { vx_W = value; }
          get { return vx_W; }
        }

        // Vxアイコンのh
        public int Vx_H
        {
          set { vx_H = value; }
          get { return vx_H; }
        }
        //<<<  ADD_E Ver3.3 for 対訳兼用機対応

        // 内排紙アイコンのW
        public int InnerDeck_W
        {
          set { innerdeck_W = value; }
          get { return innerdeck_W; }
        }

        // 内排紙アイコンのH
        public int InnerDeck_H
        {
          set { innerdeck_H = value; }
          get { return innerdeck_H; }
        }
        /* <~ View operator DCP by added media_5 2020.05.29 */


        public InputTrayListViewModel()
        {
        }

        /// <summary>
        /// Returns the static list, so the result is the same object no matter which instance is
        /// asked.
        /// </summary>
        public InputTrayList getInstanceInputTrayList()
        {
            return inputTrayList;
        }


        /// <summary>
        /// InputTrayの情報を画面に表示する
        /// </summary>
        public void showMediaType2List()
        {
            // Delegates display to the shared list; what it shows is decided entirely by
            // InputTrayList.
            inputTrayList.showInputTrayList();
        }


        //MOVE 20200806

        public void initializeInputTrayInfo()
        {
            /* inputTrayListの作成 */
            inputTrayList.createInputTrayListByEngineInfo();

            /* inputTrayListの中身に保持情報を使って追加 */
            getMediaInInputTrayInfo();
        }




        /// <summary>
        /// Restores saved media choices onto the shared trays. Each tray is matched by ID against
        /// the CSV rows, and a row marked unassigned puts its media back as SwappedMedia. The trays
        /// must already exist, which initializeInputTrayInfo ensures by building the list from
        /// engine info first.
        /// </summary>
        public void getMediaInInputTrayInfo()
        {
            // When the file is missing, no rows are added, but the matching loop still runs over
            // whatever rows the static list already holds.
            if (File.Exists("MediaInInputtrayInfo.csv"))
            {
                StreamReader streamReader = new StreamReader("MediaInInputtrayInfo.csv", System.Text.Encoding.GetEncoding("utf-8"));

                // Reads until Peek reports end of stream. Each line is split on bare commas with
                // no quoting, so a field containing a comma would shift the columns that follow.
                while (streamReader.Peek() >= 0)
                {
                    MediaInInputtrayInfoList.Add(streamReader.ReadLine().Split(','));
                }

                streamReader.Close();
            }

            // A fresh instance reaches the same static tray list; only the throwaway geometry
            // fields are new.
            InputTrayListViewModel inputTrayViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayListInstance = inputTrayViewModel.getInstanceInputTrayList();

            /* エンジンから取得したトレイIDで保持情報ローカルファイルの内容を参照する */
            foreach (var inputTray_Class in inputTrayListInstance.getInputTrayList())
            {
                // Iterates a copy of the rows. Both branches below break, so only the first row
                // with a matching ID is used for each tray.
                foreach (var inputTrayInfo in MediaInInputtrayInfoList.ToList())
                {
                    // The comparison is on text, so tray ID 9 matches "9" but not "09" or " 9".
                    if (inputTrayInfo[0].Equals(inputTray_Class.TrayID.ToString()))
                    {
                        // bool.ToString writes "False", so rows produced by
                        // writeMediaInInputtrayInfoToFile match after ToUpper.
                        if (inputTrayInfo[1].ToUpper().Equals("FALSE"))
                        {

                        // Convert.ToByte and Convert.ToUInt16 throw on non-numeric or out-of-range
                        // text, e.g. "300" for a byte. Nothing here catches that, so the exception
                        // leaves the method and stops the remaining trays from being restored.
                        byte trayId = Convert.ToByte(inputTrayInfo[0]);
                        InputTray inputTray = inputTrayListInstance.getInputTray(trayId);
                        ushort localID = Convert.ToUInt16(inputTrayInfo[2]);
                        ushort originalID = Convert.ToUInt16(inputTrayInfo[3]);

                        MediaListViewModel mediaListViewModel = new MediaListViewModel();
                        // Looks up the media by its local and original ID pair in the catalog
                        // reached through a new MediaListViewModel.
                        Media media = mediaListViewModel.getInstanceMediaCatalogType2().getMedia(localID, originalID);

                        // An unassigned tray gets the saved media back as its swapped media.
                        inputTray.SwappedMedia = media;
                        inputTray.AssignedTray = false;
                            break;
                        }
                        else
                        {
                            // Rows for assigned trays carry no media IDs, so they are only logged.
                            Console.WriteLine("inputTrayInfo[1] = {0}", inputTrayInfo[1]);
                            break;
                        }
                    }
                }
            } 
            
        }

        /// <summary>
        /// localファイルにinputtrayの台紙情報を保存する
        /// </summary>
        public void writeMediaInInputtrayInfoToFile()
        {
            // Writes one row per tray of the shared list, overwriting the file each time; the
            // format is what getMediaInInputTrayInfo expects to read back.
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayListInstance = inputTrayListViewModel.getInstanceInputTrayList();

            /* テキストファイルを書いてい行のはチョット問題がある。エンジン不備も考慮しておかないと使用不可版を吐いてしまう。 */
            StreamWriter streamWriter = new StreamWriter("MediaInInputtrayInfo.csv", false, System.Text.Encoding.GetEncoding("utf-8"));
            foreach (var inputTray_Class in inputTrayListInstance.getInputTrayList())
            {
                // Assigned trays are written with empty media fields, e.g. "9,True,,". The reader
                // never parses those fields, because it reads fields 2 and 3 only for False rows.
                if (inputTray_Class.AssignedTray)
                {
                    streamWriter.WriteLine("{0},{1},{2},{3}", inputTray_Class.TrayID, inputTray_Class.AssignedTray, "", "");
                }
                else
                {
                    if (inputTray_Class.SwappedMedia != null)
                    {
                        // Unassigned tray with a swapped media writes its IDs, e.g.
                        // "9,False,12,4", which the reader turns back into getMedia(12, 4).
                        streamWriter.WriteLine("{0},{1},{2},{3}", inputTray_Class.TrayID, inputTray_Class.AssignedTray, inputTray_Class.SwappedMedia.LocalID, inputTray_Class.SwappedMedia.OriginalID);
                    }
                    else
                    {
                        // Unassigned tray with no swapped media writes zero IDs, e.g.
                        // "9,False,0,0", so the row still has four fields for the reader.
                        streamWriter.WriteLine("{0},{1},{2},{3}", inputTray_Class.TrayID, inputTray_Class.AssignedTray, 0, 0);
                    }
                }
            }

            // Closing flushes the buffered rows. The file was opened with append set to false, so
            // the previous content is replaced.
            streamWriter.Close();
        }


        /// <summary>
        /// Writes one "TrayID,Locked" row per tray, e.g. "9,True", replacing the file each call.
        /// Nothing in this class reads the file back.
        /// </summary>
        public void writeInputtrayLockedInfoToFile()
        {
            InputTrayListViewModel inputTrayListViewModel = new InputTrayListViewModel();
            InputTrayList inputTrayListInstance = inputTrayListViewModel.getInstanceInputTrayList();

            /* テキストファイルを書いてい行のはチョット問題がある。エンジン不備も考慮しておかないと使用不可版を吐いてしまう。 */
            StreamWriter streamWriter = new StreamWriter("InputtrayLockedInfo.csv", false, System.Text.Encoding.GetEncoding("utf-8"));
            foreach (var inputTray_Class in inputTrayListInstance.getInputTrayList())
            {
                streamWriter.WriteLine("{0},{1}", inputTray_Class.TrayID, inputTray_Class.Locked);
            }
            streamWriter.Close();
        }



        /* ~> added 20210410 input tray open */
        public bool OpenTray(byte dkID)
        {
            // Looks up the tray by the given ID in the shared list, then passes the same ID to
            // that tray's own OpenTray.
            return inputTrayList.getInputTray(dkID).OpenTray(dkID);
        }
        /* <~ added 20210410 input tray open */


        /* ~> added 20210420 input tray state */
        public byte GetTrayState(byte dkID)
        {
            // Returns the state of the tray with the given ID in the shared list; the tray itself
            // computes the value.
            return inputTrayList.getInputTray(dkID).GetTrayState();
        }
        /* <~ added 20210414 input tray state */




        /* ~> added 20200804 for Operator UI Develop */
        public string GetSystemConfigPattern(string deviceName)
        {
            CommonFunctions comllFunctions = new CommonFunctions();
            string config = null;

            /* 接続デバイス判断用 */
            if (deviceName == null)
            {
                // Returns before the engine query, so a null device name causes no network traffic
                // and leaves the geometry untouched.
                return null;
            }

            /* trayIdの集合を作成 */
            List<byte> trayAliasList = new List<byte>();
            // Only the IDs matter to the builders, which test membership with Contains.
            foreach (InputTray inputTray in inputTrayList.getInputTrayList())
            {
                trayAliasList.Add(inputTray.TrayID);
            }

            /* デッキユニット taypId集合作成 */
            CreateDeckUnitTypeOptionList();

            // The deck option list is filled just before this switch because the iPC800, iPV10K
            // and iPC270 builders consult it through the Check*Connected methods. Only the first
            // successful fetch talks to the engine.
            switch (deviceName)
            {
                // Both device names share one builder, so both produce strings starting with
                // "iPC10K".
                case "iPC10K":
                case "iPC10010":
                    config = Get_iPC10K_ConfigPattern(trayAliasList);
                    break;
                case "iPC800":
                case "iPC910":
                    config = Get_iPC800_ConfigPattern(trayAliasList);
                    break;
                case "iPV10K":
                    config = Get_iPV10K_ConfigPattern(trayAliasList);
                    break;
                case "iPC270":
                    config = Get_iPC270_ConfigPattern(trayAliasList);
                    break;
                // An unsupported name returns null, and SetTrayIconInfo is skipped, so the
                // geometry from any earlier call stays in place.
                default:
                    Console.WriteLine("MediaConciergeがサポートしていないデバイスが接続されています。");
                    config = null;
                    break;
            }

            if (config != null)
            {
                // Runs on every successful call, so the geometry fields always match the most
                // recent configuration string.
                SetTrayIconInfo(config);
            }
            return config;
        }

        /// <summary>
        /// Builds the configuration string as the device prefix, a base part and at most one deck
        /// or manual feed suffix. Example: IDs {196, 7, 161} plus a deck option that
        /// CheckLongSheetDeckConnected accepts give "iPC800_ins_base_LongSheetDeckL_MF".
        /// </summary>
        private string Get_iPC800_ConfigPattern(List<byte> trayAliasList)
        {
            string config = "iPC800";

            if (trayAliasList == null) { return null; }

            // ID 196 selects the "_ins_base" part; without it the part is "_base".
            if (trayAliasList.Contains(196))
            {
                config += "_ins_base";
            }
            else
            {
                config += "_base";
            }

            // With ID 7 present, every resulting string ends in "_MF"; without it, none does.
            if (trayAliasList.Contains(7))
            {
                if (trayAliasList.Contains(161))
                {
                    // IDs 161 and 164 together decide the deck part from the tray list alone. The
                    // deck options are consulted only when 161 is present without 164, and the
                    // long-sheet check runs first, so it wins if both options are reported.
                    if (trayAliasList.Contains(164))
                    {
                        config += "_deckM_LongSheetDeckL_MF";
                    }
                    else
                    {
                        if (CheckLongSheetDeckConnected())
                        {
                            config += "_LongSheetDeckL_MF";
                        }
                        else if (CheckPaperDeckConnected())
                        {
                            config += "_deckL_MF";
                        }
                        else
                        {
                            // With ID 161 and no matching deck option, the deck part falls back to
                            // "_deckM".
                            config += "_deckM_MF";
                        }
                    }
                }
                else
                {
                    // ID 7 without ID 161 adds only "_MF", e.g. "iPC800_base_MF".
                    config += "_MF";
                }
            }
            else
            {
                // Without ID 7 and without ID 161, nothing is appended, leaving "iPC800_base" or
                // "iPC800_ins_base".
                if (trayAliasList.Contains(161))
                {
                    if (trayAliasList.Contains(164))
                    {
                        config += "_deckM_LongSheetDeckL";
                    }
                    else
                    {
                        if (CheckLongSheetDeckConnected())
                        {
                            config += "_LongSheetDeckL";
                        }
                        else if (CheckPaperDeckConnected())
                        {
                            config += "_deckL";
                        }
                        else
                        {
                            config += "_deckM";
                        }
                    }
                }
            }

            return config;
        }

        /// <summary>
        /// Builds the iPC10K string from the tray list alone; the deck options are never consulted.
        /// Example: IDs {161, 162, 212} give "iPC10K_base_deck1_longSheetDeck".
        /// </summary>
        private string Get_iPC10K_ConfigPattern(List<byte> trayAliasList)
        {
            string config = "iPC10K";

            if (trayAliasList == null) { return null; }

            if (trayAliasList.Contains(196))
            {
                config += "_ins_base";
            }
            else
            {
                config += "_base";
            }

            // With ID 7, only ID 161 matters: "_deckL_MF" with it, "_MF" without.
            if (trayAliasList.Contains(7))
            {
                if (trayAliasList.Contains(161))
                {
                    config += "_deckL_MF";
                }
                else
                {
                    config += "_MF";
                }
            }
            else
            {
                if (trayAliasList.Contains(161))
                {
                    // ID 164 is tested before ID 212, so a list holding 161, 162, 164 and 212
                    // yields "_deck2".
                    if (trayAliasList.Contains(162))
                    {
                        if (trayAliasList.Contains(164))
                        {
                            config += "_deck2";
                        }
                        else if (trayAliasList.Contains(212))
                        {
                            config += "_deck1_longSheetDeck";
                        }
                        else
                        {
                            config += "_deck1";
                        }
                    }
                    else
                    {
                        // ID 161 without ID 162 gives "_deckL".
                        config += "_deckL";
                    }   
                }
            }
            return config;
        }

        /// <summary>
        /// Appends parts in a fixed order: base, first deck part, second deck part, manual feed.
        /// Example: IDs {190, 162, 7} with a paper deck option give
        /// "iPV10K_ins_base_deck1_deckL_MF".
        /// </summary>
        private string Get_iPV10K_ConfigPattern(List<byte> trayAliasList)
        {
            string config = "iPV10K";

            if (trayAliasList == null) { return null; }

            // Any one of five IDs selects the insert base for this device, not only 196.
            if (trayAliasList.Contains(196) || trayAliasList.Contains(198) || trayAliasList.Contains(190) || trayAliasList.Contains(192) || trayAliasList.Contains(194))
            {
                config += "_ins_base";
            }
            else
            {
                config += "_base";
            }

            // ID 165 wins over ID 162, so at most one of "_deck2" and "_deck1" is appended.
            if (trayAliasList.Contains(165))
            {
                config += "_deck2";
            }
            else if (trayAliasList.Contains(162))
            {
                config += "_deck1";
            }


            // The large-deck part depends only on the deck options, not on the tray list, and the
            // long-sheet check takes priority over the paper deck check.
            if (CheckLongSheetDeckConnected())
            {
                config += "_LongSheetDeckL";
            }
            else if (CheckPaperDeckConnected())
            {
                config += "_deckL";
            }

            if (trayAliasList.Contains(7))
            {
                config += "_MF";
            }
            return config;
        }

        /// <summary>
        /// Same part order as the iPV10K builder but without a long-sheet check. Example: IDs {194,
        /// 162} with no deck option give "iPC270_fold_base_deck1".
        /// </summary>
        private string Get_iPC270_ConfigPattern(List<byte> trayAliasList)
        {
            string config = "iPC270";

            if (trayAliasList == null) { return null; }

            // ID 196 takes priority, so a list holding both 196 and 194 yields "_ins_base".
            if (trayAliasList.Contains(196))
            {
                config += "_ins_base";
            }
            else if (trayAliasList.Contains(194))
            {
                config += "_fold_base";
            }
            else
            {
                config += "_base";
            }

            if (trayAliasList.Contains(162))
            {
                config += "_deck1";
            }

            if (CheckPaperDeckConnected())
            {
                config += "_deckL";
            }

            if (trayAliasList.Contains(7))
            {
                config += "_MF";
            }
            return config;
        }


        /// <summary>
        /// Fills the geometry fields for the configuration string. The device branch is chosen by
        /// substring, so the string must start with the prefix from GetSystemConfigPattern; any
        /// string without "iPC10K", "iPC270" or "iPV10K" takes the last branch. Fields a branch
        /// does not assign keep their previous values.
        /// </summary>
        private void SetTrayIconInfo(string config)
        {
            if (config.Contains("iPC10K"))
            {
                // Values shared by every iPC10K configuration; only the anchor X and the pedestal
                // size vary by pattern below.
                ofsXasgnFromLeft = 2;
                ofsYasgnFromBottom = -44;
                ofsXlockFromRight = -42;
                ofsYiconsFromTop = 2;
                ofsXopenFromRight = -86;

                posYdeck1 = 347;
                deck1_W = 180;
                deck1_H = 79;
                ins1_W = 185;
                ins1_H = 78;
                mf_W = 185;
                mf_H = 78;
                vx_W = 185;
                vx_H = 118;
                ofsYvx = -40;



                // Three anchor X values are used: 784 for plain, large-deck and manual feed
                // patterns, 773 for "_deck1", and 587 for "_deck2" and the long-sheet variants. An
                // unlisted pattern such as "iPC10K_ins_base" gets 784 from the final else.
                if (config == "iPC10K_base")
                {
                    posXdeck1 = 784;
                }
                else if (config == "iPC10K_base_deck1")
                {
                    posXdeck1 = 773;
                    poddeck1_W = 185;
                    poddeck1_H = 79;
                }
                else if (config == "iPC10K_base_deck2")
                {
                    posXdeck1 = 587;
                    poddeck1_W = 185;
                    poddeck1_H = 79;
                }
                else if (config == "iPC10K_base_deckL")
                {
                    posXdeck1 = 784;
                    poddeck1_W = 180;
                    poddeck1_H = 147;
                }
                else if (config == "iPC10K_base_MF")
                {
                    posXdeck1 = 784;
                }
                else if (config == "iPC10K_base_deckL_MF")
                {
                    posXdeck1 = 784;
                    poddeck1_W = 180;
                    poddeck1_H = 147;
                }
                else if (config == "iPC10K_ins_base_deck1")
                {
                    posXdeck1 = 773;
                    poddeck1_W = 185;
                    poddeck1_H = 79;
                }
                else if (config == "iPC10K_ins_base_deck2")
                {
                    posXdeck1 = 587;
                    poddeck1_W = 185;
                    poddeck1_H = 79;
                }
                else if (config == "iPC10K_ins_base_deckL")
                {
                    posXdeck1 = 784;
                    poddeck1_W = 180;
                    poddeck1_H = 147;
                }
                else if (config == "iPC10K_ins_base_MF")
                {
                    posXdeck1 = 784;
                }
                else if (config == "iPC10K_ins_base_deckL_MF")
                {
                    posXdeck1 = 784;
                    poddeck1_W = 180;
                    poddeck1_H = 147;
                }
                else if (config == "iPC10K_base_deck1_longSheetDeck")
                {
                    posXdeck1 = 587;
                    poddeck1_W = 185;
                    poddeck1_H = 79;
                }
                else if (config == "iPC10K_ins_base_deck1_longSheetDeck")
                {
                    posXdeck1 = 587;
                    poddeck1_W = 185;
                    poddeck1_H = 79;
                }
                else
                {
                    posXdeck1 = 784;
                }

                // Offsets assigned after the per-pattern chain, so they are the same for every
                // iPC10K pattern.
                ofsXdeck2 = -181;
                ofsYdeck2 = 0;

                // The lowercase "deckL" matches "_deckL" and "_deckL_MF" but not
                // "_deck1_longSheetDeck", which takes the else values 220 and -160.
                if (config.Contains("deckL"))
                {
                    ofsXpoddeck1 = 181;
                    ofsYpoddeckU = -68;
                }
                else
                {
                    ofsXpoddeck1 = 220;
                    ofsYpoddeckU = -160;
                }
                ofsYpoddeckM = -80;
                ofsYpoddeckL = 0;
                ofsXpoddeck2 = 406;

                ofsXins = -585;
                ofsYins1 = -322;
                ofsYins2 = -240;

                ofsXmf = 209;
                ofsYmf = -195;

            }
            else if (config.Contains("iPC270"))
            {
                // Unlike the other branches, these offsets are derived from absolute screen points
                // by subtracting the anchor. The anchor is therefore assigned before any
                // subtraction.
                ofsXasgnFromLeft = 40;
                ofsYasgnFromBottom = -51;
                ofsXlockFromRight = -37;
                ofsYiconsFromTop = 5;
                ofsXopenFromRight = -74;

                ofsXasgnFromLeft4LayoutB = 10;
                ofsYasgnFromBottom4LayoutB = -51;
                ofsXlockFromRight4LayoutB = -37;
                ofsYiconsFromTop4LayoutB = 5;
                ofsXopenFromRight4LayoutB = -74;

                ofsXasgnFromLeft4LayoutC = 40;
                // Kept as -51 - 46, which evaluates to -97.
                ofsYasgnFromBottom4LayoutC = (-51-46);
                ofsXlockFromRight4LayoutC = -37;
                ofsYiconsFromTop4LayoutC = 5;
                ofsXopenFromRight4LayoutC = -74;

                posXdeck1 = 397;
                posYdeck1 = 234;
                innerdeck_W = 150; //add 内排紙用OBJ
                innerdeck_H = 102; //add 内排紙用OBJ
                cassette_W = 301;
                cassette_H = 70;

                // With the anchor (397, 234), the pedestal offsets become 748 - 397 = 351 and 191
                // - 234 = -43.
                ofsXpoddeck1 = 748 - PosXdeck1;
                ofsYpoddeckU = 191 - PosYdeck1;
                deck1_W = 190;
                deck1_H = 95;



                ofsXpoddeck2 = 0;
                // Inserter offsets work out to 41 - 397 = -356 and 2 - 234 = -232.
                ofsXins = 41 - PosXdeck1;
                ofsYins1 = 2 - PosYdeck1;
                ins1_W = 190;
                ins1_H = 95;

                // Default manual feed offsets, (552, -43), used when no pattern below matches,
                // e.g. "iPC270_base_deck1_deckL".
                ofsXmf = 949 - PosXdeck1;
                ofsYmf = 191 - PosYdeck1;
                mf_W = 190;
                mf_H = 95;

                // Patterns without a deck move the manual feed icon left to 710 - 397 = 313.
                if ((config == "iPC270_base") || (config == "iPC270_base_MF"))
                {
                    ofsXmf = 710 - PosXdeck1;
                    ofsYmf = 191 - PosYdeck1;
                }
                else if (config == "iPC270_base_deck1")
                {
                    ofsXmf = 949 - PosXdeck1;
                    ofsYmf = 191 - PosYdeck1;

                    // Assigning through the properties has the same effect as assigning the fields
                    // directly.
                    OfsXpoddeck1 = 748 - PosXdeck1;
                    OfsYpoddeckU = 191 - PosYdeck1;
                }
                else if (config == "iPC270_base_deck1_MF")
                {
                    ofsXmf = 949 - PosXdeck1;
                    ofsYmf = 191 - PosYdeck1;

                    OfsXpoddeck1 = 748 - PosXdeck1;
                    OfsYpoddeckU = 191 - PosYdeck1;
                }
                else if (config == "iPC270_base_deckL")
                {
                    ofsXmf = 710 - PosXdeck1;
                    ofsYmf = 191 - PosYdeck1;

                    // Large-deck patterns move the pedestal icon to 710 - 397 = 313 and 383 - 234
                    // = 149, placing it lower than the default of -43.
                    OfsXpoddeck1 = 710 - PosXdeck1;
                    OfsYpoddeckU = 383 - PosYdeck1;
                }
                else if (config == "iPC270_base_deckL_MF")
                {
                    ofsXmf = 710 - PosXdeck1;
                    ofsYmf = 191 - PosYdeck1;

                    OfsXpoddeck1 = 710 - PosXdeck1;
                    OfsYpoddeckU = 383 - PosYdeck1;
                }
                else if ((config == "iPC270_ins_base") || 
                    (config == "iPC270_fold_base") || 
                    (config == "iPC270_ins_base_MF") || 
                    (config == "iPC270_fold_base_MF"))
                {
                    ofsXmf = 710 - PosXdeck1;
                    ofsYmf = 191 - PosYdeck1;
                }
                else if ((config == "iPC270_ins_base_deck1") ||
                    (config == "iPC270_fold_base_deck1") ||
                    (config == "iPC270_ins_base_deck1_MF") ||
                    (config == "iPC270_fold_base_deck1_MF"))
                {
                    ofsXmf = 949 - PosXdeck1;
                    ofsYmf = 191 - PosYdeck1;

                    OfsXpoddeck1 = 748 - PosXdeck1;
                    OfsYpoddeckU = 191 - PosYdeck1;

                }
                else if ((config == "iPC270_ins_base_deckL") ||
                    (config == "iPC270_fold_base_deckL") ||
                    (config == "iPC270_ins_base_deckL_MF") ||
                    (config == "iPC270_fold_base_deckL_MF"))
                {
                    ofsXmf = 710 - PosXdeck1;
                    ofsYmf = 191 - PosYdeck1;

                    OfsXpoddeck1 = 710 - PosXdeck1;
                    OfsYpoddeckU = 383 - PosYdeck1;
                }
            }
            else if(config.Contains("iPV10K"))
            {
                // Shares the icon offsets of the iPC270 branch but uses anchor Y 337, so the same
                // absolute Y of 191 gives 191 - 337 = -146.
                ofsXasgnFromLeft = 40;
                ofsYasgnFromBottom = -51;
                ofsXlockFromRight = -37;
                ofsYiconsFromTop = 5;
                ofsXopenFromRight = -74;

                ofsXasgnFromLeft4LayoutB = 10;
                ofsYasgnFromBottom4LayoutB = -51;
                ofsXlockFromRight4LayoutB = -37;
                ofsYiconsFromTop4LayoutB = 5;
                ofsXopenFromRight4LayoutB = -74;

                ofsXasgnFromLeft4LayoutC = 40;
                ofsYasgnFromBottom4LayoutC = (-51 - 46);
                ofsXlockFromRight4LayoutC = -37;
                ofsYiconsFromTop4LayoutC = 5;
                ofsXopenFromRight4LayoutC = -74;

                posXdeck1 = 397;
                posYdeck1 = 337;
                ofsYcassette1 = 0;
                cassette_W = 301;
                cassette_H = 70;

                // The X offset reads the field while the Y offset reads the property; both give
                // the values just assigned, 351 and -146.
                ofsXpoddeck1 = 748 - posXdeck1;
                ofsYpoddeckU = 191 - PosYdeck1;
                poddeck1_W = 190;
                poddeck1_H = 95;

                // Defaults from the absolute points: second pedestal 988 - 397 = 591, inserter 117
                // - 397 = -280 and 2 - 337 = -335, manual feed 710 - 397 = 313.
                ofsXpoddeck2 = 988 - posXdeck1;
                ofsXins = 117 - posXdeck1;
                ofsYins1 = 2 - posYdeck1;
                ins1_W = poddeck1_W;
                ins1_H = poddeck1_H;

                ofsXmf = 710 - posXdeck1;
                ofsYmf = 191 - posYdeck1;
                mf_W = poddeck1_W;
                mf_H = poddeck1_H;

                // Matches "_base_deckL" as well as "_ins_base_deckL", because the latter contains
                // the former. A string such as "iPV10K_base_deck1_deckL" does not contain
                // "_base_deckL", so it takes the "_base_deck1" branch.
                if (config.Contains("_base_deckL") || config.Contains("_base_LongSheetDeckL"))
                {
                    ofsXpoddeck1 = 710 - posXdeck1;
                    // The lower pedestal offset becomes 383 - 337 = 46.
                    ofsYpoddeckL = 383 - posYdeck1;
                }
                else if (config.Contains("_base_deck1"))
                {
                    // First-deck patterns move both the manual feed and the second pedestal to 950
                    // - 397 = 553. Patterns with "_deck2" match neither branch and keep the
                    // defaults above.
                    ofsXmf = 950 - posXdeck1;
                    ofsYmf = 191 - posYdeck1;

                    ofsXpoddeck2 = 950 - posXdeck1;
                    ofsYpoddeckL = 383 - posYdeck1;
                }



            }
            else
            {
                // The fallback branch holds the iPC800 geometry and also receives any string the
                // earlier branches did not claim.
                ofsXasgnFromLeft = 2;
                ofsYasgnFromBottom = -44;
                ofsXlockFromRight = -42;
                ofsYiconsFromTop = 2;
                ofsXopenFromRight = -86;


                posYdeck1 = 410;

                cassette_W = 266;
                cassette_H = 68;
                ins1_W = 266;
                ins1_H = 68;
                mf_W = 266;
                mf_H = 68;

                // Every pattern here uses anchor X 536. The pedestal size is 266 by 107 for
                // "_deckM", 239 by 205 for "_deckL" and 311 by 205 for "_LongSheetDeckL".
                if (config == "iPC800_base")
                {
                    posXdeck1 = 536;
                }
                else if (config == "iPC800_base_deckM")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 358;
                    poddeck1_W = 266;
                    poddeck1_H = 107;
                }
                else if (config == "iPC800_base_deckL")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 267;
                    poddeck1_W = 239;
                    poddeck1_H = 205;

                }
                else if (config == "iPC800_base_LongSheetDeckL")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 267;
                    poddeck1_W = 311;
                    poddeck1_H = 205;
                }
                else if (config == "iPC800_base_MF")
                {
                    posXdeck1 = 536;
                }
                else if (config == "iPC800_base_deckL_MF")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 267;
                    poddeck1_W = 239;
                    poddeck1_H = 205;

                }

                else if (config == "iPC800_base_LongSheetDeckL_MF")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 267;
                    poddeck1_W = 311;
                    poddeck1_H = 205;
                }

                else if (config == "iPC800_ins_base_deckM")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 358;
                    poddeck1_W = 266;
                    poddeck1_H = 107;
                }
                else if (config == "iPC800_ins_base_deckL")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 267;
                    poddeck1_W = 239;
                    poddeck1_H = 205;
                }
                else if (config == "iPC800_ins_base_LongSheetDeckL")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 267;
                    poddeck1_W = 311;
                    poddeck1_H = 205;
                }
                else if (config == "iPC800_ins_base_MF")
                {
                    posXdeck1 = 536;
                }
                else if (config == "iPC800_ins_base_deckL_MF")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 267;
                    poddeck1_W = 239;
                    poddeck1_H = 205;

                }
                else if (config == "iPC800_ins_base_LongSheetDeckL_MF")
                {
                    posXdeck1 = 536;
                    ofsXpoddeck1 = 267;
                    poddeck1_W = 311;
                    poddeck1_H = 205;

                }
                else
                {
                    posXdeck1 = 536;
                }

                // Cassettes sit 138 and 69 pixels above the anchor.
                ofsYcassette2 = -69;
                ofsYcassette1 = -138;
                // "_LongSheetDeckL" has a capital D, so the lowercase "deckL" test alone would
                // miss it; both large-deck kinds get -137, and other patterns get -255.
                if (config.Contains("deckL") || config.Contains("_LongSheetDeckL"))
                {
                    ofsYpoddeckU = -137;
                }
                else
                {
                    ofsYpoddeckU = -255;
                }
                ofsYpoddeckM = -147;
                ofsYpoddeckL = -39;

                ofsXins = -394;
                ofsYins1 = -404;
                ofsYins2 = -328;

                ofsXmf = 337;
                ofsYmf = -235;
            }

        }

        /* ~> added 20200804 for Operator UI Develop  */


        /* create  for operator DCP has multiple tray U4/DCP Task/FT_Paper all-tray 2020-05-15 → */
        /// <summary>
        /// CPCAのinputtrayのIDをPGのIDに変換する
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="inputTrayIDofCPCA"></param>
        /// <returns></returns>
        public ushort convertCPCAInputTrayIDtoPGID(string deviceName, byte inputTrayIDofCPCA)
        {
            // Stays 0 when the device is unknown or the tray type has no case, so 0 signals that
            // no mapping was found.
            ushort inputTrayIDofPG = 0;

            /* for iPC10K */
          if (deviceName.Equals(EngineInfo.DEVICE_NAME_A394) || deviceName.Equals(EngineInfo.DEVICE_NAME_A394Q))
          {
                // The device name is compared against EngineInfo constants, not the literal
                // strings used by GetSystemConfigPattern. A null deviceName throws here.
                switch (inputTrayIDofCPCA)
                {
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.MANUAL_FEED_TRAY://MF
                        inputTrayIDofPG = 5;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY1://Document Inserter1
                        inputTrayIDofPG = 1;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY2://Document Inserter2
                        inputTrayIDofPG = 2;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_IN_PEDESTAL://Paper Pod
                        // For the pedestal tray the mapping depends on the current configuration.
                        // The call rebuilds the string, reapplies SetTrayIconInfo and may query
                        // the engine if the deck options are not yet cached.
                        if (GetSystemConfigPattern(deviceName).Contains("_deckL"))
                        {
                            inputTrayIDofPG = 6;
                        }
                        else
                        {
                            inputTrayIDofPG = 8;
                        }

                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_1://Cassette1
                        inputTrayIDofPG = 9;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_2://Cassette2
                        inputTrayIDofPG = 10;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_3://Cassette3
                        inputTrayIDofPG = 11;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_4://Cassette4
                        inputTrayIDofPG = 12;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_5://Cassette5
                        inputTrayIDofPG = 13;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.INTERNAL_OUTPUT_TRAY://InnerTray
                        inputTrayIDofPG = 21;
                        break;

                    default:
                        break;
                }
            }

            /* for iPC800 */ 
            else if (deviceName.Equals(EngineInfo.DEVICE_NAME_A388) || deviceName.Equals(EngineInfo.DEVICE_NAME_A388X))
            {
                switch (inputTrayIDofCPCA)
                {
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.MANUAL_FEED_TRAY://MF
                        inputTrayIDofPG = 8;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY1_INTERPOSER://Document Inserter1
                        inputTrayIDofPG = 1;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY2_INTERPOSER://Document Inserter2
                        inputTrayIDofPG = 2;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY3_INTERPOSER://Document Inserter3
                        inputTrayIDofPG = 3;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY4_INTERPOSER://Document Inserter4
                        inputTrayIDofPG = 4;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_IN_PEDESTAL://Paper Pod
                        // Both the "_deckL" and "_LongSheetDeckL" patterns map to 7; the second
                        // test is needed because "_LongSheetDeckL" does not contain the lowercase
                        // "_deckL".
                        if (GetSystemConfigPattern(deviceName).Contains("_deckL"))
                        {
                            inputTrayIDofPG = 7;
                        }
                        else if (GetSystemConfigPattern(deviceName).Contains("_LongSheetDeckL"))//添付の図参照
                        {
                            inputTrayIDofPG = 7;
                        }
                        else
                        {
                            inputTrayIDofPG = 17;
                        }

                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_1://Cassette1
                        inputTrayIDofPG = 18;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_2://Cassette2
                        inputTrayIDofPG = 19;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_3://Cassette3
                        // Cassette 3 maps to 7, the same number a pedestal tray gets with a large
                        // deck.
                        inputTrayIDofPG = 7;
                        break;
                    default:
                        break;
                }
            }

            /* for iPV10K */
            else if (deviceName.Equals(EngineInfo.DEVICE_NAME_A365))
            {
                switch (inputTrayIDofCPCA)
                {
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.MANUAL_FEED_TRAY://MF
                        inputTrayIDofPG = 7;
                        break;

                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY1://Document Inserter1
                        inputTrayIDofPG = 1;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY2://Document Inserter2
                        inputTrayIDofPG = 2;
                        break;
                    // Plain and interposer inserter types both map onto inserter numbers 1 and 2
                    // for this device.
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY1_INTERPOSER://Document Inserter1
                        inputTrayIDofPG = 1;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY2_INTERPOSER://Document Inserter2
                        inputTrayIDofPG = 2;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY3_INTERPOSER://Document Inserter3
                        inputTrayIDofPG = 3;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY4_INTERPOSER://Document Inserter4
                        inputTrayIDofPG = 4;
                        break;

                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_IN_PEDESTAL://Paper Pod
                        // Each GetSystemConfigPattern call rebuilds the string and reapplies the
                        // geometry, so this condition does that twice. A pedestal tray maps to 6
                        // only when the string has a large deck and no first deck.
                        if (GetSystemConfigPattern(deviceName).Contains("_deckL") && !GetSystemConfigPattern(deviceName).Contains("_deck1"))
                        {
                            inputTrayIDofPG = 6;
                        }
                        else
                        {
                            inputTrayIDofPG = 17;
                        }
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_1://Cassette1
                        inputTrayIDofPG = 18;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_2://Cassette2
                        inputTrayIDofPG = 19;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_1_IN_PEDESTAL_DECK:
                        // The complement of the pedestal rule: with both a large deck and a first
                        // deck, the first pedestal-deck tray takes 6, otherwise 20.
                        if (GetSystemConfigPattern(deviceName).Contains("_deckL") && GetSystemConfigPattern(deviceName).Contains("_deck1"))
                        {
                            inputTrayIDofPG = 6;
                        }
                        else
                        {
                            inputTrayIDofPG = 20;
                        }
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_2_IN_PEDESTAL_DECK:
                        // The second pedestal-deck tray and the internal output tray both map to
                        // 21 on this device.
                        inputTrayIDofPG = 21;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.INTERNAL_OUTPUT_TRAY:
                        inputTrayIDofPG = 21;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_3_IN_PEDESTAL_DECK:
                        inputTrayIDofPG = 22;
                        break;
                    default:
                        break;
                }
            }

            /* for iPC270 */
            else if (deviceName.Equals(EngineInfo.DEVICE_NAME_E339YK))
            {
                switch (inputTrayIDofCPCA)
                {
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.MANUAL_FEED_TRAY://MF
                        inputTrayIDofPG = 5;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY1://Document Inserter1
                        inputTrayIDofPG = 1;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY2://Document Inserter2
                        inputTrayIDofPG = 2;
                        break;
                    // On this device the interposer inserter types map to 3 and 4, after the plain
                    // inserters 1 and 2.
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY1_INTERPOSER://Document Inserter3
                        inputTrayIDofPG = 3;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.DOCUMENT_INSERTER_TRAY2_INTERPOSER://Document Inserter4
                        inputTrayIDofPG = 4;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_IN_PEDESTAL://Paper Pod
                        // A pedestal tray maps to 6 when the string has a large deck or long-sheet
                        // deck and no first deck, otherwise 17.
                        if (GetSystemConfigPattern(deviceName).Contains("_deckL") && !GetSystemConfigPattern(deviceName).Contains("_deck1"))
                        {
                            inputTrayIDofPG = 6;
                        }
                        else if (GetSystemConfigPattern(deviceName).Contains("_LongSheetDeckL") && !GetSystemConfigPattern(deviceName).Contains("_deck1")) //MultiDrawer不要の図
                        {
                            inputTrayIDofPG = 6;
                        }
                        else
                        {
                            inputTrayIDofPG = 17;
                        }

                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_1://Cassette1
                        inputTrayIDofPG = 18;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_2://Cassette2
                        inputTrayIDofPG = 19;
                        break;
                    case (byte)CPCA.CpcaType.Embedded.InputTrayType.PAPER_TRAY_1_IN_PEDESTAL_DECK:
                        // The first pedestal-deck tray maps to 6 regardless of configuration,
                        // matching the large-deck pedestal case.
                        inputTrayIDofPG = 6;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Unknown devices are only logged, and the method returns 0.
                string logmessage = "inputTrayVM:unknwon device name(" + deviceName + ")";
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, logmessage);
            }

            return inputTrayIDofPG;
        }



        /// <summary>
        /// Asks the engine once for its feeding unit list and stores the options of the
        /// virtual-type units in the static deckUnitTypeOptionList. Success sets the cache flag so
        /// later calls return at once. A bad status or an exception leaves the flag false, so the
        /// next call retries.
        /// </summary>
        private void CreateDeckUnitTypeOptionList()
        {
            CpcaWrapper.CpcaGetListElement GetList = new CpcaWrapper.CpcaGetListElement();
            CpcaWrapper.CpcaAtt02315_FeedingUnitInfo deck_info;

            // The request names attribute 2315 on object handle 601, with a separation size of
            // 0xFFFF. The reply is read below as the feeding unit info list.
            GetList.AttributeId = 2315;
            GetList.AttributeMap = CpcaWrapper.CpcaIdTypeMap.AttributeMap;
            GetList.ObjectHandle = 601;
            GetList.SeparationSize = 0xFFFF;

            CommonFunctions comFunctions = new CommonFunctions();

            //20200708 Dekki Unit Type Option 取得する必要がない場合は下の通信を行わない AlphaBug-BugReport-0078
            if (isCached)
            {
                // The request object above is built even on this early return, but nothing is
                // sent.
                return;
            }

            try
            {
                // The engine address comes from CommonFunctions.getEngineIpAddress, given a
                // configuration file path.
                IList<CpcaPacket> tcpResponses = GetList.GetTcpResponse(CpcaWrapper.CpcaIdTypeMap.OperationMap, comFunctions.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr"));
                // Only the first packet's status is checked, and status 1 counts as success. An
                // empty response list makes the index throw, which lands in the catch below.
                if (1 == tcpResponses[0].StatusCode)
                {
                    foreach (var packet in tcpResponses)
                    {
                        // Each packet's attribute is cast to the feeding unit info type; a packet
                        // carrying another attribute type would throw InvalidCastException, which
                        // is also caught below.
                        deck_info = (CpcaWrapper.CpcaAtt02315_FeedingUnitInfo)((CpcaWrapper.CpcaGetListElement)packet).Attribute;
                        for (int i = 0; i < deck_info.Count; ++i)
                        {
                            var info = deck_info[i];
                            // Only virtual-type units contribute options; units of any other type
                            // are skipped.
                            if (info.FeedingUnitType == (byte)CPCA.CpcaType.Embedded.FeedingUnitType.FEEDING_UNIT_TYPE_VIRTUAL)
                            {
                                deckUnitTypeOptionList.Add(info.FeedingUnitTypeOption);
                            }
                        }
                    }
                    // Set after all packets are read, so the list is complete before later calls
                    // rely on the cache.
                    isCached = true;
                }
                else
                {
                    // The numeric status is logged by its enum name; Enum.GetName returns null for
                    // a value the enum does not define.
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetListElement for FeedingUnitInfo failed: " + Enum.GetName(typeof(CpcaWrapper.CpcaID.StatusCode), tcpResponses[0].StatusCode));
                    isCached = false;
                }
            }
            catch (Exception e)
            {
                // Clearing the flag makes the next GetSystemConfigPattern call try the engine
                // again.
                isCached = false;
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

                // engine state check : start
                FrmEngineInitializing _FrmEngineInitializing = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
                // ShowDialog blocks the calling thread until the dialog closes; afterwards the
                // method returns with the options unchanged, so the Check*Connected methods report
                // on whatever the list already holds.
                _FrmEngineInitializing.ShowDialog();
                // engine state check : end
                _FrmEngineInitializing.Dispose();
            }
        }

        /// <summary>
        /// Returns the shared list itself, so callers see later additions and any change they make
        /// affects the Check*Connected results.
        /// </summary>
        public List<byte> GetDeckUnitTypeOptionList() { return deckUnitTypeOptionList; }

        /// <summary>
        /// True when the option list holds the value 0b00001110. Because the list is empty until a
        /// fetch succeeds, this returns false before then.
        /// </summary>
        public bool CheckLongSheetDeckConnected()
        {
            bool flag = false;
            if (deckUnitTypeOptionList.Contains(0b00001110))
            {
             flag = true;
            }
            return flag;
        }

        /// <summary>
        /// True when the option list holds 0b00000110; the configuration builders do not call this
        /// one.
        /// </summary>
        public bool CheckMultiDrawerDeckConnected()
        {
            bool flag = false;
            if (deckUnitTypeOptionList.Contains(0b00000110))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// True when the option list holds 0b00001111; the configuration builders do not call this
        /// one either.
        /// </summary>
        public bool CheckMultiDrawerDeck3Connected()
        {
            bool flag = false;
            if (deckUnitTypeOptionList.Contains(0b00001111))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// True when either 0b00000011 or 0b00000001 is present. The builders test this only after
        /// the long-sheet check has failed.
        /// </summary>
        public bool CheckPaperDeckConnected()
        {
            bool flag = false;
            if (deckUnitTypeOptionList.Contains(0b00000011) || deckUnitTypeOptionList.Contains(0b00000001))
            {
                flag = true;
            }
            return flag;
        }
        /* <~ created for operator DCP has multiple tray U4/DCP Task/FT_Paper all-tray 2020-05-15 */
    }
}
