/*
 * Base for lists whose element count is written in front of the elements; subclasses such as
 * CpcaList16 set the width of that count field, its maximum and its encoding. Add checks type and
 * capacity before appending, and Encode writes the count and then each element. Decode reads the
 * count, then builds and decodes that many new elements and appends them through Add. IsForListOpe
 * makes Encode leave out the count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
    /// <summary>
    /// 可変長リストを生成するための抽象クラスです。
    /// <para>スキーマ上の可変長リスト構造をもつものが継承すべき基本クラス.</para>
    /// <para>CPCAのリスト構造は以下の制約を守ること.</para>
    /// <para>（１）ひとつのリスト構造に含まれる要素は同一型</para>
    /// <para>（２）要素の型は、固定長型/ストリング型/固定長リスト型/バーバリアント長リスト型/構造体型 </para>
    /// <para>のいずれか（メモリ要求のタイミングの制限から、バリアント型は不可）</para>
    /// <remarks>
    /// <para>このクラスは最大ポインタが８ビットのものと１６ビットのものの２種類が存在する.</para>
    /// </remarks>
    /// </summary>
    public abstract class CpcaValiableLengthList : CpcaList
    {
        /// <summary>
        /// 最大長を返します。
        /// </summary>
        /// <returns>最大定義数</returns>
        protected abstract int MaxLength { get; }
        /// <summary>
        /// 参照する長さを表すCPCAオブジェクトのバイト数を返します。
        /// </summary>
        /// <returns>長さを表すCPCAオブジェクトのバイト数</returns>
        protected abstract int LengthByteLength { get; }
        /// <summary>
        /// 指定した値によって長さを符号化し、バイナリデータを返します。
        /// </summary>
        /// <param name="i_length">長さ</param>
        /// <returns>符号化されたバイナリデータ</returns>
        protected abstract byte[] EncodeLength(int i_length);
        /// <summary>
        /// バイナリデータから成分数フィールドを復号し、指定した配列の位置から復号した長さを返します。
        /// </summary>
        /// <param name="i_buffer">複号を行うバイナリデータ</param>
        /// <param name="i_start">復号を行うバイナリデータの位置</param>
        /// <param name="o_length">アタッシュド・プロパティ値のバイト数</param>
        /// <returns>復号した成分数フィールドのバイト数</returns>
        protected abstract int DecodeLength(byte[] i_buffer, int i_start, out int o_length);
        
        /// <summary>
        /// CpcaValiableLengthListインスタンスを生成します。
        /// </summary>
        /// <param name="i_type">このリスト内の要素になるオブジェクトの型</param>
        public CpcaValiableLengthList(Type i_type)
        {
            ObjectType = i_type;
        }

        /// <summary>
        /// リストにCPCAオブジェクトを追加します。
        /// </summary>
        /// <param name="i_object">CPCAオブジェクト</param>
        public void Add(CpcaObject i_object)
        {
            if (null == i_object)
            {
                throw new ArgumentNullException();
            }
            if (null == ObjectType)
            {
                throw new InvalidOperationException();
            }
            // An element of exactly ObjectType or of a subclass of it is accepted; any other type
            // is rejected.
            if (!i_object.GetType().Equals(ObjectType) && !i_object.GetType().IsSubclassOf(ObjectType))
            {
                throw new ArgumentException();
            }
            // Once Value holds MaxLength elements, further adds throw; for a CpcaList16 that
            // refuses a 65536th element, keeping the count within the 16-bit field.
            if(this.Value.Count == this.MaxLength)
            {
                throw new InvalidOperationException();
            }
            ObjectList.Add(i_object);
        }

        /// <summary>
        /// 符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイト配列</returns>
        /// <remarks>
        /// <para>8bit最大ポインタの場合、IsForListOPe=trueの場合がある.</para> 
        /// </remarks>
        public override byte[] Encode()
        {
            ByteArrayBuilder builder = new ByteArrayBuilder();
            // When IsForListOpe is set, the count prefix is left out and only the elements are
            // written.
            if (!IsForListOpe)
            {
                builder.Add(EncodeLength(ObjectList.Count));
            }
            for (int i = 0; i < this.ObjectList.Count; ++i)
            {
                builder.Add(ObjectList[i].Encode());
            }
            return builder.ToArray();
        }

        /// <summary>
        /// 引数の配列の指定された位置から、データの復号を行います。
        /// </summary>
        /// <param name="i_buffer">復号をするバイト配列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイト配列の長さ</returns>
        /// <remarks>
        /// <para>8bit最大ポインタの場合、IsForListOPe=trueの場合がある.</para> 
        /// </remarks>
        public override int Decode(byte[] i_buffer, int i_start)
        {
            if (null == ObjectType)
            {
                throw new InvalidOperationException();
            }

            ValidateDecodeParameters(i_buffer, i_start);

            int length = i_start;
            int num;
            // The count field is always read here, and the offset advances by the field's size,
            // which is 2 bytes for CpcaList16.
            length += DecodeLength(i_buffer, length, out num);
            if (MaxLength < num)
            {
                throw new InvalidDataException();
            }
            // Any previous contents are discarded; the list holds only what this call decodes.
            ObjectList = new List<CpcaObject>();
            while (0 < num--)
            {
                // Each element is created through Activator.CreateInstance, so the element type
                // needs a public parameterless constructor; it is then decoded in place at the
                // running offset.
                CpcaObject o = (CpcaObject)Activator.CreateInstance(ObjectType);
                length += o.Decode(i_buffer, length);
                Add(o);
            }
            // Total bytes consumed: for a CpcaList16 with two CpcaUnsignedShort elements, a 2-byte
            // count of 0x00 0x02 plus 4 bytes of data gives 6.
            return length - i_start;
        }

        /// <summary>
        /// このオブジェクトのバイト数を取得します。
        /// </summary>
        public override int ByteLength
        {
            get { 
                // Starts from the size of the count field and adds each element's size, giving 6
                // for the example above.
                return ObjectList.Aggregate(LengthByteLength, (l,o) => l += o.ByteLength); 
            }
        }

    }
}
