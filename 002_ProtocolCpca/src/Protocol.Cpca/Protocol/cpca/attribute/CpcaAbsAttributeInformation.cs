/*
 * Holds one attribute as a two-member structure, a 16-bit ID and the attribute's encoded bytes, so
 * that attributes can travel inside CPCA lists. The ID and data properties read and write the
 * members registered under the two names in m_names. A subclass must supply those members through
 * Objects in the same order. Attribute turns the stored pair back into a typed attribute through
 * the factory and a map from ID to type.
 */
using System;
using System.Collections.Generic;

namespace Selnevel.PelneNex.Protocol.Cpca.Attribute {
    /// <summary>
    /// アトリビュートIDとアトリビュートデータの組を表す抽象クラスです。
    /// </summary>
    public abstract class CpcaAbsAttributeInformation: Data.CpcaStructure {
        public const String ATTRIBUTE_ID = "AttributeId";
        public const String ATTRIBUTE_DATA = "AttributeData";
        /// <summary>
        /// Order matters: the names pair with the subclass's Objects by position, so the first
        /// object must be the ID member and the second the data member.
        /// </summary>
        private static readonly String[] m_names = new[] { ATTRIBUTE_ID, ATTRIBUTE_DATA };


        /// <summary>
        /// 要素を作成しないでインスタンスを初期化が抽象クラスを継承したクラスの
        /// コンストラクタで呼ばれることが使われます。
        /// </summary>
        public CpcaAbsAttributeInformation()
            : base() {
            // nop.
        }

        /// <summary>
        /// 指定された初期値でインスタンスを初期化します。
        /// </summary>
        /// <param name="i_attribute">アトリビュートの初期値</param>
        public CpcaAbsAttributeInformation(CpcaAttribute i_attribute) {
            this.AttributeId = i_attribute.AttributeId;
            // Stores the attribute's encoded form rather than the object itself; Attribute
            // rebuilds it later.
            this.AttributeData = i_attribute.Encode();
        }

        /// <summary>
        /// アトリビュートIDとアトリビュートからアトリビュートを作成します。
        /// </summary>
        /// <param name="i_map">アトリビュートが属しているアトリビュートマップ</param>
        /// <returns>アトリビュートID、アトリビュートに対応したアトリビュートマップで
        /// 管理されるアトリビュートのインスタンス</returns>
        /// <exception cref="ArgumentOutOfRangeException">定義されていないアトリビュートIDが指定された場合</exception>
        public CpcaAttribute Attribute(IDictionary<UInt16, Type> i_map) {
            return CpcaAttributeFactory.CreateCpcaAttribute(i_map, this.AttributeId, this.AttributeData);
        }

        /// <summary>
        /// アトリビュートIDを取得または設定します。
        /// </summary>
        public ushort AttributeId {
            get { return ((Data.CpcaUnsignedShort)this[ATTRIBUTE_ID]).Value; }
            set { ((Data.CpcaUnsignedShort)this[ATTRIBUTE_ID]).Value = value; }
        }

        /// <summary>
        /// アトリビュートデータを取得または設定します。
        /// </summary>
        public byte[] AttributeData {
            get { return ((Data.CpcaField)this[ATTRIBUTE_DATA]).Value; }
            set { ((Data.CpcaField)this[ATTRIBUTE_DATA]).Value = value; }
        }

        /// <summary>
        /// 各メンバを表す文字列のリストを取得します。
        /// </summary>
        protected override IList<string> Names { 
            get { return m_names; }
        }
    }
}
