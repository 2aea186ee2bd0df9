namespace PeldeTra
{
    /// <summary>
    /// The parking-ticket form for ParkNet: plate and minutes only, since the server gives the
    /// sector. OK takes the request id the ticket is bought under; no query comes first.
    /// </summary>
    public class ParkNet_DataEntry : Parking_DataEntry
    {
        public int reqId { get; private set; }

        public int Minutes
        {
            get { return int.Parse(duration); }
        }

        public string Plate
        {
            get { return plate; }
        }

        public ParkNet_DataEntry()
        {
            Text = "ParkNet - ΕΙΣΠΡΑΞΗ ΤΕΛΩΝ ΣΤΑΘΜΕΥΣΗΣ";
            Controls["lblZone"].Visible = Controls["cmbZone"].Visible = false;
        }

        protected override bool Lookup()
        {
            reqId = RegistrySettings.GetNextRequestId();
            return true;
        }
    }
}
