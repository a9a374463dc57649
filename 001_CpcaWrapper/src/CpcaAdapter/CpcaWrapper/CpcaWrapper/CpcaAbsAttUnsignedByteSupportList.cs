//-- CpcaAbsAttUnsignedByteSupportList
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System;
    using System.Collections.Generic;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;


    //-- 項目・有効状態リスト(8ビット)の基本クラス
    //
    //-- 項目と、それに対する有効状態を組み合わせて定義した基本クラス。
    //-- 本クラスは派生クラスで、項目の型に合わせて共通で利用される各属性の通知/応答データで使用されるオブジェクト。
    //-- 使用する際は、このクラスからの派生クラスを利用すること。
    //-- このクラス自体は抽象クラスであるため newを使って生成できない。
    //
    public abstract class CpcaAbsAttUnsignedByteSupportList : CpcaAttribute
    {
        //
        // Public Methods
        //
        public bool IsSupport(byte i_id)
        {
            // Data comes from a derived class. Both shown ones return a CpcaList8 or CpcaList16 of
            // CpcaStructUnsignedByteSupport, and this cast and the element casts rely on that.
            CpcaList list = (CpcaList)Data;
            // The scan returns Support for the first entry whose Id matches. If no entry matches,
            // ArgumentOutOfRangeException is thrown instead of returning false, so an absent id is
            // distinguishable from an unsupported one.
            for (int i = 0; i < list.Count; i++)
            {
                if (i_id == ((CpcaStructUnsignedByteSupport)list[i]).Id)
                {
                    return ((CpcaStructUnsignedByteSupport)list[i]).Support;
                }
            }

            // not found.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// This works as add-or-update. An entry with the same Id gets its Support overwritten and
        /// nothing is appended. For example, Add(3, true) then Add(3, false) leaves a single entry:
        /// Id 3, not supported.
        /// </summary>
        public void Add(byte i_id, bool i_ready)
        {
            // This cast requires Data to be a CpcaValiableLengthList, which supplies the Add call
            // used below.
            CpcaValiableLengthList list = (CpcaValiableLengthList)Data;
            for (int i = 0; i < list.Count; i++)
            {
                if (i_id == ((CpcaStructUnsignedByteSupport)list[i]).Id)
                {
                    ((CpcaStructUnsignedByteSupport)list[i]).Support = i_ready;
                    return;
                }
            }

            // add new one
            CpcaStructUnsignedByteSupport data = new CpcaStructUnsignedByteSupport();
            // Only reached when no existing entry had this Id, so ids inserted through Add stay
            // unique.
            data.Id = i_id;
            data.Support = i_ready;
            list.Add(data);
        }

        /// <summary>
        /// Copies each entry into a new dictionary keyed by Id. Dictionary.Add throws
        /// ArgumentException if the list holds the same Id twice, which Add itself never produces.
        /// </summary>
        public IDictionary<byte, bool> ToDictionary()
        {
            Dictionary<byte, bool> dictionary = new Dictionary<byte, bool>();
            CpcaList list = (CpcaList)Data;
            for (int i = 0; i < list.Count; i++)
            {
                dictionary.Add(((CpcaStructUnsignedByteSupport)list[i]).Id, ((CpcaStructUnsignedByteSupport)list[i]).Support);
            }
            return dictionary;
        }
    }

    /// <summary>
    /// Keeps entries in a CpcaList16. The 8-bit variant below differs only in using CpcaList8, so
    /// all lookup and update logic is shared.
    /// </summary>
    public abstract class CpcaAbsAttUnsignedByteSupportList16 : CpcaAbsAttUnsignedByteSupportList
    {
        //
        // Public Fields
        //
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        //
        // Private Fields
        //
        private readonly CpcaList16 m_data = new CpcaList16(typeof(CpcaStructUnsignedByteSupport));
    }

    /// <summary>
    /// Same behaviour as the 16 variant, but entries live in a CpcaList8.
    /// </summary>
    public abstract class CpcaAbsAttUnsignedByteSupportList8 : CpcaAbsAttUnsignedByteSupportList
    {
        //
        // Public Fields
        //
        public override CpcaObject Data
        {
            get { return m_data; }
        }

        //
        // Private Fields
        //
        private readonly CpcaList8 m_data = new CpcaList8(typeof(CpcaStructUnsignedByteSupport));
    }
}
