namespace PeldeTra
{
    /// <summary>
    /// The Cash2Code payout form under the ParkNet brand.
    /// </summary>
    public class Parknet__DataEntry : Cash2Code_DataEntry
    {
        public Parknet__DataEntry()
        {
            Text = "ParkNet";
        }
    }
}
