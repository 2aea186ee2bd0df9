namespace PeldeTra
{
    using IxveliaProductsXml;
    using IxveliaRetail_Common;
    using IxveliaRetail_DAL_Remote;

    /// <summary>
    /// CashtoCode (Funanga) voucher: the server answers the paycode's amount and transaction. The
    /// payment later uses the same request id.
    /// </summary>
    public class Funanga_DataEntry : Payment_DataEntry
    {
        public Products.Item product;
        public int prodId = 0;

        public FunangaOnlineResult SelectedFunangaResult { get; private set; }

        public int requestId { get; private set; }

        public Funanga_DataEntry()
        {
            Text = "CashtoCode";
        }

        protected override void Lookup(string code)
        {
            requestId = RegistrySettings.GetNextRequestId();
            SelectedFunangaResult = Execution.RemoteCall_WithReversal("FunangaQuery", () =>
            {
                FunangaOnlineResult result;
                IxveliaRetailDAL_Remote.FunangaQuery(prodId, code, requestId.ToString(), out result);
                return result;
            }, FunangaOnlineResult.InstanceToString);
        }
    }
}
