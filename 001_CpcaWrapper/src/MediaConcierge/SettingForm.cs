/*
 * Settings dialog that loads stored values from Setting into its controls and writes them back to
 * Setting.csv when OK is pressed. The constructor fills each control, then removes the admin page
 * unless admin registration mode is on, and removes the shortcut page unless the sensing unit is
 * connected. The OK handler also collects restart reasons as bit flags. It passes them to
 * SaveNeedRestartSetting, and if the user agrees to restart, it sets closeState to 1 for the code
 * that opened the form. Opening the admin page requires a login. The copies box is held to 1–20 by
 * a key filter, Validating, and the +/- buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 設定ウインドウ
    /// </summary>
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Stays 0 unless the user accepts a restart, either in the OK handler or in the admin-tab
        /// prompt. It is set to 1 before Close so the opener can read it after the dialog ends.
        /// </summary>
        public int closeState = 0;

        /// <summary>
        /// Shared by every instance and replaced on each restart prompt. TabControl_Selecting
        /// declares a local of the same name, which hides this field there.
        /// </summary>
        private static ButtonTextCustomizableMessageBox msg1;
        public const string DefaultTextBox1 = "3";                            // デフォルト値

        #region 再起動必要性判別用フラグビットマスク
        /// <summary>
        /// Each reason uses its own bit so several can be combined. For example, a language change
        /// plus a unit change gives 0x01 | 0x02 = 0x03, and SaveNeedRestartSetting then adds both
        /// message lines.
        /// </summary>
        private const int RESTART_BY_LANG = 0x01;
        private const int RESTART_BY_INCH_MM = 0x02;
        private const int RESTART_BY_AUTHMODE = 0x04;
        #endregion

        /// <summary>
        /// Kept across clicks so the edit window is reused. favoriteEditButton_Click creates a new
        /// one only when this is null or the previous window was disposed.
        /// </summary>
        public FavoriteGoupEditForm favoriteGroupEditForm;

        #region コンストラクタ
        /// <summary>
        /// The order matters. InitializeComponent must run first so the controls exist.
        /// initContName then replaces the designer's fixed texts with localized messages, and only
        /// then are stored values loaded into the controls.
        /// </summary>
        public SettingForm()
        {
            InitializeComponent();
            initContName();
            ShowVersion();

            // 設定ファイルから各データを取得、設定
            Setting settingInfo = new Setting();
            // The argument 2 is passed through to Setting unchanged. The result is shown as plain
            // digits, and the box's key filter keeps later edits to digits.
            textBox1.Text = settingInfo.getMultiInserterWarningTimeSetting(2).ToString();
            CommonFunctions cf = new CommonFunctions();

            // マウスオーバー機能
            drawerMouseOverSettingCheckbox.Checked = settingInfo.getMouseOverFuncOnOffSetting();


            // 言語設定
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGGER_TX"));
            // The item order is the stored encoding. SelectedIndex is set from getLanguageSetting,
            // and OK writes SelectedIndex back, so reordering these lines would change which
            // language a stored number selects.
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGENG_TX"));
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGSPA_TX"));
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGFRE_TX"));
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGITA_TX"));
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGJPN_TX"));
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGCHITRD_TX"));
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGCHISPL_TX"));
            languageSettingComboBox2.Items.Add(cf.GetMessageFromMessage_ID("MCT_COM_LGKOR_TX"));
            // This index must lie within the nine items added above, because ComboBox rejects an
            // out-of-range SelectedIndex.
            languageSettingComboBox2.SelectedIndex = settingInfo.getLanguageSetting();

            // 単位系設定
            if (settingInfo.getInchMmSetting())
            {
                // A true setting means millimetres. OK writes mmRadioButton.Checked back under
                // "InchMm", so the same true/false meaning holds in both directions.
                mmRadioButton.Checked = true;
            }
            else
            {
                inchRadioButton.Checked = true;
            }

            // With the admin page removed, TabControl_Selecting can never be asked for it, so no
            // login prompt appears.
            if (Administorator.IsAdminRegMode == false)
            {
                tabControl1.TabPages.Remove(adminTab);  // IsAdminRegModeがfalseの場合は、ページを削除する
            }
            else
            {
                // A mode outside 1–3 matches no case and leaves the designer default,
                // authRadioButton1, checked.
                switch (Setting.AuthMode)
                {
                    case 1:           // 1:認証を要求する設定
                        authRadioButton1.Checked = true;
                        break;
                    case 2:           // 2:認証を要求しない設定
                        authRadioButton2.Checked = true;
                        break;
                    case 3:           // 3:認証項目を選択不可
                        authRadioButton3.Checked = true;
                        break;
                }
            }

            // The condition is true when CheckSensingUnitConnected returns true, so the shortcut
            // page is kept and filled only when the unit is connected.
            if (!cf.CheckSensingUnitConnected() == false)
            {
                // Builds "(1-20)". These bounds match the clamps in ValidateCopiesRange,
                // ButtonUp_Click and ButtonDown_Click.
                copiesRange.Text = "(" + ((ushort)1).ToString() + "-" + ((ushort)20).ToString() + ")";
                copiesTextBox.Text = settingInfo.getSCAutoImgPosCopies().ToString();

                // Only 0x002A clears the box. 0x0029 and any other stored value leave it checked,
                // so an unknown value is shown as the checked choice.
                if (settingInfo.getSCAuto2ndPosChartGroup() == 0x0029)  // 密度 FINE
                {
                    this.checkboxDetailedTrans.Checked = true;
                }
                else if (settingInfo.getSCAuto2ndPosChartGroup() == 0x002A)     //  密度 THIN
                {
                    this.checkboxDetailedTrans.Checked = false;
                }
                else
                {
                    this.checkboxDetailedTrans.Checked = true;
                }

                // Only 0x0001 selects duplex. 0x0002 and any other value fall back to front side
                // only.
                if (settingInfo.getSCAuto2ndPosPrintFaceGroup() == 0x0002)   // 片面
                {
                    this.frontSideSimplex.Checked = true;
                }
                else if (settingInfo.getSCAuto2ndPosPrintFaceGroup() == 0x0001)     //  両面
                {
                    this.printSideDuplex.Checked = true;
                }
                else
                {
                    this.frontSideSimplex.Checked = true;
                }
            }
            else
            {
                // OK checks whether this page is present and skips saving the shortcut values when
                // it has been removed.
                tabControl1.TabPages.Remove(this.tabShortCut);  // 調整ユニットが繋がっていない場合は、ページを削除する
            }


        }

        /// <summary>
        /// サイズによって、フォント情報を決める
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingForm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, when the form is first shown. The font chosen from the
            // default font is applied to the form and to every control found by GetAllControls.
            CommonFunctions cf = new CommonFunctions();
            System.Drawing.Font fontInfo = cf.getFormFont(Control.DefaultFont);     // 標準フォントを取得

            // フォーム上のコントロール配列取得
            Control[] Controls = cf.GetAllControls(this);

            // Applies the localized texts a second time, now just before the font change and the
            // debug output below.
            initContName();

            // フォント設定
            this.Font = fontInfo;
            // The debug helper logs the form's item names first, then each control's data inside
            // the loop.
            CommonFunctionsDebug cfd = new CommonFunctionsDebug();
            cfd.OutputRyouikiListItemName(this);

            foreach (Control objControl in Controls)
            {
                // Null entries in the returned array are skipped and get neither the font nor
                // debug output.
                if (null != objControl)
                {
                    objControl.Font = fontInfo;
                    // 動作デバックデータ出力
                    cfd.OutputRyouikiListItemData(objControl);
                }
            }
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// OKボタンのイベント処理
        /// 確定処理、終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // The OK handler. Each value is written to Setting.csv as soon as it is checked, so
            // everything here is saved even if the user later declines the restart. Only
            // closeState depends on the answer.
            Setting settingInfo = new Setting();

            // Holds the newly chosen auth mode (1, 2 or 3) only when it differs from the stored
            // mode. A value of 0 means unchanged, and the switch below uses it to write
            // "DefaultLocation".
            int restart = 0;
            int needRestart = 0;// アプリケーション再起動要求したいものを、ビットORで保持する。

            // アプリケーションの再起動が必要かどうか
            // 認証設定変更
            if (this.authRadioButton1.Checked)
            {
                // Writes only when the stored mode differs from the chosen one, so pressing OK
                // without a change triggers no restart reason. The numbers written to "INFO" in
                // the three branches are passed unchanged.
                if (settingInfo.getAuthMode() != 1)   // 状態が変化しているか
                {
                    settingInfo.updateSettingFile("INFO", 2.ToString(), "Setting.csv");
                    restart = 1;
                }
            }
            else if (this.authRadioButton2.Checked)
            {
                if (settingInfo.getAuthMode() != 2)   // 状態が変化しているか
                {
                    settingInfo.updateSettingFile("INFO", 11.ToString(), "Setting.csv");
                    restart = 2;
                }
            }
            else if (this.authRadioButton3.Checked)
            {
                if (settingInfo.getAuthMode() != 3)   // 状態が変化しているか
                {
                    settingInfo.updateSettingFile("INFO", 9.ToString(), "Setting.csv");
                    restart = 3;
                }
            }

            // インサータ紙無し表示時間
            settingInfo.updateSettingFile("MultiInserterWarningTime", textBox1.Text, "Setting.csv");

            // マウスオーバー機能
            settingInfo.updateSettingFile("MouseOverFuncForInputTrayButtonOnOff", drawerMouseOverSettingCheckbox.Checked.ToString(), "Setting.csv");

            // 言語が変更された場合は、再起動する必要がある
            if (languageSettingComboBox2.SelectedIndex != settingInfo.getLanguageSetting())
            {
                // 言語設定
                settingInfo.updateSettingFile("Language", languageSettingComboBox2.SelectedIndex.ToString(), "Setting.csv");
                // The index is written as its decimal text, for example index 5 becomes "5".
                needRestart |= RESTART_BY_LANG;
            }

            // Unit変更が変更された場合は、再起動する必要がある
            if (mmRadioButton.Checked != settingInfo.getInchMmSetting())
            {
                // Unit変更設定
                settingInfo.updateSettingFile("InchMm", mmRadioButton.Checked.ToString(), "Setting.csv");
                // Stored as "True" or "False", with True meaning millimetres, to match the
                // constructor's reading.
                needRestart |= RESTART_BY_INCH_MM;
            }

            // These two keys are written with the same fixed values on every OK, whatever the
            // controls show.
            settingInfo.updateSettingFile("TrayNum", "5", "Setting.csv");
            settingInfo.updateSettingFile("MediaAtt", "18", "Setting.csv");

            // The auth flag is added at most once, because restart holds a single value. Adding it
            // therefore gives the same result as OR, for example 0x01 + 0x04 = 0x05.
            switch (restart)
            {
                case 1:         // 1:認証を要求する設定
                    settingInfo.updateSettingFile("DefaultLocation", 4.ToString(), "Setting.csv");
                    needRestart += RESTART_BY_AUTHMODE;
                    break;
                case 2:         // 2:認証を要求しない設定
                    settingInfo.updateSettingFile("DefaultLocation", 2.ToString(), "Setting.csv");
                    needRestart += RESTART_BY_AUTHMODE;
                    break;
                case 3:         // 3:認証項目を選択不可
                    settingInfo.updateSettingFile("DefaultLocation", 7.ToString(), "Setting.csv");
                    needRestart += RESTART_BY_AUTHMODE;
                    break;
            }

            // 再起動の必要がある場合
            if (SaveNeedRestartSetting(needRestart) == 1)
            {
                //再起動時にINIファイルへの書き込みが、競合しかねないので、フォームを閉じる際には、書き込み処理を排除する
                closeState = 1;
                //アプリケーション再起動は、この画面を閉じた後に Form1 が行う(Mono ではモーダル表示中に主画面を閉じられないため)
            }

            // When the shortcut page was removed in the constructor, the dialog closes here. The
            // copies, density and print-side keys are then left as they were.
            if (!tabControl1.TabPages.Contains(this.tabShortCut))
            {
                this.Close();
                return;
            }

            // ushort.Parse needs digits in the box. The key filter and ValidateCopiesRange keep it
            // between 1 and 20, and the text itself, not the parsed value, is what gets written.
            ushort copiesTextBoxValue = ushort.Parse(this.copiesTextBox.Text);
            settingInfo.updateSettingFile("AutoImgPositionCopies", this.copiesTextBox.Text, "Setting.csv");

            // Checked stores the FINE density code and unchecked stores THIN. These are the two
            // cases the constructor maps back from 0x0029 and 0x002A.
            if (this.checkboxDetailedTrans.Checked == true)
            {
                settingInfo.updateSettingFile("Auto2ndTransTransR", ((int)Constants.REQ_2ND_TRANS_TRANS_DENSITY.FINE).ToString(), "Setting.csv");
            }
            else
            {
                settingInfo.updateSettingFile("Auto2ndTransTransR", ((int)Constants.REQ_2ND_TRANS_TRANS_DENSITY.THIN).ToString(), "Setting.csv");
            }

            // The two buttons share a group box, so one of them is normally checked. If neither is
            // checked, no print side is written.
            if (this.frontSideSimplex.Checked == true)
            {
                settingInfo.updateSettingFile("Auto2ndTransPrintSide", ((int)Constants.REQ_CHART_PRINT_SIDE.FRONT).ToString(), "Setting.csv");
            }
            else if (this.printSideDuplex.Checked == true)
            {
                settingInfo.updateSettingFile("Auto2ndTransPrintSide", ((int)Constants.REQ_CHART_PRINT_SIDE.DUPLEX).ToString(), "Setting.csv");
            }

            this.Close();
        }

        /// <summary>
        /// 再起動が必要な場合
        /// </summary>
        public int SaveNeedRestartSetting(int needRestart)
        {
            // Returns 1 only when at least one flag is set and the user answers Yes. With no flags
            // set, no dialog is shown and it returns 0.
            int result = 0;
            Setting settingInfo = new Setting();
            CommonFunctions cf = new CommonFunctions();
            string message = "";
            // The header line always comes first. Each flagged reason is appended after it, for
            // example 0x03 gives the header, the language line and the unit line.
            string restartMessage = cf.GetMessageFromMessage_ID("MCT_WRN_REBOOTIFODBS_MS");
            restartMessage += "\n";
            if ((needRestart & RESTART_BY_LANG) != 0)
            {
                message += cf.GetMessageFromMessage_ID("MCT_WRN_REBOOTIFODLANG_MS");
                message += "\n";
            }
            if ((needRestart & RESTART_BY_INCH_MM) != 0)
            {
                message += cf.GetMessageFromMessage_ID("MCT_WRN_REBOOTIFODUNIT_MS");
                message += "\n";
            }
            if ((needRestart & RESTART_BY_AUTHMODE) != 0)
            {
                // The auth reason reuses the admin tab's title text and, unlike the other reasons,
                // gets no trailing newline.
                message += cf.GetMessageFromMessage_ID("MCT_COM_ADMIN_TX");
            }
            if (message != "")
            {
                restartMessage += message;
                // The Yes/No buttons get localized captions. Only DialogResult.Yes counts as
                // agreement, and closing the box any other way counts as No.
                msg1 = new ButtonTextCustomizableMessageBox(null, null, cf.GetMessageFromMessage_ID("MCT_COM_YES_KT"), cf.GetMessageFromMessage_ID("MCT_COM_NO_KT"));
                if (msg1.Show(restartMessage, cf.GetMessageFromMessage_ID("MCT_COM_INF_WT"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    result = 1; //デバイスリストの再作成
                }
            }
            return result;
        }
        /// <summary>
        /// Cancelボタンのイベント処理：ウィンドウを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so every change made in the dialog is dropped.
            Close();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 不変語句の表示切り替え
        /// </summary>
        private void initContName()
        {
            // Each control gets its Text from the message table, and its Tag stores the message ID
            // it came from, so the ID stays with the control.
            CommonFunctions cf = new CommonFunctions();

            // ウィンドウタイトル
            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_SETTING_WT");
            this.Tag = "MCT_COM_SETTING_WT";
            // Delete SettingFile
            resetInfomationLabel.Text = cf.GetMessageFromMessage_ID("MCT_SET_FILERESET_MS");
            resetInfomationLabel.Tag = "MCT_SET_FILERESET_MS";

            // 用紙リスト
            returnPaperListSettingLabel.Text = cf.GetMessageFromMessage_ID("MCT_SET_PLWINDDF_IT");
            returnPaperListSettingLabel.Tag = "MCT_SET_PLWINDDF_IT";

            // MULTI_INSERTER_TIMEOUT
            inserterNoPaperTimeLabel.Text = cf.GetMessageFromMessage_ID("MCT_SET_NDPADSPTM_IT");
            inserterNoPaperTimeLabel.Tag = "MCT_SET_NDPADSPTM_IT";

            // 言語
            languageSettingLabel.Text = cf.GetMessageFromMessage_ID("MCT_SET_LANGSET_IT");
            languageSettingLabel.Tag = "MCT_SET_LANGSET_IT";

            // 単位系
            unitSettingLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_UNITSET_IT");
            unitSettingLabel.Tag = "MCT_COM_UNITSET_IT";

            // Delete Settingチェックボックス
            resetSettingFilecheckBox.Text = cf.GetMessageFromMessage_ID("MCT_SET_FILERESET_TX");
            resetSettingFilecheckBox.Tag = "MCT_SET_FILERESET_TX";

            // ドロワ・手差しマウスイベント
            drawerMouseOverSettingCheckbox.Text = cf.GetMessageFromMessage_ID("MCT_SET_MOUSEOVER_TX");
            drawerMouseOverSettingCheckbox.Tag = "MCT_SET_MOUSEOVER_TX";

            // 言語コンボボックス
            languageSettingComboBox2.Text = cf.GetMessageFromMessage_ID("MCT_SET_LANGSET_IT");
            // The combo box's Text is set to the label's message. Its items and selection are set
            // separately in the constructor.
            languageSettingComboBox2.Tag = "MCT_SET_LANGSET_IT";

            // mmラジオボタン
            mmRadioButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_MMSET_TX");
            mmRadioButton.Tag = "MCT_COM_MMSET_TX";

            // インチラジオボタン
            inchRadioButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_INCHSET_TX");
            inchRadioButton.Tag = "MCT_COM_INCHSET_TX";

            // OKボタン
            okButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_OK_KT");
            okButton.Tag = "MCT_COM_OK_KT";

            // キャンセルボタン
            cancelButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CANCEL_KT");
            cancelButton.Tag = "MCT_COM_CANCEL_KT";

            //実行ボタン
            excecuteButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_START_KT");
            excecuteButton.Tag = "MCT_COM_START_KT";

            // 設定タブ
            configTab.Text = cf.GetMessageFromMessage_ID("MCT_COM_SETTING_TX");
            configTab.Tag = "MCT_COM_SETTING_TX";

            // 情報タブ
            infoTab.Text = cf.GetMessageFromMessage_ID("MCT_COM_INFORMATION_TX");
            infoTab.Tag = "MCT_COM_INFORMATION_TX";

            // バージョン
            versionLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_VERSION_IT");
            versionLabel.Tag = "MCT_COM_VERSION_IT";

            // お気に入り
            favoriteLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_FAVORITE_IT");
            favoriteLabel.Tag = "MCT_COM_FAVORITE_IT";

            // 編集
            favoriteEditButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_RGSTEDIT_KT");
            favoriteEditButton.Tag = "MCT_COM_RGSTEDIT_KT";

            // 管理者
            adminTab.Text = cf.GetMessageFromMessage_ID("MCT_COM_ADMIN_TX");
            adminTab.Tag = "MCT_COM_ADMIN_TX";

            // 認証設定
            authGroupBox.Text = cf.GetMessageFromMessage_ID("MCT_COM_ADMINAUTH_IT");
            authGroupBox.Tag = "MCT_COM_ADMINAUTH_IT";

            // 認証を要求する
            authRadioButton1.Text = cf.GetMessageFromMessage_ID("MCT_COM_AUTHUSE_TX");
            authRadioButton1.Tag = "MCT_COM_AUTHUSE_TX";

            // 認証を要求しない
            authRadioButton2.Text = cf.GetMessageFromMessage_ID("MCT_COM_AUTHNTU_TX");
            authRadioButton2.Tag = "MCT_COM_AUTHNTU_TX";

            // 認証を必須とするコピー設定を選択できないようにする
            authRadioButton3.Text = cf.GetMessageFromMessage_ID("MCT_COM_AUTHCNTSET_TX");
            authRadioButton3.Tag = "MCT_COM_AUTHCNTSET_TX";

            // ショートカットから実行
            tabShortCut.Text = cf.GetMessageFromMessage_ID("MCT_COM_SHTCUTSET_TX");
            tabShortCut.Tag = "MCT_COM_SHTCUTSET_TX";

            // 画像位置調整
            adjImgTatAdjLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_ADJIMGTATADJ_TX");
            adjImgTatAdjLabel.Tag = "MCT_COM_ADJIMGTATADJ_TX";

            // テストページの出力枚数
            testPageLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_TPPAGE_IT");
            testPageLabel.Tag = "MCT_COM_TPPAGE_IT";

            // 枚
            copiesLabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_TPPAGE_TX");
            // copiesRange gets only a Tag here. Its Text stays as the designer's value or as the
            // range built in the constructor.
            copiesLabel.Tag = "MCT_COM_TPPAGE_TX";

            // 枚数の範囲
            copiesRange.Tag = "MCT_COM_SET12_TX";

            // 二次転写電圧の調整
            sndTranslabel.Text = cf.GetMessageFromMessage_ID("MCT_COM_SECTRANSVLATADJ_TX");
            sndTranslabel.Tag = "MCT_COM_SECTRANSVLATADJ_TX";

            // チャートのプリント面
            printFaceGroup.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTPRNTSIDE_IT");
            printFaceGroup.Tag = "MCT_COM_CHARTPRNTSIDE_IT";

            // オモテ面のみ
            frontSideSimplex.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHARTONLFRSIDE_IT");
            frontSideSimplex.Tag = "MCT_COM_CHARTONLFRSIDE_IT";

            // 両面
            printSideDuplex.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHART2SIDE_IT");
            printSideDuplex.Tag = "MCT_COM_CHART2SIDE_IT";

            // ショートカットから実行
            labelinfoQuickAdjust.Text = cf.GetMessageFromMessage_ID("MCT_COM_SHTCUTSET_MS");
            labelinfoQuickAdjust.Tag = "MCT_COM_SHTCUTSET_MS";

            // 密度は、細かく調整する
            checkboxDetailedTrans.Text = cf.GetMessageFromMessage_ID("MCT_COM_CHTPTYPEFINE_TX");
            checkboxDetailedTrans.Tag = "MCT_COM_CHTPTYPEFINE_TX";

        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// Execボタンのイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Acts at once, without waiting for OK. It removes the stored window position and size
            // keys so the paper list window falls back to its defaults.
            Setting settingInfo = new Setting();
            settingInfo.DeleteSettingValueFromFile("lastTimeFormDisplayPointX", "Setting.csv");
            settingInfo.DeleteSettingValueFromFile("lastTimeFormDisplayPointY", "Setting.csv");
            settingInfo.DeleteSettingValueFromFile("lastTimeFormWidth", "Setting.csv");
            settingInfo.DeleteSettingValueFromFile("lastTimeFormHeight", "Setting.csv");
            // データグリッドビュー幅を削除する
            CommonFunctions commFunc = new CommonFunctions();
            // The number of stored column widths to delete depends on the device name. For three
            // columns, the keys "Form3DataGridVewColumn0" through "…2" are removed.
            for (int i = 0; i < MediaListDataTableManagement.GetDataGridViewColumnSize(commFunc.getDeviceName()); i++)
            {
                string key = "Form3DataGridVewColumn" + i.ToString();
                settingInfo.DeleteSettingValueFromFile(key, "Setting.csv");
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// バージョンの表示
        /// </summary>
        private void ShowVersion()
        {
            // Shows the assembly's product version on the info page, and is called once from the
            // constructor.
            versionValue.Text = Convert.ToString(Application.ProductVersion);
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// お気に入りの編集ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void favoriteEditButton_Click(object sender, EventArgs e)
        {
            // Opens the favorite edit window modelessly, so this dialog stays usable. A second
            // click brings the open window to the front instead of creating another.
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FavoriteGoupEditForm 起動処理");
            // フォームが一度も操作されていない場合、もしくは閉じられていた場合
            if (favoriteGroupEditForm == null || favoriteGroupEditForm.IsDisposed)
            {
                favoriteGroupEditForm = new FavoriteGoupEditForm();
            }

            // フォームが操作されていない場合
            if (!favoriteGroupEditForm.Visible)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FavoriteGoupEditForm 起動処理ボタン処理New");
                // Setting Owner makes the edit window owned by this dialog, so WinForms keeps it
                // in front of this form.
                favoriteGroupEditForm.Owner = this;
                favoriteGroupEditForm.Show();
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FavoriteGoupEditForm 起動処理ボタン処理Show");
            }
            else
            {
                favoriteGroupEditForm.Activate();
            }
        }
        #endregion

        /// <summary>
        /// テキストボックスの数値チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力された文字が数値以外であった場合、イベントをキャンセルすする
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                // Backspaceキー以外の入力をキャンセルする
                if (e.KeyChar != 0x08)
                {
                    // Only digits 0–9 and Backspace (0x08) get through. Together with the
                    // designer's MaxLength of 4, typing allows values up to "9999".
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Tab変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Only the admin page, and only in admin registration mode, is guarded. Every other
            // tab switches without a check.
            if (e.TabPage.Name == this.adminTab.Name &&
                Administorator.IsAdminRegMode)
            {
                CommonFunctions commonFunc = new CommonFunctions();
                // When no admin is registered yet, no login is offered. The user must accept a
                // restart or stay on the current tab.
                if (commonFunc.CheckAdminRegistered() == false)
                {
                    ButtonTextCustomizableMessageBox msg1 = new ButtonTextCustomizableMessageBox(null, null,
                        commonFunc.GetMessageFromMessage_ID("MCT_COM_YES_KT"), commonFunc.GetMessageFromMessage_ID("MCT_COM_NO_KT"));
                    if (msg1.Show(commonFunc.GetMessageFromMessage_ID("MCT_COM_SETCHGREBOOT2_MS"),
                        commonFunc.GetMessageFromMessage_ID("MCT_COM_INF_WT"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        // Declining cancels the tab change, so the previous page stays selected.
                        e.Cancel = true;
                    }
                    else
                    {
                        //再起動時にINIファイルへの書き込みが、競合しかねないので、フォームを閉じる際には、書き込み処理を排除する
                        closeState = 1;
                        //アプリケーション再起動は、この画面を閉じた後に Form1 が行う
                        this.Close();
                    }
                    // This return skips the login dialog whether the user accepted or declined.
                    return;
                }
                FrmLogin frmLogin = new FrmLogin();
                // The login dialog is modal. The tab change is allowed only if isLogined is true
                // after it closes.
                frmLogin.ShowDialog();
                if (frmLogin.isLogined == false)
                {
                    e.Cancel = true;
                }
                frmLogin.Dispose();
            }
        }

        /// <summary>
        /// デフォルト枚数の範囲チェック
        /// </summary>
        private void ValidateCopiesRange()
        {
            // When the box is not empty, the text is clamped to 1–20 and the +/- buttons are
            // enabled to match. When it is empty, it is set to "5".
            ushort inputValue;
            if (this.copiesTextBox.Text != "")
            {
                // On a failed parse, TryParse sets inputValue to 0, which is then clamped to 1.
                // For example, "0" becomes "1" and the − button is disabled.
                ushort.TryParse(this.copiesTextBox.Text, out inputValue);
                if (inputValue <= 1)
                {
                    inputValue = 1;
                    // Focus moves to the other button before this one is disabled, so focus does
                    // not stay on a disabled control. The same order is used in each branch below.
                    this.copiesButtonUp.Focus();
                    this.copiesButtonDown.Enabled = false;
                    this.copiesButtonUp.Enabled = true;
                }
                else if (inputValue >= 20)
                {
                    // For example, "25" becomes "20" and the + button is disabled.
                    inputValue = 20;
                    this.copiesButtonDown.Focus();
                    this.copiesButtonDown.Enabled = true;
                    this.copiesButtonUp.Enabled = false;
                }
                else
                {
                    this.copiesButtonDown.Enabled = true;
                    this.copiesButtonUp.Enabled = true;
                }

                // Rewriting the text also normalizes it, for example "07" becomes "7".
                this.copiesTextBox.Text = inputValue.ToString();
            }
            else
            {
                // An empty box becomes 5, which lies inside 1–20, so both buttons stay enabled.
                this.copiesTextBox.Text = "5";
                this.copiesButtonUp.Enabled = true;
                this.copiesButtonDown.Enabled = true;
            }
        }

        /// <summary>
        /// デフォルト枚数の＋ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonUp_Click(object sender, EventArgs e)
        {
            // Relies on the box holding a valid number, which the validation and the other button
            // keep true. For example, 19 becomes 20, which disables + and moves focus to −.
            ushort inputValue = ushort.Parse(this.copiesTextBox.Text);
            inputValue++;

            if (inputValue >= 20)
            {
                inputValue = 20;
                this.copiesButtonDown.Focus();
                this.copiesButtonDown.Enabled = true;
                this.copiesButtonUp.Enabled = false;
            }
            else
            {
                this.copiesButtonDown.Enabled = true;
                this.copiesButtonUp.Enabled = true;
            }

            this.copiesTextBox.Text = inputValue.ToString();
        }

        /// <summary>
        /// デフォルト枚数のー ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDown_Click(object sender, EventArgs e)
        {
            // Mirrors ButtonUp_Click. For example, 2 becomes 1, which disables − and moves focus
            // to +.
            ushort inputValue = ushort.Parse(this.copiesTextBox.Text);
            inputValue--;

            if (inputValue <= 1)
            {
                inputValue = 1;
                this.copiesButtonUp.Focus();
                this.copiesButtonDown.Enabled = false;
                this.copiesButtonUp.Enabled = true;
            }
            else
            {
                this.copiesButtonDown.Enabled = true;
                this.copiesButtonUp.Enabled = true;
            }

            this.copiesTextBox.Text = inputValue.ToString();
        }

        /// <summary>
        /// デフォルト枚数の数値チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopiesTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力された文字が数値以外であった場合、イベントをキャンセルすする
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                // Backspaceキー以外の入力をキャンセルする
                if (e.KeyChar != 0x08)
                {
                    // Enter ('\r') is not a digit, so it is also marked handled here, which stops
                    // the box from processing it, before it triggers the range check below.
                    e.Handled = true;
                }
            }
            if (e.KeyChar == '\r')
            {
                // Lets Enter clamp the value right away, without waiting for focus to leave the
                // box.
                ValidateCopiesRange();
            }
        }

        /// <summary>
        /// 枚数ラベルでエンターキーを押下した場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelinfoQuickAdjust_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// フォーカスが外れた場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copiesTextBox_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the box, including when OK is clicked. e.Cancel is never set,
            // so the value is corrected rather than holding focus in the box.
            ValidateCopiesRange();
        }
    }
}
