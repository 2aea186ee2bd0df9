namespace PeldeTra
{
    using IxveliaRetail_Common;
    using IxveliaRetail_DAL_Remote;

    /// <summary>
    /// Payout voucher of the Cash2Code family: the server answers the amount, merchant and
    /// beneficiary of the code. The brand forms only set the caption.
    /// </summary>
    public class Cash2Code_DataEntry : Payment_DataEntry
    {
        public Cash2CodeQueryResult c2cSelectedResult { get; private set; }

        // The server's test-mode flag, sent with the payment: always off at the store.
        public string test = "0";

        public Cash2Code_DataEntry()
        {
            Text = "Cash2Code";
        }

        protected override void Lookup(string code)
        {
            int requestId = RegistrySettings.GetNextRequestId();
            c2cSelectedResult = Execution.RemoteCall_WithReversal("Cash2CodeQuery", () =>
            {
                Cash2CodeQueryResult result;
                IxveliaRetailDAL_Remote.Cash2CodeQuery(code, requestId.ToString(), out result);
                return result;
            }, Cash2CodeQueryResult.InstanceToString);
        }
    }
}
