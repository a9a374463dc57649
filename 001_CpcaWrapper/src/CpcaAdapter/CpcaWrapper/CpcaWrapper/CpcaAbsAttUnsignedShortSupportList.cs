//-- CpcaAbsAttUnsignedShortSupportList
//-- THIS IS AUTO GENERATED SOURCE.
namespace CpcaWrapper
{
    using System;
    using System.Collections.Generic;
    using Selnevel.PelneNex.Protocol.Cpca;
    using Selnevel.PelneNex.Protocol.Cpca.Attribute;
    using Selnevel.PelneNex.Protocol.Cpca.Data;


    //-- 項目・有効状態リスト(16ビット)の基本クラス
    //
    //-- 項目と、それに対する有効状態を組み合わせて定義した基本クラス。
    //-- 本クラスは派生クラスで、項目の型に合わせて共通で利用される各属性の通知/応答データで使用されるオブジェクト。
    //-- 使用する際は、このクラスからの派生クラスを利用すること。
    //-- このクラス自体は抽象クラスであるため newを使って生成できない。
    //
    public abstract class CpcaAbsAttUnsignedShortSupportList : CpcaAttribute
    {
        //
        // Public Methods
        //
        public bool IsSupport(UInt16 i_id)
        {
            // Data is provided by a derived class. Both shown ones return a CpcaList16 or
            // CpcaList8 of CpcaStructUnsignedShortSupport, which this cast and the element casts
            // depend on.
            CpcaList list = (CpcaList)Data;
            // The first entry with a matching Id decides the result, so a later duplicate is never
            // consulted. If nothing matches, ArgumentOutOfRangeException is thrown rather than
            // returning false.
            for (int i = 0; i < list.Count; i++)
            {
                if (i_id == ((CpcaStructUnsignedShortSupport)list[i]).Id)
                {
                    return ((CpcaStructUnsignedShortSupport)list[i]).Support;
                }
            }

            // not found.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// This is an update-or-append. If an entry already has this Id, only its Support changes.
        /// For example, Add(0x0100, true) then Add(0x0100, false) leaves one entry, 0x0100, not
        /// supported.
        /// </summary>
        public void Add(UInt16 i_id, bool i_ready)
        {
            // This cast needs Data to be a CpcaValiableLengthList, because that type's Add is
            // called below.
            CpcaValiableLengthList list = (CpcaValiableLengthList)Data;
            for (int i = 0; i < list.Count; i++)
            {
                if (i_id == ((CpcaStructUnsignedShortSupport)list[i]).Id)
                {
                    ((CpcaStructUnsignedShortSupport)list[i]).Support = i_ready;
                    return;
                }
            }

            // add new one
            CpcaStructUnsignedShortSupport data = new CpcaStructUnsignedShortSupport();
            data.Id = i_id;
            data.Support = i_ready;
            list.Add(data);
        }

        /// <summary>
        /// Builds a new dictionary from the list in order. A repeated Id in the list would make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public IDictionary<ushort, bool> ToDictionary()
        {
            Dictionary<ushort, bool> dictionary = new Dictionary<ushort, bool>();
            CpcaList list = (CpcaList)Data;
            for (int i = 0; i < list.Count; i++)
            {
                dictionary.Add(((CpcaStructUnsignedShortSupport)list[i]).Id, ((CpcaStructUnsignedShortSupport)list[i]).Support);
            }
            return dictionary;
        }
    }

    /// <summary>
    /// Stores entries in a CpcaList16. The sibling class below swaps in CpcaList8, and everything
    /// else is inherited.
    /// </summary>
    public abstract class CpcaAbsAttUnsignedShortSupportList16 : CpcaAbsAttUnsignedShortSupportList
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
        private readonly CpcaList16 m_data = new CpcaList16(typeof(CpcaStructUnsignedShortSupport));
    }

    /// <summary>
    /// Identical to the 16 variant except that m_data is a CpcaList8.
    /// </summary>
    public abstract class CpcaAbsAttUnsignedShortSupportList8 : CpcaAbsAttUnsignedShortSupportList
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
        private readonly CpcaList8 m_data = new CpcaList8(typeof(CpcaStructUnsignedShortSupport));
    }
}
