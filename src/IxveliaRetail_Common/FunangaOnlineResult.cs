namespace IxveliaRetail_Common
{
    /// <summary>
    /// A Funanga voucher: the query (data-entry form), the abort and the payment. amount is
    /// invariant text ("12.50").
    /// </summary>
    public class FunangaOnlineResult
    {
        public string paycode;
        public string transaction_id;
        public string reqNo;
        public string amount;
        public string date;
        public string time;

        public static string InstanceToString(FunangaOnlineResult instance)
        {
            if (instance == null) return null;

            return instance.transaction_id + " " + instance.paycode + " " + instance.reqNo + " " + instance.amount +
                " " + instance.date + " " + instance.time;
        }
    }
}
