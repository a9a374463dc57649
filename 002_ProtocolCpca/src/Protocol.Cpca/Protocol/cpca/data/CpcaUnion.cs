/*
 * Models a union: a subclass lists member names and member objects in matching order. Only one
 * member, the one named by ActiveName, is encoded, decoded or measured at a time. The
 * name-to-object map is built lazily on first use from Names and Objects and then kept. Assigning
 * through the name indexer also switches the active member, while the int indexer does not, so a
 * caller that decodes must select the right member first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selnevel.PelneNex.Protocol.Cpca.Data {
    /// <summary>
    /// CPCAコマンドで送受信されるユニオンを作成するための抽象クラスです。
    /// <para>ユニオンの要素を参照するためのメンバ変数名と、要素自体を保持するメンバをそれぞれを抽象メソッドにしています。</para>
    /// <para>メンバ名と要素の対応がずれると、要素の符号化や復号のときに不具合を引き起こす可能性があるため、メンバ名と要素をセットにして
    /// 実装するようにしてください。</para>
    /// </summary>
    public abstract class CpcaUnion: CpcaObject {
        private IDictionary<String, CpcaObject> m_members;
        private String m_activeObjectName;

        protected abstract IList<String> Names { get; }

        /// <summary>
        /// 各メンバの実体のリストを取得します。
        /// </summary>
        protected abstract IList<CpcaObject> Objects { get; }

        /// <summary>
        /// データのバイナリ列への符号化を行います。
        /// </summary>
        /// <returns>符号化されたバイナリ列</returns>
        public override byte[] Encode() {
            return this.Value.Encode();
        }

        /// <summary>
        /// 指定された配列における位置から、<see cref="Decode"/>を行います。
        /// </summary>
        /// <param name="i_buffer">復号を行うバイナリ列</param>
        /// <param name="i_start">復号を開始する位置</param>
        /// <returns>復号したバイナリ列の長さ</returns>
        public override int Decode(byte[] i_buffer, int i_start) {
            // Decodes into the active member in place; when no member has been selected, that is
            // the first name in Names.
            return this.Value.Decode(i_buffer, i_start);
        }

        /// <summary>
        /// 符号化されたバイナリ列のバイナリ数を返します。
        /// </summary>
        public override int ByteLength {
            get { return this.Value.ByteLength; }
        }

        /// <summary>
        /// メンバを取得します。
        /// </summary>
        /// <param name="i_index">メンバのインデックス</param>
        /// <returns>指定されたインデックスのメンバ</returns>
        /// <exception cref="ArgumentOutOfRangeException">インデックスがユニオンのメンバの数より多い場合</exception>
        public CpcaObject this[int i_index] {
            // Maps the index to a name through Names and leaves the active selection unchanged.
            get { return this.Members[Names[i_index]]; }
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
                if (!this.Members.ContainsKey(i_name)) {
                    throw new ArgumentException();
                }
                return this.Members[i_name];
            }
            set {
                if (!this.Members.ContainsKey(i_name)) {
                    throw new ArgumentException();
                }
                this.Members[i_name] = value;
                // Setting a member by name makes it the active one, so the next Encode writes it.
                this.ActiveName = i_name;
            }
        }

        /// <summary>
        /// ユニオンで保有していいるメンバを持つインスタンスを表す文字列を取得または設定します。
        /// </summary>
        /// <returns>ユニオンで保有しているメンバを持つインスタンスを表す文字列</returns>
        /// <exception cref="ArgumentException">対応するメンバがない文字列が指定された場合</exception>
        public String ActiveName {
            get {
                if (null == this.m_activeObjectName) {
                    // 指定がされていなかったら、最初のメンバを使用する
                    this.m_activeObjectName = Names[0];
                }
                return this.m_activeObjectName;
            }
            set {
                // Only names present in Names are accepted, so the active name always has an entry
                // in the map built from Names.
                if (String.IsNullOrEmpty(value) || !this.Names.Contains(value)) {
                    throw new ArgumentException();
                }
                this.m_activeObjectName = value;
            }
        }

        /// <summary>
        /// ユニオンで保有していいるメンバを持つインスタンスを取得します。
        /// </summary>
        /// <returns>ユニオンで保有しているメンバを持つインスタンス</returns>
        public CpcaObject Value {
            // Reads through the name indexer, which throws ArgumentException if the active name
            // has no entry in Members.
            get { return this[ActiveName]; }
        }

        protected virtual IDictionary<string, CpcaObject> Members {
            get {
                // Built once from Names and Objects and then reused, so lists returned later by
                // those properties are not consulted.
                if (null == this.m_members) {
                    this.m_members = CpcaStructHelper.CreateMembersDictionary(this.Names, this.Objects);
                }
                return this.m_members;
            }
        }
    }
}
