namespace PeldeTra
{
    /// <summary>
    /// The Cash2Code payout form under the StoiximanCash brand.
    /// </summary>
    public class StoiximanCash_DataEntry : Cash2Code_DataEntry
    {
        public StoiximanCash_DataEntry()
        {
            Text = "StoiximanCash";
        }
    }
}
