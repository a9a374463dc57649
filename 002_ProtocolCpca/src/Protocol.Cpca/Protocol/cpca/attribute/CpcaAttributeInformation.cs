/*
 * Concrete attribute pair whose ID is a 16-bit unsigned value and whose data is a CpcaField16, the
 * two members matching the base class's ID and data names in order.
 */
using System;
using System.Collections.Generic;

namespace Selnevel.PelneNex.Protocol.Cpca.Attribute {
    /// <summary>
    /// アトリビュートIDとアトリビュートデータのペアを表すクラスです。
    /// </summary>
    public class CpcaAttributeInformation : CpcaAbsAttributeInformation { 
        /// <summary>
        /// Set by a field initializer, so it already exists when the base constructor assigns
        /// AttributeId and AttributeData; C# runs a derived class's field initializers before the
        /// base constructor body.
        /// </summary>
        private readonly CpcaObject[]m_objects = new CpcaObject[] {
                    new Data.CpcaUnsignedShort(), 
                    new Data.CpcaField16()
            };

        /// <summary>
        /// 要素を作成しないでインスタンスを初期化が抽象クラスを継承したクラスの
        /// コンストラクタで呼ばれることが使われます。
        /// </summary>
        public CpcaAttributeInformation() 
            : base() {
        }

        /// <summary>
        /// 指定された初期値でインスタンスを初期化します。
        /// </summary>
        /// <param name="i_attribute">アトリビュートの初期値</param>
        public CpcaAttributeInformation(CpcaAttribute i_attribute) 
            : base(i_attribute) {
        }

        /// <summary>
        /// 各メンバ実体のリストを取得します。
        /// </summary>
        protected override IList<CpcaObject> Objects {
            get { return this.m_objects; }
        }
    }
}
