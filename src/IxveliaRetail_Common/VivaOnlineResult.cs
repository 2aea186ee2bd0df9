/*
 * Holds a paid Viva order as settable properties and builds a one-line summary of it. The summary
 * covers the local id, the order code, the amount and the date and time; the fee, conversion and
 * limit values are carried but not summarised.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// A paid Viva order. TransactionId Int32.MinValue means unknown.
    /// </summary>
    public class VivaOnlineResult
    {
        public int TransactionId { get; set; }
        public string VivaTransactionId { get; set; }
        public string OrderCode { get; set; }
        public string CompanyName { get; set; }
        public string CurrencyName { get; set; }
        public string MerchantTrns { get; set; }
        public string CustomerTrns { get; set; }
        public decimal AmountWithoutFee { get; set; }
        public decimal TotalFee { get; set; }
        public decimal Amount { get; set; }
        public decimal TotalConversionFee { get; set; }
        public decimal TotalPaymentFee_Calculated { get; set; }
        public decimal OnTopFee { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        /// <summary>
        /// Same week limit and running credit pair as the one on IxveliaRetailTopup.
        /// </summary>
        public decimal WeekLimit { get; set; }
        public decimal RunningCredit { get; set; }

        public static string InstanceToString(VivaOnlineResult instance)
        {
            if (instance == null) return null;

            // The unknown-id sentinel is not special-cased here, so it prints as "#-2147483648".
            return "#" + instance.TransactionId + " " + instance.OrderCode + " " + instance.Amount.ToString("0.00") +
                " " + instance.Date + " " + instance.Time;
        }
    }
}
