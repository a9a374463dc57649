/*
 * Keeps process-wide login state and decides whether an operation may go ahead directly, only
 * after a login dialog, or not at all. Init must run first: it clears the login flag and records
 * in IsAdminRegMode whether an administrator ID is registered at startup. RequestLogin then checks
 * Setting.AuthMode and that flag. It shows FrmLogin through LoginWithUI when a login is still
 * needed, and offers a restart if registration has changed since Init. Both flags are static, so
 * the single instance from GetInstance holds no state of its own.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace MediaConcierge
{
    /// <summary>
    /// 認証のインスタンスクラス
    /// </summary>
    public sealed class Administorator
    {
        /// <summary>
        /// 認証インスタンスの実体(シングルトンパターン)
        /// </summary>
        private static Administorator Instance = new Administorator();

        /// <summary>
        /// 認証インスタンスの取得
        /// </summary>
        public static Administorator GetInstance
        {
            get
            {
                return Instance;
            }
        }

        /// <summary>
        /// ログイン済みフラグ
        /// </summary>
        public static bool IsLogined { get; set; }

        /// <summary>
        /// 管理者IDが登録されているかどうか
        /// </summary>
        public static bool IsAdminRegMode { get; set; }

        /// <summary>
        /// 認証モード(Setting.AuthMode の値)
        /// </summary>
        public static class AUTH_MODE { public const int REQ_LOGIN = Setting.AUTHMODE_REQ_LOGIN, ADMIN = Setting.AUTHMODE_ADMIN, GUEST = Setting.AUTHMODE_GUEST; }

        /// <summary>
        /// プライベートコンストラクタ(アクセス禁止)
        /// </summary>
        private Administorator()
        {
            //処理なし
        }

        /// <summary>
        /// ログイン認証(入力画面付き)
        /// </summary>
        /// <returns>true=認証成功/false=認証失敗</returns>
        private bool LoginWithUI()
        {
            bool result = false;

            var frmLogin = new FrmLogin();
            frmLogin.ShowDialog();
            // The dialog's own flag becomes the shared static state, so a successful login here
            // lets later RequestLogin calls skip the dialog.
            IsLogined = frmLogin.isLogined;

            if (IsLogined == true)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            //フォームを破棄
            frmLogin.Dispose();

            return result;
        }

        public void Init()
        {
            // Clearing the flag makes the next RequestLogin prompt again, unless the mode or
            // missing registration grants access directly.
            IsLogined = false;

            CommonFunctions commonFunctions = new CommonFunctions();
            // Taken once here; RequestLogin compares this snapshot with a fresh check to notice
            // that registration changed while running.
            IsAdminRegMode = commonFunctions.CheckAdminRegistered();
        }

        /// <summary>
        /// ログイン認証を要求する(予め認証成功済みの場合はログイン無しでの処理を実施可能)
        /// </summary>
        /// <returns>true=認証成功 false=認証失敗</returns>
        public bool RequestLogin()
        {
            try
            {
                // This test runs before the mode 3 test, so with no administrator registered at
                // Init even mode 3 succeeds without a dialog.
                if (Setting.AuthMode == 2 || IsAdminRegMode == false)
                {
                    IsLogined = true;
                    return true;
                }
                else if (Setting.AuthMode == 3)
                {
                    IsLogined = false;
                    return false;
                }

                if (IsLogined == false)
                {
                    CommonFunctions commonFunctions = new CommonFunctions();
                    // Registered at Init but not now: the change cannot apply in this run, so the
                    // user is asked to restart instead of logging in.
                    if (IsAdminRegMode && !commonFunctions.CheckAdminRegistered())
                    {
                        ButtonTextCustomizableMessageBox buttonTextCustomizableMessageBox = new ButtonTextCustomizableMessageBox(null, null, commonFunctions.GetMessageFromMessage_ID("MCT_COM_YES_KT"), commonFunctions.GetMessageFromMessage_ID("MCT_COM_NO_KT"));
                        DialogResult result = buttonTextCustomizableMessageBox.Show(commonFunctions.GetMessageFromMessage_ID("MCT_COM_SETCHGREBOOT2_MS") //管理権限の追加もしくは削除の設定を変更しました。適用を有効にするには、一旦ログアウトし、Media Librarianを終了した後再起動してください。今すぐ終了しますか？
                            , commonFunctions.GetMessageFromMessage_ID("MCT_COM_INF_WT"), //情報
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes)
                        {
                            //ファイルに文字列を書き出す
                            if (!File.Exists("restart.txt"))
                            {
                                // The marker file is written and the restart requested only if
                                // restart.txt does not already exist; either way the method
                                // returns false.
                                StreamWriter sw = new StreamWriter("restart.txt", false, Encoding.GetEncoding("utf-8"));
                                sw.WriteLine("restart from app");
                                sw.Close();
                                Application.Restart();
                            }
                        }
                        return false;
                    }
                    else
                    {
                        return LoginWithUI();
                    }
                }
                else
                {
                    IsLogined = true;
                    return true;
                }
            }
            catch (System.InvalidOperationException)
            {
                // An InvalidOperationException from any step above counts as a failed login and
                // clears the flag.
                IsLogined = false;
                return false;
            }
        }
    }
}
