/*
 * Builds and prints a shipment receipt as a DevExpress report. InitializeComponent creates a fixed
 * layout of labels, images, rich text and a barcode, and Report_BeforePrint fills in the live
 * values just before printing. The constructor stores the shipment number, destination and result
 * object, then applies the margin, scale and printer from the application settings. SecondReceipt
 * must be set before printing, because FormatInstructions reads it at that point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using DevExpress.XtraReports.UI;
using IxveliaRetail_Common;
using System.Windows.Forms;
using DevExpress.XtraPrinting.BarCode;
namespace PeldeTra
{
    public class AcsShipmentReceipt : XtraReport
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRPanel ContainerPanel;
        private DevExpress.XtraReports.UI.XRPictureBox ProviderPictureBox;
        private DevExpress.XtraReports.UI.XRLabel ProductLabel;
        private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
        private DevExpress.XtraReports.UI.XRBarCode ProductBarCode;
        /// <summary>
        /// Shipment number and destination, substituted into the instruction text at print time.
        /// </summary>
        private string pod;
        private string acsDestination;

        private DevExpress.XtraReports.UI.XRLabel StoreDetailsLabel;
        private DevExpress.XtraReports.UI.XRLabel StoreLiteral;
        private DevExpress.XtraReports.UI.XRLabel StoreNameLabel;
        private DevExpress.XtraReports.UI.XRPanel TransactionPanel;
        private DevExpress.XtraReports.UI.XRLabel TranIdLabel;
        private DevExpress.XtraReports.UI.XRLabel TranIdLiteral;
        private DevExpress.XtraReports.UI.XRLabel DateLiteral;
        private DevExpress.XtraReports.UI.XRLabel TimeLiteral;
        private DevExpress.XtraReports.UI.XRLabel DateLabel;
        private DevExpress.XtraReports.UI.XRLabel TimeLabel;
        private DevExpress.XtraReports.UI.XRLabel ProductLiteral;
        private DevExpress.XtraReports.UI.XRRichText InstructionsRichText;
        private DevExpress.XtraReports.UI.XRLabel ServiceHeadersLabel;
        private IxveliaRetailACSResult acsResult;
        /// <summary>
        /// Read only inside FormatInstructions, so changing it after printing has no effect on
        /// output already produced.
        /// </summary>
        private bool secondReceipt;

        public bool SecondReceipt
        {
            set { secondReceipt = value; }
            get { return secondReceipt; }
        }

        public AcsShipmentReceipt(string pod, string acsDestination, IxveliaRetail_Common.IxveliaRetailACSResult acsResult)
        {
            InitializeComponent();
            this.pod = pod;
            this.acsDestination = acsDestination;
            this.acsResult = acsResult;
            // Runs after InitializeComponent so it overrides the designer margin; negative
            // settings are clamped to 0, in tenths of a millimetre.
            this.Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0);
            // The setting is a percentage with a floor of 50, e.g. 30 becomes 50 and gives 0.5,
            // while 120 gives 1.2.
            this.PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100f;
            this.PrinterName = IxveliaRetailSettings.TopupPrinter;
        }
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// All controls use 254 dpi, so positions and sizes are in tenths of a millimetre. The
        /// Detail band is hidden with zero height, so only the report header prints, once. The
        /// method also wires Report_BeforePrint.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcsShipmentReceipt));
            DevExpress.XtraPrinting.BarCode.EAN13Generator eaN13Generator1 = new DevExpress.XtraPrinting.BarCode.EAN13Generator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.ServiceHeadersLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.InstructionsRichText = new DevExpress.XtraReports.UI.XRRichText();
            this.ProductLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.ProductBarCode = new DevExpress.XtraReports.UI.XRBarCode();
            this.ProductLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.ProviderPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TransactionPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.TranIdLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TranIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLabel = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.InstructionsRichText)).BeginInit();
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
            this.ServiceHeadersLabel,
            this.InstructionsRichText,
            this.ProductLiteral,
            this.ProductBarCode,
            this.ProductLabel,
            this.LogoPictureBox,
            this.ProviderPictureBox,
            this.StoreLiteral,
            this.StoreNameLabel,
            this.StoreDetailsLabel,
            this.TransactionPanel});
            this.ContainerPanel.Dpi = 254F;
            this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.SizeF = new System.Drawing.SizeF(800F, 1300F);
            this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.StylePriority.UseBorderWidth = false;
            this.ContainerPanel.StylePriority.UsePadding = false;
            // 
            // ServiceHeadersLabel
            // 
            this.ServiceHeadersLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.ServiceHeadersLabel.BorderWidth = 2;
            this.ServiceHeadersLabel.CanShrink = true;
            this.ServiceHeadersLabel.Dpi = 254F;
            this.ServiceHeadersLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ServiceHeadersLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 555.3643F);
            this.ServiceHeadersLabel.Multiline = true;
            this.ServiceHeadersLabel.Name = "ServiceHeadersLabel";
            this.ServiceHeadersLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ServiceHeadersLabel.SizeF = new System.Drawing.SizeF(530.0001F, 151.1249F);
            this.ServiceHeadersLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.ServiceHeadersLabel.StylePriority.UseBorders = false;
            this.ServiceHeadersLabel.StylePriority.UseBorderWidth = false;
            this.ServiceHeadersLabel.StylePriority.UseFont = false;
            this.ServiceHeadersLabel.StylePriority.UseTextAlignment = false;
            this.ServiceHeadersLabel.Text = "ΗΛΕΚΤΡΟΝΙΚΗ ΑΠΟΔΕΙΞΗ\r\nΠΑΡΑΛΑΒΗΣ / ΕΙΣΠΡΑΞΗΣ\r\nΓΙΑ ΛΟΓΑΡΙΑΣΜΟ ΤΗΣ ACS AEE\r\n";
            this.ServiceHeadersLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // InstructionsRichText
            // 
            this.InstructionsRichText.CanShrink = true;
            this.InstructionsRichText.Dpi = 254F;
            this.InstructionsRichText.Font = new System.Drawing.Font("Arial", 8.25F);
            this.InstructionsRichText.LocationFloat = new DevExpress.Utils.PointFloat(0.0001110236F, 726.4893F);
            this.InstructionsRichText.Name = "InstructionsRichText";
            this.InstructionsRichText.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.InstructionsRichText.SerializableRtfString = resources.GetString("InstructionsRichText.SerializableRtfString");
            this.InstructionsRichText.SizeF = new System.Drawing.SizeF(530F, 152.1042F);
            this.InstructionsRichText.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.InstructionsRichText.StylePriority.UseFont = false;
            this.InstructionsRichText.StylePriority.UsePadding = false;
            // 
            // ProductLiteral
            // 
            this.ProductLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.ProductLiteral.BorderWidth = 2;
            this.ProductLiteral.Dpi = 254F;
            this.ProductLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.ProductLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 443.4583F);
            this.ProductLiteral.Name = "ProductLiteral";
            this.ProductLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ProductLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 39.99995F);
            this.ProductLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.ProductLiteral.StylePriority.UseBorders = false;
            this.ProductLiteral.StylePriority.UseBorderWidth = false;
            this.ProductLiteral.StylePriority.UseFont = false;
            this.ProductLiteral.StylePriority.UseTextAlignment = false;
            this.ProductLiteral.Text = "ΥΠΗΡΕΣΙΑ";
            this.ProductLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ProductBarCode
            // 
            this.ProductBarCode.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.ProductBarCode.AutoModule = true;
            this.ProductBarCode.Dpi = 254F;
            this.ProductBarCode.Font = new System.Drawing.Font("Arial", 9F);
            this.ProductBarCode.LocationFloat = new DevExpress.Utils.PointFloat(0.0001110236F, 1028.593F);
            this.ProductBarCode.Module = 5.08F;
            this.ProductBarCode.Name = "ProductBarCode";
            this.ProductBarCode.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 18, 0, 0, 254F);
            this.ProductBarCode.SizeF = new System.Drawing.SizeF(530F, 180F);
            this.ProductBarCode.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 10, 0, 254F);
            this.ProductBarCode.StylePriority.UseFont = false;
            this.ProductBarCode.StylePriority.UsePadding = false;
            this.ProductBarCode.StylePriority.UseTextAlignment = false;
            this.ProductBarCode.Symbology = eaN13Generator1;
            this.ProductBarCode.Text = "1234567890123";
            // 
            // ProductLabel
            // 
            this.ProductLabel.CanShrink = true;
            this.ProductLabel.Dpi = 254F;
            this.ProductLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.ProductLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 485.3644F);
            this.ProductLabel.Name = "ProductLabel";
            this.ProductLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.ProductLabel.SizeF = new System.Drawing.SizeF(530F, 50.00003F);
            this.ProductLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.ProductLabel.StylePriority.UseFont = false;
            this.ProductLabel.StylePriority.UseTextAlignment = false;
            this.ProductLabel.Text = "ACS Kiosk Express";
            this.ProductLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Dpi = 254F;
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 269.9999F);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.SizeF = new System.Drawing.SizeF(396.875F, 153.4583F);
            this.LogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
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
            this.StoreLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.StoreLiteral.BorderWidth = 2;
            this.StoreLiteral.Dpi = 254F;
            this.StoreLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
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
            this.StoreLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // StoreNameLabel
            // 
            this.StoreNameLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.StoreNameLabel.CanShrink = true;
            this.StoreNameLabel.Dpi = 254F;
            this.StoreNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.StoreNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 159.9999F);
            this.StoreNameLabel.Name = "StoreNameLabel";
            this.StoreNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreNameLabel.SizeF = new System.Drawing.SizeF(530.0001F, 50.00003F);
            this.StoreNameLabel.StylePriority.UseBorders = false;
            this.StoreNameLabel.StylePriority.UseFont = false;
            this.StoreNameLabel.StylePriority.UseTextAlignment = false;
            this.StoreNameLabel.Text = "StoreNameLabel";
            this.StoreNameLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // StoreDetailsLabel
            // 
            this.StoreDetailsLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.StoreDetailsLabel.BorderWidth = 2;
            this.StoreDetailsLabel.CanShrink = true;
            this.StoreDetailsLabel.Dpi = 254F;
            this.StoreDetailsLabel.Font = new System.Drawing.Font("Arial", 8.25F);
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
            this.TransactionPanel.LocationFloat = new DevExpress.Utils.PointFloat(0.0001110236F, 898.5936F);
            this.TransactionPanel.Name = "TransactionPanel";
            this.TransactionPanel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TransactionPanel.SizeF = new System.Drawing.SizeF(529.9994F, 125.0001F);
            this.TransactionPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.TransactionPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TransactionPanel.StylePriority.UsePadding = false;
            // 
            // TranIdLabel
            // 
            this.TranIdLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TranIdLabel.CanShrink = true;
            this.TranIdLabel.Dpi = 254F;
            this.TranIdLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.TranIdLabel.LocationFloat = new DevExpress.Utils.PointFloat(315F, 80.00024F);
            this.TranIdLabel.Name = "TranIdLabel";
            this.TranIdLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TranIdLabel.SizeF = new System.Drawing.SizeF(214.9994F, 40F);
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
            this.TranIdLiteral.CanShrink = true;
            this.TranIdLiteral.Dpi = 254F;
            this.TranIdLiteral.Font = new System.Drawing.Font("Arial", 8.25F);
            this.TranIdLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 80.00021F);
            this.TranIdLiteral.Name = "TranIdLiteral";
            this.TranIdLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(27, 0, 0, 0, 254F);
            this.TranIdLiteral.SizeF = new System.Drawing.SizeF(315F, 40F);
            this.TranIdLiteral.StylePriority.UseBorders = false;
            this.TranIdLiteral.StylePriority.UseFont = false;
            this.TranIdLiteral.StylePriority.UsePadding = false;
            this.TranIdLiteral.StylePriority.UseTextAlignment = false;
            this.TranIdLiteral.Text = "ΚΩΔ.ΣΥΝΑΛΛΑΓΗΣ:";
            this.TranIdLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // DateLiteral
            // 
            this.DateLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLiteral.CanShrink = true;
            this.DateLiteral.Dpi = 254F;
            this.DateLiteral.Font = new System.Drawing.Font("Arial", 8.25F);
            this.DateLiteral.LocationFloat = new DevExpress.Utils.PointFloat(1.009305E-05F, 0.0002422333F);
            this.DateLiteral.Name = "DateLiteral";
            this.DateLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(27, 5, 0, 0, 254F);
            this.DateLiteral.SizeF = new System.Drawing.SizeF(315F, 39.99988F);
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
            this.TimeLiteral.CanShrink = true;
            this.TimeLiteral.Dpi = 254F;
            this.TimeLiteral.Font = new System.Drawing.Font("Arial", 8.25F);
            this.TimeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40.00013F);
            this.TimeLiteral.Name = "TimeLiteral";
            this.TimeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(27, 5, 0, 0, 254F);
            this.TimeLiteral.SizeF = new System.Drawing.SizeF(315F, 40F);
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
            this.DateLabel.CanShrink = true;
            this.DateLabel.Dpi = 254F;
            this.DateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(315F, 0F);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateLabel.SizeF = new System.Drawing.SizeF(214.9993F, 40F);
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
            this.TimeLabel.CanShrink = true;
            this.TimeLabel.Dpi = 254F;
            this.TimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.TimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(315F, 40.00012F);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TimeLabel.SizeF = new System.Drawing.SizeF(214.9993F, 40F);
            this.TimeLabel.StylePriority.UseBorders = false;
            this.TimeLabel.StylePriority.UseFont = false;
            this.TimeLabel.StylePriority.UsePadding = false;
            this.TimeLabel.StylePriority.UseTextAlignment = false;
            this.TimeLabel.Text = "TimeLabel";
            this.TimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // AcsShipmentReceipt
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.DrawGrid = false;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F);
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
            ((System.ComponentModel.ISupportInitialize)(this.InstructionsRichText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        private void Report_BeforePrint(object sender, PrintEventArgs e)
        {
            StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
            // Empty settings become null so the ?? chains below skip them.
            string StreetAddress1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
            string StreetAddress2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
            string City = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
            string Tel1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
            string Tel2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;
            // With no street address the whole block is blank, even if a city or phone is set.
            // Otherwise, for example, address1 empty, address2 "X" and city "Y" give "X - Y", plus
            // a phone line from Tel1, then Tel2, then "-".
            if (StreetAddress1 == null && StreetAddress2 == null)
                StoreDetailsLabel.Text = "";
            else
                StoreDetailsLabel.Text = (StreetAddress1 ?? StreetAddress2) + (City != null ? " - " + City : "") + (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\n" + "ΤΗΛ. " + (Tel1 ?? Tel2 ?? "-") : "");
            FormatInstructions();
            ProductBarCode.Visible = false;
            DateTime now = DateTime.Now;
            // The result's date and time are used when present; otherwise the local clock is used.
            // Because + binds tighter than ??, " (L)" is added only to the fallback time.
            DateLabel.Text = Utils.NullIfEmpty(acsResult.TopupDate) ?? now.ToString(@"dd/MM/yyyy");
            TimeLabel.Text = Utils.NullIfEmpty(acsResult.TopupTime) ?? now.ToString("HH:mm:ss") + " (L)";
            // Zero-padded to 11 digits, e.g. 42 prints as "00000000042"; longer values print in
            // full.
            TranIdLabel.Text = acsResult.TopupTrnId.ToString("00000000000");
        }
        private void FormatInstructions()
        {
            string tplt = @"
Αποδειξη είσπραξης ποσού: %PRICE
Προορισμός αποστολής: %DESTINATION
Αριθμός αποστολής: %POD
            ".Trim();
            // The first receipt adds the terms paragraphs; the second keeps only the three summary
            // lines.
            if (!SecondReceipt)
            {
                tplt += "\r\n\r\n" + @"
Η παρούσα αποτελεί απόδειξη είσπραξης για λογαριασμό της ACS AEE για το παραπάνω ποσό και απόδειξη παραλαβής της παραπάνω αποστολής. Η Απόδειξη ή Τιμολόγιο Παροχής Υπηρεσιών (ΑΠΥ ή ΤΠΥ) αποστέλλεται μέσω e-mail με την συμπλήρωση του e-mail του αποστολέα, ή εναλλακτικά ο αποστολέας μπορεί να την/το ζητήσει/παραλάβει από οποιοδήποτε κατάστημα της ACS προσκομίζοντας την απόδειξη παραλαβής/ είσπραξης για λογαριασμό της ACS.

Αναζητείστε την αποστολή σας με τον αριθμό αποστολής που αναγράφεται στην απόδειξη παραλαβής/είσπραξης στο www.acscourier.gr ή επικοινωνήστε με το τμήμα εξυπηρέτησης πελατών της ACS στο 210 8190000 (από κινητό) και 8015001111 (από σταθερό με αστική χρέωση).

Εχουν γίνει αποδεκτοί και ισχύουν οι όροι της υπηρεσίας ACS Kiosk Express και οι Γενικοί Οροι Ανάληψης Μεταφοράς της ACS.
                ".Trim();
            }
            // The price uses the current culture's currency format.
            InstructionsRichText.Text = tplt
                .Replace(@"%PRICE", acsResult.TopupPrice.ToString("c"))
                .Replace(@"%DESTINATION", acsDestination)
                .Replace(@"%POD", pod);
        }
    }
}
