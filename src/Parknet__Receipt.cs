/*
 * Fills a DevExpress receipt layout from one of two payment result types. Each constructor stores
 * the formatted amount, the date and its own result object, and sets isCashin to say which one it
 * received. Report_BeforePrint, wired to BeforePrint in InitializeComponent, then picks a branch
 * by isCashin. Each branch fills the store name and details from IxveliaRetailSettings, sets the
 * amount, hides labels depending on SecondReceipt, and copies date, time and transaction id from
 * the stored result.
 */
using IxveliaProductsXml;
using IxveliaRetail_Common;
using PeldeTra;
using System;
using System.Windows.Forms;

namespace PeldeTra
{
    using System;
    using System.Drawing.Printing;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraPrinting.BarCode;
    using System.Globalization;

    public partial class Parknet__Receipt : DevExpress.XtraReports.UI.XtraReport
    {

        /// <summary>
        /// Set only by the Cash2Code constructor; stays null when the Okto constructor is used.
        /// </summary>
        public string merchantId;
        public string amnt = " ";
        public string date;
        /// <summary>
        /// True only after the OktoOnlineResult constructor. Report_BeforePrint reads
        /// OktoPaymentResult when true and Cash2CodePaymentResult when false, so each branch reads
        /// the field its constructor filled.
        /// </summary>
        public bool isCashin = false;


        /// <summary>
        /// Not set by either constructor, so a caller must assign it before printing; when true,
        /// lblCash2CodeInfo is hidden.
        /// </summary>
        public bool SecondReceipt { get; set; }

        private Cash2CodeOnlineResult Cash2CodePaymentResult;
        private OktoOnlineResult OktoPaymentResult;
        public Products.Item product;

        public Parknet__Receipt(Products.Item product, string merchInfo, Cash2CodeOnlineResult paymentResult)
            : base()
        {

            // Checked before InitializeComponent, so no layout is built for a null result.
            if (paymentResult == null)
                throw new ArgumentNullException("Cash2CodePaymentResult");

            this.InitializeComponent();



            this.merchantId = paymentResult.merchantId;
            this.product = product;

            // Parsed with the invariant culture, so "12.50" becomes 12.50m and formats as "12.5",
            // and "12.00" formats as "12". The output separator follows the current culture;
            // non-numeric text throws FormatException.
            amnt = string.Format("{0:0.##}", Convert.ToDecimal(paymentResult.amount, CultureInfo.InvariantCulture));
            date = paymentResult.date;

            Cash2CodePaymentResult = paymentResult;

            // The report targets the printer named in settings rather than the default printer.
            this.PrinterName = IxveliaRetailSettings.TopupPrinter;

        }
 
        public Parknet__Receipt(Products.Item product, OktoOnlineResult paymentResult)
            : base()
        {

            this.isCashin = true;
            if (paymentResult == null)
                throw new ArgumentNullException("Cash2CodePaymentResult");

            this.InitializeComponent();

            this.product = product;

            amnt = string.Format("{0:0.##}", Convert.ToDecimal(paymentResult.amount, CultureInfo.InvariantCulture));
            date = paymentResult.date;

            OktoPaymentResult = paymentResult;

            this.PrinterName = IxveliaRetailSettings.TopupPrinter;

        }

        private void Report_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            // Okto branch: xrLabel2 is hidden on every receipt, not only the second one.
            if (isCashin) {

                this.xrLabel2.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(this.xrLabel2);

                // UI: Store Name
                StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;

                // UI: Store Details
                string addr1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
                string addr2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
                string city = String.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
                string tel1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
                string tel2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;

                // Store Details Label
                if ((addr1 == null) && (addr2 == null))
                { StoreDetailsLabel.Text = ""; }
                else
                {
                    // Only the first non-empty address is used, and the phone line is added only
                    // when TopupPhoneInReceipt is true. Example: addr1 empty, addr2 "Main 5", city
                    // "Rio", tel1 empty, tel2 "210" gives "Main 5 - Rio\r\nΤΗΛ. 210"; if both
                    // phones are empty it gives "ΤΗΛ. -".
                    StoreDetailsLabel.Text = (addr1 ?? addr2) +
                        (city != null ? " - " + city : "") +
                        (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (tel1 ?? tel2 ?? "-") : "");
                }

                // The amount text comes from Utils.IsNullOrEmpty with the placeholder "(Κενό)"
                // passed as its second argument, followed by the euro sign.
                this.lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " €";

                // UI: Cash2Code Label
                if (!SecondReceipt)
                {
                   this.lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " €";
                }
                else
                {
                    // On a second receipt the info label is hidden and passed to
                    // MoveUpControlsBelowRemovedControl.
                    this.lblCash2CodeInfo.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(this.lblCash2CodeInfo);
                }

                // UI: Topup Details
                DateLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.date, "(Κενό)");
                // OktoPaymentResult is non-null here because isCashin is only set by the
                // constructor that throws on a null result.
                TimeLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.time,"(Κενό)");
                TranIdLabel.Text = Utils.IsNullOrEmpty(OktoPaymentResult.transId, "(Κενό)");

            }
            else {

                // UI: Store Name
                StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;

                // UI: Store Details
            string addr1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
            // Same store-detail construction as in the Okto branch.
            string addr2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
            string city = String.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
            string tel1 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
            string tel2 = String.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;

            // Store Details Label
            if ((addr1 == null) && (addr2 == null))
            { StoreDetailsLabel.Text = ""; }
            else
            {
                    StoreDetailsLabel.Text = (addr1 ?? addr2) +
                        (city != null ? " - " + city : "") +
                    (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (tel1 ?? tel2 ?? "-") : "");
            }

                this.lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " €";

                // UI: Cash2Code Label
                if (!SecondReceipt) {
                    this.lblAmount.Text = Utils.IsNullOrEmpty(amnt, "(Κενό)") + " €";
                }
                else
                {
                    // Cash2Code branch: xrLabel2 is hidden only on a second receipt, together with
                    // lblCash2CodeInfo.
                    this.xrLabel2.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(this.xrLabel2);

                    this.lblCash2CodeInfo.Visible = false;
                    IxveliaUI.MoveUpControlsBelowRemovedControl(this.lblCash2CodeInfo);
                }

                // UI: Topup Details
                DateLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.date, "(Κενό)");
                TimeLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.time, "(Κενό)");
                // The transaction id shown for Cash2Code comes from refcode, whereas the Okto
                // branch uses transId.
                TranIdLabel.Text = Utils.IsNullOrEmpty(Cash2CodePaymentResult.refcode, "(Κενό)");
            }
        }

    }

}
