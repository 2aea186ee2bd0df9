/*
 * Builds a printable payment receipt from a product and its bill collection result. The
 * constructor checks both inputs, builds the layout, then applies printer margin, scale and
 * printer name from the retail settings. Report_BeforePrint, wired in the layout, fills every
 * label just before output. A missing barcode or logo is hidden and the controls below it are
 * moved up.
 */
using System;
using System.Linq;
using DevExpress.XtraPrinting.BarCode;

namespace PeldeTra
{
    public partial class BillingReceipt : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Set by the constructor and read in Report_BeforePrint.
        /// </summary>
        private IxveliaProductsXml.Products.Item product;
        private IxveliaRetail_Common.BillCollectResult collectResult;

        /// <summary>
        /// Only shows or hides the signature panel; unlike the barcode and logo cases, nothing
        /// below it is moved.
        /// </summary>
        public bool WithSignature
        {
            get
            {
                return SignaturePanel.Visible;
            }
            set
            {
                SignaturePanel.Visible = value;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for either null argument. InitializeComponent must run
        /// before the settings are applied, because it sets Margins to (5, 5, 0, 0) and would
        /// overwrite the left margin.
        /// </summary>
        public BillingReceipt(IxveliaProductsXml.Products.Item product, IxveliaRetail_Common.BillCollectResult collectResult)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            if (collectResult == null)
                throw new ArgumentNullException("collectResult");

            InitializeComponent();
            this.product = product;
            this.collectResult = collectResult;

            // after initialisation
            this.Margins.Left = Math.Max(IxveliaRetail_Common.IxveliaRetailSettings.TopupPrinterMargin, 0);
            // A setting below 50 is raised to 50, so the scale is never under half size: 80 gives
            // 0.8, and 20 gives 0.5.
            this.PrintingSystem.Document.ScaleFactor = Math.Max(IxveliaRetail_Common.IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100f;
            this.PrinterName = IxveliaRetail_Common.IxveliaRetailSettings.TopupPrinter;
        }

        private void Report_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            StoreNameLabel.Text = IxveliaRetail_Common.IxveliaRetailSettings.TerminalType;

            string s1 = string.IsNullOrEmpty(IxveliaRetail_Common.IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetail_Common.IxveliaRetailSettings.Store_Address1;
            string s2 = string.IsNullOrEmpty(IxveliaRetail_Common.IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetail_Common.IxveliaRetailSettings.Store_Address2;
            string s3 = string.IsNullOrEmpty(IxveliaRetail_Common.IxveliaRetailSettings.City_Descr) ? null : IxveliaRetail_Common.IxveliaRetailSettings.City_Descr;
            string s4 = string.IsNullOrEmpty(IxveliaRetail_Common.IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetail_Common.IxveliaRetailSettings.Store_Telephone1;
            string s5 = string.IsNullOrEmpty(IxveliaRetail_Common.IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetail_Common.IxveliaRetailSettings.Store_Telephone2;
            // With both address lines empty the details stay blank, even if city or phones are
            // set. Otherwise the first non-empty address line is joined with the city, so address
            // line two "A2" and city "C" give "A2 - C". If TopupPhoneInReceipt is set, a phone
            // line is added, using the first non-empty phone or "-".
            if (s1 == null && s2 == null)
            {
                StoreDetailsLabel.Text = "";
            }
            else
            {
                StoreDetailsLabel.Text = (s1 ?? s2)
                    + (s3 != null ? " - " + s3 : "")
                    + (IxveliaRetail_Common.IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (s4 ?? s5 ?? "-") : "");
            }

            if (!string.IsNullOrEmpty(collectResult.Barcode1))
            {
                ReceiptBarCode.Text = collectResult.Barcode1;
            }
            else
            {
                // With no barcode, the header text is left-aligned in the space that frees up.
                ReceiptBarCode.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(ReceiptBarCode);
                HeaderLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            }

            // The product's own logo is tried first, then the billing logo for its key, then the
            // topup logo.
            var logo = product.Logo ?? IxveliaProductsXml.Resources.GetBillingLogo(product.LogoKey) ?? IxveliaProductsXml.Resources.GetTopupLogo(product.LogoKey);
            if (logo != null)
            {
                LogoPictureBox.Image = logo;
            }
            else
            {
                LogoPictureBox.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(LogoPictureBox);
            }

            // body
            ProviderLabel.Text = product.Name.ToUpper();
            SupplyNumberLiteral.Text = product.SupplyNumberLiteral_Upper;
            SupplyNumberLabel.Text = collectResult.SupplyNumber;

            ScanValueLabel.Text = collectResult.ScanValue.ToString(IxveliaRetail_Common.IxveliaRetailSettings.FormatCurrencySales);
            ScanFeeLabel.Text = collectResult.ScanFee.ToString(IxveliaRetail_Common.IxveliaRetailSettings.FormatCurrencySales);
            ScanFeeTaxLabel.Text = collectResult.ScanFeeTax.ToString(IxveliaRetail_Common.IxveliaRetailSettings.FormatCurrencySales);
            PaidTotalLabel.Text = collectResult.PaidTotal.ToString(IxveliaRetail_Common.IxveliaRetailSettings.FormatCurrencySales);

            DateTime dt = DateTime.Now;
            // The date and time come from the result when present; otherwise the local clock is
            // used, and the time is marked " (L)".
            DateLabel.Text = Utils.NullIfEmpty(collectResult.Date) ?? dt.ToString("dd/MM/yyyy");
            TimeLabel.Text = Utils.NullIfEmpty(collectResult.Time) ?? dt.ToString("HH:mm:ss") + " (L)";
            // Int32.MinValue means the id is unknown; otherwise it is zero-padded to 11
            // characters, so 4521 prints as "00000004521".
            TranIdLabel.Text = collectResult.TransactionId == Int32.MinValue ? "Unknown" : collectResult.TransactionId.ToString().PadLeft(11, '0');

            // The commission is the fee plus its tax, and it replaces the "$1" placeholder in the
            // layout text.
            Decimal commission = collectResult.ScanFee + collectResult.ScanFeeTax;
            CommissionInfoLabel.Text = CommissionInfoLabel.Text.Replace("$1", commission.ToString(IxveliaRetail_Common.IxveliaRetailSettings.FormatCurrencySales));
        }
    }
}
