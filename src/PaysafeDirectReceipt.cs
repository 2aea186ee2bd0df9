/*
 * Builds and fills a printed receipt for a Paysafe direct/cash topup. The constructor does its
 * work only when serverOK is true: it builds the layout, applies the topup printer margin, scale
 * factor and printer name from settings, and stores the barcode, amount and topup result.
 * Otherwise it only shows an error dialog and the layout is never built. Report_BeforePrint is
 * hooked to BeforePrint in the layout setup. Just before printing, it fills the labels from the
 * stored result and the store settings, so it relies on the constructor having run with serverOK
 * true.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using DevExpress.XtraReports.UI;

using IxveliaRetail_Common;

namespace PeldeTra
{
	public partial class PaysafeDirectReceipt : DevExpress.XtraReports.UI.XtraReport
	{
        /// <summary>
        /// When true, BeforePrint hides the success message box instead of filling it with the
        /// barcode text.
        /// </summary>
        public bool secondreceipt = false;
        //labels
        private string transSuccess1 = "Η συναλλαγή Paysafecard direct/cash" + Environment.NewLine + Environment.NewLine + "ΉΤΑΝ ΕΠΙΤΥΧΗΣ," + Environment.NewLine + Environment.NewLine + "η πληρωμή σας με barcode / " + Environment.NewLine + "Paysafecard direct/cash" + Environment.NewLine + "transaction successful,"+Environment.NewLine+ "your payment with barcode"+Environment.NewLine;
        private string transSuccess2 = Environment.NewLine + "Eκτελέστηκε επιτυχώς /" + Environment.NewLine + "Was executed successfully";
        private string transFail1 = "Η συναλλαγή Paysafecard direct" + Environment.NewLine + Environment.NewLine + "ΑΠΕΤΥΧΕ," + Environment.NewLine + Environment.NewLine + "με barcode / " + Environment.NewLine + "Paysafecard direct" + Environment.NewLine + "transaction failed with" + Environment.NewLine + "barcode";
        private string transFail2 = "Παρακαλώ ελέγξτε το e-mail σας" + Environment.NewLine + "για περισσότερες πληροφορίες /" + Environment.NewLine + "Please check your e-mail" + Environment.NewLine + "for more information";

        private string barCode;

		private IxveliaRetail_Common.IxveliaRetailTopup paysafeDirectResult;

		/// <summary>
		/// The amount is shown exactly as passed, with " €" appended and no number formatting.
		/// </summary>
		public PaysafeDirectReceipt(string barcode, string amount, bool serverOK, IxveliaRetail_Common.IxveliaRetailTopup paysafeDirectResult, bool secondReceipt)
		{
			if (serverOK)
			{
				InitializeComponent();

                secondreceipt = secondReceipt;
				
                // A negative margin setting is clamped to 0.
                Margins.Left = Math.Max(IxveliaRetailSettings.TopupPrinterMargin, 0);
				// The setting is a percentage with a floor of 50. For example, 80 gives a factor
				// of 0.8, while 30 gives 0.5.
				PrintingSystem.Document.ScaleFactor = (float)Math.Max(IxveliaRetailSettings.TopupPrinterScaleFactor, 50) / 100;
				PrinterName = IxveliaRetailSettings.TopupPrinter;
				
				this.paysafeDirectResult = paysafeDirectResult;

				cardAmount.Text = amount + " €";

                barCode = barcode;
			}
			else
				MessageDialog.Show("Η πώληση του προϊόντος Paysafe Direct/Cash απέτυχε.");
		}

		private void Report_BeforePrint(object sender, PrintEventArgs e)
		{
            // On the first receipt, the barcode sits between the two success text blocks, each on
            // its own line.
            if (!secondreceipt)
                infoBox.Text = transSuccess1 + Environment.NewLine + barCode + Environment.NewLine + transSuccess2;
            else
            {
                infoBox.Visible = false;
                IxveliaUI.MoveUpControlsBelowRemovedControl(infoBox);
            }
			serialNumber.Text = paysafeDirectResult.TopupSerial;
			TranIdLabel.Text = Convert.ToString(paysafeDirectResult.TopupTrnId);
            StoreNameLabel.Text = IxveliaRetailSettings.TerminalType;

            // Empty settings become null so that the ?? chains below skip them.
            string address1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address1) ? null : IxveliaRetailSettings.Store_Address1;
            string address2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Address2) ? null : IxveliaRetailSettings.Store_Address2;
            string city = string.IsNullOrEmpty(IxveliaRetailSettings.City_Descr) ? null : IxveliaRetailSettings.City_Descr;
            string phone1 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone1) ? null : IxveliaRetailSettings.Store_Telephone1;
            string phone2 = string.IsNullOrEmpty(IxveliaRetailSettings.Store_Telephone2) ? null : IxveliaRetailSettings.Store_Telephone2;

            // Only the first non-empty address is printed. For example, with address1 empty,
            // address2 "Main 5", city "Town", the phone flag on and both phones empty, the label
            // reads "Main 5 - Town", a line break, then "ΤΗΛ. -".
            if (address1 == null && address2 == null)
                StoreDetailsLabel.Text = "";
            else
                StoreDetailsLabel.Text = (address1 ?? address2) +
                    (city != null ? " - " + city : "") +
                    (IxveliaRetailSettings.TopupPhoneInReceipt ? "\r\nΤΗΛ. " + (phone1 ?? phone2 ?? "-") : "");

            // Only the "PCA" description swaps in the cash logo and help text. Any other value
            // keeps the image and text loaded in the layout setup.
            if (paysafeDirectResult.TopupProductDescription.Equals("PCA"))
            {
                LogoPictureBox.Image = IxveliaProductsXml.Resources.GetTopupLogo("blackCash");
                xrLabel4.Text = "Help" + Environment.NewLine + "-------------------------------------" + Environment.NewLine +
                    "www.paysafecash.com/help" + Environment.NewLine + Environment.NewLine +
                    "Paysafecash is a payment method issued and managed by Prepaid Services Company Ltd." + Environment.NewLine + Environment.NewLine +
                    "See www.paysafecash.com for the applicable general terms and conditions." + Environment.NewLine + Environment.NewLine +
                    "Enjoy your online entertainment!" + Environment.NewLine + Environment.NewLine +
                    "Εξυπηρέτηση" + Environment.NewLine + "-------------------------------------" + Environment.NewLine +
                    "www.paysafecash.com/help" + Environment.NewLine + Environment.NewLine +
                    "Η Paysafecash είναι ένα προϊόν ηλεκτρονικού χρήματος και διατίθεται ως μέσο πληρωμής από την Prepaid Services Company Ltd." + Environment.NewLine + Environment.NewLine +
                    "Για τους πελάτες της Paysafecash ισχύουν οι Όροι Χρήσης, που είναι διαθέσιμοι στο www.paysafecash.com.";
            }

            DateTime now = DateTime.Now;
            // The result's own time and date take priority. When NullIfEmpty yields null, the
            // current local clock fills in, for example "14:05:09" and "03/07/2021".
            TimeLabel.Text = Utils.NullIfEmpty(paysafeDirectResult.TopupTime) ?? now.ToString("HH:mm:ss");
            DateLabel.Text = Utils.NullIfEmpty(paysafeDirectResult.TopupDate) ?? now.ToString("dd/MM/yyyy");
		}
	}
}
