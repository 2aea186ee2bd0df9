/*
 * Printable receipt for a CashtoCode payment, sent to the topup printer. The constructor builds
 * one header band of fixed captions and placeholder value labels. The BeforePrint handler fills
 * those value labels from the server's result and the store settings, so they hold whatever those
 * sources give at print time. SecondReceipt decides whether the reprint mark shows.
 */
namespace PeldeTra
{
    using System;
    using DevExpress.XtraReports.UI;
    using IxveliaRetail_Common;
    using Products = IxveliaProductsXml.Products;

    /// <summary>
    /// CashtoCode (Funanga) payment receipt: paycode, amount and transaction the server answered,
    /// then the store. Filled just before printing, like its siblings.
    /// </summary>
    public class Funanga_Receipt : XtraReport
    {
        private readonly FunangaOnlineResult paymentResult;
        private ReportHeaderBand ReportHeader;
        private XRLabel reprintLbl;
        private XRLabel DateLabel;
        private XRLabel TimeLabel;
        private XRLabel TranIdLabel;
        private XRLabel PaycodeLabel;
        private XRLabel AmountLabel;
        private XRLabel StoreNameLabel;
        private XRLabel StoreDetailsLabel;

        public Products.Item product;

        public bool SecondReceipt { get; set; }

        public Funanga_Receipt(Products.Item product, FunangaOnlineResult paymentResult)
        {
            // Checked here, at construction, because Report_BeforePrint reads the result's fields
            // with no null check of its own.
            if (paymentResult == null) throw new ArgumentNullException("paymentResult");

            InitializeComponent();
            this.product = product;
            this.paymentResult = paymentResult;
            // Set in the constructor, so each printing of this receipt goes to the topup printer.
            this.PrinterName = IxveliaRetailSettings.TopupPrinter;
        }

        private void Report_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The reprint caption is printed only on the second copy.
            reprintLbl.Visible = SecondReceipt;
            DateLabel.Text = Utils.IsNullOrEmpty(paymentResult.date, "(Κενό)");
            TimeLabel.Text = Utils.IsNullOrEmpty(paymentResult.time, "(Κενό)");
            TranIdLabel.Text = Utils.IsNullOrEmpty(paymentResult.transaction_id, "(Κενό)");
            PaycodeLabel.Text = Utils.IsNullOrEmpty(paymentResult.paycode, "(Κενό)");
            AmountLabel.Text = Utils.IsNullOrEmpty(paymentResult.amount, "(Κενό)") + " €";
            StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
            StoreDetailsLabel.Text = Utils.JoinNonEmpty(" - ", new[] { IxveliaRetailSettings.Store_Address1, IxveliaRetailSettings.City_Descr });
        }

        /// <summary>
        /// One column of label/value rows, in tenths of a millimetre (Dpi 254).
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportHeader = new ReportHeaderBand();
            Label("HeaderLabel", 0, 0, "ΑΠΟΔΕΙΚΤΙΚΟ ΕΙΣΠΡΑΞΗΣ");
            Label("BrandLabel", 0, 50, "CashtoCode");
            this.reprintLbl = Label("reprintLbl", 0, 100, "Επανεκτύπωση/Reprint");
            Label("DateLiteral", 0, 150, "ΗΜΕΡΟΜΗΝΙΑ:");
            this.DateLabel = Label("DateLabel", 280, 150, "DateLabel");
            Label("TimeLiteral", 0, 190, "ΩΡΑ:");
            this.TimeLabel = Label("TimeLabel", 280, 190, "TimeLabel");
            Label("TranIdLiteral", 0, 230, "ΚΩΔ.ΣΥΝΑΛΛΑΓΗΣ:");
            this.TranIdLabel = Label("TranIdLabel", 280, 230, "TranIdLabel");
            Label("PaycodeLiteral", 0, 270, "Κωδικός Πληρωμής / Paycode:");
            this.PaycodeLabel = Label("PaycodeLabel", 280, 270, "PAYCODE");
            Label("AmountLiteral", 0, 310, "Ποσό / Amount:");
            this.AmountLabel = Label("AmountLabel", 280, 310, "AMOUNT");
            Label("StoreLiteral", 0, 380, "ΣΗΜΕΙΟ ΠΩΛΗΣΗΣ");
            this.StoreNameLabel = Label("StoreNameLabel", 0, 420, "StoreNameLabel");
            this.StoreDetailsLabel = Label("StoreDetailsLabel", 0, 460, "StoreDetailsLabel");
            this.ReportHeader.HeightF = 510F;
            this.ReportHeader.Name = "ReportHeader";
            this.Bands.Add(this.ReportHeader);
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(0, 5, 0, 0);
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.Version = "9.3";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Report_BeforePrint);
        }

        /// <summary>
        /// Adds a 40-unit-high label, 4 mm in tenths of a millimetre, to the header band. Its width
        /// is 530 − x, so every label ends at x = 530: a value label at x 280 is 250 wide.
        /// </summary>
        private XRLabel Label(string name, float x, float y, string text)
        {
            XRLabel label = new XRLabel { Name = name, Text = text, Dpi = 254F };
            label.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            label.SizeF = new System.Drawing.SizeF(530F - x, 40F);
            this.ReportHeader.Controls.Add(label);
            return label;
        }
    }
}
