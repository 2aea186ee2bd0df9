namespace PeldeTra
{
    /// <summary>
    /// The Cash2Code payout form under the NoviCash brand.
    /// </summary>
    public class NoviCash_DataEntry : Cash2Code_DataEntry
    {
        public NoviCash_DataEntry()
        {
            Text = "NoviCash";
        }
    }
}
