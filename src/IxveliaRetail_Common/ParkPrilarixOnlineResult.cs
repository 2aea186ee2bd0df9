/*
 * Holds a paid Prilarix parking as public fields and builds a one-line summary of it. The summary
 * leaves out the date and time fields.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// A paid Prilarix parking.
    /// </summary>
    public class ParkPrilarixOnlineResult
    {
        public string transactionId;
        public string position;
        public string plate;
        public string startDt;
        public string stopDt;
        public decimal amount;
        public string date;
        public string time;

        public static string InstanceToString(ParkPrilarixOnlineResult instance)
        {
            if (instance == null) return null;

            // transactionId T1, plate P, position Q, startDt S, stopDt E and amount 3.5 give "#T1
            // P Q S-E 3.50".
            return "#" + instance.transactionId + " " + instance.plate + " " + instance.position + " " + instance.startDt +
                "-" + instance.stopDt + " " + instance.amount.ToString("0.00");
        }
    }
}
