/*
 * Handles events while the tray is in this size-error state, using the same shared-instance and
 * switch pattern as the other tray states. Opening the tray goes back to PreSetPaperState1, and a
 * media change moves to AssignedState. The remaining listed events stay here, and a repeated guide
 * error prints the size-mismatch alert again. Each transition is printed and logged.
 */
using System;

namespace MediaConcierge.TrayState
{
    public class SizeErrorState1 : IState
    {
        /// <summary>
        /// Single instance created at class initialization, so every caller shares it and its
        /// trayName field.
        /// </summary>
        private static IState singleton = new SizeErrorState1();
        private string trayName;
        private SizeErrorState1() { }
        public static IState GetInstance() { return singleton; }

        private void showAlartMessage(string message)
        {
            Console.WriteLine(message);
        }

        public string getStateName() { return "SizeErrorState1"; }
        public void setTrayName(string trayName) { this.trayName = trayName; }

        /// <summary>
        /// Unlike PreSetPaperState1, standby does not advance from here; only an open or a media
        /// change event leaves this state.
        /// </summary>
        public IState DoAction(TransEvent stateEvent)
        {
            Console.WriteLine(getStateName() + "'s do action.");
            IState nextState;

            switch (stateEvent)
            {
                case TransEvent.E_TRAY_STANDBY:
                    nextState = SizeErrorState1.GetInstance();
                    break;
                case TransEvent.E_TRAY_OPEN:
                    // Reopening the tray restarts the sequence at PreSetPaperState1.
                    nextState = PreSetPaperState1.GetInstance();
                    break;
                case TransEvent.E_TRAY_EMPTY:
                    nextState = SizeErrorState1.GetInstance();
                    break;
                case TransEvent.E_TRAY_GUIDEERR:
                    showAlartMessage("Alart:サイズミスマッチ");
                    nextState = SizeErrorState1.GetInstance();
                    break;
                case TransEvent.E_TRAY_LOCKED:
                    nextState = SizeErrorState1.GetInstance();
                    break;
                case TransEvent.E_MEDIA_CHANGED:
                    nextState = AssignedState.GetInstance();
                    break;
                case TransEvent.E_PRINTING:
                    nextState = SizeErrorState1.GetInstance();
                    break;
                case TransEvent.E_TIMEOUT:
                    nextState = SizeErrorState1.GetInstance();
                    break;

                // Unlisted event values throw, so no log line is written for them.
                default: throw new NotImplementedException();
            }

            string message = "event = "
               + TransEventAsText.getEventName(stateEvent)
               + ", state : "
               + this.getStateName()
               + " -> "
               + nextState.getStateName();

            Console.WriteLine(message);
            Console.WriteLine("↓");
            // The same transition text goes to the console and to the system log at LOG level.
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, message);

            return nextState;
        }
    }
}
