namespace PeldeTra
{
    /// <summary>
    /// The parking-ticket confirmation for ParkNet: the plate and minutes, set after it is made;
    /// the server gives the sector.
    /// </summary>
    public class ParkNet_Confirmation : Parking_Confirmation
    {
        public ParkNet_Confirmation()
            : base(null, null, null)
        {
            Text = "ParkNet - ΕΙΣΠΡΑΞΗ ΤΕΛΩΝ ΣΤΑΘΜΕΥΣΗΣ";
        }

        public string Plate
        {
            set { plate = value; }
        }

        public int Minutes
        {
            set { duration = value.ToString(); }
        }
    }
}
