namespace PeldeTra
{
    /// <summary>
    /// Asks for the POD number of the envelope to destroy: the cancel form under its own title.
    /// </summary>
    public class AcsDestroyShipment_DataEntry : AcsCancelShipment_DataEntry
    {
        public AcsDestroyShipment_DataEntry()
        {
            this.Name = "AcsDestroyShipment_DataEntry";
            this.Text = "ACS KIOSK EXPRESS - ΚΑΤΑΣΤΡΟΦΗ ΦΑΚΕΛΟΥ";
        }
    }
}
