/*
 * Builds a DevExpress receipt for a paid Ticket365 reservation and sends it to the printer named
 * by the topup setting. The constructor stores the payment result and product. Printing raises
 * BeforePrint, and Report_BeforePrint fills every changing label from store settings, that result
 * and the public fields. Callers must set transId, fname, lname and SecondReceipt before printing,
 * because those values are read only at that point. The whole layout sits in the report header,
 * since the Detail band is hidden and has zero height.
 */
namespace PeldeTra {
    using IxveliaRetail_Common;
    using IxveliaProductsXml;
    using DevExpress.XtraReports.UI;
    using ZXing;
    using ZXing.QrCode;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using DevExpress.XtraPrinting;
    using log4net;
    using System.Globalization;
    
    
    public class Ticket365_Receipt : DevExpress.XtraReports.UI.XtraReport {
        
        public string paycode;
        
        public string date;

        /// <summary>
        /// Payment data captured by the constructor, never null after construction, and the only
        /// source of payment text in Report_BeforePrint.
        /// </summary>
        private IxveliaRetail_Common.Ticket365OnlineResult Ticket365PayResult;

        /// <summary>
        /// Printed in TranIdLabel, with the fallback text passed to Utils.IsNullOrEmpty.
        /// </summary>
        public string transId;
        
        /// <summary>
        /// Joined with lname by a newline into the multiline lbltickets label.
        /// </summary>
        public string fname;
        
        public string lname;
        
        /// <summary>
        /// Supplies the logo bitmap or logo key, so it must be non-null when printing; the
        /// constructor checks only paymentResult.
        /// </summary>
        public IxveliaProductsXml.Products.Item product;

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRPanel ContainerPanel;
        private DevExpress.XtraReports.UI.XRLabel HeaderLabel;
        private DevExpress.XtraReports.UI.XRLabel StoreNameLabel;
        private DevExpress.XtraReports.UI.XRLabel StoreLiteral;
        private DevExpress.XtraReports.UI.XRPanel TransactionPanel;
        private DevExpress.XtraReports.UI.XRLabel TranIdLabel;
        private DevExpress.XtraReports.UI.XRLabel TranIdLiteral;
        private DevExpress.XtraReports.UI.XRLabel DateLiteral;
        private DevExpress.XtraReports.UI.XRLabel DateLabel;
        private DevExpress.XtraReports.UI.XRLabel TimeLabel;
        private DevExpress.XtraReports.UI.XRLabel StoreDetailsLabel;
        private DevExpress.XtraReports.UI.XRLabel lblTicket365Info;
        private DevExpress.XtraReports.UI.XRPictureBox LogoPictureBox;
        private DevExpress.XtraReports.UI.XRLabel paycodeLabel;
        private DevExpress.XtraReports.UI.XRLabel TimeLiteral;
        private DevExpress.XtraReports.UI.XRLabel lblTicket365Details;
        private DevExpress.XtraReports.UI.XRLabel amountLbl;
        private DevExpress.XtraReports.UI.XRLabel lblPaycode;
        private DevExpress.XtraReports.UI.XRLabel lblAmount;
        private DevExpress.XtraReports.UI.XRPictureBox ProviderPictureBox;
        private DevExpress.XtraReports.UI.XRLabel reprintLbl;
        private DevExpress.XtraReports.UI.XRLabel expireLbl;
        private DevExpress.XtraReports.UI.XRLabel lbltickets;
        private DevExpress.XtraReports.UI.XRLabel pinLabel;
        private DevExpress.XtraReports.UI.XRLabel lblCommission;
        private DevExpress.XtraReports.UI.XRLabel lblTicket365Commission;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel lblTotalWithFee;

        /// <summary>
        /// When true, Report_BeforePrint makes the reprint label visible; the designer hides it by
        /// default.
        /// </summary>
        private bool secondReceipt;

        public bool SecondReceipt {
            get { return secondReceipt; }
            set { secondReceipt = value; }
        }

        public string amnt = " ";

        private System.ComponentModel.IContainer components = null;

        public Ticket365_Receipt(IxveliaProductsXml.Products.Item product, IxveliaRetail_Common.Ticket365OnlineResult paymentResult) {
            if ((paymentResult == null))
                throw new System.ArgumentNullException("Ticket365PayResult");

            // Builds the controls and subscribes Report_BeforePrint to BeforePrint; without it no
            // label is filled at print time.
            this.InitializeComponent();

            this.paycode = paymentResult.reservation;

            this.product = product;

            this.amnt = paymentResult.amount;

            this.date = paymentResult.date;

            this.Ticket365PayResult = paymentResult;

            this.PrinterName = IxveliaRetailSettings.TopupPrinter;
        }

