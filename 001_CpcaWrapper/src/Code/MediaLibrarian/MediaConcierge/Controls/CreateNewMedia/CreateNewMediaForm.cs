/*
 * Part of the new-media form: it lets the user open an adjustment editor for the item selected in
 * the adjustment grid, filter and sort that grid, keep the chosen row in focus, enable or disable
 * the envelope-flap picker, owner-draw two picture combo boxes, restrict typed characters in the
 * size and weight fields, and open the favorite-group editor. The grid handlers share the stored
 * selection index dataGridView1SelectedRowIndex, the filter array adjFilterArray and the sort
 * state sortOrder, lastSortColumn and sortString. Every filter or sort reloads dataGridView1 from
 * the table dt, so rows can move. For that reason, callers read the selected item's text before
 * reloading. Afterwards they pass it to SetForcusSelectedAdjustRow, which finds the row again by
 * text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
 using System.Linq ;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data.SqlClient;

namespace MediaConcierge
{
    /// <summary>
    /// フォームクラス
    /// </summary>
    public partial class CreateNewMediaForm : Form
    {
        /// <summary>
        /// Opens the editor dialog that matches the item in column 0 of the stored selected row.
        /// Each block compares that cell's text with a localized message and reuses its form field
        /// or creates a new one when the field is null or disposed. It shows the form modally only
        /// when it is not already visible, then disposes it. Several items share
        /// frmAdjTransLongSheet or frmAdjPatternF with a different ADJ_PARAM. Because the form is
        /// disposed after each display, the next matching click builds a new instance with the
        /// correct parameter. The blocks are independent ifs, not else-ifs, so the cell text is
        /// checked again for each one.
        /// </summary>
        private void ShowClickedAdjustEditDialog() {
            var commonFunc = new CommonFunctions();
            var mediaListViewModel = new MediaListViewModel();

            // 用紙送り条件
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_ADJFANLV_TX"))
            {
                // A disposed form cannot be shown again, so IsDisposed counts the same as null and
                // leads to a new instance.
                if (this.frmPickUpAir == null || this.frmPickUpAir.IsDisposed)
                {
                    this.frmPickUpAir = new FrmAdjPickUpAir(createMedia, trayID, formOpenStatus);
                }
                if (!this.frmPickUpAir.Visible)
                {
                    // ShowDialog blocks until the editor closes, so the refresh at the end of the
                    // method runs only after the edit is done.
                    this.frmPickUpAir.ShowDialog(this);
                    // Disposing after the modal close makes the next double-click build the dialog
                    // from the current createMedia and trayID again.
                    this.frmPickUpAir.Dispose();
                }
            }

            // 画像位置
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_ADJIMGT_TX"))
            {
                if (this.frmAdjImgPosition == null || this.frmAdjImgPosition.IsDisposed)
                {
                    this.frmAdjImgPosition = new FrmAdjImgPosition(createMedia, trayID, formOpenStatus);
                }
                if (!this.frmAdjImgPosition.Visible)
                {
                    this.frmAdjImgPosition.ShowDialog(this);
                    this.frmAdjImgPosition.Dispose();
                }
            }

            // 第2搬送調整
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_SECTRANSVL_TX"))
            {
                if (this.frmAdj2ndTransV == null || this.frmAdj2ndTransV.IsDisposed)
                {
                    this.frmAdj2ndTransV = new FrmAdj2ndTransV(createMedia, trayID, formOpenStatus);
                }
                if (!this.frmAdj2ndTransV.Visible)
                {
                    this.frmAdj2ndTransV.ShowDialog(this);
                    this.frmAdj2ndTransV.Dispose();
                }
            }

            // カールカレクタ
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_CURLCRRLV_TX"))
            {
                if (this.frmAdjCurl == null || this.frmAdjCurl.IsDisposed)
                {
                    this.frmAdjCurl = new FrmAdjCurl(createMedia, trayID, formOpenStatus);
                }
                if (!this.frmAdjCurl.Visible)
                {
                    this.frmAdjCurl.ShowDialog(this);
                    this.frmAdjCurl.Dispose();
                }
            }

            // 光沢度
            if ((this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_ADJGLOSFB_TX")) ||
                 (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_PAPGROSS_TX")) )
            {
                // Both of the messages compared above lead to the same gloss editor.
                if (this.frmAdjGross == null || this.frmAdjGross.IsDisposed)
                {
                    this.frmAdjGross = new FrmAdjGross(createMedia, trayID, formOpenStatus);
                }
                if (!this.frmAdjGross.Visible)
                {
                    this.frmAdjGross.ShowDialog(this);
                    this.frmAdjGross.Dispose();
                }
            }

            // SDストッパポジション調整
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_ADJSDSTSET_TX"))
            {
                if (this.frmAdjFoldPosition == null || this.frmAdjFoldPosition.IsDisposed)
                {
                    // Unlike most editors here, this one takes trayID first and no formOpenStatus.
                    this.frmAdjFoldPosition = new FrmAdjFoldPosition(trayID, createMedia);
                }
                if (!this.frmAdjFoldPosition.Visible)
                {
                    // The using block also disposes the form when ShowDialog throws, so the field
                    // is never left holding a live hidden instance.
                    using (this.frmAdjFoldPosition)
                    {
                        this.frmAdjFoldPosition.ShowDialog(this);
                        this.frmAdjFoldPosition.Dispose();
                    }
                }
            }

            // コ－画像狭い端面トナ－定着不良(端画のみ)
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_COCRTENDTNR_TX"))
            {
                if (this.frmAdjEndToner == null || this.frmAdjEndToner.IsDisposed)
                {
                    this.frmAdjEndToner = new FrmAdjEndToner(createMedia, trayID, formOpenStatus);
                }
                if (!this.frmAdjEndToner.Visible)
                {
                    this.frmAdjEndToner.ShowDialog(this);
                    this.frmAdjEndToner.Dispose();
                }
            }

            // 転写ベルト速度調整（表面の場合、TCRからPPRに変更するとMCT_COM_PPRCONVBF_TXに更新)
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_PPRCONVBF_TX"))
            {
                // iPC10K、iPC10010のみ表示
                if (commonFunc.getDeviceName() == "iPC10K" || commonFunc.getDeviceName() == "iPC10010")
                {
                    // This editor opens only when the device-name check above matches one of its
                    // two names; on any other device the double-click does nothing for this item.
                    if (this.frmAdjTransLongSheet == null || this.frmAdjTransLongSheet.IsDisposed)
                    {
                        this.frmAdjTransLongSheet = new FrmAdjTransLongSheet(trayID, createMedia, MediaParamConst.ADJ_PARAM.L_TRANS_BELT_SPD);
                    }
                    if (!this.frmAdjTransLongSheet.Visible)
                    {
                        this.frmAdjTransLongSheet.ShowDialog(this);
                        this.frmAdjTransLongSheet.Dispose();
                    }
                }
            }

            // 定着FIXING1速度調整（表面の場合、TCRからPPRに変更するとMCT_COM_PPRCONVFFA_TXに更新)
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_PPRCONVFFA_TX"))
            {
                if (this.frmAdjTransLongSheet == null || this.frmAdjTransLongSheet.IsDisposed)
                {
                    // This reuses the field of the previous block with another ADJ_PARAM. The
                    // parameter is fixed only at construction, which works because the form was
                    // disposed after its last display.
                    this.frmAdjTransLongSheet = new FrmAdjTransLongSheet(trayID, createMedia, MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD);
                }
                if (!this.frmAdjTransLongSheet.Visible)
                {
                    this.frmAdjTransLongSheet.ShowDialog(this);
                    this.frmAdjTransLongSheet.Dispose();
                }
            }

            // タンデム速度調整
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_TNDMPAP_TX"))
            {
                if (this.frmAdjTransLongSheet == null || this.frmAdjTransLongSheet.IsDisposed)
                {
                    this.frmAdjTransLongSheet = new FrmAdjTransLongSheet(trayID, createMedia, MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD);
                }
                if (!this.frmAdjTransLongSheet.Visible)
                {
                    this.frmAdjTransLongSheet.ShowDialog(this);
                    this.frmAdjTransLongSheet.Dispose();
                }
            }

            // 定着FIXING2速度調整
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_PPRCONVSFA_TX"))
            {
                if (this.frmAdjTransLongSheet == null || this.frmAdjTransLongSheet.IsDisposed)
                {
                    this.frmAdjTransLongSheet = new FrmAdjTransLongSheet(trayID, createMedia, MediaParamConst.ADJ_PARAM.L_FIX2_MOTOR_SPD);
                }
                if (!this.frmAdjTransLongSheet.Visible)
                {
                    this.frmAdjTransLongSheet.ShowDialog(this);
                    this.frmAdjTransLongSheet.Dispose();
                }
            }

            // バイパス調整
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_PPRCONVBA_TX"))
            {
                if (this.frmAdjTransLongSheet == null || this.frmAdjTransLongSheet.IsDisposed)
                {
                    this.frmAdjTransLongSheet = new FrmAdjTransLongSheet(trayID, createMedia, MediaParamConst.ADJ_PARAM.L_BYPASS_MOTOR_SPD);
                }
                if (!this.frmAdjTransLongSheet.Visible)
                {
                    this.frmAdjTransLongSheet.ShowDialog(this);
                    this.frmAdjTransLongSheet.Dispose();
                }
            }

            // 搬出アクチュエ速度調整
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_PPRCONVIOA_TX") ) 
            {
                // iPC10K、iPC10010のみ表示
                if (commonFunc.getDeviceName() == "iPC10K" || commonFunc.getDeviceName() == "iPC10010")
                {
                    // Like the transfer-belt item, this editor opens only for the two device names
                    // checked above.
                    if (this.frmAdjTransLongSheet == null || this.frmAdjTransLongSheet.IsDisposed)
                    {
                        this.frmAdjTransLongSheet = new FrmAdjTransLongSheet(trayID, createMedia, MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD);
                    }
                    if (!this.frmAdjTransLongSheet.Visible)
                    {
                        this.frmAdjTransLongSheet.ShowDialog(this);
                        this.frmAdjTransLongSheet.Dispose();
                    }
                }
            }

            // 用紙カール調整開始
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_ADJPAPERCURV_TX"))
            {
                // The frmAdjPatternF field is shared by six items. Each one creates a fresh
                // instance with its own ADJ_PARAM after the previous instance was disposed.
                if (this.frmAdjPatternF == null || this.frmAdjPatternF.IsDisposed)
                {
                    // 用紙カール調整開始ならループ盤追加
                    this.frmAdjPatternF = new FrmAdjPatternF(trayID, createMedia, MediaParamConst.ADJ_PARAM.LOOP);
                }
                if (!this.frmAdjPatternF.Visible)
                {
                    this.frmAdjPatternF.ShowDialog(this);
                    this.frmAdjPatternF.Dispose();
                }
            }

            // 搬送速度調整
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_ADJFIXSPD_TX"))
            {
                if (this.frmAdjPatternF == null || this.frmAdjPatternF.IsDisposed)
                {
                    // 搬送速度調整ならループ盤追加
                    this.frmAdjPatternF = new FrmAdjPatternF(trayID, createMedia, MediaParamConst.ADJ_PARAM.FIX_SPEED);
                }
                if (!this.frmAdjPatternF.Visible)
                {
                    this.frmAdjPatternF.ShowDialog(this);
                    this.frmAdjPatternF.Dispose();
                }
            }

            // 搬送圧調整
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_ADJFIXPRS_TX"))
            {
                if (this.frmAdjPatternF == null || this.frmAdjPatternF.IsDisposed)
                {
                    // 搬送圧調整ならループ盤追加
                    this.frmAdjPatternF = new FrmAdjPatternF(trayID, createMedia, MediaParamConst.ADJ_PARAM.FIX_PRESSURE);
                }
                if (!this.frmAdjPatternF.Visible)
                {
                    this.frmAdjPatternF.ShowDialog(this);
                    this.frmAdjPatternF.Dispose();
                }
            }

            // 転写バイアス調整追加（用紙種変更追加）
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_ANTISTATICB_TX"))
            {
                if (this.frmAdjTransferBias == null || this.frmAdjTransferBias.IsDisposed)
                {
                    this.frmAdjTransferBias = new FrmAdjTransferBias(createMedia, trayID, formOpenStatus);
                }
                if (!this.frmAdjTransferBias.Visible)
                {
                    this.frmAdjTransferBias.ShowDialog(this);
                    this.frmAdjTransferBias.Dispose();
                }
            }

            // 両面登録時間調整追加
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_USYRJADJINTV_TX"))
            {
                if (this.frmAdjPatternF == null || this.frmAdjPatternF.IsDisposed)
                {
                    this.frmAdjPatternF = new FrmAdjPatternF(trayID, createMedia, MediaParamConst.ADJ_PARAM.FRONT_BACK_REGIST_INTERVAL);
                }
                if (!this.frmAdjPatternF.Visible)
                {
                    this.frmAdjPatternF.ShowDialog(this);
                    this.frmAdjPatternF.Dispose();
                }
            }

            // 裏面位置補正値調整追加
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_FRBKADJOFST_TX"))
            {
                if (this.frmAdjPatternF == null || this.frmAdjPatternF.IsDisposed)
                {
                    this.frmAdjPatternF = new FrmAdjPatternF(trayID, createMedia, MediaParamConst.ADJ_PARAM.REG_ADJ_VMAG);
                }
                if (!this.frmAdjPatternF.Visible)
                {
                    this.frmAdjPatternF.ShowDialog(this);
                    this.frmAdjPatternF.Dispose();
                }
            }

            // しわ測定追加
            if (this.dataGridView1[0, dataGridView1SelectedRowIndex].Value.ToString() == commonFunc.GetMessageFromMessage_ID("MCT_COM_WINKLEMEASURE_TX"))
            {
                if (this.frmAdjPatternF == null || this.frmAdjPatternF.IsDisposed)
                {
                    this.frmAdjPatternF = new FrmAdjPatternF(trayID, createMedia, MediaParamConst.ADJ_PARAM.CREASE);
                }
                if (!this.frmAdjPatternF.Visible)
                {
                    this.frmAdjPatternF.ShowDialog(this);
                    this.frmAdjPatternF.Dispose();
                }
            }

            // The item text is read after the dialogs close. SetForcusSelectedAdjustRow can then
            // reselect the same item by its text, even if the refresh changes the rows.
            string selectName = this.dataGridView1.Rows[dataGridView1SelectedRowIndex].Cells[0].Value.ToString();            
            // The refresh runs after every call, even when no block above matched, so the
            // parameter panel, tab info, focus and column widths are redrawn each time.
            SetMediaAdjParamGroupBox();
            SetMediaLibType2TabInfo(createMedia);
            SetForcusSelectedAdjustRow(selectName);
            setDataGridViewColumnsWidth();
        }

        /// <summary>
        /// セルダブルクリック（フィルター、ソートした選択行の調整項目の編集）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the column header was double-clicked; that case is ignored so
            // sorting by header does not also open an editor.
            if (e.RowIndex != -1)
            {
                // 新規作成時の場合もしくは閲覧のみ権限の場合
                if (this.formOpenStatus == FormOpenStatus.FROMNEWMEDIA || 
                    this.formOpenStatus == FormOpenStatus.FROMNEWPREPRINT ||
                    Setting.AuthMode == 3)
                {
                    // Double-clicks are ignored while creating new media or new preprint, or when
                    // Setting.AuthMode equals 3. Only the log entry is written.
                    SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CreateNewForm：新規作成時のセルダブルクリック");
                    return;
                }

                // The dialog uses dataGridView1SelectedRowIndex, not e.RowIndex, so the stored
                // index must already point at the clicked row.
                ShowClickedAdjustEditDialog();
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CreateNewForm：新規作成以外のセルダブルクリック");
            }
        }
        /// <summary>
        /// セルクリック時に選択したセルの情報を取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indexes come from clicks on row or column headers. Returning leaves the
            // previously stored cell unchanged.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // These two fields only record the second grid's last clicked cell; nothing else
            // happens on click.
            dataGridView2SelectedRowIndex = e.RowIndex;
            dataGridView2SelectedColumnIndex = e.ColumnIndex;
        }

        /// <summary>
        /// 単位系に応じたデバイス最大/最小値を取得
        /// </summary>
        /// <param name="inchMmID"></param>
        /// <param name="isMm"></param>
        /// <returns></returns>
        private string GetDeviceRange(string inchMmID, bool isMm)
        {
            // Returns a range text such as "(min-max)" for the width or height field. The ID
            // "MCT_COM_LENGTHY_IT" selects the Width getters and any other ID selects the Height
            // getters. The isMm flag picks the millimetre getters, formatted to one decimal, or
            // the inch getters, formatted with the default format.
            string maxValue;
            if (isMm)
            {
                if (inchMmID == "MCT_COM_LENGTHY_IT")
                    maxValue = string.Format("({0:F1}-{1:F1})", EngineInfo.GetSupportedMinWidthMm(), EngineInfo.GetSupportedMaxWidthMm());
                else
                    maxValue = string.Format("({0:F1}-{1:F1})", EngineInfo.GetSupportedMinHeightMm(), EngineInfo.GetSupportedMaxHeightMm());
            }
            else
            {
                if (inchMmID == "MCT_COM_LENGTHY_IT")
                    maxValue = string.Format("({0}-{1})", EngineInfo.GetSupportedMinWidthInch(), EngineInfo.GetSupportedMaxWidthInch());
                else
                    maxValue = string.Format("({0}-{1})", EngineInfo.GetSupportedMinHeightInch(), EngineInfo.GetSupportedMaxHeightInch());
            }
            //カルチャ情報から小数点記号を取得
            System.Globalization.NumberFormatInfo formatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

           // The format string always writes '.', and the replace swaps it for the culture's
           // separator. For example, "(100.0-330.2)" becomes "(100,0-330,2)" under a culture that
           // uses a comma. The final ToString returns the same string.
           return maxValue.Replace(".", formatInfo.NumberDecimalSeparator).ToString();
        }

        /// <summary>
        /// 調整項目ボタンを押したときに選択された内容の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //ソート自体のボタンが押されたのではなく。
            //調整項目によるソートの際はここを通る。
            //このif文を通ると、dataGrideViewのフィルター、ソート処理が動かないので注意。
            if (this.adjFilterArray == null){
                // A null filter array means the filter is not ready yet. Returning early here
                // skips filtering, refocusing and column sizing completely.
                return;
            }
            // The selected item's text is saved before filtering, because mediaFilterSearchSort
            // reloads the rows and the stored index may then point at a different item.
            string selectedItem =dataGridView1.Rows[dataGridView1SelectedRowIndex].Cells[0].Value.ToString();
            FilterAdjustGroup();
            SetForcusSelectedAdjustRow(selectedItem);
            setDataGridViewColumnsWidth();
        }

        /// <summary>
        /// 絞込み共通処理
        /// </summary>
        private void FilterAdjustGroup()
        {
            // Index 3 of adjFilterArray carries the adjustment-group filter. An empty string is
            // written when the localized "all" entry is chosen, so no group restriction is
            // applied.
            CommonFunctions cf = new CommonFunctions();
            if (this.comboBox1.SelectedItem.ToString() == cf.GetMessageFromMessage_ID("MCT_COM_GPDISPALL_TX"))  //すべて
            {
                this.adjFilterArray[3] = "";
            }
            else
            {
                this.adjFilterArray[3] = this.comboBox1.SelectedItem.ToString();
            }
            MediaListDataTableManagement MLdataTableManagement = new MediaListDataTableManagement();
            // This call passes an empty search text, an empty sort column and sort order 0, so it
            // filters only and leaves the rows unsorted.
            MLdataTableManagement.mediaFilterSearchSort(this.dataGridView1, dt, this.adjFilterArray, "", "", 0);
        }

        /// <summary>
        /// 調整項目dataGridView1キー押下時のアクション調整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            //カーソルキーの上下がおされたら、上、下の項目を選んだと判断して表示を更新
            if ((e.KeyCode == Keys.Down) ||
                (e.KeyCode == Keys.Up))
            {
                //下がおされた
                if ((e.KeyCode == Keys.Down) &&
                    dataGridView1SelectedRowIndex < (this.dataGridView1.RowCount - 1))
                {
                    // The index is kept within 0 to RowCount-1. For example, with 5 rows and index
                    // 4, Down leaves it at 4.
                    dataGridView1SelectedRowIndex += 1;
                }
                //上がおされた。
                if ((e.KeyCode == Keys.Up) &&
                    dataGridView1SelectedRowIndex > 0)
                {
                    dataGridView1SelectedRowIndex -= 1;
                }
                // The key is not marked handled, so the grid also moves its current cell. The
                // panel is refreshed from the index updated above.
                SetMediaAdjParamGroupBox();
            }
            //buttonが左右に移動しないようにする
            if ((e.KeyCode == Keys.Right) ||
               (e.KeyCode == Keys.Left))
            {
                // Left and Right are marked handled so the grid does not move between columns.
                e.Handled = true; //キーイベントをここで終了させる
            }
            //EnterKeyを押した際決定ボタンがos側の動作で押されないように対策
            if (e.KeyCode == Keys.Return)
            {
                // Enter is marked handled before the permission check, so it never reaches the
                // grid or the form's default button, even when editing is not allowed.
                e.Handled = true;  //キーイベントをここで終了させる

                //閲覧権限で開いているときは編集ダイアログは開けない。
                if (this.formOpenStatus == FormOpenStatus.FROMNEWMEDIA ||
                    this.formOpenStatus == FormOpenStatus.FROMNEWPREPRINT ||
                    Setting.AuthMode == 3)
                {
                    return;
                }
                // Opening the editor by keyboard also requires editButton to be enabled, which
                // double-click does not check.
                if (this.editButton.Enabled == true)
                {
                    this.ShowClickedAdjustEditDialog();
                }
            }
        }

        /// <summary>
        /// ヘッダークリックで昇順、降順にソートする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 自動ソートを無効にする
            dataGridView1.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
            // Switching to Programmatic sort mode stops the grid's own sorting, so this handler
            // fully controls the order.
            CommonFunctions cf = new CommonFunctions();

            //選択したヘッダーが違う場合は昇順降順の初期化
            if (this.lastSortColumn != e.ColumnIndex)
            {
                // Clicking a different header resets the cycle. The switch below then moves it to
                // 1, so the first click on a new column always sorts ascending.
                this.sortOrder = 0;
                this.lastSortColumn = e.ColumnIndex;
            }

            //ソートする行
            this.sortString = this.dataGridView1.Columns[e.ColumnIndex].HeaderText;
            //選択している調整項目を保存
            string selectedPageID = dataGridView1.Rows[dataGridView1SelectedRowIndex].Cells[0].Value.ToString();
            //昇順、降順、ソートなしの切り替え
            switch (this.sortOrder)
            {
                //昇順
                case 0:
                    // Repeated clicks on one column cycle sortOrder 0→1→2→0. On the step back to
                    // 0, sortString is cleared, so mediaFilterSearchSort gets no sort column and
                    // the rows return unsorted.
                    this.sortOrder = 1; break;
                //降順
                case 1:
                    this.sortOrder = 2; break;
                //初期値
                case 2:
                    this.sortOrder = 0;
                    this.sortString = ""; break;
            }
            //フィルター用配列
            var adjFilterArray = new object[100];
            //調整項目がすべて以外の時は、調整項目で絞込みを行う
            if (this.comboBox1.SelectedIndex != -1 && this.comboBox1.SelectedIndex != 0) {
                // This local array hides the field with the same name and is rebuilt for each
                // click. Index 0 of comboBox1 is treated as no group filter here, and -1 as
                // nothing selected.
                adjFilterArray[3] = this.comboBox1.SelectedItem.ToString();
            }
            MediaListDataTableManagement MLdataTableManagement = new MediaListDataTableManagement();
            // This reloads the grid with the group filter and the current sort. The field
            // this.adjFilterArray is not changed.
            MLdataTableManagement.mediaFilterSearchSort(this.dataGridView1, dt, adjFilterArray, "", sortString, sortOrder);
            SetForcusSelectedAdjustRow(selectedPageID);
        }

        /// <summary>
        /// 選択中の行が変更した時の処理
        /// </summary>
        /// <param name="selectedAdjust"></param>
        public void SetForcusSelectedAdjustRow(string selectedAdjust)
        {
            //フォーカスを選択した行にあわせる
            CommonFunctions commonFunc = new CommonFunctions();
            try
            {
                // The column is looked up by its localized header text. A missing column, a cell
                // value that is not a string, or no match all throw an exception, and every one of
                // these is handled by the catch below.
                DataGridViewRow[] targetRow =
                    (from x in dataGridView1.Rows.Cast<DataGridViewRow>()
                     where (string)x.Cells[commonFunc.GetMessageFromMessage_ID("MCT_COM_ADJFUNC_TL")].Value == selectedAdjust
                     select x).ToArray();
                // If several rows have the same text, the first one gets focus. Setting
                // CurrentCell also scrolls the row into view.
                this.dataGridView1.CurrentCell = dataGridView1[0, targetRow[0].Index];
                dataGridView1SelectedRowIndex = targetRow[0].Index;
                this.SetMediaAdjParamGroupBox();
            }
            catch (Exception e)
            {
                // The fallback selects row 0, or clears the current cell when the grid is empty.
                // The stored index then never points past the rows.
                if (this.dataGridView1.RowCount == 0)
                {
                    dataGridView1.CurrentCell = null;
                }
                else
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1[0, 0];
                    dataGridView1SelectedRowIndex = 0;
                    this.SetMediaAdjParamGroupBox();
                }
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "SetForcusSelectedAdjustRow:" + e.Message);
                Console.WriteLine(e.Message);
            }
        }

        private void setDataGridViewColumnsWidth()
        {
            // The grid's vertical scroll bar is not public, so it is read through reflection to
            // find out whether it takes space from the columns.
            System.Reflection.PropertyInfo pi = dataGridView1.GetType().GetProperty("VerticalScrollBar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            ScrollBar vScrollBar = pi.GetValue(dataGridView1, null) as VScrollBar;
            if (vScrollBar.Visible)
            {
                // Columns 0, 1 and 3 get 2/4, 1/4 and 1/4 of the grid width; column 2 is not
                // resized. With a width of 800 and the scroll bar showing, they are 395, 195 and
                // 195, giving up 5 each for the bar.
                dataGridView1.Columns[0].Width = dataGridView1.Size.Width / 4 * 2 - 5;
                dataGridView1.Columns[1].Width = dataGridView1.Size.Width / 4 - 5;
                dataGridView1.Columns[3].Width = dataGridView1.Size.Width / 4 - 5;
            }
            else
            {
                // Integer division rounds down, so for a width of 803 the columns are 400, 200 and
                // 200 and 3 pixels are left over.
                dataGridView1.Columns[0].Width = dataGridView1.Size.Width / 4 * 2;
                dataGridView1.Columns[1].Width = dataGridView1.Size.Width / 4;
                dataGridView1.Columns[3].Width = dataGridView1.Size.Width / 4;
            }
        }
        /// <summary>
        /// Write-only switch for the custom paper size inputs, their labels and unit and range
        /// labels, and the unit radio buttons.
        /// </summary>
        public bool CustomSizeControlsEnabled
        {
            set
            {
                this.widthTextBox.Enabled = value;
                this.lengthTextBox.Enabled = value;
                this.inchRadioButton.Enabled = value;
                this.mmRadioButton.Enabled = value;
                this.paperWidthLabel.Enabled = value;
                this.paperLengthLabel.Enabled = value;
                this.paperWidthUnitLabel.Enabled = value;
                this.paperHeightUnitLabel.Enabled = value;
                this.paperWidthUnitRangeLabel.Enabled = value;
                this.paperHeightUnitRangeLabel.Enabled = value;

                // Both radio buttons receive the same Checked value, with inch assigned last.
                this.mmRadioButton.Checked = value;
                this.inchRadioButton.Checked = value;
            }
        }
        /// <summary>
        /// Owner-draw handler for the flap combo box: it draws a picture from resources at the left
        /// edge, then the item text 8 pixels to the right of the picture and 3 pixels down.
        /// </summary>
        private void envelopComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Indexが負値の際は描画しない
            if (e.Index == -1)
            {
                // Index -1 is raised when there is no selection, for example after
                // envelopComboboxOff. Then nothing is drawn.
                return;
            }
            CommonFunctions cf = new CommonFunctions();
            // The text font comes from getFormFont and is based on the default control font, not
            // on the combo box's own Font.
            Font comboFont = cf.getFormFont(Control.DefaultFont);

            switch (e.Index)    //封筒（フラップの長さ・向き）
            {
                case 0: //60mm
                    e.DrawBackground();
                    e.Graphics.DrawImage(MediaConcierge.Properties.Resources.Flap1, e.Bounds.X, e.Bounds.Y);
                    e.Graphics.DrawString(envelopComboBox.Items[e.Index].ToString(), comboFont, new SolidBrush(Color.Black), e.Bounds.X + 8 + Properties.Resources.Flap1.Width, e.Bounds.Y + 3);
                    break;
                case 1: //30mm
                    e.DrawBackground();
                    e.Graphics.DrawImage(MediaConcierge.Properties.Resources.Flap5, e.Bounds.X, e.Bounds.Y);
                    e.Graphics.DrawString(envelopComboBox.Items[e.Index].ToString(), comboFont, new SolidBrush(Color.Black), e.Bounds.X + 8 + Properties.Resources.Flap2.Width, e.Bounds.Y + 3);
                    break;
                case 2: //46mm
                    e.DrawBackground();
                    e.Graphics.DrawImage(MediaConcierge.Properties.Resources.Flap3, e.Bounds.X, e.Bounds.Y);
                    e.Graphics.DrawString(envelopComboBox.Items[e.Index].ToString(), comboFont, new SolidBrush(Color.Black), e.Bounds.X + 8 + Properties.Resources.Flap3.Width, e.Bounds.Y + 3);
                    break;
                case 3: //15mm
                    e.DrawBackground();
                    e.Graphics.DrawImage(MediaConcierge.Properties.Resources.Flap4, e.Bounds.X, e.Bounds.Y);
                    e.Graphics.DrawString(envelopComboBox.Items[e.Index].ToString(), comboFont, new SolidBrush(Color.Black), e.Bounds.X + 8 + Properties.Resources.Flap5.Width, e.Bounds.Y + 3);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// SelectedIndex -1 clears the selection, which leaves the draw handler with nothing to
        /// draw.
        /// </summary>
        private void envelopComboboxOff()
        {
            this.envelopComboBox.Enabled = false;
            this.envelopLabel.Enabled = false;
            this.envelopComboBox.SelectedIndex = -1;
        }
        /// <summary>
        /// Selecting index 0 always resets the flap choice to the first item when the picker
        /// becomes available.
        /// </summary>
        private void envelopComboboxOn()
        {
            this.envelopComboBox.Enabled = true;
            this.envelopLabel.Enabled = true;
            this.envelopComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Only the first group of three device names changes the flap picker. There it is enabled
        /// only when surface, size and shape all match their localized values, and disabled and
        /// cleared otherwise. The two names in the next branch leave the picker as it is, and any
        /// other device only writes to the console.
        /// </summary>
        private void checkEnvelopFlap()
        {
            CommonFunctions cf = new CommonFunctions();
            string deviceName = cf.getDeviceName();
            //iPC800,iPC910 or iPV10Kの場合
            if (deviceName.Equals("iPC800") ||
                deviceName.Equals("iPC910") ||
                deviceName.Equals("iPV10K"))
            {
                // Returning while any of the three combos has no selection keeps the flap picker
                // in its current state instead of disabling it.
                if ((this.surfaceComboBox.SelectedItem == null) ||
                     (this.SizeComboBox.SelectedItem == null) ||
                     (this.shapeComboBox.SelectedItem == null))
                {
                    return;
                }
                //選択表面が「プレ白」かつ選択用紙サイズが「その他のサイズ」かつ
                //選択用紙が「封筒」であるとき
                if (this.surfaceComboBox.SelectedItem.Equals(cf.GetMessageFromMessage_ID("MCT_COM_PTFINE_TX")) &&
                     this.SizeComboBox.SelectedItem.Equals(cf.GetMessageFromMessage_ID("MCT_COM_IRRGSIZE_TX")) && 
                     this.shapeComboBox.SelectedItem.Equals(cf.GetMessageFromMessage_ID("MCT_COM_ENVELOPE_TX")))
                {
                    envelopComboboxOn();
                }
                else
                {
                    envelopComboboxOff();
                }
            }
            else if (deviceName.Equals("iPC10K") ||
                     deviceName.Equals("iPC10010"))
            {
                return;
            }
            else
            {
                Console.Write("Invalid device");
                return;
            }
        }

        /// <summary>
        /// 表面がプレ白、サイズがその他のサイズ、用紙がエンベロープに変化したかどうかを監視
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void surfaceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Called after every surface change so the flap picker follows the current surface,
            // size and shape.
            checkEnvelopFlap();
        }
        /// <summary>
        /// 表面がプレ白、サイズがその他のサイズ、用紙がエンベロープに変化したかどうかを監視
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Called after every shape change, the same way as the surface handler.
            checkEnvelopFlap();
        }

        /// <summary>
        /// お気に入り編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void favoriteEditButton_Click(object sender, EventArgs e)
        {
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FavoriteGoupEditForm 起動処理");

            // The editor is reused only while it is alive; after the dispose below, the next click
            // builds a new one.
            if (this.favoriteGroupEditForm == null || this.favoriteGroupEditForm.IsDisposed)
            {
                this.favoriteGroupEditForm = new MediaConcierge.FavoriteGoupEditForm();
            }

            if (!this.favoriteGroupEditForm.Visible)
            {
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FavoriteGoupEditForm 起動処理ボタン処理New");
                // Owner is set so the editor stays on top of this form. ShowDialog is then called
                // without an owner argument.
                this.favoriteGroupEditForm.Owner = this;
                //閉じた場合にはDisposeして、再度にしたら再生成ように対応
                using (this.favoriteGroupEditForm)
                {
                    this.favoriteGroupEditForm.ShowDialog();
                    this.favoriteGroupEditForm.Dispose();
                }
                SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "FavoriteGoupEditForm 起動処理ボタン処理Show");
            }
            else
            {
                // When the editor is already visible it is only brought to the front, but the
                // favorites are still reloaded below.
                this.favoriteGroupEditForm.Activate();
            }

            // These three refreshes run after every click, whether or not the editor was shown, so
            // the favorite data, icons and checks match the stored state.
            this.SetFavoriteInfo();     //更新されたお気に入り情報を取得
            SetFavoriteIcon();          //お気に入り登録アイコンを追加
            SetFavoriteCheck();         //保存された定型サイズの追加(登録)
        }

        /// <summary>
        /// 封筒の形式についてのツールチップ出力を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnvelopCombobox_MouseHover(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            // The tooltip is configured again on each hover. It appears at once, stays up to 10000
            // ms, waits 500 ms before it shows again and displays the localized flap message.
            this.toolTip_Envelop.IsBalloon = true;
            this.toolTip_Envelop.Active = true;
            this.toolTip_Envelop.AutoPopDelay = 10000;
            this.toolTip_Envelop.InitialDelay = 0;
            this.toolTip_Envelop.ReshowDelay = 500;
            this.toolTip_Envelop.ForeColor = Color.Black;
            this.toolTip_Envelop.BackColor = Color.White;
            this.toolTip_Envelop.SetToolTip(this.envelopComboBox, cf.GetMessageFromMessage_ID("MCT_COM_ENVFLAP_MS"));
        }

        /// <summary>
        /// Owner-draw handler for the sukime combo box. Item 0 is drawn as text only, and items 1
        /// and 2 as a direction picture plus text placed 8 pixels right of the picture.
        /// </summary>
        private void sukimeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Indexが負値の際は描画しない
            if (e.Index == -1)
            {
                return;
            }
            CommonFunctions cf = new CommonFunctions();
            Font comboFont = cf.getFormFont(Control.DefaultFont);

            switch (e.Index)    //スキメ（なし・H方向・V方向）
            {
                case 0: //なし
                    e.DrawBackground();
                    e.Graphics.DrawString(sukimeComboBox.Items[e.Index].ToString(), comboFont, new SolidBrush(Color.Black), e.Bounds.X, e.Bounds.Y + 3);
                    break;
                case 1: //H方向
                    e.DrawBackground();
                    e.Graphics.DrawImage(MediaConcierge.Properties.Resources.H_direction, e.Bounds.X, e.Bounds.Y);
                    e.Graphics.DrawString(sukimeComboBox.Items[e.Index].ToString(), comboFont, new SolidBrush(Color.Black), e.Bounds.X + 8 + Properties.Resources.H_direction.Width, e.Bounds.Y + 3);
                    break;
                case 2: //V方向
                    e.DrawBackground();
                    e.Graphics.DrawImage(MediaConcierge.Properties.Resources.V_direction, e.Bounds.X, e.Bounds.Y);
                    e.Graphics.DrawString(sukimeComboBox.Items[e.Index].ToString(), comboFont, new SolidBrush(Color.Black), e.Bounds.X + 8 + Properties.Resources.V_direction.Width, e.Bounds.Y + 3);
                    break;
                default:
                    break;
            }
        }

        ///<summary>
        ///用紙幅・用紙長のkeyPress時handle関数
        ///</summary>
        private void WidthLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力を許可するキーの条件
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                // Digits, '.', ',' and backspace (0x8) are allowed. Any other character is marked
                // handled so it never reaches the text box.
                if (e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != 0x8)
                {
                    e.Handled = true;
                }
            }
            TextBox targetTextBox = (TextBox)sender;
            // A separator is refused when the box is empty or already contains '.' or ','. For
            // example, "12" followed by '.' is accepted, while "12.5" followed by ',' is refused.
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                if (targetTextBox.Text == "")
                {
                    e.Handled = true;
                }
                if (targetTextBox.Text.Contains('.') || targetTextBox.Text.Contains(','))
                {
                    e.Handled = true;
                }
            }
        }

        ///<summary>
        ///用紙重量・用紙枚数のkeyPress時handle関数
        ///</summary>
        private void WeightLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 入力を許可するキーの条件
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                // Only digits and backspace are allowed, so these fields take whole numbers only.
                if (e.KeyChar != 0x8)
                {
                    e.Handled = true;
                }
            }
        }

        ///<summary>
        ///ラジオボタンのイベント関数
        ///</summary>
        private void MmButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 前処理ヘルプボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preprintHelp_Click(object sender, EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            // The help page is given as a relative path, and ShowHelp decides where it is opened.
            cf.ShowHelp("mlh_pp\\contents\\index.html");
        }
        /// <summary>
        /// 使用するリソースに対し、クリーンアップ
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true。アンマネージド リソースだけが破棄される場合 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created non-control components, such as the tooltip.
            // It is released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form's window and its child controls.
            base.Dispose(disposing);
        }
    }
}
