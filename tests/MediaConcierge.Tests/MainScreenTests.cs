/*
 * Drives the main window Form1 by calling its private event handlers through reflection, then
 * checks the outcome on the shared StandInPrinter instance, on the program's tray list and on the
 * form's controls. Each UI test builds its form with CreateForm1, finds buttons by control name
 * and passes them as sender, as a click would. Tests that depend on printer events register an
 * EventReceiver, subscribe handlers on InputTrayListViewModel or MainViewModel, and poll with
 * WaitFor until the expected event arrives. What a test changes is put back in finally blocks,
 * because the printer object outlives each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selnevel.PelneNex.Protocol.Cpca.EventListener;
using Xunit;

namespace MediaConcierge.Tests
{
    /// <summary>
    /// Jobs of the main window (Form1) against the stand-in printer: its handlers are called as the buttons call them.
    /// Trays (each test restores what it changes): 141 (hover, drag source, open, live state), 197 (drop target, lock,
    /// empty inserter), 212 (swap), 196 (toggle). Other tests use 142, 161, 162 and 163.
    /// </summary>
    public class MainScreenTests
    {
        /// <summary>
        /// Every test instance gets the same StandInPrinter.Instance, so a tray changed here stays
        /// changed for later tests unless the test restores it.
        /// </summary>
        private readonly StandInPrinter m_printer = StandInPrinter.Instance;

        /// <summary>
        /// Looks up an instance method, public or not, by its exact name and invokes it. A missing
        /// name gives a null method and so a NullReferenceException. An overloaded name makes
        /// GetMethod throw AmbiguousMatchException. An exception thrown inside the handler arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object i_obj, string i_name, params object[] i_args)
        {
            return i_obj.GetType().GetMethod(i_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(i_obj, i_args);
        }

        private static T Field<T>(object i_obj, string i_name)
        {
            // Reads an instance field, public or not, from the object's runtime type and casts it
            // to T. A wrong T throws InvalidCastException rather than returning null.
            return (T)i_obj.GetType().GetField(i_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(i_obj);
        }

        private static T Find<T>(Form1 i_form, string i_name) where T : Control
        {
            // Searches child controls at every depth (the true argument) and takes the first
            // match. A name that matches nothing throws IndexOutOfRangeException.
            return (T)i_form.Controls.Find(i_name, true)[0];
        }

        /// <summary>As Program.InitAsync and Form1_Load prepare them: media library, tray list, Form1 with its tray buttons.</summary>
        private Form1 CreateForm1()
        {
            // The printer is refreshed before the form exists, so setTrayInfo, which must run
            // after the constructor, builds the tray buttons against the refreshed printer.
            m_printer.Refresh();
            var form = new Form1();
            form.setTrayInfo();
            return form;
        }

        private static InputTray ProgramTray(byte i_id)
        {
            // A new view model is made on each call, yet the tests rely on changes to the returned
            // tray still being seen on a later call, as their finally blocks show.
            return new InputTrayListViewModel().getInstanceInputTrayList().getInputTray(i_id);
        }

        /// <summary>Joins a UDP listener and EventObserver and registers them at the printer, as EngineEventReceiver does.</summary>
        private sealed class EventReceiver : IDisposable
        {
            private readonly UdpEventListener m_listener = new UdpEventListener(AddressFamily.InterNetwork);
            private readonly EventObserver m_observer = new EventObserver();
            /// <summary>
            /// Pairs the printer's address with the listener's local port. The same value registers
            /// the profile and is needed again to delete it in Dispose.
            /// </summary>
            private readonly IPEndPoint m_endPoint;
            private readonly IPAddress m_printer;

            public EventReceiver(IPAddress i_printer)
            {
                m_printer = i_printer;
                // The observer is subscribed before Start, and Port is read only after Start.
                m_listener.Subscribe(m_observer);
                m_listener.Start();
                m_endPoint = new IPEndPoint(i_printer, m_listener.Port);
                NotificationProfile.SetNotificationProfile(i_printer, m_endPoint);
            }

            public void Dispose()
            {
                // The profile is deleted first, so the printer is told to stop sending before the
                // listener stops and is disposed; the order is the reverse of the constructor.
                NotificationProfile.DeleteNotificationProfile(m_printer, m_endPoint);
                m_listener.Stop();
                m_listener.UnSubscribe(m_observer);
                m_listener.Dispose();
            }
        }

        /// <summary>Collects the tray-state events of one tray that InputTrayListViewModel passes on to Form1.</summary>
        private static List<InputTrayState> CollectStates(byte i_tray, out InputTrayListViewModel.UpdateInputTrayInfoEventHandler o_handler)
        {
            var states = new List<InputTrayState>();
            // Keeps only InputTrayState events for the one tray. The add is locked because events
            // can arrive on another thread while the test thread reads the list under the same
            // lock.
            o_handler = (sender, e) =>
            {
                var state = e as InputTrayState;
                if (null != state && i_tray == state.TrayID)
                {
                    lock (states) { states.Add(state); }
                }
            };
            // Callers must remove o_handler with deleteUpdateViewInfoEventHandler, which each
            // caller does in a finally block.
            new InputTrayListViewModel().setUpdateViewInfoEventHandler(o_handler);
            return states;
        }

        /// <summary>
        /// Polls the condition every 50 ms and pumps the message queue with DoEvents, so work
        /// queued to the UI thread can run between checks. The condition is tested before the
        /// deadline, so a condition already true returns at once. With the default 10 seconds that
        /// is roughly 200 checks before it gives up and returns false.
        /// </summary>
        private static bool WaitFor(Func<bool> i_condition, int i_seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(i_seconds);
            while (!i_condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        // 1 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void HoveringATrayGivesItsMediasDetailsAsTooltip()
        {
            using (Form1 form = CreateForm1())
            {
                DeckButton button = Find<DeckButton>(form, "inputTrayButton141");
                // The button is passed as sender, so the handler knows which tray the pointer
                // entered.
                Call(form, "inputTrayButton_MouseEnter", button, EventArgs.Empty);

                InputTray tray = ProgramTray(141);
                // The form keeps one tooltip per tray, indexed by TrayNumber - 1; TrayNumber 1
                // uses element 0.
                ToolTip tip = Field<ToolTip[]>(form, "toolTip_InputTrayButton")[tray.TrayNumber - 1];
                Assert.Equal(tray.AssignedMedia.getTipToolString(), tip.GetToolTip(button));
                // Two checks: the first compares the text with what the program's media builds,
                // the second with the medium's name as the printer holds it, so both sides must
                // agree.
                Assert.StartsWith(m_printer.Tray(141).Assigned.Name, tip.GetToolTip(button));
            }
        }

        // 2 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void ClickingATrayOpensItsMediaDialog()
        {
            // (a locked tray opens it read-only behind a modal notice, and a printing tray gives a modal error: seen on screen)
            using (Form1 form = CreateForm1())
            {
                // A single left click at (10, 10) with no wheel delta.
                Call(form, "inputTrayButton_MouseClick", Find<DeckButton>(form, "inputTrayButton197"), new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                try
                {
                    Assert.True(form.form2.Visible);
                    // dkID is a static field of Form2, set to the tray the dialog was opened for.
                    Assert.Equal((byte)197, Form2.dkID);
                }
                finally
                {
                    // Closed in finally, so a failed assertion does not leave the dialog open for
                    // later tests.
                    form.form2.Close();
                }
            }
        }

        // 3 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void DroppingATraysPaperOnAnotherTrayAssignsItAtThePrinter()
        {
            using (Form1 form = CreateForm1())
            {
                InputTray source = ProgramTray(141);
                // the trays that blink while dragging: the size-free catalog media is feedable by the tray's size
                int[] feedCheckFlg = new int[256];
                source.AssignedMedia.confirmTrayStateSetMediaOrNot(feedCheckFlg);
                Assert.Equal((int)ReturnFeedableHighLightResult.VALID, feedCheckFlg[197]);

                // Calls the drop step directly with tray 197 and its button as the target.
                Call(form, "assignMediaByDragDrop", source, (byte)197, Find<DeckButton>(form, "inputTrayButton197"), "tray");
                try
                {
                    EngineStandIn.Tray target = m_printer.Tray(197);
                    Assert.Equal(source.AssignedMedia.LocalID, target.Assigned.LocalId);        // 177 (2425)
                    Assert.Equal(source.AssignedMedia.OriginalID, target.Assigned.OriginalId);
                    Assert.Equal(m_printer.Tray(141).Width, target.Width);                      // 105: the source tray's size
                    Assert.Equal(m_printer.Tray(141).Height, target.Height);
                    Assert.Equal(source.AssignedMedia.Name, Find<DeckButton>(form, "inputTrayButton197").label_name.Text);
                }
                finally
                {
                    // Tray 197 is reset to the catalog's not-assigned media, not to whatever it
                    // held before.
                    ProgramTray(197).assignToInputTray(new MediaListViewModel().getInstanceMediaCatalogType2().getNotAssignedMedia());
                }
            }
        }

        [Fact]
        public void DroppingOnTray212KeepsThePaperAsSwappedOnly()
        {
            using (Form1 form = CreateForm1())
            {
                InputTray source = ProgramTray(141);
                InputTray stacker = ProgramTray(212);
                Media before = stacker.AssignedMedia;
                Call(form, "assignMediaByDragDrop", source, (byte)212, Find<DeckButton>(form, "inputTrayButton212"), "tray");
                try
                {
                    // At the printer tray 212 ends up with nothing assigned. The program side is
                    // checked next: its tray stops counting as assigned and keeps the dropped
                    // paper as SwappedMedia.
                    Assert.Equal(0, m_printer.Tray(212).Assigned.LocalId);                   // "Not Assigned" at the printer
                    Assert.False(stacker.AssignedTray);
                    Assert.Equal(source.AssignedMedia.Name, stacker.SwappedMedia.Name);
                }
                finally
                {
                    // All three changed values are put back: the media, the assigned flag and the
                    // swapped media.
                    stacker.assignToInputTray(before);
                    stacker.AssignedTray = true;
                    stacker.SwappedMedia = null;
                }
            }
        }

        // 4 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void AssignedButtonTogglesBetweenNotAssignedAndTheSwappedMedia()
        {
            using (Form1 form = CreateForm1())
            {
                Button assigned = Find<Button>(form, "assignedButton196");
                EngineStandIn.Medium media = m_printer.Tray(196).Assigned;

                // The first click clears the printer's assignment and keeps the medium as the
                // program tray's swapped media; the second click puts it back, so the test ends
                // with tray 196 as it began.
                Call(form, "assignedButton_Click", assigned, EventArgs.Empty);
                Assert.Equal(0, m_printer.Tray(196).Assigned.LocalId);                       // "Not Assigned" at the printer
                Assert.Equal(media.Name, ProgramTray(196).SwappedMedia.Name);

                Call(form, "assignedButton_Click", assigned, EventArgs.Empty);
                Assert.Equal(media.LocalId, m_printer.Tray(196).Assigned.LocalId);
            }
        }

        // 5 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void LockingATrayBlocksDropsAndIsWrittenForTheNextStart()
        {
            using (Form1 form = CreateForm1())
            {
                Button locked = Find<Button>(form, "lockedButton197");
                // The click toggles the lock, so the finally block clicks again only while the
                // tray is still locked.
                Call(form, "lockedButton_Click", locked, EventArgs.Empty);
                try
                {
                    Assert.True(ProgramTray(197).Locked);
                    Assert.False(Find<DeckButton>(form, "inputTrayButton197").AllowDrop);
                    // The CSV is read by a relative path, that is from the working directory the
                    // tests run in.
                    Assert.Contains("197,True", File.ReadAllLines("InputtrayLockedInfo.csv"));     // read again at the next start
                }
                finally
                {
                    if (ProgramTray(197).Locked)
                    {
                        Call(form, "lockedButton_Click", locked, EventArgs.Empty);
                    }
                }
                // Checked after the finally block: unlocking must also rewrite the file.
                Assert.Contains("197,False", File.ReadAllLines("InputtrayLockedInfo.csv"));
            }
        }

        // 6 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void OpenButtonReachesThePrinterAndTheClosedStateComesBack()
        {
            using (Form1 form = CreateForm1())
            using (new EventReceiver(m_printer.Address))
            {
                InputTrayListViewModel.UpdateInputTrayInfoEventHandler handler;
                List<InputTrayState> states = CollectStates(141, out handler);
                try
                {
                    // The receiver and the state handler are both in place before the click, so
                    // the state event that follows cannot be missed.
                    Call(form, "openedButton_Click", Find<Button>(form, "openedButton141"), EventArgs.Empty);
                    Assert.Equal(7, m_printer.Tray(141).State);                 // 175 reached the printer
                    Assert.True(ProgramTray(141).Opened);
                    // Up to 20 seconds are allowed for the printer's event to come back as a
                    // STANDBY state for tray 141.
                    Assert.True(WaitFor(() => { lock (states) { return states.Any(s => s.State == InputTrayState.INPUT_TRAY_STATE.STANDBY); } }, 20));
                }
                finally
                {
                    new InputTrayListViewModel().deleteUpdateViewInfoEventHandler(handler);
                }
            }
        }

        // 7 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void PaperGuideErrorAtThePrinterRaisesAndClearsTheAlert()
        {
            m_printer.Refresh();
            EngineStandIn.Tray tray = m_printer.Tray(141);
            // The tray's state is saved here and later written straight back to the tray object,
            // not sent through the engine.
            byte before = tray.State;

            var messages = new List<MainViewModel.ChangeMessageBoxEventArgs>();
            MainViewModel.ChangeMessageBoxEventHandler onMessage = (sender, e) =>
            {
                lock (messages) { messages.Add(e); }
            };
            InputTrayListViewModel.UpdateInputTrayInfoEventHandler handler;
            List<InputTrayState> states = CollectStates(141, out handler);
            // Both handlers are registered before the receiver starts, so no early event is lost.
            new MainViewModel().setChangeMessageBoxEventHandler(onMessage);
            using (new EventReceiver(m_printer.Address))
            {
                try
                {
                    // The test expects state 18 to come back as PAPER_GUIDE_ERROR and to raise at
                    // least one message box event.
                    m_printer.Engine.SetTrayState(tray, 18);
                    Assert.True(WaitFor(() => { lock (states) { return states.Any(s => s.State == InputTrayState.INPUT_TRAY_STATE.PAPER_GUIDE_ERROR); } }));
                    Assert.True(WaitFor(() => { lock (messages) { return messages.Count > 0; } }));
                    // The message count is kept, so the clearing step must add a message beyond
                    // those raised by the error.
                    int raised = messages.Count;

                    m_printer.Engine.SetTrayState(tray, 10);
                    Assert.True(WaitFor(() => { lock (states) { return states.Any(s => s.State == InputTrayState.INPUT_TRAY_STATE.STANDBY); } }));
                    Assert.True(WaitFor(() => { lock (messages) { return messages.Count > raised; } }));
                }
                finally
                {
                    tray.State = before;
                    new MainViewModel().deleteChangeMessageBoxEventHandler(onMessage);
                    new InputTrayListViewModel().deleteUpdateViewInfoEventHandler(handler);
                }
            }
        }

        // 7b ----------------------------------------------------------------------------------------------------------
        // an event that repeats the tray's state is a media change only when the printer holds another medium there
        [Fact]
        public void RepeatedTrayStateIsAMediaChangeOnlyForAnotherMedium()
        {
            m_printer.Refresh();
            EngineStandIn.Tray tray = m_printer.Tray(161);
            EngineStandIn.Medium medium = tray.Assigned;
            // The medium and the linger value are saved, because the test changes both on the
            // printer's tray object.
            byte linger = tray.Linger;
            InputTray programTray = ProgramTray(161);
            TrayState.IState state = programTray.CurrentState;
            int lingerEvents = 0;
            // The counter is raised with Interlocked because the handler runs on the receiving
            // thread while WaitFor reads it on the test thread.
            InputTrayListViewModel.UpdateInputTrayLingerEventHandler onLinger = (sender, e) => Interlocked.Increment(ref lingerEvents);
            new InputTrayListViewModel().setUpdateLingerEventHandler(onLinger);
            using (new EventReceiver(m_printer.Address))
            {
                try
                {
                    // only the paper level changes: the tray still waits for its paper to be confirmed
                    programTray.CurrentState = TrayState.PreSetPaperState2.GetInstance();
                    // Same medium, new linger value: the test expects a linger event but no state
                    // change.
                    m_printer.Engine.SetLinger(tray, 50);
                    Assert.True(WaitFor(() => lingerEvents > 0));
                    Assert.Same(TrayState.PreSetPaperState2.GetInstance(), programTray.CurrentState);

                    // another of the user's media (original ID 0 as well) is set at the printer
                    tray.Assigned = m_printer.Engine.State.FindMedium(102, 0).Clone();
                    // With a different medium now at the printer, the next linger event must move
                    // the tray to AssignedState.
                    m_printer.Engine.SetLinger(tray, 25);
                    Assert.True(WaitFor(() => TrayState.AssignedState.GetInstance() == programTray.CurrentState));
                }
                finally
                {
                    new InputTrayListViewModel().deleteUpdateLingerEventHandler(onLinger);
                    tray.Assigned = medium;
                    tray.Linger = linger;
                    // The tray fields were written back directly, so Refresh runs again before the
                    // program tray gets its saved state back.
                    m_printer.Refresh();
                    programTray.CurrentState = state;
                }
            }
        }

        // 8 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void EmptyInserterShowsTheWarningIconForTheSetTime()
        {
            using (Form1 form = CreateForm1())
            {
                InputTray inserter = ProgramTray(197);
                Button assigned = Find<Button>(form, "assignedButton197");
                byte linger = inserter.Linger;
                // Linger is set to 0 before the call, and the saved value goes back in finally.
                inserter.Linger = 0;
                try
                {
                    var before = assigned.BackgroundImage;
                    Call(form, "setMulti_InserterEmptyIconToBottun", inserter, assigned);       // no Setting: 0 minutes
                    // The images are compared by reference, so any new image object counts as a
                    // change.
                    Assert.True(WaitFor(() => !ReferenceEquals(before, assigned.BackgroundImage)));
                }
                finally
                {
                    inserter.Linger = linger;
                }
            }
        }

        // 9 -----------------------------------------------------------------------------------------------------------
        [Fact]
        public void AnotherClientAtThePrinterRaisesTheMultiAccessEvent()
        {
            // The receiver is created and its thread started here, not through Form1, and the
            // thread is stopped in finally.
            var receiver = new EngineEventReceiver();
            var raised = new ManualResetEventSlim();
            MainViewModel.MultiAccessNotifyEventHandler handler = (sender, e) => raised.Set();
            new MainViewModel().setMultiAccessNotifyEventHandler(handler);
            receiver.startEventRecvThread();
            try
            {
                // Each round sends the disconnect again and waits up to 500 ms for the event, so a
                // send made before the receiving thread listens is simply repeated. That gives at
                // most about 27 rounds within the 15 seconds.
                Assert.True(WaitFor(() => { m_printer.Engine.SendApex(EngineStandIn.Engine.APEX_SESSION_DISCONNECT); return raised.Wait(500); }, 15));
            }
            finally
            {
                new MainViewModel().deleteMultiAccessNotifyEventHandler(handler);
                receiver.stopEventRecvThread();
            }
        }

        // 10 ----------------------------------------------------------------------------------------------------------
        [Fact]
        public void LinkDownPollingIgnoresTheLoopbackInterface()
        {
            // Form1's poller looks for the NIC holding the server address; 127.0.0.1 is on loopback, which it skips,
            // so against a local printer the link-down screen is never shown (it is, for a printer on another NIC).
            // Started on the thread pool as Form1's constructor starts it, so its awaits need no message pump.
            using (Form1 form = CreateForm1())
            using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(2)))
            {
                // The handler returns a Task<bool>, and Task.Run unwraps it, so poll completes
                // when the handler's task completes. The token cancels after 2 seconds, which ends
                // the polling.
                var poll = System.Threading.Tasks.Task.Run(() => (System.Threading.Tasks.Task<bool>)Call(form, "NetworkChange_NetworkAvailabilityChanged", cts.Token));
                Assert.True(WaitFor(() => poll.IsCompleted, 10));
                // Both checks must hold: a false result, and no link-down form ever created in
                // form_locked.
                Assert.False(poll.Result);
                Assert.Null(Field<FrmEngineInitializing>(form, "form_locked"));
            }
        }
    }
}
