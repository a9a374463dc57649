using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MediaConcierge.Tests
{
    /// <summary>
    /// Adjustment jobs against the engine stand-in: manual adjustments written to the media at the printer,
    /// chart / test-pattern prints and automatic adjustments over TUIF, the sensing-unit error.
    /// They use tray 162 (POD Deck 1-2) and its medium 102/0 "My Coated SRA3", which no other test uses, and put back
    /// every value they change.
    /// </summary>
    public class AdjustmentTests : IClassFixture<AdjustmentTests.TuifConnection>
    {
        private const byte TRAY = 162;
        private const ushort LOCAL_ID = 102;
        private const ushort ORIGINAL_ID = 0;
        private static readonly TimeSpan JOB_TIMEOUT = TimeSpan.FromSeconds(15);

        private readonly StandInPrinter m_printer = StandInPrinter.Instance;

        /// <summary>
        /// The program's TUIF channels (connectTUIFPort, as Program does at start) for the tests of this class, closed
        /// after them so the status thread of the TUIF client ends.
        /// </summary>
        public sealed class TuifConnection : IDisposable
        {
            public TuifConnection()
            {
                StandInPrinter printer = StandInPrinter.Instance;
                // The token handed to connectTUIFPort is cancelled after 10 seconds; the using
                // block disposes it once the call returns.
                using (var cancel = new CancellationTokenSource(TimeSpan.FromSeconds(10)))
                {
                    new CommonFunctions().connectTUIFPort(cancel.Token);
                }
            }

            public void Dispose()
            {
                new CommonFunctions().disconnectTUIFPort();
            }
        }

        // the medium as the program reads it back from the printer (the media list's catalog, refreshed as on event 197 / APEX 849)
        private static Media ReadBack()
        {
            MediaCatalog catalog = new MediaListViewModel().getInstanceMediaCatalogType2();
            catalog.updateType2MediaCatalogByMediaLib();
            return catalog.getMedia(LOCAL_ID, ORIGINAL_ID);
        }

        private static T Find<T>(Control i_form, string i_name) where T : Control
        {
            // Searches all nested controls by name; Single throws InvalidOperationException when
            // none or several match, so a renamed or duplicated control fails the test at once.
            return (T)i_form.Controls.Find(i_name, true).Single();
        }

        // runs a TUIF job and waits for the printing-finished event (MainViewModel JobTrgOFF, what PrintingDialog waits on)
        private static bool RunJobUntilFinished(Func<ushort> i_job, out ushort o_result)
        {
            using (var finished = new ManualResetEventSlim())
            {
                // The handler is registered before the job starts, so a job-finished event that
                // comes before Wait is not lost: the event stays set until Wait sees it.
                MainViewModel.JobTrgOFFEventHandler handler = (s, e) => finished.Set();
                var vm = new MainViewModel();
                vm.setJobTrgOFFEventHandler(handler);
                try
                {
                    o_result = i_job();
                    return 0 == o_result && finished.Wait(JOB_TIMEOUT);
                }
                finally
                {
                    // Removed before the using block disposes the event, so a late job-finished
                    // event does not reach a disposed event or later tests.
                    vm.deleteJobTrgOFFEventHandler(handler);
                }
            }
        }

        [Fact]
        public void ManualAdjustmentIsWrittenToTheMediaAndTheAdjustedMarkFollows()
        {
            Media media = ReadBack();
            short before = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            // The +1 step below needs room under the maximum; at the maximum the stored value is
            // held at the limit (see the next test) and the first check would fail.
            Assert.True(before < media.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER));
            using (var owner = new Form())
            using (var form = new FrmAdj2ndTransV(media, TRAY, 4))
            {
                owner.Show();
                form.Show(owner);
                try
                {
                    // front side +1, Apply: the medium is updated at the printer (registerMediaToMediaLib UPDATE)
                    Find<Button>(form, "frontButtonUp").PerformClick();
                    // Apply writes the medium to the printer; ReadBack then takes the stored
                    // value, not the form's copy.
                    Find<Button>(form, "applyButton").PerformClick();
                    Media adjusted = ReadBack();
                    Assert.Equal(before + 1, adjusted.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER));
                    // Once the value has moved off its start, the 2nd transfer voltage adjustment
                    // must no longer count as default.
                    Assert.False(adjusted.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_2ND_TRANS_VOLT));
                }
                finally
                {
                    // back to the value it had
                    Find<Button>(form, "frontButtonDown").PerformClick();
                    // Runs even when an assertion above fails, so the printer's medium gets the −1
                    // step back before the form closes.
                    Find<Button>(form, "applyButton").PerformClick();
                }
            }
            Media restored = ReadBack();
            Assert.Equal(before, restored.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER));
            // Worked case: before 0 → +1 is non-default, and −1 back to 0 must be default again;
            // before 3 → it must stay non-default after the restore.
            Assert.Equal(0 == before, restored.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_2ND_TRANS_VOLT));
        }

        [Fact]
        public void ManualValueOutsideTheRangeIsStoredAtTheLimit()
        {
            Media media = ReadBack();
            short before = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            short max = media.Param.GetMax(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            try
            {
                // Example: with a maximum of 20 the medium is set to 25 and registered; the value
                // read back must be 20.
                media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER, (short)(max + 5));
                Assert.Equal(0, (int)media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE));
                // The limit is checked on the read back, not on the local object, which still
                // holds max + 5.
                Assert.Equal(max, ReadBack().Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER));
            }
            finally
            {
                // The local object still holds max + 5, so the original value is set on it and
                // registered again.
                media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER, before);
                media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE);
            }
        }

        [Fact]
        public void ChartPrintIsAcceptedAndTheJobFinishedStatusClosesThePrinting()
        {
            var cf = new CommonFunctions();
            ushort result;
            bool finished = RunJobUntilFinished(() => new TUIFWrapper.TUIFWrapper().printTestChart2ndTransAdj(
                TUIFWrapper.YP_REVISE_MODE.YP_2TURNELEC_FINETUNE, cf.GetTuifDeckID(TRAY), TUIFWrapper.YP_SIDEFLG.YP_SIDEFLG_SINGLE), out result);
            Assert.Equal(0, (int)result);
            Assert.True(finished);
        }

        [Fact]
        public void RefusedChartPrintReturnsNG()
        {
            var cf = new CommonFunctions();
            m_printer.Tuif.JobResult = 1;
            try
            {
                Assert.Equal(1, (int)new TUIFWrapper.TUIFWrapper().PrintTestChartImgPositionAdj(1, cf.GetTuifDeckID(TRAY)));
            }
            finally
            {
                m_printer.Tuif.JobResult = 0;
            }
        }

        [Fact]
        public void TestPatternOfAHintSymptomIsPrintedOverTuif()
        {
            // the "ConveyWavyMarks" symptom of FrmAdjHint's page: L_FIX1_MOTOR_SPD, PG5_CM255, MINUS
            Media media = ReadBack();
            using (var owner = new Form())
            using (var form = new FrmAdjTransLongSheet(TRAY, media, MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD,
                                                       TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255, FrmAdjTransLongSheet.MSG_TYPE.MINUS))
            {
                owner.Show();
                form.Show(owner);
                // The test requires groupBox2 to be shown for this symptom's parameter, pattern
                // and MINUS message type before the print path is tried.
                Assert.True(Find<GroupBox>(form, "groupBox2").Visible);
            }
            // the Print button's path: Print.PrintTestChartUsingTuif -> printStartPG (service-mode TYPE/DENS/QTY/PICK, then PG)
            Assert.True(new Print().PrintTestChartUsingTuif(TRAY, TUIFWrapper.TUIF_PG_PATTERN.PG5_CM255));
        }

        [Fact]
        public void AutoSecondTransferAdjustmentStoresTheResultInTheMedia()
        {
            var cf = new CommonFunctions();
            Media media = ReadBack();
            // Precondition: the medium, given tray 162's paper size, must be one the 2nd transfer
            // auto adjustment accepts; the tab-shape test below relies on this being CE_OK.
            Assert.Equal(CommonFunctions.CE_OK, cf.CanExecuteAutoAdj2ndTransV(cf.MakeMediaFromMediaAndInputTraySize(media, TRAY)));
            short front = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER);
            short back = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER);
            try
            {
                ushort result;
                Assert.True(RunJobUntilFinished(() => new TUIFWrapper.TUIFWrapper().DoAuto2ndTransAdj(
                    TUIFWrapper.YP_REVISE_MODE.YP_2TURNELEC_FINETUNE, cf.GetTuifDeckID(TRAY), TUIFWrapper.YP_SIDEFLG.YP_SIDEFLG_DOUBLE), out result));
                // what CompleteDialogAuto2ndTransV shows as "after": the medium the printer stored the result in
                // (a job-finished status of an earlier job may arrive first, so the read back waits a little)
                Media after = ReadBack();
                // Polls at most 50 times 100 ms, about 5 s, and stops as soon as the front value
                // has moved.
                for (int i = 0; i < 50 && front == after.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER); i++)
                {
                    Thread.Sleep(100);
                    after = ReadBack();
                }
                Assert.NotEqual(front, after.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER));
                Assert.NotEqual(back, after.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER));
            }
            finally
            {
                // media was read before the job, so it still holds the old front and back values;
                // registering it writes them back to the printer.
                media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE1_TRANSFER, front);
                media.Param.SetParam(MediaParamConst.ADJ_PARAM.SIDE2_TRANSFER, back);
                media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE);
            }
        }

        [Fact]
        public void AutoImagePositionAdjustmentStoresTheRegistrationInTheMedia()
        {
            var cf = new CommonFunctions();
            Media media = ReadBack();
            short top = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST);
            try
            {
                ushort result;
                Assert.True(RunJobUntilFinished(() => new TUIFWrapper.TUIFWrapper().DoAutoImgPositionAdj(
                    5, cf.GetTuifDeckID(TRAY), TUIFWrapper.YP_SIDEFLG.YP_SIDEFLG_DOUBLE), out result));
                Assert.NotEqual(top, ReadBack().Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST));
            }
            finally
            {
                Media current = ReadBack();
                foreach (var p in new[] { MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST, MediaParamConst.ADJ_PARAM.SIDE1_SIDE_REGIST,
                                          MediaParamConst.ADJ_PARAM.SIDE2_TOP_REGIST, MediaParamConst.ADJ_PARAM.SIDE2_SIDE_REGIST })
                {
                    current.Param.SetParam(p, media.Param.GetParam(p));
                }
                current.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE);
            }
        }

        [Fact]
        public void AdjustmentOfAnAddedMediaDatabaseMediaIsWrittenToTheTypeThreeLibrary()
        {
            // "Long Sheet 160 (custom)" of the media database's added list, as CreateNewMediaForm's confirmation mode edits it
            MediaCatalog type3 = new MediaListViewModel().getInstanceMediaCatalogType3();
            // Medium with local ID 201 and original ID 5 in the type 3 catalog; the test edits it
            // and registers it with UPDATE.
            Media media = type3.getMedia(201, 5);
            short before = media.Param.GetParam(MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD);
            try
            {
                media.Param.SetParam(MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD, (short)(before + 1));
                Assert.Equal(Media.OPERATION_RESULT_FOR_MEDIALIB.SUCCESS, media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE));
                // read back from the printer as at the next start
                type3.getMediaList().Clear();
                type3.createMediaCatalogType3ByEngineInfo();
                Assert.Equal(before + 1, type3.getMedia(201, 5).Param.GetParam(MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD));
            }
            finally
            {
                media.Param.SetParam(MediaParamConst.ADJ_PARAM.L_FIX1_MOTOR_SPD, before);
                media.registerMediaToMediaLib(Media.OPERATION_FOR_MEDIALIB.UPDATE);
            }
        }

        [Fact]
        public void AutoAdjustmentIsNotOfferedForMediaTheSensingUnitCannotRead()
        {
            var cf = new CommonFunctions();
            Media tab = cf.MakeMediaFromMediaAndInputTraySize(ReadBack(), TRAY);
            // The same medium gives CE_OK for the 2nd transfer check in the auto adjustment test
            // above, so here the tab shape alone must turn both checks to CE_NG.
            tab.Shape = Media.Shape_Tab;
            Assert.Equal(CommonFunctions.CE_NG, cf.CanExecuteAutoAdj2ndTransV(tab));
            Assert.Equal(CommonFunctions.CE_NG, cf.CanExecuteAutoAdjImagePosition(tab));
        }

        [Fact]
        public void SensingUnitErrorRaisesTheSensorErrorNotification()
        {
            using (var notified = new ManualResetEventSlim())
            {
                MainViewModel.SensorErrorNotifyEventHandler handler = (s, e) => notified.Set();
                var vm = new MainViewModel();
                vm.setSensorErrorNotifyEventHandler(handler);
                try
                {
                    m_printer.Tuif.SensorStatus = 1;
                    m_printer.Tuif.PushStatus(EngineStandIn.TuifServer.STATUS_SENSING_UNIT, 1);
                    Assert.True(notified.Wait(JOB_TIMEOUT));
                }
                finally
                {
                    // The handler goes first, then status 0 is kept in SensorStatus and pushed, so
                    // later tests and any reconnect (as in the last test) see a normal sensing
                    // unit.
                    vm.deleteSensorErrorNotifyEventHandler(handler);
                    m_printer.Tuif.SensorStatus = 0;
                    m_printer.Tuif.PushStatus(EngineStandIn.TuifServer.STATUS_SENSING_UNIT, 0);
                }
            }
        }

        [Fact]
        public void ManualImagePositionIsAddedToTheMediaAndReadsBack()
        {
            Media media = ReadBack();
            short before = media.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST);
            Exception unhandled = null;
            // Exceptions WinForms routes to Application.ThreadException while the form handles its
            // messages, such as the owner-drawn tray combo box painting, are kept here so the test
            // can assert there were none.
            ThreadExceptionEventHandler catcher = (s, e) => unhandled = e.Exception;
            Application.ThreadException += catcher;
            try
            {
                using (var owner = new Form())
                using (var form = new FrmAdjImgPosition(media, TRAY, 4))
                {
                    owner.Show();
                    form.Show(owner);
                    // Handles pending messages, including the first paint, before the check.
                    Application.DoEvents();
                    // the screen draws (its tray combo box is owner-drawn) without an unhandled exception
                    Assert.Null(unhandled);
                    // lead edge of the front side +0.1 mm, Apply: the shift is added to the medium's registration
                    Find<Button>(form, "FrontSideShift_E_ButtonUp").PerformClick();
                    Find<Button>(form, "applyButton").PerformClick();
                    Media adjusted = ReadBack();
                    // +0.1 mm on the screen is one step of SIDE1_TOP_REGIST: a stored 3 becomes 4.
                    Assert.Equal(before + 1, adjusted.Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST));
                    Assert.False(adjusted.Param.IsDefault(MediaParamConst.ADJ_NAME.ADJ_IMG_POSITION));
                    // Apply set the shift back to 0: -0.1 mm and Apply again restores the value
                    Assert.Equal("0.0", Find<TextBox>(form, "FrontSideShift_E_TextBox").Text);
                    Find<Button>(form, "FrontSideShift_E_ButtonDown").PerformClick();
                    Find<Button>(form, "applyButton").PerformClick();
                }
            }
            finally
            {
                // Unhooked in finally because Application.ThreadException is static and would keep
                // the handler for later tests.
                Application.ThreadException -= catcher;
            }
            // Checked after the form has closed, on a fresh read back from the printer.
            Assert.Equal(before, ReadBack().Param.GetParam(MediaParamConst.ADJ_PARAM.SIDE1_TOP_REGIST));
        }

        [Fact]
        public void ChartPrintWhenTheTuifConnectionIsLostReturnsCommunicationError()
        {
            // a printer whose TUIF ports accept the channels and then go away (127.0.0.2: the stand-in is on 127.0.0.1)
            var cf = new CommonFunctions();
            var tuif = new TUIFWrapper.TUIFWrapper();
            var address = System.Net.IPAddress.Parse("127.0.0.2");
            var commandPort = new System.Net.Sockets.TcpListener(address, EngineStandIn.TuifServer.COMMAND_PORT);
            var statusPort = new System.Net.Sockets.TcpListener(address, EngineStandIn.TuifServer.STATUS_PORT);
            commandPort.Start();
            statusPort.Start();
            // Closes the channels the fixture opened before new ones are opened to 127.0.0.2.
            cf.disconnectTUIFPort();
            try
            {
                Assert.NotEqual(-1, tuif.openTUIFCmdConnection2(address.ToString()));
                Assert.NotEqual(-1, tuif.openTUIFStatsConnection2(address.ToString()));
                // Accepting and closing at once leaves the wrapper with connected sockets whose
                // far end is gone; stopping the listeners then refuses the reconnection.
                commandPort.AcceptTcpClient().Close();
                statusPort.AcceptTcpClient().Close();
                commandPort.Stop();
                statusPort.Stop();
                // the send fails, the one reconnection fails too: 2 (FrmAdjImgPosition shows the network error)
                Assert.Equal(2, (int)tuif.PrintTestChartImgPositionAdj(1, cf.GetTuifDeckID(TRAY)));
            }
            finally
            {
                commandPort.Stop();
                statusPort.Stop();
                cf.disconnectTUIFPort();
                using (var cancel = new CancellationTokenSource(TimeSpan.FromSeconds(10)))
                {
                    cf.connectTUIFPort(cancel.Token);
                }
            }
            Assert.True(tuif.isConnectedCmdPort() && tuif.isConnectedStsPort());
        }
    }
}
