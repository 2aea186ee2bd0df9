/*
 * Holds a paid Dralalor parking as public fields and builds a one-line summary of it. The summary
 * leaves out the date and time fields.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// A paid Dralalor parking.
    /// </summary>
    public class ParkDralalorOnlineResult
    {
        public string transactionId;
        public string zoneId;
        public string plate;
        public string startDt;
        public string stopDt;
        public decimal amount;
        public string date;
        public string time;

        public static string InstanceToString(ParkDralalorOnlineResult instance)
        {
            if (instance == null) return null;

            // transactionId T1, plate P, zoneId Z, startDt S, stopDt E and amount 3.5 give "#T1 P
            // Z S-E 3.50".
            return "#" + instance.transactionId + " " + instance.plate + " " + instance.zoneId + " " + instance.startDt +
                "-" + instance.stopDt + " " + instance.amount.ToString("0.00");
        }
    }
}
