/*
 * Builds the input tray screen. The default constructor creates the controls, hooks up the tray
 * buttons and names, sets a background image chosen from the system's cassette configuration, and
 * derives the server address from the engine address stored in a config file. It then starts a
 * network-availability check on a background task without waiting for it, and records the
 * synchronization context last. The constructor that takes a string builds a reduced locked layout
 * and does none of that setup.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using System.Threading;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;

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
        /// <summary>
        /// Set only by the default constructor, from the engine address; it keeps its default when
        /// the form is built with the locked constructor.
        /// </summary>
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
        /// <summary>
        /// Fixed at ten slots, each null until something assigns it.
        /// </summary>
        private string[] searchHistoryData = new string[10];



        private Point dragStartPosition = Point.Empty;
        private bool isDraggable;
        private const int thrAvailableDragMouseMoved = 30;



        private MainViewModel.UpdateViewInfoEventHandler updateViewEventHandler;
        private InputTrayListViewModel.UpdateInputTrayInfoEventHandler updateInputTrayEventHandler;
        private InputTrayListViewModel.UpdateInputTrayLingerEventHandler updateInputTrayLingerEventHandler;
        private MainViewModel.ChangeMessageBoxEventHandler changeMessageBoxEventHandler;
        private MainViewModel.MultiAccessNotifyEventHandler multiAccessNotifyEventHandler;


        private MainViewModel.SensorErrorNotifyEventHandler sensorErrorNotifyEventHandler;




        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form1()
        {
            // デフォルト
            InitializeComponent();
            // Runs after InitializeComponent, which creates the tray buttons these events are
            // attached to.
            Init_SetEventForInputTrayButton();

            initContName();
            SetSysBgImage();

            SetTrayButton();

            CommonFunctions cf = new CommonFunctions();
            // The engine address comes from a fixed path on drive E, and the server address on the
            // next line is derived from it, so these two calls must stay in this order.
            System.Net.IPAddress catheIpAddr = cf.getEngineIpAddress("E:\\EFI\\server\\config_files\\engineAddr");
            catheServerIpAddr = cf.getServerIpAddressByEngineIP(catheIpAddr);

            CancellationTokenSource cancelTokenSourceCheckNetwork = new CancellationTokenSource();
            CancellationToken cTokencheckNetwork = cancelTokenSourceCheckNetwork.Token;
            // The same token goes to Task.Run and to the method, so cancelling it could stop the
            // task before it starts or signal the running check; the constructor does not await
            // it.
            Task.Run(() =>  
                NetworkChange_NetworkAvailabilityChanged(cTokencheckNetwork),
                cTokencheckNetwork);

            // Captured after InitializeComponent has created controls, so it is the context of the
            // thread that constructed the form.
            _form1Context = SynchronizationContext.Current;
        }

        /// <summary>
        /// コンストラクタ - 
        /// </summary>
        /// <param name="engineState"></param>
        public Form1(string engineState)
        {
            // Sets up the engine-off layout only; the default constructor's tray, image and
            // network setup is skipped, so _form1Context and catheServerIpAddr stay at their
            // defaults.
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
            // The configuration pattern is looked up by this machine's device name, and the
            // returned string selects the resource image on the next line.
            CassetType = inpTrayViewModel.GetSystemConfigPattern(cf.getDeviceName());
            tabPage1.BackgroundImage = Properties.Resources.InputTrayConfig(CassetType);

        }

    }
}
