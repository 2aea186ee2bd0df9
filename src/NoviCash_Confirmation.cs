namespace PeldeTra
{
    /// <summary>
    /// The Cash2Code payout form under the NoviCash brand.
    /// </summary>
    public class NoviCash_Confirmation : Cash2Code_Confirmation
    {
        public NoviCash_Confirmation()
        {
            Text = "NoviCash";
        }
    }
}
