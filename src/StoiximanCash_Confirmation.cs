namespace PeldeTra
{
    /// <summary>
    /// The Cash2Code payout form under the StoiximanCash brand.
    /// </summary>
    public class StoiximanCash_Confirmation : Cash2Code_Confirmation
    {
        public StoiximanCash_Confirmation()
        {
            Text = "StoiximanCash";
        }
    }
}
