/*
 * Prints report text supplied by the server on the receipt printer, with a print timestamp under
 * it, using the printer, margin and scale from this run's settings.
 */
using System;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using IxveliaRetail_Common;

namespace PeldeTra
{
    /// <summary>
    /// Prints a sales report as the server wrote it, on the receipt printer.
    /// </summary>
    public class TopupReport : XtraReport
    {
        private ReportHeaderBand ReportHeader;
        private XRLabel ReportBodyTextbox;
        private XRLabel DatePrintedLabel;

        public TopupReport(string reportText)
        {
            InitializeComponent();
            ReportBodyTextbox.Text = reportText;
            // This overrides the left margin of 5 set in InitializeComponent; a negative setting
            // becomes 0.
            Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0);
            // The scale setting is a percentage with a floor of 50: 30 gives 0.5 and 120 gives
            // 1.2.
            PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100f;
            PrinterName = IxveliaRetailSettings.TopupPrinter;
        }

        private void Report_BeforePrint(object sender, PrintEventArgs e)
        {
            DatePrintedLabel.Text = "ΕΚΤΥΠΩΣΗ: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }

        /// <summary>
        /// Units are tenths of a millimetre at 254 DPI: the labels are 53 mm wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportHeader = new ReportHeaderBand();
            this.ReportBodyTextbox = new XRLabel();
            this.DatePrintedLabel = new XRLabel();
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.ReportBodyTextbox,
            this.DatePrintedLabel});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 250F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // ReportBodyTextbox
            // 
            this.ReportBodyTextbox.CanGrow = true;
            this.ReportBodyTextbox.Dpi = 254F;
            this.ReportBodyTextbox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ReportBodyTextbox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ReportBodyTextbox.Multiline = true;
            this.ReportBodyTextbox.Name = "ReportBodyTextbox";
            this.ReportBodyTextbox.SizeF = new System.Drawing.SizeF(530F, 150F);
            this.ReportBodyTextbox.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // DatePrintedLabel
            // 
            this.DatePrintedLabel.Dpi = 254F;
            this.DatePrintedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DatePrintedLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 170F);
            this.DatePrintedLabel.Name = "DatePrintedLabel";
            this.DatePrintedLabel.SizeF = new System.Drawing.SizeF(530F, 40F);
            this.DatePrintedLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // TopupReport
            // 
            this.Bands.AddRange(new Band[] {
            this.ReportHeader});
            this.Dpi = 254F;
            this.Margins = new Margins(5, 5, 0, 0);
            this.PaperKind = PaperKind.A4;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.BeforePrint += new PrintEventHandler(this.Report_BeforePrint);
        }
    }
}
