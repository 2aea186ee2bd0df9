namespace IxveliaRetail_Common
{
    /// <summary>
    /// A payout voucher of the Cash2Code family (Stoiximan, NoviCash, Ixrorel, Cash2Code, ParkNet)
    /// looked up by its code: the amount, the merchant and the beneficiary. totalAmount is invariant
    /// text ("12.50").
    /// </summary>
    public class Cash2CodeQueryResult
    {
        public string totalAmount;
        public string merchantId;
        public OtherInfo other;
        public BeneficiaryInfo benInfo;

        public class OtherInfo
        {
            public string extSysData;
            public string merchantInfo;
        }

        public class BeneficiaryInfo
        {
            public string firstName;
            public string lastName;
            public string iDExpire;
            public string iDType;
            public string iDNumber;
        }

        public static string InstanceToString(Cash2CodeQueryResult instance)
        {
            if (instance == null) return null;

            return instance.other.extSysData + " " + instance.merchantId + " " + instance.totalAmount + " " +
                instance.benInfo.firstName + " " + instance.benInfo.lastName;
        }
    }
}
