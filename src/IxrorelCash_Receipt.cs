/*
 * Builds a printable receipt for a top-up payment from one of two payment result types. Each
 * constructor rejects a null result, keeps it, formats its amount into amnt and sends the report
 * to the configured top-up printer. The labels are filled only when printing starts, in
 * Report_BeforePrint, which InitializeComponent hooks to BeforePrint. isCashin decides which
 * stored result that handler reads, and SecondReceipt decides which informational labels it hides
 * before the layout is closed up.
 */
namespace PeldeTra
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using IxveliaRetail_Common;
    using IxveliaProductsXml;
    using Products = IxveliaProductsXml.Products;

    public class IxrorelCash_Receipt : XtraReport
    {
        public string merchantId;
        public string date;
        private Cash2CodeOnlineResult Cash2CodePaymentResult;
        private OktoOnlineResult OktoPaymentResult;
        /// <summary>
        /// Both constructors overwrite this with the formatted amount, so the single-space default
        /// never reaches the printed label.
        /// </summary>
        public string amnt = " ";
        private bool secondReceipt;
        /// <summary>
        /// Only the OktoOnlineResult constructor sets this, so it also tells which of the two
        /// result fields holds a value.
        /// </summary>
        public bool isCashin = false;
        /// <summary>
        /// This is read only in Report_BeforePrint, so callers must set it before printing for it
        /// to take effect.
        /// </summary>
        public bool SecondReceipt
        {
            get { return this.secondReceipt; }
            set { this.secondReceipt = value; }
        }

        public Products.Item product;

        /// <summary>
        /// The null check runs before InitializeComponent, so a null result throws before any
        /// controls are built.
        /// </summary>
        public IxrorelCash_Receipt(Products.Item product, string merchInfo, Cash2CodeOnlineResult paymentResult)
        {
            if (paymentResult == null)
                throw new ArgumentNullException("Cash2CodePaymentResult");

            InitializeComponent();
            this.merchantId = paymentResult.merchantId;
            this.product = product;
            // The amount is parsed with the invariant culture, so "12.50" reads as 12.5 whatever
            // the machine locale. It is then formatted with the current culture and "0.##", which
            // keeps at most two decimals and drops trailing zeros: 12.50 becomes "12.5", 10.00
            // becomes "10" and 3.456 becomes "3.46". A null amount string converts to 0, and
            // non-numeric text throws FormatException.
            this.amnt = String.Format("{0:0.##}", Convert.ToDecimal(paymentResult.amount, System.Globalization.CultureInfo.InvariantCulture));
            this.date = paymentResult.date;

            this.Cash2CodePaymentResult = paymentResult;
			this.PrinterName = IxveliaRetailSettings.TopupPrinter;
        }
		/// <summary>
		/// Unlike the other constructor, this one leaves merchantId unset.
		/// </summary>
		public IxrorelCash_Receipt(Products.Item product, OktoOnlineResult paymentResult)
		{
            this.isCashin = true;
			if (paymentResult == null)
				throw new ArgumentNullException("Cash2CodePaymentResult");

			InitializeComponent();
			this.product = product;
			this.amnt = String.Format("{0:0.##}", Convert.ToDecimal(paymentResult.amount, System.Globalization.CultureInfo.InvariantCulture));
			this.date = paymentResult.date;

			this.OktoPaymentResult = paymentResult;
			this.PrinterName = IxveliaRetailSettings.TopupPrinter;
		}

        /// <summary>
        /// Runs once printing starts, after the constructor has stored a payment result. Both
        /// branches fill the store name, store details, logo, amount, date, time and transaction id
        /// in the same way. They differ in which result they read, whether the transaction id comes
        /// from transId or refcode, and when xrLabel2 is hidden.
        /// </summary>
        private void Report_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (this.isCashin)
            {
                this.xrLabel2.Visible = false;
                // Each control hidden in this handler is paired with this call on that same
                // control.
                IxveliaUI.MoveUpControlsBelowRemovedControl(xrLabel2);
                this.StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
                // Empty settings become null so that the ?? chain below can fall through to the
                // next value.
                string address = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
                string address2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
                string city = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
                string tel1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
                string tel2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;

                // If both addresses are empty, the city and phone are dropped as well. Example:
                // Address1 empty, Address2 "Main 5", city "Patra", phone flag on, both phones
                // empty gives "Main 5 - Patra", then a line break and "ΤΗΛ. -".
                if (address == null && address2 == null)
                    this.StoreDetailsLabel.Text = "";
                else
                    this.StoreDetailsLabel.Text = ((address ?? address2) +
                        (city != null ? " - " + city : "") +
                       (IxveliaRetailSettings.TopupPhoneInReceipt ? ("\r\nΤΗΛ. " + (tel1 ?? tel2 ?? "-")) : ""));


                Bitmap result;
                // If no logo bitmap is found, the designer image is not printed; the picture box
                // is hidden and the layout is closed up.
                result = Resources.GetTopupLogo("ixrorellogo");
                if (result != null)
                {
                    this.LogoPictureBox.Image = result;
                }
                else
                {
                    LogoPictureBox.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(LogoPictureBox);
                }
                this.lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " \u20AC";
                // On a second receipt, the amount keeps the value set just above, and only the
                // crediting message is removed.
                if (!this.SecondReceipt)
                {
                    this.lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " \u20AC";
                }
                else
                {
                    this.lblCash2CodeInfo.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(lblCash2CodeInfo);
                }


                // The Okto constructor stores its result here. Each missing value prints as
                // "(Κενό)".
                this.DateLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.date, "(Κενό)");
                this.TimeLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.time, "(Κενό)");
                this.TranIdLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.transId, "(Κενό)");
            }
            else
            {
                this.StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
                string address = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
                string address2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
                string city = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
                string tel1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
                string tel2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;

                if (address == null && address2 == null)
                    this.StoreDetailsLabel.Text = "";
                else
                    this.StoreDetailsLabel.Text = ((address ?? address2) +
                        (city != null ? " - " + city : "") +
                       (IxveliaRetailSettings.TopupPhoneInReceipt ? ("\r\nΤΗΛ. " + (tel1 ?? tel2 ?? "-")) : ""));


                Bitmap result;
                result = Resources.GetTopupLogo("ixrorellogo");
                if (result != null)
                {
                    this.LogoPictureBox.Image = result;
                }
                else
                {
                    LogoPictureBox.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(LogoPictureBox);
                }
                this.lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " \u20AC";

                // For this payment type, xrLabel2 stays visible on the first receipt and is hidden
                // only on the second.
                if (!this.SecondReceipt)
                {
                    this.lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " \u20AC";
                }
                else
                {
                    this.xrLabel2.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(xrLabel2);
                    this.lblCash2CodeInfo.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(lblCash2CodeInfo);
                }


                this.DateLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.date, "(Κενό)");
                this.TimeLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.time, "(Κενό)");
                // For this payment type, the transaction id label shows refcode.
                this.TranIdLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.refcode, "(Κενό)");
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This disposes components only during an explicit Dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxrorelCash_Receipt));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.ProviderPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.lblAmount = new DevExpress.XtraReports.UI.XRLabel();
            this.amountLbl = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblCash2CodeInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.HeaderLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TransactionPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.TranIdLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TranIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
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
            this.ReportHeader.StylePriority.UseTextAlignment = false;
            this.ReportHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.BorderWidth = 2;
            this.ContainerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1,
            this.xrLabel4,
            this.xrLabel2,
            this.ProviderPictureBox,
            this.StoreDetailsLabel,
            this.StoreNameLabel,
            this.StoreLiteral,
            this.lblAmount,
            this.amountLbl,
            this.xrLabel3,
            this.xrLabel1,
            this.LogoPictureBox,
            this.lblCash2CodeInfo,
            this.HeaderLabel,
            this.TransactionPanel});
            this.ContainerPanel.Dpi = 254F;
            this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.SizeF = new System.Drawing.SizeF(1200F, 1413.104F);
            this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.StylePriority.UseBorderWidth = false;
            this.ContainerPanel.StylePriority.UsePadding = false;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.Dpi = 254F;
            this.xrPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(176.598F, 1023.708F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(185F, 185F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrPictureBox1.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.BorderWidth = 2;
            this.xrLabel4.CanShrink = true;
            this.xrLabel4.Dpi = 254F;
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 7.75F);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(15.8687F, 960.4375F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
            this.xrLabel4.SizeF = new System.Drawing.SizeF(527.3579F, 60.0011F);
            this.xrLabel4.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseBorderWidth = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UsePadding = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "Πληροφορίες: www.oktopay.eu";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(39.64979F, 849.2715F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(195.404F, 104.7493F);
            this.xrLabel2.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Powered by";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ProviderPictureBox
            // 
            this.ProviderPictureBox.Dpi = 254F;
            this.ProviderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ProviderPictureBox.Image")));
            this.ProviderPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(235.0538F, 839.8549F);
            this.ProviderPictureBox.Name = "ProviderPictureBox";
            this.ProviderPictureBox.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ProviderPictureBox.SizeF = new System.Drawing.SizeF(280.5442F, 114.166F);
            this.ProviderPictureBox.StylePriority.UsePadding = false;
            // 
            // StoreDetailsLabel
            // 
            this.StoreDetailsLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.StoreDetailsLabel.BorderWidth = 2;
            this.StoreDetailsLabel.CanShrink = true;
            this.StoreDetailsLabel.Dpi = 254F;
            this.StoreDetailsLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreDetailsLabel.LocationFloat = new DevExpress.Utils.PointFloat(15.8687F, 1302.729F);
            this.StoreDetailsLabel.Multiline = true;
            this.StoreDetailsLabel.Name = "StoreDetailsLabel";
            this.StoreDetailsLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreDetailsLabel.SizeF = new System.Drawing.SizeF(499.7293F, 39.99998F);
            this.StoreDetailsLabel.StylePriority.UseBorders = false;
            this.StoreDetailsLabel.StylePriority.UseBorderWidth = false;
            this.StoreDetailsLabel.StylePriority.UseFont = false;
            this.StoreDetailsLabel.StylePriority.UseTextAlignment = false;
            this.StoreDetailsLabel.Text = "StoreDetailsLabel";
            this.StoreDetailsLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // StoreNameLabel
            // 
            this.StoreNameLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.StoreNameLabel.CanShrink = true;
            this.StoreNameLabel.Dpi = 254F;
            this.StoreNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreNameLabel.LocationFloat = new DevExpress.Utils.PointFloat(15.8687F, 1252.729F);
            this.StoreNameLabel.Name = "StoreNameLabel";
            this.StoreNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreNameLabel.SizeF = new System.Drawing.SizeF(482.36F, 50.00002F);
            this.StoreNameLabel.StylePriority.UseBorders = false;
            this.StoreNameLabel.StylePriority.UseFont = false;
            this.StoreNameLabel.StylePriority.UseTextAlignment = false;
            this.StoreNameLabel.Text = "StoreNameLabel";
            this.StoreNameLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // StoreLiteral
            // 
            this.StoreLiteral.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.StoreLiteral.BorderWidth = 2;
            this.StoreLiteral.Dpi = 254F;
            this.StoreLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StoreLiteral.LocationFloat = new DevExpress.Utils.PointFloat(21.16424F, 1212.729F);
            this.StoreLiteral.Name = "StoreLiteral";
            this.StoreLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.StoreLiteral.SizeF = new System.Drawing.SizeF(494.4338F, 39.99994F);
            this.StoreLiteral.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 10, 0, 254F);
            this.StoreLiteral.StylePriority.UseBorders = false;
            this.StoreLiteral.StylePriority.UseBorderWidth = false;
            this.StoreLiteral.StylePriority.UseFont = false;
            this.StoreLiteral.StylePriority.UseTextAlignment = false;
            this.StoreLiteral.Text = "Σημείο Πώλησης";
            this.StoreLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblAmount
            // 
            this.lblAmount.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblAmount.Dpi = 254F;
            this.lblAmount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblAmount.LocationFloat = new DevExpress.Utils.PointFloat(189.0583F, 342.1669F);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAmount.SizeF = new System.Drawing.SizeF(270.6996F, 92.91656F);
            this.lblAmount.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblAmount.StylePriority.UseBorders = false;
            this.lblAmount.StylePriority.UseFont = false;
            this.lblAmount.StylePriority.UseTextAlignment = false;
            this.lblAmount.Text = "AMOUNT";
            this.lblAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // amountLbl
            // 
            this.amountLbl.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.amountLbl.Dpi = 254F;
            this.amountLbl.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.amountLbl.LocationFloat = new DevExpress.Utils.PointFloat(21.16424F, 342.1668F);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.amountLbl.SizeF = new System.Drawing.SizeF(151.646F, 92.9165F);
            this.amountLbl.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.amountLbl.StylePriority.UseBorders = false;
            this.amountLbl.StylePriority.UseFont = false;
            this.amountLbl.StylePriority.UseTextAlignment = false;
            this.amountLbl.Text = " Ποσό:";
            this.amountLbl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.BorderWidth = 2;
            this.xrLabel3.CanShrink = true;
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 773.3969F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(532.6432F, 55.87463F);
            this.xrLabel3.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseBorderWidth = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UsePadding = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "_____________________________";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1.BorderWidth = 2;
            this.xrLabel1.CanShrink = true;
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 7.75F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 631.0625F);
            this.xrLabel1.Multiline = true;
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(543.2266F, 136.7303F);
            this.xrLabel1.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseBorderWidth = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UsePadding = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "_________________________\r\n\r\nΥποστήριξη πελατών:support@ixrorel.gr\r\nΠληροφορίες: www.be" +
    "tsson.gr";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Dpi = 254F;
            this.LogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPictureBox.Image")));
            this.LogoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(33.24F, 30F);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.SizeF = new System.Drawing.SizeF(482.36F, 151F);
            this.LogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.LogoPictureBox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
            // 
            // lblCash2CodeInfo
            // 
            this.lblCash2CodeInfo.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblCash2CodeInfo.BorderWidth = 2;
            this.lblCash2CodeInfo.CanShrink = true;
            this.lblCash2CodeInfo.Dpi = 254F;
            this.lblCash2CodeInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblCash2CodeInfo.LocationFloat = new DevExpress.Utils.PointFloat(2.660933F, 435.3958F);
            this.lblCash2CodeInfo.Multiline = true;
            this.lblCash2CodeInfo.Name = "lblCash2CodeInfo";
            this.lblCash2CodeInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
            this.lblCash2CodeInfo.SizeF = new System.Drawing.SizeF(527.3391F, 192.7084F);
            this.lblCash2CodeInfo.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.lblCash2CodeInfo.StylePriority.UseBorders = false;
            this.lblCash2CodeInfo.StylePriority.UseBorderWidth = false;
            this.lblCash2CodeInfo.StylePriority.UseFont = false;
            this.lblCash2CodeInfo.StylePriority.UsePadding = false;
            this.lblCash2CodeInfo.StylePriority.UseTextAlignment = false;
            this.lblCash2CodeInfo.Text = "Το ποσό έχει πιστωθεί στον Ixrorel\r\nλογαριασμό σου.\r\nΕυχαριστούμε που χρησιμοποίησ" +
    "ες\r\nIxrorel.Cash!";
            this.lblCash2CodeInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.CanShrink = true;
            this.HeaderLabel.Dpi = 254F;
            this.HeaderLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.HeaderLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 183.375F);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.HeaderLabel.SizeF = new System.Drawing.SizeF(530F, 49.99997F);
            this.HeaderLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 50, 0, 254F);
            this.HeaderLabel.StylePriority.UseFont = false;
            this.HeaderLabel.StylePriority.UsePadding = false;
            this.HeaderLabel.StylePriority.UseTextAlignment = false;
            this.HeaderLabel.Text = "______________________________";
            this.HeaderLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TransactionPanel
            // 
            this.TransactionPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.TranIdLabel,
            this.TranIdLiteral,
            this.TimeLiteral,
            this.TimeLabel,
            this.DateLiteral,
            this.DateLabel});
            this.TransactionPanel.Dpi = 254F;
            this.TransactionPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 242.1667F);
            this.TransactionPanel.Name = "TransactionPanel";
            this.TransactionPanel.SizeF = new System.Drawing.SizeF(532.6345F, 95.89594F);
            this.TransactionPanel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.TransactionPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // TranIdLabel
            // 
            this.TranIdLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TranIdLabel.Dpi = 254F;
            this.TranIdLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TranIdLabel.LocationFloat = new DevExpress.Utils.PointFloat(278.8126F, 39.99998F);
            this.TranIdLabel.Name = "TranIdLabel";
            this.TranIdLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TranIdLabel.SizeF = new System.Drawing.SizeF(219.4161F, 40F);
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
            this.TranIdLiteral.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40.00002F);
            this.TranIdLiteral.Name = "TranIdLiteral";
            this.TranIdLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.TranIdLiteral.SizeF = new System.Drawing.SizeF(278.8126F, 40.00006F);
            this.TranIdLiteral.StylePriority.UseBorders = false;
            this.TranIdLiteral.StylePriority.UseFont = false;
            this.TranIdLiteral.StylePriority.UsePadding = false;
            this.TranIdLiteral.StylePriority.UseTextAlignment = false;
            this.TranIdLiteral.Text = "Κωδ.Συναλλαγής:";
            this.TranIdLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TimeLiteral
            // 
            this.TimeLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TimeLiteral.Dpi = 254F;
            this.TimeLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TimeLiteral.LocationFloat = new DevExpress.Utils.PointFloat(272.0981F, 0.0001983643F);
            this.TimeLiteral.Multiline = true;
            this.TimeLiteral.Name = "TimeLiteral";
            this.TimeLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TimeLiteral.SizeF = new System.Drawing.SizeF(100.0833F, 39.99982F);
            this.TimeLiteral.StylePriority.UseBorders = false;
            this.TimeLiteral.StylePriority.UseFont = false;
            this.TimeLiteral.StylePriority.UsePadding = false;
            this.TimeLiteral.StylePriority.UseTextAlignment = false;
            this.TimeLiteral.Text = "Ώρα:\r\n";
            this.TimeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // TimeLabel
            // 
            this.TimeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.TimeLabel.Dpi = 254F;
            this.TimeLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.TimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(372.1813F, 0.0001983643F);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.TimeLabel.SizeF = new System.Drawing.SizeF(160.4532F, 39.99997F);
            this.TimeLabel.StylePriority.UseBorders = false;
            this.TimeLabel.StylePriority.UseFont = false;
            this.TimeLabel.StylePriority.UsePadding = false;
            this.TimeLabel.StylePriority.UseTextAlignment = false;
            this.TimeLabel.Text = "TimeLabel";
            this.TimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // DateLiteral
            // 
            this.DateLiteral.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLiteral.Dpi = 254F;
            this.DateLiteral.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateLiteral.LocationFloat = new DevExpress.Utils.PointFloat(2.670057F, 0F);
            this.DateLiteral.Name = "DateLiteral";
            this.DateLiteral.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateLiteral.SizeF = new System.Drawing.SizeF(105.3837F, 40F);
            this.DateLiteral.StylePriority.UseBorders = false;
            this.DateLiteral.StylePriority.UseFont = false;
            this.DateLiteral.StylePriority.UsePadding = false;
            this.DateLiteral.StylePriority.UseTextAlignment = false;
            this.DateLiteral.Text = "Ημέρα:";
            this.DateLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // DateLabel
            // 
            this.DateLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.DateLabel.Dpi = 254F;
            this.DateLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DateLabel.LocationFloat = new DevExpress.Utils.PointFloat(108.0538F, 0F);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.DateLabel.SizeF = new System.Drawing.SizeF(164.0442F, 40F);
            this.DateLabel.StylePriority.UseBorders = false;
            this.DateLabel.StylePriority.UseFont = false;
            this.DateLabel.StylePriority.UsePadding = false;
            this.DateLabel.StylePriority.UseTextAlignment = false;
            this.DateLabel.Text = "DateLabel";
            this.DateLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // IxrorelCash_Receipt
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.DrawGrid = false;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.Margins = new System.Drawing.Printing.Margins(0, 5, 0, 0);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.ShowPrintMarginsWarning = false;
            this.ShowPrintStatusDialog = false;
            this.SnapGridSize = 31.75F;
            this.Version = "9.4";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Report_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRPanel ContainerPanel;
        private DevExpress.XtraReports.UI.XRLabel HeaderLabel;
        private DevExpress.XtraReports.UI.XRLabel lblCash2CodeInfo;
        private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel amountLbl;
        private DevExpress.XtraReports.UI.XRLabel lblAmount;
        private DevExpress.XtraReports.UI.XRPanel TransactionPanel;
        private DevExpress.XtraReports.UI.XRLabel TranIdLabel;
        private DevExpress.XtraReports.UI.XRLabel TranIdLiteral;
        private DevExpress.XtraReports.UI.XRLabel TimeLiteral;
        private DevExpress.XtraReports.UI.XRLabel TimeLabel;
        private DevExpress.XtraReports.UI.XRLabel DateLiteral;
        private DevExpress.XtraReports.UI.XRLabel DateLabel;
        private DevExpress.XtraReports.UI.XRLabel StoreDetailsLabel;
        private DevExpress.XtraReports.UI.XRLabel StoreNameLabel;
        private DevExpress.XtraReports.UI.XRLabel StoreLiteral;
        /// <summary>
        /// This is the only public control, so callers can change the provider image before
        /// printing.
        /// </summary>
        public DevExpress.XtraReports.UI.XRPictureBox ProviderPictureBox;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
    }
}
