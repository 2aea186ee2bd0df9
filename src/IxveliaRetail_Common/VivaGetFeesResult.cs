namespace IxveliaRetail_Common
{
    /// <summary>
    /// The fees the server charges on a Viva payment of Amount.
    /// </summary>
    public class VivaGetFeesResult
    {
        public decimal Amount { get; set; }
        public decimal TotalFee { get; set; }

        public static string InstanceToString(VivaGetFeesResult instance)
        {
            if (instance == null) return null;

            return instance.Amount.ToString("0.00") + " fee " + instance.TotalFee.ToString("0.00");
        }
    }
}
