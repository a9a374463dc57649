/*
 * Holds a fixed number of CPCA objects of one type and encodes them back to back with no count
 * prefix, since the constructor fixes the count and the data does not carry it. The constructor
 * fills every slot with a new instance, and Decode replaces each slot with a freshly decoded
 * instance. Encode and ByteLength both refuse to run while any slot is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
    /// <summary>
    /// 固定長リストを生成するためのクラスです。
    /// <para>CPCAのリスト構造は以下の制約を守ること.</para>
    /// <para>（１）ひとつのリスト構造に含まれる要素は同一型</para>
    /// <para>（２）要素の型は、固定長型/ストリング型/固定長リスト型/バーバリアント長リスト型/構造体型 </para>
    /// <para>のいずれか（メモリ要求のタイミングの制限から、バリアント型は不可）</para>
    /// </summary>
    public class CpcaFixedLengthList : CpcaList
    {
        /// <summary>
        /// CpcaFixedLengthListインスタンスを生成します。
        /// このリスト内で実体化するオブジェクトのインスタンスの初期値を生成する.
        /// </summary>
        /// <param name="i_objectType">このリスト内の要素になるオブジェクトの型</param>
        /// <param name="i_length">リスト内のCPCAオブジェクト数</param>
        /// <exception cref="ArgumentOutOfRangeException">i_lengthが0以下の場合</exception>
        public CpcaFixedLengthList(Type i_objectType, int i_length)
        {
            ObjectType = i_objectType;
            if (i_length <= 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            // Each slot gets a new instance through Activator.CreateInstance, so the element type
            // needs a public parameterless constructor; with i_length 3 the loop runs three times.
            ObjectList = new List<CpcaObject>(i_length);
            int counter = i_length;
            while (0 < counter--)
                ObjectList.Add((CpcaObject)Activator.CreateInstance(i_objectType));
        }

        /// <summary>
        /// 符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイト配列</returns>
        /// <exception cref="InvalidOperationException">要素の型が未設定、またはリストにnullが含まれる場合</exception>
        public override byte[] Encode()
        {
            verifyList(true);
            return ObjectList.Aggregate(new ByteArrayBuilder(), (b, o) => { b.Add(o.Encode()); return b; }).ToArray();
        }

        /// <summary>
        /// 引数の配列の指定された位置から、データの復号を行います。
        /// </summary>
        /// <param name="i_buffer">復号をするバイト配列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイト配列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start)
        {
            // Null slots are allowed here because every slot is overwritten below.
            verifyList(false);

            ValidateDecodeParameters(i_buffer, i_start);

            int length = i_start; 

            // The number of elements read comes from the current list size, not from the buffer,
            // and each element starts where the previous one ended. The return value is the total
            // consumed: three 4-byte elements from offset 10 end at 22 and return 12.
            for (int i = 0; i < ObjectList.Count; i++)
            {
                CpcaObject o = (CpcaObject)Activator.CreateInstance(ObjectType);
                length += o.Decode(i_buffer, length);
                this[i] = o;
            }
            return (length - i_start);
        }

        /// <summary>
        /// このオブジェクトのバイト数を取得します。
        /// </summary>
        public override int ByteLength
        {
            get {
                verifyList(true);
                return ObjectList.Aggregate(0, (l,o) => l += o.ByteLength); 
            }
        }

        private void verifyList(bool i_nullCheck)
        {
            if (null == ObjectType)
            {
                throw new InvalidOperationException();
            }
            if (i_nullCheck && ObjectList.Contains(null))
            {
                throw new InvalidOperationException();
            }
        }
    }
}
