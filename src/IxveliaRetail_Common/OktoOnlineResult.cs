namespace IxveliaRetail_Common
{
    /// <summary>
    /// An OKTO payment request (polling) or its outcome (finalise). errorCode 0 = a request was
    /// found; amount is invariant text ("12.50").
    /// </summary>
    public class OktoOnlineResult
    {
        public int errorCode;
        public string paymentRequestId;
        public string type;
        public string amount;
        public string transId;
        public string date;
        public string time;

        // The server's record in its field order; the fields this program never reads (error text,
        // currency, status, customer, merchant, terminal, extra) are not kept.
        public OktoOnlineResult(int errorCode, string errorMessage, string paymentRequestId, string type, string amount,
            string currency, string status, string transId, string date, string time, string customerName,
            string customerPhone, string merchantId, string merchantName, string terminalId, string extra)
        {
            this.errorCode = errorCode;
            this.paymentRequestId = paymentRequestId;
            this.type = type;
            this.amount = amount;
            this.transId = transId;
            this.date = date;
            this.time = time;
        }

        public static string InstanceToString(OktoOnlineResult instance)
        {
            if (instance == null) return null;

            return instance.errorCode + " " + instance.paymentRequestId + " " + instance.type + " " + instance.amount +
                " " + instance.transId + " " + instance.date + " " + instance.time;
        }
    }
}
