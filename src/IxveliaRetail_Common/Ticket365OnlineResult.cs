namespace IxveliaRetail_Common
{
    /// <summary>
    /// A Ticket365 reservation: its status (transactionId, holder) and, once paid, the ticket.
    /// amount, fee and totalAmount are invariant text ("12.50").
    /// </summary>
    public class Ticket365OnlineResult
    {
        public string transactionId;
        public string reservation;
        public string fname;
        public string lname;
        public string eventName;
        public string eventdate;
        public string venue;
        public string amount;
        public string fee;
        public string totalAmount;
        public string date;
        public string time;

        public static string InstanceToString(Ticket365OnlineResult instance)
        {
            if (instance == null) return null;

            return instance.transactionId + " " + instance.reservation + " " + instance.amount + " " + instance.date + " " + instance.time;
        }
    }
}
