namespace PeldeTra
{
    using IxveliaRetail_Common;

    /// <summary>
    /// Shows the plate, zone and duration the clerk entered; OK pays them. The operator forms
    /// only set the caption; a form whose server gives the zone shows none.
    /// </summary>
    public class Parking_Confirmation : Payment_Confirmation
    {
        protected string plate;
        protected string duration;
        private readonly string zone;

        public Parking_Confirmation(string plate, string duration, string zone)
        {
            this.plate = plate;
            this.duration = duration;
            this.zone = zone;
        }

        protected override LabelValueList Details()
        {
            LabelValueList list = new LabelValueList();
            list.Add("Αριθμός Κυκλοφορίας", plate);
            if (zone != null) list.Add("Θέση", zone);
            list.Add("Χρόνος Στάθμευσης", duration + " '");
            return list;
        }
    }
}
