/*
 * Builds and prints a parking payment receipt as a DevExpress report, sent to the printer named in
 * the top-up settings. The constructor rejects null inputs, then stores the product and parking
 * result. It builds the designed layout, then applies margin, scale and printer settings over it.
 * When printing starts, Report_BeforePrint fills the store header, logo and parking fields from
 * those inputs and the store settings. With SecondReceipt set, the plate and spot rows are hidden
 * and the controls below them move up.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using static IxveliaProductsXml.Products;
using IxveliaRetail_Common;

namespace PeldeTra
{
    public class ParkPrilarixReceipt : XtraReport
    {
        private Item product;
        private ParkPrilarixOnlineResult parkPrilarixResult;
        private string transactionDate;
        private string transactionTime;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRPanel ContainerPanel;
        private XRLabel HeaderLabel;
        private XRLabel StoreNameLabel;
        private XRLabel StoreLiteral;
        private XRPanel TransactionPanel;
        private XRLabel TranIdLabel;
        private XRLabel TranIdLiteral;
        private XRLabel DateLiteral;
        private XRLabel DateLabel;
        private XRLabel TimeLabel;
        private XRLabel StoreDetailsLabel;
        private XRPictureBox LogoPictureBox;
        private XRLabel lblPlateNumberLiteral;
        private XRLabel xrLabel2;
        private XRLabel TimeLiteral;
        private XRLabel xrLabel3;
        private XRLabel lblSectorLiteral;
        private XRLabel lblPlateNumber;
        private XRLabel xrLabel4;
        private XRLabel lblDateTimeLiteral;
        private XRLabel lblSector;
        private XRLabel xrLabel7;
        private XRLabel lblDate;
        private XRLabel lblTime;
        private XRLabel lblCost;
        private XRPictureBox xrPictureBox1;
        /// <summary>
        /// Read only in Report_BeforePrint, so it must be set before the report prints to change
        /// the output.
        /// </summary>
        private bool secondReceipt;

        public bool SecondReceipt
        {
            get => secondReceipt;
            set => secondReceipt = value;
        }

        private System.ComponentModel.IContainer components = null;

        public ParkPrilarixReceipt(Item product, ParkPrilarixOnlineResult parkPrilarixResult)
        {
            if (product == null)
                throw new ArgumentNullException(nameof(product));

            if (parkPrilarixResult == null)
                throw new ArgumentNullException(nameof(parkPrilarixResult));


            // Must run before the settings below, because InitializeComponent assigns Margins (5,
            // 5, 0, 0) and would overwrite the left margin set here.
            InitializeComponent();

            this.product = product;
            this.parkPrilarixResult = parkPrilarixResult;

            // A negative margin setting is clamped to 0.
            Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0);
            // The scale percentage has a floor of 50: a setting of 40 gives 0.5, and a setting of
            // 120 gives 1.2.
            PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100f;
            PrinterName = IxveliaRetailSettings.TopupPrinter;
        }

        private void Report_BeforePrint(object sender, PrintEventArgs e)
        {
            StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;

            // Set Header Info
            var address1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
            var address2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
            var city = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
            var telephone1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
            var telephone2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;

            // With neither address line set, the details line prints empty, so city and phone are
            // dropped too.
            if (address1 == null && address2 == null)
            {
                StoreDetailsLabel.Text = "";
            }
            else
            {
                StoreDetailsLabel.Text = (address1 ?? address2) + (city != null ? " - " + city : "") + (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (telephone1 ?? telephone2 ?? "-") : "");
            }

            // Set Logo
            Bitmap logo = product.Logo ?? IxveliaProductsXml.Resources.GetTopupLogo(product.LogoKey);

            // With no logo from either the product or the resources, the box is hidden and the
            // later controls move up so no blank gap is left.
            if (logo != null)
            {
                LogoPictureBox.Image = logo;
            }
            else
            {
                LogoPictureBox.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(LogoPictureBox);
            }

            lblPlateNumber.Text = Utils.IsNullOrEmpty(parkPrilarixResult.plate, "(Κενό)");
            
            // On the second receipt the plate value and its caption are both hidden, and the
            // controls below move up for each.
            if (!SecondReceipt)
            {
                lblPlateNumber.Text = Utils.IsNullOrEmpty(parkPrilarixResult.plate, "(Κενό)");
            }
            else
            {
                lblPlateNumber.Visible = false;
                lblPlateNumberLiteral.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(lblPlateNumber);
                IxveliaUI.MoveUpControlsBelowRemovedControl(lblPlateNumberLiteral);
            }

            lblSector.Text = Utils.IsNullOrEmpty(parkPrilarixResult.position, "(Κενό)");
           
            // Same collapse as the plate row, applied to the spot row.
            if (!SecondReceipt)
            {
                lblSector.Text = Utils.IsNullOrEmpty(parkPrilarixResult.position, "(Κενό)");
            }
            else
            {
                lblSector.Visible = false;
                lblSectorLiteral.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(lblSector);
                IxveliaUI.MoveUpControlsBelowRemovedControl(lblSectorLiteral);
            }

            // lblTime sits above lblDate in the layout, so startDt prints first, then stopDt.
            lblDate.Text = Utils.IsNullOrEmpty(parkPrilarixResult.stopDt, "(Κενό)");
            lblTime.Text = Utils.IsNullOrEmpty(parkPrilarixResult.startDt, "(Κενό)");
            // The " €" suffix makes the string non-empty, so the placeholder never appears here; a
            // null amount prints as just " €".
            lblCost.Text = Utils.IsNullOrEmpty((parkPrilarixResult.amount + " €"), "(Κενό)");

            DateLabel.Text = Utils.IsNullOrEmpty(parkPrilarixResult.date, "(Κενό)");
            TimeLabel.Text = Utils.IsNullOrEmpty(parkPrilarixResult.time, "(Κενό)");
            TranIdLabel.Text = Utils.IsNullOrEmpty(parkPrilarixResult.transactionId.ToString(), "(Κενό)");
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the base class disposes the report
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are in tenths of a millimetre at 254 DPI. Every visible control sits in
        /// ContainerPanel inside ReportHeader, while Detail is hidden with zero height. The last
        /// steps attach Report_BeforePrint.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParkPrilarixReceipt));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblCost = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateTimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSector = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSectorLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPlateNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPlateNumberLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TransactionPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.TranIdLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TranIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.HeaderLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.Visible = false;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.ContainerPanel});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 2400F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.BorderWidth = 2;
            this.ContainerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.lblCost,
            this.xrLabel7,
            this.lblDate,
            this.lblTime,
            this.lblDateTimeLiteral,
            this.lblSector,
            this.lblSectorLiteral,
            this.lblPlateNumber,
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel2,
            this.lblPlateNumberLiteral,
            this.LogoPictureBox,
            this.StoreDetailsLabel,
            this.TransactionPanel,
            this.StoreLiteral,
            this.HeaderLabel,
            this.StoreNameLabel});
            this.ContainerPanel.Dpi = 254F;
            this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.SizeF = new System.Drawing.SizeF(1200F, 1733.25F);
            this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.StylePriority.UseBorderWidth = false;
            this.ContainerPanel.StylePriority.UsePadding = false;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Dpi = 254F;
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0.008962631F, 0F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(530F, 110F);
            this.xrPictureBox1.StylePriority.UsePadding = false;
            // 
            // lblCost
            // 
            this.lblCost.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblCost.Dpi = 254F;
            this.lblCost.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblCost.LocationFloat = new DevExpress.Utils.PointFloat(0.008720398F, 1359.876F);
            this.lblCost.Name = "lblCost";
            this.lblCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblCost.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
            this.lblCost.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblCost.StylePriority.UseBorders = false;
            this.lblCost.StylePriority.UseFont = false;
            this.lblCost.StylePriority.UseTextAlignment = false;
            this.lblCost.Text = "COST";
            this.lblCost.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel7.Dpi = 254F;
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0.008720398F, 1294.585F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(530.0001F, 45.29163F);
            this.xrLabel7.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Κόστος / Cost :";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblDate
            // 
            this.lblDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblDate.Dpi = 254F;
            this.lblDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblDate.LocationFloat = new DevExpress.Utils.PointFloat(0.003229777F, 1234.585F);
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblDate.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
            this.lblDate.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblDate.StylePriority.UseBorders = false;
            this.lblDate.StylePriority.UseFont = false;
            this.lblDate.StylePriority.UseTextAlignment = false;
            this.lblDate.Text = "DATE";
            this.lblDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblTime
            // 
            this.lblTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTime.Dpi = 254F;
            this.lblTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblTime.LocationFloat = new DevExpress.Utils.PointFloat(0.008720398F, 1174.585F);
            this.lblTime.Name = "lblTime";
            this.lblTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTime.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
            this.lblTime.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblTime.StylePriority.UseBorders = false;
            this.lblTime.StylePriority.UseFont = false;
            this.lblTime.StylePriority.UseTextAlignment = false;
            this.lblTime.Text = "TIME";
            this.lblTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblDateTimeLiteral
            // 
            this.lblDateTimeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblDateTimeLiteral.Dpi = 254F;
            this.lblDateTimeLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblDateTimeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0.003229777F, 1080.189F);
            this.lblDateTimeLiteral.Name = "lblDateTimeLiteral";
            this.lblDateTimeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblDateTimeLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 74.39569F);
            this.lblDateTimeLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblDateTimeLiteral.StylePriority.UseBorders = false;
            this.lblDateTimeLiteral.StylePriority.UseFont = false;
            this.lblDateTimeLiteral.StylePriority.UseTextAlignment = false;
            this.lblDateTimeLiteral.Text = "Ωρα ισχύος στάθμευσης / Valid parking time:";
            this.lblDateTimeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblSector
            // 
            this.lblSector.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSector.Dpi = 254F;
            this.lblSector.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblSector.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1020.189F);
            this.lblSector.Name = "lblSector";
            this.lblSector.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblSector.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
            this.lblSector.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblSector.StylePriority.UseBorders = false;
            this.lblSector.StylePriority.UseFont = false;
            this.lblSector.StylePriority.UseTextAlignment = false;
            this.lblSector.Text = "SECTOR";
            this.lblSector.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblSectorLiteral
            // 
            this.lblSectorLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblSectorLiteral.Dpi = 254F;
            this.lblSectorLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblSectorLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 954.8977F);
            this.lblSectorLiteral.Name = "lblSectorLiteral";
            this.lblSectorLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblSectorLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 45.2915F);
            this.lblSectorLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblSectorLiteral.StylePriority.UseBorders = false;
            this.lblSectorLiteral.StylePriority.UseFont = false;
            this.lblSectorLiteral.StylePriority.UseTextAlignment = false;
            this.lblSectorLiteral.Text = "Θέση / Spot :";
            this.lblSectorLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // lblPlateNumber
            // 
            this.lblPlateNumber.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPlateNumber.Dpi = 254F;
            this.lblPlateNumber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblPlateNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 884.1665F);
            this.lblPlateNumber.Name = "lblPlateNumber";
            this.lblPlateNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblPlateNumber.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
            this.lblPlateNumber.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblPlateNumber.StylePriority.UseBorders = false;
            this.lblPlateNumber.StylePriority.UseFont = false;
            this.lblPlateNumber.StylePriority.UseTextAlignment = false;
            this.lblPlateNumber.Text = "PLATE NUMBER";
            this.lblPlateNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel4
            // 
            this.xrLabel4.CanShrink = true;
            this.xrLabel4.Dpi = 254F;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 719.7708F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(530F, 49.99997F);
            this.xrLabel4.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 50, 0, 254F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UsePadding = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "PARKING PAYMENT RECEIPT";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.BorderWidth = 2;
            this.xrLabel3.CanShrink = true;
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1439.876F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(535.289F, 53.22888F);
            this.xrLabel3.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseBorderWidth = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Ευχαριστούμε / Thank you";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel2
            // 
            this.xrLabel2.CanShrink = true;
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 619.7709F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(530F, 49.99997F);
            this.xrLabel2.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 50, 0, 254F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UsePadding = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "ΤΕΛΩΝ ΣΤΑΘΜΕΥΣΗΣ";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblPlateNumberLiteral
            // 
            this.lblPlateNumberLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPlateNumberLiteral.Dpi = 254F;
            this.lblPlateNumberLiteral.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblPlateNumberLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 789.7708F);
            this.lblPlateNumberLiteral.Name = "lblPlateNumberLiteral";
            this.lblPlateNumberLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblPlateNumberLiteral.SizeF = new System.Drawing.SizeF(530.0001F, 74.39569F);
            this.lblPlateNumberLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblPlateNumberLiteral.StylePriority.UseBorders = false;
            this.lblPlateNumberLiteral.StylePriority.UseFont = false;
            this.lblPlateNumberLiteral.StylePriority.UseTextAlignment = false;
            this.lblPlateNumberLiteral.Text = "Αριθμός Κυκλοφορίας / License plate number :";
            this.lblPlateNumberLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Dpi = 254F;
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(134.9375F, 259.2917F);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.SizeF = new System.Drawing.SizeF(264.5833F, 238.125F);
            this.LogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
            this.LogoPictureBox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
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
            this.StoreDetailsLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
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
            this.TransactionPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1504.001F);
            this.TransactionPanel.Name = "TransactionPanel";
            this.TransactionPanel.SizeF = new System.Drawing.SizeF(529.9994F, 125.0001F);
            this.TransactionPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.TransactionPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // TranIdLabel
            // 
            this.TranIdLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TranIdLabel.Dpi = 254F;
            this.TranIdLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TranIdLabel.LocationFloat = new DevExpress.Utils.PointFloat(300F, 80.00024F);
            this.TranIdLabel.Name = "TranIdLabel";
            this.TranIdLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TranIdLabel.SizeF = new System.Drawing.SizeF(229.9994F, 40F);
            this.TranIdLabel.StylePriority.UseBorders = false;
            this.TranIdLabel.StylePriority.UseFont = false;
            this.TranIdLabel.StylePriority.UsePadding = false;
            this.TranIdLabel.StylePriority.UseTextAlignment = false;
            this.TranIdLabel.Text = "TranIdLabel";
            this.TranIdLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TranIdLiteral
            // 
            this.TranIdLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TranIdLiteral.Dpi = 254F;
            this.TranIdLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TranIdLiteral.LocationFloat = new DevExpress.Utils.PointFloat(19.99999F, 80.00005F);
            this.TranIdLiteral.Name = "TranIdLiteral";
            this.TranIdLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.TranIdLiteral.SizeF = new System.Drawing.SizeF(280F, 40F);
            this.TranIdLiteral.StylePriority.UseBorders = false;
            this.TranIdLiteral.StylePriority.UseFont = false;
            this.TranIdLiteral.StylePriority.UsePadding = false;
            this.TranIdLiteral.StylePriority.UseTextAlignment = false;
            this.TranIdLiteral.Text = "ΚΩΔ.ΣΥΝΑΛΛΑΓΗΣ:";
            this.TranIdLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DateLiteral
            // 
            this.DateLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLiteral.Dpi = 254F;
            this.DateLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateLiteral.LocationFloat = new DevExpress.Utils.PointFloat(20.00003F, 0.0001614888F);
            this.DateLiteral.Name = "DateLiteral";
            this.DateLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateLiteral.SizeF = new System.Drawing.SizeF(280F, 40F);
            this.DateLiteral.StylePriority.UseBorders = false;
            this.DateLiteral.StylePriority.UseFont = false;
            this.DateLiteral.StylePriority.UsePadding = false;
            this.DateLiteral.StylePriority.UseTextAlignment = false;
            this.DateLiteral.Text = "ΗΜΕΡΟΜΗΝΙΑ:";
            this.DateLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TimeLiteral
            // 
            this.TimeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TimeLiteral.Dpi = 254F;
            this.TimeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TimeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(20.00003F, 40.00012F);
            this.TimeLiteral.Name = "TimeLiteral";
            this.TimeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TimeLiteral.SizeF = new System.Drawing.SizeF(280F, 39.99988F);
            this.TimeLiteral.StylePriority.UseBorders = false;
            this.TimeLiteral.StylePriority.UseFont = false;
            this.TimeLiteral.StylePriority.UsePadding = false;
            this.TimeLiteral.StylePriority.UseTextAlignment = false;
            this.TimeLiteral.Text = "ΩΡΑ:";
            this.TimeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DateLabel
            // 
            this.DateLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLabel.Dpi = 254F;
            this.DateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(300F, 0.0001220703F);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateLabel.SizeF = new System.Drawing.SizeF(229.9993F, 40F);
            this.DateLabel.StylePriority.UseBorders = false;
            this.DateLabel.StylePriority.UseFont = false;
            this.DateLabel.StylePriority.UsePadding = false;
            this.DateLabel.StylePriority.UseTextAlignment = false;
            this.DateLabel.Text = "DateLabel";
            this.DateLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TimeLabel
            // 
            this.TimeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TimeLabel.Dpi = 254F;
            this.TimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(300F, 40.00012F);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TimeLabel.SizeF = new System.Drawing.SizeF(229.9992F, 40F);
            this.TimeLabel.StylePriority.UseBorders = false;
            this.TimeLabel.StylePriority.UseFont = false;
            this.TimeLabel.StylePriority.UsePadding = false;
            this.TimeLabel.StylePriority.UseTextAlignment = false;
            this.TimeLabel.Text = "TimeLabel";
            this.TimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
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
            this.StoreLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.CanShrink = true;
            this.HeaderLabel.Dpi = 254F;
            this.HeaderLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.HeaderLabel.LocationFloat = new DevExpress.Utils.PointFloat(0.008881886F, 519.7708F);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.HeaderLabel.SizeF = new System.Drawing.SizeF(530F, 49.99997F);
            this.HeaderLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 50, 0, 254F);
            this.HeaderLabel.StylePriority.UseFont = false;
            this.HeaderLabel.StylePriority.UsePadding = false;
            this.HeaderLabel.StylePriority.UseTextAlignment = false;
            this.HeaderLabel.Text = "ΑΠΟΔΕΙΚΤΙΚΟ ΕΙΣΠΡΑΞΗΣ";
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
            this.StoreNameLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ParkPrilarixReceipt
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
