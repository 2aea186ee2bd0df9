namespace PeldeTra
{
    using IxveliaRetail_Common;

    /// <summary>
    /// The CashtoCode voucher the server answered; cancelling it makes the engine abort it.
    /// </summary>
    public class Funanga_Confirmation : Payment_Confirmation
    {
        private readonly FunangaOnlineResult queryResult;

        public Funanga_Confirmation(FunangaOnlineResult queryResult)
        {
            this.queryResult = queryResult;
            Text = "CashtoCode";
        }

        protected override LabelValueList Details()
        {
            LabelValueList list = new LabelValueList();
            list.Add("Paycode", queryResult.paycode);
            list.Add("Συναλλαγή", queryResult.transaction_id);
            list.Add("Ποσό", queryResult.amount + " €");
            return list;
        }
    }
}
