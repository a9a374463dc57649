//-- CpcaAbsAttNotificationProfileList8
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;

    //-- 通知プロファイルリストの基本クラス
    //
    //-- 通知プロファイルリストを定義する基本クラス。
    //-- 使用する際は、このクラスからの派生クラスを利用すること。
    //-- このクラス自体は抽象クラスであるため newを使って生成できない。
    //
    public abstract class CpcaAbsAttNotificationProfileList8 : CpcaAttribute
    {
        /// <summary>
        /// Appends a notification profile to m_data. Data returns this same list directly, so
        /// profiles added here are carried in the attribute's data.
        /// </summary>
        public void Add(CpcaStructNotificationProfile i_addData)
        {
            m_data.Add(i_addData);
        }

        //
        // Propertires
        //
        //-- データ
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        //-- 要素数
        public int Count
        {
            // Reports how many profiles m_data holds, whether they were added through Add or
            // stored through the indexer.
            get { return m_data.Count; }
        }

        //-- データインデックスアクセス
        public CpcaStructNotificationProfile this[int i_index]
        {
            // Casts back to CpcaStructNotificationProfile, the element type m_data was created
            // with. The setter replaces the profile at that index.
            get { return (CpcaStructNotificationProfile)m_data[i_index]; }
            set { m_data[i_index] = value; }
        }

        //
        // Private Fields
        //
        //-- データ本体
        private readonly CpcaList8 m_data = new CpcaList8(typeof(CpcaStructNotificationProfile));
    }
}
