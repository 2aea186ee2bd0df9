namespace PeldeTra
{
    /// <summary>
    /// The parking form for Dralalor.
    /// </summary>
    public class ParkDralalor_DataEntry : Parking_DataEntry
    {
        public ParkDralalor_DataEntry()
        {
            Text = "DRALALOR PARKING - ΕΙΣΠΡΑΞΗ ΤΕΛΩΝ ΣΤΑΘΜΕΥΣΗΣ";
        }
    }
}
