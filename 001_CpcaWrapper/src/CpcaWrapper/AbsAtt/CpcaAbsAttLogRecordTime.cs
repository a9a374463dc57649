/*
 * Exposes a log-record timestamp attribute as a date-time part and a format byte. Both are held in
 * one CpcaStructLogRecordTime, which Data returns.
 */
using Selnevel.PelneNex.Protocol.Cpca;
using Selnevel.PelneNex.Protocol.Cpca.Attribute;

namespace CpcaWrapper
{
    /// <summary>ログ記録日時属性の抽象クラス</summary>
    public abstract class CpcaAbsAttLogRecordTime : CpcaAttribute
    {
        /// <summary>データ取得</summary>
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        /// <summary>記録日時</summary>
        public CpcaStructDateTime Record
        {
            get { return m_data.Record; }
            // Replaces the struct's date-time slot with the given object, so the caller's instance
            // becomes part of Data.
            set { m_data.Record = value; }
        }

        /// <summary>フォーマット</summary>
        public byte Format
        {
            get { return m_data.Format; }
            set { m_data.Format = value; }
        }

        private readonly CpcaStructLogRecordTime m_data = new CpcaStructLogRecordTime();
    }
}
