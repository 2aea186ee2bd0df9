/*
 * Holds a paid voucher's reference, merchant, amount and time, and joins them, space separated,
 * into one log line; a null instance gives null.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// A paid Cash2Code-family voucher. amount is invariant text ("12.50").
    /// </summary>
    public class Cash2CodeOnlineResult
    {
        public string refcode;
        public string merchantId;
        public string amount;
        public string date;
        public string time;

        public static string InstanceToString(Cash2CodeOnlineResult instance)
        {
            if (instance == null) return null;

            return instance.refcode + " " + instance.merchantId + " " + instance.amount + " " + instance.date + " " + instance.time;
        }
    }
}
