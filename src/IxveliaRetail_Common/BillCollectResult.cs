/*
 * Holds a bill payment as the server confirmed it and turns it into a one-line log text.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// A paid bill as the server answers it. TransactionId Int32.MinValue means unknown.
    /// </summary>
    public class BillCollectResult
    {
        public string Barcode1 { get; set; }
        public string SupplyNumber { get; set; }
        public decimal ScanValue { get; set; }
        public decimal ScanFee { get; set; }
        public decimal ScanFeeTax { get; set; }
        public decimal PaidTotal { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public int TransactionId { get; set; }

        public static string InstanceToString(BillCollectResult instance)
        {
            if (instance == null) return null;

            // Gives e.g. "#57 ABC 12.50 date time" for PaidTotal 12.5; the amount uses the current
            // culture's decimal separator, and an unknown id prints as #-2147483648.
            return "#" + instance.TransactionId + " " + instance.Barcode1 + " " + instance.PaidTotal.ToString("0.00") +
                " " + instance.Date + " " + instance.Time;
        }
    }
}
