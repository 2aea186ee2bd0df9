/*
 * Holds a paid ParkNet ticket as public fields and builds a one-line summary of it.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// A paid ParkNet parking ticket; valid_period is the time bought (e.g. "90'").
    /// </summary>
    public class ParknetOnlineResult
    {
        public string transactionId;
        public string plate;
        public string zone;
        public string valid_period;
        public decimal value;
        public string date;
        public string time;

        public static string InstanceToString(ParknetOnlineResult instance)
        {
            if (instance == null) return null;

            // transactionId T1, plate P, zone Z, valid_period "90'", value 2 and date/time D and T
            // give "#T1 P Z 90' 2.00 D T".
            return "#" + instance.transactionId + " " + instance.plate + " " + instance.zone + " " + instance.valid_period +
                " " + instance.value.ToString("0.00") + " " + instance.date + " " + instance.time;
        }
    }
}
