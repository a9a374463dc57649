using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Selnevel.PelneNex.Protocol.Cpca.EventListener;
using Xunit;

namespace MediaConcierge.Tests
{
    /// <summary>The program's own classes against the engine stand-in.</summary>
    public class StandInTests
    {
        private readonly StandInPrinter m_printer = StandInPrinter.Instance;

        [Fact]
        public void DeviceNameAndSerialComeFromThePrinter()
        {
            var cf = new CommonFunctions();
            Assert.Equal(m_printer.Engine.State.DeviceName, cf.getDeviceName());
            Assert.Equal(m_printer.Engine.State.SerialNumber, cf.getDeviceSerialNumber());
        }
            [Fact]
        public void InputTrayListListsThePrintersTraysWithTheirMedia()
        {
            new MediaListViewModel().initialzieMediaLibraryInfo();     // as InitAsync does before the trays
            var list = new InputTrayList();
            list.createInputTrayListByEngineInfo();

            var trays = list.getInputTrayList();
            // Both sides are sorted before comparing, so tray order does not matter, but each
            // alias must appear the same number of times on both sides.
            Assert.Equal(m_printer.Engine.State.Trays.Select(t => t.Alias).OrderBy(a => a), trays.Select(t => t.TrayID).OrderBy(a => a));
            foreach (InputTray tray in trays)
            {
                // Tray returns the first engine tray with that alias; the alias check above
                // ensures that one exists.
                EngineStandIn.Tray engineTray = m_printer.Tray(tray.TrayID);
                Assert.Equal(engineTray.Number, tray.TrayNumber);
                Assert.Equal(engineTray.Linger, tray.Linger);
                if (null == engineTray.Assigned)
                {
                    Assert.Equal(0, tray.AssignedMedia.LocalID);        // "Not Assigned"
                }
                else
                {
                    Assert.Equal(engineTray.Assigned.Name, tray.AssignedMedia.Name);
                    Assert.Equal(engineTray.Assigned.LocalId, tray.AssignedMedia.LocalID);
                    Assert.Equal(engineTray.Assigned.OriginalId, tray.AssignedMedia.OriginalID);
                }
            }
        }

        [Fact]
        public void OpeningATrayReachesEventObserverAsEvent185()
        {
            // tray 142 (multi-drawer deck): no other test uses it; the stand-in closes it again after openSeconds
            const byte TRAY = 142;
            var vm = new InputTrayListViewModel();

            var states = new List<InputTrayState>();
            var received = new ManualResetEventSlim();
            // The handler ignores events for other trays. It records this tray's states under a
            // lock because the events arrive on the listener's thread, and it sets the event so
            // the test can stop waiting.
            InputTrayListViewModel.UpdateInputTrayInfoEventHandler handler = (sender, e) =>
            {
                var state = e as InputTrayState;
                if (null != state && TRAY == state.TrayID)
                {
                    lock (states) { states.Add(state); }
                    received.Set();
                }
            };
            vm.setUpdateViewInfoEventHandler(handler);

            // as EngineEventReceiver.startEventRecvThread joins them: UDP listener, EventObserver, notification profile
            var listener = new UdpEventListener(AddressFamily.InterNetwork);
            var observer = new EventObserver();
            listener.Subscribe(observer);
            listener.Start();
            var localEndPoint = new IPEndPoint(m_printer.Address, listener.Port);
            // The printer is told to send its events to this listener's endpoint; without this
            // step no event would arrive and the wait below would time out.
            NotificationProfile.SetNotificationProfile(m_printer.Address, localEndPoint);
            try
            {
                Assert.True(vm.getInstanceInputTrayList().getInputTray(TRAY).OpenTray(TRAY));
                // This waits at most ten seconds; Wait returns false on timeout, which fails the
                // test.
                Assert.True(received.Wait(TimeSpan.FromSeconds(10)));
                lock (states)
                {
                    Assert.Equal(InputTrayState.INPUT_TRAY_STATE.TRAY_OPEN, states[0].State);
                }
                Assert.Equal("PreSetPaperState1", vm.getInstanceInputTrayList().getInputTray(TRAY).CurrentState.getStateName());
            }
            finally
            {
                // Clean-up runs in reverse order of setup, so the printer stops sending to the
                // endpoint before the listener is stopped.
                NotificationProfile.DeleteNotificationProfile(m_printer.Address, localEndPoint);
                listener.Stop();
                listener.UnSubscribe(observer);
                listener.Dispose();
                vm.deleteUpdateViewInfoEventHandler(handler);
            }
        }

        [Fact]
        public void TuifJobGoesThroughTheNativeClientToThePrinter()
        {
            var cf = new CommonFunctions();
            // The token cancels the connection attempt after twenty seconds. The source is
            // disposed once connectTUIFPort returns.
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(20)))
            {
                cf.connectTUIFPort(cts.Token);
            }
            try
            {
                var tuif = new TUIFWrapper.TUIFWrapper();
                Assert.True(tuif.isConnectedCmdPort());
                Assert.True(tuif.isConnectedStsPort());
                // GetTuifDeckID turns tray number 141 into the deck ID that the TUIF job expects.
                Assert.Equal(0, tuif.PrintTestChartImgPositionAdj(1, cf.GetTuifDeckID(141)));     // 0: job accepted
            }
            finally
            {
                // This runs in finally so the connection is closed even when an assertion above
                // fails.
                cf.disconnectTUIFPort();
            }
        }
    }
}
