namespace PeldeTra
{
    /// <summary>
    /// The Cash2Code payout form under the IxrorelCash brand.
    /// </summary>
    public class IxrorelCash_DataEntry : Cash2Code_DataEntry
    {
        public IxrorelCash_DataEntry()
        {
            Text = "IxrorelCash";
        }
    }
}
