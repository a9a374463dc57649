using System;

namespace Selnevel.PelneNex.Protocol.Cpca.Attribute {
    /// <summary>
    /// サポートプロトコルに定義されているアトリビュートを表す抽象クラス。
    /// </summary>
    public abstract class CpcaAttribute: CpcaObject {
        /// <summary>
        /// アトリビュートIDを取得します。
        /// </summary>
        public abstract UInt16 AttributeId { get; }

        /// <summary>
        /// アトリビュート情報を保持しているCPCAオブジェクトを返します。
        /// </summary>
        public abstract CpcaObject Data { get; }
        
        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override Byte[] Encode() {
            // Encoding, decoding and length all pass straight to Data, so the attribute adds no
            // bytes of its own and AttributeId is not written here. ByteLength therefore always
            // equals what Data reports.
            return this.Data.Encode();
        }

        /// <summary>
        /// 指定された配列における位置から、<see cref="Decode"/>を行います。
        /// </summary>
        /// <param name="i_buffer">データ列</param>
        /// <param name="i_start">複号を開始する位置</param>
        /// <returns>複号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            return this.Data.Decode(i_buffer, i_start);
        }

        /// <summary>
        /// 符号化されたバイナリ列のデータ長を返します。
        /// </summary>
        public override Int32 ByteLength {
            get { return this.Data.ByteLength; }
        }
    }
}
