/*
 * Caches which deck feeding units the printer engine reports, querying the engine over CPCA until
 * one query succeeds. It then answers presence checks from the stored option codes. A single
 * static instance is built with the type, and CreateDeckUnitTypeOptionList sends a GetListElement
 * request over TCP and keeps the option byte of every unit whose type is 11. The shared isCached
 * flag becomes true only when the first response has status 1; after a failed status or an
 * exception it stays false, so the next GetInstance call queries again. Each Check method tests
 * the list for fixed option codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CpcaWrapper;

namespace MediaConcierge
{
     [Serializable]
     public class FeedUnitInfo
     {
        private static FeedUnitInfo instance = new FeedUnitInfo();
        /// <summary>
        /// Option bytes of deck-type units. The getter returns this list itself, so callers that
        /// change it, and SetDeckUnitTypeOptionList, change what the checks see.
        /// </summary>
        private List<byte> deckUnitTypeOptionList;
        /// <summary>
        /// Shared by all callers; set true only after a query gets a status 1 response, and read to
        /// skip further queries.
        /// </summary>
        private static bool isCached = false;

        private FeedUnitInfo()
        {
            deckUnitTypeOptionList = new List<byte>();

            CreateDeckUnitTypeOptionList();
        }

        public static FeedUnitInfo GetInstance()
        {
            // Runs the query again on every call until one succeeds.
            if (!isCached)
            {
                FeedUnitInfo.instance.CreateDeckUnitTypeOptionList();
            }
            return FeedUnitInfo.instance;
        }

        public List<byte> GetDeckUnitTypeOptionList()
        {
            return this.deckUnitTypeOptionList;
        }

        //一度取得した情報を書き換える用途のメソッド
        public void SetDeckUnitTypeOptionList(List<byte> value)
        {
            // Replaces the list object itself, so a later query appends to the new list.
            deckUnitTypeOptionList = value;
        }

        // デッキユニットタイプのオプション一覧を作成
        private void CreateDeckUnitTypeOptionList()
        {
            // 1回CPCAでエンジン問合せを実施したら、2度と再実施しない
            if(isCached)
            {
                // Once a query has succeeded, no further engine request is sent.
                return;
            }

            CpcaGetListElement request = new CpcaGetListElement();
            request.AttributeId = 2315;
            request.AttributeMap = CpcaIdTypeMap.AttributeMap;
            request.ObjectHandle = 601;
            request.SeparationSize = 65535;

            CommonFunctions lo_cm = new CommonFunctions();
            try
            {
                // The engine address is read from a fixed config file path. A connection failure
                // throws here and is handled by the catch below.
                var response = request.GetTcpResponse(CpcaIdTypeMap.OperationMap, lo_cm.getEngineIpAddress(@"E:\EFI\server\config_files\engineAddr"));

                // Only the first response's status is checked; 1 counts as success, and then every
                // response is read.
                if (1 == response[0].StatusCode)
                {
                    foreach (var rq in response)
                    {
                        CpcaAtt02315_FeedingUnitInfo attribute = (CpcaAtt02315_FeedingUnitInfo)((CpcaGetListElement)rq).Attribute;

                        for (int i = 0; i < attribute.Count; i++)
                        {
                            var info = attribute[i];
                            // Only units of type 11 contribute, and their option byte is what the
                            // Check methods compare.
                            if (info.FeedingUnitType == 11) // デッキユニットタイプ
                            {
                                GetDeckUnitTypeOptionList().Add(info.FeedingUnitTypeOption);
                            }
                        }
                    }
                    // 取得したらキャッシュに保存する
                    isCached = true;
                }
                else
                {
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetListElement for FeedingUnitInfo failed: " + Enum.GetName(typeof(CpcaID.StatusCode), response[0].StatusCode));
                    isCached = false;
                }
            }
            catch (Exception ex)
            {
                //エンジンとソフトが非通信の場合の処理
                isCached = false;
                //コンソール出力
                Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodInfo.GetCurrentMethod().Name + "]. (接続断など)");
                //ログ出力
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodInfo.GetCurrentMethod().Name + "]. (接続断など) " + ex.Message);
                //通信障害画面を表示
                FrmEngineInitializing initializeForm = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR);
                // The network-error dialog is modal, so the caller is blocked until it closes; it
                // is disposed afterwards.
                initializeForm.ShowDialog();
                initializeForm.Dispose();
            }
        }

        //ロングシートデッキが搭載されているか
        public Boolean CheckLongSheetDeckConnected()
        {
            Boolean ret_val = false;

            // True only when option code 14 was reported; an empty list, as left by a failed
            // query, gives false here and in every other check.
            if (GetDeckUnitTypeOptionList().Contains(14))
            {
                ret_val = true;
            }
            return ret_val;
        }

        //マルチドロワーデッキが搭載されているか
        public Boolean CheckMultiDrawerDeckConnected()
        {
            Boolean ret_val = false;

            if (GetDeckUnitTypeOptionList().Contains(6))
            {
                ret_val = true;
            }
            return ret_val;
        }

        //マルチドロワーデッキ3が搭載されているか
        public Boolean CheckMultiDrawerDeck3Connected()
        {
            Boolean ret_val = false;

            if (GetDeckUnitTypeOptionList().Contains(15))
            {
                ret_val = true;
            }
            return ret_val;
        }

        //ペーパーデッキが接続されているかをCPCA問合せによって確認
        //ペーパーデッキ：3（大容量給紙ユニット）＋1（小容量給紙ユニット）
        public Boolean CheckPaperDeckConnected()
        {
            Boolean ret_val = false;

            // True when either 3 or 1 is present. For example, a list of {1} passes here and in
            // CheckSmallDeckConnected but not in CheckPODDeckLiteConnected.
            if (GetDeckUnitTypeOptionList().Contains(3) || GetDeckUnitTypeOptionList().Contains(1))
            {
                ret_val = true;
            }
            return ret_val;
        }

        //小容量給紙ユニットが接続されているかをCPCA問合せによって確認
        public Boolean CheckSmallDeckConnected()
        {
            Boolean ret_val = false;

            if (GetDeckUnitTypeOptionList().Contains(1))
            {
                ret_val = true;
            }
            return ret_val;
        }

        //大容量給紙ユニットが接続されているかをCPCA問合せによって確認
        public Boolean CheckPODDeckLiteConnected()
        {
            Boolean ret_val = false;

            if (GetDeckUnitTypeOptionList().Contains(3))
            {
                ret_val = true;
            }
            return ret_val;
        }
     }
}
