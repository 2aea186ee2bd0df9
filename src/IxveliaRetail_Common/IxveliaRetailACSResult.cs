/*
 * Holds an ACS courier charge as the server answered it, with the week limit and running credit,
 * and makes a one-line log text of it.
 */
namespace IxveliaRetail_Common
{
    /// <summary>
    /// The server's answer to an ACS courier call, with the store's ACS station and branch.
    /// </summary>
    public class IxveliaRetailACSResult
    {
        public int TopupTrnId { get; set; }
        public string TopupDate { get; set; }
        public string TopupTime { get; set; }
        public decimal TopupPrice { get; set; }
        public decimal WeekLimit { get; set; }
        public decimal RunningCredit { get; set; }
        public string ACSStation { get; set; }
        public string ACSBranch { get; set; }

        public static string InstanceToString(IxveliaRetailACSResult instance)
        {
            if (instance == null) return null;

            // Gives e.g. "#57 4.50 date time station-branch"; the price uses the current culture's
            // decimal separator, and the limit and credit are left out.
            return "#" + instance.TopupTrnId + " " + instance.TopupPrice.ToString("0.00") + " " + instance.TopupDate +
                " " + instance.TopupTime + " " + instance.ACSStation + "-" + instance.ACSBranch;
        }
    }
}
