/*
 * Shows a hint page in a browser control. When the user clicks a defect button on that page, the
 * click is matched against a table keyed by element id, and an adjustment dialog opens with that
 * entry's parameter, test pattern and message type. The click handler is attached only after the
 * page has finished loading. The window's location and size are read from user settings on load
 * and written back when it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace MediaConcierge
{
    public partial class FrmAdjHint : Form
    {
        /// <summary>
        /// Tray ID passed on unchanged to the adjustment dialog; stays 0 when the parameterless
        /// constructor is used.
        /// </summary>
        private byte trayID;
        private Media media;
        /// <summary>
        /// Holds the current adjustment dialog. It is rebuilt whenever it is null or has been
        /// disposed.
        /// </summary>
        private Form adjTransLongSheet;


        //htmlの項目からダイアログに渡すデータを参照するテーブル
        private Dictionary<string, dynamic> IMAGE_ADJDLG_TBL = new Dictionary<string, dynamic>()
        {
            {"ConveyWavyMarks",new { PARAM = MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.MINUS }},
            {"ConveyScratchyMarks",new { PARAM = MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.MINUS }},
            {"ConveyDentsStreaks",new { PARAM = MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.MINUS }},
            {"ConveyThinLines",new { PARAM = MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.PLUS }},
            {"ConveyCreaseMarks",new { PARAM = MediaParamConst.ADJ_PARAM.L_TANDEM_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.PLUS }},
            {"ConveyPressingStreaks",new { PARAM = MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.MINUS}},
            {"ConveyUnevenBrightness",new { PARAM = MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.PLUS }},
            {"ConveyImageBrighter",new { PARAM = MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.PLUS }},
            {"ConveyUnevenBrightnessStreaks",new { PARAM = MediaParamConst.ADJ_PARAM.L_EXT_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.PLUS }},
            {"ConveyUnevenDensityLevel",new { PARAM = MediaParamConst.ADJ_PARAM.L_FIX2_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CMY128, MSG = FrmAdjTransLongSheet.MSG_TYPE.MINUS }},
            {"ConveyScratchMarks",new { PARAM = MediaParamConst.ADJ_PARAM.L_FIX2_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, MSG = FrmAdjTransLongSheet.MSG_TYPE.PLUS }},
            {"ConveyIrregularRegi",new { PARAM = MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG6, MSG = FrmAdjTransLongSheet.MSG_TYPE.MINUS }},
            {"ConveyUnevenDensityStreak",new { PARAM = MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_K128_2PAGE, MSG = FrmAdjTransLongSheet.MSG_TYPE.MINUS }},
            {"ConveyImageExpanded",new { PARAM = MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_M128, MSG = FrmAdjTransLongSheet.MSG_TYPE.MINUS }},
            {"ConveyScrapeMarks",new { PARAM = MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD, PG = TUIFWrapper.TUIF_PG_PATTERN.PG5_K128_1PAGE, MSG = FrmAdjTransLongSheet.MSG_TYPE.PLUS }}
        };

        /// <summary>
        /// Leaves trayID at 0 and media null, so any dialog opened from this instance receives
        /// those defaults.
        /// </summary>
        public FrmAdjHint()
        {
            InitializeComponent();
            InitContName();
        }
        public FrmAdjHint(byte dkID, Media dkMedia)
        {
            this.trayID = dkID;
            this.media = dkMedia;
            // The designer controls must exist before InitContName assigns their texts, so this
            // order is required.
            InitializeComponent();
            InitContName();
        }

        /// <summary>
        /// Applies one common font to the form and to every control, then restores the saved
        /// bounds.
        /// </summary>
        private void FrmAdjHint_Load(object sender, EventArgs e)
        {
            CommonFunctions commonFunctions = new CommonFunctions();
            Font f = commonFunctions.getFormFont(Control.DefaultFont);
            Control[] Ctrls = commonFunctions.GetAllControls(this);
            Font = f;
            //メモリ設定値の読込
            if (Properties.Settings.Default.FrmAdjHintSize.Width != 0)
            {
                // Saved bounds are applied only when both width and height are nonzero; with a 0x0
                // saved size, the designer's location and size are kept.
                if (Properties.Settings.Default.FrmAdjHintSize.Height != 0)
                {
                    Location = Properties.Settings.Default.FrmAdjHintLocation;
                    Size = Properties.Settings.Default.FrmAdjHintSize;
                }
            }
            // Navigation is asynchronous; the page document becomes usable only in
            // WebBrowser_DocumentCompleted.
            hintBrowser.Navigate(commonFunctions.GetHintPath());
            
            CommonFunctionsDebug funcDebug = new CommonFunctionsDebug();
            //画面のコントロール情報出力
            funcDebug.OutputRyouikiListItemName(this);

            foreach (Control c in Ctrls)
            {
                // Null entries in the control array are skipped rather than failing the loop.
                if (c == null) continue;
                c.Font = f;
                //フォームコントロール情報出力
                funcDebug.OutputRyouikiListItemData(c);
            }

            this.Activate();
        }

        /// <summary>
        /// The Document object exists only after loading, so the click handler is attached here
        /// instead of in Load.
        /// </summary>
        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // クリックイベント登録
            hintBrowser.Document.Click += new HtmlElementEventHandler(Document_Click);
        }

        private void Document_Click(object sender, HtmlElementEventArgs e)
        {
            // The element under the mouse is usually a child of the element that carries the table
            // key, so the key is read from its ancestors.
            HtmlElement clickSrcElement = hintBrowser.Document.GetElementFromPoint(e.MousePosition);
            dynamic currParam = null;
            // Null elements or parents and ids not in the table raise exceptions that are caught
            // and ignored, so clicks elsewhere on the page do nothing.
            try
            {
                //画像の不良ボタンをクリックしたかをテーブルから判定
                if (clickSrcElement.Parent.Id != null)
                {
                    // The parent's id is tried first; the grandparent is used only when the
                    // parent's Id is null. For example, parent id "ConveyThinLines" yields
                    // L_TANDEM_MOTOR_SPD, PG5_CM255 and PLUS.
                    currParam = this.IMAGE_ADJDLG_TBL[clickSrcElement.Parent.Id];
                }
                else if (clickSrcElement.Parent.Parent.Id != null)
                {
                    currParam = this.IMAGE_ADJDLG_TBL[clickSrcElement.Parent.Parent.Id];
                }

                if (currParam != null)
                {
                    //ダイアログが未生成か破棄されていた場合、生成
                    if (adjTransLongSheet == null || adjTransLongSheet.IsDisposed == true)
                    {
                        // The parameter, pattern and message type are fixed when the dialog is
                        // constructed, so a new click needs a new instance.
                        adjTransLongSheet = new FrmAdjTransLongSheet(this.trayID, this.media, currParam.PARAM, currParam.PG, currParam.MSG);
                    }
                    //調整値ダイアログが開いていないならば、表示
                    if (adjTransLongSheet.Visible == false)
                    {
                        // ダイアログを表示
                        adjTransLongSheet.ShowDialog(this);
                        // フォームを破棄
                        adjTransLongSheet.Dispose();
                    }
                }
                else
                {
                    // Reached only when neither ancestor had a non-null id.
                    Console.Write("htmlの画像不良ボタンと調整ダイアログを紐づけるテーブルが存在しない");
                }
            }
            catch (ArgumentNullException) { /* 何もしない */ }
            catch (System.NullReferenceException) { /* 何もしない */ }
            catch (System.Collections.Generic.KeyNotFoundException) { /* 何もしない */ }
        }

        /// <summary>
        /// Close raises FormClosing, which saves the window bounds.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each visible text is loaded by message ID, and the same ID is stored in that control's
        /// Tag.
        /// </summary>
        private void InitContName()
        {
            CommonFunctions commonFunctions = new CommonFunctions();
            //ヒント集
            this.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJHINT_WT"); //ヒント集
            this.Tag = "MCT_COM_ADJHINT_WT";
            infoLabel.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_ADJHINTSELECT_MS"); //近い症状を選択してください
            infoLabel.Tag = "MCT_COM_ADJHINTSELECT_MS";
            closeButton.Text = commonFunctions.GetMessageFromMessage_ID("MCT_COM_CLOSE_KT"); //閉じる
            closeButton.Tag = "MCT_COM_CLOSE_KT";
        }

        /// <summary>
        /// Saves the current bounds on every close; FrmAdjHint_Load reads them back next time,
        /// provided both dimensions are nonzero.
        /// </summary>
        private void FrmAdjHint_FormClosing(object sender, FormClosingEventArgs e)
        {
            //メモリ設定値の書き込み
            Properties.Settings.Default.FrmAdjHintLocation = Location;
            Properties.Settings.Default.FrmAdjHintSize = Size;
            Properties.Settings.Default.Save();
        }

    }
}
