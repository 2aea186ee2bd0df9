/*
 * Prints a single receipt-style report whose header panel shows a logo, store details, a title, a
 * date range, free body text and the print time. The constructor stores the caller's values and
 * applies printer settings. InitializeComponent builds the bands and labels. Report_BeforePrint,
 * hooked to BeforePrint, fills the labels just before output. Layout is in tenths of a millimetre
 * at 254 dpi, and the Detail band is hidden, so only the header content prints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using IxveliaRetail_Common;

namespace PeldeTra
{
    public class AcsReportReceipt : XtraReport
    {
        private string reportTitle;
        private DateTime dateFrom;
        private DateTime dateTo;
        private string reportText;
        /// <summary>
        /// Supplies the station and branch on the last store-details line, and is read only when at
        /// least one store address is set.
        /// </summary>
        private IxveliaRetailACSResult acsResult;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRPanel ContainerPanel;
        private XRPictureBox ProviderPictureBox;
        private XRPictureBox LogoPictureBox;
        private XRLabel StoreDetailsLabel;
        private XRLabel StoreLiteral;
        private XRLabel StoreNameLabel;
        private XRLabel DatePrintedLabel;
        private XRLabel ProductLiteral;
        private XRLabel ReportTitleTextbox;
        private XRLabel ReportBodyTextbox;
        private XRLabel DateRangeTextbox;
        private System.ComponentModel.IContainer components = null;

        #region Public Methods

        public AcsReportReceipt(string reportTitle, DateTime dateFrom, DateTime dateTo, string reportText,
            IxveliaRetailACSResult acsResult)
        {
            // InitializeComponent must run first because it sets Margins to 5,5,0,0, which would
            // overwrite the left margin set below. A negative margin setting becomes 0, and the
            // scale has a floor of 50 percent, so a setting of 30 gives 0.5 and 120 gives 1.2.
            InitializeComponent();
            this.reportTitle = reportTitle;
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;
            this.reportText = reportText;
            this.acsResult = acsResult;
            // Determine How Much to Shift Each Row to the Right
            Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0);
            // Determine the Scale Factor
            PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100f;
            // Determine the Printer
            PrinterName = IxveliaRetailSettings.TopupPrinter;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Settings and the clock are read here rather than in the constructor, so they reflect
        /// their values at print time.
        /// </summary>
        private void Report_BeforePrint(object sender, PrintEventArgs e)
        {
            // Show Store Name
            StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
            // Show Store Details
            string address1String = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null :
                IxveliaRetailSettings.Store_Address1;
            string address2String = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null :
                IxveliaRetailSettings.Store_Address2;
            string cityNameString = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null :
                IxveliaRetailSettings.City_Descr;
            string telephone1String = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null :
                IxveliaRetailSettings.Store_Telephone1;
            string telephone2String = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null :
                IxveliaRetailSettings.Store_Telephone2;
            // With neither address set, the whole block is blank, including city, phone and ACS.
            // Otherwise address 1 wins over address 2, and phone 1 over phone 2, with "-" if both
            // are empty. For example, address "A 5", city "X", phone off, station 12 and branch 3
            // give "A 5 - X" then "ACS: 12-3".
            if (address1String == null && address2String == null)
                StoreDetailsLabel.Text = "";
            else
                StoreDetailsLabel.Text = (address1String ?? address2String) +
                    (cityNameString != null ? " - " + cityNameString : "") +
                    (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (telephone1String ?? telephone2String ?? "-") : "") +
                    "\r\nACS: " + acsResult.ACSStation + "-" + acsResult.ACSBranch;
            // Show Report Title
            ReportTitleTextbox.Text = reportTitle;
            // Show Report's Date Range
            if (dateFrom.Date == dateTo.Date)
            {
                // Only calendar dates are compared, so a range within one day prints as one date.
                DateRangeTextbox.Text = "ΗΜΕΡΟΜΗΝΙΑ: " + dateFrom.ToString("dd/MM/yyyy");
            }
            else
            {
                DateRangeTextbox.Text = dateFrom.ToString("dd/MM/yyyy") + " - " + dateTo.ToString("dd/MM/yyyy");
            }
            // Show Report's Body
            ReportBodyTextbox.Text = reportText;
            // Show Print Date And Time
            DatePrintedLabel.Text = "ΕΚΤΥΠΩΣΗ: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control positions are vertical offsets inside the 800 by 1300 panel. Labels with
        /// CanShrink collapse when empty, and the body label is multiline, so line breaks in
        /// reportText are kept.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcsReportReceipt));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.DateRangeTextbox = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportTitleTextbox = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportBodyTextbox = new DevExpress.XtraReports.UI.XRLabel();
            this.ProductLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.ProviderPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DatePrintedLabel = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.Detail.Visible = false;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ContainerPanel});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 1300F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.BorderWidth = 2;
            this.ContainerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.DateRangeTextbox,
            this.ReportTitleTextbox,
            this.ReportBodyTextbox,
            this.ProductLiteral,
            this.LogoPictureBox,
            this.ProviderPictureBox,
            this.StoreLiteral,
            this.StoreNameLabel,
            this.StoreDetailsLabel,
            this.DatePrintedLabel});
            this.ContainerPanel.Dpi = 254F;
            this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.SizeF = new System.Drawing.SizeF(800F, 1300F);
            this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.StylePriority.UseBorderWidth = false;
            this.ContainerPanel.StylePriority.UsePadding = false;
            // 
            // DateRangeTextbox
            // 
            this.DateRangeTextbox.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateRangeTextbox.CanShrink = true;
            this.DateRangeTextbox.Dpi = 254F;
            this.DateRangeTextbox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateRangeTextbox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 557.2708F);
            this.DateRangeTextbox.Name = "DateRangeTextbox";
            this.DateRangeTextbox.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateRangeTextbox.SizeF = new System.Drawing.SizeF(530.0001F, 50.00003F);
            this.DateRangeTextbox.StylePriority.UseBorders = false;
            this.DateRangeTextbox.StylePriority.UseFont = false;
            this.DateRangeTextbox.StylePriority.UseTextAlignment = false;
            this.DateRangeTextbox.Text = "DateRangeTextbox";
            this.DateRangeTextbox.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportTitleTextbox
            // 
            this.ReportTitleTextbox.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ReportTitleTextbox.CanShrink = true;
            this.ReportTitleTextbox.Dpi = 254F;
            this.ReportTitleTextbox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ReportTitleTextbox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 507.2708F);
            this.ReportTitleTextbox.Name = "ReportTitleTextbox";
            this.ReportTitleTextbox.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ReportTitleTextbox.SizeF = new System.Drawing.SizeF(530.0001F, 50.00003F);
            this.ReportTitleTextbox.StylePriority.UseBorders = false;
            this.ReportTitleTextbox.StylePriority.UseFont = false;
            this.ReportTitleTextbox.StylePriority.UseTextAlignment = false;
            this.ReportTitleTextbox.Text = "ReportTitleTextbox";
            this.ReportTitleTextbox.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportBodyTextbox
            // 
            this.ReportBodyTextbox.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ReportBodyTextbox.BorderWidth = 2;
            this.ReportBodyTextbox.CanShrink = true;
            this.ReportBodyTextbox.Dpi = 254F;
            this.ReportBodyTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ReportBodyTextbox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 627.2708F);
            this.ReportBodyTextbox.Multiline = true;
            this.ReportBodyTextbox.Name = "ReportBodyTextbox";
            this.ReportBodyTextbox.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ReportBodyTextbox.SizeF = new System.Drawing.SizeF(530.0001F, 151.1249F);
            this.ReportBodyTextbox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.ReportBodyTextbox.StylePriority.UseBorders = false;
            this.ReportBodyTextbox.StylePriority.UseBorderWidth = false;
            this.ReportBodyTextbox.StylePriority.UseFont = false;
            this.ReportBodyTextbox.StylePriority.UseTextAlignment = false;
            this.ReportBodyTextbox.Text = "ReportBodyTextbox";
            this.ReportBodyTextbox.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ProductLiteral
            // 
            this.ProductLiteral.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.ProductLiteral.BorderWidth = 2;
            this.ProductLiteral.Dpi = 254F;
            this.ProductLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ProductLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 467.2708F);
            this.ProductLiteral.Name = "ProductLiteral";
            this.ProductLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ProductLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99995F);
            this.ProductLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.ProductLiteral.StylePriority.UseBorders = false;
            this.ProductLiteral.StylePriority.UseBorderWidth = false;
            this.ProductLiteral.StylePriority.UseFont = false;
            this.ProductLiteral.StylePriority.UseTextAlignment = false;
            this.ProductLiteral.Text = "ΑΝΑΦΟΡΑ";
            this.ProductLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Dpi = 254F;
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 269.9999F);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.SizeF = new System.Drawing.SizeF(394.2292F, 177.2708F);
            this.LogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            this.LogoPictureBox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            // 
            // ProviderPictureBox
            // 
            this.ProviderPictureBox.Dpi = 254F;
            this.ProviderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ProviderPictureBox.Image")));
            this.ProviderPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ProviderPictureBox.Name = "ProviderPictureBox";
            this.ProviderPictureBox.SizeF = new System.Drawing.SizeF(530F, 110F);
            // 
            // StoreLiteral
            // 
            this.StoreLiteral.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.StoreLiteral.BorderWidth = 2;
            this.StoreLiteral.Dpi = 254F;
            this.StoreLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 120F);
            this.StoreLiteral.Name = "StoreLiteral";
            this.StoreLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99995F);
            this.StoreLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 10, 0, 254F);
            this.StoreLiteral.StylePriority.UseBorders = false;
            this.StoreLiteral.StylePriority.UseBorderWidth = false;
            this.StoreLiteral.StylePriority.UseFont = false;
            this.StoreLiteral.StylePriority.UseTextAlignment = false;
            this.StoreLiteral.Text = "ΣΗΜΕΙΟ ΔΙΑΘΕΣΗΣ";
            this.StoreLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // StoreNameLabel
            // 
            this.StoreNameLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.StoreNameLabel.CanShrink = true;
            this.StoreNameLabel.Dpi = 254F;
            this.StoreNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 159.9999F);
            this.StoreNameLabel.Name = "StoreNameLabel";
            this.StoreNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreNameLabel.SizeF = new System.Drawing.SizeF(530.0001F, 50.00003F);
            this.StoreNameLabel.StylePriority.UseBorders = false;
            this.StoreNameLabel.StylePriority.UseFont = false;
            this.StoreNameLabel.StylePriority.UseTextAlignment = false;
            this.StoreNameLabel.Text = "StoreNameLabel";
            this.StoreNameLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // StoreDetailsLabel
            // 
            this.StoreDetailsLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.StoreDetailsLabel.BorderWidth = 2;
            this.StoreDetailsLabel.CanShrink = true;
            this.StoreDetailsLabel.Dpi = 254F;
            this.StoreDetailsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreDetailsLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 210F);
            this.StoreDetailsLabel.Multiline = true;
            this.StoreDetailsLabel.Name = "StoreDetailsLabel";
            this.StoreDetailsLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreDetailsLabel.SizeF = new System.Drawing.SizeF(530.0001F, 39.99995F);
            this.StoreDetailsLabel.StylePriority.UseBorders = false;
            this.StoreDetailsLabel.StylePriority.UseBorderWidth = false;
            this.StoreDetailsLabel.StylePriority.UseFont = false;
            this.StoreDetailsLabel.StylePriority.UseTextAlignment = false;
            this.StoreDetailsLabel.Text = "StoreDetailsLabel";
            this.StoreDetailsLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // DatePrintedLabel
            // 
            this.DatePrintedLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DatePrintedLabel.CanShrink = true;
            this.DatePrintedLabel.Dpi = 254F;
            this.DatePrintedLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DatePrintedLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 798.3957F);
            this.DatePrintedLabel.Name = "DatePrintedLabel";
            this.DatePrintedLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(27, 5, 0, 0, 254F);
            this.DatePrintedLabel.SizeF = new System.Drawing.SizeF(530F, 39.99982F);
            this.DatePrintedLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.DatePrintedLabel.StylePriority.UseBorders = false;
            this.DatePrintedLabel.StylePriority.UseFont = false;
            this.DatePrintedLabel.StylePriority.UsePadding = false;
            this.DatePrintedLabel.StylePriority.UseTextAlignment = false;
            this.DatePrintedLabel.Text = "DatePrintedLabel";
            this.DatePrintedLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // AcsReportReceipt
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.DrawGrid = false;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Margins = new System.Drawing.Printing.Margins(5, 5, 0, 0);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.Version = "9.3";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Report_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
