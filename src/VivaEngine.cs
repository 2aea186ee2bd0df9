/*
 * Runs a Viva payment for a product from a Windows Forms screen, moving the user through a
 * data-entry dialog, a first confirmation that picks fees and amount, and a final confirmation
 * before the payment is sent remotely. After a successful call, the reply drives receipt printing
 * with a user-driven retry, an optional second copy, and an update of the week limit and running
 * credit through TopupEngine. The class is static and keeps no state of its own between calls. A
 * separate helper turns a Viva currency code into a display literal.
 */
using System;
using System.Windows.Forms;
using IxveliaProductsXml;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    public static class VivaEngine
    {
        /// <summary>
        /// The out flag reports only whether the remote payment went through; later printing or
        /// limit failures are caught and leave it true.
        /// </summary>
        public static void ProcessPayment(Products.Item product, Form parentForm, out bool success)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            // success starts false and is set true only once the payment has been registered.
            success = false;
            
            // Cancelling any of the three dialogs returns early with success still false and
            // nothing sent.
            var vivaDataEntry = new VivaPayment_DataEntry();
            var result = IxveliaUI.ShowDialog(vivaDataEntry, parentForm);
            if (result != DialogResult.OK)
                return;

            var vivaQueryResult = vivaDataEntry.SelectedVivaQueryResult;
            Application.DoEvents();
            
            // The first confirmation gets no fees or amount yet, so the user chooses them here;
            // FinalConfirmation false marks this as the selection step.
            var confirmation = new VivaPayment_Confirmation
            {
                VivaQueryResult = vivaQueryResult,
                VivaGetFeesResult = null,
                VivaAmount = null,
                FinalConfirmation = false
            };
            var diagResult = IxveliaUI.ShowDialog(confirmation, parentForm);
            if (diagResult != DialogResult.OK)
                return;

            var vivaGetFeesResult = confirmation.SelectedVivaGetFeesResult;
            // When the confirmation leaves no amount selected, the amount from the query result is
            // used, e.g. a null selection with a query amount of 20 pays 20.
            var vivaAmount = confirmation.SelectedVivaAmount ?? vivaQueryResult.Amount;
            Application.DoEvents();

            // feels rushed, so we slow it down a tiny bit
            Cursor.Current = Cursors.WaitCursor;
            System.Threading.Thread.Sleep(300);
            Cursor.Current = Cursors.Default;

            // The final confirmation shows the chosen fees and amount back to the user with
            // FinalConfirmation true, and only an OK here leads to the remote call.
            var confirmation2 = new VivaPayment_Confirmation
            {
                VivaQueryResult = vivaQueryResult,
                VivaGetFeesResult = vivaGetFeesResult,
                VivaAmount = vivaAmount,
                FinalConfirmation = true
            };
            var diag2Result = confirmation2.ShowDialog();
            if (diag2Result != DialogResult.OK)
                return;
            Application.DoEvents();

            // The request id is read before the cursor changes and before the try block, so a
            // failure while fetching it is not caught by the handlers below.
            var requestId = RegistrySettings.GetNextRequestId();
            VivaOnlineResult vivaResult;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Submitted through RemoteCall_WithReversal, so a top-up left pending by an earlier
                // run is reversed before this payment is sent; the request id is taken once
                // beforehand so the same id is sent for this attempt.
                vivaResult = Execution.RemoteCall_WithReversal("VivaPayment",
                    () =>
                    {
                        VivaOnlineResult result2;
                        // The top-up id and request id go to the remote call as strings and the
                        // amount as a double; the call's out result becomes the lambda's return
                        // value.
                        IxveliaRetailDAL_Remote.VivaPayment(product.TopupId.ToString(),
                            vivaQueryResult.MerchantId,
                            vivaQueryResult.OrderCode,
                            (double)vivaAmount,
                            requestId.ToString(),
                            out result2);
                        return result2;
                    },
                    VivaOnlineResult.InstanceToString);
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException topupException)
            {
                // A TopupException gets a message with the error text and code plus a support
                // button; any other exception falls to the generic error box.
                MessageBoxEx.ShowExclamation_WithSupportButton(parentForm, 
                    string.Format("Σφάλμα κατά την πληρωμή Viva.\n\nΜήνυμα: {0}\nΚωδικός μηνύματος: {1}",
                                  topupException.Message,
                                  topupException.ErrorCode),
                    "VIVA PAYMENTS");
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή Viva.", ex);
                return;
            }
            // From here on the payment counts as registered, so no later failure clears success.
            success = true;
            Application.DoEvents();

            // With receipt printing disabled only the limits are updated before the method ends.
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
            {
                // A limits failure is only logged, so it never reaches the caller.
                try
                {
                    ProcessLimits(vivaResult);
                }
                catch (Exception exception)
                {
                    Logger.Error("Viva.ProcessLimits failed", exception);
                }
                return;
            }

            // printing
            bool printingError;
            // Each pass builds a fresh receipt from the payment reply; the loop repeats only when
            // printing throws and the user answers Yes, and answering No leaves printingError
            // false and ends it.
            do
            {
                printingError = false;
                try
                {
                    var receipt = new VivaPaymentReceipt(product, vivaResult);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
                }
                catch (Exception exception)
                {
                    Logger.Error(exception);
                    // Trim strips the leading newline and indentation of the verbatim string, then
                    // the placeholder becomes the exception type name and message, e.g.
                    // "IOException: device not ready".
                    var diagMessage = 
@"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση του αποδεικτικού συναλλαγής.

$ERROR$

Η εντολή πληρωμής έχει ήδη καταχωρηθεί στους κεντρικούς servers της Viva Payments.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", exception.GetType().Name + ": " + exception.Message);
                    var retryResult = MessageDialog.Show(parentForm, diagMessage, "VIVA PAYMENTS - ΣΦΑΛΜΑ",
                                                         MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);
                    if (retryResult == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        printingError = true;
                    }
                }
            } while (printingError);

            // The optional second copy has no retry loop; a print error here is logged and shown,
            // and the limits are still updated.
            if (IxveliaRetailSettings.TopupSecondReceipt)
            {
                Application.DoEvents();
                var yesNoResult = MessageDialog.Show(parentForm,
                                                     "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;",
                                                     "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ VIVA PAYMENTS",
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (yesNoResult == DialogResult.Yes)
                {
                    Application.DoEvents();
                    // The copy is built like the first receipt but with SecondReceipt set, and
                    // goes through the second-copy print path.
                    var receipt2 = new VivaPaymentReceipt(product, vivaResult) {SecondReceipt = true};
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(receipt2);
                }
            }

            // Limits are updated on the printing path too, after both receipt steps, with the same
            // log-only handling as the no-print path.
            try
            {
                ProcessLimits(vivaResult);
            }
            catch (Exception exception)
            {
                Logger.Error("Viva.ProcessLimits failed", exception);
            }
        }

        /// <summary>
        /// For callers that do not need the success flag; it is discarded.
        /// </summary>
        public static void ProcessPayment(Products.Item product, Form parentForm)
        {
            bool success;
            ProcessPayment(product, parentForm, out success);
        }

        /// <summary>
        /// Passes the reply's week limit and running credit to TopupEngine; a null reply throws,
        /// which both callers catch and log.
        /// </summary>
        private static void ProcessLimits(VivaOnlineResult vivaPaymentResult)
        {
            if (vivaPaymentResult == null)
                throw new ArgumentNullException("vivaPaymentResult");

            TopupEngine.ProcessLimits(
                vivaPaymentResult.WeekLimit, 
                vivaPaymentResult.RunningCredit);
        }

        /// <summary>
        /// Null or empty input comes back unchanged; the comparison ignores case, so "eur" also
        /// gives "€".
        /// </summary>
        public static string GetCurrencyLiteral(string vivaCurrencyName)
        {
            if (string.IsNullOrEmpty(vivaCurrencyName))
                return vivaCurrencyName;

            // https://developer.vivawallet.com/getting-started/currency-codes/
            if (string.Equals(vivaCurrencyName, "EUR", StringComparison.OrdinalIgnoreCase))
                return "€";
            if (string.Equals(vivaCurrencyName, "USD", StringComparison.OrdinalIgnoreCase))
                return "$";

            // Codes other than EUR and USD are returned with a leading space, e.g. "GBP" gives "
            // GBP", while the two symbols have none.
            return " " + vivaCurrencyName;
        }

    }
}
