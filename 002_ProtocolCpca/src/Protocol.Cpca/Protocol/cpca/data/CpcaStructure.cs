/*
 * Builds a wire structure from named CpcaObject members, which are paired by position from Names
 * and Objects into a dictionary on first use. Encode, Decode and ByteLength all walk Names in
 * order and skip members that are null, so the layout they produce and read is the same. Decode
 * moves through the buffer member by member and, after each one, may call a handler a subclass
 * registers under that member's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selnevel.PelneNex.Protocol.Cpca.Data {
    /// <summary>
    /// CPCAコマンドで送受信される構造体を作成するための抽象クラスです。
    /// <para>構造体の要素を参照するためのメンバ変数名と、要素自体を保持するメンバをそれぞれを抽象メソッドにしています。</para>
    /// <para>メンバ名と要素の対応がずれると、要素の符号化や復号のときに不具合を引き起こす可能性があるため、メンバ名と要素をセットにして
    /// 実装するようにしてください。</para>
    /// </summary>
    public abstract class CpcaStructure: CpcaObject {
        /// <summary>
        /// Filled on first access to Members. After that, the indexers update this dictionary, not
        /// the Objects list.
        /// </summary>
        private IDictionary<String, CpcaObject> m_members;

        /// <summary>
        /// 各メンバを表す文字列のリストを取得します。
        /// </summary>
        protected abstract IList<String> Names { get; }

        /// <summary>
        /// 各メンバの実体のリストを取得します。
        /// </summary>
        protected abstract IList<CpcaObject> Objects { get; }

        /// <summary>
        /// メンバを取得します。
        /// </summary>
        /// <param name="i_index">メンバのインデックス</param>
        /// <returns>指定されたインデックスのメンバ</returns>
        /// <exception cref="ArgumentOutOfRangeException">インデックスが構造体のメンバの数より多い場合</exception>
        public CpcaObject this[int i_index] {
            // The position is mapped through Names, so the order of Names fixes the order of the
            // indexes.
            get { return this.Members[ Names[i_index] ]; }
            set { this.Members[Names[i_index]] = value; }
        }

        /// <summary>
        /// 指定した文字列のインデックス番号に対応したメンバを取得します。
        /// </summary>
        /// <param name="i_name">メンバを表す文字列</param>
        /// <returns>メンバ</returns>
        /// <exception cref="ArgumentException">文字列に対応するメンバがない場合</exception>
        public CpcaObject this[String i_name] {
            get { 
                // This check makes an unknown name fail with ArgumentException instead of whatever
                // error the dictionary would raise.
                if (!this.Members.ContainsKey(i_name)) {
                    throw new ArgumentException();
                }
                return this.Members[i_name]; 
            }
            set {
                // The setter can only replace an existing member, never add a new name.
                if (!this.Members.ContainsKey(i_name)) {
                    throw new ArgumentException();
                }
                this.Members[i_name] = value;
            }
        }

        /// <summary>
        /// 指定した文字列のインデックス番号に対応したメンバをCPCAオブジェクトの形式で返します。
        /// </summary>
        /// <typeparam name="T">取得するメンバの型</typeparam>
        /// <param name="i_name">メンバを表す文字列</param>
        /// <returns>メンバ</returns>
        public T GetElement<T>(String i_name) where T : CpcaObject {
            // Because it uses `as`, a member of another type comes back as null instead of raising
            // an exception.
            return this[i_name] as T;
        }

        /// <summary>
        /// 指定したインデックス番号に対応したメンバをCPCAオブジェクトの形式で返します。
        /// </summary>
        /// <typeparam name="T">取得するメンバの型</typeparam>
        /// <param name="i_index">メンバを表す文字列</param>
        /// <returns>メンバ</returns>
        public T GetElement<T>(int i_index) where T : CpcaObject {
            return this[i_index] as T;
        }

        protected virtual IDictionary<string, CpcaObject> Members {
            get {
                // The dictionary is built only once, so later changes to Names or Objects are not
                // seen.
                if (null == this.m_members) {
                    this.m_members = CpcaStructHelper.CreateMembersDictionary(this.Names, this.Objects);
                }
                return this.m_members;
            }
        }

        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            // Null members are left out entirely. For members a of 2 bytes, b null and c of 3
            // bytes, the result is the 2 bytes of a followed by the 3 bytes of c, 5 bytes in all.
            return this.Names.Where(n => this.Members[n] != null).Aggregate(new ByteArrayBuilder(), (b, n) => { b.Add(this.Members[n].Encode()); return b; }).ToArray();
        }

        /// <summary>
        /// 指定された配列における位置から、<see cref="Decode"/>を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">複号を開始する位置</param>
        /// <returns>複号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            // This holds an absolute position in the buffer, starting at i_start.
            int length = i_start;
            int memberLength;
            // The null test inside Where runs as each name is reached, so a handler that sets a
            // later member to non-null causes that member to be decoded.
            foreach (String n in this.Names.Where(n => this.Members[n] != null)) {
                memberLength = this.Members[n].Decode(i_buffer, length);
                length += memberLength;
                // The handler runs after its member is decoded and before the next one, so it can
                // replace later members before they are read.
                if ((null != this.DecodeHandlers) && this.DecodeHandlers.ContainsKey(n)) {
                    this.DecodeHandlers[n](this, n);
                }
            }
            // Returns the bytes consumed: starting at 10 with members using 2 and 3 bytes, length
            // ends at 15 and 5 is returned.
            return length - i_start;
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override int ByteLength {
            // Adds up only the non-null members, the same set that Encode writes.
            get { return this.Names.Where(n => this.Members[n] != null).Aggregate( 0, (t, n) => t += this.Members[n].ByteLength); }
        }

        /// <summary>
        /// このインスタンスの<see cref="Decode"/>メソッドで
        /// <see cref="Members"/>の各要素を復号した時に実行される
        /// ハンドラを取得します。
        /// <para>キーは<see cref="Names"/>の文字列で、値は文字列に対応する
        /// メンバーインスタンスがデコードされたとき呼ばれます</para>
        /// </summary>
        protected virtual IDictionary<String, MemberDecodedHandler> DecodeHandlers {
            // Returning null means no handlers, and Decode checks for null before looking one up.
            get { return null; }
        }

        /// <summary>
        /// このインスタンスの<see cref="Decode"/>により<see cref="Members"/>の
        /// 要素がデコードされたときに実行されるハンドラの型を表します。
        /// <para>デコード後に実行する必要がある処理は、
        /// このハンドラを通常経由して呼び出されます。</para>
        /// </summary>
        /// <param name="i_target">呼び出し元インスタンス参照を含んだデリゲートです。</param>
        /// <param name="i_name">デコードされたメンバを<see cref="Names"/>で表す文字列です。</param>
        protected delegate void MemberDecodedHandler(CpcaObject i_target, String i_name);
    }
}
