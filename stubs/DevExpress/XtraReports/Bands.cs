// Stand-in for DevExpress (see README): DevExpress.XtraReports.UI report bands.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public class Band : XRControl
    {
    }

    public class TopMarginBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    public class DetailBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class BandCollection : Collection<Band>
    {
        public void AddRange(Band[] bands)
        {
            foreach (Band band in bands)
            {
                Add(band);
            }
        }
    }
}
