/*
 * Holds a Viva order found by its order code and builds a one-line summary of it.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// A Viva payment order looked up by its order code.
    /// </summary>
    public class VivaQueryResult
    {
        public string OrderCode { get; set; }
        public string MerchantId { get; set; }
        public string CompanyName { get; set; }
        public string CurrencyName { get; set; }
        public decimal Amount { get; set; }

        public static string InstanceToString(VivaQueryResult instance)
        {
            if (instance == null) return null;

            // OrderCode O, MerchantId M, Amount 10 and CurrencyName C give "O M 10.00 C".
            return instance.OrderCode + " " + instance.MerchantId + " " + instance.Amount.ToString("0.00") + " " + instance.CurrencyName;
        }
    }
}
