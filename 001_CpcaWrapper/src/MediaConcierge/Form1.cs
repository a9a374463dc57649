using System.ComponentModel;
using System.Threading.Tasks;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;
using Protocol.Cpca;
using Protocol.Media;

namespace MediaConcierge
{
    /// <summary>
    /// インプットトレイAutoAdj画面
    /// </summary>
    public partial class Form1 : Form

    {
        // ToolTip
        private System.Windows.Forms.ToolTip[] toolTip_InputTrayButton;

        // タスク - マルチアクセス警告
        private Task multiAccessWrnTask;
        // キャンセルトークンソース - マルチアクセス警告
        private CancellationTokenSource cancelTokenSourceMultiAccessWrn = new CancellationTokenSource();
        // キャンセルトークン - マルチアクセス警告
        private CancellationToken cTokenMultiAccessWrn;

        // 色反転(通知用)ボタン点滅実施中ならtrue / 含まれていないボタンならfalse 
        private bool buttonBlinking = false;

        public static DetectEnginePowerOFFControl ctr1;
        public static DetectErrCodeControl ctr3;
        private System.Net.IPAddress catheServerIpAddr;

        /// <summary>
        /// エンジンOFF時のフォーム
        /// </summary>
        private FrmEngineInitializing form_locked;

        /// <summary>
        /// エンジン制御イベント受信クラス
        /// </summary>
        EngineEventReceiver eventReciver;


        /// <summary>
        /// フォーム1のシンクロナウスコンテキスト
        /// </summary>
        private SynchronizationContext _form1Context;

        private byte deckIDForDirect = 0x00;

        // ２度Ｔｒ画面自動調整メニュー
        ToolStripMenuItem autoAdjContextMenu2ndTransVItem;
        // 先端表印刷画面自動調整メニュー
        ToolStripMenuItem autoAdjContextMenuImagePositionItem;

        // 材料リスト画面
        public Form2 form2;
        // 自動調整画面
        public Form3 form3;
        public SettingForm settingForm;
        public CompleteDialog completeDialog;

        // メディアリストから開いたメディア
        private Media mediaFromMediaList;
        // キャンセルトークンソース メディアリストから開いたメディア
        private CancellationTokenSource cancelTokenSourceFromMediaList;

        //インプットタイトルを表すDataTable用の変数　favorite
        private DataTable t_favorite = new DataTable("用紙リスト");
        private DataTable t_history = new DataTable("用紙履歴リスト");
        private string[] searchHistoryData = new string[10];

        private System.ComponentModel.IContainer components;
        private ListBox messageListBox;

        private DeckButton inputTrayButton141;
        private DeckButton inputTrayButton142;
        private DeckButton inputTrayButton161;
        private DeckButton inputTrayButton162;
        private DeckButton inputTrayButton163;
        private DeckButton inputTrayButton164;
        private DeckButton inputTrayButton165;
        private DeckButton inputTrayButton166;
        private DeckButton inputTrayButton194;
        private DeckButton inputTrayButton196;
        private DeckButton inputTrayButton197;
        private DeckButton inputTrayButton7;
        private DeckButton inputTrayButton101;
        private DeckButton inputTrayButton102;
        private DeckButton inputTrayButton103;
        private DeckButton inputTrayButton212;

        private Point dragStartPosition = Point.Empty;
        private bool isDraggable;
        private const int thrAvailableDragMouseMoved = 30;

        private PictureBox pictureBox1;

        private Button assignedButton141;
        private Button assignedButton142;
        private Button assignedButton161;
        private Button assignedButton162;
        private Button assignedButton163;
        private Button assignedButton164;
        private Button assignedButton165;
        private Button assignedButton166;
        private Button assignedButton194;
        private Button assignedButton196;
        private Button assignedButton197;
        private Button assignedButton101;
        private Button assignedButton102;
        private Button assignedButton103;
        private Button assignedButton212;

        private Button lockedButton141;
        private Button lockedButton142;
        private Button lockedButton161;
        private Button lockedButton162;
        private Button lockedButton163;
        private Button lockedButton164;
        private Button lockedButton165;
        private Button lockedButton166;
        private Button lockedButton194;
        private Button lockedButton196;
        private Button lockedButton197;
        private Button lockedButton101;
        private Button lockedButton102;
        private Button lockedButton103;
        private Button lockedButton212;

        private Button openedButton141;
        private Button openedButton142;
        private Button openedButton161;
        private Button openedButton162;
        private Button openedButton163;
        private Button openedButton164;
        private Button openedButton165;
        private Button openedButton166;

        private Button openedButtonShitajiki141;
        private Button openedButtonShitajiki142;
        private Button openedButtonShitajiki161;
        private Button openedButtonShitajiki162;
        private Button openedButtonShitajiki163;
        private Button openedButtonShitajiki164;
        private Button openedButtonShitajiki165;
        private Button openedButtonShitajiki166;

        private Button assignedButton7;
        private Button nakajikiButton;
        private Button lockedButton7;

        private MainViewModel.UpdateViewInfoEventHandler updateViewEventHandler;
        private InputTrayListViewModel.UpdateInputTrayInfoEventHandler updateInputTrayEventHandler;
        private InputTrayListViewModel.UpdateInputTrayLingerEventHandler updateInputTrayLingerEventHandler;
        private MainViewModel.ChangeMessageBoxEventHandler changeMessageBoxEventHandler;
        private MainViewModel.MultiAccessNotifyEventHandler multiAccessNotifyEventHandler;

        private Button mediaListButton;
        private Panel panel1;
        private Panel tabPage1;
        private Button button11;
        private Panel panel2;
        private ContextMenuStrip autoAdjContextMenu;

        private MainViewModel.SensorErrorNotifyEventHandler sensorErrorNotifyEventHandler;




        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form1()
        {
            // デフォルト
            InitializeComponent();
            Init_SetEventForInputTrayButton();

            initContName();
            SetSysBgImage();

            SetTrayButton();

            CommonFunctions cf = new CommonFunctions();
            System.Net.IPAddress catheIpAddr = cf.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr");
            catheServerIpAddr = cf.getServerIpAddressByEngineIP(catheIpAddr);

            CancellationTokenSource cancelTokenSourceCheckNetwork = new CancellationTokenSource();
            CancellationToken cTokencheckNetwork = cancelTokenSourceCheckNetwork.Token;
            Task.Run(() =>  
                NetworkChange_NetworkAvailabilityChanged(cTokencheckNetwork),
                cTokencheckNetwork);

            _form1Context = SynchronizationContext.Current;
        }

        /// <summary>
        /// コンストラクタ - 
        /// </summary>
        /// <param name="engineState"></param>
        public Form1(string engineState)
        {
            InitializeComponentForLocked();
            initContName_forEngineOFF();
        }

        /// <summary>
        /// システム設定画面に設定されている材料カセットタイプを識別し、画像処理実施
        /// </summary>
        private void SetSysBgImage()
        {

            InputTrayListViewModel inpTrayViewModel = new InputTrayListViewModel();
            string CassetType;
            CommonFunctions cf = new CommonFunctions();
            CassetType = inpTrayViewModel.GetSystemConfigPattern(cf.getDeviceName());
            tabPage1.BackgroundImage = Properties.Resources.InputTrayConfig(CassetType);

        }

    }
}
