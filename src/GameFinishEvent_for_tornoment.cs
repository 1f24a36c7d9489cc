/*
 * Carries cup and coin integers as a Backtory game event; the attributes map each property to a
 * field name and the static string to the event name.
 */
using Backtory.Core.Public;


    public class GameFinishEvent_for_tornoment : BacktoryGameEvent
    {
        [FieldName("Cup")]
        public int CupValue { get; set; }

        [FieldName("Coin")]
        public int CoinValue { get; set; }

        [EventName]
        public static string eventName = "Game_Finish_for_tornoment";


        public GameFinishEvent_for_tornoment(int cupValue, int coinValue)
        {
            CupValue = cupValue;
            CoinValue = coinValue;
        }
    }
