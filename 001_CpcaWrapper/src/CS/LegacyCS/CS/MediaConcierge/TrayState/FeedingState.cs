/*
 * Implements the feeding state of the tray state machine. DoAction returns the shared
 * AssignedState instance for E_TRAY_STANDBY and E_TRAY_EMPTY, and this same instance for the other
 * six listed events. Each transition is printed and written to the SystemLog singleton at LOG
 * level before the next state is returned. Any other event value throws.
 */
using System;

namespace MediaConcierge.TrayState
{
    public class FeedingState : IState
    {
        private string trayName;

        /// <summary>
        /// The single shared instance is returned by every GetInstance call, so trayName is shared
        /// by every caller as well.
        /// </summary>
        private static FeedingState singleton = new FeedingState();

        // コンストラクタはpublic以上にするとシングルトンパターンが使えないのでprivateにしておく。
        private FeedingState()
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
            return "FeedingState";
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

                // Opening the tray, a guide error or a media change does not leave this state;
                // only standby or empty does.
                case TransEvent.E_TRAY_OPEN:
                    nextState = FeedingState.GetInstance();
                    break;

                case TransEvent.E_TRAY_EMPTY:
                    nextState = AssignedState.GetInstance();
                    break;

                case TransEvent.E_TRAY_GUIDEERR:
                    nextState = FeedingState.GetInstance();
                    break;

                case TransEvent.E_TRAY_LOCKED:
                    nextState = FeedingState.GetInstance();
                    break;

                case TransEvent.E_MEDIA_CHANGED:
                    nextState = FeedingState.GetInstance();
                    break;

                case TransEvent.E_PRINTING:
                    nextState = FeedingState.GetInstance();
                    break;

                case TransEvent.E_TIMEOUT:
                    nextState = FeedingState.GetInstance();
                    break;

               // Thrown for any value outside the eight handled events, so an unmapped event never
               // produces a next state.
               default:
                    // 未定義のイベントの場合
                    throw new NotImplementedException();
            }

            String msStr = "event = " + stateEvent.getEventName() + ", state : " + getStateName() + " -> " + nextState.getStateName();
            Console.WriteLine(msStr);
            Console.WriteLine("↓");

            // The log call respects the configured level and is silently skipped while the log
            // file is not open.
            SystemLog.getInstance().writeSystemlog(SystemLog.LOG_LEVEL.LOG, msStr);

            return nextState;
        }
    }
}
