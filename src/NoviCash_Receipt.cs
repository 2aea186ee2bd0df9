/*
 * Builds a printable receipt for a top-up payment from one of two kinds of online payment result,
 * and fills in its labels just before printing. Each constructor stores its result, formats the
 * amount and sets the printer. Which constructor ran sets isCashin, and that flag decides which
 * stored result Report_BeforePrint reads. Report_BeforePrint is wired to the report's BeforePrint
 * event in InitializeComponent. It fills the store name and details from retail settings, loads
 * the logo, sets the amount and hides controls for a second receipt. It then fills the date, time
 * and transaction code. After each control it hides, it calls
 * IxveliaUI.MoveUpControlsBelowRemovedControl on that control.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using IxveliaRetail_Common;
using static IxveliaProductsXml.Products;


namespace PeldeTra
{
    public partial class NoviCash_Receipt : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Set only by the Cash2Code constructor, so it stays null on cash-in receipts.
        /// </summary>
        public string merchantId;
        public string date;
        /// <summary>
        /// Read only in Report_BeforePrint, so it must be set before printing starts; when true,
        /// the info text is hidden.
        /// </summary>
        private bool secondReceipt;
        public bool SecondReceipt
        {
            get { return secondReceipt; }
            set { secondReceipt = value; }
        }
        /// <summary>
        /// Holds a single space until a constructor overwrites it with the formatted amount.
        /// </summary>
        public string amnt = " ";
        /// <summary>
        /// True only when the OktoOnlineResult constructor ran; it selects the branch in
        /// Report_BeforePrint.
        /// </summary>
        public bool isCashin = false;

        /// <summary>
        /// Exactly one of these two results is non-null, matching isCashin, and Report_BeforePrint
        /// dereferences only the matching one.
        /// </summary>
        private IxveliaRetail_Common.Cash2CodeOnlineResult Cash2CodePaymentResult;
        private IxveliaRetail_Common.OktoOnlineResult OktoPaymentResult;
        public Item product;

        /// <summary>
        /// Rejects a null result before the layout is built, so Report_BeforePrint can rely on the
        /// stored result.
        /// </summary>
        public NoviCash_Receipt(Item product, string merchInfo, Cash2CodeOnlineResult paymentResult)
        {
            if (paymentResult == null) throw new ArgumentNullException("Cash2CodePaymentResult");
            InitializeComponent();

            merchantId = paymentResult.merchantId;
            this.product = product;
            // The amount is parsed with the invariant culture, so "12.50" reads as 12.5 on any
            // machine, and the format drops trailing zeros: 12.50 gives "12.5" and 12.00 gives
            // "12". A non-numeric string throws FormatException here.
            amnt = string.Format("{0:0.##}", Convert.ToDecimal(paymentResult.amount, System.Globalization.CultureInfo.InvariantCulture));
            date = paymentResult.date;
            Cash2CodePaymentResult = paymentResult;
            this.PrinterName = IxveliaRetailSettings.TopupPrinter;            
        }

        /// <summary>
        /// Sets isCashin before anything else; merchantId is left unset on this path.
        /// </summary>
        public NoviCash_Receipt(Item product, OktoOnlineResult paymentResult)
        {
            isCashin = true;
            if (paymentResult == null) throw new ArgumentNullException("Cash2CodePaymentResult");
            InitializeComponent();
            this.product = product;
            amnt = string.Format("{0:0.##}", Convert.ToDecimal(paymentResult.amount, System.Globalization.CultureInfo.InvariantCulture));
            date = paymentResult.date;
            OktoPaymentResult = paymentResult;
            this.PrinterName = IxveliaRetailSettings.TopupPrinter;
        }

        private void Report_BeforePrint(object sender, PrintEventArgs e)
        {
            if (isCashin)
            {
                // On cash-in receipts this label is always hidden; the other branch hides it only
                // on a second receipt.
                this.xrLabel2.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(this.xrLabel2);

                StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
                // Empty settings become null so the ?? chains below skip them.
                var address1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
                var address2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
                var city = String.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
                var phone1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
                var phone2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;
                // With no address at all, the city and phone are not printed either.
                if ((address1 == null) && (address2 == null))
                {
                    this.StoreDetailsLabel.Text = "";
                }
                else
                {
                    // Example: Store_Address1 empty, Store_Address2 "Main 5", city "Patra", phone
                    // flag on and both phones empty gives "Main 5 - Patra\r\nΤΗΛ. -".
                    this.StoreDetailsLabel.Text = (address1 ?? address2) + (city != null ? " - " + city : "") + (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (phone1 ?? phone2 ?? "-") : "");
                }
                // When no logo is found, the picture box is hidden instead of printing empty.
                System.Drawing.Bitmap logo = IxveliaProductsXml.Resources.GetTopupLogo("novicash_logo");
                if (logo != null)
                {
                    this.LogoPictureBox.Image = logo;
                }
                else
                {
                    this.LogoPictureBox.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(this.LogoPictureBox);
                }

                lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " €";


                if (!SecondReceipt)
                {
                    lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " €";
                }
                else
                {
                    // On a second receipt the credit message is left off.
                    this.lblCash2CodeInfo.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(this.lblCash2CodeInfo);
                }

                DateLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.date, "(Κενό)");
                TimeLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.time, "(Κενό)");
                // Cash-in receipts take the code from transId, while the Cash2Code branch uses
                // refcode.
                TranIdLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.transId, "(Κενό)");
            }
            else
            {
                StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;
                var address1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
                var address2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
                var city = String.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
                var phone1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
                var phone2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;
                if ((address1 == null) && (address2 == null))
                {
                    this.StoreDetailsLabel.Text = "";
                }
                else
                {
                    this.StoreDetailsLabel.Text = (address1 ?? address2) + (city != null ? " - " + city : "") + (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (phone1 ?? phone2 ?? "-") : "");
                }
                System.Drawing.Bitmap logo = IxveliaProductsXml.Resources.GetTopupLogo("novicash_logo");
                if (logo != null)
                {
                    this.LogoPictureBox.Image = logo;
                }
                else
                {
                    this.LogoPictureBox.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(this.LogoPictureBox);
                }

                lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " €";


                if (!SecondReceipt)
                {
                    lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " €";
                }
                else
                {
                    this.xrLabel2.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(this.xrLabel2);

                    this.lblCash2CodeInfo.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(this.lblCash2CodeInfo);
                }

                // This branch reads the Cash2Code result, which the first constructor guarantees
                // is non-null.
                DateLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.date, "(Κενό)");
                TimeLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.time, "(Κενό)");
                TranIdLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.refcode, "(Κενό)");
            }
        }
    }
}
