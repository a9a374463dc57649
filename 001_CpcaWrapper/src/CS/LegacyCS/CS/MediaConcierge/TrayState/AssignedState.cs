/*
 * Implements the assigned state of a tray state machine. DoAction maps an incoming TransEvent to
 * the shared instance of the next state, prints the transition and logs it through the SystemLog
 * singleton, and returns the new state for the caller to keep. From here, E_TRAY_OPEN,
 * E_TRAY_GUIDEERR and E_TRAY_LOCKED move to other states, and the other five listed events stay in
 * this one.
 */
using System;

namespace MediaConcierge.TrayState
{
    public class AssignedState : IState
    {
        private string trayName;

        /// <summary>
        /// Every caller gets this one object, so a name set through setTrayName is shared by all of
        /// them.
        /// </summary>
        private static AssignedState singleton = new AssignedState();

        // コンストラクタはpublic以上にするとシングルトンパターンが使えないのでprivateにしておく。
        private AssignedState()
        {
        }

        public static IState GetInstance()
        {
            return singleton;
        }
 

        private void showAlartMessage(string message)
        {
            Console.WriteLine(message);
        }

        public string getStateName()
        {
            return "AssignedState";
        }

        public void setTrayName( string trayName )
        {
            this.trayName = trayName;
        }

        public IState DoAction(TransEvent stateEvent)
        {
           
            Console.WriteLine( getStateName() + "'s do action."  );

            IState nextState;
            switch (stateEvent)
            {
                case TransEvent.E_TRAY_STANDBY:
                    nextState = AssignedState.GetInstance();
                    break;

                case TransEvent.E_TRAY_OPEN:
                    nextState = PreSetPaperState1.GetInstance();
                    break;

                case TransEvent.E_TRAY_EMPTY:
                    nextState = AssignedState.GetInstance();
                    break;

                case TransEvent.E_TRAY_GUIDEERR:
                    // The size-mismatch alert goes only to the console; the transition itself is
                    // still logged below.
                    showAlartMessage("Alart:サイズミスマッチ");
                    nextState = SizeErrorState2.GetInstance();
                    break;


                case TransEvent.E_TRAY_LOCKED:
                    nextState = FeedingState.GetInstance();
                    break;

                case TransEvent.E_MEDIA_CHANGED:
                    nextState = AssignedState.GetInstance();
                    break;

                case TransEvent.E_PRINTING:
                    nextState = AssignedState.GetInstance();
                    break;

                case TransEvent.E_TIMEOUT:
                    nextState = AssignedState.GetInstance();
                    break;

                // Thrown for any value outside the eight handled events, such as an integer cast
                // to TransEvent.
                default:
                    // 未定義のイベントの場合
                    throw new NotImplementedException();
            }

            String msStr = "event = " + stateEvent.getEventName() + ", state : " + getStateName() + " -> " + nextState.getStateName();
            Console.WriteLine(msStr);
            Console.WriteLine("↓");

            // Written at LOG level, so if the log level has been set to CRITICAL (0), these
            // transitions are printed but not written to the file.
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, msStr);

            return nextState;
        }
    }
}
