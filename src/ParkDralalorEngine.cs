/*
 * Runs a parking-fee payment from a WinForms host. A data-entry dialog collects zone, plate and
 * duration, and a confirmation dialog shows them. The payment is then made by a remote call
 * wrapped in Execution.RemoteCall_WithReversal_Hosts under a fresh request id. After success it
 * may print a receipt, offering retries if printing fails, and may offer a second copy. The out
 * flag reports whether the remote call completed.
 */
using System;
using System.Windows.Forms;
using static IxveliaProductsXml.Products;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;

namespace PeldeTra
{
    public static class ParkDralalorEngine
    {
        public static void ProcessPayment(Item product, Form parentForm, out bool success)
        {
            if (product == null)
                throw new ArgumentNullException("product");

            // Starting false means every early return, whether a cancelled dialog or a failed
            // call, reports that no payment was made.
            success = false;

            // 1. Select Zone, Enter Plate Number and Duration 
            ParkDralalor_DataEntry dataEntryForm = new ParkDralalor_DataEntry();
            DialogResult dr1 = IxveliaUI.ShowDialog(dataEntryForm, parentForm);
            if (dr1 != DialogResult.OK)
                return;

            // Processes pending window messages so the closed dialog is cleared before the
            // confirmation dialog opens.
            Application.DoEvents();

            // 2. Confirm
            ParkDralalor_Confirmation confirmationForm = new ParkDralalor_Confirmation(
                dataEntryForm.plate, dataEntryForm.duration, dataEntryForm.zone);

            DialogResult dr2 = IxveliaUI.ShowDialog(confirmationForm, parentForm);
            if (dr2 != DialogResult.OK)
                return;

            // -- call webservice and execute
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            int requestId = 0;
            ParkDralalorOnlineResult result;
            // One id per payment is passed both to the wrapper and, as a string, to the remote
            // call, so both refer to the same request.
            requestId = RegistrySettings.GetNextRequestId();

            try
            {
                // The lambda performs the actual remote payment. The wrapper also gets the name,
                // request id, the product's TopupId and a formatter for the result.
                result = Execution.RemoteCall_WithReversal_Hosts(
                    "ParkDralalor",
                    requestId,
                    product.TopupId,
                    () => {
                        ParkDralalorOnlineResult r;
                        IxveliaRetailDAL_Remote.ParkDralalor(dataEntryForm.zone, dataEntryForm.plate, dataEntryForm.duration, requestId.ToString(), out r);
                        return r; // if enters here it has been sucessfull (topup login is assumed)
                    },
                    ParkDralalorOnlineResult.InstanceToString
                );
                // There is no finally block, so the cursor is reset separately on this path and in
                // each catch.
                Cursor.Current = Cursors.Default;
            }
            catch (TopupException e)
            {
                Cursor.Current = Cursors.Default;
                // TopupException is caught before the general handler so that its ErrorCode can be
                // shown; moving it below would make it unreachable.
                MessageBoxEx.ShowExclamation_WithSupportButton(
                    parentForm,
                    "Σφάλμα κατά την πληρωμή parking.\n\n" +
                    "Μήνυμα: " + e.Message + "\n" +
                    "Κωδικός μηνύματος: " + e.ErrorCode,
                    "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ");
                return;
            }
            catch (Exception e)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή parking.", e);
                return;
            }

            Application.DoEvents();

            // Set before printing, so a later print failure does not change the reported outcome.
            success = true;

            // With top-up printing disabled, both the receipt and the second-copy prompt are
            // skipped.
            if (!IxveliaRetail_Application.Check_TopUp_Print_Enabled())
                return;

            // Repeats until printing succeeds or the user answers No; each attempt builds a new
            // receipt from the same result.
            while (true)
                try
                {
                    ParkDralalorReceipt receipt = new ParkDralalorReceipt(product, result);
                    IxveliaRetail_Application.Receipt_PreviewOrPrint(receipt);
                    break;
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    // The message is trimmed, then $ERROR$ is replaced by the exception type name
                    // and message.
                    string message = @"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση του αποδεικτικού συναλλαγής.

$ERROR$

Η εντολή πληρωμής έχει ήδη καταχωρηθεί στους κεντρικούς servers της Ixvelia.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", e.GetType().Name + ": " + e.Message);

                    DialogResult retryPrintReceipt = MessageDialog.Show(parentForm, message, "ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ - ΣΦΑΛΜΑ", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, true);
                    if (retryPrintReceipt == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    break;
                }

            // This is reached after the print loop ends either way, including when a failed print
            // was not retried.
            if (IxveliaRetail_Common.IxveliaRetailSettings.TopupSecondReceipt)
            {
                Application.DoEvents();
                DialogResult dr = MessageDialog.Show(parentForm, "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;", "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ ΕΙΣΠΡΑΞΗ  ΤΕΛΩΝ  ΣΤΑΘΜΕΥΣΗΣ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    Application.DoEvents();
                    // This call sits outside the retry handler; an exception from it is logged and
                    // shown, since the payment has gone through.
                    IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(new ParkDralalorReceipt(product, result) { SecondReceipt = true });
                }
            }
        }

        /// <summary>
        /// Overload for callers that do not need the outcome; the flag is discarded.
        /// </summary>
        public static void ProcessPayment(Item product, Form parentForm)
        {
            bool notUsed;
            ProcessPayment(product, parentForm, out notUsed);
        }
    }
}
