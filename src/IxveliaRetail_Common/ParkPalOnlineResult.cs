namespace IxveliaRetail_Common
{
    /// <summary>
    /// A ParkPal parking: the priced query (data-entry form) and the paid parking (payment).
    /// </summary>
    public class ParkPalOnlineResult
    {
        public string transactionId;
        public string pZone;
        public string plateNo;
        public string duration;
        public decimal amount;
        public string date;
        public string time;

        public static string InstanceToString(ParkPalOnlineResult instance)
        {
            if (instance == null) return null;

            return "#" + instance.transactionId + " " + instance.plateNo + " " + instance.pZone + " " + instance.duration +
                " " + instance.amount.ToString("0.00") + " " + instance.date + " " + instance.time;
        }
    }
}
