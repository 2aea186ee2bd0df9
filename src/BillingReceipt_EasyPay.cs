/*
 * Builds a printable payment receipt as a DevExpress report from a product item and a
 * bill-collection result. The constructor checks both inputs, builds the fixed layout through
 * InitializeComponent, keeps the two objects, and applies the printer margin, scale and name taken
 * from settings. When printing starts, Report_BeforePrint fills the labels from store settings,
 * the product and the result. If the fee tax is zero, it also removes that row and closes the gap
 * it leaves.
 */
namespace PeldeTra {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using DevExpress.XtraReports.UI;
    using IxveliaProductsXml;
    using static IxveliaProductsXml.Products;
    using IxveliaRetail_Common;
    
    public class BillingReceipt_EasyPay : DevExpress.XtraReports.UI.XtraReport {
        
        /// <summary>
        /// Set once in the constructor and read only in Report_BeforePrint, which supplies the
        /// provider name and the payment-number caption.
        /// </summary>
        private IxveliaProductsXml.Products.Item product;

        /// <summary>
        /// Supplies every amount, the payment number, the date, the time and the transaction id
        /// printed on the receipt.
        /// </summary>
        private IxveliaRetail_Common.BillCollectResult collectResult;

        private DevExpress.XtraReports.UI.DetailBand Detail;

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;

        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;

        private DevExpress.XtraReports.UI.XRPanel ContainerPanel;

        private DevExpress.XtraReports.UI.XRPictureBox ProviderPictureBox;

        private DevExpress.XtraReports.UI.XRLabel HeaderLabel;

        private DevExpress.XtraReports.UI.XRLabel StoreNameLabel;

        private DevExpress.XtraReports.UI.XRPanel NumbersPanel;

        private DevExpress.XtraReports.UI.XRLabel ScanValueLiteral;

        private DevExpress.XtraReports.UI.XRLabel PaidTotalLabel;

        private DevExpress.XtraReports.UI.XRLabel PaidTotalLiteral;

        private DevExpress.XtraReports.UI.XRLabel ScanFeeTaxLiteral;

        private DevExpress.XtraReports.UI.XRLabel ScanFeeTaxLabel;

        private DevExpress.XtraReports.UI.XRLabel ScanFeeLiteral;

        private DevExpress.XtraReports.UI.XRLabel ScanFeeLabel;

        private DevExpress.XtraReports.UI.XRLabel ScanValueLabel;

        private DevExpress.XtraReports.UI.XRLabel StoreLiteral;

        private DevExpress.XtraReports.UI.XRLabel SupplyNumberLiteral;

        private DevExpress.XtraReports.UI.XRLabel SupplyNumberLabel;

        private DevExpress.XtraReports.UI.XRPanel TransactionPanel;

        private DevExpress.XtraReports.UI.XRLabel TranIdLabel;

        private DevExpress.XtraReports.UI.XRLabel TranIdLiteral;

        private DevExpress.XtraReports.UI.XRLabel DateLiteral;

        private DevExpress.XtraReports.UI.XRLabel TimeLiteral;

        private DevExpress.XtraReports.UI.XRLabel DateLabel;

        private DevExpress.XtraReports.UI.XRLabel TimeLabel;

        private DevExpress.XtraReports.UI.XRLabel ProviderLabel;

        private DevExpress.XtraReports.UI.XRLabel ProviderLiteral;

        private DevExpress.XtraReports.UI.XRLabel StoreDetailsLabel;

        private DevExpress.XtraReports.UI.XRLabel xrLabel1;

        private DevExpress.XtraReports.UI.XRLabel xrLabel2;

