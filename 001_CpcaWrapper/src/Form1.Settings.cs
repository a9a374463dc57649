/*
 * Holds Form1's link-down poller and its delegate types, an event-argument type for input-tray
 * state, CPCA notification-profile registration over UDP, and a Setting class that reads and
 * rewrites small comma-separated files in the working directory. The poller runs until its token
 * is cancelled and reaches the form through Invoke. SetNotificationProfile first checks that the
 * device reports event and notification-profile support, then adds a profile naming the local
 * endpoint; DeleteNotificationProfile sends the same profile in delete mode. Setting's getters
 * share FindValueFromKey on Setting.csv and fall back to a default when a key is absent.
 * updateSettingFile and DeleteSettingValueFromFile read a whole file into memory and write it back
 * in one pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Reflection;//参照設定により追加した
using System.Net;//参照設定により追加した
using System.Net.Sockets;//参照設定により追加した
using System.Net.NetworkInformation;//参照設定により追加した
using Selnevel.PelneNex.Protocol.Cpca.Packet.Base;
using Selnevel.PelneNex.Protocol.Cpca.Packet.Operation;
using Selnevel.PelneNex.Protocol.Cpca.Packet.Attribute;
using Selnevel.PelneNex.Protocol.Cpca.Packet.Event;
using Selnevel.PelneNex.Protocol.Cpca.Packet;
using System.Net.Mail;
using System.Collections;
using Selnevel.PelneNex.Protocol.Cpca;
using CpcaWrapper;
using System.IO;
using System.Linq;

using System.Threading.Tasks;

using VM = MediaConcierge.MainViewModel;

namespace MediaConcierge
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Pairs a socket with a fixed 256-byte buffer so one object carries both.
        /// </summary>
        public class SocketStateObject
        {
            public const int BufferSize = 256;
            public Socket workSocket = null;
            public byte[] buffer = new byte[BufferSize];
        }

        /// <summary>
        /// LinkDown検知ポーリングに使用しているタスク。
        /// </summary>
        private async Task<bool> CheckLinkDownPolling(System.Threading.CancellationToken token = default(System.Threading.CancellationToken))
        {
            // Cancellation is checked only here, once per pass; the 500 ms delay below is not
            // given the token, so a stop request takes effect only after the current scan and
            // delay finish.
            while (!token.IsCancellationRequested)
            {
                // Each pass rescans all adapters, so an adapter that appears or disappears between
                // passes is picked up without restarting the loop.
                foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback and tunnel adapters are skipped, so only other adapter types are
                    // matched against the server address.
                    if (card.NetworkInterfaceType != NetworkInterfaceType.Loopback && card.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    {
                        IPInterfaceProperties ipProp = card.GetIPProperties();
                        if (ipProp != null)
                        {
                            foreach (UnicastIPAddressInformation ucAddr in ipProp.UnicastAddresses)
                            {

                                // Fires only when the adapter holding the address in
                                // catheServerIpAddr reports Down; IsHandleCreated guards Invoke,
                                // which needs a window handle. While the link stays down, the
                                // screen is requested again on every 500 ms pass.
                                if (ucAddr.Address.Equals(catheServerIpAddr) &&
                                    (card.OperationalStatus == OperationalStatus.Down) && this.IsHandleCreated)
                                {
                                    
                                    // Invoke blocks this loop until ShowLinkDownScreen has run on
                                    // the UI thread, so a slow handler also delays the next poll.
                                    this.Invoke(new LinkDownProcess(ShowLinkDownScreen));

                                }
                            }
                        }
                    }
                }

                await Task.Delay(500);
            }
            // Reached only after cancellation; the result is always false.
            return false;
        }

        /// <summary>
        /// LinkDownを未然に検知した場合のイベントハンドラ
        /// </summary>
        private delegate void LinkDownProcess();
       

        /// <summary>
        /// Each delegate takes a single event-argument parameter, so a handler with that signature
        /// can be wrapped and passed to Control.Invoke, as LinkDownProcess is above.
        /// </summary>
        private delegate void updateForm1Delegate(EventArgs e);
        private delegate void updateMessageBoxDelegate(MainViewModel.ChangeMessageBoxEventArgs e);
        private delegate void updateForm1InputTrayInfoDelegate(EventArgs e);
        private delegate void updateForm1InputTrayLingerInfoDelegate(EventArgs e);
        private delegate void showMultiAccessDialogDelegate(EventArgs e);
        
        private delegate void ShowSensorErrorDialogDelegate(EventArgs e);
        
    }

    /// <summary>
    /// Event data for one input tray: a byte tray id, its state, and a message that defaults to a
    /// fixed text when none is passed. All three properties stay settable after construction.
    /// </summary>
    public class InputTrayState : EventArgs
    {
        public enum INPUT_TRAY_STATE
        {
            /// <summary>
            /// EMPTY is pinned to 0 and the rest follow in order, so TRAY_OPEN is 1 through UNKNOWN
            /// at 5; reordering the members changes their numeric values.
            /// </summary>
            EMPTY = 0,
            TRAY_OPEN,
            STANDBY,
            LOCKED,
            PAPER_GUIDE_ERROR,
            UNKNOWN
        }

        private byte trayID;
        private INPUT_TRAY_STATE state;
        private string message;

        public InputTrayState(byte trayID, INPUT_TRAY_STATE state, string msg = "InputTrayState is changed")
        {
            this.trayID = trayID;
            this.state = state;
            this.message = msg;
        }
        public byte TrayID
        {
            get { return trayID; }
            set { trayID = value; }
        }
        public INPUT_TRAY_STATE State
        {
            get { return state; }
            set { state = value; }
        }
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

    }


public class NotificationProfile
{

	//Notification Profile 施行
	public static void SetNotificationProfile(IPAddress i_targetIP, IPEndPoint i_localEP)
	{
		// CommonFunctions is used only to read the device generation, which decides whether a
		// second event is registered.
		var comFunc = new CommonFunctions();
		UdpClient c = null;

		// Any exception in the exchange, such as a lost connection, lands in the catch below,
		// which shows a network-error dialog.
		try
		{
			//SupervisorAttributesSupported 取得
			c = CpcaPacket.BindByUdp(i_targetIP);
			// Asks object handle 101 for the attribute-support map; GetUdpResponse sends over the
			// bound client c, and its result is cast to the response type.
			var getResponseListElement = (CpcaGetListElement)new CpcaGetListElement()
			{
				AttributeId = (ushort)CpcaId.CPCA_AI_SUPERVISOR_ATTRIBUTES_SUPPORTED,
				AttributeMap = CpcaIdTypeMap.AttributeMap,
				ObjectHandle = 101,
				SeparationSize = 65535,
			}.GetUdpResponse(CpcaIdTypeMap.OperationMap, c);

			// A failed status is only written to the console; the method then goes on to the event
			// query without the two support checks.
			if ((byte)CpcaStatusCode.Ok != getResponseListElement.StatusCode)
			{
				Console.WriteLine("Failed to CpcaGetListElement/SupervisorAttributesSupported. code: {0}.", getResponseListElement.StatusCode.ToString());
			}
			else
			{
				IDictionary<ushort, bool> Att = ((CpcaAtt01003_SupervisorAttributesSupported)getResponseListElement.Attribute).ToDictionary();
				// Each required attribute must be present in the map and marked true; if either
				// test fails, the method stops before any profile is sent.
				if (!Att.Keys.Contains((ushort)CpcaId.CPCA_AI_EVENTS_SUPPORTED) || !Att[(ushort)CpcaId.CPCA_AI_EVENTS_SUPPORTED])
				{
					Console.WriteLine("Not supported EventsSupported");
					return;
				}

				if (!Att.Keys.Contains((ushort)CpcaId.CPCA_AI_NOTIFICATION_PROFILE) || !Att[(ushort)CpcaId.CPCA_AI_NOTIFICATION_PROFILE])
				{
					Console.WriteLine("Not supported NotificationProfile");
					return;
				}
			}

			//event count 確認
			getResponseListElement = (CpcaGetListElement)new CpcaGetListElement()
			{
				AttributeId = (ushort)CpcaId.CPCA_AI_EVENTS_SUPPORTED,
				UserId = (uint)0,
				Password = (uint)0,
				ContinuationMode = 1,
				ContinuationId = 0,
				OptionalParameterType = 0,
				StartIndex = 0,

				AttributeMap = CpcaIdTypeMap.AttributeMap,
				ObjectHandle = 601,
				SeparationSize = 65535,
			}.GetUdpResponse(CpcaIdTypeMap.OperationMap, c);

			// The events-supported list is read only to print its size; the profile below is built
			// whatever this query returns.
			IDictionary<ushort, bool> eventSupported = null;

			if (1 == getResponseListElement.StatusCode)
			{
				eventSupported = ((CpcaAtt00080_EventsSupported)getResponseListElement.Attribute).ToDictionary();
				Console.WriteLine("SuppotedEvent Count : {0} ", eventSupported.Count);
			}

			//NotificationProfile 施行
			var notificationProfile = new CpcaStructNotificationProfile();

			//イベント追加
			notificationProfile.Add((ushort)CpcaEvtId.CPCA_EVTID_UNSOLICITED_MESSAGE_EX);
			// Other generations register only the unsolicited-message event.
			if (comFunc.GetDeviceGen() == CommonFunctions.Gen_XPT2)
			{
				notificationProfile.Add((ushort)CpcaEvtId.CPCA_EVTID_CHANGE_APPLICATION_COUNT);	//プリンタエンジン XPT2 では leaveMeMessage は ChangeAppCount と UnsolicitedMessageEx を併用する。
			}
			// Notifications are directed to i_localEP through the Secondary slot.
			notificationProfile.SetEndPoint((byte)CpcaNotificationMethodE.Secondary, i_localEP);  //UDPなので、wkPortかな
			// The method mask ORs the Primary, Secondary and Supplementary flags together.
			notificationProfile.Method = (uint)CpcaNotificationMethodE.Primary | (uint)CpcaNotificationMethodE.Secondary | (uint)CpcaNotificationMethodE.Supplementary;
			// The profile's time is 23 h 59 m 59 s, which is 86,399 seconds.
			notificationProfile.Time = new TimeSpan(23, 59, 59);
			var att00002 = new CpcaAtt00002_NotificationProfile();
			att00002.Add(notificationProfile);

			//セット
			var setListElement = (CpcaSetListElement)new CpcaSetListElement()
			{
				// Add mode on the event manager object appends this profile;
				// DeleteNotificationProfile sends a profile built the same way in Delete mode.
				BlockNumber = 1,
				UserId = 0,
				Password = 0,

				ObjectHandle = (uint)CpcaObjectHandle.CPCA_OH_EVENTMANAGER,
				HandlingMode = (byte)CpcaListElementMode.Add,
				Attribute = att00002,
			}.GetUdpResponse(CpcaIdTypeMap.OperationMap, c);
			// A rejected set goes to the system log but is not shown to the user.
			if ((byte)CpcaStatusCode.Ok != setListElement.StatusCode)
			{
				SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Failed to SetNotificationProfile StatusCode:" + setListElement.StatusCode.ToString());
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");
			SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "CPCA: GetTcpResponse Error [in " + System.Reflection.MethodBase.GetCurrentMethod().Name + "]. (接続断など)");

			// The dialog is shown modally, so the caller waits until it is closed; it is disposed
			// right after.
			var f = new FrmEngineInitializing(FrmEngineInitializing.NW_ERROR, null);
			f.ShowDialog();
			f.Dispose();
		}

		//リソース開放
		if (null != c) { c.Close(); }

	}

	//Notification Profile　削除
	public static void DeleteNotificationProfile(IPAddress i_targetIP, IPEndPoint i_localEP)
	{
		// Builds the same event list, endpoint and method mask as SetNotificationProfile, but
		// leaves the time unset and makes no support query first.
		var comFunc = new CommonFunctions();
		UdpClient c = null;
		try
		{
			//アプリケーションのNotificationProfile削除
			c = CpcaPacket.BindByUdp(i_targetIP);
			var notificationProfile = new CpcaStructNotificationProfile();

			//イベント追加
			notificationProfile.Add((ushort)CpcaEvtId.CPCA_EVTID_UNSOLICITED_MESSAGE_EX);
			if (comFunc.GetDeviceGen() == CommonFunctions.Gen_XPT2)
			{
				notificationProfile.Add((ushort)CpcaEvtId.CPCA_EVTID_CHANGE_APPLICATION_COUNT);	//プリンタエンジン XPT2 では leaveMeMessage は ChangeAppCount と UnsolicitedMessageEx を併用する。
			}
			notificationProfile.SetEndPoint((byte)CpcaNotificationMethodE.Secondary, i_localEP);  //UDPなので、wkPortかな
			notificationProfile.Method = (uint)CpcaNotificationMethodE.Primary | (uint)CpcaNotificationMethodE.Secondary | (uint)CpcaNotificationMethodE.Supplementary;

			var att00002 = new CpcaAtt00002_NotificationProfile();
			att00002.Add(notificationProfile);

			var setListElement = (CpcaSetListElement)new CpcaSetListElement()
			{
				// Unlike the add request, this request sets ReceiveTimeout to 1000.
				ReceiveTimeout = 1000,

				BlockNumber = 1,
				UserId = 0,
				Password = 0,
				ObjectHandle = (uint)CpcaObjectHandle.CPCA_OH_EVENTMANAGER,
				HandlingMode = (byte)CpcaListElementMode.Delete,
				Attribute = att00002,
			}.GetUdpResponse(CpcaIdTypeMap.OperationMap, c);
			if ((byte)CpcaStatusCode.Ok != setListElement.StatusCode)
			{
				SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Failed to DeleteNotificationProfile StatusCode:" + setListElement.StatusCode.ToString());
			}
		}
		catch (SocketException se)
		{
			// Socket and other exceptions are only logged here, with no dialog, unlike in
			// SetNotificationProfile.
			Console.WriteLine(se.ToString());
			SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "SocketException in DeleteNotificationProfile:" + se.ToString());
		}
		catch (Exception e)
		{
			Console.WriteLine(e.ToString());
			SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Exception in DeleteNotificationProfile:" + e.ToString());
		}

		//リソース開放
		if (null != c) { c.Close(); }
	}

}

/// <summary>
/// File-backed settings access: every path is relative to the current working directory, and each
/// call opens and reads its file afresh with no caching.
/// </summary>
public class Setting
{
	public enum AUTHBIT_1 : uint
	{
		REQ_LOGIN = 4,
		ADMIN = 2,
		GUEST = 7
	}
	public enum AUTHBIT_2 : uint
	{
		REQ_LOGIN = 2,
		ADMIN = 11,
		GUEST = 9
	}

	/// <summary>
	/// The three auth modes are 1, 2 and 3; getAuthMode forces any other computed value back to
	/// REQ_LOGIN.
	/// </summary>
	public const int AUTHMODE_REQ_LOGIN = 1;
	public const int AUTHMODE_ADMIN = 2;
	public const int AUTHMODE_GUEST = 3;
	/// <summary>
	/// Static, so the last getAuthMode result is shared by every Setting instance.
	/// </summary>
	public static int AuthMode { get; set; } = AUTHMODE_REQ_LOGIN;


	/// <summary>
	/// The two tray files are removed on every call; option 1 also removes the sort files, and any
	/// other value leaves them in place.
	/// </summary>
	public void deleteSettingFiles(int deleteOption)
	{
		if (System.IO.File.Exists("MediaInInputtrayInfo.csv"))
		{
			System.IO.File.Delete("MediaInInputtrayInfo.csv");
		}

		if (System.IO.File.Exists("InputtrayLockedInfo.csv"))
		{
			System.IO.File.Delete("InputtrayLockedInfo.csv");
		}

		if (deleteOption == 1)
		{
			if (System.IO.File.Exists("sortDefaultValue.csv"))
			{
				System.IO.File.Delete("sortDefaultValue.csv");
			}
			if (System.IO.File.Exists("sortList.csv"))
			{
				System.IO.File.Delete("sortList.csv");
			}
		}
	}

	/// <summary>
	/// Returns true when saved settings were wiped because EngineInfo.csv names a different engine,
	/// or the same engine with a different serial number. Matching name and serial leave the files
	/// alone and return false. EngineInfo.csv is rewritten afterwards in every case, so the next
	/// start compares against the current device.
	/// </summary>
	public bool initSettingInfoFile()
	{
		bool ret = false;
		CommonFunctions comFunc = new CommonFunctions();
		string infoEngineName = getEngineInfoFromEngineInfoFile();
		string infoSerialNumber = getSerialNumberFromEngineInfoFile();

		if (infoEngineName == comFunc.getDeviceName())
		{
			if (infoSerialNumber != comFunc.getDeviceSerialNumber())
			{
				deleteSettingFiles(1);
				ret = true;
			}
		}
		else
		{
			deleteSettingFiles(1);
			ret = true;
		}

		writeEngineInfoToInfoFile();

		return ret;
	}

	/// <summary>
	/// Reads the whole file and returns the first field of the first line. An absent or empty file
	/// returns an empty string. Lines are split on every comma, so a field cannot itself contain
	/// one.
	/// </summary>
	public string getEngineInfoFromEngineInfoFile()
	{
		System.Collections.Generic.List<string[]> readStringList = new System.Collections.Generic.List<string[]>();

		if (System.IO.File.Exists("EngineInfo.csv"))
		{

			System.IO.StreamReader sr = new System.IO.StreamReader(@"EngineInfo.csv", System.Text.Encoding.GetEncoding("UTF-8"));
			while (sr.Peek() >= 0)
			{
				readStringList.Add(sr.ReadLine().Split(','));
			}
			sr.Close();
		}
		else
		{
			return "";
		}

		if (readStringList.Count > 0)
		{
			if (readStringList[0].Count() > 0)
			{
				return readStringList[0][0];
			}
		}

		return "";
	}

	/// <summary>
	/// Same read as above, but returns the third field, where writeEngineInfoToInfoFile puts the
	/// serial number; a first line with fewer than three fields returns an empty string.
	/// </summary>
	public string getSerialNumberFromEngineInfoFile()
	{
		System.Collections.Generic.List<string[]> readStringList = new System.Collections.Generic.List<string[]>();

		if (System.IO.File.Exists("EngineInfo.csv"))
		{

			System.IO.StreamReader sr = new System.IO.StreamReader(@"EngineInfo.csv", System.Text.Encoding.GetEncoding("UTF-8"));
			while (sr.Peek() >= 0)
			{
				readStringList.Add(sr.ReadLine().Split(','));
			}
			sr.Close();
		}
		else
		{
			return "";
		}

		if (readStringList.Count > 0)
		{
			if (readStringList[0].Count() > 2)
			{
				return readStringList[0][2];
			}
		}

		return "";
	}

	/// <summary>
	/// Overwrites EngineInfo.csv with one line: device name, its system configuration pattern, then
	/// serial number. The two readers above depend on the name being at index 0 and the serial at
	/// index 2.
	/// </summary>
	public void writeEngineInfoToInfoFile()
	{
		CommonFunctions comFunc = new CommonFunctions();
		InputTrayListViewModel listView = new InputTrayListViewModel();

		System.IO.StreamWriter sw = new System.IO.StreamWriter(@"EngineInfo.csv", false, System.Text.Encoding.GetEncoding("UTF-8"));
		sw.WriteLine("{0},{1},{2}", comFunc.getDeviceName(),
			listView.GetSystemConfigPattern(comFunc.getDeviceName()), comFunc.getDeviceSerialNumber());
		sw.Close();
	}

	/// <summary>
	/// The stored value is in minutes. Unit 2 returns it unchanged; every other unit returns
	/// milliseconds, so a stored 5 with unit 0 gives 5 × 1000 × 60 = 300000. An absent key or
	/// non-numeric text makes Convert.ToInt32 throw, and the result falls back to 3 minutes (180000
	/// ms).
	/// </summary>
	public int getMultiInserterWarningTimeSetting(int unit)
	{
		int ret;
		string strData = FindValueFromKey("MultiInserterWarningTime");
		switch (unit)
		{
			case 0:     //ms
				try { ret = System.Convert.ToInt32(strData) * 1000 * 60; }
				catch (Exception e) { ret = System.Convert.ToInt32("3") * 1000 * 60; }
				break;
			case 2:     //minute
				try { ret = System.Convert.ToInt32(strData); }
				catch (Exception e) { ret = System.Convert.ToInt32("3"); }
				break;
			default:    //ms
				try { ret = System.Convert.ToInt32(strData) * 1000 * 60; }
				catch (Exception e) { ret = System.Convert.ToInt32("3") * 1000 * 60; }
				break;
		}
		return ret;
	}

	/// <summary>
	/// An absent key returns index 0. A present but non-numeric value throws from Convert.ToInt32,
	/// because this and the getters below catch nothing.
	/// </summary>
	public int getShadingCorrectionNotificationTimeSettingIndex()
	{
		string strData = FindValueFromKey("ShadingCorrectionNotificationTimeIndex");
		if (strData == "")
		{
			return 0;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	/// <summary>
	/// Convert.ToBoolean accepts True or False in any letter case and throws on any other text.
	/// </summary>
	public bool getCalNotificationIconOnOffSetting()
	{
		//まだ無いので、取得失敗時にはデフォルト値
		string strData = FindValueFromKey("CalNotificationIconOnOff");
		if (strData == "")
		{
			return true;
		}
		else
		{
			return System.Convert.ToBoolean(strData);
		}
	}
	public bool getMouseOverFuncOnOffSetting()
	{
		//まだ無いので、取得失敗時にはデフォルト値
		string strData = FindValueFromKey("MouseOverFuncForInputTrayButtonOnOff");
		if (strData == "")
		{
			return true;
		}
		else
		{
			return System.Convert.ToBoolean(strData);
		}
	}

	public int getLanguageSetting()
	{
		string strData = FindValueFromKey("Language");
		if (strData == "")
		{
			return 0;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	/// <summary>
	/// true stands for mm here, so false means inch.
	/// </summary>
	public bool getInchMmSetting()
	{
		string strData = FindValueFromKey("InchMm");
		if (strData == "")
		{
			return true;//default is mm
		}
		else
		{
			return System.Convert.ToBoolean(strData);
		}
	}

	/// <summary>
	/// An absent key returns 5 copies.
	/// </summary>
	public int getSCAutoImgPosCopies()
	{
		string strData = FindValueFromKey("AutoImgPositionCopies");
		if (strData == "")
		{
			return 5;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	public int getSCAuto2ndPosChartGroup()
	{
		string strData = FindValueFromKey("Auto2ndTransTransR");
		if (strData == "")
		{
			return 41;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	public int getSCAuto2ndPosPrintFaceGroup()
	{
		string strData = FindValueFromKey("Auto2ndTransPrintSide");
		if (strData == "")
		{
			return 2;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	/// <summary>
	/// Both DefaultLocation and INFO must be present. Shift binds tighter than XOR, so the mode is
	/// (data &gt;&gt; 2) ^ (info &gt;&gt; 2): data 8 and info 4 give 2 ^ 1 = 3, the guest mode. A
	/// result outside 1–3, or either key absent, gives REQ_LOGIN. The result is stored in the
	/// static AuthMode as well as returned.
	/// </summary>
	public int getAuthMode()
	{
		string strData = FindValueFromKey("DefaultLocation");
		string strInfo = FindValueFromKey("INFO");
		if (strData != "" && strInfo != "")
		{
			int iData = System.Convert.ToInt32(strData);
			int iInfo = System.Convert.ToInt32(strInfo);

			AuthMode = iData >> 2 ^ iInfo >> 2;

			if (AuthMode != AUTHMODE_ADMIN && AuthMode != AUTHMODE_GUEST && AuthMode != AUTHMODE_REQ_LOGIN)
			{
				AuthMode = AUTHMODE_REQ_LOGIN;
			}

			return AuthMode;
		}

		AuthMode = AUTHMODE_REQ_LOGIN;     //デフォルト値は1
		return AuthMode;
	}

	/// <summary>
	/// An absent stored position or size returns 0.
	/// </summary>
	public int getlastTimeFormDisplayPointX()
	{
		string strData = FindValueFromKey("lastTimeFormDisplayPointX");
		if (strData == "")
		{
			return 0;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	public int getlastTimeFormDisplayPointY()
	{
		string strData = FindValueFromKey("lastTimeFormDisplayPointY");
		if (strData == "")
		{
			return 0;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	public int getlastTimeFormWidth()
	{
		string strData = FindValueFromKey("lastTimeFormWidth");
		if (strData == "")
		{
			return 0;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	public int getlastTimeFormHeight()
	{
		string strData = FindValueFromKey("lastTimeFormHeight");
		if (strData == "")
		{
			return 0;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	/// <summary>
	/// The caller supplies the key, so one method serves every stored column width.
	/// </summary>
	public int getForm3DataGridVieColumnsWidth(string key)
	{
		string strData = FindValueFromKey(key);
		if (strData == "")
		{
			return 0;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	/// <summary>
	/// Read from the device-specific FavoriteGroup.csv under a key such as FavoriteIcon3 for num 3.
	/// </summary>
	public int getFavoriteIcon(int num)
	{
		string strData = FindValueFromFavoriteGroupKey("FavoriteIcon" + num.ToString());
		if (strData == "")
		{
			return 0;
		}
		else
		{
			return System.Convert.ToInt32(strData);
		}
	}

	public string getFavoriteName(int num)
	{
		string strData = FindValueFromFavoriteGroupKey("FavoriteName" + num.ToString());
		if (strData == "")
		{
			return "";
		}
		else
		{
			return strData;
		}
	}

	/// <summary>
	/// Returns the stored text unchanged, or an empty string when the key is absent.
	/// </summary>
	public string getMediaListFormStartStatus()
	{
		string strData = FindValueFromKey("MediaListFormStartStatus");
		if (strData == "")
		{
			return "";
		}
		else
		{
			return strData;
		}
	}

	/// <summary>
	/// Fileの値更新
	/// </summary>
	/// <param name="targetItemName">項目名</param>
	/// <param name="newData">データ</param>
	/// <param name="targetFile">ファイル名</param>
	public void updateSettingFile(string targetItemName, string newData, string targetFile)
	{
		// Each line is split at its first comma only, so a value may contain commas. A line with
		// no comma, or one starting with a comma, becomes a key holding the whole line with an
		// empty value. Every line whose key matches gets the new value, duplicates included.
		int isHitKey = 0;
		int readStringListAddedCount = 0;
		System.Collections.Generic.List<string[]> readStringList = new System.Collections.Generic.List<string[]>();

		if (System.IO.File.Exists(targetFile))
		{
			System.IO.StreamReader sr = new System.IO.StreamReader(targetFile, System.Text.Encoding.GetEncoding("utf-8"));
			while (sr.Peek() >= 0)
			{
				string tmpStr = sr.ReadLine();
				int tmpIndex = tmpStr.IndexOf(',');
				if (tmpIndex <= 0)
				{
					string[] newArray = { tmpStr, "" };
					readStringList.Add(newArray);
				}
				else
				{
					string[] newArray = { tmpStr.Substring(0, tmpIndex), tmpStr.Substring(tmpIndex + 1) };
					readStringList.Add(newArray);
				}

				//File中に一致するkeyがあったら値を変更データを残しておく
				if (readStringList[readStringListAddedCount][0] == targetItemName)
				{
					readStringList[readStringListAddedCount][1] = newData;
					isHitKey = 1;
				}

				readStringListAddedCount++;

			}
			sr.Close();
		}

		// The whole file is rewritten from memory in its original order, and is created if it did
		// not exist. A key that was not found is appended as the last line, so lines A,1 and B,2
		// updated with C=4 become A,1 then B,2 then C,4.
		System.IO.StreamWriter sw = new System.IO.StreamWriter(targetFile, false, System.Text.Encoding.GetEncoding("utf-8"));
		for (int i = 0; i < readStringListAddedCount; i++)
		{
			sw.WriteLine("{0},{1}", readStringList[i][0], readStringList[i][1]);
		}
		if (isHitKey == 0)
		{
			sw.WriteLine("{0},{1}", targetItemName, newData);
		}
		sw.Close();
	}


	//キーに一致する設定値をファイルから読み込む
	private string FindValueFromKey(string findKeyName)
	{

		// Returns the second field of the first line whose first field equals the key, and stops
		// reading there. The split is on every comma, so text after a second comma is not
		// returned. An absent file or key returns an empty string, which the getters treat as
		// unset.
		string ret = "";
		System.Collections.Generic.List<string[]> readStringList = new System.Collections.Generic.List<string[]>();

		if (System.IO.File.Exists("Setting.csv"))
		{
			int readStringListAddedCount = 0;
			System.IO.StreamReader sr = new System.IO.StreamReader(@"Setting.csv", System.Text.Encoding.GetEncoding("UTF-8"));
			while (sr.Peek() >= 0)
			{
				readStringList.Add(sr.ReadLine().Split(','));
				if (readStringList[readStringListAddedCount][0] == findKeyName)
				{
					sr.Close();
					return readStringList[readStringListAddedCount][1];
				}
				readStringListAddedCount++;
			}
			sr.Close();
		}

		return ret;
	}

	//キーに一致する設定値をファイルから読み込む
	private string FindValueFromFavoriteGroupKey(string findKeyName)
	{

		// The file sits in a folder named after the device serial number, so each device keeps its
		// own favorites. Unlike FindValueFromKey, lines are split at the first comma only, so the
		// value keeps any later commas.
		string ret = "";
		System.Collections.Generic.List<string[]> readStringList = new System.Collections.Generic.List<string[]>();

		CommonFunctions fileFolderPointer = new CommonFunctions();
		string serialNumber = fileFolderPointer.getDeviceSerialNumber();

		if (System.IO.Directory.Exists(serialNumber) && System.IO.File.Exists(System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv")))
		{
			int readStringListAddedCount = 0;
			System.IO.StreamReader sr = new System.IO.StreamReader(System.IO.Path.Combine(serialNumber, "FavoriteGroup.csv"), System.Text.Encoding.GetEncoding("utf-8"));
			while (sr.Peek() >= 0)
			{
				string tmpStr = sr.ReadLine();
				int tmpIndex = tmpStr.IndexOf(',');
				if (tmpIndex <= 0)
				{
					string[] newArray = { tmpStr, "" };
					readStringList.Add(newArray);
				}
				else
				{
					string[] newArray = { tmpStr.Substring(0, tmpIndex), tmpStr.Substring(tmpIndex + 1) };
					readStringList.Add(newArray);
				}
				if (readStringList[readStringListAddedCount][0] == findKeyName)
				{
					sr.Close();
					return readStringList[readStringListAddedCount][1];
				}
				readStringListAddedCount++;
			}
			sr.Close();
		}

		return ret;
	}

	//ファイルからキーを指定して、値＝キー、改行も削除する
	public void DeleteSettingValueFromFile(string keyName, string targetFile)
	{
		// Splitting with a limit of 2 keeps commas inside the value. Matching lines are blanked
		// rather than removed, which keeps indexes aligned with the count. If nothing matches, the
		// method returns without touching the file.
		int isHitKey = 0;
		int readStringListAddedCount = 0;
		System.Collections.Generic.List<string[]> readStringList = new System.Collections.Generic.List<string[]>();

		if (System.IO.File.Exists(targetFile))
		{
			System.IO.StreamReader sr = new System.IO.StreamReader(targetFile, System.Text.Encoding.GetEncoding("utf-8"));
			while (sr.Peek() >= 0)
			{
				readStringList.Add(sr.ReadLine().Split(new char[] { ',' }, 2));

				//File中に一致するkeyがあったら行データを削除
				if (readStringList[readStringListAddedCount][0] == keyName)
				{
					readStringList[readStringListAddedCount][0] = "";
					readStringList[readStringListAddedCount][1] = "";
					isHitKey = 1;
				}

				readStringListAddedCount++;

			}
			sr.Close();
		}

		if (isHitKey == 0)
		{
			return;
		}

		// targetFile.old is refreshed with the current contents only when it already exists;
		// otherwise no backup is made.
		if (System.IO.File.Exists(targetFile + ".old"))
		{
			System.IO.File.Delete(targetFile + ".old");
			System.IO.File.Copy(targetFile, targetFile + ".old");
			System.IO.File.Delete(targetFile);
		}

		// Blanked lines are skipped on rewrite, and so is any blank line or line whose key is
		// empty.
		System.IO.StreamWriter sw = new System.IO.StreamWriter(targetFile, false, System.Text.Encoding.GetEncoding("utf-8"));
		for (int i = 0; i < readStringListAddedCount; i++)
		{
			if (readStringList[i][0] != "")
			{
				sw.WriteLine("{0},{1}", readStringList[i][0], readStringList[i][1]);
			}
		}
		sw.Close();
	}

	/// <summary>
	/// The device's FavoriteGroup.csv is deleted only when the group is still the default one and
	/// no media list entry uses a favorite; otherwise it is kept.
	/// </summary>
	public void DeleteDefaultFavoriteFile()
	{
		FavoriteGroup Fgroup = new FavoriteGroup();
		if (Fgroup.IsDefaultGroup())
		{
			MediaListViewModel MlisView = new MediaListViewModel();
			if (!MlisView.IsFavoriteUsed())
			{
				CommonFunctions fileFolderPointer = new CommonFunctions();
				if (System.IO.File.Exists(System.IO.Path.Combine(fileFolderPointer.getDeviceSerialNumber(), "FavoriteGroup.csv")))
				{
					System.IO.File.Delete(System.IO.Path.Combine(fileFolderPointer.getDeviceSerialNumber(), "FavoriteGroup.csv"));
				}
			}
		}
	}
}

}
