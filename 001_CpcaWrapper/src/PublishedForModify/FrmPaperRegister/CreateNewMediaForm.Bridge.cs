/*
 * Joins the parts of CreateNewMediaForm that use different names for the same data. It gives the
 * adjustment table t two more names, and defines the form-open status codes and the envelope-flap
 * values. It also defines the tray-set result codes the form compares against.
 */
using System.Data;

namespace MediaConcierge
{
    /// <summary>
    /// 新規用紙登録フォーム（各ファイル間の名前の違いをつなぐ）
    /// </summary>
    public partial class CreateNewMediaForm
    {
        //調整項目リスト：ファイルにより t / dataTable / dt と呼ばれている同じテーブル
        private DataTable dataTable => t;
        /// <summary>
        /// Expression-bodied, so each read gets the current t, and replacing t is seen through both
        /// aliases.
        /// </summary>
        private DataTable dt => t;

        //画面起動状態（formOpenStatus）
        private const int STATUS_CREATE = 0;         //新規作成
        private const int STATUS_UPDATE = 1;         //編集
        private const int STATUS_COPY = 2;           //複製
        private const int STATUS_CONFIRM = 3;        //確認
        /// <summary>
        /// Reaching this form from the media selection screen has its own code, apart from a plain
        /// edit.
        /// </summary>
        private const int STATUS_UPDATE_LIST = 4;    //編集（用紙選択画面から）

        private static class FormOpenStatus
        {
            /// <summary>
            /// Tied to STATUS_CREATE, so both names compare equal as 0.
            /// </summary>
            public const int FROMNEWMEDIA = STATUS_CREATE;    //新規作成
            public const int FROMNEWPREPRINT = 7;             //新規作成（プレプリント）：この版では呼び出し元なし
        }

        //封筒フラップ位置（envelopComboBoxの並び順）
        private enum MEDIA_ENVELOP_VALUE_TYPE : short
        {
            /// <summary>
            /// A short-based enum, so a combo box index converts directly: index 2 is
            /// MEDIA_ENVELOP_LONG_EDGE_02.
            /// </summary>
            MEDIA_ENVELOP_NONE = 0,
            MEDIA_ENVELOP_LONG_EDGE_01 = 1,
            MEDIA_ENVELOP_LONG_EDGE_02 = 2,
            MEDIA_ENVELOP_LONG_EDGE_03 = 3
        }

        //confirmTrayStateSetMediaOrNotの結果（1:セット可能 2:セット不可）
        //registMedia は割り当て済みトレイの値が POSSIBLE のとき「用紙変更不可」とするため、POSSIBLE はセット不可（2）の値
        private enum MEDIA_EDIT_IS_POSSIBLE
        {
            POSSIBLE = 2,
            IMPOSSIBLE = 1
        }
    }
}