        private DevExpress.XtraReports.UI.XRLabel xrLabel3;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The null checks run before InitializeComponent, so a missing argument throws before any
        /// report control is created.
        /// </summary>
        public BillingReceipt_EasyPay(Item product, BillCollectResult collectResult) {
            if (product == null) throw new ArgumentNullException("product");
            if (collectResult == null) throw new ArgumentNullException("collectResult");
            InitializeComponent();
            this.product = product;
            this.collectResult = collectResult;
            // A negative configured margin is clamped to 0.
            this.Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0);
            // The setting is a percentage with a floor of 50, so 30 becomes 0.5 and 120 becomes
            // 1.2.
            this.PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50)/100f;
            this.PrinterName = IxveliaRetailSettings.TopupPrinter;
        }
        
        /// <summary>
        /// Wired to BeforePrint in InitializeComponent. It changes both the label texts and the
        /// geometry of the numbers panel.
        /// </summary>
        private void Report_BeforePrint(object sender, PrintEventArgs e) {
            StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
            // Empty settings become null, so the null checks and ?? chains below treat empty and
            // missing values the same way.
            string address1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
            string address2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
            string city = String.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
            string tel1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
            string tel2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;
            // Without any address line, the city and phone are dropped as well.
            if (address1 == null && address2 == null) {
                StoreDetailsLabel.Text = "";
            }
            else {
                // Only the first non-null address is used. For example, with address1 empty,
                // address2 "Main 5", city "Town", the phone option on and both phones empty, the
                // label shows "Main 5 - Town", then a second line with the phone prefix and "-".
                StoreDetailsLabel.Text = ((address1 ?? address2) + ((city != null) ? (" - " + city) : "")) 
                            + (IxveliaRetailSettings.TopupPhoneInReceipt ? ("\r\nΤΗΛ. " + (tel1 ?? tel2 ?? "-")) : "");
            }
            ProviderLabel.Text = product.Name.ToUpper();
            SupplyNumberLiteral.Text = product.SupplyNumberLiteral_Upper;
            SupplyNumberLabel.Text = collectResult.SupplyNumber;
            ScanValueLabel.Text = collectResult.ScanValue.ToString(IxveliaRetailSettings.FormatCurrencySales);
            ScanFeeLabel.Text = collectResult.ScanFee.ToString(IxveliaRetailSettings.FormatCurrencySales);
            ScanFeeTaxLabel.Text = collectResult.ScanFeeTax.ToString(IxveliaRetailSettings.FormatCurrencySales);
            // Hiding the row alone would leave a blank 40-unit band. The total row therefore moves
            // up by that height, NumbersPanel shrinks from 195 to 155, and the same 40 is passed
            // to the helper that lifts the controls below the panel.
            if (collectResult.ScanFeeTax == 0) {
                ScanFeeTaxLiteral.Visible = false;
                ScanFeeTaxLabel.Visible = false;
                PaidTotalLiteral.TopF -= ScanFeeTaxLiteral.HeightF;
                PaidTotalLabel.TopF -= ScanFeeTaxLiteral.HeightF;
                NumbersPanel.HeightF -= ScanFeeTaxLiteral.HeightF;
                IxveliaUI.MoveUpControlsBelowControl(NumbersPanel, ScanFeeTaxLiteral.HeightF);
            }
            PaidTotalLabel.Text = collectResult.PaidTotal.ToString(IxveliaRetailSettings.FormatCurrencySales);
            DateTime now = System.DateTime.Now;
            // Falls back to the local clock when the result's date comes back null from
            // Utils.NullIfEmpty.
            DateLabel.Text = Utils.NullIfEmpty(collectResult.Date) ?? now.ToString("dd/MM/yyyy");
            // The " (L)" suffix marks a time taken from the local clock rather than from the
            // result.
            TimeLabel.Text = Utils.NullIfEmpty(collectResult.Time) ?? (now.ToString("HH:mm:ss") + " (L)");
            // int.MinValue is treated as "no id" and printed as "Unknown". Any other id is
            // zero-padded to 11 characters, so 4521 prints as "00000004521".
            TranIdLabel.Text = collectResult.TransactionId == int.MinValue ? "Unknown" : collectResult.TransactionId.ToString().PadLeft(11, '0');
        }
        
        /// <summary>
        /// Releases the components container when one exists, then lets the base report dispose its
        /// bands and controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the whole layout in tenths of a millimetre at 254 DPI. All visible content sits
        /// in ContainerPanel inside ReportHeader. The Detail band is hidden and has zero height, so
        /// each receipt prints the header content once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillingReceipt_EasyPay));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ProviderLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ProviderLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.TransactionPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.TranIdLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TranIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.SupplyNumberLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.SupplyNumberLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.NumbersPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.PaidTotalLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.PaidTotalLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.ScanFeeTaxLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.ScanFeeTaxLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ScanFeeLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.ScanFeeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ScanValueLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ScanValueLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.HeaderLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.ProviderPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Detail.Visible = false;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ContainerPanel});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 1500F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.BorderWidth = 2;
            this.ContainerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel3,
            this.xrLabel2,
            this.xrLabel1,
            this.StoreDetailsLabel,
            this.ProviderLabel,
            this.ProviderLiteral,
            this.TransactionPanel,
            this.SupplyNumberLiteral,
            this.SupplyNumberLabel,
            this.StoreLiteral,
            this.NumbersPanel,
            this.HeaderLabel,
            this.StoreNameLabel,
            this.ProviderPictureBox});
            this.ContainerPanel.Dpi = 254F;
            this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.SizeF = new System.Drawing.SizeF(1200F, 1500F);
            this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.StylePriority.UseBorderWidth = false;
            this.ContainerPanel.StylePriority.UsePadding = false;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel3.BorderWidth = 2;
            this.xrLabel3.CanShrink = true;
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0.0005652111F, 1259.375F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(530.0001F, 174.9375F);
            this.xrLabel3.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseBorderWidth = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "ΥΠΟΔΕΙΓΜΑ ΠΙΣΤΩΤΙΚΟ ΙΔΡΥΜΑ\r\nΟΔΟΣ ΥΠΟΔΕΙΓΜΑΤΟΣ 1, 00000, ΠΟΛΗ\r\nΑΦΜ 000000000\r\nΤΗΛ. 00 00 00, +" +
                "30 000 0000000";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.BorderWidth = 2;
            this.xrLabel2.CanShrink = true;
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0.0005652111F, 1110F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(530.0001F, 119.375F);
            this.xrLabel2.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseBorderWidth = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "ΟΙ ΕΝΤΟΛΕΣ ΜΕΤΑ ΤΙΣ 14:00 ΘΑ ΕΚΤΕΛΟΥΝΤΑΙ ΤΗΝ ΕΠΟΜΕΝΗ ΕΡΓΑΣΙΜΗ";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.CanShrink = true;
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0.0001415271F, 310F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(530F, 50F);
            this.xrLabel1.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 60, 0, 254F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "ΥΠΟΔΕΙΓΜΑ ΠΙΣΤΩΤΙΚΟ ΙΔΡΥΜΑ";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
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
            this.StoreDetailsLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ProviderLabel
            // 
            this.ProviderLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ProviderLabel.CanShrink = true;
            this.ProviderLabel.Dpi = 254F;
            this.ProviderLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ProviderLabel.LocationFloat = new DevExpress.Utils.PointFloat(0.0001415666F, 499.9998F);
            this.ProviderLabel.Name = "ProviderLabel";
            this.ProviderLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ProviderLabel.SizeF = new System.Drawing.SizeF(530.0001F, 50.00004F);
            this.ProviderLabel.StylePriority.UseBorders = false;
            this.ProviderLabel.StylePriority.UseFont = false;
            this.ProviderLabel.StylePriority.UseTextAlignment = false;
            this.ProviderLabel.Text = "ProviderLabel";
            this.ProviderLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ProviderLiteral
            // 
            this.ProviderLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.ProviderLiteral.Dpi = 254F;
            this.ProviderLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ProviderLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0.0001415271F, 459.9999F);
            this.ProviderLiteral.Name = "ProviderLiteral";
            this.ProviderLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ProviderLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
            this.ProviderLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 60, 0, 254F);
            this.ProviderLiteral.StylePriority.UseBorders = false;
            this.ProviderLiteral.StylePriority.UseFont = false;
            this.ProviderLiteral.StylePriority.UseTextAlignment = false;
            this.ProviderLiteral.Text = "ΠΛΗΡΩΜΗ ΛΟΓΑΡΙΑΣΜΟΥ";
            this.ProviderLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TransactionPanel
            // 
            this.TransactionPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.TranIdLabel,
            this.TranIdLiteral,
            this.DateLiteral,
            this.TimeLiteral,
            this.DateLabel,
            this.TimeLabel});
            this.TransactionPanel.Dpi = 254F;
            this.TransactionPanel.LocationFloat = new DevExpress.Utils.PointFloat(0.0005652111F, 955.0001F);
            this.TransactionPanel.Name = "TransactionPanel";
            this.TransactionPanel.SizeF = new System.Drawing.SizeF(529.9994F, 125.0001F);
            this.TransactionPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
            this.TransactionPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // TranIdLabel
            // 
            this.TranIdLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TranIdLabel.Dpi = 254F;
            this.TranIdLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TranIdLabel.LocationFloat = new DevExpress.Utils.PointFloat(300.0001F, 80.00024F);
            this.TranIdLabel.Name = "TranIdLabel";
            this.TranIdLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TranIdLabel.SizeF = new System.Drawing.SizeF(229.9994F, 39.99999F);
            this.TranIdLabel.StylePriority.UseBorders = false;
            this.TranIdLabel.StylePriority.UseFont = false;
            this.TranIdLabel.StylePriority.UsePadding = false;
            this.TranIdLabel.StylePriority.UseTextAlignment = false;
            this.TranIdLabel.Text = "TranIdLabel";
            this.TranIdLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // TranIdLiteral
            // 
            this.TranIdLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TranIdLiteral.Dpi = 254F;
            this.TranIdLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TranIdLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80.00021F);
            this.TranIdLiteral.Name = "TranIdLiteral";
            this.TranIdLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.TranIdLiteral.SizeF = new System.Drawing.SizeF(300F, 40F);
            this.TranIdLiteral.StylePriority.UseBorders = false;
            this.TranIdLiteral.StylePriority.UseFont = false;
            this.TranIdLiteral.StylePriority.UsePadding = false;
            this.TranIdLiteral.StylePriority.UseTextAlignment = false;
            this.TranIdLiteral.Text = "ΑΡ.ΕΓΚΡΙΣΗΣ:";
            this.TranIdLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // DateLiteral
            // 
            this.DateLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLiteral.Dpi = 254F;
            this.DateLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.DateLiteral.Name = "DateLiteral";
            this.DateLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateLiteral.SizeF = new System.Drawing.SizeF(300F, 39.99988F);
            this.DateLiteral.StylePriority.UseBorders = false;
            this.DateLiteral.StylePriority.UseFont = false;
            this.DateLiteral.StylePriority.UsePadding = false;
            this.DateLiteral.StylePriority.UseTextAlignment = false;
            this.DateLiteral.Text = "ΗΜΕΡΟΜΗΝΙΑ:";
            this.DateLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // TimeLiteral
            // 
            this.TimeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TimeLiteral.Dpi = 254F;
            this.TimeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TimeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40.00012F);
            this.TimeLiteral.Name = "TimeLiteral";
            this.TimeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TimeLiteral.SizeF = new System.Drawing.SizeF(300F, 40F);
            this.TimeLiteral.StylePriority.UseBorders = false;
            this.TimeLiteral.StylePriority.UseFont = false;
            this.TimeLiteral.StylePriority.UsePadding = false;
            this.TimeLiteral.StylePriority.UseTextAlignment = false;
            this.TimeLiteral.Text = "ΩΡΑ:";
            this.TimeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // DateLabel
            // 
            this.DateLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLabel.Dpi = 254F;
            this.DateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(300.0001F, 0.0001216125F);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateLabel.SizeF = new System.Drawing.SizeF(229.9993F, 40F);
            this.DateLabel.StylePriority.UseBorders = false;
            this.DateLabel.StylePriority.UseFont = false;
            this.DateLabel.StylePriority.UsePadding = false;
            this.DateLabel.StylePriority.UseTextAlignment = false;
            this.DateLabel.Text = "DateLabel";
            this.DateLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // TimeLabel
            // 
            this.TimeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TimeLabel.Dpi = 254F;
            this.TimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(300.0001F, 40.00012F);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TimeLabel.SizeF = new System.Drawing.SizeF(229.9992F, 40F);
            this.TimeLabel.StylePriority.UseBorders = false;
            this.TimeLabel.StylePriority.UseFont = false;
            this.TimeLabel.StylePriority.UsePadding = false;
            this.TimeLabel.StylePriority.UseTextAlignment = false;
            this.TimeLabel.Text = "TimeLabel";
            this.TimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // SupplyNumberLiteral
            // 
            this.SupplyNumberLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.SupplyNumberLiteral.BorderWidth = 2;
            this.SupplyNumberLiteral.Dpi = 254F;
            this.SupplyNumberLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.SupplyNumberLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0.0001415271F, 589.9998F);
            this.SupplyNumberLiteral.Name = "SupplyNumberLiteral";
            this.SupplyNumberLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 2, 254F);
            this.SupplyNumberLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
            this.SupplyNumberLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.SupplyNumberLiteral.StylePriority.UseBorders = false;
            this.SupplyNumberLiteral.StylePriority.UseBorderWidth = false;
            this.SupplyNumberLiteral.StylePriority.UseFont = false;
            this.SupplyNumberLiteral.StylePriority.UsePadding = false;
            this.SupplyNumberLiteral.StylePriority.UseTextAlignment = false;
            this.SupplyNumberLiteral.Text = "ΑΡΙΘΜΟΣ ΠΛΗΡΩΜΗΣ";
            this.SupplyNumberLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // SupplyNumberLabel
            // 
            this.SupplyNumberLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.SupplyNumberLabel.CanShrink = true;
            this.SupplyNumberLabel.Dpi = 254F;
            this.SupplyNumberLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.SupplyNumberLabel.LocationFloat = new DevExpress.Utils.PointFloat(0.0001415271F, 629.9996F);
            this.SupplyNumberLabel.Multiline = true;
            this.SupplyNumberLabel.Name = "SupplyNumberLabel";
            this.SupplyNumberLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.SupplyNumberLabel.SizeF = new System.Drawing.SizeF(530F, 50F);
            this.SupplyNumberLabel.StylePriority.UseBorders = false;
            this.SupplyNumberLabel.StylePriority.UseFont = false;
            this.SupplyNumberLabel.StylePriority.UseTextAlignment = false;
            this.SupplyNumberLabel.Text = "SupplyNumberLabel";
            this.SupplyNumberLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // StoreLiteral
            // 
            this.StoreLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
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
            this.StoreLiteral.Text = "ΕΙΣΠΡΑΚΤΙΚΟ ΣΗΜΕΙΟ";
            this.StoreLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // NumbersPanel
            // 
            this.NumbersPanel.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.NumbersPanel.BorderWidth = 2;
            this.NumbersPanel.CanGrow = false;
            this.NumbersPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.PaidTotalLabel,
            this.PaidTotalLiteral,
            this.ScanFeeTaxLiteral,
            this.ScanFeeTaxLabel,
            this.ScanFeeLiteral,
            this.ScanFeeLabel,
            this.ScanValueLabel,
            this.ScanValueLiteral});
            this.NumbersPanel.Dpi = 254F;
            this.NumbersPanel.LocationFloat = new DevExpress.Utils.PointFloat(0.0002826055F, 729.9996F);
            this.NumbersPanel.Name = "NumbersPanel";
            this.NumbersPanel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.NumbersPanel.SizeF = new System.Drawing.SizeF(530F, 195F);
            this.NumbersPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 50, 0, 254F);
            this.NumbersPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 10, 10, 254F);
            this.NumbersPanel.StylePriority.UseBorders = false;
            this.NumbersPanel.StylePriority.UseBorderWidth = false;
            this.NumbersPanel.StylePriority.UsePadding = false;
            // 
            // PaidTotalLabel
            // 
            this.PaidTotalLabel.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.PaidTotalLabel.Dpi = 254F;
            this.PaidTotalLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PaidTotalLabel.LocationFloat = new DevExpress.Utils.PointFloat(340.0001F, 134.9999F);
            this.PaidTotalLabel.Name = "PaidTotalLabel";
            this.PaidTotalLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.PaidTotalLabel.SizeF = new System.Drawing.SizeF(180F, 49.99993F);
            this.PaidTotalLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 254F);
            this.PaidTotalLabel.StylePriority.UseBorders = false;
            this.PaidTotalLabel.StylePriority.UseFont = false;
            this.PaidTotalLabel.StylePriority.UsePadding = false;
            this.PaidTotalLabel.StylePriority.UseTextAlignment = false;
            this.PaidTotalLabel.Text = "0,00 €";
            this.PaidTotalLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // PaidTotalLiteral
            // 
            this.PaidTotalLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.PaidTotalLiteral.Dpi = 254F;
            this.PaidTotalLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.PaidTotalLiteral.LocationFloat = new DevExpress.Utils.PointFloat(10.00011F, 135F);
            this.PaidTotalLiteral.Name = "PaidTotalLiteral";
            this.PaidTotalLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.PaidTotalLiteral.SizeF = new System.Drawing.SizeF(330F, 50F);
            this.PaidTotalLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 254F);
            this.PaidTotalLiteral.StylePriority.UseBorders = false;
            this.PaidTotalLiteral.StylePriority.UseFont = false;
            this.PaidTotalLiteral.StylePriority.UsePadding = false;
            this.PaidTotalLiteral.StylePriority.UseTextAlignment = false;
            this.PaidTotalLiteral.Text = "ΣΥΝΟΛΟ";
            this.PaidTotalLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ScanFeeTaxLiteral
            // 
            this.ScanFeeTaxLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ScanFeeTaxLiteral.Dpi = 254F;
            this.ScanFeeTaxLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ScanFeeTaxLiteral.LocationFloat = new DevExpress.Utils.PointFloat(10.00002F, 90F);
            this.ScanFeeTaxLiteral.Name = "ScanFeeTaxLiteral";
            this.ScanFeeTaxLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ScanFeeTaxLiteral.SizeF = new System.Drawing.SizeF(330F, 40F);
            this.ScanFeeTaxLiteral.StylePriority.UseBorders = false;
            this.ScanFeeTaxLiteral.StylePriority.UseFont = false;
            this.ScanFeeTaxLiteral.StylePriority.UsePadding = false;
            this.ScanFeeTaxLiteral.StylePriority.UseTextAlignment = false;
            this.ScanFeeTaxLiteral.Text = "ΦΠΑ ΠΡΟΜΗΘΕΙΑΣ";
            this.ScanFeeTaxLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ScanFeeTaxLabel
            // 
            this.ScanFeeTaxLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ScanFeeTaxLabel.Dpi = 254F;
            this.ScanFeeTaxLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ScanFeeTaxLabel.LocationFloat = new DevExpress.Utils.PointFloat(340.0001F, 89.99992F);
            this.ScanFeeTaxLabel.Name = "ScanFeeTaxLabel";
            this.ScanFeeTaxLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ScanFeeTaxLabel.SizeF = new System.Drawing.SizeF(180F, 40F);
            this.ScanFeeTaxLabel.StylePriority.UseBorders = false;
            this.ScanFeeTaxLabel.StylePriority.UseFont = false;
            this.ScanFeeTaxLabel.StylePriority.UsePadding = false;
            this.ScanFeeTaxLabel.StylePriority.UseTextAlignment = false;
            this.ScanFeeTaxLabel.Text = "0,00 €";
            this.ScanFeeTaxLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ScanFeeLiteral
            // 
            this.ScanFeeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ScanFeeLiteral.Dpi = 254F;
            this.ScanFeeLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ScanFeeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(10.00002F, 49.99986F);
            this.ScanFeeLiteral.Name = "ScanFeeLiteral";
            this.ScanFeeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ScanFeeLiteral.SizeF = new System.Drawing.SizeF(330F, 40F);
            this.ScanFeeLiteral.StylePriority.UseBorders = false;
            this.ScanFeeLiteral.StylePriority.UseFont = false;
            this.ScanFeeLiteral.StylePriority.UsePadding = false;
            this.ScanFeeLiteral.StylePriority.UseTextAlignment = false;
            this.ScanFeeLiteral.Text = "ΠΡΟΜΗΘΕΙΑ";
            this.ScanFeeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ScanFeeLabel
            // 
            this.ScanFeeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ScanFeeLabel.Dpi = 254F;
            this.ScanFeeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ScanFeeLabel.LocationFloat = new DevExpress.Utils.PointFloat(340.0001F, 50.00002F);
            this.ScanFeeLabel.Name = "ScanFeeLabel";
            this.ScanFeeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ScanFeeLabel.SizeF = new System.Drawing.SizeF(180F, 40F);
            this.ScanFeeLabel.StylePriority.UseBorders = false;
            this.ScanFeeLabel.StylePriority.UseFont = false;
            this.ScanFeeLabel.StylePriority.UsePadding = false;
            this.ScanFeeLabel.StylePriority.UseTextAlignment = false;
            this.ScanFeeLabel.Text = "0,00 €";
            this.ScanFeeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ScanValueLabel
            // 
            this.ScanValueLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ScanValueLabel.Dpi = 254F;
            this.ScanValueLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ScanValueLabel.LocationFloat = new DevExpress.Utils.PointFloat(340.0001F, 10F);
            this.ScanValueLabel.Name = "ScanValueLabel";
            this.ScanValueLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ScanValueLabel.SizeF = new System.Drawing.SizeF(180.0001F, 40F);
            this.ScanValueLabel.StylePriority.UseBorders = false;
            this.ScanValueLabel.StylePriority.UseFont = false;
            this.ScanValueLabel.StylePriority.UsePadding = false;
            this.ScanValueLabel.StylePriority.UseTextAlignment = false;
            this.ScanValueLabel.Text = "0,00 €";
            this.ScanValueLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ScanValueLiteral
            // 
            this.ScanValueLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ScanValueLiteral.Dpi = 254F;
            this.ScanValueLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ScanValueLiteral.LocationFloat = new DevExpress.Utils.PointFloat(10.00002F, 9.999878F);
            this.ScanValueLiteral.Name = "ScanValueLiteral";
            this.ScanValueLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ScanValueLiteral.SizeF = new System.Drawing.SizeF(330F, 40F);
            this.ScanValueLiteral.StylePriority.UseBorders = false;
            this.ScanValueLiteral.StylePriority.UseFont = false;
            this.ScanValueLiteral.StylePriority.UsePadding = false;
            this.ScanValueLiteral.StylePriority.UseTextAlignment = false;
            this.ScanValueLiteral.Text = "ΠΟΣΟ";
            this.ScanValueLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.CanShrink = true;
            this.HeaderLabel.Dpi = 254F;
            this.HeaderLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.HeaderLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 360F);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.HeaderLabel.SizeF = new System.Drawing.SizeF(530F, 40F);
            this.HeaderLabel.StylePriority.UseFont = false;
            this.HeaderLabel.StylePriority.UsePadding = false;
            this.HeaderLabel.StylePriority.UseTextAlignment = false;
            this.HeaderLabel.Text = "ΑΠΟΔΕΙΞΗ ΠΛΗΡΩΜΗΣ";
            this.HeaderLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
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
            this.StoreNameLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ProviderPictureBox
            // 
            this.ProviderPictureBox.Dpi = 254F;
            this.ProviderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ProviderPictureBox.Image")));
            this.ProviderPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ProviderPictureBox.Name = "ProviderPictureBox";
            this.ProviderPictureBox.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ProviderPictureBox.SizeF = new System.Drawing.SizeF(530F, 110F);
            this.ProviderPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.ProviderPictureBox.StylePriority.UsePadding = false;
            // 
            // BillingReceipt_EasyPay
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
    }
}
