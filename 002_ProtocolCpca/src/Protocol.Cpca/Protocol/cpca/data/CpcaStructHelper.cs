/*
 * Builds a name-to-member lookup by pairing the i-th name with the i-th object, so the two lists
 * must line up by position.
 */
using System;
using System.Collections.Generic;

namespace Selnevel.PelneNex.Protocol.Cpca.Data 
{
    /// <summary>
    /// データ構造を表現するクラスが基本的に実装しなければならない動作をメソッドとして実装した静的クラスです。
    /// </summary>
    public static class CpcaStructHelper 
    {
        /// <summary>
        /// 指定した文字列のリストをキーにし、<see cref="CpcaObject"/>のリストを値とした辞書を生成します。
        /// </summary>
        /// <param name="i_names">キーの元になる<see cref="String"/>のリスト</param>
        /// <param name="i_members">値の元になる<see cref="CpcaObject"/>のリスト</param>
        /// <returns>生成した辞書</returns>
        public static IDictionary<String, CpcaObject> CreateMembersDictionary(IList<String> i_names, IList<CpcaObject> i_members) {
            Dictionary<String, CpcaObject> members = new Dictionary<string, CpcaObject>();
            for (int i = 0; i < i_names.Count; i++) {
                // Objects beyond the count of names are ignored, and a duplicate name makes
                // Dictionary.Add throw ArgumentException.
                members.Add(i_names[i], i_members[i]);
            }
            return members;
        }
    }
}
