namespace PeldeTra
{
    /// <summary>
    /// The parking form for Prilarix.
    /// </summary>
    public class ParkPrilarix_DataEntry : Parking_DataEntry
    {
        public ParkPrilarix_DataEntry()
        {
            Text = "PRILARIX PARKING - ΕΙΣΠΡΑΞΗ ΤΕΛΩΝ ΣΤΑΘΜΕΥΣΗΣ";
        }
    }
}