        /// <summary>
        /// Fills the dynamic labels just before layout, so values set on the public fields after
        /// construction still appear.
        /// </summary>
        private void Report_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            
            this.StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
            string addr = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
            string addr2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
            string city = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
            string tel1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
            string tel2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;
            this.reprintLbl.Visible = SecondReceipt;

            // Prints only one address line, the first one that is non-empty. With Store_Address1
            // empty, Store_Address2 "Main 5", city "Patra", the phone flag on and both phones
            // empty, the text becomes "Main 5 - Patra", a line break, then ΤΗΛ. followed by "-".
            // If both address settings are empty, the label is blank even when a city is set.
            if ((addr == null && addr2 == null))
                this.StoreDetailsLabel.Text = "";
            else
                this.StoreDetailsLabel.Text = (addr ?? addr2) + (city != null ? " - " + city : "")
                                                          + (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (tel1 ?? tel2 ?? "-") : "");

            // The product's own bitmap takes priority; the resource lookup by LogoKey runs only
            // when Logo is null.
            Bitmap logo = product.Logo ?? IxveliaProductsXml.Resources.GetTopupLogo(product.LogoKey);
            // With no bitmap from either source, the picture box is hidden and the helper is asked
            // to move later controls up.
            if (logo != null) {
                this.LogoPictureBox.Image = logo;
            } else {
                this.LogoPictureBox.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(this.LogoPictureBox);
            }

            

            // Event name, date and venue each get a blank line after them, so the label grows with
            // its content.
            lblTicket365Info.Text = "Τα εισιτήρια σας, για τη κράτηση σας με κωδικό "
                                    + Ticket365PayResult.reservation
                                    + ",\r\n"
                                    + "             συνολικής αξίας " 
                                    + Ticket365PayResult.amount + " έχουν εξοφληθεί." + Environment.NewLine + Environment.NewLine
                                    + Ticket365PayResult.eventName + Environment.NewLine + Environment.NewLine
                                    + Ticket365PayResult.eventdate + Environment.NewLine + Environment.NewLine
                                    + Ticket365PayResult.venue + Environment.NewLine + Environment.NewLine;


            #region labels from payment file
            this.lblAmount.Text = Utils.IsNullOrEmpty(Ticket365PayResult.amount, "(Κενό)") + " €";
            this.lblTicket365Commission.Text = Utils.IsNullOrEmpty(Ticket365PayResult.fee, "(Κενό)") + " €";
            this.lblPaycode.Text = Utils.IsNullOrEmpty(Ticket365PayResult.reservation, "(Κενό)");
            this.lbltickets.Text = Utils.IsNullOrEmpty(fname + Environment.NewLine + lname, "(Κενό)");
            // The total is the parsed totalAmount plus a fixed 1.00, matching the fee shown in
            // xrLabel2. Both values are parsed as en-US, so "23.50" gives 24.50. Convert.ToString
            // uses the current culture, which may write "24,50", and Replace turns that back into
            // "24.50 €". decimal.Parse throws if totalAmount is null or not a number.
            this.lblTotalWithFee.Text =   Convert.ToString(decimal.Parse(Ticket365PayResult.totalAmount, CultureInfo.CreateSpecificCulture("en-US")) + decimal.Parse("1.00", CultureInfo.CreateSpecificCulture("en-US"))).Replace(',', '.') + " €";
            #endregion
            this.DateLabel.Text = Utils.IsNullOrEmpty(Ticket365PayResult.date, "(Κενό)");
            this.TimeLabel.Text = Utils.IsNullOrEmpty(Ticket365PayResult.time, "(Κενό)");
            this.TranIdLabel.Text = Utils.IsNullOrEmpty(transId, "(Κενό)");
        }

