/*
 * Wraps a list of attribute ID and data pairs whose concrete list type a subclass supplies through
 * AttributeInformationList. Encoding, decoding, byte length and count are all forwarded to that
 * list. The list is filled either by Decode or by the subclass's Add. Reading goes through the
 * pairs: GetAttribute rebuilds one attribute by index, and ToDictionary rebuilds every pair and
 * keys the results by attribute ID. Both use a caller-given map from ID to attribute type.
 */
using System;
using System.Collections.Generic;

namespace Selnevel.PelneNex.Protocol.Cpca.Attribute {
    /// <summary>
    /// アトリビュートIDとアトリビュートデータのペアのリスト構造を表す抽象クラスです。
    /// </summary>
    public abstract class CpcaAbsStructAttributeEventInformationList : CpcaObject {
        public const String LIST = "List";
        private static readonly String[] m_names = new[] { LIST };

        /// <summary>
        /// アトリビュートをリストに追加します。
        /// </summary>
        /// <param name="i_attribute">追加するアトリビュート</param>
        public abstract void Add(CpcaAttribute i_attribute);

        /// <summary>
        /// アトリビュート情報の保有リストのインスタンスを取得します。
        /// </summary>
        protected abstract Data.CpcaValiableLengthList AttributeInformationList { get; }

        /// <summary>
        /// 符号化を行います。
        /// </summary>
        /// <returns>アトリビュート+アトリビュート長で構成されたアトリビュート情報の保有リストを符号化したもの</returns>
        public override byte[] Encode() {
            return this.AttributeInformationList.Encode();
        }

        /// <summary>
        /// 指定した配列位置から、各要素の復号を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">数値を含む複合を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        /// <exception cref="System.IO.InvalidDataException">
        /// リストに格納できる最大数が、リストの値数より小さかった場合
        /// または
        /// バイナリデータ長以下の文字列が入力データに設定されていなかった場合
        ///</exception>
        public override int Decode(byte[] i_buffer, int i_start) {
            return this.AttributeInformationList.Decode(i_buffer, i_start);
        }

        /// <summary>
        /// アトリビュートの要素を取得します。
        /// </summary>
        /// <param name="i_index">アトリビュート情報の保有リストのうち、アトリビュートを取得したい情報のリストに対するインデックス</param>
        /// <param name="i_map">アトリビュートIDに対応したリストに格納可能なアトリビュートのサブクラスを保持しているMap</param>
        public CpcaAttribute GetAttribute(int i_index, System.Collections.Generic.IDictionary<ushort, Type> i_map) { 
            // The element is cast to CpcaAbsAttributeInformation, so the subclass's list must hold
            // only such pairs.
            return ((CpcaAbsAttributeInformation)this.AttributeInformationList[i_index]).Attribute(i_map);
        }

        /// <summary>
        /// 情報の保有リストの情報をディクショナリに変換します。
        /// </summary>
        /// <param name="i_map">ディクショナリの作成に使用するアトリビュートのインスタンスを作成するために必要なインスタンスの型が格納されているマップ</param>
        /// <param name="i_dictionary">値の保存に用意されたディクショナリ</param>
        /// <returns>値が代入されたディクショナリ</returns>
        /// <exception cref="ArgumentNullException">i_mapがnullの場合</exception>
        public IDictionary<UInt16, CpcaAttribute> ToDictionary(IDictionary<UInt16, Type> i_map,
                                                                 IDictionary<UInt16, CpcaAttribute> i_dictionary) {
            if (null == i_map) {
                throw new ArgumentNullException();
            }
            // A caller-given dictionary is filled in place and returned, so entries already in it
            // stay unless a rebuilt attribute has the same ID.
            IDictionary<UInt16, CpcaAttribute> dictionary = i_dictionary;
            if (null == dictionary) {
                dictionary = new Dictionary<UInt16, CpcaAttribute>();
            }
            for (Int32 i = 0; i < this.Count; i++) {
                try {
                    CpcaAttribute AttrData = ((CpcaAbsAttributeInformation)this.AttributeInformationList[i]).Attribute(i_map);
                    // Keyed by the rebuilt attribute's own ID; when two pairs carry the same ID,
                    // the later one overwrites the earlier.
                    dictionary[AttrData.AttributeId] = AttrData;
                }
                catch (ArgumentOutOfRangeException) {
                    continue;
                }
            }
            return dictionary;
        }

        /// <summary>
        /// 情報の保有リストの情報を新しいディクショナリに変換します。
        /// </summary>
        public IDictionary<UInt16, CpcaAttribute> ToDictionary(IDictionary<UInt16, Type> i_map) {
            return this.ToDictionary(i_map, null);
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override Int32 ByteLength {
            get { return this.AttributeInformationList.ByteLength; }
        }

        /// <summary>
        /// リスト内に存在しているCPCAオブジェクトの数を返します。
        /// </summary>
        public Int32 Count {
            get { return this.AttributeInformationList.Count; }
        }
    }
}
