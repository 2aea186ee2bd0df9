namespace PeldeTra
{
    /// <summary>
    /// The Cash2Code payout confirmation under the ParkNet brand.
    /// </summary>
    public class Parknet__Confirmation : Cash2Code_Confirmation
    {
        public Parknet__Confirmation()
        {
            Text = "ParkNet";
        }
    }
}
