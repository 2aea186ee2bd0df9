namespace PeldeTra
{
    /// <summary>
    /// The Cash2Code payout form under the IxrorelCash brand.
    /// </summary>
    public class IxrorelCash_Confirmation : Cash2Code_Confirmation
    {
        public IxrorelCash_Confirmation()
        {
            Text = "IxrorelCash";
        }
    }
}