        protected override void Dispose(bool disposing) {
            // Disposes only the designer container when called from Dispose(), then lets the base
            // report release its bands and controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are in tenths of a millimetre at 254 dpi, with every label inside
        /// ContainerPanel in ReportHeader. Report_BeforePrint is subscribed at the end of this
        /// method.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ticket365_Receipt));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ContainerPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.lblTotalWithFee = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCommission = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTicket365Commission = new DevExpress.XtraReports.UI.XRLabel();
            this.lbltickets = new DevExpress.XtraReports.UI.XRLabel();
            this.pinLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.expireLbl = new DevExpress.XtraReports.UI.XRLabel();
            this.reprintLbl = new DevExpress.XtraReports.UI.XRLabel();
            this.ProviderPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblAmount = new DevExpress.XtraReports.UI.XRLabel();
            this.amountLbl = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPaycode = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTicket365Details = new DevExpress.XtraReports.UI.XRLabel();
            this.paycodeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.LogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lblTicket365Info = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreDetailsLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.HeaderLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.StoreNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TransactionPanel = new DevExpress.XtraReports.UI.XRPanel();
            this.TranIdLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TranIdLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLiteral = new DevExpress.XtraReports.UI.XRLabel();
            this.DateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TimeLabel = new DevExpress.XtraReports.UI.XRLabel();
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
            this.ReportHeader.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ReportHeader.HeightF = 2400F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ReportHeader.StylePriority.UseFont = false;
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.BorderWidth = 2;
            this.ContainerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTotalWithFee,
            this.xrLabel3,
            this.xrLabel2,
            this.xrLabel1,
            this.lblCommission,
            this.lblTicket365Commission,
            this.lbltickets,
            this.pinLabel,
            this.expireLbl,
            this.reprintLbl,
            this.ProviderPictureBox,
            this.lblAmount,
            this.amountLbl,
            this.lblPaycode,
            this.lblTicket365Details,
            this.paycodeLabel,
            this.LogoPictureBox,
            this.lblTicket365Info,
            this.StoreDetailsLabel,
            this.StoreLiteral,
            this.HeaderLabel,
            this.StoreNameLabel,
            this.TransactionPanel});
            this.ContainerPanel.Dpi = 254F;
            this.ContainerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.SizeF = new System.Drawing.SizeF(1200F, 2206.854F);
            this.ContainerPanel.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ContainerPanel.StylePriority.UseBorderWidth = false;
            this.ContainerPanel.StylePriority.UsePadding = false;
            // 
            // lblTotalWithFee
            // 
            this.lblTotalWithFee.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTotalWithFee.Dpi = 254F;
            this.lblTotalWithFee.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalWithFee.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1508.48F);
            this.lblTotalWithFee.Name = "lblTotalWithFee";
            this.lblTotalWithFee.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTotalWithFee.SizeF = new System.Drawing.SizeF(529.9913F, 45.5423F);
            this.lblTotalWithFee.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblTotalWithFee.StylePriority.UseBorders = false;
            this.lblTotalWithFee.StylePriority.UseFont = false;
            this.lblTotalWithFee.StylePriority.UseTextAlignment = false;
            this.lblTotalWithFee.Text = "AMOUNT";
            this.lblTotalWithFee.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1443.188F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(530.0001F, 45.2915F);
            this.xrLabel3.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Τελικό Ποσό / Pay amount :";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1377.646F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(529.9913F, 45.5423F);
            this.xrLabel2.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.xrLabel2.StylePriority.UseBorders = false;
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "1.00  €";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(2.64325F, 1312.354F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(530.0001F, 45.2915F);
            this.xrLabel1.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Προμήθεια Δικτύου / Network Commission :";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblCommission
            // 
            this.lblCommission.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblCommission.Dpi = 254F;
            this.lblCommission.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblCommission.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1181.521F);
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblCommission.SizeF = new System.Drawing.SizeF(530.0001F, 45.2915F);
            this.lblCommission.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblCommission.StylePriority.UseBorders = false;
            this.lblCommission.StylePriority.UseFont = false;
            this.lblCommission.StylePriority.UseTextAlignment = false;
            this.lblCommission.Text = "Προμήθεια / Commission :";
            this.lblCommission.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblTicket365Commission
            // 
            this.lblTicket365Commission.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTicket365Commission.Dpi = 254F;
            this.lblTicket365Commission.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTicket365Commission.LocationFloat = new DevExpress.Utils.PointFloat(2.643239F, 1246.812F);
            this.lblTicket365Commission.Name = "lblTicket365Commission";
            this.lblTicket365Commission.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblTicket365Commission.SizeF = new System.Drawing.SizeF(529.9913F, 45.5423F);
            this.lblTicket365Commission.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblTicket365Commission.StylePriority.UseBorders = false;
            this.lblTicket365Commission.StylePriority.UseFont = false;
            this.lblTicket365Commission.StylePriority.UseTextAlignment = false;
            this.lblTicket365Commission.Text = "AMOUNT";
            this.lblTicket365Commission.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lbltickets
            // 
            this.lbltickets.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lbltickets.Dpi = 254F;
            this.lbltickets.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lbltickets.LocationFloat = new DevExpress.Utils.PointFloat(2.652131F, 1639.313F);
            this.lbltickets.Multiline = true;
            this.lbltickets.Name = "lbltickets";
            this.lbltickets.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lbltickets.SizeF = new System.Drawing.SizeF(529.9913F, 45.5423F);
            this.lbltickets.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lbltickets.StylePriority.UseBorders = false;
            this.lbltickets.StylePriority.UseFont = false;
            this.lbltickets.StylePriority.UseTextAlignment = false;
            this.lbltickets.Text = "TICKETS";
            this.lbltickets.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // pinLabel
            // 
            this.pinLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.pinLabel.Dpi = 254F;
            this.pinLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.pinLabel.LocationFloat = new DevExpress.Utils.PointFloat(2.64325F, 1574.022F);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.pinLabel.SizeF = new System.Drawing.SizeF(530.0001F, 45.2915F);
            this.pinLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.pinLabel.StylePriority.UseBorders = false;
            this.pinLabel.StylePriority.UseFont = false;
            this.pinLabel.StylePriority.UseTextAlignment = false;
            this.pinLabel.Text = "Ονοματεπώνυμο / Name-Surname:";
            this.pinLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // expireLbl
            // 
            this.expireLbl.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.expireLbl.Dpi = 254F;
            this.expireLbl.Font = new System.Drawing.Font("Arial", 9F);
            this.expireLbl.LocationFloat = new DevExpress.Utils.PointFloat(0F, 990.687F);
            this.expireLbl.Name = "expireLbl";
            this.expireLbl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.expireLbl.SizeF = new System.Drawing.SizeF(530.0001F, 39.99994F);
            this.expireLbl.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.expireLbl.StylePriority.UseBorders = false;
            this.expireLbl.StylePriority.UseFont = false;
            this.expireLbl.StylePriority.UseTextAlignment = false;
            this.expireLbl.Text = "EXPIRE DATE";
            this.expireLbl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.expireLbl.Visible = false;
            // 
            // reprintLbl
            // 
            this.reprintLbl.CanShrink = true;
            this.reprintLbl.Dpi = 254F;
            this.reprintLbl.Font = new System.Drawing.Font("Arial", 9.75F);
            this.reprintLbl.LocationFloat = new DevExpress.Utils.PointFloat(0F, 795.3958F);
            this.reprintLbl.Name = "reprintLbl";
            this.reprintLbl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 254F);
            this.reprintLbl.SizeF = new System.Drawing.SizeF(530F, 49.99997F);
            this.reprintLbl.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 50, 0, 254F);
            this.reprintLbl.StylePriority.UseFont = false;
            this.reprintLbl.StylePriority.UsePadding = false;
            this.reprintLbl.StylePriority.UseTextAlignment = false;
            this.reprintLbl.Text = "Επανεκτύπωση/Reprint";
            this.reprintLbl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.reprintLbl.Visible = false;
            // 
            // ProviderPictureBox
            // 
            this.ProviderPictureBox.Dpi = 254F;
            this.ProviderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ProviderPictureBox.Image")));
            this.ProviderPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.ProviderPictureBox.Name = "ProviderPictureBox";
            this.ProviderPictureBox.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.ProviderPictureBox.SizeF = new System.Drawing.SizeF(530F, 110F);
            this.ProviderPictureBox.StylePriority.UsePadding = false;
            // 
            // lblAmount
            // 
            this.lblAmount.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblAmount.Dpi = 254F;
            this.lblAmount.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblAmount.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1115.979F);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblAmount.SizeF = new System.Drawing.SizeF(529.9913F, 45.5423F);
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
            this.amountLbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.amountLbl.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1050.687F);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.amountLbl.SizeF = new System.Drawing.SizeF(530.0001F, 45.2915F);
            this.amountLbl.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.amountLbl.StylePriority.UseBorders = false;
            this.amountLbl.StylePriority.UseFont = false;
            this.amountLbl.StylePriority.UseTextAlignment = false;
            this.amountLbl.Text = "Ποσό εισιτηρίων / Tickets\' amount :";
            this.amountLbl.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblPaycode
            // 
            this.lblPaycode.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblPaycode.Dpi = 254F;
            this.lblPaycode.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblPaycode.LocationFloat = new DevExpress.Utils.PointFloat(2.643239F, 930.6871F);
            this.lblPaycode.Name = "lblPaycode";
            this.lblPaycode.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblPaycode.SizeF = new System.Drawing.SizeF(529.9913F, 39.99994F);
            this.lblPaycode.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.lblPaycode.StylePriority.UseBorders = false;
            this.lblPaycode.StylePriority.UseFont = false;
            this.lblPaycode.StylePriority.UseTextAlignment = false;
            this.lblPaycode.Text = "PAYCODE";
            this.lblPaycode.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lblTicket365Details
            // 
            this.lblTicket365Details.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTicket365Details.BorderWidth = 2;
            this.lblTicket365Details.CanShrink = true;
            this.lblTicket365Details.Dpi = 254F;
            this.lblTicket365Details.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblTicket365Details.LocationFloat = new DevExpress.Utils.PointFloat(2.652131F, 1724.856F);
            this.lblTicket365Details.Multiline = true;
            this.lblTicket365Details.Name = "lblTicket365Details";
            this.lblTicket365Details.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
            this.lblTicket365Details.SizeF = new System.Drawing.SizeF(530.0001F, 332.522F);
            this.lblTicket365Details.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.lblTicket365Details.StylePriority.UseBorders = false;
            this.lblTicket365Details.StylePriority.UseBorderWidth = false;
            this.lblTicket365Details.StylePriority.UseFont = false;
            this.lblTicket365Details.StylePriority.UsePadding = false;
            this.lblTicket365Details.StylePriority.UseTextAlignment = false;
            this.lblTicket365Details.Text = resources.GetString("lblTicket365Details.Text");
            this.lblTicket365Details.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // paycodeLabel
            // 
            this.paycodeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.paycodeLabel.Dpi = 254F;
            this.paycodeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.paycodeLabel.LocationFloat = new DevExpress.Utils.PointFloat(2.634418F, 849.5206F);
            this.paycodeLabel.Name = "paycodeLabel";
            this.paycodeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.paycodeLabel.SizeF = new System.Drawing.SizeF(530.0001F, 61.16644F);
            this.paycodeLabel.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 254F);
            this.paycodeLabel.StylePriority.UseBorders = false;
            this.paycodeLabel.StylePriority.UseFont = false;
            this.paycodeLabel.StylePriority.UseTextAlignment = false;
            this.paycodeLabel.Text = "Κωδικός Πληρωμής / Paycode :";
            this.paycodeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Dpi = 254F;
            this.LogoPictureBox.LocationFloat = new DevExpress.Utils.PointFloat(19.99999F, 279.9999F);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.SizeF = new System.Drawing.SizeF(510F, 151F);
            this.LogoPictureBox.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 30, 0, 254F);
            // 
            // lblTicket365Info
            // 
            this.lblTicket365Info.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblTicket365Info.BorderWidth = 2;
            this.lblTicket365Info.CanShrink = true;
            this.lblTicket365Info.Dpi = 254F;
            this.lblTicket365Info.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblTicket365Info.LocationFloat = new DevExpress.Utils.PointFloat(0F, 463.9373F);
            this.lblTicket365Info.Multiline = true;
            this.lblTicket365Info.Name = "lblTicket365Info";
            this.lblTicket365Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 10, 0, 254F);
            this.lblTicket365Info.SizeF = new System.Drawing.SizeF(530.0001F, 259.4578F);
            this.lblTicket365Info.SnapLineMargin = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 40, 0, 254F);
            this.lblTicket365Info.StylePriority.UseBorders = false;
            this.lblTicket365Info.StylePriority.UseBorderWidth = false;
            this.lblTicket365Info.StylePriority.UseFont = false;
            this.lblTicket365Info.StylePriority.UsePadding = false;
            this.lblTicket365Info.StylePriority.UseTextAlignment = false;
            this.lblTicket365Info.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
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
            this.HeaderLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.HeaderLabel.LocationFloat = new DevExpress.Utils.PointFloat(0.0001009305F, 726.0625F);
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
            this.TransactionPanel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 2081.854F);
            this.TransactionPanel.Name = "TransactionPanel";
            this.TransactionPanel.SizeF = new System.Drawing.SizeF(532.6345F, 125.0001F);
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
            this.TranIdLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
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
            this.DateLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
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
            this.TimeLiteral.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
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
            // Ticket365_Receipt
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Dpi = 254F;
            this.DrawGrid = false;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.Margins = new System.Drawing.Printing.Margins(0, 5, 0, 0);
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
