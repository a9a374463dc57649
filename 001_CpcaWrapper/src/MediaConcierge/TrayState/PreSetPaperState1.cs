/*
 * Models one tray condition as a single shared object that maps each TransEvent to the next IState
 * and returns it. The caller keeps the returned object as its current state and passes it the next
 * event. Six of the eight listed events keep this state. Standby prints an alert and moves to
 * PreSetPaperState2, and a guide error prints a size-mismatch alert and moves to SizeErrorState1.
 * Every transition is printed and written to the system log.
 */
using System;

namespace MediaConcierge.TrayState
{
    public class PreSetPaperState1 : IState
    {
        /// <summary>
        /// Built once when the class is initialized, and every GetInstance call returns this
        /// object, so the trayName field is shared by all callers.
        /// </summary>
        private static IState singleton = new PreSetPaperState1();
        private string trayName;
        /// <summary>
        /// The private constructor leaves GetInstance as the only way to obtain the state.
        /// </summary>
        private PreSetPaperState1() { }
        public static IState GetInstance() { return singleton; }

        private void showAlartMessage(string message)
        {
            Console.WriteLine(message);
        }

        public string getStateName() { return "PreSetPaperState1"; }
        public void setTrayName(string trayName) { this.trayName = trayName; }

        /// <summary>
        /// Example: E_TRAY_STANDBY prints the alert and returns PreSetPaperState2, while
        /// E_TRAY_OPEN returns this same instance.
        /// </summary>
        public IState DoAction(TransEvent stateEvent)
        {
            Console.WriteLine(getStateName() + "'s do action.");
            IState nextState;

            switch (stateEvent)
            {
                case TransEvent.E_TRAY_STANDBY:
                    showAlartMessage("Alart:用紙割り当てが必要な可能性があり");
                    nextState = PreSetPaperState2.GetInstance();
                    break;
                case TransEvent.E_TRAY_OPEN:
                    nextState = PreSetPaperState1.GetInstance();
                    break;
                case TransEvent.E_TRAY_EMPTY:
                    nextState = PreSetPaperState1.GetInstance();
                    break;
                case TransEvent.E_TRAY_GUIDEERR:
                    showAlartMessage("Alart:サイズミスマッチ");
                    nextState = SizeErrorState1.GetInstance();
                    break;
                case TransEvent.E_TRAY_LOCKED:
                    nextState = PreSetPaperState1.GetInstance();
                    break;
                case TransEvent.E_MEDIA_CHANGED:
                    nextState = PreSetPaperState1.GetInstance();
                    break;
                case TransEvent.E_PRINTING:
                    nextState = PreSetPaperState1.GetInstance();
                    break;
                case TransEvent.E_TIMEOUT:
                    nextState = PreSetPaperState1.GetInstance();
                    break;

                // Any other event value throws before the log lines run, so nothing is recorded
                // and no next state is returned.
                default: throw new NotImplementedException();
            }
            // Built after the switch so one line names both ends of the transition, for example
            // "event = <event name>, state : PreSetPaperState1 -> SizeErrorState1".
            string message = "event = "
                           + TransEventAsText.getEventName(stateEvent)
                           + ", state : "
                           + this.getStateName()
                           + " -> "
                           + nextState.getStateName();

            Console.WriteLine(message);
            Console.WriteLine("↓");
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, message);

            return nextState;
        }
    }
}
