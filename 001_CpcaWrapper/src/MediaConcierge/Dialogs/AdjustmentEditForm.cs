/*
 * Shows the paper adjustment items for one medium as a grid of item name, adjusted or not-adjusted
 * status, and group, and opens the matching adjustment dialog for the selected row.
 * CreateAdjustItems builds the item list once, based on the device name that CommonFunctions
 * reports. Each item holds lambdas that capture the medium, the tray and the caller code.
 * SetAdjustList turns that list into rows and stores each item in its row's Tag.
 * ShowSelectedAdjustDialog reads the item back from the Tag, shows its dialog modally, then
 * rebuilds the grid so the status column reflects any change. When the form closes, it asks
 * MainViewModel to send a view-update event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConcierge
{
    /// <summary>
    /// 用紙の調整項目一覧画面
    /// (選択した調整項目の調整画面を開く。Form2「その他の設定」、Form3「調整」から表示)
    /// </summary>
    public class AdjustmentEditForm : Form
    {
        /// <summary>
        /// 調整項目(名称のメッセージID、グループのメッセージID、未調整判定、調整画面の生成)
        /// </summary>
        private class AdjustItem
        {
            public string MessageID;
            public string GroupID;
            /// <summary>
            /// Called again on every rebuild of the grid rather than cached, so the status column
            /// follows whatever the dialog changed.
            /// </summary>
            public Func<bool> IsDefault;
            /// <summary>
            /// Returns a new form on each call; ShowSelectedAdjustDialog disposes it after the
            /// modal dialog closes.
            /// </summary>
            public Func<Form> CreateDialog;
        }

        private Media dkMedia;          // 調整対象の用紙
        private byte dkID;              // 給紙段
        /// <summary>
        /// The XML doc above gives 4 for the Form2 caller and 6 for the Form3 caller; the value is
        /// passed unchanged to several dialogs.
        /// </summary>
        private int formOpenStatus;     // 呼び出し元
        /// <summary>
        /// Filled once by CreateAdjustItems; the order of the AddItem calls is the row order in the
        /// grid.
        /// </summary>
        private List<AdjustItem> adjustItems = new List<AdjustItem>();

        private System.ComponentModel.IContainer components = null;
        private Label mediaNameLabel;
        private DataGridView adjustListGridView;
        private Button editButton;
        private Button hintButton;
        private Button closeButton;

        /// <summary>
        /// 調整項目一覧画面
        /// </summary>
        /// <param name="DeckMedia">調整対象の用紙</param>
        /// <param name="trayID">給紙段(Form3からは0)</param>
        /// <param name="openStatus">呼び出し元(4:Form2 6:Form3)</param>
        public AdjustmentEditForm(Media DeckMedia, byte trayID, int openStatus)
        {
            dkMedia = DeckMedia;
            dkID = trayID;
            formOpenStatus = openStatus;

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "調整項目一覧画面表示");
            // Must run first, because initContName, CreateAdjustItems (which sets
            // hintButton.Visible) and SetAdjustList all use the controls it creates.
            InitializeComponent();
            initContName();
            CreateAdjustItems();
            SetAdjustList();
        }

        /// <summary>
        /// 機種ごとの調整項目を作成する(CreateNewMediaFormの調整項目一覧と同じ項目・画面)
        /// </summary>
        private void CreateAdjustItems()
        {
            CommonFunctions cf = new CommonFunctions();
            string deviceName = cf.getDeviceName();
            // True for two device names; it gates the long-sheet transport items and the hint
            // button.
            bool isIPC10K = (deviceName == "iPC10K" || deviceName == "iPC10010");
            // The lambdas below capture these locals, which are never reassigned, so every item
            // refers to the same medium, tray and caller code.
            Media m = dkMedia;
            byte tray = dkID;
            int st = formOpenStatus;

            // 画質
            const string IMGQUAL = "MCT_COM_IMGQUAL_TX";
            // Only the displayed name depends on CanAdjFineBlack; the default check and the dialog
            // are the same either way.
            AddItem(MediaParamConst.CanAdjFineBlack() ? "MCT_COM_ADJGLOSFB_TX" : "MCT_COM_PAPGROSS_TX", IMGQUAL,
                () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_GROSS), () => new FrmAdjGross(m, tray, st));
            AddItem("MCT_COM_SECTRANSVL_TX", IMGQUAL,
                () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_2ND_TRANS_VOLT), () => new FrmAdj2ndTransV(m, tray, st));
            AddItem("MCT_COM_COCRTENDTNR_TX", IMGQUAL,
                () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_END_TONNER), () => new FrmAdjEndToner(m, tray, st));
            // The anti-static transfer bias item is added for every device except iPC270.
            if (deviceName != "iPC270")
            {
                AddItem("MCT_COM_ANTISTATICB_TX", IMGQUAL,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_TRANSFER_BIAS), () => new FrmAdjTransferBias(m, tray, st));
            }
            if (deviceName == "iPC800" || deviceName == "iPC910" || deviceName == "iPV10K" || deviceName == "iPC270")
            {
                AddItem("MCT_COM_ADJPAPERCURV_TX", IMGQUAL,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_LOOP), () => new FrmAdjPatternF(tray, m, MediaParamConst.ADJ_PARAM.LOOP));
            }
            if (deviceName == "iPC800" || deviceName == "iPC910" || deviceName == "iPV10K")
            {
                AddItem("MCT_COM_ADJFIXPRS_TX", IMGQUAL,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FIX_PRESSURE), () => new FrmAdjPatternF(tray, m, MediaParamConst.ADJ_PARAM.FIX_PRESSURE));
                AddItem("MCT_COM_ADJFIXSPD_TX", IMGQUAL,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FIX_SPEED), () => new FrmAdjPatternF(tray, m, MediaParamConst.ADJ_PARAM.FIX_SPEED));
            }

            // 画像位置
            const string ADJIMGPST = "MCT_COM_ADJIMGPST_TX";
            AddItem("MCT_COM_ADJIMGT_TX", ADJIMGPST,
                () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_IMG_POSITION), () => new FrmAdjImgPosition(m, tray, st));
            // The front/back registration items appear only when the device matches and a sensing
            // unit is also connected.
            if (deviceName == "iPC10010" || deviceName == "iPC910" || deviceName == "iPV10K")
            {
                if (cf.CheckSensingUnitConnected())
                {
                    AddItem("MCT_COM_USYRJADJINTV_TX", ADJIMGPST,
                        () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FRONT_BACK_REGIST_INTERVAL), () => new FrmAdjPatternF(tray, m, MediaParamConst.ADJ_PARAM.FRONT_BACK_REGIST_INTERVAL));
                    AddItem("MCT_COM_FRBKADJOFST_TX", ADJIMGPST,
                        () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_REG_ADJ_VMAG), () => new FrmAdjPatternF(tray, m, MediaParamConst.ADJ_PARAM.REG_ADJ_VMAG));
                }
            }

            // 給紙・搬送
            const string ADJPACONV = "MCT_COM_ADJPACONV_TX";
            AddItem("MCT_COM_ADJFANLV_TX", ADJPACONV,
                () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_PICKUP_AIR), () => new FrmAdjPickUpAir(m, tray, st));
            // This block and the one at 219 are split around the iPC10010 tandem item. For
            // iPC10010 the rows therefore run fan, BF, FFA, tandem, SFA, BA, IOA.
            if (isIPC10K)
            {
                AddItem("MCT_COM_PPRCONVBF_TX", ADJPACONV,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_TRANS_BELT_SPD), () => new FrmAdjTransLongSheet(tray, m, MediaParamConst.ADJ_PARAM.L_TRANS_BELT_SPD));
                AddItem("MCT_COM_PPRCONVFFA_TX", ADJPACONV,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_FIX1_MOTOR_SPD), () => new FrmAdjTransLongSheet(tray, m, MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD));
            }
            if (deviceName == "iPC10010")
            {
                AddItem("MCT_COM_TNDMPAP_TX", ADJPACONV,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_TANDEM_MOTOR_SPD), () => new FrmAdjTransLongSheet(tray, m, MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD));
            }
            if (isIPC10K)
            {
                AddItem("MCT_COM_PPRCONVSFA_TX", ADJPACONV,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_FIX2_MOTOR_SPD), () => new FrmAdjTransLongSheet(tray, m, MediaParamConst.ADJ_PARAM.L_FIX2_MOTOR_SPD));
                AddItem("MCT_COM_PPRCONVBA_TX", ADJPACONV,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_BYPASS_MOTOR_SPD), () => new FrmAdjTransLongSheet(tray, m, MediaParamConst.ADJ_PARAM.L_BYPASS_MOTOR_SPD));
                AddItem("MCT_COM_PPRCONVIOA_TX", ADJPACONV,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_L_EXT_MOTOR_SPD), () => new FrmAdjTransLongSheet(tray, m, MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD));
            }
            if (deviceName == "iPV10K" || deviceName == "iPC270")
            {
                AddItem("MCT_COM_WINKLEMEASURE_TX", ADJPACONV,
                    () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_CREASE), () => new FrmAdjPatternF(tray, m, MediaParamConst.ADJ_PARAM.CREASE));
            }

            // カール
            AddItem("MCT_COM_CURLCRRLV_TX", "MCT_COM_CURL_TX",
                () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_CURL_CORRECT_LEVEL), () => new FrmAdjCurl(m, tray, st));

            // 仕上げ
            AddItem("MCT_COM_ADJSDSTSET_TX", "MCT_COM_FINISHING_TX",
                () => m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_FOLD) & m.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_SADDLE),
                () => new FrmAdjFoldPosition(tray, m));

            // ヒント集はiPC10K、iPC10010のみ
            hintButton.Visible = isIPC10K;
        }

        private void AddItem(string messageID, string groupID, Func<bool> isDefault, Func<Form> createDialog)
        {
            // Appends without checking for duplicates, so each call produces its own row.
            adjustItems.Add(new AdjustItem { MessageID = messageID, GroupID = groupID, IsDefault = isDefault, CreateDialog = createDialog });
        }

        /// <summary>
        /// 調整項目一覧(調整済み/未調整)を表示する
        /// </summary>
        private void SetAdjustList()
        {
            CommonFunctions cf = new CommonFunctions();
            MediaListViewModel mediaListViewModel = new MediaListViewModel();

            // Remembers the current row before the rows are cleared, so the selection can be
            // restored after the rebuild; with no current row it falls back to 0.
            int selected = adjustListGridView.CurrentRow != null ? adjustListGridView.CurrentRow.Index : 0;
            adjustListGridView.Rows.Clear();
            foreach (AdjustItem item in adjustItems)
            {
                // The three values fill columns 0 to 2 in order: item name, status string from
                // IsDefault, group name.
                int index = adjustListGridView.Rows.Add(
                    cf.GetMessageFromMessage_ID(item.MessageID),
                    mediaListViewModel.GetAjustedNotajustedString(item.IsDefault()),
                    cf.GetMessageFromMessage_ID(item.GroupID));
                // ShowSelectedAdjustDialog uses this Tag to find the item behind a row.
                adjustListGridView.Rows[index].Tag = item;
            }
            if (adjustListGridView.Rows.Count > 0)
            {
                // Keeps the restored index in range. For example, a remembered index of 5 with 3
                // rows selects row 2.
                selected = Math.Min(selected, adjustListGridView.Rows.Count - 1);
                adjustListGridView.CurrentCell = adjustListGridView.Rows[selected].Cells[0];
            }
            mediaNameLabel.Text = dkMedia.Name;
        }

        /// <summary>
        /// 選択した調整項目の調整画面を表示する
        /// </summary>
        private void ShowSelectedAdjustDialog()
        {
            // Nothing is opened when no row is current, for example when the list is empty.
            if (adjustListGridView.CurrentRow == null)
            {
                return;
            }
            AdjustItem item = adjustListGridView.CurrentRow.Tag as AdjustItem;
            if (item == null)
            {
                return;
            }

            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "AdjustmentEditForm: " + item.MessageID);
            // The using block disposes the dialog once ShowDialog returns, whatever result it
            // gives.
            using (Form dialog = item.CreateDialog())
            {
                dialog.ShowDialog(this);
            }
            // Rebuilds the grid to refresh the adjusted/not-adjusted status; the restore step
            // keeps the same row selected.
            SetAdjustList();
        }

        #region イベント

        private void adjustListGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the column header give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                ShowSelectedAdjustDialog();
            }
        }

        private void adjustListGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key as handled stops the grid's own Enter handling, so the current
                // row does not move before the dialog opens.
                e.Handled = true;
                ShowSelectedAdjustDialog();
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            ShowSelectedAdjustDialog();
        }

        private void hintButton_Click(object sender, EventArgs e)
        {
            // The hint dialog gets the tray and the medium directly, and the grid is rebuilt
            // afterwards in the same way as after an adjustment dialog.
            using (FrmAdjHint frmAdjHint = new FrmAdjHint(dkID, dkMedia))
            {
                frmAdjHint.ShowDialog(this);
            }
            SetAdjustList();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AdjustmentEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including Esc through CancelButton, so the main view always
            // receives the update request.
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.SendEventForUpdateViewInfo(null);
        }

        #endregion

        /// <summary>
        /// 画面の文言設定
        /// </summary>
        private void initContName()
        {
            CommonFunctions cf = new CommonFunctions();
            this.Text = cf.GetMessageFromMessage_ID("MCT_COM_PAPERADJUST_TX");
            this.Tag = "MCT_COM_PAPERADJUST_TX";
            // These column indices must match the order of values passed to Rows.Add in
            // SetAdjustList.
            adjustListGridView.Columns[0].HeaderText = cf.GetMessageFromMessage_ID("MCT_COM_ADJFUNC_TL");
            adjustListGridView.Columns[1].HeaderText = cf.GetMessageFromMessage_ID("MCT_COM_VALUE_TL");
            adjustListGridView.Columns[2].HeaderText = cf.GetMessageFromMessage_ID("MCT_COM_DISPGRP_TL");
            editButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_EDIT_KT");
            editButton.Tag = "MCT_COM_EDIT_KT";
            hintButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_ADJHINT_KT");
            hintButton.Tag = "MCT_COM_ADJHINT_KT";
            closeButton.Text = cf.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT");
            closeButton.Tag = "MCT_COM_CLOSE_KT";

            // The form font is applied after all texts are set on the form and its controls.
            cf.SetFormFont(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed components container is disposed here; the controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with single full-row selection, so CurrentRow is always the one
        /// highlighted item. closeButton's Cancel result together with CancelButton lets Esc close
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.mediaNameLabel = new System.Windows.Forms.Label();
            this.adjustListGridView = new System.Windows.Forms.DataGridView();
            this.editButton = new System.Windows.Forms.Button();
            this.hintButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.adjustListGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mediaNameLabel
            // 
            this.mediaNameLabel.Location = new System.Drawing.Point(12, 12);
            this.mediaNameLabel.Name = "mediaNameLabel";
            this.mediaNameLabel.Size = new System.Drawing.Size(536, 20);
            this.mediaNameLabel.TabIndex = 0;
            this.mediaNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // adjustListGridView
            // 
            this.adjustListGridView.AllowUserToAddRows = false;
            this.adjustListGridView.AllowUserToDeleteRows = false;
            this.adjustListGridView.AllowUserToResizeRows = false;
            this.adjustListGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.adjustListGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.adjustListGridView.ColumnCount = 3;
            this.adjustListGridView.Columns[0].Name = "adjustItemColumn";
            this.adjustListGridView.Columns[0].Width = 280;
            this.adjustListGridView.Columns[1].Name = "adjustValueColumn";
            this.adjustListGridView.Columns[1].Width = 110;
            this.adjustListGridView.Columns[2].Name = "adjustGroupColumn";
            this.adjustListGridView.Columns[2].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.adjustListGridView.Location = new System.Drawing.Point(12, 36);
            this.adjustListGridView.MultiSelect = false;
            this.adjustListGridView.Name = "adjustListGridView";
            this.adjustListGridView.ReadOnly = true;
            this.adjustListGridView.RowHeadersVisible = false;
            this.adjustListGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.adjustListGridView.Size = new System.Drawing.Size(536, 360);
            this.adjustListGridView.TabIndex = 1;
            this.adjustListGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.adjustListGridView_CellDoubleClick);
            this.adjustListGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adjustListGridView_KeyDown);
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.editButton.Location = new System.Drawing.Point(12, 408);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(100, 25);
            this.editButton.TabIndex = 2;
            this.editButton.Text = "編集";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // hintButton
            // 
            this.hintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hintButton.Location = new System.Drawing.Point(118, 408);
            this.hintButton.Name = "hintButton";
            this.hintButton.Size = new System.Drawing.Size(100, 25);
            this.hintButton.TabIndex = 3;
            this.hintButton.Text = "ヒント集";
            this.hintButton.UseVisualStyleBackColor = true;
            this.hintButton.Click += new System.EventHandler(this.hintButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(448, 408);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 25);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // AdjustmentEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(560, 445);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.hintButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.adjustListGridView);
            this.Controls.Add(this.mediaNameLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "AdjustmentEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用紙の調整";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdjustmentEditForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.adjustListGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
