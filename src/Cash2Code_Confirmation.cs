namespace PeldeTra
{
    using IxveliaRetail_Common;

    /// <summary>
    /// The payout voucher found by the data-entry form; what OktoResult holds is what is paid.
    /// The brand forms only set the caption.
    /// </summary>
    public class Cash2Code_Confirmation : Payment_Confirmation
    {
        public Cash2CodeQueryResult OktoResult { get; set; }

        public Cash2Code_Confirmation()
        {
            Text = "Cash2Code";
        }

        protected override LabelValueList Details()
        {
            LabelValueList list = new LabelValueList();
            list.Add("Κωδικός", OktoResult.other.extSysData);
            list.Add("Δικαιούχος", OktoResult.benInfo.firstName + " " + OktoResult.benInfo.lastName);
            list.Add("Ποσό", OktoResult.totalAmount + " €");
            return list;
        }
    }
}
