/*
 * Holds one e-PIN sale or Paysafe answer from the Data-Service server as settable properties. The
 * constructor takes the server's whole record in its field order and copies a subset of it into
 * the properties. InstanceToString turns an instance into a one-line text summary.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// A sold e-PIN (or a Paysafe look-up/confirmation) as the Data-Service server answers it.
    /// </summary>
    public class IxveliaRetailTopup
    {
        /// <summary>
        /// Copied unchanged from the server record; nothing in this class tests or interprets it.
        /// </summary>
        public int ErrorCode { get; set; }
        public string TopupDate { get; set; }
        public string TopupTime { get; set; }
        public string TopupProductDescription { get; set; }
        public string TopupPin { get; set; }
        public string TopupSerial { get; set; }
        public string TopupExpirationDate { get; set; }
        public int TopupTrnId { get; set; }
        /// <summary>
        /// Printed with two decimals by InstanceToString.
        /// </summary>
        public decimal TopupPrice { get; set; }
        /// <summary>
        /// WeekLimit and RunningCredit are the only limit and credit pair kept; the day and month
        /// pairs are dropped by the constructor.
        /// </summary>
        public decimal WeekLimit { get; set; }
        public decimal RunningCredit { get; set; }
        public string ExtraInfo1 { get; set; }
        public string ExtraInfo2 { get; set; }
        public string ExtraInfo3 { get; set; }
        public int AgentId { get; set; }
        public string AffiliationCode { get; set; }
        public int AffilCodeDisplayType { get; set; }
        public string Spare1 { get; set; }
        public string Spare2 { get; set; }

        // The server's record in its field order; the values this program never reads (error text,
        // product id, cost and commission, the day and month limits, the third spare) are not kept.
        public IxveliaRetailTopup(int errorCode, string errorMessage, string topupDate, string topupTime,
            string topupProductDescription, string topupPin, string topupSerial, int topupProductId,
            string topupExpirationDate, int topupTrnId,
            decimal topupPrice, decimal topupCost, decimal topupCommission, decimal dayLimit, decimal dayCredit,
            decimal weekLimit, decimal runningCredit, decimal monthLimit, decimal monthCredit,
            string extraInfo1, string extraInfo2, string extraInfo3,
            int agentId, string affiliationCode, int affilCodeDisplayType, string spare1, string spare2, string spare3)
        {
            // To expose one of the dropped values, add a property and an assignment here, because
            // callers already pass every field.
            ErrorCode = errorCode;
            TopupDate = topupDate;
            TopupTime = topupTime;
            TopupProductDescription = topupProductDescription;
            TopupPin = topupPin;
            TopupSerial = topupSerial;
            TopupExpirationDate = topupExpirationDate;
            TopupTrnId = topupTrnId;
            TopupPrice = topupPrice;
            WeekLimit = weekLimit;
            RunningCredit = runningCredit;
            ExtraInfo1 = extraInfo1;
            ExtraInfo2 = extraInfo2;
            ExtraInfo3 = extraInfo3;
            AgentId = agentId;
            AffiliationCode = affiliationCode;
            AffilCodeDisplayType = affilCodeDisplayType;
            Spare1 = spare1;
            Spare2 = spare2;
        }

        public static string InstanceToString(IxveliaRetailTopup instance)
        {
            // A null instance yields null rather than an exception.
            if (instance == null) return null;

            // ErrorCode 0, TopupTrnId 1234, description "X", price 5, date D and time T give "0
            // #1234 X 5.00 D T". The "0.00" format uses the current culture's decimal separator.
            return instance.ErrorCode + " #" + instance.TopupTrnId + " " + instance.TopupProductDescription +
                " " + instance.TopupPrice.ToString("0.00") + " " + instance.TopupDate + " " + instance.TopupTime;
        }
    }
}
