/*
 * Reuses the parking confirmation unchanged. It passes plate, duration and zone straight to the
 * base and sets only the Prilarix caption.
 */
namespace PeldeTra
{
    /// <summary>
    /// The parking confirmation for Prilarix.
    /// </summary>
    public class ParkPrilarix_Confirmation : Parking_Confirmation
    {
        public ParkPrilarix_Confirmation(string plate, string duration, string zone)
            : base(plate, duration, zone)
        {
            Text = "PRILARIX PARKING - ΕΙΣΠΡΑΞΗ ΤΕΛΩΝ ΣΤΑΘΜΕΥΣΗΣ";
        }
    }
}
