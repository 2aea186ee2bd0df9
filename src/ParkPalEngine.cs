/*
 * Takes a parking payment through a data-entry dialog, a confirmation dialog and one remote
 * payment call, then prints receipts. Either dialog being cancelled, or the remote call failing,
 * returns with success false and a message for the failure. success becomes true as soon as the
 * remote call returns, before any printing, so print errors never reverse it. Receipt printing can
 * be retried by the user, and a second copy is offered when the setting is on.
 */
using System;
using System.Windows.Forms;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using IxveliaProductsXml;
using System.Threading;

namespace PeldeTra
{
    public static class ParkPalEngine
    {
        public static void ProcessPayment(Products.Item product, Form parentForm, out bool success)
        {
            if (product == null) throw new ArgumentNullException("product");
            success = false;

            var dataform = new ParkPalPayment_DataEntry();
            var dataformResult = IxveliaUI.ShowDialog(dataform, parentForm);
            // Cancelling data entry ends the payment with success false.
            if (dataformResult != DialogResult.OK) return;

            ParkPalOnlineResult parkPalQueryResult = dataform.ParkPalResult;
            int minutes = dataform.Minutes;
            int productId = dataform.ParkPalProductId;

            // Lets pending UI messages, such as repainting after the first dialog closes, be
            // processed before the confirmation dialog appears.
            Application.DoEvents();

            var confform = new ParkPalPayment_Confirmation() { ParkPalResult = parkPalQueryResult, Minutes = minutes };
            var confformResult = IxveliaUI.ShowDialog(confform, parentForm);
            if (confformResult != DialogResult.OK) return;


            // The wait cursor is reset to default on the success path and in each catch.
            Cursor.Current = Cursors.WaitCursor;

            // Each payment attempt gets a new request id, passed with the product id to the call
            // that handles reversal.
            int requestId = RegistrySettings.GetNextRequestId();
            ParkPalOnlineResult parkPalResult;
            try
            {
                parkPalResult = Execution.RemoteCall_WithReversal_Hosts(
                    methodName: "ParkPalPayment",
                    reqid: requestId,
                    prodid: productId,
                    execute: () =>
                        {
                            ParkPalOnlineResult result;
                            // The transaction id, zone and plate number come from the data-entry
                            // result, together with the minutes and product id chosen there.
                            IxveliaRetailDAL_Remote.ParkPalPayment(parkPalQueryResult.transactionId, productId, parkPalQueryResult.pZone, parkPalQueryResult.plateNo, minutes, "0", out result);
                            return result;
                        },
                    resultToString: ParkPalOnlineResult.InstanceToString);

                Cursor.Current = Cursors.Default;
            }
            catch (TopupException topupExcept)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(parentForm, "Σφάλμα κατά την πληρωμή parking.\n\n" +
                                                                         "Μήνυμα: " + topupExcept.Message + "\nΚωδικός μηνύματος: " + topupExcept.ErrorCode, "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ");
                return;
            }
            catch (Exception except)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή parking.", except);
                return;
            }

            // Set before printing, since the payment is already recorded whatever happens to the
            // receipt.
            success = true;

            Application.DoEvents();

            // With top-up printing disabled the method returns here and no second copy is offered.
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled()) return;

            // Repeats the print while the user answers Yes after a failure; a successful print or
            // a No ends the loop.
            while (true)
            {
                try
                {
                    // The date comes from the data-entry result and the time from the payment
                    // result.
                    var receipt = new ParkPalPaymentReceipt(product, parkPalQueryResult.date, parkPalResult.time, parkPalResult);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
                }
                catch (Exception except)
                {
                    Logger.Error(except);

                    string messageBody = string.Format(
@"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση του αποδεικτικού συναλλαγής.

{0}

Η εντολή πληρωμής έχει ήδη καταχωρηθεί στους κεντρικούς servers της Ixvelia.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ", except.GetType().Name + ": " + except.Message).Trim();

                    var printResult = MessageDialog.Show(parentForm, messageBody, "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ - ΣΦΑΛΜΑ",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Hand, true);

                    if (printResult == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        // Short pause after processing UI messages before the next print attempt.
                        Thread.Sleep(100);
                        continue;
                    }

                    break;
                }

                // Success...
                break;
            }

            // The second copy is offered even when the first print failed and the user declined to
            // retry.
            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                Application.DoEvents();

                var result = MessageDialog.Show(parentForm, "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;", "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    Application.DoEvents();
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(new ParkPalPaymentReceipt(product, parkPalQueryResult.date, parkPalResult.time, parkPalResult) { SecondReceipt = true });
                }
            }
        }

        /// <summary>
        /// Same flow for callers that do not need the success flag.
        /// </summary>
        public static void ProcessPayment(Products.Item product, Form parentForm)
        {
            bool success;
            ProcessPayment(product, parentForm, out success);
        }
    }
}
