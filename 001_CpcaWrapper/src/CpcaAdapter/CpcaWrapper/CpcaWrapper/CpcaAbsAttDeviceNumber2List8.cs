//-- CpcaAbsAttDeviceNumber2List8
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Data;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;

    //-- デバイスナンバー
    //
    //-- デバイスナンバーを取得するクラス
    //
    public abstract class CpcaAbsAttDeviceNumber2List8 : CpcaAttribute
    {
        /// <summary>
        /// Appends the entry to m_data. Data returns this same list object, so anything added here
        /// becomes part of this attribute's data.
        /// </summary>
        public void Add(CpcaStructDeviceNumber2 i_addData)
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
            // Reads the count straight from m_data, so it always matches what Data exposes.
            get { return m_data.Count; }
        }

        //-- データインデックスアクセス
        public CpcaStructDeviceNumber2 this[int i_index]
        {
            // Casts the stored element back to CpcaStructDeviceNumber2, the element type m_data
            // was created with. The setter replaces the entry at the same index.
            get { return (CpcaStructDeviceNumber2)m_data[i_index]; }
            set { m_data[i_index] = value; }
        }

        //
        // Private Fields
        //
        //-- データ本体
        private readonly CpcaList8 m_data = new CpcaList8(typeof(CpcaStructDeviceNumber2));
    }
}
