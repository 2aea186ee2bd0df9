/*
 * Runs a TicketPlus payment for a product from the Windows Forms UI. A data-entry dialog collects
 * the customer's selection, and a confirmation dialog shows it. A remote pay call follows, and
 * receipts are printed after it. Errors from the pay call are shown in message boxes and end the
 * method, while print errors offer a retry. The out flag reports whether the payment went through,
 * and the second overload drops it.
 */
using System;
using IxveliaRetail_Common;
using System.Windows.Forms;

namespace PeldeTra
{
    public static class Ticket365_Engine
    {
        public static string amount;
        public static void ProcessPayment(IxveliaProductsXml.Products.Item product, Form parentForm, out bool success)
        {
            // A null product is rejected before any dialog opens.
            if (product == null)
                throw new ArgumentNullException("product");

            // success is set false here and set true only once the remote payment completes.
            success = false;

            // The same form instance is read again later for resCode and requestId in the pay
            // call, so its values must survive after the dialog closes.
            var dataEntryForm = new Ticket365_DataEntry();
            dataEntryForm.product = product;
            dataEntryForm.prodId = product.TopupId;

            // Any result other than OK ends the method with success still false and nothing sent.
            var dialogResult = IxveliaUI.ShowDialog(dataEntryForm, parentForm);
            if (dialogResult != DialogResult.OK)
                return;

            // ticket365QueryResult supplies the transaction id both for the payment call and for
            // the first receipt.
            var ticket365QueryResult = dataEntryForm.SelectedTicket365Result;

            // Pumps pending messages so the closed dialog is cleared before the next one opens.
            Application.DoEvents();
            var confirmationForm = new Ticket365_Confirmation(ticket365QueryResult);

            // Declining here is the last exit before any remote call.
            dialogResult = IxveliaUI.ShowDialog(confirmationForm, parentForm);
            if (dialogResult != DialogResult.OK)
                return;

            Ticket365OnlineResult ticket365PaymentResult;

            // Every path out of the try resets the cursor to Default before showing a message or
            // returning.
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                // The payment goes through the reversal wrapper, so a top-up left pending by an
                // earlier run is reversed before this payment is sent; any exception leaves the
                // method without printing.
                ticket365PaymentResult = Execution.RemoteCall_WithReversal("ticket365Pay", () =>
                {
                    Ticket365OnlineResult result;
                    // The payment uses the product's TopupId, the queried transaction id, and
                    // resCode and requestId taken from the data-entry form.
                    IxveliaRetail_DAL_Remote.IxveliaRetailDAL_Remote.Ticket365Pay(product.TopupId, ticket365QueryResult.transactionId, dataEntryForm.resCode, dataEntryForm.requestId.ToString(), out result);
                    return result;
                }, Ticket365OnlineResult.InstanceToString);

                // Reached only when the wrapper returns without throwing.
                success = true;
                Cursor.Current = Cursors.Default;

            }
            catch (IxveliaRetail_DAL_Remote.TopupException ex)
            {
                Cursor.Current = Cursors.Default;
                // TopupException is caught ahead of the general handler, so its ErrorCode is shown
                // with the message and a support button.
                MessageBoxEx.ShowExclamation_WithSupportButton(parentForm,
                    "Σφάλμα κατά την πληρωμή TicketPlus.\n\nΜήνυμα: " + ex.Message + "\nΚωδικός μηνύματος: " + ex.ErrorCode,
                    "TicketPlus");
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Any other exception gets a plain error box, and success stays false.
                MessageBoxEx.ShowError("Πρόβλημα κατά την πληρωμή TicketPlus.", ex);
                return;
            }

            Application.DoEvents();

            // When receipt printing is disabled, the method ends here with success true and no
            // receipt.
            if (IxveliaRetail_Application.Check_TopUp_Print_Enabled())
            {
                // Only printing is retried, never the payment. A failed print is logged and the
                // user is asked; Yes waits 100 ms and loops again. No, or a print that succeeds,
                // reaches the break.
                while (true)
                {
                    try
                    {
                        IxveliaRetail_Application.Receipt_PreviewOrPrint(new Ticket365_Receipt(product, ticket365PaymentResult)
                        {
                            transId = ticket365QueryResult.transactionId,
                            fname = ticket365QueryResult.fname,
                            lname = ticket365QueryResult.lname
                        });
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);

                        // The $ERROR$ placeholder becomes the exception type name, a colon and its
                        // message, for example "IOException: ..." in the text shown to the user.
                        var message = @"
Παρουσιάστηκε κάποιο πρόβλημα στην εκτύπωση του αποδεικτικού συναλλαγής.

$ERROR$

Η εντολή πληρωμής έχει ήδη καταχωρηθεί στους κεντρικούς servers της Ixvelia.

Θέλετε να προσπαθήσετε να εκτυπώσετε την απόδειξη ξανά;
                    ".Trim().Replace("$ERROR$", ex.GetType().Name + ": " + ex.Message);

                        var dr = MessageDialog.Show(parentForm,
                            message, "TicketPlus - ΣΦΑΛΜΑ", MessageBoxButtons.YesNo, MessageBoxIcon.Error, true);

                        if (dr == DialogResult.Yes)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                            continue;
                        }
                    }
                    break;
                }

                // The second copy is offered once the first-print loop ends, whether or not that
                // print succeeded.
                if (IxveliaRetail_Common.IxveliaRetailSettings.TopupSecondReceipt)
                {
                    Application.DoEvents();
                    var dr2 = MessageDialog.Show(parentForm, "Θέλετε να εκτυπωθεί δεύτερη απόδειξη;", "ΕΚΤΥΠΩΣΗ ΑΠΟΔΕΙΞΗΣ TicketPlus", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // Both OK and Yes count as consent.
                    if (dr2 == DialogResult.OK || dr2 == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        // The second copy carries the same transId and names as the first; a
                        // print error here is logged and shown.
                        IxveliaRetail_Application.Receipt_PreviewOrPrint_SecondCopy(new Ticket365_Receipt(product, ticket365PaymentResult)
                        {
                            transId = ticket365QueryResult.transactionId,
                            fname = ticket365QueryResult.fname,
                            lname = ticket365QueryResult.lname,
                            SecondReceipt = true
                        });
                    }
                }
            }
        }

        /// <summary>
        /// For callers that do not need the success flag; its value is discarded.
        /// </summary>
        public static void ProcessPayment(IxveliaProductsXml.Products.Item product, Form parentForm)
        {
            bool success;
            ProcessPayment(product, parentForm, out success);
        }
    }
}
