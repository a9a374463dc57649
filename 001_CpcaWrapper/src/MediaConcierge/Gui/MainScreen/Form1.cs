/*
 * Runs part of the main window's behaviour. It rebuilds favorite groups from settings, shows the
 * link-down screen and restarts the application when that screen asks for it, and raises a timed
 * multi-access warning that can be cancelled. Sensor-error callbacks are moved onto the UI thread.
 * Items in the auto-adjust context menu start adjustment jobs through TUIFWrapper and turn their
 * return codes into progress, completion or error dialogs. Reflection finds selected buttons so
 * their hover colours can follow the device generation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Text; //for StringBuilder
using System.Runtime.CompilerServices;
using System.Net;
using System.Threading.Tasks;
using System.Net.NetworkInformation;

namespace MediaConcierge
{
	public partial class Form1 : Form
	{
		private void InitFavorite()
		{
			// If FavoriteGroup.csv is absent from the directory named by the device serial number,
			// default groups are created; otherwise each of the ten settings slots with a
			// non-empty name becomes a favorite.
			FavoriteGroup favoriteGroup = new FavoriteGroup();
			CommonFunctions comFunc = new CommonFunctions();
			if (!(System.IO.File.Exists(System.IO.Path.Combine(comFunc.getDeviceSerialNumber(), "FavoriteGroup.csv"))))
			{
				favoriteGroup.CreateDefaultGroup();
			}
			else
			{
				Setting setting = new Setting();
				Favorite[] favorite = new Favorite[10];

				for (int i = 0; i < 10; i++)
				{
					if (setting.getFavoriteName(i) != "")
					{
						// Slot index becomes a single-bit group flag: slot 0 gives 1, slot 3 gives
						// 8, slot 9 gives 512.
						int num = 1 << i;
						favorite[i] = new Favorite((FAVORITE_GROUP)Enum.ToObject(typeof(FAVORITE_GROUP), num), setting.getFavoriteName(i), (FAVORITE_ICON)Enum.ToObject(typeof(FAVORITE_ICON), setting.getFavoriteIcon(i)));
						favoriteGroup.Add(favorite[i]);
					}
				}
			}
		}

		private void ShowLinkDownScreen()
		{
			CommonFunctions comFunc = new CommonFunctions();
			// The screen gets the switched-off-printer message and the server address; its
			// closeState is read after the dialog closes to decide whether to restart.
			form_locked = new FrmEngineInitializing(comFunc.GetMessageFromMessage_ID("MCT_STT_SWOFFPRINTER_MS"), catheServerIpAddr);
			if( !form_locked.IsAccessible)
			{
				form_locked.ShowDialog();
				form_locked.Dispose();
			}
			if (form_locked.closeState == 1)
			{
				//LinkDown復帰によるアプリケーション再起動(Mono の Application.Restart は FormClosed を発生させないので、先に閉じる)
				this.Close();
				Application.Restart();
			}
		}
		/// <summary>
		/// Shows the multi-access warning for 30 seconds, then clears it.
		/// </summary>
		/// <param name="token">cancel token.</param>
		/// <returns>task</returns>
		public async Task startTimerTaskForMultiAccessWarning(CancellationToken token)
		{
			// Throws at once if cancellation was already requested, so no warning is raised at
			// all.
			token.ThrowIfCancellationRequested();

			MainViewModel mainVM = new MainViewModel();
			Setting setting = new Setting();
			MainViewModel.ChangeMessageBoxEventArgs eventArgs = new MainViewModel.ChangeMessageBoxEventArgs();

			eventArgs.factor = MainViewModel.NOTIFY_ALART_FACTOR.MULTIACCESS_WRN;
			mainVM.SendEventForMessageBox(eventArgs);

			// Waits one second per iteration, thrAvailableDragMouseMoved times; Task.Delay is not
			// given the token, so a cancel is noticed only at the next second boundary, and a
			// cancelled run throws before the clear message is sent.
			for( int timerSec = 0; timerSec < thrAvailableDragMouseMoved; timerSec++)
			{
				if (token.IsCancellationRequested)
				{
					token.ThrowIfCancellationRequested();
				}
				await Task.Delay(1000);

			}

			eventArgs.factor = MainViewModel.NOTIFY_ALART_FACTOR.MULTIACCESS_WRN_CLEAR;
			mainVM.SendEventForMessageBox(eventArgs);
		}

		public void setEngineEventReceiver(EngineEventReceiver receiver)
		{
			// Stores the receiver in the eventReciver field for later use by the form.
			eventReciver = receiver;
		}

		#region CallbackFromEngine

		private void AutoAdjContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Mono はメニューを閉じる前に ItemClicked を呼ぶため、調整のダイアログを出す前に閉じる
			autoAdjContextMenu.Close();
			CommonFunctions comFunc = new CommonFunctions();

			// The clicked item is matched by its localized display text, so it must equal the
			// message looked up here; text that matches neither message does nothing.
			String target = e.ClickedItem.Text;
			if (target == comFunc.GetMessageFromMessage_ID("MCT_COM_SECTRANSVL_TX"))
			{
				DoAuto2ndTransAdj();
			}
			else if (target == comFunc.GetMessageFromMessage_ID("MCT_COM_ADJIMGT_TX"))
			{
				DoAutoImgPositionAdj();
			}
		}

		private void CallbackSensorErrorDialog(object sender, EventArgs e)
		{
			System.Console.WriteLine("called callbackSensorErrorDialog");
			// Logs the calling thread's name to the console, showing which thread the engine
			// callback arrived on.
			string name = System.Threading.Thread.CurrentThread.Name;
			System.Console.WriteLine("現在のスレッドは[{0}]",
				name);

			ShowSensorErrorDialogDelegate showDialogDelegate = new ShowSensorErrorDialogDelegate(ShowSensorErrorDialog);
			try
			{
				// Invoke blocks until the dialog has been shown and closed on the UI thread.
				if (this.InvokeRequired)
				{
					this.Invoke(showDialogDelegate, new object[] { e });
				}
				else
				{
					SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, "Form1 InvokeRequired is false");
					ShowSensorErrorDialog(e);
				}
			}
			catch (System.ObjectDisposedException x)
			{
				// If the form is already disposed, the failure is logged and the dialog is still
				// shown from the calling thread.
				SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.CRITICAL, "Form1:" + x.Message);
				ShowSensorErrorDialog(e);
			}
		}

		private void ShowSensorErrorDialog(EventArgs e)
		{
			// A new modal dialog is built when none exists or the last one was disposed; since
			// each one is disposed after closing, the next call builds a fresh one.
			if (completeDialog == null || completeDialog.IsDisposed ){
				completeDialog = new CompleteDialog(CompleteDialog.GreatingModeID.SENSOR_ERROR_GREATING);
				completeDialog.StartPosition = FormStartPosition.CenterParent;
				completeDialog.ShowDialog(this);
				completeDialog.Dispose();
			}
			else
			{
				// An existing undisposed dialog is reused only when hidden, so a dialog already on
				// screen is not shown a second time.
				if (completeDialog.Visible == false)
				{
					completeDialog.ShowDialog(this);
					completeDialog.Dispose();
				}
			}
		}

		#endregion CallbackFromEngine

		#region PublicMethod

		private void DoAuto2ndTransAdj()
		{
			InputTrayListViewModel inputTrayListVM = new InputTrayListViewModel();
			// Uses the tray selected by deckIDForDirect; its side-1 and side-2 transfer values are
			// handed to the completion dialog.
			InputTray input = inputTrayListVM.getInstanceInputTrayList().getInputTray((byte)deckIDForDirect);
			short sidelflg = input.AssignedMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
			short uramen = input.AssignedMedia.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER);
			Setting setting = new Setting();
			
			TUIFWrapper.YP_REVISE_MODE chartGroup;

			chartGroup = (TUIFWrapper.YP_REVISE_MODE)setting.getSCAuto2ndPosChartGroup();

			TUIFWrapper.YP_SIDEFLG printFace;
			printFace = (TUIFWrapper.YP_SIDEFLG)setting.getSCAuto2ndPosPrintFaceGroup();
			// For the BJP back-side media type, the configured print face is overridden to
			// single-sided.
			if (input.AssignedMedia.Uramen == MsgMediaAttribute.UrahyouType.MEDIA_ATTRIBUTE_URAMEN_BJP)
			{
				printFace = TUIFWrapper.YP_SIDEFLG.YP_SIDEFLG_SINGLE;
			}
			CommonFunctions comFunc = new CommonFunctions();
			TUIFWrapper.YZ_CAST_ENUM deck = comFunc.GetTuifDeckID(deckIDForDirect);

			TUIFWrapper.TUIFWrapper tuifWrapper = new TUIFWrapper.TUIFWrapper();
			ushort ret = tuifWrapper.DoAuto2ndTransAdj(chartGroup, deck, printFace);
			// Return code 0 means the chart job started: a printing dialog runs, and only an OK
			// result opens the completion dialog for the media found by its local and original
			// IDs.
			switch (ret)
			{
				case 0: // No error
					{
						PrintingDialog message = new PrintingDialog();
						message.StartPosition = FormStartPosition.CenterParent;
						DialogResult result = message.ShowDialog(this);
						message.Dispose();

						if (result == DialogResult.OK)
						{
							MediaListViewModel mediaVM = new MediaListViewModel();

							CompleteDialogAuto2ndTransV f = new CompleteDialogAuto2ndTransV
								(mediaVM.getInstanceMediaCatalogType2().
								getMedia(input.AssignedMedia.LocalID, input.AssignedMedia.OriginalID),
								deckIDForDirect, sidelflg, uramen);

							f.StartPosition = FormStartPosition.CenterParent;
							f.ShowDialog(this);
							f.Dispose();
						}
						break;
					}
				// Code 1 shows the chart-print error box with a single OK button; any other code
				// shows the network-error screen with no address.
				case 1: // Imaging error
					ButtonTextCustomizableMessageBox cusMsg1 = new ButtonTextCustomizableMessageBox(comFunc.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
					cusMsg1.Show(
						comFunc.GetMessageFromMessage_ID("MCT_ERR_CHARTPRINT_MS"),
						comFunc.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error
						);
					break;

				default:// 予期せぬ返り値
					FrmEngineInitializing message2 = new FrmEngineInitializing(MediaConcierge.FrmEngineInitializing.NW_ERROR, (IPAddress)null);
					message2.ShowDialog();
					message2.Dispose();
					break;
			}
		}
		private void DoAutoImgPositionAdj()
		{
			Setting setting = new Setting();

			ushort copies;
			// The copy count from settings is cast to ushort before it is passed to the engine.
			copies = (ushort)setting.getSCAutoImgPosCopies();

			CommonFunctions comFunc = new CommonFunctions();
			TUIFWrapper.YZ_CAST_ENUM deck = comFunc.GetTuifDeckID(deckIDForDirect);
			TUIFWrapper.TUIFWrapper tuifWrapper = new TUIFWrapper.TUIFWrapper();
			// This adjustment is always requested double-sided, unlike the transfer adjustment,
			// which takes its face from settings.
			TUIFWrapper.YP_SIDEFLG side = TUIFWrapper.YP_SIDEFLG.YP_SIDEFLG_DOUBLE;

			ushort ret = tuifWrapper.DoAutoImgPositionAdj(copies, deck, side);
			switch (ret)
			{
				// Same return-code handling as DoAuto2ndTransAdj, but the completion dialog needs
				// no media or tray values.
				case 0: // No error
					{
						PrintingDialog message = new PrintingDialog();
						message.StartPosition = FormStartPosition.CenterParent;
						DialogResult result = message.ShowDialog();
						message.Dispose();

						if (result == DialogResult.OK)
						{
							CompleteDialog f = new CompleteDialog(CompleteDialog.GreatingModeID.AUTO_IMGPOS_ADJ_GREATING);
							f.StartPosition = FormStartPosition.CenterParent;
							f.ShowDialog(this);
							f.Dispose();
						}
						break;
					}
				case 1: // Imaging error
					ButtonTextCustomizableMessageBox cusMsg1 = new ButtonTextCustomizableMessageBox(comFunc.GetMessageFromMessage_ID("MCT_COM_OK_KT"), null, null, null);
					cusMsg1.Show(
						comFunc.GetMessageFromMessage_ID("MCT_ERR_CHARTPRINT_MS"),
						comFunc.GetMessageFromMessage_ID("MCT_COM_MDCONC_WT"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error
						);
					break;

				default:// 予期せぬ返り値
					FrmEngineInitializing message2 = new FrmEngineInitializing(MediaConcierge.FrmEngineInitializing.NW_ERROR, (IPAddress)null);
					message2.ShowDialog();
					message2.Dispose();
					break;
			}
		}

#endregion //PublicMethod

		private Button[] getButtonsOnForm1()
		{
			List<Button> buttons = new List<Button>();
			// Reads every field declared directly on Form1, public or not, static or instance,
			// because the designer stores controls as fields.
			FieldInfo[] fieldInfo = this.GetType().GetFields(BindingFlags.DeclaredOnly |
									BindingFlags.NonPublic |
									BindingFlags.Public |
									BindingFlags.Static |
									BindingFlags.Instance);

			foreach (FieldInfo FI in fieldInfo)
			{
				if(FI.FieldType.IsSubclassOf(typeof(System.Windows.Forms.Button)) ||
						FI.FieldType.Equals(typeof(System.Windows.Forms.Button)))
				{
					// Only Button fields whose names contain one of these four substrings are
					// collected; other buttons keep their default hover colour.
					if(FI.Name.Contains("lockedButton") ||
						FI.Name.Contains("assignedButton") ||
						FI.Name.Contains("openedButton") ||
						FI.Name.Contains("inputTrayButton"))
					{
						Console.WriteLine("{0}", FI.Name);
						Button btn = (Button)FI.GetValue(this);
						buttons.Add(btn);
					}
				}
			}
			return buttons.ToArray();
		}
		private void setMoveOverColorOnButtons(Button [] buttons)
		{
			CommonFunctions comFunc = new CommonFunctions();
			bool isGen1 = false;
			// XPT1-generation devices get a blue-grey hover colour and all others a light blue;
			// FlatAppearance only takes effect on buttons with a flat style.
			if (comFunc.GetDeviceGen() == CommonFunctions.Gen_XPT1)
			{
				isGen1 = true;
			}
			// A null array is skipped and leaves every button unchanged.
			if(buttons != null)
			{
				foreach(Button btn in buttons)
				{
					if(isGen1)
					{
						btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(193, 212, 233);
					}
					else
					{
						btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(180, 230, 255);
					}
				}
			}
		}
		private void setMouseOverBackgroundColorToButtons()
		{
			Button[] buttons = getButtonsOnForm1();
			setMoveOverColorOnButtons(buttons);
		}
		private void setPanelBackgroundColor()
		{
			CommonFunctions comFunc = new CommonFunctions();
			// Only non-XPT1 devices get the grey panel, and tabPage1 copies it so both areas
			// match; XPT1 keeps the designer colours.
			if (comFunc.GetDeviceGen() != CommonFunctions.Gen_XPT1)
			{
				this.panel1.BackColor = Color.FromArgb(216, 216, 216);
				this.tabPage1.BackColor = panel1.BackColor;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer components are released only on an explicit dispose, but the
			// multi-access warning token source is disposed whenever it exists, before the base
			// form is released.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if(cancelTokenSourceMultiAccessWrn != null)
			{
				cancelTokenSourceMultiAccessWrn.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentForLocked()
		{
			// Builds a reduced layout holding one transparent panel2 and the form's own resources,
			// names the form "Form1_Locked", and still hooks FormClosed so closing goes through
			// the same handler.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel2.BackColor = Color.Transparent;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Controls.Add(this.panel2);
			this.Name = "Form1_Locked";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.ResumeLayout(false);
		}

	}
}
