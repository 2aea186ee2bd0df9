/*
 * Reuses the parking confirmation unchanged. It passes plate, duration and zone straight to the
 * base and sets only the Dralalor caption.
 */
namespace PeldeTra
{
    /// <summary>
    /// The parking confirmation for Dralalor.
    /// </summary>
    public class ParkDralalor_Confirmation : Parking_Confirmation
    {
        public ParkDralalor_Confirmation(string plate, string duration, string zone)
            : base(plate, duration, zone)
        {
            Text = "DRALALOR PARKING - ΕΙΣΠΡΑΞΗ ΤΕΛΩΝ ΣΤΑΘΜΕΥΣΗΣ";
        }
    }
}
