namespace PeldeTra
{
    using DevExpress.XtraReports.UI;
    using IxveliaRetail_Common;
    using Products = IxveliaProductsXml.Products;

    /// <summary>
    /// Cash2Code payout receipt: the IxrorelCash_Receipt layout with the Cash2Code texts.
    /// </summary>
    public class Cash2Code_Receipt : IxrorelCash_Receipt
    {
        public Cash2Code_Receipt(Products.Item product, string merchInfo, Cash2CodeOnlineResult paymentResult)
            : base(product, merchInfo, paymentResult)
        {
            foreach (Band band in Bands)
            {
                SetText(band, "xrLabel1", "_________________________\r\n\r\nCash2Code");
                SetText(band, "lblCash2CodeInfo", "Η πληρωμή Cash2Code έχει ολοκληρωθεί.\r\nΕυχαριστούμε που χρησιμοποίησες\r\nCash2Code!");
            }
        }

        // The layout's controls are private to it: they are found by name.
        private static void SetText(XRControl parent, string name, string text)
        {
            foreach (XRControl control in parent.Controls)
            {
                if (control.Name == name) control.Text = text;
                SetText(control, name, text);
            }
        }
    }
}
